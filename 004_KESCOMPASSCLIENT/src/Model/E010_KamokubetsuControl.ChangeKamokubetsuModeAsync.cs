/*
 * Calls the E010_Mitsumori web service through the shared EsHttpClient instance and keeps the
 * results on this control or its panel. Each call sends a request, reads the status string from
 * the response, parses it into the matching enum, and treats anything other than SUCCESS as
 * failure. The tree fetch and the aggregate fetch both set ShukeiData and sogokei, so whichever
 * completes last decides those values. The aggregate and list fetches clear IsUpdateFlg only on
 * success. Mode changes and unlocking are skipped on a read-only panel, and the two return
 * different values when that happens.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Runtime.Serialization.Json;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using BRATEFEN.Utility;
namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// E010科目別制御
    /// </summary>
    public partial class E010_KamokubetsuControl
    {
        /// <summary>
        /// 科目別のTree構造を取得する
        /// </summary>
        /// <returns>awailter/await</returns>
        private async Task<IEnumerable<UdtKamokubetsuMeisaiTreeRet>> getKamokubetsuMeisaiTreeAsync()
        {
            int? bukenNo = this.Panel.BukenInfo.BUKEN_NO;
            EsHttpClient httpClient = EsHttpClient.Instance;
            HttpResponseMessage response = await httpClient.SendRequestAsync(null, "E010_Mitsumori.svc/GetKamokubetsuMeisaiTree", bukenNo);
            // 画面情報の更新
            string status = ServiceUtility.GetStatus(response);
            // Enum.Parse throws if the status is not a name of this enum. On a non-success status,
            // null is returned before ShukeiData or sogokei are touched, so both keep their
            // earlier values.
            if ((ServiceStatusConstant.E010_GET_KAMOKUBETSU_MEISAI_TREE)Enum.Parse(typeof(ServiceStatusConstant.E010_GET_KAMOKUBETSU_MEISAI_TREE), status) != ServiceStatusConstant.E010_GET_KAMOKUBETSU_MEISAI_TREE.SUCCESS)
            {
                return null;
            }

            var ret = ServiceUtility.GetResponseObject<WsKamokubetsuMeisaiTreeRet>(response);

            // 各金額の保持
            this.ShukeiData = ret.KamokubetsuShukeiList;
            // Copies the server's grand totals into a new dictionary with the same keys.
            this.sogokei = ret.Sogokei.ToDictionary(n => n.Key, n => n.Value);

            // Callers get null on failure and the tree list on success. The totals above are set
            // as a side effect of a successful call.
            return ret.KamokubetsuMeisaiTreeList;
        }

        /// <summary>
        /// 科目別集計の取得
        /// </summary>
        /// <returns>true:取得成功/false:取得失敗</returns>
        private async Task<bool> getShukeiDataAsync()
        {
            int? bukenNo = this.Panel.BukenInfo.BUKEN_NO;
            EsHttpClient httpClient = EsHttpClient.Instance;
            HttpResponseMessage response = await httpClient.SendRequestAsync(null, "E010_Mitsumori.svc/GetKamokubetsuShukeiList", bukenNo);
            // 画面情報の更新
            string status = ServiceUtility.GetStatus(response);
            if ((ServiceStatusConstant.E010_GET_KAMOKUBETSU_SHUKEI_LIST)Enum.Parse(typeof(ServiceStatusConstant.E010_GET_KAMOKUBETSU_SHUKEI_LIST), status) != ServiceStatusConstant.E010_GET_KAMOKUBETSU_SHUKEI_LIST.SUCCESS)
            {
                // The error dialog is owned by this.Win. ShukeiData is cleared so no stale
                // aggregate remains, but sogokei keeps its previous contents.
                MessageBox.Show(this.Win, Message.EZ999_011, Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                this.ShukeiData = null;
                return false;
            }

            // 科目別集計結果の保持
            this.ShukeiData = ServiceUtility.GetResponseObject<IEnumerable<UdtKamokubetsuShukeiListRet>>(response);

            // Rebuilds the grand totals locally by grouping rows on MOTO_TEI_KBN and summing
            // SHUKEI_KG, with a null amount counted as 0. For example, rows (1, 100), (1, null)
            // and (2, 50) give {1: 100, 2: 50}.
            this.sogokei = this.ShukeiData.GroupBy(A => A.MOTO_TEI_KBN).Select(B => new KeyValuePair<int?, decimal?>(B.Key, B.Sum(C => C.SHUKEI_KG.HasValue ? C.SHUKEI_KG : 0))).ToDictionary(n => n.Key, n => n.Value);
            
            // 明細の再取得フラグをfalseへする
            this.IsUpdateFlg = false;
            return true;
        }

        /// <summary>
        /// 科目別明細一覧情報を取得する
        /// </summary>
        /// <param name="prm">送信パラメータ</param>
        /// <returns>awailter/await</returns>
        private async Task<IEnumerable<UdtKamokubetsuMeisaiListRet>> getKamokubetsuMeisaiListAsync(WsKamokubetsuMeisaiListPrm prm)
        {
            EsHttpClient httpClient = EsHttpClient.Instance;
            HttpResponseMessage response = await httpClient.SendRequestAsync(null, "E010_Mitsumori.svc/GetKamokubetsuMeisaiList", prm);

            // 科目別明細一覧の情報の更新
            string status = ServiceUtility.GetStatus(response);
            // On failure the method returns null before IsUpdateFlg is cleared, so the re-fetch
            // flag stays as it was.
            if ((ServiceStatusConstant.E010_GET_KAMOKUBETSU_MEISAI_LIST)Enum.Parse(typeof(ServiceStatusConstant.E010_GET_KAMOKUBETSU_MEISAI_LIST), status) != ServiceStatusConstant.E010_GET_KAMOKUBETSU_MEISAI_LIST.SUCCESS)
            {
                return null;
            }

            // 再取得フラグをfalseへする
            this.IsUpdateFlg = false;

            // The flag has already been cleared by this point, just before the list is
            // deserialized and returned.
            return ServiceUtility.GetResponseObject<IEnumerable<UdtKamokubetsuMeisaiListRet>>(response);
        }

        /// <summary>
        /// 科目別シミュレーション集計情報を取得する
        /// </summary>
        /// <returns>true:取得成功/false:取得失敗</returns>
        public async Task<bool> getShukeiSimDataAsync()
        {
            int? bukenNo = this.Panel.BukenInfo.BUKEN_NO;
            EsHttpClient httpClient = EsHttpClient.Instance;
            // Uses the same endpoint as getShukeiDataAsync, but the body is read as the simulation
            // aggregate type and stored on the panel's SimulationControl.
            HttpResponseMessage response = await httpClient.SendRequestAsync(null, "E010_Mitsumori.svc/GetKamokubetsuShukeiList", bukenNo);

            // 画面情報の更新
            string status = ServiceUtility.GetStatus(response);
            if ((ServiceStatusConstant.E010_GET_KAMOKUBETSU_SHUKEI_LIST)Enum.Parse(typeof(ServiceStatusConstant.E010_GET_KAMOKUBETSU_SHUKEI_LIST), status) != ServiceStatusConstant.E010_GET_KAMOKUBETSU_SHUKEI_LIST.SUCCESS)
            {
                // Shows the same error dialog as the plain aggregate fetch, owned by this.Win.
                MessageBox.Show(this.Win, Message.EZ999_011, Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                this.ShukeiData = null;
                return false;
            }

            // シミュレーション集計情報の保持
            this.Panel.SimulationControl.ShukeiData = ServiceUtility.GetResponseObject<IEnumerable<UdtKamokubetsuSimShukeiListRet>>(response);

            // シミュレーション集計情報の再取得フラグをfalseへする
            this.Panel.SimulationControl.IsUpdate = false;

            return true;
        }

        /// <summary>
        /// 科目別モード変更処理
        /// </summary>
        /// <param name="prm">科目別モード変更情報</param>
        /// <returns>awailter/await</returns>
        public async Task<bool> ChangeKamokubetsuModeAsync(WsChangeKamokubetsuModePrm prm)
        {
            // 読み取り専用の場合
            if (this.Panel.IsReadOnly)
            {
                // Returns true without contacting the server, so callers proceed as if the mode
                // change succeeded.
                return true;
            }

            EsHttpClient httpClient = EsHttpClient.Instance;
            HttpResponseMessage response = await httpClient.SendRequestAsync(null, "E010_Mitsumori.svc/ChgKamokubetsuMode", prm);

            string status = ServiceUtility.GetStatus(response);

            // 変更出来なかった場合
            if ((ServiceStatusConstant.E010_CHANGE_KAMOKUBETSU_MODE)Enum.Parse(typeof(ServiceStatusConstant.E010_CHANGE_KAMOKUBETSU_MODE), status) != ServiceStatusConstant.E010_CHANGE_KAMOKUBETSU_MODE.SUCCESS)
            {

                // 排他先取得
                IEnumerable<UdtHaitaUserListRet> ret = ServiceUtility.GetResponseObject<IEnumerable<UdtHaitaUserListRet>>(response);

                // On failure the response body holds the users holding the lock. Only LOGIN_ID and
                // USER_NM are copied into the type the lock-holder dialog expects.
                var userList = ret.Select(A => new UdtUchiwakeHaitaRet(){ LOGIN_ID= A.LOGIN_ID,USER_NM= A.USER_NM}).ToList();

                // The dialog is modal and centered on the panel's window. False is returned only
                // after the user closes it.
                var win = new Z010_010_HaitaInfo(userList);
                win.Owner = this.Panel.Win;
                win.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                win.ShowDialog();

                return false;

            }

            return true;
        }

        /// <summary>
        /// 科目別の解除処理
        /// </summary>
        /// <returns>true:正常終了/false:ロック解除エラー</returns>
        public async Task<bool> KamokuHaitaUnLockAsync()
        {
            // 読み取り専用の場合
            if (this.Panel.IsReadOnly)
            {
                // Unlike ChangeKamokubetsuModeAsync, a read-only panel returns false here, which
                // per the documented return value reads as an unlock error.
                return false;
            }

            EsHttpClient httpClient = EsHttpClient.Instance;
            // The cast to Window selects the overload whose first parameter is a Window. Only the
            // endpoint is passed, with no parameter object.
            HttpResponseMessage response = await httpClient.SendRequestAsync((System.Windows.Window)null, "E010_Mitsumori.svc/KamokuHaitaUnLock");

            // ロック解除の結果
            string status = ServiceUtility.GetStatus(response);

            if ((ServiceStatusConstant.E010_KAMOKU_HAITA_UNLOCK)Enum.Parse(typeof(ServiceStatusConstant.E010_KAMOKU_HAITA_UNLOCK), status) != ServiceStatusConstant.E010_KAMOKU_HAITA_UNLOCK.SUCCESS)
            {
                // Any status other than SUCCESS is reported as a failed unlock.
                return false;
            }

            return true;
        }

    }
}
