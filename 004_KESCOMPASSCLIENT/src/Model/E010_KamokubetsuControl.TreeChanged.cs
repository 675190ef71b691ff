/*
 * Loads per-kamoku aggregation and detail data from the E010_Mitsumori web service and reacts to
 * selection changes in the kamoku tree. Each loader sends its request through the shared
 * EsHttpClient.Instance, reads the status string with ServiceUtility.GetStatus and parses it into
 * that service's status enum. Any value other than SUCCESS ends the call with false or null, and
 * success deserializes the response body. TreeChanged is the event entry point: it restores the
 * old node while isTreeChanging is set, and otherwise passes the new and old nodes to the handler
 * for the current Panel.ShoriMode.
 */
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 科目別集計Control
    /// </summary>
    public partial class E010_KamokubetsuControl
    {
        #region === 科目別集計リスト表示処理 ===

        /// <summary>
        /// 科目別集計リストの表示
        /// </summary>
        public async Task<bool> getShukeiShitaDataAsync()
        {
            // 現場番号取得
            int? bukenNo = this.Panel.BukenInfo.BUKEN_NO;

            // 科目別集計リスト取得サービス呼出
            var httpClient = EsHttpClient.Instance;
            // The request body is only the site number, which may be null when BukenInfo carries
            // none.
            HttpResponseMessage response = await httpClient.SendRequestAsync(null, "E010_Mitsumori.svc/GetKamokubetsuShukeiList", bukenNo);
            string status = ServiceUtility.GetStatus(response);
            // The status string must be a defined name of the enum, because Enum.Parse throws for
            // an unknown name rather than returning a failure value.
            if ((ServiceStatusConstant.E010_GET_KAMOKUBETSU_SHUKEI_LIST)Enum.Parse(typeof(ServiceStatusConstant.E010_GET_KAMOKUBETSU_SHUKEI_LIST), status) != ServiceStatusConstant.E010_GET_KAMOKUBETSU_SHUKEI_LIST.SUCCESS)
            {
                // On failure the user sees an error dialog owned by Win, and the caller receives
                // false.
                MessageBox.Show(Win, Resource.Message.EZ999_011, Resource.Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                ShukeiData = null;
                return false;
            }

            // On success the list is stored on the shita-mitsumori control, not on this instance,
            // and that control's update flag is cleared.
            Panel.ShitaMitControl.ShukeiData = ServiceUtility.GetResponseObject<IEnumerable<UdtKamokubetsuShukeiListRet>>(response);
            Panel.ShitaMitControl.IsUpdateFlg = false;
            return true;
        }

        #endregion

        #region === 科目別ツリーノード変更処理 ===

        /// <summary>
        /// 科目別集計ツリー変更時の処理
        /// </summary>
        /// <param name="e">イベントオブジェクト</param>
        public async void TreeChanged(RoutedPropertyChangedEventArgs<object> e)
        {
            //チェック状態変更中は処理を行わない
            if (isTreeChanging)
            {
                //古いノードのチェック状態を戻す
                Tree.SelectedCancel((ITreeNode)e.OldValue);
                // Returning here keeps the mode handlers from running while a check-state change
                // is still in progress.
                return;
            }

            // A null new value means no node is selected, so there is nothing to load.
            if (e.NewValue == null)
                return;

            // The `as` casts give null for nodes of any other type, so the handlers may receive a
            // null newNode or oldNode.
            VmTree<UdtKamokubetsuMeisaiTreeRet> newNode = e.NewValue as VmTree<UdtKamokubetsuMeisaiTreeRet>;
            VmTree<UdtKamokubetsuMeisaiTreeRet> oldNode = e.OldValue as VmTree<UdtKamokubetsuMeisaiTreeRet>;

            //科目別モード時
            if (Panel.ShoriMode == E010_MitsumoriCommon.SHORI_MODE.KAMOKUBETSU)
            {
                // Each branch is awaited before focus moves. If ShoriMode matches none of the
                // three modes, no handler runs but focus still moves.
                await treeChangeActionAsync(newNode, oldNode);
            }
            //シュミレーションモード時
            else if (Panel.ShoriMode == E010_MitsumoriCommon.SHORI_MODE.SIMULATION)
            {
                await simTreeChangeActionAsync(newNode, oldNode);
            }
            //下見積時
            else if (Panel.ShoriMode == E010_MitsumoriCommon.SHORI_MODE.SHITA_MITSUMORI)
            {
                await shitaTreeChangeActionAsync(newNode, oldNode);
            }
            //フォーカスを外す
            Panel.Win.Focus();
            // Focusing the window first and then Spread takes keyboard focus off the tree after
            // the data is shown.
            Spread.Focus();
        }

        /// <summary>
        /// 科目別明細詳細リストを作成する
        /// </summary>
        /// <param name="selectShukeiIndexs">選択クラス科目別</param>
        /// <param name="selectMeisaiIndexs">選択クラス科目別</param>
        private async Task<IEnumerable<UdtReadKamokubetsuMeisaiDetailListRet>> getKamokubetsuSelectedMeisaiListAsync(IList<UdtKamokubetsuShukeiListRet> selectShukeiIndexs, IList<UdtKamokubetsuMeisaiListRet> selectMeisaiIndexs)
        {
            // 判定取得サービス呼出
            var prm = new WsKamokubetsuSelectedMeisaiListPrm();
            // Both selection lists go to the service unchanged, so the service decides how the
            // aggregation and detail selections combine.
            prm.selectShukeiIndexs = selectShukeiIndexs;
            prm.selectMeisaiIndexs = selectMeisaiIndexs;

            var httpClient = EsHttpClient.Instance;
            HttpResponseMessage response = await httpClient.SendRequestAsync(null, "E010_Mitsumori.svc/GetKamokubetsuSelectedMeisaiList", prm);
            string status = ServiceUtility.GetStatus(response);
            if ((ServiceStatusConstant.E010_GET_KAMOKUBETSU_SELECTED_MEISAI_LIST)Enum.Parse(typeof(ServiceStatusConstant.E010_GET_KAMOKUBETSU_SELECTED_MEISAI_LIST), status) != ServiceStatusConstant.E010_GET_KAMOKUBETSU_SELECTED_MEISAI_LIST.SUCCESS)
            {
                // Null marks a failed call, and no dialog is shown here, so callers must check for
                // null themselves.
                return null;
            }
            // The update flag is cleared only after a successful fetch, so the freshly loaded
            // detail counts as unmodified.
            IsUpdateFlg = false;
            return ServiceUtility.GetResponseObject<IEnumerable<UdtReadKamokubetsuMeisaiDetailListRet>>(response);
        }

        /// <summary>
        /// 下見積科目別明細詳細リストを作成する
        /// </summary>
        /// <param name="selectShukeiIndexs">選択クラス科目別</param>
        /// <param name="selectMeisaiIndexs">選択クラス科目別</param>
        private async Task<IEnumerable<UdtKamokubetsuShitaMitsumoriMeisaiDetailListRet>> getShitaKamokubetsuSelectedMeisaiListAsync(IList<UdtKamokubetsuShukeiListRet> selectShukeiIndexs, IList<UdtKamokubetsuMeisaiListRet> selectMeisaiIndexs)
        {
            // 判定取得サービス呼出
            var prm = new WsKamokubetsuShitaSelectedMeisaiList();
            prm.selectShukeiIndexs = selectShukeiIndexs;
            prm.selectMeisaiIndexs = selectMeisaiIndexs;

            var httpClient = EsHttpClient.Instance;
            // This call takes the same selection parameters as the method above but uses the
            // shita-mitsumori endpoint and result type.
            HttpResponseMessage response = await httpClient.SendRequestAsync(null, "E010_Mitsumori.svc/GetKamokubetsuShitaSelectedMeisaiList", prm);
            string status = ServiceUtility.GetStatus(response);
            // The status is checked against the same enum as the non-shita detail list.
            if ((ServiceStatusConstant.E010_GET_KAMOKUBETSU_SELECTED_MEISAI_LIST)Enum.Parse(typeof(ServiceStatusConstant.E010_GET_KAMOKUBETSU_SELECTED_MEISAI_LIST), status) != ServiceStatusConstant.E010_GET_KAMOKUBETSU_SELECTED_MEISAI_LIST.SUCCESS)
            {
                return null;
            }
            IsUpdateFlg = false;
            return ServiceUtility.GetResponseObject<IEnumerable<UdtKamokubetsuShitaMitsumoriMeisaiDetailListRet>>(response);
        }

        /// <summary>
        /// 下見積GYOSHAを作成する
        /// </summary>
        /// <param name="KamokuMeisaiDetail">下見積科目別明細詳細</param>
        public async Task<IEnumerable<UdtShitamitsumoriGyoshaInf>> GetShitaKamokuGyoshaDetail(IEnumerable<UdtKamokubetsuShitaMitsumoriMeisaiDetailListRet> KamokuMeisaiDetail)
        {
            // 判定取得サービス呼出
            var prm = new WsKamokubetsuShitaSelectedGyoshaList();
            // The detail rows passed in make up the entire request body for the gyosha lookup.
            prm.selectPrm = KamokuMeisaiDetail;

            var httpClient = EsHttpClient.Instance;
            HttpResponseMessage response = await httpClient.SendRequestAsync(null, "E010_Mitsumori.svc/GetKamokuShitaMitsumoriGyosha", prm);
            string status = ServiceUtility.GetStatus(response);
            if ((ServiceStatusConstant.E010_GET_SHITA_MITSUMORI_GYOSHA)Enum.Parse(typeof(ServiceStatusConstant.E010_GET_SHITA_MITSUMORI_GYOSHA), status) != ServiceStatusConstant.E010_GET_SHITA_MITSUMORI_GYOSHA.SUCCESS)
            {
                // Null again marks failure, and IsUpdateFlg is left as it was.
                return null;
            }
            // Clearing the flag here also resets this control's update state after a gyosha fetch.
            IsUpdateFlg = false;
            return ServiceUtility.GetResponseObject<IEnumerable<UdtShitamitsumoriGyoshaInf>>(response);
        }
        #endregion
    }
}
