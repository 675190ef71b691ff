/*
 * Checks the project property rows shown in an import window and runs the import through a web
 * service. importAsync sends the target rows to the "WsProjectBukenImport" service, downloads the
 * file the service names, and hands the stream to importProjectBukenAsync. importProjectBukenAsync
 * checks names across the bound grid rows, clears earlier red marks, checks undecided values and
 * then shows the CSV. checkDisplayItems stores failing rows in warningLinesProjectBuken, and
 * changeErrorLineColor and clearErrorLineColor both read that field to find grid rows by
 * PROJECT_NO and BUKEN_NO. The running App's SystemType decides whether the TEI_KAKERITSU
 * generation columns are checked as well.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Threading.Tasks;

using GrapeCity.Windows.SpreadGrid;
using Newtonsoft.Json;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class C062_010_ProjectBukenImport : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        #region メソッド
        /// <summary>
        /// ①物件名の重複チェック（物件コード入りの物件名も含む）
        /// </summary>
        /// <param name="projectBuken"></param>
        /// <returns>true:OK、false;NG</returns>
        private async Task<bool> checkBukenNmDuplicateAsync(IEnumerable<UdtIOProjectBukenInf> projectBuken)
        {
            //物件名リスト
            var bukenNameList = new List<string>();

            // ※Accessはコードに"－"を31文字目に入れた物件名を保存する仕掛けを入れている。なので、コードを除いた物件名に直してからから比較する。
            foreach (var item in projectBuken)
            {
                // The Length > 30 test keeps ElementAt(30) in range. For a 40-character name with
                // '－' at index 30, Substring(31, 9) keeps only the last 9 characters for the
                // comparison.
                if (item.BUKEN_NM.Length > 30 && item.BUKEN_NM.ElementAt(30).Equals('－'))
                {
                    bukenNameList.Add(item.BUKEN_NM.Substring(31, item.BUKEN_NM.Length - 31));
                    continue;
                }

                bukenNameList.Add(item.BUKEN_NM);
            }

            // 重複を取り除いてから比較
            if (bukenNameList.Distinct().Count() == bukenNameList.Count)
            {
                // No stripped name repeats, so the check passes; an empty input also reaches this
                // return.
                return true;
            }

            var bukenNmDuplicateMessage = string.Empty;

            // This grouping uses the full stored BUKEN_NM, not the stripped names collected above,
            // so only names that are equal as stored are listed in the message.
            var duplicates = projectBuken.GroupBy(item => item.BUKEN_NM)
                                         .Where(group => group.Count() > 1)
                                         .Select(group => group.Key)
                                         .ToList();

            foreach (var duplicate in duplicates)
            {
                // Each listed name shows all its BUKEN_CD values joined with "、", with null codes
                // as empty text; name A with codes 001 and null gives 「A」(物件コード：001、) followed by
                // a newline.
                var searchResult = from prm in projectBuken
                                   where prm.BUKEN_NM == duplicate
                                   select prm.BUKEN_CD ?? string.Empty;
                // 重複リストに追加
                bukenNmDuplicateMessage = string.Concat(bukenNmDuplicateMessage, "「", duplicate, "」(物件コード：" + string.Join("、", searchResult) + ")", "\n");
            }

            var logInfo = base.CurrentLoginInfo.Value;
            // The status comment is fetched for the login's company and use scene, and it fills
            // the first placeholder of the resource message; the duplicate list fills the second.
            var statusComment = await ClientCommon.AttachStatusComment(logInfo.CompanyPrimalyKey, logInfo.UseScene, 0);
            string messageStr = ClientCommon.GetReplaceMessage(Properties.Resources.G_WCOM_ERR_D06035, new string[2] { statusComment, bukenNmDuplicateMessage }); // 物件名が重複しています。ファイルの物件名を修正してください。※更新対象は未使用です（更新対象は原価管理分のみ）\n\n{0}

            // メッセージダイアログ
            GcMessageDialog.Show(this, messageStr, string.Empty, GcMessageDialog.ButtonPattern.OK, GcMessageDialog.MessageBoxIcon.Warning, result =>
            {
                //OKイベント処理

            }, null);

            // The dialog's OK callback does nothing, and false makes importProjectBukenAsync stop
            // before the CSV is shown.
            return false;
        }

        /// <summary>
        /// 画面で選択した物件情報を取得
        /// </summary>
        /// <returns>物件情報</returns>
        private async Task<IEnumerable<UdtIOProjectBukenInf>> getProjectBukenList()
        {
            // Only the rows of bukenList that getVisibleBukenList returns take part in the filter
            // below.
            var bukenFilterdList = await getVisibleBukenList(this.bukenList);
            // Rows of projectBukenInfMishusei are kept when their PROJECT_NO appears among the
            // visible rows; the result is a lazy query that is evaluated each time it is
            // enumerated.
            var selectedProjectBuken = ((IEnumerable<VmProjectBukenSpread>)projectBukenInfMishusei).Select(item => (UdtIOProjectBukenInf)item.ProjectBuken).Where(pb => (from vmpbs in bukenFilterdList
                                                                                                                                                                         select vmpbs.PROJECT_NO).Contains(pb.PROJECT_NO));
            return selectedProjectBuken;
        }

        /// <summary>
        /// 物件情報を更新
        /// </summary>
        private async void importAsync(IEnumerable<UdtIOProjectBukenInf> targetToImport)
        {
            // The method is async void, so callers cannot await it; any exception thrown inside is
            // caught below and written to the client log instead of reaching the caller.
            try
            {
                #region 物件情報設定
                var inputValue = new WsProjectBukenImport()
                {
                    ProjectBuken = targetToImport,
                };
                #endregion
                #region サーバ接続メソッド呼出
                // サーバ接続メソッド呼出
                using (var w = new WebServiceAccessClass())
                {
                    var updateResult = w.Service<WsProjectBukenImport>("WsProjectBukenImport", inputValue);
                    // A nonzero status ends the method here, without the error message display and
                    // without closing the window.
                    if (updateResult.ResultsStatus != 0)
                    {
                        return;
                    }

                    using (var client = new System.Net.Http.HttpClient())
                    {
                        // The download address is the "ProjectBukenImport" entry of the service
                        // result. ResponseHeadersRead lets the body be read as a stream rather
                        // than buffered first.
                        var response = await client.GetAsync(updateResult.FileInfo["ProjectBukenImport"], System.Net.Http.HttpCompletionOption.ResponseHeadersRead);
                        if (response == null)
                        {
                            ClientCommon.OutputResultLog(this.GetThisControlInfo(), updateResult.Results);
                            return;
                        }

                        // データ読み込み
                        using (var stream = await response.Content.ReadAsStreamAsync())
                        {
                            // 物件情報取込
                            await importProjectBukenAsync(stream);
                        }
                    }
                }
                #endregion
                // This runs whatever importProjectBukenAsync returned, and the window is then
                // closed.
                await ClientCommon.DisplayErrorMessage(this);

                Close();
            }
            catch (Exception ex)
            {
                // The error goes to a file under the client log path and is not shown to the user.
                var fileLogger = new SymeTecSystemFileWriter(ClientConfig.CompassClientLogPath, "C062_010_ProjectBukenImport.xaml.cs");

                // ログ情報出力要求
                fileLogger.ErrorLog(new Exception("[K_ESCOMPASS_CLIENT]物件情報CSV取込、物件情報更新でエラー：" + ex.ToString()));
            }
        }
        #endregion

        #region チェック
        /// <summary>
        /// 各種活性チェック
        /// </summary>
        /// <param name="selectedProjectBuken"></param>
        /// <returns></returns>
        private bool check(IEnumerable<UdtIOProjectBukenInf> selectedProjectBuken)
        {
            // 1.物件情報表示項目のチェック
            if (!checkDisplayItems(selectedProjectBuken))
            {
                // The checks stop at the first failure, so checkBukenCdChohuku only runs, and only
                // sets bukenCdChohukuCheckTarget, when every display item passes.
                return false;
            }

            // 2. 物件コードの重複チェック
            if (!checkBukenCdChohuku(selectedProjectBuken))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        ///1.物件情報表示項目のチェック
        ///選択した物件一覧のうちの世代、条件付世代管理が空欄の物件チェック
        /// </summary>
        /// <returns></returns>
        private bool checkDisplayItems(IEnumerable<UdtIOProjectBukenInf> selectedProjectBuken)
        {
            var selectedLines = new List<UdtIOProjectBukenInf>();

            foreach (var line in selectedProjectBuken)
            {
                // 世代または、条件付世代管理が未入力であれば警告色を設定
                if (line.BUKEN_NO != null)
                {
                    // Rows with a null BUKEN_NO are never flagged. A null SEDAI_KANRI_NO flags a
                    // row in any system type, while a null TEI_KAKERITSU_SEDAI_NO flags it only
                    // when SystemType is 1.
                    if (line.SEDAI_KANRI_NO == null)
                    {
                        selectedLines.Add(line);
                    }
                    else if (line.TEI_KAKERITSU_SEDAI_NO == null)
                    {
                        // A.サーバーのシステムタイプ="設計図書"であれば、条件付世代管理も未入力であれば警告色を設定
                        if (((App)Application.Current).SystemType == 1)
                        {
                            // 警告行に設定
                            selectedLines.Add(line);
                        }
                    }
                }
            }

            if (selectedLines.Count() == 0)
            {
                return true;
            }

            // The field is kept so that changeErrorLineColor marks these rows now and
            // clearErrorLineColor can find them again later.
            warningLinesProjectBuken = selectedLines;

            changeErrorLineColor();

            return false;
        }

        /// <summary>
        /// 2.物件コードの重複チェック
        /// 物件コードの重複チェック対象物件を抽出
        /// </summary>
        /// <returns></returns>
        private bool checkBukenCdChohuku(IEnumerable<UdtIOProjectBukenInf> selectedProjectBuken)
        {
            // 物件番号が未設定の物件と同じプロジェクト番号の物件は対象から省く
            bukenCdChohukuCheckTarget = selectedProjectBuken.Where(pb1 => pb1.BUKEN_NO != null && !(from pb2 in selectedProjectBuken where pb2.BUKEN_NO == null select pb2.PROJECT_NO).Contains(pb1.PROJECT_NO));

            // The filter keeps rows that have a BUKEN_NO and whose PROJECT_NO has no row with a
            // null BUKEN_NO. From (P1,B1), (P1,null) and (P2,B2), only (P2,B2) is kept. The method
            // returns true in every case.
            return true;
        }

        /// <summary>
        /// 警告対象の世代、条件付世代管理の背景を警告色に変える
        /// </summary>
        private void changeErrorLineColor()
        {
            foreach (var line in warningLinesProjectBuken)
            {
                // rowIdx is the position in boundProjectBukenInf and is used directly as the row
                // index of the projectBukenImport grid.
                var rowIdx = 0;

                foreach (var vmProjectBuken in boundProjectBukenInf)
                {
                    var projectBuken = (UdtIOProjectBukenInf)vmProjectBuken.ProjectBuken;
                    if ((projectBuken.PROJECT_NO == line.PROJECT_NO) &&
                        (projectBuken.BUKEN_NO == line.BUKEN_NO))
                    {
                        if (line.SEDAI_KANRI_NO == null)
                        {
                            // Each column is coloured by its own null test, so a row can have one
                            // red cell or two.
                            projectBukenImport.Cells[rowIdx, masterSedai.Index].Background = Brushes.Red;
                        }
                        if (((App)Application.Current).SystemType == 1)
                        {
                            if (line.TEI_KAKERITSU_SEDAI_NO == null)
                            {
                                projectBukenImport.Cells[rowIdx, masterTeiKake.Index].Background = Brushes.Red;
                            }
                        }

                        // Only the first bound row with the same PROJECT_NO and BUKEN_NO is
                        // coloured for each warning line.
                        break;
                    }

                    rowIdx++;
                }
            }
        }

        /// <summary>
        /// 世代、条件付世代管理の背景を警告色から白に戻す
        /// </summary>
        private void clearErrorLineColor()
        {
            if (warningLinesProjectBuken == null)
            {
                // The field stays null until checkDisplayItems has failed once, so there is
                // nothing to reset.
                return;
            }

            foreach (var line in warningLinesProjectBuken)
            {
                var rowIdx = 0;
                foreach (var vmProjectBuken in boundProjectBukenInf)
                {
                    var projectBuken = (UdtIOProjectBukenInf)vmProjectBuken.ProjectBuken;
                    if ((projectBuken.PROJECT_NO == line.PROJECT_NO) &&
                        (projectBuken.BUKEN_NO == line.BUKEN_NO))
                    {
                        // Both columns are reset to white whichever of them was red, using the
                        // same row matching as changeErrorLineColor.
                        projectBukenImport.Cells[rowIdx, masterSedai.Index].Background = Brushes.White;
                        if (((App)Application.Current).SystemType == 1)
                        {
                            projectBukenImport.Cells[rowIdx, masterTeiKake.Index].Background = Brushes.White;
                        }

                        break;
                    }

                    rowIdx++;
                }
            }
        }

        /// <summary>
        /// 取込ファイルで選択した物件の情報をスプレッド上の物件情報に反映する（DBの物件情報は更新しない：摘要欄などスプレッドの数値を確認してから「登録」ボタンを押下して、「SaveProjectBukenProcess」で更新する）
        /// </summary>
        /// <returns></returns>
        private async Task<bool> importProjectBukenAsync(System.IO.Stream stream)
        {
            // ①スプレッド上の物件情報.物件コードの重複チェック
            if (await checkBukenNmDuplicateAsync(boundProjectBukenInf.Select(item => (UdtIOProjectBukenInf)item.ProjectBuken)))
            {
                // The red marks from an earlier check are cleared only when no duplicate names are
                // found.
                clearErrorLineColor();

                // 確定してない請求書出力日、見積単価、見積原価があれば、更新を中止
                if (!await checkNotDecidShoKankibi())
                {
                    // Undecided values stop the import after the red marks have already been
                    // cleared.
                    return false;
                }
            }
            else
            {
                // A duplicate name stops the import; the dialog has already been shown and the red
                // marks are left unchanged.
                return false;
            }

            // With ConfigureAwait(false), the return after this await may not run on the UI
            // thread; nothing after it touches the window.
            if (!await showImportCsvAsync(stream).ConfigureAwait(false))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 項目が変更されているかを調べ、CSVが参照できる状態かを判定する
        /// </summary>
        /// <param name="selectedProjectBuken">スプレッドから選択して表示されている物件情報</param>
        /// <returns>false:読取,true:読取不可</returns>
        private bool checkKeyChanged(IEnumerable<UdtIOProjectBukenInf> selectedProjectBuken)
        {
            IEnumerable<UdtIOProjectBukenInf> shuseiMinoHosho, shuseiMinoSeizo;

            // Both start empty, so when SystemType is not 1, shuseiMinoSeizo stays empty.
            shuseiMinoHosho = shuseiMinoSeizo = new UdtIOProjectBukenInf[0];
            // Rows are joined to projectBukenInfMishusei on BUKEN_NO and count as changed when
            // SEDAI_KANRI_NO differs.
            if (((App)Application.Current).SystemType != 1)
            { // サーバーのシステムタイプ="原価管理"の場合
                // 物件_未請求許可情報と見比べて、修正を検出
                shuseiMinoHosho = from pb1 in selectedProjectBuken
                                  join vmpb2 in projectBukenInfMishusei on pb1.BUKEN_NO equals ((UdtIOProjectBukenInf)vmpb2.ProjectBuken).BUKEN_NO
                                  where pb1.BUKEN_NO != null &&
                                        pb1.SEDAI_KANRI_NO != ((UdtIOProjectBukenInf)vmpb2.ProjectBuken).SEDAI_KANRI_NO
                                  select pb1;
                // Returning false here means no row changed and the CSV can be read.
                if (shuseiMinoHosho.Count() == 0)
                {
                    return false;
                }
            }
            else
            { // サーバーのシステムタイプ="設計図書"の場合
                // 設計図書では条件付世代管理も編集、反映対象となってるため、どちらも更新されているかを確認
                shuseiMinoHosho = from pb1 in selectedProjectBuken
                                  join vmpb2 in projectBukenInfMishusei on pb1.BUKEN_NO equals ((UdtIOProjectBukenInf)vmpb2.ProjectBuken).BUKEN_NO
                                  where
                                        pb1.BUKEN_NO != null &&
                                        (from pb in sedaiKanriAtShitenMitsumoriki
                                         where pb.SEDAI_KANRI_NO == ((UdtIOProjectBukenInf)vmpb2.ProjectBuken).SEDAI_KANRI_NO
                                         select pb.SEDAI_KANRI_NM).FirstOrDefault() != ((UdtIOProjectBukenInf)vmpb2.ProjectBuken).SEDAI_KANRI_NM
                                  select pb1;

                // For SystemType 1, the query above looks up the name for the stored
                // SEDAI_KANRI_NO in sedaiKanriAtShitenMitsumoriki, and this one looks up the name
                // for TEI_KAKERITSU_SEDAI_NO in sedaiList. A row counts as changed when the
                // looked-up name differs from the stored name. A failed lookup gives null, which
                // counts as a change unless the stored name is also null.
                shuseiMinoSeizo = from pb1 in selectedProjectBuken
                                  join vmpb2 in projectBukenInfMishusei on pb1.BUKEN_NO equals ((UdtIOProjectBukenInf)vmpb2.ProjectBuken).BUKEN_NO
                                  where
                                        pb1.BUKEN_NO != null &&
                                        (from pb in sedaiList
                                         where pb.SEDAI_NO == ((UdtIOProjectBukenInf)vmpb2.ProjectBuken).TEI_KAKERITSU_SEDAI_NO
                                         select pb.SEDAI_NM).FirstOrDefault() != ((UdtIOProjectBukenInf)vmpb2.ProjectBuken).TEI_KAKERITSU_SEDAI_NM
                                  select pb1;

                // A change found by either query is enough to return true.
                if (shuseiMinoHosho.Count() == 0 && shuseiMinoSeizo.Count() == 0)
                {
                    return false;
                }
            }
            // Some row changed, which by the return documentation means the CSV cannot be read.
            return true;
        }
        #endregion
    }
}
