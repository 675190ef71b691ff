/*
 * Reloads the master data for the dimension unit price B screen from the web service and binds it
 * to the screen's fields and combos. masterDataImport first commits any row being edited by
 * focusing the spread. Only when dataChangeFlag is set does it refetch the name and application
 * lookups and the name/application tree; it always refetches the unit price B rows for bukenNO.
 * Each fetch helper sends one request through EsHttpClient.Instance and parses the returned status
 * string into its own screen-specific enum. On LIST_NONE or a null payload, a helper shows an
 * error dialog, closes the window and returns null or false. Each await finishes before the next
 * request starts, so the calls run strictly one after another.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Threading.Tasks;
using System.Net.Http;
using GrapeCity.Windows.SpreadGrid;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.Common.Constant;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.Constant;
using static K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// K0E0_022_寸法単価B入力画面
    /// </summary>
    public partial class K0E0_022_SizeTankaBMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {
        #region --------------------非公開メソッド--------------------
        #region masterDataImport マスタデータ取込
        /// <summary>
        /// マスタデータを取込
        /// </summary>
        protected async void masterDataImport()
        {
            //フォーカスを持たせて行を確定
            ((UIElement)(masterSpread)).Focus();
            //初期化
            importMstSizeTankaBList.Clear();
            // When the flag is false the combos keep the item sources from the previous load, so
            // repeated imports without changes skip two requests.
            if (this.dataChangeFlag)
            {
                this.meishoCombo.ItemsSource = await this.getBuzaiMeishoList();
                //部材適用情報の取得
                this.shiborikomiTekiyoInfoList = await this.getBuzaiTekiyoInfoList();
                // The list is also held in the field, so the class can read it without going
                // through the combo.
                this.tekiyoInfoCombo.ItemsSource = shiborikomiTekiyoInfoList;
            }
            //寸法単価B情報取得
            mstSizeTankaBList = await getMstSizeTanka();

            //変更があった場合ツリーを更新
            if (this.dataChangeFlag)
            {
                //名称適用ツリーの取得
                await getMasterMainteTree();
            }
            // 絞り込み項目を設定
            shiborikomiMstData();
            meishoCombo.UpdateProperties();
            refreshMasterFlg();
            //変更フラグOFF
            this.dataChangeFlag = false;
        }
        #endregion

        #region getMstSizeTanka 寸法単価Bの検索
        /// <summary>
        /// 寸法単価取得
        /// </summary>
        private async Task<IEnumerable<UdtMstSizeTankaB>> getMstSizeTanka()
        {
            // 寸法単価Bマスタ取得通信
            var response = await EsHttpClient.Instance.SendRequestAsync<int?>(this,
                          "K0E0_MstSizeTankaB.svc/GetMstSizeTankaBList", bukenNO.Value);
            // Enum.Parse throws ArgumentException when the status string matches no member name of
            // K0E0_MST_SIZE_TANKA_B, so an unexpected status surfaces as an exception rather than
            // a dialog.
            var status = ServiceUtility.GetStatus(response);
            // Either an empty-list status or a payload that deserializes to null counts as a
            // failed master fetch.
            if ((K0E0_MST_SIZE_TANKA_B)Enum.Parse(typeof(K0E0_MST_SIZE_TANKA_B), status)
                == K0E0_MST_SIZE_TANKA_B.LIST_NONE
                || ServiceUtility.GetResponseObject<IEnumerable<UdtMstSizeTankaB>>(response) == null)
            {
                // The dialog is modal, so the window closes only after the user presses OK.
                MessageBox.Show(Message.EZ999_003,
                      Display.DLG_GET_MASTER_ERROR,
                      MessageBoxButton.OK,
                      MessageBoxImage.Error
                      );
                // The screen derives from Window through its base class, so it can close itself
                // here.
                Window visibleWindow = this;
                visibleWindow.Close();
                // The caller still receives this null, assigns it to mstSizeTankaBList and carries
                // on with the remaining steps.
                return null;
            }

            // The payload is deserialized a second time here; the instance checked in the
            // condition is not reused.
            return ServiceUtility.GetResponseObject<IEnumerable<UdtMstSizeTankaB>>(response);
        }

        #endregion
        #region getMasterMainteTree 名称適用ツリー取得
        /// <summary>
        /// 名称適用ツリーの取得
        /// </summary>
        private async Task<bool> getMasterMainteTree()
        {
            //名称適用ツリー取得通信
            var response = await EsHttpClient.Instance.SendRequestAsync<WsMstMeishoTekiyoKey>(this
                                                                , "K0E0_MstSizeTankaB.svc/GetMstMeishoTekiyoTree"
                                                                    , new WsMstMeishoTekiyoKey
                                                                    {
                                                                        MeishoTekiyoPrm = new List<UdtMeishoTekiyoPrm>
                                                                        {
                                                                            new UdtMeishoTekiyoPrm
                                                                                   { MEISHO_CD = null
                                                                                   , TEKIYO_CD = null
                                                                                   }
                                                                        }});
            // The request carries a single parameter whose name and application codes are both
            // null.
            var status = ServiceUtility.GetStatus(response);
            if ((K0E0_GET_MEISHO_TEKIYO_TREE)Enum.Parse(typeof(K0E0_GET_MEISHO_TEKIYO_TREE), status)
                == K0E0_GET_MEISHO_TEKIYO_TREE.LIST_NONE
                || ServiceUtility.GetResponseObject<IEnumerable<UdtMeishoTekiyoTree>>(response) == null)
            {
                MessageBox.Show(Message.EZ999_003,
                      Display.DLG_GET_MASTER_ERROR,
                      MessageBoxButton.OK,
                      MessageBoxImage.Error);
                Window visibleWindow = this;
                visibleWindow.Close();
                return false;
            }

            // The tree is stored in a field rather than returned; the bool result only reports
            // success, and masterDataImport does not read it.
            meishoTekiyoTreeData = ServiceUtility.GetResponseObject<IEnumerable<UdtMeishoTekiyoTree>>(response);
            return true;
        }
        #endregion
        #region getBuzaiMeishoList 部材名称CD一覧を取得
        #endregion
        #region getBuzaiTekiyoInfoList 部材適用情報一覧を取得
        /// <summary>
        /// 部材適用一覧を取得
        /// </summary>
        private async Task<IEnumerable<UdtMstBuzaiTekiyoInf>> getBuzaiTekiyoInfoList()
        {
            // 適用情報取得通信
            var response = await EsHttpClient.Instance.SendRequestAsync<WsMstMeishoTekiyoKey>(this,
                          "K0E0_MstMeishoTekiyo.svc/GetMstBuzaiTekiyoInfoList", new WsMstMeishoTekiyoKey
                          {
                              MeishoTekiyoPrm = new List<UdtMeishoTekiyoPrm>{
                                 new UdtMeishoTekiyoPrm { MEISHO_CD = null
                                                        , TEKIYO_CD = null}
                              }
                          });
            // The request is sent to the name/application service with a single parameter whose
            // name and application codes are both null.
            var status = ServiceUtility.GetStatus(response);
            // Same failure rule as the other fetches: an empty-list status or a null payload.
            if ((K0E0_GET_MST_TEKIYO_INFO_LIST)Enum.Parse(typeof(K0E0_GET_MST_TEKIYO_INFO_LIST), status)
                == K0E0_GET_MST_TEKIYO_INFO_LIST.LIST_NONE
                || ServiceUtility.GetResponseObject<IEnumerable<UdtMstBuzaiTekiyo>>(response) == null)
            {
                MessageBox.Show(Message.EZ999_003,
                      Display.DLG_GET_MASTER_ERROR,
                      MessageBoxButton.OK,
                      MessageBoxImage.Error);
                Window visibleWindow = this;
                // Closing happens inside the awaited call, before the rest of masterDataImport
                // resumes.
                visibleWindow.Close();
                return null;
            }

            // On success the deserialized list is returned and becomes the application combo's
            // item source.
            return ServiceUtility.GetResponseObject<IEnumerable<UdtMstBuzaiTekiyoInf>>(response);
        }
        #endregion
        #endregion
    }
}
