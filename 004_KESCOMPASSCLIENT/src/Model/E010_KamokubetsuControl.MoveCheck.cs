/*
 * Moves the spread grid's active cell to the next detail row whose unit price or quantity still
 * needs input. MoveCheck commits any edit in progress, then matches each MeisaiView row, by its
 * position, to the MeisaiData record with the same SEQ_NO and to the grid column named from that
 * record's MOTO_TEI_KBN. The matches become candidate cell positions, and setCellPosition picks
 * the target using the move direction. When it reports no move, an information message for the
 * chosen kind is shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using Microsoft.VisualBasic;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using GC_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 科目別内訳入力 科目別内訳入力画面のコントロールクラススです。
    /// </summary>
    public partial class E010_KamokubetsuControl
    {
        /// <summary>
        /// 次のセルに移動
        /// </summary>
        /// <param name="tankaSuryoKbn"></param>
        public void MoveCheck(E010_MitsumoriCommon.TANKA_SURYO_KBN tankaSuryoKbn, E010_MitsumoriCommon.MOVE_KBN moveKbn)
        {
            // スレッドが子の場合、次の入力項目まで移動
            if (CurrentNode.Children != null)
            {
                // A node that has children stops here, so only a node without children goes on to
                // search its rows.
                return;
            }

            KSpreadGrid Spd = Spread;

            var currentCell = Spd.ActiveCell;

            // A cell still in edit mode is committed, cell first and then row, before the
            // positions are built and the active cell is moved.
            if (currentCell.IsEditing)
            {
                Spd.EditCommands.CommitCellEdit.Execute(null);
                Spd.EditCommands.CommitRowEdit.Execute(null);
            }

            // This stays null if tankaSuryoKbn is neither TANKA nor SURYO, and is passed to
            // setCellPosition as it is.
            IEnumerable<DObjPosition> cellPosisionList = null;

            // 該当列から移動先セルを取得
            switch (tankaSuryoKbn)
            {
                case E010_MitsumoriCommon.TANKA_SURYO_KBN.TANKA:
                    // Unit price targets are rows with a quantity and a unit name but a null or
                    // zero price. The dictionary keeps each view row's index as RowNo. For
                    // example, view row 3 with MEISAI_SU 2, AFTER_TANI_NM set and AFTER_MEISAI_TN
                    // 0 gives RowNo 3 and the Index of its MEISAI_TN column.
                    cellPosisionList = MeisaiView
                        .Select((n, index) => new { index, n })
                        .ToDictionary(n => n.index, n => n.n)
                        .Join(MeisaiData, A => A.Value.Key, B => B.SEQ_NO, (A, B) => new { A, B })
                        .Join(Spd.Columns.ToList(), 
                            a => E010_MitsumoriCommon.MakeColumnName("KAMOKUBETSU", "MEISAI_TN", a.B.MOTO_TEI_KBN), 
                            C => C.Name,
                            (a, C) => new {a, C})
                        .Where(a => 
                            a.a.B.MEISAI_SU != null 
                                && a.a.B.AFTER_TANI_NM != null
                                && (a.a.B.AFTER_MEISAI_TN != null && a.a.B.AFTER_MEISAI_TN == 0 || a.a.B.AFTER_MEISAI_TN == null))
                        .Select(a => new DObjPosition { RowNo = a.a.A.Key, ColumnNo = a.C.Index }).ToList();
                                            
                    break;
                case E010_MitsumoriCommon.TANKA_SURYO_KBN.SURYO:
                    // Quantity targets are rows with a unit name or a nonzero price but a null or
                    // zero quantity. The inner joins drop any row whose key or column name finds
                    // no match.
                    cellPosisionList = MeisaiView
                        .Select((n, index) => new { index, n })
                        .ToDictionary(n => n.index, n => n.n)
                        .Join(MeisaiData,
                        A => A.Value.Key,
                        B => B.SEQ_NO,
                        (A, B) => new { A, B })
                        .Join(Spd.Columns.ToList(),
                            a => E010_MitsumoriCommon.MakeColumnName("KAMOKUBETSU", "MEISAI_SU", a.B.MOTO_TEI_KBN),
                            C => C.Name,
                            (a, C) => new {a, C})
                        .Where(a => 
                            (a.a.B.AFTER_TANI_NM != null || (a.a.B.AFTER_MEISAI_TN != 0 && a.a.B.AFTER_MEISAI_TN != null))
                                && (a.a.B.MEISAI_SU != null && a.a.B.MEISAI_SU == 0 || a.a.B.MEISAI_SU == null))
                        .Select(a => new DObjPosition { RowNo = a.a.A.Key, ColumnNo = a.C.Index }).ToList();

                    break;
            }

            // 次のセルに移動
            if (!setCellPosition(Spd, moveKbn, cellPosisionList))
            {
                // Only TANKA and SURYO show a message when no cell was found, and any other kind
                // returns quietly.
                switch (tankaSuryoKbn)
                {
                    default:
                        return;
                    case E010_MitsumoriCommon.TANKA_SURYO_KBN.TANKA:
                        MessageBox.Show(Win, Message.IE010_020, Resource.Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Information);
                        break;
                    case E010_MitsumoriCommon.TANKA_SURYO_KBN.SURYO:
                        MessageBox.Show(Win, Message.IE010_021, Resource.Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Information);
                        break;
                }
            }
        }
    }
}
