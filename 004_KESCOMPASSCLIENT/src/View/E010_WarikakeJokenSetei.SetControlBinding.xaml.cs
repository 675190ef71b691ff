/*
 * Fills the view model of the E010_WarikakeJokenSetei window from master lists and the item's
 * settings, and checks the user's input. setControlBinding narrows the モト低 lists by option code,
 * picks the From and To selections, and loads the rounding and 端数調整 lists. It also fills unset
 * fields of bukenSetei with defaults, keeps a copy in _saveBukenSetei, assigns bukenSetei to
 * vmWarikakeJokenSetei, and only then attaches three SelectionChanged handlers. setSpreadData
 * reads the detail list and MarumeKbnList that setControlBinding stored on the view model, so it
 * has to run after those are set. checkInput checks required fields and the multiplier range, and
 * IsPercentCheck tests the digit layout of a decimal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using GrapeCity.Windows.SpreadGrid;

using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;

using System.Text.RegularExpressions;

using SYMETEC_CLIENT_CUSTOM;
using System.Windows.Documents;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using Newtonsoft.Json;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_WarikakeJokenSetei.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_WarikakeJokenSetei : KXamRibbonWindow
    {
        /// <summary>
        /// コントロールデータバインディング
        /// </summary>
        /// <param name="bukenSetei"></param>
        private void setControlBinding(UdtIOBukenSetei bukenSetei, IEnumerable<UdtMstHasuKbn> hasuChoseiKbnList, IEnumerable<UdtMstHasuKbnDetail> hasuChoseiKbnDetailList, IEnumerable<UdtHanyoNameRet> hanyoNameList)
        {
            #region モト低コードのSelectBox

            // When MotoTeiList is null or empty, this whole region is skipped, so neither list nor
            // either selection on the view model is touched.
            if (null != MotoTeiList && 0 < MotoTeiList.Count())
            {
                // モト低コンボボックスの絞込処理
                if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.MELRAZO)
                {
                    // The DALRIVO case only arises under the MELRAZO option code; every other
                    // path, including this one's else branch, gives From and To the same list.
                    DALRIVO_common dalrivoCmn = new DALRIVO_common();
                    // The DALRIVO case is decided from the estimate code of the current item.
                    if (dalrivoCmn.IsTeiBuken_DALRIVO(BukenInfo.MITSUMORICODE_TXT))
                    {
                        // The DALRIVO To list additionally drops HANYO_MEISHO_KBN 0. The From
                        // list keeps it.
                        MotoTeiDALRIVOList = MotoTeiList.Where(x => (x.CATEGORY_NO != 2 && x.HANYO_MEISHO_KBN != 0));
                        // MotoTeiDALRIVOList is built before MotoTeiList is reassigned. Since both
                        // exclude CATEGORY_NO 2, the order does not change the result; the
                        // reassigned MotoTeiList is what the switch below reads.
                        MotoTeiList = MotoTeiList.Where(x => x.CATEGORY_NO != 2);
                        vmWarikakeJokenSetei.MotoTeiTaishoFromList = MotoTeiList;
                        vmWarikakeJokenSetei.MotoTeiTaishoToList = MotoTeiDALRIVOList;
                    }
                    //FJT見積で遷移しなかった場合は見積カテゴリーを表示しない
                    else
                    {
                        // The filtered MotoTeiList replaces the field itself, so later code (the
                        // switch below) only ever sees entries with CATEGORY_NO other than 2.
                        MotoTeiList = MotoTeiList.Where(x => x.CATEGORY_NO != 2);
                        vmWarikakeJokenSetei.MotoTeiTaishoFromList = MotoTeiList;
                        vmWarikakeJokenSetei.MotoTeiTaishoToList = MotoTeiList;
                    }
                }
                else
                {
                    MotoTeiList = MotoTeiList.Where(x => x.CATEGORY_NO != 2);
                    vmWarikakeJokenSetei.MotoTeiTaishoFromList = MotoTeiList;
                    vmWarikakeJokenSetei.MotoTeiTaishoToList = MotoTeiList;
                }

                //モト低(from)コンボボックス変更
                vmWarikakeJokenSetei.MotoTeiTaishoFromSelectValue = CurrentMotoTeiKbn;

                //モト低(to)コンボボックス変更
                switch (((App)Application.Current).OptionCode)
                {
                    // Under WELBELIX the To list is replaced again, now excluding KBN 0, 1 and 2.
                    // This overrides the list set just above.
                    case ClientConstant.OPT_CODE.WELBELIX:
                        // 区分0、1、2以外を対象とする
                        var listMoto = MotoTeiList.Where(item =>
                                        item.HANYO_MEISHO_KBN != 0 &&
                                        item.HANYO_MEISHO_KBN != 1 &&
                                        item.HANYO_MEISHO_KBN != 2).ToArray();

                        // listMoto is an array snapshot, so the lookups below work by position in
                        // this filtered list, not in MotoTeiList.
                        vmWarikakeJokenSetei.MotoTeiTaishoToList = listMoto;

                        // With this setting on, To starts equal to From, but KBN 0, 1 and 2 are
                        // not in the To list, so those map to 3. With it off, To starts one entry
                        // past From.
                        if (Settings.Default.ENV_SAME_SOURCE_AND_TARGET)
                        {
                            if (CurrentMotoTeiKbn == 0 ||
                                 CurrentMotoTeiKbn == 1 ||
                                 CurrentMotoTeiKbn == 2)
                            {
                                vmWarikakeJokenSetei.MotoTeiTaishoToSelectValue = 3;
                            }
                            else
                            {
                                vmWarikakeJokenSetei.MotoTeiTaishoToSelectValue = CurrentMotoTeiKbn;
                            }
                        }
                        else
                        {
                            // Pairs each entry with its position so that the entry after the
                            // current KBN can be found. taisho is null when CurrentMotoTeiKbn is
                            // not in listMoto.
                            var taisho = listMoto.Select((x, index) => new { x = x, index = index })
                                            .Where(item => item.x.HANYO_MEISHO_KBN == CurrentMotoTeiKbn)
                                            .FirstOrDefault();

                            // Example with listMoto KBNs [3,4,5]: current 1 is not found and gives
                            // 3, current 4 gives 5, and current 5 (last) wraps to 3. First()
                            // throws on an empty sequence, so these paths need listMoto to hold at
                            // least one entry.
                            if (taisho == null)
                            {
                                vmWarikakeJokenSetei.MotoTeiTaishoToSelectValue =
                                    listMoto.First().HANYO_MEISHO_KBN;  //手前の値
                            }
                            else
                            {
                                // Skip(index + 1) steps past the matched entry, and FirstOrDefault
                                // yields null when the match was the last one.
                                var getData = listMoto.Skip(taisho.index + 1).FirstOrDefault();

                                if (getData == null)                //後の値が取得できない場合
                                {
                                    vmWarikakeJokenSetei.MotoTeiTaishoToSelectValue =
                                        listMoto.First().HANYO_MEISHO_KBN;  //手前の値
                                }
                                else
                                {
                                    vmWarikakeJokenSetei.MotoTeiTaishoToSelectValue =
                                       getData.HANYO_MEISHO_KBN;          //後の値
                                }
                            }
                        }
                        break;
                    // Every option code other than WELBELIX, including MELRAZO, uses the full
                    // MotoTeiList chosen above.
                    default:
                        if (Settings.Default.ENV_SAME_SOURCE_AND_TARGET)
                        {
                            vmWarikakeJokenSetei.MotoTeiTaishoToSelectValue = CurrentMotoTeiKbn;
                        }
                        else
                        {
                            // Here the selection is computed from a list position rather than from
                            // an entry's KBN.
                            List<UdtHanyoNameRet> motoList = MotoTeiList.ToList();

                            var gref = motoList.Count - 1;

                            // FindIndex returns -1 when no entry matches, so an unknown current
                            // value falls to the else branch and yields -1 + 1 = 0.
                            var motoIndex = motoList.FindIndex(moto => moto.HANYO_MEISHO_KBN == CurrentMotoTeiKbn);

                            // Example with 4 entries: gref is 3. A match at index 3 gives 0, and a
                            // match at index 1 gives 2.
                            if (motoIndex == gref)
                            {
                                vmWarikakeJokenSetei.MotoTeiTaishoToSelectValue = 0;
                            }
                            else
                            {
                                vmWarikakeJokenSetei.MotoTeiTaishoToSelectValue = motoIndex + 1;
                            }
                        }

                        break;
                }
            }

            #endregion

            #region 割掛処理対象SelectBox

            // Only entries of category 8320 are offered. The initial selection is fixed at 1
            // whatever the list holds.
            IEnumerable<UdtHanyoNameRet> warikakeShoriTaishoList = hanyoNameList.Where(ret => ret.CATEGORY_NO == 8320).ToList();
            if (warikakeShoriTaishoList != null)
            {
                // 割掛処理対象コンボボックスの絞込処理
                vmWarikakeJokenSetei.WarikakeShoriTaishoItemList = warikakeShoriTaishoList;

                // 割掛処理対象コンボボックスの初期選択
                vmWarikakeJokenSetei.WarikakeShoriTaishoSelectValue = 1;
            }

            #endregion

            #region 割掛処理内容SelectBox

            // Only entries of category 8330 are offered, with the selection starting at 0.
            IEnumerable<UdtHanyoNameRet> warikakeShoriNaiyoList = hanyoNameList.Where(ret => ret.CATEGORY_NO == 8330).ToList();
            if (warikakeShoriNaiyoList != null)
            {
                // 割掛処理内容コンボボックスの絞込処理
                vmWarikakeJokenSetei.WarikakeShoriNaiyoItemList = warikakeShoriNaiyoList;

                // 割掛処理内容コンボボックスの初期選択
                vmWarikakeJokenSetei.WarikakeShoriNaiyoSelectValue = 0;
            }

            #endregion

            #region 丸め区分SelectBox

            // A List is built here rather than an IEnumerable so that an entry can be removed
            // below.
            List<UdtHanyoNameRet> marumeKbnList = (hanyoNameList.Where(ret => ret.CATEGORY_NO == 90)).ToList();
            if (marumeKbnList != null)
            {
                // Only the first entry with KBN 9 is removed; a second one would stay in the list.
                if (marumeKbnList.Any(ret => ret.HANYO_MEISHO_KBN == 9))
                {
                    marumeKbnList.Remove(marumeKbnList.First(ret => ret.HANYO_MEISHO_KBN == 9));
                }
                vmWarikakeJokenSetei.MarumeKbnList = marumeKbnList;

                // A missing MARUME_KBN defaults to 2 before the copy and the view model assignment
                // below, so both see the default.
                if (!bukenSetei.MARUME_KBN.HasValue)
                {
                    bukenSetei.MARUME_KBN = 2;
                }
            }

            #endregion

            #region 丸め小数桁数区分SelectBox

            // Entries of category 8340 become the 小数桁数 list, and an unset MARUME_SHOSU_KETA_KBN
            // defaults to 0.
            IEnumerable<UdtHanyoNameRet> marumeShosuKetaKbnList = (hanyoNameList.Where(ret => ret.CATEGORY_NO == 8340)).ToList();
            if (marumeKbnList != null)
            {
                vmWarikakeJokenSetei.MarumeShosuKetaKbnList = marumeShosuKetaKbnList;

                if (!bukenSetei.MARUME_SHOSU_KETA_KBN.HasValue)
                {
                    bukenSetei.MARUME_SHOSU_KETA_KBN = 0;
                }
            }

            #endregion

            #region 端数調整区分SelectBox

            // When the list is present, the current code is kept only if it is non-empty and found
            // in the list. Otherwise it becomes the first entry's code, so First() needs the list
            // to be non-empty.
            if (hasuChoseiKbnList != null)
            {
                vmWarikakeJokenSetei.HasuChoseiKbnList = hasuChoseiKbnList;

                if (string.IsNullOrEmpty(bukenSetei.WARIKAKE_HASU_CHOSEI_CD) || !hasuChoseiKbnList.Any(hasu => hasu.HASU_CHOSEI_CD == bukenSetei.WARIKAKE_HASU_CHOSEI_CD))
                {
                    bukenSetei.WARIKAKE_HASU_CHOSEI_CD = hasuChoseiKbnList.First().HASU_CHOSEI_CD;
                }
            }

            #endregion

            #region 端数調整区分Spread

            if (hasuChoseiKbnDetailList != null)
            {
                // The detail list must be on the view model before setSpreadData runs, because
                // setSpreadData filters vmWarikakeJokenSetei.HasuChoseiKbnDetailList. The code it
                // is passed has already been corrected above.
                vmWarikakeJokenSetei.HasuChoseiKbnDetailList = hasuChoseiKbnDetailList;

                // Spreadのデータセット処理
                setSpreadData(bukenSetei.WARIKAKE_HASU_CHOSEI_CD);
            }
            #endregion

            // 画面の初期表示時の物件条件設定データをFieldにセット
            _saveBukenSetei = CommonUtility.DeepCopy(bukenSetei);

            // The copy in _saveBukenSetei is taken after the defaults above were filled in, so it
            // holds the settings as first shown.
            vmWarikakeJokenSetei.BukenSetei = bukenSetei;

            // 金区で詳細金額乗率で使用するために、乗率の初期値を設定
            vmWarikakeJokenSetei.KakeritsuFrom = 1;
            // Both multipliers start at 1, so an untouched From and To pass the range check in
            // checkInput.
            vmWarikakeJokenSetei.KakeritsuTo = 1;

            // The handlers are attached only after the lists, the initial selections and
            // BukenSetei have been set on the view model.
            selectHasuChosei.SelectionChanged += selectHasuChosei_SelectionChanged;
            selectWarikakeShoriTaisho.SelectionChanged += selectWarikakeShoriTaisho_SelectionChanged;
            selectWarikakeShoriNaiyo.SelectionChanged += selectWarikakeShoriNaiyo_SelectionChanged;
        }

        #region --- 端数調整区分Detail用Spread表示 ---
        /// <summary>
        /// 端数調整区分Detail用Spread表示
        /// </summary>
        /// <param name="hasuChoseiCd">端数調整区分コード</param>
        private void setSpreadData(string hasuChoseiCd)
        {
            // データクリア
            hasuChoseiSpread.ItemsSource = null;

            // When dataZeroFlg is set, the grid shows the whole detail list unfiltered. Otherwise
            // it shows only the rows for hasuChoseiCd, ordered by DISP_NO.
            if (!dataZeroFlg)
            {
                // 端数調整区分Detailリストを、引数で渡された端数調整区分コードで絞込み、表示順に並べ直す
                var hasuChoseiDetailList = vmWarikakeJokenSetei.HasuChoseiKbnDetailList.Where(a => a.HASU_CHOSEI_CD == hasuChoseiCd).OrderBy(a => a.DISP_NO);
                // If no detail row matches the code, the grid stays cleared with a null
                // ItemsSource.
                if (hasuChoseiDetailList != null && hasuChoseiDetailList.Count() != 0)
                {
                    // SpreadグリッドにBindingするClassのインスタンスを生成
                    List<VmHasuKbnDetail> listVmHasuKbnDetail = new List<VmHasuKbnDetail>();

                    // 端数調整区分Detailリストの情報を、SpreadグリッドにBindingするClassにセットする
                    foreach (UdtMstHasuKbnDetail data in hasuChoseiDetailList)
                    {
                        // The format gives thousands separators, at least one integer digit and up
                        // to four decimals, e.g. 1234.5 becomes "1,234.5" and 0 becomes "0".
                        // .Value throws when the column is null.
                        var haniMin = data.HANI_MIN.Value.ToString("###,###,###,##0.####");
                        var haniMax = data.HANI_MAX.Value.ToString("###,###,###,##0.####");
                        var marumeTani = data.YUKO_KETA_NUM.Value.ToString("###,###,###,##0.####");

                        // The name comes from MarumeKbnList as filtered in setControlBinding.
                        // Because KBN 9 was removed there, a row with MARUME_KBN 9 gets a null
                        // MarumeName.
                        var marumeName = vmWarikakeJokenSetei.MarumeKbnList.Where(a => a.HANYO_MEISHO_KBN == data.MARUME_KBN).Select(a => a.HANYO_NM).FirstOrDefault();

                        VmHasuKbnDetail vmHasuKbnDetail = new VmHasuKbnDetail();
                        vmHasuKbnDetail.HaniMin = haniMin;
                        vmHasuKbnDetail.HaniMax = haniMax;
                        vmHasuKbnDetail.MarumeTani = marumeTani;
                        vmHasuKbnDetail.MarumeKbn = data.MARUME_KBN.Value;
                        vmHasuKbnDetail.MarumeName = marumeName;

                        listVmHasuKbnDetail.Add(vmHasuKbnDetail);
                    }
                    hasuChoseiSpread.ItemsSource = listVmHasuKbnDetail;
                }
            }
            else
            {
                hasuChoseiSpread.ItemsSource = vmWarikakeJokenSetei.HasuChoseiKbnDetailList;
            }
        }
        #endregion

        #region --- 入力チェック ---
        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <returns>入力チェック戻り値</returns>
        private bool checkInput()
        {
            // 端数調整区分のチェック
            if (vmWarikakeJokenSetei.HasuChoseiVisibility == Visibility.Visible)
            {
                // The 端数調整 code is required only while its control is visible.
                if (string.IsNullOrEmpty(vmWarikakeJokenSetei.BukenSetei.WARIKAKE_HASU_CHOSEI_CD))
                {
                    MessageBox.Show(this, Message.EE010_003, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                    return false;
                }
            }

            // 乗率From必須チェック
            decimal? kakeritsuFrom = null;
            // From is required only when it is both visible and enabled. Otherwise kakeritsuFrom
            // stays null and the range check below is skipped.
            if ((vmWarikakeJokenSetei.KakeritsuFromVisibility == Visibility.Visible) && (vmWarikakeJokenSetei.KakeritsuFromEnabled))
            {
                kakeritsuFrom = vmWarikakeJokenSetei.KakeritsuFrom;
                if (!kakeritsuFrom.HasValue)
                {
                    MessageBox.Show(this, Message.EE080_001, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                    return false;
                }
            }

            // 乗率To必須チェック
            decimal? kakeritsuTo = null;
            if ((vmWarikakeJokenSetei.KakeritsuToVisibility == Visibility.Visible) && (vmWarikakeJokenSetei.KakeritsuToEnabled))
            {
                kakeritsuTo = vmWarikakeJokenSetei.KakeritsuTo;
                if (!kakeritsuTo.HasValue)
                {
                    MessageBox.Show(this, Message.EE080_001, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                    return false;
                }
            }

            // 乗数From,Toのチェック(From≦Toであるかの判定)
            var percentFrom = kakeritsuFrom;
            var percentTo = kakeritsuTo;
            // The range check fails only when both values are set and To is below From. For
            // example, From 1.5 and To 1.2 shows EE060_005, while equal values pass.
            if (percentTo < percentFrom && percentTo.HasValue && percentFrom.HasValue)
            {
                MessageBox.Show(this, Message.EE060_005, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                return false;
            }

            return true;
        }
        #endregion

        #region --- 入力値判定（％）---
        /// <summary>
        /// 入力値判定（％)
        /// </summary>
        /// <param name="val">判定値</param>
        /// <returns>正常な値か否か</returns>
        private bool IsPercentCheck(decimal? val)
        {
            // The decimal is turned into text and checked by shape, split at the first '.'. A
            // decimal keeps its scale, so 12.50 passes but 12.500 does not.
            var moveStr = val.ToString();
            var confirmNum = string.Empty;

            if (moveStr.Contains('.'))
            {
                var pointNum = moveStr.Substring(moveStr.IndexOf('.') + 1);
                // The fraction must be one or two digits, so 12.345 returns false here.
                var reg = new Regex("^([0-9]{1,2}$)");
                if (!reg.IsMatch(pointNum))
                {
                    return false;
                }
                confirmNum = moveStr.Substring(0, moveStr.IndexOf('.'));
            }
            else
            {
                confirmNum = moveStr;
            }

            // The integer part must be one to three digits with no sign. For example, 12.5 passes,
            // while 1000 and -5 fail.
            var reg2 = new Regex("^([0-9]{1,3}$)");
            if (!reg2.IsMatch(confirmNum))
            {
                return false;
            }
            return true;
        }
        #endregion

        #region 単価X数量一括変更処理
        /// <summary>
        /// 単価X数量一括変更処理
        /// </summary>
        /// <returns></returns>
        private async Task<bool> execChangeTankaSuryoIkatsu()
        {
            return await Task.FromResult<bool>(true);
        }
        #endregion
    }
}
