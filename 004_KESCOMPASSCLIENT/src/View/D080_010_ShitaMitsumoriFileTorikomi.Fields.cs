/*
 * Holds the state of the sub-estimate file import dialog and the steps that read a request
 * workbook into it. The constructor stores the caller's property, selected breakdown or subject
 * and rounding settings. It also binds the breakdown grid to mitsumoriTorikomiUchiwakeList and
 * loads the contractor-type names once the window has loaded. torikomiMitsumoriIraisho opens the
 * book, turns every 鑑_ sheet into one checked row with its contractor info, and closes the book
 * again; checkTorikomiBuken then compares those rows' property numbers with the current property.
 * On OK the chosen contractor type is stored and getSpreadData runs, while
 * readUchiwakeMeisaiSheetInf reads one breakdown's 内訳明細_ sheet and its numbered 別紙 sheets through
 * the shared excelCreator and appends its contractor info to shitaMitumoriFileInputInf.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using JalvoRia.ExcelCreator;
using JalvoRia.ExcelCreator.Xlsx;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 下見積ファイル取込: 画面の状態と、見積依頼ファイル (H070 が書く「鑑_」「内訳明細_」シート) を読む手順
    /// The request file has one 鑑_ sheet per breakdown (or per subject in the by-subject form):
    /// row 3 (0-based) holds the property number in column 13 and the breakdown number (or subject
    /// code) in column 14, and row 0 column 14 says whether the file is by subject; the answer area
    /// (company name) is at ROW_MITSUMORI_KAITO / COL_MITSUMORI_KAITO. The detail rows are on the
    /// 内訳明細_ sheet and its 別紙 sheets (内訳明細_名称_別紙1, 2 …).
    /// </summary>
    public partial class D080_010_ShitaMitsumoriFileTorikomi : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        #region 定数

        /// <summary>鑑シートの名前の頭</summary>
        private const string KAGAMI_SHEET_HEAD = "鑑_";

        /// <summary>内訳明細シートの名前の頭</summary>
        private const string UCHIWAKE_MEISAI_SHEET_HEAD = "内訳明細_";

        /// <summary>別紙シートの名前 (内訳明細_名称 の後ろに番号と付く)</summary>
        private const string besshiSheetName = "_別紙";

        /// <summary>更新区分: 追加</summary>
        private const string UPDATE_CD_INS = "I";

        #endregion

        #region 見積回答物件

        /// <summary>
        /// 見積回答物件: 取り込む業者の区分 (元提区分)
        /// </summary>
        public class MitsumoriKaitoBuken
        {
            /// <summary>業者区分 (元提区分)</summary>
            public int? gyoshaSelect { get; set; }
        }

        #endregion

        #region フィールド

        /// <summary>見積依頼ファイル</summary>
        private XlsxCreator excelCreator = new XlsxCreator();

        /// <summary>見積依頼ファイルのパス</summary>
        private string readFolderPath;

        /// <summary>親明細の参照 (別紙から親明細番号を引く)</summary>
        private List<sheetReferences> reflist = new List<sheetReferences>();

        /// <summary>取込物件</summary>
        private UdtIOProjectBukenInf bukenInf;

        /// <summary>物件設定 (下見積の端数調整)</summary>
        private UdtIOBukenSetei bukenSetei;

        /// <summary>端数計算 (端数区分明細で初期化)</summary>
        private HasuKeisan HasuKeisan = new HasuKeisan();

        /// <summary>見積の選択内訳番号</summary>
        private long? uchiwakeNo;

        /// <summary>見積の選択科目コード</summary>
        private string kamokuCd;

        /// <summary>比較元提区分</summary>
        private int? hikakuMototeiKbn;

        /// <summary>見積が科目別表示か</summary>
        private bool kamokubetsuFlg;

        /// <summary>取り込むファイルが科目別か</summary>
        private bool kamokubetsuFileFlg;

        /// <summary>別物件のファイルを取り込むか</summary>
        private bool torikomiFileBetsubukenFlg;

        /// <summary>科目別の取込科目</summary>
        private List<UdtIOKamokubetsuShitaMitsumori> kamokuList = new List<UdtIOKamokubetsuShitaMitsumori>();

        /// <summary>空き業者区分</summary>
        private IEnumerable<UdtShitamitsumoriGyoshaInf> gyoshaList;

        /// <summary>取込先の内訳番号 (別物件取込)</summary>
        private IEnumerable<UdtTorikomiUchiwakeInf> torikomiSakiMotoUchiwakeNoList;

        /// <summary>業者区分の汎用名称</summary>
        private IEnumerable<UdtHanyoNameRet> HanyoNameList
        {
            // The combo's ItemsSource is the only storage, so the getter yields null when the
            // source is unset or holds another element type.
            get { return this.gyoshaSelectCombo.ItemsSource as IEnumerable<UdtHanyoNameRet>; }
            set { this.gyoshaSelectCombo.ItemsSource = value; }
        }

        /// <summary>取込内訳 (鑑シートごと)</summary>
        private ObservableCollection<VmMitsumoriTorikomiUchiwakeInf> mitsumoriTorikomiUchiwakeList = new ObservableCollection<VmMitsumoriTorikomiUchiwakeInf>();

        /// <summary>見積回答物件</summary>
        public MitsumoriKaitoBuken mitsumoriKaitoBuken = new MitsumoriKaitoBuken();

        /// <summary>取込データ (サービスへ送る)</summary>
        public WsShitamitsumoriFileTorikomiPrm shitaMitumoriFileInputInf = new WsShitamitsumoriFileTorikomiPrm();

        /// <summary>取込結果</summary>
        public UdtShitamitsumoriFileTorikomiRet ShitaMitsumoriFileTorikomiRet;

        /// <summary>見積の再表示が必要か</summary>
        public bool refreshFlg;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="prjData">物件</param>
        /// <param name="meisaiNo">選択内訳番号 (科目別のときは null)</param>
        /// <param name="hasuKbnDetailList">端数区分明細</param>
        /// <param name="bukenSetei">物件設定</param>
        /// <param name="hikakuMototeiKbn">比較元提区分</param>
        /// <param name="kamokuCd">選択科目コード</param>
        /// <param name="kamokuBetsuFlg">科目別表示か</param>
        public D080_010_ShitaMitsumoriFileTorikomi(UdtIOProjectBukenInf prjData, long? meisaiNo, IEnumerable<UdtMstHasuKbnDetail> hasuKbnDetailList,
            UdtIOBukenSetei bukenSetei, int? hikakuMototeiKbn, string kamokuCd, bool kamokuBetsuFlg)
        {
            // Must run first, because the lines below use gyoshaSelectCombo and uchiwakeListGrid,
            // which exist only after the XAML is loaded.
            InitializeComponent();
            this.bukenInf = prjData;
            this.uchiwakeNo = meisaiNo;
            this.HasuKeisan.Initialize(hasuKbnDetailList);
            this.bukenSetei = bukenSetei;
            this.hikakuMototeiKbn = hikakuMototeiKbn;
            this.kamokuCd = kamokuCd;
            this.kamokubetsuFlg = kamokuBetsuFlg;
            // The grid is bound to this one collection instance, which is why the sheet reader
            // empties it with Clear instead of assigning a new collection.
            this.uchiwakeListGrid.ItemsSource = this.mitsumoriTorikomiUchiwakeList;
            // The names are fetched asynchronously after the window loads, so the contractor combo
            // stays empty until GetHanyoName finishes.
            this.Loaded += async (sender, e) => await this.GetHanyoName();
        }

        #endregion

        /// <summary>
        /// 画面の文言
        /// </summary>
        public override void setWindowText()
        {
            this.Title = Display.BTN_TAKE_IN_MITSU_FILE;
            this.keihiKanrenSuru.Content = Display.TXT_KEIHI_ROW;
            this.hoteiFukuriSuru.Content = Display.TXT_HOTEI_FUKURI;
            this.btnOK.Content = Display.BTN_OK;
            this.btnCancel.Content = Display.BTN_CANCEL;
        }

        /// <summary>
        /// ファイルを選んで読み、画面を開く (閉じたときの結果を返す)
        /// </summary>
        public new Task<bool?> ShowDialog()
        {
            // The new modifier hides Window.ShowDialog, so this Task-returning version is reached
            // only through a reference typed as this class; a call through a Window reference
            // still runs the base method.
            return this.GetWindowResult();
        }

        /// <summary>
        /// 「OK」: チェックした内訳を読み込んでサービスへ送る
        /// </summary>
        private void ok_Click(object sender, RoutedEventArgs e)
        {
            // The as cast leaves null when nothing is selected or the value is not an int, and
            // checkInput rejects that null.
            this.mitsumoriKaitoBuken.gyoshaSelect = this.gyoshaSelectCombo.SelectedValue as int?;
            this.getSpreadData();
        }

        /// <summary>
        /// 「キャンセル」
        /// </summary>
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }

        /// <summary>
        /// 入力チェック: 業者区分を選び、取り込む内訳を一つ以上チェックしていること
        /// </summary>
        private bool checkInput()
        {
            // torikomiChk is compared with true, so a row counts only when it is checked; an empty
            // list fails the Any test the same way as a list with every row unchecked.
            if (this.mitsumoriKaitoBuken.gyoshaSelect == null || !this.mitsumoriTorikomiUchiwakeList.Any(x => x.torikomiChk == true))
            {
                MessageBox.Show(Message.ResourceManager.GetString("WD080_033"), Display.DLG_IMPORT_ERROR, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 見積依頼ファイルの鑑シートを読み、取込内訳の一覧を作る
        /// </summary>
        /// <returns>読めたか (鑑シートが一つもなければ false)</returns>
        private bool torikomiMitsumoriIraisho()
        {
            // Both lists are rebuilt on each read, so reading a second file never mixes in rows
            // from the first.
            this.mitsumoriTorikomiUchiwakeList.Clear();
            this.kamokuList.Clear();
            this.excelCreator.ReadBook(this.readFolderPath);
            // A failed read shows an error and returns false before the try block, so the finally
            // block that closes the book is not reached.
            if (this.excelCreator.ErrorNo != ErrorNo.NoError)
            {
                MessageBox.Show(Message.ED080_002, Display.DLG_IMPORT_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                return false;
            }
            try
            {
                // ToList takes a snapshot of the matching names in the order SheetNames returns
                // them, and each name becomes one grid row.
                foreach (string sheetName in this.excelCreator.SheetNames().Where(x => x.StartsWith(KAGAMI_SHEET_HEAD)).ToList())
                {
                    // Selecting the sheet here makes every cellText call below read from this 鑑_
                    // sheet.
                    this.excelCreator.SheetNo = this.excelCreator.SheetNo2(sheetName);
                    // The text after the prefix is the breakdown name, e.g. 鑑_電気 gives 電気, and it
                    // is later used to find the matching 内訳明細_ sheet.
                    string uchiwakeNm = sheetName.Substring(KAGAMI_SHEET_HEAD.Length);
                    long bukenNo;
                    // An unreadable property number leaves bukenNo at 0, which checkTorikomiBuken
                    // then sees as a different property unless the current one is also 0.
                    long.TryParse(cellText(13, 3), out bukenNo);
                    string key = cellText(14, 3);
                    bool fileKamokubetsu;
                    // Only text that bool.TryParse reads as true marks the file as by-subject;
                    // blank or any other text means by-breakdown. Each sheet overwrites the field,
                    // so after the loop it holds the value from the last sheet.
                    this.kamokubetsuFileFlg = bool.TryParse(cellText(14, 0), out fileKamokubetsu) && fileKamokubetsu;
                    long fileUchiwakeNo;
                    // In a by-subject file the key is a subject code, so this parse can fail and
                    // leave 0, but the number is then dropped in favour of null.
                    long.TryParse(key, out fileUchiwakeNo);

                    // All three rates start at 1, and readUchiwakeMeisaiSheetInf also falls back
                    // to 1 when they are null.
                    var gyoshaInf = new UdtShitamitsumoriGyoshaInf()
                    {
                        BUKEN_NO = bukenNo,
                        UCHIWAKE_NO = this.kamokubetsuFileFlg ? (long?)null : fileUchiwakeNo,
                        MITSUMORIGYOSHA_NM = cellText((int)COL_MITSUMORI_KAITO.MK_COL_KAISHA_NM, (int)ROW_MITSUMORI_KAITO.MK_ROW_KAISHA_NM),
                        KEIHI_RT = 1,
                        KIBO_KAKE_RT = 1,
                        SATEI_KAKE_RT = 1,
                    };
                    // Only by-subject files register a subject here; by-breakdown files carry
                    // their number in UCHIWAKE_NO instead.
                    if (this.kamokubetsuFileFlg)
                    {
                        this.kamokuList.Add(new UdtIOKamokubetsuShitaMitsumori() { BUKEN_NO = (int)bukenNo, KAMOKU_CD = key });
                    }
                    this.mitsumoriTorikomiUchiwakeList.Add(new VmMitsumoriTorikomiUchiwakeInf()
                    {
                        sheetUchiwakeNm = uchiwakeNm,
                        oyaKaisou = uchiwakeNm + "【" + key + "】",
                        torikomiChk = true,
                        shitaMitsumoriGyoshaInf = gyoshaInf,
                    });
                }
            }
            finally
            {
                // The book is closed even when a cell read throws, so it has to be read again
                // before readUchiwakeMeisaiSheetInf selects its sheets.
                this.excelCreator.CloseBook(false);
            }
            return this.mitsumoriTorikomiUchiwakeList.Any();
        }

        /// <summary>
        /// 取り込むファイルがこの物件のものか (すべての鑑シートの物件番号がこの物件の番号)
        /// </summary>
        private bool checkTorikomiBuken()
        {
            // All returns true for an empty list, so this check passes when no rows were read.
            return this.mitsumoriTorikomiUchiwakeList.All(x => x.shitaMitsumoriGyoshaInf.BUKEN_NO == this.bukenInf.BUKEN_NO);
        }

        /// <summary>
        /// 内訳明細シート (と別紙) の明細を読み、取込データに加える (業者情報も加える)
        /// </summary>
        /// <param name="sheetUchiwakeNm">内訳名称 (シート名の後ろ)</param>
        private RESULT_UCHIWAKE_MEISAI readUchiwakeMeisaiSheetInf(string sheetUchiwakeNm)
        {
            // First throws when no row has this name, so the argument must be a sheetUchiwakeNm
            // taken from the list.
            var item = this.mitsumoriTorikomiUchiwakeList.First(x => x.sheetUchiwakeNm == sheetUchiwakeNm);
            var gyoshaInf = item.shitaMitsumoriGyoshaInf;
            // A negative SheetNo2 result is treated as a missing sheet and reported as
            // RET_NO_SHEET before any row is read.
            int sheetNo = this.excelCreator.SheetNo2(UCHIWAKE_MEISAI_SHEET_HEAD + sheetUchiwakeNm);
            if (sheetNo < 0)
            {
                return RESULT_UCHIWAKE_MEISAI.RET_NO_SHEET;
            }
            this.excelCreator.SheetNo = sheetNo;
            // Called once with the main sheet and the 別紙 suffix, before any detail row is read.
            this.getOyaMeisaiNoFromSheet(sheetNo, sheetUchiwakeNm, besshiSheetName);

            // A null property number is passed on as 0.
            int setBukenNo = (int)(gyoshaInf.BUKEN_NO ?? 0);
            // For by-subject files the subject code is recovered from oyaKaisou; for by-breakdown
            // files it stays null and the breakdown number is used instead.
            string setKamokuCd = this.kamokubetsuFileFlg ? item.oyaKaisou.Split(new char[] { '【', '】' })[1] : null;
            decimal keihiRt = gyoshaInf.KEIHI_RT ?? 1;
            decimal kibouRt = gyoshaInf.KIBO_KAKE_RT ?? 1;
            decimal sateiRt = gyoshaInf.SATEI_KAKE_RT ?? 1;
            // besshino 0 is the main sheet, and each pass then looks up the next numbered 別紙
            // sheet. For example, with 内訳明細_電気, 内訳明細_電気_別紙1 and 内訳明細_電気_別紙2 present, three sheets
            // are read and the missing 別紙3 ends the loop; a gap in the numbering stops the loop at
            // the gap.
            int besshino = 0;
            while (sheetNo >= 0)
            {
                this.excelCreator.SheetNo = sheetNo;
                bool ret = this.kamokubetsuFileFlg
                    ? this.readUchiwakeMeisai(setBukenNo, setKamokuCd, keihiRt, kibouRt, sateiRt, besshino)
                    : this.readUchiwakeMeisai(setBukenNo, gyoshaInf.UCHIWAKE_NO ?? 0, keihiRt, kibouRt, sateiRt, besshino);
                if (!ret)
                {
                    // At the first sheet that fails, the method returns immediately and gyoshaInf
                    // is not added.
                    return RESULT_UCHIWAKE_MEISAI.RET_FALSE;
                }
                besshino++;
                sheetNo = this.excelCreator.SheetNo2(UCHIWAKE_MEISAI_SHEET_HEAD + sheetUchiwakeNm + besshiSheetName + besshino);
            }
            // The contractor info is added only after every sheet of this breakdown has been read.
            this.shitaMitumoriFileInputInf.shitaMitsumoriGyoshaInf.Add(gyoshaInf);
            return RESULT_UCHIWAKE_MEISAI.RET_TRUE;
        }

        /// <summary>
        /// セルの文字 (空なら空文字)
        /// </summary>
        private string cellText(int x, int y)
        {
            // x is the column and y the row, both 0-based as in the class summary; a null cell
            // gives an empty string, and surrounding whitespace is trimmed.
            return (this.excelCreator.Pos(x, y).Value ?? string.Empty).ToString().Trim();
        }
    }
}
