/*
 * Moves the cursor on the spread toward unit-price cells that still need input, in the direction
 * given by moveKbn. For a node with children, the candidate positions come from
 * getShukeiKingakuPositionList. Otherwise, displayed rows are numbered by display index and joined
 * to MeisaiData by SEQ_NO. Each row is matched to the spread column whose name MakeColumnName
 * builds from its MOTO_TEI_KBN. A row is kept when AFTER_MEISAI_TN is null or 0, sorted by row and
 * then column, and the result goes to setCellPosition.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GrapeCity.Windows.SpreadGrid;
using GC_CLIENT_CUSTOM;
using BRATEFEN;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT.View;
using Infragistics.Windows.Controls;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using Microsoft.VisualBasic;
using K_COLLECTION_COMMON_LIB;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 工事科目コントロールモデル
    /// </summary>
    public partial class E010_KamokubetsuControl
    {
        /// <summary>未入力の単価セルへ移動する</summary>
        /// <param name="moveKbn">移動区分</param>
        private void moveNonInputTanka(E010_MitsumoriCommon.MOVE_KBN moveKbn)
        {
            // スプレッドを取得
            KSpreadGrid spread = this.Spread;
            // 単価列のパターン
            string colTanka = "KAMOKUBETSU__MEISAI_TN__";
            // 移動セルリストを作成
            IEnumerable<DObjPosition> list = null;
            // A node with children is a summary node, so it is handled apart from the detail
            // unit-price cells; only a node whose Children is null goes through the MeisaiView
            // filtering below.
            if (CurrentNode.Children != null)
            {
                list = getShukeiKingakuPositionList();
            }
            else
            {
                // MoveAllTankaCell is nullable, and null is handled the same as false, so it
                // selects the narrower filter that also requires a unit name.
                var isRecalcTanka = Win.ActivePanel.ViewModel.MoveAllTankaCell;
                // Example: a row with AFTER_MEISAI_TN = 0 and an empty AFTER_TANI_NM is a target
                // only in this branch; with a non-empty unit name it is a target in both branches.
                if (isRecalcTanka != null && (bool)isRecalcTanka)
                {
                    // 単価未入力のセルを移動対象
                    list = MeisaiView
                    .Select((n, index) => new { index, n })
                    .ToDictionary(n => n.index, n => n.n).Select(A => new { A.Key, A.Value })
                    .Join(MeisaiData, A => new { SEQ_NO = A.Value.Key }, B => new { B.SEQ_NO }, (A, B) => new { A, B })
                    .Join(spread.Columns, btbx => E010_MitsumoriCommon.MakeColumnName("KAMOKUBETSU", "MEISAI_TN", btbx.B.MOTO_TEI_KBN), C => C.Name, (btbx, C) => new { btbx, C })
                    .Where(btbx => (!btbx.btbx.B.AFTER_MEISAI_TN.HasValue || btbx.btbx.B.AFTER_MEISAI_TN == 0) && btbx.C.Name.StartsWith(colTanka))
                    .OrderBy(btbx => btbx.btbx.A.Key)
                    .ThenBy(btbx => btbx.C.Index)
                    .Select(btbx => new DObjPosition { RowNo = btbx.btbx.A.Key, ColumnNo = btbx.C.Index })
                    .ToList();
                }
                else
                {
                    // 単位があり単価未入力のセルを移動対象
                    list = MeisaiView
                    .Select((n, index) => new { index, n })
                    .ToDictionary(n => n.index, n => n.n).Select(A => new { A.Key, A.Value })
                    .Join(MeisaiData, A => new { SEQ_NO = A.Value.Key }, B => new { B.SEQ_NO }, (A, B) => new { A, B })
                    .Join(spread.Columns, btby => E010_MitsumoriCommon.MakeColumnName("KAMOKUBETSU", "MEISAI_TN", btby.B.MOTO_TEI_KBN), C => C.Name, (btby, C) => new { btby, C })
                    .Where(btby => btby.btby.B.AFTER_TANI_NM != null && btby.btby.B.AFTER_TANI_NM != string.Empty)
                    .Where(btby => !btby.btby.B.AFTER_MEISAI_TN.HasValue || btby.btby.B.AFTER_MEISAI_TN == 0)
                    .Where(btby => btby.C.Name.StartsWith(colTanka))
                    .OrderBy(btby => btby.btby.A.Key)
                    .ThenBy(btby => btby.C.Index)
                    .Select(btby => new DObjPosition { RowNo = btby.btby.A.Key, ColumnNo = btby.C.Index })
                    .ToList();
                }
            }
            // The list is passed here even when no cell matched.
            setCellPosition(spread, moveKbn, list);
        }

    }

}
