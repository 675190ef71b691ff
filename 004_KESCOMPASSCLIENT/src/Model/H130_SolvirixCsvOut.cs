/*
 * Fetches a property's Solvirix CSV lines from the server and writes them to fileName in
 * Shift_JIS. When the service status is not SUCCESS it returns false and leaves the file
 * untouched.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// Solvirix 用 CSV 出力 (サーバが作る CSV の行をファイルに書く)
    /// </summary>
    public class H130_SolvirixCsvOut
    {
        /// <summary>
        /// 物件の Solvirix 用 CSV を作成する
        /// </summary>
        /// <param name="fileName">出力先ファイル</param>
        /// <param name="bukenNo">物件番号</param>
        /// <param name="owner">呼出し元画面</param>
        /// <returns>書いたとき true</returns>
        public async Task<bool> SolvirixCsvCreate(string fileName, int? bukenNo, Window owner)
        {
            var response = await EsHttpClient.Instance.SendRequestAsync(owner, ServiceConstant.H040_OUT_CSV_SOLVIRIX, bukenNo);
            // The status text is parsed into the H040_EXCEL_FILE_TEIKYO enum. Text that names no
            // member makes Enum.Parse throw instead of returning false.
            if ((ServiceStatusConstant.H040_EXCEL_FILE_TEIKYO)Enum.Parse(typeof(ServiceStatusConstant.H040_EXCEL_FILE_TEIKYO), ServiceUtility.GetStatus(response)) != ServiceStatusConstant.H040_EXCEL_FILE_TEIKYO.SUCCESS)
            {
                return false;
            }
            // A missing response body becomes an empty array, so a success with no lines still
            // creates or empties the file.
            IEnumerable<string> lines = ServiceUtility.GetResponseObject<IEnumerable<string>>(response) ?? new string[0];
            File.WriteAllLines(fileName, lines, Encoding.GetEncoding("Shift_JIS"));
            return true;
        }
    }
}
