/*
 * Sets up the estimate print window. The base constructor stores the project info, breakdown
 * number and format settings, and fetches the format detail rows from the server when none are
 * passed. It then filters those rows and sets column layouts and control states for the current
 * option code. Two further constructors run the base one first and then add either a panel
 * reference, which turns on page-break retrieval and reuses the panel's name list, or export info,
 * which marks that the project format screen was passed. Most fields are not set by any
 * constructor. The dropdown handler fills in the chosen format name when the format box is empty.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// MitSuMoriShoPrint.xaml の相互作用ロジック
    /// </summary>
    public partial class G010_000_MitsuMorishoInsatsu : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        #region プロパティ領域
        /// <summary>VmExportInfoView</summary>
        private K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmExportInfo exportInfo { get; set; }

        /// <summary>UdtIOProjectBukenInf</summary>
        private K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOProjectBukenInf ioProjectBukenInf { get; set; }

        /// <summary>UdtReadUchiwakeTreeRet</summary>
        private System.Collections.Generic.IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtReadUchiwakeTreeRet> uchiwakeTree { get; set; }

        /// <summary>UdtReadUchiwakeTreeGenkaisou</summary>
        private System.Collections.Generic.IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtReadUchiwakeTreeRet> uchiwakeTreeGenKaisou { get; set; }

        /// <summary>UdtReadUchiwakeTreeShitei</summary>
        private System.Collections.Generic.IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtReadUchiwakeTreeRetShitei> uchiwakeTreeShitei { get; set; }

        /// <summary>wsMitsumoriPrintSeteiDataWk</summary>
        private K_ESCOMPASS_COMMON_LIB.DataObject.WebService.WsMitsumoriPrintSeteiData mitsumoriPrintSeteiData { get; set; }

        /// <summary>wsMitsumoriPrintSeteiDataWk</summary>
        private K_ESCOMPASS_COMMON_LIB.DataObject.WebService.WsMitsumoriPrintSeteiData mitsumoriPrintSeteiData_Hikaku { get; set; }

        /// <summary>UdtHanyoName</summary>
        private System.Collections.Generic.IEnumerable<SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet> udtHanyoNameRet { get; set; }

        /// <summary>udtIOBukenSetei</summary>
        private K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOBukenSetei ioBukenSetei { get; set; }

        /// <summary>udtIOBukenSeteiDetail</summary>
        private System.Collections.Generic.IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOBukenSeteiDetail> ioBukenSeteiDetail { get; set; }

        /// <summary>書式設定マスタ情報</summary>
        private K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstPrintSetei mstPrintSetei { get; set; }

        /// <summary>社内帳票データ</summary>
        private System.Collections.ObjectModel.ObservableCollection<K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmMitsumoriShanaiInf> mitsumoriShanaiInf { get; set; }

        /// <summary>見積書帳票直送・客先担当者情報マスタ格納用</summary>
        private System.Collections.Generic.IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmMitsumoriYokoInf> mitsumoriYokoInf { get; set; }

        /// <summary>鏡設定マスタ情報</summary>
        private K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstKagami mstKagami { get; set; }

        /// <summary>内訳書NO</summary>
        private long? utiwakeNo { get; set; }

        /// <summary>Excelファイルを保存するための一時フォルダ</summary>
        private System.IO.DirectoryInfo tempDirectory { get; set; }

        ///<summary>一時フォルダリスト</summary>
        private System.Collections.Generic.List<System.IO.DirectoryInfo> tempDirectoryList = new System.Collections.Generic.List<System.IO.DirectoryInfo>();

        /// <summary>鏡・横表紙格納用フォルダ</summary>
        private System.IO.DirectoryInfo tempDirectoryKagamiYokoSho { get; set; }

        /// <summary>中間ファイル情報</summary>
        private System.IO.FileInfo chukanFileInfo { get; set; }

        /// <summary>見積書表紙/鏡印刷文字列情報マスタ格納用</summary>
        private System.Collections.Generic.IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOHyoshiList> ioHyoshiList { get; set; }

        /// <summary>テンプレートファイル名</summary>
        private string templateName { get; set; }

        /// <summary>時間ラップ</summary>
        private string LapTimes { get; set; }

        /// <summary>内訳有り無しフラグ</summary>
        private bool? uchiwakeflg { get; set; }

        ///<summary>改ページ取得フラグ</summary>
        private bool kaiPageRowGetFlg { get; set; }

        /// <summary>E010_MitsumoriPanel</summary>
        private E010_MitsumoriPanel mitPanel { get; set; }

        /// <summary>全内訳ツリー構造用</summary>
        private System.Collections.Generic.IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtReadUchiwakeTreeRet> allUchiwakeTree { get; set; }

        /// <summary>内訳変更フラグ</summary>
        private bool hasChanged { get; set; }

        /// <summary>指定内訳選択チェックフラグ保持用</summary>
        private bool? ShiteiuchiwakeSelectflg { get; set; }

        /// <summary>背景画像読み込み1回のみフラグ追加</summary>
        public bool isLoaded { get; set; }

        /// <summary>案件書式設定画面を通っているかどうか</summary>
        private bool pjbkFlg { get; set; }

        /// <summary>選択した書式の情報を保持</summary>
        private K_ESCOMPASS_CLIENT.Model.H040_ExcelFileExport.PRINT_TEMPLATE printTemp { get; set; }

        /// <summary>1個のサーバーに繋ぐインスタンス</summary>
        private K_ESCOMPASS_CLIENT_LIB.Utility.DALRIVO_common dalrivo_common { get; set; }

        /// <summary>工事見積項目改ページ格納用</summary>
        public System.Collections.Generic.IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.DObject.DObjMitsumorishoExcelWkRetsu> KaiPageInfList { get; set; }

        /// <summary>書式単位の残り改ページ数</summary>
        public int RangaiPage { get; set; }

        ///<summary>ござなし時の鏡設定情報保持用</summary>
        public K_ESCOMPASS_COMMON_LIB.DataObject.DObject.DObjKagamiSetei_Priroza KagamiSetei_Priroza =
            new K_ESCOMPASS_COMMON_LIB.DataObject.DObject.DObjKagamiSetei_Priroza
            {
                kagamiSentakuFLG_priroza = true,
                shachoMeiInjiFLG_priroza = false,
                shohizeiFLG_priroza = false,
            };
        #endregion

        #region コンストラクタ

        /// <summary>
        /// 見積書印刷画面
        /// </summary>
        /// <param name="valBukenInf">案件情報</param>
        /// <param name="valUtiwakeNo">内訳番号</param>
        /// <param name="ioBukenSetei">案件書式設定データ</param>
        /// <param name="ioBukenSeteiDetail">案件書式設定詳細データ</param>
        public G010_000_MitsuMorishoInsatsu(
            K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOProjectBukenInf valBukenInf,
            long? valUtiwakeNo,
            K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOBukenSetei ioBukenSetei,
            System.Collections.Generic.IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOBukenSeteiDetail> ioBukenSeteiDetail)
        {
            #region 初期処理

            // This must run before anything below, because both switch statements reference named
            // XAML controls such as selectPrintItem and kagamiPrt, which stay null until the
            // component is initialized.
            this.InitializeComponent();
            // The window keeps the object returned by GetCopy instead of the caller's instance, so
            // edits made in this window go to that returned object.
            this.ioProjectBukenInf = valBukenInf.GetCopy();
            this.utiwakeNo = valUtiwakeNo;
            this.ioBukenSetei = ioBukenSetei;

            // Supplied detail rows are used as they are. Only a null argument triggers the server
            // fetch below; an empty sequence is kept and is not refetched.
            if (ioBukenSeteiDetail != null)
            {
                this.ioBukenSeteiDetail = ioBukenSeteiDetail;
            }
            else
            {
                // StartNew runs getBukenSeteiDataAsync on a thread-pool thread with no UI
                // synchronization context, and Unwrap turns the resulting
                // Task<Task<WsBukenSeteiData>> into a Task<WsBukenSeteiData>. Blocking on
                // GetResult therefore waits for the fetch without the async method trying to
                // resume on the UI thread that is blocked here. Any exception from the fetch is
                // rethrown from GetResult, so it escapes the constructor.
                var tmpData = new System.Threading.Tasks.TaskFactory().StartNew(() => this.getBukenSeteiDataAsync()).Unwrap<K_ESCOMPASS_COMMON_LIB.DataObject.WebService.WsBukenSeteiData>().GetAwaiter().GetResult();
                this.ioBukenSeteiDetail = tmpData.BukenSeteiDetail;
            }

            // Where is deferred, so the four excluded MOTO_TEI_KBN codes are filtered each time
            // the stored sequence is enumerated, not once here. Changes the caller later makes to
            // the underlying sequence will show through this filter.
            this.ioBukenSeteiDetail = this.ioBukenSeteiDetail.Where(
                  x => x.MOTO_TEI_KBN != 90 && x.MOTO_TEI_KBN != 91 && x.MOTO_TEI_KBN != 92 && x.MOTO_TEI_KBN != 93);
            #endregion

            // オプション種別によって表示項目を切り替えます
            switch (((App)Application.Current).OptionCode)
            {
                // The NNK option shows the print-item selector and gives the header, footer and
                // breakdown-comment column arrays 11 entries. Every other option code gets the
                // 15-entry arrays in the default branch. Within each branch the three arrays hold
                // the same values, so a change to one layout likely has to be mirrored in the
                // other two.
                case K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.NNK:
                    this.selectPrintItem.Visibility = Visibility.Visible;
                    this.HEADER_R_RETSU = new[] { "H", "H", "H", "H", "H", "H", "H", "H", "H", "M", "J" };
                    this.FOOTER_R_RETSU = new[] { "H", "H", "H", "H", "H", "H", "H", "H", "H", "M", "J" };
                    this.UCHIWAKE_COMMENT_RETSU = new[] { "H", "H", "H", "H", "H", "H", "H", "H", "H", "M", "J" };
                    break;
                default:
                    this.HEADER_R_RETSU = new[] { "H", "H", "H", "H", "H", "H", "H", "H", "H", "M", "H", "M", "M", "H", "H" };
                    this.FOOTER_R_RETSU = new[] { "H", "H", "H", "H", "H", "H", "H", "H", "H", "M", "H", "M", "M", "H", "H" };
                    this.UCHIWAKE_COMMENT_RETSU = new[] { "H", "H", "H", "H", "H", "H", "H", "H", "H", "M", "H", "M", "M", "H", "H" };
                    break;
            }

            // オプション種別
            switch (((App)Application.Current).OptionCode)
            {
                // This second switch is separate from the first one, so the two effects combine.
                // For example, SG takes the 15-entry default arrays above and then gets the
                // visibility changes here, while NNK matches nothing in this switch and keeps its
                // controls as laid out in XAML. The SG option locks the format dropdown, collapses
                // the cover, landscape-sheet and detail-level print options, and shows hjyOnly,
                // titleSetG and mDojoNameG.
                case K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.SG:
                    this.syosikiSentaku.IsEnabled = false;
                    this.kobetsuHaniAll.Visibility = Visibility.Collapsed;
                    this.kagamiPrt.Visibility = Visibility.Collapsed;
                    this.yokoPrt.Visibility = Visibility.Collapsed;
                    this.shanaiKanriChohyoG.Visibility = Visibility.Collapsed;
                    this.hyojiSelectG.Visibility = Visibility.Collapsed;
                    this.GB_daiichikaisoKojiName.Visibility = Visibility.Collapsed;
                    this.yokoPrtSetG.Visibility = Visibility.Collapsed;
                    this.kagamiPrt.Visibility = Visibility.Collapsed;
                    this.meisai.Visibility = Visibility.Collapsed;
                    this.yokoPrt.Visibility = Visibility.Collapsed;
                    this.bessiMeisai.Visibility = Visibility.Collapsed;
                    this.oUchiwake.Visibility = Visibility.Collapsed;
                    this.nijisanjiMeisai.Visibility = Visibility.Collapsed;
                    this.uchiwake.Visibility = Visibility.Collapsed;
                    this.hjyOnly.Visibility = Visibility.Visible;
                    this.titleSetG.Visibility = Visibility.Visible;
                    this.mDojoNameG.Visibility = Visibility.Visible;
                    break;
                //見積書印刷画面での鏡表紙入力フォームを非活性とします
                case K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.GC:
                    // For GC, the cover title, type, font and print inputs stay visible but cannot
                    // be edited.
                    this.kagamiTitle.IsEnabled = false;
                    this.kagamiType.IsEnabled = false;
                    this.kagamiFont.IsEnabled = false;
                    this.kagamiPrt.IsEnabled = false;
                    break;
                case K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.DNTK:
                    // The DNTK option shows its own print settings panel. The default values for
                    // that panel are held in KagamiSetei_Priroza.
                    this.insatsuSetei_priroza.Visibility = Visibility.Visible;
                    // DNTK also locks the cover font choice, in addition to showing its own
                    // settings panel.
                    this.kagamiFont.IsEnabled = false;
                    break;
            }
        }

        /// <summary>
        /// 見積書印刷画面
        /// </summary>
        /// <param name="valBukenInf">案件情報</param>
        /// <param name="valUtiwakeNo">内訳番号</param>
        /// <param name="ioBukenSetei">案件書式設定データ</param>
        /// <param name="ioBukenSeteiDetail">案件書式設定詳細データ</param>
        /// <param name="mitPanel">E010_MitsumoriPanel</param>
        public G010_000_MitsuMorishoInsatsu(
            K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOProjectBukenInf valBukenInf,
            long? valUtiwakeNo,
            K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOBukenSetei ioBukenSetei,
            System.Collections.Generic.IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOBukenSeteiDetail> ioBukenSeteiDetail,
            E010_MitsumoriPanel mitPanel)
            : this(valBukenInf, valUtiwakeNo, ioBukenSetei, ioBukenSeteiDetail)
        {
            // Because of the : this(...) chain, these assignments run only after the base
            // constructor has finished its fetch, filtering and control setup. This constructor is
            // the only one that sets kaiPageRowGetFlg to true. The mitPanel argument must not be
            // null, because its MitsumoriInitData is dereferenced on the next lines.
            this.kaiPageRowGetFlg = true;
            this.mitPanel = mitPanel;
            // The name list is taken from the panel's initial data instead of being fetched again.
            // On the other two construction paths, udtHanyoNameRet stays null after construction.
            this.udtHanyoNameRet = mitPanel.MitsumoriInitData.HanyoNameList;
        }

        /// <summary>
        /// 見積書印刷画面
        /// </summary>
        /// <param name="valBukenInf">案件情報</param>
        /// <param name="valUtiwakeNo">内訳番号</param>
        /// <param name="ioBukenSetei">案件書式設定データ</param>
        /// <param name="ioBukenSeteiDetail">案件書式設定詳細データ</param>
        /// <param name="exportInfo">出力帳票情報</param>
        public G010_000_MitsuMorishoInsatsu(
            K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOProjectBukenInf valBukenInf,
            long? valUtiwakeNo,
            K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOBukenSetei ioBukenSetei,
            System.Collections.Generic.IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOBukenSeteiDetail> ioBukenSeteiDetail,
            K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmExportInfo exportInfo)
            : this(valBukenInf, valUtiwakeNo, ioBukenSetei, ioBukenSeteiDetail)
        {
            // Only this constructor sets pjbkFlg to true. It is therefore the marker for an entry
            // that came through the project format settings screen, and it carries that screen's
            // export info.
            this.pjbkFlg = true;
            this.exportInfo = exportInfo;
        }
        #endregion

        /// <summary>
        /// 書式ドロップダウンロードでの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkSyosikiSentaku(object sender, EventArgs e)
        {
            // The box is filled only when it is empty, so a name the user has already typed or
            // picked is never overwritten. mitsumoriPrintSeteiData must already be loaded before
            // this handler runs, or reading printsetei throws.
            if (this.syosikiSentaku.Text.Length == 0)
            {
                // This takes SHOSHIKI_NM from the first row in list order whose SENTAKU_FLG is
                // true, and a null flag counts as false. For example, rows (A, false), (B, null),
                // (C, true) give "C". If no row qualifies, FirstOrDefault returns null and that
                // null is written to the box.
                var sBase = this.mitsumoriPrintSeteiData.printsetei.Where(x => x.SENTAKU_FLG ?? false).Select(x => x.SHOSHIKI_NM).FirstOrDefault();
                syosikiSentaku.Text = sBase;
            }
        }
    }
}
