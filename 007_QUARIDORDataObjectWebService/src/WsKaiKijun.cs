using System.Collections.Generic;
using System.Runtime.Serialization;
using QUARIDOR.DataObject.UserDataType;

namespace QUARIDOR.DataObject.WebService
{
/// <summary>
/// ◆外部床区分レスポンスパラメータ
/// </summary>
[DataContract]
public class WsKaiKijun : RcWsBase
{
/// <summary>
/// ◆外部床区分
/// </summary>  
[DataMember]
public IEnumerable<UdtKaiKijun> KaiKijun { get; set; }
}
}
