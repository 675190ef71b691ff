using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// IO内訳労務Inf
    /// </summary>
    [DataContract]
    public partial class UdtIOUchiwakeRomuInf : KUserDataTypeBase
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get; set; }

        /// <summary>
        /// CREATEDT
        /// </summary>
        [DataMember]
        public string CREATE_DT { get; set; }

        /// <summary>
        /// CREATELOGINID
        /// </summary>
        [DataMember]
        public string CREATE_LOGIN_ID { get; set; }

        /// <summary>
        /// CREATEPG
        /// </summary>
        [DataMember]
        public string CREATE_PG { get; set; }

        /// <summary>
        /// IKATSUSHORINo
        /// </summary>
        [DataMember]
        public int? IKATSU_SHORI_NO { get; set; }

        /// <summary>
        /// 科目コード
        /// </summary>
        [DataMember]
        public string KAMOKU_CD { get; set; }

        /// <summary>
        /// 科目名称
        /// </summary>
        [DataMember]
        public string KAMOKU_NM { get; set; }

        /// <summary>
        /// 仮内訳No
        /// </summary>
        [DataMember]
        public long? KARI_UCHIWAKE_NO { get; set; }

        /// <summary>
        /// KOSUNo
        /// </summary>
        [DataMember]
        public string KOSU_NO { get; set; }

        /// <summary>
        /// KOSU種別コード
        /// </summary>
        [DataMember]
        public string KOSU_SHUBETSU_CD { get; set; }

        /// <summary>
        /// KOSU種別名称
        /// </summary>
        [DataMember]
        public string KOSU_SHUBETSU_NM { get; set; }

        /// <summary>
        /// LINENo
        /// </summary>
        [DataMember]
        public int? LINE_NO { get; set; }

        /// <summary>
        /// MOTO労務TN
        /// </summary>
        [DataMember]
        public int? MOTO_ROMU_TN { get; set; }

        /// <summary>
        /// MOTOTEI区分
        /// </summary>
        [DataMember]
        public int MOTO_TEI_KBN { get; set; }

        /// <summary>
        /// 労務KUMI区分
        /// </summary>
        [DataMember]
        public string ROMU_KUMI_KBN { get; set; }

        /// <summary>
        /// 種目コード
        /// </summary>
        [DataMember]
        public string SHUMOKU_CD { get; set; }

        /// <summary>
        /// 種目名称
        /// </summary>
        [DataMember]
        public string SHUMOKU_NM { get; set; }

        /// <summary>
        /// TEI労務TN
        /// </summary>
        [DataMember]
        public int? TEI_ROMU_TN { get; set; }

        /// <summary>
        /// 内訳No
        /// </summary>
        [DataMember]
        public long? UCHIWAKE_NO { get; set; }

        /// <summary>
        /// UPDATEコード
        /// </summary>
        [DataMember]
        public string UPDATE_CD { get; set; }

        /// <summary>
        /// UPDATEDT
        /// </summary>
        [DataMember]
        public string UPDATE_DT { get; set; }

        /// <summary>
        /// UPDATELOGINID
        /// </summary>
        [DataMember]
        public string UPDATE_LOGIN_ID { get; set; }

        /// <summary>
        /// UPDATEPG
        /// </summary>
        [DataMember]
        public string UPDATE_PG { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UdtIOUchiwakeRomuInf()
        {
        }

        /// <summary>
        /// 同名の項目をコピー元から写すコンストラクタ
        /// </summary>
        /// <param name="source">コピー元</param>
        public UdtIOUchiwakeRomuInf(object source)
        {
            if (source != null)
            {
                DataObjectProperty.CopyProperties(source, this);
            }
        }
    }
}
