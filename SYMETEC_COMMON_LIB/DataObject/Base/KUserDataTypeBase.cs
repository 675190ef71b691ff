using System.Runtime.Serialization;

namespace SYMETEC_COMMON_LIB.DataObject.Base
{
    /// <summary>
    /// サーバとやり取りするデータ型（UserDataType）の基底クラス
    /// </summary>
    [DataContract]
    [System.Serializable]
    public class KUserDataTypeBase : KViewModelBase
    {
    }
}
