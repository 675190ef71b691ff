/*
 * Writes the estimate's breakdown items and their detail rows to an export file in one of two
 * layouts, chosen by the user's version. Version 1 builds a byte stream of tagged fields, with
 * JIS-encoded text and a marker byte after every 250 data bytes. Version 2 writes tab-separated
 * Shift_JIS rows. Callers run ShowConfirmMsg, then ShowSaveFile, which stores the target path,
 * then CreateOutPutFile, which writes into a temporary file and copies it to that path.
 * CreateOutPutFile hands the top-level breakdown items to outputUchiwakeDataFile, which recurses
 * into child items and passes each leaf item to outputHighestMeisaiInfFile for its detail rows.
 * All writers share the open stream or writer, the version, the price-offer flag, the separator
 * flag FBFCFlg and the block counter totalCount, so version 1 output is only consistent if every
 * piece is written in file order through chkBlock or the write helpers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using Microsoft.Win32;
using static K_ESCOMPASS_CLIENT.Resource.Message;
using Message = K_ESCOMPASS_CLIENT.Resource.Message;

namespace K_ESCOMPASS_CLIENT.Model {
  /// <summary>
  /// CI-NETファイル出力共通クラス
  /// </summary>
  public class H010_CinetFileExport:H000_FileExportBase {
    #region　定数
    /// <summary>
    /// 摘要開始区分 (TEKIYO_KAISHI_KBN): 0 は 1 行目の摘要を下段から出す (H060_CompassFileExport と同じ値)
    /// </summary>
    private enum StartKbn {
      /// <summary>
      /// outputUchiwakeDataFile and outputHighestMeisaiInfFile compare TEKIYO_KAISHI_KBN with this
      /// single member to decide whether a blank entry is put in front of the summary lines.
      /// </summary>
      UpDoum = 0,
    }
    //情報区分コード
    private const string CIN_2_JOHOKBN_CD = "0302";
    //ファイル拡張子
    private const string CI1_KAKUCYOSI = ".cii";
    /// <summary>
    /// Both extensions are appended to the two joined property name parts in ShowSaveFile, and
    /// CreateOutPutFile gives the temporary file the same name the user finally picked.
    /// </summary>
    private const string CI2_KAKUCYOSI = ".dat";
    //JIS文字コード
    private const string JIS = "iso-2022-jp";
    //ブロックサイズ
    private const int blockByte = 251;
    //JISのシフトイン・シフトアウトのバイト数
    private const int BYTE_COUNT_SHIFT_IN_OUT = 6;
    #endregion

    #region メンバ変数
    //ブロック符号出力フラグ
    private bool FBFCFlg;
    //ブロック内バイト数
    private int totalCount;
    /// <summary>
    /// 保存先ファイルパス
    /// </summary>
    private string saveFilePath { get; set; }
    //明細識別子
    private int targetMeisaiCd { get; set; }
    //行合計
    private decimal uchiwakeKgTotal { get; set; }
    //明細合計
    private decimal meisaiKgTotal { get; set; }
    //CiNet件名最大半角文字数
    private int nameVolumeMax { get; set; }
    //CiNet摘要最大半角文字数
    private int summaryVolumeMax { get; set; }
    //CiNet備考最大半角文字数
    private int remarkVolumeMax { get; set; }
    // Datateikyo(鏡Info) 
    private IEnumerable<UdtDatateikyoKagamiRet> datateikyoKagamiRet { get; set; }
    // Datateikyo(内訳Info) 
    private IEnumerable<UdtDatateikyoUchiwakeInfRet> datateikyoUchiwakeInfRet { get; set; }
    // Datateikyo(内訳Detail) 
    private IEnumerable<UdtDatateikyoUchiwakeDetailRet> datateikyoUchiwakeDetailRet { get; set; }
    // Datateikyo(内訳Tekiyo) 
    private IEnumerable<UdtDatateikyoUchiwakeTekiyoRet> datateikyoUchiwakeTekiyoRet { get; set; }
    // Datateikyo(内訳_経費Info) 
    private IEnumerable<UdtDatateikyoUchiwakeKeihiInfRet> datateikyoKeihiInfRet { get; set; }
    // Datateikyo(明細Info) 
    private IEnumerable<UdtDatateikyoMeisaiInfRet> datateikyoMeisaiInfRet { get; set; }
    // Datateikyo(明細Detail) 
    private IEnumerable<UdtDatateikyoMeisaiDetailRet> datateikyoMeisaiDetailRet { get; set; }
    // Datateikyo(明細Tekiyo) 
    private IEnumerable<UdtDatateikyoMeisaiTekiyoRet> datateikyoMeisaikeTekiyoRet { get; set; }
    // Datateikyo(工費Detail) 
    private IEnumerable<UdtDatateikyoKohiDetailRet> datateikyoKohiDetailRet { get; set; }
    //Datateikyo(施工Detail)
    private IEnumerable<UdtDatateikyoIshikiDetailRet> datateikyoIshikiDetailRet { get; set; }
    //保存ファイル
    private FileInfo saveFile { get; set; }
    //コンテンツデータ空ディレクトリ
    private DirectoryInfo tempDirectory { get; set; }
    //コンテンツデータ空ファイル
    private FileInfo tempFile { get; set; }
    //コンテンツファイル書き込み
    private FileStream tempWriteFile { get; set; }
    //コンテンツファイル書き込み
    private StreamWriter tempWriter { get; set; }
    // 共通クラス_明細情報(Info)
    private IEnumerable<UdtDatateikyoMeisaiInfRet> shukeiMeisaiInfList { get; set; }
    // 共通クラス_明細情報(Detail)
    private IEnumerable<UdtDatateikyoMeisaiDetailRet> shukeiMeisaiDetailList { get; set; }
    // 共通クラス_明細情報(Tekiyo)
    private IEnumerable<UdtDatateikyoMeisaiTekiyoRet> shukeiMeisaiTekiyoList { get; set; }
    // 共通クラス_明細情報(Tekiyo)1件目
    private UdtDatateikyoMeisaiTekiyoRet shukeiMeisaiTekiyo { get; set; }
    // 内訳情報リスト
    private IEnumerable<UdtDatateikyoUchiwakeInfRet> highestUchiwakeInfList { get; set; }
    // 1階層目に紐づく明細情報リスト
    private IEnumerable<UdtDatateikyoMeisaiInfRet> uchiwake1MeisaiInfList { get; set; }
    //最上位階層に紐づく明細情報リスト
    private IEnumerable<UdtDatateikyoMeisaiInfRet> highestMeisaiInfList { get; set; }
    
    // ファイル出力行数
    private int targetRow { get; set; }
    // 物件情報
    private UdtIOProjectBukenInf projectBukenInf { get; set; }
    // 選択物件名称
    private string selectBukenNm { get; set; }
    //データ型式
    private int? dataKeishiki { get; set; }
    //Version
    private int? version { get; set; }
    //提供先
    private string teikyoSaki { get; set; }
    //明細レベル
    private int? meisaiLevel { get; set; }
    //一式出力型式
    private int? isshikiOutKeishiki { get; set; }
    //変換マスタ Version
    private int? henkanMstVersion { get; set; }
    //内訳出力スコープ
    private bool? uchiwakeScope { get; set; }
    //内訳No(user選択)
    private IEnumerable<UdtReadUchiwakeTreeRet> uchiwakeNoList { get; set; }
    //データ提供方式
    private bool? dataTeikyoKeishiki { get; set; }
    //段入選択有
    private bool? dannetsuSelect { get; set; }
    //塗料選択有
    private bool? toryoSelect { get; set; }
    //基礎土工選択有
    private bool? kisokojiSelect { get; set; }
    //土木工事選択有
    private bool? dobokukojiSelect { get; set; }
    //単価数量提供
    private bool? tankaTeikyo { get; set; }
    //提供元
    private IEnumerable<UdtHanyoNameRet> teikyoMoto { get; set; }

    //摘要表現
    private bool? tekiyoHyogen { get; set; }
    //内訳 経費行
    private bool? uchiwakeKeigyoTeikyo { get; set; }
    //内訳 コメント行
    private bool? uchiwakeCommentGyoTeikyo { get; set; }
    //明細 経費行
    private bool? meisaiKeigyoTeikyo { get; set; }
    //明細 諸経費行
    private bool? meisaiSyokeigyoTeikyo { get; set; }
    //明細 コメント行
    private bool? meisaiCommentGyoTeikyo { get; set; }
    //明細 件名文字数制限( 空白文字を追加 )
    private bool? meisyoMojisuSpaceAdd { get; set; }
    //明細 件名文字数制限( 断念表示 )
    private bool? meisyoMojisuJyodanDisp { get; set; }
    //明細 件名文字数制限( 文字数で制限 )
    private bool? meisyoMojisuSeigenMojisu { get; set; }
    //明細 摘要文字数制限( 空白文字を追加 )
    private bool? tekiyoMojisuSpaceAdd { get; set; }
    //明細 摘要文字数制限( 改行 )
    private bool? tekiyoMojisuKaigyo { get; set; }
    //明細 摘要文字数制限( 文字数で制限 )
    private bool? tekiyoMojisuSeigenMojisu { get; set; }
    //明細 備考文字数制限( 空白文字を追加 )
    private bool? bikoMojisuSpaceAdd { get; set; }
    //明細 備考文字数制限( 改行 )
    private bool? bikoMojisuKaigyo { get; set; }
    //明細 備考文字数制限( 文字数で制限 )
    private bool? bikoMojisuSeigenMojisu { get; set; }
    //明細 金額を除外 以下する値の設定
    private int? kingakuInequality { get; set; }
    #endregion メンバ変数

    #region コンストラクタ
    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="bukenInf">物件情報</param>
    public H010_CinetFileExport(UdtIOProjectBukenInf bukenInf) :base(bukenInf) {

    }
    #endregion
    /// <summary>
    /// 保存前確認表示メソッド
    /// </summary>
    /// <returns>ユーザの選択結果</returns>
    public override bool ShowConfirmMsg() {
      // 『データ提供を行いますか?』
      var result = System.Windows.MessageBox.Show(Message.IH001_002,
        Display.DLG_EXPORT,
        System.Windows.MessageBoxButton.OKCancel,
        System.Windows.MessageBoxImage.Question);
      // Only the OK button counts as consent; Cancel or closing the dialog returns false and
      // nothing further is expected to run.
      if(result == System.Windows.MessageBoxResult.OK) {
        return true;
      } else {
        return false;
      }
    }

    /// <summary>
    /// 保存ファイル表示メソッド
    /// </summary>
    /// <returns>ユーザの選択結果</returns>
    public override bool ShowSaveFile(VmExportInfo exportInf) {
      // Its result fills saveFilePath and saveFile, which CreateOutPutFile reads without checking,
      // so CreateOutPutFile should only run after this method has returned true.
      var saveFileDialog = new SaveFileDialog();
      //拡張子
      String type = string.Empty;
      // SelectVersion is zero-based, so adding one gives the version number: SelectVersion 0
      // selects the .cii layout and 1 the .DAT layout. Any other value leaves the filter empty and
      // sets no suggested file name.
      if (exportInf.SelectVersion + 1 == 1) {
        type = "CI-NET Ver1 files（*.cii）|*.cii";
        // The extension is appended before FileUtility.UpdateFileNameZenkaku receives the name, so
        // that helper sees the whole file name including the extension.
        saveFileDialog.FileName = FileUtility.UpdateFileNameZenkaku(exportInf.ProjectBukenInf.BUKEN_NM_1 + exportInf.ProjectBukenInf.BUKEN_NM_2 + CI1_KAKUCYOSI);
      } else if(exportInf.SelectVersion + 1 == 2) {
        type = "CI-NET Ver2 files（*.DAT）|*.DAT";
        saveFileDialog.FileName = FileUtility.UpdateFileNameZenkaku(exportInf.ProjectBukenInf.BUKEN_NM_1 + exportInf.ProjectBukenInf.BUKEN_NM_2 + CI2_KAKUCYOSI);
      }
      // 保存ダイアログ_タイトルの設定
      saveFileDialog.Title = Display.DLG_SAVE;
      // RestoreDirectory puts the working directory back after the dialog closes, so wherever the
      // user browsed does not change later relative paths.
      saveFileDialog.RestoreDirectory = true;
      saveFileDialog.Filter = type;
      //Dialog表示
      var result = saveFileDialog.ShowDialog();
      // ShowDialog returns a nullable bool, so only an explicit true stores the path; false or
      // null returns false and leaves the previous saveFilePath and saveFile as they were.
      if(result == true) {
        // saveFilePath is the final copy target, and saveFile supplies the name of the temporary
        // file built in CreateOutPutFile.
        saveFilePath = saveFileDialog.FileName;
        saveFile = new FileInfo(saveFileDialog.FileName);
        return true;
      } else {
        return false;
      }
    }

    /// <summary>
    /// ファイル生成・出力メソッド
    /// </summary>
    /// <param name="datateikyoRet">参照データ</param>
    /// <returns>ユーザの選択結果</returns>
    public override bool CreateOutPutFile(WsDatateikyoRet datateikyoRet,VmExportInfo exportInfo) {
      // The service lists are cached in fields so the recursive writers can look up details,
      // summaries and child items without passing them down through every call.
      datateikyoMeisaiInfRet = datateikyoRet.MeisaiInfRetList;
      datateikyoMeisaiDetailRet = datateikyoRet.MeisaiDetailRetList;
      datateikyoMeisaikeTekiyoRet = datateikyoRet.MeisaikeTekiyoRetList;
      datateikyoKohiDetailRet = datateikyoRet.KohiDetailRetList;
      datateikyoUchiwakeInfRet = datateikyoRet.UchiwakeInfRetList;
      datateikyoUchiwakeDetailRet = datateikyoRet.UchiwakeDetailRetList;
      datateikyoUchiwakeTekiyoRet = datateikyoRet.UchiwakeTekiyoRetList;
      //Version
      version = exportInfo.SelectVersion + 1;
      //単価数量提供
      tankaTeikyo = exportInfo.OfferUnitPrice;
      //コンテンツ空ファイル作成
      var job = FileUtility.CreateTempDirectory();
      // If no temporary directory can be created, an error dialog is shown and the method returns
      // false before any stream is opened or any file is copied.
      if (job == null) {
        System.Windows.MessageBox.Show(Message.EC062_002, Display.DLG_LOAD_ERROR, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
        return false;
      }
      tempDirectory = job;
      // The temporary file reuses the user's chosen file name inside the temporary directory,
      // which is why saveFile must already be set.
      tempFile = new FileInfo(Path.Combine(tempDirectory.FullName, saveFile.Name));
      // Version 1 writes raw bytes through a FileStream opened with FileMode.Append, so bytes go
      // after any existing content of that name. Version 2 writes text through a Shift_JIS
      // StreamWriter created with append false, which starts the file empty.
      if (version == 1) {
        //CII用ファイル書き込み
        tempWriteFile = new FileStream(tempFile.FullName, FileMode.Append);
      } else {
        //CIDAT用ファイル書き込み
        tempWriter = new StreamWriter(tempFile.FullName, false, System.Text.Encoding.GetEncoding("shift_jis"));
      }

      //明細になる項目を必要なレベルまで足し上げ
      if (exportInfo.DataOffer == false) {
        // Only when DataOffer is exactly false are the detail rows written as received. True, or
        // any other value, sends them through ShukeiMeisaiInfAndDetail to sum them up to
        // SelectDetailsLevel.
        shukeiMeisaiInfList = datateikyoMeisaiInfRet;
        shukeiMeisaiDetailList = datateikyoMeisaiDetailRet;
      } else {
        // Only Item1 and Item2 of the result are kept; they replace the info and detail lists that
        // outputHighestMeisaiInfFile later filters by breakdown number.
        var job2 = H000_FileExportCommon.ShukeiMeisaiInfAndDetail(datateikyoMeisaiInfRet, datateikyoMeisaiDetailRet, datateikyoMeisaikeTekiyoRet,datateikyoKohiDetailRet, exportInfo.SelectDetailsLevel);
        shukeiMeisaiInfList = job2.Item1;
        shukeiMeisaiDetailList = job2.Item2;
      }

      //ファイル出力行数の初期化
      targetRow = 1;
      //明細識別番号の初期化
      targetMeisaiCd = 1;
      //Ciネット出力文字数の設定
      if (version == 1) {
        // Maximum half-width widths for name, summary and remark text. Version 1 allows 120, 120
        // and 60, and version 2 allows 54, 66 and 16. summaryVolumeMax also drives
        // decompositionName, which formats every line it returns with the summary settings.
        nameVolumeMax = 120;
        summaryVolumeMax = 120;
        remarkVolumeMax = 60;
      } else {
        nameVolumeMax = 54;
        summaryVolumeMax = 66;
        remarkVolumeMax = 16;
      }
      //ブロック符号出力フラグの初期化
      FBFCFlg = false;
      //最上位階層のみのInfを抽出
      highestUchiwakeInfList = H000_FileExportCommon.GetOoUchiwakeInf(datateikyoUchiwakeInfRet);
      // Recursion starts at the top level with an empty identifier prefix and headerFlg true, so
      // the version 1 header and trailer surround all nested output exactly once, and top-level
      // identifiers have no prefix.
      outputUchiwakeDataFile(highestUchiwakeInfList, string.Empty, true);
      if (version == 1) {
        //最終ブロック符号挿入処理
        tempWriteFile.Close();
        // The stream is closed first because write_LastBunkatsuKigo reads the whole file back and
        // opens it again to overwrite its bytes.
        write_LastBunkatsuKigo(tempFile.FullName);
      } else {
        //書き込み終了
        tempWriter.Close();
      }

      //指定パスにCI-NETファイルを発行
      tempFile.CopyTo(saveFilePath, true);
      // Reaching this return means the copy with overwrite enabled succeeded. Exceptions from
      // stream creation, writing or copying are not caught in this method and propagate to the
      // caller.
      return true;
    }

    /// <summary>
    ///  ファイルに書きだし
    /// </summary>
    /// <param name="uchiwakeInfList">対象の内訳リスト</param>
    /// <param name="meisaiCdOnOutput">親の明細識別番号</param>
    /// <param name="headerFlg">ヘッダ・トレーラ出力有無</param>
    private void outputUchiwakeDataFile(IEnumerable<UdtDatateikyoUchiwakeInfRet> uchiwakeInfList, string meisaiCdOnOutput, bool headerFlg) {
      //明細識別番号カウンタ
      var meisaiCount = 1;
      //行合計
      var uchiwakeKgTotal = (decimal)0;
      // Holds the name lines of the current item: the whole name as one entry in version 1, up to
      // three entries from decompositionName in version 2. meisaiCount and the local
      // uchiwakeKgTotal restart on every call, so numbering is per sibling level, and the local
      // hides the property of the same name.
      List<string> meisyo = new List<string>();
      //デリミタ
      var dmt = "\t";
      // iso-2022-jp wraps double-byte text in a three-byte escape sequence at each end. The
      // version 1 text fields strip those six bytes, counted by BYTE_COUNT_SHIFT_IN_OUT, and
      // subtract the same six from their length byte.
      var kisStrEnc = System.Text.Encoding.GetEncoding(JIS);

      //ヘッダレコード出力
      if (version == 1 && headerFlg) {
        // Header values go through writeAscii rather than chkBlock, so no marker bytes are ever
        // placed inside them; each value is right-aligned with spaces to its width.
        writeAscii("0", 1, true);
        writeAscii("C", 1, true);
        writeAscii(" ", 1, true);
        writeAscii("000000000000", 12, true);
        writeAscii("000000000000", 12, false);
        writeAscii("999999999999", 12, true);
        writeAscii("000000000000", 12, true);
        writeAscii("000000000000", 12, true);
        writeAscii("999999999999", 12, true);
        writeAscii("CINT", 4, false);
        writeAscii("01", 2, true);
        writeAscii("12", 2, false);
        writeAscii(string.Empty, 12, true);
        writeAscii(CIN_2_JOHOKBN_CD, 4, false);
        writeAscii(string.Empty, 3, true);
        writeAscii(string.Empty, 3, false);
        writeAscii("11", 2, true);
        writeAscii(string.Empty, 10, true);
        // The yyMMddhhmmss pattern yields exactly twelve digits from the local clock, which
        // matches the twelve-character field width.
        writeAscii(DateTime.Now.ToString("yyMMddhhmmss"), 12, false);
        writeAscii(string.Empty, 12, true);
        writeAscii("CII151", 6, true);
        writeAscii("E", 1, true);
        writeAscii(" ", 1, true);
        writeAscii(" ", 1, true);
        writeAscii(" ", 1, true);
        writeAscii(" ", 1, true);
        writeAscii(string.Empty, 5, true);
        writeAscii(string.Empty, 5, true);
        writeAscii(" ", 1, true);
        writeAscii(string.Empty, 3, true);
        writeAscii(string.Empty, 3, true);
        writeAscii(string.Empty, 3, true);
        writeAscii(string.Empty, 3, true);
        writeAscii(string.Empty, 3, true);
        writeAscii(string.Empty, 3, true);
        writeAscii(string.Empty, 70, true);
        //論理レコードの開始
        totalCount = 1;
        // totalCount was just set to 1, so the 250-byte block accounting used by chkBlock starts
        // at the logical record, and whatever the header writes added is overwritten. From here
        // on, writes passed true count toward the first block.
        writeAscii("1", 1, true);
        // Fixed byte sequences are written exactly as given; writeBytes adds their length to
        // totalCount only when its flag is true.
        writeBytes(new byte[] { 68, 48, 48, 48, 48, 49 }, true);
        // This pair is written with false, so its two bytes are not counted toward the first block
        // even though they sit inside it.
        writeBytes(new byte[] { 2, 78 }, false);
        writeBytes(new byte[] { 1, 1 }, true);
        writeAscii("1", 1, true);
        writeBytes(new byte[] { 2, 4 }, true);
        writeAscii(CIN_2_JOHOKBN_CD, 4, true);
        writeBytes(new byte[] { 3, 8 }, true);
        // The record date is the current local date as eight digits, which fills the eight-byte
        // field exactly.
        writeAscii(DateTime.Now.ToString("yyyyMMdd"), 8, true);
        writeBytes(new byte[] { 4, 12 }, true);
        writeAscii("999999999999", 12, true);
        writeBytes(new byte[] { 5, 12 }, true);
        writeAscii("999999999999", 12, true);
        writeBytes(new byte[] { 6, 1 }, true);
        writeAscii("1", 1, true);
        writeBytes(new byte[] { 240 }, true);
        writeBytes(new byte[] { 3, 239, 6 }, true);
        writeAscii("999999", 6, true);
        writeBytes(new byte[] { 3, 240, 8 }, true);
        writeAscii("99999999", 8, true);
        writeBytes(new byte[] { 250 }, true);
        writeBytes(new byte[] { 54 }, true);
      }

      //1データ出力分
      foreach (var uchiwake in uchiwakeInfList) {
        // Only the first matching detail row of the item is read. First throws
        // InvalidOperationException when the lookup returns no row, which stops the whole export.
        var detailList = H000_FileExportCommon.GetUchiwakeNoDetail(datateikyoUchiwakeDetailRet, uchiwake);

        // An item flagged HAIJO_FLG is skipped completely: no record, no total row, no recursion
        // into its children and no identifier consumed.
        if (!(detailList.First().HAIJO_FLG ?? false)) {
          // uchiwakeKgTotal takes this item's amount rather than a running sum. When UCHIWAKE_KG
          // is null it keeps the previous sibling's value, and the total row prints that value.
          if(detailList.First().UCHIWAKE_KG != null) {
            uchiwakeKgTotal = (decimal)detailList.First().UCHIWAKE_KG;
          }
          List<string> bikou;
          // Version 1 keeps the name whole and splits the remark with EditOverMoji using the
          // remark settings and remarkVolumeMax. Version 2 first breaks both texts into lines with
          // decompositionName.
          if (version == 1 ) {
            // The name is not split in version 1, so the whole text goes into one field whose
            // length byte holds only eight bits.
            meisyo = new List<string>() { detailList.First().UCHIWAKE_NM };
            bikou = H000_FileExportCommon.EditOverMoji(detailList.First().UCHIWAKE_BIKO, bikoMojisuSpaceAdd, bikoMojisuKaigyo, bikoMojisuSeigenMojisu, remarkVolumeMax);
          } else {
            // decompositionName returns up to three name lines; version 2 rows write only the
            // first two of them.
            meisyo = decompositionName(detailList.First().UCHIWAKE_NM, bikoMojisuSpaceAdd, meisyoMojisuJyodanDisp, meisyoMojisuSeigenMojisu, nameVolumeMax);
            bikou = new List<string>();
            // Each remark piece from decompositionName is reformatted with the remark settings.
            // The first piece contributes one line and each later piece up to two, so bikou grows
            // in that pattern.
            var job = decompositionName(detailList.First().UCHIWAKE_BIKO, bikoMojisuSpaceAdd, bikoMojisuKaigyo, bikoMojisuSeigenMojisu, remarkVolumeMax);
            for (int i = 0; i < job.Count; i++) {
              var bikoLines = H000_FileExportCommon.EditOverMoji(job[i], bikoMojisuSpaceAdd, bikoMojisuKaigyo, bikoMojisuSeigenMojisu, remarkVolumeMax);
              if (i == 0) {
                bikou.Add(bikoLines[0]);
              } else {
                bikou.Add(bikoLines[0]);
                if (bikoLines.Count > 1) {
                  bikou.Add(bikoLines[1]);
                }
              }
            }
          }

          //共通クラス_内訳情報(Tekiyo)に対象のデータがあるか確認
          var TekiyoList = H000_FileExportCommon.GetUchiwakeNoTekiyo(datateikyoUchiwakeTekiyoRet, detailList.First());
          // Collects the item's summary lines, each summary record split by EditOverMoji to
          // summaryVolumeMax and appended in order.
          var tekiyo = new List<string>();
          // Under UpDoum a blank entry goes first. Record 0 then writes no summary, because the
          // empty check skips it, and the first real summary line moves to the second record.
          if (detailList.First().TEKIYO_KAISHI_KBN == (int)StartKbn.UpDoum) {
            tekiyo.Add(String.Empty);
          }
          foreach (var TekiyoData in TekiyoList) {
            var job = H000_FileExportCommon.EditOverMoji(TekiyoData.TEKIYO_NM, tekiyoMojisuSpaceAdd, tekiyoMojisuKaigyo, tekiyoMojisuSeigenMojisu, summaryVolumeMax);
            tekiyo.AddRange(job);
          }

          //明細識別番号の採番
          var meisaiNo = meisaiCdOnOutput + meisaiCount.ToString("000#");

          // meisaiNo appends the counter, formatted with at least four digits, to the parent's
          // identifier. Under parent 0002 the third item gets 00020003, and a counter of 12345
          // keeps all five digits. In version 1 each item writes one record per summary line, at
          // least one, and every record consumes a counter value.
          if (version == 1) {
            //摘要2行目以降の明細識別番号
            var nextMeisaiNo = string.Empty;
            // The condition runs the body once even when tekiyo is empty, so every item gets its
            // main record. With three summary lines it runs for BlockCount 0, 1 and 2.
            for (int BlockCount = 0; BlockCount == 0 || BlockCount < tekiyo.Count; BlockCount++) {
              // This 121-byte array is replaced before anything is written; each piece below
              // allocates an array of its own size.
              var str = new byte[121];
              // Every record except the very first in the file is preceded by one byte equal to
              // blockByte. FBFCFlg is shared across all calls and recursion levels, so only the
              // first record written anywhere goes without it.
              if (FBFCFlg) {
                var byteCount = 1;
                str = new byte[byteCount];
                // The separator byte also goes through chkBlock, so it counts as a data byte of
                // the current block.
                str[0] = blockByte;
                // Each piece passes through chkBlock before being written, so totalCount stays in
                // step with the bytes on disk, and a marker lands inside whichever piece crosses
                // the block boundary.
                str = chkBlock(byteCount, str, 1);
                tempWriteFile.Write(str, 0, str.Length);
              } else {
                FBFCFlg = true;
              }
              if (BlockCount == 0) {
                {
                  // Each field is a three-byte header whose last byte is the value length,
                  // followed by the value; header and value go through chkBlock as separate
                  // pieces.
                  var byteCount = 3;
                  str = new byte[byteCount];
                  str[0] = 5;
                  str[1] = 8;
                  str[2] = 1;
                  str = chkBlock(byteCount, str, 1);
                  tempWriteFile.Write(str, 0, str.Length);
                }
                {
                  var byteCount = 1;
                  str = new byte[byteCount];
                  // PadLeft to width 1 leaves the one-character value unchanged, and it is written
                  // as a single ASCII byte.
                  var targetStr = "0".PadLeft(byteCount);
                  System.Text.Encoding.ASCII.GetBytes(targetStr, 0, byteCount, str, 0);
                  str = chkBlock(byteCount, str, 1);
                  tempWriteFile.Write(str, 0, str.Length);
                }
                {
                  var byteCount = 3;
                  str = new byte[byteCount];
                  str[0] = 4;
                  str[1] = 176;
                  // The length byte is the identifier's character count, which equals its ASCII
                  // byte count because it holds only digits.
                  str[2] = (byte)meisaiNo.Length;
                  str = chkBlock(byteCount, str, 1);
                  tempWriteFile.Write(str, 0, str.Length);
                }
                {
                  var byteCount = meisaiNo.Length;
                  str = new byte[byteCount];
                  var targetStr = meisaiNo;
                  System.Text.Encoding.ASCII.GetBytes(targetStr, 0, byteCount, str, 0);
                  str = chkBlock(byteCount, str, 1);
                  tempWriteFile.Write(str, 0, str.Length);
                }
                {
                  var byteCount = 3;
                  str = new byte[byteCount];
                  str[0] = 5;
                  str[1] = 9;
                  str[2] = 2;
                  str = chkBlock(byteCount, str, 1);
                  tempWriteFile.Write(str, 0, str.Length);
                }
                {
                  var byteCount = 2;
                  str = new byte[byteCount];
                  var targetStr = "90".PadLeft(byteCount);
                  System.Text.Encoding.ASCII.GetBytes(targetStr, 0, byteCount, str, 0);
                  str = chkBlock(byteCount, str, 1);
                  tempWriteFile.Write(str, 0, str.Length);
                }
                // The name is written as a header carrying the adjusted length, followed by the
                // encoded bytes with the escape sequences removed.
                if (meisyo.Count > 0) {
                  {
                    var byteCount = 3;
                    str = new byte[byteCount];
                    str[0] = 4;
                    str[1] = 189;
                    var targetStr = meisyo[0];
                    // The length byte counts only the double-byte payload: the encoded size minus
                    // the six escape bytes removed below. The cast to byte keeps only the low
                    // eight bits of the result.
                    var byteLength = (byte)(kisStrEnc.GetByteCount(targetStr) - BYTE_COUNT_SHIFT_IN_OUT);
                    str[2] = byteLength;
                    str = chkBlock(byteCount, str, 1);
                    tempWriteFile.Write(str, 0, str.Length);
                    // The array allocated here is replaced at once by the GetBytes result, so its
                    // size does not limit what is written.
                    str = new byte[byteLength + BYTE_COUNT_SHIFT_IN_OUT];
                    str = kisStrEnc.GetBytes(targetStr);
                    //末尾3文字削除 / 先頭3文字削除
                    str = str.AsEnumerable().Reverse().Skip(3).Reverse().Skip(3).ToArray();
                    // chkBlock advances totalCount by byteLength, which equals the stripped array
                    // length when the text was encoded with exactly one pair of escape sequences.
                    str = chkBlock((int)byteLength, str, 1);
                    tempWriteFile.Write(str, 0, str.Length);
                  }
                }
                // The first summary line is written only when it is non-empty; this is how the
                // blank entry added for UpDoum keeps record 0 free of summary text.
                if (tekiyo.Count > 0 && !string.IsNullOrEmpty(tekiyo[0])) {
                  {
                    var byteCount = 3;
                    str = new byte[byteCount];
                    str[0] = 4;
                    str[1] = 190;
                    var targetStr = tekiyo[0];
                    var byteLength = (byte)(kisStrEnc.GetByteCount(targetStr) - BYTE_COUNT_SHIFT_IN_OUT);
                    str[2] = byteLength;
                    str = chkBlock(byteCount, str, 1);
                    tempWriteFile.Write(str, 0, str.Length);
                    str = new byte[byteLength + BYTE_COUNT_SHIFT_IN_OUT];
                    str = kisStrEnc.GetBytes(targetStr);
                    //末尾3文字削除 / 先頭3文字削除
                    str = str.AsEnumerable().Reverse().Skip(3).Reverse().Skip(3).ToArray();
                    str = chkBlock((int)byteLength, str, 1);
                    tempWriteFile.Write(str, 0, str.Length);
                  }
                }
                {
                  // When ToString of the quantity gives an empty string, as a nullable without a
                  // value does, both the field header and the value are left out.
                  var targetStr = detailList.First().UCHIWAKE_SU.ToString();
                  if (!string.IsNullOrEmpty(targetStr)) {
                    {
                      var byteCount = 3;
                      str = new byte[byteCount];
                      str[0] = 4;
                      str[1] = 194;
                      str[2] = 9;
                      str = chkBlock(byteCount, str, 1);
                      tempWriteFile.Write(str, 0, str.Length);
                    }
                    {
                      var byteCount = 9;
                      str = new byte[byteCount];
                      targetStr = detailList.First().UCHIWAKE_SU.ToString();
                      // Quantity is right-aligned in nine ASCII characters. GetBytes copies
                      // exactly nine characters, so a longer string keeps only its first nine.
                      targetStr = targetStr.PadLeft(byteCount);
                      System.Text.Encoding.ASCII.GetBytes(targetStr, 0, byteCount, str, 0);
                      str = chkBlock(byteCount, str, 1);
                      tempWriteFile.Write(str, 0, str.Length);
                    }
                  }
                }
                // The unit is written only when TANI_NM is not null, and it uses the same stripped
                // JIS encoding and length rule as the name.
                if (detailList.First().TANI_NM != null) {
                  var targetStr = detailList.First().TANI_NM;
                  {
                    var byteCount = 3;
                    str = new byte[byteCount];
                    str[0] = 4;
                    str[1] = 195;
                    var byteLength = (byte)(kisStrEnc.GetByteCount(targetStr) - BYTE_COUNT_SHIFT_IN_OUT);
                    str[2] = byteLength;
                    str = chkBlock(byteCount, str, 1);
                    tempWriteFile.Write(str, 0, str.Length);
                    str = new byte[byteLength + BYTE_COUNT_SHIFT_IN_OUT];
                    str = kisStrEnc.GetBytes(targetStr);
                    //末尾3文字削除 / 先頭3文字削除
                    str = str.AsEnumerable().Reverse().Skip(3).Reverse().Skip(3).ToArray();
                    str = chkBlock((int)byteLength, str, 1);
                    tempWriteFile.Write(str, 0, str.Length);
                  }
                }
                // Unit price and amount are written only when the user chose to offer unit prices;
                // otherwise the record leaves these fields out entirely rather than writing
                // blanks.
                if (tankaTeikyo == true) {
                  {
                    var targetStr = detailList.First().UCHIWAKE_TN.ToString();
                    if (!string.IsNullOrEmpty(targetStr)) {
                      {
                        var byteCount = 3;
                        str = new byte[byteCount];
                        str[0] = 4;
                        str[1] = 198;
                        str[2] = 12;
                        str = chkBlock(byteCount, str, 1);
                        tempWriteFile.Write(str, 0, str.Length);
                      }
                      {
                        // Unit price fills twelve right-aligned ASCII characters, and characters
                        // beyond twelve are not copied.
                        var byteCount = 12;
                        str = new byte[byteCount];
                        targetStr = targetStr.PadLeft(byteCount);
                        System.Text.Encoding.ASCII.GetBytes(targetStr, 0, byteCount, str, 0);
                        str = chkBlock(byteCount, str, 1);
                        tempWriteFile.Write(str, 0, str.Length);
                      }
                    }
                  }
                }
                if (tankaTeikyo == true) {
                  // The amount follows the same rule as quantity: empty text from ToString skips
                  // both header and value.
                  var targetStr = detailList.First().UCHIWAKE_KG.ToString();
                  if (!string.IsNullOrEmpty(targetStr)) {
                    {
                      var byteCount = 3;
                      str = new byte[byteCount];
                      str[0] = 4;
                      str[1] = 199;
                      str[2] = 14;
                      str = chkBlock(byteCount, str, 1);
                      tempWriteFile.Write(str, 0, str.Length);
                    }
                    {
                      // The amount fills fourteen right-aligned ASCII characters, and characters
                      // beyond fourteen are not copied.
                      var byteCount = 14;
                      str = new byte[byteCount];
                      targetStr = targetStr.PadLeft(byteCount);
                      System.Text.Encoding.ASCII.GetBytes(targetStr, 0, byteCount, str, 0);
                      str = chkBlock(byteCount, str, 1);
                      tempWriteFile.Write(str, 0, str.Length);
                    }
                  }
                }
                // Only the first remark line is written, as the last field of the main record;
                // continuation records never carry remark text.
                if (bikou.Count > 0 && !string.IsNullOrEmpty(bikou[0])) {
                  {
                    var byteCount = 3;
                    str = new byte[byteCount];
                    str[0] = 4;
                    str[1] = 227;
                    var targetStr = bikou[0];
                    var byteLength = (byte)(kisStrEnc.GetByteCount(targetStr) - BYTE_COUNT_SHIFT_IN_OUT);
                    str[2] = byteLength;
                    str = chkBlock(byteCount, str, 1);
                    tempWriteFile.Write(str, 0, str.Length);
                    str = new byte[byteLength + BYTE_COUNT_SHIFT_IN_OUT];
                    str = kisStrEnc.GetBytes(targetStr);
                    //末尾3文字削除 / 先頭3文字削除
                    str = str.AsEnumerable().Reverse().Skip(3).Reverse().Skip(3).ToArray();
                    str = chkBlock((int)byteLength, str, 1);
                    tempWriteFile.Write(str, 0, str.Length);
                  }
                }
              } else {
                {
                  // Continuation records repeat the fixed prefix, using nextMeisaiNo as the
                  // identifier, and then carry only the summary line at this index.
                  var byteCount = 3;
                  str = new byte[byteCount];
                  str[0] = 5;
                  str[1] = 8;
                  str[2] = 1;
                  str = chkBlock(byteCount, str, 1);
                  tempWriteFile.Write(str, 0, str.Length);
                }
                {
                  var byteCount = 1;
                  str = new byte[byteCount];
                  var targetStr = "0".PadLeft(byteCount);
                  System.Text.Encoding.ASCII.GetBytes(targetStr, 0, byteCount, str, 0);
                  str = chkBlock(byteCount, str, 1);
                  tempWriteFile.Write(str, 0, str.Length);
                }
                {
                  var byteCount = 3;
                  str = new byte[byteCount];
                  str[0] = 4;
                  str[1] = 176;
                  // nextMeisaiNo was computed at the end of the previous pass, after meisaiCount
                  // advanced, so each continuation record gets its own identifier after the main
                  // one.
                  str[2] = (byte)nextMeisaiNo.Length;
                  str = chkBlock(byteCount, str, 1);
                  tempWriteFile.Write(str, 0, str.Length);
                }
                {
                  var byteCount = nextMeisaiNo.Length;
                  str = new byte[byteCount];
                  System.Text.Encoding.ASCII.GetBytes(nextMeisaiNo, 0, byteCount, str, 0);
                  str = chkBlock(byteCount, str, 1);
                  tempWriteFile.Write(str, 0, str.Length);
                }
                {
                  var byteCount = 3;
                  str = new byte[byteCount];
                  str[0] = 5;
                  str[1] = 9;
                  str[2] = 2;
                  str = chkBlock(byteCount, str, 1);
                  tempWriteFile.Write(str, 0, str.Length);
                }
                {
                  var byteCount = 2;
                  str = new byte[byteCount];
                  var targetStr = "90";
                  System.Text.Encoding.ASCII.GetBytes(targetStr, 0, byteCount, str, 0);
                  str = chkBlock(byteCount, str, 1);
                  tempWriteFile.Write(str, 0, str.Length);
                }
                // A blank summary line leaves the continuation record with only its prefix fields.
                if (tekiyo.Count > BlockCount && !string.IsNullOrEmpty(tekiyo[BlockCount])) {
                  {
                    var byteCount = 3;
                    str = new byte[byteCount];
                    str[0] = 4;
                    str[1] = 190;
                    var targetStr = tekiyo[BlockCount];
                    if (!string.IsNullOrEmpty(targetStr)) {
                      var byteLength = (byte)(kisStrEnc.GetByteCount(targetStr) - BYTE_COUNT_SHIFT_IN_OUT);
                      str[2] = byteLength;
                      str = chkBlock(byteCount, str, 1);
                      tempWriteFile.Write(str, 0, str.Length);
                      str = new byte[byteLength + BYTE_COUNT_SHIFT_IN_OUT];
                      str = kisStrEnc.GetBytes(targetStr);
                      //末尾3文字削除 / 先頭3文字削除
                      str = str.AsEnumerable().Reverse().Skip(3).Reverse().Skip(3).ToArray();
                      str = chkBlock((int)byteLength, str, 1);
                      tempWriteFile.Write(str, 0, str.Length);
                    }
                  }
                }
              }
              // Every version 1 record consumes a counter value. An item with three summary lines
              // numbers its records n, n+1 and n+2, and the next sibling starts at n+3.
              meisaiCount++;
              nextMeisaiNo = meisaiCdOnOutput + meisaiCount.ToString("000#");
            }
          } else {
            //行番号	
            tempWriter.Write("{0}", meisaiNo);
            //明細ID
            tempWriter.Write("{0}{1}", dmt, "0");
            //明細種類
            tempWriter.Write("{0}{1}", dmt, "90");
            //摘要補足コード
            tempWriter.Write("{0}{1}", dmt, string.Empty);
            //海外積算コード
            tempWriter.Write("{0}{1}", dmt, string.Empty);
            //管理区分
            tempWriter.Write("{0}{1}", dmt, string.Empty);
            //バーコード
            tempWriter.Write("{0}{1}", dmt, string.Empty);
            //公団コード
            tempWriter.Write("{0}{1}", dmt, string.Empty);
            //件名１
            if (meisyo.Count > 0) {
              // Version 2 writes one tab-separated row per item. The first two name lines fill the
              // two name columns, and the two summary columns receive the remark lines bikou[0]
              // and bikou[1].
              tempWriter.Write("{0}{1}", dmt, meisyo[0]);
            } else {
              tempWriter.Write("{0}{1}", dmt, string.Empty);
            }
            //件名1コード（件名コードマスタ）
            tempWriter.Write("{0}{1}", dmt, string.Empty);
            //件名2
            if (meisyo.Count > 1) {
              tempWriter.Write("{0}{1}", dmt, meisyo[1]);
            } else {
              tempWriter.Write("{0}{1}", dmt, string.Empty);
            }
            //件名2コード（件名コードマスタ）
            tempWriter.Write("{0}{1}", dmt, string.Empty);
            //図番
            tempWriter.Write("{0}{1}", dmt, string.Empty);
            //数量
            tempWriter.Write("{0}{1}", dmt, detailList.First().UCHIWAKE_SU.ToString());
            //単位
            tempWriter.Write("{0}{1}", dmt, detailList.First().TANI_NM);
            //単価
            if (tankaTeikyo == true) {
              // Price columns are written empty, but still present, when unit prices are not
              // offered, so every row keeps the same number of columns.
              tempWriter.Write("{0}{1}", dmt, detailList.First().UCHIWAKE_TN.ToString());
            } else {
              tempWriter.Write("{0}{1}", dmt, string.Empty);
            }

            //金額(外貨)
            if (tankaTeikyo == true) {
              tempWriter.Write("{0}{1}", dmt, detailList.First().UCHIWAKE_KG.ToString());
            } else {
              tempWriter.Write("{0}{1}", dmt, string.Empty);
            }
            //金額(外貨)コード
            tempWriter.Write("{0}{1}", dmt, string.Empty);
            //摘要
            if (bikou.Count > 0) {
              // Replace removes any Environment.NewLine left inside the text, so it cannot split
              // the row.
              tempWriter.Write("{0}{1}", dmt, bikou[0].Replace(Environment.NewLine, ""));
            } else {
              tempWriter.Write("{0}{1}", dmt, string.Empty);
            }
            //補足摘要
            if (bikou.Count > 1) {
              tempWriter.Write("{0}{1}", dmt, bikou[1].Replace(Environment.NewLine, ""));
            } else {
              tempWriter.Write("{0}{1}", dmt, string.Empty);
            }
            //改行
            tempWriter.Write("{0}", Environment.NewLine);
          }

          //明細識別番号の退避(内訳ベース)
          string deminatorMeisaiNumber = meisaiNo;
          // deminatorMeisaiNumber keeps this item's main identifier as the prefix for its children
          // or its detail rows; targetRow counts items written.
          targetRow++;
          // Recomputed from the current counter. In version 1 the record loop has already advanced
          // it past this item's records, so the total row gets the next free identifier.
          meisaiNo = meisaiCdOnOutput + meisaiCount.ToString("000#");

          // Finds items whose parent is this item. An item with none is treated as a leaf and gets
          // its optional total row and its detail rows; otherwise the method recurses into the
          // children.
          var datateikyoUchiwakeInfRetList = H000_FileExportCommon.GetOyaUchiwakeNoInf(datateikyoUchiwakeInfRet, uchiwake, false);
          if (datateikyoUchiwakeInfRetList.Count() == 0) {
            //計行の出力が指定されている場合、計行を出力
            if (uchiwakeKeigyoTeikyo == true) {
              // The version 1 total row follows the same separator rule and the same fixed prefix
              // as an item record.
              if (version == 1) {
                var str = new byte[121];
                if (FBFCFlg) {
                  var byteCount = 1;
                  str = new byte[byteCount];
                  str[0] = blockByte;
                  str = chkBlock(byteCount, str, 1);
                  tempWriteFile.Write(str, 0, str.Length);
                } else {
                  FBFCFlg = true;
                }
                {
                  var byteCount = 3;
                  str = new byte[byteCount];
                  str[0] = 5;
                  str[1] = 8;
                  str[2] = 1;
                  str = chkBlock(byteCount, str, 1);
                  tempWriteFile.Write(str, 0, str.Length);
                }
                {
                  var byteCount = 1;
                  str = new byte[byteCount];
                  var targetStr = "0".PadLeft(byteCount);
                  System.Text.Encoding.ASCII.GetBytes(targetStr, 0, byteCount, str, 0);
                  str = chkBlock(byteCount, str, 1);
                  tempWriteFile.Write(str, 0, str.Length);
                }
                {
                  var byteCount = 3;
                  str = new byte[byteCount];
                  str[0] = 4;
                  str[1] = 176;
                  str[2] = (byte)meisaiNo.Length;
                  str = chkBlock(byteCount, str, 1);
                  tempWriteFile.Write(str, 0, str.Length);
                }
                {
                  var byteCount = meisaiNo.Length;
                  str = new byte[byteCount];
                  var targetStr = meisaiNo;
                  System.Text.Encoding.ASCII.GetBytes(targetStr, 0, byteCount, str, 0);
                  str = chkBlock(byteCount, str, 1);
                  tempWriteFile.Write(str, 0, str.Length);
                }
                {
                  var byteCount = 3;
                  str = new byte[byteCount];
                  str[0] = 5;
                  str[1] = 9;
                  str[2] = 2;
                  str = chkBlock(byteCount, str, 1);
                  tempWriteFile.Write(str, 0, str.Length);
                }
                {
                  var byteCount = 2;
                  str = new byte[byteCount];
                  var targetStr = "90".PadLeft(byteCount);
                  System.Text.Encoding.ASCII.GetBytes(targetStr, 0, byteCount, str, 0);
                  str = chkBlock(byteCount, str, 1);
                  tempWriteFile.Write(str, 0, str.Length);
                }
                {
                  //多ファイル出力時 必須なブロック符号
                  var byteCount = 3;
                  // The value under this field header is forty ASCII spaces, written in every
                  // version 1 item total row.
                  str = new byte[byteCount];
                  str[0] = 4;
                  str[1] = 255;
                  str[2] = 40;
                  str = chkBlock(byteCount, str, 1);
                  tempWriteFile.Write(str, 0, str.Length);
                }
                {
                  var byteCount = 40;
                  str = new byte[byteCount];
                  var targetStr = string.Empty.PadLeft(40);
                  System.Text.Encoding.ASCII.GetBytes(targetStr, 0, byteCount, str, 0);
                  str = chkBlock(byteCount, str, 1);
                  tempWriteFile.Write(str, 0, str.Length);
                }
                {
                  var byteCount = 3;
                  str = new byte[byteCount];
                  str[0] = 4;
                  str[1] = 189;
                  var targetStr = "計";
                  // Worked example: 計 encodes in iso-2022-jp as a three-byte escape, two character
                  // bytes and a three-byte escape, eight bytes in all. The length byte is 8 - 6 =
                  // 2, and two bytes remain after stripping.
                  var byteLength = (byte)(kisStrEnc.GetByteCount(targetStr) - BYTE_COUNT_SHIFT_IN_OUT);
                  str[2] = byteLength;
                  str = chkBlock(byteCount, str, 1);
                  tempWriteFile.Write(str, 0, str.Length);
                  str = new byte[byteLength + BYTE_COUNT_SHIFT_IN_OUT];
                  str = kisStrEnc.GetBytes(targetStr);
                  //末尾3文字削除 / 先頭3文字削除
                  str = str.AsEnumerable().Reverse().Skip(3).Reverse().Skip(3).ToArray();
                  str = chkBlock((int)byteLength, str, 1);
                  tempWriteFile.Write(str, 0, str.Length);
                }
                {
                  //ブロック 4[194] 数量無し
                  var byteCount = 3;
                  str = new byte[byteCount];
                  str[0] = 4;
                  str[1] = 194;
                  str[2] = 9;
                  str = chkBlock(byteCount, str, 1);
                  tempWriteFile.Write(str, 0, str.Length);
                }
                {
                  // The quantity field is present but holds nine spaces.
                  var byteCount = 9;
                  str = new byte[byteCount];
                  var targetStr = string.Empty;//space
                  targetStr = targetStr.PadLeft(9);
                  System.Text.Encoding.ASCII.GetBytes(targetStr, 0, byteCount, str, 0);
                  str = chkBlock(byteCount, str, 1);
                  tempWriteFile.Write(str, 0, str.Length);
                }
                {
                  //ブロック 4[198] 単価 0
                  var byteCount = 3;
                  str = new byte[byteCount];
                  str[0] = 4;
                  str[1] = 198;
                  str[2] = 12;
                  str = chkBlock(byteCount, str, 1);
                  tempWriteFile.Write(str, 0, str.Length);
                }
                {
                  // The unit price is always 0, right-aligned in twelve characters, whether or not
                  // unit prices are offered.
                  var byteCount = 12;
                  str = new byte[byteCount];
                  var targetStr = "0";
                  targetStr = targetStr.PadLeft(byteCount);
                  System.Text.Encoding.ASCII.GetBytes(targetStr, 0, byteCount, str, 0);
                  str = chkBlock(byteCount, str, 1);
                  tempWriteFile.Write(str, 0, str.Length);
                }
                //単価数量提供が有効なとき、金額を出力
                if (tankaTeikyo == true) {
                  // uchiwakeKgTotal is a decimal, so ToString never yields an empty string, and
                  // the amount is written whenever unit prices are offered.
                  var targetStr = uchiwakeKgTotal.ToString();
                  if (string.IsNullOrEmpty(targetStr) == false) {
                    {
                      var byteCount = 3;
                      str = new byte[byteCount];
                      str[0] = 4;
                      str[1] = 199;
                      str[2] = 14;
                      str = chkBlock(byteCount, str, 1);
                      tempWriteFile.Write(str, 0, str.Length);
                    }
                    {
                      var byteCount = 14;
                      str = new byte[byteCount];
                      targetStr = targetStr.PadLeft(byteCount);
                      System.Text.Encoding.ASCII.GetBytes(targetStr, 0, byteCount, str, 0);
                      str = chkBlock(byteCount, str, 1);
                      tempWriteFile.Write(str, 0, str.Length);
                    }
                  }
                }
              } else {
                //ファイル書き込み
                //行番号	
                tempWriter.Write("{0}", meisaiNo);
                //明細ID
                tempWriter.Write("{0}{1}", dmt, "0");
                //明細種類
                tempWriter.Write("{0}{1}", dmt, "90");
                //摘要補足コード
                tempWriter.Write("{0}{1}", dmt, string.Empty);
                //海外積算コード
                tempWriter.Write("{0}{1}", dmt, string.Empty);
                //管理区分
                tempWriter.Write("{0}{1}", dmt, string.Empty);
                //バーコード
                tempWriter.Write("{0}{1}", dmt, string.Empty);
                //公団コード
                tempWriter.Write("{0}{1}", dmt, string.Empty);
                //件名１
                tempWriter.Write("{0}{1}", dmt, Display.TXT_KEI);
                //件名1コード（件名コードマスタ）
                tempWriter.Write("{0}{1}", dmt, string.Empty);
                //件名2
                tempWriter.Write("{0}{1}", dmt, string.Empty);
                //件名2コード（件名コードマスタ）
                tempWriter.Write("{0}{1}", dmt, string.Empty);
                //図番
                tempWriter.Write("{0}{1}", dmt, string.Empty);
                //数量
                tempWriter.Write("{0}{1}", dmt, string.Empty);
                //単位
                tempWriter.Write("{0}{1}", dmt, string.Empty);
                //単価
                tempWriter.Write("{0}{1}", dmt, string.Empty);
                //金額(外貨)
                if (tankaTeikyo == true) {
                  // The version 2 total row shows Display.TXT_KEI as its name and fills only the
                  // amount column, again with this item's amount.
                  tempWriter.Write("{0}{1}", dmt, uchiwakeKgTotal.ToString());
                } else {
                  tempWriter.Write("{0}{1}", dmt, string.Empty);
                }
                //金額(外貨)コード
                tempWriter.Write("{0}{1}", dmt, string.Empty);
                //摘要
                tempWriter.Write("{0}{1}", dmt, string.Empty);
                //補足摘要
                tempWriter.Write("{0}{1}", dmt, string.Empty);
                //改行
                tempWriter.Write("{0}", Environment.NewLine);
              }
            }
            //最下層の内訳に紐づく明細を出力
            outputHighestMeisaiInfFile(uchiwake.UCHIWAKE_NO, deminatorMeisaiNumber);
          }

          //子レコードがあれば再帰呼出
          if (datateikyoUchiwakeInfRetList.Count() > 0) {
            // Children are numbered under this item's main identifier and never write header or
            // trailer; recursion goes as deep as the breakdown tree.
            outputUchiwakeDataFile(datateikyoUchiwakeInfRetList, deminatorMeisaiNumber, false);
          }
        }
      }

      //トレーラレコード出力
      if (version == 1 && headerFlg) {
        // The trailer begins with a byte of value 252 passed through chkBlock with id 9, so a
        // marker falling inside it takes the id 9 value. write_LastBunkatsuKigo later searches
        // backward from this byte.
        var str = new byte[1];
        str[0] = 252;
        str = chkBlock(1, str, 9);
        tempWriteFile.Write(str, 0, str.Length);
        // The remaining trailer bytes are written without counting, so no marker is inserted
        // inside them.
        writeBytes(new byte[] { 254 }, false);
        writeAscii(string.Empty, 80, false);
        writeAscii("0", 1, false);
        writeAscii("E", 1, false);
        writeAscii("00001", 5, false);
        writeAscii("000000000000000", 15, false);
        writeAscii("000000000000000", 15, false);
        writeAscii(string.Empty, 213, false);
      }
    }

    /// <summary>
    /// ファイルに書きだし
    /// </summary>
    /// <param name="uchiwakeNo">内訳番号</param>
    /// <param name="meisaiCdOnOutput">親の明細識別番号</param>
    private void outputHighestMeisaiInfFile(long? uchiwakeNo, string meisaiCdOnOutput) {
      // A scratch value reused for each version 2 column of the detail rows.
      var _meisyo = string.Empty;
      //明細識別番号
      var meisaiNo = string.Empty;
      //行番号
      int rownumber = 1;
      //行合計
      decimal meisaiKgTotal = (decimal)0;
      //デリミタ
      var dmt = "\t";
      // Same encoding as in outputUchiwakeDataFile; text fields drop their leading and trailing
      // three escape bytes.
      var kisStrEnc = System.Text.Encoding.GetEncoding(JIS);

      //引数に一致する内訳 No.のみを抽出
      var uchiwakeInfList = H000_FileExportCommon.GetUchiwakeNoMeisaiInf(shukeiMeisaiInfList, uchiwakeNo);

      //引数に一致する内訳 No.のみを抽出
      var ichizideUchiwakeInfList = H000_FileExportCommon.GetUchiwakeNoMeisaiInf(uchiwakeInfList, uchiwakeNo);

      // Here meisyo holds name lines, tekiyo holds remark lines taken from MEISAI_BIKO, and
      // tekiyo_dicrease holds summary lines. rownumber restarts at 1 for each leaf item, and the
      // detail list is filtered twice by the same breakdown number, the second pass keeping only
      // rows kept by the first.
      var meisyo = new List<string>();
      var tekiyo = new List<string>();
      var tekiyo_dicrease = new List<string>();
      var uchiwakeTekiyoResult = new List<string>();

      //1データ出力分
      foreach (var uchiwake in ichizideUchiwakeInfList) {
        //共通クラス_明細情報(Detail)から、該当行のデータを抽出する
        //1内訳：ｎ明細：1明細詳細
        var meisaiDetailList = H000_FileExportCommon.GetMeisaiNoDetail(shukeiMeisaiDetailList, uchiwake);

        // Excluded details write nothing and do not consume a row number.
        if (!(meisaiDetailList.First().HAIJO_FLG ?? false)) {
          // meisaiKgTotal is overwritten by each detail's amount, so the closing total row prints
          // the last non-null detail amount rather than a sum.
          if (meisaiDetailList.First().MEISAI_KG != null) {
            meisaiKgTotal = (decimal)meisaiDetailList.First().MEISAI_KG;
          }

          // Version 1 keeps the name whole and splits the remark by the remark settings; version 2
          // breaks both into lines first, as for item records.
          if (version == 1) {
            //件名ファイルに挿入
            meisyo = new List<string>() { meisaiDetailList.First().MEISAI_NM };
            //備考ファイルの分割＋単位整形
            tekiyo = H000_FileExportCommon.EditOverMoji(meisaiDetailList.First().MEISAI_BIKO, bikoMojisuSpaceAdd, bikoMojisuKaigyo, bikoMojisuSeigenMojisu, remarkVolumeMax);
          } else {
            meisyo = decompositionName(meisaiDetailList.First().MEISAI_NM, bikoMojisuSpaceAdd, meisyoMojisuJyodanDisp, meisyoMojisuSeigenMojisu, nameVolumeMax);

            var job = decompositionName(meisaiDetailList.First().MEISAI_BIKO, bikoMojisuSpaceAdd, bikoMojisuKaigyo, bikoMojisuSeigenMojisu, remarkVolumeMax);
            tekiyo = new List<string>();
            for (int i = 0; i < job.Count; i++) {
              var bikoLines = H000_FileExportCommon.EditOverMoji(job[i], bikoMojisuSpaceAdd, bikoMojisuKaigyo, bikoMojisuSeigenMojisu, remarkVolumeMax);
              if (i == 0) {
                tekiyo.Add(bikoLines[0]);
              } else {
                tekiyo.Add(bikoLines[0]);
                if (bikoLines.Count > 1) {
                  tekiyo.Add(bikoLines[1]);
                }
              }
            }
          }

          //共通クラス_明細情報(Tekiyo)に対象のデータがあるか確認
          var meisaiTekiyoList = H000_FileExportCommon.GetMeisaiNoTekiyo(datateikyoMeisaikeTekiyoRet, meisaiDetailList.First());
          // Cleared for every detail. A blank first entry under UpDoum pushes the first summary
          // line to the second record in version 1, or to the second name-code column in version
          // 2.
          tekiyo_dicrease.Clear();
          if (meisaiDetailList.FirstOrDefault().TEKIYO_KAISHI_KBN == (int)StartKbn.UpDoum) {
            tekiyo_dicrease.Add(String.Empty);
          }
          foreach (var TekiyoData in meisaiTekiyoList) {
            // Clear empties the list from the previous summary record before the variable points
            // to the new result, whose lines are appended in order.
            uchiwakeTekiyoResult.Clear();
            uchiwakeTekiyoResult = H000_FileExportCommon.EditOverMoji(TekiyoData.TEKIYO_NM, tekiyoMojisuSpaceAdd, tekiyoMojisuKaigyo, tekiyoMojisuSeigenMojisu, summaryVolumeMax);
            foreach (var job in uchiwakeTekiyoResult) {
              tekiyo_dicrease.Add(job);
            }
          }

          // For example, under item 0001 the first detail gets 00010001 and the second, after a
          // one-record first detail, 00010002.
          meisaiNo = meisaiCdOnOutput + (rownumber).ToString("000#");
          if (version == 1) {
            // Version 1 writes one record per summary line, at least one, and numbers each record
            // with the next row number.
            for (int BlockCount = 0; BlockCount == 0 || BlockCount < tekiyo_dicrease.Count; BlockCount++) {
              var str = new byte[121];
              // Same separator rule as item records; after the first record anywhere in the file,
              // FBFCFlg is already true.
              if (FBFCFlg) {
                str = new byte[1];
                str[0] = blockByte;
                str = chkBlock(1, str, 1);
                tempWriteFile.Write(str, 0, str.Length);
              } else {
                FBFCFlg = true;
              }
              if (BlockCount == 0) {
                {
                  var byteCount = 3;
                  str = new byte[byteCount];
                  str[0] = 5;
                  str[1] = 8;
                  str[2] = 1;
                  str = chkBlock(byteCount, str, 1);
                  tempWriteFile.Write(str, 0, str.Length);
                }
                {
                  var byteCount = 1;
                  str = new byte[byteCount];
                  // Detail records carry 5 in this field where item records carry 0, and their
                  // main record type is 00 where item records use 90.
                  var targetStr = "5".PadLeft(byteCount);
                  System.Text.Encoding.ASCII.GetBytes(targetStr, 0, byteCount, str, 0);
                  str = chkBlock(byteCount, str, 1);
                  tempWriteFile.Write(str, 0, str.Length);
                }
                {
                  var byteCount = 3;
                  str = new byte[byteCount];
                  str[0] = 4;
                  str[1] = 176;
                  str[2] = (byte)meisaiNo.Length;
                  str = chkBlock(byteCount, str, 1);
                  tempWriteFile.Write(str, 0, str.Length);
                }
                {
                  var byteCount = meisaiNo.Length;
                  str = new byte[byteCount];
                  System.Text.Encoding.ASCII.GetBytes(meisaiNo, 0, byteCount, str, 0);
                  str = chkBlock(byteCount, str, 1);
                  tempWriteFile.Write(str, 0, str.Length);
                }
                {
                  var byteCount = 3;
                  str = new byte[byteCount];
                  str[0] = 5;
                  str[1] = 9;
                  str[2] = 2;
                  str = chkBlock(byteCount, str, 1);
                  tempWriteFile.Write(str, 0, str.Length);
                }
                {
                  var byteCount = 2;
                  str = new byte[byteCount];
                  var targetStr = "00";
                  targetStr = targetStr.PadLeft(byteCount);
                  System.Text.Encoding.ASCII.GetBytes(targetStr, 0, byteCount, str, 0);
                  str = chkBlock(byteCount, str, 1);
                  tempWriteFile.Write(str, 0, str.Length);
                }
                //取り込み部材コード(複数ファイルへの出力時の必須項目)
                if (string.IsNullOrEmpty(uchiwake.TORIKOMI_GAIBU_BUZAI_CD) == false) {
                  {
                    var byteCount = 3;
                    str = new byte[byteCount];
                    str[0] = 4;
                    str[1] = 255;
                    var targetStr = uchiwake.TORIKOMI_GAIBU_BUZAI_CD;
                    // This code is treated as plain ASCII, so its length byte is the ASCII byte
                    // count and no escape bytes are stripped.
                    var byteLength = (byte)System.Text.Encoding.ASCII.GetByteCount(targetStr);
                    str[2] = byteLength;
                    str = chkBlock(byteCount, str, 1);
                    tempWriteFile.Write(str, 0, str.Length);
                    str = new byte[(int)byteLength];
                    System.Text.Encoding.ASCII.GetBytes(targetStr, 0, (int)byteLength, str, 0);
                    // byteLength is a byte and converts implicitly to the int count that chkBlock
                    // takes.
                    str = chkBlock(byteLength, str, 1);
                    tempWriteFile.Write(str, 0, str.Length);
                  }
                }
                if (meisyo.Count > 0) {
                  {
                    var byteCount = 3;
                    str = new byte[byteCount];
                    str[0] = 4;
                    str[1] = 189;
                    var targetStr = meisyo[0];
                    var byteLength = (byte)(kisStrEnc.GetByteCount(targetStr) - BYTE_COUNT_SHIFT_IN_OUT);
                    str[2] = byteLength;
                    str = chkBlock(byteCount, str, 1);
                    tempWriteFile.Write(str, 0, str.Length);
                    str = new byte[byteLength + BYTE_COUNT_SHIFT_IN_OUT];
                    str = kisStrEnc.GetBytes(targetStr);
                    //末尾3文字削除 / 先頭3文字削除
                    str = str.AsEnumerable().Reverse().Skip(3).Reverse().Skip(3).ToArray();
                    str = chkBlock((int)byteLength, str, 1);
                    tempWriteFile.Write(str, 0, str.Length);
                  }
                }
                if (tekiyo_dicrease.Count > 0 && !string.IsNullOrEmpty(tekiyo_dicrease[0])) {
                  {
                    var byteCount = 3;
                    str = new byte[byteCount];
                    str[0] = 4;
                    str[1] = 190;
                    var targetStr = tekiyo_dicrease[0];
                    var byteLength = (byte)(kisStrEnc.GetByteCount(targetStr) - BYTE_COUNT_SHIFT_IN_OUT);
                    str[2] = byteLength;
                    str = chkBlock(byteCount, str, 1);
                    tempWriteFile.Write(str, 0, str.Length);
                    str = new byte[byteLength + BYTE_COUNT_SHIFT_IN_OUT];
                    str = kisStrEnc.GetBytes(targetStr);
                    //末尾3文字削除 / 先頭3文字削除
                    str = str.AsEnumerable().Reverse().Skip(3).Reverse().Skip(3).ToArray();
                    str = chkBlock((int)byteLength, str, 1);
                    tempWriteFile.Write(str, 0, str.Length);
                  }
                }
                {
                  // Quantity follows the same nine-character right-aligned rule as item records,
                  // and empty text skips the field.
                  var targetStr = meisaiDetailList.First().MEISAI_SU.ToString();
                  if (!string.IsNullOrEmpty(targetStr)) {
                    {
                      var byteCount = 3;
                      str = new byte[byteCount];
                      str[0] = 4;
                      str[1] = 194;
                      str[2] = 9;
                      str = chkBlock(byteCount, str, 1);
                      tempWriteFile.Write(str, 0, str.Length);
                    }
                    {
                      var byteCount = 9;
                      str = new byte[byteCount];
                      targetStr = targetStr.PadLeft(byteCount);
                      System.Text.Encoding.ASCII.GetBytes(targetStr, 0, byteCount, str, 0);
                      str = chkBlock(byteCount, str, 1);
                      tempWriteFile.Write(str, 0, str.Length);
                    }
                  }
                }
                // The unit appears only when TANI_NM is not null, encoded and stripped like the
                // name.
                if (meisaiDetailList.First().TANI_NM != null) {
                  var targetStr = meisaiDetailList.First().TANI_NM;
                  {
                    var byteCount = 3;
                    str = new byte[byteCount];
                    str[0] = 4;
                    str[1] = 195;
                    var byteLength = (byte)(kisStrEnc.GetByteCount(targetStr) - BYTE_COUNT_SHIFT_IN_OUT);
                    str[2] = byteLength;
                    str = chkBlock(byteCount, str, 1);
                    tempWriteFile.Write(str, 0, str.Length);
                    str = new byte[byteLength + BYTE_COUNT_SHIFT_IN_OUT];
                    str = kisStrEnc.GetBytes(targetStr);
                    //末尾3文字削除 / 先頭3文字削除
                    str = str.AsEnumerable().Reverse().Skip(3).Reverse().Skip(3).ToArray();
                    str = chkBlock((int)byteLength, str, 1);
                    tempWriteFile.Write(str, 0, str.Length);
                  }
                }
                if (tankaTeikyo == true) {
                  {
                    var targetStr = meisaiDetailList.First().MEISAI_TN.ToString();
                    if (!string.IsNullOrEmpty(targetStr)) {
                      {
                        var byteCount = 3;
                        str = new byte[byteCount];
                        str[0] = 4;
                        str[1] = 198;
                        str[2] = 12;
                        str = chkBlock(byteCount, str, 1);
                        tempWriteFile.Write(str, 0, str.Length);
                      }
                      {
                        var byteCount = 12;
                        str = new byte[byteCount];
                        targetStr = targetStr.PadLeft(byteCount);
                        System.Text.Encoding.ASCII.GetBytes(targetStr, 0, byteCount, str, 0);
                        str = chkBlock(byteCount, str, 1);
                        tempWriteFile.Write(str, 0, str.Length);
                      }
                    }
                  }
                }
                {
                  // The amount is written only when unit prices are offered and its text is not
                  // empty; padding an already padded string again leaves it unchanged.
                  var targetStr = meisaiDetailList.First().MEISAI_KG.ToString();
                  if (tankaTeikyo == true) {
                    if (!string.IsNullOrEmpty(targetStr)) {
                      {
                        var byteCount = 3;
                        str = new byte[byteCount];
                        str[0] = 4;
                        str[1] = 199;
                        str[2] = 14;
                        str = chkBlock(byteCount, str, 1);
                        tempWriteFile.Write(str, 0, str.Length);
                      }
                      {
                        var byteCount = 14;
                        str = new byte[byteCount];
                        targetStr = targetStr.PadLeft(byteCount);
                        targetStr = targetStr.PadLeft(byteCount);
                        System.Text.Encoding.ASCII.GetBytes(targetStr, 0, byteCount, str, 0);
                        str = chkBlock(byteCount, str, 1);
                        tempWriteFile.Write(str, 0, str.Length);
                      }
                    }
                  }
                }
                // Only the first remark line is written, as the last field of the main record.
                if (tekiyo.Count > 0 && !string.IsNullOrEmpty(tekiyo[0])) {
                  {
                    var byteCount = 3;
                    str = new byte[byteCount];
                    str[0] = 4;
                    str[1] = 227;
                    var targetStr = tekiyo[0];
                    var byteLength = (byte)(kisStrEnc.GetByteCount(targetStr) - BYTE_COUNT_SHIFT_IN_OUT);
                    str[2] = byteLength;
                    str = chkBlock(byteCount, str, 1);
                    tempWriteFile.Write(str, 0, str.Length);
                    str = new byte[byteLength + BYTE_COUNT_SHIFT_IN_OUT];
                    str = kisStrEnc.GetBytes(targetStr);
                    //末尾3文字削除 / 先頭3文字削除
                    str = str.AsEnumerable().Reverse().Skip(3).Reverse().Skip(3).ToArray();
                    str = chkBlock((int)byteLength, str, 1);
                    tempWriteFile.Write(str, 0, str.Length);
                  }
                }
              } else {
                {
                  // Continuation records repeat the prefix with the next row-number identifier and
                  // then add the summary line at this index.
                  var byteCount = 3;
                  str = new byte[byteCount];
                  str[0] = 5;
                  str[1] = 8;
                  str[2] = 1;
                  str = chkBlock(byteCount, str, 1);
                  tempWriteFile.Write(str, 0, str.Length);
                }
                {
                  var byteCount = 1;
                  str = new byte[byteCount];
                  var targetStr = "5".PadLeft(byteCount);
                  System.Text.Encoding.ASCII.GetBytes(targetStr, 0, byteCount, str, 0);
                  str = chkBlock(byteCount, str, 1);
                  tempWriteFile.Write(str, 0, str.Length);
                }
                {
                  var byteCount = 3;
                  str = new byte[byteCount];
                  str[0] = 4;
                  str[1] = 176;
                  str[2] = (byte)meisaiNo.Length;
                  str = chkBlock(byteCount, str, 1);
                  tempWriteFile.Write(str, 0, str.Length);
                }
                {
                  var byteCount = meisaiNo.Length;
                  str = new byte[byteCount];
                  System.Text.Encoding.ASCII.GetBytes(meisaiNo, 0, byteCount, str, 0);
                  str = chkBlock(byteCount, str, 1);
                  tempWriteFile.Write(str, 0, str.Length);
                }
                {
                  var byteCount = 3;
                  str = new byte[byteCount];
                  str[0] = 5;
                  str[1] = 9;
                  str[2] = 2;
                  str = chkBlock(byteCount, str, 1);
                  tempWriteFile.Write(str, 0, str.Length);
                }
                {
                  var byteCount = 2;
                  str = new byte[byteCount];
                  // Continuation records use their index as a two-digit type: BlockCount 1 gives
                  // 01 and 2 gives 02.
                  var targetStr = BlockCount.ToString("0#");
                  System.Text.Encoding.ASCII.GetBytes(targetStr, 0, byteCount, str, 0);
                  str = chkBlock(byteCount, str, 1);
                  tempWriteFile.Write(str, 0, str.Length);
                }
                // The summary at this index is written only when it exists and is non-empty.
                if (tekiyo_dicrease.Count > BlockCount && !string.IsNullOrEmpty(tekiyo_dicrease[BlockCount])) {
                  {
                    var byteCount = 3;
                    str = new byte[byteCount];
                    str[0] = 4;
                    str[1] = 190;
                    var targetStr = tekiyo_dicrease[BlockCount];
                    if (!string.IsNullOrEmpty(targetStr)) {
                      var byteLength = (byte)(kisStrEnc.GetByteCount(targetStr) - BYTE_COUNT_SHIFT_IN_OUT);
                      str[2] = byteLength;
                      str = chkBlock(byteCount, str, 1);
                      tempWriteFile.Write(str, 0, str.Length);
                      str = new byte[byteLength + BYTE_COUNT_SHIFT_IN_OUT];
                      str = kisStrEnc.GetBytes(targetStr);
                      //末尾3文字削除 / 先頭3文字削除
                      str = str.AsEnumerable().Reverse().Skip(3).Reverse().Skip(3).ToArray();
                      str = chkBlock((int)byteLength, str, 1);
                      tempWriteFile.Write(str, 0, str.Length);
                    }
                  }
                }
              }
              // Each record consumes a row number, so the next detail continues after the last
              // continuation record.
              rownumber++;
              meisaiNo = meisaiCdOnOutput + (rownumber).ToString("000#");
            }
          } else {
            //摘要文字が複数ある場合
            var maxHasuu = tekiyo_dicrease.Count / 2;
            // maxHasuu is the number of version 2 rows: half the summary lines, rounded up. Five
            // lines give 2 + 1 = 3 rows, two lines give 1, and none gives 0, but the loop still
            // writes the main row.
            maxHasuu += tekiyo_dicrease.Count % 2;
            for (int j = 0; j == 0 || j < maxHasuu; j++) {
              if (j == 0) {
                //行番号
                tempWriter.Write("{0}", meisaiNo);
                //明細ID
                tempWriter.Write("{0}{1}", dmt, "5");
                //明細種類
                tempWriter.Write("{0}{1}", dmt, "00");
                //摘要補足コード
                tempWriter.Write("{0}{1}", dmt, string.Empty);
                //海外積算コード
                tempWriter.Write("{0}{1}", dmt, string.Empty);
                //管理区分
                tempWriter.Write("{0}{1}", dmt, string.Empty);
                //バーコード
                tempWriter.Write("{0}{1}", dmt, string.Empty);
                //公団コード
                tempWriter.Write("{0}{1}", dmt, string.Empty);
                //件名１
                if (meisyo.Count > 0) {
                  _meisyo = meisyo[0];
                } else {
                  _meisyo = string.Empty;
                }
                tempWriter.Write("{0}{1}", dmt, _meisyo);
                //件名1コード（件名コードマスタ）
                if (tekiyo_dicrease.Count > 0) {
                  // Summary lines go into the two name-code columns, two per row.
                  _meisyo = tekiyo_dicrease[0];
                } else {
                  _meisyo = string.Empty;
                }
                tempWriter.Write("{0}{1}", dmt, _meisyo);
                //件名2
                if (meisyo.Count > 1) {
                  _meisyo = meisyo[1];
                } else {
                  _meisyo = string.Empty;
                }
                tempWriter.Write("{0}{1}", dmt, _meisyo);
                //件名2コード（件名コードマスタ）
                if (tekiyo_dicrease.Count > 1) {
                  _meisyo = tekiyo_dicrease[1];
                } else {
                  _meisyo = string.Empty;
                }
                tempWriter.Write("{0}{1}", dmt, _meisyo);
                //図番
                tempWriter.Write("{0}{1}", dmt, string.Empty);
                //数量
                tempWriter.Write("{0}{1}", dmt, meisaiDetailList.First().MEISAI_SU.ToString());
                //単位
                tempWriter.Write("{0}{1}", dmt, meisaiDetailList.First().TANI_NM);
                //単価
                if (tankaTeikyo == true) {
                  // Price columns hold empty strings when prices are not offered, so the row keeps
                  // all its columns.
                  _meisyo = meisaiDetailList.First().MEISAI_TN.ToString();
                } else {
                  _meisyo = string.Empty;
                }
                tempWriter.Write("{0}{1}", dmt, _meisyo);
                //金額(外貨)
                if (tankaTeikyo == true) {
                  _meisyo = meisaiDetailList.First().MEISAI_KG.ToString();
                } else {
                  _meisyo = string.Empty;
                }
                tempWriter.Write("{0}{1}", dmt, _meisyo);
                //金額(外貨)コード
                tempWriter.Write("{0}{1}", dmt, string.Empty);
                //摘要
                if (tekiyo.Count > 0) {
                  // Line breaks inside remark lines are removed so they cannot split the row.
                  _meisyo = tekiyo[0].Replace(Environment.NewLine, "");
                } else {
                  _meisyo = string.Empty;
                }
                tempWriter.Write("{0}{1}", dmt, _meisyo);
                //補足摘要
                if (tekiyo.Count > 1) {
                  _meisyo = tekiyo[1].Replace(Environment.NewLine, "");
                } else {
                  _meisyo = string.Empty;
                }
                tempWriter.Write("{0}{1}", dmt, _meisyo);
                //改行
                tempWriter.Write("{0}", Environment.NewLine);
              } else {
                //ファイル書き込み
                //行番号
                tempWriter.Write("{0}", meisaiNo);
                //明細ID
                tempWriter.Write("{0}{1}", dmt, "5");
                //明細種類
                tempWriter.Write("{0}{1}", dmt, j.ToString("0#"));
                //摘要補足コード
                tempWriter.Write("{0}", dmt);
                //海外積算コード
                tempWriter.Write("{0}", dmt);
                //管理区分
                tempWriter.Write("{0}", dmt);
                //バーコード
                tempWriter.Write("{0}", dmt);
                //公団コード
                tempWriter.Write("{0}", dmt);
                //件名１
                tempWriter.Write("{0}", dmt);
                //件名1コード（件名コードマスタ）
                tempWriter.Write("{0}{1}", dmt, tekiyo_dicrease[j * 2]);
                //件名2
                tempWriter.Write("{0}", dmt);
                //件名2コード（件名コードマスタ）
                if (tekiyo_dicrease.Count > (j * 2) + 1) {
                  _meisyo = tekiyo_dicrease[(j * 2) + 1];
                } else {
                  _meisyo = string.Empty;
                }
                tempWriter.Write("{0}{1}", dmt, _meisyo);
                //図番
                tempWriter.Write("{0}", dmt);
                //数量
                tempWriter.Write("{0}", dmt);
                //単位
                tempWriter.Write("{0}", dmt);
                //単価
                tempWriter.Write("{0}", dmt);
                //金額(外貨)
                tempWriter.Write("{0}", dmt);
                //金額(外貨)コード
                tempWriter.Write("{0}", dmt);
                //摘要
                tempWriter.Write("{0}", dmt);
                //補足摘要
                tempWriter.Write("{0}", dmt);
                //改行
                tempWriter.Write("{0}", Environment.NewLine);
              }

              // Version 2 rows also consume row numbers, so continuation rows get identifiers of
              // their own.
              rownumber++;
              meisaiNo = meisaiCdOnOutput + (rownumber).ToString("000#");
            }
          }

          //ファイル出力行数を加算処理
          targetRow++;
        }
      }

      //計行の出力が指定されている場合、明細に合計行を出力
      if (uchiwakeKeigyoTeikyo == true) {
        // The total row after a leaf item's details takes the row number after the last record
        // written.
        meisaiNo = meisaiCdOnOutput + (rownumber).ToString("000#");
        if (version == 1) {
          var str = new byte[121];
          if (FBFCFlg) {
            var byteCount = 1;
            str = new byte[byteCount];
            str[0] = blockByte;
            str = chkBlock(byteCount, str, 1);
            tempWriteFile.Write(str, 0, str.Length);
          } else {
            FBFCFlg = true;
          }
          {
            var byteCount = 3;
            str = new byte[byteCount];
            str[0] = 5;
            str[1] = 8;
            str[2] = 1;
            str = chkBlock(byteCount, str, 1);
            tempWriteFile.Write(str, 0, str.Length);
          }
          {
            var byteCount = 1;
            str = new byte[byteCount];
            var targetStr = "5".PadLeft(byteCount);
            System.Text.Encoding.ASCII.GetBytes(targetStr, 0, byteCount, str, 0);
            str = chkBlock(byteCount, str, 1);
            tempWriteFile.Write(str, 0, str.Length);
          }
          {
            var byteCount = 3;
            str = new byte[byteCount];
            str[0] = 4;
            str[1] = 176;
            str[2] = (byte)meisaiNo.Length;
            str = chkBlock(byteCount, str, 1);
            tempWriteFile.Write(str, 0, str.Length);
          }
          {
            var byteCount = meisaiNo.Length;
            str = new byte[byteCount];
            var targetStr = meisaiNo;
            System.Text.Encoding.ASCII.GetBytes(targetStr, 0, byteCount, str, 0);
            str = chkBlock(byteCount, str, 1);
            tempWriteFile.Write(str, 0, str.Length);
          }
          {
            var byteCount = 3;
            str = new byte[byteCount];
            str[0] = 5;
            str[1] = 9;
            str[2] = 2;
            str = chkBlock(byteCount, str, 1);
            tempWriteFile.Write(str, 0, str.Length);
          }
          {
            var byteCount = 2;
            str = new byte[byteCount];
            var targetStr = "90";
            targetStr = targetStr.PadLeft(byteCount);
            System.Text.Encoding.ASCII.GetBytes(targetStr, 0, byteCount, str, 0);
            str = chkBlock(byteCount, str, 1);
            tempWriteFile.Write(str, 0, str.Length);
          }
          {
            var byteCount = 3;
            str = new byte[byteCount];
            str[0] = 4;
            str[1] = 189;
            //整形文字サイズ
            var byteCount2 = 120;
            // Unlike the other text fields, this name is declared as 120 bytes and written with
            // its escape bytes kept.
            str[2] = (byte)byteCount2;
            str = chkBlock(byteCount, str, 1);
            tempWriteFile.Write(str, 0, str.Length);
            var targetStr = "計";
            //件名を整形文字サイズまで空白で補完
            var byteCount3 = byteCount2 - (kisStrEnc.GetByteCount(targetStr) - targetStr.Length);
            str = new byte[byteCount3];
            targetStr = targetStr.PadRight(byteCount3);
            // The array allocated before is replaced by GetBytes, and chkBlock counts the declared
            // 120 bytes.
            str = kisStrEnc.GetBytes(targetStr);
            str = chkBlock(byteCount2, str, 1);
            tempWriteFile.Write(str, 0, str.Length);
          }
          {
            var byteCount = 3;
            str = new byte[byteCount];
            str[0] = 4;
            str[1] = 198;
            str[2] = 12;
            str = chkBlock(byteCount, str, 1);
            tempWriteFile.Write(str, 0, str.Length);
          }
          {
            var byteCount = 12;
            str = new byte[byteCount];
            var targetStr = "0";
            targetStr = targetStr.PadLeft(byteCount);
            System.Text.Encoding.ASCII.GetBytes(targetStr, 0, byteCount, str, 0);
            str = chkBlock(byteCount, str, 1);
            tempWriteFile.Write(str, 0, str.Length);
          }
          //単価数量提供が有効なとき、金額を出力
          if (tankaTeikyo == true) {
            // The amount is written only when prices are offered; meisaiKgTotal is a decimal, so
            // its text is never empty.
            var targetStr = meisaiKgTotal.ToString();
            if (!string.IsNullOrEmpty(targetStr)) {
              {
                var byteCount = 3;
                str = new byte[byteCount];
                str[0] = 4;
                str[1] = 199;
                str[2] = 14;
                str = chkBlock(byteCount, str, 1);
                tempWriteFile.Write(str, 0, str.Length);
              }
              {
                var byteCount = 14;
                str = new byte[byteCount];
                targetStr = targetStr.PadLeft(byteCount);
                System.Text.Encoding.ASCII.GetBytes(targetStr, 0, byteCount, str, 0);
                str = chkBlock(byteCount, str, 1);
                tempWriteFile.Write(str, 0, str.Length);
                // Returning here ends the method right after the version 1 amount, which is its
                // last write in that branch anyway.
                return;
              }
            }
          }
        } else {
          //明細識別子
          tempWriter.Write("{0}", meisaiNo);
          //明細ID
          tempWriter.Write("{0}{1}", dmt, "5");
          //明細種類
          tempWriter.Write("{0}{1}", dmt, "90");
          //摘要補足コード
          tempWriter.Write("{0}{1}", dmt, string.Empty);
          //海外積算コード
          tempWriter.Write("{0}{1}", dmt, string.Empty);
          //管理区分
          tempWriter.Write("{0}{1}", dmt, string.Empty);
          //バーコード
          tempWriter.Write("{0}{1}", dmt, string.Empty);
          //公団コード
          tempWriter.Write("{0}{1}", dmt, string.Empty);
          //件名１
          tempWriter.Write("{0}{1}", dmt, "合計");
          //件名1コード（件名コードマスタ）
          tempWriter.Write("{0}{1}", dmt, string.Empty);
          //件名2
          tempWriter.Write("{0}{1}", dmt, string.Empty);
          //件名2コード（件名コードマスタ）
          tempWriter.Write("{0}{1}", dmt, string.Empty);
          //図番
          tempWriter.Write("{0}{1}", dmt, string.Empty);
          //数量
          tempWriter.Write("{0}{1}", dmt, string.Empty);
          //単位
          tempWriter.Write("{0}{1}", dmt, string.Empty);
          //単価
          tempWriter.Write("{0}{1}", dmt, string.Empty);
          //金額(外貨)
          if (tankaTeikyo == true) {
            // The version 2 total row uses the literal 合計 as its name and fills only the amount
            // column.
            tempWriter.Write("{0}{1}", dmt, meisaiKgTotal.ToString());
          } else {
            tempWriter.Write("{0}{1}", dmt, string.Empty);
          }
          //金額(外貨)コード
          tempWriter.Write("{0}{1}", dmt, string.Empty);
          //摘要
          tempWriter.Write("{0}{1}", dmt, string.Empty);
          //補足摘要
          tempWriter.Write("{0}{1}", dmt, string.Empty);
          //改行
          tempWriter.Write("{0}", Environment.NewLine);
        }
      }
    }
    /// <summary>
    /// 論理行を、指定した数値に合わせ修正する
    /// </summary>
    /// <param name="target">対象文字列</param>
    /// <param name="volumeMax">int型の指定値</param>
    private List<string> decompositionName(string target, bool? mojisuSpaceAdd, bool? mojisuKaigyo, bool? mojisuSeigenMojisu, int volumeMax) {
      //記載なしの場合はここでブレイク
      List<string> results = new List<string>();
      {
        // Null text gives an empty list; callers check Count or loop over the entries, so the
        // related fields end up blank.
        if (target == null) { return results; }
        //所定の文字数で改行が行われるのをチェック。該当の場合は強制改行。
        var job = target.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
        // The text is split on Environment.NewLine; only the first two lines are used, and any
        // later ones are dropped.
        var job2 = job.ToList();

        // exeCount is 1 for single-line text and 2 otherwise, so at most three entries come back:
        // one from the first line and up to two from the second.
        var exeCount = 1;
        if (job2.Count > 1) {
          exeCount = 2;
        }
        for (int i = 0; i < exeCount; i++) {
          if (job2.Count <= i) {
            job2.Add(string.Empty);
          }
          //項目を成型
          var job3 = H000_FileExportCommon.EditOverMoji(job2[i], tekiyoMojisuSpaceAdd, tekiyoMojisuKaigyo, tekiyoMojisuSeigenMojisu, summaryVolumeMax);

          //摘要項目に整形したものになっているか確認する
          if (i == 0) {
            // Each line is formatted by EditOverMoji with the summary settings and
            // summaryVolumeMax; the first line contributes only its first formatted piece.
            results.Add(job3[0]);
          }
          if (i == 1) {
            results.Add(job3[0]);
            if (job3.Count() > 1) {
              results.Add(job3[1]);
            }
          }
        }
      }
      // Example: "A", NewLine, "B", NewLine, "C" returns the first formatted piece of A and up to
      // two pieces of B, and C is left out.
      return results;
    }

    /// <summary>
    /// 251バイト毎にブロック符号を挿入
    /// </summary>
    /// <param name="addCount">加算するバイト数</param>
    private byte[] chkBlock(int addCount, byte[] targetByte, int id) {
      //ブロック符号追加前のデータを格納
      byte[] dataSet = new byte[targetByte.Length + 1];
      byte blockTxt = 0;
      int chkData = 0;
      // id selects the marker value: 0 gives 48, 1 through 8 give 49 and 9 gives 57, the same
      // values write_LastBunkatsuKigo names zero, one and nine. Any other id leaves the marker at
      // 0.
      switch (id) {
        case 0:
          blockTxt = 48;
          break;

        case 1:
        case 2:
        case 3:
        case 4:
        case 5:
        case 6:
        case 7:
        case 8:
          blockTxt = 49;
          break;

        case 9:
          blockTxt = 57;
          break;
      }
      // totalCount holds the data bytes counted in the current block so far. It is shared by every
      // writer and must advance for every counted byte in file order.
      totalCount += addCount;
      chkData = totalCount;
      //251以内
      if (blockByte > chkData) {
        // While the total stays below 251 the piece fits, and it is returned unchanged.
        return targetByte;
      }
      // DataSetRange is how far the new total passes 251, and addRange is the index in the piece
      // where the marker goes, so a block holds 250 data bytes and then the marker. Example: a
      // count of 249 plus a 3-byte piece gives 252, DataSetRange 1 and addRange 3 - 2 = 1, so the
      // output is t0, marker, t1, t2.
      var DataSetRange = chkData - blockByte;
      var addRange = targetByte.Length - (DataSetRange + 1);
      // Bytes before addRange are copied as they are, the marker goes at addRange, and later bytes
      // shift one place right into the extra slot.
      for (int i = 0; i < dataSet.Length; i++) {
        if (i == addRange) {
          //ブロック符号挿入
          dataSet[i] = blockTxt;
        } else if (i > addRange) {
          dataSet[i] = targetByte[i - 1];
        } else {
          dataSet[i] = targetByte[i];
        }
      }

      // The counter restarts with the bytes after the marker: in the example 252 + 1 - 251 = 2,
      // counting t1 and t2. Each call inserts at most one marker.
      totalCount = chkData + 1 - blockByte;
      return dataSet;
    }

    /// <summary>
    /// ファイル出力結果のファイルから
    /// データの終端にある251区切れ位置にあるブロック符号
    /// の文字を置換する。
    /// </summary>
    private void write_LastBunkatsuKigo(string FilePath) {
      //Enoding型
      var JIS_Encoding = System.Text.Encoding.GetEncoding(JIS);
      // Any exception while reading or rewriting the file is caught and the method returns
      // quietly; CreateOutPutFile then copies whatever the temporary file holds.
      try {
        byte[] array;
        //0:0
        byte single_byte_zero = 48; 
        //1:1
        byte single_byte_one = 49;
        //9:9
        byte single_byte_nine = 57;
        //終端レコード開始符号
        byte separateMarks = 252;
        //区切りバイト数
        int separateByte = blockByte;
        // This local flag hides the chkBlock method inside this method; it becomes true once the
        // backward scan has reached a byte equal to separateMarks.
        bool chkBlock = false;
        // The whole file is loaded so that the changed array can be written back in one pass.
        array = System.IO.File.ReadAllBytes(FilePath);
        //ファイル末尾から確認
        for (int i = array.Length - 1; i > 0; i--) {
          if (array[i] == separateMarks) {
            chkBlock = true;
          }
          if (chkBlock) {
            // After the trailer start byte has been seen, the first earlier byte equal to
            // single_byte_zero or single_byte_one at an offset that is an exact multiple of 251 is
            // taken as the last marker. Offset 502 qualifies, 503 does not.
            if (array[i] == single_byte_zero || array[i] == single_byte_one) {
              //251バイト+ブロック符号を加算した区切りごとに余りを計算
              var job = i % separateByte;
              //余りが0のとき、ブロック符号部分とみなす
              if (job == 0) {
                array[i] = single_byte_nine;
                // Only that one byte changes, and the scan stops there.
                break;
              }
            }
          }
        }
          //byte配列をファイルに出力。コンテンツファイルに上書きを実行
        tempWriteFile = new FileStream(tempFile.FullName, FileMode.Open);
        // FileMode.Open writes from the start of the existing file, and the array has the file's
        // original length, so every byte is replaced.
        tempWriteFile.Write(array, 0, array.Length);
        // Closing here flushes the rewrite before CreateOutPutFile copies the file.
        tempWriteFile.Close();
      } catch (Exception ex) {
        return;
      }
    }
    #region privateメソッド
    /// <summary>
    /// ASCII文字列を指定バイト数で書き込む
    /// </summary>
    /// <param name="targetStr">書き込む文字列</param>
    /// <param name="byteCount">バイト数</param>
    /// <param name="addTotalCount">ブロック内バイト数に加算するか</param>
    private void writeAscii(string targetStr, int byteCount, bool addTotalCount) {
      var str = new byte[byteCount];
      // Values are right-aligned with leading spaces, and an empty string becomes all spaces;
      // width 70 gives seventy spaces. GetBytes encodes exactly byteCount characters, so a longer
      // value keeps only its first byteCount characters.
      targetStr = targetStr.PadLeft(byteCount);
      // ASCII encoding gives one byte per character. These bytes bypass chkBlock, so no marker is
      // ever inserted inside them.
      System.Text.Encoding.ASCII.GetBytes(targetStr, 0, byteCount, str, 0);
      tempWriteFile.Write(str, 0, byteCount);
      // Counting is optional so header and trailer bytes can stay outside the block accounting
      // while logical record bytes are counted.
      if (addTotalCount) {
        totalCount += byteCount;
      }
    }

    /// <summary>
    /// バイト列を書き込む
    /// </summary>
    /// <param name="targetByte">書き込むバイト列</param>
    /// <param name="addTotalCount">ブロック内バイト数に加算するか</param>
    private void writeBytes(byte[] targetByte, bool addTotalCount) {
      // The bytes are written exactly as given, also without chkBlock, so counting them or not is
      // decided only by the flag.
      tempWriteFile.Write(targetByte, 0, targetByte.Length);
      if (addTotalCount) {
        totalCount += targetByte.Length;
      }
    }
    #endregion
  }
}
