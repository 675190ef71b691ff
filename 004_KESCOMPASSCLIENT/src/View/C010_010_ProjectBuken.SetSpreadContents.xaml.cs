/*
 * Fills either the project grid, with parent rows only, or the detail grid, with rows whose
 * OYA_BUKEN_FLG has no value. Rows are sorted by DISP_NO, and detail rows are adjusted before
 * binding. After binding, it recolors the grid, loads the branch display mode, and walks the rows
 * to set the save, export and reduce menus. The same walk locks finished rows and selects a row
 * from the last registered or last used numbers. The detail grid reads the project grid's rows, so
 * the project grid must be filled first. The method is async void, so callers cannot await it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Net.Http;
using System.Windows;
using System.Windows.Controls;
using Microsoft.VisualBasic;

using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using IG_CLIENT_CUSTOM;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using GrapeCity.Windows.SpreadGrid;
using GC_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Resource;

using Newtonsoft.Json;
using SYMETEC_COMMON_LIB.Utility;
using Display = K_ESCOMPASS_CLIENT.Resource.Display;
using KE_Properties = K_ESCOMPASS_CLIENT.Properties;
using GrapeCity.Windows.SpreadGrid.Data;
using System.Linq;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C010_010_ProjectBuken.xaml の相互作用ロジック
    /// </summary>
    public partial class C010_010_ProjectBuken : KXamRibbonWindow
    {

        /// --------------------------------------------------
        /// <summary>
        /// スプレッドの内容を構築する。
        /// </summary>
        /// <param name="pjBukenList">検索条件などによって抽出された工事番号データ</param>
        /// <param name="spread">対象のスプレッド</param>
        /// --------------------------------------------------
        private async void setSpreadContents(IEnumerable<UdtIOProjectBukenInf_List> pjBukenList,
                                             KSpreadGrid spread)
        {
            if (KE_Properties.Settings.Default.STAND_ALONE_FLG)
            {
                // This call is not awaited, so the rest of the method goes on without waiting for
                // its result.
                this.callCheckDataSizeAsync();
            }

            // A null list leaves every grid as it was; nothing is bound or selected.
            if (pjBukenList != null)
            {
                // 表示対象データの内容に応じて処理する。

                if (spread == this.projectSpread)
                {
                    // 工事スプレッドの場合

                    // 親部件情報のみを抽出する。
                    pjBukenList = pjBukenList.Where(p => p.OYA_BUKEN_FLG == true).ToArray();
                    // When no parent rows remain, both grids get fresh empty lists, and sorting,
                    // menu state and selection are all skipped.
                    if (pjBukenList == null || pjBukenList.Count() < 1)
                    {
                        spread.ItemsSource  = new List<UdtIOProjectBukenInf_List>();
                        this.bukenSpread.ItemsSource = new List<UdtIOProjectBukenInf_List>();
                        return;
                    }
                }
                else if (spread == this.bukenSpread)
                {
                    // 部件スプレッドの場合
                    
                    // 部件データが無い場合は空にする。
                    if (pjBukenList == null || pjBukenList.Count(ii => !ii.OYA_BUKEN_FLG.HasValue) < 1)
                    {                            
                        // Only rows with a null OYA_BUKEN_FLG count here. A row flagged false is
                        // neither a parent nor a detail row, so it appears in neither grid.
                        spread.ItemsSource = new List<UdtIOProjectBukenInf_List>();
                        return;
                    }

                    // 工事番号、部件番号を展開するための、工事データが未設定。
                    if (this.isEmptySpread(this.projectSpread))
                    {
                        // The detail grid stays empty while the project grid has no rows, because
                        // later steps look up project rows by PROJECT_NO.
                        spread.ItemsSource  = new List<UdtIOProjectBukenInf_List>();
                        return;
                    }

                    // Any grid other than these two is bound to the list without filtering.
                    pjBukenList = pjBukenList.Where(ii => !ii.OYA_BUKEN_FLG.HasValue).ToArray();
                }


                // 表示 No 順に並べ替える。
                var pjBk = pjBukenList.OrderBy(x => x.DISP_NO).ToArray();

                // Every adjustment below changes the row objects before they are bound, so the
                // grid shows the changed values.
                if (spread == bukenSpread)
                {
                    // 部件スプレッドの場合
                    UdtIOProjectBukenInf_List pjBkInf = new UdtIOProjectBukenInf_List();
                    // The grid's column names gate the optional steps, so work for columns the
                    // grid does not show is skipped.
                    string[] columns                  = this.bukenSpread.Columns.Select(item => item.Name).ToArray();
                    // pjBkInf is used here only to name properties, so the names stay tied to the
                    // type's members.
                    string[] keyColumnNameList        = new string[]
                    {
                        CommonUtility.GetPropertyName(() => pjBkInf.MOTO_KG),
                        CommonUtility.GetPropertyName(() => pjBkInf.MOTO_TSUBO_TANKA),
                        CommonUtility.GetPropertyName(() => pjBkInf.MOTO_KG_ZEI_KOMI),
                        CommonUtility.GetPropertyName(() => pjBkInf.TEI_KG),
                        CommonUtility.GetPropertyName(() => pjBkInf.TEI_TSUBO_TANKA),
                        CommonUtility.GetPropertyName(() => pjBkInf.TEI_KG_ZEI_KOMI)
                    };

                    // 坪単価関連の列がある場合のみ
                    if (columns.Any(a => keyColumnNameList.Contains(a)))
                    {
                        // This runs only if at least one of the six price columns is present.
                        this.setTsuboTanka(pjBk);
                    }

                    // 見積情報に登録者が設定されている場合は、登録者が編集中であることを設定する
                    if (columns.Contains(CommonUtility.GetPropertyName(() => pjBkInf.USE_LOGIN_ID)))
                    {
                        // Any non-null login ID is replaced with the TXT_EDITING text, so the grid
                        // shows an editing marker in place of the ID.
                        foreach (var item in pjBk)
                        {
                            if (item.USE_LOGIN_ID != null)
                            {
                                item.USE_LOGIN_ID = Display.TXT_EDITING;
                            }
                        }
                        // setEditingState receives the rows after their login IDs have been
                        // rewritten.
                        this.setEditingState(pjBk);
                    }

                    // 工事スプレッドの建物名を部件に設定する
                    if (App.Current.OptionCode == ClientConstant.OPT_CODE.COMPASS_S10)
                    {
                        foreach (var item in pjBk)
                        {
                            // This takes the building name of the first project row with the same
                            // PROJECT_NO. It needs the project grid bound to
                            // UdtIOProjectBukenInf_List items.
                            string hacchusakiNm = (((GcSpreadGrid)this.projectSpread).ItemsSource as IEnumerable<UdtIOProjectBukenInf_List>).Where(a => item.PROJECT_NO == a.PROJECT_NO).Select(a => a.TATEMONO_NM).FirstOrDefault();
                            // If no project row matches, or its name is null, the detail row keeps
                            // its own name.
                            item.TATEMONO_NM = hacchusakiNm ?? item.TATEMONO_NM;
                        }

                        // 総括粗利入力済みの場合は発注先名に「発注先統合」を設定する
                        if (columns.Contains(CommonUtility.GetPropertyName(() => pjBkInf.HACHUSAKI_NM)))
                        {
                            foreach (var item in pjBk)
                            {
                                // Only a true flag changes the name; null and false leave it as it
                                // is.
                                if(item.SOKATSU_ARARI_NYURYOKUZUMI_FLG == true)
                                {
                                    // The supplier name column is shown only if that column exists
                                    // in the grid.
                                    item.HACHUSAKI_NM = "発注先統合";
                                }
                            }
                        }
                    }
                }

                //スプレッドに見積番号と名称を表示させる
                spread.ItemsSource = pjBk;
                //背景色切り替え
                this.settingSpreadBackground(spread);

                // 最終の工事番号、部件番号を選択する。
                var pjBkInfo      = ((App)Application.Current).bukenInfo;
                // Counts the rows passed so far in the loop, so it equals the current row's
                // position when cells are locked.
                int selectedIndex = 0;

                // This is awaited before the loop, which reads shitenkanBukenHyojiModeFlg.
                await this.getShitenkanBukenHyojiMode();

                // 工事番号、部件番号は最終番号で取得
                if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.COMPASS_S18)
                {
                    // This runs before the loop, which compares rows against lastProjectNo and
                    // lastBukenNo.
                    this.getLastNo();
                }

                
                // The loop stops at the selected row, so rows after it get no menu update or cell
                // lock.
                foreach (UdtIOProjectBukenInf_List bukenInfo in pjBk)
                {
                    // 他支店のデータの場合は、管理権限が無ければ保存/出力/削減メニューを押せないようにする
                    if (KengenUtility.GetOptionCode() == 1 || shitenkanBukenHyojiModeFlg == false)
                    {
                        var userShitenCd  = ((App)Application.Current).loginInfo.shitenCode ?? "";
                        var inputShitenCd = (bukenInfo.SHITEN_CD ?? "").Trim();
                        userShitenCd = userShitenCd.Trim();
                        // isSameBranch is true only when both trimmed codes are non-empty and
                        // differ. For example, a user code "A " and a row code "B" give true, so
                        // menus follow HasBukenManage. A blank row code gives false, so menus are
                        // enabled.
                        bool isSameBranch = (!inputShitenCd.Equals(userShitenCd) && !string.IsNullOrEmpty(inputShitenCd) && !string.IsNullOrEmpty(userShitenCd));
                        bool hasMngAuth   = KengenUtility.HasBukenManage();

                        bool menuEnabled = (isSameBranch) ? hasMngAuth : true;

                        // The menus are set again on every row, so the last row processed decides
                        // their final state.
                        this.pjMenuExport.IsEnabled   = menuEnabled;
                        this.treeMenuExport.IsEnabled = menuEnabled;
                        this.oyaBukenSave.IsEnabled   = menuEnabled;
                        this.bukenSave.IsEnabled      = menuEnabled;
                        this.bkMenuBukenSave.IsEnabled      = menuEnabled;
                        this.pjMenuOyaBukenSave.IsEnabled      = menuEnabled;
                        this.projectSave.IsEnabled    = menuEnabled;
                        this.pjMenuReduceData.IsEnabled    = menuEnabled;
                        this.treeMenuReduceData.IsEnabled    = menuEnabled;
                    }

                    if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.COMPASS_S10)
                    {
                        // 総括粗利入力済みの場合は、該当行のセルをロックする
                        if (bukenInfo.SOKATSU_ARARI_NYURYOKUZUMI_FLG == true)
                        {
                            // Columns 1 to 4 of that row are locked, and columns 3 and 4 are also
                            // switched to plain text cells.
                            this.bukenSpread.Cells[selectedIndex, 1].Locked = true;
                            this.bukenSpread.Cells[selectedIndex, 2].Locked = true;
                            this.bukenSpread.Cells[selectedIndex, 3].Locked = true;
                            this.bukenSpread.Cells[selectedIndex, 3].CellType = new TextCellType();
                            this.bukenSpread.Cells[selectedIndex, 4].Locked = true;
                            this.bukenSpread.Cells[selectedIndex, 4].CellType = new TextCellType();
                        }
                    }

                    // 最後に登録/修正された工事番号、部件番号の情報があったら、その番号を優先する。
                    if (bukenInfo.PROJECT_NO == pjBkInfo.PROJECT_NO &&
                        bukenInfo.BUKEN_NO   == pjBkInfo.BUKEN_NO &&
                        pjBkInfo.BUKEN_NO == this.lastBukenNo)
                    {
                        // First choice is the row matching the app's stored project and detail
                        // numbers, when that detail number is also lastBukenNo.
                        spread.SelectedItem = bukenInfo;
                        break;
                    }
                    else if (spread == this.projectSpread && bukenInfo.PROJECT_NO == this.lastProjectNo)
                    {
                        // The project grid selects the first row whose PROJECT_NO equals
                        // lastProjectNo.
                        spread.SelectedItem = bukenInfo;
                        break;
                    }

                    selectedIndex++;

                    // The detail grid otherwise selects the row matching both lastProjectNo and
                    // lastBukenNo.
                    if (spread == this.bukenSpread && bukenInfo.PROJECT_NO == this.lastProjectNo && bukenInfo.BUKEN_NO == this.lastBukenNo)
                    {
                        // 部件スプレッドの場合は工事スプレッドのNOも見る。
                        spread.SelectedItem = bukenInfo;
                        break;
                    }
                }

                // The layout is refreshed so that ActiveRowIndex reflects the new selection before
                // scrolling.
                spread.UpdateLayout();

                // アクティブ行を表示する。
                if (spread.ActiveRowIndex != -1)
                {
                    // This scrolls the active row into view at the nearest edge. An index of -1
                    // means no row is active, so nothing scrolls.
                    spread.ShowRow(spread.ActiveRowIndex, VerticalPosition.Nearest);
                }
            }
        }

    }
}
