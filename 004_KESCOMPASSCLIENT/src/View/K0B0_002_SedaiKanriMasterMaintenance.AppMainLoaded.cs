/*
 * On window load, fetches the pulldown names, branch list and generation list, stopping at the
 * first one that fails. It then loads the generation-management master and its detail rows, builds
 * working lists from them and hooks their PropertyChanged handlers. Finally it binds the master
 * grid, restores its active cell, filters the detail rows and refreshes the cell types.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 世代管理マスターメンテナンス
    /// </summary>
    public partial class K0B0_002_SedaiKanriMasterMaintenance : K0B0_000_BaseB_MasterMaintenance
    {
        #region 画面イベント
        /// <summary>
        /// 画面ロード処理
        /// </summary>
        protected async void appMain_Loaded(object sender, RoutedEventArgs e)
        {
            //汎用プルダウン取得
            if (!await getHanyoName())
            {
                // The screen cannot run without the pulldown names, so the user is told and the
                // window closes.
                MessageBox.Show(Message.EZ999_003, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                this.Close();
                return;
            }

            //支店リスト取得
            if (!await getShitenList())
            {
                // Unlike the pulldown failure, these returns leave the window open and skip the
                // rest of the load.
                return;
            }

            //世代リスト取得
            if (!await getSedaiList())
            {
                return;
            }

            //世代管理マスター取得
            mstSedaiKanriList = await getMstSedaiKanri();
            if (mstSedaiKanriList.Count() == 0)
            {
                // With no master rows the provisional number starts at 1; otherwise it is the
                // largest existing SEDAI_KANRI_NO, so rows numbered 3 and 7 give 7.
                kariSedaiKanriNo = 1;
            }
            else
            {
                kariSedaiKanriNo = mstSedaiKanriList.Select(item => item.SEDAI_KANRI_NO).Max();
            }

            mstSedaiKanriEdit.MstSedaiKanriList = new ObservableCollection<UdtMstSedaiKanri>(CommonUtility.DeepCopy(mstSedaiKanriList));
            foreach (var item in mstSedaiKanriEdit.MstSedaiKanriList)
            {
                item.PropertyChanged += sedaiKanriMaster_PropertyChanged;
            }

            //世代管理明細マスター取得
            mstSedaiKanriDetailList = await getMstSedaiKanriDetail();
            mstSedaiKanriDetailListCopy = CommonUtility.DeepCopy(mstSedaiKanriDetailList).ToList();
            foreach (var item in mstSedaiKanriDetailListCopy)
            {
                item.PropertyChanged += sedaiKanriMasterDetail_PropertyChanged;
            }

            // Taken before ItemsSource is replaced so the same cell can be reselected after
            // rebinding.
            var masterSpreadActiveCellPosition = masterSpread.ActiveCellPosition;

            if (masterSpreadActiveCellPosition.IsEmpty)
            {
                masterSpreadActiveCellPosition = TOP_LEFT_CELL;
            }

            masterSpread.ItemsSource = mstSedaiKanriEdit.MstSedaiKanriList;

            // Restores the saved row only if it still exists: with 3 rows, a saved row index of 5
            // falls back to TOP_LEFT_CELL.
            if (masterSpread.RowCount > masterSpreadActiveCellPosition.Row)
            {
                masterSpread.ActiveCellPosition = masterSpreadActiveCellPosition;
            }
            else
            {
                masterSpread.ActiveCellPosition = TOP_LEFT_CELL;
            }

            //明細データ絞り込み
            shiborikomiDetailData();

            //セルタイプ更新
            shitenCellType.UpdateProperties();
            mitsumorikiKbnCellType.UpdateProperties();
            masterKbnCellType.UpdateProperties();
        }
        #endregion

        #region マスターデータ処理

        #endregion
    }
}
