/*
 * Sets up a WPF ribbon window that prepares an estimate request for one building, working from
 * project and building records. Its constructor stores these records along with the tree node or
 * subject codes to preselect. The Loaded handler then runs a fixed sequence of awaited service
 * requests: settings and list boxes first, then the breakdown tree, display categories and
 * subject-wise detail tree. It closes the window as soon as any step reports failure. The
 * search-info object, BukenSetei and the selection fields are shared across these steps, and the
 * step that decides between the breakdown and subject-wise views reads BukenSetei, so that step
 * depends on the settings having already been fetched. Constants and fields also hold Excel
 * template sheet names, cell formulas and layout limits for the output workbook.
 */
using JalvoRia.ExcelCreator.Xlsx;
using GC_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_CLIENT.Command;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_CLIENT_CUSTOM;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using static K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// H070_010_ShitaMitsumoriFileTeikyo.xaml の相互作用ロジック
    /// </summary>
    public partial class H070_010_ShitaMitsumoriFileTeikyo : KXamRibbonWindow
    {
        private const int UCHIWAKE_SHUBETSU_MEIKEI = 0;
        private const int UCHIWAKE_SHUBETSU_JIUCHI = 3;
        private const string TEMPLATE_SHEET_NAME_KAGAMI = "鑑";
        private const string TEMPLATE_SHEET_NAME_UCHIWAKE = "内訳明細";
        private const string TEMPLATE_SHEET_NAME_SETSUMEI = "説明";
        private const string TEMPLATE_SHEET_NAME_KAGAMI_GOUKEI = "鑑_合計";
        private const string TEMPLATE_SHEET_NAME_GOUKEI = "合計";
        /// <summary>
        /// SPC_1BYTE is an ordinary one-byte space, while SPC_2BYTE below is the full-width
        /// ideographic space used in Japanese text.
        /// </summary>
        private const string SPC_1BYTE = " ";
        private const string SPC_2BYTE = "　";
        private const string SINGLE_QUOT = "'";
        private const string EQUAL = "=";
        private const string UNDER_BAR = "_";
        /// <summary>
        /// The {0} placeholder takes a row number, so that row's E and G cells are multiplied; for
        /// example, row 12 gives =ROUNDUP(E12*G12,0). The three numbered variants differ only in
        /// the Excel rounding function (up, down, nearest), each to zero decimal places.
        /// </summary>
        private const string DEF_FORMULA_FORMAT_0 = "=ROUNDUP(E{0}*G{0},0)";
        private const string DEF_FORMULA_FORMAT_1 = "=ROUNDDOWN(E{0}*G{0},0)";
        private const string DEF_FORMULA_FORMAT_2 = "=ROUND(E{0}*G{0},0)";
        /// <summary>
        /// This string has the same text as DEF_FORMULA_FORMAT_2.
        /// </summary>
        private const string DEF_FORMULA_FORMAT = "=ROUND(E{0}*G{0},0)";

        /// <summary>
        /// ツリー最上位のノード
        /// </summary>
        private const string TOP_NODE_STRING = "Top";
        /// <summary>
        /// シート名の最大長
        /// </summary>
        private readonly int sheetNameMaxlength = 31;

        /// <summary>
        /// 内訳明細(明細)への明細行追加数
        /// </summary>
        private readonly int meisaiTsuikaGyosu = 100;

        /// <summary>
        /// 内訳明細(明細)への明細行追加数(西日本版)
        /// </summary>
        private readonly int meisaiTsuikaGyosu_Elleza = 5;

        /// <summary>
        /// テンプレート　明細の最終行
        /// </summary>
        private readonly int meisaiTemplateLastGyosu = 105;

        /// <summary>
        /// 合計　設定の最終行
        /// </summary>
        private readonly int goukeiTemplateLastCol = 12;

        /// <summary>
        /// 合計　直接工事費　列
        /// </summary>
        private readonly int goukeiTemplateCol = 5;

        /// <summary>
        /// 合計　直接工事費　行
        /// </summary>
        private readonly int goukeiTemplateShokeihiRow = 5;

        /// <summary>
        /// 見積依頼 (初期のファイル名)
        /// </summary>
        private readonly string shokiFileNameSento = "見積依頼";

        /// <summary>
        /// 見積情報
        /// </summary>
        private IEnumerable<UdtIOMeisaiInf> ioMeisaiInf;

        /// <summary>
        /// ユーティリティ
        /// </summary>
        private ClientUtility DalrivoUtility;

        /// <summary>
        /// プロジェクト物件情報
        /// </summary>
        private UdtIOProjectBukenInf ioProjectBukenInf { get; set; }

        /// <summary>
        /// 見積データ抽出条件
        /// </summary>
        private VmShitaMitumoriFileSearchInf shitaMitumoriFileSearchInf { get; set; }

        /// <summary>
        /// 一時フォルダ
        /// </summary>
        private DirectoryInfo tempDirectory { get; set; }

        /// <summary>
        /// テンプレートファイル
        /// </summary>
        private FileInfo chukanFileInfo { get; set; }

        /// <summary>
        /// エクセル出力オブジェクト
        /// </summary>
        private XlsxCreator objExcelOutput { get; set; }

        /// <summary>
        /// 内訳明細ツリー構成
        /// </summary>
        private ObservableCollection<VmTree<UdtReadUchiwakeTreeRet>> kyotsuTreeKouzou { get; set; }

        /// <summary>
        /// 内訳明細検証結果
        /// </summary>
        private IEnumerable<UdtReadUchiwakeTreeRet> uchiwakeTreeRet { get; set; }

        /// <summary>
        /// 選択行
        /// </summary>
        public VmTree<UdtReadUchiwakeTreeRet> SelectTree { get; private set; }

        /// <summary>
        /// 物件情報
        /// </summary>
        private UdtBukenInf bukenInf { get; set; }

        /// <summary>
        /// 着工表現区分検証結果
        /// </summary>
        public IEnumerable<UdtHanyoNameRet> chakoHyogenKbn { get; set; }

        /// <summary>
        /// 完成表現区分検証結果
        /// </summary>
        public IEnumerable<UdtHanyoNameRet> kanseiHyogenKbn { get; set; }

        /// <summary>
        /// 内訳番号探索時の初期指定値
        /// </summary>
        private long? startingUchiwakeNo { get; set; }

        /// <summary>
        /// 元提区分探索時の初期指定値
        /// </summary>
        private int? startingMotoTeiKbn { get; set; }

        /// <summary>
        /// 物件設定情報
        /// </summary>
        public UdtIOBukenSetei BukenSetei { get; set; }

        /// <summary>
        /// 端数区分情報
        /// </summary>
        public IEnumerable<UdtMstHasuKbnDetail> HasuKbnData { get; set; }

        /// <summary>
        /// 付録用　表現区分検証結果
        /// </summary>
        public IEnumerable<UdtHanyoNameRet> commentHyogenKbn;

        /// <summary>
        /// 集計表チボタンの選択値
        /// </summary>
        public string selectedShumokuCD { get; set; }

        /// <summary>
        /// 集計表チボタンの選択値
        /// </summary>
        public string selectedKamokuCD { get; set; }

        /// <summary>
        /// 科目別明細検索に使うツリー
        /// </summary>
        private ObservableCollection<VmTree<UdtKamokubetsuMeisaiTreeRet>> kamokubetsuTreeKouzou { get; set; }

        /// <summary>
        /// 科目別明細　ツリー構成
        /// </summary>
        private IEnumerable<UdtReadKamokubetsuMeisaiTreeDetailListRet> KamokubetsuTreeRet { get; set; }

        /// <summary>
        /// 科目別明細選択行
        /// </summary>
        public VmTree<UdtKamokubetsuMeisaiTreeRet> KamokubetsuSelectTree { get; private set; }

        /// <summary>
        /// windowsクロージング可否
        /// </summary>
        private bool canClosing { get; set; }

        /// <summary>
        /// 科目別明細か
        /// </summary>
        private bool kamokubetsuFlg { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public H070_010_ShitaMitsumoriFileTeikyo(  //ランチャーからの初期表示用
           UdtIOProjectBukenInf IoProjectBukenInf_param
         , UdtBukenInf BukenInf_param
         , long? startingUchiwakeNo
         , string selectedShumokuCD
         , string selectedKamokuCD
         , int? motoTeiKbn
         , bool? kamokubetsuFlg
            )
        {
            // InitializeComponent must run first, because the sateichu, saiyozumi and mishori
            // controls assigned at the end of this constructor only exist after the XAML has been
            // loaded.
            InitializeComponent();

            this.ioProjectBukenInf = IoProjectBukenInf_param; //プロジェクト物件情報
            // A fresh search-info object is created per window, and the building number from the
            // project record is copied into it as the search key.
            this.shitaMitumoriFileSearchInf = new VmShitaMitumoriFileSearchInf(); //下見積り探索条件
            //初期表示ロジック
            this.shitaMitumoriFileSearchInf.bukenNo = IoProjectBukenInf_param.BUKEN_NO;
            // Both tree collections start out empty rather than null.
            this.shitaMitumoriFileSearchInf.uchiwakeTree = new ObservableCollection<UdtReadUchiwakeTreeRet>(); // 内訳ツリー
            this.shitaMitumoriFileSearchInf.KamokubetsuTree = new ObservableCollection<UdtKamokubetsuMeisaiTreeRet>(); // 科目別明細ツリー
            this.bukenInf = BukenInf_param;    //物件情報
            // Calling .Value on the nullable parameter throws InvalidOperationException when null
            // is passed, so callers of this constructor must supply a flag.
            this.kamokubetsuFlg = kamokubetsuFlg.Value;    //科目別明細か

            //画鑑集計表からの起動
            this.startingUchiwakeNo = startingUchiwakeNo;
            // selectedShumokuCD and selectedKamokuCD are both matched in resetKamokubetsuTree to
            // preselect a subject row, and startingUchiwakeNo is the key that selectTreeNode
            // searches for.
            this.selectedShumokuCD = selectedShumokuCD;
            this.selectedKamokuCD = selectedKamokuCD;
            this.startingMotoTeiKbn = motoTeiKbn;


            //ボタンの操作登録
            sateichu.Command = new H070_010_SeteiStatus(this);
            // Each of the three menu items gets its own H070_010_SeteiStatus instance, and every
            // instance is bound to this window.
            saiyozumi.Command = new H070_010_SeteiStatus(this);
            mishori.Command = new H070_010_SeteiStatus(this);
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public H070_010_ShitaMitsumoriFileTeikyo()
        {
            // This constructor only builds the controls: the project record, the building record
            // and the search info all stay null, and the Loaded sequence reads them.
            InitializeComponent();
        }

        /// <summary>
        /// 【Loaded実行】ローダ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void H070_010_Loaded(object sender, RoutedEventArgs e)
        {
            //windowsクロージングを不可に
            this.canClosing = false;

            //コンボボックス・リストボックスの初期状態をセットします
            if (await this.combobox_listbox_setting() == false)
            {
                // canClosing is set back to true immediately before every early Close call in this
                // handler, matching the false value set at the start.
                this.canClosing = true;
                this.Close();
                return;
            }

            //物件情報付きで実行もとを決め打ちにして取込一覧SELECT
            this.IoProjectBukenInf_to_ShitaMitumoriFileSearchInf();


            // 内訳ツリー構成
            if (await this.ServiceRequest_Uchiwaketreeget() == false)
            {
                this.canClosing = true;
                this.Close();
                return;
            }
            //初期値でツリーの検索を行う
            this.getUchiwakeTreeTree();

            //表現区分・構築区分検証結果
            if (await this.get_commentHyogenKbn() == false)
            {
                this.canClosing = true;
                this.Close();
                return;
            }

            // 科目別明細ツリー構成
            if (await this.getKamokubetsuTree() == false)
            {
                this.canClosing = true;
                this.Close();
                return;
            }

            //初期表示で科目別明細にチェックが入っていたらそっち、入ってなかったら内訳
            bool isKamokubetsu;
            // All three conditions must hold for the subject-wise view: the building's
            // KAMOKU_MEISAI_FLG converts to 1, the setting KAMOKU_MEISAI_UMU equals
            // KAMOKU_MEISAI_UMU_SYOSAI, and the launch flag is true. For example, if the flag is 1
            // and the setting is detailed but the window was opened with false, the breakdown tree
            // is shown. BukenSetei is filled by combobox_listbox_setting, which is why that step
            // runs earlier.
            if (Convert.ToInt32(bukenInf.KAMOKU_MEISAI_FLG) == 1 && BukenSetei.KAMOKU_MEISAI_UMU == KAMOKU_MEISAI_UMU_SYOSAI && kamokubetsuFlg == true)
            {
                // 科目別明細のツリー
                this.getKamokubetsuMeisaiTreeTree();
                isKamokubetsu = true;
            }
            else
            {
                this.getUchiwakeTreeTree();
                isKamokubetsu = false;
            }



            // If the search info holds an error text equal to DEF_SYSTEM_ERROR_MSG at this point,
            // the window closes the same way it does after a failed request.
            if (ClientConstant.DEF_SYSTEM_ERROR_MSG == this.shitaMitumoriFileSearchInf.exceptionMsg)
            {
                this.canClosing = true;
                this.Close();
                return;
            }

            //属性モードをリセット
            if (isKamokubetsu)
            {
                // The attribute mode is switched only after the chosen tree has been filled, and
                // it always matches the isKamokubetsu result decided above.
                this.ModeKamokubetsu();
            }
            else
            {
                this.ModeUchiwake();
            }
        }

        /// <summary>
        /// 画面内の文字列表示レコードセット
        /// </summary>
        public override void setWindowText()
        {
            //ウィンドウ表示
            this.Title = K_ESCOMPASS_CLIENT.Resource.Display.WIN_H070_010;

            //ボタン表示
            this.ok.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_OK;
            this.cancel.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_CANCEL;
            this.motoTeiKbnLabel.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_OFFER_SIDE;
            this.inOutputItem.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_RIGHT;
            this.outOutputItem.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_LEFT;

            //内訳明細
            this.uchiwakeNm_col.Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_KOSYU_NAME;
            this.oyakaiso_col.Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_OYA_KAISO;
            //科目別明細
            this.kamokuNm_col.Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_KAMOKU_NAME;

            // The menu headers and the legend text blocks reuse the same display resources, except
            // that the unprocessed legend uses TXT_MISHORI_COMMENT.
            this.sateichu.Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_SATEICHU;
            this.saiyozumi.Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_SAIYOZUMI;
            this.mishori.Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_MISHORI;

            //表現区分の凡例レイアウト
            this.sateiMidashi.Text = K_ESCOMPASS_CLIENT.Resource.Display.TXT_SATEICHU;
            this.saiyoMidashi.Text = K_ESCOMPASS_CLIENT.Resource.Display.TXT_SAIYOZUMI;
            this.mishoriMidashi.Text = K_ESCOMPASS_CLIENT.Resource.Display.TXT_MISHORI_COMMENT;

            this.bunkatsuLbl.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_BUNKATU_OUT;
            this.bunatsu_ON.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_ACTION;
            this.bunatsu_OFF.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_NOT_ACTION;
            // The split-output label and radio buttons are made visible only when the
            // application's option code is WEST, and in that case ON is checked by default; for
            // any other option code their visibility is left as the XAML sets it.
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.WEST)
            {
                this.bunkatsuLbl.Visibility = Visibility.Visible;
                this.bunatsu_ON.Visibility = Visibility.Visible;
                this.bunatsu_OFF.Visibility = Visibility.Visible;
                this.bunatsu_ON.IsChecked = true;
            }
        }

        /// <summary>
        /// コンボボックス、リストボックスにデータをセットする
        /// </summary>
        /// <returns></returns>
        private async Task<bool> combobox_listbox_setting()
        {
            //用語・注書き設定対応のために物件設定から値を持ってくる
            if (!await this.serviceRequest_HanyoName())
            {
                // Returning false here makes H070_010_Loaded close the window before any further
                // request is sent.
                return false;
            }
            // The status text from the response is parsed into the C031 enum; Enum.Parse throws
            // ArgumentException if the text is not a member name. Any value other than SUCCESS
            // shows EZ999_003 and returns false.
            HttpResponseMessage response = await K_ESCOMPASS_CLIENT.Common.Utility.EsHttpClient.Instance.SendRequestAsync(this, ServiceConstant.C031_KAGAMI_YOKOSHO_GET_BUKEN_SETEI, ioProjectBukenInf);
            if ((ServiceStatusConstant.C031_GET_BUKEN_SETEI)Enum.Parse(typeof(ServiceStatusConstant.C031_GET_BUKEN_SETEI), ServiceUtility.GetStatus(response)) != ServiceStatusConstant.C031_GET_BUKEN_SETEI.SUCCESS)
            {
                MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.EZ999_003, string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            this.BukenSetei = ServiceUtility.GetResponseObject<UdtIOBukenSetei>(response);
            // The rounding-category details are accepted for any status except NG. On NG,
            // HasuKbnData keeps its previous value, which is null the first time this runs.
            response = await K_ESCOMPASS_CLIENT.Common.Utility.EsHttpClient.Instance.SendRequestAsync(this, ServiceConstant.K0B0_BUKEN_HASU_CHOSEIKBN_MST_MAINTE_GET_HASU_CHOSEIKBN_DETAIL, ioProjectBukenInf.BUKEN_NO);
            if ((ServiceStatusConstant.K0B0_GET_HASUKBN_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0B0_GET_HASUKBN_LIST), ServiceUtility.GetStatus(response)) != ServiceStatusConstant.K0B0_GET_HASUKBN_LIST.NG)
            {
                this.HasuKbnData = ServiceUtility.GetResponseObject<IEnumerable<UdtMstHasuKbnDetail>>(response);
            }

            //工事発注者の表記
            this.shitaMitumoriFileSearchInf.chuban = this.SetNameTextKoshuKoi(ioProjectBukenInf.HATTYU_KOSYUKOI_KBN, ioProjectBukenInf.HATTYUSYA_NM);

            // 取込先リストボックス
            if (this.shitaMitumoriFileSearchInf.NonTorikomiSakiList == null || this.shitaMitumoriFileSearchInf.NonTorikomiSakiList.Count() == 0)
            {
                //取込先リスト内容未設定または、０件の場合
                this.shitaMitumoriFileSearchInf.NonTorikomiSakiList = new List<UdtReadShitaMitsumoriFileRet>(); // リストボックスへデータを設定
                // If the list is null or empty, it becomes a single default entry built from the
                // building record. The group name falls back to the abbreviated name when the full
                // name is null or empty, the client flag is set to 0 and the DB number to -1.
                this.shitaMitumoriFileSearchInf.NonTorikomiSakiList.Add(new UdtReadShitaMitsumoriFileRet() { TORIKOMI_SAKI = ShitaMitsumoriFileConst.TYPE_GROUP_INPUT_SAKI_SHITAKENTIKA, TORIKOMI_SAKI_NM = ShitaMitsumoriFileConst.TYPE_GROUP_INPUT_SAKI_SHITAKENTIKA_NM, TORIKOMI_SAKI_KEIJO_GRP_NM = string.IsNullOrEmpty(bukenInf.KEIJO_GRP_NM) ? bukenInf.KEIJO_GRP_RYAKU_NM : bukenInf.KEIJO_GRP_NM, TORIKOMI_SAKI_KEIJO_GRP_ID = bukenInf.KEIJO_GRP_ID, TORIKOMI_SAKI_BUKEN_NO = bukenInf.BUKEN_NO, TORIKOMI_SAKI_CLIENTFLG = 0, TORIKOMI_SAKI_DB_NO = -1 });
            }
            // スプレッドの表示
            this.outputView.DataContext = this.shitaMitumoriFileSearchInf.NonTorikomiSakiList;
            this.kamokubetsuOutputView.DataContext = this.shitaMitumoriFileSearchInf.NonTorikomiSakiList;

            return true;
        }

        #region　科目別明細ツリー関係

        /// <summary>
        /// 内訳ツリーのツリーアイテムを一つ選択
        /// </summary>
        private void selectTreeNode(IEnumerable<VmTree<UdtReadUchiwakeTreeRet>> tree)
        {
            // The tree is walked depth-first and the first node whose UCHIWAKE_NO equals
            // startingUchiwakeNo is marked selected. The break only ends the loop at the current
            // level, so after a recursive call returns, the scan continues with the next sibling.
            foreach (VmTree<UdtReadUchiwakeTreeRet> node in tree)
            {
                if (node.Tree.UCHIWAKE_NO == startingUchiwakeNo)
                {
                    node.IsSelected = true;
                    break;
                }
                else if (node.Children != null && node.Children.Any())
                {
                    selectTreeNode(node.Children);
                }
            }
        }

        /// <summary>
        /// 科目別明細ツリーをリセットします(最上部のNOカテゴリ化)
        /// </summary>
        /// <param name="treeList"></param>
        private bool resetKamokubetsuTree(IEnumerable<UdtKamokubetsuMeisaiTreeRet> treeList)
        {
            // ToList takes a snapshot of the unnamed entries before they are changed. Their
            // KAMOKU_NM is then overwritten in place on the caller's objects with the no-name
            // display text, so the placeholder also shows in any other view that holds the same
            // objects.
            IEnumerable<UdtKamokubetsuMeisaiTreeRet> TreeNameListNull = treeList.Where(A => string.IsNullOrEmpty(A.KAMOKU_NM)).ToList();
            foreach (UdtKamokubetsuMeisaiTreeRet listNull in TreeNameListNull)
            {
                listNull.KAMOKU_NM = K_ESCOMPASS_CLIENT.Resource.Display.TXT_NO_NAME;
            }

            // The rows are sorted by KAMOKU_CD and then by KAMOKU_DISP_NO, and each becomes a
            // top-level VmTree node, so this tree is flat with no parent-child nesting.
            IEnumerable<VmTree<UdtKamokubetsuMeisaiTreeRet>> vmTree = treeList.OrderBy(A => A.KAMOKU_CD).ThenBy(A => A.KAMOKU_DISP_NO).Select(A => new VmTree<UdtKamokubetsuMeisaiTreeRet>(A)).ToList();
            // Every call builds a new collection, which replaces the one the tree was previously
            // bound to.
            kamokubetsuTreeKouzou = new ObservableCollection<VmTree<UdtKamokubetsuMeisaiTreeRet>>();
            foreach (VmTree<UdtKamokubetsuMeisaiTreeRet> tree in vmTree)
            {
                kamokubetsuTreeKouzou.Add(tree);
            }
            // ツリーへデータを設定
            this.kamokubetsuTree.ItemsSource = this.kamokubetsuTreeKouzou;
            //初期選択状態
            var firstTree = kamokubetsuTreeKouzou.Where(A => A.Tree.SHUMOKU_CD == selectedShumokuCD && A.Tree.KAMOKU_CD == selectedKamokuCD).DefaultIfEmpty(null).First();

            // A row is preselected only if it matches both codes; for example, shumoku A with
            // kamoku B does not match a row with shumoku A and kamoku C. With no match, the first
            // row is selected instead, and if the list is empty nothing is selected.
            if (firstTree == null)
            {
                firstTree = kamokubetsuTreeKouzou.FirstOrDefault();
                if (firstTree != null)
                {
                    firstTree.IsSelected = true;
                }
            }
            else
            {
                firstTree.IsSelected = true;
            }
            // The method has no failure path, so every call that completes returns true.
            return true;
        }
        #endregion
    }
}
