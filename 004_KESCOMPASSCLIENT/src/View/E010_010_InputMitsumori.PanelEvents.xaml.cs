/*
 * Detaches a panel's event handlers and reacts to value changes raised by a panel's estimate
 * calculator. A change event is acted on only when it comes from the active panel's calculator and
 * names a row the panel shows on view. Depending on its value type, it then either redraws that
 * row or renews the ribbon's row controls.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB;
using Infragistics.Windows.Controls.Events;
using System.Windows.Interop;
using System.Windows.Forms;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_010_InputMitsumori.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_010_InputMitsumori : KXamRibbonWindow
    {
        #region ActivePanel

        #endregion

        #region セットアップ

        #region パネル追加

        /// <summary>
        /// パネルからイベントを削除する
        /// </summary>
        private void removePanelEvent(E010_MitsumoriPanel panel)
        {
            // Unsubscribing stops a detached panel's events from reaching this window and drops
            // the panel's references to its handlers; removing a handler that was never attached
            // does nothing.
            panel.PropertyChanged -= E010_MitsumoriPanel_PropertyChanged;
            panel.Tree.SelectedItemChanged -= Tree_SelectedItemChanged;
            panel.Spread.PreviewMouseDoubleClick -= Spread_MouseDown;
            panel.Spread.SelectionChanged -= Spread_SelectionChanged;
            panel.ShitaSpread.SelectionChanged -= ShitaSpread_SelectionChanged;
            panel.MitsumoriCalc.ChangeValue -= MitsumoriCalc_ChangeValue;
            panel.PanelError -= MitsumoriPanel_PanelError;
            panel.Spread.PreviewMouseUp -= Spread_PreviewMouseUp;
        }

        /// <summary>
        /// パネルエラー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MitsumoriPanel_PanelError(object sender, E010_PanelErrorEventArgs e)
        {
        }
        #endregion //パネル追加

        #endregion //セットアップ

        #region イベント

        #region 見積計算クラスの金額変更イベント

        /// <summary>
        /// 見積計算クラスの金額変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MitsumoriCalc_ChangeValue(object sender, E010_ChangeValueEventArgs e)
        {
            // Calculators of inactive panels also raise changes, so anything not from the active
            // panel's calculator, or any change while no panel is active, is ignored.
            if (this.ActivePanel == null || !this.ActivePanel.MitsumoriCalc.Equals(e.MitsumoriCalc))
            {
                return;
            }

            // The row number takes precedence over the provisional number when present, so No = 5
            // with KariNo = 12 uses 5, while a null No falls back to 12.
            var kariBanno = e.No.HasValue ? e.No : e.KariNo;
            // Rows not currently displayed need no redraw.
            if (!this.ActivePanel.DataControl.IsShowOnView(kariBanno))
            {
                return;
            }
            switch (e.ValueType)
            {
                case E010_ChangeValueEventArgs.VALUE_TYPE.TEKIYO://摘要
                    this.RefreshRow(kariBanno);
                    break;
                // Row attribute and row state changes leave the grid row alone and only renew the
                // ribbon's row controls.
                case E010_ChangeValueEventArgs.VALUE_TYPE.ROW_ZOKUSEI://行属性
                    this.renewRibbonRow();
                    break;
                case E010_ChangeValueEventArgs.VALUE_TYPE.ROW_STATE://行状態
                    this.renewRibbonRow();
                    break;
                // A combined debit-and-summary change redraws its row; any other value type
                // triggers no refresh here.
                case E010_ChangeValueEventArgs.VALUE_TYPE.KARA_AND_TEKIYO://借方と摘要
                    this.RefreshRow(kariBanno);
                    break;
                default: break;
            }

        }

        #endregion 見積計算クラスの金額変更イベント

        #endregion //イベント
    }
}
