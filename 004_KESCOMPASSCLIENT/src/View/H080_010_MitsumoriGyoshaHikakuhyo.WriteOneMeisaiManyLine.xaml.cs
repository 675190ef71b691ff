/*
 * Part of the quotation vendor comparison window that prepares data for an Excel sheet written
 * through objExcelOutput, and that fills the window's lookup controls from web services. Remark
 * text is split into lines, with optional blank lines put in front. A list of such lines can be
 * written down one column, with one item number for each pair of rows, and the method returns the
 * next free row, or null on an Excel error. Small helpers strip characters not allowed in file
 * names, turn a null decimal into zero and turn a 1-based column number into letters. Two async
 * setup methods each send one request, return false on a FAILURE status and bind the result to a
 * combo box or a tree.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Shapes;
using K_ESCOMPASS_CLIENT.Resource;
using System.Threading.Tasks;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;

using System.Net.Http;
using Newtonsoft.Json;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

using K_ESCOMPASS_CLIENT.Utility;
using JalvoRia.ExcelCreator;
using JalvoRia.ExcelCreator.Xlsx;
using System.IO;
using System.Windows.Interactivity;
using IG_CLIENT_CUSTOM;


namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// H080_010_MitsumoriGyoshaHikakuhyo.xaml の相互作用ロジック
    /// </summary>
    public partial class H080_010_MitsumoriGyoshaHikakuhyo : KXamRibbonWindow
    {
        #region instance method

        /// <summary>
        /// 摘要の作成
        /// </summary>
        /// <param name="TekiyoMeisyo"></param>
        /// <param name="TekiyoKaisigyoKbn"></param>
        /// <returns></returns>
        private List<string> create_TekiyouMeisyo(string TekiyoMeisyo, int? TekiyoKaisigyoKbn)
        {
            List<string> result = new List<string>();
            List<string> tekiyoFlgingLst = new List<string>();

            // A null remark still gives a list with one empty line, so callers always get at least
            // one entry.
            if (TekiyoMeisyo == null)
            {
                result.Add(string.Empty);
                return result;
            }

            // Only Environment.NewLine separates lines, and StringSplitOptions.None keeps empty
            // lines, so "A", a blank line and "B" come back as three entries.
            tekiyoFlgingLst = TekiyoMeisyo.Split(new string[] { Environment.NewLine }, StringSplitOptions.None).ToList<string>();

            // The start-line code sets how many blank lines go before the text: null or 0 adds
            // one, 2 adds two, and any other value adds none. For "A" and "B" with code 0 the
            // result is "", "A", "B".
            switch (TekiyoKaisigyoKbn)
            {
                case null:
                case 0:
                    tekiyoFlgingLst.Insert(0, string.Empty);
                    break;

                case 2:
                    tekiyoFlgingLst.Insert(0, string.Empty);
                    tekiyoFlgingLst.Insert(1, string.Empty);
                    break;

                default:
                    break;
            }

            for (int i = 0; i < tekiyoFlgingLst.Count(); i++)
            {
                result.Add(tekiyoFlgingLst[i]);
            }

            return result;
        }

        /// <summary>
        /// Function:明細書き出し
        /// Param   :koban 工番, writeRow 書き出し行, OneCellList 書き出し文字列リスト
        /// Return  :int?型の書き出し行
        /// </summary>
        /// <returns></returns>
        private int? write_OneMeisai_ManyLine(
            int koban,
            int writeRow,
            List<string> OneCellList)
        {
            // startRow lets the loop tell even offsets from odd ones. The item number is written
            // only at odd offsets, so each pair of rows shares one number, placed on its second
            // row.
            int startRow = writeRow;
            foreach (string cellString in OneCellList)
            {
                if (((writeRow - startRow) % 2) == 1)
                {
                    objExcelOutput.Pos(MitsumoriCommon.UM_COL_RECORD.UM_COL_NO, writeRow).Value = koban;
                    if (objExcelOutput.ErrorNo != ErrorNo.NoError)
                    {
                        // A failed cell write stops at once and returns null, and the rows already
                        // written stay in place.
                        return null;
                    }
                }

                objExcelOutput.Pos(MitsumoriCommon.UM_COL_RECORD.UM_COL_KIKAKU, writeRow).Str = cellString;
                if (objExcelOutput.ErrorNo != ErrorNo.NoError)
                {
                    return null;
                }

                // koban moves on only after its number has been written, so the next pair of rows
                // gets the next number.
                if (((writeRow - startRow) % 2) == 1)
                {
                    koban++;
                }

                writeRow++;
            }

            // An odd count leaves the last pair half-filled, so its number still goes on the
            // following row and the method skips two rows; an even count moves on one row. For
            // example, with writeRow 10, koban 5 and three strings, rows 10 to 12 take the text,
            // row 11 gets 5, row 13 gets 6, and 15 is returned. Two strings return 13, and an
            // empty list returns 11.
            if (((writeRow - startRow) % 2) == 1)
            {
                objExcelOutput.Pos(MitsumoriCommon.UM_COL_RECORD.UM_COL_NO, writeRow).Value = koban;
                if (objExcelOutput.ErrorNo != ErrorNo.NoError)
                {
                    return null;
                }
                writeRow = writeRow + 2;
            }
            else
            {
                writeRow++;
            }

            return writeRow;
        }

        /// <summary>
        /// ファイル名 特定文字除去
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        private string createFileName(string target)
        {
            var result = target;
            var array = System.IO.Path.GetInvalidFileNameChars();

            // The replace loop runs only when at least one invalid character is present; otherwise
            // the input comes back unchanged. Invalid characters are removed, not replaced, so on
            // Windows "a/b" becomes "ab".
            if (result.IndexOfAny(array) > -1)
            {
                foreach (var letter in array)
                {
                    result = result.Replace(letter.ToString(), "");
                }
            }
            return result;
        }

        /// <summary>
        /// nullの場合、Decimal（0）を返す
        /// </summary>
        /// <param name="decValue"></param>
        /// <returns></returns>
        public decimal CnvDec(decimal? decValue)
        {
            // Gives 0 in place of null, so callers can do arithmetic without checking for null.
            return (decValue.HasValue) ? decValue.Value : new decimal(0);
        }

        /// <summary>
        /// Turns a 1-based column number into spreadsheet letters by bijective base 26. Each pass
        /// subtracts one before taking the remainder, so 1 gives "A" and 26 gives "Z". For 28, the
        /// value 27 % 26 = 1 gives "B", then 27 / 26 = 1 gives "A", for "AB". Zero or a negative
        /// number returns an empty string.
        /// </summary>
        public string NumberToLetters(int num)
        {
            int width = 26;
            string result = string.Empty;
            while (num > 0)
            {
                num--;
                result = (char)(65 + (num % width)) + result;
                num /= width;
            }
            return result;
        }

        #endregion  instance method

        /// <summary>
        /// コンボボックスの作成
        /// </summary>
        /// <returns></returns>
        async Task<bool> combobox_listbox_setting()
        {
            try
            {
                // 品番は、制御テーブルでの管理となっているので固定での対応
                var param = new List<UdtHanyoNamePrm>();
                param.Add(new UdtHanyoNamePrm(1));

                var hanyoMeishoParam = new WsHanyoMeisho();
                hanyoMeishoParam.HanyoMeishoList = param;
                hanyoMeishoParam.OptionCd = KengenUtility.GetOptionCode();
                var httpClient = EsHttpClient.Instance;

                // The request carries the single category and the user's option code; the response
                // holds both the status and the name rows.
                var response = await httpClient.SendRequestAsync(this, "Z010_HanyoName.svc/GetHanyoNameList", hanyoMeishoParam);

                string status = ServiceUtility.GetStatus(response);
                // Enum.Parse throws when the status text is not a member of the enum, and the
                // catch below rethrows that exception unchanged, as it does any other.
                if ((ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST)Enum.Parse(typeof(ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST), status)
                    == ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST.FAILURE)
                {
                    return false;
                }

                var hanyoNames = ServiceUtility.GetResponseObject<IEnumerable<UdtHanyoNameRet>>(response);

                // コンボボックスの作成処理
                var list = HanyoNameUtility.GetHanyoNameList(hanyoNames, 1, false);
                motoTeiKbn.ItemsSource = list;

                // A starting selection is set only under the BH option code, and it falls back to
                // 0 when startingMotoTeiKbn is null. Under other options this method leaves the
                // selection as it was.
                if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.BH)
                {
                    motoTeiKbn.SelectedValue = startingMotoTeiKbn ?? 0;
                }

                return true;
            }
            catch
            {
                throw;
            }
        }



        /// <summary>
        /// 内訳科目系統ツリー生成
        /// </summary>
        /// <returns></returns>
        async Task<bool> uchiwakeTreeKouzou_setting()
        {
            try
            {
                var httpClient = EsHttpClient.Instance;

                var uchiwakeSelect = new WsUchiwakeSelect();
                // The tree is requested for the BUKEN_NO held in ioProjectBukenInf.
                uchiwakeSelect.BukenNo = ioProjectBukenInf.BUKEN_NO;

                var response = await httpClient.SendRequestAsync(this, "Z020_UchiwakeTree.svc/GetUchiwakeTree", uchiwakeSelect);
                string status = ServiceUtility.GetStatus(response);
                if ((ServiceStatusConstant.Z020_GET_UCHIWAKE_TREE_LIST)Enum.Parse(typeof(ServiceStatusConstant.Z020_GET_UCHIWAKE_TREE_LIST), status)
                    == ServiceStatusConstant.Z020_GET_UCHIWAKE_TREE_LIST.FAILURE)
                {
                    return false;
                }

                var uchiwakeDataTable = ServiceUtility.GetResponseObject<IEnumerable<UdtReadUchiwakeTreeRet>>(response);
                // The built tree is stored in kyotsuTreeKouzou and bound to uchiwakeTree, so both
                // refer to the same collection.
                kyotsuTreeKouzou = TreeUtility.CreateUchiwakeTree(uchiwakeDataTable);
                uchiwakeTree.ItemsSource = kyotsuTreeKouzou;

                if (kyotsuTreeKouzou.Count > 0)
                {
                    // Selecting the first root gives the tree a starting selection as soon as it
                    // loads.
                    kyotsuTreeKouzou.First<VmTree<UdtReadUchiwakeTreeRet>>().IsSelected = true;
                }
                else
                {//内訳取得できない場合、内訳連動出力のボタン基本は押せない
                    this.inOutputItem.IsEnabled = false;
                }
                return true;
            }
            catch
            {
                throw;
            }
        }

    }
}
