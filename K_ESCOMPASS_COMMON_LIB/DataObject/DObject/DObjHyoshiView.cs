using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.DObject
{
    /// <summary>
    /// 表紙View
    /// </summary>
    public partial class DObjHyoshiView
    {
        /// <summary>
        /// 表紙Detail
        /// </summary>
        public UdtIOHyoshiDetail HyoshiDetail { get; set; }

        /// <summary>
        /// 表紙Kihon
        /// </summary>
        public UdtIOHyoshiInf HyoshiKihon { get; set; }

        /// <summary>
        /// 管理CopyBukkenNo
        /// </summary>
        public string KanriCopyBukkenNo { get; set; }

        /// <summary>
        /// 管理Copy内訳No
        /// </summary>
        public string KanriCopyUchiwakeNo { get; set; }

        /// <summary>
        /// 管理行Edaban
        /// </summary>
        public int KanriRowEdaban { get; set; }

        /// <summary>
        /// 管理行State
        /// </summary>
        public string KanriRowState { get; set; }

        /// <summary>
        /// 管理行タイプ
        /// </summary>
        public string KanriRowType { get; set; }

        /// <summary>
        /// 管理内訳No
        /// </summary>
        public long? KanriUchiwakeNo { get; set; }

        /// <summary>
        /// 摘要
        /// </summary>
        public string Tekiyo { get; set; }

        /// <summary>
        /// コンストラクタ (サービスの応答から読む時)
        /// </summary>
        public DObjHyoshiView()
        {
        }

        /// <summary>
        /// コンストラクタ。表紙基本と表紙明細を作り、明細に元提区分、基本に親内訳Noを設定する。
        /// </summary>
        /// <param name="motoTeiKbn">元提区分</param>
        /// <param name="oyaUchiwakeNo">親内訳No</param>
        public DObjHyoshiView(int motoTeiKbn, long? oyaUchiwakeNo)
        {
            this.HyoshiKihon = new UdtIOHyoshiInf() { OYA_UCHIWAKE_NO = oyaUchiwakeNo };
            this.HyoshiDetail = new UdtIOHyoshiDetail() { MOTO_TEI_KBN = motoTeiKbn };
        }

        /// <summary>
        /// 表紙基本・表紙明細の行の値を設定する (行挿入で設定する値と同じ項目)。
        /// </summary>
        /// <param name="bukenNo">物件No</param>
        /// <param name="oyaUchiwakeNo">親内訳No</param>
        /// <param name="kariUchiwakeNo">仮内訳No</param>
        /// <param name="uchiwakeShubetsuKbn">内訳種別区分</param>
        /// <param name="keiKbn">計区分</param>
        /// <param name="updateCd">更新コード</param>
        /// <param name="hyoshiNo">表紙No</param>
        public void initHyoshi(int bukenNo, long? oyaUchiwakeNo, long kariUchiwakeNo, int uchiwakeShubetsuKbn, int? keiKbn, string updateCd, int hyoshiNo)
        {
            this.HyoshiKihon.BUKEN_NO = bukenNo;
            this.HyoshiKihon.HYOSHI_NO = hyoshiNo;
            this.HyoshiKihon.OYA_UCHIWAKE_NO = oyaUchiwakeNo;
            this.HyoshiKihon.KARI_UCHIWAKE_NO = kariUchiwakeNo;
            this.HyoshiKihon.UCHIWAKE_SHUBETSU_KBN = uchiwakeShubetsuKbn;
            this.HyoshiKihon.KEI_KBN = keiKbn;
            this.HyoshiKihon.UPDATE_CD = updateCd;

            this.HyoshiDetail.BUKEN_NO = bukenNo;
            this.HyoshiDetail.HYOSHI_NO = hyoshiNo;
            this.HyoshiDetail.KARI_UCHIWAKE_NO = kariUchiwakeNo;
            this.HyoshiDetail.UPDATE_CD = updateCd;
        }
    }
}
