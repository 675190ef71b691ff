/*
 * Adds KENBETU_RIYU_CD and an explicit cast to UdtBunsekiParam that copies, by reflection, every
 * readable property into the same-named writable target property whose type accepts it.
 */
using System.Linq;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public partial class UdtBunsekiHikakuKG
    {
        /// <summary>
        /// 件別理由CD
        /// </summary>
        [DataMember]
        public string KENBETU_RIYU_CD { get; set; }

        /// <summary>
        /// 分析パラメータへ同じ名前の項目を写して変換する
        /// </summary>
        public static explicit operator UdtBunsekiParam(UdtBunsekiHikakuKG kg)
        {
            var param = new UdtBunsekiParam();
            foreach (var src in typeof(UdtBunsekiHikakuKG).GetProperties().Where(p => p.CanRead))
            {
                var dst = typeof(UdtBunsekiParam).GetProperty(src.Name);
                // Missing names and incompatible types are skipped silently: an int? source never
                // fills an int target.
                if (dst != null && dst.CanWrite && dst.PropertyType.IsAssignableFrom(src.PropertyType))
                {
                    dst.SetValue(param, src.GetValue(kg));
                }
            }
            return param;
        }
    }
}
