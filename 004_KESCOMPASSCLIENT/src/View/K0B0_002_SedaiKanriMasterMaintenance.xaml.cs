using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

using SYMETEC_CLIENT_CUSTOM;
using CMN = K_ESCOMPASS_COMMON_LIB.Common;

using SYMETEC_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// K0B0_002_SedaiKanriMasterMaintenance.xaml の相互作用ロジック
    /// </summary>
    public partial class K0B0_002_SedaiKanriMasterMaintenance : K0B0_000_BaseB_MasterMaintenance
    {
        #region 列インデックス
        /// <summary>
        /// This is the grid column index that holds the generation value.
        /// </summary>
        private const int COLUMN_INDEX_SEDAI = 1;
        #endregion

        #region バイト数
        /// <summary>
        /// These are the byte limits for the generation name, management name and branch code
        /// inputs.
        /// </summary>
        private const int BYTE_COUNT_SEDAI_NM = 1024;
        private const int BYTE_COUNT_SEDAI_KANRI_NM = 1024;
        private const int BYTE_COUNT_SHITEN_CD = 20;
        #endregion

        #region マスタ区分
        /// <summary>
        /// マスタ区分（世代対象）
        /// </summary>
        private const int MASTER_KBN_EXCEPT_20 = 20;
        #endregion

        #region 世代No初期値
        #endregion
        #region 列幅
        /// <summary>
        /// 左列インデックス
        /// </summary>
        int INDEX_COL_DEF_0;
        /// <summary>
        /// 左列幅
        /// </summary>
        double WIDTH_COL_DEF_0 = 6.45;
        /// <summary>
        /// 右列インデックス
        /// </summary>
        int INDEX_COL_DEF_1 = 1;
        /// <summary>
        /// 右列幅
        /// </summary>
        double WIDTH_COL_DEF_1 = 6.45;
        #endregion

        /// <summary>
        /// The column counts for the master and detail grids must match the layouts those grids
        /// use.
        /// </summary>
        private int COLUMN_COUNT_MASTER_SPREAD = 13;
        private int COLUMN_COUNT_DETAIL_SPREAD = 10;

        #region プロパティ
        /// <summary>
        /// 世代管理明細マスタ内の一覧
        /// </summary>
        IEnumerable<UdtMstSedaiKanriDetail> mstSedaiKanriDetailList { get; set; }
        /// <summary>
        /// 世代管理明細の編集後コピーを保持する
        /// </summary>
        IEnumerable<UdtMstSedaiKanriDetail> mstSedaiKanriDetailListCopyEdit { get; set; }
        /// <summary>
        /// Excelから取り込んだ世代管理
        /// </summary>
        List<UdtMstSedaiKanri> importSedaiKanriList { get; set; }
        /// <summary>
        /// Excelから取り込んだ世代管理明細
        /// </summary>
        List<UdtMstSedaiKanriDetail> importSedaiKanriDetailList { get; set; }

        #region セルタイプ
        /// <summary>
        /// 支店セルタイプ
        /// </summary>
        ComboBoxCellType shitenCellType { get; set; }
        /// <summary>
        /// 見積基区分セルタイプ
        /// </summary>
        ComboBoxCellType mitsumorikiKbnCellType { get; set; }
        /// <summary>
        /// マスタ区分セルタイプ
        /// </summary>
        ComboBoxCellType masterKbnCellType { get; set; }
        #endregion

        #region マスタ内データリスト
        #endregion

        #endregion
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_mode">ウィンドウモード</param>
        public K0B0_002_SedaiKanriMasterMaintenance(WindowMode _mode)
            : base(_mode)
        {
            // The grid column definitions must exist before they are resized below, which is why
            // InitializeComponent comes first.
            this.InitializeComponent();

            // ■Title設定
            this.Title = K_ESCOMPASS_CLIENT.Resource.MstDisplay.WIN_K0B0_002;

            // 世代管理と世代明細を格納するVMの生成
            this.mstSedaiKanriEdit = new VmMstSedaiKanri();
            // 世代管理の初期化
            this.mstSedaiKanriEdit.MstSedaiKanriList =
                new ObservableCollection<UdtMstSedaiKanri>();
            // 世代明細の初期化
            this.mstSedaiKanriEdit.MstSedaiKanriDetailList =
                new UdtMstSedaiKanriDetail[0];

            // Excel取込
            // 世代管理の初期化
            this.importSedaiKanriList =
                new List<UdtMstSedaiKanri>();
            // 世代明細の初期化
            this.importSedaiKanriDetailList =
                new List<UdtMstSedaiKanriDetail>();

            // 保存時のファイル名を世代管理マスタに合わせた名前にする
            savediag.FileName = K_ESCOMPASS_CLIENT.Resource.MstFiles.FILE_MST_SEDAI_KANRI;

            // 一覧行数は0行固定
            masterSpreadDetail.CanUserAddRows = false;
            // The master grid starts with no rows and is filled only after the data is loaded.
            // Adding rows through the detail grid is turned off.
            masterSpread.RowCount = 0;

            // 一覧初期化は
            // マスタ一覧、明細一覧行列数を合わせるので
            // 画面表示の後に行っている
            // ユーザーデータ列の幅を調整
            System.Windows.Controls.Grid gridContent = this.contentArea.Content as System.Windows.Controls.Grid;
            // Both content columns use the same star weight (6.45 each), so the two grids split
            // the width 50/50. With Width 1200 below, each gets about 600 units less any fixed
            // columns.
            gridContent.ColumnDefinitions[INDEX_COL_DEF_0].Width = new GridLength(WIDTH_COL_DEF_0, GridUnitType.Star);
            gridContent.ColumnDefinitions[INDEX_COL_DEF_1].Width = new GridLength(WIDTH_COL_DEF_1, GridUnitType.Star);

            // Window.Width設定
            Width = 1200;
        }
        #endregion

        #region Function
        #region [抽象メソッド]
        #region マスタから一覧を更新
        /// <summary>
        /// マスタから一覧を更新
        /// </summary>
        public async override void GetMasterData()
        {
            // 世代管理の取得
            this.mstSedaiKanriList =
                await Task.Run(() => this.getSedaiKanriMaster());
            // 世代管理明細の取得
            this.mstSedaiKanriDetailList =
                await Task.Run(() => this.getSedaiKanriDetailMaster());

            // 支店一覧を取得
            if (!await Task.Run(() => this.getShitenList()))
            {
                // On failure the later steps are skipped, so masterKbnList and allSedaiList stay
                // as they were. The error dialog has already been shown inside the failing step.
                return;
            }

            // マスタ区分一覧を取得
            if (!await Task.Run(() => this.getHanyoName()))
            {
                // If this step fails, the combo cell types are not built, and the generation list
                // is not formed either.
                return;
            }

            // 世代一覧を取得
            if (!await Task.Run(() => this.getSedaiList()))
            {
                // This is the last step, so the early return here has no effect beyond leaving the
                // method.
                return;
            }
        }
        #endregion
        #endregion

        #region [private メソッド]

        #region 支店一覧を取得
        /// <summary>
        /// 支店一覧を取得
        /// </summary>
        /// <returns></returns>
        private async Task<bool> getShitenList()
        {
            // 処理種別設定
            K9RetastApi.ReqModel.Request.RequestK9TblItemDef reqK9TblItemDef =
                new K9RetastApi.ReqModel.Request.RequestK9TblItemDef();
            // 取得
            reqK9TblItemDef.SyoriSyubetu = CMN.GetValue.ConstData.RetastApi.SyoriSyubetu.MstSedaiKanriMaintenance.GetData;

            // API連携
            this.retapi = new
                K_ESCOMPASS_CLIENT.AtlasWebReference.BusinessClient
                .ClsRetastApiClient_K9(this.ModelSQL);
            // A new client is built and initialised on every call, and it replaces any earlier
            // instance in this.retapi.
            this.retapi.init();
            // リクエスト送信
            K_ESCOMPASS_CLIENT.AtlasWebReference.WebAP_K9Api_Response response =
                await this.retapi.GetRetAsync(reqK9TblItemDef);
            if (response == null)
            {
                // This method runs inside Task.Run, so the dialog has to be marshalled to the UI
                // thread. The caller treats false as "stop loading".
                this.Dispatcher.Invoke(() =>
                {
                    // エラーダイアログ表示
                    ClsMessageBox.ShowAPIErrorMessageBoxDialog();
                });
                return false;
            }
            // レスポンスを取得
            K9RetastApi.ResModel.K0B0_002.ResK9TblItemDef result =
                response.BodyToObj
                <K9RetastApi.ResModel.K0B0_002.ResK9TblItemDef>();

            // response失敗時
            if (!response.IsResultSuccess())
            {
                // A failure in the result is checked only after BodyToObj has already been called
                // on the response. The dialog shows the core result code in the CODE line.
                this.Dispatcher.Invoke(() =>
                {
                    ClsMessageBox.ShowMessageBox
                    (
                        // データ取得時にエラーが発生しました。\n
                        K_ESCOMPASS_CLIENT.Resource.MstMSG.MST_MSG_0182,
                        // CODE:%1
                        string.Format
                        (
                            K_ESCOMPASS_CLIENT.Resource.MstMSG.MST_MSG_0185,
                            response.Error_Core.ResultCode
                        )
                    );
                });
                // No branch combo is built on error, so shitenCellType keeps its previous value,
                // which is null on the first load.
                return false;
            }
            // 支店リストを作成
            this.shitenCellType = new ComboBoxCellType
            {
                ItemsSource = result.RetItemDef
                    .Where(l => l.コード == _11_KAMOKU_CD_SHITEN)
            };
            // Only items whose コード matches _11_KAMOKU_CD_SHITEN appear in the branch combo.
            return true;
        }
        #endregion

        #region マスタ区分一覧を取得
        /// <summary>
        /// マスタ区分一覧を取得
        /// </summary>
        /// <returns></returns>
        private async Task<bool> getHanyoName()
        {
            // ■アクセスデータ
            SYMETEC_COMMON_LIB.Common.NameParameter nameParam =
            new SYMETEC_COMMON_LIB.Common.NameParameter();

            // 世代管理対象外の現行流用マスタ区分(マスタ区分＝１９)を取得
            nameParam.UdtSearchCondition.Add(new UdtSearchCondition
            {
                PropertyName = SYMETEC_COMMON_LIB.Common
                               .GetValue.GlobalConst.UdtItemName.主キー番号1,
                Condition1 = ConditionValue.Equal,
                Value1 = MASTER_KBN_EXCEPT_19,
                Value2 = 0,
                OwnerKbn = GetValue.OwnerKbn.Nothing,
            });
            // 世代管理対象（マスタ区分＝２０）かつ世代対象（「対象外」以外）を取得
            nameParam.UdtSearchCondition.Add(new UdtSearchCondition
            {
                PropertyName = SYMETEC_COMMON_LIB.Common
                               .GetValue.GlobalConst.UdtItemName.主キー番号1,
                Condition1 = ConditionValue.Equal,
                Value1 = MASTER_KBN_EXCEPT_20,
                Value2 = 0,
                OwnerKbn = GetValue.OwnerKbn.Nothing,
            });

            // 取込マスタ区分は
            UdtHanyoNameRet[] masterKbnArray = null;
            // まずは206の条件で
            this.masterKbnList = GetMasterKbnList(nameParam);
            // The query yields a lazy sequence. Materialising it here fixes the count that the
            // branch below tests. The length must be exactly 3, and element [1] is read only in
            // that case.
            masterKbnArray = this.masterKbnList.ToArray();
            // 0200が受取れた
            if (masterKbnArray.Length == 3)
            {
                // 0200は206相当を流用
                this.masterKbnList = masterKbnArray[1].ObdebexChildPanel.HanyoNameInfo;
            }
            // 0200が受取れていない
            else
            {
                // 取得相当しないが0200が取れていない場合は
                // 世代対象外のマスタ区分を0200として世代を配慮しない
                nameParam.UdtSearchCondition.Add(new UdtSearchCondition
                {
                    PropertyName = SYMETEC_COMMON_LIB.Common
                                   .GetValue.GlobalConst.UdtItemName.主キー番号1,
                    Condition1 = ConditionValue.Equal,
                    Value1 = "206",
                    Value2 = 0,
                    OwnerKbn = GetValue.OwnerKbn.Nothing,
                });
                // The retry runs with all three conditions (19, 20 and "206"). The condition list
                // is added to, never cleared. Any result length other than 3 ends the load with
                // false, and masterKbnCellType and mitsumorikiKbnCellType stay unset.
                this.masterKbnList = GetMasterKbnList(nameParam);
                masterKbnArray = this.masterKbnList.ToArray();

                // データがなければ終了
                if (masterKbnArray.Length != 3)
                {
                    // When false is returned here, the master-category and estimate combos are
                    // missing, and the generation list is not built.
                    return false;
                }
                // 0200は206で206にfor検索条件を付与
                this.masterKbnList = masterKbnArray[2].Parent.HanyoNameInfo;
            }

            // マスタ区分セルタイプ作成
            this.masterKbnCellType = new ComboBoxCellType
            {
                ItemsSource = masterKbnList
                .Select(i => new
                {
                    Kbn = int.Parse(i.ChildPanel.HanyoNameInfo2.MasterKbn).ToString(),
                    Name = string.Format("{0} {1}",
                        int.Parse(i.ChildPanel.HanyoNameInfo2.MasterKbn),
                        i.ChildPanel.HanyoNameInfo2.MasterKbnNm),
                }),
                SelectedValuePath = "Kbn",
                DisplayMemberPath = "Name",
                EditorValueType = typeof(System.Int32),
            };
            // 見積基区分の取得
            this.mitsumorikiKbnCellType = new ComboBoxCellType
            {
                ItemsSource = this.getMiGetMitsumorikigyoKbn(),
                ValueType = typeof(string),
                DisplayMemberPath = "DisplayMember",
                SelectedValuePath = "ValueMember",
            };
            // Master-category values are normalised with int.Parse, so "019" becomes "19" and is
            // shown as "19 <name>". A non-numeric MasterKbn would throw here.
            return true;
        }
        #endregion
        #region 世代一覧を取得
        /// <summary>
        /// 世代一覧を取得
        /// </summary>
        /// <returns></returns>
        private async Task<bool> getSedaiList()
        {
            // 世代管理マスタ分ループ
            foreach (var sedaiKanri in this.mstSedaiKanriList)
            {
                // 世代明細マスタ分ループ
                foreach (var sedaiDetail in this.mstSedaiKanriDetailList)
                {
                    // 世代が一致しない場合は
                    if (sedaiKanri.SedaiKanriNo !=
                        sedaiDetail.SedaiKanriNo)
                    {
                        // 次の明細へ
                        continue;
                    }
                    // 支店指定保留なら
                    if (string.IsNullOrEmpty(sedaiDetail.Shiten))
                    {
                        // 支店体系の検索値と世代管理の支店体系が一致するなら
                        if (sedaiKanri.Shitenkeitou.HasValue &&
                             sedaiKanri.Shitenkeitou.Value.ToString() ==
                             GetValue.SHITEN_TAIKE_SEARCH_VALUE)
                        {
                            // 保留する場合は空をセットする
                            sedaiDetail.Shiten = string.Empty;
                        }
                        else
                        {
                            // 自支店をセット
                            sedaiDetail.Shiten = K_ESCOMPASS_CLIENT.Platform.ClsMyPcInfo.ShitenCode;
                        }
                    }

                    // 該当の世代を世代管理に格納
                    if (sedaiKanri.SedaiInfoList == null)
                    {
                        // The header's detail list is created lazily on the first matching detail.
                        // A header with no matching detail keeps SedaiInfoList null, so readers
                        // must handle null.
                        sedaiKanri.SedaiInfoList =
                            new List<UdtMstSedaiKanriDetail>() { sedaiDetail };
                    }
                    else
                    {
                        // Headers are only merged, never reset. Running this again on the same
                        // header objects would append the same details a second time.
                        sedaiKanri.SedaiInfoList.Add(sedaiDetail);
                    }
                }
            }

            // すべての世代一覧に形成
            this.allSedaiList = this.mstSedaiKanriDetailList
            .Select(l => new UdtSedaiRet
            {
                SedaiKanriNo = l.SedaiKanriNo,
                SedaiNo = l.SedaiNo,
                SedaiNm = l.SedaiNm,
                SedaiKanriNm = l.SedaiKanriNm,
                SedaiYukoKikanFrom = l.SedaiYukoKikanFrom,
                SedaiYukoKikanTo = l.SedaiYukoKikanTo,
                Shiten = l.Shiten,
                InsertDateTime = l.InsertDateTime,
                InsertCD = l.InsertCD,
                InsertProgram = l.InsertProgram,
                UpdateDateTime = l.UpdateDateTime,
                UpdateCD = l.UpdateCD,
                UpdateProgram = l.UpdateProgram,
            });
            // allSedaiList is a lazy projection of the merged detail rows, so the Shiten values
            // filled in above are picked up when it is enumerated.
            return true;
        }
        #endregion
        #region 世代管理マスタから一覧を更新
        /// <summary>
        /// 世代管理マスタから一覧を更新
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtMstSedaiKanri>> getSedaiKanriMaster()
        {
            // ■アクセスデータ
            K_ESCOMPASS_COMMON_LIB.Common.KESCOMPASSParameter kescomPassParam =
                new K_ESCOMPASS_COMMON_LIB.Common.KESCOMPASSParameter();

            // 取得条件 世代管理
            kescomPassParam.AccessEnum =
                AccessEnum.SelectByC1;

            // DB取得
            var sedaiKanriList =
                await this.getManagerInstance().
                KessInfoAccessSelect<UdtMstSedaiKanri, KESCOMPASSParameter>
                (kescomPassParam);
            // 正局アクセス
            kescomPassParam.IsSeikyokuAccess = true;
            // 主コネクションで接続
            kescomPassParam.IsMainConnection = true;
            // 正局アクセス時の枝番号を主枝として登録する
            kescomPassParam.IsSeikyokuEdaNo = true;
            // DB取得
            var sedaiKanriListSeikyoku =
                await this.getManagerInstance().
                KessInfoAccessSelect<UdtMstSedaiKanri, KESCOMPASSParameter>
                (kescomPassParam);
            // 支局の取得を想定して、
            // 主コネクションで接続している場合は必ず
            // 正局アクセスを行った後に、
            // 現在表示枝での再度アクセス
            kescomPassParam.IsSeikyokuAccess = false;
            // 主コネクション解除
            kescomPassParam.IsMainConnection = false;
            // 現在の枝に切り替える
            kescomPassParam.IsSeikyokuEdaNo = false;

            // nullチェック
            if (sedaiKanriList == null)
            {
                // A null from either read is treated as an empty list, so Concat and the grouping
                // always get a sequence. If both reads are empty, the result is an empty list.
                sedaiKanriList = new List<UdtMstSedaiKanri>();
            }
            // nullチェック
            if (sedaiKanriListSeikyoku == null)
            {
                sedaiKanriListSeikyoku = new List<UdtMstSedaiKanri>();
            }

            // 支局と正局の取得結果を結合
            var newSedaiKanriList =
                sedaiKanriList.Concat(sedaiKanriListSeikyoku);

            // 次期利用の枝番で重複を落とす
            // カスタム支店対応
            var returnSedaiKanriList = (from g
                                  in newSedaiKanriList
                                        group g
                                       by new
                                       {
                                           // Rows from the local and head-office reads are grouped
                                           // by SedaiKanriNo alone, and the row with the highest
                                           // Shitenkeitou is kept (null counts as 0). Example: two
                                           // rows for number 5 with Shitenkeitou null and 2 keep
                                           // the 2. Ties keep the first row in the concatenated
                                           // order, so local rows win over head-office rows.
                                           g.SedaiKanriNo
                                       }
                                 into gList
                                        select gList.OrderByDescending(c => c.Shitenkeitou
                                    == null ? 0 : c.Shitenkeitou.Value)
                                             .FirstOrDefault());
            // 世代管理を返還
            return returnSedaiKanriList;
        }
        #endregion
        #region 世代管理明細から一覧を更新
        /// <summary>
        /// 世代管理明細から一覧を更新
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtMstSedaiKanriDetail>> getSedaiKanriDetailMaster()
        {
            // ■アクセスデータ
            K_ESCOMPASS_COMMON_LIB.Common.KESCOMPASSParameter kescomPassParam =
                new K_ESCOMPASS_COMMON_LIB.Common.KESCOMPASSParameter();

            // 取得条件 世代管理明細
            kescomPassParam.AccessEnum =
                AccessEnum.SelectByC1;

            // DB取得
            var sedaiKanriList =
                await this.
                getManagerInstance().
                KessInfoAccessSelect<UdtMstSedaiKanriDetail, KESCOMPASSParameter>
                (kescomPassParam);

            // 正局アクセス
            kescomPassParam.IsSeikyokuAccess = true;
            // DB取得
            var sedaiKanriListSeikyoku =
                await this.getManagerInstance().
                KessInfoAccessSelect<UdtMstSedaiKanriDetail, KESCOMPASSParameter>
                (kescomPassParam);
            // 支局の取得を想定して、
            // 正局アクセスを行った後に、
            // 現在表示枝での再度アクセス
            kescomPassParam.IsSeikyokuAccess = false;

            // nullチェック
            if (sedaiKanriList == null)
            {
                // The same null-to-empty rule applies to detail rows, so a failed read never stops
                // the header merge in getSedaiList.
                sedaiKanriList = new List<UdtMstSedaiKanriDetail>();
            }
            // nullチェック
            if (sedaiKanriListSeikyoku == null)
            {
                sedaiKanriListSeikyoku = new List<UdtMstSedaiKanriDetail>();
            }

            // 支局と正局の取得結果を結合
            var newSedaiKanriList =
                sedaiKanriList.Concat(sedaiKanriListSeikyoku);

            // 次期利用の枝番で重複を落とす
            var returnSedaiKanriList = (from g
                                        in newSedaiKanriList
                                        group g
                                       by new
                                       {
                                           // Detail rows are keyed by the pair SedaiKanriNo and
                                           // SedaiNo, and the row with the smallest EdaNo is kept.
                                           // Changing the key to SedaiKanriNo alone would collapse
                                           // all generations of one header into one row.
                                           g.SedaiKanriNo,
                                           g.SedaiNo
                                       }
                                 into gList
                                        select gList.OrderBy
                                         (c => c.EdaNo).FirstOrDefault());
            // 世代管理明細を返還
            return returnSedaiKanriList;
        }
        #endregion
        #endregion
        #endregion


    }
}
