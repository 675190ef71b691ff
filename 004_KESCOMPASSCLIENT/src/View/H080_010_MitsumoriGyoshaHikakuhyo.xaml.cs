/*
 * A window where the user builds a list of estimate items to compare: items are picked from a tree
 * and moved into a reference grid, in one of two modes chosen at construction by kamokubetsuFlg.
 * In breakdown mode the selection comes from uchiwakeTree, and duplicates are keyed by
 * UCHIWAKE_NO. In category mode the selection comes from KamokubetsuSelectTree, and duplicates are
 * keyed by the SHUMOKU_CD and KAMOKU_CD pair. Both grids are bound to collections held in
 * shitaMitumoriFileSearchInf, so the arrow handlers change the grids simply by adding to or
 * removing from those collections. On load, three awaited setup steps run in order and the first
 * failure stops the rest. Under one option code the constructor rewrites static layout values on
 * MitsumoriCommon, which other code reading that class then sees.
 */
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class H080_010_MitsumoriGyoshaHikakuhyo : KXamRibbonWindow
    {

        #region eスコンパス単価比較表(Excel)出力用処理
        //見積比較表で利用する直接入力名用の定数　定数名はUDT_CONSTから持ってきてます。　
        private const Int32 UCHIWAKE_SHUBETSU_MEIKEI = 0;
        private const Int32 UCHIWAKE_SHUBETSU_JIUCHI = 3;

        #endregion
        private const String TEMPLATE_SHEET_NAME_UCHIWAKE = "見積比較";


        #region 工業社用見積比較表の出力用処理
        //1スペース
        private const String SPC_1BYTE = " ";
        //2スペースのつもり
        private const String SPC_2BYTE = "　";
        private const String SINGLE_QUOT = "'";
        private const String EQUAL = "=";
        private const String UNDER_BAR = "_";
        private const String TOP_NODE_STRING = "Top";
        //処理補助用型
        private IEnumerable<UdtIOMeisaiDetail> ioMeisaiDetail;
        /// <summary>
        /// Sequences kept as fields so the same data can be reused across outputs instead of being
        /// fetched again for each one.
        /// </summary>
        private IEnumerable<UdtIOMeisaiInf> ioMeisaiInf;
        private IEnumerable<UdtShitamitsumoriGyoshaInf> shitamitsumoriGyoshaInf;
        private IEnumerable<UdtKamokubetsuShitaMitsumoriMeisai> kamokubetsuMeisaiInf;
        private IEnumerable<UdtKamokubetsuShitaMitsumoriMeisaiDetailListRet> kamokubetsuMeisaiDetail;

        private UdtIOProjectBukenInf ioProjectBukenInf { get; set; }
        #endregion

        #region ツリー関係のプロパティ

        //Excel処理用 一時ディレクトリ
        private System.IO.DirectoryInfo tempDirectory { get; set; }
        //中間テンプレート用　FileInfo
        private System.IO.FileInfo chukanFileInfo { get; set; }

        //JalvoRia.ExcelCreator.Xlsx.XlsxCreator 用　Excel操作オブジェクト
        private JalvoRia.ExcelCreator.Xlsx.XlsxCreator objExcelOutput { get; set; }

        //ViewModelのツリーそのものを保管する親ツリーリスト
        private ObservableCollection<VmTree<UdtReadUchiwakeTreeRet>> kyotsuTreeKouzou { get; set; }
        //ハイコストの合計
        public decimal totalKingaku { get; set; }
        //ハイコストの掛け算部分の文字列
        public string totalSiki { get; set; }

        public Dictionary<Int32, Int32> setCol { get; set; }

        /// <summary>
        /// Set only by the parameterised constructor; the parameterless one leaves it null.
        /// </summary>
        private Nullable<Int32> startingMotoTeiKbn { get; set; }
        public string selectedShumokuCD { get; set; }
        public string selectedKamokuCD { get; set; }
        private ObservableCollection<VmTree<UdtKamokubetsuMeisaiTreeRet>> kamokubetsuTreeKouzou { get; set; }

        private IEnumerable<UdtReadKamokubetsuMeisaiTreeDetailListRet> KamokubetsuTreeRet { get; set; }

        /// <summary>
        /// The item the category-mode right arrow adds; it is readable from outside but set only
        /// inside this class.
        /// </summary>
        public VmTree<UdtKamokubetsuMeisaiTreeRet> KamokubetsuSelectTree { get; private set; }

        /// <summary>
        /// Chooses the branch taken in the constructor's layout setup and in both arrow button
        /// handlers: false is breakdown mode, true is category mode.
        /// </summary>
        private Boolean kamokubetsuFlg { get; set; }

        public HasuKeisan HasuKeisan { get ; set ; }
        #endregion


        /// <summary>
        /// 工社用見積比較表で利用する用定数
        /// </summary>
        private String[] cellName_total = new String[11];
        private String[] cellName_total_gyosha = new String[11];
        private String[] cellName_total_keihi = new String[11];
        /// <summary>
        /// Each of these arrays has 11 slots, all null until filled.
        /// </summary>
        private Decimal?[] kingaku_total = new Decimal?[11];
        private Decimal?[] kingaku_total_all = new Decimal?[11];
        private String[] area1 = new String[11];
        private String[] area2 = new String[11];
        private String[] area1_gyosha = new String[11];
        private String[] area2_gyosha = new String[11];
        private String[] area1_keihi = new String[11];
        private String[] area2_keihi = new String[11];
        /// <summary>
        /// Excel rejects worksheet names longer than 31 characters.
        /// </summary>
        private readonly int sheetNameMaxlength = 31;
        private readonly int meisaiTsuikaGyosu = 100;
        private readonly String shokiFileNameSento = "見積比較";
        private readonly String shokiFileNameSento_Ralverel = "見積比較_fenmefen";
        private const int printArea_Colend = 44;

        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="motoTeiKbn"></param>
        public H080_010_MitsumoriGyoshaHikakuhyo(
            UdtIOProjectBukenInf IoProjectBukenInf_param //工事IDと物件IDを引き渡すために4画面
            , Nullable<Int32> motoTeiKbn //画面4から呼び出す場合のみは0:見積比較表または4:名称イ地情報将棋表からの表示
            , String kamokuCd //課目別見積書から親課目名を持ってくるために必要
            , bool kamokubetsuFlg
        )
        {
            // Must run before the grids are touched below, since outputView and
            // kamokubetsuOutputView are created here.
            InitializeComponent();
            ioProjectBukenInf = IoProjectBukenInf_param;　

            // The grids are bound to these same collection instances, so later Add and RemoveAt
            // calls on them show up in the grids through ObservableCollection change
            // notifications.
            shitaMitumoriFileSearchInf = new VmShitaMitumoriFileSearchInf();
            shitaMitumoriFileSearchInf.bukenNo = IoProjectBukenInf_param.BUKEN_NO;
            shitaMitumoriFileSearchInf.uchiwakeTree = new ObservableCollection<UdtReadUchiwakeTreeRet>();
            shitaMitumoriFileSearchInf.KamokubetsuTree = new ObservableCollection<UdtKamokubetsuMeisaiTreeRet>();
            outputView.ItemsSource = shitaMitumoriFileSearchInf.uchiwakeTree;
            kamokubetsuOutputView.ItemsSource = shitaMitumoriFileSearchInf.KamokubetsuTree;
            startingMotoTeiKbn = motoTeiKbn;
            selectedKamokuCD = kamokuCd;
            this.kamokubetsuFlg = kamokubetsuFlg;
            // Only under the Guro option are the shared static layout values changed; with any
            // other option they keep whatever earlier code left in them.
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.Guro)
            {
                if (!this.kamokubetsuFlg)
                {
                    // Breakdown mode uses a fixed layout: detail rows start at row 11, and each
                    // supplier takes 3 columns starting at column 11.
                    MitsumoriCommon.MEISAI_KAKUNO_S_ROW_NUM = 11;
                    MitsumoriCommon.UM_ROW_SHEET_DATA.UM_ROW_UCWK_KAISO_NM = 8;
                    MitsumoriCommon.UM_ROW_SHEET_DATA.UM_ROW_GYOSHA_NAME = 3;
                    MitsumoriCommon.UM_COL_SHEET_DATA.UM_COL_GYOSHA1_NAME = 11;
                    MitsumoriCommon.UM_COL_SHEET_DATA.UM_COL_GYOSHA_COL_ADD = 3;
                    MitsumoriCommon.UM_COL_RECORD.UM_COL_NO = 0;
                    MitsumoriCommon.UM_COL_RECORD.UM_COL_MEISHO = 1;
                    MitsumoriCommon.UM_COL_RECORD.UM_COL_KIKAKU = 2;
                    MitsumoriCommon.UM_COL_RECORD.UM_COL_SURYO = 3;
                    MitsumoriCommon.UM_COL_RECORD.UM_COL_TANI = 4;
                    MitsumoriCommon.UM_COL_RECORD.UM_COL_TANKA = 5;
                    MitsumoriCommon.UM_COL_RECORD.UM_COL_KG = 6;
                    MitsumoriCommon.UM_COL_RECORD.UM_COL_GYOSHA1_KOMI_TANKA = 11;
                    MitsumoriCommon.UM_COL_RECORD.UM_COL_GYOSHA1_SATEI_TANKA = 12;
                    MitsumoriCommon.UM_COL_RECORD.UM_COL_GYOSHA_COL_ADD = 3;
                }
                else
                {
                    // Category mode calls the reset methods instead of assigning values here, so
                    // the values come from MitsumoriCommon itself.
                    MitsumoriCommon.resetMEISAI_KAKUNO_S_ROW_NUM();
                    MitsumoriCommon.UM_ROW_SHEET_DATA.resetUM_ROW_SHEET_DATA();
                    MitsumoriCommon.UM_COL_SHEET_DATA.resetUM_COL_SHEET_DATA();
                    MitsumoriCommon.UM_COL_RECORD.resetUM_COL_RECORD();
                }
            }
        }

        /// <summary>
        /// 呼出元の画面にて【見積比較表】が選択された場合の処理
        /// </summary>
        public H080_010_MitsumoriGyoshaHikakuhyo()
        {
            // Only builds the controls, so shitaMitumoriFileSearchInf and ioProjectBukenInf stay
            // unset and kamokubetsuFlg stays false.
            InitializeComponent();
        }

        private async void H080_010_Loaded(object sender, RoutedEventArgs e) //await 変数
        {

            // Each step returns false on failure, and returning here skips every later step,
            // including setMeisaiInfo.
            if (!await combobox_listbox_setting())
            {
                return;
            }

            if (!await uchiwakeTreeKouzou_setting())
            {
                return;
            }
            if (!await GetKamokubetsuTree())
            {
                return;
            }

            #region 工社春用見積比較表の出力用処理
            //ioMeisaiDetailの参照先を覚えておく(値を使いまわすため、その都度disposeされてしまうのを防ぐため)
            setMeisaiInfo();          
            #endregion

        }

        /// <summary>
        /// ウィンドウごとにファイル系の文言を記載する
        /// </summary>
        public override void setWindowText()
        {
            // All captions come from the Display resources, so the shown text follows the resource
            // culture.
            this.Title = K_ESCOMPASS_CLIENT.Resource.Display.WIN_H080_010;
            ok.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_OK;
            cancel.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_CANCEL;
            motoTeiKbnLabel.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_OFFER_SIDE;
            inOutputItem.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_RIGHT;
            outOutputItem.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_LEFT;
            uchiwakeNm_col.Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_KOSYU_NAME;
            oyakaiso_col.Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_OYA_KAISO;
            kamokuNm_col.Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_KAMOKU_NAME;
        }

        /// <summary>
        /// 科目別ツリーを再設定する
        /// </summary>
        /// <param name="treeList"></param>
        private bool resetKamokubetsuTree(IEnumerable<UdtKamokubetsuMeisaiTreeRet> treeList)
        {
            //科目名が未設定の項目には名称なしを表示する
            var noNameList = treeList.Where(A => string.IsNullOrEmpty(A.KAMOKU_NM)).ToList();
            foreach (var noNameItem in noNameList)
            {
                noNameItem.KAMOKU_NM = K_ESCOMPASS_CLIENT.Resource.Display.TXT_NO_NAME;
            }

            //科目コード、表示順で並べてツリーを作成
            var vmTreeList = treeList.OrderBy(A => A.KAMOKU_CD).ThenBy(A => A.KAMOKU_DISP_NO).Select(A => new VmTree<UdtKamokubetsuMeisaiTreeRet>(A)).ToList();
            kamokubetsuTreeKouzou = new ObservableCollection<VmTree<UdtKamokubetsuMeisaiTreeRet>>();
            foreach (var vmTree in vmTreeList)
            {
                kamokubetsuTreeKouzou.Add(vmTree);
            }
            // A new collection is built on each call, so the control is rebound rather than
            // updated in place.
            kamokubetsuTree.ItemsSource = kamokubetsuTreeKouzou;

            //選択中の種目・科目があればそれを、無ければ先頭を選択状態にする
            var selectedTree = kamokubetsuTreeKouzou.Where(A => A.Tree.SHUMOKU_CD == selectedShumokuCD && A.Tree.KAMOKU_CD == selectedKamokuCD).FirstOrDefault();
            if (selectedTree == null)
            {
                kamokubetsuTreeKouzou.First().IsSelected = true;
            }
            else
            {
                selectedTree.IsSelected = true;
            }
            // Every path that completes returns true.
            return true;
        }

        #region イベント処理
         //H080_010画面 □で選択した内訳得意をプルーブドウーに表示する右矢印ボタンの処理
        private void inOutputItem_Click(object sender, RoutedEventArgs e)
        {
            #region コストグロ向け既存処理
            // Breakdown mode adds the selection from uchiwakeTree to uchiwakeTree in
            // shitaMitumoriFileSearchInf.
            if (!kamokubetsuFlg)
            {
                //【内訳見積選択ツリー欄】で選択されている項目
                var uchiwakeTreeSelectedItem = new VmTree<UdtReadUchiwakeTreeRet>(new UdtReadUchiwakeTreeRet());
                // The placeholder made above is replaced right away. If nothing is selected, or
                // the selection is not of this type, the value is null and nothing is added.
                uchiwakeTreeSelectedItem = uchiwakeTree.SelectedValue as VmTree<UdtReadUchiwakeTreeRet>;

                //【参照内訳見積ツリー欄】にリストの中に未参照であるかを判定するBool
                bool exists = uchiwakeTreeSelectedItem == null || shitaMitumoriFileSearchInf.uchiwakeTree.Any(o => o.UCHIWAKE_NO == uchiwakeTreeSelectedItem.Tree.UCHIWAKE_NO);

                //もし【参照内訳見積ツリー欄】に選択済内訳見積項目と同じ内訳見積が
                //既にある場合は何もしない
                if (exists)
                {
                    return;
                }

                //もし【参照内訳見積ツリー欄】に選択済内訳見積項目と同じ内訳見積が
                //無い場合は
                //参照内訳見積ツリーリストに選択済内訳見積項目を追加する
                shitaMitumoriFileSearchInf.uchiwakeTree.Add(uchiwakeTreeSelectedItem.Tree);

                //【内訳見積選択ツリー欄】での選択状態解除
                uchiwakeTree.SelectedCancel();

                #endregion
            }
            #region プルーブド向け既存処理
            else
            {
                var kamokuTreeSelectedItem = new VmTree<UdtKamokubetsuMeisaiTreeRet>(new UdtKamokubetsuMeisaiTreeRet());
                // The placeholder built just above is replaced by the item last chosen in the
                // category tree.
                kamokuTreeSelectedItem = KamokubetsuSelectTree;
                //【参照内訳見積ツリー欄】にリストの中に未参照であるかを判定するBool
                bool exists = shitaMitumoriFileSearchInf.KamokubetsuTree.Any(o => o.SHUMOKU_CD == kamokuTreeSelectedItem.Tree.SHUMOKU_CD && o.KAMOKU_CD == kamokuTreeSelectedItem.Tree.KAMOKU_CD);

                //もし【参照内訳見積ツリー欄】に選択済項目と同じ内訳見積が
                //既にある場合は何もしない
                if (exists)
                {
                    return;
                }

                //もし【参照内訳見積ツリー欄】に選択済内訳見積項目と同じ内訳見積が
                //無い場合は
                //参照内訳見積ツリーリストに選択済内訳見積項目を追加する
                shitaMitumoriFileSearchInf.KamokubetsuTree.Add(kamokuTreeSelectedItem.Tree);

                //【内訳見積選択ツリー欄】での選択状態解除
                uchiwakeTree.SelectedCancel();
            }

            #endregion
        }
        //H080_010_画面 □で選択した内訳得意を解除する左矢印ボタンの処理
        private void outOutputItem_Click(object sender, RoutedEventArgs e)
        {
            #region コストグロ向け既存処理
            if (!kamokubetsuFlg)
            {
                //【参照内訳見積ツリーリスト】のindex番号を取得し削除

                var activeRowIndex = -1;
                // The grid row index is used directly as the collection index, which holds because
                // the grid is bound to this same collection in the same order.
                activeRowIndex = outputView.ActiveRowIndex;
                // -1 means no active row, so nothing is removed.
                if (activeRowIndex == -1)
                {
                    return;
                }

                //参照内訳見積ツリーから選択された項目を削除
                shitaMitumoriFileSearchInf.uchiwakeTree.RemoveAt(activeRowIndex);

                //【内訳見積選択ツリー欄】での選択状態解除
                uchiwakeTree.SelectedCancel();
                #endregion
            }
            #region プルーブド向け既存処理
            else
            {
                var activeRowIndex = -1;
                activeRowIndex = kamokubetsuOutputView.ActiveRowIndex;
                // Any negative index means no active row in the category grid.
                if (activeRowIndex < 0)
                {
                    return;
                }

                //参照内訳見積ツリーから選択された項目を削除
                shitaMitumoriFileSearchInf.KamokubetsuTree.RemoveAt(activeRowIndex);

                //【内訳見積選択ツリー欄】での選択状態解除
                uchiwakeTree.SelectedCancel();
              

            }
            #endregion

        }

        //H080_010_画面 TreeViewにて選択しているItemが変更された場合に発生するイベント
        private void uchiwakeTree_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            //内訳種別区分が明細(0)だった場合、右矢印ボタンを活性化
            //それ以外の場合は、右矢印ボタンを非活性化
            if ((e.NewValue as VmTree<UdtReadUchiwakeTreeRet>)?.Tree.UCHIWAKE_SHUBETSU_KBN == UCHIWAKE_SHUBETSU_MEIKEI)
            {
                inOutputItem.IsEnabled = true;
            }
            else
            {
                inOutputItem.IsEnabled = false;
            }
        }
        #endregion
    }
}
