/*
 * Defines one column layout shared by two master grids and their export: Fields gives each
 * column's binding path, Headers gives the caption at the same index, Setting builds the
 * GcSpreadGrid columns from both, and ReadRow fills a row object from an exported sheet row. Both
 * arrays hold 77 entries in the same order: 20 fixed columns, five columns for each of makers 1 to
 * 10, six audit columns, and finally the hidden update code UPDATE_CD. A column added to Fields
 * must be added to Headers at the same index, or every later caption shifts and Setting runs past
 * the end of the header array.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 提出掛率マスタ（K0A0_004）と物件の提出掛率マスタ（K0C0_014）の一覧の列：両画面の列位置 colMstTeikake とエクスポートの列の順
    /// </summary>
    public static class TeiKakeritsuMasterColumns
    {
        /// <summary>
        /// 列の項目名（最後は非表示の更新区分）
        /// </summary>
        public static readonly string[] Fields = new string[] { "TEI_KAKERITSU_CD", "TEI_KAKERITSU_NM", "GENKASHUKEI_NO", "GENKASHUKEI_NM", "GROUP_NO", "GROUP_NM",
            "HYOJUN_RT", "SBUKKEN_RT", "MBUKKEN_RT", "LBUKKEN_RT", "DISP_NO", "BUNSEKIHYO_NO", "BUNSEKI_NM", "BUNSEKISHUKEI_NO", "BUNSHU_NM",
            "BUGAKARI_BACKCOLOR_KBN", "TEIKA_BACKCOLOR_KBN", "MAKER_NM", "SONOTA_FLG", "SHOKEIHI_SHUBETSU_KBN" }
            .Concat(Enumerable.Range(1, 10).SelectMany(n => new string[] { "MAKER_" + n + "_NM", "MAKER_" + n + "_HYOJUN_RT", "MAKER_" + n + "_SBUKKEN_RT", "MAKER_" + n + "_MBUKKEN_RT", "MAKER_" + n + "_LBUKKEN_RT" }))
            .Concat(new string[] { "CREATE_LOGIN_ID", "CREATE_DT", "CREATE_PG", "UPDATE_LOGIN_ID", "UPDATE_DT", "UPDATE_PG", "UPDATE_CD" }).ToArray();

        /// <summary>
        /// 入力しない列（番号から引く名称、作成・更新の記録）
        /// </summary>
        private static readonly string[] LockedFields = { "GENKASHUKEI_NM", "GROUP_NM", "BUNSEKI_NM", "BUNSHU_NM", "CREATE_LOGIN_ID", "CREATE_DT", "CREATE_PG", "UPDATE_LOGIN_ID", "UPDATE_DT", "UPDATE_PG" };

        /// <summary>
        /// 列の見出し（エクスポートの見出しと同じ）
        /// </summary>
        public static string[] Headers()
        {
            // makers[i] is the prefix for the four rate captions of maker i+1, and makerNames[i]
            // is that maker's name caption, so index 0 serves MAKER_1.
            string[] makers = { MstDisplay.TXT_MAKER_1, MstDisplay.TXT_MAKER_2, MstDisplay.TXT_MAKER_3, MstDisplay.TXT_MAKER_4, MstDisplay.TXT_MAKER_5,
                MstDisplay.TXT_MAKER_6, MstDisplay.TXT_MAKER_7, MstDisplay.TXT_MAKER_8, MstDisplay.TXT_MAKER_9, MstDisplay.TXT_MAKER_10 };
            string[] makerNames = { MstDisplay.TXT_MAKER_1_NM, MstDisplay.TXT_MAKER_2_NM, MstDisplay.TXT_MAKER_3_NM, MstDisplay.TXT_MAKER_4_NM, MstDisplay.TXT_MAKER_5_NM,
                MstDisplay.TXT_MAKER_6_NM, MstDisplay.TXT_MAKER_7_NM, MstDisplay.TXT_MAKER_8_NM, MstDisplay.TXT_MAKER_9_NM, MstDisplay.TXT_MAKER_10_NM };
            // Built in the order of Fields, e.g. index 32 is MAKER_3_SBUKKEN_RT (20 fixed + 2
            // makers × 5 + 2) and gets the caption makers[2] + TXT_SBUKEN_KAKERITSU; only the
            // first two captions go through CaptionChangeUtility, and the last one, for the hidden
            // UPDATE_CD, is empty.
            return new string[] {
                CaptionChangeUtility.CaptionChange(8650, 1, MstDisplay.TXT_TEI_KAKERITSU_CD),
                CaptionChangeUtility.CaptionChange(8650, 2, MstDisplay.TXT_TEI_KAKERITSU_NM),
                MstDisplay.TXT_GENKASHUKEI_NO, MstDisplay.TXT_GENKASHUKEI, MstDisplay.TXT_GROUP_NO, MstDisplay.TXT_GROUP,
                MstDisplay.TXT_HYOJUN_KAKERITSU, MstDisplay.TXT_SBUKEN_KAKERITSU, MstDisplay.TXT_MBUKEN_KAKERITSU, MstDisplay.TXT_LBUKEN_KAKERITSU,
                MstDisplay.TXT_DISP_NO, MstDisplay.TXT_BUNSEKIHYO_NO, MstDisplay.TXT_BUNSEKIHYO, MstDisplay.TXT_BUNSEKI_SHUKEI_NO, MstDisplay.TXT_BUNSEKI_SHUKEI,
                MstDisplay.TXT_BUGAKARI_HISSU, MstDisplay.TXT_TEIKA_HISSU, MstDisplay.TXT_MAKER_NM, MstDisplay.TXT_SONOTA, MstDisplay.TXT_SHOKEIHI_KBN }
                .Concat(Enumerable.Range(0, 10).SelectMany(i => new string[] { makerNames[i], makers[i] + MstDisplay.TXT_HYOJUN_KAKERITSU,
                    makers[i] + MstDisplay.TXT_SBUKEN_KAKERITSU, makers[i] + MstDisplay.TXT_MBUKEN_KAKERITSU, makers[i] + MstDisplay.TXT_LBUKEN_KAKERITSU }))
                .Concat(new string[] { MstDisplay.TXT_CREATE_LOGIN_ID, MstDisplay.TXT_CREATE_DT, MstDisplay.TXT_CREATE_PG,
                    MstDisplay.TXT_UPDATE_LOGIN_ID, MstDisplay.TXT_UPDATE_DT, MstDisplay.TXT_UPDATE_PG, string.Empty }).ToArray();
        }

        /// <summary>
        /// スプレッドの列（項目・見出し・セル型・幅）を設定する：名称と作成更新の列はロック、更新区分は非表示
        /// </summary>
        /// <param name="spread">マスタのスプレッド</param>
        /// <param name="readOnly">全列ロック（照会・参照）</param>
        /// <param name="widths">幅：コード、名称、ロック列、番号、掛率、チェック</param>
        public static void Setting(GcSpreadGrid spread, bool readOnly, params int[] widths)
        {
            string[] headers = Headers();
            // Headers returns a new array on each call, so adding the required mark here changes
            // only this grid's captions and not the export headings.
            headers[0] += MstDisplay.TXT_REQUIRED_ITEM;
            // One grid column per field, including the hidden UPDATE_CD, so grid column indexes
            // equal Fields indexes.
            spread.ColumnCount = Fields.Length;
            for (int column = 0; column < Fields.Length; column++)
            {
                string field = Fields[column];
                bool locked = LockedFields.Contains(field);
                // Each column binds by property path to the field name, so row objects must expose
                // properties named exactly as in Fields.
                spread.Columns[column].DataField = new BindingDataField() { Binding = new Binding() { Path = new PropertyPath(field) } };
                spread.Columns[column].Header = headers[column];
                // The cell type follows the field name: SONOTA_FLG is a check box, names ending in
                // _RT, _NO or BACKCOLOR_KBN are numbers, and everything else, including
                // SHOKEIHI_SHUBETSU_KBN and UPDATE_CD, is text.
                if (field == "SONOTA_FLG")
                {
                    spread.Columns[column].CellType = new CheckBoxCellType();
                    spread.Columns[column].Width = widths[5];
                }
                else if (field.EndsWith("_RT") || field.EndsWith("_NO") || field.EndsWith("BACKCOLOR_KBN"))
                {
                    spread.Columns[column].CellType = new NumberCellType();
                    // Rates get widths[4], while numbers and colour codes get widths[3]; e.g.
                    // MAKER_1_HYOJUN_RT uses widths[4] and DISP_NO uses widths[3].
                    spread.Columns[column].Width = field.EndsWith("_RT") ? widths[4] : widths[3];
                }
                else
                {
                    spread.Columns[column].CellType = new TextCellType();
                    // Column 0 (the code) gets widths[0], locked name and audit columns get
                    // widths[2], and other text such as TEI_KAKERITSU_NM or MAKER_n_NM gets
                    // widths[1]; callers must pass at least six widths.
                    spread.Columns[column].Width = column == 0 ? widths[0] : locked ? widths[2] : widths[1];
                }
                // readOnly locks every column; otherwise only the LockedFields columns are locked.
                spread.Columns[column].Locked = locked || readOnly;
            }
            // The last field is UPDATE_CD, which stays bound but hidden.
            spread.Columns[Fields.Length - 1].IsVisible = false;
        }

        /// <summary>
        /// エクスポートのブックの1行（列0は行番号、以降は Fields の順）を行データに読む：数値・真偽の列は読めない値を空にする
        /// </summary>
        public static void ReadRow(JalvoRia.ExcelCreator.Xlsx.XlsxCreator excel, int row, object target)
        {
            // Stops before the last field, so UPDATE_CD is never read from the sheet; sheet column
            // 0 holds the row number, so field index c is read from sheet column c + 1.
            for (int column = 0; column < Fields.Length - 1; column++)
            {
                // target must expose a public property named after each field.
                var property = target.GetType().GetProperty(Fields[column]);
                string text = excel.Pos(column + 1, row).Str;
                // Nullable properties are handled through their underlying type, e.g. int? is
                // treated as int.
                Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                if (type == typeof(string))
                {
                    property.SetValue(target, text);
                }
                else if (type == typeof(bool))
                {
                    // A boolean is true only for "1" or "True" in any letter case; any other text,
                    // including empty text, gives false.
                    property.SetValue(target, text == "1" || string.Equals(text, bool.TrueString, StringComparison.OrdinalIgnoreCase));
                }
                else if (decimal.TryParse(text, out decimal number))
                {
                    // The text is parsed as a decimal in the current culture and converted to the
                    // property's type, e.g. "3" becomes an int 3; text that does not parse leaves
                    // the property unchanged.
                    property.SetValue(target, Convert.ChangeType(number, type));
                }
            }
        }
    }
}
