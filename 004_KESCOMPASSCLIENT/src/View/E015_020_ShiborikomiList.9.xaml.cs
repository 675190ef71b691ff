using GrapeCity.Windows.SpreadGrid;
using Infragistics.Windows.Controls;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_CLIENT_CUSTOM;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using K_ESCOMPASS_CLIENT.View;
using BRATEFEN.Util;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using System.Threading.Tasks;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Diagnostics.CodeAnalysis;
using K_ESCOMPASS_CLIENT_LIB.Model;
using K_ESCOMPASS_CLIENT_LIB.Util;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E015_020_ShiborikomiList : KXamRibbonWindow
    {
        #region プライベートメソッド
        /// <summary>
        /// 行高設定
        /// </summary>
        /// <param name="rowIdx"></param>
        private void setRowHeight(int rowIdx)
        {
            IEnumerable<Column> multiLineColList = null;
            // Any other kubun value leaves the column list null when it is passed on.
            switch (uchiMeiKbn)
            {
                case UCHIMEI_KBN.UCHIWAKE:
                    multiLineColList = this.spread.Columns.Where(A => this.isMultiLineColumnUchiwake(A.Name)).ToArray();
                    break;
                case UCHIMEI_KBN.MEISAI:
                    multiLineColList = this.spread.Columns.Where(A => this.isMultiLineColumnMeisai(A.Name)).ToArray();
                    break;
            }
            this.setRowHeight(rowIdx, multiLineColList);
        }

        /// <summary>
        /// 行高設定
        /// </summary>
        /// <param name="rowIdx"></param>
        /// <param name="colList"></param>
        private void setRowHeight(int rowIdx, IEnumerable<Column> colList)
        {
            var row = this.spread.Rows[rowIdx];
            int maxLines = 1;
            // The SelectMany with DefaultIfEmpty acts as a left join, and the null filter then
            // keeps only the cells whose column name appears in colList.
            var multiLineCells = row.Cells
                                    .SelectMany(A => colList.Where(C => C.Name == A.Position.ColumnName)
                                                            .DefaultIfEmpty(),
                                                (A, B) => new { A, B })
                                    .Where(a => a.B != null)
                                    .Select(a => a.A)
                                    .ToArray();
            foreach (var cel in multiLineCells)
            {
                // A null cell value counts as one line, so empty cells never shrink a row below a
                // single line.
                int lines = this.getStringLines(cel.Value);
                if (lines > maxLines)
                {
                    maxLines = lines;
                }
            }
            // A single-line row is 22 high. For multi-line rows the base drops to 18 and each line
            // after the first adds 12. For example, 2 lines give 30 and 3 lines give 42.
            double DefaultHeight = maxLines == 1 ? 22 : 18;

            this.spread.Rows[rowIdx].Height = DefaultHeight + (12 * (maxLines - 1));
            // Only single-line rows come out at exactly 22, because multi-line heights are 18 +
            // 12k with k at least 1, giving 30 or more. So single-line rows are centred and taller
            // rows are aligned to the top.
            if (row.Height == 22)
            {
                row.VerticalAlignment = CellVerticalAlignment.Center;
            }
            else
            {
                row.VerticalAlignment = CellVerticalAlignment.Top;

            }
        }
        private bool isMultiLineColumnUchiwake(string colName)
        {
            if (colName == KEY_UCHIWAKE_COMMENT
                || colName == KEY_UCHIWAKE_COMMENT_2
                || colName.StartsWith(KEY_UCHIWAKE_NM)
                || colName.StartsWith(KEY_UCHIWAKE_BIKO)
                || colName.StartsWith(KEY_TEKIYO_NM))
            {
                return true;
            }
            return false;
        }
        private bool isMultiLineColumnMeisai(string colName)
        {
            if (colName == KEY_MEISAI_COMMENT
                || colName == KEY_MEISAI_COMMENT_2
                || colName.StartsWith(KEY_MEISAI_NM)
                || colName.StartsWith(KEY_MEISAI_BIKO)
                || colName.StartsWith(KEY_TEKIYO_NM))
            {
                return true;
            }
            return false;
        }
        private int getStringLines(object obj)
        {
            if (obj == null)
            {
                return 1;
            }
            // 改行コードで分割
            return E010_MitsumoriCommon.SplitByCrlf(obj.ToString()).Count();
        }

        private bool checkInputVal(CellPosition pos, string txtVal, int maxBytes)
        {
            Encoding enc = Encoding.GetEncoding("Shift_JIS");
            // The text is split on "\n" only and each line is measured on its own, so the byte
            // limit applies per line, not to the whole text.
            string[] txtValLines = txtVal.Split(new[] { "\n" }, StringSplitOptions.None);
            foreach (var txtLine in txtValLines)
            {
                // Shift_JIS counts half-width characters as 1 byte and full-width ones as 2. With
                // a 100-byte limit, 50 full-width or 100 half-width characters fit on one line.
                if (enc.GetBytes(txtLine).Length > maxBytes)
                {
                    var msg = string.Format(K_ESCOMPASS_CLIENT.Resource.Message.EE010_002, maxBytes);
                    // The error is attached to the cell itself, and the check stops at the first
                    // line that is too long.
                    spread[pos].ValidationErrors.Add(new SpreadValidationError(msg, new Exception(msg), -1, -1));
                    new SpreadValidationError(msg, new Exception(msg), -1, -1);
                    return false;
                }
            }
            return true;
        }


        /// <summary>
        /// 見積用の編集制御
        /// </summary>
        /// <param name="isEnableFlg"></param>
        private void setEnableUpdate(bool isEnableFlg)
        {
            // Under the PLUS_A option, a panel that cannot be edited leaves both buttons in their
            // current state, even when enabling is requested.
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.PLUS_A && !mitPanel.CanEdit)
            {
                return;
            }
            this.update.IsEnabled = isEnableFlg;
            this.uwagakiHozon.IsEnabled = isEnableFlg;
        }

        /// <summary>
        /// Set Comment Color
        /// </summary>
        /// <param name="KSpread"></param>
        private void setCommentColor(GC_CLIENT_CUSTOM.KSpreadGrid KSpread)
        {
            // The first element of the header info is compared with the bound property name below.
            var columnHeaderInfo = GetColumnHeaderInfo(KSpread.ActiveCellPosition.ColumnName);
            var propName = columnHeaderInfo[0];

            int? selectedColor = null;

            switch (uchiMeiKbn)
            {
                case UCHIMEI_KBN.UCHIWAKE:
                    var uchiRow = KSpread.SelectedItem as VmUchiwakeSearchRet;
                    var uchiwakeInf = uchiRow.UchiwakeInf;
                    if (uchiwakeInf != null)
                    {
                        // Comment
                        if (propName == CommonUtility.GetPropertyName<string>(() => uchiwakeInf.UCHIWAKE_COMMENT))
                        {
                            // If the colour dialog is cancelled, the method returns and the stored
                            // colour and cell background stay unchanged.
                            selectedColor = selectColor();
                            if (!selectedColor.HasValue)
                                return;

                            uchiwakeInf.UCHIWAKE_COMMENT_COLOR = selectedColor;
                            KSpread.ActiveCell.Background = new SolidColorBrush(CommonUtility.Int2Color(selectedColor.Value));
                            // The update button follows the calculation's update flag rather than
                            // being forced on.
                            update.IsEnabled = mitsumoriCalc.UpdateFlg;
                        }
                        // Comment2
                        if (propName == CommonUtility.GetPropertyName<string>(() => uchiwakeInf.UCHIWAKE_COMMENT_2))
                        {
                            selectedColor = selectColor();
                            if (!selectedColor.HasValue)
                                return;

                            uchiwakeInf.UCHIWAKE_COMMENT_COLOR_2 = selectedColor;
                            KSpread.ActiveCell.Background = new SolidColorBrush(CommonUtility.Int2Color(selectedColor.Value));
                            update.IsEnabled = mitsumoriCalc.UpdateFlg;
                        }
                    }
                    break;
                case UCHIMEI_KBN.MEISAI:
                    //明細
                    var meiRow = (VmMeisaiSearchRet)KSpread.SelectedItem;
                    var meisaiInf = meiRow.MeisaiInf;
                    if (meisaiInf != null)
                    {
                        // Comment
                        if (propName == CommonUtility.GetPropertyName<string>(() => meisaiInf.MEISAI_COMMENT))
                        {
                            selectedColor = selectColor();
                            if (!selectedColor.HasValue)
                                return;

                            meisaiInf.MEISAI_COMMENT_COLOR = selectedColor;
                            KSpread.ActiveCell.Background = new SolidColorBrush(CommonUtility.Int2Color(selectedColor.Value));
                            update.IsEnabled = mitsumoriCalc.UpdateFlg;
                        }
                        // Comment2
                        if (propName == CommonUtility.GetPropertyName<string>(() => meisaiInf.MEISAI_COMMENT_2))
                        {
                            selectedColor = selectColor();
                            if (!selectedColor.HasValue)
                                return;

                            meisaiInf.MEISAI_COMMENT_COLOR_2 = selectedColor;
                            KSpread.ActiveCell.Background = new SolidColorBrush(CommonUtility.Int2Color(selectedColor.Value));
                            update.IsEnabled = mitsumoriCalc.UpdateFlg;
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        private int? selectColor()
        {
            int? selectedColor = null;
            var colorDialog = new SYMETEC_CLIENT_CUSTOM.KColorDialog();
            var dialogResult = colorDialog.ShowDialog();
            switch (dialogResult)
            {
                // Only OK yields a colour. Every other dialog result returns null, which callers
                // treat as cancel.
                case System.Windows.Forms.DialogResult.OK:
                    selectedColor = colorDialog.ColorARGB;
                    break;
                default:
                    break;
            }
            return selectedColor;
        }
        #endregion

        #region 画面イベント
        private void E015_020_ContentRendered(object sender, EventArgs e)
        {
            // This notice is shown only under the ESCOMPASS option when tankaToitsuFlg is set and
            // netTeiKbn is 2.
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.ESCOMPASS && tankaToitsuFlg && netTeiKbn == 2)
            {
                MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.IE015_008, Display.TXT_KAKUNIN, MessageBoxButton.OK, MessageBoxImage.Information);
            }
        }

        private async Task<IEnumerable<SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet>> GetHanyoNameList(List<SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNamePrm> hanyoNamePrmList)
        {
            return await ApiAccess.Post<IEnumerable<SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet>>(K_ESCOMPASS_COMMON_LIB.ApiInterface.Constants.API.HANYONAME_GET_ARRAY, hanyoNamePrmList);
        }

        /// <summary>
        /// 単価を設定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tankaMst_Click(object sender, RoutedEventArgs e)
        {
            // The panel's own unit-price window is hidden before a separate master window is
            // opened.
            if (mitPanel.WinMstTanka.Visibility == Visibility.Visible)
            {
                mitPanel.WinMstTanka.Visibility = Visibility.Collapsed;
            }
            // The window is opened modeless in reference mode. It keeps a reference to this screen
            // so it can call SetValueTanka when a price is picked.
            var mstTanka = new E050_010_TankaMasterMaintenance(E000_BaseMasterMaintenance.WindowMode.REFERENCE, this);
            mstTanka.buken_no_shiborikomilist = mitPanel.BukenInfo.BUKEN_NO;
            mstTanka.shiborikomiList = this;
            mstTanka.Owner = this;
            // The button stays disabled while the master window is open, so no second window is
            // opened from here.
            this.tankaMst.IsEnabled = false;
            mstTanka.Show();
        }

        public bool SetValueTanka(decimal? decVal, UdtMstKenTankaMeisaiInf udtInf)
        {
            var spreadSI = shiborikomiKekaMeisai;
            List<int> selectedRowNos = new List<int>();
            int selectedRowNo = 0;
            var columnHeaderInf = new DObjMitsumoriColumnHeader();
            var bRetFlg = false;
            // Selected row numbers are gathered from every range. All selected MEISAI_TN columns
            // must share one MototeiKbn.
            foreach (CellRange ra in spreadSI.SelectedRanges)
            {
                for (int col = 0; col < ra.ColumnCount; col++)
                {
                    var strTblName = "";
                    // A column whose header info cannot be read is treated as a non-price column.
                    try
                    {
                        strTblName = E010_MitsumoriCommon.GetColumnHeaderInfo(spreadSI.Columns[ra.Column + col].Name).TableName;
                    }
                    catch
                    {

                    }
                    if (strTblName == "MEISAI_TN")
                    {
                        // The first price column found sets the reference header that later
                        // columns are compared against.
                        if (string.IsNullOrEmpty(columnHeaderInf.ItemName))
                        {
                            columnHeaderInf = E010_MitsumoriCommon.GetColumnHeaderInfo(spreadSI.Columns[ra.Column + col].Name);
                        }
                        else if (columnHeaderInf.MototeiKbn != E010_MitsumoriCommon.GetColumnHeaderInfo(spreadSI.Columns[ra.Column + col].Name).MototeiKbn)
                        {
                            // A second price column with a different MototeiKbn stops the scan and
                            // is reported below.
                            bRetFlg = true;
                            break;
                        }
                    }
                }
                if (bRetFlg)
                {
                    break;
                }
                // A multi-row range adds each of its rows. A single-row range adds just its start
                // row.
                if (ra.RowCount > 1)
                {
                    for (int r = 0; r < ra.RowCount; r++)
                    {

                        selectedRowNo = ra.Row + r;
                        selectedRowNos.Add(selectedRowNo);
                    }
                }
                else
                {
                    selectedRowNo = ra.Row;
                    selectedRowNos.Add(selectedRowNo);
                }
            }
            // If no price column was selected, nothing is changed and false is returned.
            if (columnHeaderInf.ItemName == null)
            {
                return false;
            }
            if(bRetFlg)
            {
                MessageBox.Show(this, "単価列が複数選択されています", Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            int i = 0;
            long? meiNo = null;
            VmMeisaiSearchRet vm = new VmMeisaiSearchRet();
            // The same colour value is stored as the comment colour and painted on column 0 of
            // every updated row.
            var oraColor = new SolidColorBrush(CommonUtility.Int2Color(-8323073));
            // i tracks the row index so it can be matched against the collected row numbers. A row
            // covered by two ranges is still updated only once.
            foreach (var row in spreadSI.Rows)
            {
                if (selectedRowNos.Contains(i))
                {
                    // The row is mapped to its view model through MEISAI_NO, not by position.
                    meiNo = (Int64)row.Cells.Where(x => x.Position.ColumnName == "MEISAI_NO").FirstOrDefault().Value;
                    var vmList = vmMeiSearchRet;
                    vm = vmList.Where(x => x.MeisaiInf.MEISAI_NO == meiNo).FirstOrDefault();
                    vm.MeisaiInf.MEISHO_CD = udtInf.MEISHO_CD;
                    vm.MeisaiInf.TEKIYO_CD = udtInf.TEKIYO_CD;
                    vm.MeisaiInf.KAMOKU_CD = udtInf.KAMOKU_CD;
                    vm.MeisaiInf.MEISAI_COMMENT_COLOR = -8323073;
                    spreadSI.Cells[i, 0].Background = oraColor;
                    // The ItemName of the price column is parsed as an index. It selects the
                    // detail whose decimal places are used and names the column that receives the
                    // price.
                    vm.SetTanka(decVal, vm.MeisaiDetail.ElementAt(int.Parse(columnHeaderInf.ItemName)).MEISAI_TN_SHOSU_KETA, int.Parse(columnHeaderInf.ItemName));
                    // The change is flagged so that an update registers it.
                    mitsumoriCalc.DataUpdateFlg = true;
                }
                i++;
            }
            return true;
        }

        /// <summary>
        /// シミュレーションメニュー用のデータロード
        /// </summary>
        /// <param name="simulationFunc">毎回条件で変わるデータを取得するためのdelegate</param>
        public async Task ChangeSimulationAsyncLoad(E010_MitsumoriCommon.SIMILATION_FUNC simulationFunc)
        {
            // When there is no last history sequence, the fixed CREATE and OPEN values are used
            // instead of relative ones.
            int netTeiKbn = Constant.AppConstant.NET_TEI_KBN.TEI;
            int minus1 = AppConstant.SYS_KBN_RIREKI_SEQ.CREATE;
            int minus2 = AppConstant.SYS_KBN_RIREKI_SEQ.OPEN;
            if (this.mitsumoriCalc.LastRirekiSeq.HasValue)
            {
                var targetRirekiSeq = this.mitPanel.DispRirekiNo;
                // For example, with DispRirekiNo 5 the grids compare history 4 and history 3.
                minus1 = targetRirekiSeq - 1;
                minus2 = targetRirekiSeq - 2;
            }
            // The four loads run concurrently. Task.WhenAll keeps argument order, so rets[0..3]
            // map to sim1..sim4: the first two use minus1 and the last two use minus2.
            var rets = await Task.WhenAll(
                simulationFunc(new Tuple<int, int?, int>(netTeiKbn, minus1, SYMETEC_NO.SHIKETSU1)),
                simulationFunc(new Tuple<int, int?, int>(netTeiKbn, minus1, SYMETEC_NO.SHIKETSU2)),
                simulationFunc(new Tuple<int, int?, int>(netTeiKbn, minus2, SYMETEC_NO.SHIKETSU1)),
                simulationFunc(new Tuple<int, int?, int>(netTeiKbn, minus2, SYMETEC_NO.SHIKETSU2)));
            //背景色設定
            var KSpreads = new GC_CLIENT_CUSTOM.KSpreadGrid[] { sim1, sim2, sim3, sim4 };
            // The simulation message is hidden before the grids are filled.
            this.simulationMessage.Visibility = Visibility.Collapsed;
            for (int i = 0; i < rets.Length; i++)
            {
                var KSpread = KSpreads[i];
                var vmMitsumoriList = Task.Run(() => this.mitsumoriCalc.GetShiborikomiKekaMeisai(null, rets[i])).Result.ToList();
                KSpread.DataContext = vmMitsumoriList;
                E010_MitsumoriCommon.RowPaint(KSpread);

                // 見積用の編集制御
                setEnableUpdate(false);
            }
            //全テンプレが一致していれば表示
            try
            {
                // If the first result is empty this throws, and the catch below hides the
                // template-match indicator.
                var Master1Dr = rets[0].ToList()[0];
                bool allMatch = true;
                foreach (var data in rets)
                {
                    var ret = data.ToList();
                    // Empty results are skipped and do not count as a mismatch.
                    if (ret == null || ret.Count == 0)
                        continue;
                    var Datadr = ret[0];
                    // All grids must agree on the attachment and delivery kubun, date, template
                    // number, company code, currency and REMARKS3 before the match message is
                    // shown.
                    if ((int)Master1Dr.DynamicRow[KEY_MITSUMORI.TENPU_KBN] != (int)Datadr.DynamicRow[KEY_MITSUMORI.TENPU_KBN]
                        || (int)Master1Dr.DynamicRow[KEY_MITSUMORI.NOUNYUSAKI_KBN] != (int)Datadr.DynamicRow[KEY_MITSUMORI.NOUNYUSAKI_KBN]
                        || Master1Dr.MITSUMORI_DT != Datadr.MITSUMORI_DT
                        || (int)Master1Dr.DynamicRow[KEY_MITSUMORI.TEMPLATE_NO] != (int)Datadr.DynamicRow[KEY_MITSUMORI.TEMPLATE_NO]
                        || (long)Master1Dr.DynamicRow[KEY_MITSUMORI.GAISHA_CD] != (long)Datadr.DynamicRow[KEY_MITSUMORI.GAISHA_CD]
                        || Master1Dr.TSUKO_CD != Datadr.TSUKO_CD
                        || Master1Dr.REMARKS3 != Datadr.REMARKS3)
                    {
                        allMatch = false;
                        break;
                    }
                }
                if (allMatch)
                {
                    string mes = "[右辺{0}、左辺{1}] " + Message.IE015_006;
                    // The right-hand name comes from rets[2] (minus2) and the left-hand name from
                    // rets[0] (minus1).
                    this.messageSeikyusho.Content = string.Format(mes, rets[2].ToList()[0].TEMPLATE_NM, rets[0].ToList()[0].TEMPLATE_NM);
                    this.seikyusho.Visibility = Visibility.Visible;
                }
                else
                    this.seikyusho.Visibility = Visibility.Collapsed;
            }
            catch(Exception ex)
            {
                // Any failure during the comparison leaves the indicator hidden instead of showing
                // a partial result.
                this.seikyusho.Visibility = Visibility.Collapsed;
                System.Diagnostics.Debug.WriteLine(ex);
            }
        }

        private ValidationResult validateCell(EditContext ctx, CellPosition pos)
        {
            // Comment columns are held to 100 bytes per line whatever the kubun or MotoTeiKbn.
            if (ctx.ColumnName == KEY_UCHIWAKE_COMMENT
                || ctx.ColumnName == KEY_UCHIWAKE_COMMENT_2
                || ctx.ColumnName == KEY_MEISAI_COMMENT
                || ctx.ColumnName == KEY_MEISAI_COMMENT_2)
            {
                var maxBytes = 100;
                if (!checkInputVal(pos, ctx.NewText, maxBytes))
                {
                    return new ValidationResult()
                    {
                        IsValid = false,
                        ErrorMessage = "コメントの最大文字数超過"
                    };
                }
            }

            if (ctx.UchiMeiKbn == UCHIMEI_KBN.UCHIWAKE)
            {
                var KEY_TEKIYO_NM = CommonUtility.GetPropertyName<string>(() => udtUchiTekiyo.TEKIYO_NM);
                //内訳：元手列が編集可能または自由入力(Web改修対応)
                if (ctx.MotoTeiKbn >= 0)
                {
                    if (ctx.ColumnName == UCHIWAKE_NM)
                    {
                        // The name limit comes from the property settings, so it can differ
                        // between properties.
                        var maxBytes = (int)mitPanel.ViewModel.BukenSetei.MEISHO_MOJISU_KBN;
                        if (!checkInputVal(pos, ctx.NewText, maxBytes))
                        {
                            return new ValidationResult()
                            {
                                IsValid = false,
                            };
                        }

                    }
                    else if (ctx.ColumnName == UCHIWAKE_BIKO)
                    {
                        // Remarks use a fixed 20-byte limit.
                        var maxBytes = 20;
                        if (!checkInputVal(pos, ctx.NewText, maxBytes))
                        {
                            return new ValidationResult()
                            {
                                IsValid = false,
                            };
                        }
                    }
                    else if (ctx.ColumnName == KEY_TEKIYO_NM)
                    {
                        // The summary limit also comes from the property settings.
                        var maxBytes = (int)mitPanel.ViewModel.BukenSetei.TEKIYO_MOJISU_KBN;

                        if (!checkInputVal(pos, ctx.NewText, maxBytes))
                        {
                            return new ValidationResult()
                            {
                                IsValid = false,
                            };
                        }
                    }
                }
            }
            else if (ctx.UchiMeiKbn == UCHIMEI_KBN.MEISAI)
            {
                var KEY_TEKIYO_NM = CommonUtility.GetPropertyName<string>(() => udtMeiTekiyo.TEKIYO_NM);
                //明細：元手列が編集可能または自由入力(Web改修対応)
                if (ctx.MotoTeiKbn >= 0)
                {
                    if (ctx.ColumnName == MEISAI_NM)
                    {
                        var maxBytes = (int)mitPanel.ViewModel.BukenSetei.MEISHO_MOJISU_KBN;
                        if (!checkInputVal(pos, ctx.NewText, maxBytes))
                        {
                            return new ValidationResult()
                            {
                                IsValid = false,
                            };
                        }

                    }
                    else if (ctx.ColumnName == MEISAI_BIKO)
                    {
                        //２０バイトに決め打ち。
                        var maxBytes = 20;
                        if (!checkInputVal(pos, ctx.NewText, maxBytes))
                        {
                            return new ValidationResult()
                            {
                                IsValid = false,
                            };
                        }
                    }
                    else if (ctx.ColumnName == KEY_TEKIYO_NM)
                    {
                        var maxBytes = (int)mitPanel.ViewModel.BukenSetei.TEKIYO_MOJISU_KBN;
                        if (!checkInputVal(pos, ctx.NewText, maxBytes))
                        {
                            return new ValidationResult()
                            {
                                IsValid = false,
                            };
                        }
                    }
                }
            }
            // 入力文字数チェック
            bool isNetSimulatorFlg = true;
            string msg = null;
            // This final line check runs for every column, including those with no byte rule
            // above.
            if (!checkInputStringLine(spread[pos], msg, isNetSimulatorFlg))
            {
                return new ValidationResult()
                {
                    IsValid = false,
                };
            }

            return new ValidationResult()
            {
                IsValid = true,
            };
        }
        #endregion
    }
}
