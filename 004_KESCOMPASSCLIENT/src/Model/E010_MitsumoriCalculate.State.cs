/*
 * Holds the constructor, the event-raising helpers, and the flags, data and exclusion lists that
 * the other parts of this partial class and the screens set and read. The exclusion list is two
 * parallel lists indexed together. AddIgnoreList appends a name and a target, and
 * containsIgnoreList and removeIgnoreList find entries by exact name and by reference to the same
 * object. The parent breakdown setters move PropertyChanged handlers from the old object or rows
 * to the new ones, but only while Panel is set.
 */
using System.Collections.Generic;
using System.Windows;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積計算（状態フラグ・除外リスト）
    /// The state that the other pieces of this class and the screens set and read.
    /// </summary>
    public partial class E010_MitsumoriCalculate
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="kensakuGamenFlg">検索画面（内訳明細検索）から使う場合 true</param>
        public E010_MitsumoriCalculate(bool kensakuGamenFlg)
        {
            // Only the search-screen flag is set here; all other state keeps its field
            // initializers.
            this.kensakuGamenFlg = kensakuGamenFlg;
        }

        #endregion

        #region イベント

        /// <summary>
        /// 空行変更イベントを発生させます。
        /// </summary>
        protected virtual void OnChangeKaragyo(E010_ChangeKaragyoEventArgs e)
        {
            // With no subscriber, the call does nothing.
            this.ChangeKaragyo?.Invoke(this, e);
        }

        /// <summary>
        /// 値変更イベントを発生させます。
        /// </summary>
        protected virtual void OnChangeValue(E010_ChangeValueEventArgs e)
        {
            this.ChangeValue?.Invoke(this, e);
        }

        #endregion

        #region フラグ

        /// <summary>検索画面から使われているか</summary>
        private bool kensakuGamenFlg;

        /// <summary>確認ダイアログで実行が選ばれたか</summary>
        internal bool isExecConfirm;

        /// <summary>値変更イベントを発生させないか</summary>
        private bool isNotChangeValueEventFlg;

        /// <summary>表示データの変更状態（表示行追加・見積保存時のみ変化）</summary>
        public bool DataUpdateFlg { get; set; }

        /// <summary>データ更新フラグ</summary>
        public bool UpdateFlg { get { return DataUpdateFlg; } set { DataUpdateFlg = value; } }

        /// <summary>摘要・備考変更フラグ</summary>
        public bool TekiyoUpdateFlg { get; set; }

        /// <summary>回線明細削除フラグ</summary>
        public bool KaiDeleteFlg { get; set; }

        /// <summary>一回の操作で複数の値を更新しているか</summary>
        public bool IsUpdateByOneOperation { get; set; }

        /// <summary>計算式のクリアをしないか</summary>
        public bool IsSkipKeisanshikiClear { get; set; }

        /// <summary>確認ウィンドウを表示するか</summary>
        public bool showConfirmWindow { get; set; }

        /// <summary>摘要連動をしないか</summary>
        public bool TekiyoRendoCancelFlg { get; set; }

        /// <summary>貼り付け・クリア中か</summary>
        public bool IsPasteOrClear { get; set; }

        /// <summary>値変更イベントを止めているか</summary>
        public bool SuspendChangeValueEvent { get; set; }

        /// <summary>単位コードと単位名の連動を止めているか</summary>
        public bool SuspendTaniCodeNameSync { get; set; }

        /// <summary>明細追加中か</summary>
        public bool MeisaiAddingFlg { get; set; }

        /// <summary>値が変更されたか</summary>
        public bool IsValueChanged { get; set; }

        #endregion

        #region データ

        /// <summary>呼び出し元ウィンドウ（確認ダイアログのオーナー）</summary>
        public Window callWindow { get; set; }

        /// <summary>端数計算</summary>
        public HasuKeisan HasuKeisan { get; set; }

        /// <summary>回線判定リスト</summary>
        public List<UdtUchiwakemeisaiKaiJugde> KaiList { get; set; }

        /// <summary>親内訳基本: 見積パネルの計算では、置き換える時、編集時イベント（oyaKihon_PropertyChanged）を前の行から外し、新しい行に付ける</summary>
        public UdtIOUchiwakeInf OyaUchiwakeKihon
        {
            get { return this._oyaUchiwakeKihon; }
            set
            {
                // Assigning the same object again returns early, so the handler is not attached
                // twice to one object.
                if (value == this._oyaUchiwakeKihon) { return; }
                // Handlers are moved only while Panel is non-null; without a panel the value is
                // just stored.
                if (this.Panel != null && this._oyaUchiwakeKihon != null) { this._oyaUchiwakeKihon.PropertyChanged -= this.oyaKihon_PropertyChanged; }
                this._oyaUchiwakeKihon = value;
                if (this.Panel != null && value != null) { value.PropertyChanged += this.oyaKihon_PropertyChanged; }
            }
        }
        private UdtIOUchiwakeInf _oyaUchiwakeKihon;

        /// <summary>親内訳詳細: 見積パネルの計算では、置き換える時、編集時イベント（oyaDetail_PropertyChanged）を前の行から外し、新しい行に付ける</summary>
        public IEnumerable<UdtIOUchiwakeDetail> OyaUchiwakeDetail
        {
            get { return this._oyaUchiwakeDetail; }
            set
            {
                // Sequences are compared by reference, so a different collection holding the same
                // rows still detaches and reattaches each row.
                if (value == this._oyaUchiwakeDetail) { return; }
                // Detaching walks the old sequence again, so a lazily built sequence must yield
                // the same row objects it yielded when they were attached.
                if (this.Panel != null && this._oyaUchiwakeDetail != null) { foreach (var detail in this._oyaUchiwakeDetail) { detail.PropertyChanged -= this.oyaDetail_PropertyChanged; } }
                this._oyaUchiwakeDetail = value;
                if (this.Panel != null && value != null) { foreach (var detail in value) { detail.PropertyChanged += this.oyaDetail_PropertyChanged; } }
            }
        }
        private IEnumerable<UdtIOUchiwakeDetail> _oyaUchiwakeDetail;

        /// <summary>入力エラーの項目</summary>
        public List<DObjInvalidProperty> InvalidProperties { get; set; } = new List<DObjInvalidProperty>();

        /// <summary>計算パターン項目のイベントを発生させる項目名</summary>
        public List<string> KeisanTarget { get; set; } = new List<string>();

        /// <summary>摘要を変更した番号</summary>
        public List<long?> TekiyoUpdateNoList { get; set; } = new List<long?>();

        #endregion

        #region 除外リスト

        /// <summary>リンク元で変更した項目名（ignoreTargetList と同じ位置に対象がある）</summary>
        private List<string> ignoreList = new List<string>();

        /// <summary>リンク元で変更した項目の対象データ</summary>
        private List<object> ignoreTargetList = new List<object>();

        /// <summary>自動計算の対象から外すデータ</summary>
        private List<object> ignoreObjectList = new List<object>();

        /// <summary>
        /// リンク元で変更する項目を除外リストに追加します。
        /// 次の値変更イベントで containsIgnoreList が true を返し、連動計算をしません。
        /// </summary>
        /// <param name="name">項目名</param>
        /// <param name="udtObj">対象データ</param>
        public void AddIgnoreList(string name, object udtObj)
        {
            // Both lists grow together, so index i in one always pairs with index i in the other.
            // The same name and target can be added more than once, and each addition needs its
            // own removal.
            this.ignoreList.Add(name);
            this.ignoreTargetList.Add(udtObj);
        }

        /// <summary>
        /// 項目と対象データが除外リストにあるか
        /// </summary>
        private bool containsIgnoreList(string name, object udtObj)
        {
            // An equal but distinct data object does not match, because the target is compared by
            // reference.
            return this.indexOfIgnoreList(name, udtObj) >= 0;
        }

        /// <summary>
        /// 項目と対象データを除外リストから一件削除します。
        /// </summary>
        private void removeIgnoreList(string name, object udtObj)
        {
            // Only the first matching entry is removed, at the same index in both lists, and
            // nothing changes when there is no match. Example: after adding (MEISAI_TN, row)
            // twice, one removal leaves one entry, so containsIgnoreList still returns true.
            int index = this.indexOfIgnoreList(name, udtObj);
            if (index >= 0)
            {
                this.ignoreList.RemoveAt(index);
                this.ignoreTargetList.RemoveAt(index);
            }
        }

        private int indexOfIgnoreList(string name, object udtObj)
        {
            // The scan runs from the front, so the earliest matching entry is returned.
            for (int i = 0; i < this.ignoreList.Count; i++)
            {
                if (this.ignoreList[i] == name && ReferenceEquals(this.ignoreTargetList[i], udtObj))
                {
                    return i;
                }
            }
            // -1 means no entry; callers test for a result of 0 or more.
            return -1;
        }

        #endregion
    }
}
