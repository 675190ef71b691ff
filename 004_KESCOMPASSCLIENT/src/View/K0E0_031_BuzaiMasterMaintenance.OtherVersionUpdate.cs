/*
 * Validates the name grid before a name update, then works out which name rows were removed. The
 * selected row's MEISHO_CD is checked against duplicates, and the whole grid is run through
 * ValidateCells; either failure returns false. The bound name rows are then compared with the list
 * returned by base.setBuzaiMeishoData. For each row missing from that list, the matching detail
 * and application entries are taken out of lists built by base. Any exception in that loop returns
 * false.
 */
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

            // The duplicate check concerns only the selected row, so a row must be selected.
            UdtMstBuzaiMeisho target = this.spdFieldMeisho.SelectedItem as UdtMstBuzaiMeisho;

            // Collects the codes currently shown in the MEISHO_CD column, for comparison with the
            // duplicate pairs below.
            string[] meishoCdCollection =
                spdBuzaiMeisho.GetValues(Meisho.MEISHO_CD, false);

            // GetDuplicatedItems returns row and string pairs. Only the pairs whose row has the
            // selected row's code are kept next.
            IEnumerable<KeyValuePair<UdtMstBuzaiMeisho, string>> duplicatedItems =
                Util.GetDuplicatedItems(this.boundMeishoList.Values, Meisho.MEISHO_CD);

            IEnumerable<KeyValuePair<UdtMstBuzaiMeisho, string>> duplicatedItem =
                duplicatedItems.Where(item => item.Key.MEISHO_CD == target.MEISHO_CD);

            // Pairs whose string is not among the column codes remain. Each one marks the selected
            // row with error E00001.
            IEnumerable<KeyValuePair<UdtMstBuzaiMeisho, string>> notDuplicatedItem =
                    duplicatedItem.Where(item => false == meishoCdCollection.Contains(item.Value));

            foreach (var item in notDuplicatedItem)
            {
                target.SetError(Meisho.MEISHO_CD, Message.StringId.E00001);
            }

            // The data is valid only when no such pair remains and ValidateCells passes over every
            // row and column of the grid.
            bool isValid =
                (
                    notDuplicatedItem.Count() == 0 &&
                    spdFieldMeisho.ValidateCells(0, 0, spdFieldMeisho.RowCount - 1, spdFieldMeisho.ColumnCount - 1, false, false)
                );

            if (isValid == false)
            {
                return false;
            }

            List<UdtMstBuzaiDetail> allBuzaiDetailList = base.setBuzaiDetailData();

            List<UdtMstBuzaiTekiyo> allBuzaiTekiyoList = base.setBuzaiTekiyoData();

            IList<UdtMstBuzaiMeisho> secondBuzaiMeishoList =
                base.setBuzaiMeishoData() as IList<UdtMstBuzaiMeisho>;

            IEnumerable<UdtMstBuzaiMeisho> firstBuzaiMeishoList =
                this.boundMeishoList.Values;

            // Except yields bound rows that do not appear in the list from base, that is, the
            // names treated as removed.
            IEnumerable<UdtMstBuzaiMeisho> removeData =
                firstBuzaiMeishoList.Except(secondBuzaiMeishoList);

            this.isWorking = true;
            foreach (UdtMstBuzaiMeisho row in removeData)
            {
                try
                {
                    if (row != null)
                    {
                        string motoMeishoCd = row.MEISHO_CD;
                        if (0 < allBuzaiDetailList.Count())
                        {
                            // SingleOrDefault throws when more than one detail shares the code,
                            // and the catch turns that into false. With no match, Remove receives
                            // null.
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
                    // Returning from inside try still runs finally, so isWorking is reset before
                    // the method exits.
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
        #endregion

        #region 資材適用
        #endregion
        #region 資材単価
        #endregion
    }
}
