/*
 * Fetches the data this screen needs for export and for assigning breakdowns to members: the full
 * project and property data of the selected row, the shumoku, kamoku and saimoku masters of a
 * generation, and a property's multiple-detail list. Each method builds a request object and posts
 * it through the shared EsHttpClient. It then parses the returned status text into that service's
 * enum and reads the body unless the status is ERROR. Failures give null, and every method except
 * GetImportDataAsync shows an error box first. Enum.Parse throws on a status that is not a member
 * name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Common.Constant;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using Infragistics.Windows.Ribbon;
using System.Net.Http;
using System.Threading.Tasks;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO.Compression;
using System.Management;
using BRATEFEN;
using Infragistics.Controls.Charts;
using SYMETEC_CLIENT_CUSTOM;
using Microsoft.VisualBasic.FileIO;
using Newtonsoft.Json;
using K_ESCOMPASS_CLIENT_LIB;
using K_BH_CLIENT;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C010_010_ProjectBuken.xaml の相互作用ロジック
    /// </summary>
    public partial class C010_010_ProjectBuken : KXamRibbonWindow
    {
        #region// 案件・物件情報取得

        /// <summary>
        /// 案件・物件情報取得の非同期メソッド
        /// </summary>
        /// <returns>案件・物件情報</returns>
        private async Task<WsDatateikyoRet> GetImportDataAsync()
        {
            WsDatateikyoPrm wsDatateikyoPrm = new WsDatateikyoPrm();
            UdtDatateikyoPrm datateikyoInfo = new UdtDatateikyoPrm();
            // The selected row of bukenSpread must be a UdtIOProjectBukenInf. With no selection
            // the cast yields null, and reading BUKEN_NO then throws.
            datateikyoInfo.BUKEN_NO = ((UdtIOProjectBukenInf)this.bukenSpread.SelectedItem).BUKEN_NO;
            wsDatateikyoPrm.DataTeikyoInfo = datateikyoInfo;
            wsDatateikyoPrm.UchiwakeList = null;
            List<UdtHanyoNamePrm> list = new List<UdtHanyoNamePrm>();
            list.Add(new UdtHanyoNamePrm(1));
            // Reads the general names of category 1 through the screen's shared lookup before the
            // export request is built.
            var hanyoNameList = await this.GetHanyoNameListAsync(list);
            // Only entries with HANYO_MEISHO_KBN up to 1 are kept, ordered by DISP_NO. The query
            // is deferred, so it runs when the list is enumerated.
            wsDatateikyoPrm.MotoTeiKbnList = hanyoNameList.Where(x => x.HANYO_MEISHO_KBN <= 1).OrderBy(x => x.DISP_NO);
            wsDatateikyoPrm.Option_Cd = 0;

            // HTTP通信: WebService
            EsHttpClient client = EsHttpClient.Instance;
            HttpResponseMessage response = await client.SendRequestAsync(this, "H000_DataExport.svc/GetExportData", wsDatateikyoPrm);
            string status = ServiceUtility.GetStatus(response);

            // Only ERROR counts as a failure here; any other member lets the body be read.
            if ((ServiceStatusConstant.H000_GET_DATA_EXPORT)Enum.Parse(typeof(ServiceStatusConstant.H000_GET_DATA_EXPORT), status) ==
                            ServiceStatusConstant.H000_GET_DATA_EXPORT.ERROR)
            {
                // 取得できなかった場合
                return null;
            }

            // This body is read as a raw stream and deserialized with BinaryFormatter instead of
            // through GetResponseObject; the using disposes the stream afterwards.
            using (var stream = ServiceUtility.GetResponseStream(response))
            {
                BinaryFormatter binaryFormatter = new BinaryFormatter();
                // Type names found in the stream are resolved through the ExportDataBinder of
                // H000_010_DataExport.
                binaryFormatter.Binder = new H000_010_DataExport.ExportDataBinder();
                // The as cast returns null instead of throwing when the stream holds some other
                // type.
                return binaryFormatter.Deserialize(stream) as WsDatateikyoRet;
            }
        }

        #endregion

        #region 内訳部材振分機能

        #region マスタ取得処理

        /// <summary>
        /// 種目情報取得の非同期メソッド
        /// </summary>
        /// <param name="sedaiNo">世代NO.</param>
        /// <returns>種目一覧</returns>
        private async Task<IEnumerable<UdtMstShumoku>> GetMstShumokuListAsync(int? sedaiNo)
        {
            EsHttpClient client = EsHttpClient.Instance;
            var wsMstShumokuKamokuSaimokuKey = new WsMstShumokuKamokuSaimokuKey();
            wsMstShumokuKamokuSaimokuKey.SEDAI_NO = sedaiNo;
            var shumokuKamokuSaimokuPrm = new UdtShumokuKamokuSaimokuPrm();
            // A single empty parameter is sent, so only SEDAI_NO narrows the request; a null
            // sedaiNo is passed on unchanged.
            wsMstShumokuKamokuSaimokuKey.ShumokuKamokuSaimokuPrm = new UdtShumokuKamokuSaimokuPrm[] { shumokuKamokuSaimokuPrm };

            // HTTP通信: WebService
            HttpResponseMessage response = await client.SendRequestAsync(this, "K0E0_MstShumokuKamokuSaimoku.svc/GetMstShumokuList", wsMstShumokuKamokuSaimokuKey);

            // Fails on an ERROR status or on a null body. The body is deserialized once here for
            // the null check and again for the return value.
            if ((ServiceStatusConstant.K0E0_GET_MST_SAIMOKU_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0E0_GET_MST_SAIMOKU_LIST), ServiceUtility.GetStatus(response)) ==
                 ServiceStatusConstant.K0E0_GET_MST_SAIMOKU_LIST.ERROR || ServiceUtility.GetResponseObject<IEnumerable<UdtMstShumoku>>(response) == null)
            {
                // The same master-error box is shown for a bad status and for an empty body.
                MessageBox.Show(Message.EZ999_003, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return null;
            }

            return ServiceUtility.GetResponseObject<IEnumerable<UdtMstShumoku>>(response);
        }

        /// <summary>
        /// 科目情報取得の非同期メソッド
        /// </summary>
        /// <param name="sedaiNo">世代NO.</param>
        /// <returns>科目一覧</returns>
        private async Task<IEnumerable<UdtMstKamoku>> GetMstKamokuListAsync(int? sedaiNo)
        {
            EsHttpClient client = EsHttpClient.Instance;
            var wsMstShumokuKamokuSaimokuKey = new WsMstShumokuKamokuSaimokuKey();
            wsMstShumokuKamokuSaimokuKey.SEDAI_NO = sedaiNo;
            var shumokuKamokuSaimokuPrm = new UdtShumokuKamokuSaimokuPrm();
            // Same request shape as the shumoku read: SEDAI_NO plus one empty parameter.
            wsMstShumokuKamokuSaimokuKey.ShumokuKamokuSaimokuPrm = new UdtShumokuKamokuSaimokuPrm[] { shumokuKamokuSaimokuPrm };

            // HTTP通信: WebService
            HttpResponseMessage response = await client.SendRequestAsync(this, "K0E0_MstShumokuKamokuSaimoku.svc/GetMstKamokuList", wsMstShumokuKamokuSaimokuKey);

            // As with shumoku, a null body counts as a failure as well as ERROR.
            if ((ServiceStatusConstant.K0E0_GET_MST_KAMOKU_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0E0_GET_MST_KAMOKU_LIST), ServiceUtility.GetStatus(response)) ==
                            ServiceStatusConstant.K0E0_GET_MST_KAMOKU_LIST.ERROR || ServiceUtility.GetResponseObject<IEnumerable<UdtMstKamoku>>(response) == null)
            {
                MessageBox.Show(Message.EZ999_003, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return null;
            }

            return ServiceUtility.GetResponseObject<IEnumerable<UdtMstKamoku>>(response);
        }

        /// <summary>
        /// 細目情報取得の非同期メソッド
        /// </summary>
        /// <param name="sedaiNo">世代NO.</param>
        /// <returns>細目一覧</returns>
        private async Task<IEnumerable<UdtMstSaimoku>> GetMstSaimokuListAsync(int? sedaiNo)
        {
            EsHttpClient client = EsHttpClient.Instance;
            var wsMstShumokuKamokuSaimokuKey = new WsMstShumokuKamokuSaimokuKey();
            wsMstShumokuKamokuSaimokuKey.SEDAI_NO = sedaiNo;
            var shumokuKamokuSaimokuPrm = new UdtShumokuKamokuSaimokuPrm();
            // Same request shape again; only the service path differs among the three master
            // reads.
            wsMstShumokuKamokuSaimokuKey.ShumokuKamokuSaimokuPrm = new UdtShumokuKamokuSaimokuPrm[] { shumokuKamokuSaimokuPrm };

            // HTTP通信: WebService
            HttpResponseMessage response = await client.SendRequestAsync(this, "K0E0_MstShumokuKamokuSaimoku.svc/GetMstSaimokuList", wsMstShumokuKamokuSaimokuKey);

            // An ERROR status or a null body shows the master-error box and gives null.
            if ((ServiceStatusConstant.K0E0_GET_MST_SAIMOKU_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0E0_GET_MST_SAIMOKU_LIST), ServiceUtility.GetStatus(response)) ==
                            ServiceStatusConstant.K0E0_GET_MST_SAIMOKU_LIST.ERROR || ServiceUtility.GetResponseObject<IEnumerable<UdtMstSaimoku>>(response) == null)
            {
                MessageBox.Show(Message.EZ999_003, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return null;
            }

            return ServiceUtility.GetResponseObject<IEnumerable<UdtMstSaimoku>>(response);
        }

        #endregion

        /// <summary>
        /// 倍数明細情報取得の非同期メソッド
        /// </summary>
        /// <param name="bukenNo">物件NO.</param>
        /// <returns>倍数明細一覧</returns>
        public async Task<IEnumerable<UdtBaisuMeisaiList>> GetBaisuMeisaiListAsync(int? bukenNo)
        {
            EsHttpClient client = EsHttpClient.Instance;

            // HTTP通信: WebService
            HttpResponseMessage response = await client.SendRequestAsync(this, "E010_Mitsumori.svc/GetBaisuMeisaiList", bukenNo);
            string status = ServiceUtility.GetStatus(response);

            // Only ERROR is a failure. The box uses EG030_001 and the get-error title rather than
            // the master-error text.
            if ((ServiceStatusConstant.E010_GET_MEISAI_DATA_OTHER)Enum.Parse(typeof(ServiceStatusConstant.E010_GET_MEISAI_DATA_OTHER), status) == ServiceStatusConstant.E010_GET_MEISAI_DATA_OTHER.ERROR)
            {
                // 取得できなかった場合
                MessageBox.Show(Message.EG030_001, Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return null;
            }

            // Unlike the master reads, a null body is returned as null without any message.
            return ServiceUtility.GetResponseObject<IEnumerable<UdtBaisuMeisaiList>>(response);
        }
        #endregion
    }
}
