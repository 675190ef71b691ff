/*
 * Prepares and closes the estimate panel. It fills fixed header labels and runs control
 * initialization under a busy cursor with the parent disabled. It checks and prepares the property
 * initialization data: a validity test, a leading blank entry in each drop-down list, and
 * unit-price grid rows shown or hidden by position. IsUpdateData only reports unsaved changes,
 * while CloseActionAsync2 asks the user to confirm the close using nearly the same per-mode flags.
 * The detail list screen (IsMeisaiIchiran) is judged by its undo/redo flag, and other screens by
 * the flag of the control for the current ShoriMode.
 */
using GrapeCity.Windows.SpreadGrid;
using Infragistics.Windows.Ribbon;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

using BRATEFEN.Common;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using BRATEFEN;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {

        /// <summary>
        /// Each title pair (_1 and _2) gets the same resource text, so both stacked header rows
        /// read alike. Only hyojiRetsuLabel is null-checked; the other named labels are used
        /// directly. The normal header is made visible only after all its labels are filled.
        /// </summary>
        public void setControlText()
        {
            if (hyojiRetsuLabel != null)
            {
                hyojiRetsuLabel.Content = Display.TXT_HYOJI_RETSU_PATTERN;
            }
            this.titleNebiki_1.Content = Display.TXT_GEN_KAISO_NEBIKI;
            this.titleKaiKei_1.Content = Display.TXT_GEN_KAISO_KAIKEI;
            this.titleSogokei_1.Content = Display.TXT_TOTAL;
            this.titleMokuhyo_1.Content = Display.TXT_GEN_KAISO_MOKUHYO;
            this.titleKaisoKei_1.Content = Display.TXT_GEN_KAISO_KEI;
            this.titleSagaku_1.Content = Display.TXT_MOKUHYO_SAGAKU;

            this.titleNebiki_2.Content = Display.TXT_GEN_KAISO_NEBIKI;
            this.titleKaiKei_2.Content = Display.TXT_GEN_KAISO_KAIKEI;
            this.titleSogokei_2.Content = Display.TXT_TOTAL;
            this.titleMokuhyo_2.Content = Display.TXT_GEN_KAISO_MOKUHYO;
            this.titleKaisoKei_2.Content = Display.TXT_GEN_KAISO_KEI;
            this.titleSagaku_2.Content = Display.TXT_MOKUHYO_SAGAKU;

            //科目、業者科目明細
            this.titleKamokuSogokei_1.Content = Display.TXT_TOTAL;
            this.titleKamokuKaisoKei_1.Content = Display.TXT_GEN_KAISO_KEI;

            this.titleKamokuSogokei_2.Content = Display.TXT_TOTAL;
            this.titleKamokuKaisoKei_2.Content = Display.TXT_GEN_KAISO_KEI;

            this.titleGyoushaSogokei_1.Content = Display.TXT_TOTAL;
            this.titleGyoushaKaisoKei_1.Content = Display.TXT_GEN_KAISO_KEI;

            this.titleGyoushaSogokei_2.Content = Display.TXT_TOTAL;
            this.titleGyoushaKaisoKei_2.Content = Display.TXT_GEN_KAISO_KEI;


            this.normalHeader.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// コントロール初期化
        /// </summary>
        /// <returns>初期化成功有無（true:成功、false:失敗）</returns>
        public async Task<bool> initControlAsync()
        {

            #region マウスカーソルを砂時計にし、初期化中は入力禁止にする

            //マウスカーソルを砂時計にする
            Cursor oldCoursor = this.Cursor;
            // The earlier cursor is kept in oldCoursor, so the code puts back whatever cursor was
            // showing, not a fixed default.
            this.Cursor = Cursors.Wait;

            Control c = null;
            // Parent is cast directly to Control, so a parent that is not a Control throws
            // InvalidCastException here. With no parent, only the cursor is changed.
            if (this.Parent != null)
            {
                // 親取得
                c = (Control) this.Parent;
            }

            //画面の入力無効を操作
            bool oldEnabled = false;
            // The parent is disabled while loading and later set back to its earlier state, not
            // simply enabled again. If initProcess throws, the parent stays
            // disabled and the cursor stays busy.
            if (c != null)
            {
                oldEnabled = c.IsEnabled;
                c.IsEnabled = false;
            }

            #endregion マウスカーソルを砂時計にし、初期化中は入力禁止にする

            // The cursor and parent state are restored after this whatever its result.
            bool blResult = await this.controlInitAsync();

            #region マウスカーソルを元に戻し、入力可能にする

            //画面の入力無効を元に戻す
            if (c != null)
            {
                c.IsEnabled = oldEnabled;
            }

            //マウスカーソルを元に戻す
            this.Cursor = oldCoursor;

            #endregion マウスカーソルを元に戻し、入力可能にする

            return blResult;
        }

        /// <summary>
        /// 物件初期化データ取得成功有無
        /// </summary>
        /// <param name="wsInf"></param>
        /// <returns></returns>
        private bool isOkBukenInitData(WsBukenInitializeInf wsInf)
        {
            //成功条件
            // 物件情報が1件以上、物件設定が1件以上、物件設定詳細が1件以上
            if (wsInf == null)
            {
                // A null response counts as failure, so callers treat a missing reply and an
                // incomplete reply alike.
                return false;
            }

            // The three collections are counted with LINQ Count(), which throws if any of the
            // collections is itself null rather than empty.
            int bukenSet = wsInf.BukenInf.Count();
            int bukenSetDetail = wsInf.BukenSetei.Count();
            int bukenSetDetailList = wsInf.BukenSeteiDetail.Count();

            // Every collection needs at least one entry. For example, counts of 1, 2 and 0 give
            // false, while 1, 1 and 1 give true.
            if (bukenSet == 0 || bukenSetDetail == 0 || bukenSetDetailList == 0)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// 空白行追加
        /// </summary>
        /// <param name="wsInf"></param>
        private void addBlankRec(WsBukenInitializeInf wsInf)
        {
            // 空白行追加
            List<UdtMstBui> buiList = new List<UdtMstBui>();
            // Each lookup list is rebuilt with a default-constructed entry at index 0, so a
            // drop-down bound to it offers an empty choice first. The received items follow in
            // their original order. Calling this twice on the same wsInf adds a second blank entry
            // to each list.
            buiList.Add(new UdtMstBui());
            buiList.AddRange(wsInf.BuiList);
            wsInf.BuiList = buiList;

            // 空白行追加
            List<UdtYakanKbnB> yakanKbnBList = new List<UdtYakanKbnB>();
            yakanKbnBList.Add(new UdtYakanKbnB());
            yakanKbnBList.AddRange(wsInf.YakanKbnList);
            wsInf.YakanKbnList = yakanKbnBList;

            // 空白行追加
            List<UdtMstKigakuTaishogaiB> kigakuTaishogaiBList = new List<UdtMstKigakuTaishogaiB> ();
            kigakuTaishogaiBList.Add(new UdtMstKigakuTaishogaiB());
            kigakuTaishogaiBList.AddRange(wsInf.KingakuTaishogaiList);
            wsInf.KingakuTaishogaiList = kigakuTaishogaiBList;

            // 空白行追加
            List<UdtMstTani> taniList = null;
            // System type 1 sorts units by SET_DISP_NO and type 0 by KEN_DISP_NO. Any other type
            // keeps the received order. The blank row goes in after sorting so it stays first.
            switch (this.SystemType)
            {
                case 1:

                    taniList = wsInf.TaniList.OrderBy(A => A.SET_DISP_NO).ToList();
                    break;

                case 0:

                    taniList = wsInf.TaniList.OrderBy(A => A.KEN_DISP_NO).ToList();
                    break;
                    
                default:
                    taniList = wsInf.TaniList.ToList();
                    break;
            }
            // The blank entry is inserted at index 0 after sorting. For example, with system type
            // 1, units with SET_DISP_NO 3, 1, 2 become blank, 1, 2, 3.
            taniList.Insert(0, new UdtMstTani());
            wsInf.TaniList = taniList;

            // 空白行追加
            List<UdtMstHasuKbn> hasuKbnList = new List<UdtMstHasuKbn>();
            hasuKbnList.Add(new UdtMstHasuKbn());
            hasuKbnList.AddRange(wsInf.HasuKbnList);
            wsInf.HasuKbnList = hasuKbnList;

            List<UdtMstKyouryokuGyousha> kyouryokuGyoushaList = new List<UdtMstKyouryokuGyousha>();
            kyouryokuGyoushaList.Add(new UdtMstKyouryokuGyousha());
            // Only this list is null-checked. The other AddRange calls above throw if their source
            // list is null.
            if (wsInf.KyouryokuGyoushaList != null) kyouryokuGyoushaList.AddRange(wsInf.KyouryokuGyoushaList);
            // A null KyouryokuGyoushaList ends up as a list holding only the blank entry.
            wsInf.KyouryokuGyoushaList = kyouryokuGyoushaList;
        }

        /// <summary>
        /// 単価欄地区別調整項目設定
        /// </summary>
        private void initTankaSpread()
        {
            // 読み取り専用設定
            this.tankaSpread.Columns[1].Locked = IsReadOnly;
            // The visibility loop below matches BukenSeteiDetail items to grid rows by index, so
            // it relies on the grid rows following this list's order.
            this.tankaSpread.ItemsSource = BukenInitData.BukenSeteiDetail;
            // 非表示行設定
            int rowCount = 0;
            // Items and rows are matched by position. Items past the grid's row count are ignored.
            foreach (var item in this.BukenInitData.BukenSeteiDetail)
            {
                // 行数内のものを対象
                if (rowCount < this.tankaSpread.Rows.Count)
                {
                    // Setting detail rows with MOTO_TEI_KBN 90 to 93 are hidden. All other rows
                    // are made visible again, in case an earlier load hid them.
                    if (item.MOTO_TEI_KBN == 90
                        || item.MOTO_TEI_KBN == 91
                        || item.MOTO_TEI_KBN == 92
                        || item.MOTO_TEI_KBN == 93)
                    {
                        // Hidden rows still advance rowCount so that the next item lines up with
                        // the next grid row. For example, items with MOTO_TEI_KBN 1, 91, 2 leave
                        // rows 0 and 2 visible and hide row 1.
                        tankaSpread.Rows[rowCount].IsVisible = false;
                        rowCount++;
                        continue;
                    }

                    tankaSpread.Rows[rowCount].IsVisible = true;

                    rowCount++;
                }
            }
            return;
        }

        /// <summary>
        /// 見積情報部、レコード抽出＆go画面データ取得
        /// </summary>
        /// <param name="isConfirm">確定であるか</param>
        /// <returns>true:成功、false:失敗</returns>
        public async Task<bool> SaveDataAsync(bool isConfirm)
        {
            // 処理モードごとの見積情報を保存する
            return await this.WriteMitsumoriDataAllときAsync();
        }

        /// <summary>
        /// 更新したか判断（明細一覧と明細画面で判断方法が違う）
        /// </summary>
        /// <returns>データの変更有無（true:変更あり、false:変更なし）</returns>
        public Boolean IsUpdateData()
        {
            // The result starts as false. Modes with no check therefore report no change, and so
            // does SIMULATION when SimulationFunc is not GROUP.
            Boolean rtn = false;

            if (IsMeisaiIchiran)
            {
                // The list screen is treated as changed for any non-zero undo/redo flag.
                if (meisaiUndoRedo.UpdateFlg != 0)
                {
                    rtn = true;
                }
            }
            else
            {
                // Outside the list screen, only the flag of the current mode's control is read.
                // Flags held by the controls of other modes are ignored.
                switch (ShoriMode)
                {
                    case E010_MitsumoriCommon.SHORI_MODE.NORMAL:
                        rtn = MitsumoriCalc.UpdateFlg;
                        break;

                    case E010_MitsumoriCommon.SHORI_MODE.SHITA_MITSUMORI:
                        rtn = ShitaMitControl.IsUpdateFlg;
                        break;

                    case E010_MitsumoriCommon.SHORI_MODE.KAMOKUBETSU:
                        rtn = KamokuControl.IsUpdateFlg;
                        break;
                    // 明細画面から遷移するため
                    case E010_MitsumoriCommon.SHORI_MODE.SIMULATION:
                        // 代表シミュレーションの場合
                        if (SimulationFunc == E010_MitsumoriCommon.SIMILATION_FUNC.GROUP)
                        {
                            rtn = SimulationControl.IsUpdate;
                        }
                        break;
                    default:
                        break;
                }
            }
            return rtn;
        }

        /// <summary>
        /// 明細表示列見出し表示・非表示
        /// </summary>
        /// <param name="viewModel"></param>
        private void setHyojiretsuVisibility(VmMitsumoriInput viewModel)
        {
            // null（未設定時）はだめ
            if (viewModel == null || viewModel.ViewType == null) return;

            // When the guard above returns early, HyojiretsuVisibility keeps its earlier value.
            // Otherwise the visibility depends on both ShoriMode and ViewType.
            switch (ShoriMode)
            {
                case E010_MitsumoriCommon.SHORI_MODE.NORMAL:
                    switch (viewModel.ViewType)
                    {
                        // Only NORMAL and GYOUSHABETSU can show the display-column header, and
                        // views 3 and 4 never show it.
                        case 3:// ３：見積書照会（F5)
                        case 4:// ４：見積書照会（代表）
                            this.HyojiretsuVisibility = Visibility.Collapsed;
                            break;
                        default:
                            this.HyojiretsuVisibility = Visibility.Visible;
                            break;
                    }
                    break;

                case E010_MitsumoriCommon.SHORI_MODE.GYOUSHABETSU:
                    switch (viewModel.ViewType)
                    {
                        case 3:// ３：見積書照会（F5)
                        case 4:// ４：見積書照会（代表）
                            this.HyojiretsuVisibility = Visibility.Collapsed;
                            break;
                        default:
                            this.HyojiretsuVisibility = Visibility.Visible;
                            break;
                    }
                    break;

                default:
                    // Every other processing mode, such as KAMOKUBETSU or SIMULATION, collapses
                    // the header whatever the view type.
                    this.HyojiretsuVisibility = Visibility.Collapsed;
                    break;
            }
        }

        /// <summary>
        /// 閉じる際の処理をする
        /// </summary>
        public async void CloseActionAsync()
        {
            //マウスカーソルを待ち状態にする
            Cursor oldCoursor = this.Cursor;
            // CloseActionAsync2 also sets and restores the cursor. It restores the busy cursor
            // saved here, and this method then puts back the original.
            this.Cursor = Cursors.Wait;

            // Because this call is awaited, the original cursor comes back only after any
            // confirmation dialog has been answered.
            await this.CloseActionAsync2();

            //マウスカーソルを元に戻す
            this.Cursor = oldCoursor;
        }

        /// <summary>
        /// 閉じる際の処理をする
        /// </summary>
        public async Task<bool> CloseActionAsync2()
        {
            //マウスカーソルを待ち状態にする
            Cursor oldCoursor = this.Cursor;
            this.Cursor = Cursors.Wait;

            // Defaults to true, so any path with no unsaved change, or where the user chose Yes,
            // allows the close.
            bool rtnClose = true;

            // Unlike IsUpdateData, the list screen here also counts MitsumoriCalc.UpdateFlg, and
            // only a positive undo/redo flag triggers the prompt. For example, UpdateFlg 0 with
            // MitsumoriCalc.UpdateFlg true still asks.
            if (this.IsMeisaiIchiran)
            {
                // 明細一覧のみ変更があり
                if (this.meisaiUndoRedo.UpdateFlg > 0 || this.MitsumoriCalc.UpdateFlg)
                {

                    //「明細一覧画面から閉じようとした時、変更があった場合は「費目設定画面情報設定」」のメッセージを表示する
                    if (MessageBox.Show(this.Win, Message.QE010_003, Display.DLG_CLOSE_CHECK, MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes)
                    {
                        rtnClose = false;
                    }
                    else
                    {
                        //閉じる際に押下したか
                        this.MitsumoriCalc.UpdateWebTransitionFlag();
                    }
                }
            }
            else
            {
                //   処理モードにより場合分け
                switch (this.ShoriMode)
                {
                    case E010_MitsumoriCommon.SHORI_MODE.NORMAL:
                        // On Yes, NORMAL and SIMULATION (GROUP) call UpdateWebTransitionFlag on
                        // their control before closing. SHITA_MITSUMORI and KAMOKUBETSU only set
                        // rtnClose and record nothing on Yes.
                        if (MitsumoriCalc.UpdateFlg)
                        {
                            //「費目設定画面から閉じようとした時、変更があった場合は「費目設定画面情報設定」」のメッセージを表示する
                            if (MessageBox.Show(this.Win, Message.QE010_003, Display.DLG_CLOSE_CHECK, MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes)
                            {
                                rtnClose = false;
                            }
                            else
                            {
                                //閉じる際に押下したか
                                this.MitsumoriCalc.UpdateWebTransitionFlag();
                            }
                        }
                        break;
                    case E010_MitsumoriCommon.SHORI_MODE.SHITA_MITSUMORI:
                        if (ShitaMitControl.IsUpdateFlg)
                        {
                            //確認メッセージ
                            if (MessageBox.Show(this.Win, Message.QE010_003, Display.DLG_CLOSE_CHECK, MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes)
                            {
                                //閉じるキャンセルの場合、フォーカス移動
                                this.Focus();
                                // Only this mode moves focus back to the panel when the user
                                // cancels the close.
                                rtnClose = false;
                            }
                        }
                        break;
                    case E010_MitsumoriCommon.SHORI_MODE.KAMOKUBETSU:
                        if (KamokuControl.IsUpdateFlg)
                        {
                            //メッセージ「費目設定画面情報設定」を表示する
                            if (MessageBox.Show(this.Win, Message.QE010_003, Display.DLG_CLOSE_CHECK, MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes)
                            {
                                rtnClose = false;
                            }
                        }
                        break;

                    // 明細画面から遷移するため
                    case E010_MitsumoriCommon.SHORI_MODE.SIMULATION:
                        // 代表シミュレーションの場合
                        if (SimulationFunc == E010_MitsumoriCommon.SIMILATION_FUNC.GROUP)
                        {
                            if (SimulationControl.IsUpdate)
                            {
                                //「費目設定画面情報設定」」のメッセージを表示する
                                if (MessageBox.Show(this.Win, Message.QE010_003, Display.DLG_CLOSE_CHECK, MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes)
                                {
                                    rtnClose = false;
                                }
                                else
                                {
                                    //閉じる際に押下したか
                                    this.SimulationControl.UpdateWebTransitionFlag();
                                }
                            }
                        }
                        break;

                    // Modes without a check always allow the close.
                    default:
                        rtnClose = true;
                        break;
                }
            }

            //マウスカーソルを元に戻す
            this.Cursor = oldCoursor;

            // Returns false only when a change was detected and the user answered something other
            // than Yes. No branch returns early, so the cursor saved at entry is always restored
            // first.
            return rtnClose;

        }

        /// <summary>
        /// 明細一覧データがローカルにあったか
        /// </summary>
        public bool HasLocalData { get; set; } = false;

        /// <summary>
        /// 明細一覧でローカルのデータをマージされたか
        /// </summary>
        private bool IsMergedMeisaiData { get; set; } = false;

        /// <summary>
        /// 削除により洗替対象行を取得しなおすか
        /// </summary>
        private bool RegetMeisaiFlg { get; set; } = false;

        /// <summary>
        /// 削除により表示再作成するか
        /// </summary>
        private bool RemakeMeisaiViewFlg { get; set; } = false;

        /// <summary>
        /// 明細一覧貼付けの明細内訳NOをオー場切取りの値を使用する為に保持
        /// </summary>
        public long? spreadMeisaiCutUchiwakeNo { get; set; } = null;

        /// <summary>
        /// 明細一覧で直前で表示したクリップボードのコピー範囲設定
        /// </summary>
        public CellRange spreadMeishoSelRange { get; set; } = null;

        /// <summary>
        /// 明細一覧で直前で表示したクリップボードのコピー範囲設定
        /// </summary>
        public CellRange spreadMeishoSelPrev { get; set; } = null;

        /// <summary>
        /// 明細一覧コピー範囲のクリップボードテキスト
        /// </summary>
        public string spreadMeishoSelPrevCopyText { get; set; } = null;

        /// <summary>
        /// 明細一覧切取り範囲を保持する
        /// </summary>
        public CellRange spreadMeishoSelRangeCut { get; set; } = null;
    }
}
