/*
 * Holds the constants and small helpers for the 下見積 file screen: it copies the project 物件 into the
 * search conditions, formats the 発注者 name with an honorific, binds and switches the 内訳 and 科目別
 * output lists, and fills the 合計鑑 sheet. Both dictionary overloads of write_goukeiSheet turn their
 * tree into (name, sheet suffix) pairs and hand them to the list overload. The list overload
 * selects the 合計鑑 sheet in objExcelOutput and writes one row per pair. Each dictionary must map
 * every tree key to the suffix of a 鑑 sheet that the formulas will point at.
 */
using System.Collections.Generic;
using System.Windows;
using BRATEFEN.Utility;
using IG_CLIENT_CUSTOM;
using JalvoRia.ExcelCreator;
using Point = System.Drawing.Point;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// H070_010_ShitaMitsumoriFileTeikyo 表示モードの切替、検索条件と合計鑑の出力
    /// </summary>
    public partial class H070_010_ShitaMitsumoriFileTeikyo : KXamRibbonWindow
    {
        /// <summary>
        /// 物件設定の科目別明細有無：詳細 (no file shows its value: the same 1 as the buken's KAMOKU_MEISAI_FLG beside it)
        /// </summary>
        private const uint KAMOKU_MEISAI_UMU_SYOSAI = 1;

        /// <summary>
        /// 合計鑑の内訳一覧の先頭行 (no file shows its value)
        /// </summary>
        private const int GOUKEI_START_ROW = 6;

        /// <summary>
        /// 合計鑑の内訳名の列
        /// </summary>
        private const int GOUKEI_COL_NAME = 2;

        /// <summary>
        /// 合計鑑の金額の列（各内訳の鑑の金額と同じ列）
        /// </summary>
        private const int GOUKEI_COL_KINGAKU = 5;

        /// <summary>
        /// 下見積ファイルの取込先
        /// </summary>
        private static class ShitaMitsumoriFileConst
        {
            /// <summary>取込先：下請建築 (no file shows its value)</summary>
            public const string TYPE_GROUP_INPUT_SAKI_SHITAKENTIKA = "1";

            /// <summary>取込先名：下請建築</summary>
            public const string TYPE_GROUP_INPUT_SAKI_SHITAKENTIKA_NM = "下請建築";
        }

        /// <summary>
        /// プロジェクト物件情報を下見積の検索条件に写す
        /// </summary>
        private void IoProjectBukenInf_to_ShitaMitumoriFileSearchInf()
        {
            this.shitaMitumoriFileSearchInf.bukenNo = this.ioProjectBukenInf.BUKEN_NO;
            // With no starting 元請区分 the search uses 0.
            this.shitaMitumoriFileSearchInf.motoTeiKbn = this.startingMotoTeiKbn ?? 0;
        }

        /// <summary>
        /// 工事発注者の表記：発注者名に敬称区分の敬称（1:様、2:御中）を付ける。その他の区分は名称のみ
        /// </summary>
        private string SetNameTextKoshuKoi(string koshuKoiKbn, string hattyusyaNm)
        {
            // A null 発注者名 becomes empty, so the result is never null; e.g. null with 区分 "2" gives
            // only the 御中 text.
            string name = hattyusyaNm ?? string.Empty;
            switch (koshuKoiKbn)
            {
                case "1":
                    return name + K_ESCOMPASS_CLIENT.Resource.Display.TXT_KEISHO_SAMA;
                case "2":
                    return name + K_ESCOMPASS_CLIENT.Resource.Display.TXT_KEISHO_ONCHU;
                default:
                    return name;
            }
        }

        /// <summary>
        /// 内訳の出力一覧を表示する
        /// </summary>
        private void getUchiwakeTreeTree()
        {
            // Rebinds the list to whatever uchiwakeTree holds now, so it must be called again
            // after the search result is replaced.
            this.outputView.ItemsSource = this.shitaMitumoriFileSearchInf.uchiwakeTree;
        }

        /// <summary>
        /// 科目別明細の出力一覧を表示する
        /// </summary>
        private void getKamokubetsuMeisaiTreeTree()
        {
            this.kamokubetsuOutputView.ItemsSource = this.shitaMitumoriFileSearchInf.KamokubetsuTree;
        }

        /// <summary>
        /// 内訳モード：内訳ツリーと内訳の出力一覧を表示する
        /// </summary>
        private void ModeUchiwake()
        {
            // Sets the same five controls as ModeKamokubetsu, each to the opposite value; hanrei
            // is visible only in this mode.
            this.uchiwakeTree.Visibility = Visibility.Visible;
            this.kamokubetsuTree.Visibility = Visibility.Collapsed;
            this.outputView.Visibility = Visibility.Visible;
            this.kamokubetsuOutputView.Visibility = Visibility.Collapsed;
            this.hanrei.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// 科目別明細モード：科目別明細ツリーとその出力一覧を表示する
        /// </summary>
        private void ModeKamokubetsu()
        {
            this.uchiwakeTree.Visibility = Visibility.Collapsed;
            this.kamokubetsuTree.Visibility = Visibility.Visible;
            this.outputView.Visibility = Visibility.Collapsed;
            this.kamokubetsuOutputView.Visibility = Visibility.Visible;
            this.hanrei.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// 合計鑑シートに内訳ごとの名称と、各内訳の鑑の金額を参照する式を書く。
        /// 内訳が2つ未満のときは合計鑑シートを使わない（削除済み）。
        /// </summary>
        private bool write_goukeiSheet(Dictionary<long, string> hashTable)
        {
            // Returns true with nothing written, so the caller treats one or zero 内訳 as success.
            if (this.shitaMitumoriFileSearchInf.uchiwakeTree.Count < 2)
            {
                return true;
            }
            var names = new List<KeyValuePair<string, string>>();
            foreach (var item in this.shitaMitumoriFileSearchInf.uchiwakeTree)
            {
                // Each 内訳 needs a non-null UCHIWAKE_NO that is a key of hashTable; otherwise
                // .Value or the indexer throws instead of returning false.
                names.Add(new KeyValuePair<string, string>(item.UCHIWAKE_NM, hashTable[item.UCHIWAKE_NO.Value]));
            }
            return write_goukeiSheet(names);
        }

        /// <summary>
        /// 集計モード：合計鑑シートに集計ごとの名称と、各集計の鑑の金額を参照する式を書く。
        /// 集計が2つ未満のときは合計鑑シートを使わない（削除済み）。
        /// </summary>
        private bool write_goukeiSheet(Dictionary<string, string> hashTableKamokubetsu)
        {
            if (this.shitaMitumoriFileSearchInf.KamokubetsuTree.Count < 2)
            {
                return true;
            }
            var names = new List<KeyValuePair<string, string>>();
            foreach (var item in this.shitaMitumoriFileSearchInf.KamokubetsuTree)
            {
                // KAMOKU_CD must be a key of hashTableKamokubetsu, or the indexer throws.
                names.Add(new KeyValuePair<string, string>(item.KAMOKU_NM, hashTableKamokubetsu[item.KAMOKU_CD]));
            }
            return write_goukeiSheet(names);
        }

        /// <summary>
        /// 合計鑑シートに名称（Key）と、鑑シート（"鑑_" + Value）の金額を参照する式を行ごとに書く。
        /// </summary>
        private bool write_goukeiSheet(List<KeyValuePair<string, string>> names)
        {
            // The sheet index is looked up by name and ErrorNo is checked before switching, so a
            // missing template sheet returns false without changing the current sheet.
            int num = objExcelOutput.SheetNo2(TEMPLATE_SHEET_NAME_KAGAMI_GOUKEI);
            if (objExcelOutput.ErrorNo != ErrorNo.NoError)
            {
                return false;
            }
            objExcelOutput.SheetNo = num;
            // Every formula points at this one cell, built once from column 5, row 3, on the 鑑
            // sheet named by its pair.
            string kingakuCell = ExcelUtility.Point2Alphabet(new Point(5, 3));
            int row = GOUKEI_START_ROW;
            foreach (var name in names)
            {
                objExcelOutput.Pos(GOUKEI_COL_NAME, row).Value = name.Key;
                // E.g. the first pair ("躯体", "A") puts 躯体 in column 2 of row 6 and ='鑑_A'! plus
                // that cell in column 5; the next pair goes to row 7.
                objExcelOutput.Pos(GOUKEI_COL_KINGAKU, row).Value = "='鑑_" + name.Value + "'!" + kingakuCell;
                // ErrorNo is checked once after both writes; on error the rows already written
                // stay and false is returned.
                if (objExcelOutput.ErrorNo != ErrorNo.NoError)
                {
                    return false;
                }
                row++;
            }
            return true;
        }
    }
}
