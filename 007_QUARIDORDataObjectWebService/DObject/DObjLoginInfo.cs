using System.Runtime.Serialization;

namespace QUARIDOR.DataObject.DObject
{
    /// <summary>
    /// ログイン情報
    /// </summary>
    [DataContract]
    public class DObjLoginInfo
    {
    }
}
