/*
 * Builds a two-row column header for the spread grid. Quantity, unit and weight columns get a
 * label in each row, prefixed and coloured from the BukenSeteiDetailDic entries for
 * UpperMototeiKbn and UnderMototeiKbn. Every other column merges both rows into one cell, coloured
 * by whichever of the two values matches its MototeiKbn. GetHeaderMeisho and GetHeaderColorBrush
 * do the dictionary lookups and return null for a null or missing key.
 */
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.Utility;
using SYMETEC_COMMON_LIB.DataObject;
using SYMETEC_COMMON_LIB.Utility;
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>

    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        #region 列見出し設定
        private void setColumnHeaderForTowRec()
        {
            spread.ColumnHeader.RowCount = 2;
            spread.ColumnHeader.Rows[0].Height = 18;
            spread.ColumnHeader.Rows[1].Height = 18;

            // A null prefix is treated as empty by string concatenation, so the header then shows
            // only the column name.
            string upperMeisho = GetHeaderMeisho(UpperMototeiKbn);
            string underMeisho = GetHeaderMeisho(UnderMototeiKbn);

            var upperbBrush = GetHeaderColorBrush(UpperMototeiKbn);
            var underBrush = GetHeaderColorBrush(UnderMototeiKbn);

            foreach (var column in this.spread.Columns)

            {
                // The header info supplies the table name, item name and MototeiKbn used in the
                // branches below.
                var header = E010_MitsumoriCommon.GetColumnHeaderInfo(column.Name);

                switch (header.ItemName)
                {
                    case "TANI_NM":
                    case "UCHIWAKE_SU":
                    case "UCHIWAKE_TN":
                    case "UCHIWAKE_KG":
                    case "MEISAI_SU":
                    case "MEISAI_TN":
                    case "MEISAI_KG":
                    case "HOTEI_TSUBO_TN":
                        var columnHeaderName = string.Empty;
                        // DefaultIfEmpty().First() yields null when no pattern row matches both
                        // the table and item names, so the label stays an empty string instead of
                        // throwing.
                        var columnPattern = MitsumoriInitData.ColumnPatternHeader
                            .Where(A => A.COL_1_ID == header.TableName && A.COL_2_ID == header.ItemName).DefaultIfEmpty().First();
                        if (columnPattern != null)
                        {
                            columnHeaderName = columnPattern.COL_HEADER_NM;
                        }

                        // HOTEI_TSUBO_TN always takes its label from the display resources,
                        // overriding any pattern name found above.
                        if (header.ItemName == "HOTEI_TSUBO_TN")
                        {
                            columnHeaderName = Display.TXT_TSUBO_TN;
                        }
                        // With no upper value, row 0 of these columns is left untouched, while row
                        // 1 is always written.
                        if (UpperMototeiKbn != null)
                        {
                            this.spread.ColumnHeader[0, column.Index].Text = upperMeisho + columnHeaderName;
                            this.spread.ColumnHeader[0, column.Index].Background = upperbBrush;
                        }
                        this.spread.ColumnHeader[1, column.Index].Text = underMeisho + columnHeaderName;
                        this.spread.ColumnHeader[1, column.Index].Background = underBrush;

                        break;
                    default:
                        // The lower value is checked first, so when both values are equal the
                        // lower brush is used. When neither matches, the background is not set.
                        this.spread.ColumnHeader[0, column.Index].RowSpan = 2;
                        if (header.MototeiKbn == UnderMototeiKbn)
                        {
                            this.spread.ColumnHeader[0, column.Index].Background = underBrush;
                        }
                        else if (header.MototeiKbn == UpperMototeiKbn)
                        {
                            this.spread.ColumnHeader[0, column.Index].Background = upperbBrush;
                        }
                        break;
                }
            }
        }

        public Brush GetHeaderColorBrush(int? mototei)
        {

            if (mototei != null && BukenSeteiDetailDic.ContainsKey(mototei))
            {
                var backColor = BukenSeteiDetailDic[mototei].GAMEN_BACK_COLOR;
                // A stored null colour makes the method return null, which the callers assign as
                // the header background.
                if (backColor != null)
                {
                    return new System.Windows.Media.SolidColorBrush(CommonUtility.Int2Color((Int32)backColor));
                }
            }
            return null;
      　}

        public string GetHeaderMeisho(int? mototei)
        {

            if (mototei != null && BukenSeteiDetailDic.ContainsKey(mototei))
            {
                // The returned text becomes the prefix of the header label.
                return BukenSeteiDetailDic[mototei].HYOJIYO_RETSU_MEISHO;
            }
            return null;
        }

        #endregion
    }
}
