using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using Infragistics.Windows.DockManager;
using Infragistics.Windows.DockManager.Events;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_010_InputMitsumori.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_010_InputMitsumori : KXamRibbonWindow
    {


        #region イベント関連
        /// <summary>
        /// 明細のFlgを出力対象にするか否かを切り替える
        /// </summary>
        /// <param name="pushUndoFlg"></param>
        private async void UchiwakeAllHaijoAsync(bool pushUndoFlg = false)
        {
            // Excluded flags are set only outside parts-insert mode (IsBuzaiInsertMode == 0). The
            // apply step at the bottom runs in either mode, using the current PrmHaijo.
            if (this.MitViewModel.IsBuzaiInsertMode == 0)
            {
                if (this.ActivePanel.spreadMeisho.IsVisible)
                {
                    #region 明細印刷排除
                    // With no active row (-1) the flags are left as they are. The apply step at
                    // the bottom still runs.
                    if (this.ActivePanel.spreadMeisho.ActiveRowIndex != -1)
                    {
                        int index = ((GcSpreadGrid)this.ActivePanel.spreadMeisho).ActiveRowIndex;
                        // Rows are walked from the active row downward. index is kept in step with
                        // the enumerated row, so each row's cells are read at the matching grid
                        // row.
                        IEnumerable<UdtReadMeisaiAll> readResult = ((GcSpreadGrid)this.ActivePanel.spreadMeisho).ItemsSource.Cast<UdtReadMeisaiAll>().Skip(index);
                        foreach (var row in readResult)
                        {
                            bool retsuHaijoFlg0 = (bool?)(this.ActivePanel.spreadMeisho.Cells[index, this.ActivePanel.retsuHaijoFlg0.Index].Value) ?? false;      // 原本区分が100%
                            bool retsuHaijoFlg1 = (bool?)(this.ActivePanel.spreadMeisho.Cells[index, this.ActivePanel.retsuHaijoFlg1.Index].Value) ?? false;      // 数量は「０」
                            bool retsuHijoFlg90 = (bool?)(this.ActivePanel.spreadMeisho.Cells[index, this.ActivePanel.retsuHijoFlg90.Index].Value) ?? false;      // 変更前明細非表示FLG
                            bool retsuHaijoFlg1Yobi1 = (bool?)(this.ActivePanel.spreadMeisho.Cells[index, this.ActivePanel.retsuHaijoFlg1Yobi1.Index].Value) ?? false;      // 作業日報の明細を整理する
                            bool retsuHaijoFlg1Yobi2 = (bool?)(this.ActivePanel.spreadMeisho.Cells[index, this.ActivePanel.retsuHaijoFlg1Yobi2.Index].Value) ?? false;      // 作業内訳を整理する
                            bool retsuHaijoFlg1Yobi3 = (bool?)(this.ActivePanel.spreadMeisho.Cells[index, this.ActivePanel.retsuHaijoFlg1Yobi3.Index].Value) ?? false;      // 単価<1
                            bool retsuHaijoFlg1Yobi4 = (bool?)(this.ActivePanel.spreadMeisho.Cells[index, this.ActivePanel.retsuHaijoFlg1Yobi4.Index].Value) ?? false;
                            bool retsuHaijoFlg1Yobi51 = (bool?)(this.ActivePanel.spreadMeisho.Cells[index, this.ActivePanel.retsuHaijoFlg1Yobi51.Index].Value) ?? false;   // 「労」を含む
                            bool retsuHaijoFlg1Yobi6 = (bool?)(this.ActivePanel.spreadMeisho.Cells[index, this.ActivePanel.retsuHaijoFlg1Yobi6.Index].Value) ?? false;      // [B]
                            bool retsuHaijoFlg1Yobi7 = (bool?)(this.ActivePanel.spreadMeisho.Cells[index, this.ActivePanel.retsuHaijoFlg1Yobi7.Index].Value) ?? false;      // 「検証時．必非」
                            bool retsuHaijoFlg1Yobi8 = (bool?)(this.ActivePanel.spreadMeisho.Cells[index, this.ActivePanel.retsuHaijoFlg1Yobi8.Index].Value) ?? false;      // [A]

                            // A row that has any exclusion flag set gets hide flag -1 (shown).
                            // Otherwise it gets 1 (hidden). PrmHaijo ends up holding the result
                            // for the last row processed.
                            if (retsuHaijoFlg0 || retsuHaijoFlg1 || retsuHijoFlg90 || retsuHaijoFlg1Yobi1 || retsuHaijoFlg1Yobi2
                                 || retsuHaijoFlg1Yobi3 || retsuHaijoFlg1Yobi4 || retsuHaijoFlg1Yobi51 || retsuHaijoFlg1Yobi6 || retsuHaijoFlg1Yobi7 || retsuHaijoFlg1Yobi8)
                            {
                                this.MitViewModel.PrmHaijo = false;
                                this.ActivePanel.spreadMeisho.Cells[index, this.ActivePanel.retsuMitsumoriKakusuFlg.Index].Value = -1;
                            }
                            else
                            {
                                this.MitViewModel.PrmHaijo = true;
                                this.ActivePanel.spreadMeisho.Cells[index, this.ActivePanel.retsuMitsumoriKakusuFlg.Index].Value = 1;
                            }

                            // The walk stops at the first detail row, so it covers the active row
                            // and the header rows below it, down to and including one detail row.
                            if (row.IS_MEISAI_FLG == true)
                            {
                                break;
                            }
                            else
                            {
                                index++;
                            }

                        }
                    }
                    #endregion
                }
                else
                {
                    
                    // In the body view, PrmHaijo becomes false when any breakdown cell already has
                    // HAIJO_FLG set, so the action clears the exclusion. Otherwise it becomes true
                    // and the action sets it.
                    if (this.ActivePanel.DataKbn == E010_MitsumoriCommon.DATA_KBN.HEAD_HONTAI)
                    {
                        int index = this.ActivePanel.Spread.ActiveRowIndex;
                        var tempRow = this.ActivePanel.DataControl.GetUMainViewByRowIdx(this.ActivePanel.Spread, index);
                        // When no row can be read, PrmHaijo is false.
                        if (tempRow == null)
                        {
                            this.MitViewModel.PrmHaijo = false;
                        }
                        else
                        {
                            //HONTAIで行の追加が出来なくなったので、数値ある場合のみ排除FLAGON
                            if (tempRow != null && tempRow.UchiwakeDetail != null && tempRow.UchiwakeDetail.Any(x => x.Value.HAIJO_FLG ?? false))
                            {
                                this.MitViewModel.PrmHaijo = false;
                            }
                            else
                            {
                                this.MitViewModel.PrmHaijo = true;
                            }
                        }
                    }
                    else if (this.ActivePanel.DataKbn == E010_MitsumoriCommon.DATA_KBN.MEISAI)
                    {
                        int index = this.ActivePanel.Spread.ActiveRowIndex;
                        var tempRow = this.ActivePanel.DataControl.GetMeisaiViewMainRow(index);
                        if (tempRow == null)
                        {
                            this.MitViewModel.PrmHaijo = false;
                        }
                        else
                        {
                            //HONTAIで行の追加が出来なくなったので、数値ある場合のみ排除FLAGON
                            if (tempRow != null && tempRow.MeisaiDetail != null && tempRow.MeisaiDetail.Any(x => x.Value.HAIJO_FLG ?? false))
                            {
                                this.MitViewModel.PrmHaijo = false;
                            }
                            else
                            {
                                this.MitViewModel.PrmHaijo = true;
                            }
                        }
                    }
                }
            }

            // The grid's visibility decides again here which apply path runs, matching the branch
            // taken above.
            if (this.ActivePanel.spreadMeisho.IsVisible)
            {
                await this.ActivePanel.mitsumoriKakusuMeisaiSpread(pushUndoFlg);
            }
            else
            {
                this.ActivePanel.SetEliminateAll(this.MitViewModel.PrmHaijo, pushUndoFlg);
            }

        }

        #endregion

        #region 貼り付けを行下余白に
        /// <summary>
        /// Fix部分からの貼り付け
        /// </summary>
        /// <param name="kbn"></param>
        /// <returns></returns>
        public async Task<bool> mitsumoriCopy_Paste(E010_MitsumoriCommon.PASTE_KBN kbn)
        {
            // Returns false only when there is no active panel. Every later exit returns true,
            // even when the paste is refused.
            if (this.ActivePanel == null)
            {
                return false;
            }

            // ペースト明細の先頭行、最終行を取得
            E010_MitsumoriPanel panel = this.ActivePanel;
            GrapeCity.Windows.SpreadGrid.GcSpreadGrid spreadview;
            // The paste target depends on the open tab: the subject tab uses KamokubetsuSpread,
            // the estimate tab uses Spread.
            if (this.MitViewModel.IsKamokuTab)
            {
                // 科目別タブの場合
                spreadview = panel.KamokubetsuSpread;
            }
            else
            {
                // 見積タブの場合
                spreadview = panel.Spread;
            }


            // 貼り付け前ダイアログ
            if (!await CMNFunc.PasteCheckAsync(this, panel, kbn))
            {
                return true;
            }

            // CURRENT pastes at the active row. Every other kind starts at row 0.
            int firstRow = kbn == E010_MitsumoriCommon.PASTE_KBN.CURRENT ? spreadview.ActiveRowIndex : 0;

            // 取込可能かどうか
            if (!panel.MeisaiCopy.ImportCheck(firstRow))
            {
                return true;
            }

            // 貼り付け
            await panel.MeisaiCopy.ImportExecAsync(firstRow);

            return true;
        }
        #endregion

    }
}
