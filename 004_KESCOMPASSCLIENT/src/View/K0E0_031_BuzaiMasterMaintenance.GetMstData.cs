/*
 * Loads six master lists from HTTP services for this maintenance screen and either binds them to
 * grid dropdowns or keeps them in fields. Each method sends one request with no owner window,
 * parses the response status into that service's own enum and checks that the payload
 * deserializes. On failure, the method shows a master-fetch error dialog and returns false. The
 * unit, name-class and procurement-class lists become the item sources of combo cell types on the
 * panel. The category tree and the two equipment lists are stored in treeData, allBuzaiMeishoList
 * and allBuzaiTekiyoList for other members of the class to use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Design;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.Utility;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class K0E0_031_BuzaiMasterMaintenance : K000_BaseMasterMaintenance
    {
        #region メソッド

        #region 共通処理

        #region システム共通

        #region 単位マスタの取得

        /// <summary>
        /// 単位マスタを取得します。
        /// </summary>
        private async System.Threading.Tasks.Task<bool> GetMstTani()
        {
          //ServiceDataに値を設定
          var vDat = EsHttpClient.Instance;

          //Serviceメソッドを呼出(データ取得開始)
          var response = await vDat.SendRequestAsync((System.Windows.Window)null, "K0A0_MstTani.svc/GetMstTaniList");

          //レスポンスから、Status（Xmlタグの名前から処理を判断するもの）を取得
          var status = ServiceUtility.GetStatus(response);
          //エラーであれば、エラーメッセージを表示
          if ((ServiceStatusConstant.K0A0_MST_TANI)Enum.Parse(typeof(ServiceStatusConstant.K0A0_MST_TANI), status) == ServiceStatusConstant.K0A0_MST_TANI.ERROR || ServiceUtility.GetResponseObject<IEnumerable<UdtMstTani>>(response) == null)
          {
            // Reached when the parsed status is ERROR or the payload comes back null. A status
            // string that Enum.Parse cannot read throws instead and never reaches this dialog.
            MessageBox.Show(MstMessage.EK0E0_008, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
            // Returning false here leaves taniCellType untouched, so any earlier items stay bound.
            return false;
          }

          // The new instance is never filled. It only appears inside the lambdas, so
          // GetPropertyName receives property names instead of string literals.
          var tani = new UdtMstTani();
          // The dropdown shows each unit's TANI_NM text, but the cell keeps TANI_CD as its
          // selected value, so a row stores the unit code rather than its name.
          this.panel.taniCellType.ContentPath = CommonUtility.GetPropertyName(() => tani.TANI_NM);
          this.panel.taniCellType.SelectedValuePath = CommonUtility.GetPropertyName(() => tani.TANI_CD);
          // The payload is read a second time here. The condition above has already shown that it
          // is not null.
          var data = ServiceUtility.GetResponseObject<IEnumerable<UdtMstTani>>(response);
          // ToArray enumerates the response once, so the cell type holds a fixed snapshot of the
          // units.
          this.panel.taniCellType.ItemsSource = data.ToArray();
          // Called only after the display path, value path and item source have all been assigned.
          this.panel.taniCellType.UpdateProperties();

          // True tells the caller that the unit dropdown is populated.
          return true;
        }

        #endregion

        #region 名称分類マスタの取得

        /// <summary>
        /// 名称分類マスタを取得します。
        /// </summary>
        private async System.Threading.Tasks.Task<bool> GetMstMeishoBunrui()
        {
          //ServiceDataに値を設定
          var vDat = EsHttpClient.Instance;

          //Serviceメソッドを呼出(データ取得開始)
          var response = await vDat.SendRequestAsync((System.Windows.Window)null, "K0A0_MstMeishoBunrui.svc/GetMstMeishoBunruiList");

          //レスポンスから、Status（Xmlタグの名前から処理を判断するもの）を取得
          var status = ServiceUtility.GetStatus(response);
          //エラーであれば、エラーメッセージを表示
          if ((ServiceStatusConstant.K0A0_MST_MEISHO_BUNRUI)Enum.Parse(typeof(ServiceStatusConstant.K0A0_MST_MEISHO_BUNRUI), status) == ServiceStatusConstant.K0A0_MST_MEISHO_BUNRUI.ERROR || ServiceUtility.GetResponseObject<IEnumerable<UdtMstMeishoBunrui>>(response) == null)
          {
            // Follows the same failure path as the unit fetch, but with its own message so the
            // user can tell which master failed to load.
            MessageBox.Show(MstMessage.EK0E0_009, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
            return false;
          }

          // The instance only serves to name properties inside the lambdas, as in the unit fetch.
          var meishoBunrui = new UdtMstMeishoBunrui();
          // Rows store MEISHO_BUNRUI_CD while the dropdown shows MEISHO_BUNRUI_NM.
          this.panel.meishoBunruiCellType.ContentPath = CommonUtility.GetPropertyName(() => meishoBunrui.MEISHO_BUNRUI_NM);
          this.panel.meishoBunruiCellType.SelectedValuePath = CommonUtility.GetPropertyName(() => meishoBunrui.MEISHO_BUNRUI_CD);
          var data = ServiceUtility.GetResponseObject<IEnumerable<UdtMstMeishoBunrui>>(response);
          // Replaces any previously bound name classes with a fresh array.
          this.panel.meishoBunruiCellType.ItemsSource = data.ToArray();
          this.panel.meishoBunruiCellType.UpdateProperties();

          // True once meishoBunruiCellType has its new items and paths.
          return true;
        }

        #endregion

        #region 調達分類マスタの取得

        /// <summary>
        /// 調達分類マスタを取得します。
        /// </summary>
        private async System.Threading.Tasks.Task<bool> GetMstChotatsuBunrui()
        {
          //ServiceDataに値を設定
          var vDat = EsHttpClient.Instance;

          //Serviceメソッドを呼出(データ取得開始)
          var response = await vDat.SendRequestAsync((System.Windows.Window)null, K_ESCOMPASS_CLIENT_LIB.Constant.ServiceConstant.K0A0_MST_CHOTATSU_BUNRUI_GET_CHOTATSU_BUNRUI);

          //レスポンスから、Status（Xmlタグの名前から処理を判断するもの）を取得
          var status = ServiceUtility.GetStatus(response);
          //エラーであれば、エラーメッセージを表示
          if ((ServiceStatusConstant.K0A0_MST_CHOTATSU_BUNRUI)Enum.Parse(typeof(ServiceStatusConstant.K0A0_MST_CHOTATSU_BUNRUI), status) == ServiceStatusConstant.K0A0_MST_CHOTATSU_BUNRUI.ERROR || ServiceUtility.GetResponseObject<IEnumerable<UdtMstChotatsuBunrui>>(response) == null)
          {
            // Unlike the two fetches above, the endpoint comes from a shared constant. The error
            // handling is otherwise the same.
            MessageBox.Show(MstMessage.EK0E0_010, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
            return false;
          }

          var chotatsuBunrui = new UdtMstChotatsuBunrui();
          // Rows store CHOTATSU_BUNRUI_CD while the dropdown shows CHOTATSU_BUNRUI_NM.
          this.panel.chotatsuBunruiCellType.ContentPath = CommonUtility.GetPropertyName(() => chotatsuBunrui.CHOTATSU_BUNRUI_NM);
          this.panel.chotatsuBunruiCellType.SelectedValuePath = CommonUtility.GetPropertyName(() => chotatsuBunrui.CHOTATSU_BUNRUI_CD);
          var data = ServiceUtility.GetResponseObject<IEnumerable<UdtMstChotatsuBunrui>>(response);
          // ToArray fixes the procurement classes at the moment of the fetch.
          this.panel.chotatsuBunruiCellType.ItemsSource = data.ToArray();
          this.panel.chotatsuBunruiCellType.UpdateProperties();

          // True once chotatsuBunruiCellType is populated.
          return true;
        }

        #endregion

        #region 分野大中小細分類ツリーマスタの取得

        /// <summary>
        /// 分野大中小細分類ツリーマスタを取得します。
        /// </summary>
        private async System.Threading.Tasks.Task<bool> GetBunyaDaiChuShoSaiBunruiTree()
        {
          //ServiceDataに値を設定
          var vDat = EsHttpClient.Instance;

          //Serviceメソッドを呼出(データ取得開始)
          var response = await vDat.SendRequestAsync((System.Windows.Window)null, "K0E0_MstBuzai.svc/GetBunyaDaiChuShoSaiBunruiTree");

          //レスポンスから、Status（Xmlタグの名前から処理を判断するもの）を取得
          var status = ServiceUtility.GetStatus(response);
          //エラーであれば、エラーメッセージを表示
          if ((ServiceStatusConstant.K0E0_MST_BUZAI_GET_BUNYA_DAI_CHU_SHO_SAI_BUNRUI_TREE)Enum.Parse(typeof(ServiceStatusConstant.K0E0_MST_BUZAI_GET_BUNYA_DAI_CHU_SHO_SAI_BUNRUI_TREE), status) == ServiceStatusConstant.K0E0_MST_BUZAI_GET_BUNYA_DAI_CHU_SHO_SAI_BUNRUI_TREE.ERROR || ServiceUtility.GetResponseObject<IEnumerable<UdtBunyaDaiChuShoBunruiTree>>(response) == null)
          {
            // On failure treeData keeps whatever it held before this call.
            MessageBox.Show(MstMessage.EK0E0_007, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
            return false;
          }

          // The tree is not bound to any control here. It is stored in treeData for other members
          // of the class, and each successful call replaces the whole array.
          this.treeData = ServiceUtility.GetResponseObject<IEnumerable<UdtBunyaDaiChuShoBunruiTree>>(response).ToArray();

          // True only after treeData holds the new tree.
          return true;
        }

        #endregion

        #endregion

        #region EsCompass固有

        #region 「武器備品名称マスタ」の取得

        /// <summary>
        /// 武器備品名称マスタを取得します。
        /// </summary>
        /// <param name="flgWait">プログレスバーの表示フラグ</param>
        private async System.Threading.Tasks.Task<bool> GetMstBuzaiMeisho(bool flgWait)
        {
          //ServiceDataに値を設定
          var vDat = EsHttpClient.Instance;

          //Serviceメソッドを呼出(データ取得開始)
          var response = await vDat.SendRequestAsync((System.Windows.Window)null, "K0E0_MstBuzai.svc/GetMstBuzaiMeisho");

          //レスポンスから、Status（Xmlタグの名前から処理を判断するもの）を取得
          var status = ServiceUtility.GetStatus(response);
          //エラーであれば、エラーメッセージを表示
          if ((ServiceStatusConstant.K0E0_MST_BUZAI_GET_MST_BUZAI_MEISHO)Enum.Parse(typeof(ServiceStatusConstant.K0E0_MST_BUZAI_GET_MST_BUZAI_MEISHO), status) == ServiceStatusConstant.K0E0_MST_BUZAI_GET_MST_BUZAI_MEISHO.ERROR || ServiceUtility.GetResponseObject<IEnumerable<UdtMstBuzaiMeisho>>(response) == null)
          {
            #region エラー

            // The check above covers both a reported ERROR status and a payload that is missing or
            // cannot be deserialized.
            MessageBox.Show(MstMessage.EK0E0_006, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);

            #endregion

            // False leaves allBuzaiMeishoList as it was before this call.
            return false;
          }
          else
          {
            #region 武器備品名マスタ情報取得

            //レスポンスから、マスタデータ情報を取得
            var result = ServiceUtility.GetResponseObject<IEnumerable<UdtMstBuzaiMeisho>>(response);

            // Replaces allBuzaiMeishoList with a new array, so a repeated call discards the
            // previous names rather than appending to them.
            this.allBuzaiMeishoList = result.ToArray();

            #endregion
          }

          // True once allBuzaiMeishoList holds the latest server data.
          return true;
        }

        #endregion

        #region 「武器備品摘要マスタ」の取得

        /// <summary>
        /// 武器備品摘要マスタを取得します。
        /// </summary>
        /// <param name="flgWait">プログレスバーの表示フラグ</param>
        private async System.Threading.Tasks.Task<bool> GetMstBuzaiTekiyo(bool flgWait)
        {
          //ServiceDataに値を設定
          var vDat = EsHttpClient.Instance;

          //Serviceメソッドを呼出(データ取得開始)
          var response = await vDat.SendRequestAsync((System.Windows.Window)null, "K0E0_MstBuzai.svc/GetMstBuzaiTekiyo");

          //レスポンスから、Status（Xmlタグの名前から処理を判断するもの）を取得
          var status = ServiceUtility.GetStatus(response);
          //エラーであれば、エラーメッセージを表示
          if ((ServiceStatusConstant.K0E0_MST_BUZAI_GET_MST_BUZAI_TEKIYO)Enum.Parse(typeof(ServiceStatusConstant.K0E0_MST_BUZAI_GET_MST_BUZAI_TEKIYO), status) == ServiceStatusConstant.K0E0_MST_BUZAI_GET_MST_BUZAI_TEKIYO.ERROR || ServiceUtility.GetResponseObject<IEnumerable<UdtMstBuzaiTekiyo>>(response) == null)
          {
            #region エラー

            // Follows the same failure handling as the name-list fetch, with its own message for
            // the summary master.
            MessageBox.Show(MstMessage.EK0E0_005, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);

            #endregion

            // False leaves allBuzaiTekiyoList unchanged.
            return false;
          }
          else
          {
            #region 武器備品摘要マスタ情報取得

            //レスポンスから、マスタデータ情報を取得
            var result = ServiceUtility.GetResponseObject<IEnumerable<UdtMstBuzaiTekiyo>>(response);

            // Overwrites allBuzaiTekiyoList with a fresh snapshot. An empty response yields an
            // empty array, not null.
            this.allBuzaiTekiyoList = result.ToArray();

            #endregion
          }

          // True once allBuzaiTekiyoList has been refreshed.
          return true;
        }

        #endregion

        #endregion

        #endregion

        #endregion
    }
}
