/*
 * Writes the 総括表 into an Excel template that an XlsxCreator holds open. The constructor sets the
 * mode from SOKATSU_MODE_KBN. In mode 0, per-building values go straight onto the summary sheet;
 * in any other mode they go onto a 基本情報 sheet. The constructor also sizes the detail area from the
 * building count. OutputSokatsuMain fills the reserved-word table first. It then copies in the
 * 基本情報 sheet if the template lacks it, replaces header and footer reserved words sheet by sheet,
 * and writes the details. Every per-building column is computed from outputMototeiTouNmCnt, which
 * is reset to zero before the details start.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using JalvoRia.ExcelCreator.Xlsx;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 総括表出力：テンプレートのセル位置、出力状態、コンストラクタ、メイン処理
    /// </summary>
    public partial class N010_OutputSokatsu
    {
        #region 予約文字

        /// <summary>予約文字に共通する文字</summary>
        private const string RESERVE_KEY_COMMON = "##";

        /// <summary>予約文字の書式（テンプレートのセルに「##項目##」と書く）</summary>
        private const string RESERVE_KEY_FORMAT = RESERVE_KEY_COMMON + "{0}" + RESERVE_KEY_COMMON;

        /// <summary>改行の分割パターン</summary>
        private const string NEW_LINE_PATTERN = "\r\n|\r|\n";

        #endregion

        #region 計算式

        /// <summary>合計式</summary>
        private const string SHIKI_KEI = "=SUM({0}:{1})";

        /// <summary>工事価格式（工事原価＋粗利）</summary>
        private const string SHIKI_KOJIKAKAKU = "={0}+{1}";

        #endregion

        #region テンプレートのセル位置（0始まり）

        /// <summary>明細の開始列（見出し記号）</summary>
        private const int DETAIL_ST_COL = 1;

        /// <summary>名称列</summary>
        private const int NM_COL = 2;

        /// <summary>1棟目（ただし書き）の金額列</summary>
        private const int KG_COL = 4;

        /// <summary>棟ごとの列の幅（金額、坪単価、比率）</summary>
        private const int MOTOTEI_TOU_NM_COL_SPAN = 3;

        /// <summary>総括表シートの明細の終了列（ただし書きの比率列）</summary>
        private const int DETAIL_ED_COL = KG_COL + MOTOTEI_TOU_NM_COL_SPAN - 1;

        /// <summary>棟名（列タイトル）行</summary>
        private const int MOTOTEI_TOU_NM_ROW = 5;

        /// <summary>延べ床面積行</summary>
        private const int NOBEYUKA_MENSEKI_ROW = 6;

        /// <summary>明細の開始行</summary>
        private const int DETAIL_ST_ROW = 8;

        /// <summary>明細の終了行（工事原価は +2、粗利は +3、工事価格は +5 の行）</summary>
        private const int DETAIL_ED_ROW = 57;

        /// <summary>施工プロ並列：元・訂・差の金額列</summary>
        private const int SONEC_NM_COL_0 = 6;
        private const int SONEC_NM_COL_1 = 7;
        private const int SONEC_NM_COL_2 = 8;

        /// <summary>元訂区分：原単位_差額 (the code N010_040 saves its difference column with; N010_010 declares the same 101)</summary>
        private const int MOTO_TEI_KBN_SAGAKU = 101;

        /// <summary>【特定オプション専用】工法別の出力セル</summary>
        private const string CONCRETE_NAME = "コンクリート";
        /// <summary>
        /// These are A1-style sheet addresses, unlike the 0-based row and column indexes above.
        /// </summary>
        private const string CONCRETE_ADDRESS = "C66";
        private const string KATAWAKU_NAME = "型枠";
        private const string KATAWAKU_ADDRESS = "C67";
        private const string KATAWAKU_UNIT = "/m2";
        private const string TEKKIN_NAME = "鉄筋";
        private const string TEKKIN_ADDRESS = "C68";
        private const string TEKKOTSU_NAME = "鉄骨";
        private const string TEKKOTSU_ADDRESS = "C69";

        /// <summary>棟ごとの値を書く基本情報シート（総括表シートの写し）</summary>
        private const string SHEET_KIHON_JOHO = "基本情報";

        #endregion

        #region 出力状態

        /// <summary>
        /// Set once in the constructor and read by every output step; xlsxCreator is the open
        /// workbook that all steps write to.
        /// </summary>
        private XlsxCreator xlsxCreator;
        private VmSokatsuHyo sokatsuHyo;
        private string tempFileFullPath;
        private IEnumerable<UdtDatJokenDetail> mstJokenDetail;
        private IEnumerable<UdtHanyoNameRet> hanyoName;

        /// <summary>予約文字と値</summary>
        private Dictionary<string, object> reserveDic;

        /// <summary>【特定オプション専用】3桁区切りにする予約文字</summary>
        private HashSet<string> priceKeys;

        /// <summary>計区分ごとの集計対象セル</summary>
        private Dictionary<int, List<Point>> keiRowSumDic;

        /// <summary>並列（独立平列）モード</summary>
        private bool heiretsuFlg;

        /// <summary>棟ごとの値を書くシート</summary>
        private string editMainSheetName;

        /// <summary>予約文字を探す範囲の終点</summary>
        private Point endPoint;

        /// <summary>出力済みの棟（列）の数</summary>
        private int outputMototeiTouNmCnt;

        /// <summary>明細の行範囲（開始行、終了行）</summary>
        private List<int> detailRowRangeList = new List<int> { DETAIL_ST_ROW, DETAIL_ED_ROW };

        /// <summary>
        /// Output positions start at the template's positions; only outputDetailEdCol is set in the
        /// constructor, because it depends on how many buildings there are.
        /// </summary>
        private int outputNmCol = NM_COL;
        private int outputDetailStCol = DETAIL_ST_COL;
        private int outputDetailEdCol;
        private int outputMototeiTouNmRow = MOTOTEI_TOU_NM_ROW;
        private int outputNobeyukaMensekiRow = NOBEYUKA_MENSEKI_ROW;

        /// <summary>今の棟の金額列</summary>
        private int outputKgCol
        {
            // Each building takes three columns starting at KG_COL: with outputMototeiTouNmCnt at
            // 0 the amount is in column 4, at 1 in column 7, and at 2 in column 10.
            get { return KG_COL + MOTOTEI_TOU_NM_COL_SPAN * this.outputMototeiTouNmCnt; }
        }

        /// <summary>今の棟の棟名列（金額列の上）</summary>
        private int outputMototeiTouNmCol
        {
            // Returning the amount column puts each building's title directly above its amount.
            get { return this.outputKgCol; }
        }

        /// <summary>今の棟の坪単価列</summary>
        private int tsubotankaCol
        {
            get { return this.outputKgCol + 1; }
        }

        /// <summary>今の棟の比率列</summary>
        private int kgRtCol
        {
            // For the second building (count 1), the amount, 坪単価 and ratio columns are 7, 8 and 9.
            get { return this.outputKgCol + 2; }
        }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="xlsxCreator">テンプレートを開いたExcelCreator</param>
        /// <param name="sokatsuHyo">総括表</param>
        /// <param name="tempFileFullPath">開いているテンプレートの写しのパス</param>
        /// <param name="mstJokenDetail">条件詳細</param>
        /// <param name="hanyoName">設備工事の工種名称</param>
        public N010_OutputSokatsu(XlsxCreator xlsxCreator, VmSokatsuHyo sokatsuHyo, string tempFileFullPath, IEnumerable<UdtDatJokenDetail> mstJokenDetail, IEnumerable<UdtHanyoNameRet> hanyoName = null)
        {
            this.xlsxCreator = xlsxCreator;
            this.sokatsuHyo = sokatsuHyo;
            this.tempFileFullPath = tempFileFullPath;
            this.mstJokenDetail = mstJokenDetail;
            this.hanyoName = hanyoName;

            // 総括表作成モード区分 0：独立平列
            this.heiretsuFlg = this.sokatsuHyo.BukenInf.SOKATSU_MODE_KBN == 0;
            // In mode 0 per-building values go on the summary sheet itself; in any other mode they
            // go on the 基本情報 sheet, which OutputSokatsuMain creates when it is missing.
            this.editMainSheetName = this.heiretsuFlg ? Files.SHEET_SOKATSUHYO : SHEET_KIHON_JOHO;

            // The count comes from the list that matches the mode; a null list counts as zero.
            int colCount = this.heiretsuFlg
                ? (this.sokatsuHyo.SokatsuHeiretsuList?.Count ?? 0)
                : (this.sokatsuHyo.SokatsuTouList?.Count ?? 0);
            // Math.Max keeps at least one block: zero or one building gives 4 + 3 - 1 = 6, the
            // same as DETAIL_ED_COL, and three buildings give 4 + 9 - 1 = 12.
            this.outputDetailEdCol = KG_COL + MOTOTEI_TOU_NM_COL_SPAN * System.Math.Max(colCount, 1) - 1;
        }

        /// <summary>
        /// 総括表を出力する
        /// </summary>
        /// <returns>出力できたか</returns>
        public bool OutputSokatsuMain()
        {
            // Built once here, before any sheet is selected or changed, and not rebuilt inside the
            // sheet loop below.
            this.initReserveDic();

            // 棟ごとのシートがテンプレートにないときは総括表シートを写して作る
            if (-1 == this.xlsxCreator.SheetNo2(this.editMainSheetName))
            {
                // A result of -1 from SheetNo2 is taken to mean the sheet is absent. The workbook
                // is closed, the sheet is copied under the new name, and the file is reopened, in
                // that order.
                this.closeExcelFile();
                this.copyExcelSheet(this.editMainSheetName);
                this.openExcelFile(this.editMainSheetName);
            }

            // ヘッダー、フッターの予約文字を各シートで置き換える
            foreach (string sheetName in new[] { Files.SHEET_SOKATSUHYO, this.editMainSheetName }.Distinct())
            {
                // Distinct matters in mode 0: both names are then the summary sheet, so it is
                // processed once, not twice.
                this.selectExcelSheet(sheetName);
                // The used range is read again for each sheet, because it bounds the reserved-word
                // search on the sheet now selected.
                this.endPoint = this.xlsxCreator.GetMaxData();
                // For this one option code, the template is edited before headers and footers are
                // replaced. A failure in either step returns false at once and leaves the
                // remaining sheets untouched.
                if (App.Current.OptionCode == ClientConstant.OPT_CODE.FentaRoClouds && !this.hensyuTemplate_welsavik())
                {
                    return false;
                }
                if (!this.outputHeadFoot())
                {
                    return false;
                }
            }

            // 明細
            this.outputMototeiTouNmCnt = 0;
            // Details are written only on the per-building sheet, and the counter was reset just
            // above, so the column properties begin at the first block.
            this.selectExcelSheet(this.editMainSheetName);
            bool result = this.outputDetail();

            // The summary sheet is selected again whether or not the details succeeded, so the
            // workbook is left on it; the caller gets the detail result.
            this.selectExcelSheet(Files.SHEET_SOKATSUHYO);
            return result;
        }
    }
}
