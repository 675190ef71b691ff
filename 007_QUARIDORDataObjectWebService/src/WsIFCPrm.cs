using System.Collections.Generic;
using System.Runtime.Serialization;
using QUARIDOR.DataObject.UserDataType;

namespace QUARIDOR.DataObject.WebService
{
/// <summary>
/// ◆WebServerレスポンスパラメータ
/// </summary> 
[DataContract]
public class WsIFCPrm : RcWsBase
{
	/// <summary>
	/// ◆用途名称一覧
	/// </summary>  
	[DataMember]
	public IEnumerable<UdtYoutoNm> YoutoNmList { get; set; }

	/// <summary>
	/// ◆構造・名称一覧
	/// </summary>  
	[DataMember]
	public IEnumerable<UdtKozoNm> KozoNmList { get; set; }

	/// <summary>
	/// ◆鉄筋・継手協同組合一覧
	/// </summary>  
	[DataMember]
	public IEnumerable<UdtConKyodo> ConKyodoList { get; set; }

    /// <summary>
    /// ◆型枠種別一覧
    /// </summary>  
    [DataMember]
    public IEnumerable<UdtKatawakuShubetsu> KatawakuShubetsuList { get; set; }

    /// <summary>
    /// ◆適用資材一覧
    /// </summary>  
    [DataMember]
    public IEnumerable<UdtTekinZaishu> TekinZaishuList { get; set; }
}
}
