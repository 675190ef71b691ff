using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// ExcelTeikyo
    /// </summary>
    [DataContract]
    public partial class UdtExcelTeikyo : UdtRegistExcelTeikyo
    {
        /// <summary>
        /// 備考INSATSUフラグ
        /// </summary>
        [DataMember]
        public bool? BIKO_INSATSU_FLG { get; set; }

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
        /// DAIICHIKAISOUPAGESU
        /// </summary>
        [DataMember]
        public int? DAIICHI_KAISOU_PAGESU { get; set; }

        /// <summary>
        /// 表示フラグ
        /// </summary>
        [DataMember]
        public bool? DISP_FLG { get; set; }

        /// <summary>
        /// EXCELTEIKYO名称
        /// </summary>
        [DataMember]
        public string EXCEL_TEIKYO_NM { get; set; }

        /// <summary>
        /// EXCELTEIKYONo
        /// </summary>
        [DataMember]
        public int? EXCEL_TEIKYO_NO { get; set; }

        /// <summary>
        /// ISHIKITANKAHYOJI
        /// </summary>
        [DataMember]
        public bool ISHIKITANKAHYOJI { get; set; }

        /// <summary>
        /// KAISHA名称GYO
        /// </summary>
        [DataMember]
        public int? KAISHA_NM_GYO { get; set; }

        /// <summary>
        /// KAISHA名称RETSU
        /// </summary>
        [DataMember]
        public string KAISHA_NM_RETSU { get; set; }

        /// <summary>
        /// KEISANSHIKIフラグ
        /// </summary>
        [DataMember]
        public bool KEISANSHIKI_FLG { get; set; }

        /// <summary>
        /// 明細KAISHIGYO
        /// </summary>
        [DataMember]
        public int? MEISAI_KAISHI_GYO { get; set; }

        /// <summary>
        /// 明細レベル区分
        /// </summary>
        [DataMember]
        public int MEISAI_LEVEL_KBN { get; set; }

        /// <summary>
        /// 明細SOGYOSU
        /// </summary>
        [DataMember]
        public int? MEISAI_SOGYO_SU { get; set; }

        /// <summary>
        /// MEITITLEJIGYOKUHAKUフラグ
        /// </summary>
        [DataMember]
        public bool MEI_TITLE_JIGYOKUHAKU_FLG { get; set; }

        /// <summary>
        /// MITSUMORISHOフラグ
        /// </summary>
        [DataMember]
        public bool? MITSUMORISHO_FLG { get; set; }

        /// <summary>
        /// NIJISANJIMEISAIOUTPUTフラグ
        /// </summary>
        [DataMember]
        public bool NIJISANJIMEISAI_OUTPUT_FLG { get; set; }

        /// <summary>
        /// OUTKAISHA名称
        /// </summary>
        [DataMember]
        public string OUT_KAISHA_NM { get; set; }

        /// <summary>
        /// PAGENOGYO
        /// </summary>
        [DataMember]
        public int? PAGENO_GYO { get; set; }

        /// <summary>
        /// PAGENORETSU
        /// </summary>
        [DataMember]
        public string PAGENO_RETSU { get; set; }

        /// <summary>
        /// PAGEKAISHIGYO
        /// </summary>
        [DataMember]
        public int? PAGE_KAISHI_GYO { get; set; }

        /// <summary>
        /// PAGENUMBER
        /// </summary>
        [DataMember]
        public bool PAGE_NUMBER { get; set; }

        /// <summary>
        /// PAGESOGYOSU
        /// </summary>
        [DataMember]
        public int? PAGE_SOGYO_SU { get; set; }

        /// <summary>
        /// RETSU備考
        /// </summary>
        [DataMember]
        public string RETSU_BIKO { get; set; }

        /// <summary>
        /// RETSUGAKU
        /// </summary>
        [DataMember]
        public string RETSU_GAKU { get; set; }

        /// <summary>
        /// RETSU業者名称
        /// </summary>
        [DataMember]
        public string RETSU_GYOSHA_NM { get; set; }

        /// <summary>
        /// RETSUGYOZOKUSEI
        /// </summary>
        [DataMember]
        public string RETSU_GYO_ZOKUSEI { get; set; }

        /// <summary>
        /// RETSUKIGO
        /// </summary>
        [DataMember]
        public string RETSU_KIGO { get; set; }

        /// <summary>
        /// RETSU名称
        /// </summary>
        [DataMember]
        public string RETSU_NM { get; set; }

        /// <summary>
        /// RETSUSU
        /// </summary>
        [DataMember]
        public string RETSU_SU { get; set; }

        /// <summary>
        /// RETSU単位
        /// </summary>
        [DataMember]
        public string RETSU_TANI { get; set; }

        /// <summary>
        /// RETSU単価
        /// </summary>
        [DataMember]
        public string RETSU_TANKA { get; set; }

        /// <summary>
        /// RETSU摘要
        /// </summary>
        [DataMember]
        public string RETSU_TEKIYO { get; set; }

        /// <summary>
        /// SHEETBUNKATSUフラグ
        /// </summary>
        [DataMember]
        public bool? SHEET_BUNKATSU_FLG { get; set; }

        /// <summary>
        /// SHOSHIKISETTEI
        /// </summary>
        [DataMember]
        public bool SHOSHIKI_SETTEI { get; set; }

        /// <summary>
        /// SUTANKAGAKU区分
        /// </summary>
        [DataMember]
        public int SUTANKAGAKU_KBN { get; set; }

        /// <summary>
        /// SYSTEMHYOJUNフラグ
        /// </summary>
        [DataMember]
        public bool SYSTEM_HYOJUN_FLG { get; set; }

        /// <summary>
        /// TANKAGAKUフラグ
        /// </summary>
        [DataMember]
        public bool? TANKAGAKU_FLG { get; set; }

        /// <summary>
        /// 単価OUTPUTHONMEISAIフラグ
        /// </summary>
        [DataMember]
        public bool TANKA_OUTPUT_HONMEISAI_FLG { get; set; }

        /// <summary>
        /// 単価OUTPUTKAIMEISAIフラグ
        /// </summary>
        [DataMember]
        public bool TANKA_OUTPUT_KAIMEISAI_FLG { get; set; }

        /// <summary>
        /// TEIKYOEXCELSHEETTEMPLATE名称
        /// </summary>
        [DataMember]
        public string TEIKYO_EXCEL_SHEET_TEMPLATE_NAME { get; set; }

        /// <summary>
        /// TEIKYOEXCELTEMPLATE名称
        /// </summary>
        [DataMember]
        public string TEIKYO_EXCEL_TEMPLATE_NAME { get; set; }

        /// <summary>
        /// TEIKYOEXCELTEMPLATEPATH
        /// </summary>
        [DataMember]
        public string TEIKYO_EXCEL_TEMPLATE_PATH { get; set; }

        /// <summary>
        /// TEIKYOKEISHIKIフラグ
        /// </summary>
        [DataMember]
        public bool? TEIKYO_KEISHIKI_FLG { get; set; }

        /// <summary>
        /// UCHIWAKEMEISAIGYOSU
        /// </summary>
        [DataMember]
        public int? UCHIWAKEMEISAI_GYOSU { get; set; }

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
        /// ajOutput
        /// </summary>
        [DataMember]
        public string ajOutput { get; set; }

        /// <summary>
        /// allDisplayItem行Num
        /// </summary>
        [DataMember]
        public int? allDisplayItemRowNum { get; set; }

        /// <summary>
        /// 備考
        /// </summary>
        [DataMember]
        public string biko { get; set; }

        /// <summary>
        /// cmpt名称
        /// </summary>
        [DataMember]
        public string cmptName { get; set; }

        /// <summary>
        /// cmptRech
        /// </summary>
        [DataMember]
        public string cmptRech { get; set; }

        /// <summary>
        /// cmptRef
        /// </summary>
        [DataMember]
        public string cmptRef { get; set; }

        /// <summary>
        /// detailGyoNum
        /// </summary>
        [DataMember]
        public int? detailGyoNum { get; set; }

        /// <summary>
        /// detailレベル
        /// </summary>
        [DataMember]
        public string detailLevel { get; set; }

        /// <summary>
        /// detail行DataOutput
        /// </summary>
        [DataMember]
        public string detailRowDataOutput { get; set; }

        /// <summary>
        /// grpコードOnOff
        /// </summary>
        [DataMember]
        public string grpCodeOnOff { get; set; }

        /// <summary>
        /// grpInfoOnOff
        /// </summary>
        [DataMember]
        public string grpInfoOnOff { get; set; }

        /// <summary>
        /// itemColumn
        /// </summary>
        [DataMember]
        public string itemColumn { get; set; }

        /// <summary>
        /// item行
        /// </summary>
        [DataMember]
        public string itemRow { get; set; }

        /// <summary>
        /// kaishouColumn
        /// </summary>
        [DataMember]
        public string kaishouColumn { get; set; }

        /// <summary>
        /// kazu
        /// </summary>
        [DataMember]
        public string kazu { get; set; }

        /// <summary>
        /// kigoColumn
        /// </summary>
        [DataMember]
        public string kigoColumn { get; set; }

        /// <summary>
        /// 金額
        /// </summary>
        [DataMember]
        public decimal? kingaku { get; set; }

        /// <summary>
        /// namecolumn
        /// </summary>
        [DataMember]
        public string namecolumn { get; set; }

        /// <summary>
        /// outputCmnt設定
        /// </summary>
        [DataMember]
        public string outputCmntSetei { get; set; }

        /// <summary>
        /// outputDivision
        /// </summary>
        [DataMember]
        public string outputDivision { get; set; }

        /// <summary>
        /// outputFilePass
        /// </summary>
        [DataMember]
        public string outputFilePass { get; set; }

        /// <summary>
        /// outputFileSheet
        /// </summary>
        [DataMember]
        public string outputFileSheet { get; set; }

        /// <summary>
        /// outputOrder
        /// </summary>
        [DataMember]
        public string outputOrder { get; set; }

        /// <summary>
        /// outputPm設定
        /// </summary>
        [DataMember]
        public string outputPmSetei { get; set; }

        /// <summary>
        /// 親名称KuhakuOrder
        /// </summary>
        [DataMember]
        public string oyaNmKuhakuOrder { get; set; }

        /// <summary>
        /// pageColumnOutPut
        /// </summary>
        [DataMember]
        public string pageColumnOutPut { get; set; }

        /// <summary>
        /// pageRech
        /// </summary>
        [DataMember]
        public string pageRech { get; set; }

        /// <summary>
        /// pageRef
        /// </summary>
        [DataMember]
        public string pageRef { get; set; }

        /// <summary>
        /// pagesNumEnd行
        /// </summary>
        [DataMember]
        public string pagesNumEndRow { get; set; }

        /// <summary>
        /// pagesNumStart行
        /// </summary>
        [DataMember]
        public string pagesNumStartRow { get; set; }

        /// <summary>
        /// pagesNumTitle
        /// </summary>
        [DataMember]
        public string pagesNumTitle { get; set; }

        /// <summary>
        /// printSetup
        /// </summary>
        [DataMember]
        public string printSetup { get; set; }

        /// <summary>
        /// shoukeiBukken設定
        /// </summary>
        [DataMember]
        public string shoukeiBukkenSetei { get; set; }

        /// <summary>
        /// sikiDataOutput
        /// </summary>
        [DataMember]
        public string sikiDataOutput { get; set; }

        /// <summary>
        /// 数量Kakeru
        /// </summary>
        [DataMember]
        public decimal? suryoKakeru { get; set; }

        /// <summary>
        /// 単位
        /// </summary>
        [DataMember]
        public string tani { get; set; }

        /// <summary>
        /// 単価
        /// </summary>
        [DataMember]
        public decimal? tanka { get; set; }

        /// <summary>
        /// 単価Setモード
        /// </summary>
        [DataMember]
        public decimal? tankaSetMode { get; set; }

        /// <summary>
        /// teikyo名称
        /// </summary>
        [DataMember]
        public string teikyoName { get; set; }

        /// <summary>
        /// 内訳PrintArea
        /// </summary>
        [DataMember]
        public string uchiwakePrintArea { get; set; }
    }
}
