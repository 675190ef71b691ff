// Out of the build: X030_011_DispColPattern members written for another framework (FilePackUtility, LoadColumnPattern,
// LoadUdtData, LoadResultLogic, PostData/ResultType/DataModelBase/Const.BH_URL, MaintenanceData). They repeat the program's
// own members, which the screen now uses: import_Click -> btnCalcPtnImport_Executed (.Commands, the import
// button's command in the .xaml); getNewColPattern -> insertColPatternAsync (.InsertColPatternAsync, called by RegistProc);
// updateData -> DispMasterSave (.SetOperatingSpread, called by getColPattern and DelProc).
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class X030_011_DispColPattern
    {
        /// <summary>
        /// 「import」ボタンイベント
        /// </summary>
        private async void import_Click(object sender, RoutedEventArgs e)
        {
            // The file dialog opens in IMPORT_COLUMN_PATTERN_DIR, so if that folder is missing the
            // import ends here with EC062_001, before any temporary folder exists.
            if (!Directory.Exists(IMPORT_COLUMN_PATTERN_DIR))
            {
                MessageBox.Show(Message.EC062_001, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            //　ファイル選択画面を開く
            var _OpenDialog = new Microsoft.Win32.OpenFileDialog()
            {
                Filter = FILTER_STRING,
                FilterIndex = 0,
                InitialDirectory = IMPORT_COLUMN_PATTERN_DIR,
                Title = Display.DLG_OPEN_IMPORT_FILE,
            };

            //　キャンセル選択時はImport処理を行わない
            var _Result = _OpenDialog.ShowDialog();
            // ShowDialog returns bool?, where null and false both mean no file was chosen, so only
            // true lets the import go on.
            if (_Result == null || _Result == false) return;


            //　ユーザ自作ディレクトリの作成は別ディレクトリ化(FilePackUtilityからコピーしてくる)
            DirectoryInfo _ImportDirecory = null;
            // Both directory references start as null so the finally block below can tell whether
            // the unpack folder was ever assigned; only _ImportDirecory is deleted there.
            DirectoryInfo _TempDirectory = null;
            try
            {
                //　クライアント配下にFilePackUtility、MachineNameのディレクトリを作成する
                _TempDirectory = FileUtility.CreateTempDirectory();
                // CreateTempDirectory can return null; that case reports EC062_001 and returns,
                // and the finally block does nothing because _ImportDirecory is still null.
                if (_TempDirectory == null)
                {
                    MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.EC062_001, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                //** Start ファイル名重複防止対応(ファイル名が同一で違う列パターンをインポートした場合) **
                var _FilePackName = String.Concat(Path.GetFileNameWithoutExtension(_OpenDialog.FileName), Constants.DATE_FORMAT_DATETIME.DeleTimeFunc());
                // The folder name is the chosen file's base name followed by the DeleTimeFunc
                // string of DATE_FORMAT_DATETIME, so importing two files with the same name at
                // different times unpacks them into separate folders under the temp directory.
                var _ImportDirectoryPath = System.IO.Path.Combine(_TempDirectory.FullName, _FilePackName);
                //** End ファイル名重複防止対応(ファイル名が同一で違う列パターンをインポートした場合) **
                _ImportDirecory = new DirectoryInfo(_ImportDirectoryPath);

                // A failed Create is caught by a bare catch and reported as EC062_001; the return
                // still runs the finally block, which tries the delete and swallows any error.
                try
                {
                    _ImportDirecory.Create();
                }
                catch
                {
                    MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.EC062_001, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                //　ファイルの移動
                FilePackUtility _FilePack = new FilePackUtility();
                FilePackUtility.PackageLoadResult _LoadResult = FilePackUtility.PackageLoadResult.Loaded;
                // UnPackFile runs on a thread-pool thread so the window stays responsive; the
                // lambda writes the captured _LoadResult, which is read only after the await, and
                // it starts as Loaded.
                await Task.Run(() => _LoadResult = _FilePack.UnPackFile(_OpenDialog.FileName, _ImportDirectoryPath));
                if (_LoadResult != FilePackUtility.PackageLoadResult.Loaded)
                {
                    // Unpack results map to messages: Empty gives EC062_003, ErrorPackage gives
                    // EC062_002, and any other non-Loaded value gives EC062_001; the default label
                    // being first has no effect on matching.
                    switch (_LoadResult)
                    {
                        default:
                            MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.EC062_001, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                            break;
                        case FilePackUtility.PackageLoadResult.Empty:
                            MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.EC062_003, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                            break;
                        case FilePackUtility.PackageLoadResult.ErrorPackage:
                            MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.EC062_002, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                            break;
                    }
                    // Returning from inside the try still runs the finally block, so the partly
                    // unpacked folder is removed.
                    return;
                }
                //　ロード処理
                await Task.Run(() => _LoadResult = LoadColumnPattern(_ImportDirecory, _OpenDialog.SafeFileName)); // インポート処理
                // LoadColumnPattern reads the unpacked folder together with the chosen file's
                // name, and its result maps to EC048 messages: Empty 006, ErrorPackage 003,
                // ErrorCompany 004, ErrorVersion 005, anything else 002.
                if (_LoadResult != FilePackUtility.PackageLoadResult.Loaded)
                {
                    switch (_LoadResult)
                    {
                        default:
                            MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.EC048_002, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                            break;
                        case FilePackUtility.PackageLoadResult.Empty:
                            MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.EC048_006, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                            break;
                        case FilePackUtility.PackageLoadResult.ErrorPackage:
                            MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.EC048_003, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                            break;
                        case FilePackUtility.PackageLoadResult.ErrorCompany:
                            MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.EC048_004, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                            break;
                        case FilePackUtility.PackageLoadResult.ErrorVersion:
                            MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.EC048_005, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                            break;
                    }
                    return;
                }
            }
            finally
            {
                // The finally block runs on every exit from the try, including early returns and
                // exceptions; Delete(true) removes the folder recursively, and the empty catch
                // keeps a cleanup error from replacing the outcome already shown.
                if (_ImportDirecory != null)
                {
                    try
                    {
                        //　ユーザ自作ファイルの削除
                        _ImportDirecory.Delete(true);
                    }
                    catch { }
                }
            }

            // This block is reached only when both the unpack and the load returned Loaded; any
            // exception inside it shows EC048_002 instead of the success message.
            try
            {
                // LoadUdtData runs before LoadIOColPattern, so the screen data is loaded first and
                // the imported pattern's columns are then loaded for selectedColPtn.
                LoadUdtData();
                LoadResultLogic.LoadIOColPattern(selectedColPtn);
                //　選択された列パターン設定画面に登録
                if (UchiMeiKbn == UCHI_MEI_KBN.UCHIWAKE)
                {
                    // パターン名称を設定
                    uchiwakePatternName.Text = selectedColPtn.COLUMN_PATTERN_NM;
                    // プルダウン設定
                    uchiwakePattern.SelectionChanged -= pattern_SelectionChanged;
                    // Both handlers are detached before SelectedItem and SelectedIndex are set
                    // from code, so pattern_SelectionChanged does not run for these changes; they
                    // are attached again after the branch.
                    meisaiPattern.SelectionChanged -= pattern_SelectionChanged;
                    // The item is matched by COLUMN_PATTERN_NO; FirstOrDefault yields null when no
                    // item in uchiwakeColPtnLst carries the imported number.
                    uchiwakePattern.SelectedItem = uchiwakeColPtnLst.Where(item =>
                         item.COLUMN_PATTERN_NO == selectedColPtn.COLUMN_PATTERN_NO).FirstOrDefault();
                    // If the imported pattern sits at any index other than 0, the meisai dropdown
                    // is reset to index 0; for example, a match at index 3 clears meisai and skips
                    // the reload, while index 0 reloads the pattern instead.
                    if (uchiwakePattern.SelectedIndex != 0)
                    {
                        meisaiPattern.SelectedIndex = 0;
                    }
                    else
                    {
                        // This loads the selected pattern's columns again off the UI thread.
                        await Task.Run(() => LoadResultLogic.LoadIOColPattern(selectedColPtn));
                    }
                    uchiwakePattern.SelectionChanged += pattern_SelectionChanged;
                    meisaiPattern.SelectionChanged += pattern_SelectionChanged;
                }
                else
                {
                    // The meisai branch mirrors the uchiwake branch with the two dropdowns and
                    // lists swapped.
                    meisaiPatternName.Text = selectedColPtn.COLUMN_PATTERN_NM;
                    // プルダウン設定
                    uchiwakePattern.SelectionChanged -= pattern_SelectionChanged;
                    meisaiPattern.SelectionChanged -= pattern_SelectionChanged;
                    meisaiPattern.SelectedItem = meisaiColPtnLst.Where(item =>
                        item.COLUMN_PATTERN_NO == selectedColPtn.COLUMN_PATTERN_NO).FirstOrDefault();
                    // A match at any index other than 0 resets the uchiwake dropdown to index 0;
                    // index 0 reloads the pattern instead.
                    if (meisaiPattern.SelectedIndex != 0)
                    {
                        uchiwakePattern.SelectedIndex = 0;
                    }
                    else
                    {
                        await Task.Run(() => LoadResultLogic.LoadIOColPattern(selectedColPtn));
                    }
                    uchiwakePattern.SelectionChanged += pattern_SelectionChanged;
                    meisaiPattern.SelectionChanged += pattern_SelectionChanged;
                }
                //　アクティブ位置をリセットする
                ResetActiveColumn();
                //　表示項目編集用設定列にキーワード検索のテキストが設定されている場合、画面仕様通りに背景色と選択状態を設定
                Word_GotFocus(uchiwakeDispSetting, null);
                // Word_GotFocus is called directly with null event args for both setting grids, so
                // any keyword-search text already entered gets its background colour and selection
                // reapplied.
                Word_GotFocus(meisaiDispSetting, null);
                //　編集されたとして扱う
                SetUpdateFlg(true);
                //　計算パターンの件数分、ループして更新する
                Save();
                // The calculation patterns in calcPtnList are saved under the imported pattern
                // number on a background thread, after Save has finished.
                await Task.Run(() => LoadResultLogic.SaveCalcPatternUpdateTable(selectedColPtn.COLUMN_PATTERN_NO, calcPtnList));
                // The success message appears only after both saves have completed without
                // throwing.
                MessageBox.Show(Message.IC062_001, Display.DLG_IMPORT, MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
            catch
            {
                MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.EC048_002, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// 新規列パターン登録処理
        /// </summary>
        /// <param name="ptrName"></param>
        /// <returns></returns>
        async Task<bool> getNewColPattern(string ptrName)
        {
            // 列パターン名保持
            this.MaintenanceData.UDT_IO_COLUMN_PATTERN[0].COL_PATTERN_NM = ptrName;
            // Index 0 must already exist in UDT_IO_COLUMN_PATTERN or this throws; the name and the
            // KBN value "1" are written into that first row before it is sent.
            this.MaintenanceData.UDT_IO_COLUMN_PATTERN[0].COL_PATTERN_KBN = "1";

            // 入力情報をマッピング
            var prm = new UdtIOColumnPatternPrm()
            {
                UDT_IO_COLUMN_PATTERN = this.MaintenanceData.UDT_IO_COLUMN_PATTERN
            };

            // 新規登録を発行
            var rtnData =
                await PostData<ResultType.ResultProc>(
                    Const.BH_URL +
                    DataModelBase.ServiceActionEnums[DataModelBase.ServiceType.InsColPatternColData],
                            Const.LoginInfo.COMPANY_CD, prm.UDT_IO_COLUMN_PATTERN);

            // 新規登録失敗時の対応
            if (rtnData.Result != ResultType.ResponseResult.OK)
            {
                // Any result other than OK gives false, and no message is shown here.
                return false;
            }
            return true;
        }


        /// <summary>
        /// 更新
        /// </summary>
        /// <returns></returns>
        protected override async Task<CommonConstant.RESULT> updateData()
        {
            // [内訳]BL列情報 ソート追加
            var uchiColInf = uchiwakeSelectedDetail.OrderBy(A => A.DISP_NO)
                                                    .ToList();

            // [明細]BL列情報 ソート追加
            var meiColInf = meisaiSelectedDetail.OrderBy(A => A.DISP_NO)
                                                .ToList();


            // [内訳]計算項目情報
            var uchiCalcColInf = uchiwakeCulcColumnInfList.Where(A => A.COL_HIDDEN_FLG == false)
                                                          .OrderBy(A => A.DISP_NO)
                                                          .ToList();

            // [明細]計算項目情報
            var meiCalcColInf = meisaiCulcColumnInfList.Where(A => A.COL_HIDDEN_FLG == false)
                                                       .OrderBy(A => A.DISP_NO)
                                                       .ToList();


            // 列情報リストを作成
            ObservableCollection<UdtIOColumnPatternDetail> udtList = new ObservableCollection<UdtIOColumnPatternDetail>();
            // The list is filled in a fixed order: uchiwake columns, then visible uchiwake
            // calculation columns, then meisai columns, then visible meisai calculation columns.
            // Calculation columns with COL_HIDDEN_FLG set are left out, but every selected column
            // is kept.
            uchiColInf.Concat(uchiCalcColInf).ToList().ForEach(udtList.Add);
            meiColInf.Concat(meiCalcColInf).ToList().ForEach(udtList.Add);


            // 表示順を再採番
            var setInt = 0;
            // DISP_NO is rewritten as 0 to n-1 across the whole list, so meisai numbers continue
            // after uchiwake. For example, 3 uchiwake columns and 1 uchiwake calculation column
            // take 0 to 3, and 2 meisai columns take 4 and 5. The items are the same objects held
            // in the source lists, so those lists see the new numbers too.
            foreach (var item in udtList)
            {
                item.DISP_NO = setInt;
                setInt++;
            }

            // 登録する情報を保持
            this.MaintenanceData.UDT_IO_COLUMN_PATTERN_DETAIL = udtList;


            // 更新用データを取得取得
            UdtIOColumnPatternPrm prm = new UdtIOColumnPatternPrm()
            {
                UDT_IO_COLUMN_PATTERN_DETAIL = this.MaintenanceData.UDT_IO_COLUMN_PATTERN_DETAIL
            };

            // 更新を発行
            var responseData =
                await PostData<ResultType.ResultProc>(
                    Const.BH_URL +
                    DataModelBase.ServiceActionEnums[DataModelBase.ServiceType.UpdateColPatternColData],
                            Const.LoginInfo.COMPANY_CD, prm.UDT_IO_COLUMN_PATTERN_DETAIL);


            // [STEP.2] 更新処理失敗時の対応
            if (responseData.Result != ResultType.ResponseResult.OK)
            {
                // A non-OK response becomes RESULT.FAIL without a message, and MaintenanceData
                // keeps the renumbered detail list.
                return CommonConstant.RESULT.FAIL;
            }

            // OK is returned only when the server answered ResponseResult.OK.
            return CommonConstant.RESULT.OK;
        }
    }
}
