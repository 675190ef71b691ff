/*
 * Builds the rows behind the main summary SpreadGrid from the view model's breakdown records and
 * stores them in viewModel.SokatsuHeiKg. The value of SOKATSU_MODE_KBN picks the source. Mode 0
 * groups SokatsuHeiUchiKgList records into one row per breakdown number. Mode 1 splits
 * SokatsuTouUchiKgList records by UCHIWAKE_ZOKUSEI_KBN into four row groups, joins them and sorts
 * them by display number. In both modes each row's KingakuList is filled in mototeiList order, so
 * mototeiList must be set before this runs. The grid column count is set even when the mode
 * matches neither case.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;

using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class N010_040_SetIchiran : KXamRibbonWindow
    {
        #region SpreadSource作成

        /// <summary>
        /// 集計表SpreadGridのデータを作成する
        /// </summary>
        private void makeMainSpreadSource()
        {
            ((GcSpreadGrid)this.mainSpread).ColumnCount = dispMainCount;

            // Any mode other than 0 or 1 returns without replacing SokatsuHeiKg, leaving the
            // previous rows in place.
            switch (this.viewModel.BukenInf.SOKATSU_MODE_KBN)
            {
                // Mode 0 gives one row per SOKATSU_HEI_UCHIWAKE_NO, ordered by the DISP_NO of the
                // group's first record.
                case 0:

                    //内訳情報を配列化
                    UdtSokatsuHeiUchiKg[] udtSpSokatsuHeiUchiKgArray = this.viewModel.SokatsuHeiUchiKgList.ToArray();

                    //内訳Noをキーに内訳情報をListに格納、金額配列用意
                    this.viewModel.SokatsuHeiKg
                        = new ObservableCollection<VmSokatsuHeiKg>(
                        udtSpSokatsuHeiUchiKgArray.GroupBy(x => x.SOKATSU_HEI_UCHIWAKE_NO).Select(y =>
                        {
                            // The group's first record stands for the whole row, so its KEI_KBN
                            // alone decides the level text.
                            VmSokatsuHeiKg vmData
                                = new VmSokatsuHeiKg()
                                {
                                    HeiUchiKg = y.FirstOrDefault(),
                                    KeiLevelString = y.First().KEI_KBN.HasValue ? y.First().KEI_KBN.ToString() : null,
                                };

                            // i advances once per mototeiList entry, whether or not a record
                            // matches, so amount positions stay aligned with mototeiList order.
                            int i = 0;
                            foreach (int? item in this.mototeiList)
                            {
                                //対象元定の内訳情報
                                UdtSokatsuHeiUchiKg tmpUdt = y.FirstOrDefault(x => x.MOTO_TEI_KBN == item);

                                // An entry with no matching record still takes a slot and gets 0.
                                if (tmpUdt == null)
                                {
                                    vmData.KingakuList[i++] = 0;
                                    continue;
                                }

                                // Only the first record per MOTO_TEI_KBN is used, and a null
                                // amount becomes 0. For example, with mototeiList {1, 2, 5} and
                                // records (1: 100) and (5: null), KingakuList becomes [100, 0, 0].
                                vmData.KingakuList[i++] = tmpUdt.SOKATSU_UCHIWAKE_KG ?? 0;
                            }

                            return vmData;
                        }).OrderBy(x => x.HeiUchiKg.DISP_NO).ToArray());

                    break;

                // Mode 1 builds rows from SokatsuTouUchiKgList. Records whose UCHIWAKE_ZOKUSEI_KBN
                // is 0, 1 or 3 become rows, and records with any other value are dropped.
                case 1:

                    //内訳情報を配列化
                    UdtSokatsuTouUchiKg[] udtSpSokatsuTouUchiKgArray = this.viewModel.SokatsuTouUchiKgList.ToArray();

                    // When no record has a DISP_NO, the records themselves are numbered 0, 1, 2…
                    // in list order. This makes the sort at the end keep the input order. If even
                    // one record has a number, nothing is assigned.
                    if (udtSpSokatsuTouUchiKgArray.All(x => !x.DISP_NO.HasValue))
                    {
                        int seqNo = 0;
                        foreach (UdtSokatsuTouUchiKg item in udtSpSokatsuTouUchiKgArray)
                            item.DISP_NO = seqNo++;
                    }

                    //通内訳名称をキーに工種情報をListに格納
                    IEnumerable<VmSokatsuHeiKg> vmSheikiList1 = udtSpSokatsuTouUchiKgArray.Where(x => x.UCHIWAKE_ZOKUSEI_KBN == 0)
                                                                        .GroupBy(x => x.SOKATSU_UCHIWAKE_NM)
                                                                        .Select(y =>
                                                                        {
                                                                            // This finds the first non-zero mototeiList value
                                                                            // that some record in this name group carries as
                                                                            // SOKATSU_TOU_NO. It is null when the group has no
                                                                            // such record.
                                                                            int? firstUdtTestTo = this.mototeiList.FirstOrDefault(x => x != 0
                                                                                                                                          && y.Any(z => z.SOKATSU_TOU_NO == x));

                                                                            // The representative record comes from that first
                                                                            // matched column. With no match it falls back to the
                                                                            // record whose SOKATSU_TOU_NO is 0, and it can be
                                                                            // null if the group has none.
                                                                            UdtSokatsuTouUchiKg firstUdt
                                                                                = !firstUdtTestTo.HasValue
                                                                                    ? y.FirstOrDefault(x => x.SOKATSU_TOU_NO == 0)
                                                                                    : y.FirstOrDefault(x => x.SOKATSU_TOU_NO == firstUdtTestTo);

                                                                            // IsBelongGokeiTou is true only when the group has
                                                                            // two or more records and every one has
                                                                            // SOKATSU_TOU_NO 0.
                                                                            VmSokatsuHeiKg vmData
                                                                                    = new VmSokatsuHeiKg()
                                                                                    {
                                                                                        TouUchiKg = firstUdt,
                                                                                        KeiLevelString = y.FirstOrDefault().KEI_KBN.HasValue ? y.First().KEI_KBN.ToString() : null,

                                                                                        IsBelongGokeiTou = (y.All(x => x.SOKATSU_TOU_NO == 0)
                                                                                                            && y.Count() > 1)
                                                                                                            ? true
                                                                                                            : false,

                                                                                        LineDetail = y.Select(x => x).ToArray()
                                                                                    };

                                                                            // A mototeiList entry of 0 always writes the group
                                                                            // total into KingakuList[0], whatever its position,
                                                                            // while other entries write at their own index i1.
                                                                            // For example, with mototeiList {0, 3, 4} and
                                                                            // records (3: 50), (3: 20), (4: 10), the amounts are
                                                                            // [80, 70, 10].
                                                                            int i1 = 0;
                                                                            foreach (int? item in this.mototeiList)
                                                                            {
                                                                                if (y.Any(item1 => item1.SOKATSU_TOU_NO == item))
                                                                                {
                                                                                    // The nullable Sum skips null amounts, so the total
                                                                                    // covers only the records that have a value.
                                                                                    if (item == 0)
                                                                                    {
                                                                                        // The projection is deferred, so this flag is
                                                                                        // cleared only when vmSheikiList1 is enumerated: by
                                                                                        // the first Concat/ToArray, the DISP_NO check, or
                                                                                        // the ObservableCollection constructor. It is
                                                                                        // cleared only if some group actually has a
                                                                                        // SOKATSU_TOU_NO 0 record.
                                                                                        this.viewModel.TobetsuSumColKeisanShikiFlg = false;
                                                                                        vmData.KingakuList[0] = y.Sum(x => x.SOKATSU_UCHIWAKE_KG);
                                                                                    }
                                                                                    else
                                                                                        vmData.KingakuList[i1] = y.Where(item1 => item1.SOKATSU_TOU_NO == item).Sum(x => x.SOKATSU_UCHIWAKE_KG) ?? 0;

                                                                                    i1++;
                                                                                    continue;
                                                                                }

                                                                                // A column with no records for this group gets 0,
                                                                                // except the 0 entry, which still shows the group
                                                                                // total.
                                                                                if (item == 0)
                                                                                    vmData.KingakuList[0] = y.Sum(x => x.SOKATSU_UCHIWAKE_KG);
                                                                                else
                                                                                    vmData.KingakuList[i1] = 0;

                                                                                i1++;
                                                                            }

                                                                            return vmData;
                                                                        });

                    //内訳No明細Noの合計金額をListに格納
                    var tmpArrayList = udtSpSokatsuTouUchiKgArray.Where(x => x.UCHIWAKE_ZOKUSEI_KBN == 1)
                                                                        .GroupBy(x => x.SOKATSU_TOU_UCHIWAKE_NO);

                    // Attribute-1 records give one row per SOKATSU_TOU_UCHIWAKE_NO. Every amount
                    // is zero-filled to mototeiList's length, and the grouped records are kept in
                    // LineDetail.
                    IEnumerable<VmSokatsuHeiKg> vmSheikiList2 = tmpArrayList.Select(x =>
                                                                        {
                                                                            List<decimal?> listKingaku = new List<decimal?>(Enumerable.Repeat((decimal?)0, this.mototeiList.Count()));

                                                                            VmSokatsuHeiKg ari = new VmSokatsuHeiKg()
                                                                            {
                                                                                TouUchiKg = x.FirstOrDefault(),

                                                                                KeiLevelString = x.FirstOrDefault().KEI_KBN.HasValue ? x.FirstOrDefault().KEI_KBN.ToString() : null,

                                                                                LineDetail = x.Select(y => y).ToArray(),

                                                                                KingakuList = listKingaku
                                                                            };

                                                                            return ari;
                                                                        });

                    //内訳Noの明細Noを配列化し金額List用意
                    IEnumerable<VmSokatsuHeiKg> vmSheikiList3
                        = udtSpSokatsuTouUchiKgArray.Where(x => x.UCHIWAKE_ZOKUSEI_KBN == 3
                                                               && this.viewModel.UchiwakeNoList.All(uNo => uNo != x.SOKATSU_TOU_UCHIWAKE_NO))
                                  .Select(x =>
                                  {
                                      // Attribute-3 records whose breakdown number is not in
                                      // UchiwakeNoList are not grouped. Each one becomes its own
                                      // zero-amount row.
                                      VmSokatsuHeiKg arWuri
                                                    = new VmSokatsuHeiKg()
                                                    {
                                                        TouUchiKg = x,

                                                        KeiLevelString = x.KEI_KBN.HasValue ? x.KEI_KBN.ToString() : null,

                                                        LineDetail = new UdtSokatsuTouUchiKg[] { x },

                                                        KingakuList = Enumerable.Repeat((decimal?)0, this.mototeiList.Count()).ToList()
                                                    };

                                      return arWuri;
                                  });

                    //内訳No明細Noの合計金額をListに格納
                    IEnumerable<VmSokatsuHeiKg> vmSheikiList4
                        = udtSpSokatsuTouUchiKgArray
                            .Where(x => x.UCHIWAKE_ZOKUSEI_KBN == 3
                                        && this.viewModel.UchiwakeNoList.Any(uNo => uNo == x.SOKATSU_TOU_UCHIWAKE_NO))
                            .GroupBy(x => new { x.SOKATSU_UCHIWAKE_NM, x.KEI_KBN })
                            .Select(x =>
                            {
                                // Attribute-3 records whose breakdown number is in UchiwakeNoList
                                // are merged when both name and KEI_KBN match. Two records with
                                // the same name but different KEI_KBN stay as separate rows.
                                VmSokatsuHeiKg conArrey
                                    = new VmSokatsuHeiKg()
                                    {
                                        TouUchiKg = x.FirstOrDefault(),
                                        KeiLevelString = x.FirstOrDefault().KEI_KBN.HasValue ? x.FirstOrDefault().KEI_KBN.ToString() : null,
                                        LineDetail = x.Select(y => y).ToArray(),
                                    };
                                conArrey.KingakuList = Enumerable.Repeat((decimal?)0, this.mototeiList.Count()).ToList();

                                return conArrey;
                            });

                    // Groups are appended in this order: attribute 0, then 1, then 3 listed, then
                    // 3 unlisted. Each append calls ToArray, which fixes the rows built so far.
                    if (vmSheikiList2.Any())
                        vmSheikiList1 = vmSheikiList1.Concat(vmSheikiList2).ToArray();

                    if (vmSheikiList4.Any())
                        vmSheikiList1 = vmSheikiList1.Concat(vmSheikiList4).ToArray();

                    if (vmSheikiList3.Any())
                        vmSheikiList1 = vmSheikiList1.Concat(vmSheikiList3).ToArray();

                    // The sort runs only when at least one row's representative record has a
                    // DISP_NO. OrderBy is stable, so rows with equal numbers keep the append
                    // order, and rows without a number come before numbered ones.
                    if (!vmSheikiList1.All(x => !x.TouUchiKg.DISP_NO.HasValue))
                        vmSheikiList1 = vmSheikiList1.OrderBy(x => x.TouUchiKg.DISP_NO).ToArray();

                    // Replacing the collection, rather than editing it, gives bindings on
                    // SokatsuHeiKg a new instance to pick up.
                    this.viewModel.SokatsuHeiKg = new ObservableCollection<VmSokatsuHeiKg>(vmSheikiList1);

                    break;
                // Any other mode value leaves SokatsuHeiKg as it was, though ColumnCount has
                // already been changed.
                default: return;
            }
        }

        #endregion
    }
}
