/*
 * Removes every occurrence of a given text from one column and appends it once to another column,
 * for each row of a copy of the first selected sheet. OK_Click reads and checks the inputs on the
 * UI thread. writeSheet then copies the sheet under a free "_n" name, edits only the copy and
 * saves the book. newSheetNm and isOkClick report the result to the caller.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using JalvoRia.ExcelCreator;
using JalvoRia.ExcelCreator.Xlsx;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using BRATEFEN.Utility;
using GC_CLIENT_CUSTOM;
using Point = System.Drawing.Point;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 文字抽出移動画面: 抽出する文字を元の列のセルから取り除き、移し先の列のセルの後ろに付ける。
    /// OKで選択シートのコピーに書き込む。
    /// </summary>
    public partial class X060_019_MojiChushutsuIdou : KXamRibbonWindow
    {
        /// <summary>見出し行の数 (データは4行目から)</summary>
        private const int HEADER_ROWS = 3;

        private UdtExcelKakoInfo fileINF { get; set; }
        private KSpreadGrid spd { get; set; }
        private X060_011_ExcelKakoShoriNew Win { get; set; }

        /// <summary>書き込んだシートの名前</summary>
        public string newSheetNm { get; set; }

        /// <summary>OKで閉じたか</summary>
        public bool isOkClick { get; set; }

        public X060_019_MojiChushutsuIdou(UdtExcelKakoInfo savepath, KSpreadGrid spd, X060_011_ExcelKakoShoriNew win)
        {
            InitializeComponent();
            this.fileINF = savepath;
            this.spd = spd;
            this.Win = win;

            // 列 (A～Z)
            var columns = Enumerable.Range('A', 26).Select(c => ((char)c).ToString()).ToList();
            this.bMoto.ItemsSource = columns;
            this.bSaki.ItemsSource = columns;
            this.bMoto.SelectedValue = "F";
            this.bSaki.SelectedValue = "G";
        }

        public override void setWindowText()
        {
            this.Title = Display.TXT_4_MOJI_CHUSHUTSU;
            this.lMoji.Content = Display.TXT_TOKUTEI_KIGO;
            this.btn_OK.Content = Display.BTN_OK;
            this.btn_Cancel.Content = Display.BTN_CANCEL;
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private async void OK_Click(object sender, RoutedEventArgs e)
        {
            // Inputs are read here on the UI thread, because the controls cannot be read from the
            // worker thread that runs writeSheet.
            string moji = this.tMoji.Text;
            int motoX = ExcelUtility.Alphabet2Point(this.bMoto.SelectedValue + "1").X;
            int sakiX = ExcelUtility.Alphabet2Point(this.bSaki.SelectedValue + "1").X;
            // An empty text, or the same column for both, returns without closing, so isOkClick
            // stays false.
            if (string.IsNullOrEmpty(moji) || motoX == sakiX)
            {
                return;
            }
            try
            {
                Mouse.OverrideCursor = Cursors.Wait;
                IsEnabled = false;
                await Task.Run(() => this.writeSheet(moji, motoX, sakiX));
            }
            finally
            {
                Mouse.OverrideCursor = null;
                IsEnabled = true;
                isOkClick = true;
                this.Close();
            }
        }

        /// <summary>
        /// 選択シートをコピーし (名前_1, _2 …)、コピーの各行で元の列の抽出文字を移し先の列へ移す
        /// </summary>
        private void writeSheet(string moji, int motoX, int sakiX)
        {
            XlsxCreator creator = new XlsxCreator();
            creator.OpenBook(fileINF.DOWNLOAD_FILE_PATH, string.Empty);

            string selectSheetName = this.fileINF.SELECT_SHEET_LIST.First();
            int nSheetNo = creator.SheetNo2(selectSheetName);
            // Cutting the name to 29 characters keeps a one-digit "_n" suffix within the
            // 31-character sheet name limit. The loop below picks the first free suffix.
            selectSheetName = selectSheetName.Length > 29 ? selectSheetName.Substring(0, 29) : selectSheetName;
            int sheetcount = 1;
            while (creator.SheetNo2(selectSheetName + "_" + sheetcount) > 0)
            {
                sheetcount++;
            }
            newSheetNm = selectSheetName + "_" + sheetcount;
            creator.CopySheet(nSheetNo, creator.SheetCount, newSheetNm);
            // The copy becomes the current sheet, so the original sheet is left unchanged.
            creator.SheetNo = creator.SheetNo2(newSheetNm);

            Point maxXY = creator.GetMaxData(MaxEndPoint.Default);
            for (int r = HEADER_ROWS; r <= maxXY.Y; r++)
            {
                object moto = creator.Pos(motoX, r).Value;
                // Rows whose source cell is empty or lacks the text are skipped.
                if (moto == null || !moto.ToString().Contains(moji))
                {
                    continue;
                }
                object saki = creator.Pos(sakiX, r).Value;
                // Replace removes every occurrence but only one is appended. With "*", a source of
                // "A*B*" becomes "AB" and a target of "X" becomes "X*"; an empty target becomes
                // "*". Both cells are written back as strings.
                creator.Pos(motoX, r).Value = moto.ToString().Replace(moji, string.Empty);
                creator.Pos(sakiX, r).Value = (saki == null ? string.Empty : saki.ToString()) + moji;
            }

            creator.CloseBook(true);
        }
    }
}
