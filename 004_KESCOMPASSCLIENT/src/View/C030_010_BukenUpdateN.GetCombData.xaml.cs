/*
 * Fills the selection controls of the C030_010_BukenUpdateN window with their choice lists before
 * the window is used. It asks once for the HanyoName entries of a fixed set of numeric codes, then
 * hands each control the entries for its code, building each code's list once and sharing it among
 * every control that uses that code. Next it loads the branch list and the user list, each with a
 * blank first entry. It stores the fetched data in the retHanyoNameList, kanminKbnList and
 * userList fields, and returns false as soon as any step yields nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Controls;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C030_010_BukenUpdateN.xaml の相互作用ロジック
    /// </summary>
    public partial class C030_010_BukenUpdateN : KXamRibbonWindow
    {
        /// <summary>
        /// Returns true only when every step succeeds. On any early false, the controls already
        /// handled keep their new ItemsSource, while later controls and the branch and user lists
        /// are left as they were.
        /// </summary>
        private async Task<bool> getCombData()
        {
            // HanyoNameの項目取得
            var prmHanyo12 = new List<UdtHanyoNamePrm>();
            // Every code that a control is mapped to further down appears in this request: 29
            // codes in all. A code added to the mapping below has to be added here too, so that
            // its entries are part of the single fetch.
            prmHanyo12.Add(new UdtHanyoNamePrm(120));
            prmHanyo12.Add(new UdtHanyoNamePrm(300));
            prmHanyo12.Add(new UdtHanyoNamePrm(330));
            prmHanyo12.Add(new UdtHanyoNamePrm(350));
            prmHanyo12.Add(new UdtHanyoNamePrm(440));
            prmHanyo12.Add(new UdtHanyoNamePrm(491));
            prmHanyo12.Add(new UdtHanyoNamePrm(910));
            prmHanyo12.Add(new UdtHanyoNamePrm(920));
            prmHanyo12.Add(new UdtHanyoNamePrm(4140));
            prmHanyo12.Add(new UdtHanyoNamePrm(4160));
            prmHanyo12.Add(new UdtHanyoNamePrm(8080));
            prmHanyo12.Add(new UdtHanyoNamePrm(8090));
            prmHanyo12.Add(new UdtHanyoNamePrm(8100));
            prmHanyo12.Add(new UdtHanyoNamePrm(8110));
            prmHanyo12.Add(new UdtHanyoNamePrm(8120));
            prmHanyo12.Add(new UdtHanyoNamePrm(8130));
            prmHanyo12.Add(new UdtHanyoNamePrm(8140));
            prmHanyo12.Add(new UdtHanyoNamePrm(8150));
            prmHanyo12.Add(new UdtHanyoNamePrm(8160));
            prmHanyo12.Add(new UdtHanyoNamePrm(8170));
            prmHanyo12.Add(new UdtHanyoNamePrm(8200));
            prmHanyo12.Add(new UdtHanyoNamePrm(8210));
            prmHanyo12.Add(new UdtHanyoNamePrm(8390));
            prmHanyo12.Add(new UdtHanyoNamePrm(8400));
            prmHanyo12.Add(new UdtHanyoNamePrm(8410));
            prmHanyo12.Add(new UdtHanyoNamePrm(8420));
            prmHanyo12.Add(new UdtHanyoNamePrm(8430));
            prmHanyo12.Add(new UdtHanyoNamePrm(8440));
            prmHanyo12.Add(new UdtHanyoNamePrm(8450));

            // One awaited call fetches the entries for all the codes together. The result is kept
            // in a field because each control's list is filtered out of it below.
            this.retHanyoNameList = await GetHanyoNameList(prmHanyo12);

            // A null result stops the load before any control is touched.
            if (this.retHanyoNameList == null) return false;

            // A list of pairs is used instead of a dictionary keyed by code, because one code
            // feeds many controls. For example, 8200 feeds six structure selectors and 440 feeds
            // fourteen. Each pair is handled in the order it is added.
            var itemsControls = new List<KeyValuePair<int, ItemsControl>>();
            itemsControls.Add(new KeyValuePair<int, ItemsControl>(8450, this.selectShitenName));
            itemsControls.Add(new KeyValuePair<int, ItemsControl>(8450, this.selectShitenNameTab2));
            itemsControls.Add(new KeyValuePair<int, ItemsControl>(8140, this.selectSeiGaisanKubun));
            itemsControls.Add(new KeyValuePair<int, ItemsControl>(8140, this.selectSeiGaisanKubunTab2));
            itemsControls.Add(new KeyValuePair<int, ItemsControl>(8160, this.selectteishutsu_nyusatsu));
            itemsControls.Add(new KeyValuePair<int, ItemsControl>(8160, this.selectteishutsu_nyusatsuTab2));
            itemsControls.Add(new KeyValuePair<int, ItemsControl>(8090, this.selectKojiShurui));
            itemsControls.Add(new KeyValuePair<int, ItemsControl>(8090, this.selectKojiShuruiTab2));
            itemsControls.Add(new KeyValuePair<int, ItemsControl>(8200, this.selectKozo));
            itemsControls.Add(new KeyValuePair<int, ItemsControl>(8200, this.selectKozo2));
            itemsControls.Add(new KeyValuePair<int, ItemsControl>(8200, this.selectKozo3));
            itemsControls.Add(new KeyValuePair<int, ItemsControl>(8200, this.selectKozoTab2));
            itemsControls.Add(new KeyValuePair<int, ItemsControl>(8200, this.selectKozo2Tab2));
            itemsControls.Add(new KeyValuePair<int, ItemsControl>(8200, this.selectKozo3Tab2));
            itemsControls.Add(new KeyValuePair<int, ItemsControl>(8390, this.selectkozohoshiki));
            itemsControls.Add(new KeyValuePair<int, ItemsControl>(8390, this.selectkozohoshikiTab2));
            itemsControls.Add(new KeyValuePair<int, ItemsControl>(440, this.selectShuyoYoto1));
            itemsControls.Add(new KeyValuePair<int, ItemsControl>(440, this.selectShuyoYoto1Tab2));
            itemsControls.Add(new KeyValuePair<int, ItemsControl>(440, this.selectShuyoYoto2));
            itemsControls.Add(new KeyValuePair<int, ItemsControl>(440, this.selectShuyoYoto3));
            itemsControls.Add(new KeyValuePair<int, ItemsControl>(491, this.selectShuyoYotoTani1));
            itemsControls.Add(new KeyValuePair<int, ItemsControl>(491, this.selectShuyoYotoTani2));
            itemsControls.Add(new KeyValuePair<int, ItemsControl>(491, this.selectShuyoYotoTani3));
            itemsControls.Add(new KeyValuePair<int, ItemsControl>(8170, this.selectKanminKubun));
            itemsControls.Add(new KeyValuePair<int, ItemsControl>(8150, this.selectOusatsuKeitai));
            itemsControls.Add(new KeyValuePair<int, ItemsControl>(8150, this.selectOuatsuKeitaiTab2));
            itemsControls.Add(new KeyValuePair<int, ItemsControl>(300, this.selectJuchuHoshiki));
            itemsControls.Add(new KeyValuePair<int, ItemsControl>(300, this.selectJuchuHoshikiTab2));
            itemsControls.Add(new KeyValuePair<int, ItemsControl>(920, this.selectSekeiJimusho));
            itemsControls.Add(new KeyValuePair<int, ItemsControl>(920, this.writeSekeiKanri));
            itemsControls.Add(new KeyValuePair<int, ItemsControl>(4160, this.selectKigyoSaki));
            itemsControls.Add(new KeyValuePair<int, ItemsControl>(4160, this.selectKigyosakiTab2));
            itemsControls.Add(new KeyValuePair<int, ItemsControl>(8400, this.selectKojiStatus));
            itemsControls.Add(new KeyValuePair<int, ItemsControl>(8400, this.selectKojiStatusTab2));
            itemsControls.Add(new KeyValuePair<int, ItemsControl>(330, this.selectNichi1Status));
            itemsControls.Add(new KeyValuePair<int, ItemsControl>(330, this.selectNichi1StatusTab2));
            // selectkojiKikan2 and its Tab2 counterpart use code 8400, as selectKojiStatus does.
            // They therefore receive the same list object as that control.
            itemsControls.Add(new KeyValuePair<int, ItemsControl>(8400, this.selectkojiKikan2));
            itemsControls.Add(new KeyValuePair<int, ItemsControl>(8400, this.selectkojiKikan2Tab2));
            itemsControls.Add(new KeyValuePair<int, ItemsControl>(350, this.selectNichi2Status));
            itemsControls.Add(new KeyValuePair<int, ItemsControl>(350, this.selectNichi2StatusTab2));
            itemsControls.Add(new KeyValuePair<int, ItemsControl>(8110, this.selectKuiKoji));
            itemsControls.Add(new KeyValuePair<int, ItemsControl>(8110, this.selectKuiKojiTab2));
            itemsControls.Add(new KeyValuePair<int, ItemsControl>(8410, this.selectKuiHyogen));
            itemsControls.Add(new KeyValuePair<int, ItemsControl>(8410, this.selectKuiHyogenTab2));
            itemsControls.Add(new KeyValuePair<int, ItemsControl>(8420, this.selectOkujoChusha));
            itemsControls.Add(new KeyValuePair<int, ItemsControl>(8430, this.selectSurabuKeishiki1));
            itemsControls.Add(new KeyValuePair<int, ItemsControl>(8440, this.selectSurabuKeishiki2));
            itemsControls.Add(new KeyValuePair<int, ItemsControl>(440, this.selectTouYoto1));
            itemsControls.Add(new KeyValuePair<int, ItemsControl>(440, this.selectTouYoto2));
            itemsControls.Add(new KeyValuePair<int, ItemsControl>(440, this.selectTouYoto3));
            itemsControls.Add(new KeyValuePair<int, ItemsControl>(440, this.selectTouYoto4));
            itemsControls.Add(new KeyValuePair<int, ItemsControl>(440, this.selectTouYoto5));
            itemsControls.Add(new KeyValuePair<int, ItemsControl>(440, this.selectTouYoto6));
            itemsControls.Add(new KeyValuePair<int, ItemsControl>(440, this.selectTouYoto7));
            itemsControls.Add(new KeyValuePair<int, ItemsControl>(440, this.selectTouYoto8));
            itemsControls.Add(new KeyValuePair<int, ItemsControl>(440, this.selectTouYoto9));
            itemsControls.Add(new KeyValuePair<int, ItemsControl>(440, this.selectTouYoto10));
            itemsControls.Add(new KeyValuePair<int, ItemsControl>(8110, this.selectTouKuiShiyo1));
            itemsControls.Add(new KeyValuePair<int, ItemsControl>(8110, this.selectTouKuiShiyo2));
            itemsControls.Add(new KeyValuePair<int, ItemsControl>(8110, this.selectTouKuiShiyo3));
            itemsControls.Add(new KeyValuePair<int, ItemsControl>(8110, this.selectTouKuiShiyo4));
            itemsControls.Add(new KeyValuePair<int, ItemsControl>(8110, this.selectTouKuiShiyo5));
            itemsControls.Add(new KeyValuePair<int, ItemsControl>(8110, this.selectTouKuiShiyo6));
            itemsControls.Add(new KeyValuePair<int, ItemsControl>(8110, this.selectTouKuiShiyo7));
            itemsControls.Add(new KeyValuePair<int, ItemsControl>(8110, this.selectTouKuiShiyo8));
            itemsControls.Add(new KeyValuePair<int, ItemsControl>(8110, this.selectTouKuiShiyo9));
            itemsControls.Add(new KeyValuePair<int, ItemsControl>(8110, this.selectTouKuiShiyo10));
            itemsControls.Add(new KeyValuePair<int, ItemsControl>(4140, this.selectMitsumoriki));
            itemsControls.Add(new KeyValuePair<int, ItemsControl>(8080, this.selectKenchikuchi));
            itemsControls.Add(new KeyValuePair<int, ItemsControl>(910, this.selectSekeiKubun));
            itemsControls.Add(new KeyValuePair<int, ItemsControl>(8100, this.selectKeteiKubun));
            itemsControls.Add(new KeyValuePair<int, ItemsControl>(120, this.selectHukugoTanka));
            itemsControls.Add(new KeyValuePair<int, ItemsControl>(8120, this.selectGaibuGrade));
            itemsControls.Add(new KeyValuePair<int, ItemsControl>(8130, this.selectNaibuGrade));
            itemsControls.Add(new KeyValuePair<int, ItemsControl>(8210, this.selectSetsubiKoji));

            // Caches the list built for each code. Controls that share a code then get the same
            // IEnumerable instance, and HanyoNameUtility is called only once per code.
            Dictionary<int, IEnumerable<UdtHanyoNameRet>> dictHanyoName = new Dictionary<int, IEnumerable<UdtHanyoNameRet>>();
            foreach (KeyValuePair<int, ItemsControl> item in itemsControls)
            {
                IEnumerable<UdtHanyoNameRet> hanyoName;
                // The first pair for a code builds and caches the list. Every later pair with that
                // code reuses the cached list. For 8450, selectShitenName builds it and
                // selectShitenNameTab2 reuses it.
                if (dictHanyoName.ContainsKey(item.Key))
                {
                    hanyoName = dictHanyoName[item.Key];
                }
                else
                {
                    switch (item.Key)
                    {
                        // Codes 120 and 4140 pass false as the third argument of GetHanyoNameList.
                        // All other codes pass true.
                        case 120:
                        case 4140:
                            hanyoName = HanyoNameUtility.GetHanyoNameList(this.retHanyoNameList, item.Key, false);
                            dictHanyoName.Add(item.Key, hanyoName);
                            break;
                        // Code 8170 is built the same way as the default case. It is also kept in
                        // kanminKbnList so the list stays reachable after this method returns.
                        case 8170:
                            hanyoName = HanyoNameUtility.GetHanyoNameList(this.retHanyoNameList, item.Key, true);
                            dictHanyoName.Add(item.Key, hanyoName);
                            this.kanminKbnList = hanyoName;
                            break;
                        default:
                            hanyoName = HanyoNameUtility.GetHanyoNameList(this.retHanyoNameList, item.Key, true);
                            dictHanyoName.Add(item.Key, hanyoName);
                            break;
                    }
                }
                // An empty list for any code fails the whole load. This check runs on every pair,
                // cached or not, so the shared list of a code is tested once for each control that
                // uses it.
                if (hanyoName.Count() > 0)
                {
                    item.Value.ItemsSource = hanyoName;
                }
                else
                {
                    // Returning here leaves every control after this pair unfilled. GetShitenList
                    // and GetUserList are then never called.
                    return false;
                }
            }

            // The branch list is fetched only after every HanyoName control has been filled.
            var shitenList = await GetShitenList();

            if (shitenList == null) return false;

            // A default UdtReadShitenListRet is placed first, ahead of the fetched branches. For
            // example, 5 returned branches give 6 choices, the first being the empty entry. The
            // same list instance is given to both branch selectors.
            var shitenInfo = new List<UdtReadShitenListRet>();
            shitenInfo.Add(new UdtReadShitenListRet());
            shitenInfo.AddRange(shitenList);
            this.selectShishaName.ItemsSource = shitenInfo;
            this.selectShishaNameTab2.ItemsSource = shitenInfo;

            // A null user list fails the load, but the branch selectors set just above keep their
            // lists.
            var userList = await GetUserList();

            if (userList == null) return false;

            // The fetched users are copied into a new list, and a default UdtReadUserListRet is
            // inserted at index 0. For example, 12 returned users give 13 choices. This one list
            // is shared by all nine user selectors below.
            var userInfo = new List<UdtReadUserListRet>(userList);
            userInfo.Insert(0, new UdtReadUserListRet());
            this.selectSekisanTanto.ItemsSource = userInfo;
            this.selectSekisanTantoTab2.ItemsSource = userInfo;
            this.selectTantosha.ItemsSource = userInfo;
            this.selectYamadomeKeikaku.ItemsSource = userInfo;
            this.selectKasetsuKeikaku.ItemsSource = userInfo;
            this.selectDenki.ItemsSource = userInfo;
            this.selectEisei.ItemsSource = userInfo;
            this.selectKucho.ItemsSource = userInfo;
            this.selectSonota.ItemsSource = userInfo;
            // The field keeps the list as fetched, without the blank first entry that the controls
            // show.
            this.userList = userList;

            // Reached only when the HanyoName lookup, every control's list, the branch list and
            // the user list are all non-null and non-empty as checked above.
            return true;
        }
    }
}
