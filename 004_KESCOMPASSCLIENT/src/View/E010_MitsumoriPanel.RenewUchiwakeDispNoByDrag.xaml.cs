/*
 * Renumbers the display order of breakdown rows after a drag in the spread grid. It takes the
 * breakdown items that carry the main row's branch number and whose row type is not "T", and gives
 * each one a key; the rule for the key depends on the view type. Each key is matched against the
 * text of the grid's first row-header cell. The matched items are then put in grid row order, and
 * their DISP_NO is set to 1, 2, 3 and so on, so the stored order follows what the grid now shows.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel.DataAnnotations;
using System.Collections.ObjectModel;
using Infragistics.Windows.Controls;
using System.Windows.Input;

using GrapeCity.Windows.SpreadGrid;





using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.View;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 見積入力パネル
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        #region パブリックプロパティ

        #endregion

        #region プライベートメソッド

        /// <summary>
        /// 見積/副見積/代価以外で内訳行順番を振り分け
        /// </summary>
        private void renewUchiwakeDispNoByDrag()
        {

            //本行の見積行branch番号
            var edaban = DataControl.GetMainRowEdaban();
            // Filled with pairs of header number and breakdown item by view types 0 to 3; any
            // other view type leaves it null.
            IEnumerable<KeyValuePair<int, VmUchiwakeView>> rowView = null;

            switch (ViewModel.ViewType)
            {
                //明細単価
                case 0:

                    //内訳リスト(上書用-Dictonary型)
                    var sendView
                        = UchiwakeView.Select((n, index) => new { index, n }).ToDictionary(n => n.index, n => n.n);

                    //条件(明細行)していして出力リストを作る
                    rowView = sendView.Where(A => A.Value.KanriRowType != "T"
                                         && A.Value.KanriRowEdaban == edaban)
                                  .OrderBy(A => A.Key).Select(A => new KeyValuePair<int, VmUchiwakeView>(A.Key + 1, A.Value)).ToList();
                    // For type 0 the key is the item's position in the whole list plus one, so
                    // items at positions 0 and 3 get keys 1 and 4.
                    break;

                //明細
                case 1:
                    //内訳リスト(上書用-Dictonary型)
                    var updateUchiwake
                        = UchiwakeView.Select((n, index) => new { index, n }).ToDictionary(n => n.index, n => n.n);

                    // Type 1 filters first and then numbers the remaining items in a row, so the
                    // same items at positions 0 and 3 get keys 1 and 2.
                    var uchiwakeView = updateUchiwake.Where(A => A.Value.KanriRowType != "T"
                                         && A.Value.KanriRowEdaban == edaban)
                                  .OrderBy(A => A.Key).Select(A => A.Value).ToList();

                    //条件(明細行)していして出力リストを作る
                    rowView = (from n in uchiwakeView.Select((n, index) => new { index, n }).ToDictionary(n => n.index + 1, n => n.n)
                    select new KeyValuePair<int, VmUchiwakeView>(n.Key, n.Value));
                    break;
                //代価
                case 2:
                // Types 2 and 3 use integer division to halve the position before adding one, so
                // two list entries share one header number: positions 4 and 5 both give key 3.
                case 3:
                    //内訳リスト(上書用-Dictonary型)
                    var sendViewD
                        = UchiwakeView.Select((n, index) => new { index, n }).ToDictionary(n => n.index, n => n.n);

                    //条件(明細行)していして出力リストを作る
                    rowView = sendViewD.Where(A => A.Value.KanriRowType != "T"
                                         && A.Value.KanriRowEdaban == edaban)
                                  .OrderBy(A => A.Key).Select(A => new KeyValuePair<int, VmUchiwakeView>((A.Key / 2) + 1, A.Value)).ToList();
                    break;
            }



            //行ヘッダリスト
            var rowList = spread.Rows.Where(A => spread.RowHeader[A.Index, 0].Text != null)
                .OrderBy(A => A.Index).Select(A => new KeyValuePair<int, string>(A.Index, spread.RowHeader[A.Index, 0].Text)).ToList();

            //出力対象リストのKeyと行ヘッダリストを突合し新たな行ヘッダリストを作る
            var setList = rowView.SelectMany(A => rowList.Where(C => C.Value == A.Key.ToString()),
                                                 (A, B) => new { A, B }).OrderBy(a => a.B.Key).Select(a => a.A.Value.UchiwakeKihon).ToList();


            //表示順を再設定
            for (int x = 0; x < setList.Count(); x++)
            {
                // setList is in grid row order, so each new DISP_NO is the item's rank on screen.
                // An item whose key matches no header text keeps its old number. An item matched
                // by several header rows ends with the number of the last of those rows.
                setList.ElementAt(x).DISP_NO = x + 1;
            }
        }
        #endregion
    }
}
