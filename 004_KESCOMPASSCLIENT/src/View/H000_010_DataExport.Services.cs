/*
 * Supplies the fields, lookups, input checks and nested helper types that the rest of
 * H000_010_DataExport calls. Many members answer locally without contacting a server: the
 * conversion-master lists are empty, the link and lock checks report success, and the nested
 * DataBaseUtility returns empty or fixed results. Server reads in this file go through
 * getHanyoNameAsync and the nested MitsumoriWcfServiceClient, which blocks on EsHttpClient. The
 * validation helpers compare each selected leaf row's amount with quantity times unit price, and
 * run text rules over text boxes. Results collected here, such as hanyoNameAll, bukenSeteiInf and
 * mstPrintIshikiSetei, are shared state that the later export steps read.
 */
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// H000_010_DataExport：出力形式、サーバー呼び出し、入力チェック、メッセージ
    /// </summary>
    public partial class H000_010_DataExport
    {
        #region フィールド

        /// <summary>科目別明細の設定（明細レベル）</summary>
        private readonly KamokubetsuMeisaiSettei kamokubetsuMeisaiSetteiInf = new KamokubetsuMeisaiSettei();

        /// <summary>入力チェックで誤りを知らせるタブ（なし）</summary>
        private readonly List<TabInfo> tabInfoList = new List<TabInfo>();

        /// <summary>申請画面から開かれたか</summary>
        private bool IFromShinsei = false;

        /// <summary>構造単価の一覧（単価提供の対象）</summary>
        private List<StructureUntnk> StructureUntnks { get; set; } = new List<StructureUntnk>();

        /// <summary>単価調整で失われる額</summary>
        private decimal? TankaChoseiShineLostList { get; set; }


        #endregion

        #region 画面の初期化

        /// <summary>変換マスタ（形態・取り出しコードIDバージョン名称）：対応するエンドポイントがないため空</summary>
        private Task<IEnumerable<UdtMstHenkanExtRet>> getHenkanMstIDVersNmAsync()
        {
            // Task.FromResult returns a task that has already completed, so an awaiting caller
            // continues at once with the empty sequence.
            return Task.FromResult<IEnumerable<UdtMstHenkanExtRet>>(new List<UdtMstHenkanExtRet>());
        }

        /// <summary>変換マスタのバージョン：対応するエンドポイントがないため空</summary>
        private Task<IEnumerable<UdtMstHenkanExtRet>> getHenkanMstVersionAsync()
        {
            // A new list is created on each call, so a caller can change it without affecting
            // later calls.
            return Task.FromResult<IEnumerable<UdtMstHenkanExtRet>>(new List<UdtMstHenkanExtRet>());
        }

        /// <summary>項目の入力可否（出力形式が選ばれてから OK を押せる）</summary>
        private void GuiAccess()
        {
            // OK is enabled whenever selectDataFormat holds at least one item, whether or not one
            // is selected. Call this again after that item list changes.
            this.ok.IsEnabled = this.selectDataFormat.Items.Count > 0;
        }

        /// <summary>提供元のリストの元データ</summary>
        private VmExportInfo createProvAgencyDataSource() => this.DataExportInf;

        /// <summary>提供先の入力欄の元データ</summary>
        private VmExportInfo createOfferPlaceDataSource() => this.DataExportInf;

        /// <summary>汎用名称のコンボボックスの元データ</summary>
        private IEnumerable<UdtHanyoNameRet> createComboDataSource(int hanyoKcode, object meisaiKcode, object yKbn = null, bool blank = false, bool all = false, int? gaibuSystemKbn = null)
        {
            // Rows come from hanyoNameAll, so anything loaded by UerHanyoName must be added before
            // this is called.
            return HanyoNameUtility.GetHanyoNameList(this.hanyoNameAll, hanyoKcode, blank);
        }

        /// <summary>ユーザーの明細レベルのコンボボックスの元データ</summary>
        private IEnumerable<UdtHanyoNameRet> createComboDataSourceForUser(IEnumerable<UdtHanyoNameRet> list) => list;

        /// <summary>汎用名称（全件）</summary>
        private IEnumerable<UdtHanyoNameRet> hanyoNameAll = new List<UdtHanyoNameRet>();

        /// <summary>ユーザー汎用名称を読み込む</summary>
        private async Task UerHanyoName(object kcode, UserHanyoNameQueryType type)
        {
            // The classification number sent is the enum's integer value; for example, CatgTaniKbn
            // sends 2.
            var list = await this.getHanyoNameAsync(new List<UdtHanyoNamePrm> { new UdtHanyoNamePrm((int)type) });
            // A null result leaves hanyoNameAll unchanged.
            if (list != null)
            {
                // Rows are appended and never replaced, so loading the same type twice leaves
                // duplicate rows. ToList materializes the concatenation so later reads do not walk
                // a growing Concat chain.
                this.hanyoNameAll = this.hanyoNameAll.Concat(list).ToList();
            }
        }

        /// <summary>出力に使う物件設定</summary>
        private VmBukenSetei bukenSeteiInf;

        /// <summary>物件設定を画面に反映する</summary>
        private void setBukenSetei(VmBukenSetei bukenSetei)
        {
            // Holds the settings returned by getBukenSetei; the export steps read them from here.
            this.bukenSeteiInf = bukenSetei;
        }

        /// <summary>見積一式の印字情報の一覧を読み込む（印字一式のリストと出力情報が読む）</summary>
        private void ReadInInitData(List<VmMitsumoriIshikiUchiInjiInf> data)
        {
            // Stores the caller's list reference itself, so later changes the caller makes to that
            // list are seen here too.
            this.mitsumoriIshikiUchiInjiInf = data;
        }

        /// <summary>見積履歴のコンボボックスを作り直す</summary>
        private void ResetMitumoriHistoryComboBox(object data)
        {
        }

        /// <summary>間取り数量の一覧を作り直す</summary>
        private void ResetMadoriQtyDataList(List<string> data)
        {
        }

        /// <summary>数量区分の項目を設定する</summary>
        private void SetSuuryouKbnItem()
        {
        }

        /// <summary>見積依頼先区分を選ぶ</summary>
        private void SelectMitsumoriIraisakiKbn()
        {
        }

        /// <summary>専用設定を初期化する</summary>
        private void createSenyoSetteiReset()
        {
        }

        /// <summary>印刷一式設定を反映する（出力情報と出力先が読む）</summary>
        private void resetPrintSetei(List<UdtMstPrintIshikiSetei> printSetei)
        {
            // Replaces the whole list, including the one built by getBindingComboBoxAsync.
            this.mstPrintIshikiSetei = printSetei;
        }

        /// <summary>変換マスタバージョンの入力可否</summary>
        private void hanteisuTempaiMasterVerenabledControlProccess(object masterVer)
        {
            // Any non-null masterVer enables the selector, whatever its value.
            this.selectMasterVer.IsEnabled = masterVer != null;
        }

        /// <summary>コメントＰ行出力の初期値</summary>
        private void setCommentPOut(bool? value)
        {
            // A null value falls back to unchecked.
            this.CommentPOut.IsChecked = value ?? false;
        }

        /// <summary>単価提供の初期値</summary>
        private void setTankaTekyo(bool? value)
        {
            // The two boxes are always set to opposite states: null or true checks
            // offerUnitPrice1, and false checks offerUnitPrice2. getExportDataAsync reads
            // offerUnitPrice1 to decide whether formats 4 and 10 use the ranked source list.
            this.offerUnitPrice1.IsChecked = value ?? true;
            this.offerUnitPrice2.IsChecked = !(value ?? true);
        }

        #endregion

        #region 入力チェック

        /// <summary>出力先にファイルを書けるか（フォルダがあるか）</summary>
        private Task<bool> isExistFileData(string pjCd, string dataFormat)
        {
            string place = this.DataExportInf.WriteOfferPlace;
            // An empty place counts as writable. Otherwise the folder part must exist, and when
            // GetDirectoryName returns null, as for a root such as C:\, the place itself is
            // checked. For example, C:\out\a.txt requires C:\out to exist.
            return Task.FromResult(string.IsNullOrEmpty(place) || Directory.Exists(Path.GetDirectoryName(place) ?? place));
        }

        /// <summary>選択した内訳の明細行（数量・単価・金額のある葉）ごとの 金額 − 数量×単価</summary>
        private IEnumerable<decimal> moneyLessQuantityTimesUnitPrice()
            => (this.DataExportInf.UchiwakeNoList ?? Enumerable.Empty<UdtReadUchiwakeTreeRet>())
                .Where(x => x.IS_SELECT == true && x.KMK_IDN_SEQ != null && x.IS_UCHIWAKE == true && x.CHILD_ITEM_COUNT == 0
                    && x.UCHIWK_SUURYO != null && x.UCHIWK_TANKA != null && x.UCHIWK_KINGAK != null)
                .Select(x => x.UCHIWK_KINGAK.Value - (x.UCHIWK_SUURYO.Value * x.UCHIWK_TANKA.Value));

        /// <summary>金額＝数量×単価にならない明細があるか（lessThan: 金額が数量×単価を超える明細があるか）</summary>
        private bool isChkIfMoneyMultiplyUnitPrice_Common(int tankaTeikyoKbn, bool lessThan = false)
        {
            // Each difference comes from moneyLessQuantityTimesUnitPrice, which keeps only
            // selected leaf uchiwake rows that have an item sequence and all three of quantity,
            // price and amount. With lessThan, only an amount above quantity × price counts. For
            // example, 2 × 150 = 300 against an amount of 310 gives +10 and counts, while 290
            // gives −10 and counts only when lessThan is false.
            return this.moneyLessQuantityTimesUnitPrice().Any(d => lessThan ? d > 0 : d != 0);
        }

        /// <summary>金額＝数量×単価になっているか</summary>
        private bool isChkIfMoneyMultiplyUnitPrice(int tankaTeikyoKbn)
        {
            // Returns true only when every qualifying row has a difference of exactly 0. With no
            // qualifying rows, All returns true, so an empty selection passes.
            return this.moneyLessQuantityTimesUnitPrice().All(d => d == 0);
        }

        /// <summary>入力チェック（誤りのある入力欄をルールごとに返す、誤りがなければ null）</summary>
        private IList<List<TextBox>> validation(Dictionary<TextBox, List<IValidationRule>> rules)
        {
            // Produces one list per text box that fails, holding that box once for each rule it
            // breaks. For example, a box failing both MinLengthRule and WrongCharacterRule appears
            // twice in its list. Boxes that pass every rule are dropped.
            var errors = rules.Select(r => r.Value.Where(rule => !rule.Validate(r.Key.Text)).Select(rule => r.Key).ToList())
                .Where(x => x.Count > 0).ToList();
            // null, not an empty list, means every box passed, so callers must test for null.
            return errors.Count == 0 ? null : errors;
        }

        /// <summary>入力欄の親のタブ</summary>
        private TabInfo getParentTabInfo(TabInfo tabInfo, TextBox ctrl)
        {
            // An existing tabInfo is returned unchanged; only a null one is replaced by a new
            // TabInfo that wraps ctrl and has no tab names.
            return tabInfo ?? new TabInfo { Element = ctrl };
        }

        /// <summary>誤りのある入力欄に印を付ける</summary>
        private void handleErrorLabel(List<TextBox> ctrls, bool error)
        {
            foreach (var ctrl in ctrls)
            {
                // Passing false sets the border back to gray, so the same method clears the mark
                // from boxes that now pass.
                ctrl.BorderBrush = error ? System.Windows.Media.Brushes.Red : System.Windows.Media.Brushes.Gray;
            }
        }

        /// <summary>取込連携先に接続できるか</summary>
        private Task<bool> ServiceConnectionCheckAsync(string setupId, int gaibuSystemKbn)
        {
            // Always reports the link target as reachable, whatever setupId and gaibuSystemKbn
            // hold.
            return Task.FromResult(true);
        }

        /// <summary>印刷意識設定を取得する</summary>
        private Task getMstPrintIshikiSetei()
        {
            // Runs createMitsumoriInjiIshikiUchiwakeData synchronously. The returned task is
            // therefore already complete, and any exception reaches the caller directly rather
            // than through the task.
            this.createMitsumoriInjiIshikiUchiwakeData();
            return Task.CompletedTask;
        }

        /// <summary>物件の出力ロック（ロック中か）</summary>
        private Task<LockResult> DoIOB14H001LCK_SELAsync(string pjCd)
        {
            // A new LockResult has LockFlag false and a non-null ErrorInfo whose MessageId is
            // null, so the result reads as not locked with no message.
            return Task.FromResult(new LockResult());
        }

        #endregion

        #region 入れ子の型

        /// <summary>サーバー呼び出しの接続状態</summary>
        private static class ConstantUtility
        {
            /// <summary>直接接続</summary>
            public const string SETEI_STATE_IDIRECT = "IDIRECT";
        }

        /// <summary>ユーザーの定数</summary>
        private static class UserConstant
        {
            /// <summary>システム種別（App.SystemType と比べる値）</summary>
            public static class SYSTEM_TYPE
            {
                /// <summary>ビルダー（取込連携を使うシステム）</summary>
                public const int BUILDER = 15;
            }
        }

        /// <summary>取込連携のジョブ情報の保存の種類</summary>
        private enum ServiceTaketaJobInfSavedType
        {
            Debug = 0,
        }

        /// <summary>データベース呼び出しの種類</summary>
        private enum DatabaseMethodType
        {
            TelOuDirect = 0,
        }

        /// <summary>ユーザーのデータアクセス</summary>
        private static class REntityBase
        {
            /// <summary>このクライアントの接続（既定）</summary>
            public const string DataAccess = "";
        }

        /// <summary>データベースの値</summary>
        private class DbValue<T>
        {
            /// <summary>
            /// Fixes the value at construction; ReturnValue returns that same value every time.
            /// </summary>
            public DbValue(T value)
            {
                this.value = value;
            }

            private readonly T value;

            public T ReturnValue() => this.value;
        }

        /// <summary>データベース呼び出しの結果</summary>
        private class DbResult
        {
            /// <summary>エラー情報（正常時 null）</summary>
            public ErrorInfoResult ErrorInfo { get; set; }
        }

        /// <summary>取込連携の入力情報の結果</summary>
        private class R000InputInfResult : DbResult
        {
            /// <summary>
            /// Stays null in the result that GetR000InputInfAsync returns.
            /// </summary>
            public R000InputInfRow R000InputInf { get; set; }
        }

        /// <summary>取込連携の入力情報</summary>
        private class R000InputInfRow
        {
            public string TAKEOKA_LINK_ID { get; set; }

            public string TAKEOKA_LINK_NM { get; set; }

            public bool? IS_DAOLD_LINK { get; set; }
        }

        /// <summary>委託データの有無の結果</summary>
        private class ExistKbnResult : DbResult
        {
            /// <summary>
            /// Read through ReturnValue; GetIOB14ENTRUSTExistKbnAsync sets it to 1 for every
            /// project code.
            /// </summary>
            public DbValue<int> ExistKbn { get; set; }
        }

        /// <summary>
        /// 取込連携・委託のデータベース呼び出し。このクライアントに対応するエンドポイントがないものは
        /// サーバーを呼ばず、連携なし・データなしの結果を返す。
        /// </summary>
        private static class DataBaseUtility
        {
            /// <summary>
            /// Both R000InputInf and ErrorInfo are null in this result, so callers must null-check
            /// R000InputInf before reading link fields.
            /// </summary>
            public static Task<R000InputInfResult> GetR000InputInfAsync(UdtUserDataAccess access)
                => Task.FromResult(new R000InputInfResult());

            /// <summary>
            /// Both overloads complete at once with a new DbResult whose ErrorInfo stays null,
            /// whatever arguments are passed.
            /// </summary>
            public static Task<DbResult> ServiceTaketaJobInfSavedAsync(string pjCd, ServiceTaketaJobInfSavedType type, UdtIOB14ENTRUST entrust)
                => Task.FromResult(new DbResult());

            public static Task<DbResult> ServiceTaketaJobInfSavedAsync(string pjCd, int setupId, int gaibuSystemKbn)
                => Task.FromResult(new DbResult());

            /// <summary>
            /// Returns a new default WsB30JIOUBPri, wrapped in DbValue, on each call.
            /// </summary>
            public static DbValue<WsB30JIOUBPri> GetIOB30JIOUBPri() => new DbValue<WsB30JIOUBPri>(new WsB30JIOUBPri());

            /// <summary>
            /// Completes at once with an empty DbResult; telQu is not sent anywhere.
            /// </summary>
            public static Task<DbResult> DoIOB30H001TKSP_SGL_serviceTaketakunLCinetAssemblyDebugAsync(WsTelQu telQu)
                => Task.FromResult(new DbResult());

            /// <summary>
            /// The existence value is fixed at 1 for every pjCd.
            /// </summary>
            public static Task<ExistKbnResult> GetIOB14ENTRUSTExistKbnAsync(string pjCd)
                => Task.FromResult(new ExistKbnResult { ExistKbn = new DbValue<int>(1) });

            /// <summary>端数区分の詳細：開いている出力画面の GetMstMainteHasuKbnDetailAsync（物件の一覧、なければマスタ）</summary>
            public static Task<IEnumerable<UdtMstHasuKbnDetail>> GetMstHasuKbnDetail()
                => Application.Current.Windows.OfType<H000_010_DataExport>().First().GetMstMainteHasuKbnDetailAsync();
        }

        /// <summary>取込連携の結果の表示内容</summary>
        private class ServiceResultModelForWindow
        {
            public string MessagePreText { get; set; }

            public string Message { get; set; }

            /// <summary>
            /// Only MessageId is carried over. MessagePreText stays null, and a null ErrorInfo
            /// gives a null Message.
            /// </summary>
            public static ServiceResultModelForWindow ConvertFromWsTelOut(DbResult result)
                => new ServiceResultModelForWindow { Message = result.ErrorInfo?.MessageId };
        }

        /// <summary>取込連携の結果の表示</summary>
        private class ServiceResultDialog
        {
            private readonly ServiceResultModelForWindow model;

            public ServiceResultDialog(ServiceResultModelForWindow model)
            {
                this.model = model;
            }

            public bool? ShowDialog()
            {
                // String concatenation treats null parts as empty, so a model with both texts null
                // shows an empty box. The result is true only for OK, which is also the result
                // when this OK-only box is closed.
                return MessageBox.Show(this.model.MessagePreText + this.model.Message, Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Information) == MessageBoxResult.OK;
            }
        }

        /// <summary>
        /// C-NET 連携（アセンブリの取込）。このクライアントは C-NET のアプリケーションを持たないため、
        /// 対応する出力形式・パターンはない。
        /// </summary>
        private static class LCINETUtility
        {
            /// <summary>アセンブリの有無の元</summary>
            public enum EXISTENCE_MOTO_TYPE
            {
                /// <summary>
                /// CreateServiceResultInputInfo prints these member names one per line after the
                /// setup name. LCINETAssemblyExistencePattern keeps either all of the given members
                /// or none, because its filter tests only dataFormat against
                /// IsAssemblySupportedCinetAppPath, and that list is empty.
                /// </summary>
                BsdcCinet,
                BsdcCinetTaiki,
                BsdcHijuCinet,
                BsdcHijuCinetGround,
                BsdcHijuCinetTaiki,
                GCCinet,
                GCCinetIshizuka,
            }

            /// <summary>C-NET のアプリケーションの場所を持つ出力形式（なし）</summary>
            public static readonly List<int?> IsAssemblySupportedCinetAppPath = new List<int?>();

            /// <summary>係数のパターン（なし）</summary>
            public static IEnumerable<int> EnumeratePatternCoefficent => Enumerable.Empty<int>();

            /// <summary>C-NET のアプリケーションの場所</summary>
            public static string GetCinetAppPath(int? dataFormat, string mspKcode, int pattern) => string.Empty;

            /// <summary>システム種別ごとの取込フラグ</summary>
            public static bool? GetCinetTakinFlagInSystemType(int? dataFormat, string mspKcode, int pattern) => null;

            /// <summary>取込フラグ</summary>
            public static bool GetCinetTakinFlag() => false;

            /// <summary>結果の表示内容</summary>
            public static string CreateServiceResultInputInfo(IEnumerable<EXISTENCE_MOTO_TYPE> existence, string setupName)
                => setupName + Environment.NewLine + string.Join(Environment.NewLine, existence);
        }

        /// <summary>C-NET 連携の判定</summary>
        private static class BizLogicUtility
        {
            /// <summary>アセンブリがある元の種類</summary>
            public static IEnumerable<LCINETUtility.EXISTENCE_MOTO_TYPE> LCINETAssemblyExistencePattern(int? dataFormat, string mspKcode, bool isGroundInformation,
                LCINETUtility.EXISTENCE_MOTO_TYPE[] types)
                => types.Where(x => LCINETUtility.IsAssemblySupportedCinetAppPath.Contains(dataFormat)).ToList();
        }

        /// <summary>C-NET 連携の結果の表示</summary>
        private class LCinetServiceResultDialog
        {
            private readonly string text;

            public LCinetServiceResultDialog(string text)
            {
                this.text = text;
            }

            /// <summary>
            /// Passed as the owner window to MessageBox.Show.
            /// </summary>
            public Window Owner { get; set; }

            public bool? ShowDialog()
            {
                return MessageBox.Show(this.Owner, this.text, Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Information) == MessageBoxResult.OK;
            }
        }

        /// <summary>取込連携先の名前</summary>
        private static class taketakunLinkUtil
        {
            /// <summary>
            /// Uses the setup ID itself as the display name.
            /// </summary>
            public static string GetLinkNameBySetupID(string setupId) => setupId;
        }

        /// <summary>出力形式の項目</summary>
        private class DataFormatItem
        {
            public string TxtDataFormat { get; set; }

            public int Kcode { get; set; }
        }

        /// <summary>出力ファイル（上書きの確認）</summary>
        private class IOHandle
        {
            public string FilePath { get; set; }

            public bool CheckFirstFlg { get; set; }

            /// <summary>
            /// Set only by OverwritePermit.
            /// </summary>
            public bool Cancel { get; private set; }

            public bool Exception { get; private set; }

            /// <summary>出力先のフォルダと出力形式からファイル名を作る</summary>
            public string FilePathCreate(string place, string dataFormat) => Path.Combine(place ?? string.Empty, (dataFormat ?? string.Empty) + ".txt");

            /// <summary>既にあるファイルを上書きするか確かめる</summary>
            public void OverwritePermit(UdtIOProjectBukenInf bukenInf, int? gaibuSystemKbn)
            {
                // FilePath is the whole message text. Cancel becomes true unless OK is chosen, so
                // pressing Cancel or closing the box blocks the overwrite.
                this.Cancel = MessageBox.Show(this.FilePath, Display.DLG_WARNING, MessageBoxButton.OKCancel, MessageBoxImage.Question) != MessageBoxResult.OK;
            }
        }

        /// <summary>出力ファイルの確認</summary>
        private static class FileHandleUtility
        {
            /// <summary>最初に上書きを確かめるか</summary>
            public static bool GetCheckFirstFlg(int kcode, UdtIOProjectBukenInf bukenInf, int? gaibuSystemKbn) => true;
        }

        /// <summary>出力形式（SelectDataFormat の値）</summary>
        private static class PJ
        {
            public enum DataFormat_Kind
            {
                C_INET = 0,
                BCS_SEISAN = 1,
                RIBC = 2,
                HORIZONTAL_TEIKYO = 3,
                /// <summary>
                /// These values match the SelectDataFormat numbers 4, 10 and 202 that
                /// getExportDataAsync tests.
                /// </summary>
                COMPASS_KYOTEN = 4,
                COMPASS_KYOTEN_PJ = 10,
                RNCP = 202,
                BCS_RNCP = 205,
            }
        }

        /// <summary>COMPASS 出力の外部システム区分</summary>
        private static class COMPASS_TYPE
        {
            /// <summary>
            /// Same numbers as PJ.DataFormat_Kind COMPASS_KYOTEN and COMPASS_KYOTEN_PJ.
            /// </summary>
            public const int SAME_KYOTEN = 4;
            public const int SAME_KYOTEN_WITH_KYOTEN_PJ = 10;
        }

        /// <summary>ユーザー汎用名称の種類（汎用名称の分類番号）</summary>
        private enum UserHanyoNameQueryType
        {
            /// <summary>
            /// UerHanyoName sends these integer values as the classification number.
            /// </summary>
            CatgMchuKmk = 1,
            CatgTaniKbn = 2,
            CatgKingakuTani = 3,
        }

        /// <summary>外部システム区分</summary>
        private enum SystemKbn
        {
            DaIsGa_measure = 99,
        }

        /// <summary>取込連携の対象</summary>
        private static class TaketaUtility
        {
            /// <summary>取込連携の対象の外部システム区分（なし）</summary>
            public static readonly List<int?> ServiceTaketaTargetSystemKbn = new List<int?>();
        }

        /// <summary>科目別明細の設定</summary>
        private class KamokubetsuMeisaiSettei
        {
            public int meisaiLevelDefault { get; set; }

            public IEnumerable<UdtHanyoNameRet> meisaiLevelList { get; set; }
        }

        /// <summary>入力チェックのルール</summary>
        private interface IValidationRule
        {
            /// <summary>
            /// Returns true when the text passes; validation gathers a text box once for each rule
            /// that returns false.
            /// </summary>
            bool Validate(string text);
        }

        /// <summary>最少文字数</summary>
        private class MinLengthRule : IValidationRule
        {
            public int MinimumLength { get; set; }

            /// <summary>
            /// Null text counts as empty, and the &gt;= comparison lets a text exactly
            /// MinimumLength long pass; a MinimumLength of 1 rejects null and empty alike.
            /// </summary>
            public bool Validate(string text) => (text ?? string.Empty).Length >= this.MinimumLength;
        }

        /// <summary>最大文字数</summary>
        private class MaxLengthRule : IValidationRule
        {
            public int MaximumLength { get; set; }

            /// <summary>
            /// Null text counts as empty, so it passes whenever MaximumLength is zero or more.
            /// </summary>
            public bool Validate(string text) => (text ?? string.Empty).Length <= this.MaximumLength;
        }

        /// <summary>ファイル名に使えない文字</summary>
        private class WrongCharacterRule : IValidationRule
        {
            /// <summary>
            /// Null or empty text passes, since the check finds no characters to reject.
            /// </summary>
            public bool Validate(string text) => (text ?? string.Empty).IndexOfAny(Path.GetInvalidPathChars()) < 0;
        }

        /// <summary>入力欄のタブ</summary>
        private class TabInfo
        {
            /// <summary>
            /// Both tab names stay null in a TabInfo created by getParentTabInfo.
            /// </summary>
            public string TabElement { get; set; }

            public string ParentTabElement { get; set; }

            public TextBox Element { get; set; }
        }

        /// <summary>構造単価</summary>
        private class StructureUntnk
        {
            public bool? Check { get; set; }

            public StructureUchiwake Uchiwake { get; set; }

            /// <summary>
            /// Holds entries of the same type, so each entry can head its own subtree.
            /// </summary>
            public List<StructureUntnk> Children { get; set; }
        }

        /// <summary>構造単価の内訳</summary>
        private class StructureUchiwake
        {
            public long UCHIWK_NO { get; set; }

            public int? BI_UTNK_BCD { get; set; }

            public int? BI_UTNK_HSU { get; set; }
        }

        /// <summary>ロックの結果</summary>
        private class LockResult
        {
            /// <summary>
            /// Starts as a non-null object, so MessageId can be read without a null check on
            /// ErrorInfo.
            /// </summary>
            public ErrorInfoResult ErrorInfo { get; set; } = new ErrorInfoResult();

            /// <summary>
            /// False unless set, which is also the value in the result from
            /// DoIOB14H001LCK_SELAsync.
            /// </summary>
            public bool LockFlag { get; set; }
        }

        /// <summary>エラー情報</summary>
        private class ErrorInfoResult
        {
            public string MessageId { get; set; }
        }

        /// <summary>ツリーの節を平らにする</summary>
        private static class TreeViewUtility
        {
            /// <summary>
            /// Copies the given sequence into a new list with exactly one entry for each node
            /// passed in.
            /// </summary>
            public static List<VmKoujitaikeiNoInfoTree> GetFlatTreeNodes(IEnumerable<VmKoujitaikeiNoInfoTree> nodes) => nodes.ToList();
        }

        /// <summary>メッセージ表示</summary>
        private static class IMessageBox
        {
            /// <summary>
            /// The title is always Display.DLG_WARNING, whatever icon is passed.
            /// </summary>
            public static MessageBoxResult Show(string message, MessageBoxButton button, MessageBoxImage image, MessageBoxResult defaultResult = MessageBoxResult.None)
                => MessageBox.Show(message, Display.DLG_WARNING, button, image, defaultResult);
        }

        /// <summary>メッセージの文言</summary>
        private static class IMessageUtil
        {
            /// <summary>
            /// Returns message unchanged.
            /// </summary>
            public static string MsgCommon(bool header, int type, int column, string message) => message;

            /// <summary>
            /// The resource key is MSG_ plus the id padded to three digits; for example, id 7 reads
            /// MSG_007. A missing key gives an empty string, never null.
            /// </summary>
            public static string Msg(bool header, int id, object kind) => Message.ResourceManager.GetString("MSG_" + id.ToString("000")) ?? string.Empty;
        }

        /// <summary>メッセージの既定のボタン</summary>
        private static class IMessageButtonResult
        {
            public const MessageBoxResult No = MessageBoxResult.No;
        }

        /// <summary>ログ</summary>
        private static class Logger
        {
            /// <summary>
            /// Writes through System.Diagnostics.Trace, so the output goes to whichever trace
            /// listeners are configured.
            /// </summary>
            public static void Info(string message) => System.Diagnostics.Trace.TraceInformation(message);

            public static void Error(string message) => System.Diagnostics.Trace.TraceError(message);
        }

        /// <summary>ログ（応答の誤り）</summary>
        private static class LogUtility
        {
            /// <summary>
            /// Joins the ToString text of sender and response; null parts become empty.
            /// </summary>
            public static void ErrorLog(object sender, object response) => Logger.Error(sender + ": " + response);
        }

        /// <summary>サーバー呼び出し（別スレッドで呼び出しを作って実行する）</summary>
        private static class WebServiceManager<TClient>
        {
            /// <summary>
            /// Both create and call run on a thread-pool thread, so the client is built off the
            /// caller's thread, and an exception from either step surfaces when the task is
            /// awaited.
            /// </summary>
            public static Task<TResult> CallWsAsync<TResult>(Func<TClient> create, Func<TClient, TResult> call)
                => Task.Run(() => call(create()));
        }

        /// <summary>見積（印刷設定）のサーバー呼び出し</summary>
        private class MitsumoriWcfServiceClient
        {
            public MitsumoriWcfServiceClient(object state)
            {
            }

            public WsMitsumoriPrintSeteiData GetBukenPrintSetei(UdtIOProjectBukenInf bukenInf)
            {
                // .Result blocks the current thread until the request finishes and wraps any
                // failure in an AggregateException. The body is read without checking the status.
                HttpResponseMessage response = EsHttpClient.Instance.SendRequestAsync(null, "G010_MitsumoriShoshiki.svc/GetPrintSeteiData", bukenInf.BUKEN_NO).Result;
                return ServiceUtility.GetResponseObject<WsMitsumoriPrintSeteiData>(response);
            }

            public WsMitsumoriIshikiUchiInjiInfDataRet GetMitsumoriIshikiUchiInjiInf(UdtIOProjectBukenInf bukenInf)
            {
                // Follows the same blocking pattern to read the quote inscription info for the
                // property number.
                HttpResponseMessage response = EsHttpClient.Instance.SendRequestAsync(null, "G010_MitsumoriShoshiki.svc/GetMitsumoriIshikiUchiInjiInf", bukenInf.BUKEN_NO).Result;
                return ServiceUtility.GetResponseObject<WsMitsumoriIshikiUchiInjiInfDataRet>(response);
            }
        }

        #endregion
    }
}
