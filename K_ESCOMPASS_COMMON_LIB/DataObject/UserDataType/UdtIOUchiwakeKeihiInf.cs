using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// IO内訳経費Inf
    /// </summary>
    [DataContract]
    public partial class UdtIOUchiwakeKeihiInf : KUserDataTypeBase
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
        /// IKATSU表示No
        /// </summary>
        [DataMember]
        public int? IKATSU_DISP_NO { get; set; }

        /// <summary>
        /// IKATSU表示フラグ
        /// </summary>
        [DataMember]
        public bool IKATSU_HYOJI_FLG { get; set; }

        /// <summary>
        /// IKATSUSHORI名称
        /// </summary>
        [DataMember]
        public string IKATSU_SHORI_NM { get; set; }

        /// <summary>
        /// IKATSUSHORINo
        /// </summary>
        [DataMember]
        public int? IKATSU_SHORI_NO { get; set; }

        /// <summary>
        /// 一式KAKERT
        /// </summary>
        [DataMember]
        public int? ISHIKI_KAKE_RT { get; set; }

        /// <summary>
        /// 科目コード
        /// </summary>
        [DataMember]
        public string KAMOKU_CD { get; set; }

        /// <summary>
        /// 科目EDANo
        /// </summary>
        [DataMember]
        public int? KAMOKU_EDA_NO { get; set; }

        /// <summary>
        /// 仮内訳No
        /// </summary>
        [DataMember]
        public long? KARI_UCHIWAKE_NO { get; set; }

        /// <summary>
        /// 名称コード
        /// </summary>
        [DataMember]
        public string MEISHO_CD { get; set; }

        /// <summary>
        /// MOTOTEI区分
        /// </summary>
        [DataMember]
        public int? MOTO_TEI_KBN { get; set; }

        /// <summary>
        /// 摘要コード
        /// </summary>
        [DataMember]
        public string TEKIYO_CD { get; set; }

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
        public UdtIOUchiwakeKeihiInf()
        {
        }

        /// <summary>
        /// 同名の項目をコピー元から写すコンストラクタ
        /// </summary>
        /// <param name="source">コピー元</param>
        public UdtIOUchiwakeKeihiInf(object source)
        {
            if (source != null)
            {
                DataObjectProperty.CopyProperties(source, this);
            }
        }
    }
}
