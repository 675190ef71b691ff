/*
 * Loads rate values for a project chosen in a selection dialog into the grid table, refreshes the
 * output rates, and runs the close sequence. The Closing handler cancels the first close and
 * awaits preClosing. preClosing saves cell colours, asks whether to save unsaved changes and
 * releases the lock, then closes the window again; canClosing set to true lets that second close
 * through. Ctrl+S saves at any time.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Resources;
using System.Threading.Tasks;

using GrapeCity.Windows.SpreadGrid;
using Infragistics.Windows.Controls;
using Infragistics.Windows.Ribbon;
using Infragistics.Windows.Ribbon.Events;
using Infragistics.Calculations.Engine;
using Infragistics.Windows.DockManager;
using Infragistics.Windows.DockManager.Events;

using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_CLIENT_CUSTOM;
using K_COLLECTION_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class F010_010_SimulationNew : KXamRibbonWindow
    {
        /// <summary>
        /// 出力掛率の再表示
        /// </summary>
        async void refreshOutKakeRt()
        {
            // A display-only window is switched to editable and its data is reloaded before the
            // output rates are set from retRtList.
            if (IsDispOnly)
            {
                IsDispOnly = false;
                await InitData();
            }

            setOutKakeRt(3, retRtList);
        }

        /// <summary>
        /// 見積情報呼び出し後処理
        /// </summary>
        async void readMits()
        {

            // ShowDialog blocks until the selection dialog closes, so DialogResult and BukenInf
            // are read after the user has chosen.
            C010_010_ProjectBuken projectBuken = new C010_010_ProjectBuken(C010_010_ProjectBuken.EDIT_FLG.SELECT, false);
            projectBuken.Owner = this;
            projectBuken.ShowDialog();

            // The parameter is replaced even when the dialog is cancelled, so a cancelled
            // selection leaves an empty parameter behind.
            torikomiParameter = new UdtDataTorikomiSeteiPrm();

            if (projectBuken.DialogResult == true)
            {
                torikomiParameter.PROJECT_NO = ((UdtIOProjectBukenInf)(projectBuken.BukenInf)).PROJECT_NO;
                torikomiParameter.BUKEN_NO = ((UdtIOProjectBukenInf)(projectBuken.BukenInf)).BUKEN_NO;
                // The stored name is the two name parts joined with no separator.
                torikomiParameter.BUKEN_NM = ((UdtIOProjectBukenInf)(projectBuken.BukenInf)).BUKEN_NM_1
                                           + ((UdtIOProjectBukenInf)(projectBuken.BukenInf)).BUKEN_NM_2;
                torikomiParameter.SHITEN_CD = ((UdtIOProjectBukenInf)(projectBuken.BukenInf)).SHITEN_CD;
                torikomiParameter.MITSUMORIKI_KBN = ((UdtIOProjectBukenInf)(projectBuken.BukenInf)).MITSUMORIKI_KBN;
                torikomiParameter.SEDAI_KANRI_NO = ((UdtIOProjectBukenInf)(projectBuken.BukenInf)).SEDAI_KANRI_NO;

                // The parameter fields are filled before this call, in the same order
                // getTabukenRtApiAsync uses.
                retRtListBukken = await GetTabukenRtInfData();

                // The chosen number is kept so that getTabukenRtApiAsync can later rebuild a
                // parameter from it alone.
                bukenNoFromMitsumori = ((UdtIOProjectBukenInf)(projectBuken.BukenInf)).BUKEN_NO;

                if (retRtListBukken.Count() > 0)
                {
                    // Each row takes the first list item whose code equals the row's code text,
                    // and rows with no match keep their value. For example, a row with code "A1"
                    // whose match has a null HJ_RT gets DBNull, because a DataRow stores DBNull
                    // rather than null.
                    foreach (DataRow r in spreadTable.Rows)
                    {
                        if (r[DT_TEI_KAKERITSU_CD] != null)
                        {
                            string temp_s = r[DT_TEI_KAKERITSU_CD].ToString();
                            UdtIOTeikakeritsuRtInf rt = retRtListBukken.Where(i => temp_s == i.TEI_KAKERITSU_CD && i.TEI_KAKERITSU_CD != null).FirstOrDefault();
                            if (rt != null)
                            {
                                if (rt.HJ_RT == null)
                                {
                                    r[DT_REF] = DBNull.Value;
                                }
                                else
                                {
                                    r[DT_REF] = rt.HJ_RT;
                                }
                            }
                        }

                    }

                }

            }


        }

        //初期化用
        async Task getTabukenRtApiAsync()
        {
            // The parameter is rebuilt with only BUKEN_NO set, and every other field keeps its
            // default.
            torikomiParameter = new UdtDataTorikomiSeteiPrm();
            torikomiParameter.BUKEN_NO = bukenNoFromMitsumori;

            retRtListBukken = await GetTabukenRtInfData();
        }


        /// <summary>
        /// 読込後に画面クローズ処理
        /// </summary>
        async void closeWindow()
        {
            //施工現場情報の取得
            await getShekonBukenInfAsync();

            // Close raises the Closing handler below, which runs the save prompt and the lock
            // release.
            this.Close();
        }
        /// <summary>
        /// ウィンドウクローズ前処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void F010_010_SimulationNew_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            //まずこの中身をキャンセルする
            if (canClosing == false)
            {
                // Cancel must be set before the first await, because the Closing event finishes as
                // soon as the handler yields.
                e.Cancel = true;

                //キャンセル後非同期を呼び出す方法　ぜったい忘れるので書いておく
                canClosing = await preClosing(sender, e);

                // If preClosing returns false, canClosing stays false and the window stays open,
                // so the next close attempt prompts again.
                if (canClosing)
                {
                    // 元に戻りすぎないように保険をかけます。
                    this.Close();
                }

            }
        }
        /// <summary>
        /// ウィンドウクローズ処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>

        async Task<bool> preClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {

            // Cell colours are saved on every close attempt, including ones the user later
            // cancels.
            saveSetCellColor();

            if (updateChkFlg)
            {
                //アップデート時

                if (await execClose(e))
                {
                    // The flag is cleared after either Yes or No, so a later pass through
                    // execClose does not prompt again.
                    updateChkFlg = false;
                }
                else
                {
                    return false;
                }

            }

            // The Closing handler cancels the first close only to wait for this method, and a
            // Cancel in the save prompt has returned above, so the lock is released here.
            if (IsHaitaOn)
            {
                //物件の排他解除
                await DelHaitaInfo(bukenInfo.BUKEN_NO);
            }

            await Task.Delay(1);

            return true;
        }

        /// <summary>
        /// 終了時処理
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        async Task<bool> execClose(System.ComponentModel.CancelEventArgs e)
        {
            // With no unsaved changes the method allows the close without showing a prompt.
            if (!updateChkFlg)
            {
                return true;
            }

            // Yes saves and then allows the close, No allows it without saving, and Cancel keeps
            // the window open. Pressing Esc or closing the message box also returns Cancel.
            var result = MessageBox.Show(Resource.Message.IF010_001, Resource.Display.DLG_INFORMATION, MessageBoxButton.YesNoCancel, MessageBoxImage.Question);

            switch (result)
            {
                case MessageBoxResult.Yes:
                    //更新実施
                    await doSave(true);
                    break;
                case MessageBoxResult.No:
                    break;
                case MessageBoxResult.Cancel:
                    return false;

            }

            return true;
        }




        override protected async void OnKeyDown(KeyEventArgs e)
        {
            // The check needs Control alone, so Ctrl+Shift+S or Ctrl+Alt+S does not save.
            if ((Keyboard.Modifiers == ModifierKeys.Control) && (e.Key == Key.S))
            {
                //保存
                await doSave();
            }
        }
    }
}
