/*
 * Runs the search for this window and shows the results in one of two SpreadGrid panels. Once the
 * search conditions are built, it stops early if nothing was entered and then validates. It reads
 * uchiSearchRet or meiSearchRet, chosen by TAISHO_KAISO, and merges rows that share a number and
 * MOTO_TEI_KBN into one row whose TEKIYO_NM lines are joined. For those rows it asks for per-row
 * attribute data and binds the grid. It then sizes each row by its line count and colours it by
 * flags and category codes. The result lists are read only after searchCheck succeeds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using K_ESCOMPASS_CLIENT.Model;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using GrapeCity.Windows.SpreadGrid;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    ///	内訳明細検索
    /// </summary>
    public partial class E015_010_UchiwakeMeisaiKensaku : E000_MitWindow
    {
        /// <summary>
        ///	检索处理
        /// </summary>
        async private void Search()
        {
            // The mode is set before any early return, so even the clear-input path below leaves
            // the window in SEARCH mode.
            this.myMode = MODE.SEARCH;
            // These two calls run before the emptiness test below, because that test reads the
            // lists held in searchJyoken.
            this.setSearchMojiRetsu();
            this.setSearchReplace();

            // The search counts as empty only when all of these hold: the first two search-string
            // entries have null INPUT_MOJI, ShumokuKamokuSaimokuList is null or empty, and
            // UchiMeiSearchDateList is null or empty. If searchJyoken is null or its string list
            // has no entries, this block is skipped and validation runs. When the list is
            // non-empty, it is expected to hold at least two entries, since indices 0 and 1 are
            // both read.
            if (this.searchJyoken != null
                && this.searchJyoken.UchiMeiSearchMojiList.Count() > 0
                && this.searchJyoken.UchiMeiSearchMojiList.ElementAt(0).INPUT_MOJI == null
                && this.searchJyoken.UchiMeiSearchMojiList.ElementAt(1).INPUT_MOJI == null)
            {
                // For example, both strings are null and this list holds one entry: this test
                // fails, clearInput is not called, and the method goes on to searchCheck.
                if (this.searchJyoken.ShumokuKamokuSaimokuList == null
                    || (this.searchJyoken.ShumokuKamokuSaimokuList != null
                        && this.searchJyoken.ShumokuKamokuSaimokuList.Count() == 0))
                {
                    // Dates are the last criterion tested, so the input is cleared only if
                    // strings, categories and dates are all absent.
                    if (this.searchJyoken.UchiMeiSearchDateList == null
                         || (this.searchJyoken.UchiMeiSearchDateList != null
                             && this.searchJyoken.UchiMeiSearchDateList.Count() == 0))
                    {
                        // With nothing to search for, the inputs are reset and the grids are left
                        // as they were.
                        this.clearInput();
                        return;
                    }
                }
            }

            //検索条件入力チェック
            if (!await this.searchCheck(true))
            {
                // A failed check ends the search here, before either result list is read or
                // regrouped.
                return;
            }
            // 画面表示データ取得
            if (this.searchJyoken.UchiMeiSearchTable.TAISHO_KAISO == 0)
            {
                //内訳検索結果の整理
                var result = (from item in this.uchiSearchRet select item.UCHIWAKE_NO).Distinct();
                // This branch runs when TAISHO_KAISO is 0 and works on uchiSearchRet. Each
                // distinct UCHIWAKE_NO is split further by MOTO_TEI_KBN, and each such group
                // becomes one row in this list.
                var tempUchiSearchRet = new List<UdtUchiwakeSearchRet>();
                // Distinct returns every UCHIWAKE_NO once, so each number is regrouped exactly
                // once even when many raw rows carry it.
                foreach (long uNo in result)
                {
                    // ToArray takes a snapshot of the rows for this number, so the lookup below
                    // groups a fixed set.
                    IEnumerable<UdtUchiwakeSearchRet> retList = (from u in this.uchiSearchRet
                                                                 where u.UCHIWAKE_NO == uNo
                                                                 select u).ToArray();
                    // ToLookup keeps keys and their elements in the order they first appear. The
                    // surviving row for each MOTO_TEI_KBN is therefore the earliest raw row with
                    // that key.
                    foreach (var add in retList.ToLookup(x => x.MOTO_TEI_KBN))
                    {
                        // The group's TEKIYO_NM values are joined with Environment.NewLine. For
                        // example, rows "A", "B", "C" give "A", newline, "B", newline, "C", and a
                        // single-row group keeps its text unchanged.
                        string Str = string.Empty;
                        foreach(var tekiyo in add)
                        {
                            Str += tekiyo.TEKIYO_NM;
                            // No newline follows the final element, so the joined text has no
                            // trailing empty line. That matters for the line count used in the
                            // height calculation below.
                            if (tekiyo != add.Last())
                            {
                                Str += Environment.NewLine;
                            }
                        }
                        // The first row object is changed in place and reused rather than copied.
                        // Any other reference to that object sees the joined TEKIYO_NM.
                        add.First().TEKIYO_NM = Str;
                        tempUchiSearchRet.Add(add.First());
                    }
                }
                // The merged list replaces the raw results. Everything below, including
                // ItemsSource and row indexes, uses this merged order.
                this.uchiSearchRet = tempUchiSearchRet;

                //内訳リストの作成
                var listPrm = new List<UdtKeyBukenUchiwakePrm>();
                // One key is built per merged row. Rows that share BUKEN_NO and UCHIWAKE_NO but
                // differ in MOTO_TEI_KBN give identical keys here.
                var selectList = this.uchiSearchRet.Select(x => new UdtKeyBukenUchiwakePrm()
                {
                    BUKEN_NO = x.BUKEN_NO,
                    UCHIWAKE_NO = x.UCHIWAKE_NO,
                }).ToArray();

                IEnumerable<UdtKeyBukenUchiwakePrm> allList = selectList;
                // GroupBy on an anonymous type compares BUKEN_NO and UCHIWAKE_NO by value, so
                // duplicate pairs collapse to one group.
                var allUchi = allList.GroupBy(x => new { x.BUKEN_NO, x.UCHIWAKE_NO }).ToArray();
                foreach (var uchi in allUchi)
                {
                    if (uchi != null && uchi.Any())
                    {
                        // Only the first key of each group is sent, so the request holds each
                        // BUKEN_NO and UCHIWAKE_NO pair once.
                        listPrm.Add(uchi.FirstOrDefault());
                    }
                }
                // The awaited result is cast to bool? and compared with true. False and null both
                // stop the search before the grid is rebound, so the previous results stay on
                // screen.
                if ((bool?)await this.GetUchiwakeInfDataAsync(listPrm) != true)
                {
                    return;
                }

                // The dictionary is used for the colour lookup below. ToDictionary throws on a
                // repeated key, so IOUchiwakeInfData must hold each UCHIWAKE_NO at most once.
                var ioUchiwakeInf = this.IOUchiwakeInfData.ToDictionary(n => n.UCHIWAKE_NO, n => n);

                // The window height is sized from the merged row count, together with the current
                // tab mode and whether the detail expander is open.
                this.setWindowHeight(this.tabMode, this.shosaiHyoji.IsExpanded, tempUchiSearchRet.Count);
                // The rows are bound before the loop because the loop addresses uchiwakeData.Rows
                // by the same index as the item in uchiSearchRet.
                this.uchiwakeData.ItemsSource = this.uchiSearchRet;

                //改行による行高さ計算
                foreach (var info in this.uchiSearchRet.Select((info, index) => new { info, index }))
                {
                    // The row height follows the field with the most lines. The floor of 1 keeps
                    // single-line rows at their default height.
                    List<int> counts = new List<int>();
                    counts.Add(1);
                    // Each text field adds its line count. These five fields are passed to
                    // SplitByCrlf without a null check.
                    counts.Add(info.info.TEKIYO_NM.SplitByCrlf().Count());
                    counts.Add(info.info.UCHIWAKE_BIKO.SplitByCrlf().Count());
                    counts.Add(info.info.UCHIWAKE_NM.SplitByCrlf().Count());
                    counts.Add(info.info.UCHIWAKE_COMMENT.SplitByCrlf().Count());
                    counts.Add(info.info.UCHIWAKE_COMMENT_2.SplitByCrlf().Count());
                    // Example: a row whose TEKIYO_NM was merged from three raw rows has 3 lines.
                    // Its height becomes ROW_HEIGHT_DEFAULT_MS_GOTHIC plus twice
                    // ROW_HEIGHT_ADD_MS_GOTHIC, and its text is top-aligned.
                    if (counts.Max() > 1)
                    {
                        this.uchiwakeData.Rows[info.index].Height = ROW_HEIGHT_DEFAULT_MS_GOTHIC + ROW_HEIGHT_ADD_MS_GOTHIC * (counts.Max() - 1);
                        this.uchiwakeData.Rows[info.index].VerticalAlignment = GrapeCity.Windows.SpreadGrid.CellVerticalAlignment.Top;
                    }

                    // Colours are chosen in this order: HAIJO_FLG first, then SHOHIZEI_FLG, then
                    // UCHIWAKE_ZOKUSEI_KBN, then UCHIWAKE_KIN_UCHI_KBN. A null result leaves the
                    // row's background untouched.
                    int? setColorUch = null;
                    if (info.info.HAIJO_FLG == true)
                    {
                        //排除行の背景色
                        setColorUch = Properties.Settings.Default.HAIJO_COLOR;
                    }                        
                    else
                    {
                        //内訳明細属性（内訳属性区分、請負区分）
                        //消費税行の背景色
                        UdtIOUchiwakeInf mei = ioUchiwakeInf[info.info.UCHIWAKE_NO];
                        // A SHOHIZEI_FLG row gets its colour here and skips the category checks.
                        // Its entry is found in the dictionary built above, so every non-HAIJO row
                        // needs a matching UCHIWAKE_NO there.
                        if (mei.SHOHIZEI_FLG == true)
                        {
                            setColorUch = Properties.Settings.Default.SHOHIZEI_COLOR;
                        }
                        else
                        {
                            //コメント行の背景色
                            if (mei.UCHIWAKE_ZOKUSEI_KBN != 0 || mei.UCHIWAKE_ZOKUSEI_KBN == null)
                            {
                                // Any value other than 0, including null, reaches this switch.
                                // Null and values outside 1 to 4 match no case and leave the
                                // colour unset, while 0 goes to the UCHIWAKE_KIN_UCHI_KBN test in
                                // the else branch.
                                switch (mei.UCHIWAKE_ZOKUSEI_KBN)
                                {
                                    // Cases 1 and 2 share COMMENT_COLOR.
                                    case 1:
                                        setColorUch = Properties.Settings.Default.COMMENT_COLOR;
                                        break;
                                    case 2:
                                        setColorUch = Properties.Settings.Default.COMMENT_COLOR;
                                        break;
                                    case 3:

                                        // For case 3, the colour depends on both
                                        // App.Current.OptionCode and KEI_KBN. The first listed
                                        // option code and the default use the same eight-way
                                        // mapping.
                                        switch (App.Current.OptionCode)
                                        {
                                            case ClientConstant.OPT_CODE.CYTANIA:
                                                // KEI_KBN values 1 to 8 map to eight colour
                                                // settings. Any other value, or null, leaves the row
                                                // uncoloured.
                                                switch (mei.KEI_KBN)
                                                {
                                                    case 1:
                                                        setColorUch = Properties.Settings.Default.NSM_SHOSHOKEI_COLOR;
                                                        break;
                                                    case 2:
                                                        setColorUch = Properties.Settings.Default.SHOKEI_COLOR;
                                                        break;
                                                    case 3:
                                                        setColorUch = Properties.Settings.Default.NSM_KEI_COLOR;
                                                        break;
                                                    case 4:
                                                        setColorUch = Properties.Settings.Default.CHUKEI_COLOR;
                                                        break;
                                                    case 5:
                                                        setColorUch = Properties.Settings.Default.DAIKEI_COLOR;
                                                        break;
                                                    case 6:
                                                        setColorUch = Properties.Settings.Default.NSM_GOKEI_COLOR;
                                                        break;
                                                    case 7:
                                                        setColorUch = Properties.Settings.Default.NSM_KAIKEI_COLOR;
                                                        break;
                                                    case 8:
                                                        setColorUch = Properties.Settings.Default.NSM_SOKEI_COLOR;
                                                        break;
                                                }
                                                break;
                                            case ClientConstant.OPT_CODE.DAIWAMODE5:
                                                // Under this option code, only KEI_KBN 1 to 5 are
                                                // mapped, and the numbers point to different
                                                // settings. For example, KEI_KBN 2 gives
                                                // CHUKEI_COLOR here but SHOKEI_COLOR under the other
                                                // codes.
                                                switch (mei.KEI_KBN)
                                                {
                                                    case 1:
                                                        setColorUch = Properties.Settings.Default.SHOKEI_COLOR;
                                                        break;
                                                    case 2:
                                                        setColorUch = Properties.Settings.Default.CHUKEI_COLOR;
                                                        break;
                                                    case 3:
                                                        setColorUch = Properties.Settings.Default.DAIKEI_COLOR;
                                                        break;
                                                    case 4:
                                                        setColorUch = Properties.Settings.Default.MODE5_GOKEI_COLOR;
                                                        break;
                                                    case 5:
                                                        setColorUch = Properties.Settings.Default.MODE5_KAIKEI_COLOR;
                                                        break;
                                                }
                                                break;
                                            default:
                                                // This mapping matches the first option code case
                                                // exactly, so a change to one should be mirrored in
                                                // the other.
                                                switch (mei.KEI_KBN)
                                                {
                                                    case 1:
                                                        setColorUch = Properties.Settings.Default.NSM_SHOSHOKEI_COLOR;
                                                        break;
                                                    case 2:
                                                        setColorUch = Properties.Settings.Default.SHOKEI_COLOR;
                                                        break;
                                                    case 3:
                                                        setColorUch = Properties.Settings.Default.NSM_KEI_COLOR;
                                                        break;
                                                    case 4:
                                                        setColorUch = Properties.Settings.Default.CHUKEI_COLOR;
                                                        break;
                                                    case 5:
                                                        setColorUch = Properties.Settings.Default.DAIKEI_COLOR;
                                                        break;
                                                    case 6:
                                                        setColorUch = Properties.Settings.Default.NSM_GOKEI_COLOR;
                                                        break;
                                                    case 7:
                                                        setColorUch = Properties.Settings.Default.NSM_KAIKEI_COLOR;
                                                        break;
                                                    case 8:
                                                        setColorUch = Properties.Settings.Default.NSM_SOKEI_COLOR;
                                                        break;
                                                }
                                                break;
                                        }
                                        break;
                                    case 4:
                                        // Case 4 uses one colour whatever the option code or
                                        // KEI_KBN.
                                        setColorUch = Properties.Settings.Default.SANKOUKEI_COLOR;
                                        break;
                                }
                            }
                            else
                            {
                                //請負行の背景色
                                if (info.info.UCHIWAKE_KIN_UCHI_KBN == 6)
                                {
                                    // UCHIWAKE_KIN_UCHI_KBN is tested only when
                                    // UCHIWAKE_ZOKUSEI_KBN is exactly 0. Value 6 is the only one
                                    // coloured here.
                                    setColorUch = Properties.Settings.Default.KANKEIGIRI_COLOR;
                                }
                            }
                        }

                    }
                    //行に背景色設定
                    if (setColorUch != null)
                    {
                        // The integer setting is converted by Int2Color, and each coloured row
                        // gets its own SolidColorBrush.
                        this.uchiwakeData.Rows[info.index].Background = new SolidColorBrush(CommonUtility.Int2Color(setColorUch.Value));
                    }
                    if (info.info.UCHIWAKE_COMMENT_COLOR != null)
                    {
                        // The comment colours are applied after the row background and only to the
                        // cell, so they show over it, including on HAIJO rows. The fixed indexes 6
                        // and 7 must match the column order of uchiwakeData.
                        this.uchiwakeData.Rows[info.index].Cells[6].Background =
                            new SolidColorBrush(CommonUtility.Int2Color(info.info.UCHIWAKE_COMMENT_COLOR.Value));
                    }
                    if (info.info.UCHIWAKE_COMMENT_COLOR_2 != null)
                    {
                        this.uchiwakeData.Rows[info.index].Cells[7].Background =
                            new SolidColorBrush(CommonUtility.Int2Color(info.info.UCHIWAKE_COMMENT_COLOR_2.Value));
                    }
                }
                // Only the breakdown panel is shown; the detail panel is hidden.
                this.searchResultUchiwake.Visibility = Visibility.Visible;
                this.searchResultMeisai.Visibility = Visibility.Collapsed;
            }
            else
            {
                //明細検索結果の整理
                var result = (from item in this.meiSearchRet select item.MEISAI_NO).Distinct();
                // This branch handles any TAISHO_KAISO other than 0 and repeats the same
                // regrouping on meiSearchRet, keyed by MEISAI_NO and MOTO_TEI_KBN.
                var tempMeiSearchRet = new List<UdtMeisaiSearchRet>();
                foreach (long mNo in result)
                {
                    IEnumerable<UdtMeisaiSearchRet> retList = (from u in this.meiSearchRet
                                                               where u.MEISAI_NO == mNo
                                                               select u).ToArray();
                    // As above, the earliest raw row for each MOTO_TEI_KBN survives and receives
                    // the joined TEKIYO_NM.
                    foreach (var add in retList.ToLookup(x => x.MOTO_TEI_KBN))
                    {
                        string Str = string.Empty;
                        foreach(var tekiyo in add)
                        {
                            Str += tekiyo.TEKIYO_NM;
                            if (tekiyo != add.Last())
                            {
                                Str += Environment.NewLine;
                            }
                        }
                        // The surviving row object is changed in place, the same as in the
                        // breakdown branch.
                        add.First().TEKIYO_NM = Str;
                        tempMeiSearchRet.Add(add.First());
                    }
                }
                // The merged list replaces meiSearchRet, and its order sets the grid row indexes
                // used below.
                this.meiSearchRet = tempMeiSearchRet;

                //明細リストの作成
                var listPrm = new List<UdtKeyMeisaiInfPrm>();
                var selectList = this.meiSearchRet.Select(x => new UdtKeyMeisaiInfPrm()
                {
                    BUKEN_NO = x.BUKEN_NO,
                    MEISAI_NO = x.MEISAI_NO,
                }).ToArray();

                IEnumerable<UdtKeyMeisaiInfPrm> allList = selectList;
                // Grouping by BUKEN_NO and MEISAI_NO removes the duplicate keys left when one
                // MEISAI_NO has several MOTO_TEI_KBN rows.
                var allMei = allList.GroupBy(x => new { x.BUKEN_NO, x.MEISAI_NO }).ToArray();
                foreach (var mei in allMei)
                {
                    if (mei != null && mei.Any())
                    {
                        listPrm.Add(mei.FirstOrDefault());
                    }
                }
                // False or null stops the search before meisaiData is rebound.
                if ((bool?)await this.GetMeisaiInfDataAsync(listPrm) != true)
                {
                    return;
                }
                // ToDictionary throws on a repeated MEISAI_NO, so IOMeisaiInfData must list each
                // one once. Every non-HAIJO row needs its entry here.
                var ioMeisaiInf = this.IOMeisaiInfData.ToDictionary(n => n.MEISAI_NO, n => n);

                this.setWindowHeight(this.tabMode, this.shosaiHyoji.IsExpanded, tempMeiSearchRet.Count);
                // The rows are bound before the loop, which indexes meisaiData.Rows by position in
                // meiSearchRet.
                this.meisaiData.ItemsSource = this.meiSearchRet;

                //改行による行高さ計算
                foreach (var info in this.meiSearchRet.Select((info, index) => new { info, index }))
                {
                    // The height rule is the same as in the breakdown branch: the most lines in
                    // any field, with a minimum of 1.
                    List<int> counts = new List<int>();
                    counts.Add(1);
                    counts.Add(info.info.TEKIYO_NM.SplitByCrlf().Count());
                    counts.Add(info.info.MEISAI_BIKO.SplitByCrlf().Count());
                    counts.Add(info.info.MEISAI_NM.SplitByCrlf().Count());
                    counts.Add(info.info.MEISAI_COMMENT.SplitByCrlf().Count());
                    counts.Add(info.info.MEISAI_COMMENT_2.SplitByCrlf().Count());
                    if (counts.Max() > 1)
                    {
                        this.meisaiData.Rows[info.index].Height = ROW_HEIGHT_DEFAULT_MS_GOTHIC + ROW_HEIGHT_ADD_MS_GOTHIC * (counts.Max() - 1);
                        this.meisaiData.Rows[info.index].VerticalAlignment = GrapeCity.Windows.SpreadGrid.CellVerticalAlignment.Top;
                    }

                    // Unlike the breakdown branch, there is no SHOHIZEI_FLG step here. The order
                    // is HAIJO_FLG, then MEISAI_ZOKUSEI_KBN, then MEISAI_KIN_UCHI_KBN, then
                    // MEISAI_SHUBETSU_KBN.
                    int? setColor = null;
                    //明細属性（明細属性区分、内訳作成区分）
                    if (info.info.HAIJO_FLG == true)
                    {
                        //排除行の背景色
                        setColor = Properties.Settings.Default.HAIJO_COLOR;
                    }
                    else
                    {
                        //内訳明細属性（内訳属性区分、請負区分）
                        UdtIOMeisaiInf mei = ioMeisaiInf[info.info.MEISAI_NO];
                        // Non-zero or null values go to the switch, where null and unmatched
                        // values leave the colour unset. Exactly 0 goes on to the
                        // MEISAI_KIN_UCHI_KBN chain.
                        if (mei.MEISAI_ZOKUSEI_KBN != 0 || mei.MEISAI_ZOKUSEI_KBN == null)
                        {
                            //コメント行の背景色
                            switch (mei.MEISAI_ZOKUSEI_KBN)
                            {
                                case 1:
                                    setColor = Properties.Settings.Default.COMMENT_COLOR;
                                    break;
                                case 2:
                                    setColor = Properties.Settings.Default.COMMENT_COLOR;
                                    break;
                                case 3:

                                    // The option-code and KEI_KBN mappings are identical to those
                                    // in the breakdown branch.
                                    switch (App.Current.OptionCode)
                                    {
                                        case ClientConstant.OPT_CODE.CYTANIA:
                                            switch (mei.KEI_KBN)
                                            {
                                                case 1:
                                                    setColor = Properties.Settings.Default.NSM_SHOSHOKEI_COLOR;
                                                    break;
                                                case 2:
                                                    setColor = Properties.Settings.Default.SHOKEI_COLOR;
                                                    break;
                                                case 3:
                                                    setColor = Properties.Settings.Default.NSM_KEI_COLOR;
                                                    break;
                                                case 4:
                                                    setColor = Properties.Settings.Default.CHUKEI_COLOR;
                                                    break;
                                                case 5:
                                                    setColor = Properties.Settings.Default.DAIKEI_COLOR;
                                                    break;
                                                case 6:
                                                    setColor = Properties.Settings.Default.NSM_GOKEI_COLOR;
                                                    break;
                                                case 7:
                                                    setColor = Properties.Settings.Default.NSM_KAIKEI_COLOR;
                                                    break;
                                                case 8:
                                                    setColor = Properties.Settings.Default.NSM_SOKEI_COLOR;
                                                    break;
                                            }
                                            break;
                                        case ClientConstant.OPT_CODE.DAIWAMODE5:
                                            // This option code maps only KEI_KBN 1 to 5, with the
                                            // same shifted assignments as above.
                                            switch (mei.KEI_KBN)
                                            {
                                                case 1:
                                                    setColor = Properties.Settings.Default.SHOKEI_COLOR;
                                                    break;
                                                case 2:
                                                    setColor = Properties.Settings.Default.CHUKEI_COLOR;
                                                    break;
                                                case 3:
                                                    setColor = Properties.Settings.Default.DAIKEI_COLOR;
                                                    break;
                                                case 4:
                                                    setColor = Properties.Settings.Default.MODE5_GOKEI_COLOR;
                                                    break;
                                                case 5:
                                                    setColor = Properties.Settings.Default.MODE5_KAIKEI_COLOR;
                                                    break;
                                            }
                                            break;
                                        default:
                                            switch (mei.KEI_KBN)
                                            {
                                                case 1:
                                                    setColor = Properties.Settings.Default.NSM_SHOSHOKEI_COLOR;
                                                    break;
                                                case 2:
                                                    setColor = Properties.Settings.Default.SHOKEI_COLOR;
                                                    break;
                                                case 3:
                                                    setColor = Properties.Settings.Default.NSM_KEI_COLOR;
                                                    break;
                                                case 4:
                                                    setColor = Properties.Settings.Default.CHUKEI_COLOR;
                                                    break;
                                                case 5:
                                                    setColor = Properties.Settings.Default.DAIKEI_COLOR;
                                                    break;
                                                case 6:
                                                    setColor = Properties.Settings.Default.NSM_GOKEI_COLOR;
                                                    break;
                                                case 7:
                                                    setColor = Properties.Settings.Default.NSM_KAIKEI_COLOR;
                                                    break;
                                                case 8:
                                                    setColor = Properties.Settings.Default.NSM_SOKEI_COLOR;
                                                    break;
                                            }
                                            break;
                                    }
                                    break;
                                case 4:
                                    setColor = Properties.Settings.Default.SANKOUKEI_COLOR;
                                    break;
                            }
                        }
                        else
                        {
                            //請負行の背景色
                            if (info.info.MEISAI_KIN_UCHI_KBN == 6)
                            {
                                // The chain is tested in order, and the first match wins. Values
                                // 10 and 11 are compared through the SEARCH_MOJI_10 and
                                // SEARCH_MOJI_11 fields, while the others are literals.
                                setColor = Properties.Settings.Default.KANKEIGIRI_COLOR;
                            }
                            else if (info.info.MEISAI_KIN_UCHI_KBN == 3)
                            {
                                setColor = Properties.Settings.Default.BESHIMEISAI_COLOR;
                            }
                            else if (info.info.MEISAI_KIN_UCHI_KBN == SEARCH_MOJI_10)
                            {
                                setColor = Properties.Settings.Default.GOUSEIUCHIWAKE_COLOR;
                            }
                            else if (info.info.MEISAI_KIN_UCHI_KBN == SEARCH_MOJI_11)
                            {
                                setColor = Properties.Settings.Default.FUZOKUUCHIWAKE_COLOR;
                            }
                            else if (info.info.MEISAI_KIN_UCHI_KBN == 12)
                            {
                                setColor = Properties.Settings.Default.FUZOKUGOUSEI_COLOR;
                            }
                            else if (info.info.MEISAI_KIN_UCHI_KBN == 13)
                            {
                                setColor = Properties.Settings.Default.DAIKAUCHIWAKE_COLOR;
                            }
                            else if (info.info.MEISAI_KIN_UCHI_KBN == 14)
                            {
                                setColor = Properties.Settings.Default.DAIKAGOUSEI_COLOR;
                            }
                            else
                            {
                                //明細種類区分行の背景色
                                switch (info.info.MEISAI_SHUBETSU_KBN)
                                {
                                    // Reached only when MEISAI_KIN_UCHI_KBN matches none of the
                                    // tested values. MEISAI_SHUBETSU_KBN 1 to 4 each get their own
                                    // colour, and any other value leaves the row uncoloured.
                                    case 1:
                                        setColor = Properties.Settings.Default.KOHI_COLOR;
                                        break;
                                    case 2:
                                        setColor = Properties.Settings.Default.TSUGITE_COLOR;
                                        break;
                                    case 3:
                                        setColor = Properties.Settings.Default.ISHIKI_COLOR;
                                        break;
                                    case 4:
                                        setColor = Properties.Settings.Default.KEIHI_COLOR;
                                        break;
                                }

                            }
                        }
                    }
                    //行に背景色設定
                    if (setColor != null)
                    {
                        // The row background is set only when some rule picked a colour, so
                        // unmatched rows keep the grid default.
                        this.meisaiData.Rows[info.index].Background = new SolidColorBrush(CommonUtility.Int2Color(setColor.Value));
                    }
                    if (info.info.MEISAI_COMMENT_COLOR != null)
                    {
                        // The two comment cells take their own stored colours over the row colour,
                        // using the same fixed cell indexes 6 and 7.
                        this.meisaiData.Rows[info.index].Cells[6].Background =
                            new SolidColorBrush(CommonUtility.Int2Color(info.info.MEISAI_COMMENT_COLOR.Value));
                    }
                    if (info.info.MEISAI_COMMENT_COLOR_2 != null)
                    {
                        this.meisaiData.Rows[info.index].Cells[7].Background =
                            new SolidColorBrush(CommonUtility.Int2Color(info.info.MEISAI_COMMENT_COLOR_2.Value));
                    }
                }

                // Only the detail panel is shown; the breakdown panel is hidden.
                this.searchResultUchiwake.Visibility = Visibility.Collapsed;
                this.searchResultMeisai.Visibility = Visibility.Visible;
                
            }
        }
    }
}
