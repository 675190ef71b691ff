/*
 * Writes the overview analysis of one selected property to a single-sheet Excel workbook.
 * ReadDataGaiBunJohoAsync fetches the analysis rows from the server, and ReadHanyoNameInfAsync
 * fetches the journal-name master. TargetTablesUpdateAsync takes both, plus the target path, and
 * writes the property name and then one row per analysis item. It returns the message that
 * ShowMessages then displays. The nested constant classes hold the file name prefix, the
 * save-dialog filter pieces and the timestamp format.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using BRATEFEN.Utility;
using JalvoRia.ExcelCreator;
using JalvoRia.ExcelCreator.Xlsx;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 案件物件一覧: 選んだ物件の概要分析情報を Excel に出力する
    /// </summary>
    public partial class C010_010_ProjectBuken : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>
        /// 出力ファイルの名前と種類
        /// </summary>
        private static class Helper
        {
            /// <summary>出力ファイル名の先頭 (後ろに日時が付く)</summary>
            public const string OUTPUT_FILENAME_KEN = "GaiyoBunseki_";

            /// <summary>保存ダイアログのフィルタ ({0} 種類名、{1} {2} 拡張子)</summary>
            public const string OUTPUT_FILTER = "{0}|*{1};*{2}";
        }

        /// <summary>
        /// 出力ファイルの拡張子
        /// </summary>
        private static class Extension
        {
            /// <summary>保存ダイアログの種類名</summary>
            public const string helpProject = "Excel";

            /// <summary>Excel 2007 マクロ有効ブック</summary>
            public const string excel_2007_macro = ".xlsm";

            /// <summary>Excel 2007 ブック</summary>
            public const string excel_2007 = ".xlsx";
        }

        /// <summary>
        /// 日時の書式
        /// </summary>
        private static class ConstantUtility
        {
            /// <summary>分までの日時 (ファイル名用)</summary>
            public const string DateFormatStrMinute = "yyyyMMddHHmm";
        }

        /// <summary>仕訳名の汎用名称カテゴリ番号</summary>
        private const int HANYO_CATEGORY_SHIWAKE = 8651;

        /// <summary>
        /// 物件の概要分析情報を読む (失敗時は null)
        /// </summary>
        private async Task<IEnumerable<UdtGaiyoBunsekiJoho>> ReadDataGaiBunJohoAsync(UdtIOProjectBukenInf_List buken)
        {
            // With no property selected, nothing is sent.
            if (buken == null)
            {
                return null;
            }
            UdtGaiyoBunsekiJoho sendJoho = new UdtGaiyoBunsekiJoho { BUKEN_NO = buken.BUKEN_NO, KOMOKU_NO = 0 };
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(this, "C030_BukenUpdate.svc/GetGaiyoBunsekiInf", sendJoho);
            string status = ServiceUtility.GetStatus(response);
            // Enum.Parse throws if the status text is not a member name. Every status other than
            // C030_OK counts as a failure and gives null.
            if ((ServiceStatusConstant.C030_GET_GAIYO_BUNSEKI)Enum.Parse(typeof(ServiceStatusConstant.C030_GET_GAIYO_BUNSEKI), status)
                != ServiceStatusConstant.C030_GET_GAIYO_BUNSEKI.C030_OK)
            {
                return null;
            }
            // On success, the body is read as a list of analysis rows and returned as a sequence.
            return ServiceUtility.GetResponseObject<List<UdtGaiyoBunsekiJoho>>(response);
        }

        /// <summary>
        /// 仕訳名 (汎用名称) を読む
        /// </summary>
        private Task<IEnumerable<SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet>> ReadHanyoNameInfAsync()
        {
            // A single parameter for category HANYO_CATEGORY_SHIWAKE limits the request to the
            // journal-name entries.
            return this.GetHanyoNameListAsync(new List<SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNamePrm>
            {
                new SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNamePrm(HANYO_CATEGORY_SHIWAKE)
            });
        }

        /// <summary>
        /// 概要分析情報を Excel に書き出し、知らせる文を返す (書けないときは null)
        /// </summary>
        /// <param name="fileName">出力先</param>
        /// <param name="buken">出力する物件</param>
        /// <param name="gaiyoBunsekiJoho">概要分析情報</param>
        /// <param name="shiwakeName">仕訳名</param>
        private Task<string[]> TargetTablesUpdateAsync(string fileName, UdtIOProjectBukenInf_List buken,
            IEnumerable<UdtGaiyoBunsekiJoho> gaiyoBunsekiJoho,
            IEnumerable<SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet> shiwakeName)
        {
            // A failed read from ReadDataGaiBunJohoAsync arrives here as null, so the load-error
            // title is shown and no book is created.
            if (gaiyoBunsekiJoho == null)
            {
                MessageBox.Show(Message.EZ999_003, Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return Task.FromResult<string[]>(null);
            }
            XlsxCreator excel = new XlsxCreator();
            // The book is created at fileName with one sheet in 2007 format; on any error code
            // nothing is written and null is returned.
            if (excel.CreateBook(fileName, 1, xlsxVersion.ver2007) != ErrorNo.NoError)
            {
                MessageBox.Show(Message.EZ999_003, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return Task.FromResult<string[]>(null);
            }
            // Pos takes the column first and then the row, so cell (0,0) holds the property name
            // and data rows start at row 1.
            excel.Pos(0, 0).Value = buken.BUKEN_NM_1;
            int row = 1;
            foreach (UdtGaiyoBunsekiJoho joho in gaiyoBunsekiJoho)
            {
                // The journal name is the first master entry whose HANYO_MEISHO_KBN equals the
                // item's KAMOKU_KBN; with no match, or with a null master list, the cell gets
                // null.
                string shiwake = shiwakeName?.FirstOrDefault(x => x.HANYO_MEISHO_KBN == joho.KAMOKU_KBN)?.HANYO_NM;
                // Fixes the eight columns of each row: item name, journal name, then KG_SU,
                // SAIYO_SUTI and SANSHUTSU_SUTI, each followed by its unit name.
                object[] values = { joho.KOMOKU_NM, shiwake, joho.KG_SU, joho.KG_SU_TANI_NM, joho.SAIYO_SUTI, joho.SAIYO_TANI_NM, joho.SANSHUTSU_SUTI, joho.SANSHUTSU_TANI_NM };
                for (int col = 0; col < values.Length; col++)
                {
                    excel.Pos(col, row).Value = values[col];
                }
                row++;
            }
            // The workbook is only written to disk when it is closed with boSave set. All the work
            // runs synchronously, so the returned Task has already completed.
            excel.CloseBook(boSave: true);
            return Task.FromResult(new[] { Message.MessageResult_SYORI_SEIKO });
        }

        /// <summary>
        /// 文を順に知らせる
        /// </summary>
        private void ShowMessages(string[] messages)
        {
            // Each message gets its own modal box, in order, and each must be dismissed before the
            // next one appears.
            foreach (string message in messages)
            {
                MessageBox.Show(message, Display.DLG_INFO_TITLE, MessageBoxButton.OK, MessageBoxImage.Information);
            }
        }
    }
}
