using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using BRATEFEN;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Threading.Tasks;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 識別制御B正リストメンテナンス
    /// </summary>
    public partial class K0E0_021_IshikiSeigyoBMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {
        #region メンバ変数

        //インポートデータ
        private List<UdtMstIshikiSeigyoB> importMstIshikiSeigyoBList;
        private ComboBoxCellType kamokuCombo;
        private ComboBoxCellType saimokuCombo;

        //世代NO
        private int? sedaiNO;

        //編集フラグ
        private bool dataChangeFlag;

        #endregion

        #region プロパティ
        public IEnumerable<UdtShumokuKamokuSaimokuTree> shumokuKamokuSaimokuTreeData { get; set; }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="bukenNo"></param>
        public K0E0_021_IshikiSeigyoBMasterMaintenance(int? bukenNo, WindowMode _mode)
            : base(13, _mode, true)
        {
            InitializeComponent();

            //画面タイトルを設定します。
            this.Title = String.Format(
                            MstDisplay.WIN_K0E0_021,
                            CaptionChangeUtility.PJ_BUKEN_txt_Buken);

            //ファイル拡張子などの設定します。
            this.savediag.FileName = MstFiles.FILE_MST_ISHIKI_SEIGYO;

            //インポートデータを初期化
            importMstIshikiSeigyoBList = new List<UdtMstIshikiSeigyoB>();

            #region イベントハンドラの設定

            //コンボボックス切替
            this.masterSpread.ComboBoxCellSelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(masterSpread_ComboBoxCellSelectionChanged);

            //行編集終了
            this.masterSpread.RowEditEnded += new System.EventHandler<GrapeCity.Windows.SpreadGrid.SpreadRowEditEndedEventArgs>(masterSpread_RowEditEnded);

            #endregion

            //初期物件　無しはnull
            // 設定する物件NOの変更
            this.bukenNO = bukenNo;

            this.dataChangeFlag = true;
        }

        #endregion

        #region メソッド

        /// <summary>
        ///  DBよりマスタデータのリストを作成
        /// </summary>
        public async override void GetMasterData()
        {
            try
            {
                await InitSedaiData();
                //世代データが取得できた場合
                if (this.isSuccessInitSedaiData)
                {
                    this.shumokuKamokuSaimokuTreeData = await this.getShumokuList(this.sedaiNO);

                    if (this.shumokuKamokuSaimokuTreeData != null
                        && this.shumokuKamokuSaimokuTreeData.Any())
                    {
                        this.shiborikomiKamokuList = await this.getKamokuList(this.sedaiNO);
                        this.shiborikomiSaimokuList = await this.getSaimokuList(this.sedaiNO);

                        //項目、科目、細目のコンボボックスを作成
                        shumokuCombo = new ComboBoxCellType()
                        {
                            ItemsSource = this.shumokuKamokuSaimokuTreeData
                                        .Where(row => row.KAISO_NO == 1),
                            DisplayMemberPath = "KOMOKU_NM",
                            SelectedValuePath = "KOMOKU_CD"
                        };

                        kamokuCombo = new ComboBoxCellType()
                        {
                            ItemsSource = this.shumokuKamokuSaimokuTreeData
                                        .Where(row => row.KAISO_NO == 2),
                            DisplayMemberPath = "KOMOKU_NM",
                            SelectedValuePath = "KOMOKU_CD"
                        };

                        saimokuCombo = new ComboBoxCellType()
                        {
                            ItemsSource = this.shumokuKamokuSaimokuTreeData
                                        .Where(row => row.KAISO_NO == 3),
                            DisplayMemberPath = "KOMOKU_NM",
                            SelectedValuePath = "KOMOKU_CD"
                        };

                        //全ての項目　科目　細目を表すツリーとフォルダ配列を作成
                        maikingTree();

                        //選択された項目　科目　細目を表すツリー
                        this.selectedTree
                            = this.shumokuKamokuSaimokuTreeDataDisp.Children[0];

                        //保存されている識別制御Bを取得
                        this.mstIshikiSeigyoBList = await this.getMstIshikiSeigyoB();

                        if (this.mstIshikiSeigyoBList != null)
                        {
                            //デフォルト値設定のために新規IDを作成
                            this.createNewID(this.mstIshikiSeigyoBList, "OID");

                            mstIshikiSeigyoBEdit = new ObservableCollection<UdtMstIshikiSeigyoB>(
                            this.mstIshikiSeigyoBList
                            .Where(row => row.KAISO_NO == 1 && row.SHUMOKU_CD == selectedTree.Tree.SHUMOKU_CD)
                            .OrderBy(row => row.ISHIKI_SEIGYO_ID)
                            );
                        }
                        else
                        {
                            //nullが帰ってきた場合エラー終了
                            fErrorEnd = true;
                            return;
                        }

                        this.masterSpread.DataContext = this.mstIshikiSeigyoBEdit;

                        //SPREADの内容を定義
                        InitSpread(masterSpread_Sheet1);

                        this.vdiagMessage.Dispose();

                        //初期化終了
                        fInitializeEnd = true;
                    }
                    else
                    {
                        //nullが帰ってきた場合エラー終了
                        fErrorEnd = true;
                        return;

                    }
                }
                else
                {
                    //nullが帰ってきた場合エラー終了
                    fErrorEnd = true;
                    return;
                }

            }
            catch
            {
                //エラー終了
                fErrorEnd = true;
            }
        }
        /// <summary>
        /// データベースから項目リストを作成
        /// </summary>
        /// <param name="sedaiNo"></param>
        /// <returns></returns>
        private async Task<IEnumerable<UdtMstShumoku>> getShumokuList(int? sedaiNo)
        {
        UdtMstShumoku retMstShumokuDataType 
            = new UdtMstShumoku();

        retMstShumokuDataType.SEDAI_NO = sedaiNo;

        // 表示連番
        retMstShumokuDataType.DISP_NO = -1;

        //部件区分のロックまたは拘束を防止
        ComonGrpelLock comonGrpelLock
        = new ComonGrpelLock(
            EScompassWindowNameDefine.K0E0_021,
            K_ESCOMPASS_CLIENT.Properties.Settings.Default.TmoutTime);

        comonGrpelLock.GroupeSetting(
        comonGrpelLock,
        SYMETEC_COMMON_LIB.CommonUtility.ExecType.IncretmentLock,
        UdtMstShumoku.TableDefineInfo.TABLE_CD);

        //通信失敗
        if (!comonGrpelLock.Lock(comonGrpelLock.TmoutTime))
        {
            RetryMessageBox();
            return null;
        }

        //部品区分の一覧
        VbsRetStruct<IEnumerable<dynamic>> ret =
        await K_ESCOMPASS_CLIENT.Utility.SelectMasterData(
        this,
        UdtMstShumoku.TableDefineInfo.TABLE_CD,
        retMstShumokuDataType);

        // データベースにエラーがあった場合１行目にエラーが入る
        if (ret.Result == SYMETEC_COMMON_LIB.CommonUtility.ResultState.Error)
        {
            //エラーの場合はnullを返す
            return null;
        }

        // ここでアンロック処理
        SYMETEC_COMMON_LIB.WcfClientLock.VbsLockStruct lockReq;

        // ロック解除タスクが作成されている場合
        if (comonGrpelLock.TadTskUnLockTask != null)
        {
            // ロック処理終了
            comonGrpelLock.WriteUnLock = true;

            // ロック解除されるまでループで待つ
            while (comonGrpelLock.TadTskUnLockTask.IsCompleted == false)
            {
                System.Threading.Thread.Sleep(100);
            }

            // 作成物を削除する
            if (comonGrpelLock.TadTskUnLockTask.Exception == null)
            {
                lockReq.RetStruct = comonGrpelLock.TadTskUnLockTask.Result;
                if (lockReq.RetStruct.Result != SYMETEC_COMMON_LIB.CommonUtility.ResultState.Error)
                {
                    lockReq.UnLockData = null;
                    comonGrpelLock.TadTskUnLockTask = null;
                }
                else
                {
                    lockReq.UnLockData = null;
                    comonGrpelLock.TadTskUnLockTask = null;
                    RetryMessageBox();
                    return null;
                }
            }
        }

        //部品データを渡します
        return (IEnumerable<UdtMstShumoku>)ret.ResultValue.Last();
    }

        /// <summary>
        /// データベースから科目リストを作成
        /// </summary>
        /// <param name="sedaiNo"></param>
        /// <returns></returns>
        private async Task<IEnumerable<UdtMstKamoku>> getKamokuList(int? sedaiNo)
        {
            UdtMstKamoku retMstKamokuDataType 
                = new UdtMstKamoku();

            retMstKamokuDataType.SEDAI_NO = sedaiNo;

            //部件区分のロックまたは拘束を防止
            ComonGrpelLock comonGrpelLock
                = new ComonGrpelLock(
                    EScompassWindowNameDefine.K0E0_021,
                    K_ESCOMPASS_CLIENT.Properties.Settings.Default.TmoutTime);

            comonGrpelLock.GroupeSetting(comonGrpelLock,
            SYMETEC_COMMON_LIB.CommonUtility.ExecType.IncretmentLock,
            UdtMstKamoku.TableDefineInfo.TABLE_CD);

            //通信失敗
            if (!comonGrpelLock.Lock(comonGrpelLock.TmoutTime))
            {
                RetryMessageBox();
                return null;
            }

            //部品区分の一覧
            VbsRetStruct<IEnumerable<dynamic>> ret =
                await K_ESCOMPASS_CLIENT.Utility.SelectMasterData(
                    this,
                    UdtMstKamoku.TableDefineInfo.TABLE_CD,
                    retMstKamokuDataType);

            // データベースにエラーがあった場合１行目にエラーが入る
            if (ret.Result == SYMETEC_COMMON_LIB.CommonUtility.ResultState.Error)
            {
                //エラーの場合はnullを返す
                return null;
            }

            // ここでアンロック処理
            SYMETEC_COMMON_LIB.WcfClientLock.VbsLockStruct lockReq;

            // ロック解除タスクが作成されている場合
            if (comonGrpelLock.TadTskUnLockTask != null)
            {
                // ロック処理終了
                comonGrpelLock.WriteUnLock = true;

                // ロック解除されるまでループで待つ
                while (comonGrpelLock.TadTskUnLockTask.IsCompleted == false)
                {
                    System.Threading.Thread.Sleep(100);
                }

                // 作成物を削除する
                if (comonGrpelLock.TadTskUnLockTask.Exception == null)
                {
                    lockReq.RetStruct = comonGrpelLock.TadTskUnLockTask.Result;
                    if (lockReq.RetStruct.Result != SYMETEC_COMMON_LIB.CommonUtility.ResultState.Error)
                    {
                        lockReq.UnLockData = null;
                        comonGrpelLock.TadTskUnLockTask = null;
                    }
                    else
                    {
                        lockReq.UnLockData = null;
                        comonGrpelLock.TadTskUnLockTask = null;
                        RetryMessageBox();
                        return null;
                    }
                }
            }

            //部品データを渡します
            return (IEnumerable<UdtMstKamoku>)ret.ResultValue.Last();
        }


        /// <summary>
        /// データベースから細目リストを作成
        /// </summary>
        /// <param name="sedaiNo"></param>
        /// <returns></returns>
        private async Task<IEnumerable<UdtMstSaimoku>> getSaimokuList(int? sedaiNo)
        {
            UdtMstSaimoku retMstSaimokuDataType = new UdtMstSaimoku();
            retMstSaimokuDataType.SEDAI_NO = sedaiNo;

            //部件区分のロックまたは拘束を防止
            ComonGrpelLock comonGrpelLock = new ComonGrpelLock(EScompassWindowNameDefine.K0E0_021, K_ESCOMPASS_CLIENT.Properties.Settings.Default.TmoutTime);
            comonGrpelLock.GroupeSetting(comonGrpelLock, SYMETEC_COMMON_LIB.CommonUtility.ExecType.IncretmentLock, UdtMstSaimoku.TableDefineInfo.TABLE_CD);

            //通信失敗
            if (!comonGrpelLock.Lock(comonGrpelLock.TmoutTime))
            {
                RetryMessageBox();
                return null;
            }

            //部品区分の一覧
            VbsRetStruct<IEnumerable<dynamic>> ret =
                await K_ESCOMPASS_CLIENT.Utility.SelectMasterData(
                    this,
                    UdtMstSaimoku.TableDefineInfo.TABLE_CD,
                    retMstSaimokuDataType);


            // データベースにエラーがあった場合１行目にエラーが入る
            if (ret.Result == SYMETEC_COMMON_LIB.CommonUtility.ResultState.Error)
            {
                //エラーの場合はnullを返す
                return null;
            }

            // ここでアンロック処理
            SYMETEC_COMMON_LIB.WcfClientLock.VbsLockStruct lockReq;

            // ロック解除タスクが作成されている場合
            if (comonGrpelLock.TadTskUnLockTask != null)
            {
                // ロック処理終了
                comonGrpelLock.WriteUnLock = true;

                // ロック解除されるまでループで待つ
                while (comonGrpelLock.TadTskUnLockTask.IsCompleted == false)
                {
                    System.Threading.Thread.Sleep(100);
                }

                // 作成物を削除する
                if (comonGrpelLock.TadTskUnLockTask.Exception == null)
                {
                    lockReq.RetStruct = comonGrpelLock.TadTskUnLockTask.Result;
                    if (lockReq.RetStruct.Result != SYMETEC_COMMON_LIB.CommonUtility.ResultState.Error)
                    {
                        lockReq.UnLockData = null;
                        comonGrpelLock.TadTskUnLockTask = null;
                    }
                    else
                    {
                        lockReq.UnLockData = null;
                        comonGrpelLock.TadTskUnLockTask = null;
                        RetryMessageBox();
                        return null;
                    }
                }
            }

            //部品データを渡します
            return (IEnumerable<UdtMstSaimoku>)ret.ResultValue.Last();
        }

        /// <summary>
        /// ツリーに表示する内容を追加
        /// </summary>
        /// <returns></returns>
        public async override Task<bool> getTreeData()
        {
            //リストに選択した物件のデータを入れる
            if (this.shumokuKamokuSaimokuTreeData != null)
            {
                //ツリー状のデータを渡す
                return true;
            }

            return false;
        }

        /// <summary>
        /// 識別制御Bマスタを取得する
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtMstIshikiSeigyoB>> getMstIshikiSeigyoB()
        {
            //返り値用
            UdtMstIshikiSeigyoB retUdtMstIshikiSeigyoB = new UdtMstIshikiSeigyoB();

            //世代NOを設定
            retUdtMstIshikiSeigyoB.SEDAI_NO = this.sedaiNO;

            //部件区分のロックまたは拘束を防止
            ComonGrpelLock comonGrpelLock
                = new ComonGrpelLock(
                    EScompassWindowNameDefine.K0E0_021,
                    K_ESCOMPASS_CLIENT.Properties.Settings.Default.TmoutTime);

            //ロック
            comonGrpelLock.GroupeSetting(comonGrpelLock,
            SYMETEC_COMMON_LIB.CommonUtility.ExecType.IncretmentLock,
            UdtMstIshikiSeigyoB.TableDefineInfo.TABLE_CD);

            //通信失敗
            if (!comonGrpelLock.Lock(comonGrpelLock.TmoutTime))
            {
                RetryMessageBox();
                return null;
            }

            //識別制御Bマスタの一覧
            VbsRetStruct<IEnumerable<dynamic>> ret =
                await K_ESCOMPASS_CLIENT.Utility.SelectMasterData(
                    this,
                    UdtMstIshikiSeigyoB.TableDefineInfo.TABLE_CD,
                    retUdtMstIshikiSeigyoB);

            // データベースにエラーがあった場合１行目にエラーが入る
            if (ret.Result == SYMETEC_COMMON_LIB.CommonUtility.ResultState.Error)
            {
                //エラーの場合はnullを返す
                return null;
            }

            // ここでアンロック処理
            SYMETEC_COMMON_LIB.WcfClientLock.VbsLockStruct lockReq;

            // ロック解除タスクが作成されている場合
            if (comonGrpelLock.TadTskUnLockTask != null)
            {
                // ロック処理終了
                comonGrpelLock.WriteUnLock = true;

                // ロック解除されるまでループで待つ
                while (comonGrpelLock.TadTskUnLockTask.IsCompleted == false)
                {
                    System.Threading.Thread.Sleep(100);
                }

                // 作成物を削除する
                if (comonGrpelLock.TadTskUnLockTask.Exception == null)
                {
                    lockReq.RetStruct = comonGrpelLock.TadTskUnLockTask.Result;
                    if (lockReq.RetStruct.Result != SYMETEC_COMMON_LIB.CommonUtility.ResultState.Error)
                    {
                        lockReq.UnLockData = null;
                        comonGrpelLock.TadTskUnLockTask = null;
                    }
                    else
                    {
                        lockReq.UnLockData = null;
                        comonGrpelLock.TadTskUnLockTask = null;
                        RetryMessageBox();
                        return null;
                    }
                }
            }


            if(ret.ResultValue.Last() != null)
            {
                //識別制御Bマスタを渡します
                return (IEnumerable<UdtMstIshikiSeigyoB>)ret.ResultValue.Last();
            }

            return new List<UdtMstIshikiSeigyoB>();

        }

        /// <summary>
        /// ツリーの作成
        /// </summary>
        public override void maikingTree()
        {
            //最初の項目の表示
            VmTree<UdtShumokuKamokuSaimokuTree> mst
                = new VmTree<UdtShumokuKamokuSaimokuTree>(
                    new UdtShumokuKamokuSaimokuTree());

            mst.Tree.KAISO_NO = null;
            mst.Tree.SHUMOKU_CD = null;
            mst.Tree.KAMOKU_CD = null;
            mst.Tree.SAIMOKU_CD = null;
            mst.Tree.KOMOKU_NM = Display.TXT_ALL;
            mst.IsSelected = true;

            //下位フォルダがあったら作って返すよ
            setTreeViewItem(mst);

            //表示用項目、科目、細目ツリー
            shumokuKamokuSaimokuTreeDataDisp
                = new VmTree<UdtShumokuKamokuSaimokuTree>(
                    new UdtShumokuKamokuSaimokuTree());

            shumokuKamokuSaimokuTreeDataDisp.Children
                = new System.Collections.ObjectModel.ObservableCollection
                    <VmTree<UdtShumokuKamokuSaimokuTree>>()
                    {
                            mst
                    };

            //ツリー表示設定
            this.masterTree.ItemsSource = shumokuKamokuSaimokuTreeDataDisp.Children;
        }

        /// <summary>
        /// ツリーに最初の項目を作成
        /// </summary>
        /// <param name="root"></param>
        private void setTreeViewItem(VmTree<UdtShumokuKamokuSaimokuTree> root)
        {
            //リストに表示する項目、科目、細目
            IEnumerable<UdtShumokuKamokuSaimokuTree> childrenListSource;
            if (root.Tree.KAISO_NO == null)
            {
                childrenListSource = shumokuKamokuSaimokuTreeData
                    .Where(row => row.KAISO_NO == 1 && row.KAISO_NO != null)
                    .OrderBy(row => row.DISP_NO);
            }
            else if (root.Tree.KAISO_NO == 1 && root.Tree.KAISO_NO != null)
            {
                childrenListSource = shumokuKamokuSaimokuTreeData
                    .Where(row =>
                    row.KAISO_NO == 2 &&
                    row.KAISO_NO != null &&
                    row.SHUMOKU_CD == root.Tree.SHUMOKU_CD)
                    .OrderBy(row => row.DISP_NO);
            }
            else if (root.Tree.KAISO_NO == 2 && root.Tree.KAISO_NO != null)
            {
                childrenListSource = shumokuKamokuSaimokuTreeData
                    .Where(row =>
                    row.KAISO_NO == 3 &&
                    row.KAISO_NO != null &&
                    row.SHUMOKU_CD == root.Tree.SHUMOKU_CD &&
                    row.KAMOKU_CD == root.Tree.KAMOKU_CD)
                    .OrderBy(row => row.DISP_NO);
            }
            else
            {
                return;
            }

            //リストに表示する項目、科目、細目をソートして新たな配置に格納する
            System.Collections.ObjectModel.ObservableCollection<
            VmTree<UdtShumokuKamokuSaimokuTree>> childrenList
                = new System.Collections.ObjectModel.ObservableCollection
                    <VmTree<UdtShumokuKamokuSaimokuTree>>();

            foreach (var childrenTree in childrenListSource)
            {
                var child = new VmTree<UdtShumokuKamokuSaimokuTree>(childrenTree);
                childrenList.Add(child);

                //その先にツリーがあるか確認
                setTreeViewItem(child);

            }

            //ルートにコレクションを登録
            root.Children = childrenList;
        }

        #endregion
    }
}
