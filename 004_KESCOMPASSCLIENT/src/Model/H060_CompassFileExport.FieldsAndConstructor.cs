/*
 * Holds the state for exporting estimate data to a text or CSV file, and the first two steps of
 * that export: asking the user to confirm, then choosing where to save. The properties hold the
 * retrieved estimate data sets (totals breakdown, line items, item details, remark rows, labour
 * and overhead statements), the temporary file and write stream, the chosen output options,
 * per-level counters and the hierarchy-number arrays and dictionaries filled while rows are
 * written. The constructor stores the project, the external system code and the rounding code.
 * ShowConfirmMsg picks one of four OK/Cancel messages from the system code and the rounding code.
 * ShowSaveFile then asks for a destination and records it.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using SYMETEC_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using BRATEFEN.Utility;
using System.Windows.Media.Animation;
using System.Collections;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// COMPASS見積データの出力処理を行うクラスです。
    /// </summary>
    public partial class H060_CompassFileExport : H000_FileExportBase
    {

        #region プロパティ
        /// <summary>
        /// 見積データ(合計内訳)
        /// </summary>
        private IEnumerable<UdtDatateikyoUchiwakeKeihiInfRet> datateikyoKeihiInfRet { get; set; }

        /// <summary>
        /// 見積データ(明細)
        /// </summary>
        private IEnumerable<UdtDatateikyoMeisaiInfRet> datateikyoMeisaiInfRet { get; set; }
        /// <summary>
        /// 見積データ(明細詳細)
        /// </summary>
        private IEnumerable<UdtDatateikyoMeisaiDetailRet> datateikyoMeisaiDetailRet { get; set; }

        /// <summary>
        /// 見積明細摘要行データ
        /// </summary>
        private IEnumerable<UdtDatateikyoMeisaiTekiyoRet> datateikyoMeisaikeTekiyoRet { get; set; }
        /// <summary>
        /// 見積データ(工費明細書)
        /// </summary>
        private IEnumerable<UdtDatateikyoKohiDetailRet> datateikyoKohiDetailRet { get; set; }
        /// <summary>
        /// 見積データ(諸経費明細書)
        /// </summary>
        private IEnumerable<UdtDatateikyoIshikiDetailRet> datateikyoIshikiDetailRet { get; set; }

        /// <summary>
        /// 保存用ファイル
        /// </summary>
        private FileInfo saveFile { get; set; }
        /// <summary>
        /// 一時保存ディレクトリ
        /// </summary>
        private DirectoryInfo tempDirectory { get; set; }
        /// <summary>
        /// 一時保存ファイル
        /// </summary>
        private FileInfo tempFile { get; set; }
        /// <summary>
        /// 一時ファイル書込ストリーム
        /// </summary>
        private FileStream tempWriteFile { get; set; }
        /// <summary>
        /// 集計用見積明細リスト
        /// </summary>
        private IEnumerable<UdtDatateikyoMeisaiInfRet> shukeiMeisaiInfList { get; set; }
        /// <summary>
        /// 集計用見積明細詳細リスト
        /// </summary>
        private IEnumerable<UdtDatateikyoMeisaiDetailRet> shukeiMeisaiDetailList { get; set; }
        /// <summary>
        /// 集計用見積明細摘要リスト
        /// </summary>
        private IEnumerable<UdtDatateikyoMeisaiTekiyoRet> shukeiMeisaiTekiyoList { get; set; }
        /// <summary>
        /// 集計用見積明細摘要
        /// </summary>
        private UdtDatateikyoMeisaiTekiyoRet shukeiMeisaiTekiyo { get; set; }
        /// <summary>
        /// 最上位階層の内訳リスト
        /// </summary>
        private IEnumerable<UdtDatateikyoUchiwakeInfRet> highestUchiwakeInfList { get; set; }
        /// <summary>
        /// 内訳1階層に対応する明細リスト
        /// </summary>
        private IEnumerable<UdtDatateikyoMeisaiInfRet> uchiwake1MeisaiInfList { get; set; }
        /// <summary>
        /// 最上位階層に対応する明細リスト
        /// </summary>
        private IEnumerable<UdtDatateikyoMeisaiInfRet> highestMeisaiInfList { get; set; }
        /// <summary>
        /// 対象行
        /// </summary>
        private int targetRow { get; set; }
        /// <summary>
        /// 工事情報
        /// </summary>
        private UdtIOProjectBukenInf projectBukenInf { get; set; }
        /// <summary>
        /// 選択工事名
        /// </summary>
        private string selectBukenNm { get; set; }
        /// <summary>
        /// 見積形式区分
        /// </summary>
        private int? dataKeishiki { get; set; }
        /// <summary>
        /// 見積データ版数
        /// </summary>
        private int? version { get; set; }
        /// <summary>
        /// 提供先識別子
        /// </summary>
        private string teikyoSaki { get; set; }
        /// <summary>
        /// 出力明細レベル
        /// </summary>
        private int? meisaiLevel { get; set; }
        /// <summary>
        /// 一式出来高形式区分
        /// </summary>
        private int? isshikiOutKeishiki { get; set; }
        /// <summary>
        /// 変換マスタ版数
        /// </summary>
        private int? henkanMstVersion { get; set; }
        /// <summary>
        /// 出力範囲区分
        /// </summary>
        private bool? uchiwakeScope { get; set; }
        /// <summary>
        /// 出力内訳指定リスト
        /// </summary>
        private IEnumerable<UdtReadUchiwakeTreeRet> uchiwakeNoList { get; set; }
        /// <summary>
        /// データ提供様式
        /// </summary>
        private bool? dataTeikyoKeishiki { get; set; }
        /// <summary>
        /// 断熱選択
        /// </summary>
        private bool? dannetsuSelect { get; set; }
        /// <summary>
        /// 塗料選択
        /// </summary>
        private bool? toryoSelect { get; set; }
        /// <summary>
        /// 基礎工事選択
        /// </summary>
        private bool? kisokojiSelect { get; set; }
        /// <summary>
        /// 土木工事選択
        /// </summary>
        private bool? dobokukojiSelect { get; set; }
        /// <summary>
        /// 単価提供
        /// </summary>
        private bool? tankaTeikyo { get; set; }
        /// <summary>
        /// 提供元
        /// </summary>
        private IEnumerable<SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet> teikyoMoto { get; set; }
        /// <summary>
        /// 摘要表現
        /// </summary>
        private bool? tekiyoHyogen { get; set; }
        /// <summary>
        /// 内訳計行提供
        /// </summary>
        private bool? uchiwakeKeigyoTeikyo { get; set; }
        /// <summary>
        /// 内訳コメント行提供
        /// </summary>
        private bool? uchiwakeCommentGyoTeikyo { get; set; }
        /// <summary>
        /// 明細計行提供
        /// </summary>
        private bool? meisaiKeigyoTeikyo { get; set; }
        /// <summary>
        /// 明細小計行提供
        /// </summary>
        private bool? meisaiSyokeigyoTeikyo { get; set; }
        /// <summary>
        /// 明細コメント行提供
        /// </summary>
        private bool? meisaiCommentGyoTeikyo { get; set; }
        /// <summary>
        /// 名称文字数スペース追加
        /// </summary>
        private bool? meisyoMojisuSpaceAdd { get; set; }
        /// <summary>
        /// 名称文字数上段表示
        /// </summary>
        private bool? meisyoMojisuJyodanDisp { get; set; }
        /// <summary>
        /// 名称文字数制限
        /// </summary>
        private bool? meisyoMojisuSeigenMojisu { get; set; }
        /// <summary>
        /// 摘要文字数スペース追加
        /// </summary>
        private bool? tekiyoMojisuSpaceAdd { get; set; }
        /// <summary>
        /// 摘要文字数改行
        /// </summary>
        private bool? tekiyoMojisuKaigyo { get; set; }
        /// <summary>
        /// 摘要文字数制限
        /// </summary>
        private bool? tekiyoMojisuSeigenMojisu { get; set; }
        /// <summary>
        /// 備考文字数スペース追加
        /// </summary>
        private bool? bikoMojisuSpaceAdd { get; set; }
        /// <summary>
        /// 備考文字数改行
        /// </summary>
        private bool? bikoMojisuKaigyo { get; set; }
        /// <summary>
        /// 備考文字数制限
        /// </summary>
        private bool? bikoMojisuSeigenMojisu { get; set; }
        /// <summary>
        /// 金額不一致
        /// </summary>
        private int? kingakuInequality { get; set; }
        /// <summary>
        /// 内訳摘要追加件数
        /// </summary>
        private int countUchiwakeTekiyoAdded { get; set; }
        /// <summary>
        /// 明細摘要追加件数
        /// </summary>
        private int countMeisaiTekiyoAdded { get; set; }
        /// <summary>
        /// 二次明細摘要追加件数
        /// </summary>
        private int countMeisaiTekiyoAddedNiji { get; set; }
        /// <summary>
        /// 二次明細フラグ
        /// </summary>
        private bool flgNijiMeisai { get; set; }
        /// <summary>
        /// コメントP行出力フラグ
        /// </summary>
        private bool? commentPGyoOugFlg { get; set; }

        /// <summary>
        /// 内訳階層番号ディクショナリ
        /// </summary>
        private Dictionary<long?, int?[]> uchiwakeKaisoNoDictionary { get; set; }

        /// <summary>
        /// 一次明細階層番号ディクショナリ
        /// </summary>
        public IDictionary<int, int> ichijiMeisaiKaisoNoDictionary { get; set; }
        /// <summary>
        /// 下見積業者リスト。
        /// </summary>
        private IEnumerable<UdtShitamitsumoriGyoshaInf> ShitamitsumoriGyoshaList { get; set; }
        /// <summary>
        /// 下見積明細詳細。
        /// </summary>
        private IEnumerable<UdtShitamitsumoriMeisaiDetail> shitamitsumoriMeisaiDetail { get; set; }
        /// <summary>
        /// 端数丸め処理系のユーティリティクラス。
        /// </summary>
        private HasuKeisan hasuKeisan { get; set; }

        /// <summary>
        /// 3次明細存在フラグ
        /// </summary>
        private bool isExist3jiMeisai { get; set; }
        /// <summary>
        /// コメントP行で除外する内訳レコード
        /// </summary>
        private HashSet<KeyValuePair<KAISO_KBN, long?>> HaijoCommnetPUchiwakeRec { get; set; } // 内訳
        /// <summary>
        /// コメントP行で除外する明細レコード
        /// </summary>
        private HashSet<KeyValuePair<KAISO_KBN, long?>> HaijoCommnetPMeisaiRec { get; set; }
        /// <summary>
        /// 金額端数調整コード
        /// </summary>
        private string defaultKinHasuChoseiCd { get; set; }
        /// <summary>
        /// 管理階層番号
        /// </summary>
        private int?[] kanriKaisoNo = new int?[17];
        /// <summary>
        /// 管理階層番号の添字: 階層 n は n-1 番目 (パスの深さ strs.Length - 1 と同じ)、最後の 16 番目は摘要階層
        /// </summary>
        private enum enumKaisoLv
        {
            /// <summary>
            /// Casting a member to int gives its index in kanriKaisoNo, so No1 is 0 and No16 is 15.
            /// For example, hierarchy level 3 uses No3, which is index 2. The 17 members match the
            /// array length of 17, so adding a member without enlarging the array would index past
            /// its end.
            /// </summary>
            No1, No2, No3, No4, No5, No6, No7, No8, No9, No10, No11, No12, No13, No14, No15, No16,
            /// <summary>
            /// TekiyoKaiso is index 16, the last slot of kanriKaisoNo, so the remark level is
            /// tracked apart from the sixteen ordinary levels.
            /// </summary>
            TekiyoKaiso,
        }
        /// <summary>
        /// 内訳ごとのコメントP行除外件数
        /// </summary>
        private Dictionary<long?, int> countUchiwakeHaijoCommentPDic = new Dictionary<long?, int>();

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="bukenInf">工事情報</param>
        /// <param name="gaibu_system_kbn">外部システム区分</param>
        /// <param name="kinHasuChoseiCd">金額端数調整コード</param>
        public H060_CompassFileExport(UdtIOProjectBukenInf bukenInf, int gaibu_system_kbn, string kinHasuChoseiCd)
            : base(bukenInf)
        {
            // The project information goes to the base constructor and is also kept here in
            // projectBukenInf for this class's own use.
            this.projectBukenInf = bukenInf;
            // This external system code decides both which confirmation message ShowConfirmMsg
            // shows and which filter and default file name ShowSaveFile uses; 4 and 10 are the
            // values tested.
            this.gaibu_system_kbn = gaibu_system_kbn;
            // Kept so that ShowConfirmMsg can compare it with HASU_CHOSEI_CD_SESU_KIRISUTE to
            // choose between the question message and the warning message.
            this.defaultKinHasuChoseiCd = kinHasuChoseiCd;
            // Created here so that excluded detail records can be added later without a null
            // check; the HashSet keeps one copy of each pair of level kind and record id.
            this.HaijoCommnetPMeisaiRec = new HashSet<KeyValuePair<KAISO_KBN, long?>>();
            // Same as above for excluded breakdown records, so both exclusion sets exist before
            // any export step runs.
            this.HaijoCommnetPUchiwakeRec = new HashSet<KeyValuePair<KAISO_KBN, long?>>();
        }

        #region 見積書出力処理
        /// <summary>
        /// 出力確認メッセージの表示内容を定義する
        /// </summary>
        public override bool ShowConfirmMsg()
        {
            // Code 4 gets its own pair of messages. Any other value, 10 included, takes the else
            // branch below.
            if (gaibu_system_kbn == 4) {
                // When the rounding code matches the constant, a question is shown; any other code
                // leads to the exclamation message in the else branch.
                if (defaultKinHasuChoseiCd == HASU_CHOSEI_CD_SESU_KIRISUTE)
                {
                    // This is a Question-icon OK/Cancel prompt, and only an OK click makes the
                    // method return true.
                    if (MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.IH001_005,
                        K_ESCOMPASS_CLIENT.Resource.Display.DLG_EXPORT,
                        MessageBoxButton.OKCancel, MessageBoxImage.Question) == MessageBoxResult.OK)
                    {
                        // Returning here ends the method at once, so the final return false is
                        // reached only when OK was not chosen.
                        return true;
                    }
                }
                else
                {
                    // The Exclamation icon marks that the rounding code differs from the constant,
                    // with a different message text than the matching case.
                    if (MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.IH001_010,
                        K_ESCOMPASS_CLIENT.Resource.Display.DLG_EXPORT,
                        MessageBoxButton.OKCancel, MessageBoxImage.Exclamation) == MessageBoxResult.OK)
                    {
                        // OK confirms the export even though the rounding code differs.
                        return true;
                    }
                }
            }
            else
            {
                // This is the same test as for code 4, but systems other than 4 get their own
                // messages, IH001_009 and IH001_011.
                if (defaultKinHasuChoseiCd == HASU_CHOSEI_CD_SESU_KIRISUTE)
                {
                    // This is the question prompt for systems other than 4 when the rounding code
                    // matches.
                    if (MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.IH001_009,
                        K_ESCOMPASS_CLIENT.Resource.Display.DLG_EXPORT,
                        MessageBoxButton.OKCancel, MessageBoxImage.Question) == MessageBoxResult.OK)
                    {
                        // OK on this prompt lets the caller go on to the save dialog step.
                        return true;
                    }
                }
                else
                {
                    // This is the warning prompt for systems other than 4 when the rounding code
                    // differs.
                    if (MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.IH001_011,
                        K_ESCOMPASS_CLIENT.Resource.Display.DLG_EXPORT,
                        MessageBoxButton.OKCancel, MessageBoxImage.Exclamation) == MessageBoxResult.OK)
                    {
                        // OK is accepted here despite the warning.
                        return true;
                    }
                }
            }

            // Cancel, or closing the box without OK, on any of the four prompts lands here, so the
            // caller gets false and does not continue.
            return false;
        }

        /// <summary>
        /// ファイル保存を行う
        /// </summary>
        public override bool ShowSaveFile(VmExportInfo exportInf)
        {

            // The Microsoft.Win32 dialog is the WPF-side save dialog. Its ShowDialog returns a
            // nullable bool.
            Microsoft.Win32.SaveFileDialog saveFileDialog1 = new Microsoft.Win32.SaveFileDialog();
            // Text is the default filter and stays in effect for every system code except 10.
            string filter = "TEXT files (*.txt)|*.txt";

            // Code 10 means CSV output, so the filter is switched before it is applied to the
            // dialog below.
            if (gaibu_system_kbn == 10)
            { // CSVの場合（10）
                filter = "CSV files (*.csv)|*.csv";
            }
            // The title comes from the display resources, so it follows the resource text rather
            // than a fixed string.
            saveFileDialog1.Title = K_ESCOMPASS_CLIENT.Resource.Display.DLG_SAVE;
            // RestoreDirectory makes the dialog put the process's current directory back after it
            // closes, so browsing folders does not change it for later relative paths.
            saveFileDialog1.RestoreDirectory = true;
            // The filter must be set after the code-10 check so the CSV choice takes effect.
            saveFileDialog1.Filter = filter;
            // A default file name is given only for codes 4 and 10; any other code leaves the name
            // field empty for the user to fill.
            if (gaibu_system_kbn == 4)
            {
                // DEFAULT_FN is the suggested name for code 4, which uses the text filter.
                saveFileDialog1.FileName = DEFAULT_FN;
            }
            else if (gaibu_system_kbn == 10)
            {
                // DEFAULT_FN_CSV matches the CSV filter chosen for code 10.
                saveFileDialog1.FileName = DEFAULT_FN_CSV;
            }

            // Comparing with true treats both false and null as a cancel.
            if (saveFileDialog1.ShowDialog() == true)
            {
                // FileName is the full path chosen by the user, kept in saveFilePath for the later
                // write.
                this.saveFilePath = saveFileDialog1.FileName;
                // SafeFileName holds only the name part without a folder, so this FileInfo
                // resolves against the current directory. The full chosen location is in
                // saveFilePath.
                this.saveFile = new FileInfo(saveFileDialog1.SafeFileName);
                // True tells the caller a destination was chosen and the export can go on.
                return true;
            }
            // On cancel neither saveFilePath nor saveFile is changed, and the caller gets false.
            return false;
        }
        #endregion

    }
}
