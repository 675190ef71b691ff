/*
 * Runs several ribbon and layout actions of the estimate entry window against whichever panel
 * ActivePanel returns, sharing state through MitViewModel. They cover a repeat-paste entry that
 * returns the row-paste check, switching detail-list mode, building a row-attribute object from
 * the active spread row, showing the header's ARARI_RITSU, relaying dock layout changes and
 * re-enabling detail undo and redo.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using K_ESCOMPASS_CLIENT.Model;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 見積入力画面: リボン・レイアウトのイベントから呼ばれる処理
    /// </summary>
    public partial class E010_010_InputMitsumori : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>
        /// 回数貼付け（行貼付のチェック後、指定回数分コピーした明細行を貼付ける CanPasteRowAsync）
        /// </summary>
        private async Task<bool> pasteSpreadRepeat()
        {
            // The result is exactly the awaited CanPasteRowAsync value, and nothing else runs
            // here, so a false from that check reaches the caller unchanged.
            return await this.CanPasteRowAsync();
        }

        /// <summary>
        /// 明細一覧表示の切替: 求めるモードを IsMeisaiIchiran に入れ、明細一覧モードの出入り（ChangeMeisaiIchiranMode）をする
        /// </summary>
        /// <param name="panel">対象パネル</param>
        /// <param name="isHyojiMeisaiIchiran">明細一覧を表示するか</param>
        private void changeSpreadInfo(E010_MitsumoriPanel panel, bool isHyojiMeisaiIchiran)
        {
            if (panel == null)
            {
                return;
            }
            panel.ViewModel.IsHyojiMeisaiIchiran = isHyojiMeisaiIchiran;
            // ChangeMeisaiIchiranMode runs only on a real change. With IsMeisaiIchiran already
            // true, a request for true updates the panel flag and stops. The window flag is stored
            // before the call.
            if (this.MitViewModel.IsMeisaiIchiran != isHyojiMeisaiIchiran)
            {
                this.MitViewModel.IsMeisaiIchiran = isHyojiMeisaiIchiran;
                this.ChangeMeisaiIchiranMode();
            }
        }

        /// <summary>
        /// 選択中の内訳行の属性（行属性の変更で変更前の値として使う）
        /// </summary>
        public K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmRowAttribute VmRowAttribute
        {
            get
            {
                var panel = this.ActivePanel;
                // The null-conditional chain stops at a missing panel before panel.Spread is read,
                // so a missing panel and a row with no view both give null.
                var view = panel?.DataControl.GetUMainViewByRowIdx(panel.Spread, panel.Spread.ActiveRowIndex, false);
                if (view == null)
                {
                    return null;
                }
                // A new object is built on every read, and UchiwakeDetail is sorted by key, so its
                // order follows the keys rather than the source's enumeration order.
                return new K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmRowAttribute()
                {
                    UchiwakeInf = view.UchiwakeKihon,
                    UchiwakeDetail = view.UchiwakeDetail.OrderBy(A => A.Key).Select(A => A.Value).ToList(),
                    CanEdit = panel.CanEdit,
                    PrintKintowariKbn = view.UchiwakeKihon.PRT_KINTOWARI_KBN,
                    KaiPageFlg = view.UchiwakeKihon.KAIPAGE_FLG,
                    PrintAutoKigoSkipFlg = view.UchiwakeKihon.PRINT_AUTOKIGO_SKIP_FLG,
                    Shohizei = view.UchiwakeKihon.SHOHIZEI_FLG,
                    ZokuseiKbn = view.UchiwakeZokuseiKeiKbn,
                };
            }
        }

        /// <summary>
        /// 粗利試算表示（見積の粗利率を表示する）
        /// </summary>
        internal void escArariShisan_Click()
        {
            var header = this.ActivePanel?.headerBindObject1;
            // string.Format prints a null ARARI_RITSU, or a missing panel, as empty text after the
            // label, so the box still opens.
            System.Windows.MessageBox.Show(this, string.Format("{0}: {1}", Resource.Display.TXT_ARARI_RITSU, header?.ARARI_RITSU),
                Resource.Display.DLG_MESSAGE, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);
        }

        /// <summary>
        /// ドッキングの配置が変わったとき、ウインドウの配置を更新する
        /// </summary>
        private void DockManager_LayoutUpdated(object sender, EventArgs e)
        {
            this.UpdateLayout();
        }

        /// <summary>
        /// 明細の保存に失敗したとき、元に戻す・やり直しを使えるように戻す
        /// </summary>
        private void zcb()
        {
            ActivePanel.IsUndoRedoEnabled = true;
            // dicFunction keeps the string this property held when createDicFunc last ran, so the
            // new text reaches that list only on a rebuild.
            MitViewModel.BtnMeisaiUndoRedoEnable = Resource.Display.BTN_MS_UNDOREDO_ENABLE;
        }
    }
}
