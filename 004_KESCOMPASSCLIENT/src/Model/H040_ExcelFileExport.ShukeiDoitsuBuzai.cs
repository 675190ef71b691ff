/*
 * Decides whether the page-total line printed outside the grid would collide with the statement
 * footer comment, and builds the detail lists used for output by merging identical materials. The
 * merging step shares state through the shukeiMeisaiInf, shukeiMeisaiDetail and shukeiKohiDetail
 * fields, which are filled from datateikyoRet according to dobjExcelCreate flags. EditMeishoTekiyo
 * is called first, with the same lists that are then assigned and aggregated.
 */
#pragma warning disable 1591
using System;

using System.Linq;

using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

using K_ESCOMPASS_CLIENT.Properties;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// Excel出力共通処理
    /// </summary>
    public partial class H040_ExcelFileExport
    {
        /// <summary>
        /// 範囲外、頁計、かつ、内訳書コメントが存在するか判定
        /// </summary>
        /// <returns>true (存在する) / false (存在しない)</returns>
        private bool judgeCollisionOfPageRangaiKeiAndUchiwakeshoComment()
        {
            // True only when all four conditions hold. For example, if either MODE2 comment
            // setting is true, the result is false even when the flag is set and the footer
            // comment is present.
            return dobjExcelCreate.RANGAI_PAGEKEI_INJI_FLG
                && !string.IsNullOrEmpty(dobjExcelCreate.UCHI_FOOTER_COMENT)
                && !Settings.Default.MODE2_PRINT_FLG_COMMENT1
                && !Settings.Default.MODE2_PRINT_FLG_COMMENT2;
        }

        /// <summary>
        /// 同一部材として集計を行う
        /// </summary>
        private void shukeiDoitsuBuzai()
        {
            // 摘要行挿入
            H000_FileExportCommon.EditMeishoTekiyo(this.datateikyoRet.MeisaiInfRetList, 
                                                         this.datateikyoRet.MeisaiDetailRetList, 
                                                         this.datateikyoRet.MeisaikeTekiyoRetList, 
                                                         dobjExcelCreate.SETSUBI_YOTO_INJI_KBN.Value,
                                                         dobjExcelCreate.SETSUBI_SEKO_INJI_KBN.Value);

            // 集計結果の初期化
            this.shukeiMeisaiInf = this.datateikyoRet.MeisaiInfRetList;
            this.shukeiMeisaiDetail = this.datateikyoRet.MeisaiDetailRetList;
            this.shukeiKohiDetail = this.datateikyoRet.KohiDetailRetList;

            // When this is false, or the report is an internal management report, the fields keep
            // the unaggregated lists set just above.
            if (dobjExcelCreate.dataOffer == true)
            {
                //配筋表等の場合、配筋表等印刷は摘要行を考慮する必要がなく、DataGridの情報の集計を優先させる。
                if (dobjExcelCreate.SHANAI_KANRI_CHOHYO_FLG == false)
                {
                    // Only Item1 and Item2 are taken from the result, so shukeiKohiDetail stays
                    // the unaggregated list even after merging.
                    var shukei = H000_FileExportCommon.ShukeiMeisaiInfAndDetail(datateikyoRet.MeisaiInfRetList,
                                                               datateikyoRet.MeisaiDetailRetList,
                                                               datateikyoRet.MeisaikeTekiyoRetList,
                                                               datateikyoRet.KohiDetailRetList,
                                                               dobjExcelCreate.MEISAI_LEVEL_KBN);

                    // If either aggregated list is empty, both fields keep the raw lists, so the
                    // header and detail lists never mix aggregated and unaggregated data.
                    if (shukei.Item1.Count() > 0 && shukei.Item2.Count() > 0)
                    {
                        this.shukeiMeisaiInf = shukei.Item1;
                        this.shukeiMeisaiDetail = shukei.Item2;
                    }
                }
            }
        }
    }
}
#pragma warning restore 1591
