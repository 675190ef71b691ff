/*
 * Fetches a cost-subject detail tree from a web service into this comparison dialog, and exports a
 * contractor comparison workbook from an Excel template. GetKamokubetsuTree sends the property
 * number, checks the returned status, and rebuilds the tree. It disables the output item when the
 * tree is empty. OutputGyoshaHikakuEvent validates input, builds a file name and asks for a save
 * path, then copies the template into a temporary directory. It calls outputFiles to fill that
 * copy and copies the result to the chosen path. The fields tempDirectory and chukanFileInfo carry
 * the working copy between these steps, and the finally block removes the temporary directory.
 */
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows;
using Application = System.Windows.Application;
using DataGrid = System.Windows.Controls.DataGrid;

using KResourceMessage = K_ESCOMPASS_CLIENT.Resource.Message;

using System.IO;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System.Windows.Controls.Primitives;
using System.Windows.Controls;
using System.Windows.Markup;
using Microsoft.Win32;
using K_ESCOMPASS_CLIENT_LIB.Constant;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class H080_010_MitsumoriGyoshaHikakuhyo
    {
        #region ローカルメソッド

        #region 画面情報取得メソッド

        /// <summary>
        /// 科目別明細Treeを取得する
        /// </summary>
        private async Task<bool> GetKamokubetsuTree()
        {
            try
            {
                // The property number is cast to Int32 because it becomes the Int32? request body
                // for the service call.
                int buken_no = (Int32)this.ioProjectBukenInf.BUKEN_NO;
                var httpClient = EsHttpClient.Instance;
                HttpResponseMessage response = await httpClient.SendRequestAsync<Int32?>(null, "E010_Mitsumori.svc/GetKamokubetsuMeisaiTree", buken_no);
                string retMsg = BRATEFEN.Utility.ServiceUtility.GetStatus(response);
                // Enum.Parse throws if the status text is not a member name; the catch below then
                // handles it and the method returns false, just as for a non-SUCCESS status.
                if ((ServiceStatusConstant.E010_GET_KAMOKUBETSU_MEISAI_TREE)Enum.Parse(typeof(ServiceStatusConstant.E010_GET_KAMOKUBETSU_MEISAI_TREE), retMsg) != ServiceStatusConstant.E010_GET_KAMOKUBETSU_MEISAI_TREE.SUCCESS)
                {
                    return false;
                }

                WsKamokubetsuMeisaiTreeRet returnObj = BRATEFEN.Utility.ServiceUtility.GetResponseObject<WsKamokubetsuMeisaiTreeRet>(response);
                // The tree is rebuilt only after a successful status, so a failed call leaves the
                // previous tree unchanged.
                this.resetKamokubetsuTree(returnObj.KamokubetsuMeisaiTreeList);

                // With no tree nodes there is nothing to export, so the output item is disabled
                // rather than left to fail later.
                if (this.kamokubetsuTreeKouzou.Count() == 0)
                {
                    this.inOutputItem.IsEnabled = false;
                }

                this.uchiwakeTree.Focus();

               return true;
            }
            catch (Exception e)
            {
                // Errors are routed to the shared handler with this window, and false tells the
                // caller that loading did not complete.
                EsErrorUtility.HandleException(e, this);
                return false;
            }
        }

        #endregion

        #region 出力処理

        #region 印刷ボタン押下時の処理

        /// <summary>
        /// 業者比較表出力ボタンのメインメソッド
        /// </summary>
        private async void OutputGyoshaHikakuEvent()
        {
            // 出力ファイル名
            string outFileName = string.Empty;

            // コピー先テンプレートファイル名
            string filePathSento = shokiFileNameSento;

            // コピー元テンプレートファイル情報
            FileInfo shokiFileInfo = null;
            
            try
            {
                // 入力チェック
                if (!InputCheck())
                {
                    // Returning inside the try still runs the finally block below, which also
                    // happens on every later early return.
                    return;
                }

                // ファイル名に物件名_内訳名（科目名）を追加
                filePathSento = filePathSento + "_" + ioProjectBukenInf.BUKEN_NM_1 + ioProjectBukenInf.BUKEN_NM_2;

                // kamokubetsuFlg picks the name source: breakdown names when false, cost-subject
                // names when true.
                if (!kamokubetsuFlg)
                {
                    foreach (var data in shitaMitumoriFileSearchInf.uchiwakeTree)
                    {
                        string uchiwake = data.UCHIWAKE_NM;
                        uchiwake = uchiwake.Replace(" ", "");
                        // Both the ASCII space and the full-width ideographic space are removed.
                        // For example, BUKEN_NM_1 "A", BUKEN_NM_2 "B" and breakdowns "X Y" and "Z"
                        // give base_AB_XY_Z.
                        uchiwake = uchiwake.Replace("　", "");

                        filePathSento = filePathSento + "_" + uchiwake;
                    }
                }
                else
                {
                    foreach (var data in shitaMitumoriFileSearchInf.KamokubetsuTree)
                    {
                        string kamoku = data.KAMOKU_NM;
                        kamoku = kamoku.Replace(" ", "");
                        kamoku = kamoku.Replace("　", "");

                        filePathSento = filePathSento + "_" + kamoku;
                    }
                }

                // 文字変換処理（特殊記号対応）
                filePathSento = createFileName(filePathSento);

                // ファイル名が作成できない場合は処理を終了する
                if (filePathSento == null)
                {
                    return;
                }

                //アウトプットファイルの名前を決める
                SaveFileDialog dialog = new SaveFileDialog();
                dialog.Filter = "EXCEL files (*.xlsx)|*.xlsx";
                // InitialDirectory is empty on a new dialog, so the suggested name is just the
                // built file name.
                dialog.FileName = dialog.InitialDirectory + filePathSento;

                // ShowDialog returns a nullable bool, and both cancel and null leave without
                // output.
                if (dialog.ShowDialog() == true)
                {
                    outFileName = dialog.FileName;
                }
                else
                {
                    return;
                }

                //原本Excelのパスの取得
                string currentPath = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);

                string srcPass = null;
                // The RALVEREL template is used only for the RALVEREL option code in the breakdown
                // (内訳) mode. Cost-subject mode always uses the standard template.
                if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.RALVEREL && !kamokubetsuFlg)
                {
                    srcPass = Path.Combine
                     (
                         currentPath,
                         Properties.Settings.Default.TEMPLATE_PATH,
                         Properties.Settings.Default.TEMPLATE_MITSUMORI_GYOSHA_HIKAKUHYO_RALVEREL
                     );
                }
                else
                {
                    srcPass = Path.Combine
                     (
                         currentPath,
                         Properties.Settings.Default.TEMPLATE_PATH,
                         Properties.Settings.Default.TEMPLATE_MITSUMORI_GYOSHA_HIKAKUHYO
                     );
                }

                // The path is resolved to an absolute one so the existence check and the copy use
                // the same file.
                string fullPassSearchFilePath = Path.GetFullPath(srcPass);
                shokiFileInfo = new FileInfo(fullPassSearchFilePath);
                if (!shokiFileInfo.Exists)
                {
                    // A missing template stops the export before any temporary directory is
                    // created.
                    System.Windows.MessageBox.Show(KResourceMessage.EZ999_009, string.Empty, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                    return;
                }

                // 一時ディレクトリ作成
                tempDirectory = FileUtility.CreateTempDirectory();

                // 一時ディレクトリの作成に失敗した場合はメッセージを表示
                if (tempDirectory == null)
                {
                    System.Windows.MessageBox.Show(KResourceMessage.EZ999_007, string.Empty, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                    return;
                }

                // The working copy keeps the template's own file name inside the temporary
                // directory.
                string destFilePath = System.IO.Path.Combine(tempDirectory.FullName, shokiFileInfo.Name);

                // The template itself is never modified. chukanFileInfo holds the copy, and after
                // outputFiles succeeds that copy is the file written to outFileName.
                chukanFileInfo = shokiFileInfo.CopyTo(destFilePath, true);

                // Excel出力
                if (!await outputFiles())
                {
                    // If filling the workbook fails, nothing is copied to the chosen path and the
                    // dialog stays open.
                    return;
                }

                //アウトプットフォルダにファイルをコピーする
                System.IO.File.Copy(chukanFileInfo.FullName, outFileName, true);
                // The success message appears only after the copy to the chosen path has completed
                // without throwing.
                System.Windows.MessageBox.Show(KResourceMessage.IZ999_004, string.Empty, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);
                // Setting DialogResult to true closes the dialog and reports success to whoever
                // opened it.
                this.DialogResult = true;
            }
            catch (Exception)
            {
                // An async void method cannot be awaited by its caller, so any failure here is
                // reported with a generic message rather than propagated.
                System.Windows.MessageBox.Show(KResourceMessage.EZ999_007, string.Empty, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
            }
            finally
            {
                // The inner catch swallows any exception from deleting the directory, so cleanup
                // never replaces the outcome of the export.
                try
                {
                    // 一時ディレクトリを削除する
                    // (ディレクトリ初期化に失敗した場合はnullが渡され、何もされずにメソッドを抜ける)
                    this.tempDirectory.Delete(true);
                }
                catch (Exception)
                {
                    // 削除に失敗した場合は処理を続行する
                }
            }
        }

        #endregion

        #endregion
        #endregion
    }
}
