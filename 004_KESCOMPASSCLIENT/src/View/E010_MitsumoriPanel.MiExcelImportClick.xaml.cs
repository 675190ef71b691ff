/*
 * Imports one Excel file of detail rows under the selected tree node of the estimate panel and
 * uploads it to the server, plus two refresh helpers. The menu handler checks the node and builds
 * the import settings, then lets the importer choose a file and parse it into a WsImportData. The
 * parsed rows are serialized into a temporary Data directory, zipped, and posted to the
 * WriteExcelData service. The number that call returns is passed to FlushImportData. The outer
 * finally requests DelHaitaInfo for the property and deletes the temporary directory. After a
 * completed upload the tree is reloaded and applied. The two refresh methods forward to refresh
 * routines with fixed false arguments.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT.Resource;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Utility;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using Newtonsoft.Json;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using System.Linq;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.ComponentModel;
using System.Runtime.Serialization.Formatters.Binary;
using System.Data;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
	public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
	{
        private async void mi_Excel_Import_Click(object sender, RoutedEventArgs e)
        {
            // 明細行を持つ階層には取り込めない
            if (this.CurrentNode.Children == null && this.CurrentNode.Tree.UCHIWAKE_SHUBETSU_KBN != 3)
            {
                // The node is refused only when Children is null and UCHIWAKE_SHUBETSU_KBN is not
                // 3. A node with a child collection passes, even if that collection is empty.
                System.Windows.MessageBox.Show("選択した階層に明細行が存在するので、Excel取り込みが出来ません。",
                                               K_ESCOMPASS_CLIENT.Resource.Display.DLG_ERROR,
                                               MessageBoxButton.OK,
                                               MessageBoxImage.Hand);
                return;
            }

            // 内訳設定情報読取り
            var torikomiPrm = new UdtDataTorikomiSeteiPrm();
            // These settings travel to the importer through SelectImportTarget and to the server
            // inside importData.TorikomiSeteiPrm. BUKEN_NO here comes from BukenInfo, and the
            // outer finally reads it back to release the lock.
            torikomiPrm.BUI_FLG = false;                                    // BUI取込フラグ
            torikomiPrm.BUKEN_NM = BukenInfo.BUKEN_NM_1;                    // 物件名
            torikomiPrm.BUKEN_NO = BukenInfo.BUKEN_NO;                      // 物件BTREE番号
            torikomiPrm.CINET_TORIKOMI_JOKEN = 0;                           // C-NET取込時取込条件
            torikomiPrm.CODE_HENKAN_FLG = true;                             // コード変換フラグ
            torikomiPrm.COMPASS_TORIKOMI_FLG = false;                       // COMPASS取込フラグ
            torikomiPrm.DATA_KEISHIKI = 3;                                  // データ形式
            torikomiPrm.HON_TANI_KANSAN = false;                            // 取込む明細の単位に本体単価を掛けた結果を単価にする
            torikomiPrm.KAMOKU_JOKEN = false;                               // 科目条件
            torikomiPrm.MEISAIGAKUSHU_SHIYO_FLG = true;                     // 明細学習使用フラグ
            torikomiPrm.MOJININSHIKI_SHIYO_FLG = true;                      // 文字認識使用フラグ
            torikomiPrm.NAIGAI_KBN_HENKO_COMMENT_JOKEN = false;             // 内外区分変更コメント情報取込み条件
            torikomiPrm.PROJECT_NO = ProjectInf.PROJECT_NO;                 // プロジェクトNO
            torikomiPrm.SEDAI_KANRI_NO = BukenInfo.SEDAI_KANRI_NO;          // 世代管理番号
            torikomiPrm.SHIAGE_KBN_HENKO_COMMENT_JOKEN = false;             // 仕上区分変更コメント情報取込み条件
            torikomiPrm.SYSTEM_TYPE = 0;                                    // 利用システム
            torikomiPrm.TORIKOMI_JOKEN_FLG = false;                         // 取込み条件使用フラグ
            torikomiPrm.TSUIKA_MEISAI_FUSEN_FUYO = true;                    // 追加明細付箋付与
            torikomiPrm.TSUIKA_MEISAI_FUSEN_KAKIKAE = false;                // 追加明細付箋書替え
            torikomiPrm.TSUIKA_MEISAI_NYURYOKU_ICHI = false;                // 追加明細入力位置
            torikomiPrm.VERSION = 0;                                        // バージョン
            var kno = 0;
            if (this.CurrentNode.Children != null)
            {
                var child = this.CurrentNode.Children.ToList();
                // kno becomes the highest DISP_NO among the children. Max over nullable values
                // skips nulls and returns null for an empty or all-null list, which maps to 0. For
                // example, DISP_NO values 3, null and 7 give 7, and no children give 0.
                kno = child.Max(x => x.Tree.DISP_NO) ?? 0;  // 区切に何も紐付いていない場合を考慮
            }

            // ExcelデータインポートImporterを生成
            ID000_FileImporter importer = null;
            var mode = D040_010_ExcelImportDetail.MODE.NORMAL;

            // The selected node's UCHIWAKE_NO becomes the target breakdown that the imported rows
            // are placed under.
            var baseMeisaiBukiNo = (int?)this.CurrentNode.Tree.UCHIWAKE_NO;       // 取込先の内訳番号
            // The importer is built in NORMAL mode with the target number and the highest display
            // number. The rest of the method uses it only through the ID000_FileImporter members.
            importer = new D040_010_ExcelImportDetail(mode, baseMeisaiBukiNo, kno);

            if (App.Current.SystemType != 1)
            {
                torikomiPrm.MOJININSHIKI_SHIYO_FLG = true;
                torikomiPrm.MEISAIGAKUSHU_SHIYO_FLG = true;     //厳しすぎるとマッチしないのでゆるく。
            }

			// The file is chosen here, before any temporary directory exists. Only CANCEL and the
			// two extension and format errors stop here; any other result continues to the import.
			var importResult = importer.SelectImportTarget(torikomiPrm);
			System.Diagnostics.Debug.WriteLine("importResult: " + importResult);

			// キャンセルされた場合
			if (importResult == K_ESCOMPASS_CLIENT.Model.D000_FileImportCommon.IMPORT_RESULT.CANCEL)
			{
				return;
			}
			// 拡張子が「xls」の場合
			else if (importResult == K_ESCOMPASS_CLIENT.Model.D000_FileImportCommon.IMPORT_RESULT.ERR_EXTENSION_XLS)
			{
                System.Windows.MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.ED000_019,
                                                                    K_ESCOMPASS_CLIENT.Resource.Display.DLG_ERROR,
                                                                    MessageBoxButton.OK,
                                                                    MessageBoxImage.Hand);
				return;
			}
			else if( importResult == K_ESCOMPASS_CLIENT.Model.D000_FileImportCommon.IMPORT_RESULT.ERR_FILE_FORMAT)
			{
                System.Windows.MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.ED000_002,
                                               K_ESCOMPASS_CLIENT.Resource.Display.DLG_ERROR,
                                               MessageBoxButton.OK,
                                               MessageBoxImage.Hand);
				return;
			}


			// ImportDataインスタンスを生成
			var seikyu = false;
			// FlgBcsKamokuSet is sent as the inverse of the ENV_IMP_KAISO_CODE_AT_BCS user
			// setting.
			seikyu = !Settings.Default.ENV_IMP_KAISO_CODE_AT_BCS;

            // Both entries are created with IsSelected true, so the Where filter below passes both
            // kinds, 00 and 01, to the server.
            var torikomiCheckLists = new ObservableCollection<VmCheckList>();
            // 本のみ
            torikomiCheckLists.Add(new VmCheckList()
            {
                HanyoMeishoKbn = 00,
                IsSelected = true
            });
            // 付表も取込む
            torikomiCheckLists.Add(new VmCheckList()
            {
                HanyoMeishoKbn = 01,
                IsSelected = true
            });

            // The overwrite settings come from UwagakiPrmUtility and are sent unchanged with the
            // import data.
            var uwagakiPrm = UwagakiPrmUtility.GetUwagakiPrms();


            // CompassTorikomisaki is left null. DataDirectory is filled in later, once the
            // temporary directory exists.
            WsImportData importData = new WsImportData { TorikomiSeteiPrm = torikomiPrm,
                                                         TorikomiCheckList = torikomiCheckLists.Where(item => item.IsSelected).ToArray(),
                                                         CompassTorikomisaki = null,
                                                         FlgBcsKamokuSet = seikyu,
                                                         BukenSetei = BukenSetei,
                                                         UwagakiseteiPrm = uwagakiPrm,
                                                         MstTaniList = BukenInitData.TaniList
            };

            // 見積丸め処理クラス
            importer.hasuKeisan = MitsumoriCalc.HasuKeisan;

            // Centering applies only when the importer is itself a WPF Window; otherwise the cast
            // yields null and the step is skipped.
            Window win = importer as Window;
            if (win != null)
            {
                win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            }

            // A null directory means no temporary location could be made. The import stops with
            // ED000_001 before anything is parsed.
            var tmpDirInfo = FileUtility.CreateTempDirectory();
            if( tmpDirInfo == null ){
                System.Windows.MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.ED000_001,
                                               K_ESCOMPASS_CLIENT.Resource.Display.DLG_ERROR,
                                               MessageBoxButton.OK,
                                               MessageBoxImage.Hand);
                return;
            }
            // Parsed data is written under a Data subfolder of the temporary directory. The zip
            // file is created beside that folder, so deleting the temporary directory recursively
            // removes both.
            importData.DataDirectory = new System.IO.DirectoryInfo( Path.Combine( tmpDirInfo.FullName, "Data" ));
            try{
                importData.DataDirectory.Create();
            }catch{
                System.Windows.MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.ED000_001,
                                               K_ESCOMPASS_CLIENT.Resource.Display.DLG_ERROR,
                                               MessageBoxButton.OK,
                                               MessageBoxImage.Hand);
                return;
            }

            // From here on, every exit runs the outer finally, including the early returns inside
            // the switch and the upload block.
            try
            {
                // EXCELインポート実行
                var importRet = importer.ImportFile(importData);
                // Stays null on every return path, and only the SUCCESS case assigns it. A
                // non-null value is what opens the upload block below.
                bool? showCompMessage = null;
                switch (importRet)
                {
                    case K_ESCOMPASS_CLIENT.Model.D000_FileImportCommon.IMPORT_RESULT.CANCEL:
                        return;
                    case K_ESCOMPASS_CLIENT.Model.D000_FileImportCommon.IMPORT_RESULT.ERR_DATA_FORMAT:
                    // Data-format errors and warnings are handled alike. An empty error list ends
                    // the import, and a non-empty one is shown so the user can choose whether to
                    // go on.
                    case K_ESCOMPASS_CLIENT.Model.D000_FileImportCommon.IMPORT_RESULT.WARNING_DATA_FORMAT:
                        // 明細読込結果が0の場合、エラーリストを出さずに終了する。
                        if (importData.TorikomiErrorList.Count() < 1)
                        {
                            MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.ED000_002,
                                                K_ESCOMPASS_CLIENT.Resource.Display.DLG_ERROR,
                                                MessageBoxButton.OK,
                                                MessageBoxImage.Hand);
                            return;
                        }
                        // 明細読込結果が0でない場合、エラーリストを表示して続行するか確認する。
                        else
                        {
                            var wind = new D000_002_ErrorListWindow(importData.TorikomiErrorList, importRet, false);
                            wind.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                            wind.ShowDialog();
                            var showFlgMessage = wind.DialogResult;
                            // Only an explicit false cancels. A DialogResult of true or null jumps
                            // to the SUCCESS case and continues the import.
                            if (showFlgMessage == false) return;
                            goto case K_ESCOMPASS_CLIENT.Model.D000_FileImportCommon.IMPORT_RESULT.SUCCESS;
                        }
                    // Any result not named in a case, including the file errors handled earlier,
                    // ends with the generic format message.
                    default:
                        MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.ED000_002,
                                            K_ESCOMPASS_CLIENT.Resource.Display.DLG_ERROR,
                                            MessageBoxButton.OK,
                                            MessageBoxImage.Hand);
                        return;
                    case K_ESCOMPASS_CLIENT.Model.D000_FileImportCommon.IMPORT_RESULT.SUCCESS:
                        // Success with zero detail rows shows a warning and stops before anything
                        // is written or sent.
                        if (importData.TorikomiUchiwakeDetail.Count() == 0)
                        {
                            MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.WZ999_001,
                                                K_ESCOMPASS_CLIENT.Resource.Display.DLG_WARNING,
                                                MessageBoxButton.OK,
                                                MessageBoxImage.Warning);
                            return;
                        }

                        // 取込完了メッセージ出力の制御
                        showCompMessage = false;
                        // For any other SystemType, showCompMessage stays false, which is still
                        // non-null, so the upload runs.
                        if (App.Current.SystemType == 0)
                        {
                            // 一般ユーザーの場合は常に出力する。
                            showCompMessage = true;
                        }
                        break;
                }

                // 処理中ダイアログ生成
                Z090_010_ProgressWindow progressWindow = null;
                // Only SystemType 0 sets this to true, but any value set by the success path
                // writes and sends the data. The lock release and temp cleanup in the outer
                // finally still run and the tree is reloaded.
                if( showCompMessage != null ){
                    // 処理中インジケーターを表示する
                    progressWindow = new Z090_010_ProgressWindow("処理中");
                    progressWindow.WindowStartupLocation = WindowStartupLocation.CenterScreen;

                    try{
                        // 処理中にする

                        Mouse.OverrideCursor = System.Windows.Input.Cursors.Wait;
                        // Disabling the panel and setting the wait cursor are undone in the inner
                        // finally, whichever way the upload ends.
                        this.IsEnabled = false;

                        // 処理中インジケーターの表示
                        if (progressWindow != null) progressWindow.Show();

                        var httpClient = EsHttpClient.Instance;

                        HttpResponseMessage response = null;

                        // ファイルをWRITE
                        BinaryFormatter bf = new BinaryFormatter();

                        // 明細に物件番号を設定する。
                        foreach (UdtDataTorikomiUchiwakeDetail meisai in importData.TorikomiUchiwakeDetail)
                        {
                            // Every detail and description row is stamped with the BUKEN_NO from
                            // BukenSetei before serialization. That source differs from BukenInfo,
                            // which torikomiPrm uses.
                            meisai.BUKEN_NO = importData.BukenSetei.BUKEN_NO;
                        }
                        foreach (UdtDataTorikomiUchiwakeTekiyo bi in importData.TorikomiUchiwakeTekiyo)
                        {
                            bi.BUKEN_NO = importData.BukenSetei.BUKEN_NO;
                        }

                        // Rows are written with BinaryFormatter under fixed file names inside the
                        // Data folder, one file per list.
                        var detailFileName = Path.Combine(importData.DataDirectory.FullName, "UdtDataTorikomiUchiwakeDetail.bin");
                        using(var fileStream = File.OpenWrite(detailFileName)){
                            bf.Serialize(fileStream, importData.TorikomiUchiwakeDetail);
                        }

                        var biFileName = Path.Combine(importData.DataDirectory.FullName, "UdtDataTorikomiUchiwakeTekiyo.bin");
                        using(var fileStream = File.OpenWrite(biFileName)){
                            bf.Serialize(fileStream, importData.TorikomiUchiwakeTekiyo);
                        }

                        // Clearing the lists after writing means the request body carries these
                        // rows only inside the zip and not as separate fields.
                        importData.TorikomiUchiwakeDetail = null;
                        importData.TorikomiUchiwakeTekiyo = null;

                        // The Dalrivo remark list is written and cleared only when the client
                        // option code equals 26. Otherwise it stays on importData as parsed.
                        if( App.Current.OptionCode == (ClientConstant.OPT_CODE)26 ){
                            var dalrivoBikoFileName = Path.Combine(importData.DataDirectory.FullName, "UdtDataTorikomiUchiwakeDalrivoBiko.bin");
                            using(var fileStream = File.OpenWrite(dalrivoBikoFileName)){
                                bf.Serialize(fileStream, importData.TorikomiUchiwakeDalrivoBiko);
                            }
                            importData.TorikomiUchiwakeDalrivoBiko = null;
                        }

                        // The zip is named after the Data folder with .zip appended, for example
                        // .../Data.zip. Its bytes are sent in UchiwakeMeisai.
                        var tmpZipFileName = importData.DataDirectory.FullName +".zip";
                        System.IO.Compression.ZipFile.CreateFromDirectory( importData.DataDirectory.FullName, tmpZipFileName);
                        var zippedDatas = File.ReadAllBytes(tmpZipFileName);
                        importData.UchiwakeMeisai = zippedDatas;

                        // The write call awaits the server. A null response is treated as a
                        // communication failure and reported with ED000_001.
                        response = await httpClient.SendRequestAsync<WsImportData>(null, "D000_DataImport.svc/WriteExcelData", importData);
                        if (response == null)
                        {
                            // 処理中インジケーターの非表示
                            progressWindow.Hide();
                            System.Windows.MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.ED000_001,
                                                                                K_ESCOMPASS_CLIENT.Resource.Display.DLG_ERROR,
                                                                                MessageBoxButton.OK,
                                                                                MessageBoxImage.Hand);
                            return;
                        }

                        var status = ServiceUtility.GetStatus(response);
                        // The status string is parsed into the WRITE_FILE_IMPORT_DATA enum, and
                        // only EXCEPTION is treated as failure.
                        if ((ServiceStatusConstant.D000_DATA_IMPORT_WRITE_FILE_IMPORT_DATA)Enum.Parse(typeof(ServiceStatusConstant.D000_DATA_IMPORT_WRITE_FILE_IMPORT_DATA), status)
                                == ServiceStatusConstant.D000_DATA_IMPORT_WRITE_FILE_IMPORT_DATA.EXCEPTION)
                        {
                            // 処理中インジケーターの非表示
                            progressWindow.Hide();
                            System.Windows.MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.ED000_001,
                                                                                K_ESCOMPASS_CLIENT.Resource.Display.DLG_ERROR,
                                                                                MessageBoxButton.OK,
                                                                                MessageBoxImage.Hand);
                            return;
                        }

                        // The number returned by the write call identifies the uploaded data and
                        // is the only key passed to the flush call.
                        var flushPrm = new WsImportDataFlush();
                        flushPrm.SeiriNo = ServiceUtility.GetResponseObject<long?>(response);

                        // 0以外はE020で変更する
                        flushPrm.ModeKbn = 0;

                        // 取込みデータをFlushする。
                        response = await httpClient.SendRequestAsync<WsImportDataFlush>(null, "D000_DataImport.svc/FlushImportData", flushPrm);

                        // The flush status is checked against the same enum and EXCEPTION value as
                        // the write status.
                        status = ServiceUtility.GetStatus(response);
                        if ((ServiceStatusConstant.D000_DATA_IMPORT_WRITE_FILE_IMPORT_DATA)Enum.Parse(typeof(ServiceStatusConstant.D000_DATA_IMPORT_WRITE_FILE_IMPORT_DATA), status)
                                == ServiceStatusConstant.D000_DATA_IMPORT_WRITE_FILE_IMPORT_DATA.EXCEPTION)
                        {
                            // 処理中インジケーターの非表示
                            progressWindow.Hide();
                            System.Windows.MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.ED000_001,
                                                                                K_ESCOMPASS_CLIENT.Resource.Display.DLG_ERROR,
                                                                                MessageBoxButton.OK,
                                                                                MessageBoxImage.Hand);
                            return;
                        }


                        // 処理中インジケーターの非表示
                        progressWindow.Hide();
                    }
                    finally
                    {
                        // 処理中インジケーターの非表示
                        if (progressWindow != null)
                        {
                            // ClosedByCSCode is set before Close, so it is already true when the
                            // window processes its closing.
                            progressWindow.ClosedByCSCode = true;
                            progressWindow.Close();
                            progressWindow.Owner = null;
                            progressWindow = null;
                        }

                        // 後処理を行う
                        this.IsEnabled = true;
                        // Restoring the panel and cursor here covers the success path and each
                        // early return inside the upload.
                        Mouse.OverrideCursor = null;
                    }
                }
            }
            finally
            {
                // ファイルを削除
                {
                    // Runs after any exit from the try, including cancel and errors after the file
                    // was parsed. The property number is read back from
                    // importData.TorikomiSeteiPrm.
                    var httpClient = EsHttpClient.Instance;
                    var prm = new UdtKeyBukenUchiwakePrm() { BUKEN_NO = importData.TorikomiSeteiPrm.BUKEN_NO };
                    // The request is started but not awaited. Cleanup continues at once, and the
                    // call's result is never inspected.
                    var response = httpClient.SendRequestAsync<UdtKeyBukenUchiwakePrm>(null, "E010_Mitsumori.svc/DelHaitaInfo", prm);   // 排他情報を削除する
                    // ディレクトリ削除
                    try{
                        // Deletes the Data folder, its serialized files and the zip together. Any
                        // failure is swallowed so it cannot replace the outcome of the import.
                        tmpDirInfo.Delete(true);
                    }catch{
                    }
                }
            }

            // E010ツリー情報を取得し、次画面に渡すためのクラスに設定
            var ret = await getMitsumoriTree();
            // Reached only when the upload block completed. If the tree fails to load, an error is
            // shown over Win and SetUchiwakeTree is skipped.
            if (ret == false)
            {
                MessageBox.Show(Win, Message.EZ999_003, Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }
            // Runs only after getMitsumoriTree reports success, so it works with the tree data
            // just fetched.
            SetUchiwakeTree();
        }

		/// <summary>
		/// 見積保存用再表示処理
		/// </summary>
		public async Task<bool> refreshForRenewSaveAsync()
		{
			// Forwards to refreshForRenewAsync with false and returns that call's result
			// unchanged.
			return await refreshForRenewAsync(false);
		}

		/// <summary>
		/// 再表示処理
		/// </summary>
		public async Task<bool> refreshForRenewFirstAsync()
		{
			// Forwards to refreshForRenewMainAsync with all three flags false and returns its
			// result.
			return await refreshForRenewMainAsync(false, false, false);
		}

    }
}
