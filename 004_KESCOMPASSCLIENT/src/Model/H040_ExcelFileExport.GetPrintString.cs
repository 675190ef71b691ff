/*
 * Helpers for the Excel and PDF export: one computes a settlement difference whose sign depends on
 * an application setting, and the other turns a nullable amount into print text based on the
 * export object's PDF and zero-printing flags.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;

using System.Drawing.Imaging;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class H040_ExcelFileExport
    {
        #region 精算書差額
        /// <summary>
        /// 主契約の精算書の差額を取得する
        /// </summary>
        /// <param name="kingaku1">請求金額①</param>
        /// <param name="kingaku2">請求金額②</param>
        /// <returns>主契約の差額を返す。</returns>
        private decimal? getSagaku(decimal? kingaku1, decimal? kingaku2)
        {
            decimal? temp_sagaku;
            // A null amount counts as 0, so the result is never null; for example, with 500 and
            // 300, true gives 200 and false gives -200.
            if (K_ESCOMPASS_CLIENT.Properties.Settings.Default.MODE2_PRINT_SAGAKU_GENZAN_ASC)
            {
                temp_sagaku = kingaku1.GetValueOrDefault() - kingaku2.GetValueOrDefault();
            }
            else
            {
                temp_sagaku = kingaku2.GetValueOrDefault() - kingaku1.GetValueOrDefault();
            }

            return temp_sagaku;
        }
        #endregion

        #region 帳票出力・印刷関連
        private string getPrintString(decimal? number)
        {
            string rtn = string.Empty;
            if (number != null)
            {
                decimal stlNumber = (decimal)number;

                // Outside PDF mode, the "#,#" format groups digits with the current culture's
                // separator and gives an empty string for 0.
                if (dobjExcelCreate.PdfFlag)
                {
                    rtn = cnvGakuPdfFomat(stlNumber);

                }
                else
                {
                    rtn = stlNumber.ToString("#,#");
                }

                // When MEI_ZERO_INJI_FLG is false, a zero prints as a single space, whichever
                // format produced the text.
                if (number == 0 && number != null && dobjExcelCreate.MEI_ZERO_INJI_FLG == false)
                {
                    rtn = " ";
                }
            }
            // A null number returns an empty string.
            return rtn;
        }
        #endregion
    }
}
