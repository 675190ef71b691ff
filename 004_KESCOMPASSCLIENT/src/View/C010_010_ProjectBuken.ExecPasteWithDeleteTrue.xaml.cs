/*
 * Handles pasting cut or copied projects and properties (物件) into the project/property window, and
 * sending a move request to the service. execPasteWithDeleteTrue reads the pending list in
 * copyBukenList and checks it with chkMovePjBkInf. It then picks the target project and the row
 * the user selected. It passes these to J030_010_PjBkCopy and, in cut mode, clears the
 * application's displayed property when that property was among the moved items. splitDisplay
 * builds a VmPjBkMove request from the same kinds of inputs, posts it through EsHttpClient and
 * turns the returned status into a bool. Both methods reset rangaiClickFlg in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using K_ESCOMPASS_CLIENT.Utility;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using BRATEFEN.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_CLIENT.Common.Utility;
using Newtonsoft.Json;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using GrapeCity.Windows.SpreadGrid.Data;
using System.Net.Http;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C010_010_ProjectBuken.xaml の相互作用ロジック
    /// </summary>
    public partial class C010_010_ProjectBuken : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>
        /// PJ及び物件コピーする
        /// </summary>
        /// <returns>非同期処理タスク</returns>
        public async Task<UdtBukenInf> execPasteWithDeleteTrue()
        {
            // An empty UdtBukenInf is the result on every path that stops before the copy service
            // is called.
            UdtBukenInf retInfo = new UdtBukenInf();
            try
            {
                // Nothing is pasted unless chkMovePjBkInf confirms the move; otherwise the empty
                // result is returned and only the finally block runs.
                if (await this.chkMovePjBkInf(true, true) == true)
                {
                    UdtProjectInf pjInf = null;
                    UdtIOProjectBukenInf_List selectInf = null;

                    // The flag is read once into a local. When it is true, no selected row is
                    // resolved and selectInf stays null, so the copy service gets no anchor row.
                    var rangai = this.rangaiClickFlg;
                    // -1 means no grid row was active; it is only replaced when the relevant grid
                    // reports an ActiveRowIndex of zero or more.
                    int? activeRowIndex = -1;
                    // Stays 1 unless this is a cut (kiriHariFlg) and column sorting is disabled on
                    // the project grid, in which case it becomes the number of pending items.
                    int copyCountRow = 1;

                    // 選択行のデータ型行群の個数を取得する
                    if (copyBukenList != null)
                    {
                        //子物件選択時
                        var oyaBkFlg = this.copyBukenList.FirstOrDefault().OYA_BUKEN_FLG;
                        // All four reference values come from the first pending entry only. The
                        // rest of the list is used only through counts and number matches.
                        var oyaProNo = this.copyBukenList.FirstOrDefault().OYA_PROJECT_NO;
                        var dispNo = this.copyBukenList.FirstOrDefault().DISP_NO;
                        var projectNo = this.copyBukenList.FirstOrDefault().PROJECT_NO;

                        #region 移動行数取得
                        // 着色複数選択の時で、ソートフラグがFALSEのときは、複数選択した行の数を取得
                        if (kiriHariFlg == true)
                        {
                            // The project grid's sort setting is checked here even when properties
                            // are pasted, so both branches use one rule for row counting.
                            if (((GcSpreadGrid)this.projectSpread).CanUserSortColumns == false)
                            {
                                copyCountRow = copyBukenList.Count();
                            }
                        }
                        #endregion
                        // A null parent flag on the first entry selects the plain property copy.
                        // Any non-null value, true or false, selects the project-with-properties
                        // branch.
                        if (oyaBkFlg == null)
                        {
                            #region 物件コピー
                            // A target project must be selected before properties can be pasted;
                            // otherwise error EC010_001 is shown and the empty result is returned.
                            if (this.SelectedPjList == null)
                            {
                                MessageBox.Show(string.Format(Resource.Message.EC010_001, Utility.CaptionChangeUtility.PJ_BUKEN_txt_Project), Resource.Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                                return retInfo;
                            }

                            // コピー先PJ情報
                            pjInf = new UdtProjectInf(this.SelectedPjList.GetCopy());

                            // 選択したPJ or 物件情報
                            if (rangai == false)
                            {
                                // The selected property row becomes the anchor passed to the copy
                                // service. It is null when the grid's SelectedItem is not a
                                // UdtIOProjectBukenInf_List.
                                selectInf = ((GcSpreadGrid)this.bukenSpread).SelectedItem as UdtIOProjectBukenInf_List;

                                if (((GcSpreadGrid)this.bukenSpread).ActiveRowIndex >= 0)
                                {
                                    #region アクティブ行取得
                                    activeRowIndex = ((GcSpreadGrid)this.bukenSpread).ActiveRowIndex;

                                    if (kiriHariFlg == true)
                                    {
                                        // When cutting within the same project to a row below the
                                        // source, the moved rows sit above the target, so the
                                        // index is shifted up. Example: active row 10, three
                                        // non-parent rows cut with sorting off gives 10 - 3 = 7; a
                                        // single row gives 10 - 1 = 9.
                                        if (selectInf.PROJECT_NO == projectNo
                                            && selectInf.DISP_NO > dispNo)
                                        {
                                            // ソートフラグＦＡＬＳＥのとき
                                            if (((GcSpreadGrid)this.projectSpread).CanUserSortColumns == false)
                                            {
                                                // 複数行（２行以上）選択のとき
                                                if (copyCountRow != 1)
                                                {
                                                    // 着色複数行選択時は、選択した一番上の行を取得する
                                                    activeRowIndex = activeRowIndex - copyBukenList.Where(x => x.OYA_BUKEN_FLG != true).Count();
                                                }
                                                else
                                                {
                                                    // アクティブ行取得（アクティブ行にコピー行の数を引いた値）
                                                    activeRowIndex = activeRowIndex - copyCountRow;
                                                }
                                            }
                                        }

                                        // Cutting onto one of the rows being moved is refused at
                                        // this point, after the index is adjusted, and nothing is
                                        // copied.
                                        if (copyBukenList.Where(x => x.BUKEN_NO == selectInf.BUKEN_NO).Count() > 0)
                                        {
                                            MessageBox.Show(Resource.Message.WC010_002, Resource.Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                            return retInfo;
                                        }
                                    }

                                    CellRange activeRange = new CellRange(activeRowIndex.Value, -1, copyCountRow, -1);
                                    #endregion
                                }
                            }
                            #endregion
                        }
                        else
                        {
                            #region 物件＋物件コピー

                            // The project tree currently shown is the destination in this branch;
                            // without one, the same EC010_001 error is shown.
                            if (currentTree == null)
                            {
                                MessageBox.Show(string.Format(Resource.Message.EC010_001, Utility.CaptionChangeUtility.PJ_BUKEN_txt_Project), Resource.Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                                return retInfo;
                            }

                            // コピー先ツリーを取得
                            pjInf = currentTree.Tree;

                            // 選択したPJ or 物件情報
                            if (rangai == false)
                            {
                                // This re-reads the first entry's parent flag. Only true leads to
                                // a selected project being used; false leaves selectInf null.
                                var newFlg = this.copyBukenList[0].OYA_BUKEN_FLG;

                                if (newFlg == true)
                                {
                                    //PJ選択時
                                    selectInf = this.SelectedPjList;
                                    // The anchor here comes from the project grid, and it is the
                                    // selected project list entry rather than a property row.
                                    if (((GcSpreadGrid)this.projectSpread).ActiveRowIndex >= 0)
                                    {
                                        #region アクティブ行取得
                                        activeRowIndex = ((GcSpreadGrid)this.projectSpread).ActiveRowIndex;

                                        if (kiriHariFlg == true)
                                        {
                                            // The same shift as in the property branch, but it is
                                            // keyed on the parent project number. With several
                                            // rows, only entries flagged as parents are counted.
                                            // Example: active row 8, two parent entries cut, gives
                                            // 8 - 2 = 6.
                                            if (selectInf.OYA_PROJECT_NO == oyaProNo
                                                && selectInf.DISP_NO > dispNo)
                                            {
                                                // ソートフラグＦＡＬＳＥのとき
                                                if (((GcSpreadGrid)this.projectSpread).CanUserSortColumns == false)
                                                {
                                                    // 複数行（２行以上）選択のとき
                                                    if (copyCountRow != 1)
                                                    {
                                                        // 着色複数行選択時は、選択した一番上の行を取得する
                                                        activeRowIndex = activeRowIndex - copyBukenList.Where(x => x.OYA_BUKEN_FLG == true).Count();
                                                    }
                                                    else
                                                    {
                                                        // アクティブ行取得（アクティブ行にコピー行の数を引いた値）
                                                        activeRowIndex = activeRowIndex - copyCountRow;
                                                    }
                                                }
                                            }

                                            // Cutting onto one of the projects being moved is
                                            // refused at this point.
                                            if (copyBukenList.Where(x => x.PROJECT_NO == selectInf.PROJECT_NO).Count() > 0)
                                            {
                                                MessageBox.Show(Resource.Message.WC010_002, Resource.Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                                return retInfo;
                                            }
                                        }

                                        CellRange activeRange = new CellRange(activeRowIndex.Value, -1, copyCountRow, -1);
                                        #endregion
                                    }
                                }
                            }
                            #endregion
                        }
                    }
                    else
                    {
                        // Without a pending copy list there is nothing to paste, so the empty
                        // result is returned.
                        return retInfo;
                    }

                    // 物件コピー処理呼出し
                    J030_010_PjBkCopy pjBkCopy = new J030_010_PjBkCopy(this.copyBukenList, pjInf, selectInf);
                    // pjInf is either a copy of the selected project or the current tree.
                    // selectInf may be null, as described above.
                    var buken = await pjBkCopy.onlyCopyBuken();

                    retInfo = buken;

                    // 万一、コピー元物件を画面表示している場合は、表示中の物件情報をクリアする
                    if (this.kiriHariFlg)
                    {
                        // Only a cut removes the source. If the property the application currently
                        // shows is among the moved items, its cached display fields are cleared so
                        // it is no longer shown as open.
                        if (this.copyBukenList.Any(x => x.BUKEN_NO == ((App)Application.Current).bukenInfo.BUKEN_NO))
                        {
                            ((App)Application.Current).bukenInfo.BUKEN_NO = null;
                            ((App)Application.Current).bukenInfo.PROJECT_NO = null;
                            ((App)Application.Current).bukenInfo.BUKEN_NM_1 = null;
                            ((App)Application.Current).bukenInfo.BUKEN_NM_2 = null;
                            ((App)Application.Current).bukenInfo.SEDAI_KANRI_NO = null;
                            ((App)Application.Current).bukenInfo.TEI_KAKERITSU_SEDAI_NO = null;
                            ((App)Application.Current).bukenInfo.MITSUMORICODE_TXT = null;
                            ((App)Application.Current).bukenInfo.KANZAN_KBN = null;
                            ((App)Application.Current).bukenInfo.SEKO_MENSEKI = null;
                            ((App)Application.Current).bukenInfo.NOBEYUKA_MENSEKI = null;

                            // These three fields are only cleared under the
                            // NAIGAI_KAKO__CHUMON_MAKER option code.
                            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.NAIGAI_KAKO__CHUMON_MAKER)
                            {
                                ((App)Application.Current).bukenInfo.KYODO_KIGYOTAI_NM = null;
                                ((App)Application.Current).bukenInfo.HACHUSAKI_NM = null;
                                ((App)Application.Current).bukenInfo.SOKATSU_ARARI_NYURYOKUZUMI_FLG = null;
                            }
                        }
                    }

                    // Clearing the pending list and both mode flags after a successful paste means
                    // a repeated paste finds copyBukenList with no entries instead of reusing the
                    // same items.
                    this.copyBukenList = new List<UdtIOProjectBukenInf_List>();
                    this.haritsukeFlg = false;
                    this.kiriHariFlg = false;
                    return retInfo;
                }
                return retInfo;
            }
            finally
            {
                // This runs on every exit, including the early returns and exceptions, so the next
                // paste starts with the flag cleared.
                this.rangaiClickFlg = false;
            }
        }

        /// <summary>
        /// PJ及び物件を移動する
        /// </summary>
        /// <param name="pjBkList">移動対象のPJ・物件一覧</param>
        /// <param name="pjInf">移動先PJ情報</param>
        /// <param name="selInf">選択したPJ or 物件情報</param>
        /// <returns>非同期処理タスク</returns>
        private async Task<bool> splitDisplay(IEnumerable<UdtIOProjectBukenInf_List> pjBkList, UdtProjectInf pjInf, UdtIOProjectBukenInf_List selInf)
        {
            try
            {
                var ret = true;

                // 物件移動データ取得処理呼出し
                #region 物件移動データ取得
                var reqId = string.Empty;
                var PjBkMove = new VmPjBkMove();

                // Only the first entry decides the service endpoint: a non-null parent flag sends
                // MoveProject, and null sends MoveBuken.
                if (pjBkList.FirstOrDefault().OYA_BUKEN_FLG != null)
                {
                    //物件親子移動
                    reqId = "J030_PjBkCopy.svc/MoveProject";
                }
                else
                {
                    //物件移動
                    reqId = "J030_PjBkCopy.svc/MoveBuken";
                }

                // Each entry is sent as a GetCopy() result rather than as the grid's own object.
                PjBkMove.FromPjBkList = pjBkList.Select(item => item.GetCopy());
                PjBkMove.ToProjectNo = pjInf.PROJECT_NO;

                // SelectInf is always sent as a list. It is empty when no anchor row was given and
                // holds one copy otherwise.
                PjBkMove.SelectInf = new List<UdtIOProjectBukenInf>();
                if (selInf != null)
                {
                    PjBkMove.SelectInf.Add(selInf.GetCopy());
                }
                #endregion

                var client = EsHttpClient.Instance;
                var mf = await client.SendRequestAsync(this, reqId, PjBkMove);

                var msg = BRATEFEN.Utility.ServiceUtility.GetStatus(mf);

                // Enum.Parse throws if the status text is not a member name of J030_PJBK_COPY.
                // Statuses other than NORMAL skip this block and the method returns true.
                if ((K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.J030_PJBK_COPY)(Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.J030_PJBK_COPY), msg)) == K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.J030_PJBK_COPY.NORMAL)
                {
                    //排他データ取得
                    var buki = BRATEFEN.Utility.ServiceUtility.GetResponseObject<IEnumerable<UdtUchiwakeHaitaRet>>(mf);

                    // The response is read as lock records. Grouping by LOGIN_ID and USER_NM lists
                    // each user once; for example, five records from two users become two rows in
                    // the Z010_010_HaitaInfo dialog.
                    if (buki.Count() > 0)
                    {
                        //同ユーザー単位で分ける
                        var items = buki.GroupBy(item => new
                        {
                            LOGIN_ID = item.LOGIN_ID,
                            USER_NM = item.USER_NM

                        }).Select(itemGroup =>
                            new UdtUchiwakeHaitaRet
                            {
                                LOGIN_ID = itemGroup.Key.LOGIN_ID,
                                USER_NM = itemGroup.Key.USER_NM,
                            });

                        Z010_010_HaitaInfo buki10 = new Z010_010_HaitaInfo(items);
                        buki10.ShowDialog();
                    }
                    else
                    {
                        // With no records returned, the generic update error EZ999_006 is shown
                        // instead.
                        MessageBox.Show(Resource.Message.EZ999_006, Resource.Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    }

                    // Whichever dialog was shown, this branch reports false to the caller.
                    ret = false;
                }
                return ret;
            }
            finally
            {
                // Cleared here as well, because this method can be reached without going through
                // execPasteWithDeleteTrue.
                this.rangaiClickFlg = false;
            }
        }
    }
}
