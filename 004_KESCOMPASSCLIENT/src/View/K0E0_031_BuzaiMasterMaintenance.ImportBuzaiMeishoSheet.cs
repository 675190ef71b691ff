/*
 * Reads sheet 0 of the Excel workbook into a list of UdtMstBuzaiMeisho rows, checking each cell's
 * Shift_JIS byte length or integer format as it goes. At the first bad cell it shows a message and
 * returns null instead of a partial list. After the whole sheet passes, checkBuzaiMeishoPrimaryKey
 * looks for duplicate name codes. The helpers for the 適用 and 単価 lists share one pattern: group by
 * the key fields and return the first group with more than one row as a new object holding only
 * those keys, or null when there is none.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT_USER;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class K0E0_031_BuzaiMasterMaintenance : K000_BaseMasterMaintenance
    {
        #region Private Methods

        /// <summary>
        /// 部材適用テーブル主キーチェック
        /// </summary>
        /// <param name="buzaiTekiyoList">部材適用リスト</param>
        private UdtMstBuzaiTekiyo checkBuzaiTekiyoPrimaryKey(IEnumerable<UdtMstBuzaiTekiyo> buzaiTekiyoList)
        {
            // Anonymous-type keys compare by field value, so rows (A,01,1), (A,01,1) and (A,01,2)
            // form two groups, and (A,01,1) has count 2.
            var query = buzaiTekiyoList
                .GroupBy(buzaiTekiyo => new { buzaiTekiyo.MEISHO_CD, buzaiTekiyo.TEKIYO_CD, buzaiTekiyo.DISP_NO })
                .Select(g => new
                {
                    Key = g.Key,
                    count = g.Count()
                });

            // GroupBy runs here, when the loop first enumerates the query; groups come out in the
            // order their key first appears, so the earliest duplicate key is the one reported.
            foreach (var item in query)
            {
                if (item.count > 1)
                {
                    // Only the key fields are filled, which is enough for the caller to test for
                    // null and to show the duplicate key.
                    return new UdtMstBuzaiTekiyo()
                    {
                        MEISHO_CD = item.Key.MEISHO_CD,
                        TEKIYO_CD = item.Key.TEKIYO_CD,
                        DISP_NO = item.Key.DISP_NO,
                    };
                }
            }

            // Null means no key repeats, which includes an empty input list.
            return null;
        }



        /// <summary>
        /// 部材単価必須チェック
        /// </summary>
        private int checkBuzaiTankaNotNull()
        {
            // Counts rows in boundBuzaiTankaList that miss any required value; nullable fields
            // must be non-null and code strings non-empty, so a row whose only gap is an empty
            // BUI_CD adds 1, and a complete or empty list gives 0.
            return boundBuzaiTankaList.Where(item => !(
                item.SEDAI_NO != null
                && !string.IsNullOrEmpty(item.MEISHO_CD)
                && !string.IsNullOrEmpty(item.TEKIYO_CD)
                && item.NAIGAI_KBN != null
                && !string.IsNullOrEmpty(item.BUI_CD)
                && item.DELETE_FLG != null
                && item.TANKA_KEISAN_KBN != null)).Count();
        }

        /// <summary>
        /// 部材単価テーブル主キーチェック
        /// </summary>
        /// <param name="buzaiTankaList">部材単価リスト</param>
        private UdtMstBuzaiTanka checkBuzaiTankaPrimaryKey(IEnumerable<UdtMstBuzaiTanka> buzaiTankaList)
        {
            // DELETE_FLG and TANKA_KEISAN_KBN are not in the key, so two rows that differ only in
            // those fields still count as a duplicate.
            var query = buzaiTankaList
                .GroupBy(item => new { item.SEDAI_NO, item.MEISHO_CD, item.TEKIYO_CD, item.NAIGAI_KBN, item.BUI_CD })
                .Select(g => new
                {
                    Key = g.Key,
                    count = g.Count()
                });

            foreach (var item in query)
            {
                if (item.count > 1)
                {
                    return new UdtMstBuzaiTanka()
                    {
                        SEDAI_NO = item.Key.SEDAI_NO,
                        MEISHO_CD = item.Key.MEISHO_CD,
                        TEKIYO_CD = item.Key.TEKIYO_CD,
                        NAIGAI_KBN = item.Key.NAIGAI_KBN,
                        BUI_CD = item.Key.BUI_CD,
                    };
                }
            }
            // Null means every five-field key is unique.
            return null;
        }


        #endregion Private Methods

        #region Protected Methods


        #endregion Protected Methods

        #region Excelにインポート関数

        /// <summary>
        /// シート０インポート
        /// </summary>
        private IEnumerable<UdtMstBuzaiMeisho> importBuzaiMeishoSheet()
        {
            // Rows collect here and are handed back only if the whole sheet passes.
            var buzaiMeishoData = new List<UdtMstBuzaiMeisho>();

            //シート０選択
            excelCreator.SheetNo = 0;

            //編集文字数
            Encoding enc = Encoding.GetEncoding("Shift_JIS");

            // 読込み
            for (int row = 1;
            !string.IsNullOrEmpty(excelCreator.Pos(0, row).Str);
                row++)
            {
                // Row 0 is never read, and the loop stops at the first row whose column 0 cell is
                // empty, so a blank there ends the import and later rows are skipped; fields start
                // at column 1 and col moves by one after each, so this order must match the
                // sheet's columns.
                int col = 1;
                UdtMstBuzaiMeisho uidt = new UdtMstBuzaiMeisho();

                // 部材名称コード
                uidt.MEISHO_CD = excelCreator.Pos(col, row).Str;
                // The code is required, and its Shift_JIS byte count must equal LENGTH_MEISHO_CD
                // exactly; full-width characters count two bytes, so "ABC" is 3 bytes and "ＡＢＣ" is
                // 6.
                if (string.IsNullOrEmpty(uidt.MEISHO_CD) ||
                    enc.GetByteCount(uidt.MEISHO_CD) != LENGTH_MEISHO_CD)
                {
                    //入力パラメータNG(データチェックエラー)
                    MessageBox.Show(string.Format(
                        K_ESCOMPASS_CLIENT.Resource.MstMessage.EK000_003, row, K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_MEISHO_CD));
                    // Returning null drops every row read so far, so the caller never gets partial
                    // data; the message shows the sheet row index used in Pos.
                    return null;
                }
                col += 1;

                // 元名称
                uidt.MOTO_NM = excelCreator.Pos(col, row).Str;
                // Name fields are optional, and LENGTH_TEXT is an upper limit on bytes, not an
                // exact length.
                if (!string.IsNullOrEmpty(uidt.MOTO_NM) && enc.GetByteCount(uidt.MOTO_NM) > LENGTH_TEXT)
                {
                    //入力パラメータNG(データチェックエラー)
                    MessageBox.Show(string.Format(
                        K_ESCOMPASS_CLIENT.Resource.MstMessage.EK000_003, row, K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_MOTO_NM));
                    return null;
                }
                col += 1;

                // 定名称
                uidt.TEI_NM = excelCreator.Pos(col, row).Str;
                // Same optional, maximum-byte rule as the previous name.
                if (!string.IsNullOrEmpty(uidt.TEI_NM) && enc.GetByteCount(uidt.TEI_NM) > LENGTH_TEXT)
                {
                    //入力パラメータNG(データチェックエラー)
                    MessageBox.Show(string.Format(
                        K_ESCOMPASS_CLIENT.Resource.MstMessage.EK000_003, row, K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_TEI_NM));
                    return null;
                }
                col += 1;

                // 元語言２名称
                uidt.MOTO_LANG2_NM = excelCreator.Pos(col, row).Str;
                // Same optional, maximum-byte rule for the second-language name.
                if (!string.IsNullOrEmpty(uidt.MOTO_LANG2_NM) && enc.GetByteCount(uidt.MOTO_LANG2_NM) > LENGTH_TEXT)
                {
                    //入力パラメータNG(データチェックエラー)
                    MessageBox.Show(string.Format(
                        K_ESCOMPASS_CLIENT.Resource.MstMessage.EK000_003, row, K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_MOTO_LANG2_NM));
                    return null;
                }
                col += 1;

                // 定語言２名称
                uidt.TEI_LANG2_NM = excelCreator.Pos(col, row).Str;
                // Same optional, maximum-byte rule.
                if (!string.IsNullOrEmpty(uidt.TEI_LANG2_NM) && enc.GetByteCount(uidt.TEI_LANG2_NM) > LENGTH_TEXT)
                {
                    //入力パラメータNG(データチェックエラー)
                    MessageBox.Show(string.Format(
                        K_ESCOMPASS_CLIENT.Resource.MstMessage.EK000_003, row, K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_TEI_LANG2_NM));
                    return null;
                }
                col += 1;

                // 分野Ｃ
                uidt.BUNYA_CD = excelCreator.Pos(col, row).Str;
                // Classification codes may be empty, but a code that is present must be exactly
                // LENGTH_EACH_CD bytes, shorter or longer.
                if (!string.IsNullOrEmpty(uidt.BUNYA_CD) && enc.GetByteCount(uidt.BUNYA_CD) != LENGTH_EACH_CD)
                {
                    //入力パラメータNG(データチェックエラー)
                    MessageBox.Show(string.Format(
                        K_ESCOMPASS_CLIENT.Resource.MstMessage.EK000_003, row, K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_BUNYA_CD));
                    return null;
                }
                col += 1;

                // 大分類Ｃ
                uidt.DAIBUNRUI_CD = excelCreator.Pos(col, row).Str;
                // Same exact-length rule as 分野Ｃ.
                if (!string.IsNullOrEmpty(uidt.DAIBUNRUI_CD) && enc.GetByteCount(uidt.DAIBUNRUI_CD) != LENGTH_EACH_CD)
                {
                    //入力パラメータNG(データチェックエラー)
                    MessageBox.Show(string.Format(
                        K_ESCOMPASS_CLIENT.Resource.MstMessage.EK000_003, row, K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_DAIBUNRUI_CD));
                    return null;
                }
                col += 1;

                // 中分類Ｃ
                uidt.CHUBUNRUI_CD = excelCreator.Pos(col, row).Str;
                // Same exact-length rule.
                if (!string.IsNullOrEmpty(uidt.CHUBUNRUI_CD) && enc.GetByteCount(uidt.CHUBUNRUI_CD) != LENGTH_EACH_CD)
                {
                    //入力パラメータNG(データチェックエラー)
                    MessageBox.Show(string.Format(
                        K_ESCOMPASS_CLIENT.Resource.MstMessage.EK000_003, row, K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_CHUBUNRUI_CD));
                    return null;
                }
                col += 1;

                // 小分類Ｃ
                uidt.SHOBUNRUI_CD = excelCreator.Pos(col, row).Str;
                // Same exact-length rule.
                if (!string.IsNullOrEmpty(uidt.SHOBUNRUI_CD) && enc.GetByteCount(uidt.SHOBUNRUI_CD) != LENGTH_EACH_CD)
                {
                    //入力パラメータNG(データチェックエラー)
                    MessageBox.Show(string.Format(
                        K_ESCOMPASS_CLIENT.Resource.MstMessage.EK000_003, row, K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_SHOBUNRUI_CD));
                    return null;
                }
                col += 1;

                // 細分類Ｃ
                uidt.SAIBUNRUI_CD = excelCreator.Pos(col, row).Str;
                // Same exact-length rule.
                if (!string.IsNullOrEmpty(uidt.SAIBUNRUI_CD) && enc.GetByteCount(uidt.SAIBUNRUI_CD) != LENGTH_EACH_CD)
                {
                    //入力パラメータNG(データチェックエラー)
                    MessageBox.Show(string.Format(
                        K_ESCOMPASS_CLIENT.Resource.MstMessage.EK000_003, row, K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_SAIBUNRUI_CD));
                    return null;
                }
                col += 1;
                // 内訳種別
                string sortTypeKbn = excelCreator.Pos(col, row).Str;
                // An empty cell leaves SORTTYPE_KBN at the value the new object starts with.
                if (!string.IsNullOrEmpty(sortTypeKbn))
                {
                    // int.TryParse accepts "3" or " 3" but rejects "3.0" or "A"; this error label
                    // comes from Display rather than MstDisplay.
                    if (!int.TryParse(sortTypeKbn, out int intSortTypeKbn))
                    {
                        //入力パラメータNG(データチェックエラー)
                        MessageBox.Show(string.Format(K_ESCOMPASS_CLIENT.Resource.MstMessage.EK000_003, row, K_ESCOMPASS_CLIENT.Resource.Display.TXT_UCHIWAKE_SHUBETSU_KBN));
                        return null;
                    }
                    else
                    {
                        uidt.SORTTYPE_KBN = intSortTypeKbn;
                    }
                }
                col += 1;

                // 更新ＣＤ
                uidt.UPDATE_CD = "I";

                buzaiMeishoData.Add(uidt);
            }

            // The duplicate check runs only after all cells pass, so a cell error on any row is
            // reported before a duplicate code.
            UdtMstBuzaiMeisho checkMstochi = checkBuzaiMeishoPrimaryKey(buzaiMeishoData);
            if (checkMstochi != null)
            {
                // Only the first duplicated name code is shown, joined to the message text with
                // the code label and a space.
                MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.MstMessage.EK000_006
                                + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_MEISHO_CD + K_ESCOMPASS_CLIENT.Resource.Display.TXT_SPACE + checkMstochi.MEISHO_CD,
                          K_ESCOMPASS_CLIENT.Resource.Display.DLG_IMPORT_ERROR, MessageBoxButton.OK,
                          MessageBoxImage.Error);

                return null;
            }
            // Can be an empty list when row 1 has no column 0 value; callers must treat null as
            // the error case and empty as a valid sheet with no data.
            return buzaiMeishoData;
        }
        #endregion
    }
}
