/*
 * Prepares and shows the line-item detail window for one item of a calculation set.
 * ShowMeisaiShosai stores the passed calculation data and item in fields, and the isMatch
 * predicates in this class read those fields to filter detail, description, breakdown and cost
 * rows by MEISAI_NO, KARI_MEISAI_NO or UCHIWAKE_NO. On the first call only, setComboAsync fetches
 * two masters and a batch of general-name lists from the service and binds them to combo boxes,
 * and shared lists from the panel's initial data are bound after it. Every call then resets the
 * edit collections, loads the item's data, selects default combo indexes, shows the window and
 * leaves the update and OK buttons disabled.
 */
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.Utility;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E014_010_MeisaiShosai.xaml の相互作用ロジック
    /// </summary>
    public partial class E014_010_MeisaiShosai : Model.E000_MitWindow
    {
        /// <summary>
        /// 該当明細にぶら下がる明細を抽出する
        /// </summary>
        /// <param name="meisaiDetail"></param>
        /// <returns></returns>
        private bool isMatchMeisai(UdtIOMeisaiDetail meisaiDetail) => meisaiDetail.MEISAI_NO == targetMeisaiListData.MEISAI_NO;

        /// <summary>
        /// 明細のソート用に元低区分を取得するメソッド
        /// </summary>
        private static int? pickMotoTeiKbn(UdtIOMeisaiDetail meisaiDetail) => meisaiDetail.MOTO_TEI_KBN;

        /// <summary>
        /// 該当明細にぶら下がる摘要欄1をピックアップするメソッド
        /// </summary>
        private bool isMatchMeisaiTekiyo(UdtIOMeisaiTekiyo meisaiTekiyo) => meisaiTekiyo.MEISAI_NO == targetMeisaiListData.MEISAI_NO;

        /// <summary>
        /// 摘要のソート用に表示順を取得するメソッド
        /// </summary>
        private static int? pickDispNoTekiyo(UdtIOMeisaiTekiyo meisaiTekiyo) => meisaiTekiyo.DISP_NO;

        /// <summary>
        /// 該当枝番にデータが紐づいた明細を取得するメソッド
        /// </summary>
        private bool isMatchEdaMeisai(UdtIOMeisaiDetail meisaiDetail) => meisaiDetail.KARI_MEISAI_NO == targetMeisaiListData.KARI_MEISAI_NO;

        /// <summary>
        /// 枝番の明細のソート用に元低区分を取得するメソッド
        /// </summary>
        private static int? pickEdaMotoTeiKbn(UdtIOMeisaiDetail meisaiDetail) => meisaiDetail.MOTO_TEI_KBN;

        /// <summary>
        /// 枝番にぶら下がる摘要欄1をピックアップするメソッド
        /// </summary>
        private bool isMatchEdaMeisaiTekiyo(UdtIOMeisaiTekiyo meisaiTekiyo) => meisaiTekiyo.KARI_MEISAI_NO == targetMeisaiListData.KARI_MEISAI_NO;

        /// <summary>
        /// 枝番の摘要のソート用に表示順を取得するメソッド
        /// </summary>
        private static int? pickEdaMeisaiTekiyo(UdtIOMeisaiTekiyo meisaiTekiyo) => meisaiTekiyo.DISP_NO;

        /// <summary>
        /// 該当明細にぶら下がる内訳をピックアップするメソッド
        /// </summary>
        private bool isMatchOyaUchiwake(UdtIOUchiwakeInf oyaUchiwake) => oyaUchiwake.UCHIWAKE_NO == this.targetMeisaiListData.UCHIWAKE_NO;

        /// <summary>
        /// 内訳のソート用に表示順を取得するメソッド
        /// </summary>
        private static int? pickUchiwakeDispNo(UdtIOUchiwakeInf oyaUchiwake) => oyaUchiwake.DISP_NO;

        /// <summary>
        /// 枝番にぶら下がる費用をピックアップするメソッド
        /// </summary>
        private bool isMatchEdaMeisaiKohi(UdtIOKohiDetail meisaiKohi) => meisaiKohi.KARI_MEISAI_NO == targetMeisaiListData.KARI_MEISAI_NO;

        /// <summary>
        /// 費用取得メソッド
        /// </summary>
        private bool isMatchMeisaiKohi(UdtIOKohiDetail meisaiKohi) => meisaiKohi.MEISAI_NO == targetMeisaiListData.MEISAI_NO;

        /// <summary>
        /// 枝番にぶら下がる意識データをピックアップするメソッド
        /// </summary>
        private bool isMatchIshikiKohi(UdtIOIshikiDetail meisaiIshiki) => meisaiIshiki.KARI_MEISAI_NO == targetMeisaiListData.KARI_MEISAI_NO;

        /// <summary>
        /// 選択中の元低区分に一致する費用かを判定する
        /// </summary>
        private bool isVmKohiGenkaTypeSelected(VmKohiDetail kohi) =>
            kohi.MOTO_TEI_KBN == (int)this.meisaiGroup3.SelectedValue;

        /// <summary>
        /// 明細詳細画面を初期化して表示する
        /// </summary>
        /// <param name="meisaiCalc">明細計算データ</param>
        /// <param name="meisaiInfo">該当明細</param>
        public async void ShowMeisaiShosai(VmMeisaiCalc meisaiCalc, UdtIOMeisaiInf meisaiInfo)
        {
            // These two fields must be set before any loading step, because the isMatch predicates
            // read targetMeisaiListData; for example isMatchMeisai keeps only details whose
            // MEISAI_NO equals this item's MEISAI_NO.
            this.meisaiCalcData = meisaiCalc;
            this.targetMeisaiListData = meisaiInfo;
            // Fresh collections are created on every call, so edits made while the window showed a
            // previous item do not carry over.
            this.meisaiShosai = new ObservableCollection<VmMeisaiShosai>();
            this.meisaiListEdit = new UdtIOMeisaiInf();
            this.meisaiDetailListEdit = new ObservableCollection<UdtIOMeisaiDetail>();

            // MitWinFirstFlg stays false until the end of the first call, so the service round
            // trips and list bindings in this block run once per window instance, and later calls
            // reuse the combo lists already bound.
            if (!this.MitWinFirstFlg)
            {
                // A false result means one of the master or name lookups failed or came back
                // empty; the window is then closed after an error message and nothing else is
                // initialized.
                if (!await this.setComboAsync(this.targetMeisaiListData.BUKEN_NO))
                {
                    MessageBox.Show(Message.EZ999_003, Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                    this.MitWinCloseFlg = true;
                    this.Close();
                    return;
                }

                // The panel's unit list is shared by five unit combos, so all of them offer the
                // same choices.
                this.shumokuList.ItemsSource = this.MitPanel.BukenInitData.ShumokuList;
                this.selectTani1.ItemsSource = this.MitPanel.BukenInitData.TaniList;
                this.selectTani2.ItemsSource = this.MitPanel.BukenInitData.TaniList;
                this.taniList.ItemsSource = this.MitPanel.BukenInitData.TaniList;
                this.danNetsuTaniList.ItemsSource = this.MitPanel.BukenInitData.TaniList;
                this.tosoTaniList.ItemsSource = this.MitPanel.BukenInitData.TaniList;

                await this.inputDatasourceInitializeAsync();

                // kosuShubetsuList was loaded by setComboAsync above, so this binding depends on
                // that call having succeeded.
                this.kosuShubetsuList1.ItemsSource = this.kosuShubetsuList;
                this.ketasuList.ItemsSource = this.MitPanel.BukenInitData.HasuKbnList;
                this.yakanKubunList.ItemsSource = this.MitPanel.BukenInitData.YakanKbnList;
                this.kingakuTaishogaiList1.ItemsSource = this.MitPanel.BukenInitData.KingakuTaishogaiList;
                this.kingakuTaishogaiList2.ItemsSource = this.MitPanel.BukenInitData.KingakuTaishogaiList;
            }

            // This runs outside the first-time block, so this combo is set again for each item
            // shown.
            this.setYotoSekoKbnCombo();

            // All three controls bind to the first parent breakdown entry, and First() throws if
            // OyaUchiwakeList is empty, so the calculation data must hold at least one entry.
            this.shumokuList.DataContext = this.meisaiCalcData.OyaUchiwakeList.First();
            this.codeUchiwakeNameTxt1.DataContext = this.meisaiCalcData.OyaUchiwakeList.First();
            this.codeUchiwakeNameTxt2.DataContext = this.meisaiCalcData.OyaUchiwakeList.First();

            // Cost data is loaded only when initData reports success; otherwise the window still
            // opens with whatever initData set.
            if (await this.initData()) await this.inputMeisaiDatasourceKohi();

            this.shiborikomiKamokuSaimoku();

            // These four combos share meisaiGroup1's list from setComboAsync: index 1 picks the
            // second entry for the first pair, and index 0 picks the first entry for the second
            // pair.
            this.mototeiSu1.SelectedIndex = 1;
            this.mototeiKg1.SelectedIndex = 1;
            this.mototeiSu2.SelectedIndex = 0;
            this.mototeiKg2.SelectedIndex = 0;

            // This is called only after all data and default selections are in place, and before
            // the window is shown.
            this.settingPropertyChange(true);
            this.ShowMitWindow(this);

            // Removing the handler before adding it keeps exactly one subscription, even though
            // this method runs each time the window is reused.
            this.kohiSpread.ComboBoxCellSelectionChanged -= this.kohiSpread_ComboBoxCellSelectionChanged;
            this.kohiSpread.ComboBoxCellSelectionChanged += this.kohiSpread_ComboBoxCellSelectionChanged;

            // This marks first-time setup as done, so the block guarded by MitWinFirstFlg is
            // skipped on later calls. The update check flag and both buttons are reset to off at
            // the end of every call, after the window is shown.
            this.MitWinFirstFlg = true;
            this.updateChkFlg = false;
            this.update.IsEnabled = false;
            this.ok.IsEnabled = false;
        }

        /// <summary>
        /// コンボボックスの選択肢を設定する
        /// </summary>
        /// <param name="bukenNo">物件番号</param>
        /// <returns>設定できた場合true</returns>
        private async Task<bool> setComboAsync(int? bukenNo)
        {
            // Three lookups run in sequence, and any failure returns false at once, leaving the
            // later lists unloaded.
            EsHttpClient client = EsHttpClient.Instance;

            // 設備一括マスタ取得
            HttpResponseMessage response = await client.SendRequestAsync<int?>(this, "E013_UchiwakeShousai.svc/GetMstSetsubiIkatsuBList", bukenNo);
            string status = ServiceUtility.GetStatus(response);
            // The status string is parsed into the service's status enum, and either an ERROR
            // status or a null payload counts as failure.
            if ((ServiceStatusConstant.K0C0_SETSUBI_IKATSU)Enum.Parse(typeof(ServiceStatusConstant.K0C0_SETSUBI_IKATSU), status) == ServiceStatusConstant.K0C0_SETSUBI_IKATSU.ERROR
                || ServiceUtility.GetResponseObject<IEnumerable<UdtSetsubiIkatsuB>>(response) == null)
            {
                return false;
            }
            // The payload is read a second time and cast to IList so that an entry can be inserted
            // into it.
            this.setsubiIkatsuList = (IList<UdtSetsubiIkatsuB>)ServiceUtility.GetResponseObject<IEnumerable<UdtSetsubiIkatsuB>>(response);
            // A blank entry at index 0 comes before the master rows.
            this.setsubiIkatsuList.Insert(0, new UdtSetsubiIkatsuB());

            // 個数種別マスタ取得
            response = await client.SendRequestAsync(this, "K0A0_MstKosuShubetsu.svc/GetMstKosuShubetsuList");
            status = ServiceUtility.GetStatus(response);
            if ((ServiceStatusConstant.K0A0_GET_KOSUSHUBETSU_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0A0_GET_KOSUSHUBETSU_LIST), status) == ServiceStatusConstant.K0A0_GET_KOSUSHUBETSU_LIST.ERROR
                || ServiceUtility.GetResponseObject<IEnumerable<UdtMstKosuShubetsu>>(response) == null)
            {
                return false;
            }
            // This list is kept in a field for the count-type combo that ShowMeisaiShosai binds
            // afterwards.
            this.kosuShubetsuList = (IList<UdtMstKosuShubetsu>)ServiceUtility.GetResponseObject<IEnumerable<UdtMstKosuShubetsu>>(response);

            // 汎用名称取得
            IList<UdtHanyoNamePrm> hanyoNamePrmList = new List<UdtHanyoNamePrm>();
            // Each code requested here must also appear as a key in comboList below. A code
            // requested but not listed there goes unused, and a combo code that was not requested
            // gets an empty list, which makes the method return false.
            hanyoNamePrmList.Add(new UdtHanyoNamePrm(1));
            hanyoNamePrmList.Add(new UdtHanyoNamePrm(60));
            hanyoNamePrmList.Add(new UdtHanyoNamePrm(790));
            hanyoNamePrmList.Add(new UdtHanyoNamePrm(1070));
            hanyoNamePrmList.Add(new UdtHanyoNamePrm(2340));
            hanyoNamePrmList.Add(new UdtHanyoNamePrm(1040));
            hanyoNamePrmList.Add(new UdtHanyoNamePrm(4170));
            hanyoNamePrmList.Add(new UdtHanyoNamePrm(500));
            hanyoNamePrmList.Add(new UdtHanyoNamePrm(65));

            // A null result means the name request itself failed.
            IEnumerable<UdtHanyoNameRet> hanyoNameRetList = await this.GetHanyoNameListAsync(hanyoNamePrmList);
            if (hanyoNameRetList == null)
            {
                return false;
            }

            List<KeyValuePair<int, ItemsControl>> comboList = new List<KeyValuePair<int, ItemsControl>>
            {
                new KeyValuePair<int, ItemsControl>(1, this.meisaiGroup1),
                new KeyValuePair<int, ItemsControl>(60, this.meisaishubetsuList),
                new KeyValuePair<int, ItemsControl>(790, this.meisaiTankaKbnList1),
                new KeyValuePair<int, ItemsControl>(1070, this.keiLevelList),
                new KeyValuePair<int, ItemsControl>(2340, this.selectMeisaiSuryoKbn1),
                new KeyValuePair<int, ItemsControl>(1040, this.sozaiKikiList),
                new KeyValuePair<int, ItemsControl>(4170, this.uchibariKubunAri),
                new KeyValuePair<int, ItemsControl>(500, this.kisoTypeList),
                new KeyValuePair<int, ItemsControl>(65, this.meisaiZokuseiList)
            };

            foreach (KeyValuePair<int, ItemsControl> combo in comboList)
            {
                // Picks out the names for this combo's code from the combined result of the single
                // request.
                IEnumerable<UdtHanyoNameRet> hanyoNameList = HanyoNameUtility.GetHanyoNameList(hanyoNameRetList, combo.Key, false);
                if (hanyoNameList.Count() > 0)
                {
                    // Only the list for code 1 is passed through ReplaceHanyoNameList with
                    // mPanel.BukenSeteiDetail before it is bound.
                    if (combo.Key == 1)
                    {
                        HanyoHyojiyoRetsuMeishoUtility.ReplaceHanyoNameList(hanyoNameList, this.mPanel.BukenSeteiDetail);
                    }
                    combo.Value.ItemsSource = hanyoNameList;
                }
                else
                {
                    // An empty list for any code aborts with false, and combos handled earlier in
                    // the loop keep the lists already bound to them.
                    return false;
                }
            }

            // Groups 2 and 3 and the four mototei combos reuse the code 1 list, so they show the
            // same entries, including any replacements made in the loop.
            this.meisaiGroup2.ItemsSource = this.meisaiGroup1.ItemsSource;
            this.meisaiGroup3.ItemsSource = this.meisaiGroup1.ItemsSource;
            // dispMeisaiDetail selects groups 1 and 2 itself and reads group 3's value first.
            this.meisaiGroup3.SelectedIndex = 0;
            // The second unit-price selector and the second quantity selector share the lists
            // bound to the first ones.
            this.meisaiTankaKbnList2.ItemsSource = this.meisaiTankaKbnList1.ItemsSource;
            this.selectMeisaiSuryoKbn2.ItemsSource = this.selectMeisaiSuryoKbn1.ItemsSource;
            this.mototeiSu1.ItemsSource = this.meisaiGroup1.ItemsSource;
            this.mototeiKg1.ItemsSource = this.meisaiGroup1.ItemsSource;
            this.mototeiSu2.ItemsSource = this.meisaiGroup1.ItemsSource;
            this.mototeiKg2.ItemsSource = this.meisaiGroup1.ItemsSource;

            // Reached only when both masters returned data and every combo code had at least one
            // name.
            return true;
        }
    }
}
