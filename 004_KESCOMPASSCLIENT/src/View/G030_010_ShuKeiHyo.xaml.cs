/*
 * Shows one project's per-account totals in a grid and lets the user save them to a workbook built
 * from a template. The Loaded handler fetches the list from the service, using the project info
 * given to the constructor. It keeps the list in a field, and the Excel button reuses that same
 * field. Export copies the template to the chosen path and then fills it through WriteShukeiHyo.
 * Export therefore depends on a successful load: until then the field is null and the button shows
 * a warning instead.
 */
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using IG_CLIENT_CUSTOM;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows;
using SYMETEC_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// G030_010_ShuKeiHyo.xaml の相互作用ロジック (集計表)
    /// The print menu opens it for the current buken; it shows the buken's totals that
    /// G030_ShukeiHyo.svc/GetShukeiList returns.
    /// </summary>
    public partial class G030_010_ShuKeiHyo : KXamRibbonWindow
    {
        #region フィールド
        /// <summary>
        /// 対象の案件物件
        /// </summary>
        private readonly UdtIOProjectBukenInf projectBukenInf;

        /// <summary>
        /// GetShukeiList の集計一覧（Excel出力が書く）
        /// </summary>
        private List<UdtKamokubetsuShukeiListRet> shukeiListRet;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="projectBukenInf">対象の案件物件</param>
        public G030_010_ShuKeiHyo(UdtIOProjectBukenInf projectBukenInf)
        {
            InitializeComponent();
            // Stored for the Loaded handler, which runs after construction and uses it for both
            // the heading label and the service request.
            this.projectBukenInf = projectBukenInf;
        }
        #endregion

        #region メソッド
        /// <summary>
        /// Windows初期化時処理
        /// </summary>
        public override void setWindowText()
        {
            this.Title = K_ESCOMPASS_CLIENT.Resource.Display.ResourceManager.GetString("WIN_G030_010");
            this.close.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_CLOSE;
            this.excel.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_EXCEL;
        }
        #endregion

        #region イベント処理
        /// <summary>
        /// Windowロード時: 集計一覧を取得して表示する
        /// </summary>
        private async void G030_010_Loaded(object sender, RoutedEventArgs e)
        {
            // The two name parts are joined with no separator. This label's content is reused
            // later as the suggested file name and as the sheet heading.
            this.bukenMei.Content = this.projectBukenInf.BUKEN_NM_1 + this.projectBukenInf.BUKEN_NM_2;
            var response = await EsHttpClient.Instance.SendRequestAsync(this, ServiceConstant.G030_SHUKEI_LIST_GET_SHUKEI_LIST, this.projectBukenInf);
            var status = ServiceUtility.GetStatus(response);
            // Enum.Parse throws if the status string is not a member name. Any parsed status other
            // than SUCCESS shows the error and closes the window, so the grid is never bound.
            if ((ServiceStatusConstant.G030_GET_SHUKEI_LIST)Enum.Parse(typeof(ServiceStatusConstant.G030_GET_SHUKEI_LIST), status) != ServiceStatusConstant.G030_GET_SHUKEI_LIST.SUCCESS)
            {
                MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.EZ999_011, K_ESCOMPASS_CLIENT.Resource.Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                this.Close();
                return;
            }
            // Kept in the field as well as bound to the grid, so the export writes exactly the
            // rows that are on screen.
            this.shukeiListRet = ServiceUtility.GetResponseObject<List<UdtKamokubetsuShukeiListRet>>(response);
            this.shukeiList.ItemsSource = this.shukeiListRet;
        }

        /// <summary>
        /// Excel出力ボタン: 集計表テンプレート（TEMPLATE_SHUKEIHYO）に一覧を書いて保存する（G020 と同じ手順）
        /// </summary>
        private void excel_Click(object sender, RoutedEventArgs e)
        {
            // Covers an export attempted before loading finished, and a load that returned no
            // rows.
            if (this.shukeiListRet == null || this.shukeiListRet.Count == 0)
            {
                MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.WZ999_001, K_ESCOMPASS_CLIENT.Resource.Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            var outfile = new Microsoft.Win32.SaveFileDialog()
            {
                Title = this.Title,
                Filter = "EXCEL files (*.xlsx)|*.xlsx",
                FileName = FileUtility.UpdateFileNameZenkaku(this.bukenMei.Content + ".xlsx")
            };
            if (outfile.ShowDialog() != true)
            {
                return;
            }
            // Resolved against the executable's directory rather than the working directory,
            // combining the template folder and file name from settings.
            string templateFilePath = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location),
                Properties.Settings.Default.TEMPLATE_PATH, Properties.Settings.Default.TEMPLATE_SHUKEIHYO));
            if (!File.Exists(templateFilePath))
            {
                MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.EZ999_009, K_ESCOMPASS_CLIENT.Resource.Display.DLG_SAVE_EXCEL_FILE, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            try
            {
                // Overwrite is true, so an existing file at the chosen path is first replaced by
                // the blank template. If writing then fails, that blank copy is what stays there.
                File.Copy(templateFilePath, outfile.FileName, true);
                if (!WriteShukeiHyo(outfile.FileName, this.bukenMei.Content as string, this.shukeiListRet))
                {
                    MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.EZ999_010, K_ESCOMPASS_CLIENT.Resource.Display.DLG_SAVE_EXCEL_FILE, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.IZ999_004, K_ESCOMPASS_CLIENT.Resource.Display.DLG_SAVE_EXCEL_FILE, MessageBoxButton.OK, MessageBoxImage.None);
            }
            catch (Exception)
            {
                MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.EZ999_007, K_ESCOMPASS_CLIENT.Resource.Display.DLG_SAVE_EXCEL_FILE, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// 集計表を書く: 1行目に物件名、3行目から科目ごとに 科目コード・科目名・摘要・数量・単位・単価・金額（一覧の列の順）
        /// </summary>
        /// <returns>ブックを開いて保存できたか</returns>
        internal static bool WriteShukeiHyo(string bookPath, string bukenName, IList<UdtKamokubetsuShukeiListRet> list)
        {
            // Pos takes zero-based (column, row). Pos(0,0) is the top-left cell, and row index 2
            // is the third sheet row. For example, the third record lands on row index 4, columns
            // 0 through 6.
            var excelCreator = new JalvoRia.ExcelCreator.Xlsx.XlsxCreator();
            excelCreator.OpenBook(bookPath, string.Empty);
            if (excelCreator.ErrorNo != JalvoRia.ExcelCreator.ErrorNo.OK)
            {
                return false;
            }
            try
            {
                excelCreator.SheetNo = 0;
                excelCreator.Pos(0, 0).Value = bukenName;
                int row = 2;
                foreach (var rec in list)
                {
                    excelCreator.Pos(0, row).Value = rec.KAMOKU_CD;
                    excelCreator.Pos(1, row).Value = rec.KAMOKU_NM;
                    excelCreator.Pos(2, row).Value = rec.TEKIYO_NM;
                    excelCreator.Pos(3, row).Value = rec.SURYO;
                    excelCreator.Pos(4, row).Value = rec.TANI_NM;
                    excelCreator.Pos(5, row).Value = rec.TANKA;
                    excelCreator.Pos(6, row).Value = rec.KINGAKU;
                    row++;
                }
            }
            finally
            {
                // Closing sits in finally, so the book is released even when a cell write throws.
                // That exception still reaches excel_Click's catch.
                excelCreator.CloseBook(true);
            }
            // Checked after closing, so an error raised by CloseBook also makes the method return
            // false.
            return excelCreator.ErrorNo == JalvoRia.ExcelCreator.ErrorNo.OK;
        }

        /// <summary>
        /// 閉じるボタン
        /// </summary>
        private void close_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}
