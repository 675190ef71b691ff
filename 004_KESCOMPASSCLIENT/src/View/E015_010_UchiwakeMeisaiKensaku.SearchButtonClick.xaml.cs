/*
 * Runs the extract action of this search window. It first commits pending estimate edits through
 * MitPanel and takes a parent key from the active grid record. It then turns the options of the
 * selected tab into a TAISHO_KAISO level plus a list of UdtUchiwakeMeisaiSearchJoken column/value
 * pairs, and stores both in ikatsuSearchJyoken. The meisaiIkatsuKbn mode then picks the path. The
 * listing modes add their own conditions, run the uchiwake or meisai search depending on whether
 * TAISHO_KAISO is 0, and show the result in a modal E015_020_ShiborikomiList while this window is
 * hidden. NUKITORI_1ICHI instead checks editability, locks, confirms and runs automatic price
 * setting in place, and UCHIWAKE_TANKA_CHECK opens E110_020_TankaZoGenSet.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Infragistics.Windows.DockManager;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls.Primitives;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using BRATEFEN;
using K_ESCOMPASS_CLIENT.Model;
using static K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E015_010_UchiwakeMeisaiKensaku.xaml の相互作用ロジック
    /// </summary>
    public partial class E015_010_UchiwakeMeisaiKensaku : E000_MitWindow
    {
        #region <<< Private Method >>>

        //抽出ボタンクリック
        private async void SearchButton_Click(object sender, RoutedEventArgs e)
        {
            // UpdateMitsumori is awaited before anything else, and only CANCEL and ERROR stop the
            // handler here, so every other UPDATE_RESULT value goes on to the search. As an async
            // void WPF handler, each await yields to the dispatcher and resumes on the UI thread,
            // so the controls can be read after it.
            var updateResult = await this.MitPanel.UpdateMitsumori();
            if (updateResult == UPDATE_RESULT.CANCEL || updateResult == UPDATE_RESULT.ERROR)
            {
                return;
            }

            // The active record sets the parent key in ikatsuSearchJyoken.KeyBukenUchiwakeMeisai.
            // When no record is active, the key is left as it was, keeping whatever values an
            // earlier click or setup put there.
            var activeRecord = this.MitPanel.GetActiveRecord();
            if (activeRecord != null)
            {
                // The "as" cast yields null instead of throwing when the record is not a
                // DObjUchiwakeRec, and the null check below uses that to tell the two row kinds
                // apart.
                var tmpU3rd = activeRecord as DObjUchiwakeRec;

                if (tmpU3rd == null)
                {
                    // A record that is not a DObjUchiwakeRec is handled as a DObjMeisaiRec. The
                    // key takes the row's own UCHIWAKE_NO and its OYA_MEISAI_NO, so it names the
                    // parent meisai inside the same uchiwake.
                    var tmpM3rd = activeRecord as DObjMeisaiRec;
                    this.ikatsuSearchJyoken.KeyBukenUchiwakeMeisai.UCHIWAKE_NO = tmpM3rd.MeisaiInf.UCHIWAKE_NO;
                    this.ikatsuSearchJyoken.KeyBukenUchiwakeMeisai.MEISAI_NO = tmpM3rd.MeisaiInf.OYA_MEISAI_NO;
                }
                else
                {
                    // For an uchiwake row, the key points to its parent through OYA_UCHIWAKE_NO.
                    // MEISAI_NO is set to null so that a meisai number from an earlier meisai
                    // selection does not carry over.
                    this.ikatsuSearchJyoken.KeyBukenUchiwakeMeisai.UCHIWAKE_NO = tmpU3rd.UchiwakeInf.OYA_UCHIWAKE_NO;
                    this.ikatsuSearchJyoken.KeyBukenUchiwakeMeisai.MEISAI_NO = null;
                }
            }

            // udtSearch carries the target level (TAISHO_KAISO) and udtJohen collects the
            // column/value conditions. Both are filled from the selected tab below and then handed
            // to ikatsuSearchJyoken.
            var udtSearch = new UdtUchiwakeMeisaiSearchTable();

            var udtJohen = new List<UdtUchiwakeMeisaiSearchJoken>();

            //①初期検索値の取得
            #region <<< ① 初期検索値の取得 >>>

            if (this.dataSabunCheckTab.IsSelected)
                {
                    // The four tab branches (control suffix _4 to _7) are identical apart from
                    // their controls, so an edit to one has to be repeated in the others to keep
                    // them consistent. TAISHO_KAISO is 0 when meisai_N is unchecked. When it is
                    // checked, the value is 2 if nijiIko_N is also checked and 1 otherwise; for
                    // example, meisai_4 checked with nijiIko_4 unchecked gives 1. If no tab is
                    // selected, none of this runs and udtSearch keeps the TAISHO_KAISO it was
                    // constructed with.
                    if (this.meisai_4.IsChecked == true)
                    {
                        udtSearch.TAISHO_KAISO = this.nijiIko_4.IsChecked == true ? 2 : 1;
                    }
                    else
                    {
                        udtSearch.TAISHO_KAISO = 0;
                    }
                    //所属回層
                    if (this.allKaiso_4.IsChecked == true)
                    {
                        // SHORIHANI gets "0" for allKaiso_4, "1" for shiteiKaisoIka_4 and "2" for
                        // shiteiKaisoOnly_4. The else-if chain adds at most one SHORIHANI entry,
                        // and none when no option reads as checked.
                        var tmpJoken = new UdtUchiwakeMeisaiSearchJoken();

                        tmpJoken.JOKEN_COLUMN = SHORIHANI;
                        tmpJoken.JOKEN_SHITEI_INPUT = "0";

                        udtJohen.Add(tmpJoken);
                    }
                    else if (this.shiteiKaisoIka_4.IsChecked == true)
                    {
                        var tmpJoken = new UdtUchiwakeMeisaiSearchJoken();

                        tmpJoken.JOKEN_COLUMN = SHORIHANI;
                        tmpJoken.JOKEN_SHITEI_INPUT = "1";

                        udtJohen.Add(tmpJoken);
                    }
                    else if (this.shiteiKaisoOnly_4.IsChecked == true)
                    {
                        var tmpJoken = new UdtUchiwakeMeisaiSearchJoken();

                        tmpJoken.JOKEN_COLUMN = SHORIHANI;
                        tmpJoken.JOKEN_SHITEI_INPUT = "2";

                        udtJohen.Add(tmpJoken);
                    }
                    //明細コメント
                    if (this.meisaiComent_4.IsChecked == true)
                    {
                        // MEISAI_COMMENT_ZOKUSEI gets "0" from meisaiComent_4 or "1" from
                        // meisaiOnly_4. meisaiComent_4 takes precedence if both read as checked,
                        // and with neither checked no entry is added.
                        var tmpJoken = new UdtUchiwakeMeisaiSearchJoken();

                        tmpJoken.JOKEN_COLUMN = MEISAI_COMMENT_ZOKUSEI;
                        tmpJoken.JOKEN_SHITEI_INPUT = "0";

                        udtJohen.Add(tmpJoken);
                    }
                    else if (this.meisaiOnly_4.IsChecked == true)
                    {
                        var tmpJoken = new UdtUchiwakeMeisaiSearchJoken();

                        tmpJoken.JOKEN_COLUMN = MEISAI_COMMENT_ZOKUSEI;
                        tmpJoken.JOKEN_SHITEI_INPUT = "1";

                        udtJohen.Add(tmpJoken);
                    }
                }
                else if (this.tankaToitsuTab.IsSelected)
                {
                    // Same level and condition mapping as the first tab, read from the _5
                    // controls.
                    if (this.meisai_5.IsChecked == true)
                    {
                        udtSearch.TAISHO_KAISO = this.nijiIko_5.IsChecked == true ? 2 : 1;
                    }
                    else
                    {
                        udtSearch.TAISHO_KAISO = 0;
                    }
                    //所属回層
                    if (this.allKaiso_5.IsChecked == true)
                    {
                        var tmpJoken = new UdtUchiwakeMeisaiSearchJoken();

                        tmpJoken.JOKEN_COLUMN = SHORIHANI;
                        tmpJoken.JOKEN_SHITEI_INPUT = "0";

                        udtJohen.Add(tmpJoken);
                    }
                    else if (this.shiteiKaisoIka_5.IsChecked == true)
                    {
                        var tmpJoken = new UdtUchiwakeMeisaiSearchJoken();

                        tmpJoken.JOKEN_COLUMN = SHORIHANI;
                        tmpJoken.JOKEN_SHITEI_INPUT = "1";

                        udtJohen.Add(tmpJoken);
                    }
                    else if (this.shiteiKaisoOnly_5.IsChecked == true)
                    {
                        var tmpJoken = new UdtUchiwakeMeisaiSearchJoken();

                        tmpJoken.JOKEN_COLUMN = SHORIHANI;
                        tmpJoken.JOKEN_SHITEI_INPUT = "2";

                        udtJohen.Add(tmpJoken);
                    }
                    //明細コメント
                    if (this.meisaiComent_5.IsChecked == true)
                    {
                        var tmpJoken = new UdtUchiwakeMeisaiSearchJoken();

                        tmpJoken.JOKEN_COLUMN = MEISAI_COMMENT_ZOKUSEI;
                        tmpJoken.JOKEN_SHITEI_INPUT = "0";

                        udtJohen.Add(tmpJoken);
                    }
                    else if (this.meisaiOnly_5.IsChecked == true)
                    {
                        var tmpJoken = new UdtUchiwakeMeisaiSearchJoken();

                        tmpJoken.JOKEN_COLUMN = MEISAI_COMMENT_ZOKUSEI;
                        tmpJoken.JOKEN_SHITEI_INPUT = "1";

                        udtJohen.Add(tmpJoken);
                    }
                }
                else if (this.tankaJidoSetTab.IsSelected)
                {
                    // Same level and condition mapping as the first tab, read from the _6
                    // controls.
                    if (this.meisai_6.IsChecked == true)
                    {
                        udtSearch.TAISHO_KAISO = this.nijiIko_6.IsChecked == true ? 2 : 1;
                    }
                    else
                    {
                        udtSearch.TAISHO_KAISO = 0;
                    }
                    //所属回層
                    if (this.allKaiso_6.IsChecked == true)
                    {
                        var tmpJoken = new UdtUchiwakeMeisaiSearchJoken();

                        tmpJoken.JOKEN_COLUMN = SHORIHANI;
                        tmpJoken.JOKEN_SHITEI_INPUT = "0";

                        udtJohen.Add(tmpJoken);
                    }
                    else if (this.shiteiKaisoIka_6.IsChecked == true)
                    {
                        var tmpJoken = new UdtUchiwakeMeisaiSearchJoken();

                        tmpJoken.JOKEN_COLUMN = SHORIHANI;
                        tmpJoken.JOKEN_SHITEI_INPUT = "1";

                        udtJohen.Add(tmpJoken);
                    }
                    else if (this.shiteiKaisoOnly_6.IsChecked == true)
                    {
                        var tmpJoken = new UdtUchiwakeMeisaiSearchJoken();

                        tmpJoken.JOKEN_COLUMN = SHORIHANI;
                        tmpJoken.JOKEN_SHITEI_INPUT = "2";

                        udtJohen.Add(tmpJoken);
                    }
                    //明細コメント
                    if (this.meisaiComent_6.IsChecked == true)
                    {
                        var tmpJoken = new UdtUchiwakeMeisaiSearchJoken();

                        tmpJoken.JOKEN_COLUMN = MEISAI_COMMENT_ZOKUSEI;
                        tmpJoken.JOKEN_SHITEI_INPUT = "0";

                        udtJohen.Add(tmpJoken);
                    }
                    else if (this.meisaiOnly_6.IsChecked == true)
                    {
                        var tmpJoken = new UdtUchiwakeMeisaiSearchJoken();

                        tmpJoken.JOKEN_COLUMN = MEISAI_COMMENT_ZOKUSEI;
                        tmpJoken.JOKEN_SHITEI_INPUT = "1";

                        udtJohen.Add(tmpJoken);
                    }
                }
                else if (this.fusenKensakuTab.IsSelected)
                {
                    // Same level and condition mapping as the first tab, read from the _7
                    // controls.
                    if (this.meisai_7.IsChecked == true)
                    {
                        udtSearch.TAISHO_KAISO = this.nijiIko_7.IsChecked == true ? 2 : 1;
                    }
                    else
                    {
                        udtSearch.TAISHO_KAISO = 0;
                    }
                    //所属回層
                    if (this.allKaiso_7.IsChecked == true)
                    {
                        var tmpJoken = new UdtUchiwakeMeisaiSearchJoken();

                        tmpJoken.JOKEN_COLUMN = SHORIHANI;
                        tmpJoken.JOKEN_SHITEI_INPUT = "0";

                        udtJohen.Add(tmpJoken);
                    }
                    else if (this.shiteiKaisoIka_7.IsChecked == true)
                    {
                        var tmpJoken = new UdtUchiwakeMeisaiSearchJoken();

                        tmpJoken.JOKEN_COLUMN = SHORIHANI;
                        tmpJoken.JOKEN_SHITEI_INPUT = "1";

                        udtJohen.Add(tmpJoken);
                    }
                    else if (this.shiteiKaisoOnly_7.IsChecked == true)
                    {
                        var tmpJoken = new UdtUchiwakeMeisaiSearchJoken();

                        tmpJoken.JOKEN_COLUMN = SHORIHANI;
                        tmpJoken.JOKEN_SHITEI_INPUT = "2";

                        udtJohen.Add(tmpJoken);
                    }
                    //明細コメント
                    if (this.meisaiComent_7.IsChecked == true)
                    {
                        var tmpJoken = new UdtUchiwakeMeisaiSearchJoken();

                        tmpJoken.JOKEN_COLUMN = MEISAI_COMMENT_ZOKUSEI;
                        tmpJoken.JOKEN_SHITEI_INPUT = "0";

                        udtJohen.Add(tmpJoken);
                    }
                    else if (this.meisaiOnly_7.IsChecked == true)
                    {
                        var tmpJoken = new UdtUchiwakeMeisaiSearchJoken();

                        tmpJoken.JOKEN_COLUMN = MEISAI_COMMENT_ZOKUSEI;
                        tmpJoken.JOKEN_SHITEI_INPUT = "1";

                        udtJohen.Add(tmpJoken);
                    }
                }

            #endregion

                // The conditions are stored as udtJohen.Distinct(), which compares entries with
                // the default equality of UdtUchiwakeMeisaiSearchJoken. LINQ's Distinct is
                // deferred, so it reads udtJohen's contents when the sequence is enumerated, not
                // at this line. The modes below that add conditions either assign it again
                // (NUKITORI and TANKA_SUSEI) or, in NONE, add to udtJohen afterwards without
                // reassigning.
                this.ikatsuSearchJyoken.UchiMeiSearchJoukenList = udtJohen.Distinct();
                this.ikatsuSearchJyoken.UchiMeiSearchTable = udtSearch;
                // SearchKbn is taken from the same meisaiIkatsuKbn that the switch below branches
                // on, so the stored search key and the path taken always agree.
                this.ikatsuSearchJyoken.SearchKbn = this.meisaiIkatsuKbn;

                var udt = new UdtUchiwakeMeisaiTankaJoken();

                // childWindow serves the listing modes and childWindows serves
                // UCHIWAKE_TANKA_CHECK. Each branch assigns the one it uses before showing it.
                E015_020_ShiborikomiList childWindow = null;
                E110_020_TankaZoGenSet childWindows = null;

                // A SEARCHKBN value with no case here does nothing beyond the condition setup
                // already stored in ikatsuSearchJyoken.
                switch (this.meisaiIkatsuKbn)
                {
                    //メインメニューからの抽出
                    case WsMeisaiIkatsuSearchKey.SEARCHKBN.NONE:

                        //ユーザーが選択した（抽出選択時表示）件数の取得
                        foreach (VmCheckList dr in this.dataCheckList.SelectedItems)
                        {
                            // Each selected dataCheckList row adds a MOTO_TEI_KBN condition
                            // holding its HanyoMeishoKbn as text; for example, two selected rows
                            // give two MOTO_TEI_KBN entries. These are added after the Distinct
                            // sequence was assigned, and this mode does not assign it again.
                            var udtTemp = new UdtUchiwakeMeisaiSearchJoken();

                            udtTemp.JOKEN_SHITEI_INPUT = dr.HanyoMeishoKbn.ToString();
                            udtTemp.JOKEN_COLUMN = MOTO_TEI_KBN;

                            udtJohen.Add(udtTemp);
                        }
                        //一括検索
                        if (this.ikatsuSearchJyoken.UchiMeiSearchTable.TAISHO_KAISO == 0)
                        {
                            // TAISHO_KAISO 0 selects the uchiwake search and vmUchiSearchRet,
                            // while 1 or 2 select the meisai search and vmMeiSearchRet. A search
                            // result other than true ends the handler with no message from this
                            // method. A false from the view-model step shows EZ999_003 instead.
                            if ((await this.GetUchiwakeSearchListAsync()) != true)
                            {
                                return;
                            }

                            if ((await this.setVmUchiwakeData()) == false)
                            {
                                MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                                return;
                            }
                            // The third argument is null in this mode, where the NUKITORI_FUMEN
                            // path passes the selected motoTei value. fusenClearFlg and
                            // tankaToitsuFlg are both false.
                            childWindow = new E015_020_ShiborikomiList(this.MitPanel, vmUchiSearchRet, null, this.mitsumoriCalc, fusenClearFlg: false, tankaToitsuFlg: false, sortON_Flg: this.sortON_Flg);
                        }
                        else
                        {
                            if ((await this.GetMeisaiSearchListAsync()) != true)
                            {
                                return;
                            }

                            if ((await this.setVmMeisaiData()) == false)
                            {
                                MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                                return;
                            }
                            childWindow = new E015_020_ShiborikomiList(this.MitPanel, vmMeiSearchRet, null, this.mitsumoriCalc, fusenClearFlg: false, tankaToitsuFlg: false, sortON_Flg: this.sortON_Flg);
                        }
                        // The window is hidden and ShowDialog blocks until the child closes.
                        // Visibility is then set back to Visible so this window reappears for
                        // another search.
                        this.Hide();
                        childWindow.ShowDialog();
                        //画面表示
                        this.Visibility = System.Windows.Visibility.Visible;
                        break;

                    //抜き取りからの抽出

                    //フメン単位 一位明細単位
                    case WsMeisaiIkatsuSearchKey.SEARCHKBN.NUKITORI_FUMEN:
                    case WsMeisaiIkatsuSearchKey.SEARCHKBN.NUKITORI_1ICHI:

                        // ikatsuJyokenCheck supplies the extraction conditions, each turned into a
                        // new UdtUchiwakeMeisaiSearchJoken appended to udtJohen in order.
                        if (this.ikatsuJyokenCheck.Count() > 0)
                        {
                            foreach (var joken in this.ikatsuJyokenCheck)
                            {
                                UdtUchiwakeMeisaiSearchJoken udtJoken = new UdtUchiwakeMeisaiSearchJoken();
                                // The names MEISHO_NM, SURYO_NM, TANKA_NM and KINGAKU_NM are
                                // rewritten to the meisai or uchiwake form depending on meisai_4,
                                // whichever tab is selected. For example, TANKA_NM becomes
                                // MEISAI_TN when meisai_4 is checked and UCHIWAKE_TN otherwise.
                                // Other inputs are copied unchanged, and JokenColumn is always
                                // copied.
                                switch (joken.JokenShiteiInput)
                                {
                                    case MEISHO_NM:
                                        udtJoken.JOKEN_SHITEI_INPUT = (this.meisai_4.IsChecked == true) ? MEISAI_NM : UCHIWAKE_NM;
                                        break;
                                    case SURYO_NM:
                                        udtJoken.JOKEN_SHITEI_INPUT = (this.meisai_4.IsChecked == true) ? MEISAI_SU : UCHIWAKE_SU;
                                        break;
                                    case TANKA_NM:
                                        udtJoken.JOKEN_SHITEI_INPUT = (this.meisai_4.IsChecked == true) ? MEISAI_TN : UCHIWAKE_TN;
                                        break;
                                    case KINGAKU_NM:
                                        udtJoken.JOKEN_SHITEI_INPUT = (this.meisai_4.IsChecked == true) ? MEISAI_KG : UCHIWAKE_KG;
                                        break;
                                    default:
                                        udtJoken.JOKEN_SHITEI_INPUT = joken.JokenShiteiInput;
                                        break;
                                }
                                udtJoken.JOKEN_COLUMN = joken.JokenColumn;
                                udtJohen.Add(udtJoken);
                            }
                        }
                        // Exactly one MOTO_TEI_KBN condition is added for these two modes, from
                        // motoTei for NUKITORI_FUMEN and from tabukenMotoTei for NUKITORI_1ICHI,
                        // using the string form of the selected value.
                        var motoTeiJyoken = new UdtUchiwakeMeisaiSearchJoken();

                        switch (this.meisaiIkatsuKbn)
                        {
                            case WsMeisaiIkatsuSearchKey.SEARCHKBN.NUKITORI_FUMEN:

                                motoTeiJyoken.JOKEN_SHITEI_INPUT = this.motoTei.SelectedValue.ToString();
                                motoTeiJyoken.JOKEN_COLUMN = MOTO_TEI_KBN;
                                udtJohen.Add(motoTeiJyoken);
                                break;

                            case WsMeisaiIkatsuSearchKey.SEARCHKBN.NUKITORI_1ICHI:

                                motoTeiJyoken.JOKEN_SHITEI_INPUT = this.tabukenMotoTei.SelectedValue.ToString();
                                motoTeiJyoken.JOKEN_COLUMN = MOTO_TEI_KBN;
                                udtJohen.Add(motoTeiJyoken);

                                break;
                        }

                        // Assigned again after the additions, so the stored sequence is a fresh
                        // Distinct over udtJohen that includes the extraction and MOTO_TEI_KBN
                        // entries.
                        this.ikatsuSearchJyoken.UchiMeiSearchJoukenList = udtJohen.Distinct();
                        switch (this.meisaiIkatsuKbn)
                        {
                            case WsMeisaiIkatsuSearchKey.SEARCHKBN.NUKITORI_FUMEN:
                                //一括検索
                                if (this.ikatsuSearchJyoken.UchiMeiSearchTable.TAISHO_KAISO == 0)
                                {
                                    // Same level choice as NONE: TAISHO_KAISO 0 runs the uchiwake
                                    // search, and any other value runs the meisai search.
                                    if ((await this.GetUchiwakeSearchListAsync()) != true)
                                    {
                                        return;
                                    }

                                    if ((await this.setVmUchiwakeData()) == false)
                                    {
                                        MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                                        return;
                                    }

                                    // Under the tellador option code, the child opens with
                                    // tankaToitsuFlg true, and otherwise with false. In both cases
                                    // motoTei.SelectedValue is unboxed with (int?), which requires
                                    // it to be a boxed int or null.
                                    if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.tellador)
                                    {
                                        childWindow = new E015_020_ShiborikomiList(this.MitPanel, this.vmUchiSearchRet, (int?)this.motoTei.SelectedValue, this.mitsumoriCalc, fusenClearFlg: false, tankaToitsuFlg: true, sortON_Flg: this.sortON_Flg);
                                    }
                                    else
                                    {
                                        childWindow = new E015_020_ShiborikomiList(this.MitPanel, this.vmUchiSearchRet, (int?)this.motoTei.SelectedValue, this.mitsumoriCalc, fusenClearFlg: false, tankaToitsuFlg: false, sortON_Flg: this.sortON_Flg);
                                    }
                                }
                                else
                                {
                                    if ((await this.GetMeisaiSearchListAsync()) != true)
                                    {
                                        return;
                                    }

                                    if ((await this.setVmMeisaiData()) == false)
                                    {
                                        MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                                        return;
                                    }
                                    // Same option-code choice of tankaToitsuFlg, applied to the
                                    // meisai result.
                                    if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.tellador)
                                    {
                                        childWindow = new E015_020_ShiborikomiList(this.MitPanel, this.vmMeiSearchRet, (int?)this.motoTei.SelectedValue, this.mitsumoriCalc, fusenClearFlg: false, tankaToitsuFlg: true, sortON_Flg: this.sortON_Flg);
                                    }
                                    else
                                    {
                                        childWindow = new E015_020_ShiborikomiList(this.MitPanel, this.vmMeiSearchRet, (int?)this.motoTei.SelectedValue, this.mitsumoriCalc, fusenClearFlg: false, tankaToitsuFlg: false, sortON_Flg: this.sortON_Flg);
                                    }
                                }
                                // Hidden while the modal list is open and made visible again once
                                // ShowDialog returns.
                                this.Hide();
                                childWindow.ShowDialog();
                                //画面表示
                                this.Visibility = System.Windows.Visibility.Visible;

                                break;

                            case WsMeisaiIkatsuSearchKey.SEARCHKBN.NUKITORI_1ICHI:

                                //編集不可
                                if (this.MitPanel.CanEdit == false || this.MitPanel.IsEnabled == false)
                                {
                                    MessageBox.Show(Resource.Message.EE015_007,
                                                  Resource.Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Information);
                                    return;
                                }

                                //見積排他
                                var haita = await this.GetshiteiKaisoBukenHaitaInfoAsync();
                                // A false lock result shows Z010_010_HaitaInfo built from
                                // UsingList and stops. The lock is requested only after the edit
                                // check passes and before the user is asked to confirm.
                                if (haita == false)
                                {
                                    var haitaInfo = new Z010_010_HaitaInfo(this.UsingList);
                                    haitaInfo.ShowDialog();
                                    return;
                                }

                                //更新確認メッセージを出すか
                                //「以下の抽出条件で価格設定を実行しますか？」
                                var queMessage = this.setMsgJoken(udtJohen);
                                // The prompt is QE015_005, a blank line, and then the text
                                // setMsgJoken builds from udtJohen itself rather than from the
                                // Distinct sequence. Yes is the default button, and any other
                                // answer returns without changing prices.
                                var hantei_TaishoChousei = string.Concat(Resource.Message.QE015_005,
                                                                        Environment.NewLine,Environment.NewLine,
                                                                        queMessage);
                                var queMessageResult = MessageBox.Show(
                                    hantei_TaishoChousei, Resource.Display.DLG_MESSAGE,
                                    MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.Yes);

                                if (queMessageResult != MessageBoxResult.Yes)
                                {
                                    return;
                                }
                                //単価自動設定実行
                                var mei =  await this.SetTankaJido();
                                // On success the panel is reloaded before IE015_005 is shown,
                                // through RefreshMitsumori_OP5(true) for the garretia option code
                                // and RefreshMitsumori otherwise. A result other than true shows
                                // EE015_006 and skips the reload. This mode opens no child window
                                // and leaves this window visible.
                                if (mei == true)
                                {
                                    switch (((App)Application.Current).OptionCode)
                                    {
                                        case ClientConstant.OPT_CODE.garretia:
                                            await this.MitPanel.RefreshMitsumori_OP5(true);
                                            break;
                                        default:
                                            await this.MitPanel.RefreshMitsumori();
                                            break;
                                    }
                                    MessageBox.Show(Resource.Message.IE015_005, Resource.Display.TXT_SET_PRICE, MessageBoxButton.OK, MessageBoxImage.Information);
                                }
                                else
                                {
                                    //mei==false
                                    MessageBox.Show(Resource.Message.EE015_006,
                                        Resource.Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                                }

                                break;
                        }
                        break;

                    //一律単価修正・一律単価修正(モーダル)
                    case WsMeisaiIkatsuSearchKey.SEARCHKBN.TANKA_SUSEI:
                    case WsMeisaiIkatsuSearchKey.SEARCHKBN.TANKA_SUSEI_MODAL:

                        // Unlike the tab options, both COMMENT_COLOR_FLG conditions are always
                        // sent. Each gets "1" when its checkbox is checked and "0" when it is
                        // unchecked or indeterminate, so the condition list always gains exactly
                        // two entries here.
                        if (this.comment1.IsChecked == true)
                        {
                            var tmpJoken1 = new UdtUchiwakeMeisaiSearchJoken();
                            tmpJoken1.JOKEN_COLUMN = COMMENT_COLOR_FLG_1;
                            tmpJoken1.JOKEN_SHITEI_INPUT = "1";
                            udtJohen.Add(tmpJoken1);
                        }
                        else
                        {
                            var tmpJoken1 = new UdtUchiwakeMeisaiSearchJoken();
                            tmpJoken1.JOKEN_COLUMN = COMMENT_COLOR_FLG_1;
                            tmpJoken1.JOKEN_SHITEI_INPUT = "0";
                            udtJohen.Add(tmpJoken1);
                        }
                        if (this.comment2.IsChecked == true)
                        {
                            var tmpJoken2 = new UdtUchiwakeMeisaiSearchJoken();
                            tmpJoken2.JOKEN_COLUMN = COMMENT_COLOR_FLG_2;
                            tmpJoken2.JOKEN_SHITEI_INPUT = "1";
                            udtJohen.Add(tmpJoken2);
                        }
                        else
                        {
                            var tmpJoken2 = new UdtUchiwakeMeisaiSearchJoken();
                            tmpJoken2.JOKEN_COLUMN = COMMENT_COLOR_FLG_2;
                            tmpJoken2.JOKEN_SHITEI_INPUT = "0";
                            udtJohen.Add(tmpJoken2);
                        }

                        // Assigned again so the stored sequence covers the two COMMENT_COLOR_FLG
                        // entries.
                        this.ikatsuSearchJyoken.UchiMeiSearchJoukenList = udtJohen.Distinct();
                        //一括検索
                        if (this.ikatsuSearchJyoken.UchiMeiSearchTable.TAISHO_KAISO == 0)
                        {
                            if ((await this.GetUchiwakeSearchListAsync()) != true)
                            {
                                return;
                            }

                            if ((await this.setVmUchiwakeData()) == false)
                            {
                                MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                                return;
                            }
                            // The fifth argument is passed positionally as true here, where the
                            // other listing calls pass fusenClearFlg: false. The third argument is
                            // null, as in NONE.
                            childWindow = new E015_020_ShiborikomiList(this.MitPanel, this.vmUchiSearchRet, null, this.mitsumoriCalc, true, tankaToitsuFlg: false, sortON_Flg: this.sortON_Flg);

                        }
                        else
                        {
                            if ((await this.GetMeisaiSearchListAsync()) != true)
                            {
                                return;
                            }

                            if ((await this.setVmMeisaiData()) == false)
                            {
                                MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                                return;
                            }
                            childWindow = new E015_020_ShiborikomiList(this.MitPanel, this.vmMeiSearchRet, null, this.mitsumoriCalc, true, tankaToitsuFlg: false, sortON_Flg: this.sortON_Flg);
                        }
                        // Same hide, modal show and restore as the other listing modes.
                        this.Hide();
                        childWindow.ShowDialog();
                        //画面表示
                        this.Visibility = System.Windows.Visibility.Visible;
                        break;

                    //内訳単価比較・明細単価比較
                    case WsMeisaiIkatsuSearchKey.SEARCHKBN.UCHIWAKE_TANKA_CHECK:

                        // This mode adds no conditions of its own and uses the sequence stored
                        // before the switch. uchiMeiKbn is set to UCHIWAKE or MEISAI before
                        // setVmHikakuData is awaited, and is later passed to
                        // E110_020_TankaZoGenSet as an int.
                        if (this.ikatsuSearchJyoken.UchiMeiSearchTable.TAISHO_KAISO == 0)
                        {
                            if ((await this.GetUchiwakeSearchListAsync()) != true)
                            {
                                return;
                            }

                            uchiMeiKbn = UCHIMEI_KBN.UCHIWAKE;
                            // A false or null result, or an empty hikakuSearchList, shows
                            // EZ999_003 and stops, so the comparison window is never opened
                            // without rows.
                            if ((await this.setVmHikakuData()) != true || this.hikakuSearchList.Count < 1)
                            {
                                MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                                return;
                            }

                            // The comparison window receives hikakuSearchList and the matching
                            // search result: vmUchiSearchRet here and vmMeiSearchRet in the meisai
                            // branch.
                            childWindows = new E110_020_TankaZoGenSet(this.MitPanel, this.hikakuSearchList, (int)this.uchiMeiKbn, this.vmUchiSearchRet, this.mitsumoriCalc);
                        }
                        else
                        {
                            if ((await this.GetMeisaiSearchListAsync()) != true)
                            {
                                return;
                            }

                            uchiMeiKbn = UCHIMEI_KBN.MEISAI;
                            if ((await this.setVmHikakuData()) != true || this.hikakuSearchList.Count < 1)
                            {
                                MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                                return;
                            }
                            
                            childWindows = new E110_020_TankaZoGenSet(this.MitPanel, this.hikakuSearchList, (int)this.uchiMeiKbn, this.vmMeiSearchRet, this.mitsumoriCalc);
                        }
                        // Only this mode sets Owner on its child before hiding this window and
                        // showing the child modally.
                        childWindows.Owner = this;
                        this.Hide();
                        childWindows.ShowDialog();
                        //画面表示
                        this.Visibility = System.Windows.Visibility.Visible;
                        break;

                    }
        }

#endregion <<< Private Method

    }
}
