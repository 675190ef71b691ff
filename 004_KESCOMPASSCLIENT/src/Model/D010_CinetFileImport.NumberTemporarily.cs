/*
 * Assigns provisional numbers to the CINET work rows in cinetWork1 or cinetWork2, using the one
 * that torikomiSetei.VERSION selects. Breakdown rows (Uchiwake_Meisai 0) get a running
 * Kari_Uchiwake_No, their parent's number in Kari_Oya_Uchiwake_No, and a Disp_No that restarts at
 * 1 within each group. Detail rows (Uchiwake_Meisai 1) then get a running Kari_Meisai_No and the
 * Kari_Uchiwake_No of the row they attach to. A row counts as a child when it has a deeper Kaiso
 * and equalsKaiso pairs it with the parent. A last pass sets Kin_Uchi_Kbn to 0 on breakdown rows
 * that are neither a parent nor the owner of any detail row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows;

using GrapeCity.Windows.SpreadGrid;

using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;


/// <summary>
/// CINET請求ファイルの取込み処理を定義します。
/// </summary>
namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// CINET請求ファイルの取込みクラスです。
    /// </summary>
    public partial class D010_CinetFileImport : ID000_FileImporter
    {
        private void numberTemporarily()
        {
            // no is the display counter and is reset for each group below, so Disp_No is a
            // position within a group, while uchiwakeNumber keeps counting across groups.
            int no = 0;
            int uchiwakeNumber;
            #region "1.請求ファイルの取込順を論理名１に付与する"
            if ((torikomiSetei.VERSION == 1)) {
                uchiwakeNumber = 0;
                // Only breakdown rows are taken; ordering by code length first puts "9" before
                // "10", which plain string ordering would not do.
                IEnumerable<DObjCinetFileWorkV1> sortedData = (from item in cinetWork1 where (item.Uchiwake_Meisai == 0) orderby item.CIN_1200_MEISAI_CD.Length, item.CIN_1200_MEISAI_CD select item).ToArray();
            
                // Top-level rows are numbered first, so two Kaiso 1 rows get Kari_Uchiwake_No 1
                // and 2, with Disp_No 1 and 2.
                DObjCinetFileWorkV1[] kaisoItems = (from item in sortedData where (item.Kaiso == 1) select item).ToArray();
                foreach (DObjCinetFileWorkV1 kaisoItem in kaisoItems) {
                    // 仮内訳№
                    uchiwakeNumber += 1;
                    kaisoItem.Kari_Uchiwake_No = uchiwakeNumber;
                    no += 1;
                    kaisoItem.Disp_No = no;
                }
                DObjCinetFileWorkV1[] kaisoNotItems = (from item in sortedData where (item.Kaiso != 1) select item).ToArray();
                // Rows with Tsuika_Gyo_Flg set are never tried as parents in this pass. The list
                // is taken before any rows are appended to sortedData, so converted detail rows
                // are not tried as parents either.
                DObjCinetFileWorkV1[] kaisoNotAdditionItems = (from item in sortedData where (item.Tsuika_Gyo_Flg == false) select item).ToArray();
                // This query is deferred, so each later enumeration re-reads Uchiwake_Meisai. Rows
                // switched to 0 below drop out of it for the attribute-code pass, the detail
                // numbering and the Kin_Uchi_Kbn check.
                IEnumerable<DObjCinetFileWorkV1> uchiwakeMeisaiItems = (from item in cinetWork1 where (item.Uchiwake_Meisai == 1) select item);
                foreach (DObjCinetFileWorkV1 uchiwake in kaisoNotAdditionItems) {
                    // Candidate children are rows deeper than the current row that equalsKaiso
                    // pairs with it. Kaiso 1 rows from sortedData are never children here.
                    IEnumerable<DObjCinetFileWorkV1> parent = kaisoNotItems.Where(item => item.Kaiso > uchiwake.Kaiso && equalsKaiso(item, uchiwake));
                    if (parent.Any()) {
                        // Detail rows under the same parent whose CIN_1288_MEISAI_ZOKUSEI_CD is
                        // "5" become breakdown rows when Uchiwake_Meisai is set to 0. They are
                        // then numbered together with the children in Gyo_No order.
                        DObjCinetFileWorkV1[] additionItems = uchiwakeMeisaiItems.Where(item => item.Kaiso > uchiwake.Kaiso && equalsKaiso(item, uchiwake) && item.CIN_1288_MEISAI_ZOKUSEI_CD == "5").ToArray();
                        foreach (DObjCinetFileWorkV1 item in additionItems) {
                            item.Uchiwake_Meisai = 0;
                        }
                        parent = parent.Concat(additionItems).OrderBy(item => item.Gyo_No);
                        // sortedData keeps growing as each group's converted rows are appended. The
                        // later queries on sortedData (mitsumoriJokenOyaItems and the Kin_Uchi_Kbn
                        // pass) therefore see these rows as well.
                        sortedData = sortedData.Concat(additionItems);
                    }
    
                    // With two top rows, a first group of three gets Kari_Uchiwake_No 3, 4 and 5,
                    // Disp_No 1, 2 and 3, and its parent's number as Kari_Oya_Uchiwake_No. When
                    // nothing matches, parent is empty and no row changes.
                    no = 0;
                    foreach (DObjCinetFileWorkV1 item in parent) {
                        // 親内訳トコに紐づく仮内訳Noの格納
                        item.Kari_Oya_Uchiwake_No = uchiwake.Kari_Uchiwake_No;
                        // 仮内訳№
                        uchiwakeNumber += 1;
                        item.Kari_Uchiwake_No = uchiwakeNumber;
                        no += 1;
                        item.Disp_No = no;
                    }
                }
                
                // This second pass covers every row whose attribute code is not "0", including the
                // rows appended above. It renumbers matching children from the same counter, so
                // numbers given in the first pass can be overwritten with higher ones.
                DObjCinetFileWorkV1[] mitsumoriJokenOyaItems = (from item in sortedData where (item.CIN_1288_MEISAI_ZOKUSEI_CD != "0")select item).ToArray();
                foreach (DObjCinetFileWorkV1 mitsumoriJokenOya in mitsumoriJokenOyaItems) {
                    IEnumerable<DObjCinetFileWorkV1> children = kaisoNotItems.Where(item => (item.Kaiso > mitsumoriJokenOya.Kaiso && equalsKaiso(item, mitsumoriJokenOya) && item.CIN_1288_MEISAI_ZOKUSEI_CD != "0"));
                    if (children.Any()) {
                        // 内訳表示設定
                        mitsumoriJokenOya.Zokusei_Kbn = 0;
                        // Unlike the first pass, remaining detail rows of any attribute code are
                        // converted here. They are not appended to sortedData, so the Kin_Uchi_Kbn
                        // pass does not consider them.
                        DObjCinetFileWorkV1[] additionItems = uchiwakeMeisaiItems.Where(item => (item.Kaiso > mitsumoriJokenOya.Kaiso && equalsKaiso(item, mitsumoriJokenOya))).ToArray();
                        foreach (DObjCinetFileWorkV1 item in additionItems) {
                            item.Uchiwake_Meisai = 0;
                        }
                        children = children.Concat(additionItems).OrderBy(item => item.Gyo_No);
                    }
                    // When children is empty this loop does nothing, and Zokusei_Kbn keeps its
                    // value.
                    no = 0;
                    foreach (DObjCinetFileWorkV1 item in children) {
                        // 親内訳トコに紐づく仮内訳Noの格納
                        item.Kari_Oya_Uchiwake_No = mitsumoriJokenOya.Kari_Uchiwake_No;
                        // 仮内訳№
                        uchiwakeNumber += 1;
                        item.Kari_Uchiwake_No = uchiwakeNumber;
                        no += 1;
                        item.Disp_No = no;
                    }
                }
    
                no = 0;
                // From here uchiwakeNumber counts Kari_Meisai_No instead and restarts at 1.
                // Top-level detail rows still marked Uchiwake_Meisai 1 are numbered first and have
                // no parent detail.
                DObjCinetFileWorkV1[] kariUchiwakeKaisoItems = (from item in uchiwakeMeisaiItems where (item.Kaiso == 1) select item).ToArray();
                uchiwakeNumber = 0;
                foreach (DObjCinetFileWorkV1 item in kariUchiwakeKaisoItems) {
                    // 仮明細№
                    uchiwakeNumber += 1;
                    item.Kari_Meisai_No = uchiwakeNumber;
                    item.Kari_Oya_Meisai_No = null;
                    no += 1;
                    item.Disp_No = no;
                }
    
                // 配置すべき仮明細トコの取得（仮内訳Ｎｏ持ってる人）
                DObjCinetFileWorkV1[] kariUchiwake = (from item in cinetWork1 where (item.Kari_Uchiwake_No > 0) select item).ToArray();
                // Each row holding a positive Kari_Uchiwake_No, whether an original or a converted
                // breakdown row, collects the detail rows that equalsKaiso pairs with it. No Kaiso
                // depth check is applied, and a null number fails the > 0 test.
                foreach (DObjCinetFileWorkV1 kariUchiwakeItem in kariUchiwake) {
                    DObjCinetFileWorkV1[] dataCollections = uchiwakeMeisaiItems.Where(item => equalsKaiso(item, kariUchiwakeItem)).ToArray();
                    no = 0;
                    foreach (DObjCinetFileWorkV1 item in dataCollections) {
                        // Shubetsu_Kbn is cleared on the owning row only when at least one detail
                        // row matched; First is compared by reference.
                        if ((item == dataCollections.First())) {
                            kariUchiwakeItem.Shubetsu_Kbn = 0;
                        }
                        // Detail rows inherit the owner's Kari_Uchiwake_No and continue the
                        // Kari_Meisai_No counter, so a top-level detail row matched here is given
                        // a new, higher Kari_Meisai_No.
                        item.Kari_Uchiwake_No = kariUchiwakeItem.Kari_Uchiwake_No;
                        // 仮明細№
                        uchiwakeNumber += 1;
                        item.Kari_Meisai_No = uchiwakeNumber;
                        no += 1;
                        item.Disp_No = no;
                    }
                }
    
                // Leaf marking: a breakdown row keeps its Kin_Uchi_Kbn only if its
                // Kari_Uchiwake_No is some row's parent number or is held by a detail row. Both
                // lists exclude null, so a row without a Kari_Uchiwake_No is always set to 0.
                IEnumerable<int?> oyaUchiwakeNoCollection = (from item in sortedData where (item.Kari_Oya_Uchiwake_No != null) select item.Kari_Oya_Uchiwake_No).ToArray();
                IEnumerable<int?> meisaiOyaUchiwakeNoCollection = (from item in uchiwakeMeisaiItems where (item.Kari_Uchiwake_No != null) select item.Kari_Uchiwake_No).ToArray();
                IEnumerable<DObjCinetFileWorkV1> kin_UchiKbn = (from item in sortedData where (!oyaUchiwakeNoCollection.Contains(item.Kari_Uchiwake_No) && !meisaiOyaUchiwakeNoCollection.Contains(item.Kari_Uchiwake_No)) select item);
                foreach (DObjCinetFileWorkV1 item in kin_UchiKbn) {
                    item.Kin_Uchi_Kbn = 0;
                }
            } else if ((torikomiSetei.VERSION == 2)) {
                uchiwakeNumber = 0;
                // Version 2 follows the same scheme but has no Tsuika_Gyo_Flg filter, no
                // detail-row conversion and no attribute-code pass.
                DObjCinetFileWorkV2[] sortedData = (from item in cinetWork2 where (item.Uchiwake_Meisai == 0) orderby item.CIN_1200_MEISAI_CD.Length, item.CIN_1200_MEISAI_CD select item).ToArray();
    
                DObjCinetFileWorkV2[] kaisoItems = (from item in sortedData where (item.Kaiso == 1) select item).ToArray();
                foreach (DObjCinetFileWorkV2 kaisoItem in kaisoItems) {
                    uchiwakeNumber += 1;
                    kaisoItem.Kari_Uchiwake_No = uchiwakeNumber;
                    no += 1;
                    kaisoItem.Disp_No = no;
                }
                
                DObjCinetFileWorkV2[] kaisoNotItems = (from item in sortedData where (item.Kaiso != 1) select item).ToArray();
                // Every breakdown row, Kaiso 1 included, is tried as a parent in sortedData order,
                // and Disp_No restarts for each group.
                foreach (DObjCinetFileWorkV2 uchiwake in sortedData) {
                    IEnumerable<DObjCinetFileWorkV2> parent = kaisoNotItems.Where(item => item.Kaiso > uchiwake.Kaiso && equalsKaiso(item, uchiwake));
                    no = 0;
                    foreach (DObjCinetFileWorkV2 item in parent) {
                        // 親内訳トコに紐づく仮内訳Noの格納
                        item.Kari_Oya_Uchiwake_No = uchiwake.Kari_Uchiwake_No;
                        // 仮内訳№
                        uchiwakeNumber += 1;
                        item.Kari_Uchiwake_No = uchiwakeNumber;
                        no += 1;
                        item.Disp_No = no;
                    }
                }
                
                uchiwakeNumber = 0;
                // Unlike version 1, this is an array snapshot of all detail rows, since no row is
                // converted to a breakdown row in this branch.
                DObjCinetFileWorkV2[] kariUchiwakeKaisoItems = (from item in cinetWork2 where (item.Uchiwake_Meisai == 1) select item).ToArray();
                DObjCinetFileWorkV2[] kaisoOneItems = (from item in kariUchiwakeKaisoItems where (item.Kaiso == 1) select item).ToArray();
    
                no = 0;
                foreach (DObjCinetFileWorkV2 item in kaisoOneItems) {
                    // 仮明細№
                    uchiwakeNumber += 1;
                    item.Kari_Meisai_No = uchiwakeNumber;
                    item.Kari_Oya_Meisai_No = null;
                    no += 1;
                    item.Disp_No = no;
                }
                
                // 配置すべき仮明細トコの取得（仮内訳Ｎｏ持ってる人）
                DObjCinetFileWorkV2[] kariUchiwake = (from item in cinetWork2 where (item.Kari_Uchiwake_No > 0) select item).ToArray();
                // Attachment works as in version 1: Kari_Meisai_No continues from the top-level
                // detail rows, and Shubetsu_Kbn is cleared on any owner with a match.
                foreach (DObjCinetFileWorkV2 kariUchiwakeItem in kariUchiwake) {
                    DObjCinetFileWorkV2[] dataCollections = kariUchiwakeKaisoItems.Where(item => equalsKaiso(item, kariUchiwakeItem)).ToArray();
                    no = 0;
                    foreach (DObjCinetFileWorkV2 item in dataCollections) {
                        if ((item == dataCollections.First())) {
                            kariUchiwakeItem.Shubetsu_Kbn = 0;
                        }
                        item.Kari_Uchiwake_No = kariUchiwakeItem.Kari_Uchiwake_No;
                        // 仮明細№
                        uchiwakeNumber += 1;
                        item.Kari_Meisai_No = uchiwakeNumber;
                        no += 1;
                        item.Disp_No = no;
                    }
                }
    
                // Leaf marking is the same as in version 1, over the breakdown rows in sortedData.
                IEnumerable<int?> oyaUchiwakeNoCollection = (from item in sortedData where (item.Kari_Oya_Uchiwake_No != null) select item.Kari_Oya_Uchiwake_No).ToArray();
                IEnumerable<int?> meisaiOyaUchiwakeNoCollection = (from item in kariUchiwakeKaisoItems where (item.Kari_Uchiwake_No != null) select item.Kari_Uchiwake_No).ToArray();
                IEnumerable<DObjCinetFileWorkV2> kin_UchiKbn = (from item in sortedData where (!oyaUchiwakeNoCollection.Contains(item.Kari_Uchiwake_No) && !meisaiOyaUchiwakeNoCollection.Contains(item.Kari_Uchiwake_No)) select item);
                foreach (DObjCinetFileWorkV2 item in kin_UchiKbn) {
                    item.Kin_Uchi_Kbn = 0;
                }
            }
            #endregion
        }
    }
}
