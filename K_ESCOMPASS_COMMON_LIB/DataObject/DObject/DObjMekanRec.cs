namespace K_ESCOMPASS_COMMON_LIB.DataObject.DObject
{
    /// <summary>
    /// MekanRec
    /// </summary>
    public partial class DObjMekanRec
    {
        /// <summary>
        /// BUKKENMEI
        /// </summary>
        public string BUKKEN_MEI { get; set; }

        /// <summary>
        /// BUKKENNo
        /// </summary>
        public int? BUKKEN_NO { get; set; }

        /// <summary>
        /// DENSHIKEISANSHO区分
        /// </summary>
        public string DENSHI_KEISANSHO_KBN { get; set; }

        /// <summary>
        /// HEIZONKIフラグ
        /// </summary>
        public string HEIZONKI_FLG { get; set; }

        /// <summary>
        /// KOJISHUID
        /// </summary>
        public string KOJISHU_ID { get; set; }

        /// <summary>
        /// 親明細No
        /// </summary>
        public int? OYA_MEISAI_NO { get; set; }

        /// <summary>
        /// RYUTSUNo
        /// </summary>
        public int? RYUTSU_NO { get; set; }

        /// <summary>
        /// SEIREKIフラグ
        /// </summary>
        public bool SEIREKI_FLG { get; set; }

        /// <summary>
        /// SEKOFROMDT
        /// </summary>
        public long SEKO_FROM_DT { get; set; }

        /// <summary>
        /// SENDOISOコード
        /// </summary>
        public int? SEND_OISO_CD { get; set; }

        /// <summary>
        /// SYAINNo
        /// </summary>
        public int? SYAIN_NO { get; set; }

        /// <summary>
        /// SYORI区分
        /// </summary>
        public int? SYORI_KBN { get; set; }

        /// <summary>
        /// TANTOSYAINNo
        /// </summary>
        public int? TANTO_SYAIN_NO { get; set; }

        /// <summary>
        /// TENPOSEKKEI
        /// </summary>
        public string TENPO_SEKKEI { get; set; }
    }
}
