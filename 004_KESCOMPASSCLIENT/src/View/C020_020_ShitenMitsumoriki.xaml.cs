/*
 * Shows a dialog listing project records next to the branch and estimate-basis names handed to its
 * constructor. The constructor only stores the records and the two names. setWindowText fills the
 * title, button, labels and column headers from display resources. On load, the names go into text
 * fields and each record is wrapped in a VmProjectBukenSpread through GetDownCast, then bound to
 * the list. OK closes the window.
 */
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C020_020_ShitenMitsumoriki.xaml の相互作用ロジック
    /// </summary>
    public partial class C020_020_ShitenMitsumoriki : KXamRibbonWindow
    {
        /// <summary>
        /// 画面情報から取得した支店見積書データ
        /// </summary>
        private IEnumerable<UdtIOProjectBukenInf> shitenMitsumorikiChangeInf { get; set; }

        /// <summary>
        /// 画面へバインドする支店見積書データ
        /// </summary>
        private IEnumerable<VmProjectBukenSpread> shitenMitsumorikiChangeInfToBind { get; set; }

        /// <summary>
        /// 支店名
        /// </summary>
        private string shitenMei { get; set; }

        /// <summary>
        /// 見積基準名
        /// </summary>
        private string mitsumorikiMei { get; set; }

        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="udtIOProjectBukenInf">支店見積書データ</param>
        /// <param name="shitenName">支店名</param>
        /// <param name="mitsumorikiName">見積基準名</param>
        public C020_020_ShitenMitsumoriki(IEnumerable<UdtIOProjectBukenInf> udtIOProjectBukenInf, string shitenName, string mitsumorikiName)
        {
            InitializeComponent();
            // The sequence is kept as given and is first enumerated in C020_020_Loaded, so a lazy
            // source is read at load time and a null one fails there rather than here.
            shitenMitsumorikiChangeInf = udtIOProjectBukenInf;
            // Shown as plain text on load; null gives an empty field.
            shitenMei = shitenName;
            mitsumorikiMei = mitsumorikiName;
        }

        /// <summary>
        /// 画面初期化メソッド
        /// </summary>
        public override void setWindowText()
        {
            // Every caption comes from Resource.Display, so the text follows the resource set in
            // use.
            this.Title = Resource.Display.WIN_C020_020;
            this.ok.Content = Resource.Display.BTN_OK;
            this.shiten.Content = Resource.Display.TXT_SHITEN_AFTER;
            this.mitsumoriki.Content = Resource.Display.TXT_MITSUMORIKI_AFTER;
            // The header is a format string with the caption from CaptionChangeUtility inserted,
            // so the column label follows that term rather than a fixed word.
            this.projectName.Header = String.Format(Resource.Display.TXT_PROJECT_NAME, CaptionChangeUtility.PJ_BUKEN_txt_Project);
            // Built the same way as the project column, with its own caption.
            this.bukenCode.Header = String.Format(Resource.Display.TXT_BUKEN_CODE, CaptionChangeUtility.PJ_BUKEN_txt_Buken);
            this.kojiName.Header = Resource.Display.TXT_KOJI_NAME;
            this.shitenBefore.Header = Resource.Display.TXT_SHITEN_BEFORE;
            this.mitsumorikiBefore.Header = Resource.Display.TXT_MITSUMORIKI_BEFORE;
        }

        /// <summary>
        /// ウィンドウ読み込み時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void C020_020_Loaded(object sender, RoutedEventArgs e)
        {
            // テキストを初期化する
            this.shitenName.Text = shitenMei ;
            this.mitsumorikiName.Text = mitsumorikiMei ;

            // バインド用データを初期化する
            this.shitenMitsumorikiChangeInfToBind = shitenMitsumorikiChangeInf.Select(item => new VmProjectBukenSpread()
            {
                ProjectBuken = item.GetDownCast(),
            }).ToArray();

            // Viewへデータをバインドする
            this.shitenMitsumorikiList.ItemsSource = this.shitenMitsumorikiChangeInfToBind;
        }

        /// <summary>
        /// OKボタン押下時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ok_Click(object sender, RoutedEventArgs e)
        {
            // Closes without setting DialogResult, so the caller gets no result from this dialog.
            this.Close();
        }
    }
}
