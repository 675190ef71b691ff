/*
 * Fills the controls of the property update window with their choices. init asks for general-name
 * entries of a fixed set of category numbers in one call, plus extra categories when the
 * application's option code is SPC or ZALNOLIO. It then pairs each category with one or more
 * controls and assigns the entries found for that category as each control's item source. Some
 * controls reuse another control's source, the first-level and second-level classification lists
 * are kept in fields, and selection handlers are attached. Branch office and user lists are loaded
 * next, each with a blank first entry, and any failed fetch or empty mapped category ends init
 * with false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.Utility;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using GrapeCity.Windows.SpreadGrid;
using System.ComponentModel;
using UI = K_ESCOMPASS_CLIENT.Resource.Display;
using System.Threading.Tasks;
using K_ESCOMPASS_CLIENT.View;
using System.Windows.Interop;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 物件更新ウィンドウ
    /// </summary>
    public partial class C030_010_BukenUpdate : KXamRibbonWindow
    {
        /// <summary>
        /// 汎用名称取得結果
        /// </summary>
        public IEnumerable<UdtHanyoNameRet> retHanyoNameList;
        /// <summary>
        /// 大分類リスト
        /// </summary>
        public IEnumerable<UdtHanyoNameRet> daibunrui;
        /// <summary>
        /// 中分類リスト
        /// </summary>
        public List<UdtHanyoNameRet> chubunrui;

        /// <summary>
        /// Returns true only when every fetch returns non-null and every mapped category yields at
        /// least one entry. On false, controls filled before the failing step keep what they were
        /// given. The steps run in a fixed order: names, mapping, shared sources, handlers,
        /// branches, users.
        /// </summary>
        public async Task<bool> init()
        {
            // These category numbers are sent in a single request; controls are matched to
            // categories by number in settingList below, not by their position in this list.
            List<UdtHanyoNamePrm> hanyoNamePrms = new List<UdtHanyoNamePrm>();

            // These categories are requested for every option code, and each one is also paired
            // with a control in settingList, whose loop returns false if a category comes back
            // with no entries.
            hanyoNamePrms.Add(new UdtHanyoNamePrm(4140));
            hanyoNamePrms.Add(new UdtHanyoNamePrm(4160));
            hanyoNamePrms.Add(new UdtHanyoNamePrm(8080));
            hanyoNamePrms.Add(new UdtHanyoNamePrm(8090));
            hanyoNamePrms.Add(new UdtHanyoNamePrm(910));
            hanyoNamePrms.Add(new UdtHanyoNamePrm(920));
            hanyoNamePrms.Add(new UdtHanyoNamePrm(330));
            hanyoNamePrms.Add(new UdtHanyoNamePrm(350));
            hanyoNamePrms.Add(new UdtHanyoNamePrm(8100));
            hanyoNamePrms.Add(new UdtHanyoNamePrm(8110));
            hanyoNamePrms.Add(new UdtHanyoNamePrm(8120));
            hanyoNamePrms.Add(new UdtHanyoNamePrm(8130));
            hanyoNamePrms.Add(new UdtHanyoNamePrm(8140));
            hanyoNamePrms.Add(new UdtHanyoNamePrm(8150));
            hanyoNamePrms.Add(new UdtHanyoNamePrm(8160));
            hanyoNamePrms.Add(new UdtHanyoNamePrm(8170));
            hanyoNamePrms.Add(new UdtHanyoNamePrm(8210));
            hanyoNamePrms.Add(new UdtHanyoNamePrm(300));
            hanyoNamePrms.Add(new UdtHanyoNamePrm(440));
            hanyoNamePrms.Add(new UdtHanyoNamePrm(490));
            hanyoNamePrms.Add(new UdtHanyoNamePrm(8200));

            // The same option test is repeated when binding below, so these extra categories are
            // only looked up under the matching option code.
            if (((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE.SPC)
            {
                hanyoNamePrms.Add(new UdtHanyoNamePrm(8800));
                hanyoNamePrms.Add(new UdtHanyoNamePrm(8795));
            }
            else if (((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE.ZALNOLIO)
            {
                hanyoNamePrms.Add(new UdtHanyoNamePrm(8111));  //杭工法
                hanyoNamePrms.Add(new UdtHanyoNamePrm(441));  //建物中分類
                hanyoNamePrms.Add(new UdtHanyoNamePrm(8091)); //施工形態
                hanyoNamePrms.Add(new UdtHanyoNamePrm(8830));  //山留種別
                hanyoNamePrms.Add(new UdtHanyoNamePrm(8831));  //山留工法
                hanyoNamePrms.Add(new UdtHanyoNamePrm(8840)); //一階床計算方法
                hanyoNamePrms.Add(new UdtHanyoNamePrm(8850));  //逆打ち
                hanyoNamePrms.Add(new UdtHanyoNamePrm(8860));  //免制震
                hanyoNamePrms.Add(new UdtHanyoNamePrm(8870)); //屋根仕上区分
                hanyoNamePrms.Add(new UdtHanyoNamePrm(8881));  //外壁仕上区分
                hanyoNamePrms.Add(new UdtHanyoNamePrm(8891));  //建具仕上区分
                hanyoNamePrms.Add(new UdtHanyoNamePrm(8911));
                hanyoNamePrms.Add(new UdtHanyoNamePrm(8920));
                hanyoNamePrms.Add(new UdtHanyoNamePrm(8930));
                hanyoNamePrms.Add(new UdtHanyoNamePrm(8940));
                hanyoNamePrms.Add(new UdtHanyoNamePrm(8950));
            }
            // Category 8650 is requested whatever the option code; it is read directly near the
            // end of init rather than through settingList, so an empty result for it does not fail
            // init.
            hanyoNamePrms.Add(new UdtHanyoNamePrm(8650));
            // All categories are fetched in one awaited call; a null result counts as a failed
            // fetch, and init reports false before any control is touched.
            this.retHanyoNameList = await this.GetBkTsSiyoNameList(hanyoNamePrms);
            if (this.retHanyoNameList == null)
            {
                return false;
            }

            // A list of pairs is used rather than a dictionary so one category can feed several
            // controls; under ZALNOLIO, 4140, 440, 441, 490 and 8200 each appear more than once.
            List<KeyValuePair<int, ItemsControl>> settingList = new List<KeyValuePair<int, ItemsControl>>();
            settingList.Add(new KeyValuePair<int, ItemsControl>(4140, this.selectMitsumoriki));
            settingList.Add(new KeyValuePair<int, ItemsControl>(4160, this.selectHatyuNushi));
            settingList.Add(new KeyValuePair<int, ItemsControl>(8080, this.selectKensetsuchi));
            settingList.Add(new KeyValuePair<int, ItemsControl>(8090, this.selectKojiKubun));
            settingList.Add(new KeyValuePair<int, ItemsControl>(910, this.selectSekeikubun));
            settingList.Add(new KeyValuePair<int, ItemsControl>(920, this.selectSekeiJimusyo));
            settingList.Add(new KeyValuePair<int, ItemsControl>(330, this.selectChakoHi));
            settingList.Add(new KeyValuePair<int, ItemsControl>(350, this.selectSyunkoHi));
            settingList.Add(new KeyValuePair<int, ItemsControl>(8100, this.selectKeteiKubun));
            settingList.Add(new KeyValuePair<int, ItemsControl>(8110, this.selectKuiSyubetsu));
            settingList.Add(new KeyValuePair<int, ItemsControl>(8120, this.selectGaibuGrade));
            settingList.Add(new KeyValuePair<int, ItemsControl>(8130, this.selectNaibuGrade));
            settingList.Add(new KeyValuePair<int, ItemsControl>(8140, this.selectkojiSyubetsu));
            settingList.Add(new KeyValuePair<int, ItemsControl>(8150, this.selectJutyuHoshiki));
            settingList.Add(new KeyValuePair<int, ItemsControl>(8160, this.selectJutyuKeishiki));
            settingList.Add(new KeyValuePair<int, ItemsControl>(8170, this.selectKanminKubun));
            settingList.Add(new KeyValuePair<int, ItemsControl>(8210, this.selectSetsubiKoji));
            settingList.Add(new KeyValuePair<int, ItemsControl>(300, this.selectJvKubun));
            settingList.Add(new KeyValuePair<int, ItemsControl>(440, this.selectTatemonoYotoSyu));
            settingList.Add(new KeyValuePair<int, ItemsControl>(490, this.selectTokuteiSyu));
            settingList.Add(new KeyValuePair<int, ItemsControl>(8200, this.selectKozu1));
            if (((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE.SPC)
            {
                // Under SPC, category 8795 is read with the flag false and passed to
                // setTokushuyoin instead of being bound here; unlike the mapped categories, an
                // empty result for it does not stop init.
                settingList.Add(new KeyValuePair<int, ItemsControl>(8800, this.ioKoshu));
                IEnumerable<UdtHanyoNameRet> hanyoList = HanyoNameUtility.GetHanyoNameList(this.retHanyoNameList,
                                                                                        8795,
                                                                                        false
                                                                                        );
                setTokushuyoin(hanyoList);
            }
            else if (((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE.ZALNOLIO)
            {
                // Under ZALNOLIO, several categories already paired above are paired again with a
                // second set of controls, so each such control gets its own lookup call.
                settingList.Add(new KeyValuePair<int, ItemsControl>(4140, this.selectMitsumoriKi));
                settingList.Add(new KeyValuePair<int, ItemsControl>(8080, this.selectKenchikuChi));
                settingList.Add(new KeyValuePair<int, ItemsControl>(8140, this.selectKojiSyubetsu));
                settingList.Add(new KeyValuePair<int, ItemsControl>(920, this.selectsekeiJimusyo_Brinetro));
                settingList.Add(new KeyValuePair<int, ItemsControl>(440, this.selectDaiBunruiShu));
                settingList.Add(new KeyValuePair<int, ItemsControl>(441, this.selectChuBunruiShu));
                settingList.Add(new KeyValuePair<int, ItemsControl>(490, this.selectYotoShisuShu));
                settingList.Add(new KeyValuePair<int, ItemsControl>(440, this.selectDaiBunruiFuku1));
                settingList.Add(new KeyValuePair<int, ItemsControl>(441, this.selectChuBunruiFuku1));
                settingList.Add(new KeyValuePair<int, ItemsControl>(490, this.selectYotoShisuFuku1));
                settingList.Add(new KeyValuePair<int, ItemsControl>(440, this.selectDaiBunruiFuku2));
                settingList.Add(new KeyValuePair<int, ItemsControl>(441, this.selectChuBunruiFuku2));
                settingList.Add(new KeyValuePair<int, ItemsControl>(490, this.selectYotoShisuFuku2));

                settingList.Add(new KeyValuePair<int, ItemsControl>(8090, this.selectKojiSyubetsu_Brinetro));
                settingList.Add(new KeyValuePair<int, ItemsControl>(8091, this.selectSekoKeitai_Brinetro));
                settingList.Add(new KeyValuePair<int, ItemsControl>(8210, this.selectSetsubiKoji_Brinetro));
                settingList.Add(new KeyValuePair<int, ItemsControl>(8100, this.selectKeteiKbn_Brinetro));
                settingList.Add(new KeyValuePair<int, ItemsControl>(8200, this.selectKozu1_Brinetro));
                settingList.Add(new KeyValuePair<int, ItemsControl>(8200, this.selectKozu2_Brinetro));
                settingList.Add(new KeyValuePair<int, ItemsControl>(8200, this.selectKozu3_Brinetro));
                settingList.Add(new KeyValuePair<int, ItemsControl>(8110, this.selectKuiSyubetsu_Brinetro));
                settingList.Add(new KeyValuePair<int, ItemsControl>(8111, this.selectKuiKoho_Brinetro));
                settingList.Add(new KeyValuePair<int, ItemsControl>(8830, this.selectYamadomeSyubetsu_Brinetro));
                settingList.Add(new KeyValuePair<int, ItemsControl>(8831, this.selectYamadomeKoho_Brinetro));
                settingList.Add(new KeyValuePair<int, ItemsControl>(8840, this.select1FYukaKeishiki_Brinetro));
                settingList.Add(new KeyValuePair<int, ItemsControl>(8850, this.selectSakauchi_Brinetro));
                settingList.Add(new KeyValuePair<int, ItemsControl>(8860, this.selectMenseishin_Brinetro));
                settingList.Add(new KeyValuePair<int, ItemsControl>(8870, this.selectYaneshiage_Brinetro));
                settingList.Add(new KeyValuePair<int, ItemsControl>(8881, this.selectGaihekishiage_Brinetro));
                settingList.Add(new KeyValuePair<int, ItemsControl>(8891, this.selectTategushiage_Brinetro));
            }
            
            // Each pair is looked up in retHanyoNameList by its category number. Most categories
            // use the flag true, while 8170 uses false and is then sorted.
            foreach (var setting in settingList)
            {
                IEnumerable<UdtHanyoNameRet> hanyoList;
                if (setting.Key == 4140)
                {
                    hanyoList = HanyoNameUtility.GetHanyoNameList(this.retHanyoNameList,
                                                                        setting.Key,
                                                                        true
                                                                        );
                }
                else if(setting.Key == 8170)
                {
                    hanyoList = HanyoNameUtility.GetHanyoNameList(this.retHanyoNameList,
                                                                        setting.Key,
                                                                        false
                                                                        );
                    // Sorted ascending by DISP_NO. OrderBy is deferred, so the sort runs again on
                    // each enumeration, including the Count call below and the control's own
                    // reading of the items.
                    hanyoList = hanyoList.OrderBy(kanmin => kanmin.DISP_NO);
                }
                else if (setting.Key == 440)
                {
                    hanyoList = HanyoNameUtility.GetHanyoNameList(this.retHanyoNameList,
                                                                        setting.Key,
                                                                        true
                                                                        );
                    // The field is rewritten on each 440 pair. Without ZALNOLIO only
                    // selectTatemonoYotoSyu uses 440. Under ZALNOLIO, 440 occurs four times, so
                    // the field ends up holding the lookup made for selectDaiBunruiFuku2, the last
                    // one.
                    this.daibunrui = hanyoList;
                }
                else if (setting.Key == 441)
                {
                    hanyoList = HanyoNameUtility.GetHanyoNameList(this.retHanyoNameList,
                                                                        setting.Key,
                                                                        true
                                                                        );
                    // ToList makes the field a List, and the control is given that same instance.
                    // 441 is only paired under ZALNOLIO, three times, and the last pair,
                    // selectChuBunruiFuku2, decides what the field holds; under other option codes
                    // init does not assign it.
                    this.chubunrui = hanyoList.ToList();
                    hanyoList = this.chubunrui;
                }
                else
                {
                    hanyoList = HanyoNameUtility.GetHanyoNameList(this.retHanyoNameList,
                                                                        setting.Key,
                                                                        true
                                                                        );
                }

                // An empty category ends init with false at once. Pairs not yet reached keep
                // whatever source they had, and nothing after the loop runs.
                if (hanyoList.Count() > 0)
                {
                    setting.Value.ItemsSource = hanyoList;
                }
                else
                {
                    return false;
                }
            }
            // These secondary controls share the primary control's source object rather than
            // getting a fresh lookup, so they show the same entries. These lines must follow the
            // loop that filled the primary controls.
            this.selectTatemonoYotoFuku1.ItemsSource = this.selectTatemonoYotoSyu.ItemsSource;
            this.selectTokuteiFuku1.ItemsSource = this.selectTokuteiSyu.ItemsSource;
            this.selectTatemonoYotoFuku2.ItemsSource = this.selectTatemonoYotoSyu.ItemsSource;
            this.selectTokuteiFuku2.ItemsSource = this.selectTokuteiSyu.ItemsSource;
            this.selectKozu2.ItemsSource = this.selectKozu1.ItemsSource;
            this.selectKozu3.ItemsSource = this.selectKozu1.ItemsSource;
            // The cast expects selectMitsumoriki's source, assigned from the 4140 lookup in the
            // loop, to be a List<UdtHanyoNameRet>.
            this.mitsumorikiList = (List<UdtHanyoNameRet>)this.selectMitsumoriki.ItemsSource;

            // Takes the name of the first category 8650 entry whose HANYO_MEISHO_KBN is 0. The ??
            // gives teiKakeYoso a non-null value when no such entry exists, and the label shows
            // that name followed by UI.TXT_MASTER.
            this.teiKakeYoso = retHanyoNameList.Where(x => x.CATEGORY_NO == 8650 && x.HANYO_MEISHO_KBN == 0).Select(x => x.HANYO_NM).FirstOrDefault() ?? string.Empty;
            this.masterTeiKake.Content = this.teiKakeYoso + UI.TXT_MASTER;

            // Classification handlers are attached only under ZALNOLIO, where the three
            // first-level classification controls were given sources in the loop above.
            if (((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE.ZALNOLIO)
            {
                //建物大分類
                this.selectDaiBunruiShu.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(selectDaiBunruiShu_SelectionChanged);
                this.selectDaiBunruiFuku1.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(selectDaiBunruiFuku1_SelectionChanged);
                this.selectDaiBunruiFuku2.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(selectDaiBunruiFuku2_SelectionChanged);
            }

            //JV区分
            this.selectJvKubun.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(selectJvKubun_SelectionChanged);

            //支店
            IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtReadShitenListRet> retShitenList = await this.GetShitenList();
            // A null branch list fails init. By this point the category controls are already
            // filled and the handlers above are attached.
            if (retShitenList == null)
            {
                return false;
            }
            // A default-constructed entry is placed first so the branch controls offer an empty
            // choice ahead of the fetched branches.
            List<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtReadShitenListRet> shitenItemList = new List<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtReadShitenListRet>() { new K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtReadShitenListRet()/*空白行を加える*/ };
            shitenItemList.AddRange(retShitenList);
            this.selectShiten.ItemsSource = shitenItemList;
            if (((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE.ZALNOLIO)
            {
                // selectShishaName is bound to the same list object as selectShiten, blank entry
                // included.
                this.selectShishaName.ItemsSource = shitenItemList;
            }

            //ユーザーマスタ
            IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtReadUserListRet> retUserList = await this.GetUserMstList();
            if (retUserList == null)
            {
                return false;
            }
            else
            {
                // A copy of the fetched users gets a default-constructed entry inserted at index
                // 0. For example, with three users fetched the controls see four items, the blank
                // one first.
                List<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtReadUserListRet> userItemList = new List<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtReadUserListRet>(retUserList);
                userItemList.Insert(0, new K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtReadUserListRet()/*空白行を加える*/);
                // Every user control below is bound to this one list instance.
                this.selectBukenTanto.ItemsSource = userItemList;
                this.selectKenchiku.ItemsSource = userItemList;
                this.selectDenki.ItemsSource = userItemList;
                this.selectEisei.ItemsSource = userItemList;
                this.selectKucho.ItemsSource = userItemList;
                this.selectOther.ItemsSource = userItemList;

                if (((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE.ZALNOLIO)
                {
                    this.selectSekininSya_Brinetro.ItemsSource = userItemList;
                    this.selectIsho1_Brinetro.ItemsSource = userItemList;
                    this.selectIsho2_Brinetro.ItemsSource = userItemList;
                    this.selectIsho3_Brinetro.ItemsSource = userItemList;
                    this.selectKozo1_Brinetro.ItemsSource = userItemList;
                    this.selectKozo2_Brinetro.ItemsSource = userItemList;
                    this.selectKozo3_Brinetro.ItemsSource = userItemList;

                    // Among the user controls, only selectSekininSya_Brinetro gets a selection
                    // handler, attached after its source is set.
                    this.selectSekininSya_Brinetro.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.selectSekininSya_Brinetro_SelectionChanged);
                }

                // userList keeps the fetched sequence without the blank entry, because the bound
                // list was built as a separate copy before the insert.
                this.userList = retUserList;
            }
            // Reached only when every fetch returned non-null and every mapped category had
            // entries.
            return true;
        }
    }
}
