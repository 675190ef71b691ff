/*
 * Sets up the generation-management (世代管理) master maintenance window on top of the shared
 * master-maintenance base window. The constructor calls InitializeComponent first, because every
 * later step touches controls it creates. It then sets the title and creates a view model holding
 * an empty header collection and a zero-length detail array. It also creates empty header and
 * detail lists for Excel import and sets the default save file name. Finally it fixes the row
 * behaviour of both spreads, gives the two content-grid columns equal star widths and sets the
 * window width to 1200.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

using SYMETEC_CLIENT_CUSTOM;
using CMN = K_ESCOMPASS_COMMON_LIB.Common;

using SYMETEC_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// K0B0_002_SedaiKanriMasterMaintenance.xaml の相互作用ロジック
    /// </summary>
    public partial class K0B0_002_SedaiKanriMasterMaintenance : K0B0_000_BaseB_MasterMaintenance
    {
        #region 列インデックス
        /// <summary>
        /// Column index of the 世代 column in the spread, counted from zero, so it is the second
        /// column.
        /// </summary>
        private const int COLUMN_INDEX_SEDAI = 1;
        #endregion

        #region バイト数
        /// <summary>
        /// Byte-length limits for the two name fields (1024 each) and the branch code (20), kept as
        /// one group of constants.
        /// </summary>
        private const int BYTE_COUNT_SEDAI_NM = 1024;
        private const int BYTE_COUNT_SEDAI_KANRI_NM = 1024;
        private const int BYTE_COUNT_SHITEN_CD = 20;
        #endregion

        #region マスタ区分
        /// <summary>
        /// マスタ区分（世代対象）
        /// </summary>
        private const int MASTER_KBN_EXCEPT_20 = 20;
        #endregion

        #region 世代No初期値
        #endregion
        #region 列幅
        /// <summary>
        /// 左列インデックス
        /// </summary>
        int INDEX_COL_DEF_0;
        /// <summary>
        /// 左列幅
        /// </summary>
        double WIDTH_COL_DEF_0 = 6.45;
        /// <summary>
        /// 右列インデックス
        /// </summary>
        int INDEX_COL_DEF_1 = 1;
        /// <summary>
        /// 右列幅
        /// </summary>
        double WIDTH_COL_DEF_1 = 6.45;
        #endregion

        /// <summary>
        /// Column counts differ between the master spread (13) and the detail spread (10), so each
        /// spread needs its own value when its columns are laid out.
        /// </summary>
        private int COLUMN_COUNT_MASTER_SPREAD = 13;
        private int COLUMN_COUNT_DETAIL_SPREAD = 10;

        #region プロパティ
        /// <summary>
        /// 世代管理明細マスタ内の一覧
        /// </summary>
        IEnumerable<UdtMstSedaiKanriDetail> mstSedaiKanriDetailList { get; set; }
        /// <summary>
        /// 世代管理明細の編集後コピーを保持する
        /// </summary>
        IEnumerable<UdtMstSedaiKanriDetail> mstSedaiKanriDetailListCopyEdit { get; set; }
        /// <summary>
        /// Excelから取り込んだ世代管理
        /// </summary>
        List<UdtMstSedaiKanri> importSedaiKanriList { get; set; }
        /// <summary>
        /// Excelから取り込んだ世代管理明細
        /// </summary>
        List<UdtMstSedaiKanriDetail> importSedaiKanriDetailList { get; set; }

        #region セルタイプ
        /// <summary>
        /// 支店セルタイプ
        /// </summary>
        ComboBoxCellType shitenCellType { get; set; }
        /// <summary>
        /// 見積基区分セルタイプ
        /// </summary>
        ComboBoxCellType mitsumorikiKbnCellType { get; set; }
        /// <summary>
        /// マスタ区分セルタイプ
        /// </summary>
        ComboBoxCellType masterKbnCellType { get; set; }
        #endregion

        #region マスタ内データリスト
        #endregion

        #endregion
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_mode">ウィンドウモード</param>
        public K0B0_002_SedaiKanriMasterMaintenance(WindowMode _mode)
            : base(_mode)
        {
            // Must run before anything below, since masterSpread, masterSpreadDetail, contentArea
            // and savediag are only usable after the XAML has been loaded.
            this.InitializeComponent();

            // ■Title設定
            this.Title = K_ESCOMPASS_CLIENT.Resource.MstDisplay.WIN_K0B0_002;

            // 世代管理と世代明細を格納するVMの生成
            this.mstSedaiKanriEdit = new VmMstSedaiKanri();
            // 世代管理の初期化
            this.mstSedaiKanriEdit.MstSedaiKanriList =
                new ObservableCollection<UdtMstSedaiKanri>();
            // 世代明細の初期化
            this.mstSedaiKanriEdit.MstSedaiKanriDetailList =
                new UdtMstSedaiKanriDetail[0];

            // Excel取込
            // 世代管理の初期化
            this.importSedaiKanriList =
                new List<UdtMstSedaiKanri>();
            // 世代明細の初期化
            this.importSedaiKanriDetailList =
                new List<UdtMstSedaiKanriDetail>();

            // 保存時のファイル名を世代管理マスタに合わせた名前にする
            savediag.FileName = K_ESCOMPASS_CLIENT.Resource.MstFiles.FILE_MST_SEDAI_KANRI;

            // 一覧行数は0行固定
            masterSpreadDetail.CanUserAddRows = false;
            // Starts the master list with no rows; rows appear only once data is loaded into it.
            // Together with CanUserAddRows = false on the detail spread, the user cannot type in
            // new rows directly.
            masterSpread.RowCount = 0;

            // 一覧初期化は
            // マスタ一覧、明細一覧行列数を合わせるので
            // 画面表示の後に行っている
            // ユーザーデータ列の幅を調整
            System.Windows.Controls.Grid gridContent = this.contentArea.Content as System.Windows.Controls.Grid;
            // The as-cast yields null if contentArea does not hold a Grid, and the indexer then
            // throws. INDEX_COL_DEF_0 is never assigned, so it is 0, the left column.
            gridContent.ColumnDefinitions[INDEX_COL_DEF_0].Width = new GridLength(WIDTH_COL_DEF_0, GridUnitType.Star);
            // Both star weights are 6.45, so the two columns split the free width evenly. For
            // example, 1000 pixels of free space gives each column 500.
            gridContent.ColumnDefinitions[INDEX_COL_DEF_1].Width = new GridLength(WIDTH_COL_DEF_1, GridUnitType.Star);

            // Window.Width設定
            Width = 1200;
        }
        #endregion

        #region Function
        #region [抽象メソッド]
        #region マスタから一覧を更新
        #endregion
        #endregion

        #region [private メソッド]

        #region 支店一覧を取得
        #endregion

        #region マスタ区分一覧を取得
        #endregion
        #region 世代一覧を取得
        #endregion
        #region 世代管理マスタから一覧を更新
        #endregion
        #region 世代管理明細から一覧を更新
        #endregion
        #endregion
        #endregion


    }
}
