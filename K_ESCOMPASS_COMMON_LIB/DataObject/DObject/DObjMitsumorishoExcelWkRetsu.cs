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
        public Dictionary<int, List<string>> bikoE { get; set; } = new Dictionary<int, List<string>>();

        /// <summary>
        /// 備考S
        /// </summary>
        public Dictionary<int, List<string>> bikoS { get; set; } = new Dictionary<int, List<string>>();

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
        public List<string> kigoD { get; set; } = new List<string>();

        /// <summary>
        /// kigoE
        /// </summary>
        public List<string> kigoE { get; set; } = new List<string>();

        /// <summary>
        /// kinD
        /// </summary>
        public Dictionary<int, List<decimal?>> kinD { get; set; } = new Dictionary<int, List<decimal?>>();

        /// <summary>
        /// kinS
        /// </summary>
        public Dictionary<int, List<string>> kinS { get; set; } = new Dictionary<int, List<string>>();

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
        public List<string> nmD { get; set; } = new List<string>();

        /// <summary>
        /// 名称E
        /// </summary>
        public List<string> nmE { get; set; } = new List<string>();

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
        public int? pageNo { get; set; }

        /// <summary>
        /// rkasenフラグ
        /// </summary>
        public bool rkasenFlg { get; set; }

        /// <summary>
        /// suD
        /// </summary>
        public Dictionary<int, List<decimal?>> suD { get; set; } = new Dictionary<int, List<decimal?>>();

        /// <summary>
        /// suS
        /// </summary>
        public Dictionary<int, List<string>> suS { get; set; } = new Dictionary<int, List<string>>();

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
        public Dictionary<int, List<string>> taniD { get; set; } = new Dictionary<int, List<string>>();

        /// <summary>
        /// 単位E
        /// </summary>
        public Dictionary<int, List<string>> taniE { get; set; } = new Dictionary<int, List<string>>();

        /// <summary>
        /// 単価D
        /// </summary>
        public Dictionary<int, List<decimal?>> tankaD { get; set; } = new Dictionary<int, List<decimal?>>();

        /// <summary>
        /// 単価S
        /// </summary>
        public Dictionary<int, List<string>> tankaS { get; set; } = new Dictionary<int, List<string>>();

        /// <summary>
        /// teikyoKeishiフラグ
        /// </summary>
        public bool teikyoKeishiFlg { get; set; }

        /// <summary>
        /// tekiyouD
        /// </summary>
        public List<string> tekiyouD { get; set; } = new List<string>();

        /// <summary>
        /// tekiyouE
        /// </summary>
        public List<string> tekiyouE { get; set; } = new List<string>();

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
