using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// OneClickLCASetting
    /// </summary>
    [DataContract]
    public partial class UdtOneClickLCASetting : KUserDataTypeBase
    {
        /// <summary>
        /// ATSUCHANGEフラグ
        /// </summary>
        [DataMember]
        public string ATSU_CHANGE_FLG { get; set; }

        /// <summary>
        /// BEFORE部位名称
        /// </summary>
        [DataMember]
        public string BEFORE_BUI_NM { get; set; }

        /// <summary>
        /// 部位名称
        /// </summary>
        [DataMember]
        public string BUI_NM { get; set; }

        /// <summary>
        /// 分類コード
        /// </summary>
        [DataMember]
        public string BUNRUI_CD { get; set; }

        /// <summary>
        /// CLIENTコード
        /// </summary>
        [DataMember]
        public string CLIENT_CD { get; set; }

        /// <summary>
        /// GEKIBURUIKOSHOID
        /// </summary>
        [DataMember]
        public string GEKI_BURUI_KOSHO_ID { get; set; }

        /// <summary>
        /// HEADERKOSHOID
        /// </summary>
        [DataMember]
        public string HEADER_KOSHO_ID { get; set; }

        /// <summary>
        /// 科目コード
        /// </summary>
        [DataMember]
        public string KAMOKU_CD { get; set; }

        /// <summary>
        /// 工事ID
        /// </summary>
        [DataMember]
        public string KOJI_ID { get; set; }

        /// <summary>
        /// KYOTENID
        /// </summary>
        [DataMember]
        public string KYOTEN_ID { get; set; }

        /// <summary>
        /// LCAATSU
        /// </summary>
        [DataMember]
        public string LCA_ATSU { get; set; }

        /// <summary>
        /// LCAATSU変更
        /// </summary>
        [DataMember]
        public string LCA_ATSU_HENKO { get; set; }

        /// <summary>
        /// LCA部位
        /// </summary>
        [DataMember]
        public string LCA_BUI { get; set; }

        /// <summary>
        /// LCA部材コード
        /// </summary>
        [DataMember]
        public string LCA_BUZAI_CD { get; set; }

        /// <summary>
        /// LCA部材名称
        /// </summary>
        [DataMember]
        public string LCA_BUZAI_NM { get; set; }

        /// <summary>
        /// LCA表示No
        /// </summary>
        [DataMember]
        public int LCA_DISP_NO { get; set; }

        /// <summary>
        /// LCAKAISOKB
        /// </summary>
        [DataMember]
        public int LCA_KAISO_KB { get; set; }

        /// <summary>
        /// LCATAISHO
        /// </summary>
        [DataMember]
        public bool LCA_TAISHO { get; set; }

        /// <summary>
        /// LCA単位
        /// </summary>
        [DataMember]
        public string LCA_TANI { get; set; }

        /// <summary>
        /// LCA単位変更
        /// </summary>
        [DataMember]
        public string LCA_TANI_HENKO { get; set; }

        /// <summary>
        /// LCA単位KANSANKEISU
        /// </summary>
        [DataMember]
        public string LCA_TANI_KANSAN_KEISU { get; set; }

        /// <summary>
        /// 明細名称
        /// </summary>
        [DataMember]
        public string MEISAI_NM { get; set; }

        /// <summary>
        /// 明細SU
        /// </summary>
        [DataMember]
        public object MEISAI_SU { get; set; }

        /// <summary>
        /// MOTOTEI区分
        /// </summary>
        [DataMember]
        public int MOTO_TEI_KBN { get; set; }

        /// <summary>
        /// NAIGAI区分
        /// </summary>
        [DataMember]
        public int NAIGAI_KBN { get; set; }

        /// <summary>
        /// 集計No
        /// </summary>
        [DataMember]
        public int? SHUKEI_NO { get; set; }

        /// <summary>
        /// 種目コード
        /// </summary>
        [DataMember]
        public string SHUMOKU_CD { get; set; }

        /// <summary>
        /// SLIDEフラグ
        /// </summary>
        [DataMember]
        public int SLIDE_FLG { get; set; }

        /// <summary>
        /// 単位名称
        /// </summary>
        [DataMember]
        public string TANI_NM { get; set; }

        /// <summary>
        /// 摘要名称
        /// </summary>
        [DataMember]
        public string TEKIYO_NM { get; set; }

        /// <summary>
        /// UPDATEコード
        /// </summary>
        [DataMember]
        public string UPDATE_CD { get; set; }

        /// <summary>
        /// UPDATEコードLCA
        /// </summary>
        [DataMember]
        public string UPDATE_CD_LCA { get; set; }
    }
}
