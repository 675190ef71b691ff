/*
 * Holds the window mode given to the constructor and, once the window has loaded, reshapes its
 * ribbon and grid controls to suit that mode. READ and WRITE keep the XAML layout unchanged.
 * REFERENCE hides the new, import/export and row insert/delete commands, disables the quick-access
 * save, undo and redo buttons, shows the price-paste controls, relabels the update button and
 * fixes the window width. The code shown here neither loads nor saves any data.
 */
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using BRATEFEN;
using System.Windows;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// KC10_010_KenTankaMeisaiInfMasterMaintenance.xaml の相互作用ロジック
    /// </summary>
    public partial class KC10_010_KenTankaMeisaiInfMasterMaintenance : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        # region enum

        /// <summary>
        /// ウィンドウモードを取得
        /// </summary>
        private WindowMode mode { get; set; }
        /// <summary>
        /// ウィンドウのモード
        /// </summary>
        public enum WindowMode
        {
            /// <summary>読込モード</summary>
            READ = 0,
            /// <summary>表示モード(入力可能)</summary>
            WRITE = 1,
            /// <summary>表示モード</summary>
            REFERENCE = 2
        };

        # endregion

        # region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="myMode">画面モード　読み込み/読み書き/参照　とりあえず3つ</param>
        public KC10_010_KenTankaMeisaiInfMasterMaintenance(WindowMode myMode)
        {
            // The mode is stored after InitializeComponent, but it is read only in KWindow_Loaded,
            // which runs later, so the constructor argument always decides the layout.
            InitializeComponent();

            mode = myMode;
        }

        # endregion

        # region public メソッド

        /// <summary>
        /// ウィンドウのテキストを設定します。
        /// </summary>
        public override void setWindowText()
        {
        }

        # endregion

        # region KWindow イベント
        /// <summary>
        /// WindowがLoadしたときにおこるイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void KWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // The switch has no default branch, so a mode value outside the three members leaves
            // the designed layout exactly as it is.
            switch (this.mode)
            {
                case WindowMode.READ:
                case WindowMode.WRITE:      // 画面にファイルメニューのデザインを入れたので、画面上にいらない項目があるとここで制御

                    break;
                // Only reference mode changes any control; every change below is made in code, so
                // the XAML stays shared across all three modes.
                case WindowMode.REFERENCE:      // 画面にファイルメニューのデザインを入れたので、画面上にいらない項目があるとここで制御
                    this.fileNew.Visibility = Visibility.Collapsed;
                    this.importAndExport.Visibility = Visibility.Collapsed;
                    btnInport.Visibility = Visibility.Collapsed;
                    btnExport.Visibility = Visibility.Collapsed;
                    gyoInsert.Visibility = Visibility.Collapsed;
                    gyoDelete.Visibility = Visibility.Collapsed;
                    tankaHaritsuke.Visibility = Visibility.Visible;
                    // The update button keeps its handler but shows the row-paste label, so in
                    // reference mode it acts as the paste command.
                    update.Content = "行の貼付";
                    quickSave.IsEnabled = false;
                    quickRedo.IsEnabled = false;
                    quickUndo.IsEnabled = false;
                    tankaGroup.Visibility = Visibility.Visible;
                    // CanMinimize removes maximize and drag resizing, so the 900-pixel width set
                    // next stays fixed while the window is open.
                    this.ResizeMode = ResizeMode.CanMinimize;
                    this.Width = 900;
                    break;
            }
        }
        #endregion
    }
}
