/*
 * Holds the import screen's state and the small steps run before an import. The `queForm` property
 * builds a `QueForm` on first use from the current `torikomiSetei`. That object is an in-memory
 * store of gap settings keyed by `KOJI_NO` and `URIKESAKI_CD`. Its `SearchUchiwakeMaster` records
 * the last search key, and the later `svcTorikomiGump` or `svcTorikomiGumpUpdate` call writes
 * under that key, so a search is expected before a write. The remaining methods do four things:
 * reset the start row when a sheet is chosen, keep a de-duplicated list of combo boxes, save the
 * equipment setting, and ask the server whether the target `BUKEN_NO` is locked by another user.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using BRATEFEN.Utility;
using static K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// D040_010_ExcelImportDetail 画面状態のフィールドと取込前処理
    /// </summary>
    public partial class D040_010_ExcelImportDetail
    {
        #region 列挙

        /// <summary>
        /// 内訳取込モード
        /// </summary>
        private enum UchiwakeModeState
        {
            /// <summary>Excel取込</summary>
            ExcelMode = 0,
        }

        /// <summary>
        /// プレビューの列位置（Excelの列記号）
        /// </summary>
        private enum おおよそのIndex
        {
            /// <summary>D列</summary>
            D = 3,
            /// <summary>E列</summary>
            E = 4,
            /// <summary>AZ列</summary>
            AZ = 51,
        }

        /// <summary>
        /// 一覧の位置
        /// </summary>
        private enum Index
        {
            /// <summary>先頭</summary>
            First = 0,
        }

        #endregion

        #region フィールド

        /// <summary>画面のロードが済んだか</summary>
        private bool isLoad;

        /// <summary>単価を更新しないか</summary>
        private bool flgDoNotUpdateTanka;

        /// <summary>内訳取込モード</summary>
        private UchiwakeModeState uchiwakeMode;

        /// <summary>摘要共通未明区分</summary>
        private int? kyotsuTekiyoKbn;

        /// <summary>選択変更を受けるコンボボックスの一覧</summary>
        private List<Control> searchControlList = new List<Control>();

        /// <summary>選択中のプリセットの位置</summary>
        private int changeIndex;

        /// <summary>取込キュー（取込ファイル、工事情報、内訳マスタ・ギャップ登録の結果）</summary>
        private QueForm queFormValue;

        /// <summary>取込キュー。初めて使うときに取込設定のファイルと物件で作る。</summary>
        private QueForm queForm
        {
            get
            {
                // The queue is built once and then reused. A later change to `torikomiSetei` does
                // not rebuild it, so the file path and `KojiNo` stay as they were on first access.
                if (this.queFormValue == null)
                {
                    // With no `torikomiSetei` the path passed is null, and the constructor turns
                    // that into an empty `FileName`.
                    this.queFormValue = new QueForm(this.torikomiSetei?.DIRECTORY_PATH);
                    // When `torikomiSetei` is null, `KojiNo` becomes null as well.
                    this.queFormValue.ParentForm.KojiNo = this.torikomiSetei?.BUKEN_NO;
                }
                return this.queFormValue;
            }
        }

        #endregion

        #region 列幅

        /// <summary>
        /// プレビュー列の幅。0 は自動（グリッドの幅に合わせる）。
        /// </summary>
        private struct ColumnWidth
        {
            /// <summary>
            /// The width in pixels. Zero is treated as automatic by the conversion below.
            /// </summary>
            private readonly double value;
            /// <summary>
            /// When set, the width is relative, and the conversion below turns it into NaN just as
            /// it does for zero.
            /// </summary>
            private readonly bool isStar;

            public ColumnWidth(double value, bool isStar)
            {
                this.value = value;
                this.isStar = isStar;
            }

            public static implicit operator double(ColumnWidth width)
            {
                // NaN is the width value WPF treats as automatic. For example, `new
                // ColumnWidth(120, false)` converts to 120, while `(0, false)` and `(2, true)`
                // both convert to NaN.
                return (width.value == 0 || width.isStar) ? double.NaN : width.value;
            }
        }

        #endregion

        #region イベント・処理

        /// <summary>
        /// 取込シート名選択時：明細開始行を選択中の設定の開始行に戻す
        /// </summary>
        private void takeInFileSheetList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // With no setting selected, the start-row text is left as it is. Because
            // `MEISAI_KAISHI_GYO` is nullable, a null value binds to `Convert.ToString(object)`
            // and writes an empty string.
            if (this.selectedExcelTorikomiSetei != null)
            {
                this.detailStartRow.Text = Convert.ToString(this.selectedExcelTorikomiSetei.MEISAI_KAISHI_GYO);
            }
        }

        /// <summary>
        /// コンボボックスを選択変更の対象一覧に加える
        /// </summary>
        private void AddComboBoxIndexChangedEvent(ref List<Control> controlList, ComboBox comboBox)
        {
            // Adding the same box twice leaves a single entry, so the list never holds duplicates.
            if (!controlList.Contains(comboBox))
            {
                controlList.Add(comboBox);
            }
        }

        /// <summary>
        /// 設備取込の設定をユーザー設定に保存する
        /// </summary>
        private Task<bool> SaveSetsubiSettingAsync(VmSetsubiExcelTorikomiSetei setei)
        {
            // The setting is stored on the field first, so `saveUserSettings` sees the new value
            // when it runs.
            this.setsubiTorikomiSetei = setei;
            this.saveUserSettings();
            // The work runs synchronously, and the returned task is already complete with true.
            return Task.FromResult(true);
        }

        /// <summary>
        /// 排他事前チェック：排他を使う設定のとき、取込先物件が他のユーザーに使われていないかを調べる
        /// </summary>
        /// <param name="flgMessage">使用中のとき使用者を表示するか</param>
        /// <returns>true：取込可</returns>
        private async Task<bool> CheckHaita(bool flgMessage)
        {
            // `IsChecked` is `bool?`, so both unchecked and indeterminate skip the check. A
            // missing setting or `BUKEN_NO` also skips it and allows the import.
            if (this.cbHaita.IsChecked != true || this.torikomiSetei == null || this.torikomiSetei.BUKEN_NO == null)
            {
                return true;
            }

            // Only `BUKEN_NO` is sent, and `UCHIWAKE_NO` is left null on the key.
            var prm = new UdtKeyBukenUchiwakePrm { BUKEN_NO = this.torikomiSetei.BUKEN_NO, UCHIWAKE_NO = null };
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(this, ServiceConstant.E010_MITSUMORI_GET_HAITA_INFO, prm);
            string status = ServiceUtility.GetStatus(response);
            // The status text must match an `E010_GET_HAITA_INFO` member name, or `Enum.Parse`
            // throws. Only `ERROR` blocks the import; every other member allows it.
            if ((E010_GET_HAITA_INFO)Enum.Parse(typeof(E010_GET_HAITA_INFO), status) == E010_GET_HAITA_INFO.ERROR)
            {
                if (flgMessage)
                {
                    // The list of users is read from the response only when it is to be shown. The
                    // dialog is modal and centred on this window, so false is returned only after
                    // it closes.
                    var userList = ServiceUtility.GetResponseObject<IEnumerable<UdtUchiwakeHaitaRet>>(response);
                    Z010_010_HaitaInfo haitaInfo = new Z010_010_HaitaInfo(userList);
                    haitaInfo.Owner = this;
                    haitaInfo.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                    haitaInfo.ShowDialog();
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// 内訳マスタの階層を画面に写し、デフォルト工種名を返す
        /// </summary>
        private string SearchUchiwakeMaster(int kaisoLevel,
            TextBox daiKaisoCell, TextBox chuKaisoCell, TextBox shoKaisoCell,
            TextBox daiIchiKaisoCell, TextBox daiNiKaisoCell, TextBox daiSanKaisoCell,
            UdtDataTorikomiUchiwakeMaster torikomiMaster, UdtUchiwakeMaster uchiwakeMaster)
        {
            // Both forms of the three level names are copied into the six text boxes. Any text
            // already in those boxes is overwritten.
            daiKaisoCell.Text = torikomiMaster.DaiIchiKaisoNm;
            chuKaisoCell.Text = torikomiMaster.DaiNiKaisoNm;
            shoKaisoCell.Text = torikomiMaster.DaiSanKaisoNm;
            daiIchiKaisoCell.Text = torikomiMaster.DAI_ICHI_KAISO_NM;
            daiNiKaisoCell.Text = torikomiMaster.DAI_NI_KAISO_NM;
            daiSanKaisoCell.Text = torikomiMaster.DAI_SAN_KAISO_NM;
            // `DefGuNm` wins when it has text. When it is null or empty, `DefaultGuKbnNm` is
            // returned instead, and that value may itself be null.
            return string.IsNullOrEmpty(torikomiMaster.DefGuNm) ? torikomiMaster.DefaultGuKbnNm : torikomiMaster.DefGuNm;
        }

        #endregion

        #region 取込キュー

        /// <summary>
        /// 取込キュー：取込ファイル、取込先の工事情報、内訳マスタ検索とギャップ（Excel取込設定）登録の結果。
        /// サーバーに該当する窓口がないため、この画面で登録した内容を保持して検索する。
        /// </summary>
        private class QueForm
        {
            /// <summary>登録済みの内訳マスタ</summary>
            private readonly List<UchiwakeMasterRecord> registered = new List<UchiwakeMasterRecord>();

            /// <summary>直近の検索条件</summary>
            private UdtUchiwakeMaster lastSearch;

            /// <summary>
            /// The result objects are created once here and reused, so each search or write
            /// overwrites the previous outcome rather than adding a new one.
            /// </summary>
            public QueForm(string filePath)
            {
                this.ImportFile = new OpenFileDialog { FileName = filePath ?? string.Empty };
                this.ParentForm = new ParentFormInfo();
                this.resUchiwakeMaster = new UchiwakeMasterResult();
                this.resTorikomiGump = new TorikomiGumpResult();
                this.resTorikomiGumpUpdate = new TorikomiGumpResult();
            }

            /// <summary>取込ファイル</summary>
            public OpenFileDialog ImportFile { get; }

            /// <summary>取込先の工事情報</summary>
            public ParentFormInfo ParentForm { get; }

            /// <summary>内訳マスタ検索結果</summary>
            public UchiwakeMasterResult resUchiwakeMaster { get; }

            /// <summary>ギャップ新規登録結果</summary>
            public TorikomiGumpResult resTorikomiGump { get; }

            /// <summary>ギャップ更新結果</summary>
            public TorikomiGumpResult resTorikomiGumpUpdate { get; }

            /// <summary>
            /// 工事番号・売計先コードの内訳マスタを検索する
            /// </summary>
            /// <returns>エラーメッセージ（なければ null）</returns>
            public string SearchUchiwakeMaster(UdtUchiwakeMaster master)
            {
                // The key is kept so that the next write registers under the same `KOJI_NO` and
                // `URIKESAKI_CD`.
                this.lastSearch = master;
                // Both keys must match exactly, and `listurc` is replaced with a new list on every
                // search. For example, when nothing is registered yet, the result is an empty
                // list.
                this.resUchiwakeMaster.listurc = this.registered
                    .Where(x => x.KOJI_NO == master.KOJI_NO && x.URIKESAKI_CD == master.URIKESAKI_CD)
                    .ToList();
                // This search has no failure path, so the message is always null.
                return null;
            }

            /// <summary>
            /// ギャップ（Excel取込設定）を新規登録する
            /// </summary>
            public void svcTorikomiGump(VmExcelKakoTorikomiSetei setei)
            {
                // Both public writers share `write` and differ only in which result object they
                // fill. Each one inserts a record when the key is new and replaces the setting
                // when it is not.
                this.write(setei, this.resTorikomiGump);
            }

            /// <summary>
            /// ギャップ（Excel取込設定）を更新する
            /// </summary>
            public void svcTorikomiGumpUpdate(VmExcelKakoTorikomiSetei setei)
            {
                this.write(setei, this.resTorikomiGumpUpdate);
            }

            private void write(VmExcelKakoTorikomiSetei setei, TorikomiGumpResult result)
            {
                // A null setting reports `RESULT` -1 with a message and leaves the registered
                // records unchanged.
                if (setei == null)
                {
                    result.RESULT = -1;
                    result.MESSAGE = Resource.Message.EK040_010;
                    return;
                }
                // Without a prior search, the key comes from `ParentForm`. In that case
                // `TEKIYO_SHIYO_KYOTSU_KUBUN` is unset on the new key.
                var key = this.lastSearch ?? new UdtUchiwakeMaster { KOJI_NO = this.ParentForm.KojiNo, URIKESAKI_CD = this.ParentForm.UrikesakiCd };
                // A key seen before reuses its record. Only `Setei` is replaced, and the division
                // stored at first registration is kept.
                var record = this.registered.FirstOrDefault(x => x.KOJI_NO == key.KOJI_NO && x.URIKESAKI_CD == key.URIKESAKI_CD);
                if (record == null)
                {
                    record = new UchiwakeMasterRecord { KOJI_NO = key.KOJI_NO, URIKESAKI_CD = key.URIKESAKI_CD, TEKIYO_KYOTSU_MIMEI_KBN = key.TEKIYO_SHIYO_KYOTSU_KUBUN };
                    this.registered.Add(record);
                }
                record.Setei = setei;
                // Success is `RESULT` 0 with an empty message, and the record's division is passed
                // back through `KyotsuTekiyoKbn`.
                result.RESULT = 0;
                result.MESSAGE = string.Empty;
                result.KyotsuTekiyoKbn = record.TEKIYO_KYOTSU_MIMEI_KBN;
            }
        }

        /// <summary>取込先の工事情報</summary>
        private class ParentFormInfo
        {
            public int? KojiNo { get; set; }
            public string UrikesakiCd { get; set; }
            public int? KyotsuTekiyoKbn { get; set; }
        }

        /// <summary>内訳マスタ（登録済みのギャップ）</summary>
        private class UchiwakeMasterRecord
        {
            public int? KOJI_NO { get; set; }
            public string URIKESAKI_CD { get; set; }
            public int? TEKIYO_KYOTSU_MIMEI_KBN { get; set; }
            public VmExcelKakoTorikomiSetei Setei { get; set; }
        }

        /// <summary>内訳マスタ検索結果</summary>
        private class UchiwakeMasterResult
        {
            /// <summary>
            /// The list starts empty, so reading it before any search gives no records rather than
            /// null.
            /// </summary>
            public List<UchiwakeMasterRecord> listurc { get; set; } = new List<UchiwakeMasterRecord>();
        }

        /// <summary>ギャップ登録結果</summary>
        private class TorikomiGumpResult
        {
            public int RESULT { get; set; }
            public string MESSAGE { get; set; }
            public int? KyotsuTekiyoKbn { get; set; }
        }

        /// <summary>
        /// 検索結果の判定
        /// </summary>
        private static class SearchUtil
        {
            /// <summary>
            /// エラーメッセージがなければ true。あればそれを message に返す。
            /// </summary>
            public static bool CheckErrorMessage(string errorMessage, out string message)
            {
                // The message is always handed back, even when it is empty or null.
                message = errorMessage;
                // Null and empty both count as no error.
                return string.IsNullOrEmpty(errorMessage);
            }
        }

        #endregion
    }
}
