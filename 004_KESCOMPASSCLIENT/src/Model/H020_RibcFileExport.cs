/*
 * Builds the RIBC-style cost breakdown export from an estimate data-provision response, either as
 * a Shift_JIS CSV or as an Excel workbook filled from a template. ShowConfirmMsg and ShowSaveFile
 * run first and set saveFile, whose extension later chooses the output path. CreateOutPutFile
 * walks the top-level breakdowns, each breakdown tree and each breakdown's details, turning every
 * detail row into a DObjRibcFileWork whose SHUBETSU_NM names its target sheet or CSV block. While
 * those rows are built, separate-detail children register a key in beshiName, and the writers use
 * it to put that key in the parent row's remarks. Both writers fill a file in a temporary
 * directory, which is copied over the chosen path and then removed.
 */
using JalvoRia.ExcelCreator;
using JalvoRia.ExcelCreator.Xlsx;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.DataObject;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows;
using Point = System.Drawing.Point;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// Each of the five sheets is laid out as 64-row pages, each holding up to 20 three-row slots
    /// from row 3 of the page. The page index, slot count and last-written heading names for each
    /// sheet live in fields. The sheet writers therefore rely on outputExcelFile resetting those
    /// fields first, and on being called in record order.
    /// </summary>
    public class H020_RibcFileExport : H000_FileExportBase
    {
        /// <summary>
        /// 出力シートのインデックス
        /// </summary>
        private enum SHEET_INDEX
        {
            /// <summary>
            /// シート番号[5]工事費及び工事原価の内訳書(種目別内訳書)(施工計画書)
            /// </summary>
            SYUMOKU = 0,

            /// <summary>
            /// シート番号[6]工事費及び工事原価の内訳書(科目別内訳書)(施工計画書)
            /// </summary>
            KAMOKU = 1,

            /// <summary>
            /// シート番号[7]
            /// </summary>
            CHUKAMOKU = 2,

            /// <summary>
            /// シート番号[8]内訳明細書
            /// </summary>
            UCHIWAKEMEISAI = 3,

            /// <summary>
            /// シート番号[9]内訳明細書(別紙明細)
            /// </summary>
            BESHIMEISAI = 4
        }

        /// <summary>
        /// 1ページ当たりの出力可能な種目のアイテム数(種目)
        /// </summary>
        private const int ITEM_PAR_PAGE_SHUMOKU = 20;

        /// <summary>
        /// 1ページ当たりの出力可能な種目のアイテム数(科目)
        /// </summary>
        private const int ITEM_PAR_PAGE_KAMOKU = 20;

        /// <summary>
        /// 1ページ当たりの出力可能な種目のアイテム数(中科目)
        /// </summary>
        private const int ITEM_PAR_PAGE_CHUKAMOKU = 20;

        /// <summary>
        /// 1ページ当たりの出力可能な種目のアイテム数(内訳明細)
        /// </summary>
        private const int ITEM_PAR_PAGE_UCHIWAKEMEISAI = 20;

        /// <summary>
        /// 1ページ当たりの出力可能な種目のアイテム数(内訳明細_別紙明細)
        /// </summary>
        private const int ITEM_PAR_PAGE_BESHIMEISAI = 20;

        /// <summary>
        /// 1ページあたりの行数(種目)
        /// </summary>
        private const int ROW_PAR_PAGE_SHUMOKU = 64;

        /// <summary>
        /// 1ページあたりの行数(科目)
        /// </summary>
        private const int ROW_PAR_PAGE_KAMOKU = 64;

        /// <summary>
        /// 1ページあたりの行数(中科目)
        /// </summary>
        private const int ROW_PAR_PAGE_CHUKAMOKU = 64;

        /// <summary>
        /// 1ページあたりの行数(内訳明細)
        /// </summary>
        private const int ROW_PAR_PAGE_UCHIWAKEMEISAI = 64;

        /// <summary>
        /// 1ページあたりの行数(内訳明細_別紙明細)
        /// </summary>
        private const int ROW_PAR_PAGE_BESHIMEISAI = 64;

        /// <summary>
        /// 開始行数(種目)
        /// </summary>
        private const int START_ROW_SHUMOKU = 3;

        /// <summary>
        /// 開始行数(科目)
        /// </summary>
        private const int START_ROW_KAMOKU = 3;

        /// <summary>
        /// 開始行数(中科目)
        /// </summary>
        private const int START_ROW_CHUKAMOKU = 3;

        /// <summary>
        /// 開始行数(内訳明細)
        /// </summary>
        private const int START_ROW_UCHIWAKEMEISAI = 3;

        /// <summary>
        /// 開始行数(内訳明細_別紙明細)
        /// </summary>
        private const int START_ROW_BESHIMEISAI = 3;

        /// <summary>
        /// 属性「計」
        /// </summary>
        private const int ZOKUSEI_TOTAL = 3;

        /// <summary>
        /// Excelの出力可能なファイル拡張子
        /// </summary>
        private const string EXCEL_KAKUCYOSHI = ".xlsx";

        #region 「工事費及び工事原価の内訳書(種目別内訳書)(施工計画書)」の出力項目

        /// <summary>
        /// [名称/摘要]の開始位置
        /// </summary>
        private readonly Point POS_SHUMOKU_SHUKEI_KAISO1 = new Point(1, 0);

        /// <summary>
        /// [数量:名称]の開始位置
        /// </summary>
        private enum COL_SHUMOKU
        {
            /// <summary>
            /// 明細名称の左端の基準となる列
            /// </summary>
            MEISHO = 1,

            /// <summary>
            /// 出力対象は数量項目のため、出力対象列位置
            /// </summary>
            SURYO = 2,

            /// <summary>
            /// 出力対象は単位項目のため、出力対象列位置
            /// </summary>
            TANI = 3,

            /// <summary>
            /// 出力対象は金額項目のため、出力対象列位置
            /// </summary>
            KINGAKU = 4,

            /// <summary>
            /// 出力対象は備考項目のため、出力対象列位置
            /// </summary>
            BIKO = 5,
        }

        /// <summary>
        /// 明細名称の左端との相対位置
        /// </summary>
        private enum ROW_SHUMOKU
        {
            /// <summary>
            /// 明細名称の開始行と同じ位置のため、出力項目は0
            /// </summary>
            MEISHO = 0,

            /// <summary>
            /// 明細名称の開始行から1行差分あるため、出力項目は1
            /// </summary>
            SURYO = 1,

            /// <summary>
            /// 明細名称の開始行から2行差分あるため、出力項目は2
            /// </summary>
            TANI = 2,

            /// <summary>
            /// 明細名称の開始行から1行差分あるため、出力項目は1
            /// </summary>
            KINGAKU = 1,

            /// <summary>
            /// 明細名称の開始行から0行差分あるため、出力項目は0
            /// </summary>
            BIKO = 0,
        }

        #endregion

        #region 「工事費及び工事原価の内訳書(科目別内訳書)(施工計画書)」の出力項目

        /// <summary>
        /// [名称/摘要]の開始位置(科目)
        /// </summary>
        private readonly Point POS_KAMOKU_SHUKEI_KAISO1 = new Point(1, 0);

        /// <summary>
        /// [科目]の開始位置
        /// </summary>
        private readonly Point POS_KAMOKU_SHUKEI_KAISO2 = new Point(1, 1);

        /// <summary>
        /// [数量:名称]の開始位置
        /// </summary>
        private enum COL_KAMOKU
        {
            /// <summary>
            /// 明細名称の左端の基準となる列
            /// </summary>
            MEISHO = 1,

            /// <summary>
            /// 出力対象は数量項目のため、出力対象列位置
            /// </summary>
            SURYO = 2,

            /// <summary>
            /// 出力対象は単位項目のため、出力対象列位置
            /// </summary>
            TANI = 3,

            /// <summary>
            /// 出力対象は金額項目のため、出力対象列位置
            /// </summary>
            KINGAKU = 4,

            /// <summary>
            /// 出力対象は備考項目のため、出力対象列位置
            /// </summary>
            BIKO = 5,
        }

        /// <summary>
        /// 明細名称の左端との相対位置
        /// </summary>
        private enum ROW_KAMOKU
        {
            /// <summary>
            /// 明細名称の開始行と同じ位置のため、出力項目は0
            /// </summary>
            MEISHO = 0,

            /// <summary>
            /// 明細名称の開始行から1行差分あるため、出力項目は1
            /// </summary>
            SURYO = 1,

            /// <summary>
            /// 明細名称の開始行から2行差分あるため、出力項目は2
            /// </summary>
            TANI = 2,

            /// <summary>
            /// 明細名称の開始行から1行差分あるため、出力項目は1
            /// </summary>
            KINGAKU = 1,

            /// <summary>
            /// 明細名称の開始行から0行差分あるため、出力項目は0
            /// </summary>
            BIKO = 0,
        }

        #endregion

        #region 「工事費及び工事原価の内訳書(施工計画書)」の出力項目

        /// <summary>
        /// [名称/摘要]の開始位置(中科目)
        /// </summary>
        private readonly Point POS_CHUKAMOKU_SHUKEI_KAISO1 = new Point(1, 0);

        /// <summary>
        /// [科目]の開始位置
        /// </summary>
        private readonly Point POS_CHUKAMOKU_SHUKEI_KAISO2 = new Point(1, 1);

        /// <summary>
        /// [数量:名称]の開始位置
        /// </summary>
        private enum COL_CHUKAMOKU
        {
            /// <summary>
            /// 明細名称の左端の基準となる列
            /// </summary>
            MEISHO = 1,

            /// <summary>
            /// 出力対象は中科目明細名称項目のため、出力対象列位置
            /// </summary>
            CHUKAMOKUMEISHO = 2,

            /// <summary>
            /// 出力対象は数量項目のため、出力対象列位置
            /// </summary>
            SURYO = 3,

            /// <summary>
            /// 出力対象は単位項目のため、出力対象列位置
            /// </summary>
            TANI = 4,

            /// <summary>
            /// 出力対象は金額項目のため、出力対象列位置
            /// </summary>
            KINGAKU = 5,

            /// <summary>
            /// 出力対象は備考項目のため、出力対象列位置
            /// </summary>
            BIKO = 6,
        }

        /// <summary>
        /// 明細名称の左端との相対位置
        /// </summary>
        private enum ROW_CHUKAMOKU
        {
            /// <summary>
            /// 明細名称の開始行と同じ位置のため、出力項目は0
            /// </summary>
            MEISHO = 0,

            /// <summary>
            /// 明細名称の開始行から0行差分あるため、出力項目は0
            /// </summary>
            CHUKAMOKUMEISHO = 0,

            /// <summary>
            /// 明細名称の開始行から1行差分あるため、出力項目は1
            /// </summary>
            SURYO = 1,

            /// <summary>
            /// 明細名称の開始行から2行差分あるため、出力項目は2
            /// </summary>
            TANI = 2,

            /// <summary>
            /// 明細名称の開始行から1行差分あるため、出力項目は1
            /// </summary>
            KINGAKU = 1,

            /// <summary>
            /// 明細名称の開始行から0行差分あるため、出力項目は0
            /// </summary>
            BIKO = 0,
        }

        #endregion

        #region 「内訳明細書」の出力項目定義

        /// <summary>
        /// [名称/摘要]の開始位置(中科目)
        /// </summary>
        private readonly Point POS_UCHIWAKEMEISAI_SHUKEI_KAISO1 = new Point(1, 0);

        /// <summary>
        /// [科目]の開始位置
        /// </summary>
        private readonly Point POS_UCHIWAKEMEISAI_SHUKEI_KAISO2 = new Point(1, 1);

        /// <summary>
        /// [細目]の開始位置
        /// </summary>
        private readonly Point POS_UCHIWAKEMEISAI_SHUKEI_KAISO3 = new Point(3, 1);

        /// <summary>
        /// [名称/摘要]の開始位置
        /// </summary>
        private readonly Point POS_UCHIWAKEMEISAI_SHUKEI_KAISO4 = new Point(6, 1);

        /// <summary>
        /// [数量:名称]の開始位置
        /// </summary>
        private enum COL_UCHIWAKEMEISAI
        {
            /// <summary>
            /// 出力対象は明細名称項目のため、出力対象列位置
            /// </summary>
            MEISHO = 1,

            /// <summary>
            /// 出力対象は摘要項目のため、出力対象列位置
            /// </summary>
            TEKIYO = 2,

            /// <summary>
            /// 出力対象は数量項目のため、出力対象列位置
            /// </summary>
            SURYO = 3,

            /// <summary>
            /// 出力対象は単位項目のため、出力対象列位置
            /// </summary>
            TANI = 4,

            /// <summary>
            /// 出力対象は単価項目のため、出力対象列位置
            /// </summary>
            TANKA = 5,

            /// <summary>
            /// 出力対象は金額項目のため、出力対象列位置
            /// </summary>
            KINGAKU = 6,

            /// <summary>
            /// 出力対象は備考項目のため、出力対象列位置
            /// </summary>
            BIKO = 7,
        }

        /// <summary>
        /// 明細名称の左端との相対位置
        /// </summary>
        private enum ROW_UCHIWAKEMEISAI
        {
            /// <summary>
            /// 明細名称の開始行と同じ位置のため、出力項目は0
            /// </summary>
            MEISHO = 0,

            /// <summary>
            /// 明細名称の開始行から0行差分あるため、出力項目は0
            /// </summary>
            TEKIYO = 0,

            /// <summary>
            /// 明細名称の開始行から1行差分あるため、出力項目は1
            /// </summary>
            SURYO = 1,

            /// <summary>
            /// 明細名称の開始行から2行差分あるため、出力項目は2
            /// </summary>
            TANI = 2,

            /// <summary>
            /// 明細名称の開始行から1行差分あるため、出力項目は1
            /// </summary>
            TANKA = 1,

            /// <summary>
            /// 明細名称の開始行から1行差分あるため、出力項目は1
            /// </summary>
            KINGAKU = 1,

            /// <summary>
            /// 明細名称の開始行から0行差分あるため、出力項目は0
            /// </summary>
            BIKO = 0,
        }

        #endregion

        #region 「内訳明細書(別紙明細)」

        /// <summary>
        /// [名称/摘要]の開始位置(中科目)
        /// </summary>
        private readonly Point POS_BESHIMEISAI_SHUKEI_KAISO1 = new Point(1, 0);

        /// <summary>
        /// [科目]の開始位置
        /// </summary>
        private readonly Point POS_BESHIMEISAI_SHUKEI_KAISO2 = new Point(1, 1);

        /// <summary>
        /// [細目]の開始位置
        /// </summary>
        private readonly Point POS_BESHIMEISAI_SHUKEI_KAISO3 = new Point(3, 1);

        /// <summary>
        /// [名称/摘要]の開始位置
        /// </summary>
        private readonly Point POS_BESHIMEISAI_SHUKEI_KAISO4 = new Point(6, 1);

        /// <summary>
        /// [数量:名称]の開始位置
        /// </summary>
        private enum COL_BESHIMEISAI
        {
            /// <summary>
            /// 出力対象は明細名称項目のため、出力対象列位置
            /// </summary>
            MEISHO = 1,

            /// <summary>
            /// 出力対象は摘要項目のため、出力対象列位置
            /// </summary>
            TEKIYO = 2,

            /// <summary>
            /// 出力対象は数量項目のため、出力対象列位置
            /// </summary>
            SURYO = 3,

            /// <summary>
            /// 出力対象は単位項目のため、出力対象列位置
            /// </summary>
            TANI = 4,

            /// <summary>
            /// 出力対象は単価項目のため、出力対象列位置
            /// </summary>
            TANKA = 5,

            /// <summary>
            /// 出力対象は金額項目のため、出力対象列位置
            /// </summary>
            KINGAKU = 6,

            /// <summary>
            /// 出力対象は備考項目のため、出力対象列位置
            /// </summary>
            BIKO = 7,
        }

        /// <summary>
        /// 明細名称の左端との相対位置
        /// </summary>
        private enum ROW_BESHIMEISAI
        {
            /// <summary>
            /// 明細名称の開始行と同じ位置のため、出力項目は0
            /// </summary>
            MEISHO = 0,

            /// <summary>
            /// 明細名称の開始行から0行差分あるため、出力項目は0
            /// </summary>
            TEKIYO = 0,

            /// <summary>
            /// 明細名称の開始行から1行差分あるため、出力項目は1
            /// </summary>
            SURYO = 1,

            /// <summary>
            /// 明細名称の開始行から2行差分あるため、出力項目は2
            /// </summary>
            TANI = 2,

            /// <summary>
            /// 明細名称の開始行から1行差分あるため、出力項目は1
            /// </summary>
            TANKA = 1,

            /// <summary>
            /// 明細名称の開始行から1行差分あるため、出力項目は1
            /// </summary>
            KINGAKU = 1,

            /// <summary>
            /// 明細名称の開始行から0行差分あるため、出力項目は0
            /// </summary>
            BIKO = 0,
        }

        /// <summary>
        /// ページ番号の列位置
        /// </summary>
        private enum COL_PAGE_NO
        {
            /// <summary>
            /// 種目の出力対象列位置
            /// </summary>
            SHUMOKU = 5,

            /// <summary>
            /// 科目の出力対象列位置
            /// </summary>
            KAMOKU = 5,

            /// <summary>
            /// 中科目の出力対象列位置
            /// </summary>
            CHUKAMOKU = 6,

            /// <summary>
            /// 内訳明細の出力対象列位置
            /// </summary>
            UCHIWAKE_MEISAI = 7,

            /// <summary>
            /// 別紙明細の出力対象列位置
            /// </summary>
            BESHI_MEISAI = 7
        }

        #endregion

        #region フィールド

        /// <summary>
        /// 出力するファイルパス
        /// </summary>
        private string saveFilePath { get; set; }

        /// <summary>
        /// 出力するファイルのカテゴリ
        /// </summary>
        private int targetMeisaiCd { get; set; }

        /// <summary>
        /// 内訳合計金額
        /// </summary>
        private decimal uchiwakeKgTotal { get; set; }

        /// <summary>
        /// 明細合計金額
        /// </summary>
        private decimal meisaiKgTotal { get; set; }

        /// <summary>
        /// エクセルのインスタンス
        /// </summary>
        private XlsxCreator excelCreator;

        /// <summary>
        /// 名称の許容バイト数
        /// </summary>
        private int nameVolumeMax { get; set; }

        /// <summary>
        /// 摘要の許容バイト数
        /// </summary>
        private int summaryVolumeMax { get; set; }

        /// <summary>
        /// 備考の許容バイト数
        /// </summary>
        private int remarkVolumeMax { get; set; }

        /// <summary>
        /// 別紙番号(大)
        /// </summary>
        private int beshiMajorCounter;

        /// <summary>
        /// 別紙番号(小)
        /// </summary>
        private int beshiMinorCounter;

        /// <summary>
        /// 出力済みの集計階層名(種目)
        /// </summary>
        private string shumokuShukeiKaiso1Name;

        /// <summary>
        /// 出力済みの集計階層名(科目)
        /// </summary>
        private string kamokuShukeiKaiso1Name;
        /// <summary>
        /// Second heading level last written on the kamoku sheet. outputKamokuSheet compares each
        /// incoming record with this value and the level-1 name to decide whether to start a new
        /// page and rewrite the heading block.
        /// </summary>
        private string kamokuShukeiKaiso2Name;

        /// <summary>
        /// 出力済みの集計階層名(中科目)
        /// </summary>
        private string chukamokuShukeiKaiso1Name;
        private string chukamokuShukeiKaiso2Name;

        /// <summary>
        /// 出力済みの集計階層名(内訳明細)
        /// </summary>
        private string uchiwakeMeisaiShukeiKaiso1Name;
        /// <summary>
        /// Levels 2 to 4 of the heading last written on the detail sheet. A change in any of the
        /// four levels makes outputUchiwakeMeisaiSheet start a new page.
        /// </summary>
        private string uchiwakeMeisaiShukeiKaiso2Name;
        private string uchiwakeMeisaiShukeiKaiso3Name;
        private string uchiwakeMeisaiShukeiKaiso4Name;

        /// <summary>
        /// 出力済みの集計階層名(別紙明細)
        /// </summary>
        private string beshiMeisaiShukeiKaiso1Name;
        /// <summary>
        /// Levels 2 to 4 of the separate-detail sheet heading. outputBeshiMeisaiSheet also rewrites
        /// all four from these fields when a page fills in the middle of a group.
        /// </summary>
        private string beshiMeisaiShukeiKaiso2Name;
        private string beshiMeisaiShukeiKaiso3Name;
        private string beshiMeisaiShukeiKaiso4Name;

        /// <summary>
        /// 出力ページ数
        /// </summary>
        private int outputPageShumoku;
        /// <summary>
        /// Zero-based index of each sheet's current page. Row offsets are page times 64, and after
        /// all records are placed outputExcelFile uses these values to number pages and delete
        /// unused rows.
        /// </summary>
        private int outputPageKamoku;
        private int outputPageChuKamoku;
        private int outputPageUchiwakeMeisai;
        private int outputPageBeshiMeisai;

        /// <summary>
        /// 出力明細数
        /// </summary>
        private int outputItemShumoku;
        /// <summary>
        /// Slots already used on each sheet's current page, from 0 to 19. Reaching 20 moves to the
        /// next page and sets the count back to 0.
        /// </summary>
        private int outputItemKamoku;
        private int outputItemChuKamoku;
        private int outputItemUchiwakeMeisai;
        private int outputItemBeshiMeisai;

        /// <summary>
        /// 見積データ提供の各集合
        /// </summary>
        private IEnumerable<UdtDatateikyoKagamiRet> datateikyoKagamiRet { get; set; }
        /// <summary>
        /// Breakdown records from the response. They feed the breakdown tree lookups, and together
        /// with the detail and tekiyo sets below they are filtered by number and provider division
        /// in CreateOutPutFile.
        /// </summary>
        private IEnumerable<UdtDatateikyoUchiwakeInfRet> datateikyoUchiwakeInfRet { get; set; }
        private IEnumerable<UdtDatateikyoUchiwakeDetailRet> datateikyoUchiwakeDetailRet { get; set; }
        private IEnumerable<UdtDatateikyoUchiwakeTekiyoRet> datateikyoUchiwakeTekiyoRet { get; set; }
        private IEnumerable<UdtDatateikyoUchiwakeKeihiInfRet> datateikyoKeihiInfRet { get; set; }
        private IEnumerable<UdtDatateikyoMeisaiInfRet> datateikyoMeisaiInfRet { get; set; }
        private IEnumerable<UdtDatateikyoMeisaiDetailRet> datateikyoMeisaiDetailRet { get; set; }
        private IEnumerable<UdtDatateikyoMeisaiTekiyoRet> datateikyoMeisaikeTekiyoRet { get; set; }
        private IEnumerable<UdtDatateikyoKohiDetailRet> datateikyoKohiDetailRet { get; set; }
        private IEnumerable<UdtDatateikyoIshikiDetailRet> datateikyoIshikiDetailRet { get; set; }

        /// <summary>
        /// 出力先ファイル
        /// </summary>
        private FileInfo saveFile { get; set; }

        /// <summary>
        /// 出力用一時ディレクトリ
        /// </summary>
        private DirectoryInfo tempDirectory { get; set; }

        /// <summary>
        /// 出力用一時ファイル
        /// </summary>
        private FileInfo tempFile { get; set; }

        /// <summary>
        /// 出力用一時ファイルのストリーム
        /// </summary>
        private FileStream tempWriteFile { get; set; }

        /// <summary>
        /// 出力する明細集合
        /// </summary>
        private IEnumerable<UdtDatateikyoMeisaiInfRet> shukeiMeisaiInfList { get; set; }
        /// <summary>
        /// Detail rows paired with shukeiMeisaiInfList. Both come either straight from the response
        /// or from ShukeiMeisaiInfAndDetail, depending on dataTeikyoKeishiki.
        /// </summary>
        private IEnumerable<UdtDatateikyoMeisaiDetailRet> shukeiMeisaiDetailList { get; set; }
        private IEnumerable<UdtDatateikyoMeisaiTekiyoRet> shukeiMeisaiTekiyoList { get; set; }
        private UdtDatateikyoMeisaiTekiyoRet shukeiMeisaiTekiyo { get; set; }

        /// <summary>
        /// 上位内訳書の一覧
        /// </summary>
        private IEnumerable<UdtDatateikyoUchiwakeInfRet> highestUchiwakeInfList { get; set; }

        /// <summary>
        /// 内訳に紐づく明細の一覧
        /// </summary>
        private IEnumerable<UdtDatateikyoMeisaiInfRet> uchiwake1MeisaiInfList { get; set; }

        /// <summary>
        /// 上位明細の一覧
        /// </summary>
        private IEnumerable<UdtDatateikyoMeisaiInfRet> highestMeisaiInfList { get; set; }

        /// <summary>
        /// 出力対象行
        /// </summary>
        private int targetRow { get; set; }

        private UdtIOProjectBukenInf projectBukenInf { get; set; }
        private string selectBukenNm { get; set; }
        private int? dataKeishiki { get; set; }
        /// <summary>
        /// Version selected on the export screen. A value of 1 gives the wider per-line byte limits
        /// of 120, 120 and 60; any other value, null included, gives 54, 66 and 16.
        /// </summary>
        private int? version { get; set; }
        private string teikyoSaki { get; set; }
        /// <summary>
        /// Detail level passed to ShukeiMeisaiInfAndDetail when the aggregated provision form is
        /// chosen.
        /// </summary>
        private int? meisaiLevel { get; set; }
        private int? ishikiOutKeishiki { get; set; }
        private int? henkanMstVersion { get; set; }
        private bool? uchiwakeScope { get; set; }
        private IEnumerable<UdtReadUchiwakeTreeRet> uchiwakeNoList { get; set; }
        /// <summary>
        /// Only an explicit false keeps the detail lists as received. True and null both take the
        /// aggregation path.
        /// </summary>
        private bool? dataTeikyoKeishiki { get; set; }
        private bool? dannetsuSelect { get; set; }
        private bool? toryoSelect { get; set; }
        private bool? kisokojiSelect { get; set; }
        private bool? dobokukojiSelect { get; set; }
        private bool? tankaTeikyo { get; set; }
        private IEnumerable<UdtHanyoNameRet> teikyoMoto { get; set; }
        private bool? tekiyoHyogen { get; set; }
        private bool? uchiwakeKeigyoTeikyo { get; set; }
        private bool? uchiwakeCommentGyoTeikyo { get; set; }
        private bool? meisaiKeigyoTeikyo { get; set; }
        private bool? meisaiSyokeigyoTeikyo { get; set; }
        private bool? meisaiCommentGyoTeikyo { get; set; }
        private bool? meisyoMojisuSpaceAdd { get; set; }
        private bool? meisyoMojisuJyodanDisp { get; set; }
        private bool? meisyoMojisuSeigenMojisu { get; set; }
        private bool? tekiyoMojisuSpaceAdd { get; set; }
        private bool? tekiyoMojisuKaigyo { get; set; }
        private bool? tekiyoMojisuSeigenMojisu { get; set; }
        private bool? bikoMojisuSpaceAdd { get; set; }
        private bool? bikoMojisuKaigyo { get; set; }
        private bool? bikoMojisuSeigenMojisu { get; set; }
        private int? kingakuInequality { get; set; }

        /// <summary>
        /// 別紙明細対象の明細No.と別紙識別キーの一覧
        /// </summary>
        private Dictionary<string, string> beshiName { get; set; }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="bukenInf">物件情報</param>
        public H020_RibcFileExport(UdtIOProjectBukenInf bukenInf)
            : base(bukenInf)
        {
        }

        /// <summary>
        /// 内訳書(エスコム/RIBC出力版＜ファイル出力形式：Excel or CSV＞)の出力確認メッセージを表示します。
        /// </summary>
        /// <returns>判定結果</returns>
        public override bool ShowConfirmMsg()
        {
            // 内訳書(エスコム/RIBC出力版＜ファイル出力形式：Excel or CSV＞)の出力確認メッセージを表示
            var result = MessageBox.Show(
                Resource.Message.IH001_003,
                Resource.Display.DLG_EXPORT,
                MessageBoxButton.OKCancel,
                MessageBoxImage.Question);

            // OKボタン以外の場合、終了
            if (result == MessageBoxResult.OK)
            {
                // Only the OK button lets the export continue; Cancel, or closing the box, returns
                // false.
                return true;
            }

            return false;
        }

        /// <summary>
        /// 内訳書(エスコム/RIBC出力版＜ファイル出力形式：Excel or CSV＞)の出力先ファイルパスを取得します。
        /// </summary>
        /// <param name="exportInf"></param>
        /// <returns></returns>
        public override bool ShowSaveFile(VmExportInfo exportInf)
        {
            // ファイル保存ダイアログの作成
            var dialog = new SaveFileDialog();
            // xlsx is listed first, so it is the default filter. The extension of the name the
            // user confirms decides later whether CSV or Excel output is produced.
            var filter = "EXCEL files (*.xlsx)|*.xlsx|CSV files (*.csv)|*.csv";
            dialog.Title = Resource.Display.DLG_SAVE; // タイトル
            dialog.RestoreDirectory = true; // 前回のディレクトリを復元する
            dialog.Filter = filter; // フィルタ
            // The default name is the two property-name parts joined with the .xlsx extension,
            // passed through UpdateFileNameZenkaku before the dialog shows it.
            dialog.FileName = FileUtility.UpdateFileNameZenkaku(exportInf.ProjectBukenInf.BUKEN_NM_1 + exportInf.ProjectBukenInf.BUKEN_NM_2 + EXCEL_KAKUCYOSHI); // ファイル名

            //ファイル保存ダイアログを表示し、OKボタン押下時のみ、後続処理を行う。
            var result = dialog.ShowDialog();
            // ShowDialog returns a nullable bool, so comparing with true treats both Cancel
            // (false) and null as not saving.
            if (result == true)
            {
                // CreateOutPutFile reads saveFile and saveFilePath, so it relies on this method
                // having returned true first.
                this.saveFilePath = dialog.FileName;

                //ファイルパスのオブジェクトを作成
                this.saveFile = new FileInfo(this.saveFilePath);

                //拡張子を判定
                if (this.saveFile.Extension == EXCEL_KAKUCYOSHI || this.saveFile.Extension == ".XLSX" ||
                    this.saveFile.Extension == ".csv" || this.saveFile.Extension == ".CSV")
                {
                    return true;
                }

                // Reached for any other extension, mixed case such as .Xlsx included, because the
                // check above compares exact strings. The user is warned and the export stops with
                // false.
                MessageBox.Show(
                    Resource.Message.WH020_001,
                    Resource.Display.BTN_SELECT_SAVE_TO,
                    MessageBoxButton.OK,
                    MessageBoxImage.None);
                return false;
            }

            return false;
        }

        /// <summary>
        /// 出力テキストファイルを作成します。
        /// </summary>
        /// <param name="datateikyoRet">見積データ提供WebAPIレスポンス</param>
        /// <param name="exportInfo"></param>
        /// <returns>判定結果</returns>
        public override bool CreateOutPutFile(WsDatateikyoRet datateikyoRet, VmExportInfo exportInfo)
        {

            #region 出力データ加工

            //別紙識別キーの番号
            this.beshiMajorCounter = 0;   //大
            // Separate-detail keys start at major 0 and minor 1, formatted as two and three
            // digits, so the first key ends in 00-001 and the next in 00-002. Setting them here
            // restarts numbering for each export.
            this.beshiMinorCounter = 1;   //小

            //別紙明細対象の見積No.一覧
            this.beshiName = new Dictionary<string, string>();

            //出力用の一時ディレクトリを作成
            var outputTempDirectory = FileUtility.CreateTempDirectory();

            // A null temporary directory is the only failure checked here, and the export stops
            // before any data is read.
            if (outputTempDirectory == null)
            {
                MessageBox.Show(Resource.Message.EC061_001, Resource.Display.DLG_EXPORT_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            this.tempDirectory = outputTempDirectory;
            // The temporary file takes the chosen file's name inside the new temporary directory.
            // Both writers write to it, and it reaches saveFilePath only after a successful write.
            this.tempFile = new FileInfo(Path.Combine(
                    this.tempDirectory.FullName,
                    this.saveFile.Name));

            //見積データ提供の各集合
            this.datateikyoKagamiRet = datateikyoRet.KagamiRetList;
            this.datateikyoUchiwakeInfRet = datateikyoRet.UchiwakeInfRetList;
            this.datateikyoUchiwakeDetailRet = datateikyoRet.UchiwakeDetailRetList;
            this.datateikyoUchiwakeTekiyoRet = datateikyoRet.UchiwakeTekiyoRetList;
            this.datateikyoKeihiInfRet = datateikyoRet.KeihiInfRetList;
            this.datateikyoMeisaiInfRet = datateikyoRet.MeisaiInfRetList;
            this.datateikyoMeisaiDetailRet = datateikyoRet.MeisaiDetailRetList;
            this.datateikyoMeisaikeTekiyoRet = datateikyoRet.MeisaikeTekiyoRetList;
            this.datateikyoKohiDetailRet = datateikyoRet.KohiDetailRetList;
            this.datateikyoIshikiDetailRet = datateikyoRet.IshikiDetailRetList;

            // DataExportInf carries the user's choices. It is passed on to
            // EditFileTeikyoMeisyoRemark, and its SelectProvAgencyList indexes
            // motoTeiKbnHanyoNameRet to pick the provider division used in the filters below.
            this.DataExportInf = exportInfo;
            this.dataTeikyoKeishiki = exportInfo.DataOffer;
            this.meisaiLevel = exportInfo.SelectDetailsLevel;
            this.version = exportInfo.SelectVersion;

            //出力する見積データ提供の明細集合を保持
            if (this.dataTeikyoKeishiki == false)
            {
                // With the plain provision form, detail records and detail rows are used exactly
                // as the response delivered them.
                this.shukeiMeisaiInfList = this.datateikyoMeisaiInfRet;
                this.shukeiMeisaiDetailList = this.datateikyoMeisaiDetailRet;
            }
            else
            {
                // Any other value aggregates details and detail rows to the chosen meisaiLevel,
                // with tekiyo and cost rows as further inputs, and returns the two collections as
                // a pair.
                Tuple<IEnumerable<UdtDatateikyoMeisaiInfRet>, IEnumerable<UdtDatateikyoMeisaiDetailRet>> result =
                    H000_FileExportCommon.ShukeiMeisaiInfAndDetail(
                        this.datateikyoMeisaiInfRet,
                        this.datateikyoMeisaiDetailRet,
                        this.datateikyoMeisaikeTekiyoRet,
                        this.datateikyoKohiDetailRet,
                        this.meisaiLevel);

                this.shukeiMeisaiInfList = result.Item1;
                this.shukeiMeisaiDetailList = result.Item2;
            }

            //出力位置を初期化
            this.targetRow = 1;
            this.targetMeisaiCd = 1;

            //名称、摘要、備考の許容バイト数を取得(1行あたり)
            if (this.version == 1)
            {
                // Per-line byte allowances for name, tekiyo and remarks, handed to
                // EditFileTeikyoMeisyoRemark. For example, version 1 lets a name line hold 120
                // bytes, while any other version allows 54.
                this.nameVolumeMax = 120;
                this.summaryVolumeMax = 120;
                this.remarkVolumeMax = 60;

            }
            else
            {
                this.nameVolumeMax = 54;
                this.summaryVolumeMax = 66;
                this.remarkVolumeMax = 16;
            }

            // Starts empty and grows by Union as each breakdown and detail is converted. Each
            // Create call runs as soon as its Union is called, so beshiName is complete before any
            // writer runs. Union also drops a row that compares equal, under the type's default
            // equality, to one already present.
            IEnumerable<DObjRibcFileWork> ribcFileWork = new List<DObjRibcFileWork>();

            //上位内訳書を抽出
            this.highestUchiwakeInfList = H000_FileExportCommon.GetOoUchiwakeInf(this.datateikyoUchiwakeInfRet);

            //上位内訳書単位で繰り返し
            foreach (var highestUchiwakeInf in this.highestUchiwakeInfList.Where(x => JogaiJoken(x.UCHIWAKE_ZOKUSEI_KBN)))
            {
                //同一上位内訳番号に紐づく内訳情報を取得
                var uchiwakeNoList = H000_FileExportCommon.GetUchiwakeNoInfTree(this.datateikyoUchiwakeInfRet, highestUchiwakeInf, true);

                //出力対象の内訳情報単位で繰り返し
                foreach (var uchiwake1 in uchiwakeNoList.Where(x => JogaiJoken(x.UCHIWAKE_ZOKUSEI_KBN) == true))
                {
                    //Datateikyo内訳リストから同一内訳番号の内訳詳細と摘要情報を取得(内訳待ちは対象外)
                    var uchiwakeDetailRet = this.datateikyoUchiwakeDetailRet.Where(uchi => uchi.UCHIWAKE_NO == uchiwake1.UCHIWAKE_NO && uchiwake1.UCHIWAKE_ZOKUSEI_KBN != 4 && uchi.MOTO_TEI_KBN == this.motoTeiKbnHanyoNameRet[this.DataExportInf.SelectProvAgencyList].HANYO_MEISHO_KBN);
                    // Detail and tekiyo rows are limited to this breakdown and to the provider
                    // division whose HANYO_MEISHO_KBN was selected. Rows of a division-4 breakdown
                    // are never taken. Tekiyo is sorted by DISP_NO, which fixes the order in which
                    // CreateUchiwakeDataWork joins it.
                    var uchiwakeTekiyoRet = this.datateikyoUchiwakeTekiyoRet.Where(uchi => uchi.UCHIWAKE_NO == uchiwake1.UCHIWAKE_NO && uchiwake1.UCHIWAKE_ZOKUSEI_KBN != 4 && uchi.MOTO_TEI_KBN == this.motoTeiKbnHanyoNameRet[this.DataExportInf.SelectProvAgencyList].HANYO_MEISHO_KBN).OrderBy(uchi => uchi.DISP_NO);

                    //内訳書のテキストデータを作成
                    ribcFileWork = ribcFileWork.Union(this.CreateUchiwakeDataWork(uchiwake1, uchiwakeDetailRet, uchiwakeTekiyoRet));

                    //同一内訳番号に紐づく明細情報を取得
                    this.uchiwake1MeisaiInfList = H000_FileExportCommon.GetUchiwakeNoMeisaiInf(this.datateikyoMeisaiInfRet, uchiwake1.UCHIWAKE_NO);

                    //該当内訳明細を展開
                    foreach (var meisaiInf in this.uchiwake1MeisaiInfList.Where(x => JogaiJoken(x.MEISAI_ZOKUSEI_KBN) == true).OrderBy(x => x.MEISAI_KAISO).ThenBy(x => x.BUI_CD ?? "zzz").ThenBy(x => x.DISP_NO))
                    {
                        //Datateikyo明細リストから同一明細番号の明細詳細と摘要情報を取得
                        var meisaiDetailRet = this.datateikyoMeisaiDetailRet.Where(mei => mei.MEISAI_NO == meisaiInf.MEISAI_NO && mei.MOTO_TEI_KBN == this.motoTeiKbnHanyoNameRet[this.DataExportInf.SelectProvAgencyList].HANYO_MEISHO_KBN);
                        // Details arrive here ordered by MEISAI_KAISO, then BUI_CD with null
                        // treated as zzz (so part-less rows sort after ordinary codes), then
                        // DISP_NO. This order decides which separate-detail parent receives which
                        // minor number.
                        var meisaiTekiyoRet = this.datateikyoMeisaikeTekiyoRet.Where(mei => mei.MEISAI_NO == meisaiInf.MEISAI_NO && mei.MOTO_TEI_KBN == this.motoTeiKbnHanyoNameRet[this.DataExportInf.SelectProvAgencyList].HANYO_MEISHO_KBN).OrderBy(mei => mei.DISP_NO);

                        //明細のテキストデータを作成
                        ribcFileWork = ribcFileWork.Union(this.CreateMeisaiDataWork(uchiwake1, meisaiInf, meisaiDetailRet, meisaiTekiyoRet));
                    }
                }
            }

            #endregion

            #region ファイル出力

            //テキストファイルに出力
            if (this.saveFile.Extension == ".csv" || this.saveFile.Extension == ".CSV")
            {
                // CSV is chosen only for an exact .csv or .CSV. Anything else that passed
                // ShowSaveFile is .xlsx or .XLSX and goes to Excel.
                if (this.outputCsvFile(ribcFileWork) != H000_FileExportCommon.EXPORT_RESULT.SUCCESS)
                {
                    // outputCsvFile has already removed the temporary directory on its failures,
                    // and nothing is copied to the chosen path.
                    return false;
                }
            }
            //Excelファイルに出力
            else if (this.saveFile.Extension == EXCEL_KAKUCYOSHI || this.saveFile.Extension == ".XLSX")
            {
                // On any Excel failure this method returns before the copy below, so the chosen
                // path is not written.
                if (this.outputExcelFile(ribcFileWork) != H000_FileExportCommon.EXPORT_RESULT.SUCCESS)
                {
                    return false;
                }
            }

            // Overwrites any existing file at the chosen path. This is the only write to that
            // path, so an export that fails earlier leaves it unchanged.
            this.tempFile.CopyTo(this.saveFilePath, true);

            try
            {
                // Deleting the directory also removes the temporary file. A failure is ignored
                // because the output already exists at its destination.
                this.tempDirectory.Delete(true);
            }
            catch (Exception)
            {
                //ファイル削除失敗はエラーとしない
            }

            //出力対象かどうか判別
            bool JogaiJoken(int? zokusei_kbn)
            {
                // 内訳待ちか
                if (zokusei_kbn == 4)
                {
                    // Division 4 (waiting breakdowns) is skipped wherever this filter is applied:
                    // top-level breakdowns, the breakdown tree and details.
                    return false;
                }

                // 見積情報か
                if (zokusei_kbn == 1)
                {
                    // Division 1 (estimate information) is skipped in the same places.
                    return false;
                }

                // Division 2 rows pass only when CommentPGyoOutFlg is exactly true; false or null
                // drops them. A null division passes every test and is kept. For example, with the
                // flag null, divisions 1, 2 and 4 are dropped and 3 is kept.
                if (exportInfo.CommentPGyoOutFlg != true)   //摘要(下段)行を出力しない
                {
                    if (zokusei_kbn == 2)
                    {
                        return false;
                    }
                }

                // 該当なし
                return true;
            }

            #endregion

            return true;
        }

        /// <summary>
        /// 内訳書テキストデータを加工します。
        /// </summary>
        /// <param name="uchiwakeInfRet"></param>
        /// <param name="uchiwakeDetailRet"></param>
        /// <param name="uchiwakeTekiyoRet"></param>
        /// <returns></returns>
        private IEnumerable<DObjRibcFileWork> CreateUchiwakeDataWork(UdtDatateikyoUchiwakeInfRet uchiwakeInfRet, IEnumerable<UdtDatateikyoUchiwakeDetailRet> uchiwakeDetailRet, IEnumerable<UdtDatateikyoUchiwakeTekiyoRet> uchiwakeTekiyoRet)
        {
            // Makes one work row for each detail row not flagged for exclusion, with a null flag
            // counting as not excluded. Level, numbers and division are copied from the breakdown
            // itself. The result is a finished list, so it is fully built before the caller's
            // Union.
            List<DObjRibcFileWork> returnValue = new List<DObjRibcFileWork>();

            //内訳情報単位で繰り返し
            foreach (var uchiwakeDetail in uchiwakeDetailRet)
            {
                //排除フラグが立っていないもののみ出力
                if (uchiwakeDetail.HAIJO_FLG != true)
                {
                    //インスタンス生成
                    DObjRibcFileWork work = new DObjRibcFileWork();

                    //階層NO
                    work.Kaiso_No = uchiwakeInfRet.UCHIWAKE_KAISO_NO;

                    //内訳No
                    work.Kari_Uchiwake_No = uchiwakeInfRet.UCHIWAKE_NO;

                    //親内訳No
                    work.Kari_Oya_Uchiwake_No = uchiwakeInfRet.OYA_UCHIWAKE_NO;

                    //属性区分
                    work.Zokusei_Kbn = uchiwakeInfRet.UCHIWAKE_ZOKUSEI_KBN;

                    //種別区分
                    work.Shubetsu_Kbn = uchiwakeInfRet.UCHIWAKE_SHUBETSU_KBN;

                    //種別名
                    this.editUchiwakeShubetsuNm(uchiwakeInfRet, ref work);

                    //集計階層
                    this.editShukeiKaiso(uchiwakeInfRet, null, ref work);

                    //金額
                    work.KINGAKU = uchiwakeDetail.UCHIWAKE_KG;

                    // Division 3 rows are totals. They keep only type, headings and amount, while
                    // name, quantity, unit, unit price and remarks stay unset. Kaiso_No and
                    // Zokusei_Kbn are assigned before editShukeiKaiso runs because that method
                    // reads them to choose the total label.
                    if (uchiwakeInfRet.UCHIWAKE_ZOKUSEI_KBN != ZOKUSEI_TOTAL)
                    {
                        //別紙識別キー
                        work.BESHIKAISO_KEY = null;

                        //数量
                        work.SURYO_SU = uchiwakeDetail.UCHIWAKE_SU;

                        //単位
                        work.TANI_NM = uchiwakeDetail.TANI_NM;

                        //単価
                        work.TANKA = uchiwakeDetail.UCHIWAKE_TN;

                        // Non-empty tekiyo lines are joined in DISP_NO order, each followed by
                        // Environment.NewLine. For example, A, empty, B gives A, a line break, B
                        // and a line break, so the text ends with a break.
                        var tekiyoStr = string.Empty;
                        foreach (var tekiyo in uchiwakeTekiyoRet)
                        {
                            //一摘要値 == 空以外の場合
                            if (!string.IsNullOrEmpty(tekiyo.TEKIYO_NM))
                            {
                                //改行を含んだ摘要値の作成
                                tekiyoStr = tekiyoStr + ( tekiyo.TEKIYO_NM ?? string.Empty ) + Environment.NewLine;
                            }
                        }

                        //■摘要変換
                        Tuple<List<string>, List<string>, List<string>, List<string>, List<string>, List<string>> convertList;
                        // The helper applies the per-line byte limits. Only the first element of
                        // the name, tekiyo and remarks lists is used, with trailing spaces
                        // trimmed. The second set of text inputs is passed as null with zero
                        // limits.
                        convertList = H000_FileExportCommon.EditFileTeikyoMeisyoRemark(
                                uchiwakeDetail.UCHIWAKE_NM ?? string.Empty,
                                tekiyoStr,
                                uchiwakeDetail.UCHIWAKE_BIKO ?? string.Empty,
                                null,
                                null,
                                null,
                                this.DataExportInf,
                                this.nameVolumeMax,
                                this.summaryVolumeMax,
                                this.remarkVolumeMax,
                                0,
                                0,
                                0);

                        //名称
                        work.ZAIRYO_NM = convertList.Item1[0].TrimEnd();

                        //摘要
                        work.KIKAKU_NM = convertList.Item2[0].TrimEnd();

                        //備考
                        work.BIKO_NM = convertList.Item3[0].TrimEnd();
                    }

                    //リストに追加
                    returnValue.Add(work);
                }
            }

            return returnValue;
        }

        /// <summary>
        /// 明細テキストデータを加工します。
        /// </summary>
        /// <param name="uchiwakeInfRet"></param>
        /// <param name="meisaiInfRet"></param>
        /// <param name="meisaiDetailRet"></param>
        /// <param name="meisaiTekiyoRet"></param>
        /// <returns></returns>
        private IEnumerable<DObjRibcFileWork> CreateMeisaiDataWork(UdtDatateikyoUchiwakeInfRet uchiwakeInfRet, UdtDatateikyoMeisaiInfRet meisaiInfRet, IEnumerable<UdtDatateikyoMeisaiDetailRet> meisaiDetailRet, IEnumerable<UdtDatateikyoMeisaiTekiyoRet> meisaiTekiyoRet)
        {
            // Makes one work row for each detail row not flagged for exclusion, with headings
            // taken from the owning breakdown. BUI_NM is coalesced to empty before
            // editShukeiKaiso, so that method always takes its part-name branch here and level 4
            // is the part name or empty.
            List<DObjRibcFileWork> returnValue = new List<DObjRibcFileWork>();

            //明細情報単位で繰り返し
            foreach (var meisaiDetail in meisaiDetailRet)
            {
                //排除フラグが立っていないもののみ出力
                if (meisaiDetail.HAIJO_FLG != true)
                {
                    //インスタンス生成
                    DObjRibcFileWork work = new DObjRibcFileWork();

                    //種別名
                    this.MeisaiShubetsuNm(meisaiInfRet, meisaiDetail, ref work);

                    //集計階層
                    this.editShukeiKaiso(uchiwakeInfRet, meisaiInfRet.BUI_NM ?? string.Empty, ref work);

                    //金額
                    work.KINGAKU = meisaiDetail.MEISAI_KG;

                    // A total line is written with just the total label and the amount. It gets only
                    // its parent detail number, so it never matches a key in beshiName.
                    if (meisaiInfRet.MEISAI_ZOKUSEI_KBN == ZOKUSEI_TOTAL)
                    {
                        //名称
                        work.ZAIRYO_NM = Resource.Display.TXT_KEI;

                        //親明細No
                        work.Kari_Oya_Meisai_No = meisaiInfRet.OYA_MEISAI_NO;
                    }
                    else
                    {
                        // Separate-detail rows register their parent detail number once. The first
                        // child of each parent carries the new key in BESHIKAISO_KEY, and later
                        // children of the same parent get none. For example, with counters 0 and
                        // 1, two children of one parent give the first child a key ending 00-001
                        // and the second no key; the next parent gets 00-002.
                        if (work.SHUBETSU_NM == Resource.Display.TXT_BESHI_MEISAISHO)
                        {
                            if (!this.beshiName.ContainsKey(meisaiInfRet.OYA_MEISAI_NO.ToString()))
                            {
                                // The key is the resource label, a space, the major counter in two
                                // digits, a hyphen and the minor counter in three digits. Minor
                                // values above 999 simply print wider.
                                work.BESHIKAISO_KEY = Resource.Display.TXT_BESHI + " " + string.Format("{0:00}", this.beshiMajorCounter) + "-" + string.Format("{0:000}", this.beshiMinorCounter);
                                // The dictionary is keyed by the parent's number as text, and the
                                // writers look it up with a record's own Kari_Meisai_No. So it is
                                // the parent's row that shows this key in its remarks.
                                this.beshiName.Add(meisaiInfRet.OYA_MEISAI_NO.ToString(), work.BESHIKAISO_KEY);
                                this.beshiMinorCounter++;
                            }
                        }

                        //数量
                        work.SURYO_SU = meisaiDetail.MEISAI_SU;

                        //単位
                        work.TANI_NM = meisaiDetail.TANI_NM;

                        //単価
                        work.TANKA = meisaiDetail.MEISAI_TN;

                        //明細情報の付帯情報を設定
                        work.Kari_Meisai_No = meisaiInfRet.MEISAI_NO;
                        // These numbers are set only for non-total rows, and total rows get only
                        // the parent number in the branch above. The separate-detail writers group
                        // and sort by Kari_Oya_Meisai_No.
                        work.Kari_Oya_Meisai_No = meisaiInfRet.OYA_MEISAI_NO;
                        work.Kari_Uchiwake_No = meisaiInfRet.UCHIWAKE_NO;
                        work.Zokusei_Kbn = meisaiInfRet.MEISAI_ZOKUSEI_KBN;
                        work.Shubetsu_Kbn = meisaiInfRet.MEISAI_SHUBETSU_KBN;

                        // Built the same way as for breakdown rows, from this detail's tekiyo rows
                        // in DISP_NO order.
                        var tekiyoStr = string.Empty;

                        foreach (var tekiyo in meisaiTekiyoRet)
                        {
                            //一摘要値 == 空以外の場合
                            if (!string.IsNullOrEmpty(tekiyo.TEKIYO_NM))
                            {
                                //改行を含んだ摘要値の作成
                                tekiyoStr = tekiyoStr + (tekiyo.TEKIYO_NM ?? string.Empty) + Environment.NewLine;
                            }
                        }

                        //■摘要変換
                        Tuple<List<string>, List<string>, List<string>, List<string>, List<string>, List<string>> convertList;
                        // Same limits as for breakdown rows, and again only the first element of
                        // each returned list is used.
                        convertList = H000_FileExportCommon.EditFileTeikyoMeisyoRemark(
                                meisaiDetail.MEISAI_NM ?? string.Empty,
                                tekiyoStr,
                                meisaiDetail.MEISAI_BIKO ?? string.Empty,
                                null,
                                null,
                                null,
                                this.DataExportInf,
                                this.nameVolumeMax,
                                this.summaryVolumeMax,
                                this.remarkVolumeMax,
                                0,
                                0,
                                0);

                        //名称
                        work.ZAIRYO_NM = convertList.Item1[0].TrimEnd();

                        //摘要
                        work.KIKAKU_NM = convertList.Item2[0].TrimEnd();

                        //備考
                        work.BIKO_NM = convertList.Item3[0].TrimEnd();

                    }

                    //リストに追加
                    returnValue.Add(work);
                }
            }

            return returnValue;
        }

        /// <summary>
        /// 内訳書/RIBC変換データ出力ワークから種目名称/科目名称/中科目名称/内訳明細書/別紙明細の種別名を編集し、フィールドに設定します。
        /// </summary>
        /// <param name="datateikyoUchiwakeInfRet">内訳情報</param>
        /// <param name="ribcFileWork">出力ワーク</param>
        private void editUchiwakeShubetsuNm(UdtDatateikyoUchiwakeInfRet datateikyoUchiwakeInfRet, ref DObjRibcFileWork ribcFileWork)
        {
            //階層=1(上位内訳データ)の場合
            if (datateikyoUchiwakeInfRet.UCHIWAKE_KAISO_NO == 1)
            {
                //種別名に「種目別内訳書」を入力
                ribcFileWork.SHUBETSU_NM = Resource.Display.TXT_SHUMOKU_UCHIWAKESHO;
            }
            //階層=2の場合
            else if (datateikyoUchiwakeInfRet.UCHIWAKE_KAISO_NO == 2)
            {
                //種別名に「科目別内訳書」を入力
                ribcFileWork.SHUBETSU_NM = Resource.Display.TXT_KAMOKU_UCHIWAKESHO;
            }
            //階層=3の場合
            else if (datateikyoUchiwakeInfRet.UCHIWAKE_KAISO_NO == 3)
            {
                //種別名に「中科目別内訳書」を入力
                ribcFileWork.SHUBETSU_NM = Resource.Display.TXT_CHUKAMOKU_UCHIWAKESHO;
            }
            else
            {
                //種別名に「中科目別内訳書」を入力
                ribcFileWork.SHUBETSU_NM = Resource.Display.TXT_CHUKAMOKU_UCHIWAKESHO;
            }
        }

        /// <summary>
        /// 「内訳明細書」「別紙明細」の種別名を編集します。
        /// </summary>
        /// <param name="meisaiInfRet"></param>
        /// <param name="meisaiDetailRet"></param>
        /// <param name="ribcFileWork"></param>
        private void MeisaiShubetsuNm(UdtDatateikyoMeisaiInfRet meisaiInfRet, UdtDatateikyoMeisaiDetailRet meisaiDetailRet, ref DObjRibcFileWork ribcFileWork)
        {
            //階層=1の場合
            if (meisaiInfRet.MEISAI_KAISO == 1)
            {
                //種別名に「内訳明細書」を入力
                ribcFileWork.SHUBETSU_NM = Resource.Display.TXT_UCHIWAKE_MEISAISHO;
            }
            //内外区分が「別紙」の場合
            else if (meisaiDetailRet.MEISAI_KIN_UCHI_KBN == 3)
            {
                // Level-1 details always go to the detail sheet. Only deeper details with
                // MEISAI_KIN_UCHI_KBN 3 get this type name, which CreateMeisaiDataWork and both
                // writers test to route rows to the separate-detail output.
                ribcFileWork.SHUBETSU_NM = Resource.Display.TXT_BESHI_MEISAISHO;
            }
            else
            {
                ribcFileWork.SHUBETSU_NM = Resource.Display.TXT_UCHIWAKE_MEISAISHO;
            }
        }

        /// <summary>
        /// 「内訳明細書」「別紙明細」の集計階層名を編集する
        /// </summary>
        /// <param name="datateikyoUchiwakeInfRet"></param>
        /// <param name="buiNm"></param>
        /// <param name="ribcFileWork"></param>
        private void editShukeiKaiso(UdtDatateikyoUchiwakeInfRet datateikyoUchiwakeInfRet, string buiNm, ref DObjRibcFileWork ribcFileWork)
        {
            //集計階層1は種目固定
            ribcFileWork.SHUKEIKAISO_NM_1 = Resource.Display.TXT_RIBC_SHUKEIKAISO1;

            //集計階層2
            if (ribcFileWork.Zokusei_Kbn == ZOKUSEI_TOTAL && ribcFileWork.Kaiso_No == 1)
            {
                //小計種別であるのであれば「計」
                ribcFileWork.SHUKEIKAISO_NM_2 = Resource.Display.TXT_KEI;
            }
            else
            {
                // Level 1 is always the same resource text, so the sheet writers' level-1
                // comparisons register a change only on a sheet's first record. For a breakdown
                // row, level 2 becomes the total label only for a total at breakdown level 1;
                // deeper totals keep SHUMOKU_NM.
                ribcFileWork.SHUKEIKAISO_NM_2 = datateikyoUchiwakeInfRet.SHUMOKU_NM;
            }

            //集計階層3
            if (ribcFileWork.Kaiso_No == 2 || ribcFileWork.Kaiso_No >= 3 && (this.saveFile.Extension == EXCEL_KAKUCYOSHI || this.saveFile.Extension == ".XLSX"))
            {
                if (ribcFileWork.Zokusei_Kbn == ZOKUSEI_TOTAL)
                {
                    //小計種別であるのであれば「計」
                    ribcFileWork.SHUKEIKAISO_NM_3 = Resource.Display.TXT_KEI;
                }
                else
                {
                    ribcFileWork.SHUKEIKAISO_NM_3 = datateikyoUchiwakeInfRet.KAMOKU_NM;
                }
            }
            else
            {
                ribcFileWork.SHUKEIKAISO_NM_3 = datateikyoUchiwakeInfRet.KAMOKU_NM;
            }

            //集計階層4
            if (buiNm == null)
            {
                // buiNm is null only for breakdown rows. For those, CSV output at level 3 or
                // deeper puts the total label at level 4 for total rows, while Excel output and
                // shallower levels use SAIMOKU_NM.
                if (ribcFileWork.Kaiso_No >= 3 && (this.saveFile.Extension == ".csv" || this.saveFile.Extension == ".CSV"))
                {
                    //小計種別であるのであれば「計」
                    if (ribcFileWork.Zokusei_Kbn == ZOKUSEI_TOTAL)
                    {
                        ribcFileWork.SHUKEIKAISO_NM_4 = Resource.Display.TXT_KEI;
                    }
                    else
                    {
                        ribcFileWork.SHUKEIKAISO_NM_4 = datateikyoUchiwakeInfRet.SAIMOKU_NM;
                    }
                }
                else
                {
                    ribcFileWork.SHUKEIKAISO_NM_4 = datateikyoUchiwakeInfRet.SAIMOKU_NM;
                }
            }
            else
            {
                // Detail rows always use the part name at level 4, which may be empty.
                ribcFileWork.SHUKEIKAISO_NM_4 = buiNm;
            }
        }

        /// <summary>
        /// CSVファイルに見積りデータ提供情報を書き出します。
        /// </summary>
        /// <param name="ribcFileWork">RIBC見積データ</param>
        /// <returns>判定結果</returns>
        private H000_FileExportCommon.EXPORT_RESULT outputCsvFile(IEnumerable<DObjRibcFileWork> ribcFileWork)
        {
            //出力用のファイルを作成
            this.tempWriteFile = new FileStream(
                    this.tempFile.FullName,
                    FileMode.Append);

            // Writes the five type groups in a fixed order: shumoku, kamoku, chukamoku, detail,
            // separate detail. Every group but the last keeps ribcFileWork order. Append mode
            // creates the temporary file if it does not yet exist.
            System.IO.StreamWriter sw;

            try
            {
                // Shift_JIS is the CSV encoding, and writeCsvData measures its 32-byte padding in
                // the same encoding. If the writer cannot be created, the temporary directory is
                // removed and ERR_FILE_OPEN is returned.
                sw = new System.IO.StreamWriter(this.tempWriteFile, Encoding.GetEncoding("Shift_JIS"));
            }
            catch (Exception)
            {
                try
                {
                    this.tempDirectory.Delete(true);
                }
                catch (Exception)
                {
                    // 出力用一時ディレクトリの削除に失敗しても処理を続行
                }
                return H000_FileExportCommon.EXPORT_RESULT.ERR_FILE_OPEN;
            }

            try
            {
                // Each Where enumerates the Union chain again, so the same record set is filtered
                // five times by type name.
                var shumokuUchiwakeBresRibcFileWork = ribcFileWork.Where(ribc => ribc.SHUBETSU_NM == Resource.Display.TXT_SHUMOKU_UCHIWAKESHO);
                sw.Write(this.writeCsvData(shumokuUchiwakeBresRibcFileWork));

                var kamokuUchiwakeBresRibcFileWork = ribcFileWork.Where(ribc => ribc.SHUBETSU_NM == Resource.Display.TXT_KAMOKU_UCHIWAKESHO);
                sw.Write(this.writeCsvData(kamokuUchiwakeBresRibcFileWork));

                var chukamokuUchiwakeBresRibcFileWork = ribcFileWork.Where(ribc => ribc.SHUBETSU_NM == Resource.Display.TXT_CHUKAMOKU_UCHIWAKESHO);
                sw.Write(this.writeCsvData(chukamokuUchiwakeBresRibcFileWork));

                var uchiwakeMeisaishoBresRibcFileWork = ribcFileWork.Where(ribc => ribc.SHUBETSU_NM == Resource.Display.TXT_UCHIWAKE_MEISAISHO);
                sw.Write(this.writeCsvData(uchiwakeMeisaishoBresRibcFileWork));

                // Separate-detail rows are ordered by ascending parent number. Within a parent,
                // the row holding the key comes first (false sorts before true) and total rows
                // come last.
                var beshiMeisaishoBresRibcFileWork = ribcFileWork.Where(ribc => ribc.SHUBETSU_NM == Resource.Display.TXT_BESHI_MEISAISHO).OrderBy(ribc => ribc.Kari_Oya_Meisai_No).ThenBy(ribc => ribc.BESHIKAISO_KEY == null).ThenBy(ribc => ribc.ZAIRYO_NM == Resource.Display.TXT_KEI);
                sw.Write(this.writeCsvData(beshiMeisaishoBresRibcFileWork));
   
                // The writer is closed before the underlying stream, and both close only after
                // every block has been written.
                sw.Close();
                this.tempWriteFile.Close();
            }
            catch (Exception)
            {
                try
                {
                    // 出力用一時ディレクトリの削除
                    this.tempDirectory.Delete(true);
                }
                catch (Exception)
                {
                }
                // A write failure removes the temporary directory, so no partial file is copied to
                // the chosen path.
                return H000_FileExportCommon.EXPORT_RESULT.ERR_FILE_WRITE;
            }

            return H000_FileExportCommon.EXPORT_RESULT.SUCCESS;
        }

        /// <summary>
        /// CSVファイルにデータ書き込みを行います
        /// </summary>
        /// <param name="outputRibcData">CSV出力対象の見積り情報</param>
        /// <returns>CSV行</returns>
        private string writeCsvData(IEnumerable<DObjRibcFileWork> outputRibcData)
        {
            //出力するCSVデータ
            string csvData = string.Empty;

            //カンマ区切り処理
            string comma = ",";

            //改行コード
            string kaigyo = "\n";

            // DBから取得した見積り情報分ループ
            foreach (DObjRibcFileWork ribcFileWork in outputRibcData)
            {
                //種別名称
                csvData = csvData + ribcFileWork.SHUBETSU_NM + comma;

                //集計堺層1名称
                csvData = csvData + ribcFileWork.SHUKEIKAISO_NM_1 + comma;

                //集計堺層2名称
                csvData = csvData + ribcFileWork.SHUKEIKAISO_NM_2 + comma;

                //集計堺層3名称
                csvData = csvData + ribcFileWork.SHUKEIKAISO_NM_3 + comma;

                //集計堺層4名称
                csvData = csvData + ribcFileWork.SHUKEIKAISO_NM_4 + comma;

                //別紙識別キー
                csvData = csvData + ribcFileWork.BESHIKAISO_KEY + comma;

                //名称
                var zairyoStr = ribcFileWork.ZAIRYO_NM ?? string.Empty;
                // Each record gives type, four headings, key, name, tekiyo, quantity, unit, unit
                // price and amount, each followed by a comma, then remarks and a bare line feed,
                // with no quoting. Name text is split on Environment.NewLine, and at most three
                // lines go into one field.
                var zairyoSplit = zairyoStr.Split(new string[] { Environment.NewLine }, System.StringSplitOptions.None);

                //先頭3行分ループ
                for (int zairyo = 0; zairyo < zairyoSplit.Count() && zairyo < 3; zairyo++)
                {
                    // A multi-line name is written as fixed 32-byte pieces: each line gets 32
                    // spaces appended and is cut at 32 Shift_JIS bytes. For example, ABC plus
                    // spaces is 35 bytes, cut to ABC and 29 spaces, and three lines give 96 bytes
                    // in one field. A single line is written without padding.
                    if (zairyoSplit.Count() > 1) // 複数行の場合
                    {
                        // スペースを付与して32バイト分を切り出す
                        byte[] write32strings = Encoding.GetEncoding("Shift_JIS").GetBytes(zairyoSplit[zairyo] + String.Format("{0," + (32).ToString() + "}", ' '));
                        csvData = csvData + Encoding.GetEncoding("Shift_JIS").GetString(write32strings, 0, (32));
                    }
                    else　// 1行の場合
                    {
                        csvData = csvData + zairyoSplit[zairyo];
                    }
                }
                csvData = csvData + comma;

                //摘要
                var kikakuStr = ribcFileWork.KIKAKU_NM ?? string.Empty;
                // Tekiyo is handled like the name: up to three lines, each padded to 32 bytes only
                // when there is more than one line.
                var kikakuSplit = kikakuStr.Split(new string[] { Environment.NewLine }, System.StringSplitOptions.None);

                //先頭3行分ループ
                for (int kikaku = 0; kikaku < kikakuSplit.Count() && kikaku < 3; kikaku++)
                {

                    if (kikakuSplit.Count() > 1) // 複数行の場合
                    {
                        // スペースを付与して32バイト分を切り出す
                        byte[] write32strings = Encoding.GetEncoding("Shift_JIS").GetBytes(kikakuSplit[kikaku] + String.Format("{0," + (32).ToString() + "}", ' '));
                        csvData = csvData + Encoding.GetEncoding("Shift_JIS").GetString(write32strings, 0, (32));
                    }
                    else　// 1行の場合
                    {
                        csvData = csvData + kikakuSplit[kikaku];
                    }
                }
                csvData = csvData + comma;

                //数量
                csvData = csvData + ribcFileWork.SURYO_SU.ToString() + comma;

                //単位
                csvData = csvData + ribcFileWork.TANI_NM + comma;

                //単価
                csvData = csvData + ribcFileWork.TANKA.ToString() + comma;

                //金額
                csvData = csvData + ribcFileWork.KINGAKU.ToString() + comma;

                // A row whose own detail number is a registered separate-detail parent gets the
                // key instead of its remarks, followed by one comma and the line feed.
                if (beshiName.ContainsKey(ribcFileWork.Kari_Meisai_No.ToString()))
                {
                    csvData = csvData + beshiName[ribcFileWork.Kari_Meisai_No.ToString()] + comma + kaigyo;
                }
                else
                {
                    //備考
                    var bikoStr = ribcFileWork.BIKO_NM ?? string.Empty;
                    // Otherwise every remarks line is written, not just three, each as its own
                    // comma-terminated field, so the field count varies by record. Empty remarks
                    // still produce one empty field and a trailing comma.
                    var bikoSplit = bikoStr.Split(new string[] { Environment.NewLine }, System.StringSplitOptions.None);
                    //全行分ループ
                    for (int biko = 0; biko < bikoSplit.Count(); biko++)
                    {
                        csvData = csvData + bikoSplit[biko] + comma;
                    }
                    csvData = csvData + kaigyo;
                }
            }

            return csvData;
        }

        /// <summary>
        /// エスコム/RIBC出力版_Excelファイルを出力します。
        /// </summary>
        /// <param name="ribcFileWork"></param>
        /// <returns></returns>
        private H000_FileExportCommon.EXPORT_RESULT outputExcelFile(IEnumerable<DObjRibcFileWork> ribcFileWork)
        {

            // Resets all per-sheet counters and heading names, then opens a copy of the template
            // and places each record on its sheet. It then numbers pages continuously across the
            // five sheets, deletes rows past the last used page and saves the copy.
            string templatePath;                                // テンプレートファイルのパス
            FileInfo templateFile;                              // テンプレートファイル情報
            // pageNo runs across all five sheets in sheet order, so page numbers do not restart on
            // each sheet.
            int pageNo = 1;                                        // ページ番号の初期化

            //各出力項目制御用変数の初期化
            this.shumokuShukeiKaiso1Name = string.Empty;
            // The slot counters start at 0, which makes every sheet write its heading block on its
            // first record whatever these names hold.
            this.kamokuShukeiKaiso1Name = string.Empty;
            this.kamokuShukeiKaiso2Name = string.Empty;
            this.chukamokuShukeiKaiso1Name = string.Empty;
            this.chukamokuShukeiKaiso2Name = string.Empty;
            this.uchiwakeMeisaiShukeiKaiso1Name = string.Empty;
            this.uchiwakeMeisaiShukeiKaiso2Name = string.Empty;
            this.uchiwakeMeisaiShukeiKaiso3Name = string.Empty;
            this.uchiwakeMeisaiShukeiKaiso4Name = string.Empty;
            this.beshiMeisaiShukeiKaiso1Name = string.Empty;
            this.beshiMeisaiShukeiKaiso2Name = string.Empty;
            this.beshiMeisaiShukeiKaiso3Name = string.Empty;
            this.beshiMeisaiShukeiKaiso4Name = string.Empty;

            //出力ページ数
            this.outputPageShumoku = 0;
            this.outputPageKamoku = 0;
            this.outputPageChuKamoku = 0;
            this.outputPageUchiwakeMeisai = 0;
            this.outputPageBeshiMeisai = 0;

            //出力明細数
            this.outputItemShumoku = 0;
            this.outputItemKamoku = 0;
            this.outputItemChuKamoku = 0;
            this.outputItemUchiwakeMeisai = 0;
            this.outputItemBeshiMeisai = 0;

            // .exeファイルの場所から、テンプレートのパスを取得
            templatePath = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
            // The template path is built from the entry executable's directory and the two
            // settings, then normalized so any relative parts resolve.
            templatePath = Path.Combine(
                templatePath,
                Settings.Default.TEMPLATE_PATH,
                Settings.Default.TEMPLATE_RIBC);
            templatePath = Path.GetFullPath(templatePath);

            // テンプレートファイルの存在チェック
            templateFile = new FileInfo(templatePath);
            // A missing template shows a message and returns ERR_FILE_OPEN before anything is
            // copied into the temporary directory.
            if (!templateFile.Exists)
            {
                // テンプレートファイルが存在しない場合、エラーメッセージ表示後に終了
                MessageBox.Show(
                    Resource.Message.EZ999_009,
                    Resource.Display.DLG_SAVE_EXCEL_FILE,
                    MessageBoxButton.OK,
                    MessageBoxImage.Error);

                return H000_FileExportCommon.EXPORT_RESULT.ERR_FILE_OPEN;
            }

            // Excelエンジンの初期化
            this.excelCreator = new JalvoRia.ExcelCreator.Xlsx.XlsxCreator();

            // テンプレートファイルから一時ファイルにコピー
            templateFile.CopyTo(this.tempFile.FullName, true);

            // 一時ファイルからExcelテンプレートを開く
            this.excelCreator.OpenBook(this.tempFile.FullName, string.Empty);
            // OpenBook works on the copy in the temporary directory, so the template itself is not
            // modified. Errors are reported through ErrorNo rather than exceptions, which is why
            // every write below is followed by an ErrorNo check.
            if (this.excelCreator.ErrorNo != ErrorNo.None)
            {
                // テンプレートファイルを開けない場合、エラーメッセージ表示後に終了
                MessageBox.Show(
                    Resource.Message.EZ999_010,
                    Resource.Display.DLG_SAVE_EXCEL_FILE,
                    MessageBoxButton.OK,
                    MessageBoxImage.Error);
                try
                {
                    // 出力用一時ディレクトリの削除
                    this.tempDirectory.Delete(true);
                }
                catch (Exception)
                {
                }
                return H000_FileExportCommon.EXPORT_RESULT.ERR_FILE_OPEN;
            }

            //各シートに出力
            foreach (var ribcFileRecord in ribcFileWork)
            {
                // Records are dispatched in ribcFileWork order. Each writer selects its own sheet
                // and keeps its own page and slot counters, so interleaved types do not disturb
                // one another. Separate-detail rows are skipped here and handled as groups below.
                if (ribcFileRecord.SHUBETSU_NM == Resource.Display.TXT_SHUMOKU_UCHIWAKESHO
                    && this.outputShumokuSheet(ribcFileRecord) == false)
                {
                    // A write failure on any sheet returns at once, without calling CloseBook.
                    return H000_FileExportCommon.EXPORT_RESULT.ERR_FILE_WRITE;
                }
                if (ribcFileRecord.SHUBETSU_NM == Resource.Display.TXT_KAMOKU_UCHIWAKESHO
                    && this.outputKamokuSheet(ribcFileRecord) == false)
                {
                    return H000_FileExportCommon.EXPORT_RESULT.ERR_FILE_WRITE;
                }
                if (ribcFileRecord.SHUBETSU_NM == Resource.Display.TXT_CHUKAMOKU_UCHIWAKESHO
                    && this.outputChukamokuSheet(ribcFileRecord) == false)
                {
                    return H000_FileExportCommon.EXPORT_RESULT.ERR_FILE_WRITE;
                }
                if (ribcFileRecord.SHUBETSU_NM == Resource.Display.TXT_UCHIWAKE_MEISAISHO
                    && this.outputUchiwakeMeisaiSheet(ribcFileRecord) == false)
                {
                    return H000_FileExportCommon.EXPORT_RESULT.ERR_FILE_WRITE;
                }
            }
            // Separate-detail rows are grouped by parent number as text. GroupBy keeps groups in
            // order of first appearance and rows in their sorted order. So within a group the row
            // with a key comes first and totals last, and groups holding a key row come before
            // groups without one.
            var beshiMeisai = ribcFileWork.Where(ribc => ribc.SHUBETSU_NM == Resource.Display.TXT_BESHI_MEISAISHO).OrderBy(ribc => ribc.BESHIKAISO_KEY == null).ThenBy(ribc => ribc.ZAIRYO_NM == Resource.Display.TXT_KEI).GroupBy(ribc => ribc.Kari_Oya_Meisai_No.ToString());
            foreach (var beshiRibcWork in beshiMeisai)
            {
                // One call per parent group, so a whole group is placed as a block and can trigger
                // the fit check.
                if (this.outputBeshiMeisaiSheet(beshiRibcWork) == false)
                {
                    return H000_FileExportCommon.EXPORT_RESULT.ERR_FILE_WRITE;
                }
            } 

            #region 「工事費及び工事原価の内訳書(種目別内訳書)(施工計画書)」

            // シートを選択
            this.excelCreator.SheetNo = (int)SHEET_INDEX.SYUMOKU;

            // 最終ページに明細がない場合、ページ数を減らす
            if (this.outputItemShumoku == 0)
            {
                // If the last page break left the current page empty, that page is not counted.
                // For example, exactly 20 rows end at page 1 slot 0, so the page becomes 0 and one
                // page is numbered; 25 rows end at page 1 slot 5 and two pages are numbered. With
                // no rows at all the page becomes -1, no number is written and the deletion below
                // starts at row 0.
                this.outputPageShumoku--;
            }

            // シート全体をページ数分出力処理
            for (var pageCount = 0; pageCount <= this.outputPageShumoku; pageCount++)
            {
                //ページ番号を割り付け
                this.excelCreator.Pos((int)COL_PAGE_NO.SHUMOKU, (pageCount * ROW_PAR_PAGE_SHUMOKU) + 0).Value = pageNo;

                // The number is written in the sheet's page-number column on the first row of each
                // page, and pageNo carries on to the next sheet.
                if (this.excelCreator.ErrorNo != ErrorNo.None)
                {
                    // 出力に失敗した場合
                    return H000_FileExportCommon.EXPORT_RESULT.ERR_FILE_WRITE;
                }

                //最終ページのページ番号までインクリメント
                pageNo += 1;
            }

            // Deletes from the row after the last numbered page up to the sheet's used maximum.
            // This removes the spare page prepared by the last row copy. For example, with pages 0
            // and 1 used, deletion starts at row 128.
            this.excelCreator.RowDelete(
                (this.outputPageShumoku + 1) * ROW_PAR_PAGE_SHUMOKU,
                this.excelCreator.GetMaxArea().Y);

            if (this.excelCreator.ErrorNo != ErrorNo.None)
            {
                // 出力に失敗した場合
                return H000_FileExportCommon.EXPORT_RESULT.ERR_FILE_WRITE;
            }
            #endregion

            #region 「工事費及び工事原価の内訳書(科目別内訳書)(施工計画書)」

            // シートを選択
            this.excelCreator.SheetNo = (int)SHEET_INDEX.KAMOKU;

            // 最終ページに明細がない場合、ページ数を減らす
            if (this.outputItemKamoku == 0)
            {
                // Same rule as on the shumoku sheet: an empty trailing page is dropped before
                // numbering.
                this.outputPageKamoku--;
            }

            // シート全体をページ数分出力処理
            for (var pageCount = 0; pageCount <= this.outputPageKamoku; pageCount++)
            {
                //ページ番号を割り付け
                this.excelCreator.Pos((int)COL_PAGE_NO.KAMOKU, (pageCount * ROW_PAR_PAGE_KAMOKU) + 0).Value = pageNo;

                if (this.excelCreator.ErrorNo != ErrorNo.None)
                {
                    // 出力に失敗した場合
                    return H000_FileExportCommon.EXPORT_RESULT.ERR_FILE_WRITE;
                }

                //最終ページのページ番号までインクリメント
                pageNo += 1;
            }

            // Numbering continues from the shumoku sheet. For example, two shumoku pages make the
            // kamoku sheet start at page number 3.
            this.excelCreator.RowDelete(
                    (this.outputPageKamoku + 1) * ROW_PAR_PAGE_KAMOKU,
                    this.excelCreator.GetMaxArea().Y);

            if (this.excelCreator.ErrorNo != ErrorNo.None)
            {
                // 出力に失敗した場合
                return H000_FileExportCommon.EXPORT_RESULT.ERR_FILE_WRITE;
            }
            #endregion

            #region 「工事費及び工事原価の内訳書(中科目別内訳書)(施工計画書)」

            // シートを選択
            this.excelCreator.SheetNo = (int)SHEET_INDEX.CHUKAMOKU;

            // 最終ページに明細がない場合、ページ数を減らす
            if (this.outputItemChuKamoku == 0)
            {
                // The chukamoku sheet follows the same empty-trailing-page rule.
                this.outputPageChuKamoku--;
            }

            // シート全体をページ数分出力処理
            for (var pageCount = 0; pageCount <= this.outputPageChuKamoku; pageCount++)
            {
                //ページ番号を割り付け
                this.excelCreator.Pos((int)COL_PAGE_NO.CHUKAMOKU, (pageCount * ROW_PAR_PAGE_CHUKAMOKU) + 0).Value = pageNo;

                if (this.excelCreator.ErrorNo != ErrorNo.None)
                {
                    // 出力に失敗した場合
                    return H000_FileExportCommon.EXPORT_RESULT.ERR_FILE_WRITE;
                }

                //最終ページのページ番号までインクリメント
                pageNo += 1;
            }

            this.excelCreator.RowDelete(
                    (this.outputPageChuKamoku + 1) * ROW_PAR_PAGE_CHUKAMOKU,
                    this.excelCreator.GetMaxArea().Y);

            if (this.excelCreator.ErrorNo != ErrorNo.None)
            {
                // 出力に失敗した場合
                return H000_FileExportCommon.EXPORT_RESULT.ERR_FILE_WRITE;
            }
            #endregion

            #region 「工事費及び工事原価の内訳書(内訳明細書)(施工計画書)」

            // シートを選択
            this.excelCreator.SheetNo = (int)SHEET_INDEX.UCHIWAKEMEISAI;

            // 最終ページに明細がない場合、ページ数を減らす
            if (this.outputItemUchiwakeMeisai == 0)
            {
                // The detail sheet follows the same empty-trailing-page rule.
                this.outputPageUchiwakeMeisai--;
            }

            // シート全体をページ数分出力処理
            for (var pageCount = 0; pageCount <= this.outputPageUchiwakeMeisai; pageCount++)
            {
                //ページ番号を割り付け
                this.excelCreator.Pos((int)COL_PAGE_NO.UCHIWAKE_MEISAI, (pageCount * ROW_PAR_PAGE_UCHIWAKEMEISAI) + 0).Value = pageNo;

                if (this.excelCreator.ErrorNo != ErrorNo.None)
                {
                    // 出力に失敗した場合
                    return H000_FileExportCommon.EXPORT_RESULT.ERR_FILE_WRITE;
                }

                //最終ページのページ番号までインクリメント
                pageNo += 1;
            }

            this.excelCreator.RowDelete(
                    (this.outputPageUchiwakeMeisai + 1) * ROW_PAR_PAGE_UCHIWAKEMEISAI,
                    this.excelCreator.GetMaxArea().Y);

            if (this.excelCreator.ErrorNo != ErrorNo.None)
            {
                // 出力に失敗した場合
                return H000_FileExportCommon.EXPORT_RESULT.ERR_FILE_WRITE;
            }
            #endregion

            #region 「工事費及び工事原価の内訳書(別紙明細書)(施工計画書)」

            // シートを選択
            this.excelCreator.SheetNo = (int)SHEET_INDEX.BESHIMEISAI;

            // 最終ページに明細がない場合、ページ数を減らす
            if (this.outputItemBeshiMeisai == 0)
            {
                // The separate-detail sheet follows the same rule and is numbered last.
                this.outputPageBeshiMeisai--;
            }

            // シート全体をページ数分出力処理
            for (var pageCount = 0; pageCount <= this.outputPageBeshiMeisai; pageCount++)
            {
                //ページ番号を割り付け
                this.excelCreator.Pos((int)COL_PAGE_NO.BESHI_MEISAI, (pageCount * ROW_PAR_PAGE_BESHIMEISAI) + 0).Value = pageNo;

                if (this.excelCreator.ErrorNo != ErrorNo.None)
                {
                    // 出力に失敗した場合
                    return H000_FileExportCommon.EXPORT_RESULT.ERR_FILE_WRITE;
                }

                //最終ページのページ番号までインクリメント
                pageNo += 1;
            }

            this.excelCreator.RowDelete(
                    (this.outputPageBeshiMeisai + 1) * ROW_PAR_PAGE_BESHIMEISAI,
                    this.excelCreator.GetMaxArea().Y);

            if (this.excelCreator.ErrorNo != ErrorNo.None)
            {
                // 出力に失敗した場合
                return H000_FileExportCommon.EXPORT_RESULT.ERR_FILE_WRITE;
            }
            #endregion

            // 出力結果を一時ファイルに保存
            this.excelCreator.CloseBook(true);
            // CloseBook(true) saves the filled copy in place, and CreateOutPutFile then copies it
            // to the chosen path.
            if (this.excelCreator.ErrorNo != ErrorNo.None)
            {
                // 出力に失敗した場合
                return H000_FileExportCommon.EXPORT_RESULT.ERR_FILE_WRITE;
            }
            return H000_FileExportCommon.EXPORT_RESULT.SUCCESS;
        }

        /// <summary>
        /// 工事費及び工事原価の内訳書(種目別内訳書)(施工計画書)を出力します。
        /// </summary>
        /// <param name="ribcFileRecord"></param>
        /// <returns></returns>
        private bool outputShumokuSheet(DObjRibcFileWork ribcFileRecord)
        {
            // シートを選択
            this.excelCreator.SheetNo = (int)SHEET_INDEX.SYUMOKU;

            //対象行の設定
            int targetRow;

            //集計階層1の値が変わった場合
            if (this.outputItemShumoku == 0  //1明細目の場合
                || this.shumokuShukeiKaiso1Name != ribcFileRecord.SHUKEIKAISO_NM_1)
            {
                //既に明細が出力されている場合
                if (this.outputItemShumoku > 0)
                {
                    // 改ページ
                    this.outputPageShumoku++;
                    {
                        // A new page index was just entered. Its 64 rows are copied onto the
                        // following 64, so a page of layout always lies ahead of the page being
                        // filled, and outputExcelFile deletes that spare copy at the end. For
                        // example, moving to page 1 copies rows 64 to 127 onto rows 128 to 191.
                        for (int i = this.outputPageShumoku * ROW_PAR_PAGE_SHUMOKU; i < (this.outputPageShumoku + 1) * ROW_PAR_PAGE_SHUMOKU; i++)
                        {
                            this.excelCreator.RowCopy(i, i + ROW_PAR_PAGE_SHUMOKU);
                        }
                        // 明細目を初期化
                        this.outputItemShumoku = 0;
                    }
                }
                //対象行を算出
                targetRow = (this.outputPageShumoku * ROW_PAR_PAGE_SHUMOKU) + this.POS_SHUMOKU_SHUKEI_KAISO1.Y;

                //[名称/摘要]を割り付け
                this.excelCreator.Pos(this.POS_SHUMOKU_SHUKEI_KAISO1.X, targetRow).Value = ribcFileRecord.SHUKEIKAISO_NM_1 + Resource.Display.TXT_SPACE_MULTI + Resource.Display.TXT_SHUMOKUBETSU_UCHIWAKESHO;

                //出力エラー判定
                if (this.excelCreator.ErrorNo != ErrorNo.None)
                {
                    // 出力に失敗した場合
                    return false;
                }

                //集計階層名を制御用変数に格納
                this.shumokuShukeiKaiso1Name = ribcFileRecord.SHUKEIKAISO_NM_1;
            }

            #region [数量:名称]

            //対象行を算出
            targetRow = (this.outputPageShumoku * ROW_PAR_PAGE_SHUMOKU) + START_ROW_SHUMOKU + (this.outputItemShumoku * 3);

            //[名称]を割り付け
            this.excelCreator.Pos((int)COL_SHUMOKU.MEISHO, targetRow).Value = ribcFileRecord.SHUKEIKAISO_NM_2;

            //出力エラー判定
            if (this.excelCreator.ErrorNo != ErrorNo.None)
            {
                // 出力に失敗した場合
                return false;
            }
            #endregion

            #region [数量]

            //対象行を算出
            targetRow = (this.outputPageShumoku * ROW_PAR_PAGE_SHUMOKU) + START_ROW_SHUMOKU + (this.outputItemShumoku * 3) + (int)ROW_SHUMOKU.SURYO;

            //[数量]を割り付け
            this.excelCreator.Pos((int)COL_SHUMOKU.SURYO, targetRow).Value = ribcFileRecord.SURYO_SU;

            //出力エラー判定
            if (this.excelCreator.ErrorNo != ErrorNo.None)
            {
                // 出力に失敗した場合
                return false;
            }

            #endregion

            #region [単位]

            //対象行を算出
            targetRow = (this.outputPageShumoku * ROW_PAR_PAGE_SHUMOKU) + START_ROW_SHUMOKU + (this.outputItemShumoku * 3) + (int)ROW_SHUMOKU.TANI;

            //[単位]を割り付け
            this.excelCreator.Pos((int)COL_SHUMOKU.TANI, targetRow).Value = ribcFileRecord.TANI_NM;

            //出力エラー判定
            if (this.excelCreator.ErrorNo != ErrorNo.None)
            {
                // 出力に失敗した場合
                return false;
            }

            #endregion

            #region [金額]

            //対象行を算出
            targetRow = (this.outputPageShumoku * ROW_PAR_PAGE_SHUMOKU) + START_ROW_SHUMOKU + (this.outputItemShumoku * 3) + (int)ROW_SHUMOKU.KINGAKU;

            //[金額]を割り付け
            this.excelCreator.Pos((int)COL_SHUMOKU.KINGAKU, targetRow).Value = ribcFileRecord.KINGAKU;

            //出力エラー判定
            if (this.excelCreator.ErrorNo != ErrorNo.None)
            {
                // 出力に失敗した場合
                return false;
            }

            #endregion

            #region [備考]

            //対象行を算出
            targetRow = (this.outputPageShumoku * ROW_PAR_PAGE_SHUMOKU) + START_ROW_SHUMOKU + (this.outputItemShumoku * 3);

            //備考データを改行ごとに区切る
            var bikoSplit = (ribcFileRecord.BIKO_NM ?? string.Empty).Split(new string[] { Environment.NewLine }, System.StringSplitOptions.None);

            //先頭3行分ループ
            for (int biko = 0; biko < bikoSplit.Count() && biko < 3; biko++)
            {
                //文字列を行単位で割り付け
                this.excelCreator.Pos((int)COL_SHUMOKU.BIKO, targetRow).Value = bikoSplit[biko];
                // Each record uses a 3-row slot starting at row page*64 + 3 + slot*3. Name and
                // remarks start on the slot's first row, quantity and amount one row down, unit
                // two rows down, and remarks take at most three lines. For example, page 1 slot 5
                // puts the name at row 82, quantity at 83 and unit at 84.
                targetRow++;

                //出力エラー判定
                if (this.excelCreator.ErrorNo != ErrorNo.None)
                {
                    // 出力に失敗した場合
                    return false;
                }
            }

            #endregion

            //出力明細数をカウントアップ
            this.outputItemShumoku++;

            //1ページあたりに出力する件数の折り返し
            if (this.outputItemShumoku >= ITEM_PAR_PAGE_SHUMOKU)
            {
                // 改ページ
                this.outputPageShumoku++;

                {
                    // After the 20th slot the page advances and the slot count returns to 0. The
                    // next record then enters the heading block above and writes the heading on
                    // the new page without a second page break. Level 1 is the same for every
                    // record, so on this sheet only the slot count ever triggers the heading.
                    for (int i = this.outputPageShumoku * ROW_PAR_PAGE_SHUMOKU; i < (this.outputPageShumoku + 1) * ROW_PAR_PAGE_SHUMOKU; i++)
                    {
                        this.excelCreator.RowCopy(i, i + ROW_PAR_PAGE_SHUMOKU);
                    }
                    // 明細目を初期化
                    this.outputItemShumoku = 0;
                }
            }
            return true;
        }


        /// <summary>
        /// 工事費及び工事原価の内訳書(科目別内訳書)(施工計画書)を出力します。
        /// </summary>
        /// <param name="ribcFileRecord"></param>
        /// <returns></returns>
        private bool outputKamokuSheet(DObjRibcFileWork ribcFileRecord)
        {
            // シートを選択
            this.excelCreator.SheetNo = (int)SHEET_INDEX.KAMOKU;

            //対象行の設定
            int targetRow;

            //集計階層1または、集計階層2の値が変わった場合
            if (this.outputItemKamoku == 0
                || this.kamokuShukeiKaiso1Name != ribcFileRecord.SHUKEIKAISO_NM_1
                || this.kamokuShukeiKaiso2Name != ribcFileRecord.SHUKEIKAISO_NM_2)
            {
                //既に明細が出力されている場合
                if (this.outputItemKamoku > 0)
                {
                    // 改ページ
                    this.outputPageKamoku++;
                    {
                        // Same page-copy step as on the shumoku sheet. Here a change in level 2
                        // also triggers it, so each new kamoku group starts on its own page.
                        for (int i = this.outputPageKamoku * ROW_PAR_PAGE_KAMOKU; i < (this.outputPageKamoku + 1) * ROW_PAR_PAGE_KAMOKU; i++)
                        {
                            this.excelCreator.RowCopy(i, i + ROW_PAR_PAGE_KAMOKU);
                        }
                        // 明細目を初期化
                        this.outputItemKamoku = 0;
                    }
                }

                #region [名称/摘要]

                //対象行を算出
                targetRow = (this.outputPageKamoku * ROW_PAR_PAGE_KAMOKU) + this.POS_KAMOKU_SHUKEI_KAISO1.Y;

                //[名称/摘要]を割り付け
                this.excelCreator.Pos(this.POS_KAMOKU_SHUKEI_KAISO1.X, targetRow).Value = ribcFileRecord.SHUKEIKAISO_NM_1 + Resource.Display.TXT_SPACE_MULTI + Resource.Display.TXT_KAMOKUBETSU_UCHIWAKESHO;

                //出力エラー判定
                if (this.excelCreator.ErrorNo != ErrorNo.None)
                {
                    // 出力に失敗した場合
                    return false;
                }

                //集計階層名を制御用変数に格納
                this.kamokuShukeiKaiso1Name = ribcFileRecord.SHUKEIKAISO_NM_1;
                #endregion

                #region [科目]

                //対象行を算出
                targetRow = (this.outputPageKamoku * ROW_PAR_PAGE_KAMOKU) + this.POS_KAMOKU_SHUKEI_KAISO2.Y;

                //[科目]を割り付け
                this.excelCreator.Pos(this.POS_KAMOKU_SHUKEI_KAISO2.X, targetRow).Value = ribcFileRecord.SHUKEIKAISO_NM_2;

                //出力エラー判定
                if (this.excelCreator.ErrorNo != ErrorNo.None)
                {
                    // 出力に失敗した場合
                    return false;
                }

                //集計階層名を制御用変数に格納
                this.kamokuShukeiKaiso2Name = ribcFileRecord.SHUKEIKAISO_NM_2;

                #endregion
            }

            #region [数量:名称]

            //対象行を算出
            targetRow = (this.outputPageKamoku * ROW_PAR_PAGE_KAMOKU) + START_ROW_KAMOKU + (this.outputItemKamoku * 3);

            //[名称]を割り付け
            this.excelCreator.Pos((int)COL_KAMOKU.MEISHO, targetRow).Value = ribcFileRecord.SHUKEIKAISO_NM_3;

            //出力エラー判定
            if (this.excelCreator.ErrorNo != ErrorNo.None)
            {
                // 出力に失敗した場合
                return false;
            }
            #endregion

            #region [数量]

            //対象行を算出
            targetRow = (this.outputPageKamoku * ROW_PAR_PAGE_KAMOKU) + START_ROW_KAMOKU + (this.outputItemKamoku * 3) + (int)ROW_KAMOKU.SURYO;

            //[数量]を割り付け
            this.excelCreator.Pos((int)COL_KAMOKU.SURYO, targetRow).Value = ribcFileRecord.SURYO_SU;

            //出力エラー判定
            if (this.excelCreator.ErrorNo != ErrorNo.None)
            {
                // 出力に失敗した場合
                return false;
            }

            #endregion

            #region [単位]

            //対象行を算出
            targetRow = (this.outputPageKamoku * ROW_PAR_PAGE_KAMOKU) + START_ROW_KAMOKU + (this.outputItemKamoku * 3) + (int)ROW_KAMOKU.TANI;

            //[単位]を割り付け
            this.excelCreator.Pos((int)COL_KAMOKU.TANI, targetRow).Value = ribcFileRecord.TANI_NM;

            //出力エラー判定
            if (this.excelCreator.ErrorNo != ErrorNo.None)
            {
                // 出力に失敗した場合
                return false;
            }

            #endregion

            #region [金額]

            //対象行を算出
            targetRow = (this.outputPageKamoku * ROW_PAR_PAGE_KAMOKU) + START_ROW_KAMOKU + (this.outputItemKamoku * 3) + (int)ROW_KAMOKU.KINGAKU;

            //[金額]を割り付け
            this.excelCreator.Pos((int)COL_KAMOKU.KINGAKU, targetRow).Value = ribcFileRecord.KINGAKU;

            //出力エラー判定
            if (this.excelCreator.ErrorNo != ErrorNo.None)
            {
                // 出力に失敗した場合
                return false;
            }

            #endregion

            #region [備考]

            //対象行を算出
            targetRow = (this.outputPageKamoku * ROW_PAR_PAGE_KAMOKU) + START_ROW_KAMOKU + (this.outputItemKamoku * 3);

            //備考データを改行ごとに区切る
            var bikoSplit = (ribcFileRecord.BIKO_NM ?? string.Empty).Split(new string[] { Environment.NewLine }, System.StringSplitOptions.None);

            //先頭3行分ループ
            for (int biko = 0; biko < bikoSplit.Count() && biko < 3; biko++)
            {
                //文字列を行単位で割り付け
                this.excelCreator.Pos((int)COL_KAMOKU.BIKO, targetRow).Value = bikoSplit[biko];
                // Same slot layout as on the shumoku sheet, with level 3 in the name column.
                targetRow++;

                //出力エラー判定
                if (this.excelCreator.ErrorNo != ErrorNo.None)
                {
                    // 出力に失敗した場合
                    return false;
                }
            }

            #endregion

            //出力明細数をカウントアップ
            this.outputItemKamoku++;

            //1ページあたりに出力する件数の折り返し
            if (this.outputItemKamoku >= ITEM_PAR_PAGE_KAMOKU)
            {
                // 改ページ
                this.outputPageKamoku++;
                {
                    // A full page of 20 slots moves on, and the next record rewrites both heading
                    // levels because the slot count is 0.
                    for (int i = this.outputPageKamoku * ROW_PAR_PAGE_KAMOKU; i < (this.outputPageKamoku + 1) * ROW_PAR_PAGE_KAMOKU; i++)
                    {
                        this.excelCreator.RowCopy(i, i + ROW_PAR_PAGE_KAMOKU);

                    }
                    // 明細目を初期化
                    this.outputItemKamoku = 0;
                }
            }
            return true;
        }

        /// <summary>
        /// 工事費及び工事原価の内訳書(中科目別内訳書)(施工計画書)を出力します。
        /// </summary>
        /// <param name="ribcFileRecord"></param>
        /// <returns></returns>
        private bool outputChukamokuSheet(DObjRibcFileWork ribcFileRecord)
        {
            // シートを選択
            this.excelCreator.SheetNo = (int)SHEET_INDEX.CHUKAMOKU;

            //対象行の設定
            int targetRow;

            //集計階層1または、集計階層2の値が変わった場合
            if (this.outputItemChuKamoku == 0
                || this.chukamokuShukeiKaiso1Name != ribcFileRecord.SHUKEIKAISO_NM_1
                || this.chukamokuShukeiKaiso2Name != ribcFileRecord.SHUKEIKAISO_NM_2)
            {
                //既に明細が出力されている場合
                if (this.outputItemChuKamoku > 0)
                {
                    // 改ページ
                    this.outputPageChuKamoku++;
                    {
                        // As on the kamoku sheet, a change of level 1 or 2 starts a new page.
                        for (int i = this.outputPageChuKamoku * ROW_PAR_PAGE_CHUKAMOKU; i < (this.outputPageChuKamoku + 1) * ROW_PAR_PAGE_CHUKAMOKU; i++)
                        {

                            this.excelCreator.RowCopy(i, i + ROW_PAR_PAGE_CHUKAMOKU);

                        }
                        // 明細目を初期化
                        this.outputItemChuKamoku = 0;
                    }
                }

                #region [名称/摘要]

                //対象行を算出
                targetRow = (this.outputPageChuKamoku * ROW_PAR_PAGE_CHUKAMOKU) + this.POS_CHUKAMOKU_SHUKEI_KAISO1.Y;

                //[名称/摘要]を割り付け
                this.excelCreator.Pos(this.POS_CHUKAMOKU_SHUKEI_KAISO1.X, targetRow).Value = ribcFileRecord.SHUKEIKAISO_NM_1 + Resource.Display.TXT_SPACE_MULTI + Resource.Display.TXT_CHUKAMOKUBETSU_UCHIWAKESHO;

                //出力エラー判定
                if (this.excelCreator.ErrorNo != ErrorNo.None)
                {
                    // 出力に失敗した場合
                    return false;
                }

                //集計階層名を制御用変数に格納
                this.chukamokuShukeiKaiso1Name = ribcFileRecord.SHUKEIKAISO_NM_1;

                #endregion

                #region [科目]

                //対象行を算出
                targetRow = (this.outputPageChuKamoku * ROW_PAR_PAGE_CHUKAMOKU) + this.POS_CHUKAMOKU_SHUKEI_KAISO2.Y;

                //[科目]を割り付け
                this.excelCreator.Pos(this.POS_CHUKAMOKU_SHUKEI_KAISO2.X, targetRow).Value = ribcFileRecord.SHUKEIKAISO_NM_2;

                //出力エラー判定
                if (this.excelCreator.ErrorNo != ErrorNo.None)
                {
                    // 出力に失敗した場合
                    return false;
                }

                //集計階層名を制御用変数に格納
                this.chukamokuShukeiKaiso2Name = ribcFileRecord.SHUKEIKAISO_NM_2;

                #endregion
            }

            #region [数量:名称]

            //対象行を算出
            targetRow = (this.outputPageChuKamoku * ROW_PAR_PAGE_CHUKAMOKU) + START_ROW_CHUKAMOKU + (this.outputItemChuKamoku * 3);

            //[名称]を割り付け
            this.excelCreator.Pos((int)COL_CHUKAMOKU.MEISHO, targetRow).Value = ribcFileRecord.SHUKEIKAISO_NM_3;

            //出力エラー判定
            if (this.excelCreator.ErrorNo != ErrorNo.None)
            {
                // 出力に失敗した場合
                return false;
            }

            //名称を割り付け
            this.excelCreator.Pos((int)COL_CHUKAMOKU.CHUKAMOKUMEISHO, targetRow).Value = ribcFileRecord.SHUKEIKAISO_NM_4;

            //出力エラー判定
            if (this.excelCreator.ErrorNo != ErrorNo.None)
            {
                // 出力に失敗した場合
                return false;
            }
            #endregion

            #region [数量]

            //対象行を算出
            targetRow = (this.outputPageChuKamoku * ROW_PAR_PAGE_CHUKAMOKU) + START_ROW_CHUKAMOKU + (this.outputItemChuKamoku * 3) + (int)ROW_CHUKAMOKU.SURYO;

            //[数量]を割り付け
            this.excelCreator.Pos((int)COL_CHUKAMOKU.SURYO, targetRow).Value = ribcFileRecord.SURYO_SU;

            //出力エラー判定
            if (this.excelCreator.ErrorNo != ErrorNo.None)
            {
                // 出力に失敗した場合
                return false;
            }

            #endregion

            #region [単位]

            //対象行を算出
            targetRow = (this.outputPageChuKamoku * ROW_PAR_PAGE_CHUKAMOKU) + START_ROW_CHUKAMOKU + (this.outputItemChuKamoku * 3) + (int)ROW_CHUKAMOKU.TANI;

            //[単位]を割り付け
            this.excelCreator.Pos((int)COL_CHUKAMOKU.TANI, targetRow).Value = ribcFileRecord.TANI_NM;

            //出力エラー判定
            if (this.excelCreator.ErrorNo != ErrorNo.None)
            {
                // 出力に失敗した場合
                return false;
            }

            #endregion

            #region [金額]

            //対象行を算出
            targetRow = (this.outputPageChuKamoku * ROW_PAR_PAGE_CHUKAMOKU) + START_ROW_CHUKAMOKU + (this.outputItemChuKamoku * 3) + (int)ROW_CHUKAMOKU.KINGAKU;

            //[金額]を割り付け
            this.excelCreator.Pos((int)COL_CHUKAMOKU.KINGAKU, targetRow).Value = ribcFileRecord.KINGAKU;

            //出力エラー判定
            if (this.excelCreator.ErrorNo != ErrorNo.None)
            {
                // 出力に失敗した場合
                return false;
            }

            #endregion

            #region [備考]

            //対象行を算出
            targetRow = (this.outputPageChuKamoku * ROW_PAR_PAGE_CHUKAMOKU) + START_ROW_CHUKAMOKU + (this.outputItemChuKamoku * 3);

            //備考データを改行ごとに区切る
            var bikoSplit = (ribcFileRecord.BIKO_NM ?? string.Empty).Split(new string[] { Environment.NewLine }, System.StringSplitOptions.None);

            //先頭3行分ループ
            for (int biko = 0; biko < bikoSplit.Count() && biko < 3; biko++)
            {
                //文字列を行単位で割り付け
                this.excelCreator.Pos((int)COL_CHUKAMOKU.BIKO, targetRow).Value = bikoSplit[biko];
                // The slot's first row holds level 3 in column 1 and level 4 in column 2. The
                // remaining fields sit one column further right than on the kamoku sheet.
                targetRow++;

                //出力エラー判定
                if (this.excelCreator.ErrorNo != ErrorNo.None)
                {
                    // 出力に失敗した場合
                    return false;
                }
            }

            #endregion

            //出力明細数をカウントアップ
            this.outputItemChuKamoku++;

            //1ページあたりに出力する件数の折り返し
            if (this.outputItemChuKamoku >= ITEM_PAR_PAGE_CHUKAMOKU)
            {
                // 改ページ
                this.outputPageChuKamoku++;
                {
                    // Same full-page rule as on the other sheets.
                    for (int i = this.outputPageChuKamoku * ROW_PAR_PAGE_CHUKAMOKU; i < (this.outputPageChuKamoku + 1) * ROW_PAR_PAGE_CHUKAMOKU; i++)
                    {
                        this.excelCreator.RowCopy(i, i + ROW_PAR_PAGE_CHUKAMOKU);
                    }
                    // 明細目を初期化
                    this.outputItemChuKamoku = 0;
                }
            }
            return true;
        }

        /// <summary>
        /// 工事費及び工事原価の内訳書(内訳明細書)(施工計画書)を出力します。
        /// </summary>
        /// <param name="ribcFileRecord"></param>
        /// <returns></returns>
        private bool outputUchiwakeMeisaiSheet(DObjRibcFileWork ribcFileRecord)
        {
            // シートを選択
            this.excelCreator.SheetNo = (int)SHEET_INDEX.UCHIWAKEMEISAI;

            //対象行の設定
            int targetRow;

            //集計階層1,2,3または4の値が変わった場合
            if ( this.outputItemUchiwakeMeisai == 0
                || this.uchiwakeMeisaiShukeiKaiso1Name != ribcFileRecord.SHUKEIKAISO_NM_1
                || this.uchiwakeMeisaiShukeiKaiso2Name != ribcFileRecord.SHUKEIKAISO_NM_2
                || this.uchiwakeMeisaiShukeiKaiso3Name != ribcFileRecord.SHUKEIKAISO_NM_3
                || this.uchiwakeMeisaiShukeiKaiso4Name != ribcFileRecord.SHUKEIKAISO_NM_4 )
            {
                //既に明細が出力されている場合
                if (this.outputItemUchiwakeMeisai > 0)
                {
                    // 改ページ
                    this.outputPageUchiwakeMeisai++;
                    {
                        // Any change in the four heading levels starts a new page, so each change
                        // of breakdown or part combination begins on a fresh page with its four
                        // heading cells.
                        for (int i = this.outputPageUchiwakeMeisai * ROW_PAR_PAGE_UCHIWAKEMEISAI; i < (this.outputPageUchiwakeMeisai + 1) * ROW_PAR_PAGE_UCHIWAKEMEISAI; i++)
                        {
                            this.excelCreator.RowCopy(i, i + ROW_PAR_PAGE_UCHIWAKEMEISAI);
                        }
                        // 明細目を初期化
                        this.outputItemUchiwakeMeisai = 0;
                    }
                }

                #region [名称/摘要]

                //対象行を算出
                targetRow = (this.outputPageUchiwakeMeisai * ROW_PAR_PAGE_UCHIWAKEMEISAI) + this.POS_UCHIWAKEMEISAI_SHUKEI_KAISO1.Y;

                //[名称/摘要]を割り付け
                this.excelCreator.Pos(this.POS_UCHIWAKEMEISAI_SHUKEI_KAISO1.X, targetRow).Value = ribcFileRecord.SHUKEIKAISO_NM_1 + Resource.Display.TXT_SPACE_MULTI + Resource.Display.TXT_UCHIWAKE_MEISAISHO;

                //出力エラー判定
                if (this.excelCreator.ErrorNo != ErrorNo.None)
                {
                    // 出力に失敗した場合
                    return false;
                }

                //集計階層名を制御用変数に格納
                this.uchiwakeMeisaiShukeiKaiso1Name = ribcFileRecord.SHUKEIKAISO_NM_1;

                #endregion

                #region [科目]

                //対象行を算出
                targetRow = (this.outputPageUchiwakeMeisai * ROW_PAR_PAGE_UCHIWAKEMEISAI) + this.POS_UCHIWAKEMEISAI_SHUKEI_KAISO2.Y;

                //[科目]を割り付け
                this.excelCreator.Pos(this.POS_UCHIWAKEMEISAI_SHUKEI_KAISO2.X, targetRow).Value = ribcFileRecord.SHUKEIKAISO_NM_2;

                //出力エラー判定
                if (this.excelCreator.ErrorNo != ErrorNo.None)
                {
                    // 出力に失敗した場合
                    return false;
                }

                //集計階層名を制御用変数に格納
                this.uchiwakeMeisaiShukeiKaiso2Name = ribcFileRecord.SHUKEIKAISO_NM_2;

                #endregion

                #region [細目]

                //対象行を算出
                targetRow = (this.outputPageUchiwakeMeisai * ROW_PAR_PAGE_UCHIWAKEMEISAI) + this.POS_UCHIWAKEMEISAI_SHUKEI_KAISO3.Y;

                //[細目]を割り付け
                this.excelCreator.Pos(this.POS_UCHIWAKEMEISAI_SHUKEI_KAISO3.X, targetRow).Value = ribcFileRecord.SHUKEIKAISO_NM_3;

                //出力エラー判定
                if (this.excelCreator.ErrorNo != ErrorNo.None)
                {
                    // 出力に失敗した場合
                    return false;
                }

                //集計階層名を制御用変数に格納
                this.uchiwakeMeisaiShukeiKaiso3Name = ribcFileRecord.SHUKEIKAISO_NM_3;

                #endregion

                #region [名称/摘要]

                //対象行を算出
                targetRow = (this.outputPageUchiwakeMeisai * ROW_PAR_PAGE_UCHIWAKEMEISAI) + this.POS_UCHIWAKEMEISAI_SHUKEI_KAISO4.Y;

                //[名称/摘要]を割り付け
                this.excelCreator.Pos(this.POS_UCHIWAKEMEISAI_SHUKEI_KAISO4.X, targetRow).Value = ribcFileRecord.SHUKEIKAISO_NM_4;

                //出力エラー判定
                if (this.excelCreator.ErrorNo != ErrorNo.None)
                {
                    // 出力に失敗した場合
                    return false;
                }

                //集計階層名を制御用変数に格納
                this.uchiwakeMeisaiShukeiKaiso4Name = ribcFileRecord.SHUKEIKAISO_NM_4;

                #endregion
            }

            #region [名称]

            //対象行を算出
            targetRow = (this.outputPageUchiwakeMeisai * ROW_PAR_PAGE_UCHIWAKEMEISAI) + START_ROW_UCHIWAKEMEISAI + (this.outputItemUchiwakeMeisai * 3);

            //名称データを改行ごとに区切る
            var ribcFileRecordZairyoNm = ribcFileRecord.ZAIRYO_NM ?? string.Empty;
            // Name and tekiyo each fill up to three rows of the slot, starting from its first row;
            // lines beyond three are dropped.
            var zairyoNmSplit = ribcFileRecordZairyoNm.Split(new string[] { Environment.NewLine }, System.StringSplitOptions.None);

            //先頭3行分ループ
            for (int zairyo = 0; zairyo < zairyoNmSplit.Count() && zairyo < 3; zairyo++)
            {
                //文字列を行単位で割り付け
                this.excelCreator.Pos((int)COL_UCHIWAKEMEISAI.MEISHO, targetRow).Value = zairyoNmSplit[zairyo];
                targetRow++;

                //出力エラー判定
                if (this.excelCreator.ErrorNo != ErrorNo.None)
                {
                    // 出力に失敗した場合
                    return false;
                }
            }

            #endregion

            #region [規格:摘要]

            //対象行を算出
            targetRow = (this.outputPageUchiwakeMeisai * ROW_PAR_PAGE_UCHIWAKEMEISAI) + START_ROW_UCHIWAKEMEISAI + (this.outputItemUchiwakeMeisai * 3);

            //摘要データを改行ごとに区切る
            var kikakuNmSplit = (ribcFileRecord.KIKAKU_NM ?? string.Empty).Split(new string[] { Environment.NewLine }, System.StringSplitOptions.None);

            //先頭3行分ループ
            for (int kikaku = 0; kikaku < kikakuNmSplit.Count() && kikaku < 3; kikaku++)
            {
                //文字列を行単位で割り付け
                this.excelCreator.Pos((int)COL_UCHIWAKEMEISAI.TEKIYO, targetRow).Value = kikakuNmSplit[kikaku];
                targetRow++;

                //出力エラー判定
                if (this.excelCreator.ErrorNo != ErrorNo.None)
                {
                    // 出力に失敗した場合
                    return false;
                }
            }
            #endregion

            #region [数量]

            //対象行を算出
            targetRow = (this.outputPageUchiwakeMeisai * ROW_PAR_PAGE_UCHIWAKEMEISAI) + START_ROW_UCHIWAKEMEISAI + (this.outputItemUchiwakeMeisai * 3) + (int)ROW_UCHIWAKEMEISAI.SURYO;

            //[数量]を割り付け
            this.excelCreator.Pos((int)COL_UCHIWAKEMEISAI.SURYO, targetRow).Value = ribcFileRecord.SURYO_SU;

            //出力エラー判定
            if (this.excelCreator.ErrorNo != ErrorNo.None)
            {
                // 出力に失敗した場合
                return false;
            }

            #endregion

            #region [単位]

            //対象行を算出
            targetRow = (this.outputPageUchiwakeMeisai * ROW_PAR_PAGE_UCHIWAKEMEISAI) + START_ROW_UCHIWAKEMEISAI + (this.outputItemUchiwakeMeisai * 3) + (int)ROW_UCHIWAKEMEISAI.TANI;

            //[単位]を割り付け
            this.excelCreator.Pos((int)COL_UCHIWAKEMEISAI.TANI, targetRow).Value = ribcFileRecord.TANI_NM;

            //出力エラー判定
            if (this.excelCreator.ErrorNo != ErrorNo.None)
            {
                // 出力に失敗した場合
                return false;
            }

            #endregion

            #region [単価]

            //対象行を算出
            targetRow = (this.outputPageUchiwakeMeisai * ROW_PAR_PAGE_UCHIWAKEMEISAI) + START_ROW_UCHIWAKEMEISAI + (this.outputItemUchiwakeMeisai * 3) + (int)ROW_UCHIWAKEMEISAI.TANKA;

            //[単価]を割り付け
            this.excelCreator.Pos((int)COL_UCHIWAKEMEISAI.TANKA, targetRow).Value = ribcFileRecord.TANKA;

            //出力エラー判定
            if (this.excelCreator.ErrorNo != ErrorNo.None)
            {
                // 出力に失敗した場合
                return false;
            }

            #endregion

            #region [金額]

            //対象行を算出
            targetRow = (this.outputPageUchiwakeMeisai * ROW_PAR_PAGE_UCHIWAKEMEISAI) + START_ROW_UCHIWAKEMEISAI + (this.outputItemUchiwakeMeisai * 3) + (int)ROW_UCHIWAKEMEISAI.KINGAKU;

            //[金額]を割り付け
            this.excelCreator.Pos((int)COL_UCHIWAKEMEISAI.KINGAKU, targetRow).Value = ribcFileRecord.KINGAKU;

            //出力エラー判定
            if (this.excelCreator.ErrorNo != ErrorNo.None)
            {
                // 出力に失敗した場合
                return false;
            }

            #endregion

            #region [備考]

            //対象行を算出
            targetRow = (this.outputPageUchiwakeMeisai * ROW_PAR_PAGE_UCHIWAKEMEISAI) + START_ROW_UCHIWAKEMEISAI + (this.outputItemUchiwakeMeisai * 3);

            // A detail that is a separate-detail parent shows the key in place of its remarks,
            // linking it to its child rows on the separate-detail sheet.
            if(this.beshiName.ContainsKey(ribcFileRecord.Kari_Meisai_No.ToString()))
            {
                this.excelCreator.Pos((int)COL_UCHIWAKEMEISAI.BIKO, targetRow).Value = this.beshiName[ribcFileRecord.Kari_Meisai_No.ToString()];

                if (this.excelCreator.ErrorNo != ErrorNo.None)
                {
                    // 出力に失敗した場合
                    return false;
                }
            }
            else
            {
                //備考データを改行ごとに区切る
                var bikoSplit = (ribcFileRecord.BIKO_NM ?? string.Empty).Split(new string[] { Environment.NewLine }, System.StringSplitOptions.None);

                //先頭3行分ループ
                for (int biko = 0; biko < bikoSplit.Count() && biko < 3; biko++)
                {
                    //文字列を行単位で割り付け
                    this.excelCreator.Pos((int)COL_UCHIWAKEMEISAI.BIKO, targetRow).Value = bikoSplit[biko];
                    targetRow++;

                    //出力エラー判定
                    if (this.excelCreator.ErrorNo != ErrorNo.None)
                    {
                        // 出力に失敗した場合
                        return false;
                    }
                }
            }

            #endregion

            //出力明細数をカウントアップ
            this.outputItemUchiwakeMeisai++;

            //1ページあたりに出力する件数の折り返し
            if (this.outputItemUchiwakeMeisai >= ITEM_PAR_PAGE_UCHIWAKEMEISAI)
            {
                // 改ページ
                this.outputPageUchiwakeMeisai++;
                {
                    // Same full-page rule as on the other sheets.
                    for (int i = this.outputPageUchiwakeMeisai * ROW_PAR_PAGE_UCHIWAKEMEISAI; i < (this.outputPageUchiwakeMeisai + 1) * ROW_PAR_PAGE_UCHIWAKEMEISAI; i++)
                    {
                        this.excelCreator.RowCopy(i, i + ROW_PAR_PAGE_UCHIWAKEMEISAI);
                    }
                    // 明細目を初期化
                    this.outputItemUchiwakeMeisai = 0;
                }
            }
            return true;
        }

        /// <summary>
        /// 工事費及び工事原価の内訳書(別紙明細書)(施工計画書)を出力します。
        /// </summary>
        /// <param name="beshiRibcWork"></param>
        /// <returns></returns>
        private bool outputBeshiMeisaiSheet(IEnumerable<DObjRibcFileWork> beshiRibcWork)
        {
            // シートを選択
            this.excelCreator.SheetNo = (int)SHEET_INDEX.BESHIMEISAI;

            //対象行の設定
            int targetRow;

            //別紙明細のレコード数が明細行に収まらない場合
            if (this.outputItemBeshiMeisai > 0)
            {
                // From the second group on, one slot is skipped as a gap, and the group must then
                // fit: the remaining slots (20 minus the slot count) must be at least the group
                // size plus 1, or the page advances. For example, slot 12 becomes 13, leaving 7,
                // so a group of 8 rows (needing 9) moves to a new page while a group of 5 (needing
                // 6) stays.
                this.outputItemBeshiMeisai++;
                if ((ITEM_PAR_PAGE_BESHIMEISAI - this.outputItemBeshiMeisai) < (beshiRibcWork.Count() + 1))
                {
                    // 改ページ
                    this.outputPageBeshiMeisai++;
                    {
                        // Same spare-page copy as on the other sheets. The slot count is reset
                        // after this block, so the heading test below sees 0 and rewrites the
                        // heading.
                        for (int i = this.outputPageBeshiMeisai * ROW_PAR_PAGE_BESHIMEISAI; i < (this.outputPageBeshiMeisai + 1) * ROW_PAR_PAGE_BESHIMEISAI; i++)
                        {
                            this.excelCreator.RowCopy(i, i + ROW_PAR_PAGE_BESHIMEISAI);
                        }
                    }

                    // 明細目を初期化
                    this.outputItemBeshiMeisai = 0;
                }
            }


            //集計階層1,2,3または4の値が変わった場合
            if (this.outputItemBeshiMeisai == 0
                || this.beshiMeisaiShukeiKaiso1Name != beshiRibcWork.First().SHUKEIKAISO_NM_1
                || this.beshiMeisaiShukeiKaiso2Name != beshiRibcWork.First().SHUKEIKAISO_NM_2
                || this.beshiMeisaiShukeiKaiso3Name != beshiRibcWork.First().SHUKEIKAISO_NM_3
                || this.beshiMeisaiShukeiKaiso4Name != beshiRibcWork.First().SHUKEIKAISO_NM_4)
            {
                //既に明細が出力されている場合
                if (this.outputItemBeshiMeisai > 0)
                {
                    // 改ページ
                    this.outputPageBeshiMeisai++;
                    {
                        for (int i = this.outputPageBeshiMeisai * ROW_PAR_PAGE_BESHIMEISAI; i < (this.outputPageBeshiMeisai + 1) * ROW_PAR_PAGE_BESHIMEISAI; i++)
                        {
                            this.excelCreator.RowCopy(i, i + ROW_PAR_PAGE_BESHIMEISAI);
                        }
                        // 明細目を初期化
                        this.outputItemBeshiMeisai = 0;
                    }
                }

                #region [名称/摘要]

                //対象行を算出
                targetRow = (this.outputPageBeshiMeisai * ROW_PAR_PAGE_BESHIMEISAI) + this.POS_BESHIMEISAI_SHUKEI_KAISO1.Y;

                //[名称/摘要]を割り付け
                this.excelCreator.Pos(this.POS_BESHIMEISAI_SHUKEI_KAISO1.X, targetRow).Value = beshiRibcWork.First().SHUKEIKAISO_NM_1 + Resource.Display.TXT_SPACE_MULTI + Resource.Display.TXT_BESHI_MEISAISHO;

                //出力エラー判定
                if (this.excelCreator.ErrorNo != ErrorNo.None)
                {
                    // 出力に失敗した場合
                    return false;
                }

                //集計階層名を制御用変数に格納
                this.beshiMeisaiShukeiKaiso1Name = beshiRibcWork.First().SHUKEIKAISO_NM_1;

                #endregion

                #region [科目]

                //対象行を算出
                targetRow = (this.outputPageBeshiMeisai * ROW_PAR_PAGE_BESHIMEISAI) + this.POS_BESHIMEISAI_SHUKEI_KAISO2.Y;

                //[科目]を割り付け
                this.excelCreator.Pos(this.POS_BESHIMEISAI_SHUKEI_KAISO2.X, targetRow).Value = beshiRibcWork.First().SHUKEIKAISO_NM_2;

                //出力エラー判定
                if (this.excelCreator.ErrorNo != ErrorNo.None)
                {
                    // 出力に失敗した場合
                    return false;
                }

                //集計階層名を制御用変数に格納
                this.beshiMeisaiShukeiKaiso2Name = beshiRibcWork.First().SHUKEIKAISO_NM_2;

                #endregion

                #region [細目]

                //対象行を算出
                targetRow = (this.outputPageBeshiMeisai * ROW_PAR_PAGE_BESHIMEISAI) + this.POS_BESHIMEISAI_SHUKEI_KAISO3.Y;

                //[細目]を割り付け
                this.excelCreator.Pos(this.POS_BESHIMEISAI_SHUKEI_KAISO3.X, targetRow).Value = beshiRibcWork.First().SHUKEIKAISO_NM_3;

                //出力エラー判定
                if (this.excelCreator.ErrorNo != ErrorNo.None)
                {
                    // 出力に失敗した場合
                    return false;
                }

                //集計階層名を制御用変数に格納
                this.beshiMeisaiShukeiKaiso3Name = beshiRibcWork.First().SHUKEIKAISO_NM_3;

                #endregion

                #region [名称/摘要]

                //対象行を算出
                targetRow = (this.outputPageBeshiMeisai * ROW_PAR_PAGE_BESHIMEISAI) + this.POS_BESHIMEISAI_SHUKEI_KAISO4.Y;

                //[名称/摘要]を割り付け
                this.excelCreator.Pos(this.POS_BESHIMEISAI_SHUKEI_KAISO4.X, targetRow).Value = beshiRibcWork.First().SHUKEIKAISO_NM_4;

                //出力エラー判定
                if (this.excelCreator.ErrorNo != ErrorNo.None)
                {
                    // 出力に失敗した場合
                    return false;
                }

                //集計階層名を制御用変数に格納
                this.beshiMeisaiShukeiKaiso4Name = beshiRibcWork.First().SHUKEIKAISO_NM_4;

                #endregion
            }

            //先頭の横罫線を引く
            targetRow = (this.outputPageBeshiMeisai * ROW_PAR_PAGE_BESHIMEISAI) + START_ROW_BESHIMEISAI + (this.outputItemBeshiMeisai * 3);
            // A thin top border runs from the name column to the remarks column on the first row
            // of the group's first slot.
            this.excelCreator.Pos((int)COL_BESHIMEISAI.MEISHO, targetRow, (int)COL_BESHIMEISAI.BIKO, targetRow).Attr.LineTop(BorderStyle.Thin, xlColor.Automatic);
            if (this.excelCreator.ErrorNo != ErrorNo.None)
            {
                // 出力に失敗した場合
                return false;
            }
            //終端の横罫線を引く
            targetRow = (this.outputPageBeshiMeisai * ROW_PAR_PAGE_BESHIMEISAI) + START_ROW_BESHIMEISAI + (this.outputItemBeshiMeisai * 3) + 2;
            // The bottom border sits on the third row of that same first slot, two rows below the
            // top border.
            this.excelCreator.Pos((int)COL_BESHIMEISAI.MEISHO, targetRow, (int)COL_BESHIMEISAI.BIKO, targetRow).Attr.LineBottom(BorderStyle.Thin, xlColor.Automatic);
            if (this.excelCreator.ErrorNo != ErrorNo.None)
            {
                // 出力に失敗した場合
                return false;
            }

            // Rows of the group are written in the order outputExcelFile produced: the row with
            // the key, then ordinary rows, then totals. Each takes its own 3-row slot, with the
            // same column layout as the detail sheet.
            foreach (var ribcFileRecord in beshiRibcWork)
            {
                #region [名称]

                //対象行を算出
                targetRow = (this.outputPageBeshiMeisai * ROW_PAR_PAGE_BESHIMEISAI) + START_ROW_BESHIMEISAI + (this.outputItemBeshiMeisai * 3);

                //名称データを改行ごとに区切る
                var ribcFileRecordZairyoNm = ribcFileRecord.ZAIRYO_NM ?? string.Empty;
                var zairyoNmSplit = ribcFileRecordZairyoNm.Split(new string[] { Environment.NewLine }, System.StringSplitOptions.None);

                //先頭3行分ループ
                for (int zairyo = 0; zairyo < zairyoNmSplit.Count() && zairyo < 3; zairyo++)
                {
                    //文字列を行単位で割り付け
                    this.excelCreator.Pos((int)COL_BESHIMEISAI.MEISHO, targetRow).Value = zairyoNmSplit[zairyo];
                    targetRow++;

                    //出力エラー判定
                    if (this.excelCreator.ErrorNo != ErrorNo.None)
                    {
                        // 出力に失敗した場合
                        return false;
                    }
                }

                #endregion

                #region [規格:摘要]

                //対象行を算出
                targetRow = (this.outputPageBeshiMeisai * ROW_PAR_PAGE_BESHIMEISAI) + START_ROW_BESHIMEISAI + (this.outputItemBeshiMeisai * 3);

                //摘要データを改行ごとに区切る
                var kikakuNmSplit = (ribcFileRecord.KIKAKU_NM ?? string.Empty).Split(new string[] { Environment.NewLine }, System.StringSplitOptions.None);

                //先頭3行分ループ
                for (int kikaku = 0; kikaku < kikakuNmSplit.Count() && kikaku < 3; kikaku++)
                {
                    //文字列を行単位で割り付け
                    this.excelCreator.Pos((int)COL_BESHIMEISAI.TEKIYO, targetRow).Value = kikakuNmSplit[kikaku];
                    targetRow++;

                    //出力エラー判定
                    if (this.excelCreator.ErrorNo != ErrorNo.None)
                    {
                        // 出力に失敗した場合
                        return false;
                    }
                }
                #endregion

                #region [数量]

                //対象行を算出
                targetRow = (this.outputPageBeshiMeisai * ROW_PAR_PAGE_BESHIMEISAI) + START_ROW_BESHIMEISAI + (this.outputItemBeshiMeisai * 3) + (int)ROW_BESHIMEISAI.SURYO;

                //[数量]を割り付け
                this.excelCreator.Pos((int)COL_BESHIMEISAI.SURYO, targetRow).Value = ribcFileRecord.SURYO_SU;

                //出力エラー判定
                if (this.excelCreator.ErrorNo != ErrorNo.None)
                {
                    // 出力に失敗した場合
                    return false;
                }

                #endregion

                #region [単位]

                //対象行を算出
                targetRow = (this.outputPageBeshiMeisai * ROW_PAR_PAGE_BESHIMEISAI) + START_ROW_BESHIMEISAI + (this.outputItemBeshiMeisai * 3) + (int)ROW_BESHIMEISAI.TANI;

                //[単位]を割り付け
                this.excelCreator.Pos((int)COL_BESHIMEISAI.TANI, targetRow).Value = ribcFileRecord.TANI_NM;

                //出力エラー判定
                if (this.excelCreator.ErrorNo != ErrorNo.None)
                {
                    // 出力に失敗した場合
                    return false;
                }

                #endregion

                #region [単価]

                //対象行を算出
                targetRow = (this.outputPageBeshiMeisai * ROW_PAR_PAGE_BESHIMEISAI) + START_ROW_BESHIMEISAI + (this.outputItemBeshiMeisai * 3) + (int)ROW_BESHIMEISAI.TANKA;

                //[単価]を割り付け
                this.excelCreator.Pos((int)COL_BESHIMEISAI.TANKA, targetRow).Value = ribcFileRecord.TANKA;

                //出力エラー判定
                if (this.excelCreator.ErrorNo != ErrorNo.None)
                {
                    // 出力に失敗した場合
                    return false;
                }

                #endregion

                #region [金額]

                //対象行を算出
                targetRow = (this.outputPageBeshiMeisai * ROW_PAR_PAGE_BESHIMEISAI) + START_ROW_BESHIMEISAI + (this.outputItemBeshiMeisai * 3) + (int)ROW_BESHIMEISAI.KINGAKU;

                //[金額]を割り付け
                this.excelCreator.Pos((int)COL_BESHIMEISAI.KINGAKU, targetRow).Value = ribcFileRecord.KINGAKU;

                //出力エラー判定
                if (this.excelCreator.ErrorNo != ErrorNo.None)
                {
                    // 出力に失敗した場合
                    return false;
                }

                #endregion

                #region [備考]

                //対象行を算出
                targetRow = (this.outputPageBeshiMeisai * ROW_PAR_PAGE_BESHIMEISAI) + START_ROW_BESHIMEISAI + (this.outputItemBeshiMeisai * 3);

                // Only the row that carries BESHIKAISO_KEY shows the key in the remarks column;
                // every other row shows up to three remarks lines.
                if (ribcFileRecord.BESHIKAISO_KEY != null)
                {
                    this.excelCreator.Pos((int)COL_BESHIMEISAI.BIKO, targetRow).Value = ribcFileRecord.BESHIKAISO_KEY;

                    if (this.excelCreator.ErrorNo != ErrorNo.None)
                    {
                        // 出力に失敗した場合
                        return false;
                    }
                }
                else
                {
                    //備考データを改行ごとに区切る
                    var bikoSplit = (ribcFileRecord.BIKO_NM ?? string.Empty).Split(new string[] { Environment.NewLine }, System.StringSplitOptions.None);

                    //先頭3行分ループ
                    for (int biko = 0; biko < bikoSplit.Count() && biko < 3; biko++)
                    {
                        //文字列を行単位で割り付け
                        this.excelCreator.Pos((int)COL_BESHIMEISAI.BIKO, targetRow).Value = bikoSplit[biko];
                        targetRow++;

                        //出力エラー判定
                        if (this.excelCreator.ErrorNo != ErrorNo.None)
                        {
                            // 出力に失敗した場合
                            return false;
                        }
                    }
                }

                #endregion

                //出力明細数をカウントアップ
                this.outputItemBeshiMeisai++;

                //1ページあたりに出力する件数の折り返し
                if (this.outputItemBeshiMeisai >= ITEM_PAR_PAGE_BESHIMEISAI)
                {
                    // 改ページ
                    this.outputPageBeshiMeisai++;
                    {
                        // When a group runs past 20 slots, the page advances mid-group and the
                        // heading block at the top of this method is not reached again. So the
                        // four stored heading names are written once more here, on the new page.
                        for (int i = this.outputPageBeshiMeisai * ROW_PAR_PAGE_BESHIMEISAI; i < (this.outputPageBeshiMeisai + 1) * ROW_PAR_PAGE_BESHIMEISAI; i++)
                        {
                            this.excelCreator.RowCopy(i, i + ROW_PAR_PAGE_BESHIMEISAI);
                        }
                        // 明細目を初期化
                        this.outputItemBeshiMeisai = 0;

                        //ページが変わるため、集計階層を再度割り付け
                        //集計階層1
                        var excelCoveraged1 = this.POS_BESHIMEISAI_SHUKEI_KAISO1;
                        // Each heading goes on the new page's first row plus the point's Y, in the
                        // point's X column. Level 1 gets the same sheet-title suffix as in the
                        // heading block above.
                        targetRow = (this.outputPageBeshiMeisai * ROW_PAR_PAGE_BESHIMEISAI) + excelCoveraged1.Y;
                        this.excelCreator.Pos(excelCoveraged1.X, targetRow).Value = this.beshiMeisaiShukeiKaiso1Name + Resource.Display.TXT_SPACE_MULTI + Resource.Display.TXT_BESHI_MEISAISHO;
                        if (this.excelCreator.ErrorNo != ErrorNo.None)
                        {
                            // 出力に失敗した場合
                            return false;
                        }

                        var excelCoveraged2 = this.POS_BESHIMEISAI_SHUKEI_KAISO2;
                        targetRow = (this.outputPageBeshiMeisai * ROW_PAR_PAGE_BESHIMEISAI) + excelCoveraged2.Y;
                        this.excelCreator.Pos(excelCoveraged2.X, targetRow).Value = this.beshiMeisaiShukeiKaiso2Name;
                        if (this.excelCreator.ErrorNo != ErrorNo.None)
                        {
                            // 出力に失敗した場合
                            return false;
                        }

                        var excelCoveraged3 = this.POS_BESHIMEISAI_SHUKEI_KAISO3;
                        targetRow = (this.outputPageBeshiMeisai * ROW_PAR_PAGE_BESHIMEISAI) + excelCoveraged3.Y;
                        this.excelCreator.Pos(excelCoveraged3.X, targetRow).Value = this.beshiMeisaiShukeiKaiso3Name;
                        if (this.excelCreator.ErrorNo != ErrorNo.None)
                        {
                            // 出力に失敗した場合
                            return false;
                        }

                        var excelCoveraged4 = this.POS_BESHIMEISAI_SHUKEI_KAISO4;
                        targetRow = (this.outputPageBeshiMeisai * ROW_PAR_PAGE_BESHIMEISAI) + excelCoveraged4.Y;
                        this.excelCreator.Pos(excelCoveraged4.X, targetRow).Value = this.beshiMeisaiShukeiKaiso4Name;
                        if (this.excelCreator.ErrorNo != ErrorNo.None)
                        {
                            // 出力に失敗した場合
                            return false;
                        }

                    }
                }
            }
            return true;
        }
    }
}
