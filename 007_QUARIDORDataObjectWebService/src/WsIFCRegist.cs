using System.Collections.Generic;
using System.Runtime.Serialization;
using QUARIDOR.DataObject.UserDataType;

namespace QUARIDOR.DataObject.WebService
{
/// <summary>
/// ↓WebServerレスポンスパラメータ
/// </summary> 
[DataContract]
public class WsIFCRegist : RcWsBase
{
	/// <summary>
	/// ★建物概要
	/// </summary> 
	[DataMember]
    public UdtBukenKanri NewBukenKanri { get; set; }

    /// <summary>
    /// ◆建物概要
    /// </summary>  
    [DataMember]
    public UdtBukenGaiyo BukenGaiyo { get; set; }

    /// <summary>
    /// ◆外部床区分
    /// </summary>  
    [DataMember]
    public IList<UdtKaiKijun> KaiKijun { get; set; }

    /// <summary>
    /// ◆独立基礎リスト情報
    /// </summary>  
    [DataMember]
    public IList<UdtDokuritsuKisoList> DokuritsuKisoList { get; set; }

    /// <summary>
    /// ◆連続基礎リスト情報
    /// </summary>  
    [DataMember]
    public IList<UdtRenzokuKisoList> RenzokuKisoList { get; set; }

    /// <summary>
    /// ◆柱リスト情報
    /// </summary>  
    [DataMember]
    public IList<UdtHashiraList> HashiraList { get; set; }

    /// <summary>
    /// ◆梁リスト情報
    /// </summary>  
    [DataMember]
    public IList<UdtHariList> HariList { get; set; }

    /// <summary>
    /// ◆床リスト情報
    /// </summary>  
    [DataMember]
    public IList<UdtYukaList> YukaList { get; set; }

    /// <summary>
    /// ◆壁リスト情報
    /// </summary>  
    [DataMember]
    public IList<UdtKabeList> KabeList { get; set; }

    /// <summary>
    /// ◆地下壁リスト情報
    /// </summary>  
    [DataMember]
    public IList<UdtChikakabeList> ChikakabeList { get; set; }

    /// <summary>
    /// ◆階段リスト情報
    /// </summary>  
    [DataMember]
    public IList<UdtKaidanList> KaidanList { get; set; }

    /// <summary>
    /// ◆パラペットリスト情報
    /// </summary>  
    [DataMember]
    public IList<UdtParapetList> ParapetList { get; set; }

    /// <summary>
    /// ◆建具リスト情報
    /// </summary>  
    [DataMember]
    public IList<UdtTateguList> TateguList { get; set; }

    /// <summary>
    /// ◆杭拡幅情報
    /// </summary>  
    [DataMember]
    public IList<UdtKuiHiroi> KuiHiroi { get; set; }

    /// <summary>
    /// ◆杭リスト情報
    /// </summary>  
    [DataMember]
    public IList<UdtKuiList> KuiList { get; set; }

    /// <summary>
    /// ◆スリーブリスト情報
    /// </summary>  
    [DataMember]
    public IList<UdtSleeveList> SleeveList { get; set; }
}
}
