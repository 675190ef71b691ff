/*
 * Builds the right-click menu for masterSpread and reloads the screen's master data from the web
 * service. loadMasterData awaits each fetch in turn through the shared EsHttpClient instance and
 * stores the results in fields of the class: combo sources, shiborikomiTekiyoInfoList,
 * mstSizeIshikiKakeRtBList and meishoTekiyoTreeData. Only after every fetch has finished does it
 * run shiborikomiMstData and refreshMasterFlg. Each fetch method checks both the returned status
 * and the payload, and on failure shows an error dialog and closes the window.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_CLIENT.Utility;
using GrapeCity.Windows.SpreadGrid;
using System.Net.Http;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using JalvoRia.ExcelCreator;
using static K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant;
using BRATEFEN.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// サイズイシキ紐付けRtBMaster メンテナンス
    /// </summary>
    public partial class K0E0_023_SizeIshikiKakeRtBMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {
        /// <summary>
        /// スプレッドに右クリックメニュー追加する
        /// </summary>
        /// <remarks>
        /// 追加データはリソースハンドリング対応
        /// </remarks>
        private void menuItemChangeLast()
        {
            /* コンテキストメニュー */
            ContextMenu ctx = new ContextMenu();

            /* コピー */
            MenuItem miCopy = new MenuItem();
            // Items are added in display order: copy, cut, the two paste actions, then row insert
            // and delete.
            miCopy.Name = "menuCopy";
            miCopy.Header = Resource.Display.BTN_COPY;
            miCopy.Click += new RoutedEventHandler(copy_Click);
            ctx.Items.Add(miCopy);

            /* 切り取り */
            MenuItem miCut = new MenuItem();
            miCut.Name = "menuCut";
            miCut.Header = Resource.Display.BTN_CUT;
            miCut.Click += new RoutedEventHandler(cut_Click);
            ctx.Items.Add(miCut);

            /* 行挿入貼付 */
            MenuItem miPasteInsert = new MenuItem();
            // Paste-insert and paste-overwrite are separate items with their own handlers, so the
            // two paste modes stay distinct.
            miPasteInsert.Name = "pasteInsert";
            miPasteInsert.Header = Resource.Display.BTN_PASTE_INSERT;
            miPasteInsert.Click += new RoutedEventHandler(pasteInsert_Click);
            ctx.Items.Add(miPasteInsert);

            /* 行上書貼付 */
            MenuItem miPasteUpdate = new MenuItem();
            miPasteUpdate.Name = "pasteUpdate";
            miPasteUpdate.Header = Resource.Display.BTN_PASTE_OVERWRITE;
            miPasteUpdate.Click += new RoutedEventHandler(pasteUpdate_Click);
            ctx.Items.Add(miPasteUpdate);

            /* 行挿入 */
            MenuItem miInsert = new MenuItem();
            miInsert.Name = "menuInsert";
            miInsert.Header = Resource.Display.BTN_ADD_ROW;
            miInsert.Click += new RoutedEventHandler(insert_Click);
            ctx.Items.Add(miInsert);

            /* 行削除 */
            MenuItem miDelete = new MenuItem();
            miDelete.Name = "menuDelete";
            miDelete.Header = Resource.Display.BTN_DEL_ROW;
            miDelete.Click += new RoutedEventHandler(delete_Click);
            ctx.Items.Add(miDelete);

            /* セパレータ */
            Separator sp = new Separator();
            // The separator sets the Excel import and export items apart from the editing actions
            // above it.
            ctx.Items.Add(sp);

            /* エクセル取込 */
            MenuItem miImport = new MenuItem();
            miImport.Name = "menuImport";
            miImport.Header = Resource.Display.BTN_IMPORT_EXCEL;
            miImport.Click += new RoutedEventHandler(import_Click);
            ctx.Items.Add(miImport);

            /* エクセル出力 */
            MenuItem miExport = new MenuItem();
            miExport.Name = "menuExport";
            miExport.Header = Resource.Display.BTN_EXPORT_EXCEL;
            miExport.Click += new RoutedEventHandler(export_Click);
            ctx.Items.Add(miExport);

            // Assigning replaces any menu already set on masterSpread, so calling this method
            // again rebuilds the whole menu rather than adding to it.
            masterSpread.ContextMenu = ctx;
        }

        /// <summary>
        /// マスタデータを読み込み、スプレッドを再表示する
        /// </summary>
        private async void loadMasterData()
        {
            masterSpread.Focus();
            // Clearing importMstSizeIshikiKakeRtBList means rows left from an earlier Excel import
            // are not carried into the reloaded data.
            importMstSizeIshikiKakeRtBList.Clear();

            /* データ変更時はコンボボックスの内容を再取得 */
            if (dataChangeFlag)
            {
                // Both combo sources are refetched only while dataChangeFlag is set. The
                // applicability list is kept in shiborikomiTekiyoInfoList as well as bound to
                // tekiyoInfoCombo.
                meishoCombo.ItemsSource = await getBuzaiMeishoList();
                shiborikomiTekiyoInfoList = await getBuzaiTekiyoInfoList();
                tekiyoInfoCombo.ItemsSource = shiborikomiTekiyoInfoList;
            }

            // The master list is fetched on every call, whatever the flag says.
            mstSizeIshikiKakeRtBList = await getMstSizeIshikiKakeRtB();

            /* データ変更時はツリーを再取得 */
            if (dataChangeFlag)
            {
                // The bool result is not used here; the tree is read afterward from
                // meishoTekiyoTreeData, which getMasterMainteTree sets.
                await getMasterMainteTree();
            }

            // These steps come after every await, so they work on the data just fetched.
            shiborikomiMstData();
            meishoCombo.UpdateProperties();
            refreshMasterFlg();
            // The flag is cleared last. The next call then skips the combo and tree fetches unless
            // something sets the flag again.
            dataChangeFlag = false;
        }

        /// <summary>
        /// 部材名称リストを取得する
        /// </summary>
        /// <returns>部材名称リスト（取得失敗時はnull）</returns>
        private async Task<IEnumerable<UdtMstBuzaiMeisho>> getBuzaiMeishoList()
        {
            // The same client instance is shared by all three fetch methods.
            EsHttpClient client = EsHttpClient.Instance;

            /* 検索条件 */
            WsMstMeishoTekiyoKey key = new WsMstMeishoTekiyoKey();
            UdtMeishoTekiyoPrm prm = new UdtMeishoTekiyoPrm();
            // The key holds a single parameter with MEISHO_CD and TEKIYO_CD both null. Each fetch
            // method in this file builds this same key.
            prm.MEISHO_CD = null;
            prm.TEKIYO_CD = null;
            List<UdtMeishoTekiyoPrm> prmList = new List<UdtMeishoTekiyoPrm>();
            prmList.Add(prm);
            key.MeishoTekiyoPrm = prmList;

            // The call is awaited, so the UI thread is free while the request is in flight.
            HttpResponseMessage response = await client.SendRequestAsync(this, "K0E0_MstMeishoTekiyo.svc/GetMstBuzaiMeishoList", key);
            string status = ServiceUtility.GetStatus(response);

            // The status string is parsed into the enum by member name; a status that names no
            // member makes Enum.Parse throw before the check is reached. A null payload is treated
            // the same as an ERROR status.
            if ((K0E0_GET_MST_MEISHO_LIST)Enum.Parse(typeof(K0E0_GET_MST_MEISHO_LIST), status) == K0E0_GET_MST_MEISHO_LIST.ERROR
                || ServiceUtility.GetResponseObject<IEnumerable<UdtMstBuzaiMeisho>>(response) == null)
            {
                // On failure the window closes and null comes back, so the caller receives null in
                // place of a list.
                MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                this.Close();
                return null;
            }

            // The response body is deserialized a second time here; the object checked above is
            // not reused.
            return ServiceUtility.GetResponseObject<IEnumerable<UdtMstBuzaiMeisho>>(response);
        }

        /// <summary>
        /// 部材適用情報リストを取得する
        /// </summary>
        /// <returns>部材適用情報リスト（取得失敗時はnull）</returns>
        private async Task<IEnumerable<UdtMstBuzaiTekiyoInf>> getBuzaiTekiyoInfoList()
        {
            EsHttpClient client = EsHttpClient.Instance;

            /* 検索条件 */
            WsMstMeishoTekiyoKey key = new WsMstMeishoTekiyoKey();
            UdtMeishoTekiyoPrm prm = new UdtMeishoTekiyoPrm();
            prm.MEISHO_CD = null;
            prm.TEKIYO_CD = null;
            List<UdtMeishoTekiyoPrm> prmList = new List<UdtMeishoTekiyoPrm>();
            prmList.Add(prm);
            key.MeishoTekiyoPrm = prmList;

            HttpResponseMessage response = await client.SendRequestAsync(this, "K0E0_MstMeishoTekiyo.svc/GetMstBuzaiTekiyoInfoList", key);
            string status = ServiceUtility.GetStatus(response);

            // This check works like the one in getBuzaiMeishoList, with its own status enum.
            if ((K0E0_GET_MST_TEKIYO_INFO_LIST)Enum.Parse(typeof(K0E0_GET_MST_TEKIYO_INFO_LIST), status) == K0E0_GET_MST_TEKIYO_INFO_LIST.ERROR
                || ServiceUtility.GetResponseObject<IEnumerable<UdtMstBuzaiTekiyo>>(response) == null)
            {
                MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                this.Close();
                return null;
            }

            // On success the applicability list is returned for loadMasterData to bind and store.
            return ServiceUtility.GetResponseObject<IEnumerable<UdtMstBuzaiTekiyoInf>>(response);
        }

        /// <summary>
        /// 名称適用ツリーを取得する
        /// </summary>
        /// <returns>取得成功時はtrue</returns>
        private async Task<bool> getMasterMainteTree()
        {
            EsHttpClient client = EsHttpClient.Instance;

            /* 検索条件 */
            WsMstMeishoTekiyoKey key = new WsMstMeishoTekiyoKey();
            UdtMeishoTekiyoPrm prm = new UdtMeishoTekiyoPrm();
            prm.MEISHO_CD = null;
            prm.TEKIYO_CD = null;
            List<UdtMeishoTekiyoPrm> prmList = new List<UdtMeishoTekiyoPrm>();
            prmList.Add(prm);
            key.MeishoTekiyoPrm = prmList;

            // The tree comes from a different service endpoint than the two name lists, but uses
            // the same key shape.
            HttpResponseMessage response = await client.SendRequestAsync(this, "K0E0_MstSizeIshikiKakeRtB.svc/GetMstMeishoTekiyoTree", key);
            string status = ServiceUtility.GetStatus(response);

            if ((K0E0_GET_MEISHO_TEKIYO_TREE)Enum.Parse(typeof(K0E0_GET_MEISHO_TEKIYO_TREE), status) == K0E0_GET_MEISHO_TEKIYO_TREE.ERROR
                || ServiceUtility.GetResponseObject<IEnumerable<UdtMeishoTekiyoTree>>(response) == null)
            {
                // The failure handling is the same as in the other fetch methods, but this method
                // reports it through a false return.
                MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                this.Close();
                return false;
            }

            // The tree is stored in a field instead of being returned, which is why loadMasterData
            // ignores the result of the task.
            meishoTekiyoTreeData = ServiceUtility.GetResponseObject<IEnumerable<UdtMeishoTekiyoTree>>(response);
            return true;
        }
    }
}
