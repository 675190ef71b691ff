/*
 * Decides whether a unit-price cell in the comparison grid may be edited, and writes edited
 * breakdown or detail data back to the estimate service. ChkCanInputTanka takes the grid row's
 * comparison entry and picks the breakdown or detail check by uchiMeiKbn. If the check returns a
 * message, it shows the message and locks the cell. updateUchiMeiEditData sends the data through
 * updateHikakuData and, when the write succeeds, refreshes the estimate panel. In detail mode,
 * only the affected detail numbers are passed to the refresh. propertyChangeFlg is cleared only at
 * the end of that successful path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Utility;
using IG_CLIENT_CUSTOM;
using SYMETEC_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Windows.Controls;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 目積単価増減設定画面
    /// </summary>
    public partial class E110_020_TankaZoGenSet : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>
        /// 内訳、明細を分別
        /// </summary>
        public enum UCHIMEI_KBN
        {
            /// <summary>内訳</summary>
            UCHIWAKE,
            /// <summary>明細</summary>
            MEISAI
        };

        /// <summary>
        /// 行が編集不可の場合はfalse、可能の場合はtrueを返す
        /// </summary>
        /// <param name="cell">対象Cell</param>
        /// <returns>bool</returns>
        public bool ChkCanInputTanka(Cell cell)
        {
            var message = string.Empty;
            var hikakuTn1Name = string.Empty;
            var hikakuTn2Name = string.Empty;
            string columnName = cell.Position.ColumnName;
            // Grid row indexes map straight onto hikakuSearchListEdit, so the grid rows must stay
            // in the same order and count as that list, or ElementAt picks the wrong entry or
            // throws.
            var vmHikaku = this.hikakuSearchListEdit.ElementAt(cell.Position.Row);
            switch (uchiMeiKbn)
            {
                case UCHIMEI_KBN.UCHIWAKE:
                    // The bound column name is matched against these property names, so any column
                    // other than HikakuTn1 or HikakuTn2 leaves message empty and the cell stays
                    // editable.
                    hikakuTn1Name = CommonUtility.GetPropertyName(() => vmHikaku.HikakuTn1);
                    hikakuTn2Name = CommonUtility.GetPropertyName(() => vmHikaku.HikakuTn2);
                    if (columnName == hikakuTn1Name)
                    {
                        // Column 1 is checked with KinUchiKbn1 and column 2 with KinUchiKbn2. Both
                        // use the same HikakuNo, here as the breakdown number.
                        message = chkUchiwakeTanka(vmHikaku.KinUchiKbn1, vmHikaku.HikakuNo);
                    }

                    if (columnName == hikakuTn2Name)
                    {
                        message = chkUchiwakeTanka(vmHikaku.KinUchiKbn2, vmHikaku.HikakuNo);
                    }
                    break;
                case UCHIMEI_KBN.MEISAI:
                    hikakuTn1Name = CommonUtility.GetPropertyName(() => vmHikaku.HikakuTn1);
                    hikakuTn2Name = CommonUtility.GetPropertyName(() => vmHikaku.HikakuTn2);
                    if (columnName == hikakuTn1Name)
                    {
                        // In detail mode the same HikakuNo is looked up as a detail number rather
                        // than a breakdown number.
                        message = chkMeisaiTanka(vmHikaku.KinUchiKbn1, vmHikaku.HikakuNo);
                    }

                    if (columnName == hikakuTn2Name)
                    {
                        message = chkMeisaiTanka(vmHikaku.KinUchiKbn2, vmHikaku.HikakuNo);
                    }
                    break;
            }

            // An empty message means the cell may be edited. Otherwise the cell is locked and
            // false is returned. Nothing here unlocks it again, so it stays locked after this
            // call.
            if (!string.IsNullOrEmpty(message))
            {
                MessageBox.Show(message, Resource.Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                cell.Locked = true;
                return false;
            }

            return true;
        }

        /// <summary>
        /// 工事情報チェック基本情報の工事種類内訳区分が６（解）かどうかを確認する　単価増減設定等での使用
        /// </summary>
        /// <param name="kinUchiKbn">工事種類内訳区分</param>
        /// <param name="UchiwakeNo">内訳番号</param>
        /// <returns>メッセージ</returns>
        private string chkUchiwakeTanka(int? kinUchiKbn, long? UchiwakeNo)
        {
            var returnVal = string.Empty;
            // Only kind 6 skips the check. A null kind compares unequal to 6, so null still goes
            // through the lookup.
            if (kinUchiKbn != 6)
            {
                // FirstOrDefault gives null when no breakdown row carries this UCHIWAKE_NO, and
                // that null is what gets passed on to HasKaiUchiwake.
                var currentdata = this.uchiwakeUpdateData
                   .Where(u => u.UchiwakeInf.UCHIWAKE_NO == UchiwakeNo)
                   .Select<VmUchiwakeSearchRet, UdtIOUchiwakeInf>(u => u.UchiwakeInf)
                   .FirstOrDefault();

                if (this.mitsumoriCalc.HasKaiUchiwake(currentdata))
                {
                    // Shubetsu 0 gives the IE010_053 message with the detail label, and 3 gives it
                    // with the breakdown label. Any other value returns empty, so the cell stays
                    // editable even when HasKaiUchiwake is true.
                    switch (currentdata.UCHIWAKE_SHUBETSU_KBN)
                    {
                        case 0://明細
                            returnVal = String.Format(Resource.Message.IE010_053, Resource.Display.TXT_MEISAI);
                            break;
                        case 3://内訳
                            returnVal = String.Format(Resource.Message.IE010_053, Resource.Display.TXT_UCHIWAKE);
                            break;
                        default:
                            break;
                    }
                }
            }
            return returnVal;
        }
        private string chkMeisaiTanka(int? kinUchiKbn, long? meisaiNo)
        {
            var returnVal = string.Empty;
            // The detail check skips kinds 6 and 9, while the breakdown check skips only 6. For
            // example, kind 9 is checked for a breakdown but not for a detail.
            if (!(kinUchiKbn == 6
                || kinUchiKbn == 9))
            {
                var currentdata = this.meisaiUpdateData
                     .Where(m => m.MeisaiInf.MEISAI_NO == meisaiNo)
                     .Select<VmMeisaiSearchRet, UdtIOMeisaiInf>(m => m.MeisaiInf)
                     .FirstOrDefault();

                if (this.mitsumoriCalc.HasKaiMeisai(currentdata))
                {
                    // Detail rows always use the detail label in the message.
                    returnVal = String.Format(Resource.Message.IE010_053, Resource.Display.TXT_MEISAI);
                }
            }
            return returnVal;
        }

        /// <summary>
        /// 変更内容を登録し、見積画面を再表示する
        /// </summary>
        private async void updateUchiMeiEditData()
        {
            // Runs before the write, which sends wsUchiData or wsMeiData as they stand at that
            // point.
            this.getUpdateData();
            var resultList = await this.updateHikakuData();
            // A null result means the service reported ERROR or sent no response object. Returning
            // here skips resetUpdateCd, the refresh and clearing propertyChangeFlg, so the edits
            // stay pending.
            if (resultList == null)
            {
                return;
            }
            this.resetUpdateCd();
            switch (this.uchiMeiKbn)
            {
                case UCHIMEI_KBN.UCHIWAKE:
                    if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.garretia)
                    {
                        await this.mitPanel.RefreshMitsumori_OP5(true);
                    }
                    else
                    {
                        await this.mitPanel.RefreshMitsumori();
                    }
                    break;
                case UCHIMEI_KBN.MEISAI:
                    // Collects MEISAI_NO from the detail, detail-line and description lists, then
                    // joins them and removes duplicates so each number is refreshed once. For
                    // example, lists [1,2], [2] and [2,3] become 1,2,3.
                    var uchiwakeIds = this.wsMeiData.MeisaiList.Select(a => a.MEISAI_NO);
                    var uchiwakeDetailIds = this.wsMeiData.MeisaiDetailList.Select(a => a.MEISAI_NO);
                    var uchiwakeTekiyoIds = this.wsMeiData.MeisaiTekiyoList.Select(a => a.MEISAI_NO);
                    uchiwakeIds = uchiwakeIds.Concat(uchiwakeDetailIds).Concat(uchiwakeTekiyoIds).Distinct().ToList();
                    // a.Value requires every collected MEISAI_NO to be non-null.
                    var ids = uchiwakeIds.Select(a => new UdtMeisaiSearchRet
                    {
                        MEISAI_NO = a.Value
                    }).ToArray();
                    // The garretia (5) option uses its own refresh path. The true argument is passed in
                    // both the breakdown and the detail branches.
                    if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.garretia)
                    {
                        await this.mitPanel.RefreshMitsumori_OP5(ids, true);
                    }
                    else
                    {
                        await this.mitPanel.RefreshMitsumori(ids);
                    }
                    break;
            }
            // Cleared only after both the write and the refresh have finished.
            this.propertyChangeFlg = false;

            return;
        }

        private async Task<IEnumerable<UdtWriteMitsumoriRet>> updateHikakuData()
        {
            var servicePath = "E010_Mitsumori.svc/WriteMitsumoriData";
            var httpClient = EsHttpClient.Instance;
            var writeMitsumoriPrm = new WsWriteMitsumoriPrm();
            switch (this.uchiMeiKbn)
            {
                case UCHIMEI_KBN.UCHIWAKE:
                    writeMitsumoriPrm.UchiwakeInf = this.wsUchiData.UchiwakeList;
                    writeMitsumoriPrm.UchiwakeDetail = this.wsUchiData.UchiwakeDetailList;
                    writeMitsumoriPrm.UchiwakeTekiyo = this.wsUchiData.UchiwakeTekiyoList;
                    break;
                case UCHIMEI_KBN.MEISAI:
                    writeMitsumoriPrm.MeisaiInf = this.wsMeiData.MeisaiList;
                    writeMitsumoriPrm.MeisaiDetail = this.wsMeiData.MeisaiDetailList;
                    writeMitsumoriPrm.MeisaiTekiyo = this.wsMeiData.MeisaiTekiyoList;
                    break;
            }
            // Option code 0 is always sent, whatever the client's OptionCode is.
            writeMitsumoriPrm.Option_Cd = 0;
            var result = await httpClient.SendRequestAsync(this, servicePath, writeMitsumoriPrm);
            var status = ServiceUtility.GetStatus(result);

            // Enum.Parse throws if status is not a member name of E010_WRITE_MITSUMORI_DATA.
            // Either an ERROR status or a missing response object makes this method return null,
            // which updateUchiMeiEditData treats as failure.
            if ((ServiceStatusConstant.E010_WRITE_MITSUMORI_DATA)Enum.Parse(typeof(ServiceStatusConstant.E010_WRITE_MITSUMORI_DATA), status) == ServiceStatusConstant.E010_WRITE_MITSUMORI_DATA.ERROR
                || ServiceUtility.GetResponseObject<IEnumerable<UdtWriteMitsumoriRet>>(result) == null)
            {
                return null;
            }
            // The response object is read from the result a second time and returned.
            return ServiceUtility.GetResponseObject<IEnumerable<UdtWriteMitsumoriRet>>(result);
        }

    }
}
