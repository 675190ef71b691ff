/*
 * Handles the buttons and window events of the item edit window. It copies another item's data
 * into the one being edited, checks the start and completion dates (and, for an item, the
 * generation and update-date inputs) before saving, builds the special-factor checkboxes from a
 * list, and shows or hides the other-branch permitted-user area. Server work can run inside
 * UsingWaitCursorAsync, which sets the wait cursor and restores it in a finally block even when
 * the work throws. The other-branch check reads projectInf, so it can only answer true once that
 * record is loaded; while it is null the answer is false.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using IG_CLIENT_CUSTOM;
using SYMETEC_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 物件情報編集画面のボタン・画面イベントと他支店の判定
    /// </summary>
    public partial class C030_010_BukenUpdate : KXamRibbonWindow
    {
        /// <summary>主担当者の許可を編集した時 true</summary>
        private bool hasEdited;

        /// <summary>
        /// 概要分析スプレッドで、貼り付け・削除がこの列に及んだ時に項目グループの採用寸法を再計算する列:
        /// グループの合計 (kgSuCalc) に入る採用数値の列 (このスプレッドに項目コードの列は無い)
        /// </summary>
        private enum Col
        {
            /// <summary>
            /// Col.KOMOKU_CD is 3: SpreadGridCol counts from KOMOKU_NM = 0, so SAIYO_SUTI, its
            /// fourth member, is 3. Reordering SpreadGridCol moves this value with it.
            /// </summary>
            KOMOKU_CD = (int)SpreadGridCol.SAIYO_SUTI,
        }

        /// <summary>
        /// 原単位スプレッドの同じ列 (genSetColumn も SetColumn と同じ列順: 列3が採用数値)
        /// </summary>
        private enum GenCol
        {
            /// <summary>
            /// Tied to the same SpreadGridCol member as Col.KOMOKU_CD, so both sheets' column
            /// indexes stay equal and change together if SpreadGridCol is reordered.
            /// </summary>
            KOMOKU_CD = (int)SpreadGridCol.SAIYO_SUTI,
        }

        /// <summary>
        /// 支店・見積期の選択が変わった時: 世代管理の選択肢を読み直す
        /// </summary>
        private void shitenMitsumoriki_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The sender is not read, so a change on any of the four combos wired to this handler
            // (two on the first tab, two on the last) reloads the same generation choices.
            setMasterCombo();
        }

        /// <summary>
        /// 事業進捗毎の表示更新制御: 初期状態の設定 (SetInitialControlStateAsync) に任せる
        /// </summary>
        private Task setDispState()
        {
            // Returns SetInitialControlStateAsync's task directly, with no state machine of its
            // own, so a caller that awaits this awaits that method and sees any exception it
            // throws.
            return SetInitialControlStateAsync();
        }

        /// <summary>
        /// 待機カーソルの間に処理を行う
        /// </summary>
        /// <param name="action">処理</param>
        private async Task UsingWaitCursorAsync(Func<Task> action)
        {
            // The cursor is set before the try, so if action throws, endWait still runs and the
            // application does not stay on the wait cursor. Calls are not counted: a nested call's
            // finally restores the normal cursor even while the outer work is still running.
            startWait();
            try
            {
                await action();
            }
            finally
            {
                endWait();
            }
        }

        /// <summary>ログインユーザーが見られる案件・物件の一覧</summary>
        private IEnumerable<UdtIOProjectBukenInf> projectBukenList;

        /// <summary>
        /// 物件リストを設定する (ログインユーザーが見られる案件・物件)
        /// </summary>
        /// <returns>取得できた時 true</returns>
        private async Task<bool> setBukenListAsync()
        {
            // The field is overwritten on every call; a null result is stored as it is and
            // reported as false, so callers can stop before using the list.
            projectBukenList = await GetProjectBukenList();
            return projectBukenList != null;
        }

        /// <summary>
        /// 他物件参照ボタン: 案件物件一覧で選んだ物件の情報を、この物件の番号のまま写す
        /// </summary>
        private async void taBukenSearch_Click(object sender, RoutedEventArgs e)
        {
            // The list dialog opens in its selection mode and is owned by this window. Anything
            // but an explicit true result, such as cancel or closing the dialog, ends here with
            // nothing changed.
            C010_010_ProjectBuken selectDialog = new C010_010_ProjectBuken(C010_010_ProjectBuken.EDIT_FLG.SELECT);
            selectDialog.Owner = this;
            if (selectDialog.ShowDialog() != true)
            {
                return;
            }
            // Loads the full record of the picked item by its number; a null result is treated as
            // a failed load, and the error message is shown instead of copying.
            UdtBukenInf sansho = await getBukenInfAsync(selectDialog.BukenInf.BUKEN_NO);
            if (sansho == null)
            {
                MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            // The current item and project numbers are saved before the copy and put back after
            // it, so the record still refers to the item being edited: copying every field from
            // sansho would otherwise leave the referenced item's numbers in bukenInf.
            int? bukenNo = bukenInf.BUKEN_NO;
            int? projectNo = bukenInf.PROJECT_NO;
            DataObjectUtility.CopyDataObject(sansho, bukenInf);
            bukenInf.BUKEN_NO = bukenNo;
            bukenInf.PROJECT_NO = projectNo;
            // Setting DataContext to null and then back to the same bukenInf makes every binding
            // read again; assigning the same object alone raises no change, so the copied values
            // would not reach the boxes.
            bukenUpdate.DataContext = null;
            bukenUpdate.DataContext = bukenInf;
        }

        /// <summary>
        /// 専用タブに、編集する案件・物件の詳細情報 (DALRIVO) を結び付ける
        /// </summary>
        private void brinetroControlBind()
        {
            // A project edit binds the tab to projectDALRIVOInf and any other kind to
            // bukenDALRIVOInf. The binding holds the object it was given, so this has to run again
            // after either field is replaced.
            bukenTab_Brinetro.DataContext = pjBkKbn == PJ_BK_KBN.PROJECT ? projectDALRIVOInf : bukenDALRIVOInf;
        }

        /// <summary>
        /// 特殊要因の選択肢を、汎用名称ごとのチェックボックスにする
        /// </summary>
        /// <param name="hanyoList">特殊要因の汎用名称</param>
        private void setTokushuyoin(IEnumerable<UdtHanyoNameRet> hanyoList)
        {
            // Both Children and RowDefinitions are cleared, so a second call replaces the boxes
            // instead of adding to them. This also takes the fifteen Tokoshuyoin boxes and the
            // three rows layOut made out of the grid; the five columns from layOut stay, and each
            // new box sits in column 0.
            gridTokushuyoin.Children.Clear();
            gridTokushuyoin.RowDefinitions.Clear();
            foreach (UdtHanyoNameRet hanyo in hanyoList)
            {
                // Each box keeps its source entry in Tag, so the checked entries can be read back
                // from the boxes. An empty list leaves the grid with no rows and no boxes.
                CheckBox check = new CheckBox { Content = hanyo.HANYO_NM, Tag = hanyo };
                gridTokushuyoin.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                // The row index is the row count minus one after the add, so boxes run top to
                // bottom in list order: the third entry goes into row 2.
                Grid.SetRow(check, gridTokushuyoin.RowDefinitions.Count - 1);
                gridTokushuyoin.Children.Add(check);
            }
        }

        /// <summary>
        /// 入力チェック: 着工日・竣工日、物件では世代管理の選択と (修正時) 更新日
        /// </summary>
        /// <returns>true:正常、false:異常</returns>
        private bool IsChkInput()
        {
            // The || stops at the first failing group, so when both dates are wrong only the start
            // date is reported; isChkDate has already moved focus to the failing box before the
            // message appears.
            if (!isChkDate(writeChakoNen, writeChakoTsuki, writeChakoHi)
                || !isChkDate(writeSyunkoNen, writeSyunkoTsuki, writeSyunkoHi))
            {
                MessageBox.Show(Resource.Message.WC030_001, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return false;
            }
            // The generation and update-date checks apply only to an item (BUKEN); a project edit
            // passes once both dates are valid.
            if (pjBkKbn == PJ_BK_KBN.BUKEN)
            {
                if (selectMasterSedai.SelectedIndex == -1)
                {
                    selectMasterSedai.Focus();
                    MessageBox.Show(Resource.Message.WC030_004, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return false;
                }
                DateTime updateDT;
                // Only an existing record being updated needs this text; a new record skips the
                // check. The text must be non-empty and accepted by DateTime.TryParse under the
                // current culture.
                if (newFlg == NEW_FLG.UPDATE
                    && (string.IsNullOrEmpty(writeUpdateDT.Text) || !DateTime.TryParse(writeUpdateDT.Text, out updateDT)))
                {
                    MessageBox.Show(Resource.Message.EZ999_002, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Stop);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 日付入力チェック
        /// </summary>
        /// <returns>true:正常、false:異常</returns>
        private bool isChkDate(KYearTextBox year, KMonthTextBox month, KDayTextBox day)
        {
            // Each box's own CheckValue runs first, in year, month, day order, and the first box
            // that fails takes focus; the combined check below runs only when all three pass.
            if (!year.CheckValue())
            {
                year.Focus();
                return false;
            }
            if (!month.CheckValue())
            {
                month.Focus();
                return false;
            }
            if (!day.CheckValue())
            {
                day.Focus();
                return false;
            }
            // Empty parts pass: the joined date is tested only when all three boxes are filled, so
            // a partly filled date is accepted here as long as each box's own check accepts it.
            // Example: month 2 with day 30 forms no real date in any year, so TryParse fails and
            // focus goes to the year box.
            if (year.Text != string.Empty && month.Text != string.Empty && day.Text != string.Empty)
            {
                string date = year.Text + Resource.Display.TXT_SIGN_SLASH + month.Text + Resource.Display.TXT_SIGN_SLASH + day.Text;
                DateTime testDt;
                if (!DateTime.TryParse(date, out testDt))
                {
                    year.Focus();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 画面を閉じる時: 物件の修正で取った排他を解除する
        /// </summary>
        private void C030_010_Closing(object sender, CancelEventArgs e)
        {
            // Closing is raised for every way the window closes, including DialogResult being set
            // in cancel_Click, so this call is reached on each of those paths.
            DelBukenHaitaAsync();
        }

        /// <summary>
        /// キャンセルボタン: 画面で設定したデータは使わない
        /// </summary>
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            // For a window shown with ShowDialog, setting DialogResult closes it, which raises
            // Closing and so C030_010_Closing; the caller's ShowDialog returns false.
            DialogResult = false;
        }

        /// <summary>
        /// 発注先コードのフォーカスが外れた時
        /// </summary>
        private void HachusakiLostFocus(object sender, RoutedEventArgs e)
        {
            HachusakiCD_LostFocus();
        }

        /// <summary>
        /// 発注先検索ボタン
        /// </summary>
        private void click_Hachusaki(object sender, RoutedEventArgs e)
        {
            HachusakiSearchWindowStartUp();
        }

        /// <summary>
        /// 主担当者の編集ボタン
        /// </summary>
        private void editUser_Click(object sender, RoutedEventArgs e)
        {
            editablePermition();
        }

        /// <summary>
        /// 他支店の許可ユーザー欄 (見出し・編集ボタン・一覧) を表示するか
        /// </summary>
        /// <param name="visible">表示する時 true</param>
        private void viewGrid(bool visible)
        {
            // Collapsed, not Hidden, so the three controls take no space. Only the first tab's
            // controls are switched; tashitenCaption_Brinetro, editUser_Brinetro and
            // TashitenPermitedUser_Brinetro are left as they are.
            Visibility visibility = visible ? Visibility.Visible : Visibility.Collapsed;
            tashitenCaption.Visibility = visibility;
            editUser.Visibility = visibility;
            TashitenPermitedUser.Visibility = visibility;
        }

        /// <summary>
        /// 案件の主担当者一覧を取得して、表示する一覧にする
        /// </summary>
        /// <returns>取得できた時 true</returns>
        private async Task<bool> getPermitedTashitenUser()
        {
            // On failure permitedUsers_View keeps whatever it held before; only a successful fetch
            // replaces it.
            if (!await GetPermitedUsers())
            {
                return false;
            }
            // The view field is given the same sequence object as permitedUsers, not a separate
            // list.
            permitedUsers_View = permitedUsers;
            return true;
        }

        /// <summary>
        /// ログインユーザーが案件の支店以外のユーザーか
        /// </summary>
        private Task<bool> isTashitenUser()
        {
            // Worked out at once and wrapped in a completed task. A null projectInf or a null
            // branch code gives false, so a user counts as from another branch only when the
            // project's branch code is known and differs from the login branch code by ordinal
            // string comparison.
            return Task.FromResult(projectInf != null && projectInf.SHITEN_CD != null
                && projectInf.SHITEN_CD != ((App)Application.Current).loginInfo.shitenCode);
        }

        /// <summary>
        /// 待機カーソルにする
        /// </summary>
        private void startWait()
        {
            // Mouse.OverrideCursor applies to the whole application, not only this window, until
            // endWait sets it back to null.
            Mouse.OverrideCursor = Cursors.Wait;
        }

        /// <summary>
        /// カーソルを戻す
        /// </summary>
        private void endWait()
        {
            Mouse.OverrideCursor = null;
        }

        /// <summary>
        /// 一覧のうち、ログインユーザーが見られる物件 (サーバーが返す案件物件一覧にあるもの)
        /// </summary>
        /// <param name="bukenList">物件一覧</param>
        private async Task<IEnumerable<UdtIOProjectBukenInf>> getVisibleBukenList(IEnumerable<UdtIOProjectBukenInf> bukenList)
        {
            // The visible list is asked for again on each call instead of reusing
            // projectBukenList; a null reply gives an empty result, so every entry of bukenList is
            // left out.
            IEnumerable<UdtIOProjectBukenInf> visible = await GetProjectBukenList();
            if (visible == null)
            {
                return Enumerable.Empty<UdtIOProjectBukenInf>();
            }
            // Numbers go into a HashSet so each lookup is constant time. An entry of bukenList
            // whose BUKEN_NO is null is kept only if the visible list also holds a null number.
            HashSet<int?> bukenNos = new HashSet<int?>(visible.Select(x => x.BUKEN_NO));
            // ToList runs the filter now, so the result is fixed at this point and does not depend
            // on bukenList being enumerated again later.
            return bukenList.Where(x => bukenNos.Contains(x.BUKEN_NO)).ToList();
        }
    }
}
