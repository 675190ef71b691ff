/*
 * Loads data for an estimate cover sheet and its horizontal-layout list from web services and
 * keeps it on this window. Every request goes through EsHttpClient, reads a status string, parses
 * it into that service's status enum, and treats AS_ERR as failure, returning null or false.
 * setKagamiYokoDataAsync calls getMstDataAsync, edits the cover data when the application's option
 * code is teldalix, and then fills the window's fields. It also pads the major-item rows through
 * create5Row. The request made by getMstDataAsync, and the branch taken by
 * setMitsumoriPrintSeteiAsync, both depend on what ioProjectBukenInf holds when they are called.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Dynamic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using K_ESCOMPASS_CLIENT.Common.Constant;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT.Common.Utility;
using IG_CLIENT_CUSTOM;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C031_010_HyoShiKagami.xaml の相互作用ロジック
    /// </summary>
    public partial class C031_010_HyoShiKagami : KXamRibbonWindow
    {
        #region publicメソッド

        /// <summary>
        /// 物件情報をもとに鏡表・横書きデータを取得する。
        /// </summary>
        /// <returns>取得したデータ、失敗の場合はnull</returns>
        public async Task<WsKagamiYokosho> getMstDataAsync()
        {
            //鏡表・横書きデータの取得
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(this,"C031_KagamiYokosho.svc/GetKagamiYokosho",this.ioProjectBukenInf);

            //ShareDataの取得
            string status = ServiceUtility.GetStatus(response);

            //鏡表と横書きのGET処理が失敗する場合
            if (ServiceStatusConstant.C031_GET_KAGAMI_YOKOSHO.AS_ERR ==
                (ServiceStatusConstant.C031_GET_KAGAMI_YOKOSHO)Enum.Parse(
                    typeof(ServiceStatusConstant.C031_GET_KAGAMI_YOKOSHO), status))
            {
                //nullを返却
                return null;
            }

            //サービスの結果が成功な場合
            return ServiceUtility.GetResponseObject<WsKagamiYokosho>(response);
        }

        /// <summary>
        /// 物件情報を指定せずに鏡表・横書きデータを取得する。
        /// </summary>
        /// <returns>取得したデータ、失敗の場合はnull</returns>
        public async Task<WsKagamiYokosho> getDefaultMstDataAsync()
        {
            //鏡表・横書きデータの取得
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(this, "C031_KagamiYokosho.svc/GetKagamiYokosho", (UdtIOProjectBukenInf)null);

            //ShareDataの取得
            string status = ServiceUtility.GetStatus(response);

            //鏡表と横書きのGET処理が失敗する場合
            if (ServiceStatusConstant.C031_GET_KAGAMI_YOKOSHO.AS_ERR ==
                (ServiceStatusConstant.C031_GET_KAGAMI_YOKOSHO)Enum.Parse(
                    typeof(ServiceStatusConstant.C031_GET_KAGAMI_YOKOSHO), status))
            {
                //nullを返却
                return null;
            }

            //サービスの結果が成功な場合
            return ServiceUtility.GetResponseObject<WsKagamiYokosho>(response);
        }

        /// <summary>
        /// 鏡表・横書きデータを取得し、画面に設定する。
        /// </summary>
        /// <returns>成功の場合はtrue、失敗の場合はfalse</returns>
        public async Task<bool> setKagamiYokoDataAsync()
        {
            // A null result means the service reported AS_ERR, so nothing on the window has been
            // changed yet.
            WsKagamiYokosho wsKagamiYokosho = await this.getMstDataAsync();

            //取得に失敗した場合
            if (wsKagamiYokosho == null)
            {
                // Returning here leaves mstKagami, mstYoko and the other fields as they were.
                return false;
            }

            //オプションコード6の場合、鏡データを編集する。
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.teldalix)
            {
                //工事名2に物件名1を設定する
                if(this.ioProjectBukenInf != null)
                {
                    // Without project info, KOJI_2_NM keeps the value the service returned.
                    wsKagamiYokosho.mstKagami.KOJI_2_NM = this.ioProjectBukenInf.BUKEN_NM_1;
                }
                //提出先から敬称を除く
                if(!string.IsNullOrEmpty(wsKagamiYokosho.mstKagami.TEISHUTSUSAKI_2) && !string.IsNullOrEmpty(wsKagamiYokosho.mstKagami.TEISHUTSUSAKI_DONO) )
                {
                    wsKagamiYokosho.mstKagami.TEISHUTSUSAKI_2 = wsKagamiYokosho.mstKagami.TEISHUTSUSAKI_2.Replace("　" + wsKagamiYokosho.mstKagami.TEISHUTSUSAKI_DONO, "");
                }

                //見積番号を分割し、見積番号と枝番に入れる
                if (!string.IsNullOrEmpty(wsKagamiYokosho.mstKagami.MITSUMORI_NO))
                {
                    // A 1-based position, so the part where i equals the part count is the last
                    // one.
                    int i = 1;
                    // Splits only on half-width spaces; two spaces in a row give an empty part.
                    string[] parts = wsKagamiYokosho.mstKagami.MITSUMORI_NO.Split(' ');
                    // A number with no space yields one part, so it stays as it is and the
                    // branch-number box is not touched.
                    if (parts.Count() != 1)
                    {
                        // The last part becomes the branch number and all earlier parts are joined
                        // without spaces. For example, "A B 3" gives MITSUMORI_NO "AB" and branch
                        // "3". With a trailing space, "A1 " gives "A1" and an empty branch.
                        string moushita = null;
                        string edaban = null;
                        foreach (var item in parts)
                        {
                            if (i == parts.Count())
                            {
                                edaban = item;
                            }
                            else
                            {
                                moushita += item;
                            }
                            i++;
                        }
                        wsKagamiYokosho.mstKagami.MITSUMORI_NO = moushita;
                        // The branch number is shown only in this option-6 text box and is not
                        // kept on mstKagami.
                        this.writeEdaban_OPCD6.Text = edaban;
                    }
                }

                //見積有効期間コンボボックスをセットする。
                this.yukoKikanCombo.ItemsSource = Model.Z006_LanranorCustomCommon.LANRANOR_MITSUMORIYUKO_DIC_OPCD_6;
                //確度コンボボックスをセットする。
                this.kakudoCombo.ItemsSource = Model.Z006_LanranorCustomCommon.LANRANOR_KAKUDO_DIC_OPCD_6;
                //見積用途区分コンボボックスをセットする。
                this.mitsumoriYotoKbnCombo.ItemsSource = Model.Z006_LanranorCustomCommon.LANRANOR_KEIKAKUKBN_DIC_OPCD_6;
                //工事種別区分コンボボックスをセットする。
                this.kojiShubetsuCombo.ItemsSource = Model.Z006_LanranorCustomCommon.LANRANOR_KOJISHUBETSU_DIC_OPCD_6;
                //受注区分コンボボックスをセットする。
                this.jutyuKbnCombo.ItemsSource = Model.Z006_LanranorCustomCommon.LANRANOR_JUCHUKBN_DIC_OPCD_6;
            }
            //鏡データの格納
            this.mstKagami = wsKagamiYokosho.mstKagami;
            //横書きデータの格納
            this.mstYoko = new ObservableCollection<UdtMstYoko>(wsKagamiYokosho.mstYoko);
            // Wraps the service arrays in new collections, so later edits to the window lists do
            // not touch the response object. A null list in the response throws here.
            this.mstYokoDetail = new List<UdtMstYokoDetail>(wsKagamiYokosho.mstYokoDetail);
            //大項目の行数を判定し、大項目5行になるまで、空白の大項目を追加する。
            this.create5Row(this.mstYoko.Count());

            //UDT_DAT_JOKENのデータ格納
            this.mstUdtDatJoken = wsKagamiYokosho.mstJoken;
            // The condition data is stored by reference, not copied.
            this.mstUdtDatJokenDetail = wsKagamiYokosho.mstJokenDetail;
            
            // Returns true only after every field above has been assigned.
            return true;
        }

        /// <summary>
        /// 見積印刷設定データを取得する。
        /// 物件番号がある場合は物件の設定、ない場合はマスタの設定を取得する。
        /// </summary>
        /// <returns>成功の場合はtrue、失敗の場合はfalse</returns>
        public async Task<bool> setMitsumoriPrintSeteiAsync()
        {
            // The per-project print settings are used only when both the project info and its
            // BUKEN_NO are set; otherwise the master defaults are loaded.
            if (this.ioProjectBukenInf != null && this.ioProjectBukenInf.BUKEN_NO != null)
            {
                //物件の印刷設定を取得する。
                var response2 = await EsHttpClient.Instance.SendRequestAsync(this, "G010_MitsumoriShoshiki.svc/GetPrintSeteiData",
                    this.ioProjectBukenInf.BUKEN_NO);

                //ShareDataの取得
                var status2 = ServiceUtility.GetStatus(response2);

                // Enum.Parse throws if the status string is not a member of the enum, so an
                // unexpected status surfaces as an exception rather than as false.
                if (ServiceStatusConstant.G010_GET_PRINT_SETTEI_DATA.AS_ERR ==
                        (ServiceStatusConstant.G010_GET_PRINT_SETTEI_DATA)Enum.Parse(
                        typeof(ServiceStatusConstant.G010_GET_PRINT_SETTEI_DATA), status2))
                {
                    // On failure misumoriPrintSeteiData keeps its previous value.
                    return false;
                }

                var misumoriPrintSeteiData2 = ServiceUtility.GetResponseObject<WsMitsumoriPrintSeteiData>(response2);
                // Sorts the rows by DISP_NO in ascending order. OrderBy is stable, so rows with
                // the same DISP_NO keep the order the service sent.
                misumoriPrintSeteiData2.printsetei = misumoriPrintSeteiData2.printsetei.OrderBy(item => item.DISP_NO).ToArray();

                // Stores a deep copy, so the field shares no objects with the deserialized
                // response.
                this.misumoriPrintSeteiData = CommonUtility.DeepCopy(misumoriPrintSeteiData2);
            }
            else
            {
                //提出先印刷設定マスタの取得
                var response = await EsHttpClient.Instance.SendRequestAsync(this, "G010_MitsumoriShoshiki.svc/GetPrintSeteiMstData");

                //ShareDataの取得
                var status = ServiceUtility.GetStatus(response);

                // Same status check as the project branch, but against the master-data service's
                // enum.
                if(ServiceStatusConstant.G010_GET_PRINT_SETEI_MST_DATA.AS_ERR ==
                        (ServiceStatusConstant.G010_GET_PRINT_SETEI_MST_DATA)Enum.Parse(
                        typeof(ServiceStatusConstant.G010_GET_PRINT_SETEI_MST_DATA), status))
                {
                    return false;
                }

                var misumoriPrintSeteiData = ServiceUtility.GetResponseObject<WsMitsumoriPrintSeteiData>(response);
                // The master rows are sorted by DISP_NO the same way, so both branches leave the
                // field in display order.
                misumoriPrintSeteiData.printsetei = misumoriPrintSeteiData.printsetei.OrderBy(item => item.DISP_NO).ToArray();

                this.misumoriPrintSeteiData = CommonUtility.DeepCopy(misumoriPrintSeteiData);
            }

            return true;
        }

        /// <summary>
        /// 汎用名称マスタを取得する。
        /// </summary>
        /// <param name="hanyoNameList">取得する汎用名称の条件</param>
        /// <returns>汎用名称の一覧、失敗の場合はnull</returns>
        public async Task<IEnumerable<UdtHanyoNameRet>> getHanyoNameMstDataAsync(System.Collections.Generic.IList<UdtHanyoNamePrm> hanyoNameList)
        {
            // The request wraps the caller's conditions together with the option code.
            WsHanyoMeisho prm = new WsHanyoMeisho();
            prm.HanyoMeishoList = hanyoNameList;
            // Passing the option code lets the service return names for the client's option.
            prm.OptionCd = Utility.KengenUtility.GetOptionCode();

            //汎用名称マスタを取得する
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(this, "Z010_HanyoName.svc/GetHanyoNameList", prm);
            string status = ServiceUtility.GetStatus(response);
            // AS_ERR yields null, so the caller must check for null before enumerating.
            if (ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST.AS_ERR ==
                    (ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST)Enum.Parse(
                    typeof(ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST), status))
            {
                return null;
            }
            // The list is deserialized straight from the response with no sorting or copying.
            return ServiceUtility.GetResponseObject<IEnumerable<UdtHanyoNameRet>>(response);
        }

        /// <summary>
        /// 物件情報をもとに物件設定明細を取得する。
        /// </summary>
        /// <returns>物件設定明細、失敗の場合はnull</returns>
        public async Task<IEnumerable<UdtIOBukenSeteiDetail>> getBukenSeteiDetailAsync()
        {
            //物件設定明細の取得
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(this, "C031_KagamiYokosho.svc/GetBukenSeteiDetail", this.ioProjectBukenInf);

            //ShareDataの取得
            string status = ServiceUtility.GetStatus(response);

            // This request is checked against the C031_GET_KAGAMI_YOKOSHO status enum, the same
            // one used for the cover-data request.
            if (ServiceStatusConstant.C031_GET_KAGAMI_YOKOSHO.AS_ERR ==
                (ServiceStatusConstant.C031_GET_KAGAMI_YOKOSHO)Enum.Parse(
                    typeof(ServiceStatusConstant.C031_GET_KAGAMI_YOKOSHO), status))
            {
                return null;
            }

            // Like getMstDataAsync, this sends ioProjectBukenInf as it stands, including when it
            // is null.
            return ServiceUtility.GetResponseObject<IEnumerable<UdtIOBukenSeteiDetail>>(response);
        }

        #endregion
    }
}
