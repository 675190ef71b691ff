/*
 * Fills the screen's generation selection combo boxes from three sources: a detail list fetched on
 * each call, and the cached lists allSedaiList and allTeiKakeritsuSedaiList. For the management
 * number chosen in Cmb_masterSedaiSentaku, each matching detail row's MASTER_KBN routes the
 * generations that share its SEDAI_NO to one combo. Five more combos all take a descending copy of
 * allTeiKakeritsuSedaiList, whatever is selected. An empty list gets a single placeholder named
 * "-", and that combo's SelectedValuePath is set to NEW_SELECTED_VALUE instead of
 * DEFAULT_SELECTED_VALUE. All lists are built first and bound to their combos only at the end, so
 * both cached lists and the combo selection must be set before the call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// B010_022_MasterExcelShutsuRyoku.xaml の相互作用ロジック
    /// </summary>
    public partial class B010_022_MasterExcelShutsuRyoku
    {
        /// <summary>
        /// Returns true after every combo listed at the end has been rebound. Returns false when
        /// GetDetailList yields null or allSedaiList is null, and in that case no combo's items,
        /// selection or value path is changed.
        /// </summary>
        private async Task<bool> createSedaiRetList()
        {
            // Fetched again on every call and not cached. Only rows whose SEDAI_KANRI_NO matches
            // the selected management number are used below.
            var sedaiDetailItemList = await GetDetailList();

            var firstSedaiItem = allSedaiList?.FirstOrDefault();

            if (sedaiDetailItemList != null && allSedaiList != null)
            {
                // Display name for the placeholder item that stands in when a master has no
                // generation to offer.
                var newSedaiNm = "-";
                //使い回しメニューリスト
                var bzMst1SedaiList = new List<UdtSedaiRet>();
                // Every list starts empty. A combo whose MASTER_KBN never appears among the
                // matching detail rows is bound to an empty list at the end, and its
                // SelectedValuePath is left as it was.
                var bzMst2SedaiList = new List<UdtSedaiRet>();
                var bzMst3SedaiList = new List<UdtSedaiRet>();
                var bzMst4SedaiList = new List<UdtSedaiRet>();
                var bzMst5SedaiList = new List<UdtSedaiRet>();
                var teiKakeritsuSedaiList = new List<UdtSedaiRet>();
                var grpMeiTaSedaiList = new List<UdtSedaiRet>();
                var BukenGaiMstSedaiList = new List<UdtSedaiRet>();
                var gentaniMstSedaiList = new List<UdtSedaiRet>();
                var yoSeKakeMst1SedaiList = new List<UdtSedaiRet>();
                var shuKaSaiMokuMstSedaiList = new List<UdtSedaiRet>();
                var yakanKbnList = new List<UdtSedaiRet>();
                var kingakuTaishogaiList = new List<UdtSedaiRet>();
                var ishikiShuyakuList = new List<UdtSedaiRet>();
                var kaisoHasuList = new List<UdtSedaiRet>();
                var romuTnList = new List<UdtSedaiRet>();

                foreach (var sedaiDetailItem in sedaiDetailItemList)
                {
                    // The (int?) cast unboxes SelectedValue. A null selection matches only rows
                    // whose SEDAI_KANRI_NO is also null, and a boxed value of another type throws
                    // InvalidCastException. The MASTER_KBN checks below are separate if statements
                    // rather than else-if, so a row whose MASTER_KBN equals two of the tested
                    // values fills both lists.
                    if (sedaiDetailItem.SEDAI_KANRI_NO == (int?) Cmb_masterSedaiSentaku.SelectedValue)
                    {
                        //B050_015
                        if (sedaiDetailItem.MASTER_KBN == 1 &&
                           sedaiDetailItem.MASTER_KBN != null)
                        {
                            // Keeps every generation in allSedaiList whose SEDAI_NO equals this
                            // row's, and Cast throws if an element is not a UdtSedaiRet. Each
                            // branch assigns a new list instead of appending, so when two matching
                            // rows share a MASTER_KBN, only the later row's generations survive.
                            bzMst1SedaiList = allSedaiList.Cast<UdtSedaiRet>().Where(allSedaiItem => sedaiDetailItem.SEDAI_NO == allSedaiItem.SEDAI_NO).ToList();

                            //新規作成をドロップダウンリストに追加
                            if (bzMst1SedaiList.Count() == 0)
                            {
                                // Adds a fresh UdtSedaiRet with only SEDAI_NM set, so the combo
                                // still shows one entry. For example, a row with SEDAI_NO 4 and no
                                // generation numbered 4 in allSedaiList leaves the single item
                                // "-".
                                bzMst1SedaiList.Add(new UdtSedaiRet());
                                bzMst1SedaiList.First().SEDAI_NM = newSedaiNm;
                                // The value path records that the only entry is the placeholder.
                                // The else branch sets DEFAULT_SELECTED_VALUE again, so the path
                                // follows whichever matching row was processed last.
                                Cmb_BzMst1.SelectedValuePath = NEW_SELECTED_VALUE;
                            }
                            else
                            {
                                Cmb_BzMst1.SelectedValuePath = DEFAULT_SELECTED_VALUE;
                            }
                        }
                        //21_要性掛目
                        if (sedaiDetailItem.MASTER_KBN == 2 &&
                           sedaiDetailItem.MASTER_KBN != null)
                        {
                            // As with the business masters, the value path is set back to the
                            // default when generations exist.
                            yoSeKakeMst1SedaiList = allSedaiList.Cast<UdtSedaiRet>().Where(allSedaiItem => sedaiDetailItem.SEDAI_NO == allSedaiItem.SEDAI_NO).ToList();

                            //新規作成をドロップダウンリストに追加
                            if (yoSeKakeMst1SedaiList.Count() == 0)
                            {
                                // Same placeholder handling as above, applied to the list for
                                // MASTER_KBN 2.
                                yoSeKakeMst1SedaiList.Add(new UdtSedaiRet());
                                yoSeKakeMst1SedaiList.First().SEDAI_NM = newSedaiNm;
                                Cmb_YoSeKakeMst1.SelectedValuePath = NEW_SELECTED_VALUE;
                            }
                            else
                            {
                                Cmb_YoSeKakeMst1.SelectedValuePath = DEFAULT_SELECTED_VALUE;
                            }
                        }
                        //B050_016
                        if (sedaiDetailItem.MASTER_KBN == 5 &&
                           sedaiDetailItem.MASTER_KBN != null)
                        {
                            // Rows with MASTER_KBN 5 feed Cmb_RomuTnMst.
                            romuTnList = allSedaiList.Cast<UdtSedaiRet>().Where(
                                allSedaiItem => sedaiDetailItem.SEDAI_NO == allSedaiItem.SEDAI_NO).ToList();

                            //新規作成をドロップダウンリストに追加
                            if (romuTnList.Count() == 0)
                            {
                                romuTnList.Add(new UdtSedaiRet());
                                romuTnList.First().SEDAI_NM = newSedaiNm;
                                Cmb_RomuTnMst.SelectedValuePath = NEW_SELECTED_VALUE;
                            }
                            else
                            {
                                Cmb_RomuTnMst.SelectedValuePath = DEFAULT_SELECTED_VALUE;
                            }
                        }
                        //21_有価証券種別_科目細分類_科目コードMST
                        if (sedaiDetailItem.MASTER_KBN == SHEET_INDEX_ROMU_TN_MST &&
                           sedaiDetailItem.MASTER_KBN != null)
                        {
                            // Rows whose MASTER_KBN equals SHEET_INDEX_ROMU_TN_MST feed
                            // Cmb_Shu_Ka_Sai_Moku_Mst, not Cmb_RomuTnMst. The routing goes by the
                            // constant's value, whatever its name.
                            shuKaSaiMokuMstSedaiList = allSedaiList.Cast<UdtSedaiRet>().Where(
                                allSedaiItem => sedaiDetailItem.SEDAI_NO == allSedaiItem.SEDAI_NO).ToList();

                            //新規作成をドロップダウンリストに追加
                            if (shuKaSaiMokuMstSedaiList.Count() == 0)
                            {
                                shuKaSaiMokuMstSedaiList.Add(new UdtSedaiRet());
                                shuKaSaiMokuMstSedaiList.First().SEDAI_NM = newSedaiNm;
                                Cmb_Shu_Ka_Sai_Moku_Mst.SelectedValuePath = NEW_SELECTED_VALUE;
                            }
                            else
                            {
                                Cmb_Shu_Ka_Sai_Moku_Mst.SelectedValuePath = DEFAULT_SELECTED_VALUE;
                            }
                        }
                        //B050_052
                        if (sedaiDetailItem.MASTER_KBN == 7 &&
                            sedaiDetailItem.MASTER_KBN != null)
                        {
                            // This list, for MASTER_KBN 7, is bound at the end to both Cmb_BzMst2
                            // and Cmb_YoSeKakeMst2.
                            bzMst2SedaiList = allSedaiList.Cast<UdtSedaiRet>().Where(
                                allSedaiItem => sedaiDetailItem.SEDAI_NO == allSedaiItem.SEDAI_NO).ToList();

                            //新規作成をドロップダウンリストに追加
                            if (bzMst2SedaiList.Count() == 0)
                            {
                                bzMst2SedaiList.Add(new UdtSedaiRet());
                                bzMst2SedaiList.First().SEDAI_NM = newSedaiNm;
                                Cmb_BzMst2.SelectedValuePath = NEW_SELECTED_VALUE;
                            }
                            else
                            {
                                Cmb_BzMst2.SelectedValuePath = DEFAULT_SELECTED_VALUE;
                            }
                        }
                        //B050_097
                        if (sedaiDetailItem.MASTER_KBN == 9 &&
                            sedaiDetailItem.MASTER_KBN != null)
                        {
                            // Rows with MASTER_KBN 9 feed Cmb_BzMst4. No branch here fills the
                            // list for Cmb_BzMst5, which is handled after the loop.
                            bzMst4SedaiList = allSedaiList.Cast<UdtSedaiRet>().Where(
                                allSedaiItem => sedaiDetailItem.SEDAI_NO == allSedaiItem.SEDAI_NO).ToList();

                            //新規作成をドロップダウンリストに追加
                            if (bzMst4SedaiList.Count() == 0)
                            {
                                bzMst4SedaiList.Add(new UdtSedaiRet());
                                bzMst4SedaiList.First().SEDAI_NM = newSedaiNm;
                                Cmb_BzMst4.SelectedValuePath = NEW_SELECTED_VALUE;
                            }
                            else
                            {
                                Cmb_BzMst4.SelectedValuePath = DEFAULT_SELECTED_VALUE;
                            }
                        }
                        // From here on the routing uses named constants: SHEET_INDEX_KAISOHASU_MST
                        // feeds Cmb_IshikiShuyaku, and SHEET_INDEX_KOSU_SHUBETSU_MST feeds
                        // Cmb_KaisoHasu.
                        if (sedaiDetailItem.MASTER_KBN == SHEET_INDEX_KAISOHASU_MST &&
                            sedaiDetailItem.MASTER_KBN != null)
                        {
                            ishikiShuyakuList = allSedaiList.Cast<UdtSedaiRet>().Where(
                                allSedaiItem => sedaiDetailItem.SEDAI_NO == allSedaiItem.SEDAI_NO).ToList();

                            //新規作成をドロップダウンリストに追加
                            if (ishikiShuyakuList.Count() == 0)
                            {
                                ishikiShuyakuList.Add(new UdtSedaiRet());
                                ishikiShuyakuList.First().SEDAI_NM = newSedaiNm;
                                Cmb_IshikiShuyaku.SelectedValuePath = NEW_SELECTED_VALUE;
                            }
                            else
                            {
                                Cmb_IshikiShuyaku.SelectedValuePath = DEFAULT_SELECTED_VALUE;
                            }
                        }
                        if (sedaiDetailItem.MASTER_KBN == SHEET_INDEX_KOSU_SHUBETSU_MST &&
                            sedaiDetailItem.MASTER_KBN != null)
                        {
                            kaisoHasuList = allSedaiList.Cast<UdtSedaiRet>().Where(
                                allSedaiItem => sedaiDetailItem.SEDAI_NO == allSedaiItem.SEDAI_NO).ToList();

                            //新規作成をドロップダウンリストに追加
                            if (kaisoHasuList.Count() == 0)
                            {
                                kaisoHasuList.Add(new UdtSedaiRet());
                                kaisoHasuList.First().SEDAI_NM = newSedaiNm;
                                Cmb_KaisoHasu.SelectedValuePath = NEW_SELECTED_VALUE;
                            }
                            else
                            {
                                Cmb_KaisoHasu.SelectedValuePath = DEFAULT_SELECTED_VALUE;
                            }
                        }
                        // SHEET_INDEX_KAMOKU_MST feeds Cmb_KingakuTaishogai.
                        if (sedaiDetailItem.MASTER_KBN == SHEET_INDEX_KAMOKU_MST &&
                            sedaiDetailItem.MASTER_KBN != null)
                        {
                            kingakuTaishogaiList = allSedaiList.Cast<UdtSedaiRet>().Where(
                                allSedaiItem => sedaiDetailItem.SEDAI_NO == allSedaiItem.SEDAI_NO).ToList();

                            //新規作成をドロップダウンリストに追加
                            if (kingakuTaishogaiList.Count() == 0)
                            {
                                kingakuTaishogaiList.Add(new UdtSedaiRet());
                                kingakuTaishogaiList.First().SEDAI_NM = newSedaiNm;
                                Cmb_KingakuTaishogai.SelectedValuePath = NEW_SELECTED_VALUE;
                            }
                            else
                            {
                                Cmb_KingakuTaishogai.SelectedValuePath = DEFAULT_SELECTED_VALUE;
                            }
                        }
                        // SHEET_INDEX_TANI_MST feeds Cmb_YakanKbn.
                        if (sedaiDetailItem.MASTER_KBN == SHEET_INDEX_TANI_MST &&
                            sedaiDetailItem.MASTER_KBN != null)
                        {
                            yakanKbnList = allSedaiList.Cast<UdtSedaiRet>().Where(
                                allSedaiItem => sedaiDetailItem.SEDAI_NO == allSedaiItem.SEDAI_NO).ToList();

                            //新規作成をドロップダウンリストに追加
                            if (yakanKbnList.Count() == 0)
                            {
                                yakanKbnList.Add(new UdtSedaiRet());
                                yakanKbnList.First().SEDAI_NM = newSedaiNm;
                                Cmb_YakanKbn.SelectedValuePath = NEW_SELECTED_VALUE;
                            }
                            else
                            {
                                Cmb_YakanKbn.SelectedValuePath = DEFAULT_SELECTED_VALUE;
                            }
                        }
                        if (sedaiDetailItem.MASTER_KBN == SHEET_INDEX_TANI_HENKAN_MST &&
                            sedaiDetailItem.MASTER_KBN != null)
                        {
                            // SHEET_INDEX_TANI_HENKAN_MST feeds Cmb_BzMst3, the only business
                            // master list filled through a named constant.
                            bzMst3SedaiList = allSedaiList.Cast<UdtSedaiRet>().Where(
                                allSedaiItem => sedaiDetailItem.SEDAI_NO == allSedaiItem.SEDAI_NO).ToList();

                            //新規作成をドロップダウンリストに追加
                            if (bzMst3SedaiList.Count() == 0)
                            {
                                bzMst3SedaiList.Add(new UdtSedaiRet());
                                bzMst3SedaiList.First().SEDAI_NM = newSedaiNm;
                                Cmb_BzMst3.SelectedValuePath = NEW_SELECTED_VALUE;
                            }
                            else
                            {
                                Cmb_BzMst3.SelectedValuePath = DEFAULT_SELECTED_VALUE;
                            }
                        }
                    }
                }

                // These five combos draw only on allTeiKakeritsuSedaiList. They ignore both the
                // selected management number and the detail rows, so they get the same generations
                // whatever is chosen above.
                if (allTeiKakeritsuSedaiList == null || !allTeiKakeritsuSedaiList.Any())
                {
                    // With no source generations, each of the five combos gets its own placeholder
                    // object, so a change to one item does not show in the other lists.
                    bzMst5SedaiList.Add(new UdtSedaiRet());
                    bzMst5SedaiList.First().SEDAI_NM = newSedaiNm;
                    Cmb_BzMst5.SelectedValuePath = NEW_SELECTED_VALUE;

                    teiKakeritsuSedaiList.Add(new UdtSedaiRet());
                    teiKakeritsuSedaiList.First().SEDAI_NM = newSedaiNm;
                    Cmb_TeiKakeMst.SelectedValuePath = NEW_SELECTED_VALUE;

                    grpMeiTaSedaiList.Add(new UdtSedaiRet());
                    grpMeiTaSedaiList.First().SEDAI_NM = newSedaiNm;
                    Cmb_GrpMeiTa.SelectedValuePath = NEW_SELECTED_VALUE;

                    BukenGaiMstSedaiList.Add(new UdtSedaiRet());
                    BukenGaiMstSedaiList.First().SEDAI_NM = newSedaiNm;
                    Cmb_BukenGaiMst.SelectedValuePath = NEW_SELECTED_VALUE;

                    gentaniMstSedaiList.Add(new UdtSedaiRet());
                    gentaniMstSedaiList.First().SEDAI_NM = newSedaiNm;
                    Cmb_GentaniMst.SelectedValuePath = NEW_SELECTED_VALUE;
                }
                else
                {
                    //最新順に並べ変え
                    bzMst5SedaiList = allTeiKakeritsuSedaiList.OrderByDescending(x => x.SEDAI_NO).ToList();
                    // Each combo gets its own sorted copy, so the five ItemsSource lists are
                    // separate instances with the same order. For example, SEDAI_NO values 1, 3, 2
                    // become 3, 2, 1 in every one.
                    teiKakeritsuSedaiList = allTeiKakeritsuSedaiList.OrderByDescending(x => x.SEDAI_NO).ToList();
                    grpMeiTaSedaiList = allTeiKakeritsuSedaiList.OrderByDescending(x => x.SEDAI_NO).ToList();
                    BukenGaiMstSedaiList = allTeiKakeritsuSedaiList.OrderByDescending(x => x.SEDAI_NO).ToList();
                    gentaniMstSedaiList = allTeiKakeritsuSedaiList.OrderByDescending(x => x.SEDAI_NO).ToList();
                }

                // Binding runs only after the loop and the block above, so every list is final.
                // SelectedIndex 0 picks the first entry, which is the placeholder whenever one was
                // added.
                Cmb_BzMst1.ItemsSource = bzMst1SedaiList;
                Cmb_BzMst1.SelectedIndex = 0;
                Cmb_BzMst2.ItemsSource = bzMst2SedaiList;
                Cmb_BzMst2.SelectedIndex = 0;
                Cmb_BzMst3.ItemsSource = bzMst3SedaiList;
                Cmb_BzMst3.SelectedIndex = 0;
                Cmb_BzMst4.ItemsSource = bzMst4SedaiList;
                Cmb_BzMst4.SelectedIndex = 0;

                Cmb_BzMst5.ItemsSource = bzMst5SedaiList;
                // Selects by SEDAI_NO, matched through the combo's SelectedValuePath, taking the
                // last list entry. After the descending sort that entry has the smallest number,
                // so 3, 2, 1 selects 1. Both branches above leave at least one item, so the null
                // arm is never taken.
                Cmb_BzMst5.SelectedValue = bzMst5SedaiList.Any() ? bzMst5SedaiList.LastOrDefault().SEDAI_NO : null;

                // Uses the same last-entry rule as Cmb_BzMst5, applied to its own copy of the
                // list.
                Cmb_TeiKakeMst.ItemsSource = teiKakeritsuSedaiList;
                Cmb_TeiKakeMst.SelectedValue = teiKakeritsuSedaiList.Any() ? teiKakeritsuSedaiList.LastOrDefault().SEDAI_NO : null;

                Cmb_GrpMeiTa.ItemsSource = grpMeiTaSedaiList;
                Cmb_GrpMeiTa.SelectedValue = grpMeiTaSedaiList.Any() ? grpMeiTaSedaiList.LastOrDefault().SEDAI_NO : null;

                Cmb_BukenGaiMst.ItemsSource = BukenGaiMstSedaiList;
                Cmb_BukenGaiMst.SelectedValue = BukenGaiMstSedaiList.Any() ? BukenGaiMstSedaiList.LastOrDefault().SEDAI_NO : null;

                Cmb_GentaniMst.ItemsSource = gentaniMstSedaiList;
                Cmb_GentaniMst.SelectedValue = gentaniMstSedaiList.Any() ? gentaniMstSedaiList.LastOrDefault().SEDAI_NO : null;

                // The remaining combos fall back to the first entry, as the business master combos
                // above do.
                Cmb_YoSeKakeMst1.ItemsSource = yoSeKakeMst1SedaiList;
                Cmb_YoSeKakeMst1.SelectedIndex = 0;
                // Cmb_YoSeKakeMst2 shares the list instance bound to Cmb_BzMst2. Its
                // SelectedValuePath is never set in this method, even when that list holds only
                // the placeholder.
                Cmb_YoSeKakeMst2.ItemsSource = bzMst2SedaiList;
                Cmb_YoSeKakeMst2.SelectedIndex = 0;
                Cmb_Shu_Ka_Sai_Moku_Mst.ItemsSource = shuKaSaiMokuMstSedaiList;
                Cmb_Shu_Ka_Sai_Moku_Mst.SelectedIndex = 0;
                Cmb_YakanKbn.ItemsSource = yakanKbnList;
                Cmb_YakanKbn.SelectedIndex = 0;
                Cmb_KingakuTaishogai.ItemsSource = kingakuTaishogaiList;
                Cmb_KingakuTaishogai.SelectedIndex = 0;
                Cmb_IshikiShuyaku.ItemsSource = ishikiShuyakuList;
                Cmb_IshikiShuyaku.SelectedIndex = 0;
                Cmb_KaisoHasu.ItemsSource = kaisoHasuList;
                Cmb_KaisoHasu.SelectedIndex = 0;
                Cmb_RomuTnMst.ItemsSource = romuTnList;
                Cmb_RomuTnMst.SelectedIndex = 0;

                // Reached only after every combo above has a new ItemsSource.
                return true;
            }
            // One of the two required lists was null, so every combo keeps its previous items,
            // selection and value path.
            return false;
        }
    }
}
