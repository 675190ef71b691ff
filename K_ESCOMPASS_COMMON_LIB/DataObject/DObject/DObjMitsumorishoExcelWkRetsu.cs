using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.DObject
{
    /// <summary>
    /// MitsumorishoExcelWkRetsu
    /// </summary>
    public partial class DObjMitsumorishoExcelWkRetsu
    {
        /// <summary>
        /// CommentColor
        /// </summary>
        public int? CommentColor { get; set; }

        /// <summary>
        /// CommentColor2
        /// </summary>
        public string CommentColor2 { get; set; }

        /// <summary>
        /// 備考E
        /// </summary>
        public string bikoE { get; set; }

        /// <summary>
        /// 備考S
        /// </summary>
        public string bikoS { get; set; }

        /// <summary>
        /// 部位名称Setフラグ
        /// </summary>
        public bool buiNmSetFlg { get; set; }

        /// <summary>
        /// ckasenフラグ
        /// </summary>
        public bool ckasenFlg { get; set; }

        /// <summary>
        /// createSeet名称
        /// </summary>
        public string createSeetName { get; set; }

        /// <summary>
        /// excelKaiPage行Idx
        /// </summary>
        public int? excelKaiPageRowIdx { get; set; }

        /// <summary>
        /// footerC
        /// </summary>
        public string footerC { get; set; }

        /// <summary>
        /// footerL
        /// </summary>
        public string footerL { get; set; }

        /// <summary>
        /// footerR
        /// </summary>
        public string footerR { get; set; }

        /// <summary>
        /// footer内訳Cmt
        /// </summary>
        public string footerUchiwakeCmt { get; set; }

        /// <summary>
        /// gyoSu
        /// </summary>
        public int gyoSu { get; set; }

        /// <summary>
        /// headerC
        /// </summary>
        public string headerC { get; set; }

        /// <summary>
        /// headerL
        /// </summary>
        public string headerL { get; set; }

        /// <summary>
        /// headerR
        /// </summary>
        public string headerR { get; set; }

        /// <summary>
        /// henshuData区分
        /// </summary>
        public int henshuDataKbn { get; set; }

        /// <summary>
        /// kaiPageHanteiフラグ
        /// </summary>
        public bool? kaiPageHanteiFlg { get; set; }

        /// <summary>
        /// kaiSeetフラグ
        /// </summary>
        public bool? kaiSeetFlg { get; set; }

        /// <summary>
        /// kigoD
        /// </summary>
        public string kigoD { get; set; }

        /// <summary>
        /// kigoE
        /// </summary>
        public string kigoE { get; set; }

        /// <summary>
        /// kinD
        /// </summary>
        public Dictionary<int, List<decimal?>> kinD { get; set; }

        /// <summary>
        /// kinS
        /// </summary>
        public string kinS { get; set; }

        /// <summary>
        /// lkasenフラグ
        /// </summary>
        public bool lkasenFlg { get; set; }

        /// <summary>
        /// 明細Data区分
        /// </summary>
        public int meisaiDataKbn { get; set; }

        /// <summary>
        /// 明細No
        /// </summary>
        public long? meisaiNo { get; set; }

        /// <summary>
        /// 名称D
        /// </summary>
        public IEnumerable<string> nmD { get; set; }

        /// <summary>
        /// 名称E
        /// </summary>
        public List<string> nmE { get; set; }

        /// <summary>
        /// 親明細KinUchi区分
        /// </summary>
        public int? oyaMeisaiKinUchiKbn { get; set; }

        /// <summary>
        /// oyauchiwakeNo
        /// </summary>
        public long? oyauchiwakeNo { get; set; }

        /// <summary>
        /// pageClearフラグ
        /// </summary>
        public bool? pageClearFlg { get; set; }

        /// <summary>
        /// pageNo
        /// </summary>
        public string pageNo { get; set; }

        /// <summary>
        /// rkasenフラグ
        /// </summary>
        public bool rkasenFlg { get; set; }

        /// <summary>
        /// suD
        /// </summary>
        public string suD { get; set; }

        /// <summary>
        /// suS
        /// </summary>
        public string suS { get; set; }

        /// <summary>
        /// syamei
        /// </summary>
        public string syamei { get; set; }

        /// <summary>
        /// syanaiVTitle
        /// </summary>
        public List<string> syanaiVTitle { get; set; }

        /// <summary>
        /// 単位D
        /// </summary>
        public string taniD { get; set; }

        /// <summary>
        /// 単位E
        /// </summary>
        public string taniE { get; set; }

        /// <summary>
        /// 単価D
        /// </summary>
        public string tankaD { get; set; }

        /// <summary>
        /// 単価S
        /// </summary>
        public string tankaS { get; set; }

        /// <summary>
        /// teikyoKeishiフラグ
        /// </summary>
        public bool teikyoKeishiFlg { get; set; }

        /// <summary>
        /// tekiyouD
        /// </summary>
        public IEnumerable<string> tekiyouD { get; set; }

        /// <summary>
        /// tekiyouE
        /// </summary>
        public List<string> tekiyouE { get; set; }

        /// <summary>
        /// 内訳Kintouwari区分
        /// </summary>
        public int? uchiwakeKintouwariKbn { get; set; }

        /// <summary>
        /// 内訳No
        /// </summary>
        public long? uchiwakeNo { get; set; }

        /// <summary>
        /// 内訳Title
        /// </summary>
        public string uchiwakeTitle { get; set; }
    }
}
