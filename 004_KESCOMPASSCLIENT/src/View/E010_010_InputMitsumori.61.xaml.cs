using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using IG_CLIENT_CUSTOM;
using K_BH_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_CLIENT_CUSTOM;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_InputMitsumori.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_010_InputMitsumori : KXamRibbonWindow
    {
        /// <summary>
        /// ｺｰﾄﾞﾁｪｯｸ画面の表示
        /// </summary>
        /// <returns></returns>
        private async Task<bool> ShowCheckCode()
        {
            // An already visible check window is left as it is; no new check runs and no second
            // window opens.
            if (WinCheckCode != null && WinCheckCode.IsVisible)
            {
                return true;
            }

            IEnumerable<UdtIshikiDuplicateRow> rows = await checkCodeMain();
            if (rows == null)
            {
                return true;
            }

            // A new window replaces the stored one each time; the old reference is dropped only
            // after it has been hidden.
            WinCheckCode = new E012_030_CheckCode(rows);

            WinCheckCode.E012_030_CheckCodeList(this.ActivePanel);
            WinCheckCode.Owner = this;
            WinCheckCode.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
            WinCheckCode.ShowInTaskbar = true;
            // The status line shows the first project name of the active panel, so the window
            // names the project that was checked.
            WinCheckCode.statusPath.Content = this.ActivePanel.BukenInfo.BUKEN_NM_1;
            WinCheckCode.Show();
            return true;
        }

        /// <summary>
        /// ｺｰﾄﾞﾁｪｯｸ前の保存とｺｰﾄﾞﾁｪｯｸ
        /// </summary>
        /// <returns>ｺｰﾄﾞﾁｪｯｸで取得したDataRow一覧</returns>
        private async Task<IEnumerable<UdtIshikiDuplicateRow>> checkCodeMain()
        {
            // The wait cursor is set again after each awaited step because the save calls and
            // dialogs can reset it; the finally block always clears it, including on every early
            // return.
            Mouse.OverrideCursor = Cursors.Wait;
            try
            {
                // Only editable panels with pending changes are saved; read-only panels are
                // skipped even if they report updates.
                var cur = PanelList.Where(A => A.IsReadOnly == false && ((E010_MitsumoriPanel)A.Panel).IsUpdateData());
                // ToList fixes the panel set, so the count check and the save loop see the same
                // panels even if flags change while saving.
                IEnumerable<E010_MitsumoriPanel> pnls = cur.Select(A => (E010_MitsumoriPanel)A.Panel).ToList();
                MessageBoxResult dret = MessageBoxResult.Cancel;
                if (pnls.Count() > 0)
                {
                    dret = MessageBox.Show(this, MstMessage.QK000_001, Display.DLG_CODECHECK_SAVE_CHECK, MessageBoxButton.OKCancel, MessageBoxImage.Question, MessageBoxResult.Cancel);
                    if (dret != MessageBoxResult.OK)
                    {
                        // Cancelling the save prompt returns null, which ShowCheckCode treats as
                        // "nothing to show"; no check runs on unsaved data.
                        return null;
                    }
                    // The window stays disabled while panels are saved one by one, so no edits
                    // land between saves; each failure path re-enables it before returning null.
                    IsEnabled = false;
                    // 保存処理
                    foreach (var panel in pnls)
                    {
                        // The focus reset runs only on a failed save, returning focus to the
                        // panel's tree so the user can fix the data that would not save.
                        Action resetFocusAction = () => panel.treeContent.Activate();  // フォーカスを戻しておく

                        // E010_MitsumoriCalcの内訳書・見積ﾃﾞｰﾀ保存
                        if (panel.MitsumoriCalc.UpdateFlg)
                        {
                            if (!(await panel.SaveDataAsync(false)))
                            {
                                resetFocusAction();
                                IsEnabled = true;
                                return null;
                            }
                        }
                        // 下見積書ﾃﾞｰﾀ保存
                        if (panel.ShitaMitControl.IsUpdateFlg)
                        {
                            if (!await panel.WriteShitaMitsumoriAsync())
                            {
                                resetFocusAction();
                                IsEnabled = true;
                                return null;
                            }
                        }
                        // 科目毎ﾃﾞｰﾀ保存
                        if (panel.KamokuControl.IsUpdateFlg)
                        {
                            if (!await panel.KamokuControl.WriteKamokubetsuDataAsync())
                            {
                                resetFocusAction();
                                IsEnabled = true;
                                return null;
                            }
                            //　科目配賦を非配賦にする
                            if (!await panel.KamokuControl.KamokuHaitaUnLockAsync())
                            {
                                resetFocusAction();
                                IsEnabled = true;
                                return null;
                            }
                        }
                        //  明細1-9の保存
                        if (!await panel.WriteMeisaiDataAsync())
                        {
                            resetFocusAction();
                            IsEnabled = true;
                            return null;
                        }
                    }
                    IsEnabled = true;
                }

                ClientConstant.OPT_CODE optCode = ((App)Application.Current).OptionCode;
                if (optCode == ClientConstant.OPT_CODE.ON)
                {
                    // The confirmation is asked only when no check window is open; with one
                    // already showing, the check reruns without asking.
                    if (WinCheckCode == null || WinCheckCode.IsVisible == false)
                    {
                        // The prompt warns that colour 1 of rows failing the check is overwritten,
                        // so the check changes estimate data as well as reading it.
                        dret = MessageBox.Show(this, "コードチェックを実行します。よろしいですか？\n※チェックエラー行の色１を上書きします。", "実行確認", MessageBoxButton.OKCancel, MessageBoxImage.Question, MessageBoxResult.Cancel);
                        if (dret != MessageBoxResult.OK)
                        {
                            return null;
                        }
                    }
                }

                Mouse.OverrideCursor = Cursors.Wait;
                // ｺｰﾄﾞﾁｪｯｸ用ﾊﾟﾗﾒｰﾀの取得
                UdtIOUchiwakeInf ioInf = new UdtIOUchiwakeInf();
                ioInf.BUKEN_NO = this.ActivePanel.BukenInfo.BUKEN_NO;
                // The check covers the breakdown of the active panel's current node, not the whole
                // project.
                ioInf.UCHIWAKE_NO = this.ActivePanel.CurrentNode.Tree.UCHIWAKE_NO;

                // 内訳書ﾂﾘｰﾃﾞｰﾀの取得
                IEnumerable<UdtReadUchiwakeTreeRet> chwkT = null;
                UdtIOProjectBukenInf io = new UdtIOProjectBukenInf();
                io.BUKEN_NO = ioInf.BUKEN_NO;
                UdtIOProjectBukenInf ioBukenInf = io;
                // chwkT is still null when passed here; the tree comes from the call below.
                Z020_010_ExportItemTree ex020 = new Z020_010_ExportItemTree(ioBukenInf, chwkT, ioInf.UCHIWAKE_NO, (bool?)false,false);
                chwkT = await ex020.setUchiwakeTreeRet();

                // 重複ﾁｪｯｸ
                WsCheckCodePrm prm = new WsCheckCodePrm();
                prm.uchiwakeInf = ioInf;
                prm.UchiwakeHani = chwkT;

                Mouse.OverrideCursor = Cursors.Wait;

                IEnumerable<UdtIshikiDuplicateRow> rows = await checkCode(prm);

                Mouse.OverrideCursor = Cursors.Wait;
                // The view is refreshed after the check even when it returns null, so row colours
                // written by the check become visible.
                if (this.ActivePanel.spreadMeisho.IsVisible)
                {
                    await this.ActivePanel.SetMeishoOnlySpread();
                }
                else
                {
                    await this.ActivePanel.RefreshMitsumori();
                }
                // A null result means the server status was not OK; no check window opens then.
                return rows;
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }
    }
}
