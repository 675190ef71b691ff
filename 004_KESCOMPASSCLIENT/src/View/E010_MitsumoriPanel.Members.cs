/*
 * Gathers the estimate panel's shared state: window references, data and mode flags read by the
 * spread handlers, table names for per-subject totals, and child-window references. It also
 * defines small helper types for column pattern pairs, result messages, conversions and a save
 * session id. Thin wrappers forward to other panel methods such as spread rebuilding, tree
 * reloading and row copying. A few helpers compute values directly: spare rows from the spread
 * height, the parent breakdown totals used for discounts, and whether an edit removed rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 見積パネル: 画面・モデル・コマンドが参照する状態とウィンドウへの参照
    /// </summary>
    public partial class E010_MitsumoriPanel
    {
        /// <summary>パネルのエラーを知らせるイベントの処理</summary>
        public delegate void PanelErrorHandler(object sender, E010_PanelErrorEventArgs e);

        /// <summary>明細の表示形式（ViewModel.ViewType の値）</summary>
        public enum ViewType
        {
            /// <summary>摘要書（1行）</summary>
            TekiyoSho = 0,
            /// <summary>摘要欄3段</summary>
            TekiyoColumn3Row = 1,
            /// <summary>複数見積明細</summary>
            MultiMitsumori = 2,
            /// <summary>請求書</summary>
            SeikyushoView = 3, // no file shows its value: numbered after the others
        }

        /// <summary>数量・金額の計算区分（元・提の列）</summary>
        public enum E_SuryoKinkKeisanKbn
        {
            /// <summary>元（0 の列）</summary>
            Haba_H = 0,
            /// <summary>提（1 の列）</summary>
            Check_C1 = 1,
        }

        /// <summary>明細の金額の内訳区分</summary>
        public enum E_KingakuUchiwakeKbn
        {
            /// <summary>内訳ネット連動</summary>
            UchiNetRendo = 1,
        }

        /// <summary>明細の数量の内訳区分</summary>
        public enum E_SuryoUchiwakeKbn
        {
            /// <summary>内訳ネット連動</summary>
            UchiNetRendo = 1,
        }

        /// <summary>列パターンの行とその列定義の組</summary>
        private class cps<TDetail, TDefine>
        {
            /// <summary>
            /// Both values are fixed here and are read-only afterwards.
            /// </summary>
            public cps(TDetail detail, TDefine define)
            {
                this.Detail = detail;
                this.Define = define;
            }

            /// <summary>列パターンの行</summary>
            public TDetail Detail { get; }

            /// <summary>列定義</summary>
            public TDefine Define { get; }
        }

        #region ウィンドウ
        /// <summary>パネルを持つ見積入力画面</summary>
        public E010_010_InputMitsumori parentWindow
        {
            // Returns the Win field itself, so it is null whenever Win is unset.
            get { return this.Win; }
        }

        /// <summary>パネルを表示しているウィンドウ</summary>
        public Window mainWindow
        {
            // Window.GetWindow looks up the window hosting this control and returns null while the
            // panel is not inside a window.
            get { return Window.GetWindow(this); }
        }

        /// <summary>見積入力画面でアクティブな見積パネル</summary>
        public E010_MitsumoriPanel ActivePanel
        {
            // Gives null instead of throwing when Win is not set. Otherwise it returns whichever
            // panel the input window marks as active, which may be a different panel.
            get { return this.Win == null ? null : this.Win.ActivePanel; }
        }
        #endregion

        #region データ
        /// <summary>科目別集計の表データ</summary>
        public DataTable dt;

        /// <summary>計算に使うヘッダー（元・提の1段目／2段目）</summary>
        public E010_MitsumoriHeader headObj { get; set; }

        /// <summary>業者別割掛の設定行</summary>
        public DataRow WarikakeSetDataRow { get; set; }

        /// <summary>貼付時の列ヘッダー情報</summary>
        public DObjMitsumoriColumnHeader attrItem { get; set; }
        #endregion

        #region 状態
        /// <summary>編集中か</summary>
        public bool IsEditing { get; set; }

        /// <summary>パネルを閉じている途中か</summary>
        public bool IsClosing { get; set; }

        /// <summary>明細スプレッドへの貼付中か</summary>
        public bool isMeisaiSpreadPaste { get; set; }

        /// <summary>明細で Delete キーが押されたか</summary>
        public bool isDelPressed { get; set; }

        /// <summary>セルを直接編集しているか</summary>
        public bool isCellEdit { get; set; }

        /// <summary>提掛率の貼付中か</summary>
        public bool isTeiKakePaste { get; set; }

        /// <summary>明細操作の元に戻す／やり直しが使えるか</summary>
        public bool isMeisaiUndoRedoEnable { get; set; } = true;

        /// <summary>見積書の読込中か</summary>
        public bool loadMitumoriFlg { get; set; }

        /// <summary>初回の見積成形が済んだか</summary>
        public bool firstMitSeikei { get; set; }

        /// <summary>範囲選択の処理を飛ばすか</summary>
        public bool SkipRangeSelect { get; set; }

        /// <summary>範囲指定入力ウィンドウの表示中か</summary>
        public bool SelectState { get; set; }

        /// <summary>部材挿入が ON か</summary>
        public bool IsBuzaiInsertOnOff { get; set; }

        /// <summary>部材上書きモード</summary>
        public int SelectedUwagakiMode { get; set; }

        /// <summary>貼付した明細行の数</summary>
        public int pasteMeisaiIdxCnt { get; set; }

        /// <summary>スプレッドの現在の行</summary>
        public int CurrentRowIndex
        {
            // Reads the spread's active row on every access, so it always follows the current
            // selection and stores no copy.
            get { return this.spread.ActiveRowIndex; }
        }

        /// <summary>名称検索のページ番号</summary>
        public int indexPageMeisho { get; set; }

        /// <summary>明細列の位置（ない時は -1）</summary>
        public int MeisaiIndex { get; set; } = -1;

        /// <summary>表示前に保持する表示率（1～4）</summary>
        public decimal KHyojiRt1 { get; set; }
        public decimal KHyojiRt2 { get; set; }
        public decimal KHyojiRt3 { get; set; }
        public decimal KHyojiRt4 { get; set; }

        /// <summary>作業設定の対象にする内訳詳細（元・提）の区分</summary>
        private int sagyoSetIndex;

        /// <summary>一度に取得する明細の最大件数（データコントロールと同じ）</summary>
        private const int MEISAI_MAX_COUNT = 35000;

        /// <summary>切り取り貼り付け（移動）か</summary>
        private bool isCutAndPaste;

        /// <summary>全列フィルターが ON か</summary>
        private bool zenretsuOn;

        /// <summary>ツリー表示前の初期の並べ替え状態</summary>
        private bool initialSortStat;

        /// <summary>単位選択ダイアログを閉じた直後か（自動の単位行を作らない）</summary>
        private bool WardialogClosedTani { get; set; }

        /// <summary>現在のセルを閉じたか</summary>
        private bool IsClosedCurrentCell { get; set; }

        /// <summary>現在行</summary>
        private int CurrentRow { get; set; }

        /// <summary>消費税のパターンか</summary>
        private bool isShouhizei;

        /// <summary>調査票の作成中か</summary>
        private bool TyousahyouMode { get; set; }

        /// <summary>物件番号</summary>
        private int? BukkenNo
        {
            // Derived on each read, so it is null whenever BukenInfo is null and otherwise follows
            // BUKEN_NO.
            get { return this.BukenInfo == null ? null : this.BukenInfo.BUKEN_NO; }
        }

        /// <summary>科目別集計の上限科目の SEQ_NO</summary>
        public int? masterLimitKamokuSeqNo { get; set; }
        #endregion

        #region 科目別集計の条件
        /// <summary>見積キー</summary>
        public string MitsumoriKey { get; set; }
        /// <summary>見積テーブル</summary>
        public string TblMitsumori { get; set; }
        /// <summary>見積名称テーブル</summary>
        public string TblMitsumoriNm { get; set; }
        /// <summary>見積セテーブル</summary>
        public string TblMitsumoriSe { get; set; }
        /// <summary>見積セ名称テーブル</summary>
        public string TblMitsumoriSeNm { get; set; }
        /// <summary>取引先科目テーブル</summary>
        public string TblTorihikisaki { get; set; }
        /// <summary>取引先科目名称テーブル</summary>
        public string TblTorihikisakiNm { get; set; }
        /// <summary>取引先科目項目テーブル</summary>
        public string TblTorihikisakiItem { get; set; }
        /// <summary>取引先科目項目名称テーブル</summary>
        public string TblTorihikisakiItemNm { get; set; }
        /// <summary>取引先科目セテーブル</summary>
        public string TblTorihikisakiSede { get; set; }
        /// <summary>取引先科目セ名称テーブル</summary>
        public string TblTorihikisakiSedeNm { get; set; }
        #endregion

        #region 画面
        /// <summary>協力会社選択画面</summary>
        public E031_010_KyoryokugaishaSelect WinKyoryokugaishaSelect { get; set; }

        /// <summary>業者別Excel出力画面</summary>
        public E032_010_OutputGyoushabetsuExcel WinOutputGyoushabetsuExcel { get; set; }

        /// <summary>分析パラメータ画面</summary>
        public G090_050_BunsekiParameter WinG090_050_BunsekiParameter { get; set; }
        #endregion

        #region 回締め
        /// <summary>行貼付でクリアする対象の回締め判定情報</summary>
        public List<UdtUchiwakemeisaiKaiJugde> ValidClearList { get; set; } = new List<UdtUchiwakemeisaiKaiJugde>();

        /// <summary>
        /// 回締め判定情報の一覧をそのまま判定に使う一覧にする
        /// </summary>
        private Task<IEnumerable<UdtUchiwakemeisaiKaiJugde>> CreateInfList(IEnumerable<UdtUchiwakemeisaiKaiJugde> records)
        {
            // A null input gives an empty list. Otherwise ToList takes a snapshot, so later
            // changes to the source sequence do not affect the result, and the task is already
            // complete when returned.
            IEnumerable<UdtUchiwakemeisaiKaiJugde> result = records == null ? new List<UdtUchiwakemeisaiKaiJugde>() : records.ToList();
            return Task.FromResult(result);
        }
        #endregion

        #region 処理結果のメッセージ
        /// <summary>処理結果の区分</summary>
        public enum MessageResult
        {
            /// <summary>処理成功</summary>
            SYORI_SEIKO = 0,
        }

        /// <summary>処理結果の表示内容</summary>
        public class MessageResultInfo
        {
            public MessageResultInfo(int code, string message)
            {
                this.Code = code;
                this.Message = message;
            }

            /// <summary>処理結果の区分</summary>
            public int Code { get; }

            /// <summary>表示するメッセージ</summary>
            public string Message { get; }
        }

        /// <summary>
        /// 処理結果の区分に対する表示内容を返す
        /// </summary>
        public MessageResultInfo MessageResultShow(int code)
        {
            // Only SYORI_SEIKO has a case. Code 0 gets the success text, while any other code,
            // such as 5, returns a MessageResultInfo whose Message is null.
            string message = null;
            switch ((MessageResult)code)
            {
                case MessageResult.SYORI_SEIKO:
                    message = Resource.Message.MessageResult_SYORI_SEIKO;
                    break;
            }
            return new MessageResultInfo(code, message);
        }
        #endregion

        #region スプレッドの再描画
        /// <summary>スプレッドに出している行</summary>
        private System.Collections.IEnumerable spreadViewModel
        {
            get { return this.spread.ItemsSource; }
        }

        /// <summary>
        /// 予備行の数: 表示できる行数に満たない分（満ちている時はnull）
        /// </summary>
        /// <param name="cntView">新規入力行の数</param>
        private int? getYobiRow(int cntView)
        {
            // No spare rows are reported when the row height is zero or negative, which guards the
            // division below, or when ActualHeight is NaN.
            if (this.spread.RowHeight <= 0 || double.IsNaN(this.spread.ActualHeight))
            {
                return null;
            }
            // The cast truncates partial rows. For example, a height of 210 with a row height of
            // 20 gives 10 visible rows.
            int visibleRows = (int)(this.spread.ActualHeight / this.spread.RowHeight);
            // For example, 10 visible rows minus 6 existing rows and 2 new input rows leaves 2
            // spare rows. With 8 existing rows the result is 0, which is returned as null.
            int yobi = visibleRows - (this.spread.Rows.Count + cntView);
            return yobi > 0 ? (int?)yobi : null;
        }

        /// <summary>
        /// 見積を再表示する: 計算機の行でスプレッドを描き直し、パネルの見出しの値を出し直す
        /// </summary>
        private void reDispMitsumori()
        {
            this.rebuildSpreadData();
            this.setPanelHeaderValue();
        }

        /// <summary>
        /// 子画面用情報格納: 開いている明細画面に選択行を伝える
        /// </summary>
        private void AddChildInfo()
        {
            // Only a panel showing detail data (DATA_KBN.MEISAI) passes its selection on; for
            // other data kinds nothing happens.
            if (this.DataKbn == E010_MitsumoriCommon.DATA_KBN.MEISAI)
            {
                this.informWinMeisai();
            }
        }

        /// <summary>
        /// 描き直したデータに合わせてスプレッドの見た目（行見出し・罫線）を整える
        /// </summary>
        private void rebuildDataAndResetSpread()
        {
            this.SetSpreadDesign();
        }
        #endregion

        #region 行コピー・ツリー編集
        /// <summary>行コピーできる行の種類（載っていない種類はコピーしない）</summary>
        private readonly Dictionary<E010_MitsumoriCommon.COPY_RANGE, CopyRangeRowType> rowTypeRangeTable = new Dictionary<E010_MitsumoriCommon.COPY_RANGE, CopyRangeRowType>
        {
            { E010_MitsumoriCommon.COPY_RANGE.UCHIWAKE_DEFAULT, new CopyRangeRowType(E010_MitsumoriCommon.COPY_RANGE.UCHIWAKE_DEFAULT) },
            { E010_MitsumoriCommon.COPY_RANGE.MEISAI_KEISANSHIKI, new CopyRangeRowType(E010_MitsumoriCommon.COPY_RANGE.MEISAI_KEISANSHIKI) },
        };

        /// <summary>見積ツリーのノードの編集</summary>
        private E010_MitsumoriTreeNodeEdit e010Interface
        {
            // A new editor is created on every read, bound to the current DataControl, so no
            // editor state carries over between uses.
            get { return new E010_MitsumoriTreeNodeEdit(this.DataControl); }
        }
        #endregion

        #region 値の変換・お知らせ
        /// <summary>値の変換とお知らせの表示</summary>
        private static class Util
        {
            /// <summary>整数にする（変換できない時は 0）</summary>
            public static int ToInt(object value)
            {
                // Falls back to 0 when ObjectToInt gives null, so an unconvertible value and a
                // real 0 look the same to callers.
                return E010_MitsumoriCommon.ObjectToInt(value) ?? 0;
            }

            /// <summary>お知らせの表示</summary>
            public static class MessageBoxUtil
            {
                /// <summary>お知らせを表示する</summary>
                public static void MessageShow(string message)
                {
                    // The dialog is shown without an owner window, unlike the panel's other
                    // dialogs, which pass Win.
                    MessageBox.Show(message, Resource.Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Information);
                }
            }
        }
        #endregion

        #region 切り離した画面
        /// <summary>切り離して表示した内訳画面の枠（開いていない時はnull）</summary>
        private UchiwakeListPane ConstructionUchiwakeListView
        {
            // Reads the static Current on every access, so it reflects whichever pane is open at
            // that moment.
            get { return UchiwakeListPane.Current; }
        }
        #endregion

        #region 行の移動
        /// <summary>
        /// 内訳の行を、表示中の内訳の挿入位置の行へ移す（内訳移動 copyMitsumoriData: 書き込んで見積を再取得する）
        /// </summary>
        /// <param name="insIdx">挿入位置の行</param>
        /// <param name="records">移す内訳</param>
        private Task DeleteOyaSelecteDOabAsync(int insIdx, IEnumerable<DObjUchiwakeRec> records)
        {
            // The argument order changes when forwarding: copyMitsumoriData takes the records
            // first and the insert row second.
            return this.copyMitsumoriData(records, insIdx);
        }

        /// <summary>
        /// 行の編集の前後を比べ、前にあって後に無い行（外された行）があるかを返す
        /// </summary>
        /// <param name="records">編集したレコード</param>
        /// <param name="rowAft">編集後の行</param>
        /// <param name="rowBef">編集前の行</param>
        private bool EditSpreadRow<T>(System.Collections.ObjectModel.ReadOnlyObservableCollection<dynamic> records,
            System.Collections.ObjectModel.ObservableCollection<T> rowAft, System.Collections.ObjectModel.ObservableCollection<T> rowBef)
        {
            // With no before state, no row can have been removed, so the result is false.
            if (rowBef == null)
            {
                return false;
            }
            // A null after collection counts as empty, so every earlier row then counts as
            // removed. HashSet uses T's default equality. For example, before A, B, C and after A,
            // C gives true because B is gone, while rows that were only added never make the
            // result true.
            var aft = new HashSet<T>(rowAft ?? new System.Collections.ObjectModel.ObservableCollection<T>());
            return rowBef.Any(A => !aft.Contains(A));
        }
        #endregion

        #region 科目・細目の変更
        /// <summary>行のデータが使われている区分に、指定の区分があるか</summary>
        private bool ExistsInDataKbns(List<int> dataKbns, E010_MitsumoriCommon.DATA_KBN dataKbn)
        {
            // A null list means no data kinds, so the result is false rather than an exception.
            return dataKbns != null && dataKbns.Contains((int)dataKbn);
        }

        /// <summary>見積の保存を識別する値</summary>
        private readonly MitsumoriSaveSession kcon = new MitsumoriSaveSession();

        /// <summary>見積の保存を識別する値</summary>
        private class MitsumoriSaveSession
        {
            /// <summary>保存の識別子</summary>
            public string UID { get; } = Guid.NewGuid().ToString("N");
        }

        /// <summary>文字列の扱い</summary>
        private static class StringUtil
        {
            /// <summary>null の時は代わりの値</summary>
            public static string Nz(string value, string valueIfNull)
            {
                return value ?? valueIfNull;
            }

            /// <summary>先頭から指定の文字数まで（null はそのまま）</summary>
            public static string Cut(string value, int length)
            {
                // Strings at or under the length come back unchanged. For example, Cut("abcdef",
                // 4) gives "abcd" and Cut("ab", 4) gives "ab".
                return value == null || value.Length <= length ? value : value.Substring(0, length);
            }
        }
        #endregion

        #region 値引きの概算・粗利率
        /// <summary>値引き後の概算（元・提ごとの合計）</summary>
        private E010_NebikiDataSet neebikiendata;

        /// <summary>親の内訳の元・提ごとの合計（親の内訳詳細の並び順）</summary>
        private E010_NebikiDataSet dataSets
        {
            get
            {
                var ret = new E010_NebikiDataSet();
                // A missing calculator or a missing parent detail gives an empty set instead of an
                // error. The set is rebuilt on every read.
                var details = this.MitsumoriCalc == null || this.MitsumoriCalc.OyaUchiwakeDetail == null
                    ? new List<UdtIOUchiwakeDetail>() : this.MitsumoriCalc.OyaUchiwakeDetail.ToList();
                for (int i = 0; i < details.Count; i++)
                {
                    // MOTOTEIKBN is the position in the parent detail list, so the first detail
                    // becomes 0 and the second 1, each with its UCHIWAKE_KG as GOKEI.
                    ret.BukenTmpDatas.Add(new E010_NebikiBukenTmpData { MOTOTEIKBN = i, GOKEI = details[i].UCHIWAKE_KG });
                }
                return ret;
            }
        }

        /// <summary>運用の値引金額（1段目のヘッダー）</summary>
        private decimal? NebikiKgUnyou
        {
            // Null when the first header object is not bound. Otherwise this is its NEBIKI_KG.
            get { return this.headerBindObject1 == null ? null : this.headerBindObject1.NEBIKI_KG; }
        }

        /// <summary>値引きの端数の単位（無い時は割り振ったまま）</summary>
        private decimal? NebikiBiGentan { get; set; }

        /// <summary>既定の台帳</summary>
        private object defaultLedger;

        /// <summary>
        /// 値引き後の概算を、パターンの値引き欄（1段目・2段目）に出す
        /// </summary>
        /// <param name="idx">欄（0:1段目、1:2段目）</param>
        /// <param name="value">出す値</param>
        /// <param name="uchiwake">内訳の値か</param>
        /// <param name="isOya">親の内訳の単価か</param>
        private void changeEditor(int idx, decimal value, bool uchiwake, bool isOya)
        {
            // Only indexes 0 and 1 map to an editor. Any other index, such as 2, writes nothing.
            var editor = idx == 0 ? this.valNebiki_1 : idx == 1 ? this.valNebiki_2 : null;
            if (editor != null)
            {
                // The text follows KINGAKU_KEISAN_FORMAT rather than the raw decimal's default
                // formatting.
                editor.Text = value.ToString(KINGAKU_KEISAN_FORMAT);
            }
        }

        /// <summary>
        /// 台帳から作ったヘッダーに、運用の目標（2段目のヘッダーの値引・目標金額）を写す
        /// </summary>
        private E010_MitsumoriHeader convertUnyouMato(E010_MitsumoriHeader header)
        {
            // Without a second header object, the ledger header is returned unchanged with its own
            // discount and target amounts.
            if (this.headerBindObject2 != null)
            {
                // 値引・目標金額はパネルの端数処理で丸めるので、パネルを持つヘッダーに写す
                var unyou = new E010_MitsumoriHeader(this);
                // All matching values are copied first and the two amounts are overwritten
                // afterwards, so NEBIKI_KG and MOKUHYO_KG always come from the second header.
                SYMETEC_COMMON_LIB.Utility.DataObjectUtility.CopyDataObject(header, unyou);
                unyou.NEBIKI_KG = this.headerBindObject2.NEBIKI_KG;
                unyou.MOKUHYO_KG = this.headerBindObject2.MOKUHYO_KG;
                return unyou;
            }
            return header;
        }

        /// <summary>台帳からのヘッダーの作成</summary>
        private static class BaseLogic
        {
            /// <summary>台帳からヘッダーを作る（台帳の同じ名前・型の値をヘッダーに写す）</summary>
            public static E010_MitsumoriHeader CreateUdtIOUchiwakeHeader(object ledger)
            {
                // Built with the parameterless constructor, unlike the panel-bound header made in
                // convertUnyouMato.
                var header = new E010_MitsumoriHeader();
                SYMETEC_COMMON_LIB.Utility.DataObjectUtility.CopyDataObject(ledger, header);
                return header;
            }
        }

        /// <summary>見積パネルの出来事</summary>
        private enum MITSUMORI_EVENT
        {
            /// <summary>ツリーへのドロップの後</summary>
            TREE_AFTER_DROP = 0,
        }

        /// <summary>
        /// 見積パネルの出来事の処理: ツリーへのドロップの後は、親の内訳詳細を次の描き直しで読み直させる
        /// </summary>
        private bool Main(string key, MITSUMORI_EVENT mitsumoriEvent, VmTree<UdtReadBeshiOyaTreeRet> srcNode, VmTree<UdtReadBeshiOyaTreeRet> dstNode)
        {
            // Clearing OyaUchiwakeDetail makes dataSets return an empty set until the detail is
            // set again. Other events, or a null MitsumoriCalc, change nothing, and the method
            // returns true in every case.
            if (mitsumoriEvent == MITSUMORI_EVENT.TREE_AFTER_DROP && this.MitsumoriCalc != null)
            {
                this.MitsumoriCalc.OyaUchiwakeDetail = null;
            }
            return true;
        }
        #endregion

        #region 見出しの移動・タグ・Excel取込
        /// <summary>見積の操作の依頼を識別する値（見積を開いている間）</summary>
        public string MitsumoriSessionGuid { get; set; }

        /// <summary>見積書のバックステージ</summary>
        private readonly UcMitsumorisho uc_Mitsumorisho = new UcMitsumorisho();

        /// <summary>賃貸書のバックステージ</summary>
        private readonly UcChintaisho uc_Chintaisho = new UcChintaisho();

        /// <summary>受け取ったタグの結果を渡す</summary>
        public event Action<UdtTagResult> SetTagResultEvent;

        /// <summary>
        /// 見積ツリーを読み直す（成功した時 true）
        /// </summary>
        private Task<bool> reLoadTree(string bunruiId, string bunruiIdSaisho)
        {
            return this.RefreshTree();
        }

        /// <summary>
        /// パネルの子画面を表示中の行に合わせて読み直す
        /// </summary>
        private Task reloadPanelWinAsync()
        {
            // The child information is passed on synchronously, and an already completed task is
            // returned.
            this.AddChildInfo();
            return Task.FromResult(true);
        }

        /// <summary>明細のExcel取込</summary>
        private ExcelMeisaiImporter ExcelImportMeisaiData
        {
            // A new importer is built on each read and holds only a reference to this panel.
            get { return new ExcelMeisaiImporter(this); }
        }

        /// <summary>
        /// 明細のExcel取込: パネルのExcel取込を選択ノードへ行う
        /// </summary>
        private class ExcelMeisaiImporter
        {
            private readonly E010_MitsumoriPanel panel;

            public ExcelMeisaiImporter(E010_MitsumoriPanel panel)
            {
                this.panel = panel;
            }

            /// <summary>選択ノードへ明細を取り込む</summary>
            public Task ImportUchiwabeVelvivex(VmTree<UdtReadBeshiOyaTreeRet> node)
            {
                // Calls the panel's mi_Excel_Import_Click handler directly with the panel as
                // sender and new event args, then returns a completed task.
                this.panel.mi_Excel_Import_Click(this.panel, new RoutedEventArgs());
                return Task.FromResult(true);
            }
        }
        #endregion

        #region コメント・一行の変更・割掛
        /// <summary>見積スプレッドの列の種類（コメントの範囲の列）</summary>
        private enum MitsumoriSpreadViewType
        {
            /// <summary>内訳の積算と同じ値の列</summary>
            UTIWAKE_SEKISANEQUAL = 1,
            /// <summary>内訳の数量と同じ値の列</summary>
            UTIWAKE_SUYOEQUAL = 2,
        }

        /// <summary>
        /// 下見積の端数調整画面の元値の設定（選んだ列の種類は見積と同じに判定する）
        /// </summary>
        private void initializeVmHasuChoseiShitamitsumori(K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmHasuChosei targetData)
        {
            this.InitializeVmHasuChosei(targetData);
        }

        /// <summary>
        /// 二つの明細の行が、コメントの上で別の明細の行か（どちらかが無い時も別とする）
        /// </summary>
        private bool viewComBodyNoMatch(K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmMeisaiView before, K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmMeisaiView current)
        {
            // For example, two rows with KanriNo 12 give false. KanriNo 12 and 13, or a null row,
            // give true.
            return before == null || current == null || before.KanriNo != current.KanriNo;
        }

        /// <summary>
        /// コメントの範囲の一覧から、指定の文のコメントを除く
        /// </summary>
        private void DeleteComentRangeList(K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmSpreadViewBase view, string commentText)
        {
            // Does nothing when CommentRangeList is null. Otherwise it removes every range whose
            // CommentText equals the given text, not only the first one.
            if (this.ViewModel.CommentRangeList != null)
            {
                this.ViewModel.CommentRangeList.RemoveAll(A => A.CommentText == commentText);
            }
        }

        /// <summary>
        /// 値を変えた後、スプレッドの行の高さと表示を測り直す
        /// </summary>
        public void CalcTickness()
        {
            // InvalidateMeasure marks the layout as needing a new measure pass, and UpdateLayout
            // runs it at once, so row heights are current before the caller continues.
            this.spread.InvalidateMeasure();
            this.spread.UpdateLayout();
        }

        /// <summary>
        /// 数量ゼロ削除の結果の描き直しのデータを作る。サーバーの答え（UdtDeleteCountRet）は削除件数だけなので描き直しのデータは無く、
        /// 見積は DelSuryoZeroAsync が読み直す（RefreshMitsumori）
        /// </summary>
        private K_ESCOMPASS_COMMON_LIB.DataObject.WebService.WsMitsumoriUpdateView setDataToRedraw(K_ESCOMPASS_COMMON_LIB.DataObject.WebService.WsDeleteSuryoZeroIkatsu delSuryoZeroInfo, E085_010_DeleteSuryoZero winDeleteSuryoZero)
        {
            return null;
        }

        /// <summary>
        /// アクティブなセルの端数調整を設定する（単価率・数量の列なら端数調整画面を開く）
        /// </summary>
        private bool SetHasuchoseiCD()
        {
            // Returns true whatever the check decided or showed.
            this.CheckToShowHasuChoseiWindow(this.spread);
            return true;
        }

        /// <summary>
        /// スプレッドの全行を描き直す
        /// </summary>
        private void RefreshViewDataAll()
        {
            this.RefreshSpread();
        }
        #endregion

        #region 定数
        /// <summary>明細行の出力に使う値</summary>
        private static class Constants
        {
            /// <summary>メーカー・品番・号機の「指定なし」(N.C.)</summary>
            public const string NOT_CONTROL = "N.C.";
        }
        #endregion
    }
}
