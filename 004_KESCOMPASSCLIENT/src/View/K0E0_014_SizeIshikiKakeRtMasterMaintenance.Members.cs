/*
 * Entry points for the size design-rate master screen, plus helpers for its service calls and edit
 * tracking. GetMasterData, getTreeData, UpdateMasterData and ImportMasterDataMain hand off to
 * asyncGetInitData, GetMeishoTekiyoTreeData, execUpdate and readExcelData. shiborikomiMstData puts
 * a deep copy of the selected summary's rows into mstSizeIshikiKakeRtEdit and hooks each row's
 * PropertyChanged, which flags edited rows U. On save, deleteMstDataShiborikomi finds loaded rows
 * that have no counterpart among the edits, and updateMstDataShiborikomi adds every flagged edit
 * row for writeMstData.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Controls;
using BRATEFEN.Utility;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// [K0E0_014] 寸法一式掛率マスタ：読込・保存・取込の入口、選択した名称・摘要の行の表示、寸法一式掛率サービスの読み書き（K0E0_009 論点マスタと同じ形）
    /// </summary>
    public partial class K0E0_014_SizeIshikiKakeRtMasterMaintenance
    {
        /// <summary>
        /// マスターデータを取得する（コンボ・マスタ・ツリーの読込）
        /// </summary>
        public override void GetMasterData()
        {
            this.asyncGetInitData();
        }

        /// <summary>
        /// 名称・摘要ツリーのデータ取得
        /// </summary>
        public override async Task<bool> getTreeData()
        {
            return await this.GetMeishoTekiyoTreeData();
        }

        /// <summary>
        /// 更新（必須・重複チェックの後に書込む）
        /// </summary>
        public override async Task<bool> UpdateMasterData()
        {
            return await this.execUpdate();
        }

        /// <summary>
        /// 取込（選んだブックを読む）
        /// </summary>
        public override async Task<bool> ImportMasterDataMain()
        {
            return await this.readExcelData();
        }

        /// <summary>
        /// 選択中の世代の寸法一式掛率マスタ（異常時は空）
        /// </summary>
        private async Task<IEnumerable<UdtMstSizeIshikiKakeRt>> getMstSizeIshikiKakeRt()
        {
            // A null generation selection unboxes to a null int? and is sent that way.
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(this, ServiceConstant.K0E0_MST_SIZE_ISHIKI_KAKE_RT_GET_MST_SIZE_ISHIKI_KAKE_RT_LIST, (int?)this.sedaiList.SelectedValue);
            string status = ServiceUtility.GetStatus(response);
            // Any failure yields an empty list, and a null response object is replaced by one too,
            // so the result is never null.
            if (string.IsNullOrEmpty(status) || (ServiceStatusConstant.K0E0_MST_SIZE_ISHIKI_KAKE_RT)Enum.Parse(typeof(ServiceStatusConstant.K0E0_MST_SIZE_ISHIKI_KAKE_RT), status) != ServiceStatusConstant.K0E0_MST_SIZE_ISHIKI_KAKE_RT.SUCCESS)
            {
                return new List<UdtMstSizeIshikiKakeRt>();
            }
            return ServiceUtility.GetResponseObject<IEnumerable<UdtMstSizeIshikiKakeRt>>(response) ?? new List<UdtMstSizeIshikiKakeRt>();
        }

        /// <summary>
        /// 寸法一式掛率マスタ書込みサービスの呼出し
        /// </summary>
        private async Task<bool> writeMstData(IEnumerable<UdtMstSizeIshikiKakeRt> updateDataList)
        {
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(this, ServiceConstant.K0E0_MST_SIZE_ISHIKI_KAKE_RT_WRITE_MST_SIZE_ISHIKI_KAKE_RT, updateDataList.ToList());
            string status = ServiceUtility.GetStatus(response);
            return !string.IsNullOrEmpty(status)
                && (ServiceStatusConstant.K0E0_MST_SIZE_ISHIKI_KAKE_RT)Enum.Parse(typeof(ServiceStatusConstant.K0E0_MST_SIZE_ISHIKI_KAKE_RT), status) == ServiceStatusConstant.K0E0_MST_SIZE_ISHIKI_KAKE_RT.SUCCESS;
        }

        /// <summary>
        /// 二つの行のキー（名称・摘要・寸法・重量・口径・周長・一式の名称摘要）が同じか
        /// </summary>
        private static bool sameKey(UdtMstSizeIshikiKakeRt a, UdtMstSizeIshikiKakeRt b)
        {
            // Ten fields form the key; every other field, UPDATE_CD included, is ignored.
            return a.MEISHO_CD == b.MEISHO_CD && a.TEKIYO_CD == b.TEKIYO_CD && a.SUNPO_1 == b.SUNPO_1 && a.SUNPO_2 == b.SUNPO_2 && a.SUNPO_3 == b.SUNPO_3
                && a.JURYO == b.JURYO && a.KOKEI == b.KOKEI && a.SHUCHO == b.SHUCHO && a.ISHIKI_MEISHO_CD == b.ISHIKI_MEISHO_CD && a.ISHIKI_TEKIYO_CD == b.ISHIKI_TEKIYO_CD;
        }

        /// <summary>
        /// 削除用のマスタデータ（選択中の摘要の読込時の行で、編集後に無いもの）
        /// </summary>
        private IEnumerable<UdtMstSizeIshikiKakeRt> deleteMstDataShiborikomi()
        {
            UdtMeishoTekiyoTree node = this.selectedTree?.Tree;
            // With no selected node nothing is deleted. A loaded row survives only if an edit row
            // with the same key is not flagged I, so a new row that repeats a loaded key leaves
            // the loaded row marked D and is itself sent as I.
            List<UdtMstSizeIshikiKakeRt> deleteData = this.mstSizeIshikiKakeRtList
                .Where(m => node != null && m.MEISHO_CD == node.MEISHO_CD && m.TEKIYO_CD == node.TEKIYO_CD)
                .Where(m => !this.mstSizeIshikiKakeRtEdit.Any(e => e.UPDATE_CD != "I" && sameKey(e, m))).ToList();
            // The D flag is set on the loaded objects in mstSizeIshikiKakeRtList.
            foreach (UdtMstSizeIshikiKakeRt delData in deleteData)
            {
                delData.UPDATE_CD = "D";
            }
            return deleteData;
        }

        /// <summary>
        /// 更新用のマスタデータ（更新区分のある編集行と削除行）
        /// </summary>
        private IEnumerable<UdtMstSizeIshikiKakeRt> updateMstDataShiborikomi(IEnumerable<UdtMstSizeIshikiKakeRt> deleteData)
        {
            return this.mstSizeIshikiKakeRtEdit.Where(m => !string.IsNullOrEmpty(m.UPDATE_CD)).Union(deleteData).ToList();
        }

        /// <summary>
        /// 行のプロパティ変更時（UPDATE_CD 以外の変更で更新行にする）
        /// </summary>
        private void mstSizeIshikiKakeRt_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UdtMstSizeIshikiKakeRt row = (UdtMstSizeIshikiKakeRt)sender;
            // A change to UPDATE_CD itself, including the one made below, is not treated as an
            // edit.
            if (e.PropertyName != CommonUtility.GetPropertyName(() => row.UPDATE_CD))
            {
                // New rows keep I, so they are still sent as inserts.
                if (row.UPDATE_CD != "I")
                {
                    row.UPDATE_CD = "U";
                }
                // Any edit invalidates the redo history.
                this.RedoList.Clear();
                this.quickRedo.IsEnabled = false;
                this.redo.IsEnabled = false;
                this.updateMasterFlg = true;
            }
        }

        /// <summary>
        /// コンボで選んだ一式の名称・摘要を行に入れる
        /// </summary>
        private void masterSpread_ComboBoxCellSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            UdtMstSizeIshikiKakeRt row = this.masterSpread.SelectedItem as UdtMstSizeIshikiKakeRt;
            if (row == null || e.AddedItems.Count == 0)
            {
                return;
            }
            // Choosing a name also clears the summary code, so the row never keeps a summary
            // picked under the previous name.
            if (e.AddedItems[0] is UdtMstBuzaiMeisho meisho)
            {
                row.ISHIKI_MEISHO_CD = meisho.MEISHO_CD;
                row.ISHIKI_TEKIYO_CD = null;
            }
            else if (e.AddedItems[0] is UdtMstBuzaiTekiyoInf tekiyo)
            {
                row.ISHIKI_TEKIYO_CD = tekiyo.TEKIYO_CD;
            }
        }

        /// <summary>
        /// 行編集終了イベント
        /// </summary>
        private void masterSpread_RowEditEnded(object sender, SpreadRowEditEndedEventArgs e)
        {
            this.CommitMstData();
        }

        /// <summary>
        /// マスタ表示データ抽出（選択中の名称・摘要の行、摘要以外を選択中は空でロック）
        /// </summary>
        public override void shiborikomiMstData()
        {
            this.selectedTree = (VmTree<UdtMeishoTekiyoTree>)this.masterTree.SelectedItem;
            UdtMeishoTekiyoTree node = this.selectedTree?.Tree;
            // Only a node with both codes, that is a summary node, opens rows for editing; root
            // and name nodes show an empty, locked list.
            bool tekiyoSelected = node != null && node.MEISHO_CD != null && node.TEKIYO_CD != null;
            // The copy keeps spread edits out of mstSizeIshikiKakeRtList, which
            // deleteMstDataShiborikomi compares against; a null loaded list is treated as empty.
            this.mstSizeIshikiKakeRtEdit = tekiyoSelected
                ? CommonUtility.DeepCopy<ObservableCollection<UdtMstSizeIshikiKakeRt>>(new ObservableCollection<UdtMstSizeIshikiKakeRt>(
                    (this.mstSizeIshikiKakeRtList ?? new List<UdtMstSizeIshikiKakeRt>()).Where(m => m.MEISHO_CD == node.MEISHO_CD && m.TEKIYO_CD == node.TEKIYO_CD)))
                : new ObservableCollection<UdtMstSizeIshikiKakeRt>();
            // Handlers are attached to the copies, so edits flag these rows and not the loaded
            // ones.
            foreach (UdtMstSizeIshikiKakeRt row in this.mstSizeIshikiKakeRtEdit)
            {
                row.PropertyChanged += this.mstSizeIshikiKakeRt_PropertyChanged;
            }
            CellPosition position = this.masterSpread.ActiveCellPosition;
            this.masterSpread.ItemsSource = this.mstSizeIshikiKakeRtEdit;
            // The active cell is kept if its row still exists and is otherwise reset to (0,0).
            this.masterSpread.ActiveCellPosition = this.masterSpread.RowCount > position.Row ? position : new CellPosition(0, 0);
            this.masterSpread.Locked = !tekiyoSelected || this.myMode != WindowMode.WRITE;
        }

        /// <summary>
        /// 元に戻すリストにデータを格納する
        /// </summary>
        protected override void MakingUndoList()
        {
            this.MyUndoPush(this.mstSizeIshikiKakeRtEdit);
        }

        /// <summary>
        /// 貼り付け（挿入）時処理：コピー行数分の空行を挿入し、アクティブセルを挿入前の位置（挿入した空行の先頭）に戻す
        /// </summary>
        public override void PasteInsertMasterData()
        {
            if (this.range != null)
            {
                CellPosition position = this.masterSpread.ActiveCellPosition;
                this.AddRowMasterSpread();
                this.masterSpread.ActiveCellPosition = position;
                this.updateMasterFlg = true;
            }
        }
    }
}
