/*
 * Checks the rows selected in the project buken spread and, after the user confirms, starts
 * importing them. In export mode the selection goes straight back to the caller through
 * retSelectedBuken and DialogResult, with no checks. Otherwise the rows with a non-null parent
 * buken flag are checked one by one against the screen's mode. When the option code is norrovik,
 * extra asynchronous code checks run, and these checks can reassign the shared targetFolderProject
 * field and overwrite code fields on the imported items. The first failed check shows a message
 * and ends the method with false. Once all checks pass, a confirmation is shown, and OK opens the
 * progress window before the import runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

using IG_CLIENT_CUSTOM;

using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;

using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.View {
    /// <summary>
    /// プロジェクト部件インポート画面
    /// </summary>
    public partial class C062_010_ProjectBukenImport : KXamRibbonWindow {
        /// <summary>
        /// 取込処理
        /// </summary>
        /// <returns>取込を実行した場合true</returns>
        private async Task<bool> executeImportAsync() {
            // Rows picked in the spread are read through selection.Index and reduced to their
            // ProjectBuken payloads.
            var projectBuken = SpreadUtility.getSelectedRecords<VmProjectBukenSpread>(boundProjectBukenInf, projectBukenImport, selection.Index)
                                            .Select(vmpb => vmpb.ProjectBuken);

            // The selection is materialized once, so the Count, Where and loops below all work on
            // one snapshot instead of re-running the spread query.
            IEnumerable<UdtIOProjectBukenInf> importProjectBuken = projectBuken.ToArray();

            switch (impexpMode) {
                case IMP_EXP_SEL_MODE.EXPORT:
                    // Returns false because nothing was imported; the caller takes the chosen
                    // items from retSelectedBuken.
                    retSelectedBuken = importProjectBuken.ToList();
                    this.DialogResult = true;
                    return false;
                default:
                    break;
            }

            // インポート対象がない場合
            if (importProjectBuken.Count() == 0) {
                // An empty selection stops here, before any mode check or confirmation.
                MessageBox.Show(Message.WC062_003, Display.DLG_IMPORT, MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            var buken = new {
                projectNoList = importProjectBuken.Where(item => item.OYA_BUKEN_FLG.HasValue)
                                                     .Select(item => item.PROJECT_NO)
                                                     .ToArray()
            };

            // 選択方式「部件」の場合
            topLevelProjectBukenList = importProjectBuken.Where(item => item.OYA_BUKEN_FLG != null).ToArray();

            // ファイルからインポートした見積情報リスト
            var SelectedBukenMitumoriMap = new List<UdtIOProjectBukenInf>();

            // 最上位のプロジェクト部件ごとにチェック
            foreach (var importItem in topLevelProjectBukenList) {
                // Each mode accepts different parent flag values. Example: three selected items
                // with flags true, false and null give two passes, since topLevelProjectBukenList
                // drops the null one. In PROJECT mode the true item passes (outside norrovik) and
                // the false item then fails with EC062_004.
                switch (mode) {
                    case C010_010_ProjectBuken.PJ_BK_MODE.FOLDER:
                        // プロジェクトを押下されている場合は、親部件フラグが不正になる。
                        if (!importItem.OYA_BUKEN_FLG.HasValue) {
                            MessageBox.Show(string.Format(Message.EC062_003,CaptionChangeUtility.PJ_BUKEN_txt_Buken,CaptionChangeUtility.PJ_BUKEN_txt_Project), Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Warning);
                            return false;
                        }
                        break;
                    // A false flag is rejected; a true flag passes, and under norrovik its codes
                    // are checked and rewritten further down.
                    case C010_010_ProjectBuken.PJ_BK_MODE.PROJECT:
                        // プロジェクトを押下されている場合は、親部件フラグが不正になる。
                        // 親部件フラグがfalseの場合にエラー
                        if (importItem.OYA_BUKEN_FLG == false) {
                            MessageBox.Show(string.Format(Message.EC062_004,CaptionChangeUtility.PJ_BUKEN_txt_Project), Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Warning);
                            return false;
                        }
                        // 親部件フラグがnullの場合
                        if (!importItem.OYA_BUKEN_FLG.HasValue) {
                            if (this.targetProject?.PROJECT_NO == null) {
                                MessageBox.Show(string.Format(Message.WC062_004, CaptionChangeUtility.PJ_BUKEN_txt_Project,CaptionChangeUtility.PJ_BUKEN_txt_Buken), Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Warning);
                                return false;
                            }
                            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.norrovik) {
                                // 取込先プロジェクトフォルダに取込対象物件記号が存在しない場合エラー
                                var chkResult = await this.IsChkBukenCodeAsync_Brinetro(importItem);
                                // 物件記号重複チェック エラーがあった場合、OKボタン押下可
                                if (!chkResult) {
                                    return false;
                                }
                            }
                            // This is a reference comparison. While targetFolderProject still
                            // points at the same object as targetFolder, it is replaced by a new
                            // UdtProjectInf built from targetProject, so later code stops sharing
                            // that object.
                            if (targetFolderProject == targetFolder) {
                                targetFolderProject = new UdtProjectInf(targetProject);
                            }
                        }

                        // The estimate code becomes the project code before the checks, because
                        // checkComplete below compares against importItem.PROJECTCODE_TXT. If a
                        // check fails, the method returns with PROJECTCODE_TXT already overwritten
                        // and MITSUMORICODE_TXT still set; MITSUMORICODE_TXT is cleared only after
                        // every check passes.
                        if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.norrovik
                            && (importItem.OYA_BUKEN_FLG ?? false) == true) {
                            // ファイルから取込んだ部件記号 ＝ 見積記号
                            importItem.PROJECTCODE_TXT = importItem.MITSUMORICODE_TXT;
                            // 取込先プロジェクトフォルダにプロジェクト記号が存在してしまう場合としない場合エラー
                            if (!(await this.IsChkProjectCodeAsync_Brinetro(importItem))) {
                                return false;
                            }

                            // 取込先物件記号が正式名称プロジェクトの物件記号と重複した場合にエラー
                            importProjectBukenList =
                                importProjectBuken.Where(item => checkComplete(importItem.FOLDERPATH_TXT, targetFolderProject.正式PATH_TXT,
                                   item.FOLDERPATH_TXT, item.OYA_BUKEN_FLG, importItem.PROJECTCODE_TXT, item.PROJECTCODE_TXT)).ToArray();

                            // importProjectBukenList holds only the selected items for which
                            // checkComplete returned true against this top-level item and
                            // targetFolderProject's path. Each of these is code-checked, and the
                            // first failure aborts the whole import.
                            foreach (var importItem_betweenProject in importProjectBukenList) {
                                var chkResult = await this.IsChkBukenCodeAsync_Brinetro(importItem_betweenProject);
                                if (!chkResult) {
                                    return false;
                                }
                            }
                            // 見積記号を初期化
                            importItem.MITSUMORICODE_TXT = null;
                        }
                        break;
                    // Only an item whose flag is neither false nor true gets past the two checks
                    // below.
                    case C010_010_ProjectBuken.PJ_BK_MODE.BUKEN:
                        if (importItem.OYA_BUKEN_FLG == false) {
                            MessageBox.Show(string.Format(Message.EC062_004,CaptionChangeUtility.PJ_BUKEN_txt_Project), Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Warning);
                            return false;
                        }
                        // 親部件フラグがtrueの場合にエラー
                        if ((importItem.OYA_BUKEN_FLG ?? false) == true) {
                            MessageBox.Show(string.Format(Message.EC062_005,CaptionChangeUtility.PJ_BUKEN_txt_Project), Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Warning);
                            return false;
                        }

                        if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.norrovik) {
                            // 取込先プロジェクトフォルダに取込対象物件記号が存在しない場合エラー
                            var chkResult = await this.IsChkBukenCodeAsync_Brinetro(importItem);
                            // 物件記号重複チェック エラーがあった場合、OKボタン押下可
                            if (!chkResult) {
                                return false;
                            }
                        }
                        // This is a reference test against the first top-level item, so
                        // targetFolderProject is rebuilt from targetProject once per call, not
                        // once per item.
                        if (importItem == topLevelProjectBukenList.First()) {
                            //初期表示が「部件」の場合、取込先フォルダプロジェクトも/Projectディレクトリを指す
                            targetFolderProject = new UdtProjectInf(targetProject);
                        }

                        SelectedBukenMitumoriMap.Add(importItem);
                        break;
                    default:
                        break;
                }

            }// EndOf foreach(var importItem in topLevelProjectBukenList)

            // Under the belsavex option with SystemType 1, names are checked for duplicates across
            // the full selection, not only the top-level items.
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.belsavex) {
                // システムタイプ チェック
                int systemType = ((App)Application.Current).SystemType;
                if (systemType == 1) {
                    if (!await checkBukenNmDuplicateAsync(importProjectBuken)) {
                        return false;
                    }
                }
            }

            // 取込可能な場合のみメッセージ表示
            string importMessage = null;

            // 部件記号が変更されているか
            if (!checkKeyChanged(importProjectBuken)) {
                // 部件記号が一致する場合
                importMessage = Message.QC062_001;
            } else {
                // When the keys have changed, the confirmation text depends on SystemType: 1 picks
                // QC062_003, and any other value picks QC062_002.
                int systemType = ((App)Application.Current).SystemType;
                if (systemType == 1) {
                    importMessage = Message.QC062_003;
                } else {
                    importMessage = Message.QC062_002;
                }
            }

            // 問い合わせメッセージを表示する
            MessageBoxResult result = MessageBox.Show(importMessage, Display.DLG_IMPORT, MessageBoxButton.OKCancel, MessageBoxImage.Question);
            // Only OK starts the import; Cancel or closing the box falls through with nothing
            // done.
            switch (result) {
                case MessageBoxResult.OK:
                    //取込中ダイアログ
                    OpenInportProgressWindow();
                    //実行。ダイアログはこのスコープでOpenしてはいけない（同スレッドで実行されてしまう）ので、OpenDialogのスコープ
                    execImportProjectBukenList(importProjectBuken);
                    break;
                default:
                    break;
            }
            // True is returned whenever the confirmation was shown, whether the user chose OK or
            // Cancel.
            return true;
        }//EndOf 取込ボタン押下
    }
}
