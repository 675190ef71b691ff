/*
 * Adds a building to the project selected in this window's project grid. It first runs a
 * move-state check, then confirms that the copied project is a parent-building project. It then
 * opens a building registration dialog whose type depends on the application option code. If the
 * dialog is confirmed, it searches the project's buildings again and reloads the building grid.
 * For the Cad option it then selects the new building, runs a Compass import for it in a minimized
 * window, and refreshes the grid while the window is disabled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Threading.Tasks;

using Infragistics.Windows.Ribbon;
using Infragistics.Windows.Controls;








using GrapeCity.Windows.SpreadGrid;
using System.Windows.Shell;

namespace ZENVIRA.View
{
    /// <summary>
    /// DRANOBEX_PGID = C010_010_ProjectBuken
    /// Form0= C010_010_ProjectBuken
    /// </summary>
    public partial class C010_010_ProjectBuken : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        #region イベント

        /// <summary>
        /// 建物追加処理
        /// </summary>
        private async Task InsertBuken()
        {
            // 日付移動可能な状態か確認
            if (await this.chkMovePjBkInf(true, true) == true)
            {
                // PJ情報登録（PJ試算情報引き継ぎ）
                UdtProjectInf pjInfo = new UdtProjectInf(this.SelectedPjList.GetCopy());

                // Buildings can only be added under a project whose OYA_BUKEN_FLG is true, and a
                // null flag is treated the same as false.
                if (pjInfo == null || pjInfo.OYA_BUKEN_FLG == null || pjInfo.OYA_BUKEN_FLG == false)
                {
                    // システムエラーメッセージ編集
                    string strDispMsg = string.Format(ZENVIRA.Resource.Message.EC010_017, CaptionChangeUtility.PJ_BUKEN_txt_Project);

                    // The EC010_017 message is formatted with the project caption inserted.
                    MessageBox.Show(strDispMsg, ZENVIRA.Resource.Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);

                    this.projectSpread.Focus();
                    // No dialog has been opened at this point, so returning leaves both grids
                    // unchanged.
                    return;
                }

                // The option code picks the registration dialog and, later, decides whether the
                // import runs.
                ClientConstant.OPT_CODE clientType = (Application.Current as App).OptionCode;

                if (clientType == ClientConstant.OPT_CODE.Cogni)
                {
                    // 二次試算連携PJ情報登録画面
                    C030_010_BukenUpdateN win = await C030_010_BukenUpdateN.GetInstance(C030_010_BukenUpdateN.NEW_FLG.INSERT, pjInfo.PROJECT_NO, null, C030_010_BukenUpdateN.PJ_BK_KBN.BUKEN);

                    // 画面初期化に失敗した場合(スピナー表示前でのエラー)
                    if (win == null || win.loadFlg == false)
                    {
                        // Returning here skips the final move of focus back to the project grid.
                        return;
                    }

                    win.Owner = this;
                    // Only a true dialog result reloads the list, so cancelling leaves the
                    // building grid as it was.
                    if (win.ShowDialog() == true)
                    {
                        // The search uses the project number with the project request kind and
                        // normal load mode, so the result holds that project's buildings,
                        // including the one just registered.
                        WsSearchProjectBuken wsSearchProjectBuken = this.setSearchJoken(
                            EsCommonConstant.YOKYU_KBN.Project,
                            pjInfo.PROJECT_NO,
                            false,
                            EsCommonConstant.BUKENLOAD_MODE.NORMAL);

                        // 同期でwebserviceを叩く
                        var result = await this.searchProjectBukenAsync(wsSearchProjectBuken, nameof(this.InsertBuken));

                        // The fresh list replaces the rows of the building grid, which the Cad
                        // branch below reads from.
                        this.setProjectBukenListAsync(result.ProjectBukenInfo_List, this.bukenSpread, nameof(this.InsertBuken));
                    }
                }
                else 
                {
                    // 見積業務支援PJ情報登録画面
                    C030_010_BukenUpdate win = await C030_010_BukenUpdate.GetInstance(C030_010_BukenUpdate.NEW_FLG.INSERT, pjInfo.PROJECT_NO, null, C030_010_BukenUpdate.PJ_BK_KBN.BUKEN);

                    // 画面初期化に失敗した場合(スピナー表示前でのエラー)
                    if (win.loadFlg == false)
                    {
                        // Unlike the Cogni branch, this branch checks only loadFlg before using
                        // the dialog.
                        return;
                    }

                    // 見積要求データで登録画面を開いた時は、処理終了
                    if ((Application.Current as App).OptionCode == ClientConstant.OPT_CODE.ESCCollabo && this.bizImpExpFlg == true)
                    {
                        // When ESCCollabo is active and bizImpExpFlg is set, this method does not
                        // show the dialog and does not reload the grids.
                        return;
                    }
                    win.Owner = this;
                    if (win.ShowDialog() == true)
                    {
                        WsSearchProjectBuken wsSearchProjectBuken = this.setSearchJoken(
                            EsCommonConstant.YOKYU_KBN.Project,
                                pjInfo.PROJECT_NO,
                                false,
                            EsCommonConstant.BUKENLOAD_MODE.NORMAL);

                        // 同期でwebserviceを叩く
                        var result = await this.searchProjectBukenAsync(wsSearchProjectBuken, nameof(this.InsertBuken));

                        this.setProjectBukenListAsync(result.ProjectBukenInfo_List, this.bukenSpread, nameof(this.InsertBuken));

                        // 登録直後にCompass明細取込を動かす
                        if ((Application.Current as App).OptionCode == ClientConstant.OPT_CODE.Cad)
                        {
                            // The finally block re-enables the window even if the import or the
                            // refresh throws.
                            try
                            {
                                // Disabling the window stops the user from acting on the grids
                                // while the import and refresh are awaited.
                                this.IsEnabled = false;

                                var pjList = this.bukenSpread.ItemsSource as IEnumerable<UdtIOProjectBukenInf_List>;
                                // Selecting the new row is best-effort. Any exception is swallowed
                                // and the import still goes ahead, for example when the grid
                                // source is not a list of building rows and Where receives null.
                                try
                                {
                                    // The BUKEN_NO that the dialog reports after registration is
                                    // matched against the reloaded rows. If that number is found
                                    // in the list, its row becomes the selection.
                                    var bukens = pjList.Where(pj => pj.BUKEN_NO == win.GetRegistedBukenInfAfterReg().BUKEN_NO).ToArray();

                                    if (bukens.Count() > 0) this.bukenSpread.SelectedItem = bukens.FirstOrDefault();
                                }
                                catch { }

                                // 見積業務支援画面から取得した建物情報
                                var bukenInf = new UdtIOProjectBukenInf_List(win.GetRegistedBukenInfAfterReg());
                                // A registered building without a BUKEN_NO cannot be imported, so
                                // the screen-acquisition error is shown instead.
                                if (bukenInf != null && bukenInf.BUKEN_NO != null)
                                {
                                    // 指定した見積要求を取込み
                                    var importExec = new D000_010_DataImport(bukenInf, 4);

                                    // 画面を最小化（閉じられると、プロパティが見れない為）
                                    importExec.WindowState = System.Windows.WindowState.Minimized;

                                    // The import is awaited, so the refresh below reads data that
                                    // already includes its results.
                                    await importExec.execImportCompassTxtNoDisp();
                                }
                                else
                                {
                                    // 画面取得エラーのメッセージ編集
                                    string strDispMsg = string.Format(ZENVIRA.Resource.Message.EC010_002, CaptionChangeUtility.PJ_BUKEN_txt_Buken); // 画面の取得に失敗しました。

                                    // インスタンス生成に失敗した場合
                                    MessageBox.Show(strDispMsg, ZENVIRA.Resource.Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                                }

                                // The refresh uses the grid's current selection. That is the new
                                // building when the selection step above succeeded, and otherwise
                                // whatever row was selected before.
                                if (bukenInf != null && bukenInf.BUKEN_NO != null)
                                {
                                    // 呼出し元明細一覧のDBから再取得
                                    await this.refreshBukenSpread((this.bukenSpread.SelectedItem as UdtIOProjectBukenInf_List));
                                }
                            }
                            finally
                            {
                                this.IsEnabled = true;
                            }
                        }
                    }
                }

                // プロジェクトスプレッドにフォーカスを移動
                this.projectSpread.Focus();
            }
        }

        #endregion
    }
}
