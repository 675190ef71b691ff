/*
 * Handles the events of an estimate line's detail window. The overloaded Show is the way to open
 * it, and the parameterless Show and ShowDialog are blocked. The 前へ, 後へ and 明細変更 buttons, and the
 * Yes answer on close, all follow the same commit step. They call updateDetail, pass meisaiRec to
 * MitPanel.SetMeisaiRecord and, only if that succeeds, restyle the matching grid row and call
 * refreshUpdateCd. The buttons then move the panel's current row up or down. Closing hides the
 * window unless MitWinCloseFlg is set. The selection handlers choose which controls are enabled,
 * editable or visible from kind values, and keep each of the two detail panes from showing the
 * same MOTO_TEI_KBN group as the other pane or as its own reference source.
 */
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E014_010_MeisaiShousai.xaml の相互作用ロジック
    /// </summary>
    public partial class E014_010_MeisaiShosai : E000_MitWindow
    {

        #region 明細変更画面 Show 処理

        /// <summary>
        /// 引数なしの Show は使用不可
        /// </summary>
        [Obsolete("", true)]
        public new void Show()
        {
        }

        /// <summary>
        /// ShowDialog は使用不可
        /// </summary>
        [Obsolete("", true)]
        public new bool? ShowDialog()
        {
            // Because this uses new rather than override and is marked obsolete as an error, calls
            // through this type fail to compile. Calls through a base-type reference still reach
            // the base method.
            return false;
        }

        /// <summary>
        /// 見積用 Show メソッドイベント
        /// ウィンドウを表示する(非同期に表示)
        /// </summary>
        /// <param name="meisaiCalc"></param>
        public void Show(VmMeisaiCalc meisaiCalc, UdtIOMeisaiInf meisaiInfo)
        {
            // The screen loads the line and shows itself (E014_010_MeisaiShosai.ShowMeisaiShosai.xaml.cs).
            this.ShowMeisaiShosai(meisaiCalc, meisaiInfo);
        }

        #endregion

        #region 明細変更画面 ButtonEvent処理

        /// <summary>
        /// 見積明細画面「前へ」ボタン押下時
        /// </summary>
        private void maeMeisai_Click(object sender, RoutedEventArgs e)
        {
            /// 明細変更チェック
            if (updateChkFlg)
            {
                // Pending edits are committed before moving. If SetMeisaiRecord returns false,
                // MoveRow is not called and the window stays on the current line.
                updateDetail();
                ///確定して明細画面 設定できた場合
                if (MitPanel.SetMeisaiRecord(meisaiRec))
                {
                    // The row key is MEISAI_NO, or KARI_MEISAI_NO when MEISAI_NO is null.
                    // GetRowIdx may return null, and then the row styling below is skipped.
                    var getRowNum = MitPanel.DataControl.GetRowIdx(meisaiRec.MeisaiInf.MEISAI_NO ?? meisaiRec.MeisaiInf.KARI_MEISAI_NO);
                    if (getRowNum != null)
                    {
                        MitPanel.SetSpreadStyleMeisai(getRowNum, 1);
                    }
                    // refreshUpdateCd runs only after the panel has accepted the record, never
                    // after a failed SetMeisaiRecord.
                    refreshUpdateCd();

                    MitPanel.MoveRow(E010_MitsumoriCommon.CONTROL_KBN.UP, true);
                }
            }
            else
            {
                // With no flagged change there is nothing to commit, so the handler only moves to
                // the previous row.
                MitPanel.MoveRow(E010_MitsumoriCommon.CONTROL_KBN.UP, true);
            }
        }

        /// <summary>
        /// 見積明細画面「後へ」ボタン押下時
        /// </summary>
        private void ushiroMeisai_Click(object sender, RoutedEventArgs e)
        {
            // Unlike the 前へ handler, this one disables the whole window while it commits and
            // moves. Both exit paths below must re-enable it.
            this.IsEnabled = false;
            /// 明細変更チェック
            if (updateChkFlg)
            {
                updateDetail();
                ///確定して明細画面 設定できた場合
                if (MitPanel.SetMeisaiRecord(meisaiRec))
                {
                    var getRowNum = MitPanel.DataControl.GetRowIdx(meisaiRec.MeisaiInf.MEISAI_NO ?? meisaiRec.MeisaiInf.KARI_MEISAI_NO);
                    if (getRowNum != null)
                    {
                        MitPanel.SetSpreadStyleMeisai(getRowNum, 1);
                    }
                    refreshUpdateCd();

                    MitPanel.MoveRow(E010_MitsumoriCommon.CONTROL_KBN.DOWN, true);
                }
                else ///見積画面側にて確定して明細画面へを行えなかった場合
                {
                    // The re-enable is needed before this early return, or the window would stay
                    // disabled after a refused commit.
                    this.IsEnabled = true;
                    return;
                }
            }
            else
            {
                MitPanel.MoveRow(E010_MitsumoriCommon.CONTROL_KBN.DOWN, true);
            }

            // This is reached after a successful commit and move, or after a plain move when
            // nothing was flagged.
            this.IsEnabled = true;

        }

        /// <summary>
        /// 見積明細画面「明細変更」ボタン押下時
        /// </summary>
        private void update_Click(object sender, RoutedEventArgs e)
        {
            // This commit does not check updateChkFlg, so it runs even with no flagged change, and
            // it does not move to another row.
            updateDetail();
            ///確定して明細画面 設定できた場合
            if (MitPanel.SetMeisaiRecord(meisaiRec))
            {
                var getRowNum = MitPanel.DataControl.GetRowIdx(meisaiRec.MeisaiInf.MEISAI_NO ?? meisaiRec.MeisaiInf.KARI_MEISAI_NO);
                if (getRowNum != null)
                {
                    MitPanel.SetSpreadStyleMeisai(getRowNum, 1);
                }
                refreshUpdateCd();
            }
        }

        /// <summary>
        /// 見積明細画面「閉じる」ボタン押下時
        /// </summary>
        private void ok_Click(object sender, RoutedEventArgs e)
        {
            // Close raises the Closing override below, which may ask about unsaved changes and may
            // hide the window instead of closing it.
            this.Close();
        }

        /// <summary>
        /// 見積明細画面「閉じる」ボタン押下時
        /// </summary>
        private void close_Click(object sender, RoutedEventArgs e)
        {
            // This takes the same path as the OK handler and is subject to the same prompt and
            // hide logic in Closing.
            this.Close();
        }

        #endregion

        #region 明細変更画面 Close、CloseCancel 処理

        /// <summary>
        /// ウィンドウが閉じたときに呼ばれる
        /// </summary>
        protected override void E000_MitWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {

            ///明細変更チェック
            if (updateChkFlg)
            {
                /// 変更ありをしていて、かつ画面が開かれていたら、確認用メッセージ表示
                if (this.Visibility == System.Windows.Visibility.Visible)
                {
                    // The prompt appears only when changes are flagged and the window is visible.
                    // A hidden window with flagged changes skips it and goes straight to the
                    // close-or-hide step.
                    var result = System.Windows.MessageBox.Show(Resource.Message.QE014_001, Resource.Display.DLG_MEISAI_DETAIL_CHECK, MessageBoxButton.YesNoCancel, MessageBoxImage.Question);
                    // Cancel stops the close. Yes commits first. No and any other result fall
                    // through to the close-or-hide step without committing.
                    switch (result)
                    {
                        case MessageBoxResult.Cancel:
                            // Returning here also skips the hide step, so the window stays open
                            // and visible.
                            e.Cancel = true;
                            return;
                        case MessageBoxResult.Yes:
                            // If SetMeisaiRecord refuses the record, the close still continues
                            // below and the edits are not applied to the panel.
                            updateDetail();
                            ///確定して明細画面 設定できた場合
                            if (MitPanel.SetMeisaiRecord(meisaiRec))
                            {
                                var getRowNum = MitPanel.DataControl.GetRowIdx(meisaiRec.MeisaiInf.MEISAI_NO ?? meisaiRec.MeisaiInf.KARI_MEISAI_NO);
                                if (getRowNum != null)
                                {
                                    MitPanel.SetSpreadStyleMeisai(getRowNum, 1);
                                }
                                refreshUpdateCd();
                            }

                            // After this break, the MitWinCloseFlg check still decides between a
                            // real close and cancelling the close and hiding the window. Hiding
                            // keeps the same instance alive for the next Show.
                            break;
                    }
                }
            }
            ///明細変更ウィンドウが終了フラグがfalseの場合
            if (!MitWinCloseFlg)
            {
                ///終了処理をキャンセル
                e.Cancel = true;
                ///ウィンドウを非表示
                this.Hide();
            }
            return;
        }

        #endregion

        #region 明細変更画面 ValueChanged処理

        /// <summary>
        /// 明細名称－明細属性のListValueChanged時処理
        /// </summary>
        private void meisaiZokuseiList_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {

            // This needs the change to have added an item. The first added item is cast to
            // UdtHanyoNameRet, and its HANYO_MEISHO_KBN picks the control states.
            UdtHanyoNameRet selectedItem = (UdtHanyoNameRet)e.AddedItems[0];
            // Kinds 0 to 4 each set the enabled state of three controls. Any other value leaves
            // all three as they were.
            switch (selectedItem.HANYO_MEISHO_KBN)
            {
                ///KBN:0 SPL・標準明細
                case 0:
                    meisaishubetsuList.IsEnabled = true;
                    keiLevelList.IsEnabled = false;
                    ishikiShosaiTab.IsEnabled = true;
                    // A default selection is made only when the edited record has no 種別 value yet,
                    // so an existing value is never overwritten.
                    if (!this.meisaiListEdit.MEISAI_SHUBETSU_KBN.HasValue)
                    {
                        this.meisaishubetsuList.SelectedIndex = 0;
                    }
                    break;
                ///KBN:1 見出し明細
                case 1:
                    meisaishubetsuList.IsEnabled = false;
                    keiLevelList.IsEnabled = false;
                    ishikiShosaiTab.IsEnabled = false;
                    if (!this.meisaiListEdit.MEISAI_SHUBETSU_KBN.HasValue)
                    {
                        this.meisaishubetsuList.SelectedIndex = 0;
                    }
                    break;
                ///KBN:2 小計明細
                case 2:
                    meisaishubetsuList.IsEnabled = false;
                    keiLevelList.IsEnabled = false;
                    ishikiShosaiTab.IsEnabled = false;
                    if (!this.meisaiListEdit.MEISAI_SHUBETSU_KBN.HasValue)
                    {
                        this.meisaishubetsuList.SelectedIndex = 0;
                    }
                    break;
                ///KBN:3 行間
                case 3:
                    meisaishubetsuList.IsEnabled = false;
                    // Only kinds 3 and 4 enable the 計 level list, and they default it to its first
                    // entry when KEI_KBN is empty.
                    keiLevelList.IsEnabled = true;
                    ishikiShosaiTab.IsEnabled = false;
                    if (!this.meisaiListEdit.KEI_KBN.HasValue)
                    {
                        this.keiLevelList.SelectedIndex = 0;
                    }
                    break;
                ///KBN:4 画像
                case 4:
                    meisaishubetsuList.IsEnabled = false;
                    keiLevelList.IsEnabled = true;
                    ishikiShosaiTab.IsEnabled = false;
                    if (!this.meisaiListEdit.KEI_KBN.HasValue)
                    {
                        this.keiLevelList.SelectedIndex = 0;
                    }
                    break;


            }
        }

        /// <summary>
        /// 明細詳細-1の明細名称－明細属性のListValueChanged時処理
        /// </summary>
        private void meisaiGroup1_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // settingPropertyChange(false) is paired with settingPropertyChange(true) on both exit
            // paths of this handler.
            settingPropertyChange(false);

            // The new group is rejected when it matches pane 2's group, when 数量 kind 1 refers to
            // the same index, or when 単価 kind 2 refers to the same index. For example, if pane 2
            // shows index 1, picking index 1 here reverts the selection.
            if (meisaiGroup1.SelectedIndex == meisaiGroup2.SelectedIndex ||
               ((int?)selectMeisaiSuryoKbn1.SelectedValue == 1 && meisaiGroup1.SelectedIndex == mototeiSu1.SelectedIndex) ||
               ((int?)meisaiTankaKbnList1.SelectedValue == 2 && meisaiGroup1.SelectedIndex == mototeiKg1.SelectedIndex))
            {
                // RemovedItems[0] is the previously shown group, restored through
                // SelectedCancelItem.
                meisaiGroup1.SelectedCancelItem(e.RemovedItems[0]);
                settingPropertyChange(true);
                return;
            }

            if (updateChkFlg && MitWinFirstFlg)
            {
                // Before switching, the 摘要 text of the group being left is saved under that
                // group's HANYO_MEISHO_KBN. This happens only when changes are flagged and
                // MitWinFirstFlg is set.
                makingTekiyoRecord(((UdtHanyoNameRet)e.RemovedItems[0]).HANYO_MEISHO_KBN, writeTekiyo1.Text);
            }

            UdtIOMeisaiDetail teiRec = null;
            IList<UdtIOMeisaiTekiyo> teiTekiyoList = null;

            // FirstOrDefault gives null when no detail has this MOTO_TEI_KBN, which leaves
            // motoGroup bound to nothing.
            teiRec = meisaiDetailListEdit.Where(meisaiDetail => meisaiDetail.MOTO_TEI_KBN == (int)meisaiGroup1.SelectedValue).FirstOrDefault();

            // All 摘要 rows of the new group are collected, possibly none, and turned into display
            // text below.
            teiTekiyoList = meisaiTekiyoListEdit.Where(meisaiTekiyo => meisaiTekiyo.MOTO_TEI_KBN == (int)meisaiGroup1.SelectedValue).ToList();

            ///選択項目に対して、画面表示情報を再展開する
            ///本体情報
            motoGroup.DataContext = teiRec;

            ///摘要文字
            this.writeTekiyo1.TextChanged -= new TextChangedEventHandler(writeTekiyo1_TextChanged);
            // The TextChanged handler is detached around this assignment, so the text the code
            // itself sets is not handled as a user edit.
            writeTekiyo1.Text = makingTekiyoText(teiTekiyoList, true);
            settingPropertyChange(true);
            this.writeTekiyo1.TextChanged += new TextChangedEventHandler(writeTekiyo1_TextChanged);
        }

        /// <summary>
        /// 明細詳細-2の明細名称－明細属性のListValueChanged時処理
        /// </summary>
        private void meisaiGroup2_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            settingPropertyChange(false);
            // This is the mirror of the pane 1 check, using pane 2's 数量 and 単価 kinds and reference
            // lists.
            if (meisaiGroup2.SelectedIndex == meisaiGroup1.SelectedIndex ||
                      ((int?)selectMeisaiSuryoKbn2.SelectedValue == 1 && meisaiGroup2.SelectedIndex == mototeiSu2.SelectedIndex) ||
                      ((int?)meisaiTankaKbnList2.SelectedValue == 2 && meisaiGroup2.SelectedIndex == mototeiKg2.SelectedIndex))
            {
                meisaiGroup2.SelectedCancelItem(e.RemovedItems[0]);
                settingPropertyChange(true);
                return;
            }

            if (updateChkFlg && MitWinFirstFlg)
            {
                // This saves pane 2's current 摘要 text under the group being left, under the same
                // conditions as pane 1.
                makingTekiyoRecord(((UdtHanyoNameRet)e.RemovedItems[0]).HANYO_MEISHO_KBN, writeTekiyo2.Text);
            }

            UdtIOMeisaiDetail teiRec = null;
            IList<UdtIOMeisaiTekiyo> teiTekiyoList = null;

            // A missing detail gives null, and teiGroup is then bound to nothing.
            teiRec = meisaiDetailListEdit.Where(meisaiDetail => meisaiDetail.MOTO_TEI_KBN == (int)meisaiGroup2.SelectedValue).FirstOrDefault();
            teiTekiyoList = meisaiTekiyoListEdit.Where(meisaiTekiyo => meisaiTekiyo.MOTO_TEI_KBN == (int)meisaiGroup2.SelectedValue).ToList();

            ///選択項目に対して、画面表示情報を再展開する

            ///本体情報
            teiGroup.DataContext = teiRec;

            // The handler is detached during the programmatic text set and re-attached after
            // settingPropertyChange(true). The handler used on writeTekiyo2 is
            // writeTekiyo1_TextChanged.
            this.writeTekiyo2.TextChanged -= new TextChangedEventHandler(writeTekiyo1_TextChanged);

            this.writeTekiyo2.Text = makingTekiyoText(teiTekiyoList, true);
            settingPropertyChange(true);
            this.writeTekiyo2.TextChanged += new TextChangedEventHandler(writeTekiyo1_TextChanged);

        }

        /// <summary>
        /// 明細詳細-1の数量表示区分のListValueChanged時処理
        /// </summary>
        private void selectMeisaiSuryoKbn1_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // The kind is read from the stored detail of pane 1's group, not from this list's
            // SelectedValue. A missing detail makes detail null, and reading it throws.
            var detail = meisaiDetailListEdit.Where(item => item.MOTO_TEI_KBN == (int?)meisaiGroup1.SelectedValue).FirstOrDefault();

            var selectKbn = detail.MEISAI_SU_UCHI_KBN;

            // Every state is reset first, so at most one marker is visible, and the 数量 box is
            // editable only for kind 0.
            this.writeSuryo1.IsReadOnly = true;
            this.kubunSuMototei1.Visibility = Visibility.Hidden;
            this.kubunSuKeisan1.Visibility = Visibility.Hidden;
            this.kubunSuSekei1.Visibility = Visibility.Hidden;

            // For kinds 1, 2 and 3, one marker is shown and the box stays read-only. Any other
            // value leaves all markers hidden and the box read-only.
            switch (selectKbn)
            {///0:直接入力
                case 0:
                    this.writeSuryo1.IsReadOnly = false;
                    break;
                case 1:
                    this.kubunSuMototei1.Visibility = Visibility.Visible;
                    break;
                case 2:
                    this.kubunSuKeisan1.Visibility = Visibility.Visible;
                    break;
                case 3:
                    this.kubunSuSekei1.Visibility = Visibility.Visible;
                    break;
            }
        }

        /// <summary>
        /// 明細詳細-2の数量表示区分のListValueChanged時処理
        /// </summary>
        private void selectMeisaiSuryoKbn2_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // This applies the same rule to pane 2, reading MEISAI_SU_UCHI_KBN from the detail of
            // pane 2's group.
            var detail = meisaiDetailListEdit.Where(item => item.MOTO_TEI_KBN == (int?)meisaiGroup2.SelectedValue).FirstOrDefault();

            var selectKbn = detail.MEISAI_SU_UCHI_KBN;

            this.writeSuryo2.IsReadOnly = true;
            this.kubunSuMototei2.Visibility = Visibility.Hidden;
            this.kubunSuKeisan2.Visibility = Visibility.Hidden;
            this.kubunSuSekei2.Visibility = Visibility.Hidden;

            switch (selectKbn)
            {///0:直接入力
                case 0:
                    this.writeSuryo2.IsReadOnly = false;
                    break;
                case 1:
                    this.kubunSuMototei2.Visibility = Visibility.Visible;
                    break;
                case 2:
                    this.kubunSuKeisan2.Visibility = Visibility.Visible;
                    break;
                case 3:
                    this.kubunSuSekei2.Visibility = Visibility.Visible;
                    break;
            }
        }

        /// <summary>
        /// 明細詳細-1の見積単価表示区分のListValueChanged時処理
        /// </summary>
        private void meisaiTankaKbnList1_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // This reads MEISAI_KIN_UCHI_KBN from pane 1's stored detail, which must exist for the
            // group.
            var detail = meisaiDetailListEdit.Where(item => item.MOTO_TEI_KBN == (int?)meisaiGroup1.SelectedValue).FirstOrDefault();

            var selectKbn = detail.MEISAI_KIN_UCHI_KBN;

            // Everything is reset first. Kinds 0 and 6 make 単価 editable. Kinds 1, 2, 5 and 9 each
            // show one marker. Any other kind leaves all markers hidden and the field read-only.
            this.writeTanka1.IsReadOnly = true;
            this.kubunKgTeika1.Visibility = Visibility.Hidden;
            this.kubunKgMototei1.Visibility = Visibility.Hidden;
            this.kgKubunKeisan1.Visibility = Visibility.Hidden;
            this.kingaiKg1.Visibility = Visibility.Hidden;

            switch (selectKbn)
            {///0:直接入力
                case 0:
                    this.writeTanka1.IsReadOnly = false;
                    break;
                case 1:
                    this.kubunKgTeika1.Visibility = Visibility.Visible;
                    break;
                case 2:
                    this.kubunKgMototei1.Visibility = Visibility.Visible;
                    break;
                case 5:
                    this.kgKubunKeisan1.Visibility = Visibility.Visible;
                    break;
                ///掛率も直接入力使用
                case 6:
                    this.writeTanka1.IsReadOnly = false;
                    break;
                case 9:
                    this.kingaiKg1.Visibility = Visibility.Visible;
                    break;
            }
        }

        /// <summary>
        /// 明細詳細-2の見積単価表示区分のListValueChanged時処理
        /// </summary>
        private void meisaiTankaKbnList2_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // This applies the same rule to pane 2, reading MEISAI_KIN_UCHI_KBN from the detail of
            // pane 2's group.
            var detail = meisaiDetailListEdit.Where(item => item.MOTO_TEI_KBN == (int?)meisaiGroup2.SelectedValue).FirstOrDefault();

            var selectKbn = detail.MEISAI_KIN_UCHI_KBN;

            // Every pane 2 単価 state is reset here before the switch shows at most one marker or
            // unlocks the field.
            this.writeTanka2.IsReadOnly = true;
            this.kubunKgTeika2.Visibility = Visibility.Hidden;
            this.kubunKgMototei2.Visibility = Visibility.Hidden;
            this.kgKubunKeisan2.Visibility = Visibility.Hidden;
            this.kingaiKg2.Visibility = Visibility.Hidden;

            switch (selectKbn)
            {///0:直接入力
                case 0:
                    this.writeTanka2.IsReadOnly = false;
                    break;
                case 1:
                    this.kubunKgTeika2.Visibility = Visibility.Visible;
                    break;
                case 2:
                    this.kubunKgMototei2.Visibility = Visibility.Visible;
                    break;
                case 5:
                    this.kgKubunKeisan2.Visibility = Visibility.Visible;
                    break;
                ///掛率も直接入力使用
                case 6:
                    this.writeTanka2.IsReadOnly = false;
                    break;
                case 9:
                    this.kingaiKg2.Visibility = Visibility.Visible;
                    break;
            }
        }

        /// <summary>
        /// 明細詳細-1の参照元現詳－1のListValueChanged時処理
        /// </summary>
        private void mototeiSu1_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // This enforces from the reference side the same rule checked in the pane 1 group
            // handler. With 数量 kind 1, the reference cannot point at the pane's own group. A null
            // SelectedValue gives a null kind, so no revert happens.
            var selectKbn = (int?)selectMeisaiSuryoKbn1.SelectedValue;
            if (selectKbn == 1 &&
                mototeiSu1.SelectedIndex == meisaiGroup1.SelectedIndex)
                mototeiSu1.SelectedCancelItem(e.RemovedItems[0]);
        }

        /// <summary>
        /// 明細詳細-2の参照元現詳－1のListValueChanged時処理
        /// </summary>
        private void mototeiSu2_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // This is the pane 2 form of the same rule: under 数量 kind 1, the 数量 reference cannot
            // equal pane 2's group index.
            var selectKbn = (int?)selectMeisaiSuryoKbn2.SelectedValue;
            if (selectKbn == 1 &&
                mototeiSu2.SelectedIndex == meisaiGroup2.SelectedIndex)
                mototeiSu2.SelectedCancelItem(e.RemovedItems[0]);
        }

        /// <summary>
        /// 明細詳細-1の参照元現詳－1のListValueChanged時処理
        /// </summary>
        private void mototeiKg1_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // This is the 単価 form of the rule: under kind 2, the reference cannot be pane 1's own
            // group, and a matching pick reverts to the removed item.
            var selectKbn = (int?)meisaiTankaKbnList1.SelectedValue;
            if (selectKbn == 2 &&
                mototeiKg1.SelectedIndex == meisaiGroup1.SelectedIndex)
                mototeiKg1.SelectedCancelItem(e.RemovedItems[0]);
        }

        /// <summary>
        /// 明細詳細-2の参照元現詳－1のListValueChanged時処理
        /// </summary>
        private void mototeiKg2_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // With 単価 kind 2, a pane 2 reference equal to pane 2's group index is reverted to the
            // previous selection.
            var selectKbn = (int?)meisaiTankaKbnList2.SelectedValue;
            if (selectKbn == 2 &&
                mototeiKg2.SelectedIndex == meisaiGroup2.SelectedIndex)
                mototeiKg2.SelectedCancelItem(e.RemovedItems[0]);
        }




        #endregion

    }
}
