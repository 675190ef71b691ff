/*
 * Exports the learned LCA master records to an xlsx workbook and imports an edited workbook back
 * into the service. On export, the user picks a save path, makingDirectory prepares a temp file
 * path, the sheet gets a header row and one row per record, and the closed book is copied to the
 * chosen path. On import, the chosen file is copied to the temp path and opened, and each data row
 * becomes a record. The records are grouped by key, and the whole list is sent to the
 * WriteLcaGakushuData service. Both directions share excelCreator, tmpDir and excelForPrint, and
 * makingDirectory must run before the book is touched.
 */
using JalvoRia.ExcelCreator;
using JalvoRia.ExcelCreator.Xlsx;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT.Common.Utility;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Utility;
using Microsoft.Win32;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows;

using ServiceStatus = K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E010_WRITE_LCA_MST_GAKUSHU;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// One instance drives one export or import at a time, because the spreadsheet object, the temp
    /// folder and the temp file live in fields that each operation overwrites and then cleans up.
    /// </summary>
    public class O010_LcaGakushuMstExcelOutput
    {
        /// <summary>
        /// 出力対象の学習LCAマスタ情報
        /// </summary>
        private IEnumerable<UdtMstLcaGakushu> data;

        /// <summary>
        /// JalvoRia.ExcelCreator.Xlsx.XlsxCreator
        /// </summary>
        public XlsxCreator excelCreator { get; set; }

        /// <summary>
        /// 印刷用のファイル
        /// </summary>
        protected FileInfo excelForPrint { get; set; }

        /// <summary>
        /// 保存用一時領域フォルダ
        /// </summary>
        protected DirectoryInfo tmpDir { get; set; }

        /// <summary>
        /// 保存先
        /// </summary>
        protected SaveFileDialog savediag { get; set; }

        /// <summary>
        /// 取込先
        /// </summary>
        protected OpenFileDialog opendiag { get; set; }

        /// <summary>
        /// 学習LCAマスタ出力情報作成クラスコンストラクタ
        /// </summary>
        public O010_LcaGakushuMstExcelOutput()
        {
            //保存ダイアログ
            this.savediag = new SaveFileDialog();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="data">学習LCAマスタ情報</param>
        public O010_LcaGakushuMstExcelOutput(IEnumerable<UdtMstLcaGakushu> data)
        {
            // Only this constructor sets data, which the export loop enumerates, so exports need
            // records passed in here; savediag is left unset because ExportMasterData makes its
            // own dialog.
            this.data = data;
        }

        /// <summary>
        /// 一時領域フォルダの作成
        /// </summary>
        /// <param name="fileFormat">ファイルの形式</param>
        /// <param name="fileName">ファイル名</param>
        protected virtual void makingDirectory(string fileFormat, string fileName)
        {
            //EXEのパスを取得し、テンプレートファイルのパスを完成させます。
            var path = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), fileFormat, fileName);
            //テンプレートファイルの情報を取得
            var excelFormat = new FileInfo(path);

            //一時領域フォルダを作成
            var tempDir = SYMETEC_COMMON_LIB.Utility.FileUtility.CreateTempDirectory();
            // Kept in a field so ExportMasterData and ImportMasterData can delete the folder
            // recursively once the book is closed.
            this.tmpDir = tempDir;

            // The template FileInfo only supplies the file name; the template itself is not copied
            // here, so the temp file has the template's name inside the new folder.
            var tmpFile = Path.Combine(this.tmpDir.FullName, excelFormat.Name);
            this.excelForPrint = new FileInfo(tmpFile);
        }

        /// <summary>
        /// Export
        /// </summary>
        public void ExportMasterData()
        {
            try
            {
                // A fresh dialog per export, with the file name preset from the resource so the
                // user starts from the standard master file name.
                this.savediag = new SaveFileDialog();
                this.savediag.Filter = "EXCEL files (*.xlsx)|*.xlsx";
                this.savediag.FileName = Resource.MstFiles.FILE_MST_LCA_GAKUSHU;

                // ShowDialog returns a nullable bool; anything but true counts as cancel, and
                // nothing is created or written.
                if (this.savediag.ShowDialog() == true)
                {
                    this.excelCreator = new XlsxCreator();

                    // ExportMasterDataMain returns true whenever it runs to the end; any exception
                    // in it skips the message and goes to the catch block.
                    if (ExportMasterDataMain())
                    {
                        MessageBox.Show(Resource.MstMessage.IK000_003, Resource.Display.DLG_EXPORT, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    }

                    // Order matters: close the book, copy the temp file over the chosen path
                    // (overwrite allowed), then remove the temp folder that holds it.
                    this.excelCreator.CloseBook(true);

                    System.IO.File.Copy(this.excelForPrint.FullName, this.savediag.FileName, true);

                    this.tmpDir.Delete(true);
                }
            }
            catch (Exception)
            {
                // On any failure the error dialog is shown and the same close and delete steps
                // run, but no file is copied to the save path.
                MessageBox.Show(Resource.MstMessage.EK000_004, Resource.Display.DLG_EXPORT_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                this.excelCreator.CloseBook(true);
                this.tmpDir.Delete(true);
            }
        }

        /// <summary>
        /// Export
        /// </summary>
        private bool ExportMasterDataMain()
        {
            //一時領域フォルダを作成
            //エクセルテンプレートの設定
            makingDirectory(Properties.Settings.Default.TEMPLATE_PATH, Resource.MstFiles.FILE_MST_LCA_GAKUSHU);

            //テンプレートファイルをコピー
            excelCreator.CreateBook(excelForPrint.FullName, 3, xlsxVersion.Excel2007);

            // Pos takes column first, then row, both zero-based, so the header fills row 0,
            // columns 0 to 14, and data starts at row 1.
            var row = 0;
            var col = 0;

            // シート名
            excelCreator.SheetName = Resource.MstFiles.SHEET_MST_LCA_GAKUSHU;

            // ヘッダ情報
            excelCreator.Pos(col++, row).Str = "行番号";
            // The header order must match the read order in ImportMasterDataMain, which starts at
            // column 1 and reads these columns left to right.
            excelCreator.Pos(col++, row).Str = "科目コード";
            excelCreator.Pos(col++, row).Str = "内外区分";
            excelCreator.Pos(col++, row).Str = "名称";
            excelCreator.Pos(col++, row).Str = "規格";
            excelCreator.Pos(col++, row).Str = "単位";
            excelCreator.Pos(col++, row).Str = "部位";
            excelCreator.Pos(col++, row).Str = "LCA並び順";
            excelCreator.Pos(col++, row).Str = "LCA部位";
            excelCreator.Pos(col++, row).Str = "LCA部材名称";
            excelCreator.Pos(col++, row).Str = "LCA単位";
            excelCreator.Pos(col++, row).Str = "LCA単位変更";
            excelCreator.Pos(col++, row).Str = "LCA圧";
            excelCreator.Pos(col++, row).Str = "LCA圧変更";
            excelCreator.Pos(col++, row).Str = "LCA変換係数";

            // データ1行目へ
            row++;

            // For each record the row counter doubles as the row number, so the first record is
            // written as 1, the second as 2, and so on.
            foreach (var d in data)
            {
                //Excelのセルは列行であることに注意
                col = 0;

                // The row number is written through Value rather than Str, so it goes in as a
                // number; import skips this column.
                excelCreator.Pos(col++, row).Value = row; // 行番号
                excelCreator.Pos(col++, row).Str = d.KAMOKU_CD; // 科目コード
                // Numeric fields are written as text; import turns them back with intParse and
                // decimalParse.
                excelCreator.Pos(col++, row).Str = d.NAIGAI_KBN.ToString(); // 内外区分

                excelCreator.Pos(col++, row).Str = d.MEISAI_NM; // 名称
                excelCreator.Pos(col++, row).Str = d.TEKIYO_NM; // 規格
                excelCreator.Pos(col++, row).Str = d.TANI_NM; // 単位
                excelCreator.Pos(col++, row).Str = d.BUI_NM; // 部位

                // For a null nullable value, ToString gives an empty string, and on import
                // intParse or decimalParse turns that empty cell back into null.
                excelCreator.Pos(col++, row).Str = d.LCA_DISP_NO.ToString(); // LCA並び順
                excelCreator.Pos(col++, row).Str = d.LCA_BUI; // LCA部位
                excelCreator.Pos(col++, row).Str = d.LCA_BUZAI_NM; // LCA部材名称
                excelCreator.Pos(col++, row).Str = d.LCA_TANI; // LCA単位
                excelCreator.Pos(col++, row).Str = d.LCA_TANI_HENKO; // LCA単位変更
                excelCreator.Pos(col++, row).Str = d.LCA_ATSU.ToString(); // LCA圧
                excelCreator.Pos(col++, row).Str = d.LCA_ATSU_HENKO.ToString(); // LCA圧変更
                excelCreator.Pos(col++, row).Str = d.LCA_TANI_KANSAN_KEISU; // LCA変換係数  

               // データ参照を次行へ
               row++;
            }
            // The only way out of this method besides an exception, so the caller's success
            // message depends on reaching here.
            return true;
        }

        /// <summary>
        /// 学習Lcaマスタ取込み
        /// </summary>
        public async Task<bool> ImportMasterData()
        {
            try
            {
                // Stored in the field because ImportMasterDataMain reads both the stream and the
                // file name from it.
                opendiag = new OpenFileDialog();

                //フィルタを設定
                opendiag.Filter = "EXCEL files (*.xlsx)|*.xlsx";

                // On cancel, no book or temp folder is made and the method falls through to return
                // true.
                if ((bool)opendiag.ShowDialog())
                {
                    this.excelCreator = new XlsxCreator();

                    //取り込み処理
                    if (await ImportMasterDataMain())
                    {
                        // Success requires both the row reading and the service call to end with
                        // true.
                        MessageBox.Show(Resource.MstMessage.IK000_002, Resource.Display.DLG_IMPORT, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show(Resource.MstMessage.EK000_005, Resource.Display.DLG_IMPORT_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    }

                    // Cleanup runs whatever the registration result was: close and dispose the
                    // book, then delete the temp folder with the copied file.
                    this.excelCreator.CloseBook(true);
                    this.excelCreator.Dispose();

                    this.tmpDir.Delete(true);

                    // True means the import was attempted to the end, not that it succeeded; the
                    // message above already told the user which.
                    return true;
                }
            }
            catch (Exception)
            {
                // Any exception, including a failed copy or status parse, shows the import error,
                // runs the same cleanup, and returns false.
                MessageBox.Show(Resource.MstMessage.EK000_005, Resource.Display.DLG_IMPORT_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                this.excelCreator.CloseBook(true);
                this.excelCreator.Dispose();
                this.tmpDir.Delete(true);
                return false;
            }

            // Reached only when the open dialog was not confirmed.
            return true;
        }

        /// <summary>
        /// 学習LCA取込み
        /// </summary>
        private async Task<bool> ImportMasterDataMain()
        {
            // 一時領域フォルダを作成
            makingDirectory(Properties.Settings.Default.TEMPLATE_PATH, Resource.MstFiles.FILE_MST_LCA_GAKUSHU);

            // リストの初期化
            var mstLcaGakushuList = new List<UdtMstLcaGakushu>();

            // リストのグループキー付きリストを作成
            var groupKeyDic = new Dictionary<string, List<UdtMstLcaGakushu>>();

            // エクセルファイルをストリームで取得
            using (var stream = opendiag.OpenFile())
            {
                // 取込ファイルをコピー
                File.Copy(opendiag.FileName, excelForPrint.FullName);

                // ファイルを開く
                excelCreator.OpenBook(excelForPrint.FullName, String.Empty);
                // Only the first sheet, index 0, is read, matching the single sheet that export
                // writes.
                excelCreator.SheetNo = 0;

                // ファイルの最大列行数を取得
                var area = excelCreator.GetMaxArea();
                var encoding = Encoding.GetEncoding("Shift_JIS");

                // ヘッダを除くデータ部分をリストに追加
                for (int row = 1; row <= area.Y; row++)
                {
                    // 行番号列は読み飛ばす
                    var col = 1;

                    // Rows run from 1 to area.Y inclusive, so the header at row 0 is skipped and
                    // area.Y is taken as the last used row; col starts at 1 to skip the row-number
                    // column.
                    var mstLcaGakushuData = new UdtMstLcaGakushu();
                    // The sheet carries no MOTO_TEI_KBN or SHUMOKU_CD, so every row gets 0 and an
                    // empty code; these fixed values still go into the group key.
                    mstLcaGakushuData.MOTO_TEI_KBN = (int)0;
                    mstLcaGakushuData.SHUMOKU_CD = "";
                    // The code is trimmed and left-padded with zeros to four characters, so " 12"
                    // becomes "0012", while longer codes stay as they are.
                    mstLcaGakushuData.KAMOKU_CD = excelCreator.Pos(col++, row).Str.Trim().PadLeft(4, '0'); // 科目コード
                    // A blank or non-integer cell gives 0 here, unlike LCA_DISP_NO below, which
                    // stays null.
                    mstLcaGakushuData.NAIGAI_KBN = intParse(excelCreator.Pos(col++, row).Str) ?? 0; // 内外区分
                    // The raw cell value is kept only if it is a string; the as cast turns any
                    // other value type into null.
                    mstLcaGakushuData.MEISAI_NM = (excelCreator.Pos(col++, row).Value as string); // 名称
                    mstLcaGakushuData.TEKIYO_NM = (excelCreator.Pos(col++, row).Value as string); // 規格
                    mstLcaGakushuData.TANI_NM = (excelCreator.Pos(col++, row).Value as string); // 単位
                    mstLcaGakushuData.BUI_NM = (excelCreator.Pos(col++, row).Value as string); // 部位
                    // A blank or non-integer cell gives null.
                    mstLcaGakushuData.LCA_DISP_NO = intParse(excelCreator.Pos(col++, row).Str); // LCA並び順
                    mstLcaGakushuData.LCA_BUI = excelCreator.Pos(col++, row).Str; // LCA部位
                    mstLcaGakushuData.LCA_BUZAI_NM = excelCreator.Pos(col++, row).Str; // LCA部材名称
                    mstLcaGakushuData.LCA_TANI = excelCreator.Pos(col++, row).Str; // LCA単位
                    mstLcaGakushuData.LCA_TANI_HENKO = excelCreator.Pos(col++, row).Str; // LCA単位変更
                    // A cell that does not parse as a decimal in the current culture gives null.
                    mstLcaGakushuData.LCA_ATSU = decimalParse(excelCreator.Pos(col++, row).Str); // LCA圧
                    mstLcaGakushuData.LCA_ATSU_HENKO = decimalParse(excelCreator.Pos(col++, row).Str); // LCA圧変更
                    mstLcaGakushuData.LCA_TANI_KANSAN_KEISU = excelCreator.Pos(col++, row).Str; // LCA変換係数
                    // Every imported row is marked as not an LCA target.
                    mstLcaGakushuData.LCA_TAISHO = false;

                    mstLcaGakushuList.Add(mstLcaGakushuData);

                    // グループキー作成用の情報を作成
                    var prm = CommonUtility.DeepCopy(mstLcaGakushuData);
                    // The group key is the shared key built from the eight identifying fields,
                    // then "|" and the display number; for example, a key K with LCA_DISP_NO null
                    // or 0 becomes "K|0", so those two cases fall into the same group.
                    var groupKey = createKey(prm);

                    groupKey += "|";
                    groupKey += prm.LCA_DISP_NO ?? 0;

                    // グループキーごとのリストを取得
                    List<UdtMstLcaGakushu> groupDataList;
                    // The first row with a given key creates its list; later rows with the same
                    // key join that list.
                    if (!groupKeyDic.TryGetValue(groupKey, out groupDataList))
                    {
                        groupDataList = new List<UdtMstLcaGakushu>();
                        groupKeyDic.Add(groupKey, groupDataList);
                    }

                    // Excel上の行番号を設定
                    prm.UPDATE_CD = row.ToString();
                    // グループのリストに追加
                    groupDataList.Add(prm);
                }
            }

            // リストのリストを作成する
            var someErrors = new List<List<UdtMstLcaGakushu>>();

            // グループキー付きリストを走査する
            foreach (var groupDataList in groupKeyDic)
            {
                // ２件以上あるデータを抽出しリストに追加
                if (groupDataList.Value.Count > 1)
                {
                    // A group with two or more entries means rows with the same identifying fields
                    // and display number; each such entry carries its sheet row number in
                    // UPDATE_CD.
                    someErrors.Add(groupDataList.Value);
                }
            }

            // 登録処理を実施
            var registResult = await registMstMainteLcaGakushuData(mstLcaGakushuList);

            // The whole list is sent regardless of grouping, and the service outcome becomes the
            // import result.
            return registResult;
        }

        /// <summary>
        /// グループキー作成
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        private string createKey(UdtMstLcaGakushu prm)
        {
            // Only the identifying fields are copied into a settings object, so the key is built
            // by the same BuildGroupKey the one-click LCA settings use.
            var lca = new UdtOneClickLCASetting
            {
                MOTO_TEI_KBN = prm.MOTO_TEI_KBN,
                SHUMOKU_CD = prm.SHUMOKU_CD,
                KAMOKU_CD = prm.KAMOKU_CD,
                NAIGAI_KBN = prm.NAIGAI_KBN,
                MEISAI_NM = prm.MEISAI_NM,
                TEKIYO_NM = prm.TEKIYO_NM,
                TANI_NM = prm.TANI_NM,
                BUI_NM = prm.BUI_NM,
            };
            return VmOneClickLCASetting.BuildGroupKey(lca);
        }

        /// <summary>
        /// LCAサービスへ更新処理依頼
        /// </summary>
        /// <param name="data">学習LCAマスタ情報</param>
        private async Task<bool> registMstMainteLcaGakushuData(IEnumerable<UdtMstLcaGakushu> data)
        {
            // All rows go to the service in one request.
            var param = new WsLca
            {
                MstLcaGakushu = data
            };

            // 実行
            var client = EsHttpClient.Instance;
            var response = await client.SendRequestAsync<WsLca>(null, "E010_Mitsumori.svc/WriteLcaGakushuData", param);

            // The boolean result and the status string both come from the same response, and the
            // status is checked first.
            var result = ServiceUtility.GetResponseObject<bool>(response);
            var status = ServiceUtility.GetStatus(response);

            // The status name is parsed into the service's enum, so an unknown name throws and
            // lands in ImportMasterData's catch; any status other than success shows the save
            // error and returns false, after which the caller also shows its import error.
            if ((ServiceStatus)Enum.Parse(typeof(ServiceStatus), status) != ServiceStatus.PROCESS_SUCCESSED)
            {
                MessageBox.Show(Resource.Message.EK0N0_002, Resource.Display.DLG_SAVE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            // Even with a success status the service's own boolean decides the result.
            return result;
        }

        /// <summary>
        /// A null input is parsed as an empty string, which fails; for example "12" gives 12, while
        /// "1.5", "" and null give null.
        /// </summary>
        private int? intParse(string val)
        {
            var value = 0;

            if (int.TryParse(val ?? string.Empty, out value))
            {
                return value;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Same pattern for decimals: "2.50" gives 2.50, while text or a blank cell gives null.
        /// </summary>
        private decimal? decimalParse(string val)
        {
            var value = 0.0m;

            if (decimal.TryParse(val ?? string.Empty, out value))
            {
                return value;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// bool型に変換する
        /// </summary>
        /// <returns></returns>
        private bool? boolParse(string val)
        {
            // 戻り値の作成
            var value = false;

            // val の値をBool型に変換
            if (bool.TryParse(val ?? string.Empty, out value))
            {
                // 変換成功
                return value;
            }
            else
            {
                // 変換失敗
                return null;
            }
        }
    }
}
