/*
 * Runs four estimate-panel operations: deleting zero decimals, deleting zero quantities through a
 * dialog, sending the zero-quantity delete request, and opening the rounding-adjustment dialog.
 * DelShosuZeroAsync and DelSuryoZeroAsync disable the panel and tree, set notUsing and call
 * Win.ChangeScreenStateOnHighLoadProc(false). Their finally blocks undo all of that and call
 * CommandManager.InvalidateRequerySuggested. Both save the estimate first and refresh it
 * afterwards, using RefreshMitsumori_OP5(true) for the garretia option code and RefreshMitsumori
 * otherwise. HasuChoseiAsync copies the current rounding settings into orijinalHasu before showing
 * E010_280_HasuChosei, and applies follow-up updates only when that dialog returns true.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using BRATEFEN.DataObject;
using BRATEFEN.Utility;
using static K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        #region パブリックメソッド

        /// <summary>
        /// 桁数->0削除
        /// </summary>
        public async Task<bool> DelShosuZeroAsync()
        {
            var msgbox = MessageBox.Show(Win, string.Format(Message.QZ999_003, Display.BTN_DEL_SHOSU_ZERO),
                                         Display.DLG_QUESTION, MessageBoxButton.YesNo, MessageBoxImage.Question);

            // Choosing No returns false before any screen state changes, so the finally block has
            // nothing to undo.
            if (msgbox == MessageBoxResult.No)
            {
                return false;
            }

            // haitaLocked tells the finally block whether SetHaitaAsync(null, null) succeeded and
            // DelBukenHaitaAsync has not yet run.
            bool haitaLocked = false;
            try
            {
                Win.ChangeScreenStateOnHighLoadProc(false);
                notUsing = true;
                this.IsEnabled = false;
                this.uchiwakeTree.IsEnabled = false;
                // On failure, SetHaitaAsync is called again with the current node's UCHIWAKE_NO
                // for both arguments, and its result is ignored. Because haitaLocked is still
                // false, the finally block only restores the screen.
                if (!await this.SetHaitaAsync(null, null))
                {
                    if (!await this.SetHaitaAsync(CurrentNode.Tree.UCHIWAKE_NO, CurrentNode.Tree.UCHIWAKE_NO)) { }
                    return false;
                }
                haitaLocked = true;

                // A failed save returns false after haitaLocked has been set, so the finally block
                // calls DelBukenHaitaAsync and SetHaitaAsync for the current node.
                if (!await this.SaveMitsumoriDataAsync())
                {
                    return false;
                }

                EsHttpClient httpClient = EsHttpClient.Instance;
                // The only payload is BukenInfo.BUKEN_NO, and the first argument is null.
                HttpResponseMessage responseMessage = await httpClient.SendRequestAsync<int?>(null, "E010_Mitsumori.svc/DeleteShosuZero", BukenInfo.BUKEN_NO);
                string status = ServiceUtility.GetStatus(responseMessage);
                // Enum.Parse throws if the status text is not a member name, and that exception
                // reaches the caller. An ERROR status only shows a message: execution still
                // releases, refreshes and can return true.
                if ((ServiceStatusConstant.E010_DELETE_SHOSU_ZERO)Enum.Parse(typeof(ServiceStatusConstant.E010_DELETE_SHOSU_ZERO), status) == ServiceStatusConstant.E010_DELETE_SHOSU_ZERO.ERROR)
                {
                    MessageBox.Show(Win, Message.EZ999_006, Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                }

                // haitaLocked is cleared right after DelBukenHaitaAsync so the finally block does
                // not call it a second time. notUsing is reset before the refresh runs.
                await this.DelBukenHaitaAsync();
                haitaLocked = false;
                notUsing = false;

                if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.garretia)
                {
                    if (!await this.RefreshMitsumori_OP5(true))
                    {
                        return false;
                    }
                }
                else
                {
                    if (!await this.RefreshMitsumori())
                    {
                        return false;
                    }
                }
            }
            catch (Exception exp)
            {
                // The bare throw keeps the original stack trace, and the finally block still runs.
                throw;
            }
            finally
            {
                notUsing = false;
                this.IsEnabled = true;
                this.uchiwakeTree.IsEnabled = true;
                Win.ChangeScreenStateOnHighLoadProc(true);
                CommandManager.InvalidateRequerySuggested();
                // This is true only if the method left between setting haitaLocked and the normal
                // release, either through a return or an exception.
                if (haitaLocked)
                {
                    await this.DelBukenHaitaAsync();
                    await this.SetHaitaAsync(CurrentNode.Tree.UCHIWAKE_NO, CurrentNode.Tree.UCHIWAKE_NO);
                }
            }

            return true;
        }

        /// <summary>
        /// 選択数量の0削除
        /// </summary>
        public async Task<bool> DelSuryoZeroAsync()
        {
            // No confirmation or SetHaitaAsync call is made here. The screen is locked and saved,
            // and then the dialog is shown.
            try
            {
                Win.ChangeScreenStateOnHighLoadProc(false);
                notUsing = true;
                this.IsEnabled = false;
                this.uchiwakeTree.IsEnabled = false;

                if (!await this.SaveMitsumoriDataAsync())
                {
                    return false;
                }

                E085_010_DeleteSuryoZero winDeleteSuryoZero = null;
                Nullable<bool> recordAdded = null;

                //ReObject => PopUp Show && Get Result
                winDeleteSuryoZero = new E085_010_DeleteSuryoZero(Win.MitViewModel.MototeiList, Win.ActivePanel);
                winDeleteSuryoZero.Owner = Win;
                recordAdded = winDeleteSuryoZero.ShowDialog();

                //詳細キャンセル時、終了
                if (!recordAdded.GetValueOrDefault() && recordAdded.HasValue)
                {
                    return false;
                }

                // notUsing is reset before the refresh, matching the order in DelShosuZeroAsync.
                notUsing = false;

                if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.garretia)
                {
                    if (!await this.RefreshMitsumori_OP5(true))
                    {
                        return false;
                    }
                }
                else
                {
                    if (!await this.RefreshMitsumori())
                    {
                        return false;
                    }
                }
            }
            catch (Exception exp)
            {
                // The rethrow keeps the stack trace, and the finally block still re-enables the
                // panel and tree.
                throw;
            }
            finally
            {
                notUsing = false;
                this.IsEnabled = true;
                this.uchiwakeTree.IsEnabled = true;
                Win.ChangeScreenStateOnHighLoadProc(true);
                CommandManager.InvalidateRequerySuggested();
            }

            return true;
        }

        /// <summary>
        /// 選択数量の0削除実行
        /// </summary>
        /// <param name="winDeleteSuryoZero"></param>
        /// <param name="delSuryoZeroInfo"></param>
        public async Task<bool> DelSuryoZeroIkatsuAsync(E085_010_DeleteSuryoZero winDeleteSuryoZero, WsDeleteSuryoZeroIkatsu delSuryoZeroInfo)
        {
            // Unlike the other commands, this method does not change IsEnabled or notUsing and
            // does not refresh the panel. It only sends the request and reports the result.
            Win.PauseBusyStateView(false);
            EsHttpClient httpClient = EsHttpClient.Instance;
            // The dialog passed in is the first argument to SendRequestAsync, where
            // DelShosuZeroAsync passes null.
            HttpResponseMessage responseMessageDelSuryoZero = await httpClient.SendRequestAsync<WsDeleteSuryoZeroIkatsu>(winDeleteSuryoZero, "E010_Mitsumori.svc/DeleteSuryoZero", delSuryoZeroInfo);
            string statusDelSuryoZero = ServiceUtility.GetStatus(responseMessageDelSuryoZero);
            // An ERROR status returns false without a message. An unknown status makes Enum.Parse
            // throw.
            if ((ServiceStatusConstant.E085_DELETE_SURYO_ZERO)Enum.Parse(typeof(ServiceStatusConstant.E085_DELETE_SURYO_ZERO), statusDelSuryoZero) == ServiceStatusConstant.E085_DELETE_SURYO_ZERO.ERROR)
            {
                return false;
            }

            UdtDeleteCountRet response = ServiceUtility.GetResponseObject<UdtDeleteCountRet>(responseMessageDelSuryoZero);
            // A count of 3 shows IE010_047 formatted with 3, while zero or less shows IE010_046.
            // Either way the method returns true.
            if (response.DELETE_COUNT > 0)
            {
                MessageBox.Show(Win, string.Format(Message.IE010_047, response.DELETE_COUNT), Display.DLG_INFORMATION, MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
            else
            {
                MessageBox.Show(Win, Message.IE010_046, Display.DLG_INFORMATION, MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }

            return true;
        }

        /// <summary>
        /// 端数調整コマンド
        /// </summary>
        public async Task<bool> HasuChoseiAsync()
        {
            try
            {
                // An open HasuWindow_Cell is closed so that it is not left open alongside this
                // dialog.
                if (HasuWindow_Cell != null) { if (HasuWindow_Cell.IsLoaded) { HasuWindow_Cell.Close(); } }

                //①画面表示前処理
                vmHasuChosei = new VmHasuChosei();
                vmHasuChosei.Mode = VmHasuChosei.MODE.CHOOSE;
                // InitializeVmHasuChosei runs before UchiwakeNoList and MeisaiNoList are read
                // below.
                InitializeVmHasuChosei(vmHasuChosei);

                List<ORIJINAL_HASU_DATA> cloneList = new List<ORIJINAL_HASU_DATA>();
                // DataKbn decides which grid data is copied. Any value other than UCHIWAKE or
                // MEISAI leaves cloneList empty.
                switch (DataKbn)
                {
                    case DATA_KBN.UCHIWAKE:
                        if (vmHasuChosei.UchiwakeNoList.Any())
                        {
                            foreach (var item in vmHasuChosei.UchiwakeNoList)
                            {
                                // Numbers with no matching row are skipped, so cloneList can be
                                // shorter than the selection list.
                                var foundItem = this.UchiwakeData.UchiwakeList
                                                    .Where(x => x.UCHIWAKE_NO == item)
                                                    .FirstOrDefault();

                                if (foundItem != null)
                                {
                                    // Each copy holds the number, the quantity rounding code, the
                                    // decimal-digit code and the rounding-adjustment code.
                                    ORIJINAL_HASU_DATA clone = new ORIJINAL_HASU_DATA();
                                    clone.UchiwakeNo = item.Value;
                                    clone.SuMarume = foundItem.UCHIWAKE_SU_MARUME_KBN;
                                    clone.SuShosuKeta = foundItem.UCHIWAKE_SU_MARUME_SHOSU_KETA_KBN;
                                    clone.TnHasuChoseiCD = foundItem.UCHIWAKE_TN_HASU_CHOSEI_CD;
                                    cloneList.Add(clone);
                                }
                            }
                        }
                        break;

                    case DATA_KBN.MEISAI:
                        if (vmHasuChosei.MeisaiNoList.Any())
                        {
                            foreach (var item in vmHasuChosei.MeisaiNoList)
                            {
                                var foundItem = this.MeisaiData.MeisaiList
                                                    .Where(x => x.MEISAI_NO == item)
                                                    .FirstOrDefault();

                                if (foundItem != null)
                                {
                                    // The meisai copy takes its rounding-adjustment code from
                                    // HASU_CHOSEI_CD. The uchiwake copy uses
                                    // UCHIWAKE_TN_HASU_CHOSEI_CD.
                                    ORIJINAL_HASU_DATA clone = new ORIJINAL_HASU_DATA();
                                    clone.MeisaiNo = item.Value;
                                    clone.SuMarume = foundItem.MEISAI_SU_MARUME_KBN;
                                    clone.SuShosuKeta = foundItem.MEISAI_SU_MARUME_SHOSU_KETA_KBN;
                                    clone.TnHasuChoseiCD = foundItem.HASU_CHOSEI_CD;
                                    cloneList.Add(clone);
                                }
                            }
                        }
                        break;
                }

                // orijinalHasu is replaced every time this runs, before the dialog opens, so it
                // holds the settings from before any edit.
                orijinalHasu = cloneList;

                // The dialog receives the view model, MitsumoriInitData.HanyoNameList, this panel
                // as Panel, and the stored screen position.
                HasuWindow_RtChangeFunc = new E010_280_HasuChosei(vmHasuChosei, MitsumoriInitData.HanyoNameList);
                HasuWindow_RtChangeFunc.Left = dXPointHasuWindow;
                HasuWindow_RtChangeFunc.Top = dYPointHasuWindow;
                HasuWindow_RtChangeFunc.Owner = Win;
                HasuWindow_RtChangeFunc.Panel = this;
                HasuWindow_RtChangeFunc.ShowDialog();
                // Only a true result runs CloseHasuChosei and then
                // changeUnderLevelTnRtHasuChoseiAsync with spread and both number lists.
                // Cancelling skips both.
                if (HasuWindow_RtChangeFunc.DialogResult != null)
                {
                    if (HasuWindow_RtChangeFunc.DialogResult.Value)
                    {
                        //③画面クローズ前処理
                        CloseHasuChosei(vmHasuChosei);

                        //単位変更時の下位レベル端数調整更新
                        await changeUnderLevelTnRtHasuChoseiAsync(spread, vmHasuChosei.UchiwakeNoList, vmHasuChosei.MeisaiNoList);
                    }
                }

                // The position and vmHasuChosei are reset after every normal run, and the method
                // returns true even when the dialog was cancelled.
                dXPointHasuWindow = 0;
                dYPointHasuWindow = 0;
                vmHasuChosei = null;
                return true;
            }
            catch (Exception exp)
            {
                // The rethrow sends the exception on with its original stack trace.
                throw;
            }
        }

        #endregion
    }
}
