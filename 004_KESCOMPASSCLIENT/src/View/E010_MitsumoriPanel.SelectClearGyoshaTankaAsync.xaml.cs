/*
 * Two async handlers of the estimate panel share its tree, subject and spreadsheet state, and both
 * return false when the user cancels. The first saves pending edits and opens the pre-estimate
 * file import dialog with context taken from the selected tree node. It then refreshes the tree or
 * subject view, shows a result message and pushes an undo point. The second asks for confirmation
 * and clears the adopted vendor on the selected spreadsheet rows. Under one option code it also
 * zeroes unit prices, resets the matching MeisaiView rows and calls ClearGyoshaTanka, then pushes
 * an undo point.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT.Properties;
using K_BH_CLIENT.View;
using GrapeCity.Windows.SpreadGrid;
namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// [下見積仕様]XML読込(ファイル取込ボタンイベント)
        /// </summary>
        /// <returns>実行結果</returns>
        private async Task<bool> ReadShitaMitShoruiXmlAsync()
        {
            //変更内容を保存する
            if (!await SaveByOverWrite())
            {
                // The import dialog never opens if saving the current edits fails, so imported
                // data is not merged over unsaved changes.
                return false;
            }
            var prjData = ProjectBukenInf;

            // Nothing assigns this before the dialog call, so the dialog always receives null for
            // it.
            int? hikakuMototeiKbn = null;
            long? meisaiNo;
            string kamokuCd = null;
            // The detail number comes from the selected detail tree node, or is null when none is
            // selected.
            if (this.CurrentNode != null && this.CurrentNode.Tree != null)
            { meisaiNo = this.CurrentNode.Tree.UCHIWAKE_NO; }
            else
            { meisaiNo = null; }
            // A selected subject node wins over the detail node: its code is passed and the detail
            // number is reset to null, so the dialog never gets both.
            if (this.KamokuControl.CurrentNode != null && this.KamokuControl.CurrentNode.Tree != null)
            {
                kamokuCd = this.KamokuControl.CurrentNode.Tree.KAMOKU_CD;
                meisaiNo = null;
            }
            var hasuKbnDetailList = this.BukenInitData.HasuKbnDetailList;
            var buekenSetei = this.BukenSetei;
            var KamokuBetsuFlg = false;
            // The flag is true only while the subject-by tree is shown, and it tells the dialog
            // which view it was opened from.
            if (this.KamokubetsuTree.Visibility == Visibility.Visible)
            {
                KamokuBetsuFlg = true;
            }
            //↓flgは追加行にて使用
            var win = new D080_010_ShitaMitsumoriFileTorikomi(prjData, meisaiNo
                ,hasuKbnDetailList,buekenSetei, hikakuMototeiKbn ,kamokuCd, KamokuBetsuFlg);
            // Setting the owner lets CenterOwner place the dialog over the panel's window.
            win.Owner = this.Win;
            win.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            var rslt = await win.ShowDialog();
            if (rslt == false)
            {
                return false;
            }

            // The refresh runs only when the dialog reports that imported data changed what the
            // panel shows.
            if (win.refreshFlg == true) //リフレッシュが必要な場合
            {
                //ツリー表示の場合
                if (this.KamokuControl.Tree.Visibility != Visibility.Visible)
                {
                    //ツリーがくじら状態のため、リフレッシュする
                    //ツリーの入れ替えの際にツリー及び他のコントロールの操作を制限する
                    try
                    {
                        //ツリー操作を無効化
                        this.uchiwakeTree.IsEnabled = false;
                        //ツリー入替中の設定
                        this.IsTreeChanging = true;

                        // The tree stays disabled and IsTreeChanging stays set during the refresh;
                        // the finally block restores both even when this returns false or throws.
                        if (!await refreshForRenewAsync())
                        {
                            return false;
                        }

                        //連携会社で用のコントロール再描画などの処理
                        var optCode = ((App)Application.Current).OptionCode;
                        // After a successful refresh under this option code, the sub control
                        // re-totals using the vendor selection chosen in the dialog.
                        if (optCode == ClientConstant.OPT_CODE.ESCOMPASS_WITH_SYMETEC)
                        {
                            this.ShitaMitControl.torikomiSaisyukei((int)win.mitsumoriKaitoBuken.gyoshaSelect);
                        }
                    }
                    finally
                    {
                        //編集中フラグを解除する
                        this.IsTreeChanging = false;

                        //ツリー操作を有効化
                        this.uchiwakeTree.IsEnabled = true;

                    }
                }
                else
                {
                    //科目別の場合
                    if (this.KamokuControl.Tree.Visibility == Visibility.Visible)
                    {
                        // The subject-by view reloads its data from its current subject node
                        // rather than rebuilding the tree.
                        await this.KamokuControl.showShitaKamokubetsuData(this.KamokuControl.CurrentNode.Tree);
                    }
                    
                }

            }
            // The count message is shown unless the flag is exactly false.
            if (!(win.shitaMitumoriFileInputInf.torikomiFileBetsubukenFlg == false))
            {
                int torikomiKeisanCount;
                int torikomikosu;
                int mitumoriCount;
                int mitumorisosu;
                int gyoskagyosu;

                // A null count becomes 0, and decimal.ToInt32 throws OverflowException for values
                // outside int range.
                torikomiKeisanCount = decimal.ToInt32(win.ShitaMitsumoriFileTorikomiRet.MITSUMORI_KAITO_FILE_SU ?? 0);
                torikomikosu = decimal.ToInt32(win.ShitaMitsumoriFileTorikomiRet.KOSHIN_SU ?? 0);
                mitumoriCount = decimal.ToInt32(win.ShitaMitsumoriFileTorikomiRet.COMPASS_MEISAI_SU ?? 0);
                // KOSHIN_SU fills both the second and fourth placeholders; e.g. file count 3 and
                // KOSHIN_SU 10 give arguments 3, 10, detail count, 10, added rows.
                mitumorisosu = decimal.ToInt32(win.ShitaMitsumoriFileTorikomiRet.KOSHIN_SU ?? 0);
                gyoskagyosu = decimal.ToInt32(win.ShitaMitsumoriFileTorikomiRet.GYOSHA_ADD_GYO_SU ?? 0);

                MessageBox.Show(Message.ID080_001 + Environment.NewLine + string.Format(Message.IE010_073, torikomiKeisanCount, torikomikosu, mitumoriCount, mitumorisosu, gyoskagyosu), Display.DLG_IMPORT, MessageBoxButton.OK, MessageBoxImage.Information);
            }
            else
            {
                // Without the counts, only the plain completion message is shown.
                MessageBox.Show(Message.ID080_001, Display.DLG_IMPORT, MessageBoxButton.OK, MessageBoxImage.Information);
            }
            //Undo配置部
            this.PushUndo(true);

            // An undo point is pushed only on this path, after the import finished and the message
            // was closed.
            return true;
        }
                /// <summary>
        /// [下見積明細]選択行を業者単価クリアボタンクリックイベント
        /// </summary>
        /// <returns>実行結果</returns>
        private async Task<bool> SelectClearGyoshaTankaAsync()
        {
            // Rows are taken from the spreadsheet's selected ranges, which the
            // selectMeisaiViewByRange helpers read.
            var grid = this.shitaSpread;
            List<UdtIOMeisaiInf> selectedDataList = new List<UdtIOMeisaiInf>();

            //選択行が存在しない場合
            if (grid.SelectedRanges.Count == 0)
            {
                // With nothing selected it returns before the confirmation prompt and saves
                // nothing.
                return false;
            }
            //該当する行の確認
            var ret = MessageBox.Show(this.Win, Message.QE010_012, Display.DLG_QUESTION, MessageBoxButton.OKCancel, MessageBoxImage.Question, MessageBoxResult.OK);

            // Any answer other than OK, including closing the box, cancels without saving.
            if (ret != MessageBoxResult.OK)
            {
                return false;
            }
            //変更内容を保存する
            await SaveByOverWrite();
            //明細ビューの場合
            if (!(this.KamokuControl.Tree.Visibility == Visibility.Visible))
            {
                // Detail view: each row in the selected ranges is processed in turn.
                foreach (VmShitaMitsumoriMeisaiView vmView in selectMeisaiViewByRange())
                {
                    // 比較元の明細
                    vmView.HikakuMotoInf.SAIYOGYOSHA_KBN = null;
                    // The adopted vendor code and its displayed name are cleared on the comparison
                    // record for every selected row, under any option code.
                    vmView.SaiyoGyoshaName = null;
                    //コンパスPGならではの処理
                    //業者単価クリア処理
                    var optCode = ((App)Application.Current).OptionCode;
                    // Price zeroing and the ClearGyoshaTanka call run only under this option code.
                    if (optCode == ClientConstant.OPT_CODE.ESCOMPASS_WITH_SYMETEC)
                    {
                        // -1 when no row matches, so an unmatched detail number edits no row of
                        // MeisaiView.
                        var index = MeisaiView.Select((x, i) => new { index = i, val = x }).Where(x => x.val.MeisaiKihon.MEISAI_NO == (vmView.HikakuMotoDetail.MEISAI_NO)).Select(x => x.index).DefaultIfEmpty(-1).First();


                        // The list is declared outside the loop, so for the Nth selected row
                        // ClearGyoshaTanka receives all N entries gathered so far.
                        UdtIOMeisaiInf selectedData = new UdtIOMeisaiInf();
                        selectedData.MEISAI_NO = vmView.HikakuMotoDetail.MEISAI_NO;
                        // The entry's vendor code is filled from the comparison detail's
                        // MOTO_TEI_KBN.
                        selectedData.SAIYOGYOSHA_KBN = vmView.HikakuMotoDetail.MOTO_TEI_KBN;
                        selectedData.BUKEN_NO = vmView.HikakuMotoDetail.BUKEN_NO;
                        selectedDataList.Add(selectedData);

                        //====単価を0にする処理を追加============================
                        vmView.HikakuMotoDetail.MEISAI_TN = 0;
                        // When the comparison kind is 1, the cost-kind detail held by DataControl
                        // is zeroed as well.
                        if (this.ShitaMitControl.HikakuMototeiKbn == 1)
                        {
                            long? ml = (vmView.HikakuMotoDetail.MEISAI_NO);

                            //仮明細にも実行書き込みが必要なため条件追加
                            long kariMeisaiNoValue;
                            long? meisaiNo = ml;
                            // MEISAI_NO is used when present, else KARI_MEISAI_NO; .Value throws
                            // if both are null.
                            kariMeisaiNoValue = (meisaiNo ?? vmView.HikakuMotoDetail.KARI_MEISAI_NO).Value;
                            var mDetail = DataControl.GetMeisaiDetail(kariMeisaiNoValue, (int)ClientConstant.KBN.GENNOKEI_KBN_GENKA);
                            mDetail.MEISAI_TN = 0;
                        }
                        //============================================================
                        if (index >= 0)
                        {
                            //TNKA_KAKE_RTはgenna扱い！かつ変更時には保存対象となる
                            MeisaiView[index].MeisaiDetail[1].TNKA_KAKE_RT = 1;
                            //丸め処理区分
                            MeisaiView[index].MeisaiKihon.HASU_CHOSEI_CD = BukenSetei.DEFAULT_HASU_CHOSEI_CD;
                            // A null SHITAMI_MEISAI_KBN counts as 0, and only GYOSHA rows get the
                            // configured added-vendor comment color.
                            if ((MeisaiView[index].MeisaiKihon.SHITAMI_MEISAI_KBN ?? 0) == (int)CategoryConstant.SHITAMI_MEISAI_KBN.GYOSHA)
                            {
                                MeisaiView[index].MeisaiKihon.MEISAI_COMMENT_COLOR = K_ESCOMPASS_CLIENT.Properties.Settings.Default.MODE2_GYOSHA_ADD_COLOR;
                            }
                            
                            // The second comment is set to an empty string rather than null.
                            MeisaiView[index].MeisaiKihon.MEISAI_COMMENT_2 = "";
                        }

                        //選択データ配列がある場合
                        if (selectedDataList.Count > 0)
                        {
                            // Each row waits for ClearGyoshaTanka to finish before the next row is
                            // processed.
                            await this.ClearGyoshaTanka(selectedDataList);
                        }

                    }
                    // The row's display settings are recomputed for every selected row, whether or
                    // not the option branch ran.
                    this.ShitaMitControl.SetShitamitsumoriMainRowSetting(vmView);

                }
            }
            else
            {
                //科目明細ビューの場合
                if (this.KamokuControl.Tree.Visibility == Visibility.Visible)
                {
                    // Subject-by view: rows come from the subject spreadsheet's selected ranges.
                    foreach (VmShitaMitsumoriKamokuMeisaiView vmView in this.selectKamokubetsuMeisaiViewByRange())
                    {
                        // 比較元の明細
                        vmView.UdtIOMeisaiInf[this.ShitaMitControl.HikakuMototeiKbn.Value].SAIYOGYOSHA_KBN = null;
                        // The entry is picked by the comparison kind, and .Value throws if that
                        // kind is null; "U" marks it as updated.
                        vmView.UdtIOMeisaiInf[this.ShitaMitControl.HikakuMototeiKbn.Value].UPDATE_CD = "U";
                        vmView.SaiyoGyoshaName = null;
                        //コンパスPGならではの処理
                        //業者単価クリア処理
                        var optCode = ((App)Application.Current).OptionCode;
                        if (optCode == ClientConstant.OPT_CODE.ESCOMPASS_WITH_SYMETEC)
                        {
                            // The index is -1 when no MeisaiView row has this detail number, and
                            // then the block below that edits MeisaiView is skipped.
                            var index = MeisaiView.Select((x, i) => new { index = i, val = x }).Where(x => x.val.MeisaiKihon.MEISAI_NO == (vmView.HikakuMotoDetail.MEISAI_NO)).Select(x => x.index).DefaultIfEmpty(-1).First();


                            UdtIOMeisaiInf selectedData = new UdtIOMeisaiInf();
                            selectedData.MEISAI_NO = vmView.HikakuMotoDetail.MEISAI_NO;
                            selectedData.SAIYOGYOSHA_KBN = vmView.HikakuMotoDetail.MOTO_TEI_KBN;
                            selectedData.BUKEN_NO = vmView.HikakuMotoDetail.BUKEN_NO;
                            selectedDataList.Add(selectedData);

                            //====単価を0にする処理を追加============================
                            if (this.ShitaMitControl.HikakuMototeiKbn == 1)
                            {
                                long? meisaiNo = (vmView.HikakuMotoDetail.MEISAI_NO);

                                // This branch has no KARI_MEISAI_NO fallback, so a null detail
                                // number throws here, and the comparison detail's own MEISAI_TN is
                                // not changed.
                                long genkaMesaiNo = meisaiNo.Value;
                                var mDetail = DataControl.GetMeisaiDetail(genkaMesaiNo, (int)ClientConstant.KBN.GENNOKEI_KBN_GENKA);
                                mDetail.MEISAI_TN = 0;
                            }
                            //============================================================
                            if (index >= 0)
                            {
                                //TNKA_KAKE_RTはgenna扱い！かつ変更時には保存対象となる
                                MeisaiView[index].MeisaiDetail[1].TNKA_KAKE_RT = 1;
                                //丸め処理区分
                                MeisaiView[index].MeisaiKihon.HASU_CHOSEI_CD = BukenSetei.DEFAULT_HASU_CHOSEI_CD;
                                // As in the detail branch, only GYOSHA rows are recolored, and a
                                // null kind counts as 0.
                                if ((MeisaiView[index].MeisaiKihon.SHITAMI_MEISAI_KBN ?? 0) == (int)CategoryConstant.SHITAMI_MEISAI_KBN.GYOSHA)
                                {
                                    MeisaiView[index].MeisaiKihon.MEISAI_COMMENT_COLOR = K_ESCOMPASS_CLIENT.Properties.Settings.Default.MODE2_GYOSHA_ADD_COLOR;
                                }
                                // The second comment is cleared the same way in both views.
                                MeisaiView[index].MeisaiKihon.MEISAI_COMMENT_2 = "";
                            }

                            //選択データ配列がある場合
                            if (selectedDataList.Count > 0)
                            {
                                await this.ClearGyoshaTanka(selectedDataList);
                            }
                        }
                        // The update flag is set before the row settings are recomputed for each
                        // processed row.
                        this.ShitaMitControl.IsUpdateFlg = true;
                        this.ShitaMitControl.SetKamokubetsuShitamitsumoriMainRowSetting(vmView);

                    }
                }
            }
            //Undo配置部
            this.Win.ActivePanel.PushUndo(true);

            // It returns true once any selection was confirmed; the undo point is pushed on the
            // window's active panel rather than directly on this instance.
            return true;
        }
    }
}
