/*
 * Runs the ribbon and tree-menu commands of the estimate input window, and each one works on the
 * currently active estimate panel. Most commands first save the panel's data with
 * SaveMitsumoriDataAsync and stop at once if the save fails. They then open a dialog or a modeless
 * window owned by this window. Modeless windows are stored on the panel or looked up, and if one
 * is already open it is activated instead of being created again. The conversion command returns
 * whether the conversion ran, and a separate call asks the E010_Mitsumori service to delete the
 * haita information for a property number.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using GrapeCity.Windows.SpreadGrid;

using Infragistics.Windows;
using Infragistics.Windows.Controls;
using Infragistics.Windows.DockManager;
using System.Net.Http;
using Newtonsoft.Json;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Constant;

using K_ESCOMPASS_CLIENT.Model;
using System.Windows.Interop;
using IG_CLIENT_CUSTOM;
using static K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant;
using static K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon;
using Microsoft.VisualBasic.ApplicationServices;
using static SYMETEC_COMMON_LIB.Constant.CommonConstant;
using System.Security.AccessControl;
using System.Runtime.CompilerServices;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 見積入力画面
    /// </summary>
    public partial class E010_010_InputMitsumori : KXamRibbonWindow
    {

        #region "イベント"

        /// <summary>
        /// コード集計
        /// </summary>
        /// <returns></returns>
        private async Task RibbonCodeShukeiClick()
        {
            // The active panel is read once, so the save and the data passed to the dialog both
            // come from this same panel.
            E010_MitsumoriPanel mitsumoriPanel = this.ActivePanel;

            // If the save fails, the command ends here, so the code aggregation dialog opens only
            // after a successful save.
            if (!await mitsumoriPanel.SaveMitsumoriDataAsync())
            {
                return;
            }

            // The dialog gets the result of DeepCopy rather than the panel's own ProjectBukenInf
            // object.
            E010_320_CodeShukei codeShukei = new E010_320_CodeShukei(SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(mitsumoriPanel.ProjectBukenInf));
            codeShukei.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
            // ShowDialog blocks until the aggregation window closes, and its result is not used.
            codeShukei.ShowDialog();
        }

        /// <summary>
        /// 学習マスタ登録ボタンクリック時に発生するイベント処理
        /// </summary>
        /// <returns></returns>
        internal async Task GakushuMasterTorokuBtnClickAsync()
        {
            E010_MitsumoriPanel mitsumoriPanel = this.ActivePanel;
            var uchiwakeNo = mitsumoriPanel.CurrentNode.Tree.UCHIWAKE_NO;

            // The screen is locked for the high-load step, and both the failure return and the
            // normal path below unlock it again with true.
            this.ChangeScreenStateOnHighLoadProc(false);

            // Details are written only when deleted rows are pending or the undo/redo index is
            // above 0. For example, an empty delete list with curIdx 0 skips straight to
            // unlocking.
            if (this.ActivePanel.meisaiUndoRedo.deleteMeisaiAllList.Count > 0 || this.ActivePanel.meisaiUndoRedo.curIdx > 0)
            {
                // 明細行削除情報 または 取り消し/やり直し対象データが存在する場合

                // 見積データ情報 の 明細を登録し、取り消し/やり直し情報をクリアする

                // 明細データ更新
                if (!await this.ActivePanel.WriteMeisaiDataAsync())
                {
                    // When the write fails, the detail-list flag is set again, the screen is
                    // unlocked and the commands are requeried before returning, so no selection
                    // window opens.
                    this.MitViewModel.IsMeisaiIchiran = true;

                    // 編集ロック解除
                    this.ChangeScreenStateOnHighLoadProc(true);

                    // ボタンの有効・無効をセットする
                    CommandManager.InvalidateRequerySuggested();
                    return;
                }

                // 取り消し/やり直し 情報クリア
                this.ActivePanel.clearMeisaiUpdateFlg();

                // 取り消し/やり直しスプレッド情報登録
                await this.ActivePanel.addUndoRedoMeisaiSpread();

            }

            // 編集ロック解除
            this.ChangeScreenStateOnHighLoadProc(true);

            // ボタンの有効・無効をセットする
            CommandManager.InvalidateRequerySuggested();

            // 学習マスタ登録会社選択画面
            if (this.ActivePanel.WinSelectTrokukaisha == null)
            {
                // The selection window is stored on the panel, so the next click goes to the else
                // branch and does not create a second window. It is shown modeless.
                E120_010_GakushuMasterTorokuSelectKaisha winSel = new E120_010_GakushuMasterTorokuSelectKaisha(mitsumoriPanel, E120_010_GakushuMasterTorokuSelectKaisha.DISPLAY_MODE.MITSUMORI_PANEL);

                this.ActivePanel.WinSelectTrokukaisha = winSel;
                winSel.Owner = this;
                winSel.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                winSel.Show();
            }
            else
            {
                // If the selection window has already opened its registration window, that child
                // window is brought forward instead.
                if (this.ActivePanel.WinSelectTrokukaisha.WinRegistGakushuMaster != null)
                    this.ActivePanel.WinSelectTrokukaisha.WinRegistGakushuMaster.Activate();
                else
                    this.ActivePanel.WinSelectTrokukaisha.Activate();
            }

        }

        /// <summary>
        /// コンパス形式への変換
        /// </summary>
        /// <param name="kbn">変換区分</param>
        /// <returns>変換が終わった場合 true</returns>
        public async Task<bool> CompassConvertAsync(COMPASS_CONVERT kbn)
        {
            // 件名番号(変換処理に渡すキー)
            int bkno = (int)this.ActivePanel.BukenInfo.BUKEN_NO;
            // The value stays false if kbn matches none of the three cases or if the user does not
            // confirm the dialog.
            bool isDownLoadOk = false;

            //２０に変換
            if (kbn == COMPASS_CONVERT.CONV_20)
            {
                //コンパス２０への変換
                E010_180_ConvertDataTo20 ctd20 = new E010_180_ConvertDataTo20(bkno);
                ctd20.Owner = this;
                ctd20.WindowStartupLocation = WindowStartupLocation.CenterOwner;

                // ShowDialog returns a nullable bool, and only an explicit true runs the
                // conversion. False or null leaves the result false.
                bool? dialogRet = ctd20.ShowDialog();

                if (dialogRet == true)
                {
                    // The dialog's ReturnValue is passed to CompassDataConvert, and that call's
                    // result becomes this method's return value.
                    isDownLoadOk = await this.ActivePanel.CompassDataConvert(ctd20.ReturnValue);
                }
            }
            //３２に変換
            else if (kbn == COMPASS_CONVERT.CONV_32)
            {
                //コンパス３２への変換
                E010_190_ConvertDataTo32 ctd = new E010_190_ConvertDataTo32(bkno);
                ctd.Owner = this;
                ctd.WindowStartupLocation = WindowStartupLocation.CenterOwner;

                bool? dialogRet = ctd.ShowDialog();

                if (dialogRet == true)
                {
                    isDownLoadOk = await this.ActivePanel.CompassDataConvert(ctd.ReturnValue);
                }
            }
            //全角スペースの削除
            else if (kbn == COMPASS_CONVERT.SPACE)
            {
                //コンパス３２への変換及び、全角スペースの削除
                E010_200_CutSpace ctd = new E010_200_CutSpace(bkno);
                ctd.Owner = this;
                ctd.WindowStartupLocation = WindowStartupLocation.CenterOwner;

                bool? dialogRet = ctd.ShowDialog();

                if (dialogRet == true)
                {
                    isDownLoadOk = await this.ActivePanel.CompassDataConvert(ctd.ReturnValue);
                }
            }

            return isDownLoadOk;
        }

        /// <summary>
        /// 登録ボタンクリック時に発生するイベント処理
        /// </summary>
        private async void TorokuBtnClickAsync()
        {
            E010_MitsumoriPanel mitsumoriPanel = this.ActivePanel;

            if (!await mitsumoriPanel.SaveMitsumoriDataAsync())
            {
                return;
            }

            // The export path runs only when the option code is SYMETEC and the system type is
            // KUDO at the same time. Any other combination opens the save-as dialog.
            if (((App)Application.Current).OptionCode == OPT_CODE.SYMETEC && this.SystemType == (int)SYSTEM_KBN.KUDO)
            // オプションコードとシステム種別の条件を満たしている場合
            {
                // 物件情報
                UdtIOProjectBukenInf_List[] udtARYBKNO = new UdtIOProjectBukenInf_List[1];
                // The panel's single property record is wrapped in a one-element array, which is
                // the input shape the export model takes.
                udtARYBKNO[0] = new UdtIOProjectBukenInf_List(mitsumoriPanel.BukenInfo);

                //C061_ProjectExportモデル宣言
                C061_ProjectExport model = new C061_ProjectExport(udtARYBKNO);

                // The finally block clears the wait cursor even if the export throws.
                try
                {
                    // カーソルを待機状態にする
                    Mouse.OverrideCursor = Cursors.Wait;

                    //物件エクスポート
                    await model.exportProjectBukenAsync(C010_010_ProjectBuken.EXEC_TYPE.TYPE_EXPORT);

                }
                finally
                {
                    Mouse.OverrideCursor = null;
                }
            }
            else
            {
                // 物件上書き更新
                J030_020_BkNmSaveAs win = new J030_020_BkNmSaveAs(mitsumoriPanel.BukenInfo);
                win.Owner = this;
                win.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                bool? dialog = win.ShowDialog();

                // The estimate is recalculated only when the save-as dialog returns true. Cancel
                // or close leaves the panel as it is.
                if (dialog == true)
                {
                    // データが更新されたら自動再見積する
                    await mitsumoriPanel.RefreshMitsumori();
                }
            }
        }
        
        /// <summary>
        /// 見積要約書ボタンクリック時に発生するイベント処理
        /// </summary>
        private async void MitsumorYoyakushoBtnClickAsync()
        {
            E010_MitsumoriPanel mitsumoriPanel = this.ActivePanel;

            if (!await mitsumoriPanel.SaveMitsumoriDataAsync())
            {
                return;
            }

            // 要約書画面を開いているかどうかチェック
            Window opendSokatsuHyo = this.getOpendSokatsuHyo();

            // An already open summary window is reused: it is activated and, if minimized,
            // restored to normal size.
            if (opendSokatsuHyo != null)
            // 画面を開いている場合
            {
                opendSokatsuHyo.Activate();

                if (opendSokatsuHyo.WindowState == WindowState.Minimized)
                {
                    opendSokatsuHyo.WindowState = WindowState.Normal;
                }
            }
            else
            {
                // 見積要約書画面を開く処理
                var window = new N010_010_SelectSokatsu(mitsumoriPanel.BukenInfo.BUKEN_NO);

                window.Owner = this;
                window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                window.Show();

            }
        }
        #endregion

        #region "排他制御"

        /// <summary>
        /// 排他情報を削除する
        /// </summary>
        /// <param name="BUKKENNO">物件番号</param>
        /// <returns>削除に成功した場合 true</returns>
        private async Task<bool> DelHaitaInfoAsync(int? BUKKENNO)
        {
            UdtKeyBukenUchiwakePrm prm = new UdtKeyBukenUchiwakePrm();
            prm.BUKEN_NO = BUKKENNO;

            EsHttpClient client = EsHttpClient.Instance;
            // The request is sent with a null owner window and the property number in the
            // parameter object.
            HttpResponseMessage response = await client.SendRequestAsync<UdtKeyBukenUchiwakePrm>((Window)null, "E010_Mitsumori.svc/DelHaitaInfo", prm);
            string status = BRATEFEN.Utility.ServiceUtility.GetStatus(response);

            // The status string is parsed into E010_DEL_HAITA_INFO, and any member other than
            // SUCCESS gives false. A string that matches no member makes Enum.Parse throw instead
            // of returning false.
            if ((ServiceStatusConstant.E010_DEL_HAITA_INFO)Enum.Parse(typeof(ServiceStatusConstant.E010_DEL_HAITA_INFO), status) != ServiceStatusConstant.E010_DEL_HAITA_INFO.SUCCESS)
            {
                return false;
            }

            return true;
        }

        #endregion

        #region "ツリーポップアップメニュー"

        /// <summary>
        /// 追加/編集ポップアップメニュークリック時に発生するイベント処理
        /// </summary>
        /// <param name="panel">対象の見積パネル</param>
        /// <param name="kbn">1:片方向見積追加</param>
        /// <returns></returns>
        private async Task<bool> pop_MitsumoriKomokuEditAsync(E010_MitsumoriPanel panel, int kbn)
        {
            // The item settings window is created once per panel and kept on it. Later calls reuse
            // the same window and pass the new kbn to Show.
            if (panel.WinKomokuSetei == null)
            {
                panel.WinKomokuSetei = new E012_020_KomokuSetei(panel);
                panel.WinKomokuSetei.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                panel.WinKomokuSetei.Owner = this;
            }

            panel.WinKomokuSetei.Show(kbn);

            // The result is true on every path once the window has been shown.
            return true;
        }

        #endregion
    }
}
