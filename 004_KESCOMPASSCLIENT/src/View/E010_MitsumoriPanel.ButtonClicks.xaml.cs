/*
 * These are button handlers for the estimate panel (見積書パネル). Each one first saves the estimate
 * through SaveMitsumoriDataAsync and stops if that save fails. The Kanjyo, RetuKaeshi and
 * SuryoShosuketaIkatsuHenko handlers share one flow: lock the panel and window, save, show a modal
 * dialog with the progress view paused, then call DelBukenHaitaAsync and reload the estimate. A
 * finally block undoes the lock on every exit. The other two handlers do not lock the panel: one
 * collects keys of the selected rows for the unit-price dialog, and the other just opens the cover
 * selection dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Interop;
using System.ComponentModel.Design.Serialization;

using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

using GC_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT.Model;
using static K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 見積書パネル
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// 勘定ボタン押下処理
        /// </summary>
        /// <returns>処理続行可否</returns>
        private async Task<bool> KanjyoButtonClick()
        {
            // The try/finally makes every exit restore the panel, the tree, the window state and
            // focus: a failed save, an empty selection, a cancelled dialog or a failed refresh.
            try
            {
                // The window and panel are locked before the first await, so the user cannot edit
                // or switch tree nodes while the save and reload are running.
                Win.ChangeScreenStateOnHighLoadProc(false);
                this.notUsing = true;
                this.IsEnabled = false;
                this.uchiwakeTree.IsEnabled = false;

                // 見積書情報保存処理
                if (!await this.SaveMitsumoriDataAsync())
                {
                    // If the save fails, nothing else runs, and the finally block still unlocks
                    // the screen.
                    return false;
                }

                // The change targets come from the current selection in the spread on display. A
                // null or empty list means nothing is to be changed.
                var changePrmList = this.getChangeWarikakePrmForSelectSpread();
                if (changePrmList == null || changePrmList.Count == 0)
                {
                    // This returns true, not false. An empty selection counts as a normal finish,
                    // with no dialog and no refresh.
                    return true;
                }

                //勘定ボタンクリック時のみ進捗ウィンドウの表示を切る。
                Win.PauseBusyStateView(true);

                //割掛条件設定
                var warikakeJokenSetei = new E010_WarikakeJokenSetei(E010_MitsumoriCommon.JOKEN_SETEI_FUNC.WARIKAKE);

                // The dialog is given the property info, the current tree node's UCHIWAKE_NO, the
                // view model's MototeiList and the collected targets.
                warikakeJokenSetei.BukenInfo = this.BukenInfo;
                warikakeJokenSetei.CurrentUchiwakeNo = this.CurrentNode.Tree.UCHIWAKE_NO;
                warikakeJokenSetei.MotoTeiList = this.ViewModel.MototeiList;
                warikakeJokenSetei.ChangeWarikakePrmList = changePrmList;
                // selectKbn_1 must have a selected value here, because unboxing a null
                // SelectedValue to int throws.
                warikakeJokenSetei.CurrentMotoTeiKbn = (int)this.selectKbn_1.SelectedValue;
                warikakeJokenSetei.Owner = this.Win;

                // ShowDialog blocks until the dialog closes. Owner keeps it modal to the main
                // window.
                warikakeJokenSetei.ShowDialog();

                // Only an explicit true confirms the dialog. False or null ends the click with
                // false, and no refresh is done.
                if (warikakeJokenSetei.DialogResult != true) return false;

                // 進捗ウィンドウの表示を再開する
                Win.PauseBusyStateView(false);

                // This runs only after a confirmed dialog, and always before the estimate is
                // reloaded.
                await this.DelBukenHaitaAsync();

                Debug.WriteLine("見積書更新処理開始　" + DateTime.Now.ToString());

                // The garretia option code reloads through RefreshMitsumori_OP5(false). Every
                // other option code uses RefreshMitsumori.
                if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.garretia)
                {
                    if (!await this.RefreshMitsumori_OP5(false))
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

                Debug.WriteLine("見積書更新処理終了　" + DateTime.Now.ToString());

                // True is returned only after the save, the dialog confirmation and the refresh
                // have all succeeded.
                return true;
            }
            finally
            {
                this.notUsing = false;
                this.IsEnabled = true;
                this.uchiwakeTree.IsEnabled = true;
                Win.ChangeScreenStateOnHighLoadProc(true);
                // The notUsing flag and IsEnabled have just changed, so WPF is asked to re-query
                // CanExecute. Without this, command-bound buttons could stay disabled until the
                // next input event.
                CommandManager.InvalidateRequerySuggested();
                
                // The window gets focus first and then the spread, so keyboard input goes back to
                // the grid.
                this.Win.Focus();
                this.spread.Focus();
            }
        }

        /// <summary>
        /// 率返しボタン押下処理
        /// </summary>
        /// <returns></returns>
        private async Task<bool> RetuKaeshiButtonClick()
        {
            // This follows the same lock, save, dialog and refresh pattern as KanjyoButtonClick,
            // using the E010_270_RetuenKakeritsu dialog.
            try
            {
                //表示中のスプレッドはuchiwakeSpreadもしくはmeisaiSpread
                Win.ChangeScreenStateOnHighLoadProc(false);
                this.notUsing = true;
                this.IsEnabled = false;
                this.uchiwakeTree.IsEnabled = false;

                // 見積書情報保存処理
                if (!await this.SaveMitsumoriDataAsync())
                {
                    return false;
                }

                var changePrmList = this.getChangeWarikakePrmForSelectSpread();
                if (changePrmList == null || changePrmList.Count == 0)
                {
                    return true;
                }

                //率返しボタンクリック時のみ進捗ウィンドウの表示を切る。
                Win.PauseBusyStateView(true);

                //割掛条件設定
                var warikakeJokenSetei = new K_ESCOMPASS_CLIENT.View.E010_270_RetuenKakeritsu();

                // Unlike the Kanjyo dialog, this one gets no MotoTei list and no current MotoTei
                // category.
                warikakeJokenSetei.BukenInfo = this.BukenInfo;
                warikakeJokenSetei.CurrentUchiwakeNo = this.CurrentNode.Tree.UCHIWAKE_NO;
                warikakeJokenSetei.ChangeWarikakePrmList = changePrmList;
                warikakeJokenSetei.Owner = this.Win;
                // The dialog opens centred on the main window and cannot be resized.
                warikakeJokenSetei.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
                warikakeJokenSetei.ResizeMode = System.Windows.ResizeMode.NoResize;    // サイズ変更不可

                warikakeJokenSetei.ShowDialog();

                // Cancelling returns false before DelBukenHaitaAsync or any reload.
                if (warikakeJokenSetei.DialogResult != true) return false;

                // 進捗ウィンドウの表示を再開する
                Win.PauseBusyStateView(false);

                await this.DelBukenHaitaAsync();

                Debug.WriteLine("見積書更新処理開始　" + DateTime.Now.ToString());

                // There is no option-code branch here. RefreshMitsumori is used even under
                // garretia.
                if (!await this.RefreshMitsumori())
                    return false;

                Debug.WriteLine("見積書更新処理終了　" + DateTime.Now.ToString());

                return true;
            }
            finally
            {
                this.notUsing = false;
                this.IsEnabled = true;
                this.uchiwakeTree.IsEnabled = true;
                Win.ChangeScreenStateOnHighLoadProc(true);
                CommandManager.InvalidateRequerySuggested();
              
                this.Win.Focus();
                this.spread.Focus();
            }
        }

        /// <summary>
        /// 最新参照単価取込ボタン押下処理
        /// </summary>
        /// <returns></returns>
        internal async Task<bool?> ImpSaishinTankaButtonClick()
        {
            // 見積書情報保存処理
            if (!await this.SaveMitsumoriDataAsync())
            {
                // Returns false when the save fails. This handler sets no lock state, so there is
                // nothing to restore.
                return false;
            }

            //現在行から対象データのKeyを抽出
            //表示中のスプレッドはuchiwakeSpreadもしくはmeisaiSpread
            KSpreadGrid spread = this.spread;

            // 共通情報【操作対象スプレッドインデックス】取得
            K_ESCOMPASS_CLIENT.Model.E010_MitsumoriDataControl.SpreadIndex operateIndex = this.DataControl.GetSpreadIndex(spread, spread.SelectedRanges[0]);

            // 最新参照単価取込リスト
            var updateList = new List<UdtKeyBukenUchiwakeMeisaiPrm>();

            // 内訳KEY格納用
            UdtKeyBukenUchiwakeMeisaiPrm updateInf = null;

            // データ区分に応じて最新参照単価取込対象を抽出
            switch (this.DataKbn)
            {
                // 内訳の場合
                case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:

                    // 共通情報【操作対象スプレッドインデックス】の内訳ビューモデルを操作対象分取得
                    foreach (VmUchiwakeView chkView in this.DataControl.GetUchiwakeViewByRange(operateIndex.RowIndex, operateIndex.RowCount, false))
                    {
                        // Any selected uchiwake row without SHUMOKU_CD aborts the whole import
                        // with warning WE010_013. Keys already collected are discarded.
                        if (chkView.UchiwakeKihon.SHUMOKU_CD == null)
                        {
                            MessageBox.Show(this.Win, Message.WE010_013, Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Exclamation);

                            return false;
                        }

                        // Each row gets a new key. In the uchiwake case, MEISAI_NO is left unset.
                        updateInf = new UdtKeyBukenUchiwakeMeisaiPrm();

                        // 物件内訳情報
                        updateInf.BUKEN_NO = chkView.UchiwakeKihon.BUKEN_NO; // 物件No
                        updateInf.UCHIWAKE_NO = chkView.UchiwakeKihon.UCHIWAKE_NO;//大分類内訳番号

                        updateList.Add(updateInf);
                    }

                    break;
                // 明細の場合 (初回データ作成済み)
                case E010_MitsumoriCommon.DATA_KBN.MEISAI:

                    // 内訳モデルが存在しない場合
                    // (内訳リスト内が物品化・物件化済みの場合、「主目-なし-」の内訳データしかない)
                    if (this.MeisaiData.OyaUchiwakeList.First().SHUMOKU_CD == null)
                    {
                        // Only the first entry of OyaUchiwakeList is checked. If its SHUMOKU_CD is
                        // null, the meisai import is blocked before any row is read.
                        MessageBox.Show(this.Win, Message.WE010_014, Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Exclamation);

                        return false;
                    }

                    // 共通情報【操作対象スプレッドインデックス】の明細ビューモデルを操作対象分取得
                    var chkViewList = this.DataControl.GetMeisaiViewByRange(operateIndex.RowIndex, operateIndex.RowCount, false);
                    foreach (VmMeisaiView chkView in chkViewList)
                    {
                        // Each selected meisai row must have a KAMOKU_CD. The first row without
                        // one stops the import with warning WE010_015.
                        if (chkView.MeisaiKihon.KAMOKU_CD == null)
                        {
                            MessageBox.Show(this.Win, Message.WE010_015, Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Exclamation);

                            return false;
                        }

                        // Meisai keys also carry MEISAI_NO, so each key points at a single detail
                        // line rather than a whole uchiwake.
                        updateInf = new UdtKeyBukenUchiwakeMeisaiPrm();

                        // 物件内訳情報
                        updateInf.BUKEN_NO = chkView.MeisaiKihon.BUKEN_NO; // 物件No
                        updateInf.UCHIWAKE_NO = chkView.MeisaiKihon.UCHIWAKE_NO;//大分類内訳番号
                        updateInf.MEISAI_NO = chkView.MeisaiKihon.MEISAI_NO;//明細番号

                        updateList.Add(updateInf);
                    }

                    break;
                // Any other DataKbn adds no keys, so it falls through to the empty-list error
                // below.
                default:
                    break;
            }

            // 最新参照単価取込対象がない場合
            if (updateList.Count == 0)
            {
                // This is also reached when the selection range yields no rows at all.
                MessageBox.Show(this.Win, Message.EE010_005, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);

                return false;
            }

            // The construction generation number (SEDAI_NO) from BukenInitData is passed to the
            // registration dialog along with the key list.
            int? sedaiNo = BukenInitData.KenchikuSedai.SEDAI_NO;
            // 単価登録ダイアログ
            View.E010_220_RegistTanka registTankaWindow = new E010_220_RegistTanka(sedaiNo, updateList);

            registTankaWindow.Owner = Win;
            registTankaWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;

            bool? result = registTankaWindow.ShowDialog();

            // Master data is re-fetched only when the dialog was confirmed and InitMstTanka exists
            // and reports Result true.
            if (result == true && InitMstTanka != null && InitMstTanka.Result)
            {
                // マスタデータ再取得を行う
                WinMstTanka.GetMasterData();
            }

            // The dialog's own result is passed through to the caller. Every earlier exit returns
            // false.
            return result;
        }

        /// <summary>
        /// 客先表示切替ボタン押下時処理
        /// </summary>
        /// <returns></returns>
        private async Task<bool> HyoujiKirikaeButtonClick()
        {
            //見積書情報保存処理
            if (!await this.SaveMitsumoriDataAsync())
            {
                return false;
            }
            // The current project property info and property settings are handed to the cover
            // selection dialog.
            UdtIOProjectBukenInf bukenInf = this.ProjectBukenInf;
            UdtIOBukenSetei bukenSetei = this.BukenSetei;

            E100_010_HyoshiSelect window = new E100_010_HyoshiSelect(bukenInf, bukenSetei);
            window.Owner = this.Win;
            window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            window.ShowDialog();

            // True is returned whatever the dialog result, and no refresh follows.
            return true;
        }

        /// <summary>
        /// 数量・率返し一括変更ボタン押下時処理
        /// </summary>
        /// <returns></returns>
        private async Task<bool> SuryoShosuketaIkatsuHenkoButtonClick()
        {
            // Unlike the Kanjyo and RetuKaeshi handlers, this one needs no selection list. The
            // dialog works on the whole property, identified by BUKEN_NO.
            try
            {
                this.Win.ChangeScreenStateOnHighLoadProc(false);
                this.notUsing = true;
                this.IsEnabled = false;
                this.uchiwakeTree.IsEnabled = false;

                // 見積書情報保存処理
                if (!await this.SaveMitsumoriDataAsync())
                {
                    return false;
                }

                //数量・率返し一括変更ボタンクリック時のみ進捗ウィンドウの表示を切る。
                Win.PauseBusyStateView(true);

                // 小数パラメータ設定
                E010_330_SuryoShosuketaIkatsuHenko window = new E010_330_SuryoShosuketaIkatsuHenko(this.BukenInfo.BUKEN_NO);
                window.Owner = this.Win;
                window.ShowDialog();

                // This checks == false, not != true. A null DialogResult therefore goes on to the
                // release and refresh steps.
                if (window.DialogResult == false) return false;

                // 進捗ウィンドウの表示を再開する
                Win.PauseBusyStateView(false);

                await this.DelBukenHaitaAsync();

                Debug.WriteLine("見積書更新処理開始　" + DateTime.Now.ToString());

                if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.garretia)
                {
                    if (!await this.RefreshMitsumori_OP5(false))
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

                Debug.WriteLine("見積書更新処理終了　" + DateTime.Now.ToString());

                // True is returned only after the save, the dialog and the refresh have all
                // succeeded.
                return true;
            }
            finally
            {
                // The same restore steps as in the other locking handlers run here, whatever the
                // exit path.
                this.notUsing = false;
                this.IsEnabled = true;
                this.uchiwakeTree.IsEnabled = true;
                Win.ChangeScreenStateOnHighLoadProc(true);
                CommandManager.InvalidateRequerySuggested();

                this.Win.Focus();
                this.spread.Focus();
            }
        }
    }
}
