/*
 * Declares an empty DataContract class, so it serializes with no data members.
 */
using System.Runtime.Serialization;

namespace QUARIDOR.DataObject.UserDataType
{
    [DataContract]
    public class UdtKaikigobetsuShukeihyoChohyoData
    {
    }
}
