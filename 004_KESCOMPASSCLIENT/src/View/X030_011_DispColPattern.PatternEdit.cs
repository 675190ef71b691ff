/*
 * Keeps the editing state of the column-pattern screen: a busy lock, the active column of the two
 * settings grids, fresh keyword searches when a settings area gets focus, the update flag, and the
 * merge of the tab lists into selectedDetail. initControlsExtend clears the update flag and the
 * active column, and it loads the property-setting dictionary and the width dictionary only when
 * they are null, so both survive later resets.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GC_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 表示項目パターン設定: パターン編集中の画面の状態 (処理中表示、アクティブ列、キーワード検索、更新有無)
    /// </summary>
    public partial class X030_011_DispColPattern
    {
        /// <summary>
        /// 処理中は画面を操作できなくし、待機カーソルを出します
        /// </summary>
        private void IndicatorLock(bool isLock)
        {
            // Disabling the window blocks all input to it; every lock must be followed by
            // IndicatorLock(false), which also sets OverrideCursor back to null to clear the wait
            // cursor.
            this.IsEnabled = !isLock;
            Mouse.OverrideCursor = isLock ? Cursors.Wait : null;
        }

        /// <summary>
        /// 設定スプレッドのアクティブ位置を行の先頭に戻します
        /// </summary>
        private void ResetActiveColumn()
        {
            // Both grids are reset, whichever tab is showing.
            uchiwakeSettingSpread.NavigationCommands.MoveToFirstInCurrentRow.Execute(null);
            meisaiSettingSpread.NavigationCommands.MoveToFirstInCurrentRow.Execute(null);
        }

        /// <summary>
        /// キーワード検索欄: 入ったときは文字を選択します。設定欄 (内訳・明細) を渡したときは、
        /// その欄のキーワード検索にテキストがあれば検索し直して一致セルを選択します
        /// </summary>
        private void Word_GotFocus(object sender, RoutedEventArgs e)
        {
            TextBox word = sender as TextBox;
            // Keyword text boxes select their text on focus; any other sender is treated as a
            // settings area.
            if (word != null)
            {
                word.SelectAll();
                return;
            }
            if (sender == uchiwakeDispSetting)
            {
                // Only boxes that contain text trigger a search, and because searchWord starts
                // after the active cell, each return to a settings area moves these lists on to
                // their next match.
                this.researchWord(uchiwakeDispColumn_Spread, uchiwakeDispColumn_Word);
                this.researchWord(uchiwakeCulcColumn_Spread, uchiwakeCulcColumn_Word);
                this.researchWord(uchiwakeDispName_Spread, uchiwakeDispName_Word);
            }
            else if (sender == meisaiDispSetting)
            {
                this.researchWord(meisaiDispColumn_Spread, meisaiDispColumn_Word);
                this.researchWord(meisaiCulcColumn_Spread, meisaiCulcColumn_Word);
                this.researchWord(meisaiDispName_Spread, meisaiDispName_Word);
            }
        }

        /// <summary>
        /// キーワードが入っていれば検索します
        /// </summary>
        private void researchWord(KSpreadGrid spread, TextBox word)
        {
            if (word != null && !string.IsNullOrEmpty(word.Text))
            {
                this.searchWord(spread, word.Text);
            }
        }

        /// <summary>
        /// 登録して保存していない列パターンがあるか (更新区分が追加)
        /// </summary>
        private bool checkAdded()
        {
            // "I" is the update code for a pattern that was added but not yet saved; with no
            // selected pattern the result is false.
            return this.selectedColPtn != null && this.selectedColPtn.UPDATE_CD == "I";
        }

        /// <summary>
        /// 画面に保存していない変更があるか
        /// </summary>
        private bool checkUpdate()
        {
            return this.updateFlg;
        }

        /// <summary>
        /// 内訳・明細の表示列と計算列を表示順に並べ直し、列パターン詳細に反映します
        /// (表示中の計算列は表示列の中にもあるので、一度だけ、設定スプレッドの位置で採番します)
        /// </summary>
        private void updateKyuusaiPattern()
        {
            // Visible calculation columns already appear in the selected lists, so Distinct keeps
            // their first occurrence and takes their position from there; breakdown columns come
            // before detail columns.
            var udtList = uchiwakeSelectedDetail.OrderBy(A => A.DISP_NO)
                .Concat(uchiwakeCulcColumnInfList.Where(A => A.COL_HIDDEN_FLG == false).OrderBy(A => A.DISP_NO))
                .Concat(meisaiSelectedDetail.OrderBy(A => A.DISP_NO))
                .Concat(meisaiCulcColumnInfList.Where(A => A.COL_HIDDEN_FLG == false).OrderBy(A => A.DISP_NO))
                .Distinct()
                .ToList();

            // Numbering runs across both tabs, e.g. three breakdown columns and two detail columns
            // get DISP_NO 0 to 2 and 3 to 4.
            int dispNo = 0;
            foreach (var item in udtList)
            {
                item.DISP_NO = dispNo;
                dispNo++;
                // Items already in selectedDetail keep their place there and only get the new
                // DISP_NO; new items are appended at the end.
                if (!this.selectedDetail.Contains(item))
                {
                    this.selectedDetail.Add(item);
                }
            }
        }

        /// <summary>
        /// 読み込み前の画面の状態に戻します (更新なし、アクティブ列は先頭)。見積のない起動 (物件一覧から) では、
        /// 設定スプレッドの列名を物件設定マスタから取得し (SetOperatingSpread の Kuriage と同じ)、列幅は空から始めます
        /// </summary>
        private async Task initControlsExtend()
        {
            this.SetUpdateFlg(false);
            this.ResetActiveColumn();
            // The dictionary is loaded only once; ToDictionary throws if two rows share a
            // MOTO_TEI_KBN.
            if (this.mitPanel.BukenSeteiDetailDic == null)
            {
                // 取得できないときは物件設定の名称なしの列名 (項目名のみ)
                this.mitPanel.BukenSeteiDetailDic = (await this.GetMstBukenSeteiDetail())?.ToDictionary(n => n.MOTO_TEI_KBN, n => n)
                    ?? new Dictionary<int?, UdtIOBukenSeteiDetail>();
            }
            // Existing widths are kept, so column resizes made earlier survive resetData.
            if (this.spreadWidthInfo == null)
            {
                this.spreadWidthInfo = new Dictionary<string, double>();
            }
        }
    }
}
