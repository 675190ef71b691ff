/*
 * Prepares the cells of the estimate detail spread grid for display and editing, and computes
 * parent detail records' BUGAKARI values from their child records. Each row's cells are locked,
 * unlocked or hidden according to the column name and the row's view model state. Column cells are
 * tinted from their header colour, saved or default widths are applied, and quantity display text
 * is formatted to the row's decimal places. Display columns get a red-or-black foreground and a
 * bold or normal weight from their paired value and formula columns. These methods share the
 * spreadMeisho grid, its column fields, ViewModel.SpreadWidthInfo, ColumnInf and the application
 * settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.View;
using BRATEFEN;
using SYMETEC_CLIENT_CUSTOM;
using GC_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, System.ComponentModel.INotifyPropertyChanged
    {

        /// <summary>
        /// Amount added to each RGB channel of a header colour when it is copied to a column cell,
        /// making the cell one step paler than the header.
        /// </summary>
        private const int COLOR_HENKO_COLUMN_HEADER_TO_COLUMN = 30;

        /// <summary>
        /// 親レコード毎に親の控除後部握数を計算する
        /// </summary>
        /// <param name="oyaList"></param>
        /// <param name="childList"></param>
        private void setOyaKohiBugakari(IEnumerable<DObjMeisaiRec> oyaList, IEnumerable<DObjMeisaiRec> childList)
        {
            // With no children there is nothing to aggregate, so parents keep their current
            // values.
            if (childList.Count() == 0)
            {
                return;
            }
            foreach (var oyaMeisai in oyaList)
            {
                // A child belongs to this parent only when both OYA_MEISAI_NO and
                // OYA_KARI_MEISAI_NO match the parent's MEISAI_NO and KARI_MEISAI_NO.
                var childs = childList.Where(x => x.MeisaiInf.OYA_MEISAI_NO == oyaMeisai.MeisaiInf.MEISAI_NO &&
                    x.MeisaiInf.OYA_KARI_MEISAI_NO == oyaMeisai.MeisaiInf.KARI_MEISAI_NO);
                if (childs.Count() == 0)
                {
                    continue;
                }

                // A parent with no entries gets a deep copy of the first child's list, so it has
                // one entry per MOTO_TEI_KBN to fill in. The copy keeps the BUGAKARI writes below
                // from changing the child.
                if (oyaMeisai.KohiDetail.Count() == 0)
                {
                    oyaMeisai.KohiDetail = CommonUtility.DeepCopy(childs.First().KohiDetail);//控除単位数0の親
                }

                foreach (var oyaKohi in oyaMeisai.KohiDetail)
                {
                    // Sums, over all children, the BUGAKARI of the entry whose MOTO_TEI_KBN
                    // matches; each child is expected to hold such an entry with a value.
                    decimal oyaKohiBu = childs.Select(
                        x => x.KohiDetail.Where(y => y.MOTO_TEI_KBN == oyaKohi.MOTO_TEI_KBN).FirstOrDefault().BUGAKARI.Value
                        ).Sum();

                    decimal childKohiBu = childs.Max(
                        x => x.KohiDetail.Where(y=> y.MOTO_TEI_KBN == oyaKohi.MOTO_TEI_KBN).FirstOrDefault().BUGAKARI.Value);

                    // The result is the average of the sum and the largest child value. For
                    // children 2 and 4: sum 6, max 4, so (6 + 4) / 2 = 5. A single child with 3
                    // gives (3 + 3) / 2 = 3.
                    oyaKohi.BUGAKARI = (oyaKohiBu + childKohiBu) / 2;
                }
            }
        }

        /// <summary>
        /// ヘッダーセルと、カラムの見出しセルが同じ色にすべき場合、それを実行する。
        /// </summary>
        /// <param name="header"></param>
        /// <param name="column"></param>
        private void setColorColumnHeaderToColumn(SolidColorBrush rowBackground, Cell header, Cell column)
        {
            // The whole tinting step is switched on or off by an application setting.
            if (!Properties.Settings.Default.ENV_MITSUMMORI_COLUMN_COLOR_HEADER_MATCH)
            {
                return;
            }
            // A header without a background has no colour to copy.
            if (header.Background == null)
            {
                return;
            }

            // The column's effective colour is the row background when the cell has none. Tinting
            // goes ahead only when that colour equals the MEISAI_COLOR setting.
            if (column.Background == null && rowBackground.Color != CommonUtility.Int2Color(Properties.Settings.Default.MEISAI_COLOR))
            {
                return;
            }
            // When the cell has its own brush, that brush's colour must equal MEISAI_COLOR
            // instead.
            if (column.Background != null && ((SolidColorBrush)column.Background).Color != CommonUtility.Int2Color(Properties.Settings.Default.MEISAI_COLOR))
            {
                return;
            }

            //行の色を白色にしたとき、列の見出しと色が完全に一致するので、値入力の意味で「線」が見えにくい。
            //なので、色を一段階くらい濃くしたほうが、スプレッドの全体の色合いとしてきれい。
            Color texuColor = ((SolidColorBrush)header.Background).Color;
            // Clamps the sum before the byte cast so channels do not wrap around. For example, 240
            // + 30 gives 255, and 100 + 30 gives 130.
            Func<int, int, byte> calcColr = (int x, int y) => { return (byte)((x + y) > 255 ? 255 : (x + y)); };
            texuColor.R = calcColr(texuColor.R, COLOR_HENKO_COLUMN_HEADER_TO_COLUMN);
            texuColor.G = calcColr(texuColor.G, COLOR_HENKO_COLUMN_HEADER_TO_COLUMN);
            texuColor.B = calcColr(texuColor.B, COLOR_HENKO_COLUMN_HEADER_TO_COLUMN);
            // Color is a struct, so texuColor is a copy and the header brush keeps its original
            // colour.
            column.Background = new SolidColorBrush(texuColor);
        }

        /// <summary>
        /// Sets lock state and visibility for every cell of one row. Rows whose Tag is not a
        /// VmSpreadViewBase are left untouched.
        /// </summary>
        private void setCellBlankSetting(KSpreadGrid kSpread, int rowIdx,VmMeisaiView meisai)
        {
            var viewModel = ((Row)kSpread.Rows[rowIdx]).Tag as VmSpreadViewBase;
            if (viewModel == null)
                return;
            for (int colIdx = 0; colIdx < kSpread.Rows[rowIdx].Cells.Count(); colIdx++)
            {
                Cell cell = kSpread.Rows[rowIdx].Cells[colIdx];
                string columnName = kSpread.Columns[colIdx].Name;
                // List-price and rate columns follow the rules below; every other column goes to
                // the "__"-name check in the else branch.
                if (IsSetSozaiTeikaHyojiColumn(columnName) || IsSetKeiKakeritsuHyojiColumn(columnName))
                {
                    // Columns containing "TEIKA_RT__0" are locked whatever the row state.
                    if (columnName.Contains("TEIKA_RT__0"))
                    {
                        cell.Locked = true;
                    }
                    else if (IsSetKeiKakeritsuHyoji(viewModel, meisai) && IsSetKeiKakeritsuHyojiColumn(columnName))
                    {
                        // For qualifying rows, rate cells are locked, and the foreground is set to
                        // the cell's background (or the row's) so the value is drawn invisibly.
                        cell.Locked = true;
                        cell.Foreground = (cell.Background == null) ? kSpread.Rows[rowIdx].Background : cell.Background;
                    }
                    else 
                    {
                        // All other rate and list-price cells get their colours reset, then are
                        // locked or unlocked by name.
                        cell.Background = null;
                        cell.Foreground = null;
                        if (columnName.Contains(GAIBU_SUFFIX))
                        {
                            cell.Locked = true;
                        }
                        else if (columnName.Contains("KIBO_KAKE_RT") || columnName.Contains("SATEI_KAKE_RT"))
                        {
                            cell.Locked = true;
                        }
                        else
                        {
                            cell.Locked = false;
                        }
                    }                    
                }
                else
                {
                    // Names are split on "__". For example, "A__B__90" gives ["A","B","90"], and
                    // the third part is parsed as a number.
                    string[] str = columnName.Split(new[] { "__" }, StringSplitOptions.None);
                    if (str.Count() >= 3)
                    {
                        int num = 0;
                        if (int.TryParse(str[2], out num))
                        {
                            if (num == 90)
                            {
                                // Only unlocks: a cell failing these checks keeps whatever lock
                                // state it already had.
                                if (Win.MitViewModel.IsGaibuEdit == true && gaibuCheckMotoTeiKbn(num, str[0], str[1]))
                                {
                                    cell.Locked = false;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 素材定価をフラグを設定するかどうか判断する。列の名称から判断する。
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private bool IsSetSozaiTeikaHyojiColumn(string name)
        {
            // The MAKER_ names are rejected first because they also contain the substring
            // "TEIKA_RT".
            if (name.Contains("MAKER_MOTO_TEIKA_RT") || name.Contains("MAKER_TEI_TEIKA_RT")) return false;
            else if (name.Contains("TEIKA_KG") || name.Contains("TEIKA_RT")) return true;
            else return false;
        }

        /// <summary>
        ///　素材定価を設定するかどうか判断する。名称以外に、見積の状態を取得して判断する。
        /// </summary>
        /// <param name="vmBase"></param>
        /// <param name="meisai"></param>
        /// <returns></returns>
        private bool IsSetSozaiTeikaHyoji(VmSpreadViewBase vmBase, VmMeisaiView meisai)
        {

            // Applies only to rows whose state is "D" and whose type is not "T".
            if (vmBase.KanriRowState != "D" || vmBase.KanriRowType == "T")
            {
                return false;
            }
            // Only the ANBUN detail attribute qualifies.
            if (meisai.MeisaiKihon.MEISAI_ZOKUSEI_KBN != (int)MitMeisaiZokuseiKbn.ANBUN)
            {
                return false;
            }
            // Rows whose SOZAI_KIKI_KBN is CREATE or OTHER are excluded.
            if (meisai.MeisaiKihon.SOZAI_KIKI_KBN == (int)MitSozaiKikiKbn.CREATE || meisai.MeisaiKihon.SOZAI_KIKI_KBN == (int)MitSozaiKikiKbn.OTHER)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 「掛率」「割増率」「調整率」「増減率」の名称から判断する。
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private bool IsSetKeiKakeritsuHyojiColumn(string name)
        {
            // Plain substring tests. "TEIKA_RT" alone already matches both MAKER_ names, and also
            // matches "TEIKA_RT__0".
            if (name.Contains("TEIKA_RT")
                || name.Contains("TNKA_KAKE_RT")
                || name.Contains("MAKER_MOTO_TEIKA_RT")
                || name.Contains("MAKER_TEI_TEIKA_RT")
                || name.Contains("KIBO_KAKE_RT")
                || name.Contains("MEISAI_SU_RT")
                || name.Contains("SATEI_KAKE_RT")
                || name.Contains("TN_HENKO_RT")
                || name.Contains("SU_HENKO_RT")
                )
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 「掛率」「割増率」を設定すべきか判断する。名称以外に、見積の状態を取得して判断する。
        /// </summary>
        /// <param name="vmBase"></param>
        /// <param name="meisai"></param>
        /// <returns></returns>
        private bool IsSetKeiKakeritsuHyoji(VmSpreadViewBase vmBase, VmMeisaiView meisai)
        {
            // Same row-state and row-type gate as IsSetSozaiTeikaHyoji.
            if (vmBase.KanriRowState != "D" || vmBase.KanriRowType == "T")
            {
                return false;
            }

            // Qualifies only for the KUMI or KANKYU detail attribute.
            if (meisai.MeisaiKihon.MEISAI_ZOKUSEI_KBN != (int)MitMeisaiZokuseiKbn.KUMI &&
                meisai.MeisaiKihon.MEISAI_ZOKUSEI_KBN != (int)MitMeisaiZokuseiKbn.KANKYU)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 見積明細一覧の単価列の編集可否を設定します。
        /// </summary>
        public void SetEnableSpreadMeishoTankaCell()
        {
            // When the application option code is FLAG_ON, both unit-price columns become
            // read-only; otherwise both are editable.
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.FLAG_ON)
            {
                this.retsuMeisaiTN0.Locked = true;
                this.retsuMeisaiTN1.Locked = true;
            }
            else
            {
                this.retsuMeisaiTN0.Locked = false;
                this.retsuMeisaiTN1.Locked = false;
            }
        }

        /// <summary>
        /// 数量は小数点位置を反映する。このメソッドを呼ぶ前に、計算列の設定をしておくと良い
        /// </summary>
        private void setCalculationColumnValue()
        {
            foreach (Row spreadRow in spreadMeisho.Rows)
            {
                // Writes the quantity as text using the row's decimal-place cell. For example,
                // 12.5 with 2 places uses format "F2" and shows "12.50". A null quantity shows
                // null, and the cast requires the stored value to be a decimal.
                spreadRow.Cells[retsuMeisaiSu0Disp.Index].Value = spreadRow.Cells[retsuMeisaiSu0.Index].Value == null ? null :
                    ((decimal)spreadRow.Cells[retsuMeisaiSu0.Index].Value).ToString("F" + spreadRow.Cells[retsuMeisaiSuShosuKeta0.Index].Value);
            }
        }
        /// <summary>
        /// 見積明細一覧を設定します。
        /// </summary>
        public void setColumnMeishoSpread()
        {
            // Columns for which no width is found keep their current width.
            double? width = null;

            foreach (var column in spreadMeisho.Columns)
            {
                // The width lookup is keyed by the column's StyleName, not its Name.
                width = SetColumnWidthForSpreadMeisho(column.StyleName);
                if (width.HasValue)
                {
                    column.Width = width.Value;
                }
            }
        }

        private double? SetColumnWidthForSpreadMeisho(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }

            // Header info is looked up under the StyleName prefixed with "UdtIOMeisaiDetail__".
            var fullName = "UdtIOMeisaiDetail__" + name;
            var headerInf = E010_MitsumoriCommon.GetColumnHeaderInfo(fullName);

            string itemKey = E010_MitsumoriCommon.GetWidthKey(headerInf.ItemName);
            double? width = null;

            // Widths saved in the view model win over the defaults in ColumnInf; null is returned
            // when neither has the item.
            if (ViewModel.SpreadWidthInfo.ContainsKey(itemKey))
            {
                width = ViewModel.SpreadWidthInfo[itemKey];

            }
            else if (ColumnInf.ContainsKey(headerInf.ItemName))
            {
                width = ColumnInf[headerInf.ItemName].Width;
            }
            return width;
        }

        /// <summary>
        /// 見積明細一覧のスプレッドで指定したセルの単価値によって、フォント色を変更します。
        /// </summary>
        /// <param name="rowIndex">スプレッドの行インデックス</param>
        public void SetCellSpreadMeisho(int rowIndex)
        {
            // A null column name makes the overload below update all five display columns.
            SetCellSpreadMeisho(null, rowIndex);
        }

        /// <summary>
        /// 見積明細一覧のスプレッドで指定したセルの単価値によって、フォント色を変更します。
        /// </summary>
        /// <param name="columnName">スプレッドで表示するセル名</param>
        /// <param name="rowIndex">スプレッドの行インデックス</param>
        public void SetCellSpreadMeisho(string columnName, int rowIndex)
        {
            // An empty or null name means every branch runs; a specific name runs only the
            // matching branch and then returns.
            bool isAll = string.IsNullOrEmpty(columnName);


            if (isAll || columnName == this.retsuMeisaiSu0Disp.Name)
            {
                setColor(this.retsuMeisaiSu0, rowIndex, this.retsuMeisaiSu0Disp.Name);
                setFontWeight(this.retsuMeisaiSuKeisanShiki0, rowIndex, this.retsuMeisaiSu0Disp.Name);

                if (!isAll)
                {
                    return;
                }
            }

            if (isAll || columnName == this.retsuMeisaiSu1Disp.Name)
            {
                setColor(this.retsuMeisaiSu1, rowIndex, this.retsuMeisaiSu1Disp.Name);
                setFontWeight(this.retsuKeisanShiki1, rowIndex, this.retsuMeisaiSu1Disp.Name);
                if (!isAll)
                {
                    return;
                }
            }

            if (isAll || columnName == this.retsuTeikaKgDisp.Name)
            {
                setColor(this.retsuTeikaKg, rowIndex, this.retsuTeikaKgDisp.Name);
                setFontWeight(this.retsuTeikaKgKeisanshiki, rowIndex, this.retsuTeikaKgDisp.Name);

                if (!isAll)
                {
                    return;
                }
            }

            if (isAll || columnName == this.retsuBugakari0Disp.Name)
            {
                setColor(this.retsuBugakari0, rowIndex, this.retsuBugakari0Disp.Name);
                setFontWeight(this.retsuBugakariKeisanshiki, rowIndex, this.retsuBugakari0Disp.Name);

                if (!isAll)
                {
                    return;
                }
            }

            if (isAll || columnName == this.retsuKijunTNDisp.Name)
            {
                setColor(this.retsuKijunTN, rowIndex, this.retsuKijunTNDisp.Name);
                setFontWeight(this.retsuKijunTNKeisanshiki, rowIndex, this.retsuKijunTNDisp.Name);
            }
        }

        private void setColor(GrapeCity.Windows.SpreadGrid.Column column, int rowIndex, string displayedColumnName)
        {
            // A value that is null or not a decimal counts as 0, so it is shown in black.
            var numObj = spreadMeisho.Cells[rowIndex, column.Name].Value as decimal?;
            if ((numObj.HasValue ? numObj.Value : 0) < 0)
            {
                spreadMeisho.Cells[rowIndex, displayedColumnName].Foreground = this.minusColor;
            }
            else
            {
                spreadMeisho.Cells[rowIndex, displayedColumnName].Foreground = new SolidColorBrush(Colors.Black);
            }
        }

        private void setFontWeight(GrapeCity.Windows.SpreadGrid.Column column, int rowIndex, string displayedColumnName)
        {
            // The display cell is bold when the paired formula column holds non-blank text, and
            // normal otherwise, including when the value is not a string.
            if (String.IsNullOrWhiteSpace(spreadMeisho.Cells[rowIndex, column.Name].Value as string))
            {
                spreadMeisho.Cells[rowIndex, displayedColumnName].FontWeight = System.Windows.FontWeights.Normal;
            }
            else
            {
                spreadMeisho.Cells[rowIndex, displayedColumnName].FontWeight = System.Windows.FontWeights.Bold;
            }
        }
    }
}
