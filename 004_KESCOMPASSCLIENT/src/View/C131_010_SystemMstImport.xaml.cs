/*
 * Restores system master settings from an exported package. ShowDialog first asks for the package
 * file, and the window then lets the user tick groups of settings, with one set of boxes for the
 * SEKO option code and another for every other code. On OK the package is copied into a per-window
 * temporary folder and unzipped, and a chain of readers deserializes each XML file into the shared
 * importSystem object, keeping or blanking each list by the ticked flags. writeData then writes
 * colour and behaviour values to local user settings, copies Excel templates and posts
 * importSystem to a web service whose status decides success.
 */
#region Using Directives

using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.DataObject.Base;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Utility;
using IG_CLIENT_CUSTOM;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using K_ESCOMPASS_CLIENT.Themes;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject;

#endregion

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C131_SystemMstImport.xaml の相互作用ロジック
    /// </summary>
    public partial class C131_010_SystemMstImport : KXamRibbonWindow
    {
        #region インスタンス変数

        /// <summary>
        /// テーマ設定情報
        /// </summary>
        private ThemesData themes;

        /// <summary>
        /// カラー設定情報
        /// </summary>
        private UdtSettingColor colors;

        /// <summary>
        /// エクスポート対象ファイル
        /// </summary>
        private FileInfo exportedFile;

        /// <summary>
        /// エクスポート対象データファイル
        /// </summary>
        private FileInfo dataZipFile;

        /// <summary>
        /// 一時フォルダ
        /// </summary>
        private DirectoryInfo tempDirectory;

        /// <summary>
        /// インポート専用オブジェクト
        /// </summary>
        private WsSystemMstImport importSystem { get; set; }

        #endregion

        #region デリゲート

        /// <summary>
        /// ファイル読込コールバック
        /// </summary>
        private delegate void FileReadCallback();

        #endregion

        #region コンストラクタ

        /// <summary>
        /// C131_SystemMstImport クラスの新しいインスタンスを初期化します。
        /// </summary>
        public C131_010_SystemMstImport()
        {
            InitializeComponent();
        }

        #endregion

        #region ダイアログボックスのメソッド(共通)

        /// <summary>
        /// 新しいアプリケーションウィンドウを開きます。
        /// </summary>
        /// <returns>ユーザーが[OK]をクリックした場合はtrue、ユーザーが[キャンセル]をクリックした場合はfalseに等しいブール値。</returns>
        public new bool? ShowDialog()
        {
            // ファイルを開くダイアログを開く。

            // EXSファイル読込ダイアログ
            Microsoft.Win32.OpenFileDialog ofd = new Microsoft.Win32.OpenFileDialog();
            // ShowDialog is declared with new rather than override, so the file prompt only runs
            // when the caller's variable is typed as this class. A call through a base-typed
            // reference opens the window directly and leaves exportedFile unset, and ok_Click
            // reads that field.
            ofd.Title = Resource.Display.DLG_OPEN_FILE;                    // タイトル
            ofd.Filter = "Exports Library File (.EXS)|*.exs";               // ﾌｨﾙﾀｰﾘｽﾄ
            // The name only pre-fills the dialog. The user may pick any .exs file under any name,
            // and ok_Click later copies it to a fixed name in the temporary folder, so the chosen
            // name has no effect on the import.
            ofd.FileName = "mstSystem.exs";                                 // ﾃﾞﾌｫﾙﾄファイル名

            // OKボタンが押された場合
            bool? result = ofd.ShowDialog();
            // A cancelled file dialog ends the call here. The import window is then never shown,
            // so Loaded never runs and no temporary folder is created.
            if (result == false)
            {
                return false;
            }

            // エクスポート対象ファイルを作成する
            this.exportedFile = new FileInfo(ofd.FileName);

            // ウィンドウオープン
            base.ShowDialog();

            // The value returned is read from the window's DialogResult property after
            // base.ShowDialog has returned, rather than taken from base.ShowDialog's own return
            // value.
            return DialogResult;
        }

        /// <summary>
        /// ウィンドウのタイトルを設定する
        /// </summary>
        public override void setWindowText()
        {
            // ウィンドウタイトル設定
            this.Title = string.Format(Resource.Display.WIN_C131_010, CaptionChangeUtility.PJ_BUKEN_txt_Buken);
            // Button captions come from display resources. The title set just above fills its
            // format placeholder with the project term from CaptionChangeUtility, so changing that
            // term changes the title as well as the management caption below.
            this.ok.Content = Resource.Display.BTN_OK;
            this.cancel.Content = Resource.Display.BTN_CANCEL;
            this.allSelect.Content = Resource.Display.BTN_SELECT_ALL;
            this.allCancel.Content = Resource.Display.BTN_CLEAR_ALL;
            this.guide.Content = Resource.Display.TXT_GUIDE;

            // 従来書式のみ、设置による专门表示
            ClientConstant.OPT_CODE optCode = App.Current.OptionCode;

            // The two branches caption different checkbox sets: SEKO uses the elleza boxes and
            // every other option code uses the general boxes. The same split recurs in Loaded,
            // both select buttons, checkCheckBox, ok_Click and the readers, so adding or renaming
            // a box means touching each of these switches.
            switch (optCode)
            {
                case ClientConstant.OPT_CODE.SEKO:
                    // ellezaKagamiYokosho receives a caption here even though Loaded collapses it
                    // for SEKO, so the caption is never seen in that mode.
                    this.ellezaBukenSetting.Content = string.Format(Resource.Display.TXT_BUKEN_SETTINGS, CaptionChangeUtility.PJ_BUKEN_txt_Buken);
                    this.ellezaPrintShoshiki.Content = Resource.Display.TXT_PRINT_SHOSHIKI;                              // 印刷書式設定
                    this.ellezaKagamiYokosho.Content = Resource.Display.TXT_KAGAMI_YOKOSHO_SETTING;                      // 鏡・横書設定
                    this.ellezaKankyoSetting.Content = Resource.Display.TXT_KANKYO_SETTING;                              // 環境設定
                    this.ellezaBangoMaster.Content = Resource.Display.TXT_BANGO_MASTER_SETTING;                          // 番号マスタ設定
                    this.ellezaUserSetting.Content = Resource.Display.TXT_USER_SETTINGS;                                 // ユーザー設定
                    this.ellezaExcelOutSetting.Content = Resource.Display.TXT_EXCEL_OUT_PUT_SETTING;                     // Excel出力設定
                    this.ellezaColumnPattern.Content = Resource.Display.TXT_HYOJI_RETSU_PATTERN;                         // 計算パターン
                    this.ellezaExcelTemplate.Content = Resource.Display.TXT_EXCEL_TEMPLATE;                              // Excelテンプレート
                    break;
                default:
                    // The management caption uses the same project-term placeholder as the window
                    // title. Outside SEKO this box drives twelve readers and the colour import in
                    // writeData, so its wording covers far more than one table.
                    this.kanriInf.Content = string.Format(Resource.Display.TXT_KANRIINF, CaptionChangeUtility.PJ_BUKEN_txt_Buken);         // 管理情報
                    this.kagamiYokosho.Content = Resource.Display.TXT_KAGAMIYOKOSHO;                   // 鏡・横書設定
                    this.masterSetting.Content = Resource.Display.TXT_MASTERSETTING;                   // 環境設定
                    this.loginUser.Content = Resource.Display.TXT_LOGINUSER;                           // ユーザー設定
                    this.bangoTable.Content = Resource.Display.TXT_BANGOTABLE;                         // 番号テーブル
                    this.excelOut.Content = Resource.Display.TXT_EXCELOUT;                             // Excel出力設定
                    this.columnPattern.Content = Resource.Display.TXT_HYOJI_RETSU_PATTERN;             // 計算パターン
                    this.excelTemplate.Content = Resource.Display.TXT_EXCEL_TEMPLATE;                  // Excelテンプレート
                    break;
            }
        }

        #endregion

        #region ダイアログボックスのメソッド

        /// <summary>
        /// ウィンドウロード処理
        /// </summary>
        private void C131_010_Loaded(object sender, RoutedEventArgs e)
        {
            // 一時フォルダを作成する
            DirectoryInfo tempDirectory = FileUtility.CreateTempDirectory();
            // CreateTempDirectory reports failure with null here. The window then shows a load
            // error, and setting DialogResult on the modal window closes it before the user can
            // press OK, which would otherwise need this folder for every path it builds.
            if (tempDirectory == null)
            {
                // エラーメッセージの表示
                MessageBox.Show(Resource.Message.EC062_002, Resource.Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);

                // 閉じる
                DialogResult = false;

                // The field tempDirectory stays null on this path. The null check in
                // C131_010_Closed covers that, so closing after a failed load does not try to
                // delete anything.
                return;
            }
            // Every later step resolves its paths under this folder: the package copy, both
            // extractions, every XML read and the temporary pattern zip. It must therefore be set
            // before ok_Click can run.
            this.tempDirectory = tempDirectory;

            // 従来書式のみ、设置による专门表示
            ClientConstant.OPT_CODE optCode = App.Current.OptionCode;

            // Only SEKO changes the layout: the general panel is collapsed and the elleza panel
            // shown. Every other option code keeps the layout from the markup.
            switch (optCode)
            {
                case ClientConstant.OPT_CODE.SEKO:
                    this.tsujoSetting.Visibility = Visibility.Collapsed;
                    this.ellezaSetting.Visibility = Visibility.Visible;
                    // The elleza kagami/yokosho box is hidden for SEKO, and neither the select-all
                    // and clear-all buttons nor checkCheckBox touch it. Its flag in ok_Click
                    // therefore follows only the state the box starts with.
                    this.ellezaKagamiYokosho.Visibility = Visibility.Collapsed;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// ウィンドウクローズ処理
        /// </summary>
        private void C131_010_Closed(object sender, EventArgs e)
        {
            // 一時フォルダを削除する
            if (tempDirectory != null && tempDirectory.Exists)
            {
                // Delete(true) removes the folder with all extracted XML files, archives and
                // sub-folders. Any exception is swallowed, so closing the window never fails
                // because of cleanup.
                try
                {
                    tempDirectory.Delete(true);
                }
                catch { }
            }
        }

        /// <summary>
        /// 全て選択ボタンクリック時
        /// </summary>
        private void allSelect_Click(object sender, RoutedEventArgs e)
        {
            // 従来書式のみ、设置による专门表示
            ClientConstant.OPT_CODE optCode = App.Current.OptionCode;

            // Ticks the same eight boxes that checkCheckBox tests, and only for the active option
            // code. Boxes of the other set stay as they are, but they are never read in this mode.
            switch (optCode)
            {
                case ClientConstant.OPT_CODE.SEKO:
                    this.ellezaBukenSetting.IsChecked = true;
                    this.ellezaPrintShoshiki.IsChecked = true;
                    this.ellezaKankyoSetting.IsChecked = true;
                    this.ellezaBangoMaster.IsChecked = true;
                    this.ellezaUserSetting.IsChecked = true;
                    this.ellezaExcelOutSetting.IsChecked = true;
                    this.ellezaColumnPattern.IsChecked = true;
                    this.ellezaExcelTemplate.IsChecked = true;
                    break;
                default:
                    this.kanriInf.IsChecked = true;
                    this.kagamiYokosho.IsChecked = true;
                    this.masterSetting.IsChecked = true;
                    this.loginUser.IsChecked = true;
                    this.bangoTable.IsChecked = true;
                    this.excelOut.IsChecked = true;
                    this.columnPattern.IsChecked = true;
                    this.excelTemplate.IsChecked = true;
                    break;
            }
        }

        /// <summary>
        /// 全て解除ボタンクリック時
        /// </summary>
        private void allCancel_Click(object sender, RoutedEventArgs e)
        {
            // 従来書式のみ、设置による专门表示
            ClientConstant.OPT_CODE optCode = App.Current.OptionCode;

            // Mirrors allSelect_Click. After it runs, checkCheckBox returns false and ok_Click
            // stops at its warning until at least one box is ticked again.
            switch (optCode)
            {
                case ClientConstant.OPT_CODE.SEKO:
                    this.ellezaBukenSetting.IsChecked = false;
                    this.ellezaPrintShoshiki.IsChecked = false;
                    this.ellezaKankyoSetting.IsChecked = false;
                    this.ellezaBangoMaster.IsChecked = false;
                    this.ellezaUserSetting.IsChecked = false;
                    this.ellezaExcelOutSetting.IsChecked = false;
                    this.ellezaColumnPattern.IsChecked = false;
                    this.ellezaExcelTemplate.IsChecked = false;
                    break;
                default:
                    this.kanriInf.IsChecked = false;
                    this.kagamiYokosho.IsChecked = false;
                    this.masterSetting.IsChecked = false;
                    this.loginUser.IsChecked = false;
                    this.bangoTable.IsChecked = false;
                    this.excelOut.IsChecked = false;
                    this.columnPattern.IsChecked = false;
                    this.excelTemplate.IsChecked = false;
                    break;
            }
        }

        /// <summary>
        /// キャンセルボタンクリック
        /// </summary>
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            // Closes without setting DialogResult and without touching importSystem. The temporary
            // folder is still removed by C131_010_Closed.
            this.Close();
        }

        /// <summary>
        /// OKボタンクリック
        /// </summary>
        private async void ok_Click(object sender, RoutedEventArgs e)
        {
            #region コントロールチェック

            // チェックボックスに全て未チェックの場合
            if (!checkCheckBox())
            {
                // Nothing has been created or changed yet at this point: importSystem is only
                // built after this check, and the window stays open so the user can tick a box.
                MessageBox.Show(Resource.Message.WC131_001, Resource.Display.CHECK_ERROR, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            // A fresh object is made on each click, so flags and lists from an earlier failed
            // attempt do not carry over. Only ticked boxes switch flags on here; every other flag
            // keeps the object's initial value.
            importSystem = new WsSystemMstImport();

            // 従来書式のみ、设置による专门表示
            ClientConstant.OPT_CODE optCode = App.Current.OptionCode;

            // Each branch turns ticked boxes into flags. For SEKO only columnPatternFlg and
            // excelTemplateFlg are shared with the default branch; every other flag belongs to one
            // option code. The readers and writeData test the flag that matches the active code.
            switch (optCode)
            {
                // 従来書式の場合
                case ClientConstant.OPT_CODE.SEKO:
                    // 管理情報
                    if (this.ellezaBukenSetting.IsChecked == true)
                    {
                        importSystem.ellezaBukenSettingFlg = true;
                    }
                    // 印刷書式
                    if (this.ellezaPrintShoshiki.IsChecked == true)
                    {
                        importSystem.ellezaPrintShoshikiFlg = true;
                    }
                    // 鏡・横書設定
                    if (this.ellezaKagamiYokosho.IsChecked == true)
                    {
                        importSystem.ellezaKagamiYokoshoFlg = true;
                    }
                    // 環境設定
                    if (this.ellezaKankyoSetting.IsChecked == true)
                    {
                        importSystem.ellezaKankyoSettingFlg = true;
                    }
                    // 番号マスタ
                    if (this.ellezaBangoMaster.IsChecked == true)
                    {
                        importSystem.ellezaBangoMasterFlg = true;
                    }
                    // ユーザー設定
                    if (this.ellezaUserSetting.IsChecked == true)
                    {
                        importSystem.ellezaUserSettingFlg = true;
                    }
                    // エクセル出力設定
                    if (this.ellezaExcelOutSetting.IsChecked == true)
                    {
                        importSystem.ellezaExcelOutSettingFlg = true;
                    }
                    // 表示列パターン
                    if (this.ellezaColumnPattern.IsChecked == true)
                    {
                        // The display-pattern box of both modes sets the same columnPatternFlg.
                        // The four pattern readers may clear it again if their XML file is absent
                        // from the package.
                        importSystem.columnPatternFlg = true;
                    }
                    // Excelテンプレート
                    if (this.ellezaExcelTemplate.IsChecked == true)
                    {
                        importSystem.excelTemplateFlg = true;
                    }
                    break;
                // 従来以書式の場合
                default:
                    // 管理情報
                    if (this.kanriInf.IsChecked == true)
                    {
                        // Outside SEKO this one flag governs twelve readers: the six print
                        // readers, both fraction-class readers, both management readers, units and
                        // colours. It also gates the colour section of writeData.
                        importSystem.kanriInfFlg = true;
                    }
                    // 鏡横書
                    if (this.kagamiYokosho.IsChecked == true)
                    {
                        importSystem.kagamiYokoshoFlg = true;
                    }
                    // マスタ設定
                    if (this.masterSetting.IsChecked == true)
                    {
                        // masterSettingFlg governs only behaviorSettings. The behaviour section of
                        // writeData tests the same flag, so the two stay in step.
                        importSystem.masterSettingFlg = true;
                    }
                    // ログインユーザ
                    if (this.loginUser.IsChecked == true)
                    {
                        importSystem.loginUserFlg = true;
                    }
                    // 番号テーブル
                    if (this.bangoTable.IsChecked == true)
                    {
                        // bangoTableFlg governs both readBangoType and readUchiwakeKigo, so the
                        // number table and the breakdown-symbol table are always imported
                        // together.
                        importSystem.bangoTableFlg = true;
                    }
                    // Excel出力
                    if (this.excelOut.IsChecked == true)
                    {
                        importSystem.excelOutFlg = true;
                    }
                    // 表示列パターン
                    if (this.columnPattern.IsChecked == true)
                    {
                        importSystem.columnPatternFlg = true;
                    }
                    // excelTemplateFlg
                    if (this.excelTemplate.IsChecked == true)
                    {
                        importSystem.excelTemplateFlg = true;
                    }
                    break;
            }

            #endregion

            // Everything from the copy to the web call sits in this try. Any exception therefore
            // ends in the single generic error message, and the finally block restores the cursor
            // in every case.
            try
            {
                // カーソル待機中にする
                Mouse.OverrideCursor = Cursors.Wait;

                // 作業中フォルダにZIPを複製する
                FileInfo srcFile = new FileInfo(exportedFile.FullName);
                // The package is copied under this fixed name because readFile extracts exactly
                // mstSystem.zip from the temporary folder. The .exs file is treated as a zip
                // archive.
                string dstFileName = Path.Combine(tempDirectory.FullName, "mstSystem.zip");

                // The buffer is sized from the file's current length, so the whole package is held
                // in memory once before it is written out.
                byte[] buffer = new byte[srcFile.Length];

                using (FileStream fs = new FileStream(srcFile.FullName, FileMode.Open, FileAccess.Read))
                {
                    // One Read call fills the buffer. File.WriteAllBytes then writes it to the
                    // temporary folder, replacing any mstSystem.zip left by an earlier click.
                    fs.Read(buffer, 0, buffer.Length);
                }

                File.WriteAllBytes(dstFileName, buffer);

                // Drops the reference to the package bytes before the extraction and the awaited
                // web call, which may take a while.
                buffer = null;

                #region EXSファイル読込

                // 一時フォルダのEXSを解凍し、対象のファイルを読み込む。
                if (!readFile())
                {
                    // エラーメッセージの表示
                    MessageBox.Show(Resource.Message.EC062_001, Resource.Display.DLG_IMPORT_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                    // Failures inside readFile surface as exceptions, which the outer catch
                    // reports with the same message used here.
                    return;
                }

                #endregion

                #region インポート

                // writeData changes local user settings, may copy template files, and then calls
                // the web service. Awaiting it keeps the wait cursor up until the server answers.
                bool result = await writeData();

                // インポートの結果表示
                if (result)
                {
                    // 復元成功
                    MessageBox.Show(Resource.Message.IC062_001, Resource.Display.DLG_IMPORT, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    // The window closes only on success. On failure it stays open and the
                    // temporary folder keeps the extracted files from this attempt.
                    this.Close();
                }
                else
                {
                    // エラーメッセージの表示
                    MessageBox.Show(Resource.Message.EC062_001, Resource.Display.DLG_IMPORT_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                }

                #endregion
            }
            catch
            {
                // Any exception from copying, extraction, XML deserialization, template handling,
                // status parsing or the web call ends here. The user sees only the generic import
                // error, without detail.
                MessageBox.Show(Resource.Message.EC062_001, Resource.Display.DLG_IMPORT_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
            }
            finally
            {
                // カーソル位置を元に戻す
                Mouse.OverrideCursor = null;
            }
        }

        #endregion

        #region プライベートメソッド

        /// <summary>
        /// チェック機能
        /// </summary>
        private bool checkCheckBox()
        {
            // 従来書式のみ、设置による专门表示
            ClientConstant.OPT_CODE optCode = App.Current.OptionCode;

            // IsChecked is a nullable bool, so a box in the indeterminate state (null) is not ==
            // false and counts as ticked. Example: seven boxes false and one null make the method
            // return true.
            switch (optCode)
            {
                case ClientConstant.OPT_CODE.SEKO:
                    // The SEKO test omits ellezaKagamiYokosho. With all eight listed boxes clear
                    // the method returns false, even if that hidden box is ticked.
                    if (this.ellezaBukenSetting.IsChecked == false && this.ellezaPrintShoshiki.IsChecked == false
                        && this.ellezaKankyoSetting.IsChecked == false && this.ellezaBangoMaster.IsChecked == false
                        && this.ellezaUserSetting.IsChecked == false && this.ellezaExcelOutSetting.IsChecked == false
                        && this.ellezaColumnPattern.IsChecked == false && this.ellezaExcelTemplate.IsChecked == false)
                    {
                        return false;
                    }
                    break;
                default:
                    if (this.kanriInf.IsChecked == false && this.kagamiYokosho.IsChecked == false
                        && this.masterSetting.IsChecked == false && this.loginUser.IsChecked == false
                        && this.bangoTable.IsChecked == false && this.excelOut.IsChecked == false
                        && this.columnPattern.IsChecked == false && this.excelTemplate.IsChecked == false)
                    {
                        return false;
                    }
                    break;
            }
            // Reached when at least one box of the active set is not false.
            return true;
        }

        /// <summary>
        /// ファイル読込
        /// </summary>
        /// <returns></returns>
        private bool readFile()
        {
            // mstSystem.zipファイルを解凍する
            ZipFile.ExtractToDirectory(Path.Combine(tempDirectory.FullName, "mstSystem.zip"), tempDirectory.FullName);

            // dataDir.zipファイルを解凍する
            ZipFile.ExtractToDirectory(Path.Combine(tempDirectory.FullName, "dataDir.zip"), tempDirectory.FullName);

            // Both extractions above write straight into the temporary folder, so dataDir.zip must
            // exist there after the first one, which means it has to be an entry of the package.
            // ExtractToDirectory does not overwrite existing files, so the folder must not yet
            // hold files with the same entry names.
            readEachFile();

            // Problems in extraction or in any reader are thrown rather than returned. Reaching
            // this line means every registered reader has run.
            return true;
        }

        /// <summary>
        /// Builds one multicast delegate of all reader methods and runs them one by one in
        /// registration order. Order matters for the column-pattern readers: each of them clears
        /// columnPatternFlg when its file is missing, which blanks the pattern readers that follow.
        /// An exception in any reader stops the rest, wrapped by DynamicInvoke in a
        /// TargetInvocationException.
        /// </summary>
        private void readEachFile()
        {
            // デリゲートに読込関数を登録する

            FileReadCallback callback = readKagami;

            // Each reader fills one field of importSystem, and the tick boxes decide whether that
            // field gets the package data or an empty list.
            callback += readYokosho;            // 横書

            callback += readYokoshoDetail;      // 横書詳細

            callback += readBangoType;          // 番号テーブルマスタ

            callback += readUchiwakeKigo;       // 内訳記号マスタ

            callback += readUser;               // ユーザマスタ

            callback += readPrintTemplate;      // 印刷テンプレートマスタ

            // readPrintSetei through readPrintIshikiSetei share one flag with readPrintTemplate:
            // ellezaPrintShoshikiFlg for SEKO and kanriInfFlg otherwise.
            callback += readPrintSetei;          // 印刷テンプレートマスタ

            callback += readPrintSeteiDetail;    // 印刷テンプレートマスタ

            callback += readPrintKaisoSetei;     // 印刷テンプレートマスタ

            callback += readPrintBikoSetei;      // 印刷テンプレートマスタ

            callback += readPrintIshikiSetei;      // 印刷テンプレートマスタ

            // The fraction-class, management and unit readers follow ellezaBukenSettingFlg for
            // SEKO and kanriInfFlg for other codes.
            callback += readHasuKbn;            // 端数区分マスタ

            callback += readHasuKbnDetail;      // 端数区分詳細マスタ

            callback += readBukenSetei;         // 管理設定

            callback += readBukenSeteiDetail;   // 管理設定詳細

            callback += readTani;               // 単位マスタ

            // readSettingColor must run before writeData, whose colour section reads the first
            // record of the list this reader stores.
            callback += readSettingColor;       // 色設定マスタ

            callback += readBehaviorSettings;   // 動作設定マスタ

            callback += readExcelTeikyo;        // EXCEL提供マスタ

            // The four pattern readers are registered last among the common readers and in this
            // order. A missing file for an earlier one turns columnPatternFlg off, so the later
            // ones store empty lists.
            callback += readColumnPatternHeader; // 表示パターンヘッダ

            callback += readColumnPattern;      // 表示パターン

            callback += readColumnPatternDetail;// 表示パターン明細

            callback += readKeisanPattern;      // 計算パターン

            ClientConstant.OPT_CODE optCode = App.Current.OptionCode;

            switch (optCode)
            {
                case ClientConstant.OPT_CODE.SEKO:
                    // This reader is registered only for SEKO. For other codes
                    // ellezaBehaviorSettings is never assigned here, and writeData reads it only
                    // in its SEKO branch.
                    callback += readEllezaBehaviorSettings;  // 動作設定マスタ
                    break;
            }

            // 登録した読込関数を実行する
            foreach (FileReadCallback callbackItem in callback.GetInvocationList())
            {
                // 読込関数を呼び出す
                callbackItem.DynamicInvoke();
            }
        }

        /// <summary>
        /// 汎用ファイル読込
        /// </summary>
        /// <typeparam name="Type"></typeparam>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private IEnumerable<Type> readFile<Type>(string fileName) where Type : KUserDataTypeBase
        {
            // Looks for fileName plus .xml directly in the temporary folder, where both
            // extractions placed their entries. Example: "UdtMstTani" becomes UdtMstTani.xml under
            // tempDirectory.
            FileInfo fi = new FileInfo(Path.Combine(tempDirectory.FullName, fileName + ".xml"));

            // ファイルが存在しない場合
            if (fi.Exists == false)
            {
                // A missing file yields an empty array rather than null, so a package without a
                // given table still imports, with that table empty.
                return new Type[0];
            }

            // ファイルの内容を返す
            IEnumerable<Type> items;

            using (var reader = new System.Xml.XmlTextReader(fi.FullName))
            {
                // With no resolver and DTD processing prohibited, the reader does not fetch
                // external resources, and a document that contains a DTD throws XmlException
                // instead of being read.
                reader.XmlResolver = null;
                reader.DtdProcessing = System.Xml.DtdProcessing.Prohibit;

                // The serializer expects the root element XmlSerializer writes for an array of
                // Type. A file with a different root throws InvalidOperationException, which
                // reaches ok_Click's catch.
                System.Xml.Serialization.XmlSerializer serializer
                                            = new System.Xml.Serialization.XmlSerializer(typeof(Type[]));

                // For this serializer Deserialize yields a Type[], and the as-cast exposes it as
                // IEnumerable<Type> for the reader methods.
                items = serializer.Deserialize(reader) as IEnumerable<Type>;
            }

            return items;
        }

        /// <summary>
        /// 鏡マスタファイルを読み込む
        /// </summary>
        private void readKagami()
        {
            // The file is read even when its group is not ticked, so a damaged file throws either
            // way; the condition only chooses between the file's records and an empty list. The
            // SEKO flag here is ellezaKagamiYokoshoFlg, and other codes use kagamiYokoshoFlg.
            IEnumerable<UdtMstKagami> items = this.readFile<UdtMstKagami>("UdtMstKagami");

            // 読込対象の場合、新しいデータを返す
            if ((App.Current.OptionCode == ClientConstant.OPT_CODE.SEKO && importSystem.ellezaKagamiYokoshoFlg)
                || (App.Current.OptionCode != ClientConstant.OPT_CODE.SEKO && importSystem.kagamiYokoshoFlg))
            {
                importSystem.kagami = items;
            }
            else
            {
                importSystem.kagami = new List<UdtMstKagami>();
            }
        }

        /// <summary>
        /// 横マスタファイルを読み込む
        /// </summary>
        private void readYokosho()
        {
            // The file name is UdtMstYokosho while the record type is UdtMstYoko. The string must
            // match the package entry, not the type name.
            IEnumerable<UdtMstYoko> items = this.readFile<UdtMstYoko>("UdtMstYokosho");

            // 読込対象の場合、新しいデータを返す
            if ((App.Current.OptionCode == ClientConstant.OPT_CODE.SEKO && importSystem.ellezaKagamiYokoshoFlg)
                || (App.Current.OptionCode != ClientConstant.OPT_CODE.SEKO && importSystem.kagamiYokoshoFlg))
            {
                importSystem.yokosho = items;
            }
            else
            {
                importSystem.yokosho = new List<UdtMstYoko>();
            }
        }

        /// <summary>
        /// 横マスタ詳細ファイルを読み込む
        /// </summary>
        private void readYokoshoDetail()
        {
            // Uses the same flags as readKagami and readYokosho, so all three tables are imported
            // or blanked together.
            IEnumerable<UdtMstYokoDetail> items = this.readFile<UdtMstYokoDetail>("UdtMstYokoDetail");

            // 読込対象の場合、新しいデータを返す
            if ((App.Current.OptionCode == ClientConstant.OPT_CODE.SEKO && importSystem.ellezaKagamiYokoshoFlg)
                || (App.Current.OptionCode != ClientConstant.OPT_CODE.SEKO && importSystem.kagamiYokoshoFlg))
            {
                importSystem.yokoDetail = items;
            }
            else
            {
                importSystem.yokoDetail = new List<UdtMstYokoDetail>();
            }
        }

        /// <summary>
        /// 番号テーブルマスタを読み込む
        /// </summary>
        private void readBangoType()
        {
            // For SEKO ellezaBangoMasterFlg decides, and other codes use bangoTableFlg.
            // readUchiwakeKigo tests the same pair.
            IEnumerable<UdtMstBangoType> items = this.readFile<UdtMstBangoType>("UdtMstBangoType");

            // 読込対象の場合、新しいデータを返す
            if ((App.Current.OptionCode == ClientConstant.OPT_CODE.SEKO && importSystem.ellezaBangoMasterFlg)
                || (App.Current.OptionCode != ClientConstant.OPT_CODE.SEKO && importSystem.bangoTableFlg))
            {
                importSystem.bangoType = items;
            }
            else
            {
                importSystem.bangoType = new List<UdtMstBangoType>();
            }
        }

        /// <summary>
        /// 内訳記号マスタファイルを読み込む
        /// </summary>
        private void readUchiwakeKigo()
        {
            IEnumerable<UdtMstUchiwakeKigo> items = this.readFile<UdtMstUchiwakeKigo>("UdtMstUchiwakeKigo");

            // 読込対象の場合、新しいデータを返す
            if ((App.Current.OptionCode == ClientConstant.OPT_CODE.SEKO && importSystem.ellezaBangoMasterFlg)
                || (App.Current.OptionCode != ClientConstant.OPT_CODE.SEKO && importSystem.bangoTableFlg))
            {
                importSystem.uchiwakeKigo = items;
            }
            else
            {
                importSystem.uchiwakeKigo = new List<UdtMstUchiwakeKigo>();
            }
        }

        /// <summary>
        /// ユーザマスタファイルを読み込む
        /// </summary>
        private void readUser()
        {
            // User records follow ellezaUserSettingFlg for SEKO and loginUserFlg for other codes.
            IEnumerable<UdtMstUser> items = this.readFile<UdtMstUser>("UdtMstUser");

            // 読込対象の場合、新しいデータを返す
            if ((App.Current.OptionCode == ClientConstant.OPT_CODE.SEKO && importSystem.ellezaUserSettingFlg)
                || (App.Current.OptionCode != ClientConstant.OPT_CODE.SEKO && importSystem.loginUserFlg))
            {
                importSystem.user = items;
            }
            else
            {
                importSystem.user = new List<UdtMstUser>();
            }
        }

        /// <summary>
        /// 印刷テンプレートマスタを読み込む
        /// </summary>
        private void readPrintTemplate()
        {
            // For SEKO the print readers follow the print-format box. Outside SEKO they follow
            // kanriInfFlg, so the management box also brings in all six print tables.
            IEnumerable<UdtMstPrintTemplate> items = this.readFile<UdtMstPrintTemplate>("UdtMstPrintTemplate");

            // 読込対象の場合、新しいデータを返す
            if ((App.Current.OptionCode == ClientConstant.OPT_CODE.SEKO && importSystem.ellezaPrintShoshikiFlg)
                || (App.Current.OptionCode != ClientConstant.OPT_CODE.SEKO && importSystem.kanriInfFlg))
            {
                importSystem.printTemplate = items;
            }
            else
            {
                importSystem.printTemplate = new List<UdtMstPrintTemplate>();
            }
        }

        /// <summary>
        /// 印刷テンプレートマスタを読み込む
        /// </summary>
        private void readPrintSetei()
        {
            IEnumerable<UdtMstPrintSetei> items = this.readFile<UdtMstPrintSetei>("UdtMstPrintSetei");

            // 読込対象の場合、新しいデータを返す
            if ((App.Current.OptionCode == ClientConstant.OPT_CODE.SEKO && importSystem.ellezaPrintShoshikiFlg)
                || (App.Current.OptionCode != ClientConstant.OPT_CODE.SEKO && importSystem.kanriInfFlg))
            {
                importSystem.printSetei = items;
            }
            else
            {
                importSystem.printSetei = new List<UdtMstPrintSetei>();
            }
        }

        /// <summary>
        /// 印刷テンプレートマスタを読み込む
        /// </summary>
        private void readPrintSeteiDetail()
        {
            IEnumerable<UdtMstPrintSeteiDetail> items = this.readFile<UdtMstPrintSeteiDetail>("UdtMstPrintSeteiDetail");

            // 読込対象の場合、新しいデータを返す
            if ((App.Current.OptionCode == ClientConstant.OPT_CODE.SEKO && importSystem.ellezaPrintShoshikiFlg)
                || (App.Current.OptionCode != ClientConstant.OPT_CODE.SEKO && importSystem.kanriInfFlg))
            {
                importSystem.printSeteiDetail = items;
            }
            else
            {
                importSystem.printSeteiDetail = new List<UdtMstPrintSeteiDetail>();
            }
        }

        /// <summary>
        /// 印刷テンプレートマスタを読み込む
        /// </summary>
        private void readPrintKaisoSetei()
        {
            IEnumerable<UdtMstPrintKaisoSetei> items = this.readFile<UdtMstPrintKaisoSetei>("UdtMstPrintKaisoSetei");

            // 読込対象の場合、新しいデータを返す
            if ((App.Current.OptionCode == ClientConstant.OPT_CODE.SEKO && importSystem.ellezaPrintShoshikiFlg)
                || (App.Current.OptionCode != ClientConstant.OPT_CODE.SEKO && importSystem.kanriInfFlg))
            {
                importSystem.printKaisoSetei = items;
            }
            else
            {
                importSystem.printKaisoSetei = new List<UdtMstPrintKaisoSetei>();
            }
        }

        /// <summary>
        /// 印刷テンプレートマスタを読み込む
        /// </summary>
        private void readPrintBikoSetei()
        {
            IEnumerable<UdtMstPrintBikoSetei> items = this.readFile<UdtMstPrintBikoSetei>("UdtMstPrintBikoSetei");

            // 読込対象の場合、新しいデータを返す
            if ((App.Current.OptionCode == ClientConstant.OPT_CODE.SEKO && importSystem.ellezaPrintShoshikiFlg)
                || (App.Current.OptionCode != ClientConstant.OPT_CODE.SEKO && importSystem.kanriInfFlg))
            {
                importSystem.printBikoSetei = items;
            }
            else
            {
                importSystem.printBikoSetei = new List<UdtMstPrintBikoSetei>();
            }
        }

        /// <summary>
        /// 印刷テンプレートマスタを読み込む
        /// </summary>
        private void readPrintIshikiSetei()
        {
            IEnumerable<UdtMstPrintIshikiSetei> items = this.readFile<UdtMstPrintIshikiSetei>("UdtMstPrintIshikiSetei");

            // 読込対象の場合、新しいデータを返す
            if ((App.Current.OptionCode == ClientConstant.OPT_CODE.SEKO && importSystem.ellezaPrintShoshikiFlg)
                || (App.Current.OptionCode != ClientConstant.OPT_CODE.SEKO && importSystem.kanriInfFlg))
            {
                importSystem.printIshikiSetei = items;
            }
            else
            {
                importSystem.printIshikiSetei = new List<UdtMstPrintIshikiSetei>();
            }
        }

        /// <summary>
        /// 端数区分マスタを読み込む
        /// </summary>
        private void readHasuKbn()
        {
            // An empty list is stored when the flag is off, so importSystem never carries records
            // from an unticked group, even though the file itself was read.
            IEnumerable<UdtMstHasuKbn> items = this.readFile<UdtMstHasuKbn>("UdtMstHasuKbn");

            // 読込対象の場合、新しいデータを返す
            if ((App.Current.OptionCode == ClientConstant.OPT_CODE.SEKO && importSystem.ellezaBukenSettingFlg)
                || (App.Current.OptionCode != ClientConstant.OPT_CODE.SEKO && importSystem.kanriInfFlg))
            {
                importSystem.hasuKbn = items;
            }
            else
            {
                importSystem.hasuKbn = new List<UdtMstHasuKbn>();
            }
        }

        /// <summary>
        /// 端数区分マスタを読み込む
        /// </summary>
        private void readHasuKbnDetail()
        {
            IEnumerable<UdtMstHasuKbnDetail> items = this.readFile<UdtMstHasuKbnDetail>("UdtMstHasuKbnDetail");

            // 読込対象の場合、新しいデータを返す
            if ((App.Current.OptionCode == ClientConstant.OPT_CODE.SEKO && importSystem.ellezaBukenSettingFlg)
                || (App.Current.OptionCode != ClientConstant.OPT_CODE.SEKO && importSystem.kanriInfFlg))
            {
                importSystem.hasuKbnDetail = items;
            }
            else
            {
                importSystem.hasuKbnDetail = new List<UdtMstHasuKbnDetail>();
            }
        }

        /// <summary>
        /// 管理設定を読み込む
        /// </summary>
        private void readBukenSetei()
        {
            // The file and record type here use the UdtIO prefix. The string must still match the
            // package entry exactly.
            IEnumerable<UdtIOBukenSetei> items = this.readFile<UdtIOBukenSetei>("UdtIOBukenSetei");

            // 読込対象の場合、新しいデータを返す
            if ((App.Current.OptionCode == ClientConstant.OPT_CODE.SEKO && importSystem.ellezaBukenSettingFlg)
                || (App.Current.OptionCode != ClientConstant.OPT_CODE.SEKO && importSystem.kanriInfFlg))
            {
                importSystem.iOBukenSetei = items;
            }
            else
            {
                importSystem.iOBukenSetei = new List<UdtIOBukenSetei>();
            }
        }

        /// <summary>
        /// 管理設定を読み込む
        /// </summary>
        private void readBukenSeteiDetail()
        {
            IEnumerable<UdtIOBukenSeteiDetail> items = this.readFile<UdtIOBukenSeteiDetail>("UdtIOBukenSeteiDetail");

            // 読込対象の場合、新しいデータを返す
            if ((App.Current.OptionCode == ClientConstant.OPT_CODE.SEKO && importSystem.ellezaBukenSettingFlg)
                || (App.Current.OptionCode != ClientConstant.OPT_CODE.SEKO && importSystem.kanriInfFlg))
            {
                importSystem.iOBukenSeteiDetail = items;
            }
            else
            {
                importSystem.iOBukenSeteiDetail = new List<UdtIOBukenSeteiDetail>();
            }
        }

        /// <summary>
        /// 単位マスタを読み込む
        /// </summary>
        private void readTani()
        {
            IEnumerable<UdtMstTani> items = this.readFile<UdtMstTani>("UdtMstTani");

            // 読込対象の場合、新しいデータを返す
            if ((App.Current.OptionCode == ClientConstant.OPT_CODE.SEKO && importSystem.ellezaBukenSettingFlg)
                || (App.Current.OptionCode != ClientConstant.OPT_CODE.SEKO && importSystem.kanriInfFlg))
            {
                importSystem.tani = items;
            }
            else
            {
                importSystem.tani = new List<UdtMstTani>();
            }
        }

        /// <summary>
        /// 色設定マスタを読み込む
        /// </summary>
        private void readSettingColor()
        {
            // Colours follow the environment box for SEKO but kanriInfFlg for other codes.
            // writeData's colour section uses the same condition, so when that section runs, this
            // list holds the file's records.
            IEnumerable<UdtSettingColor> items = this.readFile<UdtSettingColor>("UdtSettingColor");

            // 読込対象の場合、新しいデータを返す
            if ((App.Current.OptionCode == ClientConstant.OPT_CODE.SEKO && importSystem.ellezaKankyoSettingFlg)
                || (App.Current.OptionCode != ClientConstant.OPT_CODE.SEKO && importSystem.kanriInfFlg))
            {
                importSystem.settingColor = items;
            }
            else
            {
                importSystem.settingColor = new List<UdtSettingColor>();
            }
        }

        /// <summary>
        /// 動作設定マスタを読み込む
        /// </summary>
        private void readBehaviorSettings()
        {
            // The condition matches writeData's behaviour section: the environment box for SEKO,
            // masterSettingFlg for other codes.
            IEnumerable<UdtBehaviorSettings> items = this.readFile<UdtBehaviorSettings>("UdtBehaviorSettings");

            // 読込対象の場合、新しいデータを返す
            if ((App.Current.OptionCode == ClientConstant.OPT_CODE.SEKO && importSystem.ellezaKankyoSettingFlg)
                || (App.Current.OptionCode != ClientConstant.OPT_CODE.SEKO && importSystem.masterSettingFlg))
            {
                importSystem.behaviorSettings = items;
            }
            else
            {
                importSystem.behaviorSettings = new List<UdtBehaviorSettings>();
            }
        }

        /// <summary>
        /// EXCEL提供マスタを読み込む
        /// </summary>
        private void readExcelTeikyo()
        {
            // Excel output records follow ellezaExcelOutSettingFlg for SEKO and excelOutFlg
            // otherwise. copyExcelTemplate may later clear excelOutFlg on the object that is
            // posted.
            IEnumerable<UdtExcelTeikyo> items = this.readFile<UdtExcelTeikyo>("UdtExcelTeikyo");

            // 読込対象の場合、新しいデータを返す
            if ((App.Current.OptionCode == ClientConstant.OPT_CODE.SEKO && importSystem.ellezaExcelOutSettingFlg)
                || (App.Current.OptionCode != ClientConstant.OPT_CODE.SEKO && importSystem.excelOutFlg))
            {
                importSystem.excelTeikyo = items;
            }
            else
            {
                importSystem.excelTeikyo = new List<UdtExcelTeikyo>();
            }
        }

        /// <summary>
        /// 動作設定マスタを読み込む
        /// </summary>
        private void readEllezaBehaviorSettings()
        {
            // Registered only for SEKO, and the condition accepts only SEKO, so the else branch is
            // reached when the SEKO environment box is clear.
            IEnumerable<UdtZennomexBehaviorSettings> items = this.readFile<UdtZennomexBehaviorSettings>("UdtZennomexBehaviorSettings");

            // 読込対象の場合、新しいデータを返す
            if ((App.Current.OptionCode == ClientConstant.OPT_CODE.SEKO && importSystem.ellezaKankyoSettingFlg))
            {
                importSystem.ellezaBehaviorSettings = items;
            }
            else
            {
                importSystem.ellezaBehaviorSettings = new List<UdtZennomexBehaviorSettings>();
            }
        }

        /// <summary>
        /// 表示列パターンヘッダを読み込む
        /// </summary>
        private void readColumnPatternHeader()
        {
            // Unlike the generic reader, a missing file here switches columnPatternFlg off and
            // returns without assigning columnPatternHeader.
            FileInfo fi = new FileInfo(Path.Combine(tempDirectory.FullName, "UdtIOColumnPatternHeader.xml"));

            // ファイルが存在しない場合
            if (fi.Exists == false)
            {
                // Clearing the shared flag makes readColumnPattern, readColumnPatternDetail and
                // readKeisanPattern store empty lists, even when their own files exist.
                importSystem.columnPatternFlg = false;
                return;
            }

            IEnumerable<UdtIOColumnPatternHeader> items = this.readFile<UdtIOColumnPatternHeader>("UdtIOColumnPatternHeader");

            // 読込対象の場合、新しいデータを返す
            if (importSystem.columnPatternFlg)
            {
                importSystem.columnPatternHeader = items;
            }
            else
            {
                importSystem.columnPatternHeader = new List<UdtIOColumnPatternHeader>();
            }
        }

        /// <summary>
        /// 表示列パターンを読み込む
        /// </summary>
        private void readColumnPattern()
        {
            // Same rule as the header: without UdtIOColumnPattern.xml the flag is cleared, and
            // this field and the later pattern fields are not filled from the package.
            FileInfo fi = new FileInfo(Path.Combine(tempDirectory.FullName, "UdtIOColumnPattern.xml"));

            // ファイルが存在しない場合
            if (fi.Exists == false)
            {
                importSystem.columnPatternFlg = false;
                return;
            }

            IEnumerable<UdtIOColumnPattern> items = this.readFile<UdtIOColumnPattern>("UdtIOColumnPattern");

            // 読込対象の場合、新しいデータを返す
            if (importSystem.columnPatternFlg)
            {
                importSystem.columnPattern = items;
            }
            else
            {
                importSystem.columnPattern = new List<UdtIOColumnPattern>();
            }
        }

        /// <summary>
        /// 表示列パターン明細を読み込む
        /// </summary>
        private void readColumnPatternDetail()
        {
            // The detail reader also clears the shared flag when its file is missing, and in that
            // case it does not build the zipped copy below.
            FileInfo fi = new FileInfo(Path.Combine(tempDirectory.FullName, "UdtIOColumnPatternDetail.xml"));

            // ファイルが存在しない場合
            if (fi.Exists == false)
            {
                importSystem.columnPatternFlg = false;
                return;
            }

            IEnumerable<UdtIOColumnPatternDetail> items = this.readFile<UdtIOColumnPatternDetail>("UdtIOColumnPatternDetail");

            // 読込対象の場合、新しいデータを返す
            if (importSystem.columnPatternFlg)
            {
                // 従来書式のみ、表示列バターン明細の読込
                ClientConstant.OPT_CODE optCode = App.Current.OptionCode;

                // The two modes send the detail data differently: SEKO stores the records and
                // returns, while other codes store an empty list and then send the XML file as
                // zipped bytes instead.
                switch (optCode)
                {
                    case ClientConstant.OPT_CODE.SEKO:
                        importSystem.columnPatternDetali = items;
                        return;
                    default:
                        importSystem.columnPatternDetali = new List<UdtIOColumnPatternDetail>();
                        break;
                }
                // 一時ZIPファイルのパス
                string zipFile = Path.Combine(tempDirectory.FullName, DateTime.Now.ToString("yyyyMMddhhmmss"));
                // zipファイルを作成します
                using (var zip = ZipFile.Open(zipFile, ZipArchiveMode.Create))
                {
                    // EXSファイルを作る
                    zip.CreateEntryFromFile(Path.Combine(tempDirectory.FullName, "UdtIOColumnPatternDetail.xml"), "UdtIOColumnPatternDetail.xml");
                }
                // The temporary zip sits in the temp folder under a name made of date and time
                // digits with no extension, and holds one entry, UdtIOColumnPatternDetail.xml. It
                // is read back whole into columnPatternDetaliFile and is removed with the temp
                // folder on close.
                using (FileStream fs = new FileStream(zipFile, FileMode.Open, FileAccess.Read))
                using (BinaryReader br = new BinaryReader(fs))
                {
                    // The cast to int limits the read to the int range. The archive of one XML
                    // file is read in a single ReadBytes call.
                    importSystem.columnPatternDetaliFile = br.ReadBytes((int)fs.Length);
                }
            }
            else
            {
                importSystem.columnPatternDetali = new List<UdtIOColumnPatternDetail>();
            }
        }

        /// <summary>
        /// 計算パターンを読み込む
        /// </summary>
        private void readKeisanPattern()
        {
            // The calculation pattern shares columnPatternFlg with the display patterns. A missing
            // UdtMstKeisanPattern.xml clears it, which changes the flag value posted to the
            // server.
            FileInfo fi = new FileInfo(Path.Combine(tempDirectory.FullName, "UdtMstKeisanPattern.xml"));

            // ファイルが存在しない場合
            if (fi.Exists == false)
            {
                importSystem.columnPatternFlg = false;
                return;
            }

            IEnumerable<UdtMstKeisanPattern> items = this.readFile<UdtMstKeisanPattern>("UdtMstKeisanPattern");

            // 読込対象の場合、新しいデータを返す
            if (importSystem.columnPatternFlg)
            {
                // Assigned only while columnPatternFlg is still on after the three display-pattern
                // readers have run.
                importSystem.keisanPattern = items;
            }
            else
            {
                importSystem.keisanPattern = new List<UdtMstKeisanPattern>();
            }
        }

        /// <summary>
        /// 外部システムのデータをインポートする
        /// </summary>
        private async Task<bool> writeData()
        {
            #region テーマ変更を実施

            // This condition matches readSettingColor's, so settingColor holds the file's records
            // here. First() takes the first record; an empty list throws
            // InvalidOperationException, which ends in ok_Click's catch.
            if ((App.Current.OptionCode == ClientConstant.OPT_CODE.SEKO && importSystem.ellezaKankyoSettingFlg)
                || (App.Current.OptionCode != ClientConstant.OPT_CODE.SEKO && importSystem.kanriInfFlg))
            {
                // Decided from the first colour record before anything is written. It returns true
                // when any of the two extra and five NSM colour fields is non-zero. Example: all
                // seven zero except NSM_KEI_COLOR = 5 gives true.
                bool doImp = doImportIf2_0Data();

                // Every colour value comes from the first record only; later records in the file
                // are ignored.
                Properties.Settings.Default.THEME_ID = importSystem.settingColor.First().STYLE;
                Properties.Settings.Default.MEISAI_COLOR = importSystem.settingColor.First().MEISAI_COLOR;
                Properties.Settings.Default.UNENABLE_COLOR = importSystem.settingColor.First().UNENABLE_COLOR;
                Properties.Settings.Default.COMMENT_COLOR = importSystem.settingColor.First().COMMENT_COLOR;
                Properties.Settings.Default.HAIJO_COLOR = importSystem.settingColor.First().HAIJO_COLOR;
                Properties.Settings.Default.SHOKEI_COLOR = importSystem.settingColor.First().SHOKEI_COLOR;
                Properties.Settings.Default.CHUKEI_COLOR = importSystem.settingColor.First().CHUKEI_COLOR;
                Properties.Settings.Default.DAIKEI_COLOR = importSystem.settingColor.First().DAIKEI_COLOR;
                Properties.Settings.Default.SANKOUKEI_COLOR = importSystem.settingColor.First().SANKOUKEI_COLOR;
                Properties.Settings.Default.SHOHIZEI_COLOR = importSystem.settingColor.First().SHOHIZEI_COLOR;
                Properties.Settings.Default.SAIYASUNE_COLOR = importSystem.settingColor.First().SAIYASUNE_COLOR;
                Properties.Settings.Default.KANKEIGIRI_COLOR = importSystem.settingColor.First().KANKEIGIRI_COLOR;
                Properties.Settings.Default.KOHI_COLOR = importSystem.settingColor.First().KOHI_COLOR;
                Properties.Settings.Default.TSUGITE_COLOR = importSystem.settingColor.First().TSUGITE_COLOR;
                Properties.Settings.Default.ISHIKI_COLOR = importSystem.settingColor.First().ISHIKI_COLOR;
                Properties.Settings.Default.KEIHI_COLOR = importSystem.settingColor.First().KEIHI_COLOR;
                Properties.Settings.Default.BANGONASHI_COLOR = importSystem.settingColor.First().BANGONASHI_COLOR;
                Properties.Settings.Default.BESHIMEISAI_COLOR = importSystem.settingColor.First().BESHIMEISAI_COLOR;
                Properties.Settings.Default.GOUSEIUCHIWAKE_COLOR = importSystem.settingColor.First().GOUSEIUCHIWAKE_COLOR;
                Properties.Settings.Default.FUZOKUUCHIWAKE_COLOR = importSystem.settingColor.First().FUZOKUUCHIWAKE_COLOR;
                Properties.Settings.Default.FUZOKUGOUSEI_COLOR = importSystem.settingColor.First().FUZOKUGOUSEI_COLOR;
                Properties.Settings.Default.DAIKAUCHIWAKE_COLOR = importSystem.settingColor.First().DAIKAUCHIWAKE_COLOR;
                Properties.Settings.Default.DAIKAGOUSEI_COLOR = importSystem.settingColor.First().DAIKAGOUSEI_COLOR;
                // IF2.0形式の場合、追加カラー設定を反映
                if (doImp)
                {
                    // The two extra colours are applied only when doImp found a non-zero extra
                    // field. Otherwise the local values stay unchanged.
                    Properties.Settings.Default.MODE2_KEIHI_COLOR = importSystem.settingColor.First().ZENNOMEX_KEIHI_COLOR;
                    Properties.Settings.Default.MODE2_HOTEI_COLOR = importSystem.settingColor.First().ZENNOMEX_HOTEI_COLOR;
                }
                // オプション別のカラー設定を反映
                switch (App.Current.OptionCode)
                {
                    // SEKO always takes the five NSM colours and the two gyosha colours. MODE5
                    // takes only the total and grand-total NSM values under its own names, and
                    // other codes take the NSM colours only when doImp is true.
                    case ClientConstant.OPT_CODE.SEKO:
                        Properties.Settings.Default.NSM_SHOSHOKEI_COLOR = importSystem.settingColor.First().NSM_SHOSHOKEI_COLOR;
                        Properties.Settings.Default.NSM_KEI_COLOR = importSystem.settingColor.First().NSM_KEI_COLOR;
                        Properties.Settings.Default.NSM_GOKEI_COLOR = importSystem.settingColor.First().NSM_GOKEI_COLOR;
                        Properties.Settings.Default.NSM_KAIKEI_COLOR = importSystem.settingColor.First().NSM_KAIKEI_COLOR;
                        Properties.Settings.Default.NSM_SOKEI_COLOR = importSystem.settingColor.First().NSM_SOKEI_COLOR;
                        Properties.Settings.Default.MODE2_GYOSHA_ADD_COLOR = importSystem.settingColor.First().ZENNOMEX_GYOSHA_ADD_COLOR;
                        Properties.Settings.Default.MODE2_GYOSHA_ADOPT_COLOR = importSystem.settingColor.First().ZENNOMEX_GYOSHA_ADOPT_COLOR;
                        break;
                    case ClientConstant.OPT_CODE.MODE5:
                        // MODE5 stores values from the NSM fields under MODE5 setting names, so
                        // the package needs no MODE5-specific fields.
                        Properties.Settings.Default.MODE5_GOKEI_COLOR = importSystem.settingColor.First().NSM_GOKEI_COLOR;
                        Properties.Settings.Default.MODE5_KAIKEI_COLOR = importSystem.settingColor.First().NSM_KAIKEI_COLOR;
                        break;
                    // その他の場合、IF2.0形式のときのみ反映
                    default:
                        if (doImp)
                        {
                            Properties.Settings.Default.NSM_SHOSHOKEI_COLOR = importSystem.settingColor.First().NSM_SHOSHOKEI_COLOR;
                            Properties.Settings.Default.NSM_KEI_COLOR = importSystem.settingColor.First().NSM_KEI_COLOR;
                            Properties.Settings.Default.NSM_GOKEI_COLOR = importSystem.settingColor.First().NSM_GOKEI_COLOR;
                            Properties.Settings.Default.NSM_KAIKEI_COLOR = importSystem.settingColor.First().NSM_KAIKEI_COLOR;
                            Properties.Settings.Default.NSM_SOKEI_COLOR = importSystem.settingColor.First().NSM_SOKEI_COLOR;
                        }
                        break;
                }

                // Save persists the user settings right away, before the web service call, so
                // these values stay applied even if the server later reports an error.
                Properties.Settings.Default.Save();
            }
            #endregion

            #region 動作設定に対して、左のインポートを実施

            // This condition matches readBehaviorSettings, so First() reads the file's first
            // behaviour record. An empty file list throws, which ends the import in ok_Click's
            // catch.
            if ((App.Current.OptionCode == ClientConstant.OPT_CODE.SEKO && importSystem.ellezaKankyoSettingFlg)
                || (App.Current.OptionCode != ClientConstant.OPT_CODE.SEKO && importSystem.masterSettingFlg))
            {
                Properties.Settings.Default.ENV_CAN_INP_WHEN_TANKA_IS_NULL = importSystem.behaviorSettings.First().CAN_INP_WHEN_TANKA_IS_NULL;
                Properties.Settings.Default.ENV_CAN_MOVE_WHEN_SINGLECLICKED = importSystem.behaviorSettings.First().CAN_MOVE_WHEN_SINGLECLICKED;
                Properties.Settings.Default.ENV_MOVE_ALL_TANKA_CELL = importSystem.behaviorSettings.First().MOVE_ALL_TANKA_CELL;
                Properties.Settings.Default.ENV_CAN_CHANGE_SHOSU_KETA = importSystem.behaviorSettings.First().CAN_CHANGE_SHOSU_KETA;
                Properties.Settings.Default.ENV_COPY_TANI_AND_TANKA = importSystem.behaviorSettings.First().COPY_TANI_AND_TANKA;
                Properties.Settings.Default.ENV_SAME_SOURCE_AND_TARGET = importSystem.behaviorSettings.First().SAME_SOURCE_AND_TARGET;
                Properties.Settings.Default.ENV_EXCLUDE_INVALID_TANI = importSystem.behaviorSettings.First().EXCLUDE_INVALID_TANI;
                Properties.Settings.Default.ENV_TARGET_LOWER_LEVEL = importSystem.behaviorSettings.First().TARGET_LOWER_LEVEL;
                Properties.Settings.Default.ENV_IMP_KAISO_CODE_AT_BCS = importSystem.behaviorSettings.First().IMP_KAISO_CODE_AT_BCS;
                Properties.Settings.Default.ENV_EXP_KAISO_CODE_AT_BCS = importSystem.behaviorSettings.First().EXP_KAISO_CODE_AT_BCS;
                Properties.Settings.Default.ALIGN_SURYO = importSystem.behaviorSettings.First().ALIGN_SURYO;
                Properties.Settings.Default.SUM_ALL_RANGE = importSystem.behaviorSettings.First().SUM_ALL_RANGE;
                Properties.Settings.Default.ENV_BACKSPACE_MOVE_PREV = importSystem.behaviorSettings.First().BACKSPACE_MOVE_PREV;
                // Setting and source names differ here: ENV_CAN_ZERO_KIBO_KG is filled from
                // CAN_NULL_KIBO_KG, and the next line fills ENV_CAN_INPUT_SURYO_TANKA_KEI_GYO from
                // INPUT_SURYO_TANI_KEI_GYO. Keep these pairings when editing either side.
                Properties.Settings.Default.ENV_CAN_ZERO_KIBO_KG = importSystem.behaviorSettings.First().CAN_NULL_KIBO_KG;
                Properties.Settings.Default.ENV_CAN_INPUT_SURYO_TANKA_KEI_GYO = importSystem.behaviorSettings.First().INPUT_SURYO_TANI_KEI_GYO;
                Properties.Settings.Default.ENV_OUTPUT_WARNING_MEISAI_TO_KEI = importSystem.behaviorSettings.First().OUTPUT_WARNING_MEISAI_TO_KEI;
                Properties.Settings.Default.ENV_CLEAR_TANKA_COMMENT_TO_MEISAI = importSystem.behaviorSettings.First().CLEAR_TANKA_COMMENT_TO_MEISAI;
                Properties.Settings.Default.ENV_CLEAR_TANKA_WITH_TANI_CLEAR = importSystem.behaviorSettings.First().CLEAR_TANKA_WITH_TANI_CLEAR;
                Properties.Settings.Default.ENV_MITSUMMORI_COLUMN_COLOR_HEADER_MATCH = importSystem.behaviorSettings.First().MITSUMMORI_COLUMN_COLOR_HEADER_MATCH;
                Properties.Settings.Default.ENV_CONTRACT_1ST_DEPTH = importSystem.behaviorSettings.First().CONTRACT_1ST_DEPTH;
                Properties.Settings.Default.ENV_LOAD_SET_SELECT_NO = importSystem.behaviorSettings.First().LOAD_SET_SELECT_NO;
                // Saved separately from the colour section, so a failure in a later section leaves
                // the colour and behaviour values already persisted.
                Properties.Settings.Default.Save();
            }
            #endregion

            #region 第2工法のオリジナル設定（従来書式の場合、次のオリジナルデータを動作設定画面から設定変更可能。）

            // Only SEKO carries the extra behaviour file, because readEllezaBehaviorSettings is
            // registered only for that option code.
            if ((App.Current.OptionCode == ClientConstant.OPT_CODE.SEKO && importSystem.ellezaKankyoSettingFlg))
            {
                // 単価キー
                Properties.Settings.Default.ENV_TANKA_SAIYO_SETTEI = XmlSerializerUtility.InstanceToString(importSystem.ellezaBehaviorSettings.First().TANKA_SAIYO_COMMENT_SETTEI_Value);

                // 端数調整リセット
                Properties.Settings.Default.ENV_RESET_HASU_CHOSEI = importSystem.ellezaBehaviorSettings.First().RESET_DEFAULT_HASU_CHOSEI;

                // 仕切金合計２レコード禁止
                Properties.Settings.Default.ENV_NOT_EDIT_TWO_REC = importSystem.ellezaBehaviorSettings.First().NOT_EDIT_TWO_REC;

                // 下見積作業状態初期値
                Properties.Settings.Default.ENV_SHITAMITSUMORI_DEFAULT_SAGYO = importSystem.ellezaBehaviorSettings.First().SHITAMITSUMORI_DEFAULT_SAGYO;

                //工事概要総括表設定リスト
                Properties.Settings.Default.MODE2_KOJIGAIYO_SOKATSUHYO_SETEI_LIST = XmlSerializerUtility.InstanceToString(importSystem.ellezaBehaviorSettings.First().MODE2_KOJIGAIYO_SOKATSUHYO_SETEI_LIST);

                //予備見出し１
                Properties.Settings.Default.MODE2_YOBI_MIDASHI_1 = importSystem.ellezaBehaviorSettings.First().MODE2_YOBI_MIDASHI_1;

                //予備見出し２
                Properties.Settings.Default.MODE2_YOBI_MIDASHI_2 = importSystem.ellezaBehaviorSettings.First().MODE2_YOBI_MIDASHI_2;

                //予備見出し３
                Properties.Settings.Default.MODE2_YOBI_MIDASHI_3 = importSystem.ellezaBehaviorSettings.First().MODE2_YOBI_MIDASHI_3;

                //予備見出し４
                Properties.Settings.Default.MODE2_YOBI_MIDASHI_4 = importSystem.ellezaBehaviorSettings.First().MODE2_YOBI_MIDASHI_4;

                //予備見出し５
                Properties.Settings.Default.MODE2_YOBI_MIDASHI_5 = importSystem.ellezaBehaviorSettings.First().MODE2_YOBI_MIDASHI_5;

                //予備見出し６
                Properties.Settings.Default.MODE2_YOBI_MIDASHI_6 = importSystem.ellezaBehaviorSettings.First().MODE2_YOBI_MIDASHI_6;

                //予備見出し７
                Properties.Settings.Default.MODE2_YOBI_MIDASHI_7 = importSystem.ellezaBehaviorSettings.First().MODE2_YOBI_MIDASHI_7;

                //予備見出し８
                Properties.Settings.Default.MODE2_YOBI_MIDASHI_8 = importSystem.ellezaBehaviorSettings.First().MODE2_YOBI_MIDASHI_8;

                //予備見出し９
                Properties.Settings.Default.MODE2_YOBI_MIDASHI_9 = importSystem.ellezaBehaviorSettings.First().MODE2_YOBI_MIDASHI_9;

                // The unit-price key setting and the summary-sheet list are stored as XML strings
                // through XmlSerializerUtility, and the other values are stored as they are. All
                // come from the first record.
                Properties.Settings.Default.Save();
            }

            #endregion

            #region Excelテンプレートファイルのインポート

            // Excelテンプレートをインポートする場合
            if (importSystem.excelTemplateFlg)
            {
                // 従来書式
                ClientConstant.OPT_CODE optCode = App.Current.OptionCode;

                // Both modes copy the main templates. SEKO also copies the extra template set, and
                // copyExcelTemplateN itself returns early for any other code.
                switch (optCode)
                {
                    case ClientConstant.OPT_CODE.SEKO:
                        // テンプレートをコピーする
                        copyExcelTemplate();
                        // 追加テンプレートをコピーする
                        copyExcelTemplateN();
                        break;
                    default:
                        // テンプレートをコピーする
                        copyExcelTemplate();
                        break;
                }
            }

            #endregion

            #region Webサービス呼び出し

            // 呼出URL入力
            string url = string.Empty;
            // The endpoint depends on the option code, and importSystem is posted as one object.
            switch (App.Current.OptionCode)
            {
                // 従来書式
                case ClientConstant.OPT_CODE.SEKO:
                    // The endpoint depends on the option code, and SEKO uses its own service
                    // method. importSystem is posted as one object in both cases.
                    url = "C131_SystemMstImport.svc/writeEllezaSystemMst";
                    break;
                default:
                    url = "C131_SystemMstImport.svc/writeSystemMst";
                    break;
            }

            // HTTPクライアントを取得
            EsHttpClient httpClient = EsHttpClient.Instance;

            // HTTPレスポンス取得
            HttpResponseMessage response = await httpClient.SendRequestAsync(this, url, importSystem);

            // GetStatus gives a status name that Enum.Parse maps to the C131_SYSTEM_MST_IMPORT
            // enum. A name outside that enum throws ArgumentException, which ok_Click's catch
            // reports as an import error.
            var status = ServiceUtility.GetStatus(response);

            // WEBサービス処理結果がエラーの場合
            if ((K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.C131_SYSTEM_MST_IMPORT)Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.C131_SYSTEM_MST_IMPORT), status)
                == K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.C131_SYSTEM_MST_IMPORT.DATABASE_ERROR)
            {
                // Only DATABASE_ERROR counts as failure here. Local settings and template files
                // changed above remain in place.
                return false;
            }

            // Any status other than DATABASE_ERROR is treated as success.
            return true;

            #endregion
        }

        /// <summary>
        /// IF2.0形式のカラー設定を含むかを判定する
        /// </summary>
        /// <returns></returns>
        private bool doImportIf2_0Data()
        {
            // 追加カラー設定のいずれかが設定されている場合
            if (importSystem.settingColor.First().ZENNOMEX_KEIHI_COLOR != 0
                || importSystem.settingColor.First().ZENNOMEX_HOTEI_COLOR != 0
                || importSystem.settingColor.First().NSM_SHOSHOKEI_COLOR != 0
                || importSystem.settingColor.First().NSM_KEI_COLOR != 0
                || importSystem.settingColor.First().NSM_GOKEI_COLOR != 0
                || importSystem.settingColor.First().NSM_KAIKEI_COLOR != 0
                || importSystem.settingColor.First().NSM_SOKEI_COLOR != 0)
            {
                // IF2.0形式と判定する
                return true;
            }

            // IF2.0形式と判定しない
            return false;
        }

        /// <summary>
        /// EXCELテンプレートを生成する
        /// </summary>
        private void copyExcelTemplate()
        {
            // 解凍対象取得
            DirectoryInfo excelTempDir = FileUtility.CreateTempDirectory();
            // A second temporary folder, separate from tempDirectory, receives the template
            // archive so that its contents can be copied as a tree. It is deleted when the archive
            // is missing and after a normal copy.
            string excelTempFilePath = Path.Combine(tempDirectory.FullName, "excelTemplateDir.zip");
            // excelTemplateDir.zip is optional in the package. Without it nothing is copied and
            // both Excel flags keep their ticked values.
            if (File.Exists(excelTempFilePath))
            {
                // excelTemplateDir.zipファイルを解凍する
                ZipFile.ExtractToDirectory(excelTempFilePath, excelTempDir.FullName);
            }
            else
            {
                // The empty extraction folder is removed before returning, since nothing will be
                // copied from it.
                excelTempDir.Delete(true);
                return;
            }

            // SS形式の帳票が存在するかチェック
            if (this.checkSSExportData(excelTempDir.FullName)
                && App.Current.OptionCode != ClientConstant.OPT_CODE.SEKO)
            {
                // Outside SEKO, a template that checkSSExportData accepts is not copied. Both
                // Excel flags on importSystem are cleared before it is posted, so the object sent
                // to the server carries them as false.
                this.importSystem.excelTemplateFlg = false;
                this.importSystem.excelOutFlg = false;
                return;
            }

            // 移動先パス
            string moveFilePath = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
            // TEMPLATE_PATH is joined to the folder of the running executable. If the setting held
            // an absolute path, Path.Combine would return that path alone.
            string templatePath = Path.Combine(moveFilePath, Properties.Settings.Default.TEMPLATE_PATH);
            // 下見積テンプレート複写
            copyDirectory(excelTempDir.FullName, templatePath, true);

            // 解凍対象削除
            excelTempDir.Delete(true);
        }

        /// <summary>
        /// インポート対象のSS形式の帳票が存在するかチェック
        /// </summary>
        /// <param name="dirPath"></param>
        /// <returns></returns>
        private bool checkSSExportData(string dirPath)
        {
            // Opens the estimate template from the extracted folder with the XlsxCreator. It
            // reports true only when the book opens and none of its sheets has the exact name
            // compared below.
            using (JalvoRia.ExcelCreator.Xlsx.XlsxCreator creator = new JalvoRia.ExcelCreator.Xlsx.XlsxCreator())
            {
                //ブック(テンプレート)をOPEN
                creator.OpenBook(Path.Combine(dirPath, Properties.Settings.Default.TEMPLATE_MITSUMORISHO), string.Empty);

                // An open error counts as no SS data, so a missing or unreadable book lets
                // copyExcelTemplate go on and copy the templates.
                if (creator.ErrorNo != JalvoRia.ExcelCreator.ErrorNo.NoError)
                {
                    // オープンエラーの場合、チェックしない
                    return false;
                }

                // シート数分繰り返す(帳票の数分)
                for (int i = 0; i < creator.SheetCount; i++)
                {
                    //シートNoを設定する
                    creator.SheetNo = i;

                    // The first sheet with this exact name ends the check with false. Sheet
                    // numbers run from 0 to SheetCount - 1; for example, in a book of three sheets
                    // where sheet 1 matches, sheet 2 is never examined.
                    if (creator.SheetName == "社内管理帳票（横）19行")
                    {
                        return false;
                    }
                }
            }

            // Reached when the book opened and no sheet name matched, which makes
            // copyExcelTemplate skip the copy outside SEKO.
            return true;
        }

        /// <summary>
        /// Copies the extra template set from excelTemplateNDir.zip, for SEKO only. Unlike
        /// copyExcelTemplate it runs no sheet check and never changes the import flags.
        /// </summary>
        private void copyExcelTemplateN()
        {
            // 従来書式のみ
            ClientConstant.OPT_CODE optCode = App.Current.OptionCode;

            switch (optCode)
            {
                case ClientConstant.OPT_CODE.SEKO:
                    break;
                default:
                    return;
            }
            // 解凍対象取得
            DirectoryInfo excelTempDir = FileUtility.CreateTempDirectory();
            // Like the main archive, this one is optional. A package without it leaves the extra
            // template folder untouched.
            string excelTempFilePath = Path.Combine(tempDirectory.FullName, "excelTemplateNDir.zip");
            if (File.Exists(excelTempFilePath))
            {
                // excelTemplateNDir.zipファイルを解凍する
                ZipFile.ExtractToDirectory(excelTempFilePath, excelTempDir.FullName);
            }
            else
            {
                // The unused extraction folder is deleted before returning.
                excelTempDir.Delete(true);
                return;
            }
            // 移動先パス
            string moveFilePath2 = string.Empty;
            // The destination is built from the drive root of the executable, not from its folder.
            // With the executable under C:\App\bin the root is C:\, and MODE2_TEMPLATE_EXCEL is
            // joined to that.
            string MODE2_dir= Directory.GetDirectoryRoot(Assembly.GetEntryAssembly().Location);
            moveFilePath2 = Path.Combine(MODE2_dir, Properties.Settings.Default.MODE2_TEMPLATE_EXCEL);
            // エクセルテンプレートを複写
            copyDirectory(excelTempDir.FullName, moveFilePath2, true);

            // 解凍対象削除
            excelTempDir.Delete(true);
        }
        /// <summary>
        /// Copies a folder tree recursively. With bOverwrite true every file replaces its target;
        /// with false only files absent at the destination are copied. A destination folder that
        /// does not exist yet is created, given the source folder's attributes, and filled in
        /// overwrite mode, and that mode is passed down to its sub-folders.
        /// </summary>
        private void copyDirectory(string stSourcePath, string stDestPath, bool bOverwrite)
        {
            // コピー先のディレクトリがなければ作成する
            if (Directory.Exists(stDestPath) == false)
            {
                Directory.CreateDirectory(stDestPath);
                // The new folder takes the source folder's attributes, so flags such as hidden or
                // read-only on the extracted folder carry over to the destination.
                File.SetAttributes(stDestPath, File.GetAttributes(stSourcePath));
                // A folder that was just created has no files to keep, so overwrite mode is forced
                // for it and for everything below it.
                bOverwrite = true;
            }

            // 以前のファイルを上書きする場合
            if (bOverwrite == true)
            {
                // ファイルをコピー
                foreach (string sFile in System.IO.Directory.GetFiles(stSourcePath))
                {
                    string strToPath = Path.Combine(stDestPath, Path.GetFileName(sFile));
                    // The third argument true replaces an existing target file of the same name.
                    File.Copy(sFile, strToPath, true);
                }

                // ディレクトリをコピー（再帰を使用）
                foreach (string sFolder in System.IO.Directory.GetDirectories(stSourcePath))
                {
                    string strToPath = Path.Combine(stDestPath, Path.GetFileName(sFolder));
                    // Sub-folders inherit overwrite mode, so the whole tree below is replaced.
                    copyDirectory(sFolder, strToPath, bOverwrite);
                }
            }
            else
            {
                // ファイルをコピー
                foreach (string sFile in System.IO.Directory.GetFiles(stSourcePath))
                {
                    string strToPath = Path.Combine(stDestPath, Path.GetFileName(sFile));
                    // Existing files are kept. Example: if the target holds a.xlsx and the source
                    // holds a.xlsx and b.xlsx, only b.xlsx is copied.
                    if (File.Exists(strToPath) == false)
                    {
                        File.Copy(sFile, strToPath, false);
                    }
                }

                // ディレクトリをコピー（再帰を使用）
                foreach (string sFolder in System.IO.Directory.GetDirectories(stSourcePath))
                {
                    string strToPath = Path.Combine(stDestPath, Path.GetFileName(sFolder));
                    // Recursion keeps bOverwrite false, but any sub-folder missing at the
                    // destination switches itself to overwrite mode on creation.
                    copyDirectory(sFolder, strToPath, bOverwrite);
                }
            }
        }

        #endregion
    }
}
