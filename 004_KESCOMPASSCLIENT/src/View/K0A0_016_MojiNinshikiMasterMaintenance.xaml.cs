/*
 * Code-behind for a master maintenance window that edits UdtMstMojiNinshiki records in a spread
 * grid. When a paste holds more clipboard lines than there are rows left below the active row, it
 * first appends blank insert rows to the edit collection and then runs the paste itself from the
 * original cell. When the grid reports an added row, the property-change handler is attached to
 * the last edit item, removed first so it is attached once.
 */
using GrapeCity.Windows.SpreadGrid;
using SYMETEC_COMMON_LIB;
using SYMETEC_COMMON_LIB.DataObject.Base;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.Utility;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.IO.Compression;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// K0A0_016_MojiNinshikiMasterMaintenance.xaml の相互作用ロジック
    /// </summary>
    public partial class K0A0_016_MojiNinshikiMasterMaintenance : K0C0_000_BaseC_MasterMaintenance
    {
        private IEnumerable<UdtMstMojiNinshiki> mstMojiNinshikiList
        {
            get;
            set;
        }
        private const int COL_MAX = 34;
        private const string LOCK_COL_COLOR = "#FFC0C0C0";

        /// <summary>
        /// 登録会社に関する表示文字列の、データテーブルに追加するカラムCaption
        /// </summary>
        private const string DT_TOROKU_KAISHA_NM = "TOROKU_KAISHA_NM";
        private const string DT_TOROKU_KAISHA_NO = "TOROKU_KAISHA_NO";

        /// <summary>
        /// Edit collection behind the grid rows; the paste handler appends to it and the row-added
        /// handler reads its last element.
        /// </summary>
        private ObservableCollection<UdtMstMojiNinshiki> mstMojiNinshikiListEdit
        {
            get;
            set;
        }

        private List<UdtMstMojiNinshiki> importMstMojiNinshikiList
        {
            get;
            set;
        }

        private IEnumerable<UdtMstMeisaiGakushuKaisha> allMeisaiGakushuKaishaList
        {
            get;
            set;
        }
        private IEnumerable<UdtMstMojiNinshiki> mstMojiBuzaiList
        {
            get;
            set;
        }

        #region Designer
        /// <summary>
        /// Passes 0 and false to the base constructor with the window mode, sets the title and
        /// default save file name from resources, and starts with an empty import list.
        /// </summary>
        public K0A0_016_MojiNinshikiMasterMaintenance(WindowMode _mode) : base(0, _mode, false)
        {
            InitializeComponent();

            this.Title = Resource.MstDisplay.WIN_K0A0_016;
            savediag.FileName = Resource.MstFiles.FILE_MST_MOJI_NINSHIKI;
            importMstMojiNinshikiList = new List<UdtMstMojiNinshiki>();
        }
        #endregion Designer

        private void masterSpread_ClipboardPasting(object sender, ClipboardPastingEventArgs e)
        {
            var clipboardText = System.Windows.Clipboard.GetText();
            var sep = "\r\n";

            //Get number of lines in Clipboard.
            Int32 n = Regex.Matches(clipboardText, sep).Count;
            int row = base.masterSpread.ActiveRowIndex;
            int rowCount = base.masterSpread.RowCount;
            // A negative active row is treated as the first row.
            if (row < 0)
            {
                row = 0;
            }
            var pos = base.masterSpread.ActiveCellPosition;
            rowCount = rowCount - row;

            // Example: 5 rows with active row 3 leaves 2 rows; a clipboard with 4 CRLFs gives n =
            // 4, and the loop runs i = 0..2, appending 3 rows. Otherwise e.Handled stays false and
            // the grid pastes on its own.
            if (rowCount < n)
            {
                // コピー時に現在行よりコピー行が多い時は行数は未登録行数まで複製する
                e.Handled = true;
                for (int i = 0; i <= n - rowCount; i++)
                {
                    var udtMstMojiNinshiki = new UdtMstMojiNinshiki();
                    // New rows take the company number selected in sedaiList and update code "I".
                    udtMstMojiNinshiki.MOJI_TOROKU_KAISHA_NO = (int)sedaiList.SelectedValue;
                    udtMstMojiNinshiki.UPDATE_CD = "I";
                    udtMstMojiNinshiki.MEISHO_CD = string.Empty;
                    udtMstMojiNinshiki.TEI_NM = string.Empty;
                    udtMstMojiNinshiki.TEI_TEKIYO_NM = string.Empty;
                    udtMstMojiNinshiki.YUSEN_NO = 0;

                    udtMstMojiNinshiki.PropertyChanged += new PropertyChangedEventHandler(mojiNinshikiMaster_PropertyChanged);

                    updateMasterFlg = true;
                    mstMojiNinshikiListEdit.Add(udtMstMojiNinshiki);
                }
                // Sets the active cell back to the starting row and column so PerformPaste writes
                // from where the user pasted.
                base.masterSpread.ActiveCellPosition = new CellPosition(row, pos.Column);
                masterSpread.PerformPaste();
            }
        }

        private void masterSpread_RowCollectionChanged(object sender, SpreadCollectionChangedEventArgs e)
        {
            if (e.Action == CollectionChangedAction.Add)
            {
                // If the edit list is empty, LastOrDefault yields null and nothing is attached.
                var udtMstMojiNinshiki = mstMojiNinshikiListEdit.LastOrDefault();
                if (udtMstMojiNinshiki != null)
                {
                    // Removing before adding keeps the handler attached once, even on a row the
                    // paste handler already subscribed.
                    udtMstMojiNinshiki.PropertyChanged -= mojiNinshikiMaster_PropertyChanged;
                    udtMstMojiNinshiki.PropertyChanged += mojiNinshikiMaster_PropertyChanged;
                }
            }
        }
    }

}
