using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// ChangeWarikakePrm
    /// </summary>
    [DataContract]
    public partial class UdtChangeWarikakePrm : KUserDataTypeBase
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public long? BUKEN_NO { get; set; }

        /// <summary>
        /// FRMKAKERT
        /// </summary>
        [DataMember]
        public decimal? FRM_KAKE_RT { get; set; }

        /// <summary>
        /// 変更選択フラグ
        /// </summary>
        [DataMember]
        public bool? HENKO_SENTAKU_FLG { get; set; }

        /// <summary>
        /// INMOTOTEI区分
        /// </summary>
        [DataMember]
        public int? IN_MOTO_TEI_KBN { get; set; }

        /// <summary>
        /// 金額
        /// </summary>
        [DataMember]
        public decimal? KINGAKU { get; set; }

        /// <summary>
        /// 金額SYUTUSYOKUFROM
        /// </summary>
        [DataMember]
        public decimal? KINGAKU_SYUTUSYOKU_FROM { get; set; }

        /// <summary>
        /// 金額SYUTUSYOKU区分
        /// </summary>
        [DataMember]
        public decimal? KINGAKU_SYUTUSYOKU_KBN { get; set; }

        /// <summary>
        /// 金額SYUTUSYOKUTO
        /// </summary>
        [DataMember]
        public decimal? KINGAKU_SYUTUSYOKU_TO { get; set; }

        /// <summary>
        /// MARUME区分
        /// </summary>
        [DataMember]
        public int? MARUME_KBN { get; set; }

        /// <summary>
        /// MARUMESHOSUKETA区分
        /// </summary>
        [DataMember]
        public int? MARUME_SHOSU_KETA_KBN { get; set; }

        /// <summary>
        /// 明細No
        /// </summary>
        [DataMember]
        public long? MEISAI_NO { get; set; }

        /// <summary>
        /// OUTMOTOTEI区分
        /// </summary>
        [DataMember]
        public int? OUT_MOTO_TEI_KBN { get; set; }

        /// <summary>
        /// 設定KG
        /// </summary>
        [DataMember]
        public decimal? SETEI_KG { get; set; }

        /// <summary>
        /// TNKOTEIフラグ
        /// </summary>
        [DataMember]
        public bool? TN_KOTEI_FLG { get; set; }

        /// <summary>
        /// TOKAKERT
        /// </summary>
        [DataMember]
        public decimal? TO_KAKE_RT { get; set; }

        /// <summary>
        /// 内訳No
        /// </summary>
        [DataMember]
        public long? UCHIWAKE_NO { get; set; }
    }
}
