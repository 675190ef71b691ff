/*
 * Reloads the master-maintenance screen from web services. GetMasterData clears the import list,
 * fetches the generation list, and takes the generation number of the first entry whose
 * HAIFU_BU_FLAG equals MINUS_ONE into sedaiNO. Only while dataChangeFlag is set does it also
 * reload the type, subject and detail combo sources for that generation and refresh the update
 * tree. After that it fetches the master list, builds the filter data, updates the type combo and
 * clears dataChangeFlag. The two list helpers each post a key for one generation, then either
 * return the deserialized payload or show an error and close the window.
 */
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using GrapeCity.Windows.SpreadGrid;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// K0E0_021_IshikiSeigyoBMasterMaintenance.xaml の相互作用ロジック
    /// </summary>
    public partial class K0E0_021_IshikiSeigyoBMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {
        
        /// <summary>
        /// シートデータ取得
        /// </summary>
        public override async void GetMasterData()
        {
            // The catch only rethrows. Because the method is async void, any exception is raised
            // on the caller's synchronization context, not returned to a caller.
            try
            {
                //シートのフォーカスを解除
                masterSpread.Focus();

                //取込用リストをクリア
                this.importMstIshikiSeigyoBList.Clear();

                //世代一覧取得
                IEnumerable<UdtMstSedaiKanriDetail> sedaiKanriList = await this.getMstSedaiKanriDetailList();

                //世代情報取得
                if (sedaiKanriList.Count() >= 1)
                {
                    // 設計部is降順の先頭行の世代Noを取得
                    sedaiNO = sedaiKanriList.Where(x => x.HAIFU_BU_FLAG == ItemConstant.MINUS_ONE).FirstOrDefault().SEDAI_NO;
                }
                else
                {
                    // With no generation rows there is no generation number to query by, so the
                    // screen reports a master-fetch error and closes.
                    System.Windows.MessageBox.Show(Message.EZ999_003, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    this.Close();
                    // The return stops the combo, master and tree loading after the window has
                    // closed.
                    return;
                }

                // データ変更ありの場合のみ、シートデータを再取得する
                if (dataChangeFlag)
                {
                    //設計部IS降順の先頭行の世代Noを取得
                    var highGenerationNo = sedaiKanriList.Where(x => x.HAIFU_BU_FLAG == ItemConstant.MINUS_ONE).FirstOrDefault().SEDAI_NO;

                    //種目データ取得
                    this.shumokuCombo.ItemsSource = await this.getShumokuList(highGenerationNo);

                    // 科目データを取得する
                    this.shiborikomiKamokuList = await this.getKamokuList(highGenerationNo);

                    // 科目データを取得する
                    // 絞り込み用のデータを作成する為のため、科目データを再取得する
                    this.kamokuCombo.ItemsSource = this.shiborikomiKamokuList;

                    //細目データ取得
                    this.shiborikomiSaimokuList = await this.GetMstSaimokuList(highGenerationNo);

                    // 細目データを取得する
                    // 絞り込み用のデータを作成する為のため、細目データを再取得する
                    this.saimokuCombo.ItemsSource = this.shiborikomiSaimokuList;

                }

                // マスタ取得
                mstIshikiSeigyoBList = await this.GetMstIshikiSeigyoBListWsCall();

                // データ変更ありの場合のみ、更新ツリー状態を取得する。
                if (dataChangeFlag)
                {
                    // マスタを更新しているならマスタ更新ツリー状態を更新する
                    await this.getMasterMainteTree();
                }

                // 絞り込み用のマスタを作成する
                this.shiborikomiMstData();

                //基礎テーブルの種目名を取得するため、コンボボックスのアイテム情報を更新する
                ((CellTypeBase)this.shumokuCombo).UpdateProperties();

                // マスタ再取得フラグ設定
                this.refreshMasterFlg();

                // データ変更フラグをリセット
                dataChangeFlag = false;

            }
            catch
            {
                // A bare throw keeps the original stack trace.
                throw;
            }
        }

        /// <summary>
        /// 種目リストの取得
        /// </summary>
        /// <returns>種目リスト</returns>
        private async Task<IEnumerable<UdtMstShumoku>> getShumokuList(int? sedaiNo)
        {
            //通信クラスのインスタンス化
            EsHttpClient http = EsHttpClient.Instance;

            //検索条件取得
            WsMstShumokuKamokuSaimokuKey key = new WsMstShumokuKamokuSaimokuKey();
            // Value throws InvalidOperationException when sedaiNo is null, so callers must pass a
            // generation number.
            key.SEDAI_NO = sedaiNo.Value;
            UdtShumokuKamokuSaimokuPrm prm = new UdtShumokuKamokuSaimokuPrm()
            {
                SHUMOKU_CD = null,
                KAMOKU_CD = null,
                SAIMOKU_CD = null
            };
            // The key carries exactly one parameter row, and all three of its codes are null.
            key.ShumokuKamokuSaimokuPrm = new List<UdtShumokuKamokuSaimokuPrm>() { prm };

            //取得処理
            HttpResponseMessage response = await http.SendRequestAsync(this, "K0E0_MstShumokuKamokuSaimoku.svc/GetMstShumokuList", key);

            // The status string is read from the response and then parsed as a member name of the
            // service's status enum.
            string status = ServiceUtility.GetStatus(response);

            // Enum.Parse throws ArgumentException if the status string is not a member name. The
            // list is accepted only when the status is not ERROR and the body deserializes to a
            // non-null list.
            if (((ServiceStatusConstant.K0E0_GET_MST_SHUMOKU_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0E0_GET_MST_SHUMOKU_LIST), status) != ServiceStatusConstant.K0E0_GET_MST_SHUMOKU_LIST.ERROR) && (ServiceUtility.GetResponseObject <IEnumerable<UdtMstShumoku >>(response) != null))
            {
                // The response body is deserialized a second time here to produce the return
                // value.
                return ServiceUtility.GetResponseObject<IEnumerable<UdtMstShumoku>>(response);
            }
            else
            {
                // Both a failed status and an empty body lead to the same error dialog.
                System.Windows.MessageBox.Show(Message.EZ999_003, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                this.Close();
                // The caller receives null after the window has already been closed, and
                // GetMasterData assigns the result to the combo source as it is.
                return null;
            }
            
        }

        /// <summary>
        /// 科目リストの取得
        /// </summary>
        /// <param name="sedaiNo"></param>
        /// <returns>科目リスト</returns>
        private async Task<IEnumerable<UdtMstKamoku>> getKamokuList(int? sedaiNo)
        {
            //通信クラスのインスタンス化
            EsHttpClient http = EsHttpClient.Instance;

            //検索条件取得
            WsMstShumokuKamokuSaimokuKey key = new WsMstShumokuKamokuSaimokuKey();
            // As in the type-list helper, a null sedaiNo throws here before any request is sent.
            key.SEDAI_NO = sedaiNo.Value;
            UdtShumokuKamokuSaimokuPrm prm = new UdtShumokuKamokuSaimokuPrm()
            {
                SHUMOKU_CD = null,
                KAMOKU_CD = null,
                SAIMOKU_CD = null
            };
            // The request has the same shape as the type-list key and differs only in the service
            // path.
            key.ShumokuKamokuSaimokuPrm = new List<UdtShumokuKamokuSaimokuPrm>() { prm };

            //取得処理
            HttpResponseMessage response = await http.SendRequestAsync(this, "K0E0_MstShumokuKamokuSaimoku.svc/GetMstKamokuList", key);

            // The status must parse into the subject-list status enum.
            string status = ServiceUtility.GetStatus(response);

            // A status other than ERROR alone is not enough; a null deserialized body also takes
            // the error branch.
            if (((ServiceStatusConstant.K0E0_GET_MST_KAMOKU_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0E0_GET_MST_KAMOKU_LIST), status) != ServiceStatusConstant.K0E0_GET_MST_KAMOKU_LIST.ERROR) && (ServiceUtility.GetResponseObject<IEnumerable<UdtMstKamoku>>(response) != null))
            {
                // The result becomes the subject filter list in GetMasterData and is also used as
                // the subject combo source.
                return ServiceUtility.GetResponseObject<IEnumerable<UdtMstKamoku>>(response);
            }
            else
            {
                System.Windows.MessageBox.Show(Message.EZ999_003, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                // Closing here does not stop GetMasterData, which continues with the detail-list
                // and master requests.
                this.Close();
                // A null result leaves the subject filter list null for the later
                // shiborikomiMstData step.
                return null;
            }
        }
    }
}
