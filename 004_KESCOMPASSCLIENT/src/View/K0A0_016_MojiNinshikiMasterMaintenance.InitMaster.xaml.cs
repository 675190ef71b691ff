/*
 * Loads and edits a character-recognition master. initMaster fetches the company list into a
 * selector, then the master rows, deep-copies them into an editable collection bound to the grid,
 * and wires change, row and paste handlers. The untouched list (mstMojiNinshikiList) and the
 * edited copy (mstMojiNinshikiListEdit) are kept side by side so the predicates can compare them
 * and classify rows by UPDATE_CD. setMakerMaster posts edited rows to the service and turns the
 * returned status into a boolean.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using GrapeCity.Windows.SpreadGrid;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.Base;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Net.Http;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.Constant;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// K0A0_016_MojiNinshikiMasterMaintenance.xaml の相互作用ロジック
    /// </summary>
    public partial class K0A0_016_MojiNinshikiMasterMaintenance : K0C0_000_BaseC_MasterMaintenance
    {
        /// <summary>
        /// マスタの初期化
        /// </summary>
        protected async void initMaster()
        {

            // スプレッドロック解除
            masterSpread.Focus();
            // Imported rows and undo/redo history are cleared so a repeated initialisation does
            // not replay edits made against the previously loaded rows.
            this.importMstMojiNinshikiList.Clear();
            UndoList.Clear();
            RedoList.Clear();

            // Display and value paths are set before any ItemsSource is assigned, so the list
            // shows company names while SelectedValue yields company numbers.
            sedaiList.DisplayMemberPath = DT_TOROKU_KAISHA_NM;
            sedaiList.SelectedValuePath = DT_TOROKU_KAISHA_NO;

            // 世代会社一覧取得
            bool isSuccess = await getMeisaiGakushuKaishaList();
            // On failure an error dialog is shown and the window is closed.
            if (!isSuccess)
            {
                MessageBox.Show(Message.EZ999_003, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                this.Close();
            }
            sedaiSelect.Content = "会社一覧";

            // 世代会社を初期値集計先選択に設定
            if (sedaiList.ItemsSource == null)
            {
                // ItemsSource is assigned only on the first run, so later re-initialisations keep
                // the company the user already selected; index 0 preselects the first company.
                sedaiList.ItemsSource = this.allMeisaiGakushuKaishaList;
                sedaiList.SelectedIndex = 0;
            }

            // マスタ情報を取得
            this.mstMojiNinshikiList = await this.getMakerMaster();
            // A null result means the master fetch failed. Returning here leaves the grid bound to
            // whatever it showed before.
            if (this.mstMojiNinshikiList == null)
            {
                return;
            }

            // The deep copy lets grid edits change only the edit list, leaving mstMojiNinshikiList
            // as the reference that isNotUnchangedMaster compares against.
            this.mstMojiNinshikiListEdit = CommonUtility.DeepCopy(new ObservableCollection<UdtMstMojiNinshiki>(this.mstMojiNinshikiList));

            foreach (var item in this.mstMojiNinshikiListEdit)
            {
                // Each editable row reports its own property changes to the screen's handler; the
                // subscription is made on the fresh copies each time.
                item.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.mojiNinshikiMaster_PropertyChanged);
            }

            // The active cell is captured before ItemsSource is replaced, because rebinding moves
            // the cursor.
            var cellPosition = masterSpread.ActiveCellPosition;
            masterSpread.ItemsSource = this.mstMojiNinshikiListEdit;

            // For example, if the cursor was on row 10 and the reloaded list has only 5 rows, 5 >
            // 10 is false and the cursor falls back to cell (0,0).
            if (masterSpread.RowCount > cellPosition.Row)
            {
                // 元のセル位置に戻す
                masterSpread.ActiveCellPosition = cellPosition;
            }
            else
            {
                // 最大行数以上になっている場合は先頭にセルを戻す
                masterSpread.ActiveCellPosition = new GrapeCity.Windows.SpreadGrid.CellPosition(0, 0);
            }

            // 部材
            this.mstMojiBuzaiList = await this.GetMasterAsync();

            // These handlers are removed before being added, so a repeated initialisation keeps a
            // single subscription each.
            masterSpread.RowCollectionChanged -= this.masterSpread_RowCollectionChanged;
            masterSpread.RowCollectionChanged += this.masterSpread_RowCollectionChanged;

            // 文字認識用：列優先度の貼り付け処理の上書き
            masterSpread.ClipboardPasting -= masterSpread_ClipboardPasting;
            masterSpread.ClipboardPasting += masterSpread_ClipboardPasting;
        }

        /// <summary>
        /// マスタ更新
        /// </summary>
        /// <param name="updateMstDataList">更新データ</param>
        /// <returns>更新成功:true, 更新失敗:false</returns>
        private async Task<bool> setMakerMaster(IEnumerable<UdtMstMojiNinshiki> updateMstDataList)
        {
            HttpResponseMessage responseMessage;
            var client = EsHttpClient.Instance;

            // The edited rows are sent as the request body to the write endpoint.
            responseMessage = await client.SendRequestAsync(this, "K0A0_MstMojiNinshiki.svc/WriteMstMainteMojiNinshiki", updateMstDataList);

            var status = ServiceUtility.GetStatus(responseMessage);

            // An empty status is checked before Enum.Parse, so it returns false instead of
            // throwing.
            if (string.IsNullOrEmpty(status) || (ServiceStatusConstant.K0A0_MST_MOJININSHIKI)Enum.Parse(typeof(ServiceStatusConstant.K0A0_MST_MOJININSHIKI), status) == ServiceStatusConstant.K0A0_MST_MOJININSHIKI.ERROR)
            {

                return false;
            }

            if (string.IsNullOrEmpty(status))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 全社明細学習会社情報の取得
        /// </summary>
        /// <returns>取得成功:true, 取得失敗:false</returns>
        private async Task<bool> getMeisaiGakushuKaishaList()
        {
            HttpResponseMessage responseMessage;

            EsHttpClient client = EsHttpClient.Instance;

            responseMessage = await client.SendRequestAsync(this, "K0A0_MstMeisaiGakushu.svc/GetMeisaiGakushuKaishaList");

            string status = ServiceUtility.GetStatus(responseMessage);

            // The status is parsed into the company-list enum. Either an ERROR status or a
            // response body that deserialises to null counts as failure.
            if ((ServiceStatusConstant.K0A0_GET_MEISAI_GAKUSHU_KAISHA_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0A0_GET_MEISAI_GAKUSHU_KAISHA_LIST), status) == ServiceStatusConstant.K0A0_GET_MEISAI_GAKUSHU_KAISHA_LIST.ERROR
                || ServiceUtility.GetResponseObject<IEnumerable<UdtMstMeisaiGakushuKaisha>>(responseMessage) == null)
            {
                MessageBox.Show(MstMessage.EK0A0_005, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            // The body is deserialised again and materialised into an array so the selector can be
            // bound to it.
            this.allMeisaiGakushuKaishaList = ServiceUtility.GetResponseObject<IEnumerable<UdtMstMeisaiGakushuKaisha>>(responseMessage).ToArray();
            return true;
        }

        /// <summary>
        /// 編集前後で名称コード・摘要コード・優先順位が一致する既存データに含まれないかどうか
        /// </summary>
        /// <param name="delMstdt">削除状態のマスタデータ</param>
        /// <returns>含まれない:true</returns>
        private bool isNotUnchangedMaster(UdtMstMojiNinshiki delMstdt)
        {
            // Each original row is cross-joined with each edited row that is not newly inserted
            // ("I") and has the same name code, summary code and priority. For example, original A
            // (M1, T1, 1) with an edit row (M1, T1, 1, "U") puts A in the set, so the result is
            // false. If that edit row's priority became 2, A would not match, and the result would
            // be true.
            return !(from mstDt in mstMojiNinshikiList
                     from mstDtEd in this.mstMojiNinshikiListEdit
                     where mstDt.MEISHO_CD == mstDtEd.MEISHO_CD
                        && mstDt.TEKIYO_CD == mstDtEd.TEKIYO_CD
                        && mstDt.YUSEN_NO == mstDtEd.YUSEN_NO
                        && mstDtEd.UPDATE_CD != "I"
                     select mstDt).Contains(delMstdt);
        }


        /// <summary>
        /// 更新区分が設定されているかどうか
        /// </summary>
        /// <param name="mstDt">マスタデータ</param>
        /// <returns>設定あり:true</returns>
        private static bool isUpdateTarget(UdtMstMojiNinshiki mstDt)
        {
            // A row with a null or empty update code is left out of the update.
            return !String.IsNullOrEmpty(mstDt.UPDATE_CD);
        }


        /// <summary>
        /// 更新区分を判定
        /// </summary>
        /// <param name="x">マスタデータ</param>
        /// <returns>更新または追加:true</returns>
        private static bool isUpdateOrInsert(UdtMstMojiNinshiki x)
        {
            // Only "U" and "I" count; any other code, such as a deletion code, gives false.
            return x.UPDATE_CD == "U" || x.UPDATE_CD == "I";
        }

        /// <summary>
        /// 名称コードと摘要コードを判定
        /// </summary>
        /// <param name="p">マスタデータ</param>
        /// <returns>いずれかが未入力:true</returns>
        private static bool isCodeMissing(UdtMstMojiNinshiki p)
        {
            // A row lacking either key code gives true.
            return string.IsNullOrEmpty(p.MEISHO_CD) || string.IsNullOrEmpty(p.TEKIYO_CD);
        } 
    }
}
