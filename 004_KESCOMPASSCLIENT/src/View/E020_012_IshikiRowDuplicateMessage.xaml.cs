/*
 * Shows a confirmation window that lists breakdowns holding more than one lump-sum item with the
 * same name code, summary code and usage, and stores the user's choice in modeRet (1 for OK, 0 for
 * cancel). On Loaded it takes the project from App.Current, extends the title, and runs
 * display_do. display_do asks the E010_Mitsumori service for the project's haita through
 * SetHaitaAsync, then fills the six-column grid from IshikiRow. When the service reports an error,
 * the grid is locked and Z010_010_HaitaInfo shows the user list returned with it. While IsHaitaOn
 * is true, closing the window asks the service to delete the haita again; OK only hides the
 * window, so that release waits until it is really closed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;


namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 工事内訳行重複メッセージ画面
    /// </summary>
    public partial class E020_012_IshikiRowDuplicateMessage : KXamRibbonWindow
    {
        /// <summary>
        /// COL内訳番号
        /// </summary>
        private enum COL_GEN
        {
            /// <summary>
            /// Member order is the column index: setspreaddata casts these to int, so
            /// COL_UCHIWAKE_NO colors column 0 and COL_YOTO_NM column 5; reordering members would
            /// color columns other than the ones whose headers are set by position.
            /// </summary>
            COL_UCHIWAKE_NO,
            COL_TEI_KAKERITSU_CD,
            COL_TEI_KAKERITSU_NM,
            COL_SUM,
            COL_MEISHO_NM,
            COL_YOTO_NM,
        }

        /// <summary>
        /// Project whose number drives both haita calls and the breakdown name lookup; it is
        /// assigned in the Loaded handler, so it is null before then.
        /// </summary>
        private UdtBukenInf bukenInfo { get; set; }
        //----------------------
        //-Simulation 対応
        //----------------------
        private WsSimulationData simulationData { get; set; }
        private IEnumerable<UdtIOGenkaShukei> meisaiDetailDispOnly { get; set; }
        private DataTable spreadTable { get; set; }
        private static readonly VmSimulationData SIMULATIONDATA = new VmSimulationData();
        private VmSimulationData simSumData { get; set; }
        private IEnumerable<VmSimulationData> simSumDataList { get; set; }

        /// <summary>
        /// True while this window holds the project's haita; display_do skips the service request
        /// when it is already true, and the Closing handler releases the haita only when it is
        /// true.
        /// </summary>
        public bool IsHaitaOn { get; set; }
        /// <summary>
        /// Filled only when GetHaitaInfo reports an error, from that same response, and handed to
        /// Z010_010_HaitaInfo.
        /// </summary>
        private IEnumerable<UdtUchiwakeHaitaRet> haitaUserList { get; set; }

        public bool IsDispOnly { get; set; }
        /// <summary>
        /// Only the row-taking constructor sets this, and setspreaddata enumerates it without a
        /// null check.
        /// </summary>
        private IEnumerable<UdtIshikiDuplicateRow> IshikiRow{ get; set; }
        /// <summary>
        /// Reused across rows: each breakdown lookup receives the previous result and then replaces
        /// it.
        /// </summary>
        private IEnumerable<UdtReadUchiwakeTreeRet> uchiwakeHani { get; set; }
        private long? uchiwakeNo { get; set; }
        private const string FORMAT1 = "###,###,###,##0,,,-,";
        private const string FORMAT2 = "###,###,###,##0.00,,%,-,%";

        private const string F3      = "f3";
        //エクセル固有(AutoSum)--
        private const string MEISAI_GROUP = "meisaiGroup";
        private const string RELATION     = "Relation";
        private const string MEISAI_NO    = "MEISAI_NO";    //-- E030内訳固有項目
        private const string SLASH        = "/";  //-- E030内訳固有項目
        private const string MINUS = "-"; //-- E030内訳固有項目
        private const string COMMA = ", ";
        private const string SUM = "SUM({0})";
        private const string ROOT = "ROOT"; //-- E030内訳固有項目
        private const string TOTAL = "合計";

        /// <summary>
        /// 戻り値
        /// </summary>
        public int modeRet { get; set; }

        /// <summary>
        /// 自動改行用コンストラクタ
        /// </summary>
        public E020_012_IshikiRowDuplicateMessage()
        {
            InitializeComponent();
            // Hides only the grid, not the window; the Loaded handler makes it visible again after
            // display_do completes.
            this.setVisibility(Visibility.Hidden);

            this.IsHaitaOn = false;
            this.IsDispOnly = true;
        }

        /// <summary>
        /// 工事内訳の重複が検出された時用コンストラクタ
        /// </summary>
        /// <param name="rows"></param>
        public E020_012_IshikiRowDuplicateMessage(IEnumerable<UdtIshikiDuplicateRow> rows)
        {
            InitializeComponent();
            this.setVisibility(Visibility.Hidden);

            // setspreaddata later adds one grid row for each element.
            this.IshikiRow = rows;
            this.IsHaitaOn = false;
            this.IsDispOnly = true;
        }

        /// <summary>
        /// 画面文言設定
        /// </summary>
        public override void setWindowText()
        {
            this.Title = Resource.Display.WIN_E020_012;
            this.InsMsg.Content = "下記の内訳に、名称コード、摘要コード、用途が同一の一式物が複数存在します。処理を継続しますか？";
            this.yes.Content = Resource.Display.BTN_OK;
            this.no.Content = Resource.Display.BTN_CANCEL;
        }

        #region [イベント]

        /// <summary>
        /// 画面　読み込みイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void E020_011_Loaded(object sender, RoutedEventArgs e)
        {
            //工事情報
            this.bukenInfo = App.Current.bukenInfo;

            //工事情報にタイトル付与
            this.Title += string.Format("{0}{1}{2}"
                , Resource.Display.TXT_SPACE
                , this.bukenInfo.BUKEN_NM_1 //工事名はBUKEN_NM_1を採用する
                , this.bukenInfo.BUKEN_NM_2);

            // The grid becomes visible only after the haita request and any modal dialog it opens
            // have finished.
            await display_do();

            this.setVisibility(Visibility.Visible);
        }

        /// <summary>
        /// スプレッドの[Click]イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void display_Click(object sender, RoutedEventArgs e)
        {
            await display_do();
        }

        /// <summary>
        /// 表示処理
        /// </summary>
        /// <returns></returns>
        private async Task display_do()
        {
            this.simulationSpread.ItemsSource = null;

            /// 画面表示時の集計端数処理は何もしない。
            bool addBottomPolicy = this.IsHaitaOn;
            // The service is asked only when the haita isn't already held. For example, after a
            // successful first load IsHaitaOn is true, so a later display_Click sends no second
            // GetHaitaInfo request.
            if (!this.IsHaitaOn)
            {
                addBottomPolicy = await this.SetHaitaAsync(this.bukenInfo.BUKEN_NO);
            }
            this.IsHaitaOn = addBottomPolicy;
            // setspreaddata is async void and is not awaited, so the lines below can run before
            // its breakdown lookups complete.
            setspreaddata();
            //--------------------------------------------
            //端数処理の説明欄を作成する
            //--------------------------------------------
            if (!addBottomPolicy)
            {
                //--------------------------------------------
                //スプレットの操作不可にする
                //--------------------------------------------
                this.simulationSpread.Locked = true;
                // The dialog is shown modally with the list from the error response, so display_do
                // does not return until the user closes it; the grid was locked just before.
                Z010_010_HaitaInfo haitaInfo = new Z010_010_HaitaInfo(this.haitaUserList);
                haitaInfo.Owner = this;
                haitaInfo.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
                haitaInfo.ShowDialog();
            }
        }


        /// <summary>
        /// 画面　閉じるイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void E020_011_Closing(object sender, CancelEventArgs e)
        {

            // Releases the haita only when this window holds it and the close has not been
            // cancelled. Because the handler is async void, the window does not wait for
            // DelBukenHaitaAsync's result.
            if (this.IsHaitaOn && !e.Cancel)
            {
                await DelBukenHaitaAsync(this.bukenInfo.BUKEN_NO);
            }

        }

        #endregion

        #region [メソッド]

        /// <summary>
        /// Sets headers, widths, locking and colors for the six columns. It then appends one row
        /// per IshikiRow entry, with the breakdown path in column 0 and the entry's code, name,
        /// count, item name and usage in columns 1 to 5.
        /// </summary>
        private async void setspreaddata()
        {
            this.simulationSpread.Columns[0].Header = "内訳";
            this.simulationSpread.Columns[0].Width = 260;
            this.simulationSpread.Columns[0].Locked = true;

            this.simulationSpread.Columns[1].Header = CaptionChangeUtility.CaptionChange(8650, 1, Resource.Display.TXT_SUBMIT_RATIO_CODE);
            this.simulationSpread.Columns[1].Width = 40;
            this.simulationSpread.Columns[1].Locked = true;

            this.simulationSpread.Columns[2].Header = CaptionChangeUtility.CaptionChange(8650, 0, Resource.Display.TXT_SUBMIT_RATIO);
            this.simulationSpread.Columns[2].Width = 150;
            this.simulationSpread.Columns[2].Locked = true;

            this.simulationSpread.Columns[3].Header = "重複数";
            this.simulationSpread.Columns[3].Width = 30;
            this.simulationSpread.Columns[3].Locked = true;

            this.simulationSpread.Columns[4].Header = "名称";
            this.simulationSpread.Columns[4].Width = 150;
            this.simulationSpread.Columns[4].Locked = true;

            this.simulationSpread.Columns[5].Header = "用途";
            this.simulationSpread.Columns[5].Width = 50;
            this.simulationSpread.Columns[5].Locked = true;

            //--------------------------------------------
            //列ヘッダの色を変えない
            //--------------------------------------------
            this.simulationSpread.ColumnHeader.Rows[0].Background = Brushes.MediumSeaGreen;
            this.simulationSpread.ColumnHeader.Rows[0].Foreground = Brushes.Black;

            //--------------------------------------------
            //列の色を変えない
            //--------------------------------------------
            this.simulationSpread.Columns[(int)COL_GEN.COL_UCHIWAKE_NO].Background = Brushes.LightCyan;
            this.simulationSpread.Columns[(int)COL_GEN.COL_MEISHO_NM].Background = Brushes.LightCyan;
            this.simulationSpread.Columns[(int)COL_GEN.COL_SUM].Background = Brushes.LightCyan;
            this.simulationSpread.Columns[(int)COL_GEN.COL_TEI_KAKERITSU_CD].Background = Brushes.LightCyan;
            this.simulationSpread.Columns[(int)COL_GEN.COL_TEI_KAKERITSU_NM].Background = Brushes.LightCyan;
            this.simulationSpread.Columns[(int)COL_GEN.COL_YOTO_NM].Background = Brushes.LightCyan;

            // Each pass appends a row and then addresses it as Rows.Count - 1, so the values land
            // in the row just added.
            foreach (var row in this.IshikiRow)
            {
                this.simulationSpread.Rows.AddNew();

                //--------------------------------------------
                //内訳名称取得
                //--------------------------------------------
                UdtIOProjectBukenInf _bukenInfo = new UdtIOProjectBukenInf()
                {
                    BUKEN_NO = this.bukenInfo.BUKEN_NO
                };
                // A new request object carrying only the project number is built for every row;
                // the lookup also gets the current uchiwakeHani and this row's UCHIWAKE_NO.
                var exportItemTree1 = new Z020_010_ExportItemTree(_bukenInfo, this.uchiwakeHani, row.UCHIWAKE_NO, false);
                this.uchiwakeHani = await exportItemTree1.setUchiwakeTreeRet();
                // Every returned entry writes to the same cell, so when several come back only the
                // last path remains; an empty result leaves column 0 blank.
                foreach (var detail in this.uchiwakeHani) //-- チェック対象内訳名称取得
                {
                    this.simulationSpread[this.simulationSpread.Rows.Count - 1, 0].Value = detail.UCHIWAKE_NM_PATH;
                }

                //--------------------------------------------
                //重複情報設定---
                //--------------------------------------------
                this.simulationSpread[this.simulationSpread.Rows.Count - 1, 1].Value = row.TEI_KAKERITSU_CD;
                this.simulationSpread[this.simulationSpread.Rows.Count - 1, 2].Value = row.TEI_KAKERITSU_NM;
                // Column 3 has the duplicate-count header and receives row.SUM.
                this.simulationSpread[this.simulationSpread.Rows.Count - 1, 3].Value = row.SUM;
                this.simulationSpread[this.simulationSpread.Rows.Count - 1, 4].Value = row.MEISHO_NM;
                this.simulationSpread[this.simulationSpread.Rows.Count - 1, 5].Value = row.YOTO_NM;
            }
        }

        /// <summary>
        /// NullableをZEROに変換
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        private decimal? nullToZero(decimal? target)
        {
            // Example: null becomes 0, while 12.5 is returned unchanged; the result stays nullable
            // though it is never null.
            if (!target.HasValue)
            {
                return 0;
            }
            return target;
        }

        /// <summary>
        /// object->文字列型変換
        /// </summary>
        /// <param name="target">変換するオブジェクト</param>
        /// <param name="karaFlg">trueだったら空文字列に変換</param>
        /// <returns></returns>
        private string objToStr(System.Object target, bool karaFlg)
        {
            // null with karaFlg true gives string.Empty, null with karaFlg false falls through and
            // returns null, and any other object returns its ToString().
            if (target == null)
            {
                if (karaFlg)
                {
                    return string.Empty;
                }
            }

            return (target == null ? (string)target : target.ToString());
        }
        /// <summary>
        /// 見積条件画面の端数処理設定情報を取得及び工事見積を利用している内訳に見積端数処理を設定
        /// </summary>
        /// <returns></returns>
        public async Task<bool> SetHaitaAsync(int? bukenNo)
        {
            UdtKeyBukenUchiwakePrm _param = new UdtKeyBukenUchiwakePrm();
            _param.BUKEN_NO = bukenNo;
            // Only the project number is sent; no breakdown number is set.
            _param.UCHIWAKE_NO = null;

            EsHttpClient _esClient = EsHttpClient.Instance;
            HttpResponseMessage _restMsg = await _esClient.SendRequestAsync(this,"E010_Mitsumori.svc/GetHaitaInfo", _param);
            string status = ServiceUtility.GetStatus(_restMsg);

            // Enum.Parse throws ArgumentException when the status text isn't a member name, so an
            // unexpected status ends the call with an exception. Only the ERROR member counts as
            // not acquired; every other defined status sets IsHaitaOn to true.
            if ((ServiceStatusConstant.E010_GET_HAITA_INFO)Enum.Parse(typeof(ServiceStatusConstant.E010_GET_HAITA_INFO), status) == ServiceStatusConstant.E010_GET_HAITA_INFO.E010_GET_HAITA_INFO_ERROR)
            {
                this.IsHaitaOn = false;
                this.haitaUserList = ServiceUtility.GetResponseObject<IEnumerable<UdtUchiwakeHaitaRet>>(_restMsg);
            }
            else
            {
                this.IsHaitaOn = true;
            }

            // The result is also stored in IsHaitaOn, so display_do's assignment of the return
            // value repeats it.
            return this.IsHaitaOn;
        }

        /// <summary>
        /// 工事情報.端数処理をNULLに更新し工事見積を利用しているすべての内訳の端数処理をNULLに更新する
        /// </summary>
        /// <returns></returns>
        public async Task<bool> DelBukenHaitaAsync(int? bukenNo)
        {
            UdtKeyBukenUchiwakePrm _param = new UdtKeyBukenUchiwakePrm();
            _param.BUKEN_NO = bukenNo;
            _param.UCHIWAKE_NO = null;

            EsHttpClient _esClient = EsHttpClient.Instance;
            HttpResponseMessage _restMsg = await _esClient.SendRequestAsync(this,"E010_Mitsumori.svc/DelHaitaInfo", _param);
            string status = ServiceUtility.GetStatus(_restMsg);

            // Any defined status other than SUCCESS gives false. As in SetHaitaAsync, an undefined
            // status makes Enum.Parse throw. The Closing handler ignores this return value.
            if ((ServiceStatusConstant.E010_DEL_HAITA_INFO)Enum.Parse(typeof(ServiceStatusConstant.E010_DEL_HAITA_INFO), status) != ServiceStatusConstant.E010_DEL_HAITA_INFO.E010_DEL_HAITA_INFO_SUCCESS)
            {
                return false;
            }

            return true;
        }

        #endregion


        /// <summary>
        /// 表示・非表示制御
        /// </summary>
        /// <param name="value"></param>
        private void setVisibility(Visibility value)
        {
            this.simulationSpread.Visibility = value;
        }
        /// <summary>
        /// キー押下時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void E020_011_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {

        }

        private void yes_Click(object sender, RoutedEventArgs e)
        {
            this.modeRet = 1;
            // Hide keeps the window alive, so Closing does not run here and the haita stays held;
            // modeRet remains readable on the hidden window.
            this.Hide();
        }

        private void no_Click(object sender, RoutedEventArgs e)
        {
            this.modeRet = 0;
            // Close raises Closing, which releases the haita when IsHaitaOn is true.
            this.Close();
        }
    }
}
