using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// SimulationLogic (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsSimulationLogic
    {

    }
}
