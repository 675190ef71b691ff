/*
 * Writes an edited grid cell back into the view model of its row, and provides helpers for pasting
 * and copying: clipboard text parsing, line-ending normalization, DISP_NO lookups from grid rows,
 * and visible-row selection. It also builds the ribbon window in code, with two result grids that
 * share one set of event handlers. applyCell picks its target from the row kind (inner breakdown
 * or detail) and from MotoTeiKbn. A non-negative MotoTeiKbn indexes the per-entry detail and
 * tekiyo lists, while a negative one writes the row-level comment fields.
 */
#region using
using Infragistics.Windows.Ribbon;
using SYMETEC_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.Utility;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_COMMON_LIB.DataObject.Base;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System.Text;
using System.IO;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data.Foundation;
using GrapeCity.Windows.SpreadGrid.Data;
using System.Linq;
using System.Collections.Generic;
using Microsoft.VisualBasic.FileIO;
using System.Text.RegularExpressions;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using GC_CLIENT_CUSTOM;
using IG_CLIENT_CUSTOM;
#endregion

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E015_020_ShiborikomiList : KXamRibbonWindow
    {
        private void applyCell(EditContext ctx)
        {
            // Only the view model that matches the row is expected to be set here; both are read
            // before the try so the finally block can hook back the same instances.
            VmUchiwakeSearchRet detachUchi = ctx.VmUchi;
            VmMeisaiSearchRet detachMeisai = ctx.VmMeisai;
            // Unhooks the change handler before writing, so the assignments below do not reach it.
            // If both view models are set, the inner-breakdown one is unhooked. The finally block
            // hooks back every non-null view model, even when a branch returns early.
            if (detachUchi != null) detachUchi.PropertyChanged -= vmUchiwakeSearchRet_PropertyChanged;
            else if (detachMeisai != null) detachMeisai.PropertyChanged -= vmMeisaiSearchRet_PropertyChanged;
            try
            {
                if (ctx.UchiMeiKbn == UCHIMEI_KBN.UCHIWAKE)
                {
                    // A MotoTeiKbn of 0 or more is a list index, so 2 picks the third detail and
                    // tekiyo entry. A negative value falls through to the row-level comment
                    // fields.
                    if (ctx.MotoTeiKbn >= 0 && detachUchi != null)
                    {
                        // Quantity and unit-price edits are not written back from here.
                        if (ctx.ColumnName == UCHIWAKE_SU) return;
                        if (ctx.ColumnName == UCHIWAKE_TN) return;
                        // ElementAtOrDefault returns null when the index is past the end of the
                        // list, and the null checks below then skip that entry.
                        UdtIOUchiwakeDetail ud = detachUchi.UchiwakeDetail.ElementAtOrDefault(ctx.MotoTeiKbn);
                        UdtIOUchiwakeTekiyo ud2 = detachUchi.UchiwakeTekiyo.ElementAtOrDefault(ctx.MotoTeiKbn);
                        if (ud != null)
                        {
                            // Column names are compared with the name that CommonUtility derives
                            // from the property expression, not with a literal string.
                            string tani = CommonUtility.GetPropertyName(() => ud.TANI_NM);
                            // Name and remarks are copied as typed, and the method ends there.
                            if (ctx.ColumnName == UCHIWAKE_NM) { ud.UCHIWAKE_NM = ctx.NewText; return; }
                            if (ctx.ColumnName == UCHIWAKE_BIKO) { ud.UCHIWAKE_BIKO = ctx.NewText; return; }
                            if (ctx.ColumnName == tani) return;
                        }
                        // A tekiyo edit rebuilds the entry through mitsumoriCalc and then
                        // refreshes the view model from the rebuilt detail.
                        if (ud2 != null && ctx.ColumnName == CommonUtility.GetPropertyName(() => ud2.TEKIYO_NM))
                        {
                            bool isSpreadDataPaste = false;
                            // Counts as a spread-data paste only when the panel and its data
                            // control both exist; otherwise it stays false.
                            if (mitPanel != null && mitPanel.DataControl != null) isSpreadDataPaste = mitPanel.DataControl.IsSpreadDataPaste;
                            mitsumoriCalc.RebuildUchiwakeTekiyo(ud, ud2.TEKIYO_NM,isPaste, isSpreadDataPaste);
                            renewUchiwakeTekiyo(detachUchi, ud);
                        }
                    }
                    else if (detachUchi != null)
                    {
                        // Row-level fields, reached when MotoTeiKbn is negative.
                        UdtIOUchiwakeInf udInf = detachUchi.UchiwakeInf;
                        if (udInf != null)
                        {
                            if (ctx.ColumnName == KEY_UCHIWAKE_COMMENT)   { udInf.UCHIWAKE_COMMENT = ctx.NewText;   return; }
                            if (ctx.ColumnName == KEY_UCHIWAKE_COMMENT_2) { udInf.UCHIWAKE_COMMENT_2 = ctx.NewText; return; }
                        }
                    }
                }
                else if (ctx.UchiMeiKbn == UCHIMEI_KBN.MEISAI)
                {
                    // Same layout as the inner-breakdown branch, applied to detail rows.
                    if (ctx.MotoTeiKbn >= 0 && detachMeisai != null)
                    {
                        if (ctx.ColumnName == MEISAI_SU) return;
                        // A unit-price edit never writes a value. Under the brateno option, an
                        // edit on the first entry also clears the name, tekiyo and kamoku codes.
                        if (ctx.ColumnName == MEISAI_TN)
                        {
                            if (ctx.MotoTeiKbn == 0
                                && ((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.brateno)
                            {
                                detachMeisai.MeisaiInf.MEISHO_CD = null;
                                detachMeisai.MeisaiInf.TEKIYO_CD = null;
                                detachMeisai.MeisaiInf.KAMOKU_CD = null;
                                // The comment color is set to -1, and column 0 of the edited row
                                // is repainted with the brush that Int2Color makes from -1, so the
                                // grid matches the view model.
                                detachMeisai.MeisaiInf.MEISAI_COMMENT_COLOR = -1;
                                SolidColorBrush brsh = new SolidColorBrush(CommonUtility.Int2Color(-1));
                                shiborikomiKekaMeisai.Cells[ctx.RowIndex, 0].Background = brsh;
                            }
                            return;
                        }
                        // Past the unit-price check, detail rows work like inner-breakdown rows.
                        UdtIOMeisaiDetail ud = detachMeisai.MeisaiDetail.ElementAtOrDefault(ctx.MotoTeiKbn);
                        UdtIOMeisaiTekiyo ud2 = detachMeisai.MeisaiTekiyo.ElementAtOrDefault(ctx.MotoTeiKbn);
                        if (ud != null)
                        {
                            string tani = CommonUtility.GetPropertyName(() => ud.TANI_NM);
                            if (ctx.ColumnName == MEISAI_NM) { ud.MEISAI_NM = ctx.NewText; return; }
                            if (ctx.ColumnName == MEISAI_BIKO) { ud.MEISAI_BIKO = ctx.NewText; return; }
                            if (ctx.ColumnName == tani) return;
                        }
                        // Rebuilds the detail tekiyo with the same paste flags as the
                        // inner-breakdown branch.
                        if (ud2 != null && ctx.ColumnName == CommonUtility.GetPropertyName(() => ud2.TEKIYO_NM))
                        {
                            bool isSpreadDataPaste = false;
                            if (mitPanel != null && mitPanel.DataControl != null) isSpreadDataPaste = mitPanel.DataControl.IsSpreadDataPaste;
                            mitsumoriCalc.RebuildMeisaiTekiyo(ud, ud2.TEKIYO_NM, isPaste, isSpreadDataPaste);
                            renewMeisaiTekiyo(detachMeisai, ud);
                        }
                    }
                    else if (detachMeisai != null)
                    {
                        // Row-level comment fields of a detail row.
                        UdtIOMeisaiInf udInf = detachMeisai.MeisaiInf;
                        if (udInf != null)
                        {
                            if (ctx.ColumnName == KEY_MEISAI_COMMENT)   { udInf.MEISAI_COMMENT = ctx.NewText;   return; }
                            if (ctx.ColumnName == KEY_MEISAI_COMMENT_2) { udInf.MEISAI_COMMENT_2 = ctx.NewText; return; }
                        }
                    }
                }
            }
            finally
            {
                // Hooks back both handlers independently, because either view model may be set.
                if (detachUchi != null) detachUchi.PropertyChanged += vmUchiwakeSearchRet_PropertyChanged;
                if (detachMeisai != null) detachMeisai.PropertyChanged += vmMeisaiSearchRet_PropertyChanged;
            }
        }

        // ─── 貼付・選択コピー用ヘルパ ──────────────────────────────────────

        /// <summary>タブ区切り矩形テキストを [行][列] の文字列行列に変換する（最小のクォート処理: ダブルクォート囲い対応）。</summary>
        private List<List<string>> parseClipboardToMatrix(string text)
        {
            List<List<string>> rows = new List<List<string>>();
            // The text is wrapped in a UTF-8 stream so that TextFieldParser can read it as
            // delimited input; the third argument lets it detect the encoding.
            using (MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(text)))
            {
                using (TextFieldParser parser = new TextFieldParser(ms, Encoding.UTF8, true))
                {
                    parser.TextFieldType = FieldType.Delimited;
                    parser.SetDelimiters("\t");
                    // Quoted fields may hold tabs and line breaks. A quoted CRLF stays inside the
                    // field and is turned into "\n" below.
                    parser.HasFieldsEnclosedInQuotes = true;
                    // Leading and trailing spaces are part of cell values, so they are kept.
                    parser.TrimWhiteSpace = false;
                    // An empty token list means no line is treated as a comment.
                    parser.CommentTokens = new string[0];
                    while (!parser.EndOfData)
                    {
                        string[] fields = parser.ReadFields();
                        // A null field becomes an empty string, so every cell in the matrix is
                        // non-null.
                        List<string> row = fields.Select(f => (f ?? string.Empty).Replace("\r\n", "\n")).ToList();
                        rows.Add(row);
                    }
                }
            }
            // Pads short rows to the widest row, so "a\tb\r\nc" gives [[a,b],[c,""]]. Empty input
            // returns an empty list.
            if (rows.Count > 0)
            {
                int maxCols = rows.Max(r => r.Count);
                foreach (List<string> row in rows)
                {
                    while (row.Count < maxCols) row.Add(string.Empty);
                }
            }
            return rows;
        }

        /// <summary>クリップボード値の CRLF 正規化機能（行区切りは CRLF に統一する）。</summary>
        private string toCrLf(string s)
        {
            if (s == null) return null;
            // "\r\n" comes first in the pattern so an existing CRLF is not doubled: "a\nb\rc\r\nd"
            // becomes "a\r\nb\r\nc\r\nd". Null is passed through.
            return Regex.Replace(s, @"\r\n|\n|\r", "\r\n");
        }

        /// <summary>明細VM ディクショナリ生成（DISP_NO→VM）。不正なVMは除外する。</summary>
        private Dictionary<int, VmMeisaiSearchRet> createMeisaiVmMap()
        {
            // Returns null rather than an empty map when there is no list, and the row lookups
            // then return null as well.
            if (vmMeiSearchRet == null) return null;
            // Skips null entries and entries with no DISP_NO. If two view models share a DISP_NO,
            // the first in list order is kept, so ToDictionary never meets a duplicate key.
            return vmMeiSearchRet
                .Where(x => x != null && x.MeisaiInf != null && x.MeisaiInf.DISP_NO.HasValue)
                .GroupBy(x => x.MeisaiInf.DISP_NO.Value)
                .ToDictionary(g => g.Key, g => g.First());
        }

        /// <summary>内訳VM ディクショナリ生成（DISP_NO→VM）。不正なVMは除外する。</summary>
        private Dictionary<int, VmUchiwakeSearchRet> createUchiwakeVmMap()
        {
            // Same rules as the detail map, keyed by the inner breakdown's DISP_NO.
            if (vmUchiSearchRet == null) return null;
            return vmUchiSearchRet
                .Where(x => x != null && x.UchiwakeInf != null && x.UchiwakeInf.DISP_NO.HasValue)
                .GroupBy(x => x.UchiwakeInf.DISP_NO.Value)
                .ToDictionary(g => g.Key, g => g.First());
        }

        /// <summary>指定行のキー列(DISP_NO)値を取得する。</summary>
        private int? getRowKey(KSpreadGrid spread, int rowIdx, string keyColumnName)
        {
            // An out-of-range index returns null instead of throwing.
            if (spread == null || rowIdx < 0 || rowIdx >= spread.Rows.Count) return null;
            Row row = spread.Rows[rowIdx];
            if (row == null || row.Cells == null) return null;
            // The key cell is found by column name, not by position, so moving the column does not
            // break the lookup.
            Cell cell = row.Cells.FirstOrDefault(x => x.Position.ColumnName == keyColumnName);
            if (cell == null || cell.Value == null) return null;
            int keyValue;
            // The cell text must parse as an integer: "12" gives 12, while "12.0" or an empty
            // value gives null.
            if (!int.TryParse(cell.Value.ToString(), out keyValue)) return null;
            return keyValue;
        }

        /// <summary>グリッド行に対応する明細VMを取得する。</summary>
        private VmMeisaiSearchRet getMeisaiVmByDisplayRow(KSpreadGrid spread, int rowIdx, Dictionary<int, VmMeisaiSearchRet> meisaiMap)
        {
            if (meisaiMap == null) return null;
            // Rows are matched to view models through the DISP_NO cell, not the grid index, so
            // sorted or filtered grids still find the right view model.
            int? key = getRowKey(spread, rowIdx, "DISP_NO");
            if (!key.HasValue) return null;
            VmMeisaiSearchRet vm;
            return meisaiMap.TryGetValue(key.Value, out vm) ? vm : null;
        }

        /// <summary>グリッド行に対応する内訳VMを取得する。</summary>
        private VmUchiwakeSearchRet getUchiwakeVmByDisplayRow(KSpreadGrid spread, int rowIdx, Dictionary<int, VmUchiwakeSearchRet> uchiwakeMap)
        {
            if (uchiwakeMap == null) return null;
            // Same DISP_NO lookup as for detail rows.
            int? key = getRowKey(spread, rowIdx, "DISP_NO");
            if (!key.HasValue) return null;
            VmUchiwakeSearchRet vm;
            return uchiwakeMap.TryGetValue(key.Value, out vm) ? vm : null;
        }

        /// <summary>表示状態の行のみ(IsVisible)を対象に、開始行から必要件数分の行インデックスを返却する。</summary>
        private List<int> getVisibleRowIndexes(KSpreadGrid spread, int startRow, int neededCount)
        {
            List<int> list = new List<int>();
            if (spread == null || neededCount <= 0) return list;
            // Scans down from startRow and stops once enough rows are found or the grid ends, so
            // it may return fewer than neededCount. For example, with startRow 3, a count of 2 and
            // row 4 hidden, it returns [3,5].
            for (int i = startRow; i < spread.Rows.Count && list.Count < neededCount; i++)
            {
                // A negative start is skipped up to row 0 instead of indexing out of range.
                if (i < 0) continue;
                Row row = spread.Rows[i];
                if (row.IsVisible) list.Add(i);
            }
            return list;
        }

        // ─── 画面レイアウト ──────────────────────────────────────

        // InitializeComponentが生成する画面部品
        internal ApplicationMenu home;
        internal ButtonTool close;
        internal ButtonTool uwagakiHozon;
        internal RibbonTabItem menu;
        internal RibbonGroup fileGroup;
        internal ButtonTool clear;
        internal RibbonGroup sortFilterGroup;
        internal ToggleButtonTool filterOnOff;
        internal ToggleButtonTool sortOnOff;
        internal RibbonGroup simulationGroup;
        internal MenuTool simulation;
        internal ButtonTool tankaSimulation;
        internal ButtonTool suryoSimulation;
        internal RibbonGroup mstRefGroup;
        internal ButtonTool tankaMst;
        internal KButton update;
        internal KButton cancel;
        /// <summary>
        /// The upper grid shows inner-breakdown results and the lower one shows detail results;
        /// applyCell repaints the detail grid directly.
        /// </summary>
        internal KSpreadGrid shiborikomiKekaUchiwake;
        internal KSpreadGrid shiborikomiKekaMeisai;


        /// <summary>画面のリボン・ボタン・グリッドを生成し、イベントを接続する。</summary>
        public void InitializeComponent()
        {
            Loaded += (sender, e) => InitializeUIAsync();
            ContentRendered += E015_020_ContentRendered;

            // アプリケーションメニュー
            home = new ApplicationMenu();
            close = new ButtonTool { Caption = "閉じる" };
            close.Click += close_Click;
            home.Items.Add(close);
            uwagakiHozon = new ButtonTool { Caption = "上書き保存" };
            uwagakiHozon.Click += update_Click;
            home.Items.Add(uwagakiHozon);

            // メニュータブ
            menu = new RibbonTabItem { Header = "メニュー" };

            fileGroup = new RibbonGroup { Caption = "ファイル" };
            clear = new ButtonTool { Caption = "クリア" };
            clear.Click += shiborikomi_Click;
            fileGroup.Items.Add(clear);
            menu.RibbonGroups.Add(fileGroup);

            sortFilterGroup = new RibbonGroup { Caption = "ソート・フィルタ" };
            filterOnOff = new ToggleButtonTool { Caption = "フィルタ" };
            filterOnOff.Checked += filterOnOff_Checked;
            filterOnOff.Unchecked += filterOnOff_Unchecked;
            sortFilterGroup.Items.Add(filterOnOff);
            sortOnOff = new ToggleButtonTool { Caption = "ソート" };
            sortOnOff.Checked += sortOnOff_Checked;
            sortOnOff.Unchecked += sortOnOff_Unchecked;
            sortFilterGroup.Items.Add(sortOnOff);
            menu.RibbonGroups.Add(sortFilterGroup);

            simulationGroup = new RibbonGroup { Caption = "シミュレーション" };
            simulation = new MenuTool { Caption = "シミュレーション" };
            tankaSimulation = new ButtonTool { Caption = "単価シミュレーション" };
            simulation.Items.Add(tankaSimulation);
            suryoSimulation = new ButtonTool { Caption = "数量シミュレーション" };
            simulation.Items.Add(suryoSimulation);
            simulationGroup.Items.Add(simulation);
            menu.RibbonGroups.Add(simulationGroup);

            mstRefGroup = new RibbonGroup { Caption = "マスタ参照" };
            tankaMst = new ButtonTool { Caption = "単価マスタ" };
            tankaMst.Click += tankaMst_Click;
            mstRefGroup.Items.Add(tankaMst);
            menu.RibbonGroups.Add(mstRefGroup);

            XamRibbon ribbon = new XamRibbon();
            ribbon.ApplicationMenu = home;
            ribbon.Tabs.Add(menu);

            // 更新・キャンセルボタン
            update = new KButton { Content = "更新", Margin = new Thickness(2) };
            update.Click += update_Click;
            cancel = new KButton { Content = "キャンセル", Margin = new Thickness(2) };
            cancel.Click += cancel_Click;
            System.Windows.Controls.StackPanel buttonPanel = new System.Windows.Controls.StackPanel
            {
                Orientation = System.Windows.Controls.Orientation.Horizontal,
                HorizontalAlignment = HorizontalAlignment.Right
            };
            buttonPanel.Children.Add(update);
            buttonPanel.Children.Add(cancel);

            // 絞込結果グリッド（内訳・明細）
            shiborikomiKekaUchiwake = new KSpreadGrid();
            attachSpreadEvents(shiborikomiKekaUchiwake);
            shiborikomiKekaMeisai = new KSpreadGrid();
            attachSpreadEvents(shiborikomiKekaMeisai);

            System.Windows.Controls.Grid layoutRoot = new System.Windows.Controls.Grid();
            layoutRoot.RowDefinitions.Add(new System.Windows.Controls.RowDefinition { Height = GridLength.Auto });
            layoutRoot.RowDefinitions.Add(new System.Windows.Controls.RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            layoutRoot.RowDefinitions.Add(new System.Windows.Controls.RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            System.Windows.Controls.Grid.SetRow(buttonPanel, 0);
            System.Windows.Controls.Grid.SetRow(shiborikomiKekaUchiwake, 1);
            System.Windows.Controls.Grid.SetRow(shiborikomiKekaMeisai, 2);
            layoutRoot.Children.Add(buttonPanel);
            layoutRoot.Children.Add(shiborikomiKekaUchiwake);
            layoutRoot.Children.Add(shiborikomiKekaMeisai);

            RibbonWindowContentHost host = new RibbonWindowContentHost();
            host.Ribbon = ribbon;
            host.Content = layoutRoot;
            Content = host;
        }

        /// <summary>絞込結果グリッドの共通イベントを接続する。</summary>
        private void attachSpreadEvents(KSpreadGrid spread)
        {
            // Both grids receive the same handlers, so one set of edit, paste, key and mouse
            // handlers serves both.
            spread.CellEditEnded += shiborikomiKeka_CellEditEnded;
            spread.PreviewKeyDown += spread_PreviewKeyDown;
            spread.CellEditEnding += shiborikomiKeka_CellEditEnding;
            spread.ClipboardPasting += shiborikomiKeka_ClipboardPasting;
            spread.ClipboardPasted += shiborikomiKeka_ClipboardPasted;
            spread.EditElementShowing += shiborikomiKeka_EditElementShowing;
            spread.KeyDown += shiborikomiKeka_KeyDown;
            spread.PreviewMouseDoubleClick += shiborikomiKeka_PreviewMouseDoubleClick;
            spread.MouseLeftButtonUp += spread_MouseLeftButtonUp;
        }
    }
}
