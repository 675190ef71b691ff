/*
 * Rebuilds the lower spread grid as an aggregation view, with one column for each pairing of an
 * aggregation column with a matching column-pattern header. It first refreshes the column pattern
 * and empties the grid. It then pairs each column from GetShukeiColumnList with every
 * ColPatternHeaderList entry whose COL_2_ID equals the column's item name and whose GAMEN_MODE_KBN
 * is 1. A column with no match gets no grid column, and one with several matches gets several. For
 * each pair, the loop sets the name, header text, binding path, cell type and width.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.ComponentModel;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Editors;

using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Model;

using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// Interaction logic for E010_MitsumoriPanel.xaml
    /// </summary>
    public partial class E010_MitsumoriPanel: UserControl, INotifyPropertyChanged
    {
        #region "メソッド"
        /// <summary>
        /// 下部を集計用に初期設定
        /// </summary>
        public void SetShitaMitsumoriColumnForShukei()
        {
            //列設定を集計用に更新
            this.DataControl.RefreshColumnPattern();
            // Detaches the data and clears rows, columns and frozen columns, so the columns added
            // below are the only ones left.
            var sg = this.shitaSpread;
            sg.ItemsSource = null;
            sg.RowCount = 0;
            sg.LayoutMode = LayoutMode.Default;
            sg.Columns.Clear();
            sg.FrozenColumnCount = 0;
            sg.DefaultHeaderRowHeight = 30;

            //集計用列
            var colList = this.ShitaMitControl.GetShukeiColumnList();

            //集計列
            var listData = colList.SelectMany(A => {
                //列パターン
                return this.ColPatternHeaderList.Where(
                    B => E010_MitsumoriCommon.GetColumnHeaderInfo(A.Name).ItemName == B.COL_2_ID
                    && B.GAMEN_MODE_KBN == 1
                ).Select(B => new { Detail = A, ColName = B.COL_HEADER_NM });
            }
            ).Select(A => new { A.Detail, ColName = A.ColName }).ToList();

            //名称マスタ情報
            var hanyoInfo = this.MitsumoriInitData.HanyoNameList
                .Where (
                    A => A.CATEGORY_NO == 1
                ).OrderBy(A => A.DISP_NO).ToList();

            //列数設定
            sg.Columns.Add(listData.Count);

            // These are reused on every pass. colindex walks the columns added by the single
            // Columns.Add(listData.Count) call, so it stays in range as long as it matches the
            // loop count.
            int colindex = 0;
            Column col = null;
            DObjMitsumoriColumnHeader header = null;
            DObjMitsumoriColumnInf colinf = null;
            string headerName = null;
            Binding bind = null;
            TextCellType eTextType = null;
            NumberCellType eNumberType = null;

            // Pairs from the same aggregation column share Name and Path, so they differ only in
            // header text.
            foreach (var data in listData)
            {
                //列設定
                col = sg.Columns[colindex];

                //列名称
                col.Name = data.Detail.Name;
                //列情報
                header = E010_MitsumoriCommon.GetColumnHeaderInfo(data.Detail.Name);

                // Chooses the header text. Name and summary columns use fixed display resources.
                switch (header.ItemName)
                {
                    case "MEISAI_NM":
                        //明細名称
                        headerName = Resource.Display.TXT_MEISHO;
                        break;
                    case "TEKIYO_NM":
                        //摘要名称
                        headerName = Resource.Display.TXT_TEKIYO;
                        break;
                    // Joins the display name for the header's MototeiKbn with the pattern header
                    // name, so "X" and "Y" give "XY". An absent key in BukenSeteiDetailDic throws
                    // KeyNotFoundException.
                    default:

                        //表示用列名称行設定値+見出し単位名称
                        headerName = string.Format("{0}{1}",
                            BukenSeteiDetailDic[header.MototeiKbn].HYOJIYO_RETSU_MEISHO,
                            data.ColName
                        );
                        break;
                }

                //見出し設定
                col.Header = headerName;

                //データバインド設定
                bind = new Binding()
                {
                    Path = new PropertyPath(data.Detail.Path),
                };

                //セルバインド設定
                col.DataField = new BindingDataField() { Binding = bind };

                //列情報取得
                colinf = this.ColumnInf[header.ItemName];

                // ColumnInf supplies the limits used below. Calling .Value on any of its unset
                // nullable properties throws InvalidOperationException.
                switch (header.ItemName)
                {
                    case "MEISAI_NM":
                    case "TEKIYO_NM":
                        //明細名称、摘要は文字列

                         //セルタイプ設定
                        eTextType = new TextCellType();
                        // Name and summary cells accept line breaks and have no practical length
                        // cap.
                        eTextType.AcceptsReturn = true;
                        eTextType.Multiline = true;
                        eTextType.MaxLength = int.MaxValue;
                        col.CellType = eTextType;
                        break;
                    case "TANI_NM":
                        //単位は文字列

                        //セルタイプ設定
                        eTextType = new TextCellType();
                        eTextType = new TextCellType();
                        // The unit limit counts bytes, not characters, taking the byte count from
                        // the column info. The cell is then centred.
                        eTextType.MaxLength = colinf.MaxLength.Value;
                        eTextType.MaxLengthUnit = LengthUnit.Byte;
                        col.CellType = eTextType;
                        col.HorizontalAlignment = CellHorizontalAlignment.Center;
                        break;
                    case "MEISAI_SU":
                    case "MEISAI_TN":
                    case "MEISAI_KG":
                        //セルタイプ設定
                        eNumberType = new NumberCellType();
                        // The range, null-on-delete behaviour and format all come from column info
                        // and NUM_FORMAT. The edit and display field sets share one format, so
                        // edited and shown values match.
                        eNumberType.MaxValue = colinf.MaxValue.Value;
                        eNumberType.MinValue = colinf.MinValue.Value;
                        eNumberType.SpinButtonVisibility = CellButtonVisibility.ShowForCurrentCell;
                        eNumberType.AllowDeleteToNull = colinf.Nullable.Value;
                        eNumberType.FieldSet = new NumberFieldSet(NUM_FORMAT);
                        eNumberType.DisplayFieldSet = new NumberDisplayFieldSet(NUM_FORMAT);
                        col.CellType = eNumberType;
                        break;
                    // Other items keep the grid's default cell type, but they still get a header,
                    // binding and width.
                    default:
                        break;
                }
                //幅
                col.Width = colinf.Width.Value;

                // Moves to the next column that was added in advance.
                colindex++;
            }
        }
        #endregion
    }
}
