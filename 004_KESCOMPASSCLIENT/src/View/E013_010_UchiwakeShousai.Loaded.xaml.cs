/*
 * Sets up the detail window for one breakdown entry when it loads. UchiwakeShousai_Loaded stores
 * the calculation data and the target entry and creates empty edit buffers. On the first load it
 * calls setComboAsync, which fetches the equipment bundle list, eight generic-name categories and
 * the work-kind master from web services and binds them to the combo boxes. It then refreshes the
 * detail view, gives the bundle list to every detail row, sets the starting selections, shows the
 * window and leaves the update and OK buttons disabled. The predicates and selectors at the end
 * match rows against the target entry's number or temporary number, or read keys from expense
 * rows.
 */
namespace K_ESCOMPASS_CLIENT.View
{
    using K_ESCOMPASS_CLIENT.Common.Utility;
    using K_ESCOMPASS_CLIENT.Model;
    using K_ESCOMPASS_CLIENT.Resource;
    using K_ESCOMPASS_CLIENT.Utility;
    using K_ESCOMPASS_COMMON_LIB.Constant;
    using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
    using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
    using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
    using BRATEFEN.Utility;
    using SYMETEC_COMMON_LIB.DataObject.UserDataType;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Net.Http;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// E013_010_UchiwakeShousaiクラスです。
    /// </summary>
    public partial class E013_010_UchiwakeShousai : E000_MitWindow
    {

        /// <summary>
        /// 画面の初期表示
        /// </summary>
        /// <param name="uchiwakeCalc">内訳計算情報</param>
        /// <param name="uchiwakeInfo">対象の内訳情報</param>
        private async void UchiwakeShousai_Loaded(VmUchiwakeCalc uchiwakeCalc, UdtIOUchiwakeInf uchiwakeInfo)
        {
            // パラメータの取得
            this.uchiwakeCalcMotoData = uchiwakeCalc;
            // The target entry is stored first because the predicates at the end of this class
            // compare rows against targetUchiwakeListData.
            this.targetUchiwakeListData = uchiwakeInfo;

            // 内訳情報一時データ
            this.uchiwakeListEdit = new UdtIOUchiwakeInf();

            // 内訳明細情報一時データ
            this.uchiwakeDetailListEdit = new ObservableCollection<UdtIOUchiwakeDetail>();

            // 内訳摘要一時データ
            this.uchiwakeTekiyoListEdit = new ObservableCollection<UdtIOUchiwakeTekiyo>();

            // 内訳詳細リスト
            this.uchiwakeShosai = new ObservableCollection<VmUchiwakeShosai>();

            // コンボボックス項目の設定
            if (this.MitWinFirstFlg == false)
            {
                // The combos and master lists are fetched only while MitWinFirstFlg is false. The
                // flag is set to true near the end of this method, so later loads reuse what was
                // bound here.
                if (await this.setComboAsync(uchiwakeInfo.BUKEN_NO) == false)
                {
                    // If any step of setComboAsync fails, a load error is shown, the close flag is
                    // set and the window closes. The early return skips every step below.
                    System.Windows.MessageBox.Show(Message.EZ999_003, Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    this.MitWinCloseFlg = true;
                    this.Close();
                    return;
                }

                // The item type and both unit combos take their lists from the panel's property
                // init data, not from setComboAsync.
                this.shumokuList1.ItemsSource = this.MitPanel.BukenInitData.ShumokuList;
                this.taniList1.ItemsSource = this.MitPanel.BukenInitData.TaniList;
                this.taniList2.ItemsSource = this.MitPanel.BukenInitData.TaniList;
                // The blank bundle entry goes in at index 0 only inside the first-load branch. A
                // later load reuses the same list, which already holds it, so the entry is not
                // inserted twice.
                this.setsubiIkatsuList.Insert(0, new UdtSetsubiIkatsuB());
            }

            // The handler is attached after setComboAsync has set
            // ishikimonoSpreadKbn.SelectedValue to 0, so that first selection does not reach it.
            // The attachment is outside the first-load check and runs on every call.
            this.ishikimonoSpreadKbn.SelectionChanged += this.ishikimonoSpreadKbn_SelectionChanged;

            // 詳細表示の更新
            if (await this.getUchiwakeDataFromList()) await this.ResetScreen();

            this.shiborikomiKamokuSaimoku();

            // 内訳詳細に設備一括リストを設定
            foreach (var item in this.uchiwakeShosai)
            {
                // Every detail row shares the same list instance, including the blank entry. This
                // must run after the refresh, because uchiwakeShosai is empty until then.
                item.SetsubiIkatsuList = this.setsubiIkatsuList;
            }

            // All four of these combos use uchiwakeGroup1's item list, which setComboAsync
            // assigned. So these indexes pick positions in that one list: index 1 for the first
            // pair and index 0 for the second pair.
            this.mototei1.SelectedIndex = 1;
            this.mototeikingaku1.SelectedIndex = 1;
            this.mototei2.SelectedIndex = 0;
            this.mototeikingaku2.SelectedIndex = 0;

            this.settingPropertyChange(true);

            this.ShowMitWindow(this);

            // Set only after the window is shown. From then on the combo fetching above is
            // skipped.
            this.MitWinFirstFlg = true;

            // The change-check flag is reset, and both the update button and the OK button start
            // disabled.
            this.updateChkFlg = false;

            this.updateUchiwake.IsEnabled = false;
            this.uchiwakeOK.IsEnabled = false;

            this.romuSpread.RowHeader.IsVisible = false;
        }

        /// <summary>
        /// コンボボックスセット項目取得
        /// </summary>
        /// <param name="bukenNo">物件番号</param>
        /// <returns>bool</returns>
        private async Task<bool> setComboAsync(int? bukenNo)
        {
            var webevent = EsHttpClient.Instance;

            // The property number goes to the service as the request parameter, and it may be
            // null.
            HttpResponseMessage responses = await webevent.SendRequestAsync(this, "E013_UchiwakeShousai.svc/GetMstSetsubiIkatsuBList", bukenNo);
            string hanteiKekka = ServiceUtility.GetStatus(responses);

            // パラメータチェック
            if ((ServiceStatusConstant.K0C0_SETSUBI_IKATSU)Enum.Parse(typeof(ServiceStatusConstant.K0C0_SETSUBI_IKATSU), hanteiKekka) == ServiceStatusConstant.K0C0_SETSUBI_IKATSU.ERROR
                || ServiceUtility.GetResponseObject<IEnumerable<UdtSetsubiIkatsuB>>(responses) == null)
            {
                // The method returns false when the status is ERROR or the body has no list.
                // Enum.Parse throws instead if the status text is not a member name of the enum.
                return false;
            }

            // The bundle list is kept in a field. UchiwakeShousai_Loaded later inserts the blank
            // entry into it and shares it with every detail row.
            this.setsubiIkatsuList = (IList<UdtSetsubiIkatsuB>)ServiceUtility.GetResponseObject<IEnumerable<UdtSetsubiIkatsuB>>(responses);

            // All eight category codes are requested in one call. A result reaches a combo only if
            // its code is also a key in dict below.
            IList<UdtHanyoNamePrm> kbnMeiList = new List<UdtHanyoNamePrm>();
            kbnMeiList.Add(new UdtHanyoNamePrm(1));
            kbnMeiList.Add(new UdtHanyoNamePrm(50));
            kbnMeiList.Add(new UdtHanyoNamePrm(780));
            kbnMeiList.Add(new UdtHanyoNamePrm(1070));
            kbnMeiList.Add(new UdtHanyoNamePrm(2330));
            kbnMeiList.Add(new UdtHanyoNamePrm(2630));
            kbnMeiList.Add(new UdtHanyoNamePrm(2640));
            kbnMeiList.Add(new UdtHanyoNamePrm(55));

            var hanyoNameListResult = await this.GetHanyoNameListAsync(kbnMeiList);
            if (hanyoNameListResult == null)
            {
                // A null name result ends the method before any combo is bound.
                return false;
            }

            // Each generic-name category code is paired with the combo that displays it. The list
            // is processed in this order.
            var dict = new List<KeyValuePair<int, ItemsControl>>
                           {
                               new KeyValuePair<int, ItemsControl>(1, this.uchiwakeGroup1),
                               new KeyValuePair<int, ItemsControl>(50, this.uchiwakeShubetsuList),
                               new KeyValuePair<int, ItemsControl>(780, this.kingakuUchiwakeList1),
                               new KeyValuePair<int, ItemsControl>(1070, this.keiLevelList),
                               new KeyValuePair<int, ItemsControl>(2330, this.uchiwakeSuryoKbnList1),
                               new KeyValuePair<int, ItemsControl>(2630, this.kijunSuryoKeisanList),
                               new KeyValuePair<int, ItemsControl>(2640, this.kijunTaniList),
                               new KeyValuePair<int, ItemsControl>(55, this.uchiwakeZokuseiList)
                           };

            foreach (KeyValuePair<int, ItemsControl> item in dict)
            {
                IEnumerable<UdtHanyoNameRet> kbnMeiRes;
                // Codes 1070, 2630 and 2640 call GetHanyoNameList with true as the third argument.
                // Every other code passes false.
                switch (item.Key)
                {
                    case 1070:
                    case 2630:
                    case 2640:
                        kbnMeiRes = HanyoNameUtility.GetHanyoNameList(hanyoNameListResult, item.Key, true);
                        break;
                    default:
                        kbnMeiRes = HanyoNameUtility.GetHanyoNameList(hanyoNameListResult, item.Key, false);
                        break;
                }

                // A category with no names makes the whole method return false. Combos later in
                // dict stay unbound, and the work-kind master is not fetched.
                if (kbnMeiRes.Count() > 0)
                {
                    // Only code 1 is rewritten by the property settings before it is bound.
                    if (item.Key == 1)
                    {
                        // 工事別の名称を物件設定に合わせて置換する
                        HanyoHyojiyoRetsuMeishoUtility.ReplaceHanyoNameList(kbnMeiRes, this.mPanel.BukenSeteiDetail);
                    }

                    // 汎用_表示用名称をコンボボックス子部品にセット
                    item.Value.ItemsSource = kbnMeiRes;
                }
                else
                {
                    return false;
                }
            }

            // コンボボックス子部品の初期化
            this.uchiwakeGroup2.ItemsSource = this.uchiwakeGroup1.ItemsSource;
            // Paired combos share one ItemsSource instance instead of separate fetches. For
            // example, ishikimonoSpreadKbn and the four mototei combos all show code 1's group
            // list.
            this.ishikimonoSpreadKbn.ItemsSource = this.uchiwakeGroup1.ItemsSource;
            this.kingakuUchiwakeList2.ItemsSource = this.kingakuUchiwakeList1.ItemsSource;
            this.uchiwakeSuryoKbnList2.ItemsSource = this.uchiwakeSuryoKbnList1.ItemsSource;
            this.mototei1.ItemsSource = this.uchiwakeGroup1.ItemsSource;
            this.mototeikingaku1.ItemsSource = this.uchiwakeGroup1.ItemsSource;
            this.mototei2.ItemsSource = this.uchiwakeGroup1.ItemsSource;
            this.mototeikingaku2.ItemsSource = this.uchiwakeGroup1.ItemsSource;
            // The groups and the expense kind start on the kinds dispUchiwakeDetail shows (0, 1, 0), which the
            // kind handlers and setRomuSpread read.
            this.uchiwakeGroup1.SelectedValue = 0;
            this.uchiwakeGroup2.SelectedValue = 1;
            this.ishikimonoSpreadKbn.SelectedValue = 0;

            // The work-kind master is requested with no parameter. It is checked the same way as
            // the bundle list.
            HttpResponseMessage result = await webevent.SendRequestAsync(this, "K0A0_MstKosuShubetsu.svc/GetMstKosuShubetsuList");
            hanteiKekka = ServiceUtility.GetStatus(result);

            // パラメータチェック
            if ((ServiceStatusConstant.K0A0_GET_KOSUSHUBETSU_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0A0_GET_KOSUSHUBETSU_LIST), hanteiKekka) == ServiceStatusConstant.K0A0_GET_KOSUSHUBETSU_LIST.ERROR
                || ServiceUtility.GetResponseObject<IEnumerable<UdtMstKosuShubetsu>>(result) == null)
            {
                return false;
            }

            // The work-kind master is stored in kosuShubetsuList. Nothing in this method binds it
            // to a control.
            this.kosuShubetsuList = (IList<UdtMstKosuShubetsu>)ServiceUtility.GetResponseObject<IEnumerable<UdtMstKosuShubetsu>>(result);

            // This is reached only when all three service calls succeed and all eight categories
            // return at least one name.
            return true;
        }

        /// <summary>
        /// 内訳労務情報が対象の内訳番号か判定する
        /// </summary>
        /// <returns>判定結果</returns>
        private bool isTargetUchiwakeNoRomu(UdtIOUchiwakeRomuInf uchiwakeRomu) => uchiwakeRomu.UCHIWAKE_NO == this.targetUchiwakeListData.UCHIWAKE_NO;

        /// <summary>
        /// 内訳明細情報が対象の仮内訳番号か判定する
        /// </summary>
        /// <returns>判定結果</returns>
        private bool isTargetKariUchiwakeNoDetail(UdtIOUchiwakeDetail uchiwakeDetail) => uchiwakeDetail.KARI_UCHIWAKE_NO == this.targetUchiwakeListData.KARI_UCHIWAKE_NO;

        /// <summary>
        /// 内訳明細情報の元定区分を返却する
        /// </summary>
        /// <returns>元定区分</returns>
        private static int? getDetailMotoTeiKbn(UdtIOUchiwakeDetail uchiwakeDetail) => uchiwakeDetail.MOTO_TEI_KBN;

        /// <summary>
        /// 内訳摘要情報が対象の仮内訳番号か判定する
        /// </summary>
        /// <returns>判定結果</returns>
        private bool isTargetKariUchiwakeNoTekiyo(UdtIOUchiwakeTekiyo uchiwakeTekiyo) => uchiwakeTekiyo.KARI_UCHIWAKE_NO == this.targetUchiwakeListData.KARI_UCHIWAKE_NO;

        /// <summary>
        /// 内訳摘要情報の表示順を返却する
        /// </summary>
        /// <returns>表示順</returns>
        private static int? getTekiyoDispNo(UdtIOUchiwakeTekiyo uchiwakeTekiyo) => uchiwakeTekiyo.DISP_NO;

        /// <summary>
        /// 内訳労務情報が対象の仮内訳番号か判定する
        /// </summary>
        /// <returns>判定結果</returns>
        private bool isTargetKariUchiwakeNoRomu(UdtIOUchiwakeRomuInf uchiwakeRomu) => uchiwakeRomu.KARI_UCHIWAKE_NO == this.targetUchiwakeListData.KARI_UCHIWAKE_NO;

        /// <summary>
        /// 内訳経費情報が対象の仮内訳番号か判定する
        /// </summary>
        /// <returns>判定結果</returns>
        private bool isTargetKariUchiwakeNoKeihi(UdtIOUchiwakeKeihiInf uchiwakeKeihi) => uchiwakeKeihi.KARI_UCHIWAKE_NO == this.targetUchiwakeListData.KARI_UCHIWAKE_NO;

        /// <summary>
        /// Key selector that returns an expense row's bundle display order.
        /// </summary>
        private static int? getKeihiIkatsuDispNo(UdtIOUchiwakeKeihiInf uchiwakeKeihi) => uchiwakeKeihi.IKATSU_DISP_NO;

        /// <summary>
        /// Key selector that returns an expense row's name code.
        /// </summary>
        private static string getKeihiMeishoCd(UdtIOUchiwakeKeihiInf uchiwakeKeihi) => uchiwakeKeihi.MEISHO_CD;

        /// <summary>
        /// Returns the same value as getKeihiIkatsuDispNo.
        /// </summary>
        private static int? selectKeihiIkatsuDispNo(UdtIOUchiwakeKeihiInf x) => x.IKATSU_DISP_NO;

        /// <summary>
        /// Returns the same value as getKeihiMeishoCd.
        /// </summary>
        private static string selectKeihiMeishoCd(UdtIOUchiwakeKeihiInf x) => x.MEISHO_CD;

        /// <summary>
        /// 内訳労務情報が対象の仮内訳番号か判定する
        /// </summary>
        /// <returns>判定結果</returns>
        private bool matchesKariUchiwakeNoRomu(UdtIOUchiwakeRomuInf uchiwakeRomu) => uchiwakeRomu.KARI_UCHIWAKE_NO == this.targetUchiwakeListData.KARI_UCHIWAKE_NO;

        /// <summary>
        /// 内訳労務情報が対象の内訳番号か判定する
        /// </summary>
        /// <returns>判定結果</returns>
        private bool matchesUchiwakeNoRomu(UdtIOUchiwakeRomuInf uchiwakeRomu) => uchiwakeRomu.UCHIWAKE_NO == this.targetUchiwakeListData.UCHIWAKE_NO;
    }
}
