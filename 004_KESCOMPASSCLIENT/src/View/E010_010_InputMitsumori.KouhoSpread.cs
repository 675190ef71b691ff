/*
 * Holds the detail-edit helpers and the process-candidate (koutei) spread state for the estimate
 * input window. MeisaiHenkouState, MitsuCheck and the other nested helpers keep only a reference
 * to the window. They read its ActivePanel on every call, so a value always reflects the panel
 * that is active at that moment. funcSpcInitSet fills the candidate spread: it clears the spread,
 * adds one row per koutei record, makes the first row active and sets _KouteiLoad.
 * spcKouho_PreviewKeyDown then moves the active row with the arrow keys. funcMeisaiHenkou
 * recalculates the detail row saved in _meisai, so _meisai must be set before it is called.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using K_ESCOMPASS_CLIENT.Command;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 明細の変更処理と工程候補スプレッド(項登機工)の状態
    /// </summary>
    public partial class E010_010_InputMitsumori
    {
        #region 明細の変更処理

        /// <summary>
        /// 変更ボタン：見積パネルの編集モード(行の編集 Ctrl+M)を表す
        /// </summary>
        private MeisaiHenkouState BtnHenkou => new MeisaiHenkouState(this);

        /// <summary>
        /// 明細一覧：フォーカス行は見積パネルの明細スプレッドのアクティブ行
        /// </summary>
        private MeisaiHenkouState fevmitsu => new MeisaiHenkouState(this);

        /// <summary>
        /// 退避したフォーカス行
        /// </summary>
        private int _meisai = -1;

        /// <summary>
        /// 明細の編集状態
        /// </summary>
        private sealed class MeisaiHenkouState
        {
            /// <summary>
            /// IsChecked and SelectedIndex are read from the window's ActivePanel on each access,
            /// and BtnHenkou and fevmitsu build a new instance every time, so no value is held
            /// over; with no active panel IsChecked is null and SelectedIndex is -1.
            /// </summary>
            private readonly E010_010_InputMitsumori win;

            public MeisaiHenkouState(E010_010_InputMitsumori win)
            {
                this.win = win;
            }

            /// <summary>変更中(編集モード)か</summary>
            public bool? IsChecked => win.ActivePanel?.EditMode;

            /// <summary>フォーカス行</summary>
            public int SelectedIndex => win.ActivePanel?.spreadMeisho.ActiveRowIndex ?? -1;
        }

        /// <summary>
        /// 明細変更処理：退避したフォーカス行を再計算する
        /// </summary>
        private Task funcMeisaiHenkou()
        {
            // Dispatcher.Invoke runs the check and starts the update on the UI thread, then hands
            // back the Task that spreadMeisaiUpdate returns, so the caller can await the update
            // itself.
            return this.Dispatcher.Invoke(() =>
            {
                // _meisai starts at -1 and must lie within the detail spread's rows; with no
                // active panel or an index such as -1 or RowCount, nothing is recalculated and an
                // already completed task is returned.
                if (this.ActivePanel == null || _meisai < 0 || _meisai >= this.ActivePanel.spreadMeisho.RowCount)
                {
                    return Task.CompletedTask;
                }
                // The row is recalculated against the column named by retsuTeikaKgDisp.
                return this.spreadMeisaiUpdate(this.ActivePanel.spreadMeisho, this.ActivePanel.retsuTeikaKgDisp.Name, _meisai);
            });
        }

        /// <summary>
        /// 明細変更処理：画面項目をEdit状態に設定する(行の編集と同じ切替)
        /// </summary>
        private void funcEditModeChange()
        {
            this.Dispatcher.Invoke(() =>
            {
                // Uses the same command as the row-edit toggle, so the switch follows that
                // command's own rules; when CanExecute is false the mode is left as it is and
                // nothing is reported.
                var changeEdit = new E010_010_ChangeEdit(this);
                if (changeEdit.CanExecute(null))
                {
                    changeEdit.Execute(null);
                }
            });
        }

        #endregion

        #region 見積本体・明細の値

        /// <summary>
        /// 見積の値
        /// </summary>
        private sealed class MitsuValue
        {
            /// <summary>
            /// Every value starts as an empty string, never null, so readers can compare or join it
            /// without a null check.
            /// </summary>
            public string value = string.Empty;
        }

        /// <summary>
        /// 見積本体
        /// </summary>
        private sealed class MitsuBody
        {
            /// <summary>契約得意先コード</summary>
            public string kyk_tok_cd = string.Empty;

            /// <summary>見積方式</summary>
            public MitsuValue mitumoristyle = new MitsuValue();
        }

        /// <summary>
        /// 見積明細
        /// </summary>
        private sealed class MitsuMeisai
        {
            /// <summary>
            /// Each field gets its own MitsuValue created with the object, so no two fields share a
            /// value.
            /// </summary>
            public MitsuValue hyoujitani_kbn = new MitsuValue();
            public MitsuValue hyoujitani_kbn_w = new MitsuValue();
            public MitsuValue nyuryoku_houhou_w = new MitsuValue();
            public MitsuValue hinmoku_cd = new MitsuValue();
            public MitsuValue yotou_hinmoku_cd = new MitsuValue();
            public MitsuValue koutei_cd_kouhi_btn = new MitsuValue();
            public MitsuValue region_kbn = new MitsuValue();
            public MitsuValue tanka1_kbn = new MitsuValue();
            public MitsuValue tanka1_kbn_cd = new MitsuValue();
            public MitsuValue yotou_henkou_flg = new MitsuValue();
            public MitsuValue kanriKoumoku1 = new MitsuValue();
            public MitsuValue kanriKoumoku2 = new MitsuValue();
        }

        /// <summary>見積本体</summary>
        private readonly MitsuBody _mitsuBody = new MitsuBody();

        /// <summary>見積明細</summary>
        private readonly MitsuMeisai _mitsuMeisai = new MitsuMeisai();

        /// <summary>
        /// 見積方式
        /// </summary>
        private static class C_MitsumoriStyle
        {
            /// <summary>部材のみ</summary>
            public const string BUZAI_ONLY = "1";

            /// <summary>工程のみ</summary>
            public const string KOUTEI_ONLY = "2";
        }

        #endregion

        #region チェック・共通処理

        /// <summary>ダイアログ確認結果</summary>
        private bool blnFindDlgCmp;

        /// <summary>チェック処理</summary>
        private MitsuCheck clsChkLib => new MitsuCheck(this);

        /// <summary>
        /// メッセージの種類
        /// </summary>
        private enum MessageStyle
        {
            /// <summary>情報</summary>
            AlertInfo
        }

        /// <summary>
        /// チェック処理
        /// </summary>
        private sealed class MitsuCheck
        {
            /// <summary>
            /// Keeps only the window; each access to clsChkLib builds a new MitsuCheck around it.
            /// </summary>
            private readonly E010_010_InputMitsumori win;

            public MitsuCheck(E010_010_InputMitsumori win)
            {
                this.win = win;
            }

            /// <summary>
            /// エラーチェック：式＠チェックを行う
            /// </summary>
            public async Task funcSoudaChk(MitsuBody body)
            {
                // The check is handed to the window's checkCodeMain and completes when that does.
                await win.checkCodeMain();
            }

            /// <summary>
            /// メッセージ表示
            /// </summary>
            public Task<bool> funcErrDivShow(MessageStyle style, string message, string detail)
            {
                // The detail goes on a second line only when it is not null or empty; the box is
                // modal, owned by the window and captioned with its title.
                MessageBox.Show(win, string.IsNullOrEmpty(detail) ? message : message + "\n" + detail, win.Title, MessageBoxButton.OK, MessageBoxImage.Information);
                // The result is always true, since the box offers only OK.
                return Task.FromResult(true);
            }

            /// <summary>
            /// 荷姿コードの単価項目：0は工程単価，1は単価の区分
            /// </summary>
            public string funcGetTankaKomokuSeiseki(string nisugataCode, int index)
            {
                // Builds the item key by appending the index to the code: code "K01" with index 1
                // gives "K011", and a null code is treated as empty, giving "1".
                return (nisugataCode ?? string.Empty) + index;
            }
        }

        /// <summary>
        /// システム情報
        /// </summary>
        private static class clsSysLib
        {
            /// <summary>
            /// システム情報の値(この画面に設定を持たないので空)
            /// </summary>
            public static string funcGetSysInfValue(string key)
            {
                // Returns an empty string for any key.
                return string.Empty;
            }
        }

        /// <summary>
        /// 工程マスタ
        /// </summary>
        private static class clsComLibKouteiCAL
        {
            /// <summary>
            /// 品目の工程一覧(工程マスタのエンドポイントはないので空)
            /// </summary>
            public static Task<UdtReadKouteiListRet[]> funcGetKouteiListBM(string hinmokuCd)
            {
                // Completes at once with an empty array for any code; passed to funcSpcInitSet,
                // such an array leaves the spread with no rows and ActiveRowIndex at -1.
                return Task.FromResult(new UdtReadKouteiListRet[0]);
            }

            /// <summary>
            /// 工程と地域のパス(工程マスタのエンドポイントはないので空)
            /// </summary>
            public static Task<UdtReadKouteiListRet[]> funcGetKouteiList_path(string kouteiCd, string regionKbn)
            {
                // Completes at once with an empty array whatever the code and region.
                return Task.FromResult(new UdtReadKouteiListRet[0]);
            }
        }

        #endregion

        #region 工程候補スプレッド

        /// <summary>工程読込済み</summary>
        private int _KouteiLoad;

        /// <summary>外部ボードフラグ</summary>
        private int _muSotoBoardFrag;

        /// <summary>迫出しフラグ</summary>
        private int _muridasiFrag;

        /// <summary>工程候補スプレッド</summary>
        private readonly KouhoSpread spcKouho = new KouhoSpread();

        /// <summary>TVフラグ列</summary>
        private readonly KouhoColumn spcLblTvFlag = new KouhoColumn(KouhoSpread.COL_TV_FLAG);

        /// <summary>
        /// 工程候補スプレッドの列
        /// </summary>
        private sealed class KouhoColumn
        {
            /// <summary>
            /// A column is known only by its index, one of the KouhoSpread COL_ constants.
            /// </summary>
            public KouhoColumn(int index)
            {
                Index = index;
            }

            public int Index { get; }
        }

        /// <summary>
        /// 工程候補スプレッドのセル
        /// </summary>
        private sealed class KouhoCell
        {
            public object Value { get; set; }

            public bool IsActive { get; set; }
        }

        /// <summary>
        /// 工程候補スプレッドの行
        /// </summary>
        private sealed class KouhoRow
        {
            /// <summary>
            /// A null record is allowed: it yields a row whose cells exist but whose koutei cell
            /// value is null, which is how emptyRow is built.
            /// </summary>
            public KouhoRow(UdtReadKouteiListRet koutei)
            {
                Koutei = koutei;
                // Every row has exactly COL_COUNT cells, each created here, so Cells[i] is never
                // null for a valid column index.
                Cells = new KouhoCell[KouhoSpread.COL_COUNT];
                for (int i = 0; i < Cells.Length; i++)
                {
                    Cells[i] = new KouhoCell();
                }
                // Column COL_KOUTEI shows the record's KouteiCode; the TV flag cell keeps a null
                // value.
                Cells[KouhoSpread.COL_KOUTEI].Value = koutei?.KouteiCode;
            }

            public UdtReadKouteiListRet Koutei { get; }

            public KouhoCell[] Cells { get; }
        }

        /// <summary>
        /// 工程候補スプレッド
        /// </summary>
        private sealed class KouhoSpread
        {
            public const int COL_KOUTEI = 0;
            public const int COL_TV_FLAG = 1;
            /// <summary>
            /// COL_COUNT sizes each row's cell array, so it must stay one more than the highest
            /// column constant.
            /// </summary>
            public const int COL_COUNT = 2;

            /// <summary>
            /// Shared placeholder that ActiveRow returns when no row is active, so callers never
            /// receive null.
            /// </summary>
            private readonly KouhoRow emptyRow = new KouhoRow(null);

            public List<KouhoRow> Rows { get; } = new List<KouhoRow>();

            /// <summary>
            /// -1 means no active row; the setter does no range check, so ActiveRow does it
            /// instead.
            /// </summary>
            public int ActiveRowIndex { get; set; } = -1;

            /// <summary>
            /// With 3 rows, index 2 gives the last row, while -1 or 3 gives emptyRow.
            /// </summary>
            public KouhoRow ActiveRow => ActiveRowIndex >= 0 && ActiveRowIndex < Rows.Count ? Rows[ActiveRowIndex] : emptyRow;

            public KouhoColumn ActiveColumn { get; set; } = new KouhoColumn(COL_KOUTEI);

            public bool IsFocusedChanging { get; set; }

            public event KeyEventHandler KXamDataGridPreviewKeyDown;

            public void OnPreviewKeyDown(KeyEventArgs e)
            {
                // Raises KXamDataGridPreviewKeyDown for any attached handlers; with none attached
                // the call does nothing.
                KXamDataGridPreviewKeyDown?.Invoke(this, e);
            }
        }

        /// <summary>
        /// 工程候補スプレッドのクリア
        /// </summary>
        private void spcSpreadClear(KouhoSpread spread, bool clearActive)
        {
            // Rows are dropped, but the active index is kept unless clearActive is set; after a
            // clear with false it may point past the end, and ActiveRow then yields emptyRow.
            spread.Rows.Clear();
            if (clearActive)
            {
                spread.ActiveRowIndex = -1;
            }
        }

        /// <summary>
        /// 新規行にレコードセット
        /// </summary>
        private void funcSpcNewRowSet(UdtReadKouteiListRet[] kouteiList)
        {
            // Appends one row per record, in array order, after any rows already there; the array
            // must not be null, though null entries give empty rows.
            spcKouho.Rows.AddRange(kouteiList.Select(koutei => new KouhoRow(koutei)));
        }

        /// <summary>
        /// 初期項目セット
        /// </summary>
        private Task<bool> funcSpcInitSet(UdtReadKouteiListRet[] kouteiList)
        {
            // Clearing first and resetting the active index means repeated calls replace the
            // candidates rather than add to them.
            spcSpreadClear(spcKouho, true);
            funcSpcNewRowSet(kouteiList);
            // The first row becomes active when there is one, otherwise the index is -1.
            spcKouho.ActiveRowIndex = spcKouho.Rows.Count > 0 ? 0 : -1;
            // Marks the candidates as loaded; the method always reports success.
            _KouteiLoad = 1;
            return Task.FromResult(true);
        }

        /// <summary>
        /// 工程候補スプレッドのキー操作：上下キーでアクティブ行を移す
        /// </summary>
        private void spcKouho_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Down moves only while not on the last row: with 3 rows, index 1 goes to 2, while
            // index 2 stays and the key is left unhandled; from -1, Down selects row 0.
            if (e.Key == Key.Down && spcKouho.ActiveRowIndex < spcKouho.Rows.Count - 1)
            {
                spcKouho.ActiveRowIndex++;
                // Marking the key handled keeps later handlers of this routed key event from
                // acting on it too.
                e.Handled = true;
            }
            else if (e.Key == Key.Up && spcKouho.ActiveRowIndex > 0)
            {
                // Up moves only from index 1 or above; at 0 or -1 the key passes through
                // unhandled.
                spcKouho.ActiveRowIndex--;
                e.Handled = true;
            }
        }

        #endregion
    }
}
