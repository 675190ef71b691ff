/*
 * Applies a chosen set of clean-up operations to one sheet of an xlsx workbook through
 * XlsxCreator, then either shows the result in two spread grids or saves the workbook so it can be
 * uploaded. The constructor builds a delegate table indexed by CHECKBOX_TYPE and a separate run
 * order. execCheckFunc walks that order and calls each selected delegate on the same open workbook
 * and column selection. kaisoInfo holds one hierarchy entry per data row; createKaisoInfo rebuilds
 * it, and the row-deleting and row-inserting steps keep it aligned. Messages from any step collect
 * in messageString and are shown once when a run ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_COMMON_LIB.Constant;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.Constant;
using JalvoRia.ExcelCreator;
using JalvoRia.ExcelCreator.Xlsx;
using GC_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;
using System.Windows;
using Point = System.Drawing.Point;
using CHECKBOX_TYPE = K_ESCOMPASS_CLIENT.View.X060_011_ExcelKakoShori.CHECKBOX_TYPE;

namespace K_ESCOMPASS_CLIENT.Model
{
    // Excel加工ベースのクラス
    public class X060_ExcelKako
    {
        #region 宣言・名称

        // システム既定の文字列最大数
        private const int SYSTEM_STRING_MAX = 1024;

        // エクセルの表示形式の式で使われている文字列
        private readonly string EXCEL_FORMAT_HYOJUN      = "G/標準";

        // 半角空白
        private readonly string STRING_HANKAKU_SPACE    = " ";

        // 全角空白
        private readonly string STRING_ZENKAKU_SPACE    = "　";

        // タブの文字列表記
        private readonly string STRING_TAB              = "\t";

        // エラーセル #NULL! の文字列表記
        private readonly string STRING_ERROR_NULL       = "#NULL!";

        // エラーセル #DIV/0! の文字列表記
        private readonly string STRING_ERROR_DIV        = "#DIV/0!";
        
        // エラーセル #VALUE! の文字列表記
        private readonly string STRING_ERROR_VALUE      = "#VALUE!";

        // エラーセル #REF! の文字列表記
        private readonly string STRING_ERROR_REF        = "#REF!";

        // エラーセル #NAME? の文字列表記
        private readonly string STRING_ERROR_NAME       = "#NAME?";

        // エラーセル #NUM! の文字列表記
        private readonly string STRING_ERROR_NUM        = "#NUM!";

        // エラーセル #N/A の文字列表記
        private readonly string STRING_ERROR_NA         = "#N/A";

        // 文字抽出して連結する際の区切り文字
        private readonly string MOJI_CHUSHUTU_IDO_RENKETSU_SEPARATOR = "・";

        // 階層名称作成の際の区切り文字
        private readonly string KAISO_MEISHO_SEPARATOR = "-";

        #endregion

        #region プロパティ

        /// <summary>
        /// VIEWから受け取るExcel列配列
        /// </summary>
        private UdtExcelKakoInfo sentakuColumnInfo { get; set; }

        /// <summary>
        /// VIEWから受け取るVmExcelKako
        /// </summary>
        private VmExcelKakoShori kakoInfo { get; set; }

        /// <summary>
        /// VIEWから受け取る階層指定コレクション
        /// </summary>
        private ObservableCollection<VmExcelKakoKaisoShitei> kaisoInfo { get; set; }

        /// <summary>
        /// 加工処理のFuncテーブル
        /// </summary>
        private List<Func<XlsxCreator, UdtExcelKakoInfo, bool>> excelFuncTable { get; set; }

        /// <summary>
        /// 加工処理の実行順
        /// </summary>
        private List<CHECKBOX_TYPE> excelFuncOrder { get; set; }

        /// <summary>
        /// メッセージを格納するコレクション
        /// </summary>
        private HashSet<string> messageString { get; set; }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="sentakuInfo">選択された列配列</param>
        /// <param name="kakoInfo">加工一覧情報</param>
        /// <param name="kaisoInfo">階層指定情報</param>
        public X060_ExcelKako(UdtExcelKakoInfo sentakuInfo
                                            , VmExcelKakoShori kakoInfo
                                            , ObservableCollection<VmExcelKakoKaisoShitei> kaisoInfo)
        {
            // 引数から加工配列を取得
            sentakuColumnInfo = sentakuInfo;

            // 引数から加工情報を取得
            this.kakoInfo = kakoInfo;

            // Funcテーブルに処理をセットする
            setExcelFuncTable();

            // 引数から階層指定情報を取得
            this.kaisoInfo = kaisoInfo;

            // メッセージコレクションのインスタンス生成
            messageString = new HashSet<string>();
        }

        #endregion

        #region 編集系メソッド

        /// <summary>
        /// 列配列に対し、加工処理を実行する
        /// </summary>
        public bool EditSpreadView(XlsxCreator excelCreator, KSpreadGrid spread, KSpreadGrid spd_kaiso)
        {
            // The column selection is deep-copied because deleteColumn renames and removes entries
            // of the list it is given. Working on the copy keeps sentakuColumnInfo unchanged for
            // later runs and for EditExcel. createKaisoInfo must run before execCheckFunc, because
            // the row-deleting and row-inserting steps remove and insert kaisoInfo entries by
            // position.
            bool ret = true;
            // 最後に出すメッセージを格納するコレクションをクリアしておく
            messageString.Clear();

            // 選択列情報のコピーを作成する
            UdtExcelKakoInfo selectInfo = CommonUtility.DeepCopy(sentakuColumnInfo);

            // 開始行以降の行数分の階層情報を作成する
            createKaisoInfo(excelCreator, selectInfo);

            // 加工処理を実行する
            ret = execCheckFunc(excelCreator, selectInfo);

            // エクセルセルからスプレッドレイアウトにデータを格納する
            ret = setExcelToSpread(excelCreator, spread, spd_kaiso, selectInfo);

            // メッセージがあった場合は表示する
            if (messageString.Any())
            {
                // messageString is a HashSet, so a warning raised for many cells appears only
                // once. All distinct messages are joined with newlines into one dialog.
                MessageBox.Show(string.Join(Environment.NewLine, messageString)
                              , Resource.Display.DLG_EXCEL_KAKO
                              , MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }

            return ret;
        }

        /// <summary>
        /// Runs the selected steps directly on the downloaded file at DOWNLOAD_FILE_PATH, without
        /// the grids. When no checkbox is selected, it returns true before the workbook is opened,
        /// so the file is left untouched. It passes sentakuColumnInfo itself, so a blank-column
        /// deletion here changes that shared selection.
        /// </summary>
        public bool EditExcel()
        {
            bool ret = false;

            if (kakoInfo.CheckList.FirstOrDefault(x => x.IsSelected) == null)
            {
                return true;

            }


            // 最後に出すメッセージを格納するコレクションをクリアしておく
            messageString.Clear();

            //  加工対象の Excel クラスをインスタンス化する
            XlsxCreator excelCreator = new XlsxCreator();

            // 加工対象 Excel を開く
            excelCreator.OpenBook(sentakuColumnInfo.DOWNLOAD_FILE_PATH, string.Empty);  // 入力書式本体

            // CloseBook runs in finally with the processing result, so the workbook is closed on
            // every path. If execCheckFunc throws, ret is still false when CloseBook is called. A
            // cancelled or failed step also reaches this point with false.
            try
            {
                // 加工処理を実行する
                ret = execCheckFunc(excelCreator, sentakuColumnInfo);

                // Collected messages are shown only after a successful run. After a failure or
                // cancel they stay in the set and are cleared at the start of the next run.
                if (ret)
                {
                    // メッセージがあった場合は表示する
                    if (messageString.Any())
                    {
                        MessageBox.Show(string.Join(Environment.NewLine, messageString)
                                      , Resource.Display.DLG_EXCEL_KAKO
                                      , MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    }
                }
            }
            finally
            {
                // 変更を反映させたエクセルファイルを保存し閉じる
                excelCreator.CloseBook(ret);
            }

            return ret;
        }

        /// <summary>
        /// 加工後のExcelファイルを見積シートにUploadする
        /// </summary>
        public async Task<bool> UploadExcelFile()
        {
            // ret is never changed below, so the method returns true on every path that does not
            // throw. Upload and delete outcomes reach the user only through message boxes.
            bool ret = true;

            // Uplopadファイル情報を作成
            VmUploadFile uploadFileInfo      = sentakuColumnInfo.SELECT_FILE_INFO;
            // The bytes are read from DOWNLOAD_FILE_PATH, the file EditExcel saves into. They are
            // placed on the SELECT_FILE_INFO object taken from the selection before it is sent.
            uploadFileInfo.fileData          = File.ReadAllBytes(sentakuColumnInfo.DOWNLOAD_FILE_PATH);
            uploadFileInfo.fileTypeKbn       = 0;

            // 見積シートにExcelをUpload
            EsCommonConstant.FILE_UPLOAD_RESULT uploadResult     = await uploadFile(uploadFileInfo);

            // uploadResult = 0(Success):終了
            // uploadResult = 1(FolderError):該当する見積手配伝票がNAS上にありませんでした。作業者にご連絡下さい。
            // uploadResult = 2(FileSizeOver):単一ファイルの最大保存容量で保存してください。
            switch (uploadResult)
            {
                // Success shows nothing here, because its confirmation is shown only after the
                // source file has also been deleted.
                case EsCommonConstant.FILE_UPLOAD_RESULT.Success:
                    // --UploadFileOK--
                    break;

                case EsCommonConstant.FILE_UPLOAD_RESULT.FolderError:

                    // 該当する見積手配伝票がNAS上にありませんでした。作業者にご連絡下さい。
                    MessageBox.Show(Resource.Message.EC100_001,
                                    Resource.Display.DLG_UPLOAD,
                                    MessageBoxButton.OK,
                                    MessageBoxImage.Error);
                    break;

                case EsCommonConstant.FILE_UPLOAD_RESULT.FileSizeOver:

                    //単一ファイルの最大保存容量で保存してください。
                    MessageBox.Show(Resource.Message.EC100_002,
                                    Resource.Display.DLG_UPLOAD,
                                    MessageBoxButton.OK,
                                    MessageBoxImage.Error);
                    break;
            }

            // The source file is deleted on the server only after a successful upload. After a
            // folder or size error it is kept.
            if (uploadResult == EsCommonConstant.FILE_UPLOAD_RESULT.Success)
            {
                // UploadFile OK
                // UploadしたExcelファイル情報を削除
                CommonConstant.RESULT deleteFileResult = await deleteFile(sentakuColumnInfo.SELECT_FILE_INFO);

                switch (deleteFileResult)
                {
                    // The information message appears only when both the upload and the delete
                    // succeed. A failed delete shows an error under the delete dialog title, even
                    // though the upload itself has already gone through.
                    case CommonConstant.RESULT.OK:
                        MessageBox.Show(Resource.Message.IC100_001,
                                        Resource.Display.DLG_UPLOAD,
                                        MessageBoxButton.OK,
                                        MessageBoxImage.Information);
                        break;

                    case CommonConstant.RESULT.NG:
                        MessageBox.Show(Resource.Message.EC100_003,
                                        Resource.Display.DLG_UPLOAD_DELETE,
                                        MessageBoxButton.OK,
                                        MessageBoxImage.Error);
                        break;
                }

            }

            return ret;
        }

        /// <summary>
        /// スプレッドのレイアウト情報を新しいシートに格納し、印刷用のExcelを保存先にコピーする
        /// </summary>
        /// <param name="spread">スプレッドのレイアウト情報</param>
        public void excelSheetSave(string iniFilename, KSpreadGrid spread, KSpreadGrid spd_kaiso, UdtExcelKakoInfo sentakuInfo, FileInfo excelForPrint)
        {
            // Asks for a destination first; cancelling returns before the workbook is opened. The
            // workbook edited here is the one at sentakuColumnInfo.DOWNLOAD_FILE_PATH, while the
            // file copied to the chosen path is excelForPrint.
            System.Windows.Forms.SaveFileDialog sfd = new System.Windows.Forms.SaveFileDialog(); 
            sfd.Filter = "EXCEL files (*.xlsx)|*.xlsx";
            sfd.FileName = iniFilename;

            if (sfd.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }

            //  加工対象の Excel クラスをインスタンス化する
            XlsxCreator excelCreator = new XlsxCreator();

            // 加工対象 Excel を開く
            excelCreator.OpenBook(sentakuColumnInfo.DOWNLOAD_FILE_PATH, string.Empty);  // 入力書式本体

            // max holds the index of the first selected sheet. CopySheet duplicates that sheet to
            // position 0 with an empty name argument, and SheetNo is then set to the front sheet.
            int max = excelCreator.SheetNo2(sentakuInfo.SELECT_SHEET_LIST.First());

            string sheetCellName = Resource.Display.TXT_EXCE_KAKO_SHEET_NAME_2;
            excelCreator.CopySheet(max, 0, string.Empty);
            excelCreator.SheetNo = 0;
            // The word "Sheet" in the current name is replaced by the resource text plus an
            // opening parenthesis, and a closing parenthesis is appended. For example, "Sheet2"
            // becomes the resource text followed by "(2)". A name without "Sheet" only gains a
            // trailing ")".
            excelCreator.SheetName = excelCreator.SheetName.Replace("Sheet", sheetCellName + "(") + ")";
            setSpreadToExcel(excelCreator, spread, spd_kaiso, sentakuInfo);
            // The book is closed before excelForPrint is copied. The copy overwrites any file
            // already at the chosen path.
            excelCreator.CloseBook(true);

            //印刷用のExcelを保存先にコピーする
            excelForPrint.CopyTo(sfd.FileName, true);

        }

        /// <summary>
        /// 選択された列配列を確認し、該当箇所ならば階層情報を作成する
        /// </summary>
        /// <param name="excelCreator">Excelクリエイターのインスタンス</param>
        /// <param name="sentakuInfo">選択された行列情報</param>
        private bool createKaisoInfo(XlsxCreator excelCreator, UdtExcelKakoInfo sentakuInfo)
        {
            // kaisoInfo is the collection received from the view, so it is cleared and refilled in
            // place and the view's own reference sees the new rows. A deep copy is taken first, so
            // earlier entries can still be found by BaseLineNo after the clear.
            excelCreator.SheetNo = excelCreator.SheetNo2(sentakuInfo.SELECT_SHEET_LIST.First());

            Point maxData = getMaxData(excelCreator);

            ObservableCollection<VmExcelKakoKaisoShitei> tmpKaisoInfo = CommonUtility.DeepCopy(kaisoInfo);
            
            kaisoInfo.Clear();

            //開始行からExcelの行数分の階層情報を作成する（既存の情報があれば引き継ぐ）
            for (int rowIndex = sentakuInfo.START_ROW.Value - 1; rowIndex <= maxData.Y; rowIndex++)
            {
                // Rows run from START_ROW - 1 to max.Y as zero-based indexes, giving one entry per
                // A1 row from START_ROW to the last used row. With START_ROW 3 and max.Y 9, that
                // is zero-based rows 2 through 9, eight entries. Each entry's list position is its
                // row's offset from START_ROW, which the row-deleting and row-inserting steps rely
                // on.
                VmExcelKakoKaisoShitei kaiso = tmpKaisoInfo.FirstOrDefault(x => x.BaseLineNo == rowIndex);
                if (kaiso == null)
                {
                    // A row without an earlier entry gets sixteen empty level slots. Earlier
                    // entries whose BaseLineNo falls outside the new range are dropped.
                    kaisoInfo.Add(new VmExcelKakoKaisoShitei { BaseLineNo = rowIndex
                                                             , KaisoNo = new ObservableCollection<int?> { null, null, null, null
                                                                                                        , null, null, null, null
                                                                                                        , null, null, null, null
                                                                                                        , null, null, null, null}
                                            });
                }else
                {
                    kaisoInfo.Add(kaiso);
                }
            }
            
            return true;
        }

        /// <summary>
        /// チェック項目によって編集をしてよいかのチェックも入る
        /// </summary>
        /// <param name="excelCreator">Excelクリエイターのインスタンス</param>
        /// <param name="sentakuInfo">選択された行列情報</param>
        /// <returns>Excel加工処理の結果</returns>
        private bool execCheckFunc(XlsxCreator excelCreator, UdtExcelKakoInfo sentakuInfo)
        {

            bool ret = true;
            // 指定された処理を順に回して結果を返す

            if (!IsValidCheckDetail())
            {
                return false;
            }


            // A step that returns false, such as a cancelled confirmation in text extraction, only
            // sets the result to false. The later steps in the order still run on the same
            // workbook. For example, with three selected steps where the second returns false, all
            // three run and the method returns false.
            foreach (var check_type in excelFuncOrder)
            {
                // Unchecked boxes are skipped, so the delegate table is called only for checked
                // types.
                if (!kakoInfo.CheckList[(int)check_type].IsSelected)
                {
                    continue;
                }

                if (!excelFuncTable[(int)check_type](excelCreator, sentakuInfo))
                {
                    ret = false;
                }
            }


            return ret;
        }

        /// <summary>
        /// Name splitting and spec splitting both write into the same two columns through
        /// editCellBunkatsu. Choosing both is therefore refused with an error dialog, and any other
        /// combination passes.
        /// </summary>
        private bool IsValidCheckDetail()
        {
            // 加工内容「名称の文字分割」「規格の文字分割」が両方選択された場合
            if(kakoInfo.CheckList[(int)CHECKBOX_TYPE.MEISHO_CELLBUNKATSU].IsSelected && kakoInfo.CheckList[(int)CHECKBOX_TYPE.KIKAKU_CELLBUNKATSU].IsSelected)
            {
                MessageBox.Show(Resource.Message.WX060_001
                                , Resource.Display.DLG_ERROR, MessageBoxButton.OK
                                , MessageBoxImage.Error);

                return false;
            }

            return true;

        }

        /// <summary>
        /// ファイルをアップロードする
        /// </summary>
        /// <param name="uploadFileInfo">アップロードファイル情報</param>
        /// <returns>アップロード結果</returns>
        private async Task<EsCommonConstant.FILE_UPLOAD_RESULT> uploadFile(VmUploadFile uploadFileInfo)
        {
            // ファイルサイズが上限を超えている場合
            if (uploadFileInfo.fileSize > Properties.Settings.Default.MAX_FILE_SIZE)
            {
                // The size check uses the fileSize field already on the upload info, not the
                // length of the bytes just read. It compares that field with the MAX_FILE_SIZE
                // application setting. An oversize file returns FileSizeOver without contacting
                // the server.
                return EsCommonConstant.FILE_UPLOAD_RESULT.FileSizeOver;
            }

            EsHttpClient httpClient = EsHttpClient.Instance;
            // Posts the upload info to the UploadFile operation of the file transfer service
            // through the shared EsHttpClient instance, then reads the status string from the
            // response.
            HttpResponseMessage response = await httpClient.SendRequestAsync<VmUploadFile>(null, "C100_FileTransfer.svc/UploadFile", uploadFileInfo);
            string status = ServiceUtility.GetStatus(response);

            // The status text must be a member name of C100_UPLOAD_FILE, or Enum.Parse throws.
            // Only FOLDER_ERROR maps to a failure; every other status is reported as Success.
            if ((ServiceStatusConstant.C100_UPLOAD_FILE)Enum.Parse(typeof(ServiceStatusConstant.C100_UPLOAD_FILE), status) == ServiceStatusConstant.C100_UPLOAD_FILE.FOLDER_ERROR)
            {
                return EsCommonConstant.FILE_UPLOAD_RESULT.FolderError;
            }

            return EsCommonConstant.FILE_UPLOAD_RESULT.Success;
        }

        /// <summary>
        /// アップロード元のファイルを削除する
        /// </summary>
        /// <param name="uploadFileInfo">削除するファイル情報</param>
        /// <returns>削除結果</returns>
        private async Task<CommonConstant.RESULT> deleteFile(VmUploadFile uploadFileInfo)
        {
            // Follows the same pattern as uploadFile against the DeleteFile operation. Only
            // DELETE_ERROR gives NG, and any other parsed status gives OK. A status that is not a
            // member name of C100_DELETE_FILE makes Enum.Parse throw.
            EsHttpClient httpClient = EsHttpClient.Instance;
            HttpResponseMessage response = await httpClient.SendRequestAsync<VmUploadFile>(null, "C100_FileTransfer.svc/DeleteFile", uploadFileInfo);
            string status = ServiceUtility.GetStatus(response);

            if ((ServiceStatusConstant.C100_DELETE_FILE)Enum.Parse(typeof(ServiceStatusConstant.C100_DELETE_FILE), status) == ServiceStatusConstant.C100_DELETE_FILE.DELETE_ERROR)
            {
                return CommonConstant.RESULT.NG;
            }

            return CommonConstant.RESULT.OK;
        }

        /// <summary>
        /// FuncTableを用意しここに加工処理を格納する。各処理はExcelCreatorのインスタンスと
        /// UdtExcelKakoInfoのインスタンスを引数にその列に対して処理を行い、結果を返すのが約束
        /// </summary>
        private void setExcelFuncTable()
        {
            #region Excel編集処理Func登録

            // Entry N of this list is called for the checkbox whose CHECKBOX_TYPE value is N,
            // because execCheckFunc indexes both kakoInfo.CheckList and this table with
            // (int)check_type. Inserting or removing an entry shifts every later position, so the
            // list must stay in step with the enum and the checkbox list. The trailing comments
            // number each position.
            excelFuncTable = new List<Func<XlsxCreator, UdtExcelKakoInfo, bool>>
            {
                new Func<XlsxCreator, UdtExcelKakoInfo, bool>(editDeleteKuhakumoji),            // 0 空白文字削除(スペース、タブ文字)
                new Func<XlsxCreator, UdtExcelKakoInfo, bool>(editChangeZenkakuHenkan),         // 1 全角 ⇒ 半角変換 数値のみ半角変換（文字は通常の文字コードへ）
                new Func<XlsxCreator, UdtExcelKakoInfo, bool>(editCopyQuotation),               // 2 「〃」値のコピー
                new Func<XlsxCreator, UdtExcelKakoInfo, bool>(editDeleteKuhakugyo),             // 3 空白列空白行の削除
                new Func<XlsxCreator, UdtExcelKakoInfo, bool>(editPasteValue),                  // 4 選択された列 数式 ⇒ 値
                new Func<XlsxCreator, UdtExcelKakoInfo, bool>(editDeleteKaigyo),                // 5 改行コードを削除
                new Func<XlsxCreator, UdtExcelKakoInfo, bool>(editExcelDeleteName),             // 6 エクセル定義名削除（データ範囲などの）
                new Func<XlsxCreator, UdtExcelKakoInfo, bool>(editDeleteErrorCell),             // 7 エラーセル文字列の削除（#VALUE!を空白に変換など）
                new Func<XlsxCreator, UdtExcelKakoInfo, bool>(editExcelShosikiSettei),          // 8 Excel書式設定
                new Func<XlsxCreator, UdtExcelKakoInfo, bool>(editMojisuSeigen),                // 9 文字数制限対応
                new Func<XlsxCreator, UdtExcelKakoInfo, bool>(editMojiChushutsu),               // 10 文字抽出・移動・連結合体
                new Func<XlsxCreator, UdtExcelKakoInfo, bool>(editTankaKuhakuKingakuNyuryoku),  // 11 単価空白で金額が入力されている場合処理
                new Func<XlsxCreator, UdtExcelKakoInfo, bool>(editKaisoMeishoSeikei),           // 12 階層指定と階層名称整形
                new Func<XlsxCreator, UdtExcelKakoInfo, bool>(editSheetKetsugo),                // 13 シート結合
                new Func<XlsxCreator, UdtExcelKakoInfo, bool>(editDouitsuMojiSakujo),            // 14 同一文字削除
                new Func<XlsxCreator, UdtExcelKakoInfo, bool>(editMeishoCellBunkatsu),          // 15 名称の文字分割
                new Func<XlsxCreator, UdtExcelKakoInfo, bool>(editKikakuCellBunkatsu),          // 16 規格の文字分割
                new Func<XlsxCreator, UdtExcelKakoInfo, bool>(editIchibanKuhakuOrikaesu),       // 17 一番、空白下に置く
            };

            #endregion

            #region Excel編集処理Func順番決め

            // This list alone decides the execution order and which steps can run at all; a type
            // left out here is never called, even if its box is checked. Error-cell clearing runs
            // before formula-to-value pasting. Sheet combining runs last, after every per-column
            // edit of the selected sheet.
            excelFuncOrder = new List<CHECKBOX_TYPE>
            {
                CHECKBOX_TYPE.ZENKAKU_HANKAKU_HENKAN ,
                CHECKBOX_TYPE.QUOTATIONCHIKAN ,     // 〃
                CHECKBOX_TYPE.KUHAKUGYO_SAKUJO ,
                CHECKBOX_TYPE.ERRORCELL_SAKUJO ,
                CHECKBOX_TYPE.ATAIHARITSUKE ,
                CHECKBOX_TYPE.KAIGYOCODE_SAKUJO ,
                CHECKBOX_TYPE.NAMETEIGI_SAKUJO ,
                CHECKBOX_TYPE.SHOSIKISETTEI ,

                // 下記３点ここの並びが決まっている
                CHECKBOX_TYPE.MOJISUSEIGEN ,
                CHECKBOX_TYPE.MOJICHUSHUTSU ,
                CHECKBOX_TYPE.TANKAKUHAKU_KINGAKUNYURYOKU ,

                CHECKBOX_TYPE.DOUITSUMOJI_SAKUJO ,
                CHECKBOX_TYPE.MEISHO_CELLBUNKATSU ,
                CHECKBOX_TYPE.KIKAKU_CELLBUNKATSU ,

                CHECKBOX_TYPE.ITHIBANKUHAKU_ORIKAESU ,

                CHECKBOX_TYPE.MOJIRETSU_KUHAKU_SAKUJO,

                CHECKBOX_TYPE.KAISOMEISHO_SEIKEI,

                CHECKBOX_TYPE.SHEETKETSUGO,
            };

            #endregion
        }

        /// <summary>
        /// 取得可能範囲の最大Plotを取得する
        /// </summary>
        /// <param name="excelCreator">加工対象のExcelクリエイター</param>
        /// <returns>Point(最大列数,最大行数)</returns>
        private Point getMaxData(XlsxCreator excelCreator)
        {
            // Point X is the column and Y the row, both zero-based as Pos uses them; this is why
            // the steps run A1 rows up to max.Y + 1. Taking the larger of the data extent and the
            // area extent on each axis covers cells reported by either. For example, data (3, 10)
            // and area (5, 8) give (5, 10).
            Point dataPlot = excelCreator.GetMaxData(MaxEndPoint.Default);
            Point areaPlot = excelCreator.GetMaxArea(MaxEndPoint.Default);

            var max = new Point
            {
                X = dataPlot.X > areaPlot.X ? dataPlot.X : areaPlot.X,
                Y = dataPlot.Y > areaPlot.Y ? dataPlot.Y : areaPlot.Y
            };

            return max;
        }

        /// <summary>
        /// エラー値文字リスト内に入力された値が存在するかの判定をする
        /// </summary>
        /// <param name="input">セル入力値</param>
        /// <returns>true:含まれている、false:含まれていない</returns>
        private bool IsErrorCellString(string input)
        {
            // Matching is by whole text with ordinary case-sensitive string equality. "#N/A"
            // matches, but "#N/A " or longer text that contains an error value does not, and null
            // gives false.
            var errorStringList = new List<string>
            {
                STRING_ERROR_NULL,
                STRING_ERROR_DIV,
                STRING_ERROR_VALUE,
                STRING_ERROR_REF,
                STRING_ERROR_NAME,
                STRING_ERROR_NUM,
                STRING_ERROR_NA
            };

            return errorStringList.Contains(input);
        }

        /// <summary>
        /// Excelから作成されたスプレッドレイアウト情報を作成する
        /// </summary>
        /// <param name="excelCreator">加工対象のExcelクリエイター</param>
        /// <param name="spread">スプレッドレイアウト</param>
        /// <param name="sentakuInfo">選択された項目情報</param>
        private bool setExcelToSpread(XlsxCreator excelCreator, KSpreadGrid spread, KSpreadGrid spd_kaiso, UdtExcelKakoInfo sentakuInfo)
        {
            // Fills the grids from the processed workbook. spread gets one column per selected
            // column, and spd_kaiso gets the hierarchy columns when that view applies. Each grid
            // cell shows the cell's formatted text, and any formula is kept in the cell tip.
            // setSpreadToExcel later uses ShowCellTip to decide whether to write back a formula or
            // a value.
            excelCreator.SheetNo = excelCreator.SheetNo2(sentakuInfo.SELECT_SHEET_LIST.First());

            var max = getMaxData(excelCreator);

            spread.ColumnCount = sentakuInfo.SELECT_COLUMN_LIST.Count();
            // The row count is max.Y - START_ROW + 2, and grid row i shows A1 row START_ROW + i.
            // With max.Y 9 (last used A1 row 10) and START_ROW 3, the grid has 9 rows covering A1
            // rows 3 to 11.
            spread.RowCount = max.Y + 1 - sentakuInfo.START_ROW.Value + 1;
            

            #region レイアウトにExcel値をセットし終えたらその値を返却する

            // The hierarchy grid is filled only for processing type 1 while the hierarchy name
            // option is unchecked. Its headers come from SELECT_COLUMN_KAISO_LIST in order, and
            // its row loop uses the main grid's row count.
            int headerNo = 0;
            //階層表示する
            if(kakoInfo.ShoriType == 1 && !kakoInfo.CheckList[(int)CHECKBOX_TYPE.KAISOMEISHO_SEIKEI].IsSelected)
            {
                foreach (var column in sentakuInfo.SELECT_COLUMN_KAISO_LIST)
                {
                    spd_kaiso.Columns[headerNo].Header = column.LOGICAL_NAME;

                    for (var i = 0; i < spread.RowCount; i++)
                    {
                        // Column letters may carry trailing spaces, so they are trimmed before the
                        // row number is appended to form an A1 address such as "C5".
                        var tmpPlot = column.COLUMN_NAME.TrimEnd() + (i + sentakuInfo.START_ROW.Value);
                        var point = ExcelUtility.Alphabet2Point(tmpPlot);
                        var funcStr = excelCreator.Pos(point.X, point.Y).FormulaString;
                        //数式がある場合のみ、セルチップに数式を設定する
                        if(!string.IsNullOrWhiteSpace(funcStr))
                        {
                            spd_kaiso.Cells[i, headerNo].ShowCellTip = true;
                            spd_kaiso.Cells[i, headerNo].CellTipContent = funcStr;
                        }else
                        {
                            spd_kaiso.Cells[i, headerNo].ShowCellTip = false;
                            spd_kaiso.Cells[i, headerNo].CellTipContent = null;
                        }

                        //選択されたExcelファイルの指定領域に値を転記
                        spd_kaiso.Cells[i, headerNo].Value = excelCreator.Pos(point.X, point.Y).FormattedString;
                    }

                    headerNo++;
                }

            }

            headerNo = 0;
            // The main grid always uses the current SELECT_COLUMN_LIST, so after a blank-column
            // deletion in this run it shows only the surviving columns under their shifted
            // letters.
            foreach (var column in sentakuInfo.SELECT_COLUMN_LIST)
            {
                //ヘッダー行の設定
                spread.Columns[headerNo].Header = column.LOGICAL_NAME;

                for (var i = 0; i < spread.RowCount; i++)
                {
                    var tmpPlot = column.COLUMN_NAME.TrimEnd() + (i + sentakuInfo.START_ROW.Value);
                    var point = ExcelUtility.Alphabet2Point(tmpPlot);
                    var funcStr = excelCreator.Pos(point.X, point.Y).FormulaString;
                    //数式がある場合のみ、セルチップに数式を設定する
                    if (!string.IsNullOrWhiteSpace(funcStr))
                    {
                        spread.Cells[i, headerNo].ShowCellTip = true;
                        spread.Cells[i, headerNo].CellTipContent = funcStr;
                    }
                    else
                    {
                        spread.Cells[i, headerNo].ShowCellTip = false;
                        spread.Cells[i, headerNo].CellTipContent = null;
                    }

                    //スプレッドに転記
                    spread.Cells[i, headerNo].Value = excelCreator.Pos(point.X, point.Y).FormattedString;
                }
  
                headerNo++;
            }

            // Row visibility is applied after both grids are filled, because it reads values from
            // both.
            DispKaisoRow(spread, spd_kaiso);

            return true;

            #endregion
        }

        /// <summary>
        /// 階層指定情報と、指定の項目の画面表示状態から、階層情報のspreadの行を制御する
        /// </summary>
        /// <param name="spread">階層情報以外のスプレッドレイアウト</param>
        /// <param name="spd_kaiso">階層情報のスプレッドレイアウト</param>
        public void DispKaisoRow(KSpreadGrid spread, KSpreadGrid spd_kaiso)
        {
            //階層指定に値がなければ、
            //     「名称」が空文字であれば、その行を非表示にする
            //     「数量」が空文字でなければ、その行を非表示にする
            //     「単価」が空文字でなければ、その行を非表示にする
            //     「金額」が空文字でなければ、その行を非表示にする
            for (var i = 0; i < spread.RowCount; i++)
            {
                // For processing type 1 with the first on/off option unchecked, a row stays
                // visible when any hierarchy column (header TXT_KAISO) holds text. Otherwise it is
                // hidden when the name is blank or when quantity, unit price or amount holds
                // anything. For example, name "Pipe" with quantity, price and amount blank is not
                // hidden, while the same row with quantity "2" is. In every other mode, all rows
                // in both grids are shown.
                if (kakoInfo.ShoriType == 1 && !kakoInfo.CheckOnOffList[0].IsSelected)
                {
                    var kaiso_flag = false;
                    for (var j = 0; j < spd_kaiso.ColumnCount; j++)
                    {
                        //列タイトルが階層指定で、値があれば表示する
                        if (spd_kaiso.Columns[j].Header == Resource.Display.TXT_KAISO && spd_kaiso.Cells[i, j].Value != null && !string.IsNullOrWhiteSpace(spd_kaiso.Cells[i, j].Value.ToString()))
                        {
                            //表示
                            spread.Rows[i].IsVisible = true;

                            spd_kaiso.Rows[i].IsVisible = true;

                            kaiso_flag = true;
                            break;
                        }
                    }
                    // A row that is neither shown by the hierarchy check nor hidden by the column
                    // checks keeps whatever visibility it already had. Nothing in this branch sets
                    // it visible, and both grids always change together, row by row.
                    if (!kaiso_flag)
                    {
                        for (var j = 0; j < spread.ColumnCount; j++)
                        {
                            if (spread.Columns[j].Header == Resource.Display.TXT_NAME)
                            {
                                if (spread.Cells[i, j].Value == null || string.IsNullOrWhiteSpace(spread.Cells[i, j].Value.ToString()))
                                {
                                    //空文字は非表示
                                    spread.Rows[i].IsVisible = false;
                                    spd_kaiso.Rows[i].IsVisible = false;
                                }
                            }
                            else if (spread.Columns[j].Header == Resource.Display.TXT_SURYO)
                            {
                                if (spread.Cells[i, j].Value != null && !string.IsNullOrWhiteSpace(spread.Cells[i, j].Value.ToString()))
                                {
                                    //値が入っていたら非表示
                                    spread.Rows[i].IsVisible = false;
                                    spd_kaiso.Rows[i].IsVisible = false;
                                }
                            }
                            else if (spread.Columns[j].Header == Resource.Display.TXT_TANKA)
                            {
                                if (spread.Cells[i, j].Value != null && !string.IsNullOrWhiteSpace(spread.Cells[i, j].Value.ToString()))
                                {
                                    //値が入っていたら非表示
                                    spread.Rows[i].IsVisible = false;
                                    spd_kaiso.Rows[i].IsVisible = false;
                                }
                            }
                            else if (spread.Columns[j].Header == Resource.Display.TXT_KINGAKU)
                            {
                                if (spread.Cells[i, j].Value != null && !string.IsNullOrWhiteSpace(spread.Cells[i, j].Value.ToString()))
                                {
                                    //値が入っていたら非表示
                                    spread.Rows[i].IsVisible = false;
                                    spd_kaiso.Rows[i].IsVisible = false;
                                }
                            }
                        }
                    }
                }
                else
                {
                    spread.Rows[i].IsVisible = true;

                    spd_kaiso.Rows[i].IsVisible = true;
                }
            }

            return;
        }

        /// <summary>
        /// スプレッドレイアウトの内容をExcelに書き戻す
        /// </summary>
        /// <param name="excelCreator">加工対象のExcelクリエイター</param>
        /// <param name="spread">スプレッドレイアウト</param>
        /// <param name="sentakuInfo">選択された項目情報</param>
        private void setSpreadToExcel(XlsxCreator excelCreator, KSpreadGrid spread, KSpreadGrid spd_kaiso, UdtExcelKakoInfo sentakuInfo)
        {
            // Writes both grids back to sheet 0, the copy that excelSheetSave places at the front.
            // For each grid cell whose tip is shown, the tip text is written as a formula through
            // Func. Otherwise the grid value is written.
            excelCreator.SheetNo = 0;

            Point maxData = getMaxData(excelCreator);

            #region レイアウトに作成されたExcelセル値をセットし終えたらその値を返却する

            int headerNo = 0;
            foreach (var column in sentakuInfo.SELECT_COLUMN_KAISO_LIST)
            {
                spd_kaiso.Columns[headerNo].Header = column.LOGICAL_NAME;

                // The loop runs up to RowCount inclusive. After the last grid row, one more A1
                // row, START_ROW + RowCount, is set to an empty string; with 9 grid rows and
                // START_ROW 3, that is row 12. Grid row i maps to A1 row START_ROW + i, as in
                // setExcelToSpread.
                for (var i = 0; i <= (spd_kaiso.RowCount); i++)
                {
                    var tmpPlot = column.COLUMN_NAME.TrimEnd() + (i + sentakuInfo.START_ROW.Value);
                    var point = ExcelUtility.Alphabet2Point(tmpPlot);

                    if (spd_kaiso.RowCount - 1 < i)
                    {
                        excelCreator.Pos(point.X, point.Y).Value = "";

                    }else
                    {
                        if (spd_kaiso.Cells[i, headerNo].ShowCellTip == true)
                        {
                            string functionStr = (string)spd_kaiso.Cells[i, headerNo].CellTipContent;
                            excelCreator.Pos(point.X, point.Y).Func(functionStr, null);
                        }
                        else
                        {
                            excelCreator.Pos(point.X, point.Y).Value = spd_kaiso.Cells[i, headerNo].Value;

                        }
                    }
                }

                headerNo++;
            }


            headerNo = 0;
            foreach (var column in sentakuInfo.SELECT_COLUMN_LIST)
            {
                spread.Columns[headerNo].Header = column.LOGICAL_NAME;

                for (var i = 0; i <= (spread.RowCount); i++)
                {
                    var tmpPlot = column.COLUMN_NAME.TrimEnd() + (i + sentakuInfo.START_ROW.Value);
                    var point = ExcelUtility.Alphabet2Point(tmpPlot);

                    if(spread.RowCount - 1 < i)
                    {
                        excelCreator.Pos(point.X, point.Y).Value = "";
                       
                    }else
                    {
                        if (spread.Cells[i, headerNo].ShowCellTip == true)
                        {
                            string functionStr = (string)spread.Cells[i, headerNo].CellTipContent;
                            excelCreator.Pos(point.X, point.Y).Func(functionStr, null);
                        }
                        else
                        {
                            excelCreator.Pos(point.X, point.Y).Value = (string)spread.Cells[i, headerNo].Value;

                        }
                    }
                }

                headerNo++;
            }

            #endregion
        }
        #endregion

        #region 加工処理

        /// <summary>
        /// 引数で渡されてきた文字列が数値かどうか判断する
        /// </summary>
        /// <param name="value">string</param>
        /// <returns>true：数値/false：数値でない</returns>
        private bool IsNumeric(string value)
        {
            // Parses with decimal.TryParse under the current culture. Group separators are
            // accepted, so "1,000" is numeric where a comma is the group separator, but exponent
            // forms such as "1e3" are not; null is never numeric. Text extraction and ErrorCheck
            // use this rule, while several other steps test numbers with double.TryParse.
            if (value == null)
            {
                return false;
            }
            else
            {
                decimal result;
                return decimal.TryParse(value, out result);
            }
        }

        /// <summary>
        /// スペース・タブを削除する
        /// </summary>
        /// <param name="excelCreator">加工対象のExcelクリエイター</param>
        /// <param name="sentakuInfo">選択された項目情報</param>
        private bool editDeleteKuhakumoji(XlsxCreator excelCreator, UdtExcelKakoInfo sentakuInfo)
        {
            #region Excelの最大位置取得
            //指定Sheetを開く
            excelCreator.SheetNo = excelCreator.SheetNo2(sentakuInfo.SELECT_SHEET_LIST.First());

            //入力されている最大行列数を取得
            Point max = getMaxData(excelCreator);

            #endregion

            #region Excelの開始行～最大行分の文字列チェックを行う

            // Unit price and amount columns are skipped. Every half-width space, full-width space
            // and tab is removed wherever it occurs, not only at the ends, so "SUS 304\t" becomes
            // "SUS304". Cells that are empty or hold only such characters are not touched, because
            // of the IsNullOrWhiteSpace test.
            foreach (var column in sentakuInfo.SELECT_COLUMN_LIST)
            {
                if (column.LOGICAL_NAME == Resource.Display.TXT_TANKA ||
                    column.LOGICAL_NAME == Resource.Display.TXT_KINGAKU)
                {
                    continue;

                }

                // Rows run from START_ROW to max.Y + 1, the last used row in A1 numbering, since
                // max.Y is zero-based. The other per-column steps use the same bounds.
                for (var i = sentakuInfo.START_ROW.Value; i <= (max.Y + 1); i++)
                {
                    //セル番地の作成
                    var plot = column.COLUMN_NAME.TrimEnd() + i;
                    var point = ExcelUtility.Alphabet2Point(plot);
                    if (!string.IsNullOrWhiteSpace(excelCreator.Pos(point.X, point.Y).Str))
                    {
                        String checkString = excelCreator.Pos(point.X, point.Y).Str;

                        // 半角空白・全角空白・タブの削除を行う
                        String sendString = checkString.Replace(STRING_HANKAKU_SPACE, String.Empty)
                                                       .Replace(STRING_ZENKAKU_SPACE, String.Empty)
                                                       .Replace(STRING_TAB, String.Empty);

                        //変更した編集文字列を格納
                        excelCreator.Pos(point.X, point.Y).Value = sendString;
                    }
                }
            }

            #endregion

            return true;
        }

        /// <summary>
        /// 指定の列全角を半角に変更する
        /// 数値に変換できる場合は数値として格納する
        /// </summary>
        /// <param name="excelCreator">加工対象のExcelクリエイター</param>
        /// <param name="sentakuInfo">選択された項目情報</param>
        private bool editChangeZenkakuHenkan(XlsxCreator excelCreator, UdtExcelKakoInfo sentakuInfo)
        {
            #region Excelの最大位置取得
            //指定Sheetを開く
            excelCreator.SheetNo = excelCreator.SheetNo2(sentakuInfo.SELECT_SHEET_LIST.First());

            //入力されている最大行列数を取得
            Point max = getMaxData(excelCreator);

            string valStr;
            double setVal;
            string aftVal;
            #endregion

            #region Excelの開始行～最大行分の文字列チェックを行う
            foreach (var column in sentakuInfo.SELECT_COLUMN_LIST)
            {
                for (var i = sentakuInfo.START_ROW.Value; i <= (max.Y + 1); i++)
                {                
                    //セル番地の作成
                    var plot = column.COLUMN_NAME.TrimEnd() + i;
                    var point = ExcelUtility.Alphabet2Point(plot);
                    if (!string.IsNullOrWhiteSpace(excelCreator.Pos(point.X, point.Y).Str))
                    {
                        valStr = excelCreator.Pos(point.X, point.Y).Str;

                        // Text that double.TryParse accepts under the current culture is stored as
                        // a number. Anything else goes through StrConv with VbStrConv.Narrow and
                        // locale ID 1041, which turns wide characters into their narrow forms, so
                        // "ＡＢＣ－１" is stored as "ABC-1". The converted text is not tested as a
                        // number again. Unlike the space removal, this step covers every selected
                        // column.
                        if (double.TryParse(valStr, out setVal))
                        {
                            // 数値に変換が出来た場合
                            excelCreator.Pos(point.X, point.Y).Value = setVal;
                        }
                        else
                        {
                            // 数値に変換出来ない場合
                            aftVal = Microsoft.VisualBasic.Strings.StrConv(valStr, Microsoft.VisualBasic.VbStrConv.Narrow, 1041);
                            excelCreator.Pos(point.X, point.Y).Value = aftVal;
                        }
                    }
                }
            }
            #endregion

            return true;
        }



        /// <summary>
        /// 指定列の「〃」処理をする
        /// </summary>
        /// <param name="excelCreator">加工対象のExcelクリエイター</param>
        /// <param name="sentakuInfo">選択された項目情報</param>
        private bool editCopyQuotation(XlsxCreator excelCreator, UdtExcelKakoInfo sentakuInfo)
        {
            #region Excelの最大位置取得
            //指定Sheetを開く
            excelCreator.SheetNo = excelCreator.SheetNo2(sentakuInfo.SELECT_SHEET_LIST.First());

            //入力されている最大行列数を取得
            Point max = getMaxData(excelCreator);

            int sJubun;

            #endregion

            #region Excelの開始行～最大行分の文字列チェックを行う
            foreach (var column in sentakuInfo.SELECT_COLUMN_LIST)
            {
                for (var i = sentakuInfo.START_ROW.Value; i <= (max.Y + 1); i++)
                {
                    //セル番地の作成
                    var plot = column.COLUMN_NAME.TrimEnd() + i;
                    var point = ExcelUtility.Alphabet2Point(plot);

                    // A cell holding exactly "〃" is replaced by a copy of the nearest non-blank
                    // cell above it in the same column, using Copy and Paste. Rows are processed
                    // top-down, so a run of dittos resolves in sequence: "Pipe", "〃", "〃" becomes
                    // "Pipe" three times, because the first ditto is already replaced when the
                    // second looks upward. The upward search is not bounded by START_ROW.
                    if (excelCreator.Pos(point.X, point.Y).Str == "〃" && i >= 1)
                    {
                        // sJubun starts at the ditto's own zero-based row, and each test looks one
                        // row higher. When the loop ends, sJubun - 1 is the source row.
                        sJubun = point.Y;
                        // The walk stops at the top row of the sheet. If no non-blank cell exists
                        // above, the cell is left as it is.
                        while (sJubun >= 1 && string.IsNullOrWhiteSpace(excelCreator.Pos(point.X, sJubun - 1).Str))
                        {
                            sJubun--;
                        }

                        if (sJubun < 1)
                        {
                            continue;
                        }

                        excelCreator.Pos(point.X, sJubun - 1).Copy();
                        excelCreator.Pos(point.X, point.Y).Paste();

                    }
                }
            }

            #endregion

            return true;
        }

        /// <summary>
        /// 指定列の空白を削除し処理をする（行列）
        /// </summary>
        /// <param name="excelCreator">加工対象のExcelクリエイター</param>
        /// <param name="sentakuInfo">選択された項目情報</param>
        private bool editDeleteKuhakugyo(XlsxCreator excelCreator, UdtExcelKakoInfo sentakuInfo)
        {
            //空白行の削除
            editDeleteKuhakuRow(excelCreator, sentakuInfo);

            //空白列の削除
            editDeleteKuhakuColumn(excelCreator, sentakuInfo);
            
            // Blank rows are removed first and blank columns after, each helper rereading the
            // sheet extent. The step reports success regardless of what was deleted.
            return true;
        }
            
        /// <summary>
        /// 指定列の空白を削除し処理をする（行）
        /// </summary>
        /// <param name="excelCreator">加工対象のExcelクリエイター</param>
        /// <param name="sentakuInfo">選択された項目情報</param>
        private bool editDeleteKuhakuRow(XlsxCreator excelCreator, UdtExcelKakoInfo sentakuInfo)
        {
            #region Excelの最大位置取得
            //指定Sheetを開く
            excelCreator.SheetNo = excelCreator.SheetNo2(sentakuInfo.SELECT_SHEET_LIST.First());

            //入力されている最大行列数を取得
            Point max = getMaxData(excelCreator);

            #endregion

            #region Excelの空白行の削除作業を行う
            //最下行から開始行までが空ならその行を削除

            //行を削除する場合は階層情報の行も一緒に削除する
            int index = max.Y + 1;

            // Rows are checked from the last used A1 row up to START_ROW, so deleting a row never
            // shifts a row still to be checked. A row counts as blank only when every selected
            // column's formatted text is empty; a single space keeps it.
            while (index >= sentakuInfo.START_ROW.Value)
            {
                bool blankFlg = true;
                foreach (var column in sentakuInfo.SELECT_COLUMN_LIST)
                {
                
                    //セル番地の作成
                    var plot = column.COLUMN_NAME.TrimEnd() + index;
                    var point = ExcelUtility.Alphabet2Point(plot);

                    String funcStr = excelCreator.Pos(point.X, point.Y).FormattedString;

                    if (!string.IsNullOrEmpty(funcStr))
                    {
                        // 削除しない
                        blankFlg = false;
                        break;
                    }
                }

                // 空白行を削除する
                if (blankFlg)
                {
                    // RowDelete takes a zero-based row, hence index - 1. Position index -
                    // START_ROW in kaisoInfo is the entry createKaisoInfo made for that row, so
                    // the hierarchy list stays aligned. For START_ROW 3 and a blank row 5,
                    // zero-based row 4 is deleted and entry 2 is removed.
                    excelCreator.RowDelete(index - 1);

                    kaisoInfo.RemoveAt(index - sentakuInfo.START_ROW.Value);
                }

                index--;
            }

            #endregion

            return true;
        }

        /// <summary>
        /// 指定列の空白を削除し処理をする（列）
        /// </summary>
        /// <param name="excelCreator">加工対象のExcelクリエイター</param>
        /// <param name="sentakuInfo">選択された項目情報</param>
        private bool editDeleteKuhakuColumn(XlsxCreator excelCreator, UdtExcelKakoInfo sentakuInfo)
        {
            #region Excelの最大位置取得
            //指定Sheetを開く
            excelCreator.SheetNo = excelCreator.SheetNo2(sentakuInfo.SELECT_SHEET_LIST.First());

            //入力されている最大行列数を取得
            Point max = getMaxData(excelCreator);

            #endregion

            #region Excelの空白列の削除作業を行う
            //開始行から最終行までが空ならその列を削除

            List<string> deleteColumnList = new List<string>();
            foreach (var column in sentakuInfo.SELECT_COLUMN_LIST)
            {
                // The TXT_SIGN column is never deleted, even when empty. A column is a candidate
                // only when every row from START_ROW to the last used row has empty formatted
                // text. Candidates are collected first and deleted together, so the scan sees an
                // unchanged sheet.
                if (column.LOGICAL_NAME == Resource.Display.TXT_SIGN)
                {
                   continue;
                }
                
                bool blankFlg = true;
                //設定された開始行と最大行の間を調べていく
                for (var i = sentakuInfo.START_ROW.Value; i <= (max.Y + 1); i++)
                {
                    //セル番地の作成
                    var plot = column.COLUMN_NAME.TrimEnd() + i;
                    var point = ExcelUtility.Alphabet2Point(plot);
                    String funcStr = excelCreator.Pos(point.X, point.Y).FormattedString;
                    if (!string.IsNullOrEmpty(funcStr))
                    {
                        // 削除しない
                        blankFlg = false;
                        break;
                    }
                }

                // 空白列を削除対象にする
                if (blankFlg)
                {
                    deleteColumnList.Add(column.COLUMN_NAME);
                }
            }

            // deleteColumn replaces sentakuInfo.SELECT_COLUMN_LIST, so every later step in the
            // same run sees the reduced list with shifted column letters.
            deleteColumn(excelCreator, sentakuInfo, deleteColumnList);

            #endregion

            return true;
        }
        
        private void deleteColumn(XlsxCreator excelCreator, UdtExcelKakoInfo sentakuInfo, IEnumerable<string> deleteColumnList)
        {
            // Sorting by name length and then by name, both descending, orders A1 column letters
            // from right to left, for example "AB", "Z", "C". Deleting the rightmost column first
            // keeps the positions of the remaining targets valid.
            if (deleteColumnList.Any())
            {
                // 選択列を削除順に並び替え
                var tmpSentakuInfo = sentakuInfo.SELECT_COLUMN_LIST
                                                .OrderByDescending(x => x.COLUMN_NAME.Length)
                                                .ThenByDescending(x => x.COLUMN_NAME)
                                                .ToList();

                // 削除するExcel列を後ろの列から順番に処理をする
                foreach (var deleteCol in deleteColumnList.OrderByDescending(x => x.Length)
                                                          .ThenByDescending(x => x))
                {
                    // 削除対象の列数を取得する
                    var deleteColIndex = Alphabet2Int(deleteCol);

                    // エクセル側の編集
                    excelCreator.ColumnDelete(deleteColIndex);

                    // 選択列の列番号と削除列の列番号を比較して、後ろの列の場合はAlphabetを変更する
                    foreach (var column in tmpSentakuInfo)
                    {
                        // 選択列のIntを取得する
                        var colIndex = Alphabet2Int(column.COLUMN_NAME);

                        // After each deletion, the selected columns are walked right to left.
                        // Columns to the right of the deleted one get a new name from
                        // ExcelUtility.Int2Alphabet of their previous index, and the deleted
                        // column's own entry is removed. The walk stops at the first column to its
                        // left, since all later ones lie further left. Breaking immediately after
                        // Remove keeps the foreach from continuing over a changed list.
                        if (colIndex > deleteColIndex)
                        {
                            // Excel削除された列より大きい場合は、値を変更する
                            column.COLUMN_NAME = ExcelUtility.Int2Alphabet(colIndex);

                        }
                        else if (colIndex == deleteColIndex)
                        {
                            // 値が一致した場合は、対象columnをコレクションから削除して、処理を抜け出す
                            tmpSentakuInfo.Remove(column);

                            break;
                        }
                        else
                        {
                            // 該当の列が存在しなければ処理を抜ける
                            break;
                        }
                    }
                }

                // 残った選択列から選択列のデータセットを作成する
                var newSelectLst = new List<UdtExcelKakoColumnName>();
                // The list is rebuilt in its original order from the surviving entries, matched by
                // LOGICAL_NAME. tmpSentakuInfo holds the same objects as the original list, so
                // survivors already carry their new letters. This renaming of shared objects is
                // why EditSpreadView works on a deep copy.
                foreach (var column in sentakuInfo.SELECT_COLUMN_LIST)
                {
                    var col_info = tmpSentakuInfo.FirstOrDefault(x => x.LOGICAL_NAME == column.LOGICAL_NAME);

                    if (col_info != null)
                    {
                        newSelectLst.Add(col_info);
                    }
                }

                sentakuInfo.SELECT_COLUMN_LIST = newSelectLst;

            }

        }

        //***************** INT値への置き換え
        private int Alphabet2Int(string alphabet)
        {
            // エクセル上セルポジションへ変換
            var plot = alphabet.TrimEnd() + 1;

            // Appends row 1 to the trimmed letters to form an address such as "C1", then returns
            // that address's column as Alphabet2Point reports it. This is the same index that
            // ColumnDelete receives.
            return ExcelUtility.Alphabet2Point(plot).X;
        }

        /// <summary>
        /// 指定Excel列に対し値貼り付けで値を渡す
        /// </summary>
        /// <param name="excelCreator">加工対象のExcelクリエイター</param>
        /// <param name="sentakuInfo">選択された項目情報</param>
        private bool editPasteValue(XlsxCreator excelCreator, UdtExcelKakoInfo sentakuInfo)
        {
            #region Excelの最大位置取得
            //指定Sheetを開く
            excelCreator.SheetNo = excelCreator.SheetNo2(sentakuInfo.SELECT_SHEET_LIST.First());

            //入力されている最大行列数を取得
            Point max = getMaxData(excelCreator);

            #endregion

            #region Excelの開始行～最大行分の文字列チェックを行う
            foreach (var column in sentakuInfo.SELECT_COLUMN_LIST)
            {
                for (var i = sentakuInfo.START_ROW.Value; i <= (max.Y + 1); i++)
                {
                    //セル番地の作成
                    var plot = column.COLUMN_NAME.TrimEnd() + i;
                    var point = ExcelUtility.Alphabet2Point(plot);

                    String funcStr = excelCreator.Pos(point.X, point.Y).FormulaString;
                    // Only cells with a formula are changed. When such a cell currently shows one
                    // of the Excel error texts, warning WX060_002 is added, and it appears only
                    // once however many cells show errors.
                    if (!string.IsNullOrWhiteSpace(funcStr))
                    {
                        //エラーセルの場合はメッセージを追加する
                        if (IsErrorCellString(excelCreator.Pos(point.X, point.Y).Str))
                        {
                            messageString.Add(Resource.Message.WX060_002);
                        }

                        //数式を排除した値を入れる
                        object val = excelCreator.Pos(point.X, point.Y).Value;
                        excelCreator.Pos(point.X, point.Y).Value = val;
                    }
                }
            }
            #endregion

            return true;
        }

        /// <summary>
        /// 改行コードを削除
        /// 改行コードが入ったセルから改行文字を削除
        /// →その結果が数値になれば数値に変換
        /// </summary>
        /// <param name="excelCreator">加工対象のExcelクリエイター</param>
        /// <param name="sentakuInfo">選択された項目情報</param>
        private bool editDeleteKaigyo(XlsxCreator excelCreator, UdtExcelKakoInfo sentakuInfo)
        {
            #region Excelの最大位置取得
            //指定Sheetを開く
            excelCreator.SheetNo = excelCreator.SheetNo2(sentakuInfo.SELECT_SHEET_LIST.First());

            //入力されている最大行列数を取得
            Point max = getMaxData(excelCreator);

            double valdouble;
            string replaceStr;

            #endregion

            #region Excelの開始行～最大行分の文字列チェックを行う
            // Unit price and amount columns are skipped. Only line feed characters are removed, so
            // in "\r\n" text the carriage return remains. When the joined text parses with
            // double.TryParse, it is stored as a number: "1,\n200" becomes "1,200" and then 1200
            // where a comma is the group separator. Every non-null cell is rewritten, even one
            // without a line feed.
            foreach (var column in sentakuInfo.SELECT_COLUMN_LIST)
            {
                //単価列と金額列は除外する
                if (column.LOGICAL_NAME == Resource.Display.TXT_TANKA ||
                    column.LOGICAL_NAME == Resource.Display.TXT_KINGAKU)
                {
                    continue; 
                }

                for (var i = sentakuInfo.START_ROW.Value; i <= (max.Y + 1); i++)
                {
                    //セル番地の作成
                    var plot = column.COLUMN_NAME.TrimEnd() + i;
                    var point = ExcelUtility.Alphabet2Point(plot);

                    if(excelCreator.Pos(point.X, point.Y) == null)
                    {
                        continue;
                    }

                    var valstr = excelCreator.Pos(point.X, point.Y).Str;

                    if (excelCreator.Pos(point.X, point.Y).Str == null)
                    {

                        continue;
                    }

                    replaceStr = valstr.Replace("\n", "");
                    excelCreator.Pos(point.X, point.Y).Str = replaceStr;

                    if(double.TryParse(replaceStr, out valdouble))
                    {
                        excelCreator.Pos(point.X, point.Y).Value = valdouble;
                    }
                }
            }

            #endregion

            return true;
        }

        /// <summary>
        /// 定義名の削除
        /// </summary>
        /// <param name="excelCreator">加工対象のExcelクリエイター</param>
        /// <param name="sentakuInfo">選択された項目情報</param>
        private bool editExcelDeleteName(XlsxCreator excelCreator, UdtExcelKakoInfo sentakuInfo)
        {
            return true;
        }

        /// <summary>
        /// エラーセルの削除
        /// (#NULL!/#NAME?/#REF!/#VALUE!/#N/A/#NUM!/#DIV/0!)
        /// </summary>
        private bool editDeleteErrorCell(XlsxCreator excelCreator, UdtExcelKakoInfo sentakuInfo)
        {
            //指定Sheetを開く
            excelCreator.SheetNo = excelCreator.SheetNo2(sentakuInfo.SELECT_SHEET_LIST.First());

            //入力されている最大行列数を取得
            Point max = getMaxData(excelCreator);

            #region Excelの開始行～最大行分の文字列チェックを行う
            foreach (var column in sentakuInfo.SELECT_COLUMN_LIST)
            {
                for (var i = sentakuInfo.START_ROW.Value; i <= (max.Y + 1); i++)
                {
                    //セル番地の作成
                    var plot = column.COLUMN_NAME.TrimEnd() + i;
                    var point = ExcelUtility.Alphabet2Point(plot);

                    // Cells whose text exactly equals one of the seven error strings are set to
                    // empty, and partial matches are left alone. Every selected column is covered,
                    // including numeric ones.
                    if (IsErrorCellString(excelCreator.Pos(point.X, point.Y).Str))
                    {
                        excelCreator.Pos(point.X, point.Y).Str = string.Empty;
                    }
                }
            }

            #endregion

            return true;
        }

        /// <summary>
        /// Excelの書式設定
        /// 表示文字列と値が異なるセルの表示書式をEXCELの「表示形式」→「標準」に落とし込む
        /// </summary>
        private bool editExcelShosikiSettei(XlsxCreator excelCreator, UdtExcelKakoInfo sentakuInfo)
        {
            //指定Sheetを開く
            excelCreator.SheetNo = excelCreator.SheetNo2(sentakuInfo.SELECT_SHEET_LIST.First());

            //入力されている最大行列数を取得
            Point max = getMaxData(excelCreator);
            #region Excelの開始行～最大行分の文字列チェックを行う
            foreach (var column in sentakuInfo.SELECT_COLUMN_LIST)
            {
                for (var i = sentakuInfo.START_ROW.Value; i <= (max.Y + 1); i++)
                {
                    //セル番地の作成
                    var plot = column.COLUMN_NAME.TrimEnd() + i;
                    var point = ExcelUtility.Alphabet2Point(plot);
                    var cl = excelCreator.Pos(point.X, point.Y);
                    // A cell whose formatted text differs from its plain text gets the general
                    // format EXCEL_FORMAT_HYOJUN and the formatted text as its value, so what was
                    // displayed is what remains. For example, a cell showing the number 1234 as
                    // "1,234" is given the value "1,234" under the general format.
                    if (cl.FormattedString != cl.Str)
                    {
                        //書式が異なる場合は表示文字列を標準書式で格納する
                        string pastValue = cl.FormattedString;
                        cl.Attr.Format = EXCEL_FORMAT_HYOJUN;
                        cl.Value = pastValue;
                    }
                }
            }
            #endregion

            return true;
        }

        /// <summary>
        /// 文字数制限
        /// 名称、規格の文字列が制限文字数を超えた場合に、１行空白行を入れる
        /// </summary>
        /// <param name="excelCreator">加工対象のExcelクリエイター</param>
        /// <param name="sentakuInfo">選択された項目情報</param>
        private bool editMojisuSeigen(XlsxCreator excelCreator, UdtExcelKakoInfo sentakuInfo)
        {
            //指定Sheetを開く
            excelCreator.SheetNo = excelCreator.SheetNo2(sentakuInfo.SELECT_SHEET_LIST.First());

            //入力されている最大行列数を取得
            Point max = getMaxData(excelCreator);

            // Only the TXT_NAME and TXT_KIKAKU columns are measured, against MEISHO_MOJISU_KBN and
            // TEKIYO_MOJISU_KBN respectively, using the length of the formatted text. Rows are
            // walked from the last used row up to START_ROW, so an inserted row never shifts a row
            // not yet checked.
            int rowIndex = max.Y + 1;

            #region Excelの開始行～最大行分の文字列チェックを行う
            //下から上にExcelの最大行～開始行までの文字列数を数えて設定値を超えていたら空白行を挿入し、階層情報の行も挿入する
            while (rowIndex >= sentakuInfo.START_ROW.Value)
            {
                foreach (var column in sentakuInfo.SELECT_COLUMN_LIST)
                {
                    if (!(column.LOGICAL_NAME == Resource.Display.TXT_NAME || column.LOGICAL_NAME == Resource.Display.TXT_KIKAKU))
                    {
                        continue;
                    }

                    //セル番地の作成
                    var plot = column.COLUMN_NAME.TrimEnd() + rowIndex;
                    var point = ExcelUtility.Alphabet2Point(plot);
                    String cellString = excelCreator.Pos(point.X, point.Y).FormattedString;

                    bool insertRowFlg = false;

                    if (column.LOGICAL_NAME == Resource.Display.TXT_NAME)
                    {
                        //文字列制限が0か空の場合は処理しない
                        if (sentakuInfo.MEISHO_MOJISU_KBN != 0 && cellString.Length > sentakuInfo.MEISHO_MOJISU_KBN)
                        {
                            insertRowFlg = true;
                        }
                    }
                    else if (column.LOGICAL_NAME == Resource.Display.TXT_KIKAKU)
                    {
                        //文字列制限が0か空の場合は処理しない
                        if (sentakuInfo.TEKIYO_MOJISU_KBN != 0 && cellString.Length > sentakuInfo.TEKIYO_MOJISU_KBN)
                        {
                            insertRowFlg = true;
                        }
                    }
                    
                    if (insertRowFlg)
                    {
                        //行数と階層情報の行数を増やす
                        excelCreator.RowInsert(rowIndex);
                        // RowInsert receives the A1 row number, which as a zero-based index is the
                        // row just below the long one. The hierarchy entry goes one position after
                        // that row's entry to match. With START_ROW 3 and a long name in row 7,
                        // RowInsert(7) is called and the entry is inserted at position 5. The new
                        // entry has BaseLineNo -1 and sixteen empty levels.
                        kaisoInfo.Insert(rowIndex - sentakuInfo.START_ROW.Value + 1
                                            , new VmExcelKakoKaisoShitei { BaseLineNo = -1
                                                                         , KaisoNo = new ObservableCollection<int?> { null, null, null, null
                                                                                                                    , null, null, null, null
                                                                                                                    , null, null, null, null
                                                                                                                    , null, null, null, null} });

                        //1行のためこれ以上新規行追加はしない
                        break;

                    }
                }

                rowIndex--;
            }
            #endregion

            return true;
        }

        /// <summary>
        /// 文字列抽出・移動・連結
        /// 単価と金額に数値以外の文字列が入力された場合は抽出後、規格セルに抽出した文字列を移動（元のセルは空文字にする）
        /// 連結文字列は（単価→金額の順）"・"で接続する
        /// </summary>
        /// <param name="excelCreator">加工対象のExcelクリエイター</param>
        /// <param name="sentakuInfo">選択された項目情報</param>
        private bool editMojiChushutsu(XlsxCreator excelCreator, UdtExcelKakoInfo sentakuInfo)
        {
            #region Excelの最大位置取得
            //指定Sheetを開く
            excelCreator.SheetNo = excelCreator.SheetNo2(sentakuInfo.SELECT_SHEET_LIST.First());

            //入力されている最大行列数を取得
            Point max = getMaxData(excelCreator);

            // Without a spec column, the step does nothing and succeeds. The unit price and amount
            // columns are read through a deferred query, in the order they appear in the
            // selection.
            var kikaku = sentakuInfo.SELECT_COLUMN_LIST.FirstOrDefault(x => x.LOGICAL_NAME == Resource.Display.TXT_KIKAKU);

            if (kikaku == null)
            {
                return true;
            }

            string destCol = kikaku.COLUMN_NAME.TrimEnd();

            //編集単価列と金額列に対し
            var movelist =  sentakuInfo.SELECT_COLUMN_LIST.Where(x => x.LOGICAL_NAME == Resource.Display.TXT_TANKA ||
                                                                      x.LOGICAL_NAME == Resource.Display.TXT_KINGAKU);

            var overWriteFlg = true;

            bool isConfirmed = false;


            // This first pass only looks for a conflict: a row where a unit price or amount holds
            // a non-numeric value and the spec cell already has a value. It stops at the first
            // such row, so the question below is asked at most once per run.
            for (int i = sentakuInfo.START_ROW.Value; i <= (max.Y + 1); i++)
            {
                // 編集対象セルを取得する
                var plot = destCol + i;

                foreach (var column in movelist)
                {

                    var moji_plot = column.COLUMN_NAME.TrimEnd() + i;

                    var moji_val = excelCreator.Cell(moji_plot).Value;

                    if (moji_val != null && !IsNumeric(moji_val.ToString()))
                    {
                        var destval = excelCreator.Cell(plot).Value;
                        //既に編集対象セルに値が入っている場合は確認が必要
                        if (destval != null)
                        {
                            isConfirmed = true;
                            break;
                        }
                    }

                }

                if(isConfirmed)
                {
                    break;
                }
            }
            {
                //既に値入っていた場合、上書きするかの確認
                if (isConfirmed)
                {
                    // Cancel returns false before anything is moved. No moves text only into rows
                    // whose spec cell is empty. Yes, and the no-conflict case, move text into
                    // every row; when a spec cell already has a value, that value is replaced
                    // rather than extended.
                    var result = MessageBox.Show(Resource.Message.QX060_001, Resource.Display.TXT_MOJICHUSHUTSU
                                                     , MessageBoxButton.YesNoCancel, MessageBoxImage.Question);

                    if (result == MessageBoxResult.Cancel)
                    {
                        return false;
                    }
                    else if (result == MessageBoxResult.No)
                    {
                        overWriteFlg = false;
                    }
                    else
                    {
                        overWriteFlg = true;
                    }
                }

                // In each row, the non-numeric texts are taken in column order, their source cells
                // are emptied, and the texts are joined with "・". For example, unit price "TBD"
                // and amount "lot" with an empty spec give "TBD・lot" in the spec cell and empty
                // price and amount cells. Numeric text such as "1,000" stays where it is.
                for (var i = sentakuInfo.START_ROW.Value; i <= (max.Y + 1); i++)
                {
                    // 編集対象セルを取得する
                    var plot = destCol + i;

                    List<string> resultList = new List<string>();

                    foreach (var column in movelist)
                    {

                        var moji_plot = column.COLUMN_NAME.TrimEnd() + i;
                        var point = ExcelUtility.Alphabet2Point(moji_plot);
                        var moji_val = excelCreator.Pos(point.X, point.Y).Value;

                        //数値ではない場合は値を移動する
                        if (moji_val != null && !IsNumeric(moji_val.ToString()))
                        {
                            var destval = excelCreator.Cell(plot).Value;

                            //既に編集対象セルに文字列が入っている場合は上書き指定時のみ
                            if (destval == null || overWriteFlg)
                            {
                                resultList.Add(excelCreator.Pos(point.X, point.Y).Str);
                                //移動元は空文字にする
                                excelCreator.Pos(point.X, point.Y).Value = string.Empty;

                            }
                        }

                    }

                    //値が入った場合のみ操作を行う。
                    if (resultList.Any())
                    {
                        //編集対象セルに連結文字列を代入
                        excelCreator.Cell(plot).Value = string.Join(MOJI_CHUSHUTU_IDO_RENKETSU_SEPARATOR, resultList);
                    }
                }

                return true;
            }

            #endregion
        }
        
        /// <summary>
        /// 単価空白→金額入力対応
        /// 単価が空白で金額が入力されている場合、数量が1なら金額÷数量を単価に入力する
        /// </summary>
        /// <param name="excelCreator">加工対象のExcelクリエイター</param>
        /// <param name="sentakuInfo">選択された項目情報</param>
        private bool editTankaKuhakuKingakuNyuryoku(XlsxCreator excelCreator, UdtExcelKakoInfo sentakuInfo)
        {
            #region Excelの最大位置取得
            //指定Sheetを開く
            excelCreator.SheetNo = excelCreator.SheetNo2(sentakuInfo.SELECT_SHEET_LIST.First());

            //入力されている最大行列数を取得
            Point max = getMaxData(excelCreator);

            // Needs the amount, unit price and quantity columns; if any is missing, the step does
            // nothing and succeeds.
            var kingaku = sentakuInfo.SELECT_COLUMN_LIST.FirstOrDefault(x => x.LOGICAL_NAME == Resource.Display.TXT_KINGAKU);
            if(kingaku == null)
            {
                return true;
            }
            var tanka = sentakuInfo.SELECT_COLUMN_LIST.FirstOrDefault(x => x.LOGICAL_NAME == Resource.Display.TXT_TANKA);
            if (tanka == null)
            {
                return true;
            }

            var suryo = sentakuInfo.SELECT_COLUMN_LIST.FirstOrDefault(x => x.LOGICAL_NAME == Resource.Display.TXT_SURYO);
            if(suryo == null)
            {
                return true;
            }

            #endregion

            #region Excelの開始行～最大行分の文字列チェックを行う

            for (int i = sentakuInfo.START_ROW.Value; i <= (max.Y + 1); i++)
            {
                // 単価の列・行を取得する
                var tmpTankaPlot = tanka.COLUMN_NAME.TrimEnd() + i;
                var tankaPlot = ExcelUtility.Alphabet2Point(tmpTankaPlot);

                // A row is changed only when the unit price shows nothing, the amount has text,
                // and the quantity reads exactly 1 as a double. The price then becomes amount ÷
                // quantity, which equals the amount. Amount 5000 with quantity 1 gives a price of
                // 5000, while quantity 2 leaves the price blank. Because only quantity 1 is used,
                // the division never meets zero.
                if (string.IsNullOrWhiteSpace(excelCreator.Pos(tankaPlot.X, tankaPlot.Y).FormattedString))
                {

                    // 金額の列・行を取得する
                    var tmpKingakuPlot = kingaku.COLUMN_NAME.TrimEnd() + i;
                    var kingakuPlot = ExcelUtility.Alphabet2Point(tmpKingakuPlot);

                    // 数量の列・行を取得する
                    var tmpSuryoPlot = suryo.COLUMN_NAME.TrimEnd() + i;
                    var suryoPlot = ExcelUtility.Alphabet2Point(tmpSuryoPlot);

                    // 金額が空欄なら処理しない
                    if (!string.IsNullOrWhiteSpace(excelCreator.Pos(kingakuPlot.X, kingakuPlot.Y).Str))
                    {
                        double kingakuValue = excelCreator.Pos(kingakuPlot.X, kingakuPlot.Y).Double;
                        double suryoValue = excelCreator.Pos(suryoPlot.X, suryoPlot.Y).Double;

                        if (suryoValue == 1)
                        {
                            excelCreator.Pos(tankaPlot.X, tankaPlot.Y).Value = kingakuValue / suryoValue;
                        }
                    }

                }
            }
            #endregion

            return true;
        }

        /// <summary>
        /// 階層名称整形
        /// 現在は使用不可である旨のメッセージを追加する
        /// </summary>
        /// <param name="excelCreator">加工対象のExcelクリエイター</param>
        /// <param name="sentakuInfo">選択された項目情報</param>
        private bool editKaisoMeishoSeikei(XlsxCreator excelCreator, UdtExcelKakoInfo sentakuInfo)
        {
            this.messageString.Add("この機能は現在ご使用になれません。");
            return true;
        }

        /// <summary>
        /// 階層指定対象セルの関係が正しいかをチェックする
        /// ex)
        /// [OK]1 , 1-1 , 1-2  の形式であること
        /// [NG]1 , 1-2 （1-1が空いている）など
        /// </summary>
        /// <returns></returns>
        private bool checkKaisoShitei()
        {
            // The hierarchy input passes only when both the per-row gap check and the row-to-row
            // link check succeed. The first failing check ends the test with false.
            if (!IsKaisoShiteiEntryNormal())
            {
                return false;
            }

            if (!IsKaosoShiteiKaisoConnectionNomal())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 階層指定が正しく入力されているかをチェックする
        /// 正しい = 値ありが何個か続いてその後に値なしが続く
        /// エラーがある = 値なしの後に値ありが来る場合
        /// </summary>
        /// <returns></returns>
        private bool IsKaisoShiteiEntryNormal()
        {
            // Within one entry, the level slots must be filled from the left with no gap. Once an
            // empty slot is seen, any later filled slot fails the whole collection. For example,
            // 1, 2, empty passes, while 1, empty, 3 fails. An entry with all slots empty passes.
            foreach (var info in kaisoInfo)
            {
                bool chengeFlg = false;

                foreach (var kaisoNo in info.KaisoNo)
                {
                    if (chengeFlg)
                    {
                        if (kaisoNo.HasValue)
                        {
                            // 値なしの後に値ありが来た場合はエラー
                            return false;
                        }
                        continue;
                    }

                    if(!kaisoNo.HasValue)
                    {
                        // 初の値なし
                        chengeFlg = true;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 前の階層指定行との繋がりが正しく指定できているかチェックする
        /// </summary>
        /// <returns></returns>
        private bool IsKaosoShiteiKaisoConnectionNomal()
        {
            List<int?> beforeKaiso = new List<int?>();

            // Rows without any level are skipped and do not reset the comparison, so each filled
            // row is checked against the previous filled row. The first filled row is compared
            // with an empty list.
            foreach (var info in kaisoInfo)
            {
                List<int?> inputKaiso = info.KaisoNo.Where(x => x.HasValue).ToList();

                //入力されている場合のみ判定
                if (inputKaiso.Any())
                {
                    if (!IsKaisoNo(beforeKaiso, inputKaiso))
                    {
                        return false;
                    }

                    beforeKaiso = inputKaiso;
                }
            }

            return true;
        }

        private bool IsKaisoNo(List<int?> beforeKaiso, List<int?> inputKaiso)
        {

            // A row may go at most one level deeper than the previous row, and the first filled
            // row must be exactly level 1. At the same or a shallower depth, the leading levels
            // must match and the last level must be one more than the previous value at that
            // depth: after 1-2, both 1-3 and 2 pass, while 1-4 fails. One level deeper must keep
            // the previous levels and start at 1: after 1-2, 1-2-1 passes and 1-2-2 fails.
            int beforeCnt = beforeKaiso.Count();
            int inCnt = inputKaiso.Count();

            if (beforeCnt + 1 < inCnt)
            {
                return false;
            }

            if (beforeCnt == 0)
            {
                // 最初の階層は1から始まること
                if (inputKaiso[0] != 1)
                {
                    return false;
                }
            }

            if (beforeCnt >= inCnt)
            {
                // 変化点の前まで比較していく
                for (int i = 0; i < inCnt - 1; i++)
                {
                    if (beforeKaiso[i] != inputKaiso[i])
                    {
                        return false;
                    }
                }

                // 変化点（最終階層が一つ増えた場合）をチェックする
                if (inputKaiso[inCnt -1] != beforeKaiso[inCnt -1] + 1)
                {
                    return false;
                }
            }
            else
            {
                // 変化点の前まで比較していく
                for (int i = 0; i < beforeCnt; i++)
                {
                    if (beforeKaiso[i] != inputKaiso[i])
                    {
                        return false;
                    }
                }

                // 変化点（階層が下がった）をチェックする
                if (inputKaiso.Last() != 1)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// シート結合
        /// 先頭シートを結合シートとしてコピーし、他のシートの内容を末尾に追加する
        /// シート名が重複する場合は数値連番を付ける
        /// </summary>
        /// <param name="excelCreator">加工対象のExcelクリエイター</param>
        /// <param name="sentakuInfo">選択された項目情報</param>
        private bool editSheetKetsugo(XlsxCreator excelCreator, UdtExcelKakoInfo sentakuInfo)
        {
            // 対象シートを取得する
            int maxSheetNo = excelCreator.SheetNo2(sentakuInfo.SELECT_SHEET_LIST.First());
            // The combined sheet is created right after the selected sheet as a copy of sheet 0.
            // Sheet 0's rows are therefore its starting content, and sheet 0 is not appended
            // again.
            int copySheetNo = maxSheetNo + 1;

            // 結合したシート名
            string sheetName = Resource.Display.TXT_EXCE_KAKO_SHEET_NAME; 

            // シート名の重複回避は100回までとする
            for (int i = 0; i < 100; i++)
            {
                // Any copy error is treated as a name clash and retried, up to 100 times. Each
                // suffix is appended to the already lengthened name, so the names tried run base,
                // base1, base12, base123 and so on. If every attempt fails, the step returns
                // false.
                excelCreator.CopySheet(0, copySheetNo, sheetName);

                if (excelCreator.ErrorNo == ErrorNo.NoError)
                {
                    break;
                }

                sheetName += (i + 1);
            }

            if (excelCreator.ErrorNo != ErrorNo.NoError)
            {
                // シート名称が重複する場合は失敗とする
                return false;
            }

            // SheetCount is read on each pass and includes the new sheet, which is skipped by
            // index. Every other sheet from index 1 is appended below the combined data in sheet
            // order.
            for (int i = 1; i < excelCreator.SheetCount; i++)
            {
                // 結合シートは除外する
                if(i == copySheetNo)
                {
                    continue;
                }

                copySheetData(excelCreator, i, copySheetNo);
            }

            return true;
        }

        /// <summary>
        /// 指定シートの情報を指定シートにコピーする
        /// </summary>
        /// <param name="excelCreator"></param>
        /// <param name="fromSheetNo"></param>
        /// <param name="toSheetNo"></param>
        private bool copySheetData(XlsxCreator excelCreator, int fromSheetNo, int toSheetNo)
        {
            // コピー元シートの最大位置を取得する
            excelCreator.SheetNo = fromSheetNo;
            // Pos works on the current sheet, so SheetNo is switched for every cell between
            // reading the source and writing the target.
            Point fromMax = getMaxData(excelCreator);

            // コピー先シートの最大位置を取得する
            excelCreator.SheetNo = toSheetNo;
            // The target extent is read once, before copying, so source rows land starting one row
            // below it: with toMax.Y 19, source row 0 goes to row 20. The next call reads the
            // larger extent, which stacks the sheets one after another.
            Point toMax = getMaxData(excelCreator);

            // 行ごとにコピー
            for (int row = 0; row <= fromMax.Y; row++)
            {
                // 列ごとにコピー
                for (int col = 0; col <= fromMax.X; col++)
                {
                    // コピー元シートに切り替える
                    excelCreator.SheetNo = fromSheetNo;

                    // 参照セル
                    var fromCell = excelCreator.Pos(col, row);
                    int attrNo = fromCell.AttrNo;
                    object val = fromCell.Value;

                    // コピー先シートに切り替える
                    excelCreator.SheetNo = toSheetNo;

                    // コピー先の最終行の下に追加する
                    int addPlotRow = row + toMax.Y  + 1;
                    if (val != null)
                    {
                        // The source attribute number travels with each value. An empty source
                        // cell is written as an empty string with its attribute, so cell
                        // formatting is carried over even where there is no value.
                        excelCreator.Pos(col, addPlotRow).Value2(val, attrNo);
                    }
                    else
                    {
                        excelCreator.Pos(col, addPlotRow).Str2(string.Empty, attrNo);
                    }
                }
            }

            return true;


        }

        /// <summary>
        /// 同一文字の削除
        /// </summary>
        /// <param name="excelCreator">加工対象のExcelクリエイター</param>
        /// <param name="sentakuInfo">選択された項目情報</param>
        private bool editDouitsuMojiSakujo(XlsxCreator excelCreator, UdtExcelKakoInfo sentakuInfo)
        {
            return true;
        }

        /// <summary>
        /// 「名称」の文字分割
        /// </summary>
        /// <param name="excelCreator">加工対象のExcelクリエイター</param>
        /// <param name="sentakuInfo">選択された項目情報</param>
        private bool editMeishoCellBunkatsu(XlsxCreator excelCreator, UdtExcelKakoInfo sentakuInfo)
        {
            //名称分割の仕様は、規格列分割と同じに処理を行うため戻り値をそのまま返す。
            return editCellBunkatsu(excelCreator, sentakuInfo, 
                                    Resource.Display.TXT_MEISHO, 
                                    Resource.Display.TXT_MEISHO, 
                                    Resource.Display.TXT_KIKAKU);
        }

        /// <summary>
        /// 「規格」の文字分割
        /// </summary>
        /// <param name="excelCreator">加工対象のExcelクリエイター</param>
        /// <param name="sentakuInfo">選択された項目情報</param>
        private bool editKikakuCellBunkatsu(XlsxCreator excelCreator, UdtExcelKakoInfo sentakuInfo)
        {
            //規格分割の仕様は、名称列分割と同じに処理を行うため戻り値をそのまま返す。
            return editCellBunkatsu(excelCreator, sentakuInfo,
                                    Resource.Display.TXT_KIKAKU,
                                    Resource.Display.TXT_MEISHO,
                                    Resource.Display.TXT_KIKAKU);
        }

        /// <summary>
        /// 基準列の文字列を最初の空白で前後に分割し、前方を1つ目の列、後方を2つ目の列に格納する
        /// </summary>
        /// <param name="excelCreator">加工対象のExcelクリエイター</param>
        /// <param name="sentakuInfo">選択された項目情報</param>
        private bool editCellBunkatsu(XlsxCreator excelCreator, UdtExcelKakoInfo sentakuInfo, 
                                            string baseColumnName, string firstColumnName, string secondColumnName)
        {
            #region Excelの最大位置取得
            // Called with either the TXT_MEISHO column or the spec column as the base. It always
            // writes the part before the first space into the TXT_MEISHO column and the rest into
            // the spec column. A base name of "Pipe 20A" leaves "Pipe" in the name and "20A" in
            // the spec; a base spec of "Valve 50A" puts "Valve" in the name and "50A" in the spec.
            // If any of the three columns is not selected, the step does nothing and succeeds.
            excelCreator.SheetNo = excelCreator.SheetNo2(sentakuInfo.SELECT_SHEET_LIST.First());
            Point max = getMaxData(excelCreator);

            var baseColumn = sentakuInfo.SELECT_COLUMN_LIST
                                        .Where(x => x.LOGICAL_NAME == baseColumnName)
                                        .FirstOrDefault();
            if (baseColumn == null)
                {
                    return true;
                }

            var firstColumn = sentakuInfo.SELECT_COLUMN_LIST
                                         .Where(x => x.LOGICAL_NAME == firstColumnName)
                                         .FirstOrDefault();
            if (firstColumn == null)
            {
                return true;
            }

            var secondColumn = sentakuInfo.SELECT_COLUMN_LIST
                              .Where(x => x.LOGICAL_NAME == secondColumnName)
                              .FirstOrDefault();
            if (secondColumn == null)
            {
                return true;
            }
            #endregion

            #region 分割して文字列を格納していく

            // 既に入力値が存在する場合の上書きフラグ
            bool overlapFlg = true;

            // This first pass looks for a row whose two target cells both already hold text and
            // whose base text splits on a half- or full-width space into at least two parts, then
            // asks once whether to overwrite. Cancel ends with false before any cell is written.
            // No or Yes sets the flag and stops the scan. If no such row exists, no question is
            // asked and the flag stays true.
            for (int rowNo = sentakuInfo.START_ROW.Value; rowNo <= (max.Y + 1); rowNo++)
            {
                var baseStr = excelCreator.Cell(baseColumn.COLUMN_NAME.TrimEnd() + rowNo).Str;

                var firstStr = excelCreator.Cell(firstColumn.COLUMN_NAME.TrimEnd() + rowNo).Str;
                var SecondStr = excelCreator.Cell(secondColumn.COLUMN_NAME.TrimEnd() + rowNo).Str;

                // 分割先の両方に値が入っているか
                if (firstStr.Length > 0 && SecondStr.Length > 0)
                {
                    // 文字列が分割される数であるか
                    if (baseStr.Trim().Split(new char[] { STRING_HANKAKU_SPACE[0], STRING_ZENKAKU_SPACE[0] }).Count() >= 2)
                    {
                        // 上書き確認メッセージ
                        var result = MessageBox.Show(Resource.Message.QX060_001, Resource.Display.TXT_CELLBUNKATSU
                                                                               , MessageBoxButton.YesNoCancel, MessageBoxImage.Question);

                        if (result == MessageBoxResult.Cancel)
                        {
                            // Excel加工の処理を終了する
                            return false;
                        }
                        else if (result == MessageBoxResult.No)
                        {
                            // 値が入っている場合は上書きしない
                            overlapFlg = false;
                            break;
                        }
                        else
                        {
                            // 値が入っていても上書きする
                            overlapFlg = true;
                            break;
                        }
                    }
                }
            }

            // 分割文字の格納
            for (int rowNo = sentakuInfo.START_ROW.Value; rowNo <= (max.Y + 1); rowNo++)
            {
                var baseStr = excelCreator.Cell(baseColumn.COLUMN_NAME.TrimEnd() + rowNo).Str;

                var firstStr = excelCreator.Cell(firstColumn.COLUMN_NAME.TrimEnd() + rowNo).Str;
                var SecondStr = excelCreator.Cell(secondColumn.COLUMN_NAME.TrimEnd() + rowNo).Str;

                var baseSplitstring = splitCellString(baseStr);

                // A row is written only when the base text has something after its first space. It
                // is then written if either target cell is empty or overwriting was accepted.
                if (baseSplitstring[1].Length != 0)
                {
                    // 分割先のどちらかが空白か、上書き指定時に格納する
                    if (firstStr.Length <= 0 || SecondStr.Length <= 0 || overlapFlg)
                        {
                            excelCreator.Cell(firstColumn.COLUMN_NAME.TrimEnd() + rowNo).Str = baseSplitstring[0];
                            excelCreator.Cell(secondColumn.COLUMN_NAME.TrimEnd() + rowNo).Str = baseSplitstring[1];
                        }
                }
            }

            #endregion

            return true;
        }

        /// <summary>
        /// 入力文字列を半角・全角空白を基準に分割する
        /// </summary>
        /// <param name="input">入力文字列</param>
        /// <returns>分割された文字列(0:半角・全角空白含む前方文字,1:半角・全角空白以降の文字)</returns>
        private List<string> splitCellString(string input)
        {

            // Leading spaces are skipped, and the split happens at the first half- or full-width
            // space after some other character. "  Pipe  20A x" gives "  Pipe" and "20A x", with
            // the second part losing its leading spaces. Text with no space after a word, or text
            // of only spaces, comes back whole with an empty second part. Index 0 is never chosen
            // as a split point, so splitPoint 0 means no split.
            var resultList = new List<string>();
            var preSpaceFlg = true;

            var splitPoint = 0;
            for (int i = 0; i < input.Length; i++)
            {
                // 半角か全角空白が検出された場合
                if (input[i] == STRING_HANKAKU_SPACE[0] || input[i] == STRING_ZENKAKU_SPACE[0])
                {
                    if (preSpaceFlg)
                    {
                        continue;
                    }

                    //　単語後に出現した半角か全角空白　
                    splitPoint = i;

                    break;
                }

                preSpaceFlg = false;
            }

            if (splitPoint == 0)
            {
                //　半角・全角空白が存在しない
                resultList.Add(input);
                resultList.Add(string.Empty);
            }
            else
            {
                // 半角・全角空白が存在する
                resultList.Add(input.Substring(0, splitPoint));
                resultList.Add(input.Substring(splitPoint).TrimStart());
            }

            return resultList;
        }

        /// <summary>
        /// 指定した列に対し最も長く連続した空白の後に改行文字を挿入
        /// </summary>
        /// <param name="excelCreator">加工対象のExcelクリエイター</param>
        /// <param name="sentakuInfo">選択された項目情報</param>
        private bool editIchibanKuhakuOrikaesu(XlsxCreator excelCreator, UdtExcelKakoInfo sentakuInfo)
        {
            #region Excelの最大位置取得
            //指定Sheetを開く
            excelCreator.SheetNo = excelCreator.SheetNo2(sentakuInfo.SELECT_SHEET_LIST.First());
            //入力されている最大行列数を取得
            Point max = getMaxData(excelCreator);

            #endregion

            #region Excelの開始行～最大行分の文字列チェックを行う
            foreach (var column in sentakuInfo.SELECT_COLUMN_LIST)
            {
                for (var i = sentakuInfo.START_ROW.Value; i <= (max.Y + 1); i++)
                {
                    //セル番地の作成
                    var plot = column.COLUMN_NAME.TrimEnd() + i;
                    var point = ExcelUtility.Alphabet2Point(plot);

                    var value = excelCreator.Pos(point.X, point.Y).Str;
                    // A line break (Environment.NewLine) is inserted right after the longest run
                    // of half- or full-width spaces, and the spaces are kept. "Pipe   20A" becomes
                    // "Pipe   " followed by "20A" on a new line. No break is added when the helper
                    // returns 0 or when the longest run ends the text.
                    var whiteSpaceLastIndex = getWhiteSpaceLastIndex(value);

                    if (whiteSpaceLastIndex != 0 && value.Length > whiteSpaceLastIndex + 1)
                    {
                        var tmpString = value.Insert(whiteSpaceLastIndex + 1, System.Environment.NewLine);

                        excelCreator.Pos(point.X, point.Y).Value = tmpString;
                    }
                }
            }

            #endregion

            return true;
        }

        /// <summary>
        /// 文字列内で最も長く連続している空白の最後の位置を取得
        /// </summary>
        /// <param name="input">Excelの入力セル文字列</param>
        private int getWhiteSpaceLastIndex(string input)
        {
            // 取得するインデックス
            int pos = 0;

            // 半角もしくは全角空白の連続数
            int ContinueSpaceCnt = 0;
            // A run of spaces is measured when the next non-space character arrives, recording the
            // index just before that character. A run still open at the end is checked after the
            // loop. Ties keep the earlier run, because the test is strictly greater. For "A  B C",
            // the two-space run ends at index 2, which is returned; with no spaces the result is
            // 0.
            int maxSpaceCnt = 0;

            for (int i = 0; i < input.Length; i++)
            {
                if (input[i] == STRING_HANKAKU_SPACE[0])
                {
                    ContinueSpaceCnt++;
                }
                else if(input[i] == STRING_ZENKAKU_SPACE[0])
                {
                    ContinueSpaceCnt++;
                }
                else
                {
                    if (ContinueSpaceCnt > maxSpaceCnt)
                    {
                        maxSpaceCnt = ContinueSpaceCnt;
                        pos = i - 1;
                    }
                    ContinueSpaceCnt = 0;
                }
            }

            if (ContinueSpaceCnt > maxSpaceCnt)
            {
                pos = input.Length - 1;
            }

            return pos;
        }

        /// <summary>
        /// 文字数制限エラーチェック
        /// 以下のエラーチェック
        /// ・数量、単価、金額に数値以外が入力されている場合
        /// ・1セルに {SYSTEM_STRING_MAX}文字を超えて入力された場合
        /// </summary>
        /// <param name="excelCreator">加工対象のExcelクリエイター</param>
        /// <param name="sentakuInfo">選択された項目情報</param>
        private bool ErrorCheck(XlsxCreator excelCreator, UdtExcelKakoInfo sentakuInfo)
        {
            // The checks only add messages, and the method always returns true. Name, spec, unit
            // and remarks cells warn with WX060_005 when they exceed SYSTEM_STRING_MAX characters
            // or their column's limit: spec uses TEKIYO_MOJISU_KBN and the others use
            // MEISHO_MOJISU_KBN, where 0 means no limit. Quantity, unit price and amount cells
            // warn with WX060_006 when a value is not numeric by IsNumeric.
            List<string> numColumn = new List<string>() { Resource.Display.TXT_SURYO, 
                                                          Resource.Display.TXT_TANKA, 
                                                          Resource.Display.TXT_KINGAKU };

            List<string> stringColumn = new List<string>() { Resource.Display.TXT_NAME, 
                                                             Resource.Display.TXT_KIKAKU, 
                                                             Resource.Display.TXT_TANI,
                                                             Resource.Display.TXT_BIKO };


            //指定Sheetを開く
            excelCreator.SheetNo = excelCreator.SheetNo2(sentakuInfo.SELECT_SHEET_LIST.First());

            //入力されている最大行列数を取得
            Point max = getMaxData(excelCreator);


            foreach (var column in sentakuInfo.SELECT_COLUMN_LIST)
            {
                for (var i = sentakuInfo.START_ROW.Value; i <= (max.Y + 1); i++)
                {
                    //セル番地の作成
                    var plot = column.COLUMN_NAME.TrimEnd() + i;

                    // 文字列制限列であるか
                    if (stringColumn.Contains(column.LOGICAL_NAME))
                    {
                        var funcStr = excelCreator.Cell(plot).Str;

                        if (!string.IsNullOrEmpty(funcStr))
                        {
                            //システム文字列制限を超えた場合はメッセージを出す
                            if (funcStr.Length > SYSTEM_STRING_MAX)
                            {
                                messageString.Add(Resource.Message.WX060_005);

                                // break leaves only this column's row loop, so the next column is
                                // still checked. The HashSet keeps each message only once.
                                break;
                            }

                            //文字列制限(文字数制限対象の文字数を超えていた場合はメッセージを出す)
                            var mojisuLimit = column.LOGICAL_NAME == Resource.Display.TXT_KIKAKU ? sentakuInfo.TEKIYO_MOJISU_KBN : sentakuInfo.MEISHO_MOJISU_KBN;
                            if (mojisuLimit != 0 && funcStr.Length > mojisuLimit)
                            {
                                messageString.Add(Resource.Message.WX060_005);
                                break;
                            }
                        }
                    }


                    // 数値列であるか
                    if (numColumn.Contains(column.LOGICAL_NAME))
                    {
                        var val = excelCreator.Cell(plot).Value;

                        // 文字列が入力されている場合には
                        if (val != null)
                        {
                            if (!IsNumeric(val.ToString()))
                            {
                                //メッセージの追加
                                messageString.Add(Resource.Message.WX060_006);

                                break;
                            }
                        }
                    }
                }
            }

            return true;

        }
        #endregion
    }
}
