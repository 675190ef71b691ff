using System.Threading.Tasks;
using System.Windows;
using K_COLLECTION_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using System;
using System.Collections.Generic;
using SYMETEC_CLIENT_CUSTOM;
using Infragistics.Windows.Controls;
using System.Linq;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E015_010_UchiwakeMeisaiKensaku.xaml の相互作用ロジック
    /// </summary>
    public partial class E015_010_UchiwakeMeisaiKensaku : E000_MitWindow
    {
        #region 単価自動更新
        /// <summary>
        /// Recalculates unit prices on the detail rows that match the condition colours, then
        /// restores the selection and clears the condition-changed flag.
        /// </summary>
        private async Task<bool> setTankaAuto()
        {
            return await Task.Run(() =>
            {
                // All grid reads and writes run through Dispatcher.Invoke because the WPF controls
                // belong to the UI thread; the Task.Run wrapper only keeps the caller awaiting,
                // and the work itself blocks that background thread until the UI thread finishes.
                this.Dispatcher.Invoke((Action)(() =>
                {
                    //最小未満/超え色比較用
                    UdtLineColor[] lineColorData = new UdtLineColor[this.uscLineColorData.grdData.Items.Count];
                    // Copy each condition row into a new UdtLineColor so tankaAutoUpdate receives
                    // its own array of objects rather than the items bound to the grid.
                    for (int i = 0; i < this.uscLineColorData.grdData.Items.Count; i++)
                    {
                        UdtLineColor udtLineColor = new UdtLineColor()
                        {
                            // 計上日
                            LINE_COLOR_KEIJO_DATE = ((UdtLineColor)this.uscLineColorData.grdData.Items[i]).LINE_COLOR_KEIJO_DATE,
                            // 校正通信欄
                            LINE_COLOR_KOUSEI_NOTE = ((UdtLineColor)this.uscLineColorData.grdData.Items[i]).LINE_COLOR_KOUSEI_NOTE,
                            // 端数処理
                            LINE_COLOR_HASU_FLG = ((UdtLineColor)this.uscLineColorData.grdData.Items[i]).LINE_COLOR_HASU_FLG,
                            // 約定No
                            LINE_COLOR_YAKUJYO_NO = ((UdtLineColor)this.uscLineColorData.grdData.Items[i]).LINE_COLOR_YAKUJYO_NO,
                            // 消費税
                            LINE_COLOR_SHOUHIZEI_RATE = ((UdtLineColor)this.uscLineColorData.grdData.Items[i]).LINE_COLOR_SHOUHIZEI_RATE,
                            // 発注者コード
                            LINE_COLOR_HACCHUSHA_CODE = ((UdtLineColor)this.uscLineColorData.grdData.Items[i]).LINE_COLOR_HACCHUSHA_CODE,
                            // 受注者コード
                            LINE_COLOR_JUCHUSHA_CODE = ((UdtLineColor)this.uscLineColorData.grdData.Items[i]).LINE_COLOR_JUCHUSHA_CODE,
                            // 工事場所
                            LINE_COLOR_KOUJI_PLACE_CODE = ((UdtLineColor)this.uscLineColorData.grdData.Items[i]).LINE_COLOR_KOUJI_PLACE_CODE,
                            // 仕入先
                            LINE_COLOR_SHIIRESAKI_CODE = ((UdtLineColor)this.uscLineColorData.grdData.Items[i]).LINE_COLOR_SHIIRESAKI_CODE,
                            // 仕入単価
                            LINE_COLOR_SHIIRE_TANKA = ((UdtLineColor)this.uscLineColorData.grdData.Items[i]).LINE_COLOR_SHIIRE_TANKA,
                            // 仕入金額
                            LINE_COLOR_SHIIRE_KINGAKU = ((UdtLineColor)this.uscLineColorData.grdData.Items[i]).LINE_COLOR_SHIIRE_KINGAKU,
                            // 売上単価
                            LINE_COLOR_URIAGE_TANKA = ((UdtLineColor)this.uscLineColorData.grdData.Items[i]).LINE_COLOR_URIAGE_TANKA,
                            // 売上金額
                            LINE_COLOR_URIAGE_KINGAKU = ((UdtLineColor)this.uscLineColorData.grdData.Items[i]).LINE_COLOR_URIAGE_KINGAKU,
                            // 請求単価
                            LINE_COLOR_SEIKYU_TANKA = ((UdtLineColor)this.uscLineColorData.grdData.Items[i]).LINE_COLOR_SEIKYU_TANKA,
                            // 請求金額
                            LINE_COLOR_SEIKYU_KINGAKU = ((UdtLineColor)this.uscLineColorData.grdData.Items[i]).LINE_COLOR_SEIKYU_KINGAKU,
                            // 明細校正通信欄
                            LINE_COLOR_MEISAI_KOUSEI_NOTE = ((UdtLineColor)this.uscLineColorData.grdData.Items[i]).LINE_COLOR_MEISAI_KOUSEI_NOTE,
                            // 備考
                            LINE_COLOR_KISYATEXT = ((UdtLineColor)this.uscLineColorData.grdData.Items[i]).LINE_COLOR_KISYATEXT,
                            // 改行
                            LINE_COLOR_KAIGYO_FLG = ((UdtLineColor)this.uscLineColorData.grdData.Items[i]).LINE_COLOR_KAIGYO_FLG,
                            // 消費税課税區分
                            LINE_COLOR_SHOKEI_KAZEI_KB = ((UdtLineColor)this.uscLineColorData.grdData.Items[i]).LINE_COLOR_SHOKEI_KAZEI_KB
                        };
                        lineColorData[i] = udtLineColor;
                    }
                    // Clamp the saved row to the last row, so a selection past the end still maps
                    // to a valid row once the prices are rewritten; with 5 rows and SelectedIndex
                    // 7, y becomes 4. With no rows y becomes -1.
                    int y = this.uscTankaPatternMeisai.dgfData.SelectedIndex < this.uscTankaPatternMeisai.dgfData.Items.Count ? this.uscTankaPatternMeisai.dgfData.SelectedIndex : this.uscTankaPatternMeisai.dgfData.Items.Count - 1;
                    // Capture the active column before the update so focus can return to the same
                    // cell afterwards; CurrentColumn is read here without a null check.
                    int active_x = this.uscTankaPatternMeisai.dgfData.CurrentColumn.DisplayIndex;
                    this.tankaAutoUpdate(lineColorData);//コメント行以外を単価自動更新条件色で単価自動更新
                    // Clear the current cell before restoring the row selection, so the grid moves
                    // to the saved row rather than keeping the cell that was active during the
                    // update.
                    this.uscTankaPatternMeisai.dgfData.CurrentCell = null;
                    this.uscTankaPatternMeisai.dgfData.SelectedIndex = y;
                    // Only restore the cell when a current column still exists after the update;
                    // GetCell with a missing column would have nothing to focus.
                    if (!this.uscTankaPatternMeisai.dgfData.CurrentColumn.IsNull())
                    {
                        this.uscTankaPatternMeisai.dgfData.CurrentCell = this.uscTankaPatternMeisai.dgfData.GetCell(y, active_x);
                    }
                    // 条件変更フラグを初期化
                    JokenChangeFlg = false;
                }));
                // Always returns true once the dispatched work completes; an exception inside the
                // Invoke surfaces through the awaited task instead.
                return true;
            }).ConfigureAwait(true);
        }
        #endregion

        #region 備考欄色付け
        private async Task<bool?> getCommentColor(WsCommentColor commentInfo)
        {
            // Always yields null; the comment colour info is not used.
            return await Task.Run<bool?>(() =>
            {
                return (bool?)null;
            }).ConfigureAwait(true);
        }

        /// <summary>
        /// 備考欄の色付けのチェックを更新
        /// </summary>
        private void setCommentColor()
        {
            // Each sticky-note label must carry a UdtCommentColor as its DataContext; any other
            // type makes the cast throw.
            UdtCommentColor fusen1 = (UdtCommentColor)this.fusen1Color.DataContext;
            UdtCommentColor fusen2 = (UdtCommentColor)this.fusen2Color.DataContext;
            UdtCommentColor fusen3 = (UdtCommentColor)this.fusen3Color.DataContext;
            UdtCommentColor fusen4 = (UdtCommentColor)this.fusen4Color.DataContext;
            UdtCommentColor fusen5 = (UdtCommentColor)this.fusen5Color.DataContext;
            UdtCommentColor fusen6 = (UdtCommentColor)this.fusen6Color.DataContext;
            UdtCommentColor fusen7 = (UdtCommentColor)this.fusen7Color.DataContext;
            UdtCommentColor fusen8 = (UdtCommentColor)this.fusen8Color.DataContext;
            UdtCommentColor fusen9 = (UdtCommentColor)this.fusen9Color.DataContext;
            UdtCommentColor fusen10 = (UdtCommentColor)this.fusen10Color.DataContext;
            UdtCommentColor fusen11 = (UdtCommentColor)this.fusen11Color.DataContext;
            UdtCommentColor fusen12 = (UdtCommentColor)this.fusen12Color.DataContext;

            List<UdtCommentColor> colorlist = new List<UdtCommentColor>
            {
                fusen1,
                fusen2,
                fusen3,
                fusen4,
                fusen5,
                fusen6,
                fusen7,
                fusen8,
                fusen9,
                fusen10,
                fusen11,
                fusen12
            };
            // Reset all twelve labels first, so labels beyond the number of configured colours end
            // up with no colour instead of keeping an old one.
            foreach (var fusen in colorlist)
            {
                fusen.COMMENT_COLOR = null;
            }
            // 色を当てはめる
            int dgfLineColorCount = this.commentColorList.Count();

            // Colours are assigned to labels in list order. More than twelve entries in
            // commentColorList would index past the end of colorlist and throw.
            for (int i = 0; i < dgfLineColorCount; i++)
            {
                colorlist[i].COMMENT_COLOR = this.commentColorList.ElementAt(i).COMMENT_COLOR;
            }
            // Mark the conditions as changed so a later price update knows the colours differ from
            // the last applied state.
            JokenChangeFlg = true;
        }
        #endregion

        #region 世代管理明細マスターデータを取得する
        /// <summary>
        /// 世代管理明細マスターデータを取得する
        /// </summary>
        /// <returns>世代管理明細マスターデータ</returns>
        private async Task<IEnumerable<UdtMstSedaiKanriDetail>> getSedaiKanriDetailMaster()
        {
            // Runs the master data fetch off the UI thread; ConfigureAwait(true) resumes on the UI
            // context so callers can touch controls with the result.
            return await Task.Run(() =>
            {
                return DBCommonFunction.GetMtSedaiKanriDetailData();
            }).ConfigureAwait(true);
        }
        #endregion

    }
}
