using System.Runtime.Serialization;
using QUARIDOR.DataObject.DObject;

namespace QUARIDOR.DataObject.WebService
{
/// <summary>
/// If InputInf is omitted it deserializes as 0, which its own codes list as 未入力. A missing value
/// therefore reads the same as "not entered".
/// </summary>
[DataContract]
public class WsGetBuiKijun : RcWsBase
{
	/// <summary>
	/// ★ログイン情報
	/// </summary>
	[DataMember]
    public DObjLoginInfo LoginInfo { get; set; }

    /// <summary>
    /// ★物件名称（μ‐CAD連携用）
    /// </summary>
    [DataMember]
    public string BukenName { get; set; }

    /// <summary>
    /// 入力情報
    /// 未入力：0
    /// 固定値：1
	/// 入力選択：2
	/// 自動選択：3
	/// </summary>
    [DataMember]
    public int InputInf { get; set; }

    /// <summary>
    /// 計算基準
    /// </summary> 
    [DataMember]
    public string CalcKijun { get; set; }
}
}
