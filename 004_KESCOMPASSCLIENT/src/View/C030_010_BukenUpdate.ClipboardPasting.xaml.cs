/*
 * Window members for pasting into spread grids, copying edited dates and person choices into the
 * data objects, converting areas and filtering the middle-category combos. The two paste handlers
 * share the curCr field. Each detaches its own paste events, fills every cell of the first
 * selected range one at a time when the clipboard holds a single value, stores that range in curCr
 * and then reattaches the events. pjBkKbn decides whether edits go to projectInf and
 * projectDALRIVOInf or to bukenInf and bukenDALRIVOInf; any other value makes those handlers do
 * nothing. Each major-category combo passes its index to tatemonoElmFillter, which rebuilds the
 * matching middle-category combo from daibunrui and chubunrui.
 */
using GrapeCity.Windows.SpreadGrid;
using GC_CLIENT_CUSTOM;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Utility;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C030_010_物件情報登録.xaml の相互作用ロジック
    /// </summary>
    public partial class C030_010_BukenUpdate : KXamRibbonWindow
    {
        /// <summary>
        /// Spread画面貼り付け処理(画面)
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void spread_ClipboardPasting(object sender, ClipboardPastingEventArgs e)
        {
            //レイアウト、スプレッド定義プログラム
            var spreadTest = (KSpreadGrid)sender;

            // Detaching both handlers here means the Paste commands run for each cell below cannot
            // reach this handler or the pasted handler while the fill is in progress.
            spreadTest.ClipboardPasting -= this.spread_ClipboardPasting;//イベント一時削除
            spreadTest.ClipboardPasted -= this.spread_ClipboardPasted;//イベント一時削除

            // curCr is cleared first, so it stays null when nothing is selected or when the
            // clipboard holds more than one value.
            this.curCr = null;

            // Only the first selected range is ever handled, because both branches of the check
            // below end the loop with break.
            foreach (CellRange cr in spreadTest.SelectedRanges)
            {

                //列縦サイズを初期化
                var i = 0;

                //行横サイズを初期化
                var z = 0;

                //行の絶対位置を初期化
                var i1 = 0;

                //列の絶対位置を初期化
                var z1 = 0;

                // Clipboard.GetText returns an empty string when there is no text. That counts as
                // zero line breaks and zero tabs, so it takes the single-value branch.
                var strBuff = Clipboard.GetText();
                //検索にマッチする正規表現文字列
                var enterStr = "\r\n";

                // The CRLF and tab strings are used as regex patterns. They contain no
                // metacharacters, so they match literal line breaks and tabs.
                var tabStr = "\t";
                var tabCount = 0;
                // Only the first line is checked for tabs. For example, "abc" gives 0 and 0 and
                // takes the fill branch. "a\tb" gives tabCount 1, and "abc\r\n" gives enePend 1,
                // so both take the else branch.
                var enePend = 0;

                //検索にマッチする文字列を検索する
                enePend = System.Text.RegularExpressions.Regex.Matches(strBuff, enterStr).Count;

                //検索にマッチする文字列の配列を取得する
                var enterArray = strBuff.Split(new string[] { enterStr }, System.StringSplitOptions.None);

                //検索にマッチする文字列を検索する
                tabCount = System.Text.RegularExpressions.Regex.Matches(enterArray[0], tabStr).Count;

                // 置換文字列がない場合
                if (tabCount == 0 && enePend == 0)
                {
                    //===========================行位置・横サイズ計算=============================//
                    //指定行位置がマイナスならば
                    if (cr.Row < 0)
                    {
                        //操作開始行位置を取得
                        i1 = 0;

                        //全配列行位置を取得
                        z = spreadTest.RowCount;

                    }
                    else
                    {

                        //操作開始行位置を取得
                        i1 = cr.Row;

                        //全配列行位置を取得する
                        z = cr.RowCount;

                    }

                    //===========================列位置・縦サイズ計算=============================//
                    //指定列位置がマイナスならば
                    if (cr.Column < 0)
                    {

                        //操作開始列位置を取得
                        z1 = 0;

                        //全配列列位置を取得
                        i = spreadTest.ColumnCount;

                    }
                    else
                    {

                        //操作開始列位置を取得
                        z1 = cr.Column;

                        //全配列列位置を取得する
                        i = cr.ColumnCount;

                    }


                    //行数分検索
                    for (int axisY = 0; axisY < z; axisY++)
                    {

                        //列数分検索
                        for (int axisX = 0; axisX < i; axisX++)
                        {

                            //操作位置を次行位置をの位置に再定義する
                            var tmpCr = new CellRange(axisY + i1, axisX + z1, 1, 1);
                            // i ends up as the column count and z as the row count, while i1 is
                            // the start row and z1 the start column. A negative Row or Column
                            // covers the whole grid in that direction, starting at 0. For example,
                            // a range at row 2, column 1 of size 2×2 makes four single-cell
                            // selections: (2,1), (2,2), (3,1) and (3,2).
                            spreadTest.Select(tmpCr, SelectionType.Replace);
                            // Each cell is selected by itself before Paste runs, so the same
                            // single clipboard value is written into that one cell.
                            spreadTest.EditCommands.Paste.Execute(null);

                        }

                    }

                    //行の絶対位置、列の絶対位置、行数（縦サイズ）、列数（横サイズ）で指定した範囲に含まれるセルを選択します。
                    var selCell = new CellRange(i1, z1, z, i);

                    //行全てを選択状態にする
                    spreadTest.Select(selCell, SelectionType.Replace);

                    // The range stored is the original selected range, not selCell. When whole
                    // rows or columns were selected, it still holds the negative Row or Column,
                    // while selCell starts at 0.
                    this.curCr = cr;


                    break;
                }
                else
                {
                    // Text with tabs or line breaks is not pasted here. The only effect of this
                    // branch is that curCr stays null.
                    this.curCr = null;

                    break;
                }


            }

            // The handlers are reattached on every path, including when no range was selected.
            spreadTest.ClipboardPasting += this.spread_ClipboardPasting;//イベント再登録
            spreadTest.ClipboardPasted += this.spread_ClipboardPasted;//イベント再登録
        }


        /// <summary>
        /// 開始日から終了日までの月数を算出する
        /// </summary>
        /// <param name="startDate">開始日</param>
        /// <param name="endDate">終了日</param>
        /// <returns>月数</returns>
        private int? CalculateMonthDifference(DateTime? startDate, DateTime? endDate)
        {
            // The result stays null when either date is missing.
            int? diferenceToMonth = null;

            if (startDate.HasValue && endDate.HasValue)
            {
                // Year and month differences are taken separately and then combined as years × 12
                // + months. Across a year boundary the month part can be negative. For example,
                // 2023-11-15 to 2024-02-20 gives 1×12 − 9 = 3.
                int yearToInt = endDate.Value.Year - startDate.Value.Year;//年数取得

                var mounttoInt = endDate.Value.Month - startDate.Value.Month;//月数取得
                // These month lengths, and yearAll built from them, are only read in the
                // same-month branch below.
                var mounttoToDay = DateTime.DaysInMonth(startDate.Value.Year, startDate.Value.Month);//月末日数取得
                var mountTo = DateTime.DaysInMonth(endDate.Value.Year, endDate.Value.Month);//月末日数取得

                //比較用数値
                var yearAll = endDate.Value.Year * 12 + endDate.Value.Month + endDate.Value.Day * mountTo - (startDate.Value.Year * 12 + startDate.Value.Month + startDate.Value.Day * mounttoToDay);


                // Within the same year and month, yearAll reduces to (end day minus start day)
                // times the days in that month. So it reaches mountTo once the end is at least
                // the next day, and then the result is 1. For example, June 10 to June 11 or
                // June 20 gives 1, while June 10 to June 10 stays null.
                if (yearToInt == 0 && mounttoInt == 0)
                {
                    if (yearAll >= mountTo)
                    {
                        diferenceToMonth = 1;//1を枚数計算に設定

                    }
                }
                else
                {
                    // Different months give the plain calendar-month difference. If the end is
                    // earlier than the start, the result is negative; for example, May 10 back to
                    // March 10 gives −2.
                    diferenceToMonth = (yearToInt * 12) + mounttoInt;

                }


                // A partial final month is not counted. For example, Jan 31 to Mar 1 first gives 2
                // and then drops to 1. In the same-month case an earlier end day leaves the result
                // null, and null − 1 stays null.
                if (endDate.Value.Day < startDate.Value.Day)
                {
                    diferenceToMonth = diferenceToMonth - 1;

                }

            }

            return diferenceToMonth;
        }

        /// <summary>
        /// プロパティ更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void brinetroPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // The converted values go to the DALRIVO objects, while the inputs are read from
            // projectInf or bukenInf. Any other pjBkKbn value ignores the change.
            switch (pjBkKbn)
            {
                case PJ_BK_KBN.PROJECT:
                    //延床面積が変更されたら、のべ坪を自動計算し表示する
                    if (e.PropertyName == SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => projectInf.NOBEYUKA_MENSEKI))
                    {

                        // The name is compared through a property-selector lambda, so only changes
                        // to this exact property trigger the floor-area conversion.
                        projectDALRIVOInf.NOBEYUKA_TSUBO = ChangeValueUtility.ChangeArea(projectInf.NOBEYUKA_MENSEKI);
                    }
                    //敷地面積から坪に変換する
                    if (e.PropertyName == SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => projectInf.SEKO_MENSEKI))
                    {

                        // The checks are separate ifs, not else-ifs. A SEKO_MENSEKI change
                        // therefore runs both this conversion and the deduction below.
                        projectDALRIVOInf.SEKOYUKA_TSUBO = ChangeValueUtility.ChangeArea(projectInf.SEKO_MENSEKI);
                    }
                    //控除面積の再計算
                    if (e.PropertyName == SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => projectInf.SEKO_MENSEKI) ||
                        e.PropertyName == SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => projectInf.SOKATSU_CHIKA_MENSEKI))
                    {
                        // Missing areas count as zero. For example, SEKO 500 and SOKATSU_CHIKA
                        // null give 500, while SEKO null and SOKATSU_CHIKA 120 give −120.
                        projectDALRIVOInf.CHIJO_SKO_MENSEKI = (projectInf.SEKO_MENSEKI ?? 0) - (projectInf.SOKATSU_CHIKA_MENSEKI ?? 0);
                    }
                    break;
                case PJ_BK_KBN.BUKEN:
                    //延床面積が変更されたら、のべ坪を自動計算し表示する
                    if (e.PropertyName == SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => bukenInf.NOBEYUKA_MENSEKI))
                    {
                        // Same rules as the project case, applied to the bukenInf and
                        // bukenDALRIVOInf pair.
                        bukenDALRIVOInf.NOBEYUKA_TSUBO = ChangeValueUtility.ChangeArea(bukenInf.NOBEYUKA_MENSEKI);
                    }
                    //敷地面積から坪に変換する
                    if (e.PropertyName == SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => bukenInf.SEKO_MENSEKI))
                    {

                        bukenDALRIVOInf.SEKOYUKA_TSUBO = ChangeValueUtility.ChangeArea(bukenInf.SEKO_MENSEKI);
                    }
                    //控除面積の再計算
                    if (e.PropertyName == SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => bukenInf.SEKO_MENSEKI)||
                        e.PropertyName == SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => bukenInf.SOKATSU_CHIKA_MENSEKI))
                    {

                        // Null areas count as zero here too, so the result can be negative when
                        // only SOKATSU_CHIKA_MENSEKI is set.
                        bukenDALRIVOInf.CHIJO_SKO_MENSEKI = (bukenInf.SEKO_MENSEKI ?? 0) - (bukenInf.SOKATSU_CHIKA_MENSEKI ?? 0);
                    }
                    break;
            }
        }

        #region 大・中分類ボックスイベント

        /// <summary>
        /// 大分類コンボボックスイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void selectDaiBunruiShu_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Index 0 pairs selectDaiBunruiShu with selectChuBunruiShu.
            tatemonoElmFillter(0);
        }

        /// <summary>
        /// 大分類コンボボックスイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void selectDaiBunruiFuku1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Index 1 pairs selectDaiBunruiFuku1 with selectChuBunruiFuku1.
            tatemonoElmFillter(1);
        }

        /// <summary>
        /// 大分類コンボボックスイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void selectDaiBunruiFuku2_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Index 2 pairs selectDaiBunruiFuku2 with selectChuBunruiFuku2.
            tatemonoElmFillter(2);
        }

        #endregion

        #region 基本・工期情報イベント

        /// <summary>
        /// 予定作成日変更イベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void writeMitsumoriNenTsuki_SelectedDateChanged(object sender, SelectionChangedEventArgs e)
        {
            // The picked date is copied straight to SOKATSU_SAKUSEI_DT on whichever object pjBkKbn
            // selects, with no validation.
            switch (this.pjBkKbn)
            {
                case PJ_BK_KBN.PROJECT:
                    projectInf.SOKATSU_SAKUSEI_DT = writeMitsumoriNenTsuki.SelectedDate;
                    break;
                case PJ_BK_KBN.BUKEN:
                    bukenInf.SOKATSU_SAKUSEI_DT = writeMitsumoriNenTsuki.SelectedDate;
                    break;
            }
        }

        /// <summary>
        /// 着工年月変更イベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void writeKokiFrom_SelectedDateChanged(object sender, SelectionChangedEventArgs e)
        {
            // The start date goes to NENGAPI_1 on the current object.
            switch (this.pjBkKbn)
            {
                case PJ_BK_KBN.PROJECT:
                    projectInf.NENGAPI_1 = writeKokiFrom.SelectedDate;
                    break;
                case PJ_BK_KBN.BUKEN:
                    bukenInf.NENGAPI_1 = writeKokiFrom.SelectedDate;
                    break;
            }
        }

        /// <summary>
        /// 完成年月変更イベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void writeKokiTo_SelectedDateChanged(object sender, SelectionChangedEventArgs e)
        {
            // The completion date goes to NENGAPI_2 on the current object.
            switch (this.pjBkKbn)
            {
                case PJ_BK_KBN.PROJECT:
                    projectInf.NENGAPI_2 = writeKokiTo.SelectedDate;
                    break;
                case PJ_BK_KBN.BUKEN:
                    bukenInf.NENGAPI_2 = writeKokiTo.SelectedDate;
                    break;
            }
        }

        /// <summary>
        /// 選択担当者変更イベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void selectSekininSya_Brinetro_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectedItem is null when nothing is selected, and the as cast also gives null for
            // an item of another type.
            var data = selectSekininSya_Brinetro.SelectedItem as K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtReadUserListRet;
            if (data == null)
            {
                // A fresh instance stands in for a missing selection. The login ID and name are
                // then overwritten with whatever such an instance holds, not left at their
                // previous values.
                data = new K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtReadUserListRet();
            }
            switch (this.pjBkKbn)
            {
                case PJ_BK_KBN.PROJECT:
                    this.projectInf.BUKEN_TANTO_LOGIN_ID = data.LOGIN_ID;
                    this.projectInf.BUKEN_TANTO_NM = data.USER_NM;
                    break;
                case PJ_BK_KBN.BUKEN:
                    this.bukenInf.BUKEN_TANTO_LOGIN_ID = data.LOGIN_ID;
                    this.bukenInf.BUKEN_TANTO_NM = data.USER_NM;
                    break;
            }
        }



        #endregion


        #region 共通メソッド

        /// <summary>
        /// 建物構造区分フィルター処理
        /// </summary>
        /// <param name="kbn">絞込区分</param>
        private void tatemonoElmFillter(int kbn)
        {
            //全ての値を代入するlist
            List<SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet> notSelectedList = new List<SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet>
                                        {
                                            new SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet()
                                        };

            //一段目
            if (kbn == 0)
            {
                // Each combo's selection is matched to daibunrui by HANYO_NM, and the first
                // match's HANYO_MEISHO_KBN becomes the parent code.
                var selectData = selectDaiBunruiShu.SelectedItem as SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet;
                // Replacing null with a new instance keeps the lookup below from throwing. It then
                // falls through to the unfiltered list unless daibunrui has an entry with the same
                // name.
                if (selectData == null) selectData = new SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet();

                if (daibunrui.Where(x => x.HANYO_NM == selectData.HANYO_NM).Count() != 0)
                {
                    //区分IDを取得
                    int? nameKbn = daibunrui.Where(x => x.HANYO_NM == selectData.HANYO_NM).ToList().First().HANYO_MEISHO_KBN;

                    //区分IDが取れた
                    if (nameKbn != null)
                    {
                        // Integer division by 100 turns a child code into its parent code. For
                        // example, parent 3 keeps children 301 and 399 but not 401. A blank entry
                        // is placed at the head of the filtered list.
                        notSelectedList.AddRange(chubunrui.Where(x => (x.HANYO_MEISHO_KBN / 100) == nameKbn).ToList());

                        //絞りこみ完了
                        this.selectChuBunruiShu.ItemsSource = notSelectedList;
                    }
                    else//区分が取れないので全否定
                    {
                        // The unfiltered fallback is a copy of chubunrui and has no leading blank
                        // entry, unlike the filtered list.
                        this.selectChuBunruiShu.ItemsSource = chubunrui.ToList();
                    }
                }
                else//区分が取れないので全否定
                {
                    this.selectChuBunruiShu.ItemsSource = chubunrui.ToList();
                }

            }

            //二段目
            if (kbn == 1)
            {

                // Same lookup as index 0, feeding selectChuBunruiFuku1.
                var selectData = selectDaiBunruiFuku1.SelectedItem as SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet;
                if (selectData == null) selectData = new SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet();

                if (daibunrui.Where(x => x.HANYO_NM == selectData.HANYO_NM).Count() != 0)
                {
                    //区分IDを取得
                    int? nameKbn = daibunrui.Where(x => x.HANYO_NM == selectData.HANYO_NM).ToList().First().HANYO_MEISHO_KBN;

                    //区分IDが取れた
                    if (nameKbn != null)
                    {
                        //絞り込みこみ
                        notSelectedList.AddRange(chubunrui.Where(x => (x.HANYO_MEISHO_KBN / 100) == nameKbn).ToList());

                        //絞りこみ完了
                        this.selectChuBunruiFuku1.ItemsSource = notSelectedList;
                    }
                    else//区分が取れないので全否定
                    {
                        this.selectChuBunruiFuku1.ItemsSource = chubunrui.ToList();
                    }
                }
                else//区分が取れないので全否定
                {
                    this.selectChuBunruiFuku1.ItemsSource = chubunrui.ToList();
                }
            }

            //三段目
            if (kbn == 2)
            {

                // Same lookup as index 0, feeding selectChuBunruiFuku2. A kbn value outside 0 to 2
                // changes no combo.
                var selectData = selectDaiBunruiFuku2.SelectedItem as SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet;
                if (selectData == null) selectData = new SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet();

                if (daibunrui.Where(x => x.HANYO_NM == selectData.HANYO_NM).Count() != 0)
                {
                    //区分IDを取得
                    int? nameKbn = daibunrui.Where(x => x.HANYO_NM == selectData.HANYO_NM).ToList().First().HANYO_MEISHO_KBN;

                    //区分IDが取れた
                    if (nameKbn != null)
                    {
                        //絞り込みこみ
                        notSelectedList.AddRange(chubunrui.Where(x => (x.HANYO_MEISHO_KBN / 100) == nameKbn).ToList());

                        //絞りこみ完了
                        this.selectChuBunruiFuku2.ItemsSource = notSelectedList;
                    }
                    else//区分が取れないので全否定
                    {
                        this.selectChuBunruiFuku2.ItemsSource = chubunrui.ToList();
                    }
                }
                else//区分が取れないので全否定
                {
                    this.selectChuBunruiFuku2.ItemsSource = chubunrui.ToList();
                }

            }

        }

        /// <summary>
        /// Spread画面貼り付け処理(画面)
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void genSpread_ClipboardPasting(object sender, ClipboardPastingEventArgs e)
        {
            //レイアウト、スプレッド定義プログラム
            var spreadTest = (KSpreadGrid)sender;
            // The same steps as spread_ClipboardPasting, but this handler detaches and reattaches
            // its own genSpread handlers on the grid that raised the event.
            spreadTest.ClipboardPasting -= this.genSpread_ClipboardPasting;//イベント一時削除
            spreadTest.ClipboardPasted -= this.genSpread_ClipboardPasted;//イベント一時削除

            // This writes the same curCr field as spread_ClipboardPasting, so the most recent
            // paste in either grid decides its value.
            this.curCr = null;

            // As in the other handler, break in both branches limits the work to the first
            // selected range.
            foreach (CellRange cr in spreadTest.SelectedRanges)
            {

                //列縦サイズを初期化
                var i = 0;

                //行横サイズを初期化
                var z = 0;

                //行の絶対位置を初期化
                var i1 = 0;

                //列の絶対位置を初期化
                var z1 = 0;

                // Empty or single-value text takes the cell-by-cell fill, and any tab in the first
                // line or any CRLF skips it.
                var strBuff = Clipboard.GetText();
                //検索にマッチする正規表現文字列
                var enterStr = "\r\n";

                var tabStr = "\t";
                var tabCount = 0;
                var enePend = 0;

                //検索にマッチする文字列を検索する
                enePend = System.Text.RegularExpressions.Regex.Matches(strBuff, enterStr).Count;

                //検索にマッチする文字列の配列を取得する
                var enterArray = strBuff.Split(new string[] { enterStr }, System.StringSplitOptions.None);

                //検索にマッチする文字列を検索する
                tabCount = System.Text.RegularExpressions.Regex.Matches(enterArray[0], tabStr).Count;

                // 置換文字列がない場合
                if (tabCount == 0 && enePend == 0)
                {
                    //===========================行位置・横サイズ計算=============================//
                    //指定行位置がマイナスならば
                    if (cr.Row < 0)
                    {
                        //操作開始行位置を取得
                        i1 = 0;

                        //全配列行位置を取得
                        z = spreadTest.RowCount;

                    }
                    else
                    {

                        //操作開始行位置を取得
                        i1 = cr.Row;

                        //全配列行位置を取得する
                        z = cr.RowCount;

                    }

                    //===========================列位置・縦サイズ計算=============================//
                    //指定列位置がマイナスならば
                    if (cr.Column < 0)
                    {

                        //操作開始列位置を取得
                        z1 = 0;

                        //全配列列位置を取得
                        i = spreadTest.ColumnCount;

                    }
                    else
                    {

                        //操作開始列位置を取得
                        z1 = cr.Column;

                        //全配列列位置を取得する
                        i = cr.ColumnCount;

                    }


                    //行数分検索
                    for (int axisY = 0; axisY < z; axisY++)
                    {

                        //列数分検索
                        for (int axisX = 0; axisX < i; axisX++)
                        {

                            //操作位置を次行位置をの位置に再定義する
                            var tmpCr = new CellRange(axisY + i1, axisX + z1, 1, 1);
                            // Each cell in the rectangle from (i1, z1) of z rows by i columns is
                            // selected alone, so Paste writes the single value once per cell.
                            spreadTest.Select(tmpCr, SelectionType.Replace);
                            spreadTest.EditCommands.Paste.Execute(null);

                        }

                    }

                    //行の絶対位置、列の絶対位置、行数（縦サイズ）、列数（横サイズ）で指定した範囲に含まれるセルを選択します。
                    var selCell = new CellRange(i1, z1, z, i);

                    //行全てを選択状態にする
                    spreadTest.Select(selCell, SelectionType.Replace);

                    // The original range is stored, so negative whole-row or whole-column
                    // coordinates are kept as they were.
                    this.curCr = cr;


                    break;
                }
                else
                {
                    // Multi-value clipboard text leaves curCr null and pastes nothing in this
                    // handler.
                    this.curCr = null;

                    break;
                }


            }

            // Reattached on every path, including when the selection was empty.
            spreadTest.ClipboardPasting += this.genSpread_ClipboardPasting;//イベント再登録
            spreadTest.ClipboardPasted += this.genSpread_ClipboardPasted;//イベント再登録
        }

        #endregion


    }
}
