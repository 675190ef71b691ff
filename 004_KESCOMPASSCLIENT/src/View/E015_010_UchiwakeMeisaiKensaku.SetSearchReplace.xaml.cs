/*
 * Fills the shared searchJyoken object with every condition needed for a search, replace or
 * narrowing run, reading only the window's current controls and fields. It first copies key
 * numbers from the panel's active record and marks the reference column for the current mode. It
 * then turns the general and other condition lists into breakdown-side or detail-side conditions,
 * depending on the detail checkbox. Next it adds the options of whichever tab is selected, along
 * with the level and the date range. Finally it stamps each condition with its level and attaches
 * the account list. Nothing is returned: callers read the result from searchJyoken after this
 * method runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Management;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Controls;

using Infragistics.Windows.Controls;

using K_ESCOMPASS_CLIENT.Model;
using GrapeCity.Windows.SpreadGrid;
using System.Windows.Controls.Primitives;

using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;



namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E015_010_UchiwakeMeisaiKensaku.xaml の相互作用ロジック
    /// </summary>
    public partial class E015_010_UchiwakeMeisaiKensaku : E000_MitWindow
    {
        #region "メソッド"
        /// <summary>
        /// 取込検索置換えセット
        /// </summary>
        private void setSearchReplace()
        {
            // Collects conditions from the condition lists and from the tab options below; each
            // new UdtUchiwakeMeisaiSearchJoken is added here, and none is shared between entries.
            List<UdtUchiwakeMeisaiSearchJoken> searchList = new List<UdtUchiwakeMeisaiSearchJoken>();

            //アクティブレコードから検索キーをセットする
            object activeRecord = MitPanel.GetActiveRecord();
            // With no active record, UCHIWAKE_NO and MEISAI_NO are not touched and keep whatever
            // searchJyoken already held.
            if (activeRecord != null)
            {
                // The as cast gives null for any record that is not a breakdown record, and that
                // case goes to the detail-record path.
                DObjUchiwakeRec uchiwakeRec = activeRecord as DObjUchiwakeRec;
                if (uchiwakeRec == null)
                {
                    // For a detail record, the key takes the record's breakdown number and its
                    // parent detail number (OYA_MEISAI_NO), not its own detail number.
                    DObjMeisaiRec meisaiRec = activeRecord as DObjMeisaiRec;
                    this.searchJyoken.KeyBukenUchiwakeMeisai.UCHIWAKE_NO = meisaiRec.MeisaiInf.UCHIWAKE_NO;
                    this.searchJyoken.KeyBukenUchiwakeMeisai.MEISAI_NO = meisaiRec.MeisaiInf.OYA_MEISAI_NO;
                }
                else
                {
                    // For a breakdown record, the key is its parent breakdown number, and
                    // MEISAI_NO is cleared so only the breakdown level is keyed.
                    this.searchJyoken.KeyBukenUchiwakeMeisai.UCHIWAKE_NO = uchiwakeRec.UchiwakeInf.OYA_UCHIWAKE_NO;
                    this.searchJyoken.KeyBukenUchiwakeMeisai.MEISAI_NO = null;
                }
            }

            //アクションモードによって探索基準をセットする
            //基準列設定
            switch (this.myMode)
            {
                // SEARCH sets JOKEN_MODE on the entry at index 1 only, so searchMojiInputList must
                // hold at least two entries; the entry at index 2 keeps whatever mode it had.
                case MODE.SEARCH:
                    this.searchMojiInputList[1].JOKEN_MODE = SELECT;
                    break;
                // CHIKAN sets JOKEN_MODE on the entry at index 2 only, so the list must hold at
                // least three entries; index 1 is left as it was.
                case MODE.CHIKAN:
                    this.searchMojiInputList[2].JOKEN_MODE = UPDATE;
                    break;
                // Any other mode leaves every entry's JOKEN_MODE unchanged.
                default:
                    break;
            }
            //基準列設定
            this.searchJyoken.UchiMeiSearchMojiList = searchMojiInputList;

            //探索条件設定
            if (this.jyokenCheck.Count() > 0)
            {
                // GetValueOrDefault is true only for a checked box, so an unchecked or
                // indeterminate (null) detail box takes the breakdown branch; the same test picks
                // the side again for the other conditions and for the level.
                if (meisai.IsChecked.GetValueOrDefault() && meisai.IsChecked != null)
                {
                    // Each general condition becomes a new entry whose input names a generic item
                    // (name, quantity, unit price, amount); that generic name is swapped for its
                    // detail-side constant.
                    foreach (VmUchiMeiKensakuJyoken a in this.jyokenCheck)
                    {
                        UdtUchiwakeMeisaiSearchJoken t1 = new UdtUchiwakeMeisaiSearchJoken();
                        switch (a.JokenShiteiInput)
                        {
                            case MEISHO_NM:
                                t1.JOKEN_SHITEI_INPUT = MEISAI_NM;
                                break;
                            case SURYO_NM:
                                t1.JOKEN_SHITEI_INPUT = MEISAI_SU;
                                break;
                            case TANKA_NM:
                                t1.JOKEN_SHITEI_INPUT = MEISAI_TN;
                                break;
                            case KINGAKU_NM:
                                t1.JOKEN_SHITEI_INPUT = MEISAI_KG;
                                break;
                            default:
                                // Inputs that are not one of the four generic names are copied
                                // unchanged, so free values pass through as entered.
                                t1.JOKEN_SHITEI_INPUT = a.JokenShiteiInput;
                                break;
                        }
                        // In this loop only the input is translated; the column is copied as is.
                        t1.JOKEN_COLUMN = a.JokenColumn;
                        searchList.Add(t1);
                    }
                }
                else
                {
                    // Breakdown side of the same translation: the four generic names map to the
                    // UCHIWAKE_ constants instead of the MEISAI_ ones.
                    foreach (VmUchiMeiKensakuJyoken a in this.jyokenCheck)
                    {
                        UdtUchiwakeMeisaiSearchJoken t1 = new UdtUchiwakeMeisaiSearchJoken();
                        switch (a.JokenShiteiInput)
                        {
                            case MEISHO_NM:
                                t1.JOKEN_SHITEI_INPUT = UCHIWAKE_NM;
                                break;
                            case SURYO_NM:
                                t1.JOKEN_SHITEI_INPUT = UCHIWAKE_SU;
                                break;
                            case TANKA_NM:
                                t1.JOKEN_SHITEI_INPUT = UCHIWAKE_TN;
                                break;
                            case KINGAKU_NM:
                                t1.JOKEN_SHITEI_INPUT = UCHIWAKE_KG;
                                break;
                            default:
                                t1.JOKEN_SHITEI_INPUT = a.JokenShiteiInput;
                                break;
                        }
                        t1.JOKEN_COLUMN = a.JokenColumn;
                        searchList.Add(t1);
                    }
                }
            }

            //探索条件その他
            if (this.sonotaJyoken.Count() > 0)
            {
                if (meisai.IsChecked.GetValueOrDefault() && meisai.IsChecked != null)
                {
                    // In the other-conditions loop the roles are reversed: the column (type,
                    // quantity breakdown, amount breakdown) is translated to its detail-side
                    // constant, and the input is copied.
                    foreach (VmUchiMeiKensakuJyoken a in sonotaJyoken)
                    {
                        UdtUchiwakeMeisaiSearchJoken t1 = new UdtUchiwakeMeisaiSearchJoken();
                        switch (a.JokenColumn)
                        {
                            case MEISHO_SHUBETSU:
                                t1.JOKEN_COLUMN = MEISAI_SHUBETSU_KBN;
                                break;
                            case SURYO_UCHIWAKE:
                                t1.JOKEN_COLUMN = MEISAI_SU_UCHI_KBN;
                                break;
                            case KINGAKU_UCHIWAKE:
                                t1.JOKEN_COLUMN = MEISAI_KIN_UCHI_KBN;
                                break;
                            default:
                                // Columns other than the three generic ones keep the column value
                                // they came with.
                                t1.JOKEN_COLUMN = a.JokenColumn;
                                break;
                        }
                        // The input value is copied without change for every other-condition
                        // entry.
                        t1.JOKEN_SHITEI_INPUT = a.JokenShiteiInput;
                        searchList.Add(t1);
                    }
                }
                else
                {
                    // Breakdown-side counterpart: the three generic columns map to the UCHIWAKE_
                    // classification constants.
                    foreach (VmUchiMeiKensakuJyoken a in sonotaJyoken)
                    {
                        UdtUchiwakeMeisaiSearchJoken t1 = new UdtUchiwakeMeisaiSearchJoken();
                        switch (a.JokenColumn)
                        {
                            case MEISHO_SHUBETSU:
                                t1.JOKEN_COLUMN = UCHIWAKE_SHUBETSU_KBN;
                                break;
                            case SURYO_UCHIWAKE:
                                t1.JOKEN_COLUMN = UCHIWAKE_SU_UCHI_KBN;
                                break;
                            case KINGAKU_UCHIWAKE:
                                t1.JOKEN_COLUMN = UCHIWAKE_KIN_UCHI_KBN;
                                break;
                            default:
                                t1.JOKEN_COLUMN = a.JokenColumn;
                                break;
                        }
                        t1.JOKEN_SHITEI_INPUT = a.JokenShiteiInput;
                        searchList.Add(t1);
                    }
                }
            }

            // Enumerable.Distinct returns a lazy sequence over searchList, so the conditions added
            // below and the TAISHO_KAISO values set near the end are seen by whatever enumerates
            // it later, as long as the property keeps the sequence it is given; duplicates are
            // judged by the element type's equality.
            this.searchJyoken.UchiMeiSearchJoukenList = searchList.Distinct();

            //内訳・明細検索テーブルプロパティにセットする
            UdtUchiwakeMeisaiSearchTable uchiMeiSearchTable = new UdtUchiwakeMeisaiSearchTable();

            //内訳・明細検索日テーブルプロパティにセットする
            List<UdtUchiwakeMeisaiSearchDate> dateSctList = new List<UdtUchiwakeMeisaiSearchDate>();

            //日付を取得しセットする
            UdtUchiwakeMeisaiSearchDate dateSct_from = new UdtUchiwakeMeisaiSearchDate();
            // Both date objects are created up front, but each one goes into dateSctList only if
            // its date control has a value, so the list can end with zero, one or two entries.
            UdtUchiwakeMeisaiSearchDate dateSct_to = new UdtUchiwakeMeisaiSearchDate();
            // This branch is also taken when no tab reports selected. Any call that does not enter
            // it must have the replace or narrowing tab selected, so exactly one of the three
            // branches runs and TAISHO_KAISO is always assigned; if several tabs report selected,
            // search wins, then replace.
            if (this.searchTab.IsSelected
                || (!this.searchTab.IsSelected && !this.chikanTab.IsSelected && !this.shiborikomiTab.IsSelected))
            {
                // A non-null SelectedItem means at least one row is selected; each selected row's
                // HanyoMeishoKbn, as text, becomes its own MOTO_TEI_KBN condition.
                if (this.taishoRetsuList.SelectedItem != null)
                {
                    foreach (VmCheckList souryoRetsu in this.taishoRetsuList.SelectedItems)
                    {
                        UdtUchiwakeMeisaiSearchJoken t1 = new UdtUchiwakeMeisaiSearchJoken();
                        t1.JOKEN_SHITEI_INPUT = souryoRetsu.HanyoMeishoKbn.ToString();
                        t1.JOKEN_COLUMN = MOTO_TEI_KBN;
                        searchList.Add(t1);
                    }
                }
                else
                {
                    // Only the search tab adds a default MOTO_TEI_KBN of "0" when no row is
                    // selected; the other two tabs add nothing in that case.
                    UdtUchiwakeMeisaiSearchJoken t1 = new UdtUchiwakeMeisaiSearchJoken();
                    t1.JOKEN_SHITEI_INPUT = "0";
                    t1.JOKEN_COLUMN = MOTO_TEI_KBN;
                    searchList.Add(t1);
                }

                // Level for the search table: detail unchecked gives 0, detail checked gives 1,
                // and detail plus secondary detail gives 2; the secondary box is ignored when
                // detail is unchecked.
                if (meisai.IsChecked.GetValueOrDefault() && meisai.IsChecked != null)
                {
                    if (nijiMeisai.IsChecked.GetValueOrDefault() && nijiMeisai.IsChecked != null)
                    {
                        uchiMeiSearchTable.TAISHO_KAISO = 2;
                    }
                    else
                    {
                        uchiMeiSearchTable.TAISHO_KAISO = 1;
                    }
                }
                else
                {
                    uchiMeiSearchTable.TAISHO_KAISO = 0;
                }


                // Processing range is checked in priority order: all levels "0", then at or below
                // the given level "1", then that level only "2". If none is checked, no SHORIHANI
                // condition is added.
                if (allKaiso.IsChecked.GetValueOrDefault() && allKaiso.IsChecked != null)
                {
                    //すべて階層にチェックがある場合、処理範囲に"0"で検索
                    UdtUchiwakeMeisaiSearchJoken taisho = new UdtUchiwakeMeisaiSearchJoken();
                    taisho.JOKEN_COLUMN = SHORIHANI;
                    taisho.JOKEN_SHITEI_INPUT = "0";
                    searchList.Add(taisho);
                }
                else
                {
                    if (shiteiKaisoIka.IsChecked.GetValueOrDefault() && shiteiKaisoIka.IsChecked != null)
                    {
                        //指定階層以下にチェックがある場合、処理範囲に"1"で検索
                        UdtUchiwakeMeisaiSearchJoken taisho = new UdtUchiwakeMeisaiSearchJoken();
                        taisho.JOKEN_COLUMN = SHORIHANI;
                        taisho.JOKEN_SHITEI_INPUT = "1";
                        searchList.Add(taisho);
                    }
                    else
                    {
                        if (shiteiKaisoOnly.IsChecked.GetValueOrDefault() && shiteiKaisoOnly.IsChecked != null)
                        {
                            //指定階層のみにチェックがある場合、処理範囲に"2"で検索
                            UdtUchiwakeMeisaiSearchJoken taisho = new UdtUchiwakeMeisaiSearchJoken();
                            taisho.JOKEN_COLUMN = SHORIHANI;
                            taisho.JOKEN_SHITEI_INPUT = "2";
                            searchList.Add(taisho);
                        }
                    }
                }

                // Comment attribute: the comment box gives "0" and takes precedence over the
                // detail-only box, which gives "1"; with neither checked, no
                // MEISAI_COMMENT_ZOKUSEI condition is added.
                if (meisaiComent_kensaku.IsChecked.GetValueOrDefault() && meisaiComent_kensaku.IsChecked != null)
                {
                    UdtUchiwakeMeisaiSearchJoken taisho = new UdtUchiwakeMeisaiSearchJoken();
                    taisho.JOKEN_COLUMN = MEISAI_COMMENT_ZOKUSEI;
                    taisho.JOKEN_SHITEI_INPUT = "0";
                    searchList.Add(taisho);
                }
                else
                {
                    if (meisaiOnly_kensaku.IsChecked.GetValueOrDefault() && meisaiOnly_kensaku.IsChecked != null)
                    {
                        UdtUchiwakeMeisaiSearchJoken taisho = new UdtUchiwakeMeisaiSearchJoken();
                        taisho.JOKEN_COLUMN = MEISAI_COMMENT_ZOKUSEI;
                        taisho.JOKEN_SHITEI_INPUT = "1";
                        searchList.Add(taisho);
                    }
                }

                // The outer box gates the exclusion filter. Inside it, the exclude option gives
                // HAIJYO_FLG "0" and the include option gives "1"; if the outer box is checked but
                // neither option is, nothing is added.
                if (haijo.IsChecked.GetValueOrDefault() && haijo.IsChecked != null)
                {
                    if (haijyoSuru.IsChecked.GetValueOrDefault() && haijyoSuru.IsChecked != null)
                    {
                        UdtUchiwakeMeisaiSearchJoken taisho = new UdtUchiwakeMeisaiSearchJoken();
                        taisho.JOKEN_COLUMN = HAIJYO_FLG;
                        taisho.JOKEN_SHITEI_INPUT = "0";
                        searchList.Add(taisho);
                    }
                    else
                    {
                        if (haijyoShinai.IsChecked.GetValueOrDefault() && haijyoShinai.IsChecked != null)
                        {
                            UdtUchiwakeMeisaiSearchJoken taisho = new UdtUchiwakeMeisaiSearchJoken();
                            taisho.JOKEN_COLUMN = HAIJYO_FLG;
                            taisho.JOKEN_SHITEI_INPUT = "1";
                            searchList.Add(taisho);
                        }
                    }
                }

                // Same three-way pattern for KAI_HAIJYO_FLG, driven by its own outer box and
                // options.
                if (kaiHaijo.IsChecked.GetValueOrDefault() && kaiHaijo.IsChecked != null)
                {
                    if (kaiHaijyoSuru.IsChecked.GetValueOrDefault() && kaiHaijyoSuru.IsChecked != null)
                    {
                        UdtUchiwakeMeisaiSearchJoken taisho = new UdtUchiwakeMeisaiSearchJoken();
                        taisho.JOKEN_COLUMN = KAI_HAIJYO_FLG;
                        taisho.JOKEN_SHITEI_INPUT = "0";
                        searchList.Add(taisho);
                    }
                    else
                    {
                        if (kaiHaijyoShinai.IsChecked.GetValueOrDefault() && kaiHaijyoShinai.IsChecked != null)
                        {
                            UdtUchiwakeMeisaiSearchJoken taisho = new UdtUchiwakeMeisaiSearchJoken();
                            taisho.JOKEN_COLUMN = KAI_HAIJYO_FLG;
                            taisho.JOKEN_SHITEI_INPUT = "1";
                            searchList.Add(taisho);
                        }
                    }
                }

                //日時を検索日にセットする
                if (this.fromDate.SelectedDate.HasValue)
                {
                    // The date text and time text are joined with one space, so date text D and
                    // time text T become "D T". If DateTime.TryParse accepts that under the
                    // current culture, the date control's Text is rewritten with DateTime.ToString
                    // in the current culture's format; if it fails, Text is left as it was.
                    string maxday = this.fromDate.Text + ' ' + this.fromTime.Text;
                    DateTime fromDate;
                    if (DateTime.TryParse(maxday, out fromDate))
                    {
                        this.fromDate.Text = fromDate.ToString();
                    }
                    // INPUT_DATE is read from SelectedDate after the Text write-back rather than
                    // from the parsed local, so the time only reaches the condition through what
                    // the control derives from that Text.
                    dateSct_from.INPUT_DATE = this.fromDate.SelectedDate;
                    // FROM tags this entry as the lower bound; when both bounds are set, the FROM
                    // entry is added before the TO entry.
                    dateSct_from.FROM_TO = FROM;
                    dateSctList.Add(dateSct_from);
                }
                // The end date is handled independently of the start date, so a range can be open
                // on either side.
                if (this.endDate.SelectedDate.HasValue)
                {
                    string maxday = this.endDate.Text + ' ' + this.endTime.Text;
                    DateTime endDate;
                    if (DateTime.TryParse(maxday, out endDate))
                    {
                        this.endDate.Text = endDate.ToString();
                    }
                    dateSct_to.INPUT_DATE = this.endDate.SelectedDate;
                    dateSct_to.FROM_TO = TO;
                    dateSctList.Add(dateSct_to);
                }
            }
            else if (this.chikanTab.IsSelected)
            {
                // The replace tab repeats the search-tab logic with its own C-suffixed controls,
                // but without the default "0" original-classification condition when no row is
                // selected.
                if (this.taishoRetsuListC.SelectedItem != null)
                {
                    foreach (VmCheckList souryoRetsu in this.taishoRetsuListC.SelectedItems)
                    {
                        UdtUchiwakeMeisaiSearchJoken t1 = new UdtUchiwakeMeisaiSearchJoken();
                        t1.JOKEN_SHITEI_INPUT = souryoRetsu.HanyoMeishoKbn.ToString();
                        t1.JOKEN_COLUMN = MOTO_TEI_KBN;
                        searchList.Add(t1);
                    }
                }

                // Level from the replace tab's detail boxes, using the same 0, 1 or 2 mapping as
                // the search tab.
                if (meisaiC.IsChecked.GetValueOrDefault() && meisaiC.IsChecked != null)
                {
                    if (nijiMeisaiC.IsChecked.GetValueOrDefault() && nijiMeisaiC.IsChecked != null)
                    {
                        uchiMeiSearchTable.TAISHO_KAISO = 2;
                    }
                    else
                    {
                        uchiMeiSearchTable.TAISHO_KAISO = 1;
                    }
                }
                else
                {
                    uchiMeiSearchTable.TAISHO_KAISO = 0;
                }

                // Processing range from the replace tab, with the same priority and "0", "1", "2"
                // values.
                if (allKaisoC.IsChecked.GetValueOrDefault() && allKaisoC.IsChecked != null)
                {
                    //すべて階層にチェックがある場合、処理範囲に"0"で検索
                    UdtUchiwakeMeisaiSearchJoken taisho = new UdtUchiwakeMeisaiSearchJoken();
                    taisho.JOKEN_COLUMN = SHORIHANI;
                    taisho.JOKEN_SHITEI_INPUT = "0";
                    searchList.Add(taisho);
                }
                else
                {
                    if (shiteiKaisoIkaC.IsChecked.GetValueOrDefault() && shiteiKaisoIkaC.IsChecked != null)
                    {
                        //指定階層以下にチェックがある場合、処理範囲に"1"で検索
                        UdtUchiwakeMeisaiSearchJoken taisho = new UdtUchiwakeMeisaiSearchJoken();
                        taisho.JOKEN_COLUMN = SHORIHANI;
                        taisho.JOKEN_SHITEI_INPUT = "1";
                        searchList.Add(taisho);
                    }
                    else
                    {
                        if (shiteiKaisoOnlyC.IsChecked.GetValueOrDefault() && shiteiKaisoOnlyC.IsChecked != null)
                        {
                            //指定階層のみにチェックがある場合、処理範囲に"2"で検索
                            UdtUchiwakeMeisaiSearchJoken taisho = new UdtUchiwakeMeisaiSearchJoken();
                            taisho.JOKEN_COLUMN = SHORIHANI;
                            taisho.JOKEN_SHITEI_INPUT = "2";
                            searchList.Add(taisho);
                        }
                    }
                }

                // Comment attribute from the replace tab: comment "0" first, detail-only "1"
                // otherwise.
                if (meisaiComent_chikan.IsChecked.GetValueOrDefault() && meisaiComent_chikan.IsChecked != null)
                {
                    UdtUchiwakeMeisaiSearchJoken taisho = new UdtUchiwakeMeisaiSearchJoken();
                    taisho.JOKEN_COLUMN = MEISAI_COMMENT_ZOKUSEI;
                    taisho.JOKEN_SHITEI_INPUT = "0";
                    searchList.Add(taisho);
                }
                else
                {
                    if (meisaiOnly_chikan.IsChecked.GetValueOrDefault() && meisaiOnly_chikan.IsChecked != null)
                    {
                        UdtUchiwakeMeisaiSearchJoken taisho = new UdtUchiwakeMeisaiSearchJoken();
                        taisho.JOKEN_COLUMN = MEISAI_COMMENT_ZOKUSEI;
                        taisho.JOKEN_SHITEI_INPUT = "1";
                        searchList.Add(taisho);
                    }
                }

                // Exclusion filter from the replace tab; adds nothing unless the outer box and one
                // option are both checked.
                if (haijoC.IsChecked.GetValueOrDefault() && haijoC.IsChecked != null)
                {
                    if (haijyoSuruC.IsChecked.GetValueOrDefault() && haijyoSuruC.IsChecked != null)
                    {
                        UdtUchiwakeMeisaiSearchJoken taisho = new UdtUchiwakeMeisaiSearchJoken();
                        taisho.JOKEN_COLUMN = HAIJYO_FLG;
                        taisho.JOKEN_SHITEI_INPUT = "0";
                        searchList.Add(taisho);
                    }
                    else
                    {
                        if (haijyoShinaiC.IsChecked.GetValueOrDefault() && haijyoShinaiC.IsChecked != null)
                        {
                            UdtUchiwakeMeisaiSearchJoken taisho = new UdtUchiwakeMeisaiSearchJoken();
                            taisho.JOKEN_COLUMN = HAIJYO_FLG;
                            taisho.JOKEN_SHITEI_INPUT = "1";
                            searchList.Add(taisho);
                        }
                    }
                }

                // Level-exclusion filter from the replace tab, with the same "0" or "1" values.
                if (kaiHaijoC.IsChecked.GetValueOrDefault() && kaiHaijoC.IsChecked != null)
                {
                    if (kaiHaijyoSuruC.IsChecked.GetValueOrDefault() && kaiHaijyoSuruC.IsChecked != null)
                    {
                        UdtUchiwakeMeisaiSearchJoken taisho = new UdtUchiwakeMeisaiSearchJoken();
                        taisho.JOKEN_COLUMN = KAI_HAIJYO_FLG;
                        taisho.JOKEN_SHITEI_INPUT = "0";
                        searchList.Add(taisho);
                    }
                    else
                    {
                        if (kaiHaijyoShinaiC.IsChecked.GetValueOrDefault() && kaiHaijyoShinaiC.IsChecked != null)
                        {
                            UdtUchiwakeMeisaiSearchJoken taisho = new UdtUchiwakeMeisaiSearchJoken();
                            taisho.JOKEN_COLUMN = KAI_HAIJYO_FLG;
                            taisho.JOKEN_SHITEI_INPUT = "1";
                            searchList.Add(taisho);
                        }
                    }
                }

                //日時を検索日にセットする
                if (this.fromDateC.SelectedDate.HasValue)
                {
                    // The replace tab's date and time text are combined and written back the same
                    // way, and INPUT_DATE is again taken from SelectedDate afterwards.
                    string maxday = this.fromDateC.Text + ' ' + this.fromTimeC.Text;
                    DateTime fromDate;
                    if (DateTime.TryParse(maxday, out fromDate))
                    {
                        this.fromDateC.Text = fromDate.ToString();
                    }
                    dateSct_from.INPUT_DATE = this.fromDateC.SelectedDate;
                    dateSct_from.FROM_TO = FROM;
                    dateSctList.Add(dateSct_from);
                }
                // The end bound for the replace tab is added only when its end date has a value.
                if (this.endDateC.SelectedDate.HasValue)
                {
                    string maxday = this.endDateC.Text + ' ' + this.endTimeC.Text;
                    DateTime endDate;
                    if (DateTime.TryParse(maxday, out endDate))
                    {
                        this.endDateC.Text = endDate.ToString();
                    }
                    dateSct_to.INPUT_DATE = this.endDateC.SelectedDate;
                    dateSct_to.FROM_TO = TO;
                    dateSctList.Add(dateSct_to);
                }
            }
            else if (this.shiborikomiTab.IsSelected)
            {
                // The narrowing tab repeats the same logic with its S-suffixed controls and, like
                // the replace tab, adds no default MOTO_TEI_KBN when no row is selected.
                if (this.taishoRetsuListS.SelectedItem != null)
                {
                    foreach (VmCheckList souryoRetsu in this.taishoRetsuListS.SelectedItems)
                    {
                        UdtUchiwakeMeisaiSearchJoken t1 = new UdtUchiwakeMeisaiSearchJoken();
                        t1.JOKEN_SHITEI_INPUT = souryoRetsu.HanyoMeishoKbn.ToString();
                        t1.JOKEN_COLUMN = MOTO_TEI_KBN;
                        searchList.Add(t1);
                    }
                }

                // Level from the narrowing tab's detail boxes: 0 without detail, 1 with detail, 2
                // with secondary detail.
                if (meisaiS.IsChecked.GetValueOrDefault() && meisaiS.IsChecked != null)
                {
                    if (nijiMeisaiS.IsChecked.GetValueOrDefault() && nijiMeisaiS.IsChecked != null)
                    {
                        uchiMeiSearchTable.TAISHO_KAISO = 2;
                    }
                    else
                    {
                        uchiMeiSearchTable.TAISHO_KAISO = 1;
                    }
                }
                else
                {
                    uchiMeiSearchTable.TAISHO_KAISO = 0;
                }

                // Processing range from the narrowing tab, in the same priority order.
                if (allKaisoS.IsChecked.GetValueOrDefault() && allKaisoS.IsChecked != null)
                {
                    //すべて階層にチェックがある場合、処理範囲に"0"で検索
                    UdtUchiwakeMeisaiSearchJoken taisho = new UdtUchiwakeMeisaiSearchJoken();
                    taisho.JOKEN_COLUMN = SHORIHANI;
                    taisho.JOKEN_SHITEI_INPUT = "0";
                    searchList.Add(taisho);
                }
                else
                {
                    if (shiteiKaisoIkaS.IsChecked.GetValueOrDefault() && shiteiKaisoIkaS.IsChecked != null)
                    {
                        //指定階層以下にチェックがある場合、処理範囲に"1"で検索
                        UdtUchiwakeMeisaiSearchJoken taisho = new UdtUchiwakeMeisaiSearchJoken();
                        taisho.JOKEN_COLUMN = SHORIHANI;
                        taisho.JOKEN_SHITEI_INPUT = "1";
                        searchList.Add(taisho);
                    }
                    else
                    {
                        if (shiteiKaisoOnlyS.IsChecked.GetValueOrDefault() && shiteiKaisoOnlyS.IsChecked != null)
                        {
                            //指定階層のみにチェックがある場合、処理範囲に"2"で検索
                            UdtUchiwakeMeisaiSearchJoken taisho = new UdtUchiwakeMeisaiSearchJoken();
                            taisho.JOKEN_COLUMN = SHORIHANI;
                            taisho.JOKEN_SHITEI_INPUT = "2";
                            searchList.Add(taisho);
                        }
                    }
                }

                // Comment attribute from the narrowing tab, with the comment box taking
                // precedence.
                if (meisaiComent_shiborikomi.IsChecked.GetValueOrDefault() && meisaiComent_shiborikomi.IsChecked != null)
                {
                    UdtUchiwakeMeisaiSearchJoken taisho = new UdtUchiwakeMeisaiSearchJoken();
                    taisho.JOKEN_COLUMN = MEISAI_COMMENT_ZOKUSEI;
                    taisho.JOKEN_SHITEI_INPUT = "0";
                    searchList.Add(taisho);
                }
                else
                {
                    if (meisaiOnly_shiborikomi.IsChecked.GetValueOrDefault() && meisaiOnly_shiborikomi.IsChecked != null)
                    {
                        UdtUchiwakeMeisaiSearchJoken taisho = new UdtUchiwakeMeisaiSearchJoken();
                        taisho.JOKEN_COLUMN = MEISAI_COMMENT_ZOKUSEI;
                        taisho.JOKEN_SHITEI_INPUT = "1";
                        searchList.Add(taisho);
                    }
                }

                // Exclusion filter from the narrowing tab, gated by its outer box.
                if (haijoS.IsChecked.GetValueOrDefault() && haijoS.IsChecked != null)
                {
                    if (haijyoSuruS.IsChecked.GetValueOrDefault() && haijyoSuruS.IsChecked != null)
                    {
                        UdtUchiwakeMeisaiSearchJoken taisho = new UdtUchiwakeMeisaiSearchJoken();
                        taisho.JOKEN_COLUMN = HAIJYO_FLG;
                        taisho.JOKEN_SHITEI_INPUT = "0";
                        searchList.Add(taisho);
                    }
                    else
                    {
                        if (haijyoShinaiS.IsChecked.GetValueOrDefault() && haijyoShinaiS.IsChecked != null)
                        {
                            UdtUchiwakeMeisaiSearchJoken taisho = new UdtUchiwakeMeisaiSearchJoken();
                            taisho.JOKEN_COLUMN = HAIJYO_FLG;
                            taisho.JOKEN_SHITEI_INPUT = "1";
                            searchList.Add(taisho);
                        }
                    }
                }

                // Level-exclusion filter from the narrowing tab, gated by its outer box.
                if (kaiHaijoS.IsChecked.GetValueOrDefault() && kaiHaijoS.IsChecked != null)
                {
                    if (kaiHaijyoSuruS.IsChecked.GetValueOrDefault() && kaiHaijyoSuruS.IsChecked != null)
                    {
                        UdtUchiwakeMeisaiSearchJoken taisho = new UdtUchiwakeMeisaiSearchJoken();
                        taisho.JOKEN_COLUMN = KAI_HAIJYO_FLG;
                        taisho.JOKEN_SHITEI_INPUT = "0";
                        searchList.Add(taisho);
                    }
                    else
                    {
                        if (kaiHaijyoShinaiS.IsChecked.GetValueOrDefault() && kaiHaijyoShinaiS.IsChecked != null)
                        {
                            UdtUchiwakeMeisaiSearchJoken taisho = new UdtUchiwakeMeisaiSearchJoken();
                            taisho.JOKEN_COLUMN = KAI_HAIJYO_FLG;
                            taisho.JOKEN_SHITEI_INPUT = "1";
                            searchList.Add(taisho);
                        }
                    }
                }

                //日時を検索日にセットする
                if (this.fromDateS.SelectedDate.HasValue)
                {
                    // The narrowing tab's date and time text are joined and written back before
                    // SelectedDate is read.
                    string maxday = this.fromDateS.Text + ' ' + this.fromTimeS.Text;
                    DateTime fromDate;
                    if (DateTime.TryParse(maxday, out fromDate))
                    {
                        this.fromDateS.Text = fromDate.ToString();
                    }
                    dateSct_from.INPUT_DATE = this.fromDateS.SelectedDate;
                    dateSct_from.FROM_TO = FROM;
                    dateSctList.Add(dateSct_from);
                }
                // The end bound for the narrowing tab follows the same rule as its start bound.
                if (this.endDateS.SelectedDate.HasValue)
                {
                    string maxday = this.endDateS.Text + ' ' + this.endTimeS.Text;
                    DateTime endDate;
                    if (DateTime.TryParse(maxday, out endDate))
                    {
                        this.endDateS.Text = endDate.ToString();
                    }
                    dateSct_to.INPUT_DATE = this.endDateS.SelectedDate;
                    dateSct_to.FROM_TO = TO;
                    dateSctList.Add(dateSct_to);
                }
            }

            // Whichever branch ran has set TAISHO_KAISO by this point, so the table always carries
            // 0, 1 or 2.
            this.searchJyoken.UchiMeiSearchTable = uchiMeiSearchTable;
            // each condition carries the level it searches (0: breakdown, 1: detail), which Search filters on
            foreach (UdtUchiwakeMeisaiSearchJoken joken in searchList)
            {
                // Levels 1 and 2 both collapse to 1 here. For example, detail plus secondary
                // detail gives a table level of 2, yet every condition, including those from the
                // general lists, is stamped with 1.
                joken.TAISHO_KAISO = uchiMeiSearchTable.TAISHO_KAISO == 0 ? 0 : 1;
            }
            // The date list is assigned even when empty, so a search with no dates sends an empty
            // list rather than leaving an earlier one in place.
            this.searchJyoken.UchiMeiSearchDateList = dateSctList;

            // The account code list is only assigned when this box is checked. When it is
            // unchecked, the list held by searchJyoken is cleared.
            if (this.checkKamoku.IsChecked.GetValueOrDefault() && this.checkKamoku.IsChecked != null)
            {
                // The account list field is assigned as is, so the condition refers to the same
                // list object that kamokuSaimokuJyoken holds.
                this.searchJyoken.ShumokuKamokuSaimokuList = this.kamokuSaimokuJyoken;
            }
            else
            {
                this.searchJyoken.ShumokuKamokuSaimokuList = null;
            }
        }
        #endregion
    }
}
