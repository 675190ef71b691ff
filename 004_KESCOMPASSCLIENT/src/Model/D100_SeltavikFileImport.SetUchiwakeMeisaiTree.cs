/*
 * Post-processes the imported work rows in seltavikFileWorkM in place: it classifies each row's
 * attribute and total kind, numbers the breakdown/detail tree, and fills in missing unit prices.
 * Every method reads and writes that shared collection rather than returning values.
 * setUchiwakeMeisaiTree relies on isChild, which compares the hierarchy properties named in
 * _kaisoPropertyNameCollection. setTankaAtKingakuGyo only touches rows whose ZokuseiKbn is 0, so
 * it depends on setZokuseiKbn having run first; rows still null there are skipped.
 */
using System.Data.SqlClient;
using DObj = K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using System;
using System.Linq;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using Microsoft.VisualBasic.FileIO;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// Seltavikファイル取込みクラス
    /// </summary>
    public partial class D100_SeltavikFileImport : ID000_FileImporter
    {
        /// <summary>
        /// 属性区分を設定する
        /// </summary>
        private void setZokuseiKbn()
        {
            // Comment and blank rows are marked with attribute 1.
            var commentTargets = seltavikFileWorkM.Where(item =>
            item.KomokuType == 1 || item.KomokuType == KOMOKU_TYPE_COMMENT_AND_BLANK).ToArray();
            foreach (var item in commentTargets)
            {
                item.ZokuseiKbn = 1;
            }

            // Summary rows get attribute 3 and a total class. For example, type 14 maps to 4 and
            // 15 to 6, so 5 is never produced. A row matching both filters ends with 3, because
            // this pass runs second.
            var targets = seltavikFileWorkM.Where(item =>
            item.KomokuType >= KOMOKU_TYPE_SHOSHOKEI && item.KomokuType <= KOMOKU_TYPE_SUMMARY_MAX).ToArray();
            foreach (var item in targets)
            {
                item.ZokuseiKbn = 3;
                switch (item.KomokuType)
                {
                    case KOMOKU_TYPE_SHOSHOKEI:
                        item.KeiKbn = 1;
                        break;
                    case 12:
                        item.KeiKbn = 2;
                        break;
                    case 13:
                        item.KeiKbn = 3;
                        break;
                    case 14:
                        item.KeiKbn = 4;
                        break;
                    case 15:
                        item.KeiKbn = 6;
                        break;
                    case 16:
                        item.KeiKbn = 7;
                        break;
                    case 17:
                        item.KeiKbn = 8;
                        break;
                    default:
                        item.KeiKbn = 8;
                        break;
                }
            }

            // 未設定の属性区分は0で初期化する
            var zeroTargets = seltavikFileWorkM.Where(item => !item.ZokuseiKbn.HasValue).ToArray();
            // This runs last, so only rows left null by both passes above become 0, and those are
            // the rows setTankaAtKingakuGyo later prices.
            foreach (var item in zeroTargets)
            {
                item.ZokuseiKbn = 0;
            }
        }

        /// <summary>
        /// 内訳明細のツリー構造を作成する
        /// </summary>
        private void setUchiwakeMeisaiTree()
        {
            // Roots are numbered in collection order. For example, the third root gets DispNo 3
            // and UchiwakeNo 3.
            var rootNodes = seltavikFileWorkM.Where(item => item.KaisoLevel == 0).ToArray();
            // This counter is not reset after the roots, so parents created below continue the
            // same UchiwakeNo sequence.
            long parentNo = 1;

            // ルートノード
            foreach (var iNode in rootNodes.Select((x, index) => new { x, index }))
            {
                iNode.x.DispNo = iNode.index + 1;
                iNode.x.UchiwakeNo = parentNo;
                parentNo++;
                iNode.x.UchiwakeMeisai = 0;
            }

            // 下位階層を持つ行
            var oyaNodes = seltavikFileWorkM.Where(item => item.ShitaKaisoFlg && !item.TekiyoGyoFlg)
                .OrderBy(item => item.KaisoLevel).ToArray();

            // 非ルートノードの処理
            var childNodes = seltavikFileWorkM.Where(item => item.KaisoLevel != 0).ToArray();
            // This counter is shared across all parents, so MeisaiNo is unique over the whole file
            // rather than per parent.
            long childNo = 1;
            // Parents are sorted by level, so a parent's UchiwakeNo is set before deeper rows copy
            // it. A row matched by several ancestors is rewritten by each, and the deepest one is
            // applied last.
            foreach (var oya in oyaNodes)
            {
                // Candidates are deeper rows whose leading hierarchy values, up to the candidate's
                // own level, equal the parent's.
                var children = childNodes.Where(item => item.KaisoLevel > oya.KaisoLevel && isChild(item, oya)).ToArray();

                // If any candidate has its own subtree, the parent becomes a breakdown node and
                // its children get new UchiwakeNo values. Otherwise the children become detail
                // lines under the parent's number.
                if (children.Any(x => x.ShitaKaisoFlg))
                {
                    oya.ShubetsuKbn = 3;
                    oya.KinUchiKbn = 3;
                    int synoMex = 1;
                    foreach (var child in children)
                    {
                        child.UchiwakeMeisai = 0;
                        // Note rows after the first child get no numbers, so numbering skips them.
                        // For children [A, note, B], A is numbered 1 and B is numbered 2.
                        if (!(child.TekiyoGyoFlg && !child.Equals(children.First())))
                        {
                            child.DispNo = synoMex;
                            synoMex++;
                            child.UchiwakeNo = parentNo;
                            parentNo++;
                            child.OyaUchiwakeNo = oya.UchiwakeNo;
                        }
                    }
                }
                else
                {
                    oya.ShubetsuKbn = 0;
                    oya.KinUchiKbn = 7;

                    // DispNo restarts at 1 for each parent, while MeisaiNo keeps counting
                    // globally.
                    int meisaiNo = 1;
                    foreach (var child in children) // 明細行・コメント行・空行
                    {
                        child.UchiwakeMeisai = 1;
                        if (!(child.TekiyoGyoFlg && !child.Equals(children.First())))
                        {
                            child.DispNo = meisaiNo;
                            meisaiNo++;
                            child.MeisaiNo = childNo;
                            childNo++;
                            child.UchiwakeNo = oya.UchiwakeNo;
                            child.ShubetsuKbn = 0;
                            child.KinUchiKbn = 0;
                        }
                    }
                }
            }

            // Rows still marked as breakdown with no kind assigned, such as roots that were never
            // processed as parents, default to kind 3.
            var noChildModeisai = seltavikFileWorkM.Where(item => item.UchiwakeMeisai == 0 &&
                                                                            !item.ShubetsuKbn.HasValue).ToArray();
            foreach (var item in noChildModeisai)
            {
                item.ShubetsuKbn = 3;
                item.KinUchiKbn = 0;
            }
        }

        /// <summary>
        /// ターゲットオブジェクトの上位階層がオヤオブジェクトと一致しているかを判定する
        /// </summary>
        /// <param name="target">ターゲットオブジェクト</param>
        /// <param name="oya">オヤオブジェクト</param>
        /// <returns>判定結果</returns>
        private bool isChild(DObj.DObjSeltavikFileWorkM target, DObj.DObjSeltavikFileWorkM oya)
        {
            // A target at level 0 makes the range empty, so it matches any parent.
            foreach (var i in
                Enumerable.Range(0, (int)target.KaisoLevel))
            {
                // Values are read by reflection and compared as strings, so values with equal text
                // are treated as equal.
                if (target.GetType().GetProperty(this._kaisoPropertyNameCollection[i]).GetValue(target).ToString() !=
                    oya.GetType().GetProperty(this._kaisoPropertyNameCollection[i]).GetValue(oya).ToString())
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 単価と金額の値を算出する(単価があれば数量も)
        /// </summary>
        private void setTankaAtKingakuGyo()
        {
            // Only plain rows that have an amount but no unit price are filled, so existing prices
            // are kept.
            var targetsU = seltavikFileWorkM.Where((item) =>
            item.ZokuseiKbn == 0 &&
            item.KingakuU != null && item.TankaU == null).ToArray();

            foreach (var item in targetsU)
            {
                // A quantity of 0 is replaced with 1 before copying the amount, which avoids
                // dividing by zero. A null quantity leaves the price unset.
                if (item.SuryoU == 1)
                {
                    item.TankaU = (item.KingakuU);
                }
                else if (item.SuryoU == 0)
                {
                    item.SuryoU = 1;
                    item.TankaU = (item.KingakuU);
                }
                else if (item.SuryoU != null)
                {
                    // For example, an amount of 1000 with a quantity of 3 gives 333.33…, which
                    // AdjustNumeric then adjusts according to the row's fraction-handling code.
                    item.TankaU = (hasuKeisan.AdjustNumeric(item.KingakuU / item.SuryoU, item.HasuChoseiCdU));
                }
            }

            // The second price column is filled by the same rules, using its own quantity and
            // fraction-handling code.
            var targetsD = seltavikFileWorkM.Where((item) =>
            item.ZokuseiKbn == 0 &&
            item.KingakuD != null && item.TankaD == null).ToArray();

            foreach (var item in targetsD)
            {
                if (item.SuryoD == 1)
                {
                    item.TankaD = (item.KingakuD);
                }
                else if (item.SuryoD == 0)
                {
                    item.SuryoD = 1;
                    item.TankaD = (item.KingakuD);
                }
                else if (item.SuryoD != null)
                {
                    item.TankaD = (hasuKeisan.AdjustNumeric(item.KingakuD / item.SuryoD, item.HasuChoseiCdD));
                }
            }
        }
    }
}
