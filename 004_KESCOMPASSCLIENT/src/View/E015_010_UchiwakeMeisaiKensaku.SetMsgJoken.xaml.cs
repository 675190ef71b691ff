/*
 * Builds the multi-line text that lists the conditions for a bulk edit of breakdown detail lines,
 * to be shown in a message box. setMsgJoken starts with a header from the bukenNM text box, then
 * adds a numbered line for each KENSAKU_TAISHO entry of the passed list. Further numbered lines
 * come from the UchiMeiTankaJoken flags of the ikatsuSearchJyoken field and from the
 * MEISAI_COMMENT_ZOKUSEI entry, and an unnumbered range line from the SHORIHANI entry ends the
 * text. Both the list and that field must be filled before the call, and one counter carries the
 * numbering through every section.
 */
using Infragistics.Windows.Controls;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using BRATEFEN;
using BRATEFEN.Common;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E015_010_UchiwakeMeisaiKensaku.xaml の相互作用ロジック
    /// </summary>
    public partial class E015_010_UchiwakeMeisaiKensaku : E000_MitWindow
    {
        #region 内訳明細一括修正条件を取得
        #endregion 内訳明細一括修正条件を取得

        #region 内訳明細一括修正条件をメッセージボックス用に作成
        /// <summary>
        /// 内訳明細一括修正条件をメッセージボックス用に作成
        /// </summary>
        /// <param name="jyokenList">検索条件配列</param>
        private string setMsgJoken(IList<UdtUchiwakeMeisaiSearchJoken> jyokenList)
        {
            // The header fills Display.TXT_E015_001 with the bukenNM text and a caption from
            // CaptionChangeUtility, and each appended line ends with Environment.NewLine.
            string value = string.Format(Display.TXT_E015_001, bukenNM.Text, CaptionChangeUtility.PJ_BUKEN_txt_Buken) + Environment.NewLine;
            // Running item number shared by all numbered sections below, so each section continues
            // from where the previous one stopped.
            int countNum = 1;
            string jyokenStr;

            // Entries whose JOKEN_COLUMN is not KENSAKU_TAISHO are skipped here; the
            // MEISAI_COMMENT_ZOKUSEI and SHORIHANI entries are looked up separately further down.
            foreach (UdtUchiwakeMeisaiSearchJoken jyoken in jyokenList)
            {
                // 検索対象
                if (jyoken.JOKEN_COLUMN == KENSAKU_TAISHO)
                {
                    // Reset on each entry so a label from the previous entry is never carried
                    // over.
                    jyokenStr = string.Empty;

                    // Several input codes share one label, e.g. UCHIWAKE_SU and MEISAI_SU both
                    // give TXT_NUM; a code not listed leaves the label empty, yet the line is
                    // still written and numbered.
                    switch (jyoken.JOKEN_SHITEI_INPUT)
                    {
                        case BUI_NM:
                            jyokenStr = Display.TXT_BUI;
                            break;
                        case UCHIWAKE_NM:
                        case MEISAI_NM:
                            jyokenStr = Display.TXT_MEISHO;
                            break;
                        case TEKIYO_NM:
                            jyokenStr = Display.TXT_KIKAKU;
                            break;
                        case UCHIWAKE_SU:
                        case MEISAI_SU:
                            jyokenStr = Display.TXT_NUM;
                            break;
                        case TANI_NM:
                            jyokenStr = Display.TXT_TANI;
                            break;
                        case UCHIWAKE_TN:
                        case MEISAI_TN:
                            jyokenStr = Display.TXT_TANKA;
                            break;
                        case UCHIWAKE_KG:
                        case MEISAI_KG:
                            jyokenStr = Display.TXT_KINGAKU;
                            break;
                        case BIKO:
                            jyokenStr = Display.TXT_REMARKS;
                            break;
                        default:
                            break;
                    }

                    value = value + string.Format(Display.TXT_E015_002, countNum.ToString(), jyokenStr) + Environment.NewLine;
                    countNum = countNum + 1;
                }
            }

            // 網被り
            if (ikatsuSearchJyoken.UchiMeiTankaJoken.JOKENKOMOKU_1 == 0)
            {
                // These flags come from the ikatsuSearchJyoken field, not the parameter; exactly
                // one of the two branches runs, so this section always takes one number:
                // JOKENKOMOKU_1 of 0 picks TXT_TANKA_ZERO, any other value TXT_ALL_MEISAI.
                value = value + string.Format(Display.TXT_E015_003, countNum.ToString(), Display.TXT_TANKA_ZERO) + Environment.NewLine;
                countNum = countNum + 1;
            }
            else
            {
                value = value + string.Format(Display.TXT_E015_003, countNum.ToString(), Display.TXT_ALL_MEISAI) + Environment.NewLine;
                countNum = countNum + 1;
            }

            // 内部＆外部
            if (ikatsuSearchJyoken.UchiMeiTankaJoken.JOKENKOMOKU_2 == 0)
            {
                // Same pattern: JOKENKOMOKU_2 of 0 gives the ON label, any other value the OFF
                // label, always one number.
                value = value + string.Format(Display.TXT_E015_003, countNum.ToString(), Display.TXT_NAIBU_GAIBU_SHIKIBETSU_ON) + Environment.NewLine;
                countNum = countNum + 1;
            }
            else
            {
                value = value + string.Format(Display.TXT_E015_003, countNum.ToString(), Display.TXT_NAIBU_GAIBU_SHIKIBETSU_OFF) + Environment.NewLine;
                countNum = countNum + 1;
            }

            // i士数量データを対象外
            if (ikatsuSearchJyoken.UchiMeiTankaJoken.JOKENKOMOKU_3 == true)
            {
                // The two bool flags each add a line only when true, shifting later numbers.
                // Example: two KENSAKU_TAISHO entries take 1 and 2, the two choices above take 3
                // and 4, and with both flags false the attribute/comment line gets 5.
                value = value + string.Format(Display.TXT_E015_003, countNum.ToString(), Display.TXT_ISHIKIDATA_TAISHOGAI) + Environment.NewLine;
                countNum = countNum + 1;
            }

            // 科目一条件適用
            if (ikatsuSearchJyoken.UchiMeiTankaJoken.JOKENKOMOKU_4 == true)
            {
                value = value + string.Format(Display.TXT_E015_003, countNum.ToString(), Display.TXT_KAMOKU_ICHIJOKEN) + Environment.NewLine;
                countNum = countNum + 1;
            }

            // 属性　OR　コメント
            UdtUchiwakeMeisaiSearchJoken MeisaiCommentZokusei = jyokenList.Where(s => s.JOKEN_COLUMN == MEISAI_COMMENT_ZOKUSEI).First();
            // First() throws when the list holds no MEISAI_COMMENT_ZOKUSEI entry, so the caller's
            // list must contain one; values other than "0" or "1" add no line.
            switch (MeisaiCommentZokusei.JOKEN_SHITEI_INPUT)
            {
                case "0":
                    value = value + string.Format(Display.TXT_E015_003, countNum.ToString(), Display.TXT_MEISAI_COMENT) + Environment.NewLine;
                    break;
                case "1":
                    value = value + string.Format(Display.TXT_E015_003, countNum.ToString(), Display.TXT_MEISAI_ZOKUSEI) + Environment.NewLine;
                    break;
                default:
                    break;
            }
            // Incremented outside the switch, whichever branch ran.
            countNum = countNum + 1;

            // 処理範囲
            UdtUchiwakeMeisaiSearchJoken kaiso = jyokenList.Where(s => s.JOKEN_COLUMN == SHORIHANI).First();
            // First() likewise requires a SHORIHANI entry; this line uses TXT_E015_004 without an
            // item number, and values other than "0", "1" or "2" add nothing.
            switch (kaiso.JOKEN_SHITEI_INPUT)
            {
                case "0":
                    value = value + string.Format(Display.TXT_E015_004, Display.TXT_ALL_KAISO) + Environment.NewLine;
                    break;
                case "1":
                    value = value + string.Format(Display.TXT_E015_004, Display.TXT_SELECT_KAISO_IKA) + Environment.NewLine;
                    break;
                case "2":
                    value = value + string.Format(Display.TXT_E015_004, Display.TXT_SELECT_KAISO) + Environment.NewLine;
                    break;
                default:
                    break;
            }

            // The returned text always ends with a newline, since the header and every appended
            // line end with one.
            return value;
        }
        #endregion 内訳明細一括修正条件をメッセージボックス用に作成
    }
}
