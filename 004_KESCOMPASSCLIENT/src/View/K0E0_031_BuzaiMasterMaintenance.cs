/*
 * Holds the constants and per-screen state for a master-maintenance page built on
 * K000_BaseMasterMaintenance, with a classification tree and four spread-grid tabs whose indexes
 * run from 0 to 3. Raw lists loaded for the tree, the generations, the item list and the tekiyo
 * and tanka masters sit beside ObservableCollection copies and dictionaries that the sheets bind
 * to. Input-length constants cap the characters typed into text and code cells. Two computed
 * properties, selectedNode and activeSpread, read the live selection from the panel, so they
 * return null until the panel and the tree data have been assigned.
 */
using System.Collections;
using System.Collections.Generic; 
using System.Windows.Controls;
using System.Windows;
using GrapeCity.Windows.SpreadGrid;
using GC_CLIENT_CUSTOM;
using BRATEFEN;
using SYMETEC_COMMON_LIB;
using SYMETEC_COMMON_LIB.DataObject;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Windows.Controls.Primitives;
using System.Windows.Interactivity;
using System.Collections.ObjectModel;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 部材マスタメンテナンス画面
    /// </summary>
    public partial class K0E0_031_BuzaiMasterMaintenance : K000_BaseMasterMaintenance
    {
        #region Constants

        /// <summary>
        /// 改装概要テーブルの分野NO
        /// </summary>
        private const int KAISO_NO_BUNYA = 1;

        /// <summary>
        /// 改装概要テーブルの大分類NO
        /// </summary>
        private const int KAISO_NO_DAIBUNRUI = 2;

        /// <summary>
        /// 改装概要テーブルの中分類NO
        /// </summary>
        private const int KAISO_NO_CHUBUNRUI = 3;

        /// <summary>
        /// 改装概要テーブルの小分類NO
        /// </summary>
        private const int KAISO_NO_SHOBUNRUI = 4;

        /// <summary>
        /// 改装概要テーブルの細分類NO
        /// </summary>
        private const int KAISO_NO_SAIBUNRUI = 5;

        /// <summary>
        /// 内外区分(0以外の値が入っている場合は有効な改装概要のNOが入る)
        /// </summary>
        private const int NAIGAI_KBN_NOTHING = 0;

        /// <summary>
        /// 部位CD=000
        /// </summary>
        private const string BUI_CD_000 = "000";

        /// <summary>
        /// ロック列の背景色
        /// </summary>
        private const string LOCK_COL_COLOR = "#FFC0C0C0";

        /// <summary>
        /// シートの数
        /// </summary>
        private const int SHEET_COUNT = 4;

        /// <summary>
        /// 行選択用インデックス
        /// </summary>
        private const int INDEX_ROW_SELECT = -1;

        /// <summary>
        /// 部材名称シートホームタブのインデックス
        /// </summary>
        private const int SHEET_INDEX_BUZAI_MEISHO = 0;

        /// <summary>
        /// 部材細目シートホームタブのインデックス
        /// </summary>
        private const int SHEET_INDEX_BUZAI_DETAIL = 1;

        /// <summary>
        /// 部材摘要シートホームタブのインデックス
        /// </summary>
        private const int SHEET_INDEX_BUZAI_TEKIYO = 2;

        /// <summary>
        /// 部材単価シートホームタブのインデックス
        /// </summary>
        private const int SHEET_INDEX_BUZAI_TANKA = 3;

        /// <summary>
        /// 入力文字数(テキスト)
        /// </summary>
        private const int LENGTH_TEXT = 1024;

        /// <summary>
        /// 入力文字数(名称CD)
        /// </summary>
        private const int LENGTH_MEISHO_CD = 11;

        /// <summary>
        /// 入力文字数(各CD)
        /// </summary>
        private const int LENGTH_EACH_CD = 10;

        /// <summary>
        /// 入力文字数(摘要CD)
        /// </summary>
        private const int LENGTH_TEKIYO_CD = 36;

        /// <summary>
        /// 入力文字数(単位CD)
        /// </summary>
        private const int LENGTH_TANI_CD = 3;

        /// <summary>
        /// 入力文字数(集計特記事項CD)
        /// </summary>
        private const int LENGTH_SHUKEI_CD = 512;

        /// <summary>
        /// 入力文字数(端数調整CD)
        /// </summary>
        private const int LENGTH_HASU_CHOSEI_CD = 3;

        /// <summary>
        /// 入力文字数(部位CD)
        /// </summary>
        private const int LENGTH_BUI_CD = 3;

        /// <summary>
        /// 入力文字数(工数種別CD)
        /// </summary>
        private const int LENGTH_KOSU_SHUBETSU_CD = 2;

        /// <summary>
        /// 部材名称シート列インデックス番号
        /// </summary>
        private const int COLUMN_INDEX_NO = 0;

        #endregion

        #region Properties

        /// <summary>
        /// パネル（自身に配置したpanelは参照できないため、OnPageInitialize内でセットする）
        /// </summary>
        private K0E0_031_BuzaiPanel panel { get; set; }

        /// <summary>
        /// 選択範囲
        /// </summary>
        private ReadOnlyCollection<CellRange> range { get; set; }

        /// <summary>
        /// 部材登録画面の表示処理が実行済みかを確認するフラグ
        /// （IsSelectedプロパティは複数シートあるとき、複数シートで選択として返されるためフラグ使用）
        /// </summary>
        private bool flgDisplayLoaded { get; set; }

        /// <summary>
        /// ツリーのSelectedItemChangedイベント引数
        /// </summary>
        private RoutedPropertyChangedEventArgs<object> SelectedTreeObj { get; set; }

        /// <summary>
        /// 世代のリスト
        /// </summary>
        private IEnumerable<UdtSedaiRet> buzaiSedaiList { get; set; }

        /// <summary>
        /// 部材マスタの分野、大、中、小分類のリスト
        /// </summary>
        private IEnumerable<UdtBunyaDaiChuShoBunruiTree> treeData { get; set; }

        /// <summary>
        /// 部材マスタの分野、大、中、小分類のツリー
        /// </summary>
        private VmTree<UdtBunyaDaiChuShoBunruiTree> tree { get; set; }

        /// <summary>
        /// 部材ツリーで選択しているノード
        /// </summary>
        private VmTree<UdtReadBuzaiTreeRet> selectedNode
        {
            // Recomputed on every read from the tree control, so it always reflects the current
            // selection rather than a cached node.
            get  
            {
                // Guards on allBuzaiTree rather than on the panel. Until the full tree has been
                // assigned, callers get null and treat the state as having no node selected, even
                // if the control shows an item.
                if (allBuzaiTree == null){return null;}
                // The as-cast yields null when nothing is selected or when the selected item is
                // not a VmTree<UdtReadBuzaiTreeRet>, for example a node of another tree type.
                // Callers must therefore null-check the result rather than expect an exception.
                return panel.bunyaTree.SelectedItem as VmTree<UdtReadBuzaiTreeRet>;
            }
        }

        /// <summary>
        /// 部材名称シートの部材名称マスタリスト（バインディング用ディクショナリ）
        /// </summary>
        private IDictionary<UdtMstBuzaiMeisho, string> buzaiMeishoDic { get; set; }

        /// <summary>
        /// 部材名称シートの部材名称マスタリスト（バインディング用）
        /// </summary>
        private ObservableCollection<UdtMstBuzaiMeisho> boundBuzaiMeishoList { get; set; }

        /// <summary>
        /// 部材細目シートの部材細目マスタリスト（バインディング用ディクショナリ）
        /// </summary>
        private IDictionary<UdtMstBuzaiDetail, string> buzaiDetailDic { get; set; }

        /// <summary>
        /// 部材細目シートの部材細目マスタリスト（バインディング用）
        /// </summary>
        private ObservableCollection<UdtMstBuzaiDetail> boundBuzaiDetailList { get; set; }

        /// <summary>
        /// 部材（％分類）摘要マスタリスト
        /// </summary>
        private IEnumerable<UdtMstBuzaiTekiyo> originalBuzaiTekiyoList { get; set; }

        /// <summary>
        /// 部材摘要シートの部材摘要マスタリスト（バインディング用）
        /// </summary>
        private ObservableCollection<UdtMstBuzaiTekiyo> boundBuzaiTekiyoList { get; set; }

        /// <summary>
        /// 全部材単価マスタリスト
        /// </summary>
        private IEnumerable<UdtMstBuzaiTanka> allBuzaiTankaList { get; set; }

        /// <summary>
        /// 部材（％分類）単価マスタリスト
        /// </summary>
        private IEnumerable<UdtMstBuzaiTanka> originalBuzaiTankaList { get; set; }

        /// <summary>
        /// 部材単価シートの部材単価マスタリスト（バインディング用）
        /// </summary>
        private ObservableCollection<UdtMstBuzaiTanka> boundBuzaiTankaList { get; set; }

        /// <summary>
        /// 新規部材細目フラグリード用名称CD
        /// </summary>
        public string tempMeishoCd { get; set; }

        /// <summary>
        /// 新規部材単価フラグリード用摘要CD
        /// </summary>
        public string tempTekiyoCd { get; set; }

        /// <summary>
        /// アクティブなシート
        /// </summary>
        private KSpreadGrid activeSpread
        {
            // Maps the tab control's current selection to its spread grid, so handlers can act on
            // whichever sheet is showing without tracking the tab index themselves.
            get
            {
                // Returns null while the panel or its tab control is still unset, for example
                // before page initialization has assigned the panel. Callers must null-check
                // before using the grid.
                if(panel == null || panel.buzaiTab == null) { return null; }
                // Tab items are compared by reference, one per sheet. If the name tab is selected,
                // the name spread is returned and the remaining checks are skipped.
                if (panel.buzaiTab.SelectedItem == panel.buzaiMeisho) { return panel.buzaiMeishoSpread; }
                // The detail tab maps to the detail spread.
                if (panel.buzaiTab.SelectedItem == panel.buzaiDetail) { return panel.buzaiDetailSpread; }
                // The tekiyo tab maps to the tekiyo spread.
                if (panel.buzaiTab.SelectedItem == panel.buzaiTekiyo) { return panel.buzaiTekiyoSpread; }
                // The tanka tab maps to the tanka spread. Adding a fifth tab would need another
                // check here as well as a change to SHEET_COUNT.
                if (panel.buzaiTab.SelectedItem == panel.buzaiTanka) { return panel.buzaiTankaSpread; }
                // Reached when the selected item is none of the four known tabs, including when
                // the tab control has no selection, so the result is null.
                return null;
            }
        }

        /// <summary>
        /// 行が末行に新規登録されたかを判定するフラグ
        /// 部材名称、部材摘要シート再描画判定用
        /// </summary>
        private bool flgNewRowSelected { get; set; }

        /// <summary>
        /// 選択した分類に応じた全部材ツリー
        /// </summary>
        private VmTree<UdtReadBuzaiTreeRet> allBuzaiTree { get; set; }

        /// <summary>
        /// 全部材ツリーのリスト
        /// </summary>
        private IEnumerable<UdtReadBuzaiTreeRet> buzaiTreeData { get; set; }

        /// <summary>
        /// 部材一覧表情報リスト
        /// </summary>
        private IEnumerable<UdtReadBuzaiListRet> buzaiIchiranInf { get; set; }

        #endregion
    }
}
