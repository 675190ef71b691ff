/*
 * Works on this panel's detail grid spreadMeisho and its breakdown tree uchiwakeTree. It converts
 * auto-filter items to numbers, and it suspends or resumes the grid's group, sort and filter
 * through the shared IsFilterSuspended flag. It also switches column visibility for two layouts,
 * and it checks remark line counts and search results, showing error dialogs. For bulk replace,
 * chikanAll passes each row's chosen text field through updateString and writes changed text into
 * the selected rows. It then rebuilds the view model's grid collection and the selected tree
 * node's Tag, and reselects that node.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using GC_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Presenters;
using SYMETEC_CLIENT_CUSTOM;
using BRATEFEN.Common;
using SYMETEC_COMMON_LIB.DataObject.Base;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using static K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Tracks whether spreadMeisho's group, sort and filter are suspended. switchFilterAction
        /// reads and updates it so that each SuspendGroupSortFilter call is matched by one
        /// ResumeGroupSortFilter call. Writing the field directly bypasses that pairing.
        /// </summary>
        public bool IsFilterSuspended;

        /// <summary>
        /// Runs on a thread pool thread and returns the same sequence it was given, after changing
        /// its items in place. AutoFilterItem must be a reference type, since its properties are
        /// set through a list indexer. So each ToList copy shares its items with the caller, and
        /// the assignments reach the caller's items.
        /// </summary>
        private Task<System.Collections.Generic.IEnumerable<AutoFilterItem>> retFilterList(System.Collections.Generic.IEnumerable<AutoFilterItem> list, bool isPercent = false)
        {
            return Task.Run<IEnumerable<AutoFilterItem>>(async () =>
            {
                // Percent mode needs at least three items; with fewer, the index access throws and
                // the returned task faults. The values are stored as the strings written here, not
                // as numbers.
                if (isPercent)
                {
                    list.ToList()[1].Value = "0.0";
                    list.ToList()[2].Value = "80.0";
                    list.ToList()[2].IsApplied = true;
                    return list;
                }

                // Empty input is returned unchanged.
                if (list.Count() > 0)
                {
                    foreach (var filter in list)
                    {
                        // Items without a display value keep their current Value.
                        if (filter.DisplayValue != null)
                        {
                            int intResult;
                            decimal decResult;

                            // Integer parsing is tried first on StringValue, then decimal parsing
                            // on the display text with the current culture. For example "12"
                            // becomes int 12, "12.5" fails the int parse and becomes decimal 12.5,
                            // and "abc" keeps its old Value. A null StringValue simply fails the
                            // int parse.
                            if (int.TryParse(filter.StringValue, out intResult))
                            {
                                filter.Value = intResult;
                            }
                            else if (decimal.TryParse(filter.DisplayValue.ToString(), out decResult))
                            {
                                filter.Value = decResult;
                            }

                        }
                    }
                }

                return list;
            });
        }

        /// <summary>
        /// メッセージパネルのOKボタンを押されたらフィルター処理終了
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント発生時に呼び出される</param>
        private void meisaiFilter_OK(object sender, RoutedEventArgs e)
        {
            // フィルター設定済の状態にする
            switchFilterAction(false);
        }

        /// <summary>
        /// メッセージパネルのOKボタンを押されたらフィルター処理終了
        /// </summary>
        /// <param name="suspend">拒否が押されたらtrue</param>
        public void switchFilterAction(bool suspend)
        {
            // Acts only on a change of state: suspending while already suspended, or resuming
            // while not suspended, does nothing, so repeated calls are harmless. meisaiFilter_OK
            // takes the resume branch.
            if (suspend && !IsFilterSuspended)
            {
                spreadMeisho.SuspendGroupSortFilter();
                IsFilterSuspended = true;
            }
            else if (!suspend && IsFilterSuspended)
            {
                spreadMeisho.ResumeGroupSortFilter();
                IsFilterSuspended = false;
            }

        }

        /// <summary>
        /// 出力先によって使用する予備項目を返します
        /// </summary>
        /// <param name="prm">印刷時のみ見積書形式(5)だとメモ貼付形式(9)の予備項目を使用する</param>
        /// <returns>ネット用の場合はtrue</returns>
        private bool isMotoNetToYobi(int? prm)
        {
            // Returns true for any value from 0 through 9, and false for null or anything else.
            // For example 5 gives true, while 10 and null give false, because a null int? falls to
            // default.
            bool result = true;
            switch (prm)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                case 9:
                    result = true;
                    break;
                default:
                    result = false;
                    break;
            }

            return result;
        }

        /// <summary>
        /// 選択中のフォルダのアイコン状態を明細の有無に応じて更新する
        /// </summary>
        public void renewCurrentFolderIcon()
        {
            // Only the detail data mode updates the icon; every other mode returns without
            // touching the tree.
            if (this.DataKbn != DATA_KBN.MEISAI)
            {
                return;
            }

            // Needs a selected tree item of type VmTree<UdtReadBeshiOyaTreeRet>. Another type
            // throws InvalidCastException, and no selection leaves null, which throws when
            // STATUS_KBN is set below.
            VmTree<UdtReadBeshiOyaTreeRet> currentTreeData = (VmTree<UdtReadBeshiOyaTreeRet>)uchiwakeTree.SelectedItem;

            // STATUS_KBN becomes 1 when the current detail list has rows and 0 when it is empty.
            if (MeisaiData.MeisaiList.Count > 0)
            {
                currentTreeData.Tree.STATUS_KBN = 1;
            }
            else
            {
                currentTreeData.Tree.STATUS_KBN = 0;
            }
            
            // The change is announced under IsSelected rather than STATUS_KBN, so whatever is
            // bound to IsSelected on this item is read again.
            currentTreeData.OnPropertyChanged("IsSelected");
        }

        /// <summary>
        /// 値の変換リストから変換値を取得する
        /// </summary>
        /// <param name="value">キー</param>
        /// <param name="modifier">修飾キー</param>
        /// <returns>変換値。もしくは空文字</returns>
        public string getAssignDataKey(Key value, ModifierKeys modifier)
        {
            // Only an exact Control modifier matches, so Ctrl+Shift+Left is a different flag value
            // and yields the empty string. Any key other than Left or Right also yields the empty
            // string.
            string resultString = string.Empty;

            // キーの割り当てリストから値を取得
            if (modifier == ModifierKeys.Control)
            {
                if (value == Key.Left)
                {
                    resultString = "MOVE_LEFT";
                }

                if (value == Key.Right)
                {
                    resultString = "MOVE_RIGHT";
                }
            }

            return resultString;
        }

        /// <summary>
        /// 見積書形式に応じて、カラムの表示／非表示を行う
        /// </summary>
        private void is_NOT_NetTeiShutsu_Display()
        {
            // Does nothing unless the active panel is in detail list mode. This layout shows the
            // import-source codes, the _90 spare-item columns and the _80 to _82 remarks, and it
            // hides the _1 columns and retsuKinTaishoNm1. isNetTeiShutsu_Display flips these
            // groups.
            if (this.Win.ActivePanel.IsMeisaiIchiran == true)
            {
                retsuUchiwakeNmPath.IsVisible = true;                      // 【内訳カラム表示】  内訳カラム表示（条件分岐なし）
                retsuYakanKubun.IsVisible = true;                          // 【夜勤区分列表示】  夜勤区分列
                // The night surcharge rate column is hidden in both layouts.
                retsuYakanWariMashiRitsu.IsVisible = false;                 // 【夜間割増率列表示】夜間割増率

                retsuKingakuTaishougaiMeisho.IsVisible = true;             // 【見積金額対象外名称表示】  見積金額対象外名称（条件分岐なし）
                retsuMeisaiComment.IsVisible = true;                       // 【適用名称コメント表示】    適用名称コメント_0
                retsuTeiKakeritsuCd.IsVisible = true;                      // 【定掛率CD表示】            定掛率CD_0
                retsuKohiShubetsuCd0.IsVisible = true;                     // 【工費種別表示】            工費種別
                retsuBugakari0Disp.IsVisible = true;                       // 【部課表示】                部課
                retsuMeisaiNm0.IsVisible = true;                           // 【名称列表示】              名称
                retsuTekiyoNm0.IsVisible = true;                           // 【摘要表示】                摘要
                retsuMeisaiSu0Disp.IsVisible = true;                       // 【数量列表示】              数量
                retsuTaniNm0.IsVisible = true;                             // 【単位表示】                単位
                retsuKijunTNDisp.IsVisible = true;                         // 【基準単価表示】            基準単価
                retsuKijunTeika.IsVisible = true;                          // 【基準定価表示】            基準定価
                retsuSekoMeisho.IsVisible = true;                          // 【施行名称表示】            施行名称
                retsuYotoMeisho.IsVisible = true;                          // 【用途名称表示】            用途名称
                retsuTeikaKgDisp.IsVisible = true;                         // 【定価表示表示】            定価
                retsuKijunKG.IsVisible = true;                             // 【契約定価表示】            契約定価
                retsuTeikaKingaku.IsVisible = true;                        // 【見積金額表示】            見積金額
                retsuMeisaiComment2.IsVisible = true;                      // 【摘要コメント表示】        摘要コメント_0
                retsuTeikaRT0.IsVisible = true;                            // 【提供料金定価率表示】      提供料金定価率
                retsuMeisaiTN0.IsVisible = true;                           // 【明細単価_0表示】          明細単価_0
                retsuMeisaiKG0.IsVisible = true;                           // 【明細金額_0表示】          明細金額_0
                retsuMeisaiBiko.IsVisible = true;                          // 【見積用備考列表示】        見積用備考

                retsuKinTaishoNm1.IsVisible = false;                        // 【金対名称】                見積金額対象外名称_1
                retsuTorikomiTeiKakeritsuCd.IsVisible = true;              // 【取込元定掛率CD】          取込元定掛率CD
                retsuTorikomiKohiShubetsuCd.IsVisible = true;              // 【取込元工費種別CD】        取込元工費種別CD
                retsuTorikomiBugakari.IsVisible = true;                    // 【取込元部課】              取込元部課
                retsuMeisaiNm90.IsVisible = true;                          // 【予_名称】                 予備項目名称_90
                retsuTeikyoNm90.IsVisible = true;                          // 【予_摘要】                 予備項目適用名称_90
                retsuMeisaiSu90.IsVisible = true;                          // 【予_数量】                 予備項目数量_90
                retsuTaniNm90.IsVisible = true;                            // 【予_単位】                 予備項目単位_90
                retsuMeisaiTN90.IsVisible = true;                          // 【予_単価】                 予備項目単価_90
                retsuTNKG90.IsVisible = true;                              // 【予_明細金額】             明細金額_90
                retsuToriTeika.IsVisible = true;                           // 【予_定価】                 取込元定価_90

                // retsuMeisaiSu1 is set only here, so after switching to the other layout it stays
                // hidden.
                retsuMeisaiNm1.IsVisible = false;                           // 【予_名称1_途転列非表示】   予備項目名称_1
                retsuTeikyoNm1.IsVisible = false;                           // 【予_適用名称1_途転列非表示】予備項目適用名称_1
                retsuMeisaiSu1.IsVisible = false;                           // 【予_数量1_途転列非表示】   予備項目数量_1
                retsuMeisaiSu1Disp.IsVisible = false;                       // 【予_数量_1_途転列非表示】予備項目数量_1
                retsuTaniNm1.IsVisible = false;                             // 【予_単位1_途転列非表示】   予備項目単位_1
                retsuMeisaiTN1.IsVisible = false;                           // 【予_単価1_途転列非表示】   予備項目単価_1
                retsuTNMeisaiKG1.IsVisible = false;                         // 【予_金額1_途転列非表示】   明細金額_1
                retsuMeisaiBiko1.IsVisible = false;                         // 【提出用備考1_途転列非表示】提出用備考_1

                retsuKouSuu.IsVisible = true;                              // 【工数】                    予備項目数量_90
                retsuToriBiko1.IsVisible = true;                           // 【予備項目備考_80】         予備項目備考_80
                retsuToriBiko2.IsVisible = true;                           // 【予備項目備考_81】         予備項目備考_81
                retsuToriBiko3.IsVisible = true;                           // 【予備項目備考_82】         予備項目備考_82
                retsuTorMstMeisho.IsVisible = true;                        // 【取込元マスタ情報_名称】   取込元マスタ情報_名称
                retsuTorMstKikaku.IsVisible = true;                        // 【取込元マスタ情報_規格】   取込元マスタ情報_規格

            }
        }

        /// <summary>
        /// 見積書形式に応じて、カラムの表示／非表示を行う
        /// </summary>
        private void isNetTeiShutsu_Display()
        {
            // Has the same guard as is_NOT_NetTeiShutsu_Display. This layout shows
            // retsuKinTaishoNm1 and the _1 columns, and it hides the import-source codes, the _90
            // spare items and the _80 to _82 remarks.
            if (Win.ActivePanel.IsMeisaiIchiran == true)
            {
                retsuUchiwakeNmPath.IsVisible = true;                      // 【内訳カラム表示】       内訳カラム表示（条件分岐なし）
                retsuYakanKubun.IsVisible = true;                          // 【夜勤区分カラム表示】   夜勤区分カラム
                retsuYakanWariMashiRitsu.IsVisible = false;                // 【夜間割増率カラム表示】 夜間割増率カラム

                retsuKingakuTaishougaiMeisho.IsVisible = true;             // 【見積金額対象外名称表示】  見積金額対象外名称（条件分岐なし）
                retsuMeisaiComment.IsVisible = true;                       // 【適用名称コメント表示】    適用名称コメント_0
                retsuTeiKakeritsuCd.IsVisible = true;                      // 【定掛率CD表示】            定掛率CD_0
                retsuKohiShubetsuCd0.IsVisible = true;                     // 【工費種別表示】            工費種別
                retsuBugakari0Disp.IsVisible = true;                       // 【部課表示】                部課
                retsuMeisaiNm0.IsVisible = true;                           // 【名称列表示】              名称
                retsuTekiyoNm0.IsVisible = true;                           // 【摘要表示】                摘要
                retsuMeisaiSu0Disp.IsVisible = true;                       // 【数量列表示】              数量
                retsuTaniNm0.IsVisible = true;                             // 【単位表示】                単位
                retsuKijunTNDisp.IsVisible = true;                         // 【基準単価表示】            基準単価
                retsuKijunTeika.IsVisible = true;                          // 【基準定価表示】            基準定価
                retsuSekoMeisho.IsVisible = true;                          // 【施行名称表示】            施行名称
                retsuYotoMeisho.IsVisible = true;                          // 【用途名称表示】            用途名称
                retsuTeikaKgDisp.IsVisible = true;                         // 【定価表示表示】            定価
                // retsuTeikaKg is hidden only by this method. is_NOT_NetTeiShutsu_Display never
                // sets it, so it stays hidden after switching back.
                retsuTeikaKg.IsVisible = false;                             // 【見積内定価非表示】        定価（表示を押し戻し）
                retsuKijunKG.IsVisible = true;                             // 【契約定価表示】            契約定価
                retsuTeikaKingaku.IsVisible = true;                        // 【見積金額表示】            見積金額
                retsuMeisaiComment2.IsVisible = true;                      // 【摘要コメント表示】        摘要コメント_0
                retsuTeikaRT0.IsVisible = true;                            // 【提供料金定価率表示】      提供料金定価率
                retsuMeisaiTN0.IsVisible = true;                           // 【明細単価_0】              明細単価_0
                retsuMeisaiKG0.IsVisible = true;                           // 【明細金額_0】              明細金額_0
                retsuMeisaiBiko.IsVisible = true;                          // 【見積用備考表示】          見積用備考

                retsuKinTaishoNm1.IsVisible = true;                         // 【金対名称】                見積金額対象外名称_1
                retsuTorikomiTeiKakeritsuCd.IsVisible = false;              // 【取込元定掛率CD】          取込元定掛率CD
                retsuTorikomiKohiShubetsuCd.IsVisible = false;              // 【取込元工費種別CD】        取込元工費種別CD
                retsuTorikomiBugakari.IsVisible = false;                    // 【取込元部課】              取込元部課
                retsuMeisaiNm90.IsVisible = false;                          // 【予_名称】                 予備項目名称_90
                retsuTeikyoNm90.IsVisible = false;                          // 【予_摘要】                 予備項目適用名称_90
                retsuMeisaiSu90.IsVisible = false;                          // 【予_数量】                 予備項目数量_90
                retsuTaniNm90.IsVisible = false;                            // 【予_単位】                 予備項目単位_90
                retsuMeisaiTN90.IsVisible = false;                          // 【予_単価】                 予備項目単価_90
                retsuTNKG90.IsVisible = false;                              // 【予_明細金額】             明細金額_90
                retsuToriTeika.IsVisible = false;                           // 【予_定価】                 取込元定価_90

                retsuMeisaiNm1.IsVisible = false;                           // 【予_名称1】                予備項目名称_1
                retsuTeikyoNm1.IsVisible = false;                           // 【予_適用名称1】            予備項目適用名称_1
                // Of the _1 quantity columns only the display column is shown. retsuMeisaiSu1
                // keeps whatever is_NOT_NetTeiShutsu_Display last gave it.
                retsuMeisaiSu1Disp.IsVisible = true;                        // 【予_数量1_表示切替】       予備項目数量_1
                retsuTaniNm1.IsVisible = true;                              // 【予_単位1】                予備項目単位_1
                retsuMeisaiTN1.IsVisible = true;                            // 【予_単価1】                予備項目単価_1
                retsuTNMeisaiKG1.IsVisible = true;                          // 【予_金額1】                明細金額_1
                retsuMeisaiBiko1.IsVisible = true;                          // 【提出用備考1表示】         提出用備考_1

                // The man-hour and import-master name and spec columns are shown in both layouts.
                retsuKouSuu.IsVisible = true;                               // 【工数】                    予備項目数量_90
                retsuToriBiko1.IsVisible = false;                           // 【予備項目備考_80】         予備項目備考_80
                retsuToriBiko2.IsVisible = false;                           // 【予備項目備考_81】         予備項目備考_81
                retsuToriBiko3.IsVisible = false;                           // 【予備項目備考_82】         予備項目備考_82
                retsuTorMstMeisho.IsVisible = true;                        // 【取込元マスタ情報_名称】   取込元マスタ情報_名称
                retsuTorMstKikaku.IsVisible = true;                        // 【取込元マスタ情報_規格】   取込元マスタ情報_規格

            }
        }

        /// <summary>
        ///  明細一覧の備考・コメントの行数が上限を超えていないかチェックする
        /// </summary>
        /// <returns></returns>
        public bool checkRowCount(KSpreadGrid kSpread, bool isShowMsg)
        {
            // Scans every row of spreadMeisho.ItemsSource, not kSpread, which is used only to
            // select the failing row. Each remark column may have at most one more line than the
            // summary, and a comment may have at most two lines.
            bool isOk = true;
            string ermColum = null;
            int total = 0;
            string TanRow;
            string BikoRow0;
            string BikoRow1;
            string CommentRow;
            string[] TanRowArr = null;
            string[] BiRowArr0 = null;
            string[] BiRowArr1 = null;
            string[] ComRowArr = null;

            // p counts rows in ItemsSource order. On a failure the loop breaks before p++, so p is
            // then the index of the failing row.
            int p = 0;
            // Every item must be a UdtReadMeisaiAll, or the foreach cast throws
            // InvalidCastException.
            foreach (UdtReadMeisaiAll row in spreadMeisho.ItemsSource)
            {
                // Rows with a null summary are skipped entirely, so their remarks and comment are
                // not checked.
                if (row.TEKIYO_NM_0 != null)//null対策
                {
                    TanRow = row.TEKIYO_NM_0.Replace("\r\n", "\n");//１行かどうか
                    TanRowArr = TanRow.Split(new string[] { "\n" }, StringSplitOptions.None);
                    // Splitting with StringSplitOptions.None always yields at least one element,
                    // so total is always the line count plus one: one line gives 2 and two lines
                    // give 3. For example, a summary "A\r\nB" gives total 3, and a remark with
                    // four lines then fails.
                    if (TanRowArr.Count() > 1)
                    {
                        total = TanRowArr.Count() + 1; //摘要が複数行なら総数に足す
                    }
                    else if (TanRowArr.Count() == 1)
                    {
                        total = 2;
                    }

                    if (row.MEISAI_BIKO_0 != null)//null対策
                    {
                        BikoRow0 = row.MEISAI_BIKO_0.Replace("\r\n", "\n");
                        BiRowArr0 = BikoRow0.Split(new string[] { "\n" }, StringSplitOptions.None);
                        // The scan stops at the first violation, so later rows are not examined.
                        if (BiRowArr0.Count() > total)
                        {
                            ermColum = "MEISAI_BIKO";
                            break;
                        }
                    }

                    if (row.MEISAI_BIKO_1 != null)//null対策
                    {
                        BikoRow1 = row.MEISAI_BIKO_1.Replace("\r\n", "\n");
                        BiRowArr1 = BikoRow1.Split(new string[] { "\n" }, StringSplitOptions.None);
                        if (BiRowArr1.Count() > total)
                        {
                            ermColum = "MEISAI_BIKO";
                            break;
                        }
                    }

                    if (row.MEISAI_COMMENT != null)//null対策
                    {
                        // Comments have a fixed limit of two lines, independent of the summary.
                        // All three failures report the same column name.
                        int tina = 2;
                        CommentRow = row.MEISAI_COMMENT.Replace("\r\n", "\n");
                        ComRowArr = CommentRow.Split(new string[] { "\n" }, StringSplitOptions.None);
                        if (ComRowArr.Count() > tina)
                        {
                            ermColum = "MEISAI_BIKO";
                            break;
                        }
                    }
                }
                p++;
            }

            // エラーメッセージ確認
            if (!String.IsNullOrEmpty(ermColum))
            {
                // The dialog receives the column name and the total computed for the failing row.
                if (isShowMsg)
                {
                    MessageBox.Show(
                        this.Win,
                        string.Format(Message.EE010_013, ermColum, total),
                        Display.DLG_ERROR,
                        MessageBoxButton.OK,
                        MessageBoxImage.Hand);

                    //該当の明細を選択する
                    CellRange range = new CellRange(p, -1, 1, -1);
                    kSpread.Select(range, SelectionType.New);
                }

                // Returns false whether or not a message was shown, so callers can run the check
                // silently by passing isShowMsg false.
                isOk = false;
            }

            return isOk;
        }

        /// <summary>
        /// 印刷・Excel印刷・Excelダブらスキャン前にエラーチェックを行う
        /// </summary>
        /// <param name="meisaiReault">文字確認</param>
        /// <returns></returns>
        public async Task<bool> ShowSearchCodeCheck(UdtMeisaiSearchRet meisaiReault)
        {
            bool isOK = true;
            string msg = string.Empty;

            // A null result, or one whose IsExist is not true, passes with no dialog. Otherwise
            // the check fails, and DISPLAY_KBN picks the message: false selects EE010_011 and
            // anything else selects EE010_010. Both are filled with the active panel's BesshiNm
            // and MeisaiNm.
            if (meisaiReault != null && meisaiReault.IsExist == true)
            {
                if (meisaiReault.DISPLAY_KBN == false)
                {
                    // 表示対象外はメッセージ
                    msg = string.Format(Message.EE010_011, Win.ActivePanel.MeisaiData.BesshiNm, Win.ActivePanel.MeisaiData.MeisaiNm);
                }
                else
                {
                    // 整合なしはメッセージ
                    msg = string.Format(Message.EE010_010, Win.ActivePanel.MeisaiData.BesshiNm, Win.ActivePanel.MeisaiData.MeisaiNm);
                }

                isOK = false;
            }

            // 警告なしかつエラーあり
            if (!string.IsNullOrEmpty(msg))
            {
                // MessageBox.Show blocks until the dialog closes, so the dialog is finished before
                // the method awaits.
                MessageBox.Show(this.Win, msg, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
            }

            // isOK is already decided at this point; Task.Run only hands the value back as the
            // task's result.
            return await Task.Run(() => isOK);
        }

        /// <summary>
        /// 印刷・Excel印刷・Excelダブらスキャン前にエラーチェックを行う
        /// </summary>
        /// <param name="meisaiReault">文字確認</param>
        /// <returns></returns>
        public async Task<bool> ShowSearchCodeCheckAllMeisai(UdtMeisaiSearchRet meisaiReault)
        {
            bool isOK = true;
            string msg = string.Empty;

            // Makes the same decision as ShowSearchCodeCheck, but EE010_015 and EE010_014 carry no
            // names. string.Format with no arguments returns the text unchanged as long as it has
            // no placeholders.
            if (meisaiReault != null && meisaiReault.IsExist == true)
            {
                if (meisaiReault.DISPLAY_KBN == false)
                {
                    // 表示対象外はメッセージ
                    msg = string.Format(Message.EE010_015);
                }
                else
                {
                    // 整合なしはメッセージ
                    msg = string.Format(Message.EE010_014);
                }

                isOK = false;
            }

            // 警告なしかつエラーあり
            if (!string.IsNullOrEmpty(msg))
            {
                MessageBox.Show(this.Win, msg, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
            }

            return await Task.Run(() => isOK);
        }

        /// <summary>
        /// 【文字チカンAll】メソッド
        /// </summary>
        /// <param name="col">対象列</param>
        /// <param name="val1">検索文字列</param>
        /// <param name="val2">置換文字列</param>
        private async void chikanAll(int col, string val1, string val2)
        {
            // Both lists are taken from the grid's selected rows, so the two observable
            // collections below hold the same row objects in the same order. Writing through
            // either one changes the row shown in the grid.
            IEnumerable<UdtReadMeisaiAll> watazataList;//最初(Title)だけ
            IEnumerable<UdtReadMeisaiAll> watazataKariList;//仮でデータコピーするやつ(最初だけ)
            // meisaiList comes from the default collection view of ItemsSource, so positions
            // follow the view's current sort and filter. Rows outside the view are not in it, and
            // IndexOf gives -1 for them.
            ICollectionView sss = System.Windows.Data.CollectionViewSource.GetDefaultView(spreadMeisho.ItemsSource);
            System.Collections.Generic.IEnumerable<UdtReadMeisaiAll> watazataDa2 = sss.Cast<UdtReadMeisaiAll>().Cast<UdtReadMeisaiAll>();
            var meisaiList = watazataDa2.ToList();

            watazataList = spreadMeisho.SelectedItems.Cast<UdtReadMeisaiAll>().ToList().Cast<UdtReadMeisaiAll>();
            watazataKariList = spreadMeisho.SelectedItems.Cast<UdtReadMeisaiAll>().ToList().Cast<UdtReadMeisaiAll>();
            var watazataReturnList = watazataList.ToList();
            var watazataKariReturnList = watazataKariList.ToList();
            var watazataObservable = new ObservableCollection<UdtReadMeisaiAll>(watazataReturnList);
            var watazataKariObservable = new ObservableCollection<UdtReadMeisaiAll>(watazataKariReturnList);
            // ind and item are both positions in meisaiList; the inner loop compares them to pair
            // a grid row with a selected row.
            int ind;//ソリッドから返す番号//用意
            int item;//上のinsで使うやつ

            // 検索・置換を実行する対象の文字列が格納される変数
            string taishoMoji = string.Empty;
            // The Kari variables always receive the same source text, so chikanMojiKari always
            // equals chikanMoji.
            string taishoMojiKari = string.Empty;

            // 置換後の検出候補文字列が格納される変数
            string chikanMoji = string.Empty;
            string chikanMojiKari = string.Empty;

            // 設定した列に一致しているセルを検出していくループ
            foreach (UdtReadMeisaiAll row in spreadMeisho.ItemsSource)
            {
                //val1と等しいく設定した列
                switch (col)
                {
                    // Only columns 4, 9, 13, 14, 18, 22 and 23 map to a text field. taishoMoji
                    // persists across iterations, so for any other col it keeps the previous row's
                    // text. The write switch below has no case for such a col either, so nothing
                    // is written.
                    case 4://摘要
                        taishoMoji = row.TEKIYO_NM_0;
                        taishoMojiKari = row.TEKIYO_NM_0;
                        break;
                    case 9://名称
                        taishoMoji = row.MEISAI_NM_0;
                        taishoMojiKari = row.MEISAI_NM_0;
                        break;
                    case 13://施工名称
                        taishoMoji = row.SEKO_MEISHO;
                        taishoMojiKari = row.SEKO_MEISHO;
                        break;
                    case 14://用途名称
                        taishoMoji = row.YOTO_MEISHO;
                        taishoMojiKari = row.YOTO_MEISHO;
                        break;
                    case 18://摘要コメント
                        taishoMoji = row.MEISAI_COMMENT;
                        taishoMojiKari = row.MEISAI_COMMENT;
                        break;
                    case 22://見積用備考
                        taishoMoji = row.MEISAI_BIKO_0;
                        taishoMojiKari = row.MEISAI_BIKO_0;
                        break;
                    case 23://見積用備考1
                        taishoMoji = row.MEISAI_BIKO_1;
                        taishoMojiKari = row.MEISAI_BIKO_1;
                        break;
                    default:
                        break;
                }

                // updateString returns its input when the text or the search string is null or
                // empty, so such rows compare equal and are skipped.
                chikanMoji = updateString(taishoMoji, val1, val2);
                chikanMojiKari = updateString(taishoMojiKari, val1, val2);

                //////////////////////置き換え　ここから
                if (chikanMoji != taishoMoji)
                {
                    //置換後の候補文字列を書き込む
                    //（リテラルを直接変数に入れていることに注意）
                    ind = meisaiList.IndexOf(row);//座標
                    // Only rows that are both selected and in the view are written. The loop looks
                    // for a selected row whose view position equals ind, the current row's view
                    // position. For example, with view rows 2 and 5 selected, the row at view
                    // index 5 holding "ABC" becomes "AxC" for val1 "b" and val2 "x". A matching
                    // row at index 3 is left as it was.
                    foreach (var r in watazataObservable)//行調べる
                    {
                        item = meisaiList.IndexOf(r);
                        if (item.Equals(ind))//対象行を見つける　(ind=座標)
                        {
                            // selIndex is valid for both observables because they were built from
                            // the same selection in the same order.
                            int selIndex = watazataObservable.IndexOf(r);
                            switch (col)
                            {
                                case 4://摘要
                                    watazataObservable[selIndex].TEKIYO_NM_0 = chikanMoji;
                                    // Both assignments target the same row object, so the second
                                    // one stores the same string again.
                                    watazataKariObservable[selIndex].TEKIYO_NM_0 = chikanMojiKari;
                                    break;
                                case 9://名称
                                    watazataObservable[selIndex].MEISAI_NM_0 = chikanMoji;
                                    watazataKariObservable[selIndex].MEISAI_NM_0 = chikanMojiKari;
                                    break;
                                case 13://施工名称
                                    watazataObservable[selIndex].SEKO_MEISHO = chikanMoji;
                                    watazataKariObservable[selIndex].SEKO_MEISHO = chikanMojiKari;
                                    break;
                                case 14://用途名称
                                    watazataObservable[selIndex].YOTO_MEISHO = chikanMoji;
                                    watazataKariObservable[selIndex].YOTO_MEISHO = chikanMojiKari;
                                    break;
                                case 18://摘要コメント
                                    watazataObservable[selIndex].MEISAI_COMMENT = chikanMoji;
                                    watazataKariObservable[selIndex].MEISAI_COMMENT = chikanMojiKari;
                                    break;
                                case 22://見積用備考
                                    watazataObservable[selIndex].MEISAI_BIKO_0 = chikanMoji;
                                    watazataKariObservable[selIndex].MEISAI_BIKO_0 = chikanMojiKari;
                                    break;
                                case 23://見積用備考1
                                    watazataObservable[selIndex].MEISAI_BIKO_1 = chikanMoji;
                                    watazataKariObservable[selIndex].MEISAI_BIKO_1 = chikanMojiKari;
                                    break;
                                default:
                                    break;
                            }
                            // Stops at the first selected row found at that position.
                            break;
                        }
                    }
                }//////// ここまで///////
            }

            // All rows are read again after editing so the grid source is replaced with the
            // updated rows.
            IEnumerable<UdtReadMeisaiAll> watazataMeisaiList;//最初(Title)だけ
            // The list is rebuilt from ItemsSource, which now holds the edited row objects, and
            // assigned to the view model's MeisaiDataGrid. The DataContext must be a
            // VmMitsumoriInput, or the cast throws.
            watazataMeisaiList = spreadMeisho.ItemsSource.Cast<UdtReadMeisaiAll>().ToList().Cast<UdtReadMeisaiAll>();
            var watazataMeisaiReturnList = watazataMeisaiList.ToList();
            var watazataMeisaiObservable = new ObservableCollection<UdtReadMeisaiAll>(watazataMeisaiReturnList);
            VmMitsumoriInput ds = (VmMitsumoriInput)this.DataContext;//watazataのvm再生成
            // A second collection over the same rows feeds the tree node's detail data below.
            ObservableCollection<UdtReadMeisaiAll> watazataKariMeisaiObservable = new ObservableCollection<UdtReadMeisaiAll>(watazataMeisaiReturnList);
            ds.MeisaiDataGrid = watazataMeisaiObservable;//アップデートされたやつ入れる

            //meisai
            KTreeView treew = Win.ActivePanel.uchiwakeTree;
            // The as cast yields null when no node of this type is selected, and setting Tag then
            // throws.
            var watazataSelectTree = (treew.SelectedItem as VmTree<UdtReadBeshiOyaTreeRet>);//選択TreeをObject化
            VmMeisaiCalc datati = new VmMeisaiCalc();

            // The new VmMeisaiCalc is filled with every row, in ItemsSource order, each converted
            // by TransformMeisaiRow2.
            datati.MeisaiList.Clear();
            foreach (var r in watazataKariMeisaiObservable)
            {
                datati.MeisaiList.Add(ds.TransformMeisaiRow2(r));//新メイシデータ
            }
            // Tag is assigned and IsEdited raised before IsSelected is set, so anything reacting
            // to the selection finds the rebuilt data in Tag.
            watazataSelectTree.Tag = datati;
            datati.OnPropertyChanged("IsEdited");
            watazataSelectTree.IsSelected = true;
        }

        /// <summary>
        /// 文字の置換処理
        /// </summary>
        /// <param name="taishoMoji">置換される文字</param>
        /// <param name="kensakuMojiretsu">検索列</param>
        /// <param name="chikanmojiretsu">変更する文字列</param>
        /// <returns></returns>
        private string updateString(string taishoMoji, string kensakuMojiretsu, string chikanmojiretsu)
        {
            // Null or empty text, or an empty search string, returns the text unchanged. An empty
            // search string would otherwise match at position 0.
            if (string.IsNullOrEmpty(taishoMoji) || string.IsNullOrEmpty(kensakuMojiretsu))
            {
                return taishoMoji;
            }

            // Matching uses the current culture with IgnoreCase and IgnoreWidth, so "abc" also
            // matches "ABC" and full-width "ＡＢＣ". The replacement text is inserted exactly as
            // given.
            CompareInfo compareInfo = CultureInfo.CurrentCulture.CompareInfo;

            // 最初に検索した結果のインデックスを格納しておく
            int retIndex = compareInfo.IndexOf(taishoMoji,
                kensakuMojiretsu,
                CompareOptions.IgnoreCase | CompareOptions.IgnoreWidth);

            // 検索・置換対象の文字列がある限りループ
            while (0 <= retIndex)
            {
                // 置換する
                taishoMoji = taishoMoji.Substring(0, retIndex) + chikanmojiretsu + taishoMoji.Substring(retIndex + kensakuMojiretsu.Length);

                // 置換後の文字列の末尾にチェックしようとしていたら抜ける
                int nowIndex = retIndex + chikanmojiretsu.Length;
                // The next search starts just after the inserted text, so replacement text is
                // never searched again. For example, "aaa" with search "a" and replacement "aa"
                // becomes "aaaa", then "aaaaa", then "aaaaaa". nowIndex then reaches 6, the
                // length, and the loop stops. With an empty replacement, "abab" and search "b"
                // give "aa".
                if (taishoMoji.Length <= nowIndex)
                {
                    break;
                }

                // 検索
                retIndex = compareInfo.IndexOf(taishoMoji,
                    kensakuMojiretsu,
                    nowIndex,
                    CompareOptions.IgnoreCase | CompareOptions.IgnoreWidth);
            }

            // Returns the text after all non-overlapping matches, scanned from left to right, have
            // been replaced.
            return taishoMoji;
        }
    }

}
