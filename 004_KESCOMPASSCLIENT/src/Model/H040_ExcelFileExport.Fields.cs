/*
 * Declares the state of the Excel export and print model: the temporary directory and file, the
 * XlsxCreator instance, page and sheet counters and flags, nullable running amounts, and keyed
 * tables of totals and row positions. Every member is an auto-property except the two computed
 * lookup tables, which are rebuilt on each read. Reference-typed members therefore start as null,
 * counters as zero and flags as false until code assigns them.
 */
using System.IO;
using System.Net.Http;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// Excelファイル書出・画面印刷Model(本窓入力テーブルを使用)
    /// </summary>
    public partial class H040_ExcelFileExport
    {
        #region 印刷・書出共通

        /// <summary>excel一時作成ディレクトリ情報</summary>
        public System.IO.DirectoryInfo TempDirectory { get; set; }

        /// <summary>excel一時作成ファイル情報</summary>
        public System.IO.FileInfo TempFile { get; set; }

        /// <summary>工種カウンタ</summary>
        private int koshuCnt { get; set; }

        /// <summary>過去表示リスト</summary>
        private List<string> pastList { get; set; }

        /// <summary>過去表示_工種名保持</summary>
        private string pastKoshuNm { get; set; }

        /// <summary>端数調整区分</summary>
        private string hasuChoseiCd { get; set; }

        private BeshiBunboPosition beshiPosition { get; set; }

        private IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstHasuKbnDetail> hasuKeisan { get; set; }

        /// <summary>
        /// These amounts are nullable, so null stays distinct from 0 and an unset amount can be
        /// told apart from a computed zero.
        /// </summary>
        private decimal? nebiki_opcd6 { get; set; }
        private decimal? shokei_opcd6 { get; set; }
        private decimal? shokei_genkaSide_opcd6 { get; set; }
        private decimal? shohizei_opcd6 { get; set; }
        private decimal? shokeihi_opcd6 { get; set; }
        private string shokeihi_rows_opcd6 { get; set; }

        private bool nebikiRowFlg { get; set; }

        private string nebikiBiko_opcd6 { get; set; }
        private decimal? sonekigaku_opcd6 { get; set; }


        /// <summary>
        /// Excelクリエイタークラス
        /// </summary>
        private JalvoRia.ExcelCreator.Xlsx.XlsxCreator excelCreator { get; set; }

        /// <summary>現在出力ページカウント</summary>
        private int CurrentPageCnt { get; set; }

        /// <summary>外合計で改ページ要求フラグ</summary>
        private bool kaiPageReqFlg { get; set; }

        private bool kaiSheetReqFlg { get; set; }

        private int sheetRowMax { get; set; }

        // rangaiheader
        public int rangaiPage { get; set; }

        // 冊数
        private int pageHyoshi { get; set; }

        public K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOBukenSetei bukenSetei { get; set; }

        public Dictionary<int, List<int>> CurrentPageKinY { get; set; }

        //************書出用******************
        private decimal?[] meisaiKeiKg { get; set; }

        private Dictionary<int, List<int>> meisaiKeiKgY { get; set; }

        /// <summary>
        /// Two int keys lead to an array of nullable amounts; each inner dictionary must exist
        /// before it is indexed, because the Dictionary indexer throws KeyNotFoundException on a
        /// missing key.
        /// </summary>
        private Dictionary<int, Dictionary<int, decimal?[]>> meisaiSMLKeiKg { get; set; }

        /// <summary>
        /// Three levels of int keys lead to a list of ints, and each level must be created before
        /// the next is indexed.
        /// </summary>
        private Dictionary<int, Dictionary<int, Dictionary<int, List<int>>>> meisaiSMLKeiKgY { get; set; }

        private List<int> meisaiKeiKgExcludedY { get; set; }

        private string kagamiSheetName { get; set; }

        private string kagamiTemplateSheet { get; set; }

        private bool kagamiUchiwakeExec { get; set; }

        private bool hyoshiExecFlg { get; set; }

        private List<tankaSansyo> tankaSansyoList { get; set; }

        private string pagefugoDai1 { get; set; }

        private string pagefugoDai2 { get; set; }

        /// <summary>
        /// A Dictionary rejects a null key, so a null long? cannot be stored here even though the
        /// key type allows it.
        /// </summary>
        private Dictionary<long?, bool> targetSkip { get; set; }

        /// <summary>
        /// Nullable, so null is a third state separate from true and false.
        /// </summary>
        public bool? uchiwakeflg { get; set; }

        private bool kaiPageInfGetFlg { get; set; }

        private bool firstRowFlg { get; set; }

        private bool firstFlg { get; set; }

        /// <summary>
        /// A new dictionary is built on every read, mapping 1 through 10 to circled digits; key 3
        /// gives ③, while 0 or 11 has no entry and indexing with either throws
        /// KeyNotFoundException.
        /// </summary>
        private Dictionary<int, string> mototeiNo => new Dictionary<int, string> {
            {  1,"①"},
            {  2,"②"},
            {  3,"③"},
            {  4,"④"},
            {  5,"⑤"},
            {  6,"⑥"},
            {  7,"⑦"},
            {  8,"⑧"},
            {  9,"⑨"},
            { 10,"⑩"}
        };

        /// <summary>
        /// A new dictionary is built on every read; key 1 gives " (A)" and key 2 gives " (B)", each
        /// starting with a space, and any other key has no entry.
        /// </summary>
        private Dictionary<int, string> midashiAsg => new Dictionary<int, string> {
            { 1," (A)"},
            { 2," (B)"}
        };

        public IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtReadUchiwakeTreeRet> allUchiwakeTree { get; set; }

        private int tsubanPageCnt { get; set; }

        #endregion

        #region 新規扱い分

        public bool dentetsuFlg { get; set; }

        public IList<K_ESCOMPASS_COMMON_LIB.DataObject.DObject.DObjMitsumorishoExcelWkRetsu> KaiPageInfList { get; set; }

        #endregion
    }
}
