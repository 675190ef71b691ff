/*
 * Sends this estimate panel's requests to the E010_Mitsumori web service and turns each reply into
 * a bool or a typed result. Each method posts its parameter object to one service operation
 * through the shared EsHttpClient instance and reads the status string from the response. It then
 * parses that status into the operation's own status enum, and only SUCCESS counts as success.
 * Query methods return null when the status is not SUCCESS, so callers must check for null before
 * using the result. Enum.Parse throws if the status text matches no member of the enum, so an
 * unknown status raises an exception rather than producing false or null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net.Http;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Threading.Tasks;
using Infragistics.Windows.DockManager;
using Infragistics.Windows.Controls;
using System.Security.Cryptography;
using System.Windows.Controls.Primitives;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using BRATEFEN.Utility;
namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        private async Task<bool> ConvertDataTo32(VmConvertTo32Inf info)
        {

            // Option_Cd is set to 0 on the caller's own object before sending, so after this call
            // the caller's info holds 0 whatever it held before.
            info.Option_Cd = 0;

            var client = EsHttpClient.Instance;
            var response = await client.SendRequestAsync(null, "E010_Mitsumori.svc/ConvertDataTo32", info);
            string status = ServiceUtility.GetStatus(response);
            // Any parsed status other than SUCCESS falls through to false, so callers cannot tell
            // one failure kind from another.
            if ((ServiceStatusConstant.E010_CONVERT_DATA_TO_32)Enum.Parse(
                    typeof(ServiceStatusConstant.E010_CONVERT_DATA_TO_32),
                    status) == ServiceStatusConstant.E010_CONVERT_DATA_TO_32.SUCCESS)
            {
                return true;
            }
            return false;
        }
        private async Task<bool> CutSpace(VmCutSpaceInf info)
        {
            var client = EsHttpClient.Instance;
            // Option_Cd is set on each call, in the same way as in ConvertDataTo32, and the
            // caller's object keeps the 0 afterwards.
            info.Option_Cd = 0;
            var response = await client.SendRequestAsync(null, "E010_Mitsumori.svc/CutSpace", info);

            string status = ServiceUtility.GetStatus(response);
            if ((ServiceStatusConstant.E010_CUT_SPACE)Enum.Parse(
                    typeof(ServiceStatusConstant.E010_CUT_SPACE),
                    status) == ServiceStatusConstant.E010_CUT_SPACE.SUCCESS)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 物件設定情報を取得する
        /// </summary>
        private async Task<WsBukenSeteiData> GetBukenSeteiData()
        {
            var client = EsHttpClient.Instance;
            // The building number is read from the panel's BukenInfo field rather than passed in,
            // so BukenInfo must be set before this call.
            var response = await client.SendRequestAsync(null,"E010_Mitsumori.svc/GetBukenSeteiData", BukenInfo.BUKEN_NO);

            string status = ServiceUtility.GetStatus(response);
            if ((ServiceStatusConstant.E010_GET_BUKEN_SETEI_DATA)Enum.Parse(
                    typeof(ServiceStatusConstant.E010_GET_BUKEN_SETEI_DATA),
                    status) != ServiceStatusConstant.E010_GET_BUKEN_SETEI_DATA.SUCCESS)
            {
                return null;
            }
            // The payload is deserialized only after a SUCCESS status.
            return ServiceUtility.GetResponseObject<WsBukenSeteiData>(response);
        }

        /// <summary>
        /// 見積データ更新
        /// </summary>
        private async Task<bool> WriteMitsumoriData(UdtIOBukenSetei bknSetei)
        {
            //物件設定データ情報
            WsWriteMitsumoriPrm prm = new WsWriteMitsumoriPrm();
            // The caller's building settings are wrapped in a new parameter object, and nothing
            // else in it is filled here.
            prm.BukenSetei = bknSetei;

            var updateResponse = await WriteMitsumoriDataAsync(prm);
            
            // Success is judged only by a non-null reply from WriteMitsumoriDataAsync, without
            // parsing a status here as the other methods do.
            if(updateResponse != null){
                return true;
            }
            return false;
        }

        /// <summary>
        /// 明細集計
        /// </summary>
        private async Task<bool> MeisaiAddUp(WsMeisaiAddUp prm)
        {
            var client = EsHttpClient.Instance;
            var response = await client.SendRequestAsync(null, "E010_Mitsumori.svc/MeisaiAddUp",prm);

            string status = ServiceUtility.GetStatus(response);
            // The summary result itself is not read, and the caller learns only whether the
            // service reported SUCCESS.
            if ((ServiceStatusConstant.E010_MEISAI_ADD_UP)Enum.Parse(
                    typeof(ServiceStatusConstant.E010_MEISAI_ADD_UP),
                    status) == ServiceStatusConstant.E010_MEISAI_ADD_UP.SUCCESS)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 下見明細データ更新処理
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        private async Task<bool> WriteShitaMitsumoriData(WsWriteShitaMitsumoriPrm prm)
        {
            var client = EsHttpClient.Instance;
            var response = await client.SendRequestAsync(null, "E010_Mitsumori.svc/WriteShitaMitsumoriData", prm);

            string status = ServiceUtility.GetStatus(response);
            // True only for SUCCESS, so a false return does not say which failure occurred.
            if ((ServiceStatusConstant.E010_WRITE_SHITA_MITSUMORI_DATA)Enum.Parse(
                    typeof(ServiceStatusConstant.E010_WRITE_SHITA_MITSUMORI_DATA),
                    status) == ServiceStatusConstant.E010_WRITE_SHITA_MITSUMORI_DATA.SUCCESS)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 下見業者情報を取得する
        /// </summary>
        private async Task<IEnumerable<UdtShitamitsumoriGyoshaInf>> GetShitaMitsumoriGyosha(WsShitaMitumoriGyoshaPrm prm)
        {
            var client = EsHttpClient.Instance;
            var response = await client.SendRequestAsync(null,"E010_Mitsumori.svc/GetShitaMitsumoriGyosha", prm);

            string status = ServiceUtility.GetStatus(response);
            if ((ServiceStatusConstant.E010_GET_SHITA_MITSUMORI_GYOSHA)Enum.Parse(
                    typeof(ServiceStatusConstant.E010_GET_SHITA_MITSUMORI_GYOSHA),
                    status) != ServiceStatusConstant.E010_GET_SHITA_MITSUMORI_GYOSHA.SUCCESS)
            {
                // On failure this returns null, not an empty sequence, so callers must tell null
                // apart from a valid reply with no entries.
                return null;
            }
            var gyoshaInf = ServiceUtility.GetResponseObject<IEnumerable<UdtShitamitsumoriGyoshaInf>>(response);
            return gyoshaInf;
        }

        /// <summary>
        /// 連続データを表示する為に縦列ヘッダを取得
        /// </summary>
        public async Task<IEnumerable<UdtIOColumnPatternHeader>> GetDispColHeaderAsync()
        {
            //画面IDを含めた情報
            WsDispColPatternPrm prm = new WsDispColPatternPrm();
            // The login ID comes from the running App instance, and the cast fails if
            // Application.Current is not that type.
            prm.LoginId = ((App)System.Windows.Application.Current).loginInfo.userId;
            // The screen ID is fixed, so the headers returned are always those stored for this
            // screen and the logged-in user.
            prm.GamenId = "E010_010";

            var client = EsHttpClient.Instance;

            var response = await client.SendRequestAsync(null,"E010_Mitsumori.svc/GetDispColHeader", prm);

            string status = ServiceUtility.GetStatus(response);
            if ((ServiceStatusConstant.E010_GET_DISP_COL_PATTERN_HEADER)Enum.Parse(
                    typeof(ServiceStatusConstant.E010_GET_DISP_COL_PATTERN_HEADER),
                    status) != ServiceStatusConstant.E010_GET_DISP_COL_PATTERN_HEADER.SUCCESS)
            {
                return null;
            }
            // Only the header list is handed back, and the rest of the deserialized pattern info
            // is discarded.
            var colPatternInf = ServiceUtility.GetResponseObject<WsDispColPatternInf>(response);
            return colPatternInf.ColPatternHeaderList;
        }

        
        /// <summary>
        /// 世代番号を取得
        /// </summary>
        private async Task<UdtMstSedai> ReadSedaiNo(WsReadSedaiNoPrm prm)
        {
           // The variable is assigned only on the success path, and the failure branch returns
           // null directly.
           UdtMstSedai sedai;

            var client = EsHttpClient.Instance;
            var response = await client.SendRequestAsync(null, "E010_Mitsumori.svc/ReadSedaiNo",prm);

            string status = ServiceUtility.GetStatus(response);
            if ((ServiceStatusConstant.E010_READ_SEDAI_NO)Enum.Parse(
                    typeof(ServiceStatusConstant.E010_READ_SEDAI_NO),
                    status) != ServiceStatusConstant.E010_READ_SEDAI_NO.SUCCESS)
            {
                // Null means the generation number could not be read, and callers must check for
                // it before using the result.
                return null;
            }
            sedai = ServiceUtility.GetResponseObject<UdtMstSedai>(response);
            return sedai;
        }
    }
}
