/*
 * Builds unit-price calculation data and display rows from Uchiwake or Meisai search results for
 * the search window, and checks and resets the search input. setKesanClass flattens the current
 * result view models into uchiKesanClass or meiKesanClass and hands the filled object to
 * mitsumoriCalc, choosing by uchiMeiKbn. getUchiwakeDataAsync and getMeisaiDataAsync reload
 * records one key at a time. chkSearchNum validates the first one or two search text entries
 * before an aggregate search and shows a message box on failure. ChangeMitsumoriData fills the
 * single-row tankaToitsu grid for one record, picking rows whose MOTO_TEI_KBN matches the current
 * selection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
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

        /// <summary>
        /// 抽出した個別単価を見積本体値に設定
        /// </summary>
        public void setKesanClass()
        {
            // Only the UCHIWAKE and MEISAI values do anything; any other uchiMeiKbn leaves both
            // calculation objects and mitsumoriCalc untouched.
            switch (uchiMeiKbn)
            {
                case UCHIMEI_KBN.UCHIWAKE://内訳書モードの場合                    
                    List<UdtIOUchiwakeDetail> uchiwakeDetails = new List<UdtIOUchiwakeDetail>();
                    List<UdtIOUchiwakeTekiyo> uchiwakeTekiyos = new List<UdtIOUchiwakeTekiyo>();

                    foreach (VmUchiwakeSearchRet vmInf in vmUchiSearchRet)
                    {
                        // Header records are appended to the existing UchiwakeList. The detail and
                        // tekiyo collections below are instead replaced with new collections, so
                        // they reflect only the results present during this call.
                        uchiKesanClass.UchiwakeList.Add(vmInf.UchiwakeInf);
                        uchiwakeDetails.AddRange(vmInf.UchiwakeDetail);
                        uchiwakeTekiyos.AddRange(vmInf.UchiwakeTekiyo);
                    }
                    // Details and tekiyo from all results are merged into one flat collection in
                    // result order. For example, two results with 3 and 2 details give 5 entries.
                    uchiKesanClass.UchiwakeDetailList = new ObservableCollection<UdtIOUchiwakeDetail>(uchiwakeDetails);
                    uchiKesanClass.UchiwakeTekiyoList = new ObservableCollection<UdtIOUchiwakeTekiyo>(uchiwakeTekiyos);
                    // The calculation object is assigned only after all three lists are filled, so
                    // mitsumoriCalc receives the complete set.
                    mitsumoriCalc.UchiwakeCalc = uchiKesanClass;
                    break;

                case UCHIMEI_KBN.MEISAI://明細書モードの場合
                    List<UdtIOMeisaiDetail> meisaiDetails = new List<UdtIOMeisaiDetail>();
                    List<UdtIOMeisaiTekiyo> meisaiTekiyos = new List<UdtIOMeisaiTekiyo>();

                    foreach (VmMeisaiSearchRet vmInf in vmMeiSearchRet)
                    {
                        // Same flow as the Uchiwake branch, using the Meisai view models and
                        // meiKesanClass.
                        meiKesanClass.MeisaiList.Add(vmInf.MeisaiInf);
                        meisaiDetails.AddRange(vmInf.MeisaiDetail);
                        meisaiTekiyos.AddRange(vmInf.MeisaiTekiyo);
                    }
                    meiKesanClass.MeisaiDetailList = new ObservableCollection<UdtIOMeisaiDetail>(meisaiDetails);
                    meiKesanClass.MeisaiTekiyoList = new ObservableCollection<UdtIOMeisaiTekiyo>(meisaiTekiyos);
                    mitsumoriCalc.MeisaiCalc = meiKesanClass;
                    break;
            }
        }

        /// <summary>
        /// 集計モードで抽出項目数でないチェックをする
        /// </summary>
        private bool chkSearchNum()
        {
            var checkNum = 0;
            var searchJoken = 0;
            var searchMojiList1 = new List<UdtUchiwakeMeisaiSearchMoji>();
            // The first search text entry is always checked. First throws if UchiMeiSearchMojiList
            // is empty.
            searchMojiList1.Add(searchJyoken.UchiMeiSearchMojiList.First());
            // The second entry is checked, and the condition count computed, only on the search or
            // shiborikomi tab. On any other tab searchJoken stays 0 and the method returns true.
            if (searchTab.IsSelected || shiborikomiTab.IsSelected)
            {
                searchMojiList1.Add(searchJyoken.UchiMeiSearchMojiList.ElementAt(1));
                // TAISHO_KAISO 0 counts conditions on the Uchiwake quantity, unit price or amount
                // fields; any other value counts the Meisai equivalents.
                if(searchJyoken.UchiMeiSearchTable.TAISHO_KAISO == 0)
                {
                    searchJoken = searchJyoken.UchiMeiSearchJoukenList.Where(
                        (UdtUchiwakeMeisaiSearchJoken joken) =>
                        {
                            return joken.JOKEN_SHITEI_INPUT == UCHIWAKE_SU || joken.JOKEN_SHITEI_INPUT == UCHIWAKE_TN || joken.JOKEN_SHITEI_INPUT == UCHIWAKE_KG;
                        }).Count();
                }
                else
                {
                    searchJoken = searchJyoken.UchiMeiSearchJoukenList.Where(
                        (UdtUchiwakeMeisaiSearchJoken joken) =>
                        {
                            return joken.JOKEN_SHITEI_INPUT == MEISAI_SU || joken.JOKEN_SHITEI_INPUT == MEISAI_TN || joken.JOKEN_SHITEI_INPUT == MEISAI_KG;

                        }).Count();
                }
            }
            // Text checks apply only when at least one such numeric condition is present.
            if (searchJoken > 0)
            {
                decimal dec;
                checkNum = searchMojiList1.Where((moji) =>
                {
                    // Entries with empty input or a JOKEN_MODE other than SELECT always pass this
                    // check.
                    if (string.IsNullOrEmpty(moji.INPUT_MOJI)==false && moji.JOKEN_MODE == SELECT)
                    {
                        // A non-empty SELECT entry fails when it does not parse as decimal. For
                        // example, "abc" fails here, while "12" passes on to the next check.
                        if(!decimal.TryParse( moji.INPUT_MOJI, out dec))
                            return true;
                    }
                    else
                        return false;

                    return false;
                    
                }).Count();
                // The parse check runs first, so non-numeric text always gets EE015_009, even when
                // its UCHIWAKEMEISAI_KENSAKU_KBN would also fail the next check.
                if(checkNum > 0)
                {
                    MessageBox.Show(Message.EE015_009, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return false;
                }
                checkNum = searchMojiList1.Where((moji) =>
                {
                    // A non-empty SELECT entry whose UCHIWAKEMEISAI_KENSAKU_KBN is 0, 1, 8, 9,
                    // SEARCH_MOJI_10 or SEARCH_MOJI_11 is rejected, even when its text is numeric.
                    if (string.IsNullOrEmpty(moji.INPUT_MOJI) == false && moji.JOKEN_MODE == SELECT && (moji.UCHIWAKEMEISAI_KENSAKU_KBN==0
                    || moji.UCHIWAKEMEISAI_KENSAKU_KBN == 1
                    || moji.UCHIWAKEMEISAI_KENSAKU_KBN == 8
                    || moji.UCHIWAKEMEISAI_KENSAKU_KBN == 9
                    || moji.UCHIWAKEMEISAI_KENSAKU_KBN == SEARCH_MOJI_10
                    || moji.UCHIWAKEMEISAI_KENSAKU_KBN == SEARCH_MOJI_11
                    ))
                        return true;
                    else
                        return false;

                }).Count();
                if (checkNum > 0)
                {
                    MessageBox.Show(Message.EE015_008, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return false;
                }

            }
            // Reached when no numeric condition exists or both checks pass.
            return true;
        }

        /// <summary>
        /// 各テーブルから内訳書検索結果を再取得する
        /// </summary>
        /// <param name="keyInfo">内訳書検索キー</param>
        /// <returns>内訳書及び摘要書情報</returns>
        public async Task<IEnumerable<VmUchiwakeSearchRet>> getUchiwakeDataAsync(
            IEnumerable<UdtKeyBukenUchiwakePrm> keyInfo)
        {
            List<VmUchiwakeSearchRet> ret = new List<VmUchiwakeSearchRet>();

            // Keys are fetched one after another, each awaited before the next request, so results
            // keep key order. An empty key set returns an empty list.
            foreach (UdtKeyBukenUchiwakePrm key in keyInfo)
            {
                // 物件内訳書データ取得
                DObjUchiwakeRec record = await UchiwakeUtil.getRecodeAsync(key);
                // Keys with no record are skipped silently, so the result can be shorter than
                // keyInfo.
                if (record != null)
                {
                    ret.Add(record.GetVmData());
                }
            }

            return ret;
        }

        /// <summary>
        /// 各テーブルから明細書検索結果を再取得する
        /// </summary>
        /// <param name="keyInfo">明細書検索キー</param>
        /// <returns>明細書及び摘要書情報</returns>
        public async Task<IEnumerable<VmMeisaiSearchRet>> getMeisaiDataAsync(
            IEnumerable<UdtKeyMeisaiInfPrm> keyInfo)
        {
            List<VmMeisaiSearchRet> ret = new List<VmMeisaiSearchRet>();

            foreach (UdtKeyMeisaiInfPrm key in keyInfo)
            {
                // 明細書データ取得
                DObjMeisaiRec record = await MeisaiUtil.getRecodeAsync(key);
                // Records not found are dropped, as in getUchiwakeDataAsync.
                if (record != null)
                {
                    ret.Add(record.GetVmData());
                }
            }

            return ret;
        }

        /// <summary>
        /// 内訳検索条件項目をクリア
        /// </summary>
        private void clearInput()
        {
            // Search conditions are reset to their defaults before the result grids are emptied
            // and hidden.
            settingDefaltJyoken();
            uchiwakeData.ItemsSource = null;
            searchResultUchiwake.Visibility = Visibility.Collapsed;
            meisaiData.ItemsSource = null;
            searchResultMeisai.Visibility = Visibility.Collapsed;
            checkKamoku.IsChecked = false;
            // Row and window heights depend on the selected tab and the shosaiHyoji expander. Each
            // literal pair keeps the window 64 taller than the row (575/639, 150/214). If no tab
            // is selected, the sizes are left as they are.
            if (searchTab.IsSelected)
            {
                if (shosaiHyoji.IsExpanded)
                {
                    sRow.Height = new GridLength(575d);
                    setWindowHeight(639d);
                }
                else
                {
                    sRow.Height = new GridLength(150d);
                    setWindowHeight(214d);
                }

            }
            else if (chikanTab.IsSelected)
            {
                // When expanded, the chikan tab uses its own height constants instead of 575/639.
                // The collapsed sizes match the other tabs.
                if (shosaiHyoji.IsExpanded)
                {
                    sRow.Height = new GridLength(CHIKAN_JOKEN_HEIGHT_T);
                    setWindowHeight(CHIKAN_TAB_HEIGHT_T);
                }
                else
                {
                    sRow.Height = new GridLength(150d);
                    setWindowHeight(214d);
                }
            }
            else if(shiborikomiTab.IsSelected)
            {
                if (shosaiHyoji.IsExpanded)
                {
                    sRow.Height = new GridLength(575d);
                    setWindowHeight(639d);
                }
                else
                {
                    sRow.Height = new GridLength(150d);
                    setWindowHeight(214d);
                }

            }
        }

        /// <summary>
        /// 表示する見積データを設定
        /// </summary>
        /// <param name="mitsumoriData"></param>
        public void ChangeMitsumoriData(object mitsumoriData)
        {
            if (mitsumoriData != null)
            {
                // motoTeiKbn starts at 0. The DALRIVO option moves it to 1 for matching
                // estimates, and a selected value in motoTei overrides both.
                int  motoTeiKbn = 0;
                DALRIVO_common dalrivo_common;

                // The DALRIVO check runs only under that option code. The motoTei selection below
                // still takes precedence.
                if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.DALRIVO)
                {
                    dalrivo_common = new DALRIVO_common();
                    if (dalrivo_common.IsTeiBuken_DALRIVO(mPanel.BukenInfo.MITSUMORICODE_TXT)) // 見積個所に'TEIが入っているもの
                    {
                        motoTeiKbn = 1;    // 元契約
                    }
                }

                if (motoTei.SelectedValue != null) motoTeiKbn = (int)motoTei.SelectedValue;

                // Callers must pass a DObjUchiwakeRec or a DObjMeisaiRec. The default branch
                // converts with as, so any other type gives null and fails on the first member
                // access.
                switch (mitsumoriData)
                {
                    case DObjUchiwakeRec uchiwake:
                        tankaToitsuUchiwake.Visibility = Visibility.Visible;
                        tankaToitsuMeisai.Visibility = Visibility.Collapsed;

                        var un = new VmUchiwakeTankaToitsu();

                        // Only the first detail with the matching MOTO_TEI_KBN is shown.
                        var uDetail = uchiwake.UchiwakeDetail
                            .Where(dt => dt.MOTO_TEI_KBN == motoTeiKbn)
                            .FirstOrDefault();

                        // If no detail matches, the row keeps the view model's default values and
                        // only the tekiyo text is filled.
                        if(uDetail != null){
                            un.UCHIWAKE_NM = uDetail.UCHIWAKE_NM;
                            un.UCHIWAKE_SU = uDetail.UCHIWAKE_SU;
                            un.TANI_NM = uDetail.TANI_NM;
                            un.UCHIWAKE_TN = uDetail.UCHIWAKE_TN;
                            un.UCHIWAKE_KG = uDetail.UCHIWAKE_KG;
                            un.UCHIWAKE_BIKO = uDetail.UCHIWAKE_BIKO;
                        }


                        string teki = string.Empty;

                        var tekiyos = uchiwake.UchiwakeTekiyo
                            .Where(t => t.MOTO_TEI_KBN == motoTeiKbn).ToArray();
                        // Matching tekiyo names are joined with newlines and no trailing
                        // separator. For example, "A" and "B" become "A", NewLine, "B".
                        foreach (var tekiyo in tekiyos)
                        {
                            teki += tekiyo.TEKIYO_NM;
                            if (tekiyo != tekiyos.Last())
                            {
                                teki += System.Environment.NewLine;
                            }
                        }
                        un.TEKIYO_NM = teki;

                        var unList = new List<VmUchiwakeTankaToitsu>() { un };

                        tankaToitsuUchiwake.ItemsSource = unList;

                        // The shown record's number becomes the target record of the batch
                        // unit-price condition.
                        ikatsuSearchJyoken.UchiMeiTankaJoken.TAISHO_RECORD_NO = uchiwake.UchiwakeInf.UCHIWAKE_NO;
                        // The row height is derived from the tallest of the tekiyo, biko and name
                        // texts. The list starts with 1 so the count is never below one line.
                        List<int> uNum = new List<int>();
                        uNum.Add(1);
                        uNum.Add(E010_MitsumoriCommon.SplitByCrlf(teki).Count());
                        uNum.Add(E010_MitsumoriCommon.SplitByCrlf(un.UCHIWAKE_BIKO).Count());
                        uNum.Add(E010_MitsumoriCommon.SplitByCrlf(un.UCHIWAKE_NM).Count());
                        // Height changes only when some text has more than one line; otherwise the
                        // row keeps whatever height it already has.
                        if ( uNum.Max() > 1)
                        {
                            // For example, a 3-line biko sets the height to
                            // ROW_HEIGHT_DEFAULT_MS_GOTHIC plus twice ROW_HEIGHT_ADD_MS_GOTHIC,
                            // and cells align to the top.
                            tankaToitsuUchiwake.Rows[0].Height = ROW_HEIGHT_DEFAULT_MS_GOTHIC + ROW_HEIGHT_ADD_MS_GOTHIC * (uNum.Max() - 1);
                            ((GrapeCity.Windows.SpreadGrid.SpreadBand)tankaToitsuUchiwake.Rows[0]).VerticalAlignment = GrapeCity.Windows.SpreadGrid.CellVerticalAlignment.Top;
                        }
                        break;

                    default:
                        tankaToitsuUchiwake.Visibility = Visibility.Collapsed;
                        tankaToitsuMeisai.Visibility = Visibility.Visible;

                        var meisai = mitsumoriData as DObjMeisaiRec;

                        var mn = new VmMeisaiTankaToitsu();

                        // As in the Uchiwake branch, only the first matching detail is used, and
                        // the fields stay default when none matches.
                        var mDetail = meisai.MeisaiDetail
                            .Where(dt => dt.MOTO_TEI_KBN == motoTeiKbn).FirstOrDefault();

                        if(mDetail != null){
                            mn.MEISAI_NM = mDetail.MEISAI_NM;
                            mn.MEISAI_SU = mDetail.MEISAI_SU;
                            mn.TANI_NM = mDetail.TANI_NM;
                            mn.MEISAI_TN = mDetail.MEISAI_TN;
                            mn.MEISAI_KG = mDetail.MEISAI_KG;
                            mn.MEISAI_BIKO = mDetail.MEISAI_BIKO;
                        }

                        // BUI_NM is taken from the Meisai header, so it is filled even when no
                        // detail matches.
                        mn.BUI_NM = meisai.MeisaiInf.BUI_NM;

                        string mteki = string.Empty;

                        var mtekiyos = meisai.MeisaiTekiyo
                         .Where(t => t.MOTO_TEI_KBN == motoTeiKbn).ToArray();
                        // Tekiyo text is joined the same way as in the Uchiwake branch.
                        foreach (var tekiyo in mtekiyos)
                        {
                            mteki += tekiyo.TEKIYO_NM;
                            if (tekiyo != mtekiyos.Last())
                            {
                                mteki += System.Environment.NewLine;
                            }
                        }
                        mn.TEKIYO_NM = mteki;
                        
                        var mnList = new List<VmMeisaiTankaToitsu>() {mn };

                        tankaToitsuMeisai.ItemsSource = mnList;

                        // Sets the Meisai record number as the target, mirroring the Uchiwake
                        // case.
                        ikatsuSearchJyoken.UchiMeiTankaJoken.TAISHO_RECORD_NO = meisai.MeisaiInf.MEISAI_NO;
                        List<int> mNum = new List<int>();
                        mNum.Add(1);
                        mNum.Add(E010_MitsumoriCommon.SplitByCrlf(mteki).Count());
                        mNum.Add(E010_MitsumoriCommon.SplitByCrlf(mn.MEISAI_BIKO).Count());
                        mNum.Add(E010_MitsumoriCommon.SplitByCrlf(mn.MEISAI_NM).Count());
                        // Same row-height rule as the Uchiwake grid, applied to tankaToitsuMeisai.
                        if (mNum.Max() > 1)
                        {
                            tankaToitsuMeisai.Rows[0].Height = ROW_HEIGHT_DEFAULT_MS_GOTHIC + ROW_HEIGHT_ADD_MS_GOTHIC * (mNum.Max() - 1);
                            ((GrapeCity.Windows.SpreadGrid.SpreadBand)tankaToitsuMeisai.Rows[0]).VerticalAlignment = GrapeCity.Windows.SpreadGrid.CellVerticalAlignment.Top;
                        }
                        break;                    
                }
            }
        }
    }
}
