/*
 * Loads the master data for this expense maintenance screen from web services and saves the rows
 * the user has edited. Each loader sends a request keyed by the generation number and parses the
 * returned status into a service-specific enum. On SERVICE_ERROR or a null payload, the loader
 * shows an error dialog, closes the window and returns null or false. getTreeData keeps its result
 * in the shumokuKamokuSaimokuTreeData field instead of returning it. UpdateMasterData runs the
 * input check, then the duplicate-key check, then builds the update list and writes it, stopping
 * at the first step that fails.
 */
#region using

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using GrapeCity.Windows.SpreadGrid;

using BRATEFEN.Utility;

using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;



#endregion

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// K0E0_010_KeihiMasterMaintenance.xaml の相互作用ロジック
    /// </summary>
    public partial class K0E0_010_KeihiMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {

        #region サービスリクエスト

        /// <summary>
        /// 経費データ取得
        /// </summary>
        private async Task<IEnumerable<UdtMstKeihi>> getMstKeihi()
        {
            var client = EsHttpClient.Instance;

            // The selected generation is unboxed to int and then widened to int?, so it must hold
            // a boxed int when this runs. That value is the whole request body.
            var response = await client.SendRequestAsync(this, "K0E0_MstKeihi.svc/GetMstKeihiList", (int?)(int)this.sedaiList.SelectedValue);
            
            var statusCode = ServiceUtility.GetStatus(response);

            // The payload is deserialized here only to test it for null. The success branch
            // deserializes it a second time.
            if ((ServiceStatusConstant.K0E0_MST_KEIHI)Enum.Parse(typeof(ServiceStatusConstant.K0E0_MST_KEIHI), statusCode) == ServiceStatusConstant.K0E0_MST_KEIHI.SERVICE_ERROR || ServiceUtility.GetResponseObject<IEnumerable<UdtMstKeihi>>(response) == null)
            {
                MessageBox.Show(Message.EZ999_003, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                // The window is closed before returning null, so a caller that receives null
                // should not go on using this screen.
                this.Close();
                return null;
            }
            else
            {
                return ServiceUtility.GetResponseObject<IEnumerable<UdtMstKeihi>>(response);
            }
        }

        /// <summary>
        /// 勘定科目リストの取得
        /// </summary>
        /// <param name="sedai">世代</param>
        private async Task<IEnumerable<UdtMstKamoku>> getKamokuList(int sedai)
        {

            var client = EsHttpClient.Instance;

            #region 引数設定

            WsMstShumokuKamokuSaimokuKey key = new WsMstShumokuKamokuSaimokuKey();

            // Unlike getTreeData, this method takes the generation as an argument rather than
            // reading sedaiList itself.
            key.SEDAI_NO = sedai;

            // The key carries a list with exactly one parameter object, and all three of its codes
            // are left null.
            var kamoku = new UdtShumokuKamokuSaimokuPrm
            {
                SHUMOKU_CD = null,
                KAMOKU_CD = null,
                SAIMOKU_CD = null,
            };

            key.ShumokuKamokuSaimokuPrm = new List<UdtShumokuKamokuSaimokuPrm> { kamoku };

            #endregion

            // Same endpoint family as getSaimokuList, with the same key shape. Only the operation
            // and the result type differ.
            var response = await client.SendRequestAsync(this, "K0E0_MstShumokuKamokuSaimoku.svc/GetMstKamokuList", key);

            var statusCode = ServiceUtility.GetStatus(response);

            if ((ServiceStatusConstant.K0E0_GET_MST_KAMOKU_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0E0_GET_MST_KAMOKU_LIST), statusCode) == ServiceStatusConstant.K0E0_GET_MST_KAMOKU_LIST.SERVICE_ERROR || ServiceUtility.GetResponseObject<IEnumerable<UdtMstKamoku>>(response) == null)
            {
                MessageBox.Show(Message.EZ999_003, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);

                this.Close();
                return null;
            }
            else
            {
                return ServiceUtility.GetResponseObject<IEnumerable<UdtMstKamoku>>(response);
            }

        }

        /// <summary>
        /// 細目リストの取得
        /// </summary>
        /// <param name="sedai">世代</param>
        private async Task<IEnumerable<UdtMstSaimoku>> getSaimokuList(int sedai)
        {

            var client = EsHttpClient.Instance;

            #region 引数設定

            WsMstShumokuKamokuSaimokuKey key = new WsMstShumokuKamokuSaimokuKey();

            key.SEDAI_NO = sedai;

            var saimoku = new UdtShumokuKamokuSaimokuPrm
            {
                SHUMOKU_CD = null,
                KAMOKU_CD = null,
                SAIMOKU_CD = null,
            };

            key.ShumokuKamokuSaimokuPrm = new List<UdtShumokuKamokuSaimokuPrm> { saimoku };

            #endregion

            var response = await client.SendRequestAsync(this, "K0E0_MstShumokuKamokuSaimoku.svc/GetMstSaimokuList", key);

            var statusCode = ServiceUtility.GetStatus(response);

            // The status is parsed into this service's own enum, so the string must name a member
            // of K0E0_GET_MST_SAIMOKU_LIST.
            if ((ServiceStatusConstant.K0E0_GET_MST_SAIMOKU_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0E0_GET_MST_SAIMOKU_LIST), statusCode) == ServiceStatusConstant.K0E0_GET_MST_SAIMOKU_LIST.SERVICE_ERROR || ServiceUtility.GetResponseObject<IEnumerable<UdtMstSaimoku>>(response) == null)
            {
                MessageBox.Show(Message.EZ999_003, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);

                this.Close();
                return null;
            }
            else
            {
                return ServiceUtility.GetResponseObject<IEnumerable<UdtMstSaimoku>>(response);
            }

        }

        /// <summary>
        /// 科目細目ツリーリストの取得
        /// </summary>
        /// <returns></returns>
        public override async Task<bool> getTreeData()
        {

            var client = EsHttpClient.Instance;

            #region 引数設定

            WsMstShumokuKamokuSaimokuKey key = new WsMstShumokuKamokuSaimokuKey();

            // The generation comes straight from the selector and is cast to int, so a selection
            // must exist before the tree is requested.
            key.SEDAI_NO = (int)this.sedaiList.SelectedValue;

            var shuKaSaimoku = new UdtShumokuKamokuSaimokuPrm
            {
                SHUMOKU_CD = null,
                KAMOKU_CD = null,
                SAIMOKU_CD = null,
            };

            key.ShumokuKamokuSaimokuPrm = new List<UdtShumokuKamokuSaimokuPrm> { shuKaSaimoku };

            #endregion

            var response = await client.SendRequestAsync(this, "K0E0_MstKeihi.svc/GetMstShuKaSaimokuTree", key);

            var statusCode = ServiceUtility.GetStatus(response);

            // On failure the existing tree field is left untouched and false is returned after the
            // window closes.
            if ((ServiceStatusConstant.K0E0_GET_SHUMOKU_KAMOKU_SAIMOKU_TREE)Enum.Parse(typeof(ServiceStatusConstant.K0E0_GET_SHUMOKU_KAMOKU_SAIMOKU_TREE), statusCode) == ServiceStatusConstant.K0E0_GET_SHUMOKU_KAMOKU_SAIMOKU_TREE.SERVICE_ERROR || ServiceUtility.GetResponseObject<IEnumerable<UdtShumokuKamokuSaimokuTree>>(response) == null)
            {
                MessageBox.Show(Message.EZ999_003, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);

                this.Close();
                return false;
            }
            else
            {
                // The tree is stored on the instance rather than returned. The bool only tells the
                // caller whether the field was refreshed.
                this.shumokuKamokuSaimokuTreeData = ServiceUtility.GetResponseObject<IEnumerable<UdtShumokuKamokuSaimokuTree>>(response);

                return true;
            }

        }

        #endregion


        #region イベント処理


        /// <summary>
        /// マスタ登録処理
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        public override async Task<bool> UpdateMasterData()
        {

            // 入力チェック
            if (this.checkKeyKomoku() > 0)
            {
                // Any nonzero count from checkKeyKomoku stops the save before the duplicate check
                // or any request is made.
                MessageBox.Show(MstMessage.EK000_001, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            // primaryCheck returns a row when the edited data collides on the primary key, and
            // null when there is no collision.
            UdtMstKeihi cnt = this.primaryCheck(this.mstKeihiEdit);

            // 主キー同一存在チェックエラー
            if(cnt != null)
            {
                MessageBox.Show(string.Format(MstMessage.EK000_008, MstDisplay.TXT_KEIHI_KEY), Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);

                // 該当行のセルを活性化状態にする
                this.masterSpread.SelectedItem = this.mstKeihiEdit.Where(ii => cnt.SHUMOKU_CD == ii.SHUMOKU_CD.Trim()
                                                                            && cnt.KAMOKU_CD == ii.KAMOKU_CD.Trim()
                                                                            && cnt.SAIMOKU_CD == ii.SAIMOKU_CD.Trim()
                                                                            && cnt.MEISHO_CD == ii.MEISHO_CD.Trim()
                                                                            && cnt.TEKIYO_CD == ii.TEKIYO_CD.Trim()).FirstOrDefault();

                // The added range starts at ActiveRowIndex, read after SelectedItem was set above,
                // so the highlight follows the colliding row.
                this.masterSpread.Select(new CellRange(this.masterSpread.ActiveRowIndex, -1, 1, 1), SelectionType.Add);

                return false;
            }

            var updateDataList = this.makingUpdateData();

            // With nothing to update, only the flags are refreshed and false is returned with no
            // message. A save with no changes therefore reads as not saved.
            if (updateDataList.Count() == 0)
            {
                this.refreshMasterFlg();
                return false;
            }

            // データの更新
            if (await this.writeMstData(updateDataList) == false)
            {
                // The write result is awaited before the message, so the error dialog appears only
                // after the request has finished.
                MessageBox.Show(MstMessage.EK000_002, Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            // True is reached only when the input check passes, no key collides, the update list
            // is not empty and the write succeeds.
            return true;
        }


        #endregion
    }
}
