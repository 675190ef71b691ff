using System;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Datateikyo内訳労務InfRet
    /// </summary>
    [DataContract]
    [Serializable]
    public partial class UdtDatateikyoUchiwakeRomuInfRet : KUserDataTypeBase
    {
        /// <summary>
        /// 表示No
        /// </summary>
        [DataMember]
        public int? DISP_NO { get; set; }

        /// <summary>
        /// KOSU種別名称
        /// </summary>
        [DataMember]
        public string KOSU_SHUBETSU_NM { get; set; }

        /// <summary>
        /// KOUTEI単位No
        /// </summary>
        [DataMember]
        public int? KOUTEI_TANI_NO { get; set; }

        /// <summary>
        /// MOTOTEI区分
        /// </summary>
        [DataMember]
        public int? MOTO_TEI_KBN { get; set; }

        /// <summary>
        /// 労務TN
        /// </summary>
        [DataMember]
        public decimal? ROMU_TN { get; set; }

        /// <summary>
        /// 単位No
        /// </summary>
        [DataMember]
        public int? TANI_NO { get; set; }

        /// <summary>
        /// WAKUNo
        /// </summary>
        [DataMember]
        public int? WAKU_NO { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UdtDatateikyoUchiwakeRomuInfRet()
        {
        }

        /// <summary>
        /// 同名の項目をコピー元から写すコンストラクタ
        /// </summary>
        /// <param name="source">コピー元</param>
        public UdtDatateikyoUchiwakeRomuInfRet(object source)
        {
            if (source != null)
            {
                DataObjectProperty.CopyProperties(source, this);
            }
        }
    }
}
