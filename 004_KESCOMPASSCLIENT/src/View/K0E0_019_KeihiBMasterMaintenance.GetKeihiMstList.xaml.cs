/*
 * Loads and narrows the data of an expense master maintenance screen whose rows are edited in a
 * spread grid. The load step first fetches the generation-management details and takes the
 * generation number for this screen's master key. While dataChangeFlag is set, it also fetches the
 * shumoku, kamoku and saimoku lists for the MASTER_KBN 18 generation and binds them to the grid's
 * combo cell types, before loading the KeihiB rows. When a row edit ends, the kamoku and saimoku
 * combos are narrowed again and the data is committed. Each fetch shows an error, closes the
 * window and returns null on failure, so every caller stops on null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using Infragistics.Windows.Controls;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using System.Net.Http;
using System.Linq.Expressions;
using Newtonsoft.Json;
using GrapeCity.Windows.SpreadGrid;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 『K0E0_019_KeihiBMasterMaintenance』
    /// </summary>
    public partial class K0E0_019_KeihiBMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {
        /// <summary>
        /// 選択した科目種目の絞込を行ないます。
        /// </summary>
        private void shumokuSaimokuShiborikomi()
        {
            // ツリーコントロール予定情報と行数分ループ            
            if (string.IsNullOrEmpty(selectedTree.Tree.KAMOKU_CD))
            {
                // 表示データ数分ループ
                for (int i = 0; i < mstKeihiBEdit.Count(); i++)
                {
                    // iが終了位置-新規行数と一致した場合
                    if (masterSpread.NewRowIndex - 1 == i)
                    {
                        // コンボボックスを削除する
                        GrapeCity.Windows.SpreadGrid.ComboBoxCellType comboCell = new GrapeCity.Windows.SpreadGrid.ComboBoxCellType();
                        // These steps run only when the loop reaches index NewRowIndex - 1, the
                        // last data row above the new row. For example, with NewRowIndex 5 they
                        // run at i = 4: row 5 column 2 gets a combo with no items and is locked,
                        // and row 4 is locked when its KAMOKU_CD is null or empty.
                        masterSpread.Cells[masterSpread.NewRowIndex, 2].Locked = true;
                        masterSpread.Cells[masterSpread.NewRowIndex, 2].CellType = comboCell;
                        // Only the Locked state set here lasts, because the CellType of row i is
                        // replaced further down in the same pass.
                        masterSpread.Cells[i, 2].Locked = string.IsNullOrEmpty(mstKeihiBEdit.ElementAt(i).KAMOKU_CD);
                    }

                    // 検索対象を取得
                    UdtMstKeihiB targetRecord = mstKeihiBEdit.ElementAt(i);

                    // 対象コード内にLINQで抽出用に対象コードが合致するデータを抽出 
                    IEnumerable<UdtMstSaimoku> comboItemSource = shiborikomiSaimokuList.Where(s => s.SHUMOKU_CD == targetRecord.SHUMOKU_CD && s.KAMOKU_CD == targetRecord.KAMOKU_CD);

                    // This instance is used only inside the lambdas below, which name the
                    // SAIMOKU_NM and SAIMOKU_CD properties.
                    UdtMstSaimoku saimoku = new UdtMstSaimoku();
                    // コンボボックスを作成する
                    GrapeCity.Windows.SpreadGrid.ComboBoxCellType saimokuCombo = new GrapeCity.Windows.SpreadGrid.ComboBoxCellType();
                    // The Where query is deferred, so it is evaluated each time the combo
                    // enumerates it. It filters the list object that shiborikomiSaimokuList held
                    // when the query was built, using the SHUMOKU_CD and KAMOKU_CD of this row's
                    // record.
                    saimokuCombo.ItemsSource = comboItemSource;
                    saimokuCombo.ContentPath = CommonUtility.GetPropertyName(() => saimoku.SAIMOKU_NM);
                    // With ValueType set to Value, the cell stores the SAIMOKU_CD of the chosen
                    // item and displays its SAIMOKU_NM.
                    saimokuCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => saimoku.SAIMOKU_CD);
                    // 値設定の種類
                    saimokuCombo.ValueType = ComboBoxValueType.Value;
                    // 定義したコンボボックスを対象行のコンボボックス列に設定
                    masterSpread[i, 2].CellType = saimokuCombo;
                }
            }
            else
            {
                // 対象コード内にLINQで抽出用に対象コードが合致するデータを抽出 
                IEnumerable<UdtMstSaimoku> comboItemSource = shiborikomiSaimokuList.Where(s => s.SHUMOKU_CD == selectedTree.Tree.SHUMOKU_CD && s.KAMOKU_CD == selectedTree.Tree.KAMOKU_CD);

                // As in the per-row branch, this object only supplies the property names for the
                // lambdas.
                UdtMstSaimoku saimoku = new UdtMstSaimoku();
                // コンボボックスを作成する
                GrapeCity.Windows.SpreadGrid.ComboBoxCellType saimokuCombo = new GrapeCity.Windows.SpreadGrid.ComboBoxCellType();
                // This lambda reads selectedTree.Tree each time the query is enumerated, so a
                // later change of the tree selection changes the items this combo offers.
                saimokuCombo.ItemsSource = comboItemSource;
                saimokuCombo.ContentPath = CommonUtility.GetPropertyName(() => saimoku.SAIMOKU_NM);
                // Every row then shares a single saimoku combo, filtered by the tree's shumoku and
                // kamoku.
                saimokuCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => saimoku.SAIMOKU_CD);
                // 値設定の種類
                saimokuCombo.ValueType = ComboBoxValueType.Value;
                // 定義したコンボボックスを対象行のコンボボックス列に設定
                masterSpread.Columns[2].CellType = saimokuCombo;
            }
        }

        #region スプレッドイベント

        /// <summary>
        /// 行編集完了後イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void masterSpread_RowEditEnded(object sender, SpreadRowEditEndedEventArgs e)
        {
            // 科目選択時
            shumokuKamokuShiborikomi();

            // 種目絞込み
            shumokuSaimokuShiborikomi();

            // This runs after both narrowing steps, so each row's saimoku choices already follow
            // the codes that were just edited.
            CommitMstData();
        }

        #endregion

        /// <summary>
        /// 世代管理詳細一覧を取得する
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtMstSedaiKanriDetail>> getMstSedaiKanriDetailList()
        {
            EsHttpClient esClient = EsHttpClient.Instance;

            esClient = EsHttpClient.Instance;

            // The request carries no key object, so every generation-management detail comes back,
            // and the load step picks entries by MASTER_KBN.
            HttpResponseMessage response =
                await esClient.SendRequestAsync(this, "K0E0_MstSedaiKanri.svc/GetMstSedaiKanriDetail");

            //ステータスチェック
            if (ServiceStatusConstant.K0E0_GET_MST_SEDAI_KANRI_DETAIL_NORMAL !=
                (ServiceStatusConstant.K0E0_GET_MST_SEDAI_KANRI_DETAIL)Enum.Parse(typeof(ServiceStatusConstant.K0E0_GET_MST_SEDAI_KANRI_DETAIL),
                ServiceUtility.GetStatus(response)) ||
                ServiceUtility.GetResponseObject<IEnumerable<UdtMstSedaiKanriDetail>>(response) == null)
            {
                // After Close the method returns null, so callers must check for null before
                // using the list.
                MessageBox.Show(Message.EZ999_003, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                // The window is closed before the method returns, so the rest of the load sequence
                // must not touch the grid.
                this.Close();
                return null;
            }

            // The response object was checked for null above, so the list returned here is not
            // null.
            return ServiceUtility.GetResponseObject<IEnumerable<UdtMstSedaiKanriDetail>>(response);
        }

        /// <summary>
        /// 種目マスタ一覧を取得する
        /// </summary>
        /// <param name="sedaiNo">世代番号</param>
        /// <returns></returns>
        private async Task<IEnumerable<UdtMstShumoku>> getShumokuList(int? sedaiNo)
        {
            EsHttpClient esClient = EsHttpClient.Instance;

            // 検索キーの作成
            WsMstShumokuKamokuSaimokuKey key = new WsMstShumokuKamokuSaimokuKey();
            // sedaiNo must have a value, because .Value throws InvalidOperationException on null.
            // The load step passes the generation number of the MASTER_KBN 18 entry.
            key.SEDAI_NO = sedaiNo.Value;

            UdtShumokuKamokuSaimokuPrm prm = new UdtShumokuKamokuSaimokuPrm();
            // The single parameter entry carries no shumoku, kamoku or saimoku code, so the
            // request is keyed by the generation number alone.
            prm.SHUMOKU_CD = null;
            prm.KAMOKU_CD = null;
            prm.SAIMOKU_CD = null;

            List<UdtShumokuKamokuSaimokuPrm> prmList = new List<UdtShumokuKamokuSaimokuPrm>();
            prmList.Add(prm);
            key.ShumokuKamokuSaimokuPrm = prmList;

            HttpResponseMessage response =
                await esClient.SendRequestAsync(this, "K0E0_MstShumokuKamokuSaimoku.svc/GetMstShumokuList", key);

            //ステータスチェック
            string status = ServiceUtility.GetStatus(response);
            // Only the ERROR status counts as a failure here, unlike the detail fetch, which
            // rejects any status other than NORMAL. Enum.Parse throws if the status string is not
            // a member name of the enum.
            if (ServiceStatusConstant.K0E0_GET_MST_SHUMOKU_LIST.K0E0_GET_MST_SHUMOKU_LIST_ERROR ==
                (ServiceStatusConstant.K0E0_GET_MST_SHUMOKU_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0E0_GET_MST_SHUMOKU_LIST), status) ||
                ServiceUtility.GetResponseObject<IEnumerable<UdtMstShumoku>>(response) == null)
            {
                // MessageBoxImage.Hand has the same value as MessageBoxImage.Error in WPF, so this
                // dialog looks the same as the one shown by the detail fetch.
                MessageBox.Show(Message.EZ999_003, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                this.Close();
                return null;
            }

            // The result is bound straight to shumokuCombo.ItemsSource by the load step.
            return ServiceUtility.GetResponseObject<IEnumerable<UdtMstShumoku>>(response);
        }

        /// <summary>
        /// 経費マスタリスト集合を取得を行ないます。
        /// </summary>
        private async void getKeihiMstList()
        {
            // focus設定
            base.masterSpread.Focus();

            // コンボボックス用世代情報クリア
            importMstKeihiBList.Clear();

            //1.世代始動日の取得
            IEnumerable<UdtMstSedaiKanriDetail> udtMstSedaiKanriDetail
                = await GetMstSedaiKanriDetailList();

            // 取得処理側で画面を閉じた場合
            if (udtMstSedaiKanriDetail == null)
            {
                // The fetch has already shown its error and closed the window, so the method
                // returns at once.
                return;
            }

            //世代管理詳細が取得できなかった場合
            if (0 >= udtMstSedaiKanriDetail.Count())
            {
                // An empty generation-detail list ends loading here; a null list has already
                // ended loading above.
                MessageBox.Show(Message.EZ999_003, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                // Because return follows Close, the FirstOrDefault lookups below never run on an
                // empty detail list.
                this.Close();
                return;
            }

            // 世代番号取得
            sedaiNO = udtMstSedaiKanriDetail.Where(x => x.MASTER_KBN == MstKey).FirstOrDefault().SEDAI_NO;

            // データ変更フラグが立っている場合のみ実行
            if (dataChangeFlag)
            {
                // 種目科目細目マスタの世代番号取得
                int? shumokuSedaiNo = udtMstSedaiKanriDetail.Where(x => x.MASTER_KBN == 18).FirstOrDefault().SEDAI_NO;

                // 種目SpreadCombobox項目に種目マスタの内容を設定
                this.shumokuCombo.ItemsSource = await getShumokuList(shumokuSedaiNo);

                // 科目/種目機能にて使用する科目マスタの取得
                IEnumerable<UdtMstKamoku> kamokuList
                    = await getKamokuList(shumokuSedaiNo);

                // 種目用の全科目リストを生成する
                shiborikomiKamokuList = kamokuList;

                // 科目SpreadCombobox項目にList内容を設定
                this.kamokuCombo.ItemsSource = shiborikomiKamokuList;

                // 科目/種目機能にて使用する細目マスタの取得
                IEnumerable<UdtMstSaimoku> saimokuList
                    = await getSaimokuList(shumokuSedaiNo);

                // 細目用の全科目リストを生成する
                shiborikomiSaimokuList = saimokuList;

                // 細目SpreadCombobox項目にList内容を設定
                this.saimokuCombo.ItemsSource = shiborikomiSaimokuList;
            }

            // 経費-Bマスタの取得
            IEnumerable<UdtMstKeihiB> mstKeihiBList //経費マスタの取得
                = await getMstKeihiB();

            // 経費マスタを設定
            this.mstKeihiBList = mstKeihiBList;

            // データ変更フラグが立っている場合のみ
            if (dataChangeFlag)
            {
                // 検索条件ツリーメニュー作成
                await getMasterMainteTree();
            }

            // 科目/種目チェック
            shiborikomiMstData();

            // 種目コンボボックスのプロパティ更新
            ((CellTypeBase)shumokuCombo).UpdateProperties();

            // マスタフラグ更新
            refreshMasterFlg();

            //編集フラグのクリア
            dataChangeFlag = false;
        }
    }
}
