using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// MstMainte世代管理Logic (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public class WsMstMainteSedaiKanriLogic
    {

    }
}
