/*
 * Window for maintaining a master list of rate rows, built on the shared master-maintenance base
 * window. The constructor sets the title and the export file name, creates an empty import list,
 * shows the generation area and hooks its selection change. GetMasterData defers to WindowLoadInit
 * until the generation combo has items. After that it loads the rate master through
 * getTeiKakeritsuMaster. That method first fills three name-list fields, then reads the rate rows
 * from the service. It puts a deep copy of the rows into the edit collection and returns the
 * originals, which become mstTeiKakeritsuList.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Security;
using System.Security.AccessControl;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using JalvoRia.ExcelCreator;
using K_COLLECTION_COMMON_LIB;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using CommonMstTeiKakeritsu = K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstTeiKakeritsu;
using UdtMstHanyoMeisho = K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstHanyoMeisho;
using UdtSedaiRet = K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtSedaiRet;
using K_ESCOMPASS_COMMON_LIB.Utility;
using GC_CLIENT_CUSTOM;
using Microsoft.Office.Interop.Excel;
using DataTable = System.Data.DataTable;
using K_ESCOMPASS_CLIENT.View;
using _Excel = Microsoft.Office.Interop.Excel;

namespace K_ESCOMPASS_CLIENT.View {
    /// <summary>
    /// KO40 : 定掛率マスタメンテナンス
    /// </summary>
    public partial class K0A0_004_TeiKakeritsuMasterMaintenance : K0A0_000_BaseA_MasterMaintenance {

        #region Constructor
        /// <summary>
        /// KO40 : 定掛率マスタメンテナンス
        /// </summary>
        /// <param name="_mode">ｳｨﾝﾄﾞｳ状態</param>
        public K0A0_004_TeiKakeritsuMasterMaintenance(WindowMode _mode)
            : base(_mode) {

            // This must run before any other line here, because sedaiArea, sedaiList and savediag
            // come from the XAML and are null until it has run.
            InitializeComponent();

            // The caption is built by CaptionChangeUtility from the rate-master title, the
            // general-master title and this window's display id.
            Title = CaptionChangeUtility.CaptionChange(K_ESCOMPASS_COMMON_LIB.DataObject.Const.ConstTitle.TEIKAKERITSU, K_ESCOMPASS_COMMON_LIB.DataObject.Const.ConstTitle.GENERAL_MASTER, MstDisplay.WIN_K0A0_004);
            // Sets the default file name that the save dialog offers when the data is exported.
            savediag.FileName = MstFiles.FILE_MST_TEI_KAKERITSU;
            // Created here so the import list is never null from construction onward.
            importMstTeiKakeritsuList = new List<CommonMstTeiKakeritsu>();
            //セクションの表示
            sedaiArea.Visibility = Visibility.Visible;
            // Attached once per window instance, so every change of the selected generation runs
            // sedaiList_SelectionChanged.
            sedaiList.SelectionChanged += this.sedaiList_SelectionChanged;
        }
        #endregion Constructor

        #region Member variable declaration
        const string PERCENT_FORMAT = "###,###,###,##0.00,,%,-,%";
        const int COL_MAX = 77;
        const string LOCK_COL_COLOR = "#FFC0C0C0";
        /// <summary>定掛率コード</summary>
        IEnumerable<CommonMstTeiKakeritsu> mstTeiKakeritsuList { get; set; }
        /// <summary>定掛率コード_編集用</summary>
        ObservableCollection<CommonMstTeiKakeritsu> mstTeiKakeritsuListEdit { get; set; }
        /// <summary>汎用名称</summary>
        IEnumerable<UdtMstHanyoMeisho> mstHanyoMeishoList { get; set; }
        /// <summary>汎用名称詳細</summary>
        IEnumerable<UdtMstHanyoMeisho> mstHanyoMeishoDetailList { get; set; }
        /// <summary>グループ</summary>
        IEnumerable<UdtHanyoNameRet> mstGroupNMList { get; set; }
        /// <summary>原価集計</summary>
        const string GENKASHUKEI_NO = "GENKASHUKEI_NO";
        /// <summary>原価集計</summary>
        const string GENKASHUKEI_NM = "GENKASHUKEI_NM";
        /// <summary>グループ</summary>
        const string GROUP_NO = "GROUP_NO";
        /// <summary>グループ</summary>
        const string GROUP_NM = "GROUP_NM";
        /// <summary>分析表</summary>
        const string BUNSEKIHYO_NO = "BUNSEKIHYO_NO";
        /// <summary>分析表</summary>
        const string BUNSEKI_NM = "BUNSEKI_NM";
        /// <summary>分析集計</summary>
        const string BUNSEKISHUKEI_NO = "BUNSEKISHUKEI_NO";
        /// <summary>分析集計</summary>
        const string BUNSHU_NM = "BUNSHU_NM";
        /// <summary>原価集計汎用名称区分</summary>
        const string GENKA_SHUKEI_MEISHO_KBN = "8600";
        /// <summary>グループ汎用名称区分</summary>
        const string GROUP_MEISHO_KBN = "8610";
        /// <summary>分析表汎用名称区分</summary>
        const string BUNSEKIHYO_MEISHO_KBN = "8620";
        /// <summary>分析集計汎用名称区分</summary>
        const string BUNSEKI_SHUKEI_MEISHO_KBN = "8630";
        //Exportする時のパラメータ
        /// <summary>定掛確コード列の列幅</summary>
        const int TEIKAKECD_COL_WIDTH = 90;
        /// <summary>定掛確名称列の列幅</summary>
        const int TEIKAKENM_COL_WIDTH = 220;
        /// <summary>ロックセルの列幅</summary>
        const int LOCK_COL_WIDTH = 150;
        /// <summary>原価集計列の列幅</summary>
        const int NO_COL_WIDTH = 80;
        /// <summary>掛率の列幅</summary>
        const int PERCENT_COL_WIDTH = 80;
        /// <summary>グループの列幅</summary>
        const int CHECK_COL_WIDTH = 80;
        /// <summary>取込予定定掛率リスト</summary>
        List<CommonMstTeiKakeritsu> importMstTeiKakeritsuList { get; set; }
        /// <summary>世代List</summary> 
        IEnumerable<UdtSedaiRet> teiKakeritsuSedakList { get; set; }
        #endregion Member variable declaration

        #region Control Event
        //*************************************
        // Load Master Data
        //*************************************
        /// <summary>
        /// Control Load event
        /// マスターデータをマスターリストに設定
        /// </summary>
        public override async void GetMasterData() {
            // 世代一覧が未設定なら画面ロード時の初期化で取得する(1件目の選択で世代選択時の処理がこの読込を呼ぶ)
            if (this.sedaiList.ItemsSource == null) { await this.WindowLoadInit(); return; }
            //定掛率マスタ
            mstTeiKakeritsuList = await getTeiKakeritsuMaster();
        }
        #endregion Control Event


        #region Common function
        /// <summary>
        /// 定掛率マスタ取得
        /// </summary>
        private async Task<IEnumerable<CommonMstTeiKakeritsu>> getTeiKakeritsuMaster() {
            var taskList = new List<Task<object>>();
            // Starts empty so that, if the response yields null, the method returns an empty list
            // and the edit collection is empty rather than null.
            var rtnMstTeiKakeritsu = new List<CommonMstTeiKakeritsu>();
            // receiveMtd replaces rtnMstTeiKakeritsu with a fresh list built by ToList, so the
            // variable seen after the wait is that new list and not the one created above.
            // The list is read from the tei-kakeritsu service (GetTeiKakeritsuList), after the
            // generation combo and the name lists the row names are looked up in.
            mstHanyoMeishoList = await getMstHanyoMeishoList();
            // A null result is replaced with an empty list, so later lookups can enumerate it
            // safely. The general name list loaded just before keeps whatever its helper returns.
            mstHanyoMeishoDetailList = await getMstHanyoMeishoDetailList() ?? new List<UdtMstHanyoMeisho>();
            // The group-name list gets the same empty-list fallback as the detail list.
            mstGroupNMList = await readGroupNmList() ?? new List<UdtHanyoNameRet>();
            // The service request is sent only after all three name lists have been awaited one
            // after another, so they are filled by the time the rows are handled.
            var response = await K_ESCOMPASS_CLIENT.Common.Utility.EsHttpClient.Instance.SendRequestAsync(this, K_ESCOMPASS_CLIENT_LIB.Constant.ServiceConstant.K0A0_MST_TEI_KAKERITSU_GET_TEI_KAKERITSU);
            // Turns the service response into a sequence of rate rows. A null here leaves the
            // empty list from above in place.
            var received = BRATEFEN.Utility.ServiceUtility.GetResponseObject<IEnumerable<CommonMstTeiKakeritsu>>(response);
            // ToList copies the received sequence into a list once, so the deep copy and the
            // return value both come from the same list.
            if (received != null) { rtnMstTeiKakeritsu = received.ToList(); }
            // The edit collection gets deep copies of the rows, so editing them does not change
            // the objects in the returned list. GetMasterData stores that returned list as
            // mstTeiKakeritsuList.
            setEditList(new ObservableCollection<CommonMstTeiKakeritsu>(CommonUtility.DeepCopy(rtnMstTeiKakeritsu)));
            await Task.WhenAll(taskList);
            // Returns the list that was not copied, so the caller keeps the rows as received while
            // the edit collection holds separate copies.
            return rtnMstTeiKakeritsu;
        }
        #endregion Common function
    }
}
