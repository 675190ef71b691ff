/*
 * Saves per-subject estimate edits, rebuilds the subject tree, and opens the subject detail dialog
 * for a heading row. ShukeiKamokubetsuMitsumoriKingaku commits any cell still being edited, writes
 * the data, fetches the subject list again and rebuilds the tree from it. updateKamokuShukeiInfo
 * takes the subject lock, writes through writeShitaMitsumoriAsync, then releases the lock and
 * clears the quantity update flag. HeaderFormShowAsync saves pending edits, finds the row's
 * subject view and shows the dialog, reloading totals and the tree when the dialog reports a
 * change. While they await, these methods disable Panel and Tree and re-enable them in finally.
 */
using System.Threading.Tasks;
using System.Windows;
using GC_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.View;
using System;
using System.Linq;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using System.Net.Http;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 科目別ページのツリー機能コントロール
    /// </summary>
    public partial class E010_KamokubetsuControl
    {
        #region Enum
        /// <summary>
        /// ツリーノード
        /// </summary>
        public enum TREE_NODE
        {
            NONE,
            TOP,
            SECOND,
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 科目別の見積り金額を集計
        /// </summary>
        public async Task<bool> ShukeiKamokubetsuMitsumoriKingaku()
        {
            // With no pending quantity change there is nothing to save, so this returns true and
            // callers carry on.
            if (!Panel.ShitaMitControl.IsUpdateFlg)
            {
                return true;
            }
            try
            {
                // The finally block re-enables both controls on every exit, including early
                // returns and exceptions.
                Panel.IsEnabled = false;
                Tree.IsEnabled = false;

                var sheet = Panel.shitaSpread;
                // An open cell editor is committed first, so the value being typed is in the sheet
                // before it is written.
                if (sheet.ActiveCell != null && sheet.ActiveCell.IsEditing)
                {
                    sheet.EditCommands.CommitCellEdit.Execute(null);
                    sheet.EditCommands.CommitRowEdit.Execute(null);
                }

                // DBの情報更新
                var wsPrm = createKamokuShitaMitsumoriWritePrm();
                if (wsPrm != null)
                {
                    // On a failed write, the tree selection goes back to CurrentNode so the tree
                    // does not move to another node.
                    var r = await WriteShitaMitsumoriAsync();
                    if (!r)
                    {
                        Tree.SelectedCancel(CurrentNode);
                        return false;
                    }
                }

                // This failure returns false without reverting the tree selection.
                if (!await WriteKamokubetsuDataAsync())
                {
                    return false;
                }

                // 科目別明細情報一覧取得
                var kamoku = await getKamokubetsuMeisaiTreeAsync();
                // A null list means the fetch failed, so an error dialog is shown and the current
                // tree is kept.
                if (kamoku == null)
                {
                    MessageBox.Show(Win, Message.EZ999_011, Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }

                // The tree is rebuilt only after both writes and the fetch have succeeded.
                await resetKamokubetsuTree(kamoku);
                return true;
            }
            finally
            {
                Tree.IsEnabled = true;
                Panel.IsEnabled = true;
            }
        }

        /// <summary>
        /// 科目別集計情報書き込み処理
        /// </summary>
        protected async Task<bool> updateKamokuShukeiInfo(WsWriteKamokubetsuShitaMitsumoriPrm wsPrm)
        {
            // 画面編集前情報
            var udtKamoku = new UdtKamokubetsuMeisaiListRet();
            // Only the subject code and building number are set, which is what the lock call is
            // given to identify the subject.
            udtKamoku.KAMOKU_CD = wsPrm.KamokuCd;
            udtKamoku.BUKEN_NO = Panel.BukenInfo.BUKEN_NO;

            // The lock result is kept on Panel; if it is false, nothing is written.
            Panel.IsKamokuHaitaOn = await KamokuHaitaLockAsync(udtKamoku, true);
            if (!Panel.IsKamokuHaitaOn)
            {
                return false;
            }
            var r = await writeShitaMitsumoriAsync(wsPrm);
            if (!r)
            {
                // A failed write shows the update error dialog and returns false.
                MessageBox.Show(Win, Message.EZ999_006, Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            // Clearing the update flag after a successful write makes
            // ShukeiKamokubetsuMitsumoriKingaku skip saving until the next edit.
            await KamokuHaitaUnLockAsync();
            Panel.IsKamokuHaitaOn = false;

            // 数量更新フラグOFF
            Panel.ShitaMitControl.IsUpdateFlg = false;

            return true;
        }

        /// <summary>
        /// 下見積データのアップデートAPI
        /// </summary>
        protected async Task<bool> writeShitaMitsumoriAsync(WsWriteKamokubetsuShitaMitsumoriPrm prm)
        {
            var esClient = EsHttpClient.Instance;
            var res = await esClient.SendRequestAsync((Window)null, "E010_Mitsumori.svc/WriteKamokubetsuShitaMitsumoriData", prm);

            var status = ServiceUtility.GetStatus(res);
            // The status string is parsed by enum member name, and only SUCCESS returns true;
            // Enum.Parse throws if the string is not a member name.
            if ((ServiceStatusConstant.E010_WRITE_KAMOKUBETSU_SHITA_MITSUMORI_DATA)Enum.Parse(typeof(ServiceStatusConstant.E010_WRITE_KAMOKUBETSU_SHITA_MITSUMORI_DATA), status)
                == ServiceStatusConstant.E010_WRITE_KAMOKUBETSU_SHITA_MITSUMORI_DATA.SUCCESS)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 科目別明細見出し行編集処理
        /// </summary>
        public async Task<bool> HeaderFormShowAsync(UdtKamokubetsuMeisaiListRet udtKamoku)
        {
            var sheet = Spread;
            UdtKamokubetsuMeisaiListRet udtLast = null;
            VmKamokubetsuMeisaiView kamokuView = null;

            // With pending edits, the data is saved first and the view is looked up by key; if
            // either step fails, the dialog is not shown.
            if (IsUpdateFlg)
            {
                try
                {
                    changeScreenStateOnHighLoadProc(false);
                    Panel.IsEnabled = false;
                    Tree.IsEnabled = false;

                    // 編集中データの保存
                    if (!await SaveKamokubetsuData())
                    {
                        return false;
                    }

                    // 科目別明細情報取得
                    kamokuView = getViewByKey(udtKamoku);
                    if (kamokuView == null)
                    {
                        return false;
                    }

                    // The selected entry is looked up by MOTO_TEI_KBN, and .Value throws if that
                    // field has no value.
                    udtLast = kamokuView.KamokubetsuMeisai[udtKamoku.MOTO_TEI_KBN.Value];
                }
                finally
                {
                    Tree.IsEnabled = true;
                    Panel.IsEnabled = true;
                    changeScreenStateOnHighLoadProc(true);
                }
            }

            // This fallback runs only when nothing was pending; the view then comes from the
            // active cell's row, so ActiveCell must not be null here.
            if (kamokuView == null)
            {
                kamokuView = getViewByRowIdx(sheet.ActiveCell.Position.Row);
                udtLast = kamokuView.KamokubetsuMeisai[udtKamoku.MOTO_TEI_KBN.Value];
            }

            // Every entry of the view is passed to the dialog along with the selected one.
            var udtKamokuList = kamokuView.KamokubetsuMeisai.Select(data => data.Value).ToList();

            // 科目別ポップアップ画面へ
            var ip = new K_ESCOMPASS_CLIENT.View.E010_240_InputKamokubetsuDetail(this.Panel);
            var res = await ip.ShowDialog(udtLast, udtKamokuList);
            // Only an explicit false result ends the method here.
            if (res == false)
            {
                return false;
            }

            // 科目作成・削除時
            if (ip.IsUpdateSuccess)
            {
                try
                {
                    // 集計情報のリロード
                    Panel.IsEnabled = false;
                    Tree.IsEnabled = false;
                    if (await getShukeiDataAsync() == false)
                    {
                        return false;
                    }
                    // ツリーデータの更新
                    if (!await showKamokubetsuData(CurrentNode.Tree))
                    {
                        return false;
                    }

                    kamokuUndoRedo.Reset();
                    PushUndo(true);
                    return true;
                }
                finally
                {
                    Tree.IsEnabled = true;
                    Panel.IsEnabled = true;
                }
            }

            // The dialog closed without a subject change, so nothing is reloaded.
            return true;
        }

        #endregion
    }
}
