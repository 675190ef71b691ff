/*
 * Handles part of the property update window: the supplier code field and search dialog, plus a
 * set of async calls to the back-end services. The supplier code path writes into the shared
 * bukenInf record and the name text box, whether the code comes from typing or from the search
 * dialog. Each service method gets the shared EsHttpClient.Instance, sends one payload to a
 * service path, and reads the status string from the response. It then parses that string by enum
 * member name, so a status that matches no member makes Enum.Parse throw. It returns either a bool
 * or the deserialized data. getSedaiListAsync also fills the selectTeiKakeMaster combo, and the
 * two Brinetro checks store their payload in the shared checkResult field.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Common;
using BRATEFEN.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C030_010_BukenUpdate.xaml の相互作用ロジック
    /// </summary>
    public partial class C030_010_BukenUpdate : KXamRibbonWindow
    {
        /// <summary>
        /// 発注先コードフォーカス変更処理
        /// </summary>
        private async void HachusakiCD_LostFocus()
        {
            // An empty code clears the name and bukenInf.KYODO_KIGYOTAI_NM.
            if (HachusakiCD.Text.Length == 0)
            {
                //発注先名を初期化
                Hachusaki.Text = "";
                bukenInf.KYODO_KIGYOTAI_NM = null;
                return;
            }

            //発注先名取得
            Hachusaki.Text = "";
            // Left-pads with zeros to six characters, so "123" becomes "000123". A code of six or
            // more characters is left unchanged. The padded code is written back to the box,
            // stored and used for the lookup.
            HachusakiCD.Text = HachusakiCD.Text.PadLeft(6, '0');
            // Stores the code itself, not a name, in KYODO_KIGYOTAI_NM, as the search path below
            // also does.
            bukenInf.KYODO_KIGYOTAI_NM = HachusakiCD.Text;

            //詳細な情報取得
            UdtHachusaki hachusakiInf = new UdtHachusaki();
            // The awaited lookup replaces the object built on the previous line. When it returns
            // null, the name box stays empty because it was cleared before the lookup.
            hachusakiInf = await ReadMstHachusaki(HachusakiCD.Text);
            if (hachusakiInf != null)
            {
                //発注先名を発注先コードに紐づいた発注先名にセット
                Hachusaki.Text = hachusakiInf.HACHUSAKI_NM;
            }
        }

        /// <summary>
        /// 発注先検索画面起動処理
        /// </summary>
        private async void HachusakiSearchWindowStartUp()
        {

            // Opens the search window in SELECT mode, owned by this window, so it shows as a modal
            // child.
            C040_010_HachusakiKensaku searchWindow = new C040_010_HachusakiKensaku(C040_010_HachusakiKensaku.SHORI_MODE.SELECT);
            searchWindow.Owner = this;
            // Only a true dialog result copies the selected supplier. Otherwise bukenInf and the
            // name box keep their previous values.
            if (searchWindow.ShowDialog().Value)
            {
                //建物情報の共同企業体名に選択行の発注先コードを設定
                bukenInf.KYODO_KIGYOTAI_NM = searchWindow.selectHachusaki.HACHUSAKI_CD;
                //発注先名に発注先名をセット
                Hachusaki.Text = searchWindow.selectHachusaki.HACHUSAKI_NM;
            }
        }


        /// <summary>
        /// 請求設代リスト取得処理
        /// </summary>
        /// <returns>取得成否</returns>
        public async Task<bool> getSedaiListAsync()
        {
            //戻り値
            bool ret = true;

            //パラメータ共通設定
            EsHttpClient client = EsHttpClient.Instance;
            
            //設代のリストを取得
            int? status = 26;

            //通信開始
            HttpResponseMessage response = await client.SendRequestAsync(this, "Z010_Sedai.svc/GetSedaiList", status);

            //レスポンスからステータス情報を取得
            string statusInfo = ServiceUtility.GetStatus(response);

            //ステータスがエラーの場合
            IEnumerable<UdtSedaiRet> sedaiList = ServiceUtility.GetResponseObject<IEnumerable<UdtSedaiRet>>(response);
            // The list is deserialized before the status is checked. On NG the method returns
            // false before touching the combo, so its previous items and selection remain.
            if ((ServiceStatusConstant.K0B0_MST_SEDAI_KANRI)Enum.Parse(typeof(ServiceStatusConstant.K0B0_MST_SEDAI_KANRI), statusInfo) == ServiceStatusConstant.K0B0_MST_SEDAI_KANRI.K0B0_NG)
            {
                ret = false;
                return ret;
            }

            // Holds the record's current number so the UPDATE branch can reselect it after the
            // combo gets the new list.
            int? teiKakeNoTemp = bukenInf.TEI_KAKERITSU_SEDAI_NO;
            // Sorts by SEDAI_NO from highest to lowest, so numbers 3, 1, 2 show as 3, 2, 1 and
            // index 0 is always the highest.
            selectTeiKakeMaster.ItemsSource = sedaiList.OrderByDescending(x => x.SEDAI_NO).ToList(); ;
            switch (this.newFlg)
            {
                // 新規の場合
                case NEW_FLG.INSERT:
                    // A new record starts with nothing selected.
                    selectTeiKakeMaster.SelectedIndex = -1;
                    break;
                // 更新の場合
                case NEW_FLG.UPDATE:
                    // The membership test runs on the unsorted list, which has the same items as
                    // the combo. A match is reselected by value.
                    if (sedaiList.Where(x => x.SEDAI_NO == teiKakeNoTemp).Any())
                    {
                        selectTeiKakeMaster.SelectedValue = teiKakeNoTemp;
                    }
                    else
                    {
                        // When the saved number is gone, the warning appears only while dispFlg is
                        // false. The fallback to index 0 then picks the highest number. For
                        // example, a saved 5 with a list of 3, 2, 1 selects 3.
                        if (this.dispFlg == false)
                        {
                            MessageBox.Show(this.teiKakeYoso + Resource.Message.WC030_006, Resource.Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Warning);
                        }
                        selectTeiKakeMaster.SelectedIndex = 0;
                    }
                    break;
                // Any other newFlg value leaves the selection as the new ItemsSource left it.
                default:
                    break;
            }
            
            // Reached only on a non-NG status, so this is true.
            return ret;

        }

        /// <summary>
        /// 建物情報重複チェック処理
        /// </summary>
        public async Task<bool> checkHavingBukenInf(UdtBukenInf bukenInf)
        {
            //戻り値
            bool ret;
            
            //パラメータ共通設定
            EsHttpClient client = EsHttpClient.Instance;

            // INSTANCE化したクライアントにパラメータをセットし、リクエストを送る
            HttpResponseMessage response = await client.SendRequestAsync(this, "C030_BukenUpdate.svc/ChkBukenCode", bukenInf);

            //レスポンスからステータス情報を取得
            string result = ServiceUtility.GetStatus(response);

            //戻り値がチェックNGの場合
            if ((ServiceStatusConstant.C030_CHK_BUKEN_CODE)Enum.Parse(typeof(ServiceStatusConstant.C030_CHK_BUKEN_CODE), result) == ServiceStatusConstant.C030_CHK_BUKEN_CODE.C030_CHK_BUKEN_CODE_NG)
            {
                ret = false;
                return ret;
            }
            // Only the NG member counts as a duplicate. Any other parsed status is treated as
            // success.
            ret = true;
            return ret;
        }

        /// <summary>
        /// 建物情報重複チェック処理
        /// </summary>
        public async Task<bool> checkHavingBukenInf_Brinetro(UdtBukenInf bukenInf)
        {
            //戻り値
            bool ret;

            //パラメータ共通設定
            EsHttpClient client = EsHttpClient.Instance;
            HttpResponseMessage response = null;

            // INSTANCE化したクライアントにパラメータをセットし、リクエストを送る
            response = await client.SendRequestAsync(this, "C030_BukenUpdate.svc/ChkBukenCode_Brinetro", bukenInf);

            //レスポンスからステータス情報を取得
            string result = ServiceUtility.GetStatus(response);

            //戻り値がチェックNGの場合
            if ((ServiceStatusConstant.C030_CHK_BUKEN_CODE)Enum.Parse(typeof(ServiceStatusConstant.C030_CHK_BUKEN_CODE), result) == ServiceStatusConstant.C030_CHK_BUKEN_CODE.C030_CHK_BUKEN_CODE_NG)
            {
                ret = false;
                return ret;
            }
            // checkResult is written only when the check passes. On NG it keeps whatever an
            // earlier check stored.
            checkResult = ServiceUtility.GetResponseObject<UdtUchiwakeMeisaiDataCheck>(response);
            ret = true;
            return ret;
        }

        /// <summary>
        /// 工事情報重複チェック処理
        /// </summary>
        public async Task<bool> checkHavingProjectInf(UdtProjectInf projectInf)
        {
            //戻り値
            bool ret;

            //パラメータ共通設定
            EsHttpClient client = EsHttpClient.Instance;
            HttpResponseMessage response = null;

            // INSTANCE化したクライアントにパラメータをセットし、リクエストを送る
            response = await client.SendRequestAsync(this, "C030_BukenUpdate.svc/ChkProjectCode_Brinetro", projectInf);

            //レスポンスからステータス情報を取得
            string result = ServiceUtility.GetStatus(response);

            //戻り値がチェックNGの場合
            if ((ServiceStatusConstant.C030_CHK_BUKEN_CODE)Enum.Parse(typeof(ServiceStatusConstant.C030_CHK_BUKEN_CODE), result) == ServiceStatusConstant.C030_CHK_BUKEN_CODE.C030_CHK_BUKEN_CODE_NG)
            {
                ret = false;
                return ret;
            }
            // Uses the same status enum as the property code checks and writes to the same
            // checkResult field. Whichever check ran last decides its content.
            checkResult = ServiceUtility.GetResponseObject<UdtUchiwakeMeisaiDataCheck>(response);

            ret = true;
            return ret;
        }

        /// <summary>
        /// 建物履歴追加処理
        /// </summary>
        public async Task<bool> setBukenRireki(int? bukenNo)
        {
            //戻り値
            bool ret;

            //パラメータ共通設定
            EsHttpClient client = EsHttpClient.Instance;

            // INSTANCE化したクライアントにパラメータをセットし、リクエストを送る
            HttpResponseMessage response = await client.SendRequestAsync(this,
                                                                         "B010_EscortMenu.svc/SetBukenRireki",
                                                                         bukenNo);

            // Unlike the duplicate checks, success here requires exactly B010_OK, and every other
            // status yields false.
            string result = ServiceUtility.GetStatus(response);

            //戻り値が正常終了の場合
            if ((ServiceStatusConstant.B010_SET_BUKEN_RIREKI)Enum.Parse(typeof(ServiceStatusConstant.B010_SET_BUKEN_RIREKI), result)
                                                    == ServiceStatusConstant.B010_SET_BUKEN_RIREKI.B010_OK)
            {
                ret = true;
                return ret;
            }

            ret = false;
            return ret;
        }

        /// <summary>
        /// 概要分析情報取得処理
        /// </summary>
        public async Task<ObservableCollection<UdtGaiyoBunsekiJoho>> getGaiyoBunsekiProc(int? bukenNo, int calc_kbn)
        {
            //戻り値
            ObservableCollection<UdtGaiyoBunsekiJoho> result= new ObservableCollection<UdtGaiyoBunsekiJoho>() ;
            
            //パラメータ共通設定
            EsHttpClient client = EsHttpClient.Instance;
            // The request reuses the result type: it carries BUKEN_NO and passes calc_kbn in
            // KOMOKU_NO.
            UdtGaiyoBunsekiJoho sendJoho = new UdtGaiyoBunsekiJoho();
            sendJoho.BUKEN_NO = bukenNo;
            sendJoho.KOMOKU_NO = calc_kbn;


            // INSTANCE化したクライアントにパラメータをセットし、リクエストを送る
            HttpResponseMessage response = await client.SendRequestAsync(this,
                                                                         "C030_BukenUpdate.svc/GetGaiyoBunsekiInf",
                                                                         sendJoho);

            //レスポンスからステータス情報を取得
            string status = ServiceUtility.GetStatus(response);

            //戻り値が正常終了の場合
            if ((ServiceStatusConstant.C030_GET_GAIYO_BUNSEKI)Enum.Parse(typeof(ServiceStatusConstant.C030_GET_GAIYO_BUNSEKI), status)
                                                    == ServiceStatusConstant.C030_GET_GAIYO_BUNSEKI.C030_OK)
            {
                // 取得したデータをセット
                result = ServiceUtility.GetResponseObject<ObservableCollection<UdtGaiyoBunsekiJoho>>(response);
            }
            else
            {
                // The initial empty collection is replaced on both paths. Callers get null on a
                // non-OK status, so failure can be told apart from an empty result.
                result = null;  
            }

            return result;

        }


        /// <summary>
        /// 内訳明細情報取得処理
        /// </summary>
        public async Task<ObservableCollection<UdtGentaniJoho>> getGentaniBunsekiProc(int? bukenNo, int calc_kbn)
        {
            //戻り値
            ObservableCollection<UdtGentaniJoho> result = new ObservableCollection<UdtGentaniJoho>();

            //パラメータ共通設定
            EsHttpClient client = EsHttpClient.Instance;
            // Built like the outline analysis request: BUKEN_NO plus calc_kbn in KOMOKU_NO, sent
            // to the path held in ServiceConstant.
            UdtGentaniJoho sendJoho = new UdtGentaniJoho();
            sendJoho.BUKEN_NO = bukenNo;
            sendJoho.KOMOKU_NO = calc_kbn;


            // INSTANCE化したクライアントにパラメータをセットし、リクエストを送る
            HttpResponseMessage response = await client.SendRequestAsync(this,
                                                                         K_ESCOMPASS_CLIENT_LIB.Constant.ServiceConstant.C030_BUKENUPDATE_GET_GENTANI,
                                                                         sendJoho);

            //レスポンスからステータス情報を取得
            string status = ServiceUtility.GetStatus(response);

            //戻り値が正常終了の場合
            if ((ServiceStatusConstant.C030_GET_GENTANI_METHOD)Enum.Parse(typeof(ServiceStatusConstant.C030_GET_GENTANI_METHOD), status)
                                                    == ServiceStatusConstant.C030_GET_GENTANI_METHOD.C030_OK)
            {
                // 取得したデータをセット
                result = ServiceUtility.GetResponseObject<ObservableCollection<UdtGentaniJoho>>(response);
            }
            else
            {
                // As in getGaiyoBunsekiProc, a non-OK status returns null, not an empty
                // collection, so callers must check for null.
                result = null;
            }

            return result;

        }
    }
}
