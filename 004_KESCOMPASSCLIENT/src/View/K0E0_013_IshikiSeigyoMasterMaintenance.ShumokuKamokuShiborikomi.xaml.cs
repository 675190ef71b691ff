/*
 * Loads and filters the rows of a master maintenance grid, and narrows the choices offered by its
 * category combo box columns. GetMasterData fills the generation combo once. When ComboChengeFlg
 * is set, it also fetches the latest generation number from a service and loads the item, category
 * and detail lookup lists for that generation. It then reloads the rows and, under the same flag,
 * rebuilds the tree before filtering. When a row edit ends, the combos in columns 4 and 5 are
 * narrowed to the entries matching the selected tree node, or each row's own codes, and then the
 * data is committed.
 */
using GrapeCity.Windows.SpreadGrid;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB;
using K_ESCOMPASS_CLIENT.Common.Utility;
using static K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class K0E0_013_IshikiSeigyoMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {
        /// <summary>
        /// ページ初期表示時の処理を行う
        /// </summary>
        public override async void GetMasterData()
        {
            this.masterSpread.Focus();
            this.importMstIshikiSeigyoList.Clear();

            // The generation combo is filled only on the first call, while its ItemsSource is
            // still null.
            if (this.sedaiList.ItemsSource == null)
            {
                await this.settingSedaiCombo();
            }

            // Lookup lists are reloaded only when ComboChengeFlg is set; the flag is cleared at
            // the end, so later calls skip this block unless something sets it again.
            if (this.ComboChengeFlg)
            {
                // Receives 0 when the service reports an error or returns no body, and the lists
                // below are then requested for generation 0.
                int sedaiNo = await this.getSedaiSaishin();
                this.shumokuCombo.ItemsSource = await this.GetShumokuList(sedaiNo);
                // The category and detail lists are also kept in fields because the row-edit
                // filters narrow them per row.
                this.shiborikomiKamokuList = await this.GetKamokuList(sedaiNo);
                this.kamokuCombo.ItemsSource = this.shiborikomiKamokuList;
                this.shiborikomiSaimokuList = await this.GetSaimokuList(sedaiNo);
                this.saimokuCombo.ItemsSource = this.shiborikomiSaimokuList;
            }

            // マスタ保守情報のリスト表示処理
            this.mstIshikiSeigyoList = await this.GetIshikiSeigyoList();

            // The tree is rebuilt only under the same flag, after the row list has been fetched.
            if (this.ComboChengeFlg)
            {
                await this.getMasterMainteTree();
            }

            // 初期の絞り込み処理
            this.shiborikomiMstData();

            ((CellTypeBase)this.shumokuCombo).UpdateProperties();

            this.refreshMasterFlg();
            // The flag is reset last so that a failure earlier in the method leaves it set for the
            // next call.
            this.ComboChengeFlg = false;
        }

        /// <summary>
        /// 最新世代を取得する処理を行う
        /// </summary>
        /// <returns>最新世代</returns>
        public async Task<int> getSedaiSaishin()
        {
            // 選択された世代を取得するサービスを呼出す
            EsHttpClient httpClient = EsHttpClient.Instance;
            // The request is sent with the nullable int value 18 as its argument.
            int? sedai = 18;
            HttpResponseMessage responseMessageSedai =
                await httpClient.SendRequestAsync(this, "K0E0_SedaiSaishin.svc/GetSedaiListSaishin", sedai);
            // Enum.Parse throws if the status text is not a member name of the enum.
            var statusGetSedaiList =
                (K0E0_GET_SEDAI_LIST_SAISHIN)Enum.Parse(
                typeof(K0E0_GET_SEDAI_LIST_SAISHIN),
                ServiceUtility.GetStatus(responseMessageSedai));
            // The response body is deserialized here for the null check and again below for use.
            if (statusGetSedaiList == K0E0_GET_SEDAI_LIST_SAISHIN.ERROR
                || ServiceUtility.GetResponseObject<IEnumerable<UdtSedaiRet>>(responseMessageSedai) == null)
            {
                return 0;
            }

            IEnumerable<UdtSedaiRet> sedaiLst = ServiceUtility.GetResponseObject<IEnumerable<UdtSedaiRet>>(responseMessageSedai);
            // Takes SEDAI_NO of the first element; First throws on an empty sequence and Value
            // throws if SEDAI_NO is null.
            return sedaiLst.First().SEDAI_NO.Value;
        }

        /// <summary>
        /// 種目・科目の絞り込み処理を行う
        /// </summary>
        private void shumokuKamokuShiborikomi()
        {
            // With no item code on the selected tree node, each row gets its own category combo
            // filtered by that row's SHUMOKU_CD.
            if (string.IsNullOrEmpty(this.selectedTree.Tree.SHUMOKU_CD))
            {
                var listCount = this.mstIshikiSeigyoEdit.Count();
                for (int i = 0; i < listCount; i++)
                {
                    // On the row just before NewRowIndex, the new-row cell in column 4 is locked
                    // and given an empty combo. For example, with NewRowIndex 5, this happens at i
                    // = 4 and row 5 is locked.
                    if (this.masterSpread.NewRowIndex - 1 == i)
                    {
                        var combo = new ComboBoxCellType();
                        this.masterSpread.Cells[this.masterSpread.NewRowIndex, 4].Locked = true;
                        this.masterSpread.Cells[this.masterSpread.NewRowIndex, 4].CellType = combo;
                    }
                    var targetRecord = mstIshikiSeigyoEdit.ElementAt(i);
                    // Where is deferred, so each combo filters shiborikomiKamokuList when it
                    // enumerates its items, using the record captured for that iteration.
                    var kamokuList = this.shiborikomiKamokuList.Where(s => s.SHUMOKU_CD == targetRecord.SHUMOKU_CD);
                    var kamoku = new UdtMstKamoku();
                    var kamoCombo = new ComboBoxCellType();
                    kamoCombo.ItemsSource = kamokuList;
                    // The combo displays KAMOKU_NM and stores KAMOKU_CD, and NoConversion keeps
                    // the stored value as it is.
                    kamoCombo.ContentPath = CommonUtility.GetPropertyName(() => kamoku.KAMOKU_NM);
                    kamoCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => kamoku.KAMOKU_CD);
                    kamoCombo.ValueType = ComboBoxValueType.NoConversion;
                    this.masterSpread[i, 4].CellType = kamoCombo;
                }
            }
            else
            {
                // With an item chosen in the tree, every row shares one column-level combo holding
                // only that item's categories.
                var kamokuList = this.shiborikomiKamokuList.Where(s => s.SHUMOKU_CD == this.selectedTree.Tree.SHUMOKU_CD);
                var kamoku = new UdtMstKamoku();
                var kamoCombo = new ComboBoxCellType();
                kamoCombo.ItemsSource = kamokuList;
                kamoCombo.ContentPath = CommonUtility.GetPropertyName(() => kamoku.KAMOKU_NM);
                kamoCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => kamoku.KAMOKU_CD);
                kamoCombo.ValueType = ComboBoxValueType.NoConversion;
                this.masterSpread.Columns[4].CellType = kamoCombo;
            }
        }

        /// <summary>
        /// 科目・細目の絞り込み処理を行う
        /// </summary>
        private void shumokuSaimokuShiborikomi()
        {
            // Column 5 follows the same pattern, keyed on the tree node's KAMOKU_CD.
            if (string.IsNullOrEmpty(this.selectedTree.Tree.KAMOKU_CD))
            {
                var listCount = this.mstIshikiSeigyoEdit.Count();
                for (int i = 0; i < listCount; i++)
                {
                    if (this.masterSpread.NewRowIndex - 1 == i)
                    {
                        var combo = new ComboBoxCellType();
                        this.masterSpread.Cells[this.masterSpread.NewRowIndex, 5].Locked = true;
                        this.masterSpread.Cells[this.masterSpread.NewRowIndex, 5].CellType = combo;
                    }
                    UdtMstIshikiSeigyo targetRecord = mstIshikiSeigyoEdit.ElementAt(i);
                    // A detail entry matches only when both the item code and the category code
                    // equal the row's.
                    var saimokuList = this.shiborikomiSaimokuList.Where(s => s.SHUMOKU_CD == targetRecord.SHUMOKU_CD && s.KAMOKU_CD == targetRecord.KAMOKU_CD);
                    var saimoku = new UdtMstSaimoku();
                    var kamoCombo = new ComboBoxCellType();
                    kamoCombo.ItemsSource = saimokuList;
                    kamoCombo.ContentPath = CommonUtility.GetPropertyName(() => saimoku.SAIMOKU_NM);
                    kamoCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => saimoku.SAIMOKU_CD);
                    kamoCombo.ValueType = ComboBoxValueType.NoConversion;
                    this.masterSpread[i, 5].CellType = kamoCombo;
                }
            }
            else
            {
                // Both codes come from the selected tree node, so all rows see the same detail
                // choices.
                var saimokuList = this.shiborikomiSaimokuList.Where(s => s.SHUMOKU_CD == this.selectedTree.Tree.SHUMOKU_CD && s.KAMOKU_CD == this.selectedTree.Tree.KAMOKU_CD);
                var saimoku = new UdtMstSaimoku();
                var kamoCombo = new ComboBoxCellType();
                kamoCombo.ItemsSource = saimokuList;
                kamoCombo.ContentPath = CommonUtility.GetPropertyName(() => saimoku.SAIMOKU_NM);
                kamoCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => saimoku.SAIMOKU_CD);
                kamoCombo.ValueType = ComboBoxValueType.NoConversion;
                this.masterSpread.Columns[5].CellType = kamoCombo;
            }
        }

        /// <summary>
        /// 編集終了時の処理を行う
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void masterSpread_RowEditEnded(object sender, SpreadRowEditEndedEventArgs e)
        {
            // Both columns are narrowed before CommitMstData runs.
            this.shumokuKamokuShiborikomi();
            this.shumokuSaimokuShiborikomi();
            this.CommitMstData();
        }
    }
}
