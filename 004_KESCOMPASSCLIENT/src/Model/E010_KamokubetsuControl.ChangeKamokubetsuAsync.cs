/*
 * Switches the estimate panel into per-kamoku display and reloads per-kamoku data into the spread
 * and tree. ChangeKamokubetsuAsync runs the before step and then the after step, stopping at the
 * first false. The before step saves the estimate and, if needed, asks the server to change mode.
 * The after step sets the mode locally, reloads column headers and rebuilds headers and tree.
 * ExecSearchKamokuExcelAsync reloads the current node's data while the UI is blocked, reapplies
 * the selection, resets undo and loads sub-estimate details.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using GC_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class E010_KamokubetsuControl
    {
        /// <summary>
        /// 科目別変更前の必要な前処理
        /// </summary>
        /// <returns></returns>
        public async Task<bool> ChangeToKamokubetsuBeforeAsync()
        {
            // 表示中の入荷物があるかどうかの判定
            if (Panel.IsHaitaOn)
            {
                // 見積書を保存する
                if (!await Panel.SaveMitsumoriDataAsync()) return false;
            }

            // 入荷モードが背番単位の時は
            if (Panel.BukenInfo.HAITA_MODE_KBN != 1)
            {
                // 科目別変更
                WsChangeKamokubetsuModePrm prm = new WsChangeKamokubetsuModePrm();
                // The server call targets the estimate identified by BUKEN_NO.
                prm.BukenNo = Panel.BukenInfo.BUKEN_NO;
                // Flag 1 requests per-kamoku mode, the same value ChangeToKamokubetsuAfterAsync
                // later writes to HAITA_MODE_KBN.
                prm.KamokubetsuModeFlg = 1;
                // A failed server mode change aborts, so the after step never runs.
                if (!await ChangeKamokubetsuModeAsync(prm)) return false;
            }

            return true;
        }

        public async Task<bool> ExecSearchKamokuExcelAsync()
        {
            bool result = false;

            try
            {
                KSpreadGrid spread = Spread;
                bool isRowHeader = false;
                // A node with a Children collection is treated as an aggregate row node; a node
                // without one is treated as a detail node.
                if (CurrentNode.Children != null)
                {
                    isRowHeader = true;
                }

                IList<UdtKamokubetsuShukeiListRet> shukeiList = new List<UdtKamokubetsuShukeiListRet>();
                IList<UdtKamokubetsuMeisaiListRet> meisaiList = new List<UdtKamokubetsuMeisaiListRet>();

                // The screen is blocked here; the finally block unblocks it on every exit path,
                // including early returns and exceptions.
                changeScreenStateOnHighLoadProc(false);//処理中の画面をブロック
                var selection = spread.SelectedRanges;

                if (isRowHeader == true)
                {
                    shukeiList = ShukeiData.ToList();
                }
                else
                {
                    meisaiList = MeisaiData.ToList();
                }

                // When the current node's list is empty, nothing is reloaded, but the method still
                // reports success.
                if (shukeiList.Count() > 0 || meisaiList.Count() > 0)
                {
                    //-----------
                    Panel.IsEnabled = false;
                    Tree.IsEnabled = false;

                    // 科目情報を取得する
                    if (!await getShukeiDataAsync()) return false;

                    //取得したリストをspreadに差し込んでいく　（IndexをListにして引き回していく）
                    IEnumerable<E010_MitsumoriDataControl.SpreadIndex> spreadStartIndexList = RangeToSpreadIndexList(spread);

                    //ヘッダーが行
                    if (isRowHeader == true)
                    {
                        if (!await showShukeiDataAsync()) return false;
                    }
                    else
                    {
                        if (!await showKamokubetsuData(CurrentNode.Tree)) return false;
                    }

                    // The selection positions are captured before the reload and reapplied
                    // afterwards, so the user's selection survives the refresh.
                    SetSpreadIndex(spread, spreadStartIndexList);

                    //undo,redo
                    kamokuUndoRedo.Reset();
                    // After the history is cleared, the reloaded state is pushed as the new undo
                    // baseline.
                    PushUndo(true);

                    Win.PauseBusyStateView(true);//画面制御開始

                    // 下見積科目詳細リストを取得する
                    IEnumerable<UdtKamokubetsuShitaMitsumoriMeisaiDetailListRet> kamkokubetsuMeisaiDetailList = null;
                    // Sub-estimate details are fetched only for detail nodes. For aggregate nodes
                    // the list stays null, and the method returns success at the next check.
                    if (isRowHeader == false)
                    {
                        kamkokubetsuMeisaiDetailList = await getShitaKamokubetsuSelectedMeisaiListAsync(shukeiList, meisaiList);
                    }
                    // An early return here still counts as success, and the finally block
                    // re-enables the UI.
                    if (kamkokubetsuMeisaiDetailList == null) return true;

                    Panel.ShitaMitControl.KamkokubetsuMeisaiDetailList = kamkokubetsuMeisaiDetailList;

                    // 選択された行に該当する行者情報を調達する
                    IEnumerable<UdtShitamitsumoriGyoshaInf> GyoshaInfList = null;
                    GyoshaInfList = await GetShitaKamokuGyoshaDetail(kamkokubetsuMeisaiDetailList);
                    // Without vendor info, the detail list is kept and the method ends
                    // successfully.
                    if (GyoshaInfList == null) return true;

                    if (CurrentNode.Children == null)
                    {
                        Panel.ShitaMitControl.GyoshaList = GyoshaInfList;
                    }


                }

                result = true;
            }
            finally
            {
                // The busy view, tree and panel are restored before the screen block is released.
                Win.PauseBusyStateView(false);//画面制御終了
                Tree.IsEnabled = true;
                Panel.IsEnabled = true;

                changeScreenStateOnHighLoadProc(true);//処理中の画面をブロック解除
            }

            return result;
        }


        /// <summary>
        /// 科目別表示にする
        /// </summary>
        /// <returns></returns>
        public async Task<bool> ChangeKamokubetsuAsync()
        {
            // 科目別変更前の必要な前処理
            if (!await ChangeToKamokubetsuBeforeAsync()) return false;
            // 科目別表示にする
            if (!await ChangeToKamokubetsuAfterAsync()) return false;
            return true;
        }

        /// <summary>
        /// 科目別表示にする
        /// </summary>
        /// <returns></returns>
        public async Task<bool> ChangeToKamokubetsuAfterAsync()
        {
            // 入荷モード
            Panel.IsKamokuHaitaOn = true;
            // サーバー上の入荷モードは科目別
            Panel.BukenInfo.HAITA_MODE_KBN = 1;

            // [Sprint2] ColPatternHeaderList
            Panel.ColPatternHeaderList = await Panel.GetDispColHeaderAsync();

            // A null header list means the fetch failed. The mode flags set above stay changed,
            // and the spread is left untouched.
            if (Panel.ColPatternHeaderList == null)
            {
                // 内部エラーです。特に包括用
                System.Windows.MessageBox.Show(Win, Resource.Message.EZ999_011, Resource.Display.DLG_GET_ERROR, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                return false;
            }

            // スプレッドの表示設定
            freeFixedBorder();//凍結パーツのボーダー解除

            // ShoriMode is set before the header change and visibility updates, which are given
            // the same per-kamoku mode.
            Panel.ShoriMode = E010_MitsumoriCommon.SHORI_MODE.KAMOKUBETSU; // 科目別表示
            changeHeader(E010_MitsumoriCommon.SHORI_MODE.KAMOKUBETSU);// ヘッダー表示

            Panel.ChangeKamokubetsuHeaderSetting();

            Panel.ChangeModeVisibility();

            // 科目別ツリー表示
            IEnumerable<UdtKamokubetsuMeisaiTreeRet> RootInf = await getKamokubetsuMeisaiTreeAsync();
            // A null tree result is shown as an internal error and stops the switch before the
            // tree is rebuilt.
            if (RootInf == null)
            {
                // 内部エラーです。特に包括用
                System.Windows.MessageBox.Show(Win, Resource.Message.EZ999_011, Resource.Display.DLG_GET_ERROR, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                return false;
            }

            // The overall result is whatever the tree rebuild reports.
            return await resetKamokubetsuTree(RootInf);
        }


    }
}
