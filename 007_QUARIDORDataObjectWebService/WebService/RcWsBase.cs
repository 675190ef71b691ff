using System.Runtime.Serialization;

namespace QUARIDOR.DataObject.WebService
{
    /// <summary>
    /// WebServerリクエスト/レスポンスパラメータの基底クラス
    /// </summary>
    [DataContract]
    public class RcWsBase
    {
    }
}
