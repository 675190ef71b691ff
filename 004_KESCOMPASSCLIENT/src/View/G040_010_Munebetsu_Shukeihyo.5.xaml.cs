namespace K_ESCOMPASS_CLIENT.View
{
    #region Required namespaces.
    using K_ESCOMPASS_CLIENT.Common.Utility;
    using K_ESCOMPASS_CLIENT.Resource;
    using K_ESCOMPASS_COMMON_LIB.Constant;
    using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
    using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
    using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
    using BRATEFEN.Utility;
    using SYMETEC_COMMON_LIB.Constant;
    using SYMETEC_COMMON_LIB.DataObject.UserDataType;
    using SYMETEC_COMMON_LIB.Utility;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.Http;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using JalvoRia.ExcelCreator;
    using K_ESCOMPASS_CLIENT.Utility;
    using GrapeCity.Windows.SpreadGrid;
    #endregion

    /// <summary>
    /// G040_010_Munebetsu_Shukeihyo.xaml の相互作用ロジック
    /// </summary>
    public partial class G040_010_Munebetsu_Shukeihyo : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        #region 集計リスト処理

        /// <summary>
        /// 集計リスト明細スプレッドの状態をクリアする
        /// </summary>
        private void uchiwakeListSpreadStatusClear()
        {
            int rowCount = 0;
            //保持しているデータのクリア
            if (munebetsuShukeihyoBindData.KojiKomokuInf != null)
            {
                foreach (UdtMunebetsuShukeiKojiKomokuRet udtUchiwakeListDetailTyp in munebetsuShukeihyoBindData.KojiKomokuInf)
                {
                    // Rows are matched to KojiKomokuInf by position, so shukeiList must have at
                    // least as many rows as that collection. Each row is unlocked and reset to the
                    // default color.
                    this.shukeiList.Rows[rowCount].Locked = false;
                    this.shukeiList.Rows[rowCount].Background = new SolidColorBrush(initialCellColor);
                    rowCount++;
                }
            }
            // This loop resets the item data itself, separate from the row styling above. It runs
            // even when KojiKomokuInf is null, so munebetsuShukeihyoKojiKomokuRet must not be null
            // here.
            foreach (UdtMunebetsuShukeiKojiKomokuRet listData in munebetsuShukeihyoKojiKomokuRet)
            {
                //列Noクリア
                listData.TOU_NO = null;
                //選択チェックONOFF
                listData.SELECT_CHK = false;
            }
        }

        #endregion



        /// <summary>
        /// PrintAreaの設定を処理します。
        /// </summary>
        /// <returns>処理正常終了：trueまたは強制終了：true,処理異常終了：false</returns>
        private bool setPrintScope()
        {
            //取り得る最大の行,列を取得する。
            System.Drawing.Point maxCell = this.excelCreator.GetMaxData(MaxEndPoint.Exist);
            //Excel作成エラーの場合
            if (this.excelCreator.ErrorNo != JalvoRia.ExcelCreator.ErrorNo.Success)
            {
                return false;
            }
            //印刷範囲の設定
            this.excelCreator.PrintArea(0, 0, (int)maxCell.X, (int)maxCell.Y);
            //Excel作成エラーの場合
            if (this.excelCreator.ErrorNo != JalvoRia.ExcelCreator.ErrorNo.Success)
            {
                return false;
            }
            //処理正常終了
            return true;
        }

        #region コンボボックス初期化処理

        #endregion

        #region 画面ロード時処理

        /// <summary>
        /// 画面ロード処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void G040_010_Loaded(object sender, RoutedEventArgs e)
        {
            #region コンボボックス初期化
            //コンボボックスを初期化
            if (!(await setComboAsync()))
            {
                // If loading fails, the dialog closes with a false result and none of the grid
                // setup below runs.
                MessageBox.Show(Message.EZ999_003, Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                DialogResult = false;
                return;
            }
            #endregion
            #region 物件情報初期化
            //物件情報の変更ボタンによる、物件情報抽出の初期化
            if (!(await changeBukenInf()))
            {
                MessageBox.Show(Message.EZ999_003, Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                DialogResult = false;
                return;
            }
            #endregion

            #region スプレッド初期化関連
            colorList = new List<Color>();
            for (var i = 0; i < Properties.Settings.Default.ENV_SET_MUNEBETSU_COLOR.Count; i++)
            {
                // Color slots are filled from colorTemplate index 1 upward, so index 0 is never
                // used as a row color. Entry n of the setting maps to colorTemplate[n + 1], and
                // colorTemplate must hold at least Count + 1 entries.
                colorList.Add(colorTemplate[i + 1]);
            }
            // Both settings are used directly as indexes into colorTemplate, so each must be a
            // valid position in it.
            initialCellColor = colorTemplate[Properties.Settings.Default.ENV_SET_MUNEBETSU_DEFAULT_COLOR];
            selectCellColor = colorTemplate[Properties.Settings.Default.ENV_SET_MUNEBETSU_SELECTED_COLOR];

            // The default color is set on both grids' DefaultStyle before any rows are bound. The
            // clear routine later resets rows back to this same initialCellColor.
            var header = this.shukeiList.DefaultStyle;
            header.Background = new SolidColorBrush(initialCellColor);
            var headerTotal = this.munebetsuTotal.DefaultStyle;
            headerTotal.Background = new SolidColorBrush(initialCellColor);

            // The two cell types differ only in number format. Quantity and price per floor area
            // use NumberFormat2; unit price, amount and total amount use NumberFormat1.
            NumberCellType tankaCellType = new NumberCellType()
            {
                SpinButtonVisibility = CellButtonVisibility.Hide,
                FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet(NumberFormat1)
            };
            NumberCellType shokeiCellType = new NumberCellType()
            {
                SpinButtonVisibility = CellButtonVisibility.Hide,
                FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet(NumberFormat2)
                
            };
            // One cell type instance is shared across several columns, so changing it affects all
            // of them.
            Column column = null;
            column = shukeiList.Columns[SHUKEI_LIST_SURYO];
            column.CellType = shokeiCellType;
            column = shukeiList.Columns[SHUKEI_LIST_TANKA];
            column.CellType = tankaCellType;
            column = shukeiList.Columns[SHUKEI_LIST_KINGAKU];
            column.CellType = tankaCellType;

            column = munebetsuTotal.Columns[MUNEBETSU_TOTAL_TOTAL_KG];
            column.CellType = tankaCellType;
            column = munebetsuTotal.Columns[MUNEBETSU_TOTAL_TSUBO_TN];
            column.CellType = shokeiCellType;
            #endregion 

            #region データセット
            bukenMei.DataContext = munebetsuShukeihyoBindData;

            //明細棒へ工事項目情報設定
            this.shukeiList.ItemsSource = munebetsuShukeihyoBindData.KojiKomokuInf;
            //区分別集計表へデータ設定
            this.munebetsuShukeihyoBindData.KbnbetsuTotal = this.munebetsuShukeihyoBindData.KbnbetsuTotal.OrderBy(x => x.KamokuDispNo).ThenBy(x => x.KamokuCd).ThenBy(x => x.ShumokuDispNo).ThenBy(x => x.SaimokuCd);
            this.munebetsuTotal.ItemsSource = this.munebetsuShukeihyoBindData.KbnbetsuTotal;

            #region 区分別集計表ヘッダ設定
            //ヘッダ行数を設定
            this.munebetsuTotal.ColumnHeader.RowCount = HEADER_SPREAD_TOTAL_ROWCOUNT;
            //スプレッドの左の列番号表示なし
            this.munebetsuTotal.RowHeader.IsVisible = false;
            
            // 区分
            this.munebetsuTotal.ColumnHeader[SPREAD_TOTAL_ROW_HEADER_START, SPREAD_TOTAL_COLUMN_KAMOKU].RowSpan = HEADER_SPREAD_TOTAL_ROWCOUNT;
            // 細目
            this.munebetsuTotal.ColumnHeader[SPREAD_TOTAL_ROW_HEADER_START, SPREAD_TOTAL_COLUMN_SAIMOKU].RowSpan = HEADER_SPREAD_TOTAL_ROWCOUNT;
            // 工事項目名
            this.munebetsuTotal.ColumnHeader[SPREAD_TOTAL_ROW_HEADER_START, SPREAD_TOTAL_COLUMN_KOMOKU].RowSpan = HEADER_SPREAD_TOTAL_ROWCOUNT;
            // 金額
            this.munebetsuTotal.ColumnHeader[SPREAD_TOTAL_ROW_HEADER_START, SPREAD_TOTAL_COLUMN_KINGAKU].RowSpan = HEADER_SPREAD_TOTAL_ROWCOUNT;
            // 坪単価
            this.munebetsuTotal.ColumnHeader[SPREAD_TOTAL_ROW_HEADER_START, SPREAD_TOTAL_COLUMN_TSUBOTANKA].RowSpan = HEADER_SPREAD_TOTAL_ROWCOUNT;
            #endregion

            #endregion
        }
        #endregion
    }
}
