using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// 汎用名称Ret (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public class WsHanyoNameRet
    {

    }
}
