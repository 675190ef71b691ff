/*
 * Sorts the rows of cp3FileWork into headings and detail rows, then links them into a tree and
 * numbers them for output. Headings, picked by judgeUchiwake, are numbered in list order and given
 * a level; detail rows get their own numbers and a row-type flag. A single ordered pass over
 * cp3FileWork then sets each heading's parent from the previous heading's level and files each
 * detail row under the latest heading. Last, display numbers are assigned per sibling group and
 * per heading's detail rows, and KinUchiKbn is set from whether a heading has details, children,
 * or neither.
 */
#region using
using System;
using System.Linq;
using System.Windows;
using System.IO.Compression;
using System.Windows.Controls;
using IG_CLIENT_CUSTOM;
using Infragistics.Windows.Ribbon;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using System.Windows.Input;
using K_ESCOMPASS_CLIENT.Model;
using SYMETEC_CLIENT_CUSTOM;
#endregion
namespace K_ESCOMPASS_CLIENT.View {
    #region using
    #endregion

    /// <summary>D040_010_内訳明細取込画面クラス
    /// </summary>
    public partial class D040_010_ExcelImportDetail : KXamRibbonWindow, ID000_FileImporter {

        #region メソッド

        /// <summary>CP3用：内訳、明細属性の設定
        /// </summary>
        private void setUchiwakeMeisaiAttributeCp3() {
            // UchiwakeNo is the 1-based position among headings only, so for rows H,D,H the
            // headings get 1 and 2; parent and detail links below refer to these numbers.
            var uchiwakeList = cp3FileWork.Where(item => judgeUchiwake(item)).ToArray();
            // 内訳は区分なしで
            foreach (var item in uchiwakeList.Select((uchiwake, index) => new { uchiwake, uchiwakeNo = index + 1 })) {
                // 一時内訳番号
                item.uchiwake.UchiwakeNo = item.uchiwakeNo;
                // 階層レベル
                this.setKaisoLevel(item.uchiwake);
                // 内訳明細
                item.uchiwake.UchiwakeMeisai = 0;
                // 種別区分
                item.uchiwake.ShubetsuKbn = 3;
                // 金内訳区分
                item.uchiwake.KinUchiKbn = 3;
                // 文言上
                string meisho = getUchiwakeNm(item.uchiwake);
                if (!string.IsNullOrEmpty(meisho)) {
                    // Both space forms are stripped before the lookup, so a name spaced out for
                    // layout still matches its key in keiLevelDictionary; a match marks a total
                    // row (ZokuseiKbn 3) with that entry's KeiKbn, otherwise ZokuseiKbn is 0.
                    meisho = meisho.Replace(Resource.Display.TXT_SPACE_MULTI, string.Empty).Replace(Resource.Display.TXT_SPACE, string.Empty);
                    if (keiLevelDictionary.Keys.Contains(meisho)) {
                        item.uchiwake.ZokuseiKbn = 3;
                        item.uchiwake.KeiKbn = keiLevelDictionary[meisho];
                    } else {
                        item.uchiwake.ZokuseiKbn = 0;
                    }
                } else {
                    item.uchiwake.ZokuseiKbn = 0;
                }
            }

            var meisaiRowList = cp3FileWork.Where(item => !judgeUchiwake(item)).ToArray();
            // 明細は区分なしで
            foreach (var item in meisaiRowList.Select((meisai, index) => new { meisai, meisaiNo = index + 1 })) {
                // 一時明細番号
                item.meisai.MeisaiNo = item.meisaiNo;
                // 内訳明細
                item.meisai.UchiwakeMeisai = 1;
                // 種別区分
                item.meisai.ShubetsuKbn = 0;
                // 金内訳区分
                item.meisai.KinUchiKbn = 0;
                // 文言上
                string meishoue = item.meisai.MeishoUe;
                // 文言下
                string meishosita = item.meisai.MeishoShita;
                // The upper text decides alone when it is non-empty, even if it misses the
                // dictionary; the lower text is tried only when the upper one is empty.
                if (!string.IsNullOrEmpty(meishoue)) {
                    meishoue = meishoue.Replace(Resource.Display.TXT_SPACE_MULTI, string.Empty).Replace(Resource.Display.TXT_SPACE, string.Empty);
                    if (keiLevelDictionary.Keys.Contains(meishoue)) {
                        item.meisai.ZokuseiKbn = 3;
                        item.meisai.KeiKbn = keiLevelDictionary[meishoue];
                    } else {
                        item.meisai.ZokuseiKbn = 0;
                    }
                } else if (!string.IsNullOrEmpty(meishosita)) {
                    meishosita = meishosita.Replace(Resource.Display.TXT_SPACE_MULTI, string.Empty).Replace(Resource.Display.TXT_SPACE, string.Empty);
                    if (keiLevelDictionary.Keys.Contains(meishosita)) {
                        item.meisai.ZokuseiKbn = 3;
                        item.meisai.KeiKbn = keiLevelDictionary[meishosita];
                    } else {
                        item.meisai.ZokuseiKbn = 0;
                    }
                } else {
                    item.meisai.ZokuseiKbn = 0;
                }
                // 摘要行フラグ
                if(judgeTekiyoGyo(item.meisai)) {
                    // The flag is only ever set here and never cleared, so a value that is already
                    // true stays true.
                    item.meisai.TekiyoGyoFlg = true;
                }
            }
            // Holds the most recent heading seen in file order; each heading compares its level
            // against it, and each detail row takes its number.
            DObjCp3ExcelFileWork lastUchiwakeRow = null;
            // 内訳番号
            foreach (var item in cp3FileWork) {

                // The first row of cp3FileWork that is a heading seeds lastUchiwakeRow; detail
                // rows before it reach case 1 with lastUchiwakeRow still null and keep their number.
                if (item == uchiwakeList.FirstOrDefault()) {
                    // Because the first heading becomes its own predecessor, it falls into the
                    // equal-level branch and keeps whatever OyaUchiwakeNo it already had.
                    lastUchiwakeRow = item;
                }
                switch (item.UchiwakeMeisai) {
                    case 0:
                        // 内訳アイテムの階層と直前行の階層を比較し、親子化の設定を行う
                        // 子がある場合
                        if (item.KaisoLevel > lastUchiwakeRow.KaisoLevel) {
                            // When a heading is deeper than the previous one, that heading is its
                            // parent. For example, levels 1,2,2 numbered 1,2,3 give heading 2
                            // parent 1 here, and heading 3 parent 1 through the sibling branch.
                            item.OyaUchiwakeNo = lastUchiwakeRow.UchiwakeNo;
                        } else if (item.KaisoLevel == lastUchiwakeRow.KaisoLevel) {
                        // 兄弟関係がある場合
                            item.OyaUchiwakeNo = lastUchiwakeRow.OyaUchiwakeNo;
                        } else if (item.KaisoLevel < lastUchiwakeRow.KaisoLevel) {
                        // 今回出力待ちの内容の階層レベルより最終明細の階層が低い場合
                            // 出力待ちの内容が最上位以外の場合、親を検索し、存在すれば設定する
                            // *********【備考】*********
                            // 親は最上位から検索するため、出力待ちの内容の直前行の親と同じでは無い可能性がある
                            if (item.KaisoLevel != 1) {
                                // For levels 1,2,3,2 numbered 1 to 4, the last level-2 heading
                                // with a parent is heading 2, so heading 4 takes its parent 1. A
                                // heading returning to level 1 gets no parent set.
                                var target = uchiwakeList.Where(uchiwake =>
                                uchiwake.OyaUchiwakeNo != null
                                && uchiwake.KaisoLevel == item.KaisoLevel);

                                // 階層レベルの判定は最上位から行われるので、値の大きいものを取得する
                                var lastRow = target.LastOrDefault();
                                // If no heading at this level has a parent yet, the nearest
                                // earlier heading of a higher level is the parent.
                                item.OyaUchiwakeNo = lastRow?.OyaUchiwakeNo
                                    ?? uchiwakeList.Where(uchiwake => uchiwake.UchiwakeNo < item.UchiwakeNo && uchiwake.KaisoLevel < item.KaisoLevel).LastOrDefault()?.UchiwakeNo;
                            }
                        }

                        // Every heading, whichever branch it took, becomes the reference for the
                        // rows that follow.
                        lastUchiwakeRow = item;
                        break;
                    case 1:
                        if (lastUchiwakeRow != null) {
                            item.UchiwakeNo = lastUchiwakeRow.UchiwakeNo;
                        }
                        break;
                }
            }

            // 明細出力順ナンバリング
            // 内訳番号：必須入力項目
            var uchiwakeNoNotOyaUchiwakeList = uchiwakeList.Where(item => item.OyaUchiwakeNo == null).ToArray();
            // Headings without a parent are numbered from 1 in order. Headings with a parent are
            // grouped by parent number and numbered from 1 within each group. This grouping runs
            // inside the top-level loop, so children are numbered only when at least one top-level
            // heading exists.
            var uchiwakeNoOyaUchiwakeList = uchiwakeList.Where(item => item.OyaUchiwakeNo != null).ToArray();
            foreach (var item in uchiwakeNoNotOyaUchiwakeList.Select((item, index) => new { item, dispNo = index + 1 })) {
                item.item.DispNo = item.dispNo;

                var uchiwakeNoGroup = uchiwakeNoOyaUchiwakeList.ToLookup(x => x.OyaUchiwakeNo);

                foreach (var block in uchiwakeNoGroup) {
                    foreach (var i in block.Select((item, index) => new { item, dispNo = index + 1 })) {
                        i.item.DispNo = i.dispNo;
                    }
                }
            }

            //　明細番号：明細行時は親内訳、摘要行時は子内訳
            var meisaiList = meisaiRowList.Where(item => !item.TekiyoGyoFlg).ToArray().ToLookup(x => x.UchiwakeNo);
            // Annotation rows (TekiyoGyoFlg) are left out, so only ordinary detail rows get a
            // DispNo, counted from 1 under each heading number.
            foreach (var block in meisaiList) {
                foreach (var item in block.Select((item, index) => new { item, dispNo = index + 1 })) {
                    item.item.DispNo = item.dispNo;
                }

                // A heading that owns ordinary detail rows gets ShubetsuKbn 0 and KinUchiKbn 7,
                // replacing the 3 set earlier.
                var meisai = uchiwakeList.Where(item => item.UchiwakeNo == block.Key).FirstOrDefault();
                if (meisai != null) {
                    meisai.ShubetsuKbn = 0;
                    meisai.KinUchiKbn = 7;
                }

            }
            // This collection takes every detail row, annotation rows included, so a heading whose
            // only rows are annotations is not reset below.
            var oyaUchiwakeNoCollection = uchiwakeNoOyaUchiwakeList.Select(item => item.OyaUchiwakeNo).ToArray();
            var meisaiOyaUchiwakeNoCollection = meisaiRowList.Select(item => item.UchiwakeNo).ToArray();
            // Headings that are neither a parent nor the owner of any detail row drop to
            // KinUchiKbn 0. Parent headings without ordinary details keep 3, and headings with
            // ordinary details keep 7.
            foreach (var item in uchiwakeList.Where(item =>
                    !oyaUchiwakeNoCollection.Contains(item.UchiwakeNo)
                    && !meisaiOyaUchiwakeNoCollection.Contains(item.UchiwakeNo))) {
                    item.KinUchiKbn = 0;
            }
        }
        #endregion
    }
}
