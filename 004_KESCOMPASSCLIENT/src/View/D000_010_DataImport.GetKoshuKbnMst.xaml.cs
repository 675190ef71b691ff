/*
 * Loads master and property data from web services and starts the import modes of the data import
 * window. Each loader takes the shared HTTP client, sends a request keyed by
 * torikomiParameter.BUKEN_NO or a given property number, and parses the returned status string
 * into that service's enum. It then returns the response object, or null on an error status. The
 * import entry points set the noDispFlg, noDispHikaku or bizFlg flags, then await excecLoaded
 * before execOKClik, so loading always finishes before OK processing starts. A status string that
 * matches no enum name makes Enum.Parse throw instead of returning null.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using Infragistics.Windows;
using Infragistics.Windows.Ribbon;
using Infragistics.Windows.Helpers;
using Infragistics.Windows.Controls;
using System.IO.Compression;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT.Resource;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using Newtonsoft.Json;
using Microsoft.Win32;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// D000_010_DataImport.xaml の相互作用ロジック
    /// </summary>
    public partial class D000_010_DataImport : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>
        ///工種区分マスタロードメソッド
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtMstHasuKbnDetail>> GetKoshuKbnMst()
        {
            // Stays null unless a response body is read, so callers receive null when the service
            // reports an error.
            IEnumerable<UdtMstHasuKbnDetail> koshuKbnMstNullRes = null;

            string status = null;

            // HTTP通信クライアントインスタンス取得
            EsHttpClient httpClient = EsHttpClient.Instance;

            // Assigned in both branches below, so no initial value is needed.
            HttpResponseMessage response;

            // A null property number requests the maintenance-wide rounding list. Otherwise the
            // property-specific list is requested, and there any status except ERROR_GET_KOSYUKBN
            // reads the body, while the master branch reads it only on SUCCESS.
            if (this.torikomiParameter.BUKEN_NO == null)
            {
                // サービス呼出
                response = await httpClient.SendRequestAsync(this, "K0B0_MstHasuChoseiKbn.svc/GetMstMainteHasuKbnDetailList");

                // ステータス取得
                status = ServiceUtility.GetStatus(response);

                // サービスステータス判定
                if ((ServiceStatusConstant.K0B0_GET_HASUKBN_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0B0_GET_HASUKBN_LIST), status) == ServiceStatusConstant.K0B0_GET_HASUKBN_LIST.SUCCESS)
                {
                    // レスポンスオブジェクト取得
                    koshuKbnMstNullRes = ServiceUtility.GetResponseObject<IEnumerable<UdtMstHasuKbnDetail>>(response);
                }
            }
            else
            {
                // サービス呼出
                response = await httpClient.SendRequestAsync(this, "K0B0_MstHasuChoseiKbn.svc/GetBukenHasuKbnDetailList", this.torikomiParameter.BUKEN_NO);

                // ステータス取得
                status = ServiceUtility.GetStatus(response);

                // サービスステータス判定
                if ((ServiceStatusConstant.K0B0_GET_HASUKBN_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0B0_GET_HASUKBN_LIST), status) == ServiceStatusConstant.K0B0_GET_HASUKBN_LIST.ERROR_GET_KOSYUKBN)
                {
                    // エラー
                    koshuKbnMstNullRes = null;
                }
                else
                {
                    // レスポンスオブジェクト取得
                    koshuKbnMstNullRes = ServiceUtility.GetResponseObject<IEnumerable<UdtMstHasuKbnDetail>>(response);
                }
            }

            // Null when the status check rejected the response.
            return koshuKbnMstNullRes;
        }

        /// <summary>
        /// Returns the first setting row of the current property, or null when the status is not
        /// SUCCESS or no rows come back.
        /// </summary>
        private async Task<UdtIOBukenSetei> GetIOBukenSetei()
        {
            // HTTP通信クライアントインスタンス取得
            EsHttpClient httpClient = EsHttpClient.Instance;

            // サービス呼出
            HttpResponseMessage response = await httpClient.SendRequestAsync(this, "E010_Mitsumori.svc/GetBukenSeteiData", this.torikomiParameter.BUKEN_NO);

            // ステータス取得
            string status = ServiceUtility.GetStatus(response);

            // サービスステータス判定
            if ((ServiceStatusConstant.E010_GET_BUKEN_SETEI_DATA)Enum.Parse(typeof(ServiceStatusConstant.E010_GET_BUKEN_SETEI_DATA), status) != ServiceStatusConstant.E010_GET_BUKEN_SETEI_DATA.SUCCESS)
            {
                // エラー
                return null;
            }
            else
            {
                // レスポンスオブジェクト取得
                WsBukenSeteiData bukenSeteiRequest = ServiceUtility.GetResponseObject<WsBukenSeteiData>(response);

                // Checking for rows first keeps First() from throwing on an empty list.
                if (bukenSeteiRequest.BukenSetei.Any())
                {
                    // Only the first row is used, and any further rows are ignored.
                    return bukenSeteiRequest.BukenSetei.First();
                }

                return null;
            }
        }

        /***************************************************
        * メソッド名     : GetBukenSeteiConektMTRC
        * 概要           : VmBukenSeteiインスタンス
        * 引数           : なし
        * 戻り値         : VmBukenSeteiインスタンス
        ***************************************************/
        private async Task<VmBukenSetei> GetBukenSeteiConektMTRC()
        {
            // HTTP通信クライアントインスタンス取得
            EsHttpClient httpClient = EsHttpClient.Instance;

            // サービス呼出
            HttpResponseMessage response = await httpClient.SendRequestAsync(this, "C120_BukenSetei.svc/GetBukenSetei", this.torikomiParameter.BUKEN_NO);

            // ステータス取得
            string status = ServiceUtility.GetStatus(response);

            // サービスステータス判定
            if ((ServiceStatusConstant.C120_GET_BUKEN_SETEI)Enum.Parse(typeof(ServiceStatusConstant.C120_GET_BUKEN_SETEI), status) == ServiceStatusConstant.C120_GET_BUKEN_SETEI.ERROR_GET_BUKEN_SETEI)
            {
                // エラー
                return null;
            }

            // レスポンスオブジェクト取得
            return ServiceUtility.GetResponseObject<VmBukenSetei>(response);
        }

        /// <summary>
        /// OKボタンダウン
        /// </summary>
        private async Task<bool> Button_Click_OK()
        {
            // Delegates to execOKClik and passes its result through unchanged.
            return await execOKClik();
        }

        /// <summary>
        /// 標準取込インポートメソッド
        /// </summary>
        private async Task<bool> excelTorikomiStandardImport()
        {
            // Set before excecLoaded, so both awaited steps run with the flag already on.
            this.noDispFlg = true;
            // Awaited so the load step completes before execOKClik runs.
            await excecLoaded();
            return await execOKClik();
        }

        /// <summary>
        /// 比較取込インポートメソッド
        /// </summary>
        private async Task<bool> excelTorikomiHikakuImport()
        {
            // The comparison import differs from the standard import only by this extra flag.
            this.noDispHikaku = true;
            this.noDispFlg = true;
            await excecLoaded();
            return await execOKClik();
        }

        /// <summary>
        /// 階層設定取込インポートメソッド
        /// </summary>
        private async Task<bool> excelTorikomiKaisouSetteiImport()
        {

            this.noDispFlg = true;
            // Unlike the other modes, this one also turns on bizFlg.
            this.bizFlg = true;
            // Takes the root of the drive that holds the running executable, e.g. "C:\" for an
            // executable under C:\App.
            string root = Directory.GetDirectoryRoot(Assembly.GetEntryAssembly().Location);
            string directoryPath = String.Empty;
            // With the empty middle segment, Path.Combine yields root plus the template name, e.g.
            // "C:\" and "Base.xlsx" give "C:\Base.xlsx".
            string outputFilePath = Path.Combine(root, directoryPath, Settings.Default.TEMPLATE_HYOJI_BASE);
            // The path is stored even when the file is missing.
            torikomiParameter.DIRECTORY_PATH = outputFilePath;
            // A missing template only shows a warning. The import still continues with excecLoaded
            // and execOKClik.
            if (!File.Exists(outputFilePath))
                {
                    // The warning names the searched root and the template file, and says the
                    // expense and discount items could not be added.
                    MessageBox.Show(root
                        + "に"
                        + Settings.Default.TEMPLATE_HYOJI_BASE
                        + "が見つからなかったため、諸経費と出精値引の項目が追加できませんでした。", Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Warning);

                }

            await excecLoaded();
            return await execOKClik();
        }

        /// <summary>
        /// 予定書再取込用インポートメソッド
        /// </summary>
        private async Task<bool> excelTorikomiKaisouSetteiExcelReuptakeImport(VmExcelReuptakeInput reuptake)
        {
            // No display flags are set here, and execOKClik is not called. The reuptake data is
            // loaded after the normal load step instead.
            await excecLoaded();
            LoadExcelTorikomiKaisoSetteiExcelReuptake(reuptake);
            // Always reports true once the reuptake load returns.
            return true;
        }

        /// <summary>
        /// 物件単位マスタロードメソッド
        /// </summary>
        private async Task<IEnumerable<UdtMstTani>> GetBukenTaniList(int? bukenNo)
        {
            // HTTP通信クライアントインスタンス取得
            EsHttpClient httpClient = EsHttpClient.Instance;

            // サービス呼出
            HttpResponseMessage response = await httpClient.SendRequestAsync(this, "K0A0_MstTani.svc/GetBukenTaniList", bukenNo);

            // ステータス取得
            string status = ServiceUtility.GetStatus(response);

            // サービスステータス判定
            if ((ServiceStatusConstant.K0A0_BUKEN_TANI)Enum.Parse(typeof(ServiceStatusConstant.K0A0_BUKEN_TANI), status) == ServiceStatusConstant.K0A0_BUKEN_TANI.ERROR_GET_BUKEN_TANI
                || ServiceUtility.GetResponseObject<IEnumerable<UdtMstTani>>(response) == null)
            {
                // エラー
                MessageBox.Show(Message.EZ999_003, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                // On an error status or a null body, the window is closed after the error message,
                // so callers get null from a window that is already closed.
                this.Close();
                return null;
            }

            // レスポンスオブジェクト取得
            return ServiceUtility.GetResponseObject<IEnumerable<UdtMstTani>>(response);
        }
    }
}
