/// <summary>
/// 行者別エディタコントロール
/// </summary>
using GrapeCity.Windows.SpreadGrid;
using Infragistics.Windows.DockManager.Events;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_CLIENT;

using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject;
using SYMETEC_KBL_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using GC_CLIENT_CUSTOM;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;
using System.Windows.Controls.Ribbon;
using K_COLLECTION_COMMON_LIB;
using System.Windows.Interop;
using Microsoft.Win32;
namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class E010_GyoushabetsuControl
    {
        #region 画面イベント

        /// <summary>
        /// 按分実行 行比目処設定
        /// </summary>
        /// <returns></returns>
        public async Task<bool> AnbunJikkouGyouhiMehomeshoSetei()
        {
            var sgd = this.Spread;
            //行者別ツリーノード選択済フラグ
            var flg = false;
            // flg is true when the current tree node has a non-null Children collection; it picks
            // which selection loop runs, whether showShukeiDataAsync redraws the summary list, and
            // is reused after the dialog for the same choice.
            if (this.CurrentNode.Children != null)
                flg = true;
            // These two lists hold the selected summary and detail rows; the check below returns
            // early when both are empty, so the reload and dialog steps run only when at least one
            // has entries.
            var shukeiList = new List<UdtKamokubetsuShukeiListRet>();
            var kamokuMeisaiList = new List<UdtKamokubetsuMeisaiListRet>();
            // The finally block restores the busy view, the tree, the panel and the high-load
            // screen state on every exit, including the early returns and any exception thrown by
            // the awaited calls.
            try
            {
                // 按分処理時間短縮用
                changeScreenStateOnHighLoadProc(false);
                // スプシのレンジリストを取得
                var rl = ((GcSpreadGrid)this.Spread).SelectedRanges;
                if (flg)
                {
                    foreach (var range in rl)
                    {
                        // A RowCount of -1 marks a whole-sheet selection, so the grid's total row
                        // count is used instead; for example, selecting everything in a 250-row
                        // grid gives 250 iterations, while selecting 3 rows gives 3.
                        int loopCount = 0;
                        // row = -1で全選択状態
                        if (range.RowCount == -1)
                        {
                            // 行数を取得
                            loopCount = ((GcSpreadGrid)this.Spread).RowCount;
                        }
                        else
                        {
                            // 行数を取得
                            loopCount = range.RowCount;
                            int rowIndex = range.Row;
                        }
                        for (int rowLoopIndex = 0; rowLoopIndex < loopCount; rowLoopIndex++)
                        {
                        }
                    }
                }
                else
                {
                    // 明細別
                    foreach (var range in rl)
                    {
                        int loopCount = 0;
                        // row = -1で全選択状態
                        if (range.RowCount == -1)
                        {
                            // 行数を取得
                            loopCount = ((GcSpreadGrid)this.Spread).RowCount;
                        }
                        else
                        {
                            // 行数を取得
                            loopCount = range.RowCount;
                            int rowIndex = range.Row;
                        }
                        for (int rowLoopIndex = 0; rowLoopIndex < loopCount; rowLoopIndex++)
                        {
                        }
                    }
                }
                // Returning here skips disabling the UI and opening the dialog; re-enabling the
                // panel and tree in finally has no effect because they were never disabled.
                if (shukeiList.Count() <= 0 && kamokuMeisaiList.Count() <= 0)
                {
                    return true;
                }
                // The panel and tree stay disabled across the awaits below so the node and
                // selection cannot change while data is reloaded.
                this.Panel.IsEnabled = false;
                this.Tree.IsEnabled = false;

                // A failed reload returns false straight to the caller; the dialog is not shown.
                if (!await this.getShukeiDataAsync()) return false;

                // The selected spread indices are captured before showShukeiDataAsync redraws the
                // list and are reapplied by SetSpreadIndex afterwards.
                var indexList = this.RangeToSpreadIndexList(sgd);

                if (flg)
                {
                    if (!await this.showShukeiDataAsync()) return false;
                }

                // インデックスリストを設定
                this.SetSpreadIndex(sgd, indexList);
                // Undoリドゥスタック作成
                this.gyoushabetsuUndoRedo.Reset();
                // The undo/redo history is cleared and a new entry is pushed after the reload, so
                // undo starts from the reloaded state.
                this.PushUndo(true);

                // 画面に処理中だと表示する
                this.Win.PauseBusyStateView(true);
                IList<UdtChangeWarikakePrm> changeWarikakeParam = new List<UdtChangeWarikakePrm>();
                // 選択した科目別明細からレコードを取得
                var tempList = await getKamokubetsuSelectedMeisaiListAsync(shukeiList, kamokuMeisaiList);
                IEnumerable<UdtReadKamokubetsuMeisaiDetailListRet> udtDetailKamokuMeisai = tempList;
                // A null result from the detail fetch ends the method with true and no dialog.
                if (udtDetailKamokuMeisai == null)
                {
                    return true;
                }

                // 按分へ引き渡すための形へ変換
                changeWarikakeParam = udtDetailKamokuMeisai.Select(x => new UdtChangeWarikakePrm()
                {
                    BUKEN_NO = x.BUKEN_NO,
                    UCHIWAKE_NO = x.UCHIWAKE_NO,
                    MEISAI_NO = x.MEISAI_NO
                }).ToArray();

                // 按分ダイハイ設定ウィンドウ
                var jokenSetei = new E010_WarikakeJokenSetei(E010_MitsumoriCommon.JOKEN_SETEI_FUNC.KAMOKU_WARIKAKE);
                jokenSetei.BukenInfo = this.Panel.BukenInfo;
                jokenSetei.CurrentUchiwakeNo = null;
                jokenSetei.MotoTeiList = this.Panel.ViewModel.MototeiList;
                jokenSetei.ChangeWarikakePrmList = (IReadOnlyCollection<UdtChangeWarikakePrm>)changeWarikakeParam;
                // The selected value is unboxed to int, so this combo box must hold a boxed int
                // when the dialog opens.
                jokenSetei.CurrentMotoTeiKbn = (int)this.Panel.selectKbn_1.SelectedValue;
                jokenSetei.Owner = (Window)this.Win;
                // ShowDialog blocks until the modal window closes; a DialogResult of false or
                // null, as on cancel or close, returns false without reloading.
                jokenSetei.ShowDialog();
                if (jokenSetei.DialogResult != true)
                {
                    return false;
                }
                // 按分を実行した場合は行者一覧を再描画する
                this.IsUpdateFlg = true;
                // 集計データを読み込み直す
                if (!await this.getShukeiDataAsync())
                {
                    return false;
                }
                // 工者を選択している場合
                if (flg)
                {
                    // 集計一覧を再表示
                    if (!await this.showShukeiDataAsync())
                    {
                        return false;
                    }
                }

                // インデックスリストを設定
                this.SetSpreadIndex(sgd, indexList);
                return true;
            }
            finally
            {
                this.Win.PauseBusyStateView(false);
                this.Tree.IsEnabled = true;
                this.Panel.IsEnabled = true;
                changeScreenStateOnHighLoadProc(true);
            }
        }
        #endregion

        #region 工者表示
        public async Task<bool> ConstructorLabelisableAsync()
        {
            // This method follows the same disable, reload, restore-selection and undo-reset
            // sequence as the allocation method, but ends by filling the sub-estimate control
            // instead of opening a dialog.
            var sgd = this.Spread;
            //行者別ツリーノード選択済フラグ
            var flg = false;
            if (this.CurrentNode.Children != null)
                flg = true;
            var shitaShukeiList = new List<UdtKamokubetsuShukeiListRet>();
            var shitaKamokuMeisaiList = new List<UdtKamokubetsuMeisaiListRet>();
            try
            {
                // 按分処理時間短縮用
                changeScreenStateOnHighLoadProc(false);
                // スプシのレンジリストを取得
                var rl = ((GcSpreadGrid)this.Spread).SelectedRanges;
                // When both lists are empty, true is returned before any reload or UI change.
                if (shitaShukeiList.Count() <= 0 && shitaKamokuMeisaiList.Count() <= 0)
                {
                    return true;
                }

                this.Panel.IsEnabled = false;
                this.Tree.IsEnabled = false;

                if (!await this.getShukeiDataAsync()) return false;

                // 選択されているレンジをもとに科目別集計と科目別明細のインデックスリストを作成     
                var indexList = this.RangeToSpreadIndexList(sgd);

                if (flg)
                {
                    if (!await this.showShukeiDataAsync()) return false;
                }

                // インデックスリストを設定
                this.SetSpreadIndex(sgd, indexList);
                // Undoリドゥスタック作成
                this.gyoushabetsuUndoRedo.Reset();
                this.PushUndo(true);

                // 画面に処理中だと表示する
                this.Win.PauseBusyStateView(true);
                // 工者表示
                IEnumerable<UdtKamokubetsuShitaMitsumoriMeisaiDetailListRet> result = null;
                // The detail list is fetched only when flg is false; when flg is true, result
                // stays null and the method returns true at the null check below.
                if (!flg)
                {
                    IEnumerable<UdtKamokubetsuShitaMitsumoriMeisaiDetailListRet> tempResult = await this.getShitaKamokubetsuSelectedMeisaiListAsync(shitaShukeiList, shitaKamokuMeisaiList);
                    result = tempResult;
                }
                if (result == null)
                {
                    return true;
                }
                // The detail list is given to the sub-estimate control before the contractor
                // lookup, so it is set even when that lookup returns null.
                this.Panel.ShitaMitControl.KamkokubetsuMeisaiDetailList = result;

                // 工者リスト表示
                IEnumerable<UdtShitamitsumoriGyoshaInf> tempGyosha = await GetShitaKamokuGyoshaDetail(result);
                var gyosha = tempGyosha;
                if (gyosha == null)
                {
                    return true;
                }
                // GyoshaList is assigned only when the current node has no Children; otherwise it
                // returns true without assigning.
                if (this.CurrentNode.Children == null)
                {
                    this.Panel.ShitaMitControl.GyoshaList = gyosha;
                }
                else
                {
                    return true;
                }
                // Every exit returns true except the two data-loading calls, whose failure returns
                // false.
                return true;
            }
            finally
            {
                // As in the allocation method, the UI is restored here on every exit, including
                // the early returns.
                this.Win.PauseBusyStateView(false);
                this.Tree.IsEnabled = true;
                this.Panel.IsEnabled = true;
                changeScreenStateOnHighLoadProc(true);
            }
        }
        #endregion
    }
}
