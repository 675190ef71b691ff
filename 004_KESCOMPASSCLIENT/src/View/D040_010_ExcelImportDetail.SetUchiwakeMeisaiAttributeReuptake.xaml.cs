/*
 * Reclassifies the rows of reuptakeExcelFileWork after a re-import and fills in numbering,
 * hierarchy and attribute codes on the row objects in place. Rows with a non-blank Kaiso1 are
 * treated as headings and the rest as detail lines. Headings are numbered and given a level
 * measured from the first parseable Kaiso1 value, and detail lines are numbered separately.
 * Attribute text is matched against keiLevelDictionary and Display.TXT_COMMENT. A later walk over
 * the whole list in its original order gives each heading a parent number and each detail line the
 * number of a heading above it, and the display numbers and the KinUchiKbn value 7 are derived
 * from those numbers last.
 */
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_COLLECTION_COMMON_LIB;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.Serialization.Json;
using System.Windows;
using System.Windows.Forms;
using BRATEFEN;
using K_ESCOMPASS_CLIENT_LIB;
using Newtonsoft.Json.Linq;
using System.Windows.Controls;
using System.Runtime.Remoting.Messaging;
using System.Collections;
using System.Data;
using GrapeCity.Windows.SpreadGrid;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// D040_010_ExcelImportDetail.xaml の相互作用ロジック
    /// </summary>
    public partial class D040_010_ExcelImportDetail : KXamRibbonWindow, ID000_FileImporter
    {
        #region 内訳明細属性再取得
        /// <summary>
        /// 内訳明細属性再取得
        /// </summary>
        private void setUchiwakeMeisaiAttributeReuptake()
        {
            // 受注内訳階層
            int kaisoTmp = 0;
            // Level of the first heading whose Kaiso1 parses as an integer; every later heading's
            // level is measured from it.
            int kaisoBase = 0;
            // Only tells whether kaisoBase has been captured yet; it moves from 0 to 1 once and is
            // not reset within a call.
            int kaisoBaseCount = 0;

            // 受注内訳取得
            var uchiwakeCollection = reuptakeExcelFileWork.Where(item => !String.IsNullOrWhiteSpace(item.Kaiso1)).ToArray();

            // 内訳階層取得
            foreach (var uchiwake in uchiwakeCollection.Select((uchiwake, index) => (uchiwake, uchiwakeNo: index + 1)))
            {
                // 内訳№
                uchiwake.uchiwake.UchiwakeNo = uchiwake.uchiwakeNo;

                // 階層取得
                if (Int32.TryParse(uchiwake.uchiwake.Kaiso1, out kaisoTmp) == true)
                {
                    // 基本階層
                    if (kaisoBaseCount == 0)
                    {
                        // Example: if the first parsed Kaiso1 is 3, a later row with 5 gets
                        // KaisoLevel 3 and a row with 3 gets 1. A value below the base gives a
                        // level of 0 or less, which matches no case below, so no KaisoN column is
                        // written for that row.
                        kaisoBase = kaisoTmp;
                        kaisoBaseCount += 1;
                    }

                    // 内訳明細階層
                    uchiwake.uchiwake.KaisoLevel = kaisoTmp - kaisoBase + 1;

                    // 階層毎に受注内訳№登録(工事№結果のみ）
                    switch (uchiwake.uchiwake.KaisoLevel)
                    {
                        // Level 1 substitutes "（名称なし）" for an empty name, and in doing so
                        // overwrites the Kaiso1 number text that was just parsed.
                        case 1:
                            uchiwake.uchiwake.Kaiso1 = String.IsNullOrEmpty(uchiwake.uchiwake.MeishoShita) ? "（名称なし）" : uchiwake.uchiwake.MeishoShita;
                            uchiwake.uchiwake.Tanka1Kaiso1 = uchiwake.uchiwake.Tanka1MeisaiNmShita;
                            break;
                        // Levels 2 to 15 copy MeishoShita as it is, so an empty name stays empty
                        // in that level's column; levels above 15 fall through the switch
                        // unchanged.
                        case 2:
                            uchiwake.uchiwake.Kaiso2 = uchiwake.uchiwake.MeishoShita;
                            uchiwake.uchiwake.Tanka1Kaiso2 = uchiwake.uchiwake.Tanka1MeisaiNmShita;
                            break;
                        case 3:
                            uchiwake.uchiwake.Kaiso3 = uchiwake.uchiwake.MeishoShita;
                            uchiwake.uchiwake.Tanka1Kaiso3 = uchiwake.uchiwake.Tanka1MeisaiNmShita;
                            break;
                        case 4:
                            uchiwake.uchiwake.Kaiso4 = uchiwake.uchiwake.MeishoShita;
                            uchiwake.uchiwake.Tanka1Kaiso4 = uchiwake.uchiwake.Tanka1MeisaiNmShita;
                            break;
                        case 5:
                            uchiwake.uchiwake.Kaiso5 = uchiwake.uchiwake.MeishoShita;
                            uchiwake.uchiwake.Tanka1Kaiso5 = uchiwake.uchiwake.Tanka1MeisaiNmShita;
                            break;
                        case 6:
                            uchiwake.uchiwake.Kaiso6 = uchiwake.uchiwake.MeishoShita;
                            uchiwake.uchiwake.Tanka1Kaiso6 = uchiwake.uchiwake.Tanka1MeisaiNmShita;
                            break;
                        case 7:
                            uchiwake.uchiwake.Kaiso7 = uchiwake.uchiwake.MeishoShita;
                            uchiwake.uchiwake.Tanka1Kaiso7 = uchiwake.uchiwake.Tanka1MeisaiNmShita;
                            break;
                        case 8:
                            uchiwake.uchiwake.Kaiso8 = uchiwake.uchiwake.MeishoShita;
                            uchiwake.uchiwake.Tanka1Kaiso8 = uchiwake.uchiwake.Tanka1MeisaiNmShita;
                            break;
                        case 9:
                            uchiwake.uchiwake.Kaiso9 = uchiwake.uchiwake.MeishoShita;
                            uchiwake.uchiwake.Tanka1Kaiso9 = uchiwake.uchiwake.Tanka1MeisaiNmShita;
                            break;
                        case 10:
                            uchiwake.uchiwake.Kaiso10 = uchiwake.uchiwake.MeishoShita;
                            uchiwake.uchiwake.Tanka1Kaiso10 = uchiwake.uchiwake.Tanka1MeisaiNmShita;
                            break;
                        case 11:
                            uchiwake.uchiwake.Kaiso11 = uchiwake.uchiwake.MeishoShita;
                            uchiwake.uchiwake.Tanka1Kaiso11 = uchiwake.uchiwake.Tanka1MeisaiNmShita;
                            break;
                        case 12:
                            uchiwake.uchiwake.Kaiso12 = uchiwake.uchiwake.MeishoShita;
                            uchiwake.uchiwake.Tanka1Kaiso12 = uchiwake.uchiwake.Tanka1MeisaiNmShita;
                            break;
                        case 13:
                            uchiwake.uchiwake.Kaiso13 = uchiwake.uchiwake.MeishoShita;
                            uchiwake.uchiwake.Tanka1Kaiso13 = uchiwake.uchiwake.Tanka1MeisaiNmShita;
                            break;
                        case 14:
                            uchiwake.uchiwake.Kaiso14 = uchiwake.uchiwake.MeishoShita;
                            uchiwake.uchiwake.Tanka1Kaiso14 = uchiwake.uchiwake.Tanka1MeisaiNmShita;
                            break;
                        case 15:
                            uchiwake.uchiwake.Kaiso15 = uchiwake.uchiwake.MeishoShita;
                            uchiwake.uchiwake.Tanka1Kaiso15 = uchiwake.uchiwake.Tanka1MeisaiNmShita;
                            break;
                    }
                }

                // 各項目を固定値で取得
                uchiwake.uchiwake.UchiwakeMeisai = (int)UchiwakeMeisaiKbn.UCHIWAKE;                 // 内訳明細＝内訳
                // These fixed codes are applied to every heading, including one whose Kaiso1 did
                // not parse and so got no KaisoLevel or level column.
                uchiwake.uchiwake.ShubetsuKbn = (int)ShubetsuKbn.KOJI;                              // 種別区分＝工種
                uchiwake.uchiwake.KinUchiKbn = (int)KinUchiKbn.KINGAKU;                             // 金内訳区分＝金額

                // 属性文字列
                string zokuseiStr = uchiwake.uchiwake.ZokuseiStr;

                // 属性取得
                if (!String.IsNullOrEmpty(zokuseiStr))
                {
                    // 文字列内のスペースを取り除く
                    zokuseiStr = zokuseiStr.Replace(Display.TXT_SPACE_MULTI, String.Empty).Replace(Display.TXT_SPACE, String.Empty);

                    // Both space strings from Display are removed before the lookup, so text that
                    // differs only by spacing still finds its key. For a heading, non-empty text
                    // that matches neither a key nor the comment marker leaves ZokuseiKbn as it
                    // was, unlike the detail-line branch below, which sets NONE.
                    if (keiLevelDictionary.Keys.Contains(zokuseiStr))
                    {
                        // ・属性区分＝経レベル
                        uchiwake.uchiwake.ZokuseiKbn = (int)ZokuseiKbn.KEILEVEL;
                        // ・経レベル区分＝属性
                        uchiwake.uchiwake.KeiKbn = keiLevelDictionary[zokuseiStr];
                    }
                    else if (zokuseiStr == Display.TXT_COMMENT)
                    {
                        // ・属性区分＝備考
                        uchiwake.uchiwake.ZokuseiKbn = (int)ZokuseiKbn.COMMENT;
                    }
                }
                else
                {
                    // ・属性区分＝なし
                    uchiwake.uchiwake.ZokuseiKbn = (int)ZokuseiKbn.NONE;
                }
            }

            // 内訳が無い明細にかかる補正対応
            bool isUchiwakeSkip = false;
            string meisaiBiko = String.Empty;
            DObjReuptakeExcelFileWork uchiwakeBase = new DObjReuptakeExcelFileWork();
            // Holds the detail line handled on the previous iteration of the loop below; null
            // until the first detail line has been processed.
            DObjReuptakeExcelFileWork meisaiBase = null;
            int bikoInsertLineIdx = 1;

            // 階層の空の明細取得
            var meisaiCollection = reuptakeExcelFileWork.Where(item => String.IsNullOrWhiteSpace(item.Kaiso1)).ToArray();

            // 明細順番取得
            foreach (var meisai in meisaiCollection.Select((meisai, index) => (meisai, meisaiNo: index + 1)))
            {
                // 明細No
                meisai.meisai.MeisaiNo = meisai.meisaiNo;

                // 各項目を固定値で取得
                meisai.meisai.UchiwakeMeisai = (int)MeisaiKbn.MEISAI;                               // 内訳明細＝明細
                // Detail lines get NONE for both codes whatever their attribute text says.
                meisai.meisai.ShubetsuKbn = (int)ShubetsuKbn.NONE;                                  // 種別区分＝なし
                meisai.meisai.KinUchiKbn = (int)KinUchiKbn.NONE;                                    // 金内訳区分＝なし

                // 属性文字列
                string zokuseiStr = meisai.meisai.ZokuseiStr;

                // 属性取得
                if (!String.IsNullOrEmpty(zokuseiStr))
                {
                    // 文字列内のスペースを取り除く
                    zokuseiStr = zokuseiStr.Replace(Display.TXT_SPACE_MULTI, String.Empty).Replace(Display.TXT_SPACE, String.Empty);

                    // Same lookup as for headings, but here any unmatched non-empty text also sets
                    // ZokuseiKbn to NONE, so every detail line ends the loop with an explicit
                    // attribute code.
                    if (keiLevelDictionary.Keys.Contains(zokuseiStr))
                    {
                        // ・属性区分＝経レベル
                        meisai.meisai.ZokuseiKbn = (int)ZokuseiKbn.KEILEVEL;
                        // ・経レベル区分＝属性
                        meisai.meisai.KeiKbn = keiLevelDictionary[zokuseiStr];
                    }
                    else if (zokuseiStr == Display.TXT_COMMENT)
                    {
                        // ・属性区分＝備考
                        meisai.meisai.ZokuseiKbn = (int)ZokuseiKbn.COMMENT;
                        // These repeat the defaults set for every detail line above, so a comment
                        // row ends with the same codes as any other detail line.
                        meisai.meisai.ShubetsuKbn = (int)ShubetsuKbn.NONE;              // 種別区分＝なし
                        meisai.meisai.KinUchiKbn = (int)KinUchiKbn.NONE;                // 金内訳区分＝なし
                    }
                    else
                    {
                        // ・属性区分＝なし
                        meisai.meisai.ZokuseiKbn = (int)ZokuseiKbn.NONE;
                    }
                }
                else
                {
                    // ・属性区分＝なし
                    meisai.meisai.ZokuseiKbn = (int)ZokuseiKbn.NONE;
                }

                //ここから備考結合実施
                if (isUchiwakeSkip)
                {
                    // 内訳が無い明細に該当する場合、直前の明細の備考を補正する
                    bikoInsertLineIdx = reuptakeExcelFileWork.IndexOf(meisaiBase);
                    if (bikoInsertLineIdx >= 0)
                    {
                        // 備考末尾の空白・改行を取り除き、行数を判定する
                        meisaiBiko = reuptakeExcelFileWork.ElementAt(bikoInsertLineIdx).BikoShita.TrimEnd();
                        int splitCnt = meisaiBiko.Split('\n').Length;   // 改行で区切った配列数を算出

                        // 直前の明細の備考が複数行の場合
                        if ((!String.IsNullOrEmpty(meisaiBiko))
                            && (splitCnt > 1))
                        {
                            // ・先頭に改行を挿入する
                            reuptakeExcelFileWork.ElementAt(bikoInsertLineIdx).BikoShita = Environment.NewLine + meisaiBiko;
                        }
                        else
                        {
                            // ・末尾を除いた備考を設定
                            reuptakeExcelFileWork.ElementAt(bikoInsertLineIdx).BikoShita = meisaiBiko;
                        }
                    }
                }
                // Kept at the end of each iteration so the next one can find the preceding detail
                // line's position in the full list with IndexOf.
                meisaiBase = meisai.meisai;                         // ・直前の明細を退避
                isUchiwakeSkip = false;
            }
            //ここまで備考結合実施

            // 受注内訳階層取得
            uchiwakeBase = null;
            // Walks every row in the original list order, so headings and detail lines interleave
            // and uchiwakeBase holds the most recent row handled by case 0. Worked example:
            // headings 1 to 4 with levels 1, 2, 3, 2 get parents none, 1, 2 and 1; the fourth
            // steps back up and takes the parent of the last level-2 heading that has one.
            foreach (var item in reuptakeExcelFileWork)
            {
                // 先頭の内訳を基準とする
                if (item == uchiwakeCollection.FirstOrDefault())
                {
                    // The base starts at the first heading, so detail lines before it find a
                    // null base and get no heading number; when the first heading meets itself in
                    // the switch, its level is equal and it copies its own (empty) parent number.
                    uchiwakeBase = item;
                }

                // The switch compares UchiwakeMeisai with the literals 0 and 1 rather than with
                // the enum members assigned above; case 0 chooses a parent number and becomes the
                // new base, case 1 copies the base's UchiwakeNo onto the row, and any other value
                // leaves the row untouched.
                switch (item.UchiwakeMeisai)
                {
                    // 内訳
                    case 0:
                        // 階層が大きければ、直近の親№取得
                        if (item.KaisoLevel > uchiwakeBase.KaisoLevel)
                        {
                            // A deeper level makes the base the direct parent, e.g. a level-3 row
                            // right after heading 2 at level 2 gets parent 2.
                            item.OyaUchiwakeNo = uchiwakeBase.UchiwakeNo;
                        }
                        // 階層が同じであれば、前回の親№を設定
                        else if (item.KaisoLevel == uchiwakeBase.KaisoLevel)
                        {
                            // Rows at the same level as the base are siblings and share its parent
                            // number.
                            item.OyaUchiwakeNo = uchiwakeBase.OyaUchiwakeNo;
                        }
                        // 階層が小さければ、同階層の内訳を検索して親№を取得
                        else if (item.KaisoLevel < uchiwakeBase.KaisoLevel)
                        {
                            // The search runs over the whole uchiwakeCollection, not only over
                            // rows already passed in this walk, so LastOrDefault takes the last
                            // heading in import order that has a parent at this level at the
                            // moment of the search.
                            if (item.KaisoLevel != 1)
                            {
                                // 親を持つ同階層の最終の内訳の親番を設定
                                var oyaUchiwake = uchiwakeCollection.Where(uchiwake => uchiwake.OyaUchiwakeNo.HasValue == true
                                                                       && uchiwake.KaisoLevel == item.KaisoLevel).LastOrDefault();
                                // Only levels above 1 look for a parent here; a level-1 heading
                                // reached by stepping back up keeps no parent number, so it is
                                // treated as a top-level heading in the numbering below. When no
                                // heading at this level has a parent yet, the nearest earlier
                                // heading of a higher level is taken as the parent.
                                item.OyaUchiwakeNo = oyaUchiwake != null ? oyaUchiwake.OyaUchiwakeNo
                                    : uchiwakeCollection.Where(uchiwake => uchiwake.UchiwakeNo < item.UchiwakeNo
                                                                       && uchiwake.KaisoLevel < item.KaisoLevel).LastOrDefault()?.UchiwakeNo;
                            }
                        }

                        // 今回のResultを退避者として確保
                        uchiwakeBase = item;

                        // By this point uchiwakeBase has moved to this row, so the next row's
                        // level is compared with this one's.
                        break;
                    // 明細
                    case 1:
                        // 自工種番を設定
                        item.UchiwakeNo = uchiwakeBase?.UchiwakeNo;
                        // A detail row takes the UchiwakeNo of the current base, so from here on
                        // UchiwakeNo on a detail line holds the number of the heading it belongs
                        // to.
                        break;
                    default:
                        break;
                }
            }

            // DispNo取得処理(内訳部分)
            var oyaUchiwakeCollection = uchiwakeCollection.Where(item => item.OyaUchiwakeNo.HasValue == false).ToArray();
            // Headings with no parent number are the top-level ones and are numbered 1, 2, 3 in
            // order; headings with a parent are numbered within that parent below.
            var uchiwakeDispCollection = uchiwakeCollection.Where(item => item.OyaUchiwakeNo.HasValue == true).ToArray();

            // 親番号工種を基準に考え、行番を振る
            foreach (var uchiwake in oyaUchiwakeCollection.Select((item, index) => (item, dispNo: index + 1)))
            {
                // 並び順の番号を設定しておく
                uchiwake.item.DispNo = uchiwake.dispNo;
                // The lookup groups child headings by parent number and numbers each group from 1
                // in array order. Example: children 2 and 4 under parent 1 and child 3 under
                // parent 2 get DispNo 1, 2 and 1.
                var oyaUchiwakeGroup = uchiwakeDispCollection.ToLookup(x => x.OyaUchiwakeNo);
                foreach (var groupCollection in oyaUchiwakeGroup)
                {
                    // 親番毎に1から番号を振る
                    foreach (var child in groupCollection.Select((item, index) => (item, dispNo: index + 1)))
                    {
                        // 親番に紐づく子へ並び順の番号を設定しておく
                        child.item.DispNo = child.dispNo;
                    }
                }
            }

            // DispNo取得処理(明細部分)
            var meisaiDispCollection = meisaiCollection.Where(item => item.TekiyoGyoFlg == false).ToArray();
            // Only detail lines with TekiyoGyoFlg false get a DispNo; lines before the first
            // heading carry a null UchiwakeNo and form a group of their own.
            var uchiwakeGroup = meisaiDispCollection.ToLookup(x => x.UchiwakeNo);
            foreach (var groupUchiwakeCollection in uchiwakeGroup)
            {
                foreach (var meisai in groupUchiwakeCollection.Select((item, index) => (item, dispNo: index + 1)))
                {
                    // Numbering restarts at 1 in each group; three unflagged lines under heading 3
                    // get 1, 2 and 3 even when a flagged line sits between them, because flagged
                    // lines were filtered out first.
                    meisai.item.DispNo = meisai.dispNo;
                }
                // 明細の属する内訳
                var meisaiKoji = uchiwakeCollection.Where(item => item.UchiwakeNo == groupUchiwakeCollection.Key).FirstOrDefault();
                // The null-key group matches no heading, since every heading got a UchiwakeNo in
                // the first loop, so it is skipped after its lines are numbered.
                if (meisaiKoji == null) continue;
                // 内訳の区分情報を設定
                meisaiKoji.ShubetsuKbn = (int)ShubetsuKbn.NONE;                         // 種別区分＝なし
                // A heading that owns at least one unflagged detail line gets ShubetsuKbn NONE and
                // KinUchiKbn 7 in place of the KOJI and KINGAKU values set in the first loop.
                meisaiKoji.KinUchiKbn = 7;                                              // 金内訳区分
            }

            // 子となる内訳も明細も持たない内訳の金内訳区分を設定する
            IEnumerable<long?> oyaUchiwakeNoCollection = uchiwakeDispCollection.Select(item => item.OyaUchiwakeNo).ToArray();                // 親番号に設定されている情報を取得
            // Unlike the display numbering, this list takes every detail line whether or not
            // TekiyoGyoFlg is set, so a heading whose only detail lines are flagged still counts
            // as having detail lines.
            IEnumerable<long?> meisaiOyaUchiwakeNoCollection = meisaiCollection.Select(item => item.UchiwakeNo).ToArray();                 // 明細の内訳番号を取得

            // 親番号、明細の内訳番号のどれでも一致しない場合
            var ranbuKoji = uchiwakeCollection.Where(item => oyaUchiwakeNoCollection.Contains(item.UchiwakeNo) == false && 
                                            meisaiOyaUchiwakeNoCollection.Contains(item.UchiwakeNo) == false);
            // ranbuKoji is evaluated lazily as this loop runs and selects headings that are
            // neither a parent nor the owner of any detail line. Example: with headings 1 to 4
            // where 1 and 2 are parents and 3 owns detail lines, only heading 4 gets KinUchiKbn 7.
            foreach (var koji in ranbuKoji)
            {
                // 区分情報
                koji.KinUchiKbn = 7;                                                    // 金内訳区分
            }

        }
        #endregion
    }
}
