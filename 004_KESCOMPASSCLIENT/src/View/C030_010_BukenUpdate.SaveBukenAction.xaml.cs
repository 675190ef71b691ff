/*
 * Runs the save flow for the project or buken edit window and returns whether the data was
 * written. It first refuses to save when the parent record is flagged deleted. It then runs input
 * checks, option-specific code and duplicate checks, and the confirmation dialogs, and any of
 * these can stop it with false. After that it writes, refreshes the application-wide bukenInfo
 * when it points at the edited buken, and reloads the screen sections. It reads and sets window
 * state shared with the rest of the partial class, such as pjBkKbn, newFlg, projectInf, bukenInf,
 * bukenInfDeepCopy, checkResult and errorCd.
 */
using System;
using System.Linq;
using System.Security.Policy;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Xml.Schema;
using GrapeCity.Windows.SpreadGrid.Editors;
using IG_CLIENT_CUSTOM;
using SYMETEC_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.Utility;
using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.DataObject;

namespace K_ESCOMPASS_CLIENT.View {
    /// <summary>
    /// C030_010_BukenUpdate.xaml の相互作用ロジック
    /// </summary>
    public partial class C030_010_BukenUpdate : KXamRibbonWindow {
        /// <summary>
        /// プロジェクト・物件ボタンを押した時の処理
        /// </summary>
        private async Task<bool> SaveBukenAction(object sender) {
            // Stays empty if pjBkKbn matches neither case below, so the stop dialog would then
            // show no text.
            string message = "";

            // A null parent skips the deleted-parent block. Only a parent whose DELETE_FLG is true
            // blocks the save.
            var parentBuken = await getProjectInfAsync(this.parentNo);
            if (!(parentBuken is null) && parentBuken.DELETE_FLG == true) {
                switch (pjBkKbn) {
                    // A project's parent is a folder and a buken's parent is a project, so the
                    // message names the parent type.
                    case PJ_BK_KBN.PROJECT:message = string.Format(Message.IC030_007, Display.TXT_FOLDER); break;
                    case PJ_BK_KBN.BUKEN:message = string.Format(Message.IC030_007, string.Format(Display.TXT_PROJECT, CaptionChangeUtility.PJ_BUKEN_txt_Project)); break;
                }
                MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Stop);
                return false;
            }

            // 入力チェック
            if (!IsChkInput()) {
                return false;
            }

            switch (pjBkKbn) {
                case PJ_BK_KBN.PROJECT:
                    // For projects, only the BRINETRO option runs code checks. Every other option
                    // goes straight to the break.
                    if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.BRINETRO) {
                        if (pjCopyFlg) {
                            newFlg = NEW_FLG.INSERT;                //コピーの場合はインサート状態にして、プロジェクト番号を削除
                            this.projectInf.PROJECT_NO = null;          //プロジェクト番号を削除(別Renban(Index値)の割当するため)
                        }
                        // On failure, checkPjBuken fills errorCd through the ref argument, and
                        // that text is shown as the warning.
                        if (!DALRIVO_common.checkPjBuken((int)PJ_BK_KBN.PROJECT, this.projectInf.PROJECTCODE_TXT, this.projectInf.PROJECT_NM, ref this.errorCd)) {
                            MessageBox.Show(errorCd, Display.DLG_SAVE_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                            return false;
                        }

                        var checkProject = await checkHavingProjectInf(this.projectInf);
                        if (checkProject == false) {
                            return false;
                        }
                        // checkResult is read right after the awaited check. A null DATACHECK_KBN,
                        // or any value other than 2 or 3, lets the save continue. Value 2 reports
                        // a code that is not numeric or alphabetic, and value 3 shows WC030_002
                        // with the project caption.
                        if(checkResult.DATACHECK_KBN is object) {
                            switch(checkResult.DATACHECK_KBN) {
                                case 2:
                                    MessageBox.Show("プロジェクトコードは、数字または英字を入力してください。", Display.DLG_SAVE_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                                    return false;
                                case 3:
                                    MessageBox.Show(string.Format(Message.WC030_002, CaptionChangeUtility.PJ_BUKEN_txt_Project), Display.DLG_SAVE_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                                    return false;
                            }
                        }
                    }
                    break;
                case PJ_BK_KBN.BUKEN:
                    if(((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.BRINETRO) {
                        // The buken code is the number box followed by the branch box, so "123"
                        // and "01" give "12301". It is built before the checks so they see the
                        // current text.
                        bukenInf.MITSUMORICODE_TXT =((TextBox)this.BukenNumber).Text+ ((TextBox)this.BukenEdaNumber).Text;
                        if (!DALRIVO_common.checkPjBuken((int)PJ_BK_KBN.BUKEN, this.bukenInf.MITSUMORICODE_TXT, this.bukenInf.BUKEN_NM_1, ref this.errorCd)) {
                            MessageBox.Show(errorCd, Display.DLG_SAVE_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                            return false;
                        }

                        var checkBuken = await checkHavingBukenInf_Brinetro(this.bukenInf);
                        if(checkBuken == false) {
                            return false;
                        }
                        // Same rule as for projects: 2 rejects a code that is not alphanumeric, 3
                        // shows WC030_002 with the buken caption, and anything else passes.
                        if (checkResult.DATACHECK_KBN is object) {
                            switch (checkResult.DATACHECK_KBN) {
                                case 2:
                                    MessageBox.Show("物件コードは、数字または英字を入力してください。", Display.DLG_SAVE_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                                    return false;
                                case 3:
                                    MessageBox.Show(string.Format(Message.WC030_002, CaptionChangeUtility.PJ_BUKEN_txt_Buken), Display.DLG_SAVE_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                                    return false;
                            }
                        }
                    } else {
                        // When the code already exists a warning is shown and the save stops.
                        var checkExit = await checkHavingBukenInf(this.bukenInf);
                        if (checkExit == false) {
                            MessageBox.Show(string.Format(Message.WC030_002, CaptionChangeUtility.PJ_BUKEN_txt_Buken), Display.DLG_SAVE_DUPLICATE_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                            return false;
                        }
                    }
                    break;
            }


            // 支店変更確認
            if (newFlg == NEW_FLG.UPDATE && pjBkKbn == PJ_BK_KBN.BUKEN) {
                // Only updates of a buken are compared with the deep copy. A changed SHITEN_CD or
                // MITSUMORIKI_KBN asks Yes/No, and No cancels the save.
                if (bukenInf.SHITEN_CD != bukenInfDeepCopy.SHITEN_CD || bukenInf.MITSUMORIKI_KBN != bukenInfDeepCopy.MITSUMORIKI_KBN) {
                    MessageBoxResult msgResult = MessageBox.Show(Message.QC030_001, Display.DLG_SHITEN_MITSUMORIKI_CHECK, MessageBoxButton.YesNo, MessageBoxImage.Question);
                    if (msgResult == MessageBoxResult.No) {
                        return false;
                    }

                }
            }

            // Read once here and reused for the duplicate-name check and for the post-insert
            // completion message.
            int systemType = ((App)Application.Current).SystemType;

            // 物件重複チェック
            if(((App)Application.Current).OptionCode != ClientConstant.OPT_CODE.SCAN && pjBkKbn == PJ_BK_KBN.BUKEN && systemType == 1) {
                var duplicateBukenNmList = await CheckDuplicateBukenNmAsync();
                if(duplicateBukenNmList is object && duplicateBukenNmList.Any()) {
                    bool existsBuken = false;
                    // Starts with two line breaks so the list of names sits below the message text
                    // after a blank line.
                    string groupedNm = Environment.NewLine + Environment.NewLine;
                    var visibleDuplicateBukenList = await getVisibleBukenList(duplicateBukenNmList);
                    // Grouping on BUKEN_NM_1 + BUKEN_NM_2 lists each full name once. Two bukens
                    // named "A"+"B" show a single "AB" line. If the visible list is empty,
                    // existsBuken stays false and no question is asked.
                    foreach(var grouped in visibleDuplicateBukenList.GroupBy(x => new { Name = ( x.BUKEN_NM_1 + x.BUKEN_NM_2) })) {
                        groupedNm = groupedNm + grouped.Key.Name +Environment.NewLine;
                        existsBuken = true;
                    }
                    if(existsBuken){
                        // An insert uses IC030_009 and an update uses IC030_010. OK carries on and
                        // Cancel stops the save.
                        var msg = (newFlg == NEW_FLG.INSERT ? string.Format(Message.IC030_009,CaptionChangeUtility.PJ_BUKEN_txt_Buken) : string.Format(Message.IC030_010,CaptionChangeUtility.PJ_BUKEN_txt_Buken)) + groupedNm;
                        var msgResult = MessageBox.Show(msg, Display.DLG_QUESTION, MessageBoxButton.OKCancel, MessageBoxImage.Warning);
                        if(msgResult == MessageBoxResult.Cancel) {
                            return false;
                        }
                    }
                }
            }

            // 発注先の取得
            if ((((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.SCAN) && (pjBkKbn == PJ_BK_KBN.BUKEN)) {
                UdtHachusaki hachusakiInf = new UdtHachusaki();

                if (((TextBox)HachusakiCD).Text != "") {
                    UdtHachusaki tempHachusakiInf = await ReadMstHachusaki(((TextBox)HachusakiCD).Text);
                    if (tempHachusakiInf == null) {
                        return false;
                    }
                    hachusakiInf = tempHachusakiInf;
                }
            }

            // 入力内容に誤りがないか確認
            string str = null;
            // INSERT asks with QC000_001; update or any other flag asks with QC000_002.
            switch (newFlg) {
                case NEW_FLG.INSERT:
                    str = Message.QC000_001;
                    break;

                default:
                    str = Message.QC000_002;
                    break;
            }

            // OK proceeds to the write and Cancel returns false.
            var result = MessageBox.Show(str, Display.DLG_SAVE_CHECK, MessageBoxButton.OKCancel, MessageBoxImage.Question);
            switch (result) {
                case MessageBoxResult.OK: break;

                case MessageBoxResult.Cancel: return false;

                default: return true;
            }

            try {
                // カーソル変更
                Mouse.OverrideCursor = Cursors.Wait;
                // The window is disabled and shows a wait cursor during the write. The finally
                // block restores both on every exit, including the early return after a failed
                // write and any exception.
                this.IsEnabled = false;

                // 更新
                if (await WriteBukenProjectInf()== false) {
                    // 更新失敗
                    System.Windows.MessageBox.Show(Message.EZ999_006, Display.DLG_SAVE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);

                    // Setting DialogResult closes a window opened with ShowDialog. It is left
                    // unset when the sender is btnSokatsuhyoEdit, so the window stays open there.
                    // The cast requires sender to be a KButton.
                    if (!this.btnSokatsuhyoEdit.Equals(((KButton)sender))) {
                        this.DialogResult = false;
                    }
                    return false;
                }

                // The completion message appears only for new records when systemType is 1.
                if(systemType == 1 && newFlg == NEW_FLG.INSERT) {
                    System.Windows.MessageBox.Show(Message.IZ999_003, Display.DLG_SAVE_RESULT, MessageBoxButton.OK, MessageBoxImage.Information);
                }

                // EnvInfo情報更新
                if (pjBkKbn == PJ_BK_KBN.BUKEN && ((App)Application.Current).bukenInfo.BUKEN_NO == this.bukenInf.BUKEN_NO) {
                    ((App)Application.Current).bukenInfo.BUKEN_NO = this.bukenInf.BUKEN_NO;
                    ((App)Application.Current).bukenInfo.PROJECT_NO = this.bukenInf.PROJECT_NO;
                    ((App)Application.Current).bukenInfo.BUKEN_NM_1 = this.bukenInf.BUKEN_NM_1;
                    ((App)Application.Current).bukenInfo.BUKEN_NM_2 = this.bukenInf.BUKEN_NM_2;
                    ((App)Application.Current).bukenInfo.SEDAI_KANRI_NO = this.bukenInf.SEDAI_KANRI_NO;
                    ((App)Application.Current).bukenInfo.MITSUMORICODE_TXT = this.bukenInf.MITSUMORICODE_TXT;
                    ((App)Application.Current).bukenInfo.KANZAN_KBN = this.bukenInf.KANZAN_KBN;
                    ((App)Application.Current).bukenInfo.SEKO_MENSEKI = this.bukenInf.SEKO_MENSEKI;
                    ((App)Application.Current).bukenInfo.NOBEYUKA_MENSEKI = this.bukenInf.NOBEYUKA_MENSEKI;
                    // These three fields are copied only under the SCAN option.
                    if(((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.SCAN) {
                        ((App)Application.Current).bukenInfo.KYODO_KIGYOTAI_NM =this.bukenInf.KYODO_KIGYOTAI_NM;
                        ((App)Application.Current).bukenInfo.HACHUSAKI_NM = this.bukenInf.HACHUSAKI_NM;
                        ((App)Application.Current).bukenInfo.SOKATSU_ARARI_NYURYOKUZUMI_FLG = this.bukenInf.SOKATSU_ARARI_NYURYOKUZUMI_FLG;
                    }
                }

                // After a successful write, DialogResult becomes true unless the save came from
                // btnSokatsuhyoEdit.
                if (!this.btnSokatsuhyoEdit.Equals(((KButton)sender))) {
                    this.DialogResult = true;
                }

                // 画面情報更新
                await this.gaiyoBukken();

                await this.gentani();
            } finally {
                // カーソルを元に戻す
                this.IsEnabled = true;
                Mouse.OverrideCursor = null;
            }
            // Reached only after WriteBukenProjectInf succeeded and the screen refresh completed.
            return true;
        }
    }
}
