/*
 * Fetches master data for the master Excel output window from web service endpoints through the
 * shared EsHttpClient instance. Each method sends one request, reads the status string from the
 * response, parses it into a service-specific status enum and returns null when that status is
 * NOTFOUND. Three of them also treat a null deserialized body as failure and show an error dialog
 * first. Two requests send the current selection of the four Cmb_BzMst combos or of Cmb_GrpMeiTa,
 * so those controls should hold their selections before the call. Callers receive the deserialized
 * sequences, or null on failure.
 */
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using SYMETEC_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using BRATEFEN.Utility;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Serialization;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Common;
using System.Net.Http;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// B010_022_MasterExcelShutsuRyoku.xaml の相互作用ロジック
    /// </summary>
    public partial class B010_022_MasterExcelShutsuRyoku : KXamRibbonWindow
    {
        /// <summary>
        /// 設定譜代管理リストを取得する
        /// </summary>
        /// <returns>設定譜代管理リスト</returns>
        private async Task<IEnumerable<UdtMstSedaiKanri>> GetComboSettingList()
        {
            var client = EsHttpClient.Instance;
            HttpResponseMessage hrm = await client.SendRequestAsync(this, "K0B0_MstSedaiKanri.svc/GetMstSedaiKanriList");
            string status = ServiceUtility.GetStatus(hrm);
            // The body is deserialized before the status is checked, so ret may already be null
            // here and is tested together with the status below.
            IEnumerable<UdtMstSedaiKanri> ret = ServiceUtility.GetResponseObject<IEnumerable<UdtMstSedaiKanri>>(hrm);

            // 比較対象オブジェクトが存在しない場合
            if ((ServiceStatusConstant.K0B0_MST_SEDAI_KANRI)Enum.Parse(typeof(ServiceStatusConstant.K0B0_MST_SEDAI_KANRI), status) ==
                ServiceStatusConstant.K0B0_MST_SEDAI_KANRI.NOTFOUND || ret == null)
            {
                // Shown when the status is NOTFOUND or the body is null; a status string that is
                // null or not a name of the enum makes Enum.Parse throw instead of reaching this
                // dialog.
                System.Windows.MessageBox.Show(Message.EB010_010, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return null;
            }

            // 並び順変更。
            ret = ret.OrderBy(x => x.DISP_NO).ThenBy(x => x.SHITEN_CD);

            // OrderBy is deferred, so sorting happens when the caller enumerates; for example
            // (DISP_NO 2, SHITEN_CD A), (1, B), (1, A) come out as (1, A), (1, B), (2, A).
            return ret;
        }

        /// <summary>
        /// 設定世代管理の詳細一覧を取得する
        /// </summary>
        private async Task<IEnumerable<UdtMstSedaiKanriDetail>> GetDetailList()
        {
            var client = EsHttpClient.Instance;
            // Same endpoint service as GetComboSettingList but a different operation, and the
            // result is returned without sorting.
            HttpResponseMessage hrm = await client.SendRequestAsync(this, "K0B0_MstSedaiKanri.svc/GetMstSedaiKanriDetailList");
            string status = ServiceUtility.GetStatus(hrm);
            // 比較対象オブジェクトが存在しない場合
            if ((ServiceStatusConstant.K0B0_MST_SEDAI_KANRI)Enum.Parse(typeof(ServiceStatusConstant.K0B0_MST_SEDAI_KANRI), status) == 
                ServiceStatusConstant.K0B0_MST_SEDAI_KANRI.NOTFOUND || ServiceUtility.GetResponseObject<IEnumerable<UdtMstSedaiKanriDetail>>(hrm) == null)
            {
                System.Windows.MessageBox.Show(Message.EB010_010, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return null;
            }
            // The response is deserialized a second time here, after the one used for the null
            // check above.
            return ServiceUtility.GetResponseObject<IEnumerable<UdtMstSedaiKanriDetail>>(hrm);
        }

        // 部材情報
        private async Task<IEnumerable<UdtMstShutsuryoku_Buzai>> GetMstShutsuryoku()
        {
            // SelectedValue is read from each of the four combos in turn and sent as the
            // generations of the request below.
            var CmbSelBudaiTankaSedai = Cmb_BzMst1.SelectedValue;
            var CmbSelIshihikiMonoSedai = Cmb_BzMst2.SelectedValue;
            var CmbSelGaibubuzaiSedai = Cmb_BzMst3.SelectedValue;
            var CmbSelInjiSedai = Cmb_BzMst4.SelectedValue;

            // (int?) is an unboxing cast, so an empty selection gives null, but a selected value
            // that is not a boxed int throws InvalidCastException; the tree field is always sent
            // as the same fixed string.
            WsMstTorikomi buzai = new WsMstTorikomi
            {
                buzaiTankaSedai = (int?)CmbSelBudaiTankaSedai,
                ishhikiMonoSedai = (int?)CmbSelIshihikiMonoSedai,
                gaibuBuzaiHenkanSedai = (int?)CmbSelGaibubuzaiSedai,
                injiSedai = (int?)CmbSelInjiSedai,
                tree = "ｺｰﾄﾞのみ"
            };

            var client = EsHttpClient.Instance;
            HttpResponseMessage hrm = await client.SendRequestAsync(this, "K0A0_MstTorikomi.svc/readMstShutsuryokuBuzai", buzai);
            string status = ServiceUtility.GetStatus(hrm);
            // 比較対象オブジェクトが存在しない場合
            if ((ServiceStatusConstant.B010_MST_SHUTSURYOKU)Enum.Parse(typeof(ServiceStatusConstant.B010_MST_SHUTSURYOKU), status) == ServiceStatusConstant.B010_MST_SHUTSURYOKU.NOTFOUND)
            {
                // Unlike the two lists above, NOTFOUND here returns null silently with no dialog,
                // and a null body is not tested separately.
                return null;
            }
            return ServiceUtility.GetResponseObject<IEnumerable<UdtMstShutsuryoku_Buzai>>(hrm);
        }

        /// <summary>
        /// 適用範囲リストを取得する
        /// </summary>
        /// <returns>適用範囲リスト</returns>
        private async Task<IEnumerable<UdtMstTeiKakeritsuNew>> GetTekiyoKigo()
        {
            var client = EsHttpClient.Instance;
            // The group's selected value is sent with "as int?", so a selection that is not an int
            // becomes null instead of throwing.
            HttpResponseMessage hrm = await client.SendRequestAsync(this, "K0A0_MstTeiKakeritsu.svc/GetTeiKakeritsuListNew",
                Cmb_GrpMeiTa.SelectedValue as int?);
            string status = ServiceUtility.GetStatus(hrm);
            if((ServiceStatusConstant.K0A0_MST_TEI_KAKERITSU)Enum.Parse(typeof(ServiceStatusConstant.K0A0_MST_TEI_KAKERITSU), status) == ServiceStatusConstant.K0A0_MST_TEI_KAKERITSU.NOTFOUND ||
                ServiceUtility.GetResponseObject<IEnumerable<UdtMstTeiKakeritsu>>(hrm) == null)
            {
                // The null test deserializes the body as UdtMstTeiKakeritsu items while the return
                // below deserializes it as UdtMstTeiKakeritsuNew; the message text is
                // Message.EB010_011 inserted into the Display.TXT_TEI_KAKERITSU_MEISHO format.
                MessageBox.Show(string.Format(Display.TXT_TEI_KAKERITSU_MEISHO, Message.EB010_011), Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return null;
            }
            return ServiceUtility.GetResponseObject<IEnumerable<UdtMstTeiKakeritsuNew>>(hrm);
        }

        /// <summary>
        /// 種類を取得する
        /// </summary>
        private async Task<IEnumerable<UdtHanyoNameRet>> GetShurui()
        {
            IList<UdtHanyoNamePrm> prm = new List<UdtHanyoNamePrm>();
            // Only the single category HANYO_PRM_CATEGORY_8620 is requested, together with the
            // option code from KengenUtility.
            prm.Add(new UdtHanyoNamePrm(HANYO_PRM_CATEGORY_8620));
            var objWsMst = new WsHanyoMeisho() { HanyoMeishoList = prm, OptionCd = KengenUtility.GetOptionCode() };
            var client = EsHttpClient.Instance;
            HttpResponseMessage hrm = await client.SendRequestAsync(this, "Z010_HanyoName.svc/GetHanyoNameList", objWsMst);
            string status = ServiceUtility.GetStatus(hrm);
            if((ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST)Enum.Parse(typeof(ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST), status) == ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST.NOTFOUND)
            {
                // NOTFOUND returns null without a dialog, so callers must handle the null
                // themselves.
                return null;
            }
            return ServiceUtility.GetResponseObject<IEnumerable<UdtHanyoNameRet>>(hrm);
        }

        /// <summary>
        /// グループリストを取得する
        /// </summary>
        private async Task<IEnumerable<UdtHanyoNameRet>> GetGroupList()
        {
            IList<UdtHanyoNamePrm> prm = new List<UdtHanyoNamePrm>();
            // Three categories are requested in one call, in the order 8600, 8610, 8630, alongside
            // the generation selected in Cmb_GrpMeiTa.
            prm.Add(new UdtHanyoNamePrm(HANYO_PRM_CATEGORY_8600));
            prm.Add(new UdtHanyoNamePrm(HANYO_PRM_CATEGORY_8610));
            prm.Add(new UdtHanyoNamePrm(HANYO_PRM_CATEGORY_8630));

            var grpName = new WsMstGroupNm()
            {
                CategoryNoList = prm,
                TeiKakeristuSedaiNo = Cmb_GrpMeiTa.SelectedValue as int?
            };
            var client = EsHttpClient.Instance;
            HttpResponseMessage hrm = await client.SendRequestAsync(this, "K0A0_MstTeiKakeritsu.svc/ReadGroupNmList", grpName);
            string status = ServiceUtility.GetStatus(hrm);
            if((ServiceStatusConstant.K0A0_MST_TEI_KAKERITSU)Enum.Parse(typeof(ServiceStatusConstant.K0A0_MST_TEI_KAKERITSU), status) == ServiceStatusConstant.K0A0_MST_TEI_KAKERITSU.NOTFOUND)
            {
                // The status is parsed against the K0A0_MST_TEI_KAKERITSU enum because the request
                // goes to that service; NOTFOUND returns null with no message.
                return null;
            }
            return ServiceUtility.GetResponseObject<IEnumerable<UdtHanyoNameRet>>(hrm);
        }

        /// <summary>
        /// Sends no request body; the response status is read with the same K0A0_MST_TEI_KAKERITSU
        /// enum as the other calls to that service.
        /// </summary>
        private async Task<IEnumerable<UdtGaiyoBunsekiJoho>> GetGaiyouJouhou()
        {
            var client = EsHttpClient.Instance;
            HttpResponseMessage hrm = await client.SendRequestAsync(this, "K0A0_MstTeiKakeritsu.svc/GetGaiyoBunsekiJohoListByLatestRevisionNo");
            string status = ServiceUtility.GetStatus(hrm);
            if((ServiceStatusConstant.K0A0_MST_TEI_KAKERITSU)Enum.Parse(typeof(ServiceStatusConstant.K0A0_MST_TEI_KAKERITSU), status) == ServiceStatusConstant.K0A0_MST_TEI_KAKERITSU.NOTFOUND)
            {
                // NOTFOUND returns null without a dialog; any other status returns the
                // deserialized body, which may itself be null.
                return null;
            }
            return ServiceUtility.GetResponseObject<IEnumerable<UdtGaiyoBunsekiJoho>>(hrm);
        }
    }
}
