/*
 * Limits the saimoku combo-box choices in the expense master grid to the shumoku and kamoku of
 * each row or of the tree selection, and loads master data from web services. GetMasterData fills
 * the generation combo if it has no items. While ComboChengeFlg is set, it also fetches the latest
 * generation, loads the shumoku, kamoku and saimoku lists for it into the combos and shared
 * fields, and rebuilds the tree before filtering. Finishing a row edit reruns the kamoku filter,
 * then the saimoku filter, then commits. The web-service helpers parse a status enum and fall back
 * to 0 or null on error.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using GrapeCity.Windows.SpreadGrid;
using System.Net.Http.Headers;
using System.Net.Http;


namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// Interaction logic for K0E0_010_KeihiMasterMaintenance.xaml
    /// </summary>
    public partial class K0E0_010_KeihiMasterMaintenance
    {

        #region メソッド

        /// <summary>
        /// 種目細目絞り込み
        /// </summary>
        private void shumokuSaimokuShiborikomi()
        {
            // An empty KAMOKU_CD means the tree selection is at shumoku level, so rows can carry
            // different kamoku and each cell gets its own list; otherwise one list for the whole
            // column is enough.
            if (string.IsNullOrEmpty(selectedTree.Tree.KAMOKU_CD))
            {
                // ツリーで種目が選択されている場合
                // 「新規行」の細目カラムにコンボボックスを設定する
                int row = mstKeihiEdit.Count();
                for (int i = 0; i < row; i++)
                {
                    // When i equals NewRowIndex - 1, the cell one row further down, at NewRowIndex
                    // in column 2, is locked and given a combo with no ItemsSource. Row i's own
                    // cell is still set below.
                    if (masterSpread.NewRowIndex - 1 == i)
                    {
                        var type = new ComboBoxCellType();
                        masterSpread.Cells[masterSpread.NewRowIndex, 2].Locked = true;
                        masterSpread.Cells[masterSpread.NewRowIndex, 2].CellType = type;
                    }

                    UdtMstKeihi targetRecord = mstKeihiEdit
                        .ElementAt(i);

                    // Where is deferred, so this row's SHUMOKU_CD and KAMOKU_CD filter runs when
                    // the combo enumerates ItemsSource; each iteration captures its own
                    // targetRecord. For example, a row with SHUMOKU_CD "01" and KAMOKU_CD "A" only
                    // offers entries matching both codes.
                    IEnumerable<UdtMstSaimoku> saimokuList = shiborikomiSaimokuList
                        .Where(s => s.SHUMOKU_CD == targetRecord.SHUMOKU_CD && s.KAMOKU_CD == targetRecord.KAMOKU_CD);
                    // This empty instance only serves as the target of the property-name
                    // expressions below; its values are never read.
                    UdtMstSaimoku saimoku = new UdtMstSaimoku();

                    // 細目を「該当する科目×種目のみ」に制限する
                    var typeCell = new ComboBoxCellType();
                    typeCell.ItemsSource = saimokuList;
                    typeCell.ContentPath = CommonUtility.GetPropertyName(() => saimoku.SAIMOKU_NM);
                    typeCell.SelectedValuePath = CommonUtility.GetPropertyName(() => saimoku.SAIMOKU_CD);
                    // With SelectedValue, the cell stores SAIMOKU_CD while displaying SAIMOKU_NM.
                    typeCell.ValueType = ComboBoxValueType.SelectedValue;
                    masterSpread[i, 2].CellType = typeCell;
                }
            }
            else
            {
                // 科目が選択されている場合
                // 細目コンボボックスを科目絞込みしたリストで再定義する
                IEnumerable<UdtMstSaimoku> saimokuList = shiborikomiSaimokuList
                    .Where(s => s.SHUMOKU_CD == selectedTree.Tree.SHUMOKU_CD && s.KAMOKU_CD == selectedTree.Tree.KAMOKU_CD);
                UdtMstSaimoku saimoku = new UdtMstSaimoku();

                // 細目を「該当する科目×種目のみ」に制限する
                var typeCell = new ComboBoxCellType();
                typeCell.ItemsSource = saimokuList;
                typeCell.ContentPath = CommonUtility.GetPropertyName(() => saimoku.SAIMOKU_NM);
                typeCell.SelectedValuePath = CommonUtility.GetPropertyName(() => saimoku.SAIMOKU_CD);
                typeCell.ValueType = ComboBoxValueType.SelectedValue;
                // A column-level cell type applies the same filtered list to every row.
                masterSpread.Columns[2].CellType = typeCell;
            }
        }

        /// <summary>
        /// マスタデータ表示
        /// </summary>
        public override async void GetMasterData()
        {
            masterSpread.Focus();
            importMstKeihiList.Clear();

            // 世代コンボボックスが未設定の場合は設定する
            if (sedaiList.ItemsSource == null)
            {
                // Awaited so the generation combo is populated before the later steps run.
                await settingSedaiCombo();
            }

            if (ComboChengeFlg)
            {
                // 最新世代の種目・科目・細目を取得する
                int sedai = await getSedaiSaishin();
                // Every list is requested with the same generation; if getSedaiSaishin failed,
                // that generation is 0. A failed getShumokuList closes the window and returns
                // null, which is still assigned here while the method carries on.
                shumokuCombo.ItemsSource = await getShumokuList(sedai);
                shiborikomiKamokuList = await getKamokuList(sedai);
                kamokuCombo.ItemsSource = shiborikomiKamokuList;
                shiborikomiSaimokuList = await getSaimokuList(sedai);
                saimokuCombo.ItemsSource = shiborikomiSaimokuList;
            }

            // Reloaded on every call, whatever the flag.
            mstKeihiList = await getMstKeihi();

            if (ComboChengeFlg)
            {
                // Runs after mstKeihiList has been reloaded.
                await getMasterMainteTree();
            }

            shiborikomiMstData();
            shumokuCombo.UpdateProperties();
            refreshMasterFlg();
            // Cleared last so later calls keep the loaded lists and tree until the flag is set
            // again.
            ComboChengeFlg = false;
        }

        #endregion

        #region イベント

        /// <summary>
        /// SpreadGrid 編集終了時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void masterSpread_RowEditEnded(object sender, SpreadRowEditEndedEventArgs e)
        {
            // Kamoku filtering comes first, then the saimoku lists, then the commit.
            shumokuKamokuShiborikomi();
            shumokuSaimokuShiborikomi();
            CommitMstData();
        }
        
        #endregion


        /// <summary>
        /// 最新世代取得
        /// </summary>
        /// <returns>最新世代番号（取得できない場合は0）</returns>
        private async Task<int> getSedaiSaishin()
        {
            var client = EsHttpClient.Instance;
            // The 18 is passed unchanged as the request payload.
            HttpResponseMessage response = await client.SendRequestAsync<int?>(this, "K0E0_SedaiSaishin.svc/GetSedaiListSaishin", 18);
            string status = ServiceUtility.GetStatus(response);

            // Enum.Parse throws if status is null or not a name in the enum, so only recognised
            // statuses reach the ERROR comparison; a missing response object also yields 0.
            if ((ServiceStatusConstant.K0E0_GET_SEDAI_LIST_SAISHIN)Enum.Parse(typeof(ServiceStatusConstant.K0E0_GET_SEDAI_LIST_SAISHIN), status) == ServiceStatusConstant.K0E0_GET_SEDAI_LIST_SAISHIN.ERROR
                || ServiceUtility.GetResponseObject<IEnumerable<UdtSedaiRet>>(response) == null)
            {
                return 0;
            }

            // The response object is read again here rather than reused from the check above.
            IEnumerable<UdtSedaiRet> sedaiRetList = ServiceUtility.GetResponseObject<IEnumerable<UdtSedaiRet>>(response);
            // First throws on an empty list, and .Value throws when SEDAI_NO is null.
            return sedaiRetList.First().SEDAI_NO.Value;
        }

        /// <summary>
        /// 種目リスト取得
        /// </summary>
        /// <param name="sedai">世代番号</param>
        /// <returns>種目リスト</returns>
        private async Task<IEnumerable<UdtMstShumoku>> getShumokuList(int sedai)
        {
            var client = EsHttpClient.Instance;
            var key = new WsMstShumokuKamokuSaimokuKey
            {
                SEDAI_NO = sedai,
                ShumokuKamokuSaimokuPrm = new List<UdtShumokuKamokuSaimokuPrm>
                {
                    new UdtShumokuKamokuSaimokuPrm
                    {
                        // One parameter entry with every code null is sent alongside the
                        // generation number.
                        SHUMOKU_CD = null,
                        KAMOKU_CD = null,
                        SAIMOKU_CD = null
                    }
                }
            };

            HttpResponseMessage response = await client.SendRequestAsync(this, "K0E0_MstShumokuKamokuSaimoku.svc/GetMstShumokuList", key);
            string status = ServiceUtility.GetStatus(response);

            if ((ServiceStatusConstant.K0E0_GET_MST_SHUMOKU_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0E0_GET_MST_SHUMOKU_LIST), status) == ServiceStatusConstant.K0E0_GET_MST_SHUMOKU_LIST.ERROR
                || ServiceUtility.GetResponseObject<IEnumerable<UdtMstShumoku>>(response) == null)
            {
                // マスタ取得エラー
                MessageBox.Show(Message.EZ999_003, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                // The window is closed before null is returned, so the caller receives null after
                // the close.
                this.Close();
                return null;
            }

            return ServiceUtility.GetResponseObject<IEnumerable<UdtMstShumoku>>(response);
        }
    }
}
