/*
 * Loads the lookup lists for the data export screen from web services and fills its selection
 * controls: rounding-category details, general-name lists and the master generation list. Each
 * fetch sends a request through the shared EsHttpClient instance, reads the status string from the
 * response and parses it into that service's status enum. The response body is deserialized only
 * when that status allows it. The general-name load also keeps its results in instance fields
 * (meisaiLevelList, motoTeiKbnHanyoNameRet, motoTeiKbnList) and sets the default
 * DataExportInf.SelectDataFormat.
 */
namespace K_ESCOMPASS_CLIENT.View
{
    #region usingStatement
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.Http;
    using System.Windows;
    using System.Windows.Controls;
    using K_ESCOMPASS_CLIENT.Common.Utility;
    using K_ESCOMPASS_CLIENT.Model;
    using K_ESCOMPASS_CLIENT.Resource;
    using K_ESCOMPASS_CLIENT.Utility;
    using K_ESCOMPASS_COMMON_LIB.Constant;
    using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
    using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
    using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
    using SYMETEC_CLIENT_CUSTOM;
    using BRATEFEN.Utility;
    using SYMETEC_COMMON_LIB.DataObject.UserDataType;
    #endregion

    #region class
    /// <summary>
    /// H000_010_DataExport.xaml の相互作用ロジック
    /// </summary>
    public partial class H000_010_DataExport : H000_FileExportBase
#pragma warning restore SA1649 // File name must match first type name
    {
        #region method

        #region private
        /// <summary>
        /// 端数区分詳細取得の処理
        /// </summary>
        /// <returns>端数区分詳細リスト</returns>
        private async System.Threading.Tasks.Task<IEnumerable<UdtMstHasuKbnDetail>> GetMstMainteHasuKbnDetailAsync()
        {
            IEnumerable<UdtMstHasuKbnDetail> result = null;

            EsHttpClient httpClient = EsHttpClient.Instance;

            HttpResponseMessage responseMessage = null;
            string getStatus = null;
            // With no project number, the master-wide detail list is requested with no argument;
            // otherwise the project-specific list is requested for that BUKEN_NO.
            if (DataExportInf.ProjectBukenInf.BUKEN_NO == null)
            {
                responseMessage = await httpClient.SendRequestAsync((System.Windows.Window)null, "K0B0_MstHasuChoseiKbn.svc/GetMstMainteHasuKbnDetailList");

                getStatus = ServiceUtility.GetStatus(responseMessage);
                // The master branch accepts only GOOD and returns null for any other status.
                // Enum.Parse throws if the status string names no member of the enum.
                if ((ServiceStatusConstant.K0B0_GET_HASUKBN_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0B0_GET_HASUKBN_LIST), getStatus) != ServiceStatusConstant.K0B0_GET_HASUKBN_LIST.GOOD)
                {
                    result = null;
                }
                else
                {
                    result = ServiceUtility.GetResponseObject<IEnumerable<UdtMstHasuKbnDetail>>(responseMessage);
                }
            }
            else
            {
                responseMessage = await httpClient.SendRequestAsync(null, "K0B0_MstHasuChoseiKbn.svc/GetBukenHasuKbnDetailList", DataExportInf.ProjectBukenInf.BUKEN_NO);

                getStatus = ServiceUtility.GetStatus(responseMessage);
                // Unlike the master branch, only ERROR yields null here, so any other status still
                // has its body deserialized.
                if ((ServiceStatusConstant.K0B0_GET_HASUKBN_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0B0_GET_HASUKBN_LIST), getStatus) == ServiceStatusConstant.K0B0_GET_HASUKBN_LIST.ERROR)
                {
                    result = null;
                }
                else
                {
                    result = ServiceUtility.GetResponseObject<IEnumerable<UdtMstHasuKbnDetail>>(responseMessage);
                }
            }

            return result;
        }

        /// <summary>
        /// 汎用名称リスト設定の処理
        /// </summary>
        /// <returns>bool</returns>
        private async System.Threading.Tasks.Task<bool> GetHanyoNameListAsync()
        {
            List<UdtHanyoNamePrm> hanyoNameList = new List<UdtHanyoNamePrm>();
            // One call requests four name categories at once; each is later picked out of the
            // combined result by the same number.
            hanyoNameList.Add(new UdtHanyoNamePrm(7000));
            hanyoNameList.Add(new UdtHanyoNamePrm(2350));
            hanyoNameList.Add(new UdtHanyoNamePrm(2750));
            hanyoNameList.Add(new UdtHanyoNamePrm(1));
            IEnumerable<UdtHanyoNameRet> result = await getHanyoNameAsync(hanyoNameList);
            if (result != null)
            {
                // このフォームにて使用するリストを設定
                IEnumerable<UdtHanyoNameRet> dataFormatList = HanyoNameUtility.GetHanyoNameList(result, 7000, false);
                // Keeps only format entries whose HANYO_MEISHO_KBN appears in
                // KIHON_GAIBU_SYSTEM_KBN. ToArray fixes the filtered set, so the Min and default
                // lookup below see the same items as the combo box.
                dataFormatList = dataFormatList.Where(item => KIHON_GAIBU_SYSTEM_KBN.Contains(item.HANYO_MEISHO_KBN)).ToArray();
                selectDataFormat.ItemsSource = dataFormatList;

                meisaiLevelList = HanyoNameUtility.GetHanyoNameList(result, 2350, false);
                selectDetailsLevel.ItemsSource = meisaiLevelList;

                injiIshiki.ItemsSource = HanyoNameUtility.GetHanyoNameList(result, 2750, false);

                // VMに渡す値をメーカー表示名称を含むデータ取得区分に変更
                List<UdtHanyoNameRet> dataHanyoNameList = (List<UdtHanyoNameRet>)HanyoNameUtility.GetHanyoNameList(result, 1, false);
                // Copying into a new list keeps the field separate from the list the utility
                // returned.
                this.motoTeiKbnHanyoNameRet = new List<UdtHanyoNameRet>();
                foreach (var hanyoName in dataHanyoNameList)
                {
                    this.motoTeiKbnHanyoNameRet.Add(hanyoName);
                }

                provAgencyList.ItemsSource = HanyoNameUtility.GetHanyoNameList(this.motoTeiKbnHanyoNameRet, 1, false);
                // Builds the category codes in the order of the displayed provider items, matched
                // by name. A name that occurs twice in the source adds one code per match, so this
                // list can be longer than the item list.
                this.motoTeiKbnList = new List<int?>();
                foreach (UdtHanyoNameRet proNm in provAgencyList.ItemsSource)
                {
                    for (int h = 0; h < motoTeiKbnHanyoNameRet.Count; h++)
                    {
                        if (motoTeiKbnHanyoNameRet[h].HANYO_NM == proNm.HANYO_NM)
                        {
                            motoTeiKbnList.Add(motoTeiKbnHanyoNameRet[h].HANYO_MEISHO_KBN);
                        }
                    }
                }

                // Defaults the format to the entry with the smallest DISP_NO. For example, with
                // DISP_NO values 3, 1 and 2, the entry with 1 is chosen. On an empty list the
                // predicate never runs, and the default value is returned.
                DataExportInf.SelectDataFormat = (from x in dataFormatList where x.DISP_NO == dataFormatList.Min(y => y.DISP_NO) select x.HANYO_MEISHO_KBN).FirstOrDefault();
                return true;
            }
            else
            {
                // On a failed fetch no control source or field is changed.
                return false;
            }
        }

        /// <summary>
        /// 汎用名称情報取得の処理
        /// </summary>
        /// <param name="hanyoNameList">汎用名称設定リスト</param>
        /// <returns>汎用名称情報リスト</returns>
        private async System.Threading.Tasks.Task<IEnumerable<UdtHanyoNameRet>> getHanyoNameAsync(IList<UdtHanyoNamePrm> hanyoNameList)
        {
            IEnumerable<UdtHanyoNameRet> result = null;

            WsHanyoMeisho prm = new WsHanyoMeisho();

            prm.HanyoMeishoList = hanyoNameList;
            // The option code is sent together with the requested categories.
            prm.OptionCd = KengenUtility.GetOptionCode();

            // WebServiceに渡す引数の作成
            EsHttpClient httpClient = EsHttpClient.Instance;
            HttpResponseMessage responseMessage = await httpClient.SendRequestAsync(this, "Z010_HanyoName.svc/GetHanyoNameList", prm);

            // 通信結果判定
            string getStatus = ServiceUtility.GetStatus(responseMessage);
            // Only ERROR gives null; any other status is deserialized.
            if ((ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST)Enum.Parse(typeof(ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST), getStatus) == ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST.ERROR)
            {
                result = null;
            }
            else
            {
                result = ServiceUtility.GetResponseObject<IEnumerable<UdtHanyoNameRet>>(responseMessage);
            }

            return result;
        }

        /// <summary>
        /// 世代管理抽出の処理
        /// </summary>
        /// <returns>bool</returns>
        private async System.Threading.Tasks.Task<bool> GetSedaiKanriListAsync()
        {
            var sedaiKanriList = await getSedaiKanriAsync();
            if (sedaiKanriList == null)
            {
                // A null list means the request reported ERROR. A load-error dialog is shown, and
                // the version selector keeps its previous source.
                MessageBox.Show(Message.EZ999_003, Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                return false;
            }

            selectMasterVer.ItemsSource = sedaiKanriList;
            return true;
        }

        /// <summary>
        /// 世代管理抽出の処理
        /// </summary>
        /// <returns>世代管理リスト</returns>
        private async System.Threading.Tasks.Task<IEnumerable<UdtSedaiKanriRet>> getSedaiKanriAsync()
        {
            IEnumerable<UdtSedaiKanriRet> result = null;

            var httpClient = EsHttpClient.Instance;

            int prm = 17;
            var responseMessage = await httpClient.SendRequestAsync(this, "Z010_SedaiKanri.svc/GetSedaiKanriList", prm);

            // 通信結果判定
            string getStatus = ServiceUtility.GetStatus(responseMessage);
            if ((ServiceStatusConstant.Z010_GET_MASTER_SEDAI_LIST)Enum.Parse(typeof(ServiceStatusConstant.Z010_GET_MASTER_SEDAI_LIST), getStatus) == ServiceStatusConstant.Z010_GET_MASTER_SEDAI_LIST.ERROR)
            {
                // The ERROR status is reported upward as null, and GetSedaiKanriListAsync turns it
                // into the dialog.
                return null;
            }

            result = ServiceUtility.GetResponseObject<IEnumerable<UdtSedaiKanriRet>>(responseMessage);

            return result;
        }
        #endregion

        #endregion
    }
    #endregion
}
