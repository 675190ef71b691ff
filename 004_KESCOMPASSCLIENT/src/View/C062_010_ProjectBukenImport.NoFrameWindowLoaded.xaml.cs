/*
 * Handles the Loaded event of a dialog that exports or imports project and buken rows through a
 * SpreadGrid. It loads the combo box masters first, then creates a temp working directory. In
 * export mode it builds the rows from in-memory data. In import mode it decrypts the chosen file
 * into a zip, unzips it, reads the data, retargets and corrects the rows, and only then binds
 * them. Every failure shows an error and sets DialogResult to false; the awaited per-row updates
 * in both branches run with the window disabled and a wait cursor.
 */
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Command;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.IO;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C062_010_ProjectBukenImport.xaml の相互作用ロジック
    /// </summary>
    public partial class C062_010_ProjectBukenImport : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>
        /// Each await returns control to the UI thread, so the window is already visible while the
        /// rows are filled in.
        /// </summary>
        private async void NoFrameWindow_Loaded(object sender, RoutedEventArgs e)
        {
            #region エクスポートファイルのコンボボックス設定のため、マスタ検索

            // The combo box masters are loaded before any temp files exist, so a failure here
            // leaves nothing on disk.
            if (!await InitCombobox())
            {
                MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_LOAD_ERROR
                                        , System.Windows.MessageBoxButton.OK
                                        , System.Windows.MessageBoxImage.Error);

                // Setting DialogResult on a window shown with ShowDialog closes it, and the return
                // skips the rest of the load.
                this.DialogResult = false;
                return;
            }

            #endregion エクスポートファイルのコンボボックス設定のため、マスタ検索

            #region ファイル作成

            //ファイルパスを取得
            var createdDirectory = FileUtility.CreateTempDirectory();
            //取得失敗時エラー表示して終了
            if (createdDirectory == null)
            {
                //予期せぬエラーが発生しました。
                MessageBox.Show(Resource.Message.EC062_002, Resource.Display.DLG_LOAD_ERROR
                                        , System.Windows.MessageBoxButton.OK
                                        , System.Windows.MessageBoxImage.Error);

                this.DialogResult = false;
                return;
            }
            // Kept in a field because the decrypt, unzip and read steps below build their paths
            // under this directory.
            tempDirectory = createdDirectory;

            #endregion ファイル作成

            try
            {
                // Export mode reads no file: rows come from bukenList and targetProject, carrying
                // only the selection flag and the downcast entity.
                if (impexpMode == IMP_EXP_SEL_MODE.EXPORT)
                {
                    //ファイル選択してないので、最低限の情報をもったVmProjectBukenSpreadにして、
                    //SPREADに表示する
                    var bukenSpreadList = bukenList.Select(x => new VmProjectBukenSpread
                    {
                        IsSelected = true
                            ,ProjectBuken = x.GetDownCast()
                    }).ToList();
                    // The project row is inserted at index 0 so it sits above the buken rows; for
                    // example, three bukens give four rows with the project at 0 and the bukens at
                    // 1 to 3.
                    var projectSpread = new VmProjectBukenSpread
                    {
                        IsSelected = true
                            ,ProjectBuken = targetProject.GetDownCast()
                    };
                    bukenSpreadList.Insert(0, projectSpread);
                    boundProjectBukenInf = bukenSpreadList;

                    projectBukenImport.ItemsSource = boundProjectBukenInf;

                    // 説明欄のチェックボックスを先につける
                    foreach (var index in boundProjectBukenInf.Select((x, index) => new { x = x, index = index }).Select(item => item.index).ToArray())
                    {
                        // Sets the selection cell of every row directly in the grid, not just
                        // through the bound IsSelected flag.
                        projectBukenImport.Cells[index, selection.Index].Value = true;
                    }
                    // Locking row 0's selection cell stops the user from unchecking the project
                    // row, while buken rows stay toggleable.
                    this.projectBukenImport.Cells[0, this.selection.Index].Locked = true;

                    // 説明欄と選択欄以外をロック
                    foreach (var item in this.projectBukenImport.Columns.Skip(2))
                    {
                        // Skip(2) leaves the first two columns editable, so this relies on the
                        // description and selection columns staying first in the column order.
                        item.Locked = true;
                    }
                    // 仕入先マスタ材工マスタ取得（持込の場合以外）
                    var items = boundProjectBukenInf.Select((x, index) => new { x = x, index = index }).Where(item => item.x.ProjectBuken.BUKEN_NO.HasValue).ToArray();
                    try
                    {
                        // Disabling the window blocks input during the sequential awaits, and the
                        // finally restores it and the cursor even if an update throws.
                        this.IsEnabled = false;
                        Mouse.OverrideCursor = Cursors.Wait;

                        foreach (var item in items)
                        {
                            // Rows are updated one at a time, each awaited before the next starts.
                            await this.UpdateRowSedaiAsync(item.x.ProjectBuken, item.index);
                        }
                    }
                    finally
                    {
                        this.IsEnabled = true;
                        Mouse.OverrideCursor = null;
                    }
                }
                else
                {
                    #region import時

                    // For SystemType 1 the masterTeiKake column is shown, and the window widens to
                    // 1126 only if the owner is at least that wide.
                    if (((App)Application.Current).SystemType == 1)
                    {
                        this.masterTeiKake.IsVisible = true;
                        if (this.Owner != null )
                        {
                            if ( this.Owner.RenderSize.Width >= 1126)
                            {
                                this.Width = 1126;
                            }
                        }
                    }

                    #endregion import時

                    #region 拡張子を.zipに変える

                    //.exsファイルの暗号化を解く
                    decryptedZipFile = new FileInfo(Path.Combine(tempDirectory.FullName, exportedFile.Name + ".zip"));
                    if (!FileUtility.DecryptFile(exportedFile, decryptedZipFile, Properties.Settings.Default.ENCODE_DATA_BLOCK_SIZE))
                    {
                        //予期せぬエラーが発生しました。
                        MessageBox.Show(Resource.Message.EC062_002, Resource.Display.DLG_LOAD_ERROR
                                                , System.Windows.MessageBoxButton.OK
                                                , System.Windows.MessageBoxImage.Error);

                        this.DialogResult = false;
                        return;
                    }

                    #endregion 拡張子を.zipに変える

                    #region ZIP解凍

                    // The decrypted archive is extracted into an exportDir folder under the temp
                    // directory.
                    var unzippedDir = new DirectoryInfo(Path.Combine(tempDirectory.FullName, "exportDir"));
                    if (!FileUtility.UnzipFile(decryptedZipFile, unzippedDir))
                    {
                        //予期せぬエラーが発生しました。
                        MessageBox.Show(Resource.Message.EC062_002, Resource.Display.DLG_LOAD_ERROR
                                                , System.Windows.MessageBoxButton.OK
                                                , System.Windows.MessageBoxImage.Error);

                        this.DialogResult = false;
                        return;
                    }

                    #endregion ZIP解凍

                    #region ファイルを読み込む

                    // The data sits in a second archive, dataDir.zip, inside the extracted folder;
                    // boundProjectBukenInf is used right after readFile, so it must be filled by
                    // then.
                    dataZipFile = new FileInfo(Path.Combine(tempDirectory.FullName,  "exportDir" , "dataDir.zip"));

                    readFile();

                    #endregion

                    //無視ボタンをおした時に表示するための情報をコピー
                    projectBukenInfMishusei = CommonUtility.DeepCopy(boundProjectBukenInf);

                    #region 親物件画面表示時にのみ、物件情報のうち電算物件コード上書き

                    // Picks the folder or project that imported rows attach to; any mode not
                    // listed leaves targetFolderProject unchanged.
                    switch (mode)
                    {
                        case C010_010_ProjectBuken.PJ_BK_MODE.FOLDER:
                            targetFolderProject = targetFolder;
                            break;
                        case C010_010_ProjectBuken.PJ_BK_MODE.PROJECT:
                            var okProjectBuken = boundProjectBukenInf.First().ProjectBuken;
                            // Comparing a nullable bool to both true and false passes whenever it
                            // has a value; only a null flag on the first row takes the else path
                            // and targets the project itself.
                            if (okProjectBuken.OYA_BUKEN_FLG == true || okProjectBuken.OYA_BUKEN_FLG == false)
                            {
                                targetFolderProject = targetFolder;
                            }
                            else
                            {
                                targetFolderProject = new UdtProjectInf(targetProject);
                            }
                            break;
                        case C010_010_ProjectBuken.PJ_BK_MODE.BUKEN:
                            targetFolderProject = new UdtProjectInf(targetProject);
                            break;
                        default:
                            break;
                    }

                    // Import target values are applied only when the target carries a branch code
                    // or an estimate kind.
                    if (targetFolderProject.SHITEN_CD != null || targetFolderProject.MITSUMORIKI_KBN != null)
                    {
                        reflectImportTargetInf();
                    }

                    // Under option S_26, each row with OYA_BUKEN_FLG true gets its estimate code
                    // overwritten with its project code.
                    if(((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.S_26)
                    {
                        foreach (var item3 in boundProjectBukenInf)
                        {
                            if (item3.ProjectBuken.OYA_BUKEN_FLG == true)
                            {
                                item3.ProjectBuken.MITSUMORICODE_TXT = item3.ProjectBuken.PROJECTCODE_TXT;
                            }
                        }
                    }
                    // These indexes are reused in the update loop below; they stay valid because
                    // the array bound later keeps the list order.
                    var items = boundProjectBukenInf.Select((x, index) => new { x = x, index = index }).Where(item => item.x.ProjectBuken.BUKEN_NO.HasValue).ToArray();
                    foreach (var item in items)
                    {
                        // A branch code not found in shitenList is replaced by the first entry;
                        // with an empty list the row keeps its value.
                        if (!this.shitenList.Select(x => x.SHITEN_CD).Contains(item.x.ProjectBuken.SHITEN_CD))
                        {
                            var shiten = this.shitenList.FirstOrDefault();
                            if (shiten != null)
                            {
                                item.x.ProjectBuken.SHITEN_CD = shiten.SHITEN_CD;
                            }
                        }

                        // Same correction for the estimate kind, checked against mitsumorikiList's
                        // HANYO_MEISHO_KBN values.
                        if (!this.mitsumorikiList.Select(x => x.HANYO_MEISHO_KBN).Contains(item.x.ProjectBuken.MITSUMORIKI_KBN))
                        {
                            var mitsumoriki = this.mitsumorikiList.FirstOrDefault();
                            if (mitsumoriki != null)
                            {
                                item.x.ProjectBuken.MITSUMORIKI_KBN = mitsumoriki.HANYO_MEISHO_KBN;
                            }
                        }
                        #endregion
                    }
                    // The grid gets an array snapshot, so rows added to or removed from the list
                    // later won't appear.
                    projectBukenImport.ItemsSource = boundProjectBukenInf.ToArray();

                    #region Spreadの工事名列のロック解除

                    foreach (var index in boundProjectBukenInf.Select((x, index) => new { x = x, index = index }).Where(item => item.x.ProjectBuken.BUKEN_NO.HasValue).Select(item => item.index).ToArray())
                    {
                        // Only rows with a BUKEN_NO get editable work-name cells; the project row
                        // stays locked.
                        projectBukenImport.Cells[index, kojiName1.Index].Locked = false;
                        projectBukenImport.Cells[index, kojiName2.Index].Locked = false;
                    }

                    #endregion Spreadの工事名列のロック解除

                    try
                    {
                        this.IsEnabled = false;
                        Mouse.OverrideCursor = Cursors.Wait;

                        foreach (var item in items)
                        {
                            await this.UpdateRowSedaiAsync(item.x.ProjectBuken, item.index);

                            // For SystemType 1 the TeiKake update runs after the sedai update for
                            // the same row.
                            if (((App)Application.Current).SystemType == 1)
                            {
                                await this.UpdateRowTeiKakeAsync(item.x.ProjectBuken, item.index);
                            }
                        }
                    }
                    finally
                    {
                        this.IsEnabled = true;
                        Mouse.OverrideCursor = null;
                    }

                    #region Spreadの動的生成

                    // A false result from controlSpreadSetting closes the dialog before any key
                    // binding is added.
                    if (!controlSpreadSetting())
                    {
                        //予期せぬエラーが発生しました。
                        MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_LOAD_ERROR
                                               , System.Windows.MessageBoxButton.OK
                                               , System.Windows.MessageBoxImage.Error);
                        //登録ボタンの使用判断するため、DialogResult
                        this.DialogResult = false;
                        return;
                    }

                    // Binds the Delete key to a clear command on the grid, in import mode only.
                    var Command = new D000_030_CellEditWithEvent(this.projectBukenImport, D000_030_CellEditWithEvent.COMMAND_TYPE.CLEAR);
                    KeyBinding Binding = new KeyBinding(Command, new KeyGesture(Key.Delete));
                    this.projectBukenImport.InputBindings.Add(Binding);     //セル入力解除の処理を追加

                    #endregion Spreadの動的生成
                }
            }
            catch
            {
                //予期せぬエラーが発生しました。
                MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_LOAD_ERROR
                                        , System.Windows.MessageBoxButton.OK
                                        , System.Windows.MessageBoxImage.Error);

                // The catch covers both branches, so an exception from any awaited row update also
                // closes the dialog with the generic error.
                this.DialogResult = false;
                return;
            }
        }
    }
}
