/*
 * Checks that the multi-line text fields of grid rows (two comment fields per row plus a remark
 * per kbn) stay within the line limit from getMaxLineInString, and sets up the header combos that
 * pick kbn values and column patterns. The two private batch checks walk every row the DataControl
 * returns for a grid and stop at the first row over its limit. They can show an error and select
 * that row; CheckOverRowItem does the same for one row view and always shows a warning. Line
 * counts come from CountStringLine, and display names come from getItemName, which reads the
 * column pattern headers held by Win. setPanelHeaderValue and SetPatternComboBox set combo
 * selections with their SelectionChanged handlers detached, then apply pattern groups through
 * setPatternGroup, which waits while a MEISAI header is still loading.
 */
namespace K_ESCOMPASS_CLIENT.View
{
    using GC_CLIENT_CUSTOM;
    using GrapeCity.Windows.SpreadGrid;
    using SYMETEC_CLIENT_CUSTOM;
    using BRATEFEN.Utility;
    using SYMETEC_COMMON_LIB.DataObject.UserDataType;
    using K_ESCOMPASS_CLIENT.Model;
    using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
    using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
    using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
    using Microsoft.VisualBasic;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Input;
    using System.Windows.Markup;
    using System.Windows.Media.Media3D;
    using System.Windows.Media.TextFormatting;
    using System.Windows.Threading;

    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
#pragma warning disable 649
#pragma warning restore 649

        /// <summary>
        /// Returns false at the first row whose UCHIWAKE comment or remark text has more lines than
        /// the limit for a kbn. Returns true when every row passes, or in KAMOKUBETSU mode.
        /// isShowMsg controls only the error dialog and the row selection; the result is the same
        /// either way.
        /// </summary>
        private bool checkOverRowItemUchiwake(bool isShowMsg)
        {
            if (this.SHORI_CODE == Model.E010_MitsumoriCommon.SHORI_MODE.KAMOKUBETSU)
            {
                return true;
            }
            KSpreadGrid sheetView = this.spread;
            bool withKanriNo = false;
            bool ignoreSelectRow = false;
            IEnumerable<KeyValuePair<int, VmSpreadViewBase>> filteredListSorced = this.DataControl.GetBaseMainViewAll(sheetView, withKanriNo, ignoreSelectRow);
            // Only columns whose names mark them as tekiyo or per-kbn text columns are gathered,
            // and their header info gives the distinct kbn values to check, so each row is checked
            // once per kbn shown, not once per column. With no such columns the inner loop never
            // runs and every row passes.
            IEnumerable<GrapeCity.Windows.SpreadGrid.Column> headerChkItems = (from A in sheetView.Columns
                                                                               where A.Name.Contains("TEKIYO_NM") || A.Name.Contains("TEKIYO_KAISHI_KBN") || A.Name.Contains("UCHIWAKE_BIKO") || A.Name.Contains("SEKISAN_BIKO") || A.Name.EndsWith("UCHIWAKE_COMMENT") || A.Name.EndsWith("UCHIWAKE_COMMENT_2")
                                                                               select A).ToArray<GrapeCity.Windows.SpreadGrid.Column>();
            IEnumerable<int?> hedsColKbnArray = (from A in headerChkItems select Model.E010_MitsumoriCommon.GetColumnHeaderInfo(A.Name).MototeiKbn).Distinct<int?>().ToArray<int?>();
            int com1Line = 0;
            int com2Line = 0;
            // Rows are visited in the order GetBaseMainViewAll returns them, and the method
            // returns at the first failing row, so at most one row is reported and selected per
            // call.
            foreach (KeyValuePair<int, VmSpreadViewBase> row in filteredListSorced)
            {
                VmUchiwakeView uchiwakeView = row.Value as VmUchiwakeView;
                com1Line = CountStringLine(uchiwakeView.UchiwakeKihon.UCHIWAKE_COMMENT);
                com2Line = CountStringLine(uchiwakeView.UchiwakeKihon.UCHIWAKE_COMMENT_2);
                int maxLine = 0;
                string itemName = null;
                // The two comment counts do not depend on kbn but are tested against each kbn's
                // limit, so a comment fails if it exceeds the limit of any kbn checked. Example:
                // limits 5 and 3 with a 4-line comment fail on the kbn limited to 3. The break
                // keeps maxLine at the limit that was exceeded, and the message reports that
                // value.
                foreach (int? kbn in hedsColKbnArray)
                {
                    maxLine = this.getMaxLineInString(row.Value.KanriNo, kbn);
                    if (com1Line > maxLine)
                    {
                        itemName = this.getItemName("UCHIWAKE_COMMENT");
                        break;
                    }
                    if (com2Line > maxLine)
                    {
                        itemName = this.getItemName("UCHIWAKE_COMMENT_2");
                        break;
                    }
                    // The remark is only checked when the row holds detail for this kbn, and its
                    // reported name is prefixed with the kbn's display column name from
                    // BukenSeteiDetailDic.
                    if (uchiwakeView.UchiwakeDetail.ContainsKey(kbn.Value))
                    {
                        int bikoLine = this.CountStringLine(uchiwakeView.UchiwakeDetail[kbn.Value].UCHIWAKE_BIKO);
                        if (bikoLine > maxLine)
                        {
                            itemName = this.BukenSeteiDetailDic[kbn].HYOJIYO_RETSU_MEISHO + this.getItemName("UCHIWAKE_BIKO");
                            break;
                        }
                    }
                }
                if (!string.IsNullOrEmpty(itemName))
                {
                    if (isShowMsg)
                    {
                        // The message gets the item name and the allowed line count (maxLine), not
                        // the actual count; CheckOverRowItem reports the actual count instead.
                        MessageBox.Show(this.Win, string.Format(Resource.Message.EE010_013, itemName, maxLine), Resource.Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                        CellRange cell = new CellRange(row.Key, -1, 1, -1);
                        // The selection is added to the current one, not replacing it, using the
                        // grid row index that GetBaseMainViewAll paired with the row.
                        sheetView.Select(cell, SelectionType.Add);
                    }
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Applies the same check as checkOverRowItemUchiwake to MEISAI rows, with the same return
        /// values and the same first-failure reporting.
        /// </summary>
        private bool checkOverRowItemMeisai(bool isShowMsg)
        {
            if (this.SHORI_CODE == Model.E010_MitsumoriCommon.SHORI_MODE.KAMOKUBETSU)
            {
                return true;
            }
            KSpreadGrid sheetView = this.spread;
            // In list mode the name grid is used instead, and the line-limit check is replaced
            // entirely by checkRowCount on that grid.
            if (this.IsMeisaiIchiran)
            {
                sheetView = this.spreadMeisho;
            }
            bool withKanriNo = false;
            bool ignoreSelectRow = false;
            IEnumerable<KeyValuePair<int, VmSpreadViewBase>> filteredListSorced = this.DataControl.GetBaseMainViewAll(sheetView, withKanriNo, ignoreSelectRow);
            IEnumerable<GrapeCity.Windows.SpreadGrid.Column> headerChkItems = (from A in sheetView.Columns
                                                                               where A.Name.Contains("TEKIYO_NM") || A.Name.Contains("TEKIYO_KAISHI_KBN") || A.Name.Contains("MEISAI_BIKO") || A.Name.EndsWith("MEISAI_COMMENT") || A.Name.EndsWith("MEISAI_COMMENT_2")
                                                                               select A).ToArray<GrapeCity.Windows.SpreadGrid.Column>();
            if (this.IsMeisaiIchiran)
            {
                return this.checkRowCount(sheetView, isShowMsg);
            }
            IEnumerable<int?> hedsColKbnArray = (from A in headerChkItems select Model.E010_MitsumoriCommon.GetColumnHeaderInfo(A.Name).MototeiKbn).Distinct<int?>().ToArray<int?>();
            int com1Line = 0;
            int com2Line = 0;
            foreach (KeyValuePair<int, VmSpreadViewBase> row in filteredListSorced)
            {
                VmMeisaiView meisaiView = row.Value as VmMeisaiView;
                com1Line = CountStringLine(meisaiView.MeisaiKihon.MEISAI_COMMENT);
                com2Line = CountStringLine(meisaiView.MeisaiKihon.MEISAI_COMMENT_2);
                int maxLine = 0;
                string itemName = null;
                // Comments are tested against each kbn's limit in turn, and the break keeps
                // maxLine at the limit that failed so the message can show it.
                foreach (int? kbn in hedsColKbnArray)
                {
                    maxLine = this.getMaxLineInString(row.Value.KanriNo, kbn);
                    if (com1Line > maxLine)
                    {
                        itemName = this.getItemName("MEISAI_COMMENT");
                        break;
                    }
                    if (com2Line > maxLine)
                    {
                        itemName = this.getItemName("MEISAI_COMMENT_2");
                        break;
                    }
                    if (meisaiView.MeisaiDetail.ContainsKey(kbn.Value))
                    {
                        int bikoLine = this.CountStringLine(meisaiView.MeisaiDetail[kbn.Value].MEISAI_BIKO);
                        if (bikoLine > maxLine)
                        {
                            itemName = this.BukenSeteiDetailDic[kbn].HYOJIYO_RETSU_MEISHO + this.getItemName("MEISAI_BIKO");
                            break;
                        }
                    }
                }
                if (!string.IsNullOrEmpty(itemName))
                {
                    if (isShowMsg)
                    {
                        MessageBox.Show(this.Win, string.Format(Resource.Message.EE010_013, itemName, maxLine), Resource.Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                        CellRange cell = new CellRange(row.Key, -1, 1, -1);
                        sheetView.Select(cell, SelectionType.Add);
                    }
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Checks one row view against the limit for the given mototei and kaishiKbn, and shows a
        /// warning and returns false when a field is over. View types other than the two row types
        /// return false with no message. Fields are tested in the order comment 1, comment 2, then
        /// remark, and only the first one over is reported.
        /// </summary>
        public bool CheckOverRowItem(VmSpreadViewBase vmBase, int? mototei, int? kaishiKbn)
        {
            // A missing kbn or -1 is treated as kbn 0, both for the limit lookup and for the
            // remark detail and BukenSeteiDetailDic keys.
            if (!mototei.HasValue || mototei.Value == -1)
            {
                mototei = 0;
            }
            int comment1Count = 0;
            int comment2Count = 0;
            int maxLineCount = 0;
            string itemName = null;
            int eventItemLine = 0;
            if (vmBase is VmUchiwakeView)
            {
                VmUchiwakeView view3 = vmBase as VmUchiwakeView;
                comment1Count = this.CountStringLine(view3.UchiwakeKihon.UCHIWAKE_COMMENT);
                comment2Count = this.CountStringLine(view3.UchiwakeKihon.UCHIWAKE_COMMENT_2);
                maxLineCount = this.getMaxLineInString(view3, mototei, kaishiKbn);
                // Example: a comment "a\r\nb\nc" counts 3 lines; with a limit of 2 it is reported
                // and eventItemLine becomes 3.
                if (comment1Count > maxLineCount)
                {
                    itemName = this.getItemName("UCHIWAKE_COMMENT");
                    eventItemLine = comment1Count;
                }
                else if (comment2Count > maxLineCount)
                {
                    itemName = this.getItemName("UCHIWAKE_COMMENT_2");
                    eventItemLine = comment2Count;
                }
                else if (view3.UchiwakeDetail.ContainsKey(mototei.Value))
                {
                    int bikoCount = this.CountStringLine(view3.UchiwakeDetail[mototei.Value].UCHIWAKE_BIKO);
                    if (bikoCount > maxLineCount)
                    {
                        itemName = this.BukenSeteiDetailDic[mototei].HYOJIYO_RETSU_MEISHO + this.getItemName("UCHIWAKE_BIKO");
                        eventItemLine = bikoCount;
                    }
                }
            }
            else
            {
                // Any view that is neither row type stops here with false and no message.
                if (!(vmBase is VmMeisaiView))
                {
                    return false;
                }
                VmMeisaiView view = vmBase as VmMeisaiView;
                comment1Count = this.CountStringLine(view.MeisaiKihon.MEISAI_COMMENT);
                comment2Count = this.CountStringLine(view.MeisaiKihon.MEISAI_COMMENT_2);
                maxLineCount = this.getMaxLineInString(view, mototei, kaishiKbn);
                if (comment1Count > maxLineCount)
                {
                    itemName = this.getItemName("MEISAI_COMMENT");
                    eventItemLine = comment1Count;
                }
                else if (comment2Count > maxLineCount)
                {
                    itemName = this.getItemName("MEISAI_COMMENT_2");
                    eventItemLine = comment2Count;
                }
                else if (view.MeisaiDetail.ContainsKey(mototei.Value))
                {
                    int bikoCount = this.CountStringLine(view.MeisaiDetail[mototei.Value].MEISAI_BIKO);
                    if (bikoCount > maxLineCount)
                    {
                        itemName = this.BukenSeteiDetailDic[mototei].HYOJIYO_RETSU_MEISHO + this.getItemName("MEISAI_BIKO");
                        eventItemLine = bikoCount;
                    }
                }
            }
            if (!string.IsNullOrEmpty(itemName))
            {
                // Unlike the batch checks this shows a warning, not an error, and reports the
                // actual line count held in eventItemLine.
                MessageBox.Show(this.Win, string.Format(Resource.Message.WE010_011, itemName, eventItemLine), Resource.Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Maps an item id to its header text by matching COL_2_ID in the column pattern header
        /// list, and the first match wins. With no match DefaultIfEmpty yields null. Callers test
        /// names with string.IsNullOrEmpty, so an unmatched comment is not reported as over its
        /// limit.
        /// </summary>
        private string getItemName(string itemName)
        {
            UdtIOColumnPatternHeader header = this.Win.MitsumoriInitData.ColumnPatternHeader.Where<UdtIOColumnPatternHeader>((A => A.COL_2_ID == itemName)).DefaultIfEmpty<UdtIOColumnPatternHeader>().First<UdtIOColumnPatternHeader>();
            if (header == null)
            {
                return null;
            }
            return header.COL_HEADER_NM;
        }
        /// <summary>
        /// Counts lines as the number of line feeds plus one after turning CRLF into LF. Empty
        /// parts are kept, so a trailing newline adds a line. Examples: null or empty gives 0,
        /// "a\nb" gives 2, "abc\r\n" gives 2. A lone CR is not treated as a break.
        /// </summary>
        public int CountStringLine(string txt)
        {
            if (string.IsNullOrEmpty(txt))
            {
                return 0;
            }
            string replaseString = txt.Replace("\r\n", "\n");
            string[] cnt = replaseString.Split(new string[] { "\n" }, StringSplitOptions.None);
            return cnt.Count<string>();
        }

        /// <summary>
        /// Sets the read-only state of the two amount fields in both header bind objects and the
        /// kbn combo selections, then applies the column pattern groups. Inputs are locked when
        /// editing is not allowed, or while a MEISAI async read is still running.
        /// </summary>
        private void setPanelHeaderValue()
        {
            bool readOnly = (!this.CanEdit || ((this.DataKbn == Model.E010_MitsumoriCommon.DATA_KBN.MEISAI) && this.IsAsyncReadProcessing())) ? true : false;
            this.headerBindObject1.NEBIKI_KG_READONLY = new bool?(readOnly);
            this.headerBindObject1.MOKUHYO_KG_READONLY = new bool?(readOnly);
            this.headerBindObject2.NEBIKI_KG_READONLY = new bool?(readOnly);
            this.headerBindObject2.MOKUHYO_KG_READONLY = new bool?(readOnly);
            // A null ViewType is read as 0 and takes the default branch.
            switch (this.ViewModel.ViewType.GetValueOrDefault())
            {
                // View type 3 shows the lower kbn in combo 1 and the upper kbn in combo 2, and
                // writes each value into its bind object as well.
                case 3:
                    {
                        // The handler is detached around each programmatic change so that setting
                        // SelectedValue does not run selectKbn_SelectionChanged.
                        this.selectKbn_1.SelectionChanged -= new SelectionChangedEventHandler(this.selectKbn_SelectionChanged);
                        this.selectKbn_1.SelectedValue = this.UnderMototeiKbn;
                        this.headerBindObject1.MOTO_TEI_KBN = this.UnderMototeiKbn;
                        this.selectKbn_1.SelectionChanged += new SelectionChangedEventHandler(this.selectKbn_SelectionChanged);
                        this.selectKbn_2.SelectionChanged -= new SelectionChangedEventHandler(this.selectKbn_SelectionChanged);
                        this.selectKbn_2.SelectedValue = this.UpperMototeiKbn;
                        this.headerBindObject2.MOTO_TEI_KBN = this.UpperMototeiKbn;
                        this.selectKbn_2.SelectionChanged += new SelectionChangedEventHandler(this.selectKbn_SelectionChanged);
                        // Without an upper kbn only group 1 is applied, and the second header is
                        // cleared and locked regardless of readOnly.
                        if (this.UpperMototeiKbn != null)
                        {
                            this.headerBindObject2.NEBIKI_KG_READONLY = new bool?(readOnly);
                            this.headerBindObject2.MOKUHYO_KG_READONLY = new bool?(readOnly);
                            this.setPatternGroup(PATTERN.GRP_1);
                            this.setPatternGroup(PATTERN.GRP_2);
                        }
                        else
                        {
                            this.setPatternGroup(PATTERN.GRP_1);
                            this.headerBindObject2.Clear();
                            this.headerBindObject2.NEBIKI_KG_READONLY = new bool?(true);
                            this.headerBindObject2.MOKUHYO_KG_READONLY = new bool?(true);
                        }
                        // When the two-record work flag is set, the selections are overridden to
                        // kbn 2 and kbn 1, the second header follows readOnly again, and both
                        // groups are applied again with these values.
                        if (this.Win.MitViewModel.IsCheckTwoRecordWork.GetValueOrDefault(false))
                        {
                            this.selectKbn_1.SelectionChanged -= new SelectionChangedEventHandler(this.selectKbn_SelectionChanged);
                            this.selectKbn_1.SelectedValue = 2;
                            this.headerBindObject1.MOTO_TEI_KBN = 2;
                            this.selectKbn_1.SelectionChanged += new SelectionChangedEventHandler(this.selectKbn_SelectionChanged);
                            this.selectKbn_2.SelectionChanged -= new SelectionChangedEventHandler(this.selectKbn_SelectionChanged);
                            this.selectKbn_2.SelectedValue = 1;
                            this.headerBindObject2.MOTO_TEI_KBN = 1;
                            this.selectKbn_2.SelectionChanged += new SelectionChangedEventHandler(this.selectKbn_SelectionChanged);
                            this.headerBindObject2.NEBIKI_KG_READONLY = new bool?(readOnly);
                            this.headerBindObject2.MOKUHYO_KG_READONLY = new bool?(readOnly);
                            this.setPatternGroup(PATTERN.GRP_1);
                            this.setPatternGroup(PATTERN.GRP_2);
                        }
                        break;
                    }
                default:
                    {
                        this.headerBindObject2.NEBIKI_KG_READONLY = new bool?(readOnly);
                        this.headerBindObject2.MOKUHYO_KG_READONLY = new bool?(readOnly);
                        // Combo 2 gets a default only when it is empty: the entry with the lowest
                        // DISP_NO whose kbn differs from combo 1, so the two combos do not start
                        // on the same kbn. First requires MototeiList to hold such an entry.
                        if (this.selectKbn_2.SelectedValue == null)
                        {
                            Func<UdtHanyoNameRet, bool> predicate = A => A.HANYO_MEISHO_KBN != ((int?)this.selectKbn_1.SelectedValue);
                            int? mototeiKbn = this.ViewModel.MototeiList.Where<UdtHanyoNameRet>( predicate).OrderBy<UdtHanyoNameRet, int?>( (A => A.DISP_NO)).First<UdtHanyoNameRet>().HANYO_MEISHO_KBN;
                            this.selectKbn_2.SelectionChanged -= new SelectionChangedEventHandler(this.selectKbn_SelectionChanged);
                            this.selectKbn_2.SelectedValue = mototeiKbn;
                            this.selectKbn_2.SelectionChanged += new SelectionChangedEventHandler(this.selectKbn_SelectionChanged);
                        }
                        this.setPatternGroup(PATTERN.GRP_1);
                        this.setPatternGroup(PATTERN.GRP_2);
                        break;
                    }
            }
        }

        /// <summary>
        /// Binds the column pattern combo to ColumnPattern and selects PatternNo, then rebuilds the
        /// pattern detail dictionary. When no pattern matches, it falls back to the first item and
        /// takes that item's value as PatternNo. Nothing happens if the header panel cannot be
        /// found.
        /// </summary>
        public void SetPatternComboBox()
        {
            this.FindHyojiRetsuPanel();
            if (this.hyojiRetsuPanel != null)
            {
                try
                {
                    this.hyojiRetsu.SelectionChanged -= new SelectionChangedEventHandler(this.hyojiRetsu_SelectionChanged);
                    this.hyojiRetsu.ItemsSource = this.ColumnPattern;
                    UdtIOColumnPattern columnPattern = null;
                    Func<UdtIOColumnPattern, bool> func = A => A.COLUMN_PATTERN_NO == this.PatternNo;
                    columnPattern = this.ColumnPattern.Where<UdtIOColumnPattern>( func).DefaultIfEmpty<UdtIOColumnPattern>().First<UdtIOColumnPattern>();
                    if (columnPattern == null)
                    {
                        this.hyojiRetsu.SelectedIndex = 0;
                        // SelectedValue is unboxed to long here, so the combo's value path must
                        // give a long.
                        this.PatternNo = (long)this.hyojiRetsu.SelectedValue;
                    }
                    else
                    {
                        this.hyojiRetsu.SelectedValue = this.PatternNo;
                    }
                    this.createColumnPatternDetailDic();
                }
                finally
                {
                    // Remove followed by add leaves the handler attached once whether or not the
                    // block threw, without stacking a second subscription on repeated calls.
                    this.hyojiRetsu.SelectionChanged -= new SelectionChangedEventHandler(this.hyojiRetsu_SelectionChanged);
                    this.hyojiRetsu.SelectionChanged += new SelectionChangedEventHandler(this.hyojiRetsu_SelectionChanged);
                }
            }
        }

        /// <summary>
        /// Looks up and caches the header controls under NormalHeader on first use only, and once
        /// hyojiRetsuPanel is set the lookups are skipped. If the outer grid is not found nothing
        /// is cached and the next call tries again.
        /// </summary>
        public void FindHyojiRetsuPanel()
        {
            if (this.hyojiRetsuPanel == null)
            {
                KGrid normalExpanderGrid = ClientUtility.FindVisualChild<KGrid>(this.NormalHeader);
                if (normalExpanderGrid != null)
                {
                    // The panel is the first KGrid inside the first KGrid, while the label, combo
                    // and stack panel are searched from NormalHeader itself.
                    this.hyojiRetsuPanel = ClientUtility.FindVisualChild<KGrid>(normalExpanderGrid);
                    this.hyojiRetsuPanel.Visibility = Visibility.Visible;
                    this.hyojiRetsuLabel = ClientUtility.FindVisualChild<SYMETEC_CLIENT_CUSTOM.KLabel>(this.NormalHeader);
                    if (this.hyojiRetsuLabel != null)
                    {
                        this.hyojiRetsuLabel.Content = Resource.Display.TXT_HYOJI_RETSU_PATTERN;
                    }
                    this.hyojiRetsu = ClientUtility.FindVisualChild<KComboBox>(this.NormalHeader);
                    if (this.oyaInfoPanel == null)
                    {
                        this.oyaInfoPanel = ClientUtility.FindVisualChild<KStackPanel>(this.NormalHeader);
                        // The stack panel's DataContext is this control, so its bindings read
                        // properties of the panel.
                        this.oyaInfoPanel.DataContext = this;
                    }
                }
            }
        }

        /// <summary>
        /// Holds back pattern group setup while MEISAI data waits for its header load; otherwise it
        /// passes straight to setPatternGroupMain.
        /// </summary>
        private void setPatternGroup(PATTERN grp)
        {
            if ((this.DataKbn == Model.E010_MitsumoriCommon.DATA_KBN.MEISAI) && this.isWaitingHeaderLoad)
            {
                return;
            }
            this.setPatternGroupMain(grp);
        }
    }
}
