/*
 * Two methods of the data-export screen load generic name lists and bind them to its controls.
 * get_DataExport_Initial fetches one list, left-joins it with mstPrintIshikiSetei by key and binds
 * the result to injiIshiki, then positions captions once item containers exist.
 * get_HanyoNameList_Jokoku posts a two-entry request to the Z010_HanyoName service and returns
 * false on a system-error status or when fewer than two rows survive filtering. Otherwise it binds
 * the rows to four selectors and picks their first selections from the option code, the selected
 * data format or a saved setting, then shows the price panels and hides the title label.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Collections;
using System.IO;
using System.Net.Http;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using BRATEFEN.Utility;
using Newtonsoft.Json;
using Microsoft.VisualBasic;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Utility;
using Path = System.IO.Path;
using K_ESCOMPASS_CLIENT.Model;

namespace K_ESCOMPASS_CLIENT.View {
    /// <summary>
    /// H000_010_DataExport.xaml の相互作用ロジック
    /// </summary>
    public partial class H000_010_DataExport : H000_FileExportBase {

        #region 初期表示情報取得

        /// <summary>
        /// データ出力選択画面情報取得
        /// </summary>
        private async void get_DataExport_Initial() {

            // The list holds one parameter entry; the awaited result is cast to List, so it must
            // be a List or null or the cast throws.
            IList<UdtHanyoNamePrm> udtHanyoNamePrm = new List<UdtHanyoNamePrm>();

            udtHanyoNamePrm.Add(new UdtHanyoNamePrm(2750));
            //汎用リスト取得
            List<UdtHanyoNameRet> hanyoNameList = (List<UdtHanyoNameRet>)await this.getHanyoNameAsync(udtHanyoNamePrm);

            // If either list is null, nothing is rebound and injiIshiki keeps whatever items it
            // already had.
            if (null != hanyoNameList && null != mstPrintIshikiSetei) {


                // Left outer join ordered by num_key1: keys 1, 2, 3 with settings only for 1 and 3
                // give three items, the second built from null, and a key matching two settings
                // rows gives two items.
                var mitsumoriIshikiUchiInjiInfQuery =
                    from hanyo in hanyoNameList
                    join ishiki in mstPrintIshikiSetei on hanyo.num_key1 equals ishiki.ISHIKI_ID into tempJoin
                    from list in tempJoin.DefaultIfEmpty()
                    orderby hanyo.num_key1
                    select new VmMitsumoriIshikiUchiInjiInf(
                            list
                            );

                // ToList fixes the results so the bound controls do not re-run the join.
                mitsumoriIshikiUchiInjiInf = mitsumoriIshikiUchiInjiInfQuery.ToList();

                // The same list serves as both ItemsSource and DataContext.
                this.injiIshiki.ItemsSource = this.mitsumoriIshikiUchiInjiInf;
                this.injiIshiki.DataContext = this.mitsumoriIshikiUchiInjiInf;
                //キャプションの位置をセットする。
                if (this.injiIshiki.ItemContainerGenerator.Status == System.Windows.Controls.Primitives.GeneratorStatus.ContainersGenerated) {
                    this.injiIshiki_ItemCaptionSetting();
                }
                // The handler runs on every later generator status change, and each call of this
                // method adds one more handler.
                this.injiIshiki.ItemContainerGenerator.StatusChanged += delegate
                {
                    this.injiIshiki_ItemCaptionSetting();
                };
            }
        }

        /// <summary>
        /// 上得意ComboBox設定処理
        /// </summary>
        /// <returns></returns>
        public async Task<bool> get_HanyoNameList_Jokoku() {

            // Both entries are passed unchanged to the service as HanyoMeishoList.
            UdtHanyoNamePrm[] udtHanyoNamePrmArray = new UdtHanyoNamePrm[2];

            udtHanyoNamePrmArray[0] = new UdtHanyoNamePrm(7000); 
            udtHanyoNamePrmArray[1] = new UdtHanyoNamePrm(1);  

            WsHanyoMeisho ws = new WsHanyoMeisho();

            ws.HanyoMeishoList = udtHanyoNamePrmArray;

            // The option code from KengenUtility is sent with the request.
            ws.OptionCd = KengenUtility.GetOptionCode();

            var httpClient = EsHttpClient.Instance;
            HttpResponseMessage response = await httpClient.SendRequestAsync(this, "Z010_HanyoName.svc/GetHanyoNameList", ws);

            #region ステータスコードによる処理分岐
            /********************************************************/
            //レスポンス結果の取得
            /********************************************************/
            string status = ServiceUtility.GetStatus(response);

            // Enum.Parse throws if the status text names no member of the enum; only SYSTEM_ERROR
            // stops here, and every other status goes on to read the body.
            switch ((ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST)Enum.Parse(typeof(ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST), status)) {
                case ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST.SYSTEM_ERROR: {
                    return false;
                }
                default: {
                    //処理なし
                    break;
                }
            }
            #endregion

            //データ取得 
            IEnumerable<UdtHanyoNameRet> hanyoNameRetList = ServiceUtility.GetResponseObject
                <IEnumerable<UdtHanyoNameRet>>(response);

            // The filtered sequence is enumerated again by Count and by each bound selector.
            IEnumerable<UdtHanyoNameRet> hanyoNameRetListJokoku = BRATEFEN.Utility.HanyoNameUtility.GetHanyoNameList(hanyoNameRetList, 1, true);

            // Zero or one row returns false before any selector, selection or visibility is
            // changed.
            if (hanyoNameRetListJokoku.Count() > 1) {
                //上得意取得成功
                //1個目続柄
                this.motoTei1CP.ItemsSource = hanyoNameRetListJokoku;
                //2個目続柄
                this.motoTei2CP.ItemsSource = hanyoNameRetListJokoku;
                //3個目続柄
                this.motoTei3CP.ItemsSource = hanyoNameRetListJokoku;
                //4個目続柄
                this.motoTei4CP.ItemsSource = hanyoNameRetListJokoku;

                //メモリに取得した画面の見積元位置
                if (App.Current.OptionCode == ClientConstant.OPT_CODE.SYMETEC) {
                    // With the SYMETEC option code the first selector is always set by value 1,
                    // not by index; format 202 leaves the third and fourth selectors as they are
                    // instead of clearing them.
                    if (this.DataExportInf.SelectDataFormat == 202) {
                        // For format 202 only the first two selectors get values.
                        this.motoTei1CP.SelectedValue = 1;
                        this.motoTei2CP.SelectedValue = null;
                    }
                    else {
                        this.motoTei1CP.SelectedValue = 1;
                        this.motoTei2CP.SelectedValue = null;
                        this.motoTei3CP.SelectedValue = null;
                        this.motoTei4CP.SelectedValue = null;
                    }
                }
                else {
                    // An empty saved setting gives fixed indexes 2, 1, 3, 4; otherwise the XML
                    // text is read as a list of ints whose first four entries become the indexes,
                    // so it must hold at least four values or the indexing throws.
                    if (string.IsNullOrEmpty(Properties.Settings.Default.IN_OUT_CP_TEXT)) {
                        //1個目続柄
                        this.motoTei1CP.SelectedIndex = 2;
                        //2個目続柄
                        this.motoTei2CP.SelectedIndex = 1;
                        //3個目続柄
                        this.motoTei3CP.SelectedIndex = 3;
                        //4個目続柄
                        this.motoTei4CP.SelectedIndex = 4;
                    }
                    else {
                        //履歴データあり
                        List<int> SedaiList = K_ESCOMPASS_CLIENT_LIB.Utility.XmlSerializerUtility.StringToInstance<List<int>>(Properties.Settings.Default.IN_OUT_CP_TEXT);

                        //1個目続柄
                        this.motoTei1CP.SelectedIndex = SedaiList[0];
                        //2個目続柄
                        this.motoTei2CP.SelectedIndex = SedaiList[1];
                        //3個目続柄
                        this.motoTei3CP.SelectedIndex = SedaiList[2];
                        //4個目続柄
                        this.motoTei4CP.SelectedIndex = SedaiList[3];
                    }
                }


                //上得意用出力未対応ラベル 非表示
                this.provAgencyTitle.Visibility = Visibility.Collapsed;
                //他社用見積単価（前工期ブロック）表示
                this.offerUnitPrice1.Visibility = Visibility.Visible; 
                //他社用見積単価（後工期ブロック）表示
                this.offerUnitPrice2.Visibility = Visibility.Visible; 
                //他社用見積単価（当月工期ブロック）表示
                this.offerUnitPrice.Visibility = Visibility.Visible;

            }
            else {
                // This false comes from the row-count check; the system-error false comes from the
                // status switch.
                return false;
            }

            // True means the selectors were bound, their selections set and the panels shown.
            return true;
        }
        #endregion

    }
}
