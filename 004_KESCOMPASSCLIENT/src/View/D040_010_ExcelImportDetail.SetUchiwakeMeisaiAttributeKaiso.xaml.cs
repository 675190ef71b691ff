/*
 * Classifies the imported Excel rows held in cp3FileWork as breakdown rows (non-blank Kaiso1) or
 * detail rows, and sets their numbering, hierarchy level, attribute codes and display order in
 * place. Breakdown rows are handled first, so that every detail row can later be linked to the
 * breakdown row that comes before it. Detail rows are then typed as comment, applied or ordinary
 * rows, and applied rows merge their spec and note text into neighbouring rows. Consecutive
 * applied rows are paired, and the second row of each pair is removed from cp3FileWork. A final
 * pass over cp3FileWork sets parent links, display numbers and the amount code of breakdown rows
 * with no children.
 */
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using SYMETEC_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB.DataObject;
using SYMETEC_COMMON_LIB.Utility;
using Microsoft.Win32;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// D040_010_ExcelImportDetail.xaml の相互作用ロジック
    /// </summary>
    public partial class D040_010_ExcelImportDetail : KXamRibbonWindow, ID000_FileImporter
    {
        /// <summary>
        /// Excel行の内訳・明細の属性と階層を設定する
        /// </summary>
        private void setUchiwakeMeisaiAttributeKaiso()
        {
            // 階層情報を取得して行の区分 内訳 or 明細を判断する
            int kaisoNoFirst = 0;
            // indexKaisoLevel holds the first numeric Kaiso1 value as the base level, and
            // kaisoLevelCount only marks that the base has been taken.
            int indexKaisoLevel = 0;
            int kaisoLevelCount = 0;

            // 内訳

            IEnumerable<DObjCp3ExcelFileWork> uchiwakeCollection =
                cp3FileWork.Where(item => !string.IsNullOrWhiteSpace(item.Kaiso1)).ToArray();
            // The Where result was fixed with ToArray, so overwriting Kaiso1 below does not change
            // which rows count as breakdown rows. UchiwakeNo runs 1, 2, 3… in row order.
            foreach (var uchiwake in uchiwakeCollection.Select((uchiwake, index) => new { uchiwake, uchiwakeNo = index + 1 }))
            {
                uchiwake.uchiwake.UchiwakeNo = (long)uchiwake.uchiwakeNo;

                // A non-numeric Kaiso1 leaves KaisoLevel unset and copies no column, but the row
                // is still numbered and gets the default attributes below.
                if (int.TryParse(uchiwake.uchiwake.Kaiso1, out kaisoNoFirst))
                {
                    if (kaisoLevelCount == 0)
                    {
                        indexKaisoLevel = kaisoNoFirst;
                        kaisoLevelCount++;
                    }
                    // Levels are relative to the first numeric row. For example, if the first
                    // value is 2, a row with 2 gets level 1 and a row with 4 gets level 3.
                    uchiwake.uchiwake.KaisoLevel = kaisoNoFirst - indexKaisoLevel + 1;

                    //該当している回層列にセット
                    switch (uchiwake.uchiwake.KaisoLevel)
                    {
                        // At level 1 the numeric Kaiso1 is replaced by the name. A level outside
                        // 1–15, such as 0 or less for a value below the base, writes no column.
                        case 1:
                            uchiwake.uchiwake.Kaiso1 = uchiwake.uchiwake.MeishoShita;
                            break;
                        case 2:
                            uchiwake.uchiwake.Kaiso2 = uchiwake.uchiwake.MeishoShita;
                            break;
                        case 3:
                            uchiwake.uchiwake.Kaiso3 = uchiwake.uchiwake.MeishoShita;
                            break;
                        case 4:
                            uchiwake.uchiwake.Kaiso4 = uchiwake.uchiwake.MeishoShita;
                            break;
                        case 5:
                            uchiwake.uchiwake.Kaiso5 = uchiwake.uchiwake.MeishoShita;
                            break;
                        case 6:
                            uchiwake.uchiwake.Kaiso6 = uchiwake.uchiwake.MeishoShita;
                            break;
                        case 7:
                            uchiwake.uchiwake.Kaiso7 = uchiwake.uchiwake.MeishoShita;
                            break;
                        case 8:
                            uchiwake.uchiwake.Kaiso8 = uchiwake.uchiwake.MeishoShita;
                            break;
                        case 9:
                            uchiwake.uchiwake.Kaiso9 = uchiwake.uchiwake.MeishoShita;
                            break;
                        case 10:
                            uchiwake.uchiwake.Kaiso10 = uchiwake.uchiwake.MeishoShita;
                            break;
                        case 11:
                            uchiwake.uchiwake.Kaiso11 = uchiwake.uchiwake.MeishoShita;
                            break;
                        case 12:
                            uchiwake.uchiwake.Kaiso12 = uchiwake.uchiwake.MeishoShita;
                            break;
                        case 13:
                            uchiwake.uchiwake.Kaiso13 = uchiwake.uchiwake.MeishoShita;
                            break;
                        case 14:
                            uchiwake.uchiwake.Kaiso14 = uchiwake.uchiwake.MeishoShita;
                            break;
                        case 15:
                            uchiwake.uchiwake.Kaiso15 = uchiwake.uchiwake.MeishoShita;
                            break;
                    }
                }

                // 内訳、明細の共通行属性の初期値を設定する（優先度：最低）
                uchiwake.uchiwake.UchiwakeMeisai = 0; //条件区分 = 0 (内訳)
                // These are defaults for breakdown rows. The display-order passes at the end
                // change KinUchiKbn to 7, and ShubetsuKbn to 0, depending on the row's children.
                uchiwake.uchiwake.ShubetsuKbn = 3; //数量項目 = 3
                uchiwake.uchiwake.KinUchiKbn = 3; //金額項目 = 3

                //経区分処理
                string meisho = uchiwake.uchiwake.MeishoShita;
                if (!String.IsNullOrEmpty(meisho))
                {
                    // IGクライアント側でインポートの事前チェックした時点で
                    // 項目名（下）の値から、全角空白と半角空白が削除されるだけで
                    // 値の更新は行われないため、keiLevelDictionaryと同じ編集を行う。
                    meisho = meisho.Replace(Display.TXT_SPACE_MULTI, String.Empty)
                                    .Replace(Display.TXT_SPACE, String.Empty);

                    // A name that is not a dictionary key gets attribute 0. An empty name skips
                    // the lookup and also gets 0.
                    if (keiLevelDictionary.Keys.Contains(meisho))
                    {
                        // 項目名（下）が「経」のいずれかと一致する場合は
                        //「15 経費」「14 共通仮設」「04 経」のいずれかをセットする
                        uchiwake.uchiwake.ZokuseiKbn = 3; //属性区分 3(経)
                        uchiwake.uchiwake.KeiKbn = keiLevelDictionary[meisho];
                    }
                    else
                    {
                        uchiwake.uchiwake.ZokuseiKbn = 0;
                    }
                }
                else
                {
                    uchiwake.uchiwake.ZokuseiKbn = 0;
                }
            }

            // 明細

            bool setKikakuKanma = false;

            // tekiyoGyo records that the last detail row(s) were applied rows, so the next
            // ordinary row tidies the notes appended to currentMeisai.
            bool tekiyoGyo = false;
            string bikoShita = string.Empty;

            // 適用行の規格を引き継ぐ行
            DObjCp3ExcelFileWork chumokuMeisai = new DObjCp3ExcelFileWork();

            // 適用項目設定のために一時的な変数
            DObjCp3ExcelFileWork currentMeisai = null;

            // This array is fixed before the loop, so rows removed from cp3FileWork inside the
            // loop are still visited and still appear in meisaiCollection later.
            var meisaiCollection =
                cp3FileWork.Where(item => string.IsNullOrWhiteSpace(item.Kaiso1)).ToArray();
            foreach (var meisai in meisaiCollection.Select((meisai, index) => new { meisai, meisaiNo = index + 1 }))
            {
                // MeisaiNo counts every detail row, applied rows included, from 1.
                meisai.meisai.MeisaiNo = (long)meisai.meisaiNo;
                meisai.meisai.UchiwakeMeisai = 1;     //条件区分にあらかじめ明細はセットしておく
                meisai.meisai.ShubetsuKbn = 0; //数量項目 = 0 (空文字)
                meisai.meisai.KinUchiKbn = 0; //金額項目 = 0 (空文字)

                //経区分処理
                var meisho = meisai.meisai.MeishoShita;
                if (!String.IsNullOrEmpty(meisho))
                {
                    // IGクライアント側でインポートの事前チェックした時点で
                    // 項目名（下）の値から、全角空白と半角空白が削除されるだけで
                    // 値の更新は行われないため、keiLevelDictionaryと同じ編集を行う。
                    meisho = meisho.Replace(Display.TXT_SPACE_MULTI, String.Empty)
                                    .Replace(Display.TXT_SPACE, String.Empty);
                    // A named row with no quantity, unit or price becomes a comment row only when
                    // the comment-row checkbox is ticked. Otherwise it goes on to the dictionary
                    // lookup.
                    if (meisai.meisai.Suryo == null && String.IsNullOrEmpty(meisai.meisai.Tani) && meisai.meisai.Tanka == null && commentGyouSettei.IsChecked == true)
                    {
                        //コメント行設定：説明書き設定にチェックがあり
                        //数量、単位、単価が未入力の場合は経行としない
                        //属性をコメント行に設定
                        meisai.meisai.ZokuseiKbn = 1; //属性区分 1(コメント)

                        //設定する列の初期化
                        meisai.meisai.ShubetsuKbn = 0; //数量項目 = 0 (空文字)
                        meisai.meisai.KinUchiKbn = 0; //金額項目 = 0 (空文字)
                        meisai.meisai.Kingaku = null;  //金額
                    }
                    else
                    {
                        if (keiLevelDictionary.Keys.Contains(meisho))
                        {
                            // 項目名（下）が「経」のいずれかと一致する場合は
                            //「15 経費」「14 共通仮設」「04 経」いずれかをセットする
                            meisai.meisai.ZokuseiKbn = 3; //属性区分 3(経)
                            meisai.meisai.KeiKbn = keiLevelDictionary[meisho];
                        }
                        else
                        {
                            meisai.meisai.ZokuseiKbn = 0;
                        }
                    }
                }
                else
                {
                    // Without a name, a row with no quantity, unit or price is always a comment
                    // row, whatever the checkbox says.
                    if (meisai.meisai.Suryo == null && String.IsNullOrEmpty(meisai.meisai.Tani) && meisai.meisai.Tanka == null)
                    {
                        //属性をコメント行に設定
                        meisai.meisai.ZokuseiKbn = 1; //属性区分 1(コメント)

                        //設定する列の初期化
                        meisai.meisai.ShubetsuKbn = 0; //数量項目 = 0 (空文字)
                        meisai.meisai.KinUchiKbn = 0; //金額項目 = 0 (空文字)
                    }
                    else
                    {
                        meisai.meisai.ZokuseiKbn = 0;
                    }
                }

                // 適用項目設定
                if (string.IsNullOrEmpty(meisai.meisai.Bui) &&
                    string.IsNullOrEmpty(meisai.meisai.MeishoUe) &&
                    string.IsNullOrEmpty(meisai.meisai.MeishoShita) &&
                    meisai.meisai.Suryo == null &&
                    string.IsNullOrEmpty(meisai.meisai.Tani) &&
                    meisai.meisai.Tanka == null)
                {
                    // A row counts as applied when location, both names, quantity, unit and price
                    // are all empty. Such a row is excluded from detail numbering later.
                    meisai.meisai.TekiyoGyoFlg = true;
                    tekiyoGyo = true;

                    // Applied rows are handled in pairs. The first row of a run moves its lower
                    // spec to the upper spec and becomes chumokuMeisai. The second row gives its
                    // lower spec to that row and is removed. A third row starts a new pair.
                    if (!setKikakuKanma)
                    {
                        meisai.meisai.KikakuUe = meisai.meisai.KikakuShita;
                        meisai.meisai.KikakuShita = null;

                        chumokuMeisai = meisai.meisai;
                    }
                    else
                    {
                        // This matches rows with IndexOf, so the spec is copied only if
                        // chumokuMeisai is still in cp3FileWork. Its initial placeholder object is
                        // not in the list.
                        int indexChumokuMeisai = cp3FileWork.IndexOf(chumokuMeisai);
                        if (indexChumokuMeisai >= 0)
                        {
                            cp3FileWork.ElementAt(indexChumokuMeisai).KikakuShita = meisai.meisai.KikakuShita;
                        }

                        // 2行目の適用行は削除する
                        cp3FileWork.Remove(meisai.meisai);
                    }

                    // 適用行は一行20文字の制限支払い
                    // 一行目だけ入力すればよい
                    if (!string.IsNullOrEmpty(meisai.meisai.BikoShita))
                    {
                        // Only the first 20-character piece of the applied row's note is carried
                        // over.
                        var bikoList = CommonUtility.SplitString(meisai.meisai.BikoShita, 20);
                        bikoShita = bikoList[0];
                    }
                    else
                    {
                        bikoShita = string.Empty;
                    }

                    // The note goes to the last ordinary detail row before the run. Before any
                    // such row, currentMeisai is null, no row matches and the note is dropped.
                    int indexChumokuMeisai2 = cp3FileWork.IndexOf(currentMeisai);
                    if (indexChumokuMeisai2 >= 0)
                    {
                        cp3FileWork.ElementAt(indexChumokuMeisai2).BikoShita =
                            (cp3FileWork.ElementAt(indexChumokuMeisai2).BikoShita ?? "") +
                            System.Environment.NewLine +
                            bikoShita;
                    }

                    // The toggle is only reset by an ordinary row, so applied rows pair up across
                    // the whole run.
                    setKikakuKanma = !setKikakuKanma;
                    meisai.meisai.BikoShita = null;
                    tekiyoGyo = true;
                    // The continue skips the assignment of currentMeisai, so every applied row in
                    // a run appends to the same ordinary row.
                    continue;
                }

                // 備考が差し込まれていた場合に
                // 最後の備考のみが載ってしまっているため
                // 差し込んだ備考を先頭にまでってくる
                if (tekiyoGyo)
                {
                    // This runs once, on the first ordinary row after a run of applied rows, to
                    // tidy the notes that the run appended.
                    int indexMeisai = cp3FileWork.IndexOf(currentMeisai);
                    if (indexMeisai >= 0)
                    {
                        var bikoTarget = cp3FileWork.ElementAt(indexMeisai).BikoShita;
                        var bikoLast = bikoTarget.TrimEnd();
                        // Trailing line breaks and spaces are trimmed first. For example, "A" with
                        // an empty piece appended becomes "A\r\n", which trims to "A" (one
                        // segment) and is stored as "A". Text still spanning several lines gets a
                        // leading line break.
                        var bikoSplitCount = (bikoLast.Split('\n')).Length;
                        if (!string.IsNullOrEmpty(bikoLast) && bikoSplitCount > 1)
                        {
                            cp3FileWork.ElementAt(indexMeisai).BikoShita = System.Environment.NewLine + bikoLast;
                        }
                        else
                        {
                            cp3FileWork.ElementAt(indexMeisai).BikoShita = bikoLast;
                        }
                    }
                }
                // From here on, applied rows attach their notes to this row.
                currentMeisai = meisai.meisai;

                setKikakuKanma = false;
                tekiyoGyo = false;
            }

            // 親子関係を設定する
            DObjCp3ExcelFileWork firstUchiwake = null;
            // This pass walks cp3FileWork without the removed applied rows. firstUchiwake holds
            // the most recent breakdown row seen, not the first one.
            foreach (var uchiwake in cp3FileWork)
            {
                // firstUchiwake is only assigned once the loop reaches the first breakdown row; a
                // detail row that precedes every breakdown row reaches case 1 with firstUchiwake
                // still null. If every row is a detail row, no row matches the first breakdown.
                if (uchiwake == uchiwakeCollection.FirstOrDefault())
                {
                    firstUchiwake = uchiwake;
                }

                switch (uchiwake.UchiwakeMeisai)
                {
                    // When the first breakdown row is reached it is compared with itself and keeps
                    // its own parent. A shallower row at level 1 gets no parent, which makes it a
                    // top-level row. Null levels only match in the equality branch.
                    case 0: // 内訳行
                        // 前の行より階層が深い
                        if (uchiwake.KaisoLevel > firstUchiwake.KaisoLevel &&
                            uchiwake.KaisoLevel != null && firstUchiwake.KaisoLevel != null)
                        {
                            // 子の親は前の行にする
                            uchiwake.OyaUchiwakeNo = firstUchiwake.UchiwakeNo;
                        }
                        // 前の行と階層が同じ
                        else if (uchiwake.KaisoLevel == firstUchiwake.KaisoLevel)
                        {
                            // 一つ前の親と同じ
                            uchiwake.OyaUchiwakeNo = firstUchiwake.OyaUchiwakeNo;
                        }
                        // 前の行より階層が浅い
                        else if (uchiwake.KaisoLevel < firstUchiwake.KaisoLevel &&
                                 uchiwake.KaisoLevel != null && firstUchiwake.KaisoLevel != null)
                        {
                            // 同じ階層の直近の行と同じ親
                            if (uchiwake.KaisoLevel != 1)
                            {
                                // Only rows already given a parent count; if no earlier row at
                                // this level has one, the nearest earlier row of a higher level
                                // is the parent.
                                var sameLevelRows = uchiwakeCollection.Where(uchiwake2 => uchiwake2.OyaUchiwakeNo != null && uchiwake2.KaisoLevel == uchiwake.KaisoLevel);
                                uchiwake.OyaUchiwakeNo = sameLevelRows.LastOrDefault()?.OyaUchiwakeNo
                                    ?? uchiwakeCollection.Where(uchiwake2 => uchiwake2.UchiwakeNo < uchiwake.UchiwakeNo && uchiwake2.KaisoLevel < uchiwake.KaisoLevel).LastOrDefault()?.UchiwakeNo;
                            }
                        }
                        // Every breakdown row becomes the comparison row for the next breakdown
                        // row.
                        firstUchiwake = uchiwake;
                        break;

                    // The detail row's UchiwakeNo is overwritten with the number of the nearest
                    // preceding breakdown row. This is what groups detail rows in the passes
                    // below.
                    case 1: // 明細行
                        // 明細　の　連番（uchiwke_noに　明細前にあった内歴のNoを入れる）
                        uchiwake.UchiwakeNo = firstUchiwake?.UchiwakeNo;
                        break;
                }
            }

            // 表示順を付与する
            var parentRowCollection =
                uchiwakeCollection.Where(item => item.OyaUchiwakeNo == null).ToArray();
            var childRowCollection =
                uchiwakeCollection.Where(item => item.OyaUchiwakeNo != null).ToArray();

            // Top-level breakdown rows (no parent) are numbered 1, 2, … in row order.
            foreach (var parentRow in parentRowCollection.Select((item, index) => new { item, dispNo = index + 1 }))
            {
                parentRow.item.DispNo = parentRow.dispNo;

                // Children are numbered 1, 2, … within each parent group, in row order. The
                // numbering depends only on the group, not on parentRow.
                var parentUchiwakeNoLookup = childRowCollection.ToLookup(x => x.OyaUchiwakeNo);

                foreach (var childRow in parentUchiwakeNoLookup)
                {
                    foreach (var child in childRow.Select((item, index) => new { item, dispNo = index + 1 }))
                    {
                        child.item.DispNo = child.dispNo;
                    }
                }
            }

            // Applied rows are left out, so only ordinary detail rows are numbered 1, 2, … under
            // each breakdown number.
            DObjCp3ExcelFileWork[] meisaiDetailCollection = meisaiCollection.Where(item => !item.TekiyoGyoFlg).ToArray();
            var meisaiLookup = meisaiDetailCollection.ToLookup(x => x.UchiwakeNo);
            foreach (var meisai in meisaiLookup)
            {
                foreach (var item in meisai.Select((item, index) => new { item, dispNo = index + 1 }))
                {
                    item.item.DispNo = item.dispNo;
                }

                // Detail rows that come before any breakdown have a null key, which matches no
                // breakdown row. Their group is numbered but sets no codes.
                var meisaiT =
                    uchiwakeCollection.Where(item => item.UchiwakeNo == meisai.Key)
                                .FirstOrDefault();
                if (meisaiT != null)
                {
                    // A breakdown row with ordinary detail rows under it gets quantity code 0 and
                    // amount code 7.
                    meisaiT.ShubetsuKbn = 0;
                    meisaiT.KinUchiKbn = 7;
                }
            }

            // This collects the numbers that appear as a parent of some breakdown row.
            IEnumerable<Nullable<long>> oyaUchiwakeNoCollection = childRowCollection.Select(item => item.OyaUchiwakeNo).ToArray();
            // This is built from all detail rows, applied rows included, unlike the lookup above.
            IEnumerable<Nullable<long>> meisaiOyaUchiwakeNoCollection = meisaiCollection.Select(item => item.UchiwakeNo).ToArray();
            // The filter keeps breakdown rows that are no row's parent and that have no detail row
            // under them (leaf rows).
            var noSetCollection =
                uchiwakeCollection.Where(item => !oyaUchiwakeNoCollection.Contains(item.UchiwakeNo)
                                                 && !meisaiOyaUchiwakeNoCollection.Contains(item.UchiwakeNo));

            // Leaf breakdown rows keep quantity code 3 but get amount code 7.
            foreach (var noSetRow in noSetCollection)
            {
                noSetRow.KinUchiKbn = 7;
            }
        }
    }
}
