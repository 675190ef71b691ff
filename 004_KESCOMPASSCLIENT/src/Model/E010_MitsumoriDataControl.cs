/*
 * Declares the shared state of this part of the E010_MitsumoriDataControl partial class:
 * constants, context properties, a changed-row event and the caches used when handling estimate
 * detail rows. Context properties such as the tree data, current node, user ID and edit flags are
 * plain auto-properties; the comments say the panel fills them in. Subscribers to ChangeKaragyo
 * are stored in a private delegate field, which OnChangeKaragyo invokes. The nested index
 * dictionaries and their source reference and counts are per-instance fields, while the timing
 * counters and getter and setter tables are static and shared by every instance.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.Model
{

    public partial class E010_MitsumoriDataControl
    {
        /// <summary>
        /// 明細の処理区分指定
        /// </summary>
        const int MEISAI_SHORI_KBN_ALL = 0;
        /// <summary>
        /// Together with MEISAI_SHORI_KBN_ALL these form four distinct codes, 0 through 3, so each
        /// processing kind can be told apart with a plain integer comparison.
        /// </summary>
        const int MEISAI_SHORI_KBN_NORMAL = 1;
        const int MEISAI_SHORI_KBN_TOP = 2;
        const int MEISAI_SHORI_KBN_OFFSET = 3;


        private const int MEISAI_MAX_COUNT = 35000;  // 最大建具行数制限

        // 端数調整区分等の変数
        private const string HASU_CHOSEI_CD_SEISU_FLOOR = "000";

        private const int DETAIL_INDEX_THRESHOLD = 1000;
        private const int TEKIYO_INDEX_THRESHOLD = 1000;

        /// <summary>
        /// 一度に処理・取得する行数 (リソース Values.SPLIT_ROW_COUNT)
        /// </summary>
        public int SPLIT_ROW_COUNT
        {
            // The resource string is parsed again on every read, so a caller in a loop pays the
            // parse each time; a value that is not an integer, such as "abc", throws
            // FormatException here.
            get { return int.Parse(Resource.Values.SPLIT_ROW_COUNT); }
        }

        /// <summary>
        /// 列パターン明細（初期情報の ColumnPatternDetail から設定する）
        /// </summary>
        public IEnumerable<UdtIOColumnPatternDetail> ColPatternDetailList { get; set; }

        /// <summary>
        /// 別紙親ツリー (パネルの treeData から設定する)
        /// </summary>
        public ObservableCollection<VmTree<UdtReadBeshiOyaTreeRet>> BeshiOyaTreeData { get; set; }

        /// <summary>
        /// 内訳ツリーデータ
        /// </summary>
        public ObservableCollection<VmTree<UdtReadUchiwakeTreeRet>> TreeData { get; set; }

        /// <summary>
        /// 別紙親ツリーの全ノードのデータ (パネルがツリー取得時に設定する)
        /// </summary>
        public List<UdtReadBeshiOyaTreeRet> TreeList { get; set; }

        /// <summary>
        /// 選択中のツリーノード (パネルの CurrentNode から設定する)
        /// </summary>
        public VmTree<UdtReadBeshiOyaTreeRet> CurrentNode { get; set; }

        /// <summary>
        /// long.MinValue and long.MinValue + 1 differ by one, so KariNullKey and NoNullKey can
        /// never be equal, even when used in the same dictionary.
        /// </summary>
        private const long KariNullKey = long.MinValue;
        private const int MotoTeiNullKey = int.MinValue;
        private const long NoNullKey = long.MinValue + 1;

        /// <summary>反映処理が終わった時のイベントの登録先</summary>
        private ChangeKaragyoHandler karagyoChangedHandler;

        /// <summary>内訳行の値が変更された時のイベントの登録先</summary>
        private ChangeValueHandler uchiwakeValueChangedHandler;

        /// <summary>
        /// 空行変更イベント (登録先は karagyoChangedHandler)
        /// </summary>
        public event ChangeKaragyoHandler ChangeKaragyo
        {
            // Combining onto a null field gives just the new handler, and removing the last
            // handler sets the field back to null.
            add { karagyoChangedHandler += value; }
            remove { karagyoChangedHandler -= value; }
        }

        /// <summary>
        /// 空行変更イベントを発生させます。
        /// </summary>
        protected virtual void OnChangeKaragyo(E010_ChangeKaragyoEventArgs e)
        {
            // With no subscribers the field is null and nothing runs; otherwise handlers run in
            // the order they were added, with this object as sender.
            karagyoChangedHandler?.Invoke(this, e);
        }

        /// <summary>
        /// ログインユーザーID (パネルの UserId から設定する)
        /// </summary>
        public string UserId { get; set; }

        /// <summary>
        /// 編集可否 (パネルの CanEdit から設定する)
        /// </summary>
        public bool CanEdit { get; set; }

        /// <summary>
        /// 新規行を出さない指定 (パネルの CanNotNewRow から設定する)
        /// </summary>
        public bool CanNotNewRow { get; set; }


        private bool restore_flg;

        #region メモ化キャッシュ（明細建具No別インデックス, 適用名称インデックス）

        // detail キャッシュ:  建具No → { メーカーCd → List }
        private Dictionary<long, Dictionary<long, List<UdtIOMeisaiDetail>>> _detailIndexByNo;

        // tekiyo キャッシュ:  明細行No → 建具No → 適用色Kbn → List
        private Dictionary<long, Dictionary<long, Dictionary<int, List<UdtIOMeisaiTekiyo>>>> _tekiyoIndex3;

        private WsMeisaiData _indexedSource;
        private int _indexedDetailCount;
        private int _indexedTekiyoCount;

        // 計時用フィールド
        private static long swIndexTicks;
        /// <summary>
        /// These fields are static, so their totals add up across every instance rather than being
        /// reset for each one.
        /// </summary>
        private static long swDetailTicks;
        private static long swTekiyoTicks;
        private static long swCalcTicks;
        private static int idxBuildCount;

        // ViewModel set メソッドディスパッチテーブル
        private static Dictionary<string, Action<VmMeisaiView, decimal?>> _vmViewSetters;

        // 合算取得辞書
        private static Dictionary<int, Func<UdtIOMeisaiDetail, decimal?>> _detailGetters;
        /// <summary>
        /// Like _detailGetters and _vmViewSetters, this table is static, so a single map from int
        /// key to getter serves every instance.
        /// </summary>
        private static Dictionary<int, Func<UdtIOMeisaiInf, decimal?>> _kihonGetters;
        #endregion メモ化キャッシュ
    }
}
