/*
 * Loads a tree and a per-BUKEN_NO list from the E012_BuzaiSelect service, hands the selected list
 * rows to MitPanel, and posts TEI_KAKERITSU names back to the service. SetBuzaiTreeList fills
 * buzaiTreeData and allBuzaiTree, and SetBuzaiList fills buzaiIchiranInf. teikakeSaveProc later
 * filters buzaiIchiranInf and sends it through writeTeiKakeBListAsync, so SetBuzaiList has to
 * succeed before a save. Every service call reads a status string from the response and parses it
 * into that call's own ServiceStatusConstant enum before the body is used. The selection handlers
 * share selectBuzai, and a successful save clears isTeishutsuKakeritsuNmChanged.
 */
using Infragistics.Windows.DockManager;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using GrapeCity.Windows.SpreadGrid;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// ウィンドウとのやり取りのため
    /// PaneToolWindowを使用
    /// </summary>
    public partial class E012_010_BuzaiSelect : PaneToolWindow
    {
        /// <summary>
        /// Relative service path for the TEI_KAKERITSU update, used by writeTeiKakeBListAsync.
        /// </summary>
        private const string UPDATE_TEIKAKE_LIST = "E012_BuzaiSelect.svc/UpdateTeiKakeritsuB";

        /// <summary>
        /// 初期化が完了しているか否か
        /// </summary>
        private enum INIT_STATE : int
        {
            /// <summary>初期化未完了</summary>
            UN_INIT = 0,
            /// <summary> 部材リスト作成取得中</summary>
            BUZAI_LIST_GETTING,
            /// <summary> パネル作成中</summary>
            PANEL_SETTING,
            /// <summary> イベント設定中</summary>
            KEY_SETTING,
            /// <summary> 初期化完了</summary>
            INITED
        }

        /// <summary>
        /// 部材リスト項目定義
        /// </summary>
        private enum DEF_BUZAISELECT_COL : int
        {
            /// <summary>シングルボタンクリック</summary>
            シングルボタンクリック = 0,
            /// <summary>提出掛率CD</summary>
            提出掛率コード = 1,
            /// <summary> 提出掛率</summary>
            提出掛率,
            /// <summary> 上書区分</summary>
            上書区分,
            /// <summary> 歩掛</summary>
            歩掛,
            /// <summary> 部材名称</summary>
            部材名称,
            /// <summary> 規格名称</summary>
            規格名称,
            /// <summary> 単位名称</summary>
            単位名称,
            /// <summary> 基準単価</summary>
            基準単価,
            /// <summary> 定価</summary>
            定価,
            /// <summary> 定価掛率</summary>
            定価掛率,
            /// <summary> 工費種別名称</summary>
            工費種別名称,
            /// <summary> その他</summary>
            その他,
            /// <summary> 標準提出掛率</summary>
            標準提出掛率,
            /// <summary> 名称コード</summary>
            名称コード,
            /// <summary> 摘要コード</summary>
            摘要コード,
            /// <summary> 名称分類コード</summary>
            名称分類コード,
            /// <summary> 名称分類</summary>
            名称分類,
            /// <summary> 調達分類コード</summary>
            調達分類コード,
            /// <summary> 調達分類</summary>
            調達分類,
            /// <summary> メーカー名称</summary>
            メーカー名称,
            /// <summary> 明細コメント</summary>
            明細コメント,
            /// <summary> 工費名称コード</summary>
            工費名称コード,
            /// <summary> 単価</summary>
            単価
        }

        /// <summary>
        /// 一括表示時の状態定数
        /// </summary>
        private enum ICHIRAN_HOJI_MODE : int
        {
            /// <summary>頭出し</summary>
            ATAMADASHI,
            /// <summary>しぼり込み</summary>
            SHIBORIKOMI
        }

        /// <summary>
        /// 掛率のセル編集中かどうか
        /// </summary>
        private enum CHANGE_TYPE : int
        {
            /// <summary>掛率セルを入力中</summary>
            INPUT,
            DISCARD
        }

        /// <summary>
        /// Returns false only when the status parses to E012_G_FAILED, and any other status falls
        /// through to reading the body. Enum.Parse throws if the status string is null or is not a
        /// member name, and that exception surfaces to the awaiting caller.
        /// </summary>
        private async Task<bool> SetBuzaiTreeList()
        {
            EsHttpClient client = EsHttpClient.Instance;
            HttpResponseMessage response = await client.SendRequestAsync((Window)null, "E012_BuzaiSelect.svc/GetBuzaiTree");

            var status = BRATEFEN.Utility.ServiceUtility.GetStatus(response);

            if ((ServiceStatusConstant.E012_GET_BUZAI_TREE)Enum.Parse(typeof(ServiceStatusConstant.E012_GET_BUZAI_TREE), status) == ServiceStatusConstant.E012_GET_BUZAI_TREE.E012_G_FAILED) return false;
            this.buzaiTreeData = ServiceUtility.GetResponseObject<IEnumerable<UdtReadBuzaiTreeRet>>(response);

            // The root node has null BUZAI_OYA_KAISO_NO and BUZAI_KAISO_NO, is labelled
            // Display.TXT_ALL and starts selected.
            var root = new VmTree<UdtReadBuzaiTreeRet>(new UdtReadBuzaiTreeRet());
            root.Tree.BUZAI_OYA_KAISO_NO = null;
            root.Tree.BUZAI_KAISO_NO = null;
            root.Tree.BUZAI_KAISO_NM = Display.TXT_ALL;
            root.IsSelected = true;
            this.setTreeViewItem(root);
            // allBuzaiTree is an unlabelled wrapper whose only child is the root, so expand and
            // collapse calls made on the wrapper reach the whole tree.
            this.allBuzaiTree = new VmTree<UdtReadBuzaiTreeRet>(new UdtReadBuzaiTreeRet());
            this.allBuzaiTree.Children = new ObservableCollection<VmTree<UdtReadBuzaiTreeRet>> { root };
            // The whole tree is collapsed first, then openBuzaiTree runs on the wrapper's children
            // with 2, so only what that call opens ends up expanded.
            this.allBuzaiTree.ChangeTreeExpanded(this.allBuzaiTree, false);
            this.openBuzaiTree(this.allBuzaiTree.Children, 2);
            return true;

        }

        /// <summary>
        /// BUKEN_NO.Value throws InvalidOperationException when BUKEN_NO has no value, so the
        /// caller must pass a BukenInfo whose number is set.
        /// </summary>
        private async Task<bool> SetBuzaiList(UdtBukenInf bukenInfo)
        {
            var reqObj = new UdtIOMeisaiInf();
            reqObj.BUKEN_NO = bukenInfo.BUKEN_NO.Value;

            EsHttpClient client = EsHttpClient.Instance;
            HttpResponseMessage response = await client.SendRequestAsync(null, "E012_BuzaiSelect.svc/GetBuzaiList", reqObj);

            var status = BRATEFEN.Utility.ServiceUtility.GetStatus(response);
            if ((ServiceStatusConstant.E012_GET_BUZAI_LIST)Enum.Parse(typeof(ServiceStatusConstant.E012_GET_BUZAI_LIST), status) == ServiceStatusConstant.E012_GET_BUZAI_LIST.E012_G_FAILED) return false;

            // On success the list replaces buzaiIchiranInf completely. A failed status returns
            // false before this line and leaves the previous list in place.
            this.buzaiIchiranInf = ServiceUtility.GetResponseObject<IEnumerable<UdtReadBuzaiListRet>>(response);

            return true;
        }

        /// <summary>
        /// Because this method is async void, callers cannot await the insert or catch its
        /// exceptions.
        /// </summary>
        private async void selectRowCell(int rowIndex)
        {
            // SelectionType.New replaces the existing selection with this row. The
            // inserted set is then rebuilt from the whole current selection.
            this.buzaiList.Select(new CellRange(rowIndex, -1, 1, 1), SelectionType.New);
            selectBuzai = setSelectBuzaiList();
            // The rebuilt set from the line above is what MitPanel inserts.
            await this.MitPanel.SetBuzaiInsert(this.selectBuzai);
        }

        private async void spreadBuzaiList_MouseDoubleClick(
            bool fromHideDoubleClick = false)
        {
            // With no selected item, nothing is sent to MitPanel and only the IE012_001 notice is
            // shown.
            if (this.buzaiList.SelectedItem != null)
            {
                this.selectBuzai = setSelectBuzaiList();
                // The visibility of MitPanel.spreadMeisho picks the target. When it is visible,
                // the overwrite goes to the meisai spread with an extra re-overwrite flag;
                // otherwise the plain SetBuzaiOverWrite is used.
                if (this.MitPanel.spreadMeisho.IsVisible)
                {
                    // Compares the first selected row's UWAGAKI_KBN minus 1 with the panel's
                    // IsBuzaiUpdateMode. For example, UWAGAKI_KBN 2 with mode 1 gives false, and
                    // UWAGAKI_KBN 2 with mode 0 gives true. First() throws if SelectBuzaiInf is
                    // empty.
                    var isReOverWrite = this.selectBuzai.SelectBuzaiInf.First().UWAGAKI_KBN - 1 != this.MitPanel.ViewModel.IsBuzaiUpdateMode;
                    await this.MitPanel.SetBuzaiOverWriteSpreadMeisai(this.selectBuzai, true, null, false, fromHideDoubleClick, isReOverWrite, null);
                }
                else
                {
                    await this.MitPanel.SetBuzaiOverWrite(this.selectBuzai, true, fromHideDoubleClick, true, null);

                }
            }
            else
            {
                MessageBox.Show(Message.IE012_001, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
        }

        /// <summary>
        /// Fire-and-forget wrapper that discards the save result.
        /// </summary>
        private async void saveTeikake()
        {
            await this.teikakeSaveProc();
        }

        private async Task<bool> teikakeSaveProc()
        {
            bool result = false;

            IList<UdtUpdateTeiKakeritsu> updateTeikakeList = new List<UdtUpdateTeiKakeritsu>();
            // Only rows with a non-empty TEI_KAKERITSU_CD are sent. If buzaiIchiranInf has none,
            // an empty list is still posted. If buzaiIchiranInf is null, the Where call throws.
            foreach (var obj in this.buzaiIchiranInf.Where(x => !string.IsNullOrEmpty(x.TEI_KAKERITSU_CD)))
            {
                // Every entry takes BUKEN_NO from MitPanel.BukenInfo rather than from the row, and
                // this throws if that number has no value.
                var dataObj = new UdtUpdateTeiKakeritsu
                {
                    BUKEN_NO = this.MitPanel.BukenInfo.BUKEN_NO.Value,
                    TEI_KAKERITSU_CD = obj.TEI_KAKERITSU_CD,
                    TEI_KAKERITSU_NM = obj.TEI_KAKERITSU_NM
                };
                updateTeikakeList.Add(dataObj);
            }

            // 提出掛率名称の更新
            if (await this.writeTeiKakeBListAsync(updateTeikakeList))
            {
                // 通信に成功した場合に実行
                isTeishutsuKakeritsuNmChanged = false;
                // The changed flag is cleared only on success, so a failed save leaves the edits
                // marked as pending.
                result = true;
            }
            else
            {
                // A failure shows this error dialog and returns false, and the caller sees no
                // further detail.
                MessageBox.Show(MstMessage.EK000_002, Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
            }

            return result;
        }

        private async Task<bool> writeTeiKakeBListAsync(
            IEnumerable<UdtUpdateTeiKakeritsu> updateTeikakeList)
        {
            EsHttpClient client = EsHttpClient.Instance;
            HttpResponseMessage response = await client.SendRequestAsync(null, UPDATE_TEIKAKE_LIST, updateTeikakeList);

            var status = BRATEFEN.Utility.ServiceUtility.GetStatus(response);
            // A missing or empty status returns false before Enum.Parse, which would otherwise
            // throw on it.
            if (string.IsNullOrEmpty(status))
            {
                return false;
            }
            // Only E012_U_SUCCESSED counts as success, and any other parsed status returns false.
            if ((ServiceStatusConstant.E012_UP_TEIKAKE_B)Enum.Parse(typeof(ServiceStatusConstant.E012_UP_TEIKAKE_B), status) == ServiceStatusConstant.E012_UP_TEIKAKE_B.E012_U_SUCCESSED)
            {
                return true;
            }
            else
            {
                if (string.IsNullOrEmpty(status))
                {
                    return false;
                }
                else
                {
                    return false;
                }
            }
        }
    }
}
