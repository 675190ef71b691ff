using System.Collections.Generic;
using System.Runtime.Serialization;
using QUARIDOR.DataObject.UserDataType;

namespace QUARIDOR.DataObject.WebService
{
/// <summary>
/// 外構科目レスポンスパラメータ
/// </summary>
[DataContract]
public class WsGaikoNm : RcWsBase
{
/// <summary>
/// カテゴリ・品名リスト
/// </summary>
[DataMember]
public IEnumerable<UdtGaikoNm> GaikoNm { get; set; }
}
}
