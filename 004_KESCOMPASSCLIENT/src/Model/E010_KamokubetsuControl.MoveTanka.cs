/*
 * Builds the list of cells a cursor move can land on and passes it, with the move direction, to
 * setCellPosition. When the current node has children, the positions come from
 * getShukeiKingakuPositionList. Otherwise each detail row is paired with each grid column whose
 * name starts with the unit-price prefix.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GrapeCity.Windows.SpreadGrid;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using GC_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class E010_KamokubetsuControl
    {
        private void moveTanka(E010_MitsumoriCommon.MOVE_KBN moveKbn)
        {
            #region 変数

            IEnumerable<DObjPosition> setPositions = null;

            #endregion

            try
            {
                #region カーソル移動

                if (this.CurrentNode.Children != null)
                {
                    //小計金額行を設定
                    setPositions = getShukeiKingakuPositionList();
                }
                else
                {
                    //単価のカラム名
                    string colTanka = "KAMOKUBETSU__MEISAI_TN__";

                    // The key is each row's position in MeisaiView, and only that key is used
                    // below.
                    Dictionary<int, VmKamokubetsuMeisaiView> viewDic = this.MeisaiView.Select((n, index) => new { index, n }).ToDictionary(n => n.index, n => n.n);

                    // Cross join ordered by row, then column index. For example, 2 rows and 3
                    // matching columns give 6 positions: all of row 0 first, then row 1.
                    setPositions = viewDic.SelectMany(A => this.Spread.Columns, (A, B) => new { A, B })
                                    .Where(a => a.B.Name.StartsWith(colTanka))
                                    .OrderBy(a => a.A.Key)
                                    .ThenBy(a => a.B.Index)
                                    .Select(a => new DObjPosition() { RowNo = a.A.Key, ColumnNo = a.B.Index })
                                    .ToList();
                }

                setCellPosition(this.Spread, moveKbn, setPositions);

                #endregion
            }
            catch (Exception)
            {
                // Rethrows unchanged, keeping the original stack trace.
                throw;
            }
        
        }
    }
}
