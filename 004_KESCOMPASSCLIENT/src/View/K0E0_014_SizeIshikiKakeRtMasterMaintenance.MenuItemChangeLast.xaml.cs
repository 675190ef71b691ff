/*
 * Builds the master grid's context menu and loads the screen's data asynchronously from web
 * services. asyncGetInitData drives the load: it fills the sedaiList combo once, reloads the name
 * and tekiyo-info combos and the tree only while ComboChengeFlg is true, and fetches the master
 * rows on every call. It then filters them, refreshes flags and clears the flag, so later calls
 * reload only the rows. The two fetch helpers post the same all-null key and, on a failure status
 * or an empty response, show an error dialog, close the window and return null.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Threading.Tasks;
using GrapeCity.Windows.SpreadGrid;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.Constant;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// K0E0_014_SizeIshikiKakeRtMasterMaintenance.xaml の相互作用ロジック
    /// </summary>
    public partial class K0E0_014_SizeIshikiKakeRtMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {
        #region メニュー
        /// <summary>
        /// メニューのアイテムを作ります。
        /// </summary>
        private void menuItemChangeLast()
        {
            // Items are added in display order: copy, cut, two paste modes, add row, delete row, a
            // separator, then Excel import and export. The Name strings differ from the variable
            // names; for example, the add-row item is named menuInsert.
            ContextMenu contextMenu1 = new ContextMenu();
            MenuItem menuCopy = new MenuItem();
            menuCopy.Name = "menuCopy";
            menuCopy.Header = Resource.Display.BTN_COPY;
            menuCopy.Click += new RoutedEventHandler(copy_Click);
            contextMenu1.Items.Add(menuCopy);
            MenuItem menuCut = new MenuItem();
            menuCut.Name = "menuCut";
            menuCut.Header = Resource.Display.BTN_CUT;
            menuCut.Click += new RoutedEventHandler(cut_Click);
            contextMenu1.Items.Add(menuCut);
            MenuItem menuInsert = new MenuItem();
            menuInsert.Name = "pasteInsert";
            menuInsert.Header = Resource.Display.BTN_PASTE_INSERT;
            menuInsert.Click += new RoutedEventHandler(pasteInsert_Click);
            contextMenu1.Items.Add(menuInsert);
            MenuItem menuUpdate = new MenuItem();
            menuUpdate.Name = "pasteUpdate";
            menuUpdate.Header = Resource.Display.BTN_PASTE_OVERWRITE;
            menuUpdate.Click += new RoutedEventHandler(pasteUpdate_Click);
            contextMenu1.Items.Add(menuUpdate);
            MenuItem menuAddRow = new MenuItem();
            menuAddRow.Name = "menuInsert";
            menuAddRow.Header = Resource.Display.BTN_ADD_ROW;
            menuAddRow.Click += new RoutedEventHandler(insert_Click);
            contextMenu1.Items.Add(menuAddRow);
            MenuItem menuDelRow = new MenuItem();
            menuDelRow.Name = "menuDelete";
            menuDelRow.Header = Resource.Display.BTN_DEL_ROW;
            menuDelRow.Click += new RoutedEventHandler(delete_Click);
            contextMenu1.Items.Add(menuDelRow);
            Separator menuSeparator = new Separator();
            contextMenu1.Items.Add(menuSeparator);
            MenuItem menuImport = new MenuItem();
            menuImport.Name = "menuImport";
            menuImport.Header = Resource.Display.BTN_IMPORT_EXCEL;
            menuImport.Click += new RoutedEventHandler(import_Click);
            contextMenu1.Items.Add(menuImport);
            MenuItem menuExport = new MenuItem();
            menuExport.Name = "menuExport";
            menuExport.Header = Resource.Display.BTN_EXPORT_EXCEL;
            menuExport.Click += new RoutedEventHandler(export_Click);
            contextMenu1.Items.Add(menuExport);

            // The menu is attached to masterSpread, so it opens only on that grid.
            this.masterSpread.ContextMenu = contextMenu1;
        }
        #endregion

        //=====================================================================================================
        //===============================================非同期初期化処理（ここから）==========================
        //=====================================================================================================
        #region 非同期初期化データ取得

        /// <summary>
        /// [機 　能]  非同期初期化データ取得
        /// [備 　考]
        /// </summary>
        private async void asyncGetInitData()
        {
            this.masterSpread.Focus();

            // Clearing the pending import list first keeps rows from an earlier import out of this
            // load.
            this.importMstSizeIshikiKakeRtList.Clear();

            // The sedaiList combo is filled only while its ItemsSource is still null, so repeated
            // calls do not reload it.
            if (this.sedaiList.ItemsSource == null)
            {
                await settingSedaiCombo();
            }

            // When either helper fails it has already closed the window, and the null it returns
            // is assigned here as the ItemsSource.
            if (this.ComboChengeFlg == true)
            {
                this.meishoCombo.ItemsSource = await getBuzaiMeishoList();
                // The list is kept in shiborikomiTekiyoInfoList as well as bound to the combo, so
                // other code can read it from the field.
                this.shiborikomiTekiyoInfoList = await getBuzaiTekiyoInfoList();
                this.tekiyoInfoCombo.ItemsSource = this.shiborikomiTekiyoInfoList;
            }
            // Master rows are fetched on every call, after the combos, whatever the flag's value.
            this.mstSizeIshikiKakeRtList = await getMstSizeIshikiKakeRt();

            if (this.ComboChengeFlg == true)
            {
                await this.getMasterMainteTree();
            }
            // Filtering runs only after the rows, and when the flag is set the tree, have been
            // loaded.
            this.shiborikomiMstData();
            ((ComboBoxCellType)this.meishoCombo).UpdateProperties();

            this.refreshMasterFlg();
            // Resetting the flag after the load means the next call skips the combo and tree
            // requests unless the flag is set again.
            this.ComboChengeFlg = false;

        }
        #endregion


        #region 部材名称一覧マスタ取得
        /// <summary>
        /// 部材名称一覧マスタ取得
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtMstBuzaiMeisho>> getBuzaiMeishoList()
        {
            var clientHttp = EsHttpClient.Instance;

            // Both MEISHO_CD and TEKIYO_CD are null, and the key is sent as a one-element list.
            var postData = new WsMstMeishoTekiyoKey();
            UdtMeishoTekiyoPrm temp = new UdtMeishoTekiyoPrm();
            temp.MEISHO_CD = null;
            temp.TEKIYO_CD = null;

            UdtMeishoTekiyoPrm udtMeishoTekiyoPrm_ = temp;

            postData.MeishoTekiyoPrm = new List<UdtMeishoTekiyoPrm> { udtMeishoTekiyoPrm_ };

            var httpResponse = await clientHttp.SendRequestAsync(this, "K0E0_MstMeishoTekiyo.svc/GetMstBuzaiMeishoList", postData);
            var status = ServiceUtility.GetStatus(httpResponse);

            // Enum.Parse turns the status text into a member of K0E0_GET_MST_MEISHO_LIST and
            // throws ArgumentException if no member has that name. A SEARCH_FAILURE status or a
            // null response body counts as a failure.
            if ((ServiceStatusConstant.K0E0_GET_MST_MEISHO_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0E0_GET_MST_MEISHO_LIST),
                                                       status) == ServiceStatusConstant.K0E0_GET_MST_MEISHO_LIST.SEARCH_FAILURE
                || ServiceUtility.GetResponseObject<IEnumerable<UdtMstBuzaiMeisho>>(httpResponse) == null)

            {
                System.Windows.MessageBox.Show(Resource.Message.EZ999_003,
                    Resource.Display.DLG_GET_MASTER_ERROR,
                    MessageBoxButton.OK, MessageBoxImage.Error);
                // The window is closed before returning, but the caller still resumes after its
                // await with the null value.
                this.Close();
                return default(IEnumerable<UdtMstBuzaiMeisho>);
            }

            // The response body is read a second time here to produce the result.
            return ServiceUtility.GetResponseObject<IEnumerable<UdtMstBuzaiMeisho>>(httpResponse);
        }
        #endregion

        #region 部材適用情報取得
        /// <summary>
        /// 部材適用情報取得
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtMstBuzaiTekiyoInf>> getBuzaiTekiyoInfoList()
        {
            var clientHttp = EsHttpClient.Instance;

            var postData = new WsMstMeishoTekiyoKey();
            UdtMeishoTekiyoPrm temp = new UdtMeishoTekiyoPrm();
            temp.MEISHO_CD = null;
            temp.TEKIYO_CD = null;

            UdtMeishoTekiyoPrm udtMeishoTekiyoPrm_ = temp;

            postData.MeishoTekiyoPrm = new List<UdtMeishoTekiyoPrm> { udtMeishoTekiyoPrm_ };

            // Uses the same all-null key as the name list, but posts it to the tekiyo-info
            // endpoint.
            var httpResponse = await clientHttp.SendRequestAsync(this, "K0E0_MstMeishoTekiyo.svc/GetMstBuzaiTekiyoInfoList", postData);
            var status = ServiceUtility.GetStatus(httpResponse);

            // The status is parsed against K0E0_GET_MST_TEKIYO_INFO_LIST. The null check reads the
            // body as UdtMstBuzaiTekiyo items, while the return below reads it as
            // UdtMstBuzaiTekiyoInf.
            if ((ServiceStatusConstant.K0E0_GET_MST_TEKIYO_INFO_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0E0_GET_MST_TEKIYO_INFO_LIST),
                                                       status) == ServiceStatusConstant.K0E0_GET_MST_TEKIYO_INFO_LIST.SEARCH_FAILURE
                || ServiceUtility.GetResponseObject<IEnumerable<UdtMstBuzaiTekiyo>>(httpResponse) == null)

            {
                System.Windows.MessageBox.Show(Resource.Message.EZ999_003,
                    Resource.Display.DLG_GET_MASTER_ERROR,
                    MessageBoxButton.OK, MessageBoxImage.Error);
                // As in the name-list fetch, the window is closed and null is returned to
                // asyncGetInitData.
                this.Close();
                return default(IEnumerable<UdtMstBuzaiTekiyoInf>);
            }

            return ServiceUtility.GetResponseObject<IEnumerable<UdtMstBuzaiTekiyoInf>>(httpResponse);
        }
        #endregion
        //=====================================================================================================
        //===============================================非同期初期化処理（ここまで）==========================
        //=====================================================================================================
    }
}
