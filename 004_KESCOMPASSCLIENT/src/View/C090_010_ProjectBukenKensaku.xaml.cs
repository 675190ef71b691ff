/*
 * Sets up a ribbon search window from the caller's search parameters and a title. The caller's
 * object is kept as it came, and a deep copy is exposed as SearchBukenInfo for the window to work
 * on, so the caller's original is not shared with it.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_CLIENT_CUSTOM;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Collections;

namespace K_ESCOMPASS_CLIENT.View {
    /// <summary>
    /// C090_010_ProjectBukenKensaku.xaml の相互作用ロジック
    /// </summary>
    public partial class C090_010_ProjectBukenKensaku : IG_CLIENT_CUSTOM.KXamRibbonWindow {

        /// <summary>
        /// 画面が戻るときの検索情報
        /// </summary>
        public UdtSearchBukenPrm SearchBukenInfo { get; set; }

        /// <summary>
        /// 画面に渡すための画面参照条件
        /// </summary>
        private UdtSearchBukenPrm orgSearchBukenInfo { get; set; }

        /// <summary>
        /// 世代管理コンボボックスアイテムソース
        /// </summary>
        private IEnumerable<UdtMstSedaiKanri> masterGenerationComboData { get; set; }


        /// <summary>
        /// DataContext代入中であるか？
        /// </summary>
        private bool isDataContextSetting { get; set; }

        /// <summary>
        /// ウィンドウタイトル
        /// </summary>
        private string windowTitle { get; set; }


        #region　初期化

        public C090_010_ProjectBukenKensaku(UdtSearchBukenPrm searchBukenPrm, string title) {

            // ロード前の初期処理
            this.InitializeComponent();

            // Keeps the caller's own object by reference, as the unchanged starting conditions.
            orgSearchBukenInfo = searchBukenPrm;
            // Works on a deep copy so that changes to SearchBukenInfo do not reach
            // orgSearchBukenInfo.
            this.SearchBukenInfo = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(this.orgSearchBukenInfo);

            windowTitle = title;

            // Runs last, after the copy and the title are already stored.
            initHyogenKbn();

        }

        #endregion 初期化
    }
}
