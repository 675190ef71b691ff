#region using
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using Util = K_ESCOMPASS_CLIENT.UtilExt.GcSpreadGridUtil;
#endregion

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class K0E0_031_BuzaiMasterMaintenance : K000_BaseMasterMaintenance
    {
        #region 資材名称

        /// <summary>
        /// 資材名称を更新する処理
        /// </summary>
        /// <returns>処理結果</returns>
        private async Task<bool> updateBuzaiMeisho()
        {

            // The duplicate check covers only the row selected in the names grid.
            UdtMstBuzaiMeisho target = this.spdFieldMeisho.SelectedItem as UdtMstBuzaiMeisho;

            // These are the MEISHO_CD values as they currently appear in the grid cells. A
            // duplicate whose value is not among them gets the error.
            string[] meishoCdCollection =
                spdBuzaiMeisho.GetValues(Meisho.MEISHO_CD, false);

            // Collects bound names whose MEISHO_CD occurs more than once, each paired with its
            // code value.
            IEnumerable<KeyValuePair<UdtMstBuzaiMeisho, string>> duplicatedItems =
                Util.GetDuplicatedItems(this.boundMeishoList.Values, Meisho.MEISHO_CD);

            // Keeps only the duplicates that share the selected row's code.
            IEnumerable<KeyValuePair<UdtMstBuzaiMeisho, string>> duplicatedItem =
                duplicatedItems.Where(item => item.Key.MEISHO_CD == target.MEISHO_CD);

            // Wherever this sequence is enumerated, E00001 is set on the selected row, once per
            // duplicate that is not found in the grid values.
            IEnumerable<KeyValuePair<UdtMstBuzaiMeisho, string>> notDuplicatedItem =
                    duplicatedItem.Where(item => false == meishoCdCollection.Contains(item.Value));

            foreach (var item in notDuplicatedItem)
            {
                target.SetError(Meisho.MEISHO_CD, Message.StringId.E00001);
            }

            // Saving needs both no such duplicate and every cell of the names sheet passing
            // validation. ValidateCells covers rows 0 to RowCount-1.
            bool isValid =
                (
                    notDuplicatedItem.Count() == 0 &&
                    spdFieldMeisho.ValidateCells(0, 0, spdFieldMeisho.RowCount - 1, spdFieldMeisho.ColumnCount - 1, false, false)
                );

            if (isValid == false)
            {
                return false;
            }

            // Child lists are built so that rows belonging to removed names can be taken out of
            // them.
            List<UdtMstBuzaiDetail> allBuzaiDetailList = base.setBuzaiDetailData();

            List<UdtMstBuzaiTekiyo> allBuzaiTekiyoList = base.setBuzaiTekiyoData();

            IList<UdtMstBuzaiMeisho> secondBuzaiMeishoList =
                base.setBuzaiMeishoData() as IList<UdtMstBuzaiMeisho>;

            IEnumerable<UdtMstBuzaiMeisho> firstBuzaiMeishoList =
                this.boundMeishoList.Values;

            // Names that are in the bound list but not in the rebuilt list count as removed.
            // Except compares by the element type's equality.
            IEnumerable<UdtMstBuzaiMeisho> removeData =
                firstBuzaiMeishoList.Except(secondBuzaiMeishoList);

            // isWorking is set before the loop and reset in the finally of each iteration.
            this.isWorking = true;
            foreach (UdtMstBuzaiMeisho row in removeData)
            {
                try
                {
                    if (row != null)
                    {
                        string motoMeishoCd = row.MEISHO_CD;
                        // SingleOrDefault throws when two detail rows share the code. The catch
                        // then turns that into a false result.
                        if (0 < allBuzaiDetailList.Count())
                        {
                            allBuzaiDetailList.Remove(allBuzaiDetailList.Where(detail => detail.MEISHO_CD == motoMeishoCd).SingleOrDefault());
                        }

                        if (0 < allBuzaiDetailList.Count())
                        {
                            allBuzaiTekiyoList.Remove(allBuzaiTekiyoList.Where(buzaiTekiyo => buzaiTekiyo.MEISHO_CD == motoMeishoCd).SingleOrDefault());
                        }
                    }

                }
                catch
                {
                    return false;
                }
                finally
                {
                    this.isWorking = false;
                }
            }

            return true;
        }
        #endregion
        #region 資材基本

        /// <summary>
        /// 資材基本を更新する処理
        /// </summary>
        /// <returns>処理結果</returns>
        private async Task<bool> updateBuzaiDetail()
        {
            // Details are validated cell by cell only. There is no key duplicate check on this
            // tab.
            if (!this.spdFieldDetail.ValidateCells(0, 0, this.spdFieldDetail.RowCount - 1, this.spdFieldDetail.ColumnCount - 1, false, false))
            {
                return false;
            }
            return true;
        }
        #endregion

        #region 資材適用
        /// <summary>
        /// 資材適用を更新する処理
        /// </summary>
        /// <returns>処理結果</returns>
        private async Task<bool> updateBuzaiTekiyo()
        {
            if (!this.spdFieldBuzaiTekiyo.ValidateCells(0, 0, this.spdFieldBuzaiTekiyo.RowCount - 1, this.spdFieldBuzaiTekiyo.ColumnCount - 1, false, false))
            {
                return false;
            }
            // An empty application grid skips the key check and counts as valid.
            if (this.spdFieldBuzaiTekiyo.RowCount > 0)
            {
                UdtMstBuzaiTekiyo row = (UdtMstBuzaiTekiyo)this.spdFieldBuzaiTekiyo.SelectedItem;

                //現在選択中のスプレッドと適用スプレッドでのみ一意なキー「資材略称(工法)コード」の重複チェック
                if (this.activeSpread == this.spdBuzaiTekiyo)
                {
                    //選択されている行を取得
                    UdtMstBuzaiDetail mstBuzaiDetail =
                        (UdtMstBuzaiDetail)this.spdBuzaiDetail.SelectedItem;

                    string motoMeishoCd = mstBuzaiDetail.MEISHO_CD;

                    // Application codes are unique only within one name, so candidates are limited
                    // to rows with the selected detail's MEISHO_CD.
                    IEnumerable<UdtMstBuzaiTekiyo> target = this.boundTekiyoList.Values.Where(buzaiTekiyo => buzaiTekiyo.MEISHO_CD == motoMeishoCd);
                    // These are the code values as they are shown in the application grid.
                    string[] tekiyoCdCollection = this.spdBuzaiTekiyo.GetValues(Tekiyo.TEKIYO_CD, false);

                    // Pairs each application row under this name with a TEKIYO_CD that occurs more
                    // than once.
                    IEnumerable<KeyValuePair<UdtMstBuzaiTekiyo, string>> duplicatedItems = Util.GetDuplicatedItems(target, Tekiyo.TEKIYO_CD);

                    foreach (var duplicatedItem in duplicatedItems)
                    {
                        if (duplicatedItem.Key == row)
                        {
                            if (!tekiyoCdCollection.Contains(duplicatedItem.Value))
                            {
                                duplicatedItem.Key.SetError(Tekiyo.TEKIYO_CD, Message.StringId.E00001);
                            }
                        }
                    }

                    // Adds up, for each code in the grid, how many rows under this name carry it.
                    // For example, codes {"1","2"} matching 1 and 2 rows give 3.
                    int sumDate =
                        tekiyoCdCollection.Select(item =>
                            target.Where(buzaiTekiyo => buzaiTekiyo.TEKIYO_CD == item).Count()).Sum();

                    // Valid when there are no duplicates, or when the grid codes match exactly one
                    // row in total, and all cells also pass validation.
                    bool isValid =
                        (
                            (duplicatedItems.Count() == 0 || sumDate == 1) &&
                            this.spdFieldBuzaiTekiyo.ValidateCells(0, 0, this.spdFieldBuzaiTekiyo.RowCount - 1, this.spdFieldBuzaiTekiyo.ColumnCount - 1, false, false)
                        );

                    if (isValid == false)
                    {
                        return false;
                    }
                }
                // isWorking is cleared only when the grid has rows.
                this.isWorking = false;
            }

            return true;
        }
        #endregion
        #region 資材単価
        /// <summary>
        /// 資材詳細単価を更新する処理
        /// </summary>
        /// <returns>処理結果</returns>
        private async Task<bool> updateBuzaiTanka()
        {
            if (!this.spdFieldBuzaiTanka.ValidateCells(0, 0, this.spdFieldBuzaiTanka.RowCount - 1, this.spdFieldBuzaiTanka.ColumnCount - 1, false, false))
            {
                return false;
            }
            // Prices are checked by cell validation only.
            if (this.spdFieldBuzaiTanka.RowCount > 0)
            {
                this.isWorking = false;
            }
            return true;
        }
        #endregion
    }
}
