/*
 * Loads and saves the recognition master through the shared HTTP client for a master-maintenance
 * screen that works on two lists, mstMojiNinshikiList as loaded and mstMojiNinshikiListEdit as
 * edited. Both loaders parse the service status into an enum, show an error dialog and return null
 * on an NG status or a null body, and otherwise return the body as an array. UpdateMasterAsync
 * validates the edited rows, marks loaded rows that no longer appear in the edit as deletions,
 * strips and truncates the codes of the remaining rows, and passes the combined list to
 * setMakerMaster.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using BRATEFEN.DataObject;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Windows;

namespace K_ESCOMPASS_CLIENT.View {
    /// <summary>
    /// K0A0_016: 認識記号マスタメンテナンス
    /// </summary>
    public partial class K0A0_016_MojiNinshikiMasterMaintenance : K0C0_000_BaseC_MasterMaintenance {
        /// <summary>
        /// マスタ取得
        /// 明細学習参照リストを取得し返却
        /// </summary>
        private async Task<IEnumerable<UdtMstMojiNinshiki>> GetMasterComboAsync(IEnumerable<UdtMstMojiNinshiki> lst) {
            EsHttpClient client = EsHttpClient.Instance;
            // The given list is sent as the request body.
            var response = await client.SendRequestAsync<IEnumerable<UdtMstMojiNinshiki>>(this, "K0A0_MstMeisaiGakushu.svc/GetMeisaiGakushuRefList", lst);
            string Status = ServiceUtility.GetStatus(response);
            // Enum.Parse throws if Status is not a name of this enum, so an unknown status ends in
            // an exception rather than in the dialog.
            if ((ServiceStatusConstant.K0A0_GET_MEISAI_NINSHIKI_REF_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0A0_GET_MEISAI_NINSHIKI_REF_LIST), Status) == ServiceStatusConstant.K0A0_GET_MEISAI_NINSHIKI_REF_LIST.K0A0_GET_MEISAI_NINSHIKI_REF_LIST_NG ||
                ServiceUtility.GetResponseObject<IEnumerable<UdtMstMojiNinshiki>>(response) == null) {
                MessageBox.Show(MstMessage.EK0A0_005, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return null;
            } else {
                return ServiceUtility.GetResponseObject<IEnumerable<UdtMstMojiNinshiki>>(response).ToArray();
            }
        }

        /// <summary>
        /// マスタ取得
        /// 認識記号マスタ情報リストを取得し返却
        /// </summary>
        protected async Task<IEnumerable<UdtMstMojiNinshiki>> GetMasterAsync() {
            EsHttpClient client = EsHttpClient.Instance;
            // No body is sent; the service returns the whole list.
            HttpResponseMessage response = await client.SendRequestAsync(this, "K0A0_MstMojiNinshiki.svc/GetMstMainteMojiBuzaiList");
            string Status = ServiceUtility.GetStatus(response);
            if ((ServiceStatusConstant.K0A0_MST_MOJININSHIKI)Enum.Parse(typeof(ServiceStatusConstant.K0A0_MST_MOJININSHIKI), Status) == ServiceStatusConstant.K0A0_MST_MOJININSHIKI.K0A0_MST_MOJININSHIKI_NG ||
                ServiceUtility.GetResponseObject<IEnumerable<UdtMstMojiNinshiki>>(response) == null) {
                MessageBox.Show(MstMessage.EK0E0_002, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return null;
            } else {
                return ServiceUtility.GetResponseObject<IEnumerable<UdtMstMojiNinshiki>>(response).ToArray();
            }
        }

        /// <summary>
        /// マスタ更新
        /// </summary>
        protected async Task<bool> UpdateMasterAsync() {
            // Any edited row whose YUSEN_NO text is not an int stops the save before any other
            // check.
            if (this.mstMojiNinshikiListEdit.Where(n => !int.TryParse(n.YUSEN_NO.ToString(), out int i)).Count() > 0) {
                MessageBox.Show(MstMessage.EK000_001, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            // プライマリーチェック
            var cnt = this.primaryCheck(this.mstMojiNinshikiListEdit);
            // A non-null result is the row that primaryCheck reports; the grid selects the first
            // edited row with the same trimmed MEISHO_CD and TEKIYO_CD and the same YUSEN_NO.
            if (cnt != null) {
                MessageBox.Show(string.Format(MstMessage.EK000_008, MstDisplay.TXT_MEICD_TEKICD_YUSENNO), Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                this.masterSpread.SelectedItem = this.mstMojiNinshikiListEdit.Where(ii => cnt.MEISHO_CD == ii.MEISHO_CD.Trim() && cnt.TEKIYO_CD == ii.TEKIYO_CD.Trim() && cnt.YUSEN_NO == ii.YUSEN_NO).FirstOrDefault();
                this.masterSpread.Select(new GrapeCity.Windows.SpreadGrid.CellRange(this.masterSpread.ActiveRowIndex, -1, 1, 1), GrapeCity.Windows.SpreadGrid.SelectionType.Add);
                return false;
            }

            // 削除対象リスト作成
            var deleteList = this.mstMojiNinshikiList.Where(n => !this.mstMojiNinshikiListEdit.Any(ii => ii.MEISHO_CD == n.MEISHO_CD.Trim() && ii.TEKIYO_CD == n.TEKIYO_CD.Trim())).ToList();
            foreach (UdtMstMojiNinshiki dl in deleteList) {
                dl.UPDATE_CD = "D";
            }

            // マスタ処理対象リスト作成
            IEnumerable<UdtMstMojiNinshiki> listSrc = this.mstMojiNinshikiListEdit.Where(n => n.UPDATE_CD != "D");
            IEnumerable<UdtMstMojiNinshiki> list;
            if (deleteList.Count() > 0) {
                // Union is deferred, so every later Count or Where enumerates listSrc and
                // deleteList again.
                list = listSrc.Union(deleteList);
            } else {
                list = listSrc;
            }

            // 対象0件の場合更新は行わない
            if (list.Count() == 0) {
                this.refreshMasterFlg();
                return false;
            }
            // Matches every non-digit character, so "A-12 3" becomes "123".
            Regex rgx = new Regex("[^0-9]");
            // ToList fixes the set first, since the loop rewrites MEISHO_CD and TEKIYO_CD, which
            // the deferred query would otherwise see mid-iteration.
            foreach (var p in list.Where(n => n.UPDATE_CD != "D").ToList()) {
                if (p.MEISHO_CD != rgx.Replace(p.MEISHO_CD, "")) {
                    p.MEISHO_CD = rgx.Replace(p.MEISHO_CD, "");
                }
                if (p.TEKIYO_CD != rgx.Replace(p.TEKIYO_CD, "")) {
                    p.TEKIYO_CD = rgx.Replace(p.TEKIYO_CD, "");
                }
                // After stripping, MEISHO_CD keeps at most 11 digits, so "1234567890123" becomes
                // "12345678901"; TEKIYO_CD is cut to 36 the same way.
                if (p.MEISHO_CD.Length > 11) {
                    p.MEISHO_CD = p.MEISHO_CD.Substring(0, 11);
                }
                if (p.TEKIYO_CD.Length > 36) {
                    p.TEKIYO_CD = p.TEKIYO_CD.Substring(0, 36);
                }
            }
            // This check runs again over the combined list, so it also covers the rows marked for
            // deletion.
            if (list.Where(n => !int.TryParse(n.YUSEN_NO.ToString(), out int i)).Count() > 0) {
                MessageBox.Show(MstMessage.EK000_001, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }
            // A false result from setMakerMaster shows the update error dialog and makes this
            // method return false.
            if (!await this.setMakerMaster(list)) {
                MessageBox.Show(MstMessage.EK000_002, Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            } else {
                return true;
            }
        }
    }
}
