/*
 * Ribbon button handlers for the quote window that open master dialogs for the active quote panel:
 * bango, tani, hasu chosei kbn, the learning master registration window and kamoku. The three
 * master handlers follow one sequence. They capture the current node's UCHIWAKE_NO and call
 * SetHaitaAsync(null, null). If that returns false they restore the number and stop. Otherwise
 * they show a modal dialog owned by this window, then pass the captured number to SetHaitaAsync
 * again. The STEP and kamoku handlers save the quote data first and abort if saving fails. Option
 * codes decide the dialog mode, which kamoku window opens, and whether property info is reloaded.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT_LIB.Constant;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_010_InputMitsumori.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_010_InputMitsumori : KXamRibbonWindow
    {
        #region ボタン（バンゴ選択）
        /// <summary>
        /// ボタン（バンゴ選択）押下時の処理を行います。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントデータ</param>
        private async Task rbChangeHatComList_Click(object sender, RoutedEventArgs e)
        {
            // 見積もりパネル取得
            E010_MitsumoriPanel mpnl = this.ActivePanel;

            // Captured before the release call so the same breakdown can be passed back to
            // SetHaitaAsync afterwards; a null number means no breakdown is shown, and the
            // release, restore and re-display steps are all skipped.
            long? uchiwakeNo = mpnl.CurrentNode.Tree.UCHIWAKE_NO;
            // 配置リストを解除する
            if (uchiwakeNo != null)
            {
                uchiwakeNo = mpnl.CurrentNode.Tree.UCHIWAKE_NO;
                // SetHaitaAsync returns a bool; on false the dialog is never opened and the
                // handler re-applies the captured number for both arguments before returning.
                if (!await mpnl.SetHaitaAsync(null, null))
                {
                    await mpnl.SetHaitaAsync(uchiwakeNo, uchiwakeNo);
                    return;
                }
            }

            // 配置リストを変更する
            B010_019_BangoMasterMaintenance EditWin = new B010_019_BangoMasterMaintenance(mpnl.ProjectBukenInf.BUKEN_NO);
            EditWin.Owner = this;
            EditWin.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            // ShowDialog blocks until the dialog closes, so the re-display below only runs once
            // editing is finished.
            EditWin.ShowDialog();

            //バンゴ選択により配置リスト解除した場合は、切替先の内訳書を再表示する
            if (uchiwakeNo != null)
            {
                // The captured number is passed as both arguments, re-displaying the same
                // breakdown that was showing before the release.
                await mpnl.SetHaitaAsync(uchiwakeNo, uchiwakeNo);
            }
        }
        #endregion

        #region ボタン（単位）
        /// <summary>
        /// ボタン（単位）押下時の処理を行います。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントデータ</param>
        private async Task rbChangeUnitList_Click(object sender, RoutedEventArgs e)
        {
            // 見積もりパネル取得
            E010_MitsumoriPanel mpnl = this.ActivePanel;

            long? uchiwakeNo = mpnl.CurrentNode.Tree.UCHIWAKE_NO;

            // 配置リストを解除する
            if (uchiwakeNo != null)
            {
                uchiwakeNo = mpnl.CurrentNode.Tree.UCHIWAKE_NO;
                if (!await mpnl.SetHaitaAsync(null, null))
                {
                    await mpnl.SetHaitaAsync(uchiwakeNo, uchiwakeNo);
                    return;
                }
            }

            // 配置リストを変更する
            K0A0_005_TaniMasterMaintenance EditWin = new K0A0_005_TaniMasterMaintenance(K000_BaseMasterMaintenance.WindowMode.WRITE, mpnl.ProjectBukenInf.BUKEN_NO);
            // Unlike the bango dialog, this one is created in WRITE mode together with the
            // property's BUKEN_NO.
            EditWin.Owner = this;
            EditWin.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            EditWin.ShowDialog();

            //単位変更により配置リスト解除した場合は、切替先の内訳書を再表示する
            if (uchiwakeNo != null)
            {
                await mpnl.SetHaitaAsync(uchiwakeNo, uchiwakeNo);
            }

            // 単位一覧を更新する
            await mpnl.RefreshTaniList();
        }
        #endregion

        #region ボタン（補正区分）
        /// <summary>
        /// ボタン（補正区分）押下時の処理を行います。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントデータ</param>
        private async Task rbChangeHasuChoseiKbnList_Click(object sender, RoutedEventArgs e)
        {
            // 見積もりパネル取得
            E010_MitsumoriPanel mpnl = this.ActivePanel;

            long? uchiwakeNo = mpnl.CurrentNode.Tree.UCHIWAKE_NO;

            // 配置リストを解除する
            if (uchiwakeNo != null)
            {
                uchiwakeNo = mpnl.CurrentNode.Tree.UCHIWAKE_NO;
                // Same release-and-restore guard as the bango and tani handlers.
                if (!await mpnl.SetHaitaAsync(null, null))
                {
                    await mpnl.SetHaitaAsync(uchiwakeNo, uchiwakeNo);
                    return;
                }
            }

            // (B案)ならば参照
            if (App.Current.OptionCode == ClientConstant.OPT_CODE.B案)
            {
                // Under option B案 the dialog opens in READ mode; every other option code gets
                // WRITE mode in the else branch.
                K0B0_001_HasuChoseiKbnMasterMaintenance ReadWin = new K0B0_001_HasuChoseiKbnMasterMaintenance(K000_BaseMasterMaintenance.WindowMode.READ, mpnl.ProjectBukenInf.BUKEN_NO);
                ReadWin.Owner = this;
                ReadWin.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                ReadWin.ShowDialog();
            }
            else
            {
                // 配置リストを変更する
                K0B0_001_HasuChoseiKbnMasterMaintenance EditWin = new K0B0_001_HasuChoseiKbnMasterMaintenance(K000_BaseMasterMaintenance.WindowMode.WRITE, mpnl.ProjectBukenInf.BUKEN_NO);
                EditWin.Owner = this;
                EditWin.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                EditWin.ShowDialog();
            }

            //補正区分変更により配置リスト解除した場合は、切替先の内訳書を再表示する
            if (uchiwakeNo != null)
            {
                await mpnl.SetHaitaAsync(uchiwakeNo, uchiwakeNo);
            }

            // Always runs after the dialog, in either mode.
            await mpnl.RefreshHasuInfo();
        }
        #endregion

        #region STEP読込み
        /// <summary>
        /// STEP読込み
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async Task rbStepRead_Click(object sender, RoutedEventArgs e)
        {
            // 見積もりパネル取得
            E010_MitsumoriPanel mpnl = this.ActivePanel;

            // Captured before saving so the placement can be re-applied to the same breakdown at
            // the end.
            long? uchiwakeNo = mpnl.CurrentNode.Tree.UCHIWAKE_NO;

            // 見積データを保存する
            if (!await mpnl.SaveMitsumoriDataAsync())
            {
                // A failed save stops here, before any window is opened.
                return;
            }

            // 学習マスタ登録画面はシングルトンです。
            // すでに起動しているならば親ウィンドウをアクティブにします。
            if (this.ActivePanel.WinSelectTrokukaisha == null)
            {
                // The new window is stored on the panel at once, so a later click finds it and
                // activates it instead of creating a second one.
                E120_010_GakushuMasterTorokuSelectKaisha trokuSelectKaishaWin =
                    new E120_010_GakushuMasterTorokuSelectKaisha(
                        mpnl,
                        E120_010_GakushuMasterTorokuSelectKaisha.DISPLAY_MODE.MITSUMORI_PANEL);
                this.ActivePanel.WinSelectTrokukaisha = trokuSelectKaishaWin;
                trokuSelectKaishaWin.Owner = this;
                trokuSelectKaishaWin.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                // Show is non-modal, so the handler continues to the placement check while the
                // window is still open.
                trokuSelectKaishaWin.Show();
            }
            else if (this.ActivePanel.WinSelectTrokukaisha.WinRegistGakushuMaster != null)
            {
                // When the selection window has opened its registration window, that child is
                // brought to the front rather than the selection window.
                this.ActivePanel.WinSelectTrokukaisha.WinRegistGakushuMaster.Activate();
            }
            else
            {
                this.ActivePanel.WinSelectTrokukaisha.Activate();
            }

            //配置中の場合は、内訳書を再表示する
            if (mpnl.IsHaitaOn == true)
            {
                // Runs only when IsHaitaOn equals true, and uses the number read before the save.
                await mpnl.SetHaitaAsync(uchiwakeNo, uchiwakeNo);
            }
        }
        #endregion

        #region 科目
        /// <summary>
        /// ボタン（科目）押下時の処理を行います。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントデータ</param>
        [SuppressMessage("Microsoft.VisualStudio.Threading.Analyzers", "VSTHRD100:非同期メソッドは async void である可能性があります。", Justification = "<保留中>")]
        private async void rbChangeKamokuList_Click(object sender, RoutedEventArgs e)
        {
            // 見積もりパネル取得
            E010_MitsumoriPanel mpnl = this.ActivePanel;

            // 見積データを保存する
            if (!await mpnl.SaveMitsumoriDataAsync())
            {
                return;
            }

            // 科目マスタを表示する
            KXamRibbonWindow EditWin;
            // C案 opens C031_020_KagamiJoken; every other option code opens C031_010_HyoShiKagami.
            // Both receive the panel's ProjectBukenInf.
            if (App.Current.OptionCode == ClientConstant.OPT_CODE.C案)
            {
                EditWin = new C031_020_KagamiJoken(mpnl.ProjectBukenInf);
            }
            else
            {
                EditWin = new C031_010_HyoShiKagami(mpnl.ProjectBukenInf);
            }

            EditWin.Owner = this;
            EditWin.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            EditWin.ShowDialog();

            //配置中の場合は、内訳書を再表示する
            if (mpnl.IsHaitaOn == true)
            {
                // Read after the dialog closes, unlike the other handlers, which capture the
                // number before opening their dialogs.
                long? nowUchiwakeNo = mpnl.CurrentNode.Tree.UCHIWAKE_NO;
                long? uchiuchiNoTo = nowUchiwakeNo;

                await mpnl.SetHaitaAsync(nowUchiwakeNo, uchiuchiNoTo);
            }

            //グローバルリソース・商談の物件情報取得、商談請負物件情報の物件情報を作成
            if (App.Current.OptionCode == ClientConstant.OPT_CODE.F案)
            {
                // Under F案 the property info is fetched again by BUKEN_NO, stored on the window,
                // and shared with the panel.
                this.bukenInfo = await getBukenInfAsync(mpnl.ProjectBukenInf.BUKEN_NO);
                mpnl.BukenInfo = this.bukenInfo;

                string wfStatus = mpnl.BukenInfo.SOKATSU_SONOTA_YOBI_MIDASHI_1;
                // Looks up the dictionary entry whose key is the name of enum member C010 and
                // compares its value with SOKATSU_SONOTA_YOBI_MIDASHI_1.
                if (wfStatus == Model.Z006_LanranorCustomCommon.WF_STATUS_DIC_OPCD_6.Where(x => x.Key == Model.Z006_LanranorCustomCommon.WF_STATUS_ENUM_OPCD_6.C010.ToString()).FirstOrDefault().Value.ToString())
                {
                    // ステータスが見積中の場合、テキストフィールドは入力不可
                    mpnl.IsReadOnly = true;
                }

                // Runs after BukenInfo has been replaced. The breakdown tree and the ribbon are
                // then rebuilt from the refreshed panel.
                mpnl.ProjectBukenInf = mpnl.CreateProjectBukenInf();
                // 内訳ツリーの初期化
                mpnl.SetUchiwakeTree();

                // リボン表示制御
                this.ChangeRibbonVisible(mpnl);
            }
        }
        #endregion
    }
}
