/*
 * Fetches master data from services for the maintenance screen and hands it to its controls and
 * fields. One method loads the name lists for the panel's combo box cell types. The others load
 * all detail rows, the generation list and the unit prices of the selected generation. Each async
 * method shows an error dialog and returns false when data can't be had, and returns true once
 * results are stored in allBuzaiDetailList, buzaiSedaiList, sedaiList or allBuzaiTankaList.
 * getMstBuzaiTanka reads the generation combo's selected item, so getSedaiAsync must have filled
 * and selected it first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using System.Windows;
using K_ESCOMPASS_CLIENT.Resource;
using System.Net.Http;
using System.Windows.Controls;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using BRATEFEN.Utility;
using GrapeCity.Windows.SpreadGrid;
using System.Windows.Controls.Primitives;
using System.Threading.Tasks;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// EK0E0_031_部材マスタ保守画面
    /// </summary>
    public partial class K0E0_031_BuzaiMasterMaintenance : K000_BaseMasterMaintenance
    {
        #region 非同期実行

        /// <summary>
        /// 名称区分別マスター非同期処理
        /// </summary>
        public async Task<bool> getHanyoNameMaster()
        {
            //0E0_MEISHO_KB: 名称区分
            //2440: 方法名_製品加工方法CD
            //1040: 板削取_母材内外CD
            //790: 板削取_定尺内外CD
            //790: 板削取_鉄源板_定尺内外CD
            //60: 明細種別CD
            //1070: 計算コスト_原単位化区分CD
            //80: 桁数CD
            //8220: 付帯種別CD
            //2420: 印字意識識別区分CD
            //2750: 単価計算式_単価計算パターンCD
            var prm = new UdtHanyoNamePrm[LENGTH_MEISHO_CD];
            // Slot order matters because the join below pairs prm[i] with comboCells[i]. Slots 2
            // and 3 both ask for category 790, so both of their combo cells get the same item
            // list.
            prm[0] = new UdtHanyoNamePrm(2440);
            prm[1] = new UdtHanyoNamePrm(1040);
            prm[2] = new UdtHanyoNamePrm(790);
            prm[3] = new UdtHanyoNamePrm(790);
            prm[4] = new UdtHanyoNamePrm(60);
            prm[5] = new UdtHanyoNamePrm(1070);
            prm[6] = new UdtHanyoNamePrm(70);
            prm[7] = new UdtHanyoNamePrm(80);
            prm[8] = new UdtHanyoNamePrm(8220);
            prm[9] = new UdtHanyoNamePrm(2420);
            prm[LENGTH_EACH_CD] = new UdtHanyoNamePrm(2750);
            var hanyoNameList = await getHanyoNameListAsync(prm);
            // Only a null result counts as failure; an empty list passes and leaves every combo
            // with an empty source.
            if (hanyoNameList == null)
            {
                MessageBox.Show(Message.EZ999_020, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK,
                    MessageBoxImage.Hand);
                return false;
            }
            //コンボボックスのItemSourceに値を設定
            var comboCells = new ComboBoxCellType[LENGTH_MEISHO_CD];
            // Each index must match the prm slot it pairs with, e.g. comboCells[5] gets the rows
            // for prm[5], built from 1070.
            comboCells[0] = panel.sortTypeCellType;
            comboCells[1] = panel.sozaiKikiCellType;
            comboCells[2] = panel.motoKinUchiCellType;
            comboCells[3] = panel.teiKinUchiCellType;
            comboCells[4] = panel.meisaiShubetsuCellType;
            comboCells[5] = panel.keiKbnCellType;
            comboCells[6] = panel.keisanBunKiCellType;
            comboCells[7] = panel.suryoKetaCellType;
            comboCells[8] = panel.kaiShubetsuCellType;
            comboCells[9] = panel.injiIshikiShikibetsuCellType;
            comboCells[LENGTH_EACH_CD] = panel.tankaKeisanCellType;
            // Pairs the two arrays by position; an index present in only one array yields no pair,
            // so that combo is left untouched.
            var categoryComboCellArray =
                prm.Select((x, index) => new { x, index })
                .Join(
                    comboCells.Select((y, index) => new { y, index }),
                    category => category.index,
                    comboCell => comboCell.index,
                    (category, comboCell) => new { category = category.x, comboCell = comboCell.y });
            // The property names come from lambdas, so the combos display HANYO_NM and store
            // HANYO_MEISHO_KBN as the selected value.
            var memberDispPath = CommonUtility.GetPropertyName(() => new UdtHanyoNameRet().HANYO_NM);
            var selectedValuePath = CommonUtility.GetPropertyName(() => new UdtHanyoNameRet().HANYO_MEISHO_KBN);

            // combocellの参照値を設定
            // 共通項目からメイン項目を検索して一致すればセットする
            foreach (var categoryComboCell in categoryComboCellArray)
            {
                // Filters the single fetched list by each pair's category; ToArray takes a
                // snapshot so the ItemsSource doesn't re-run the query.
                var sourceArray =
                    hanyoNameList
                        .Where(x => x.CATEGORY_NO == categoryComboCell.category.CATEGORY_NO).ToArray();
                categoryComboCell.comboCell.ContentPath = memberDispPath;
                categoryComboCell.comboCell.SelectedValuePath = selectedValuePath;
                categoryComboCell.comboCell.ItemsSource = sourceArray;
                categoryComboCell.comboCell.UpdateProperties();
            }

            return true;
        }

        /// <summary>
        /// 全部材情報取得処理
        /// </summary>
        public async Task<bool> getMstBuzaiDetail(bool flgWait = false)
        {
            var httpClient = EsHttpClient.Instance;
            Window window = null;
            if (flgWait) window = this;
            // With flgWait false the window argument is null; only with true is this screen passed
            // to the request.
            var response = await httpClient.SendRequestAsync(window, "K0E0_MstBuzai.svc/GetMstBuzaiDetail");
            var status = ServiceUtility.GetStatus(response);
            // Enum.Parse throws if the status string is not a member name of this enum, so an
            // unexpected status surfaces as an exception rather than this dialog. A null payload
            // is handled the same as NODATA.
            if ((ServiceStatusConstant.K0E0_MST_BUZAI_GET_MST_BUZAI_DETAIL)Enum.Parse(typeof(ServiceStatusConstant.K0E0_MST_BUZAI_GET_MST_BUZAI_DETAIL), status) == ServiceStatusConstant.K0E0_MST_BUZAI_GET_MST_BUZAI_DETAIL.NODATA ||
                ServiceUtility.GetResponseObject<IEnumerable<UdtMstBuzaiDetail>>(response) == null)
            {
                MessageBox.Show(MstMessage.EK0E0_002, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK,
                    MessageBoxImage.Hand);
                return false;
            }
            // The payload is deserialised again here and materialised, so later code can index and
            // reuse the array.
            allBuzaiDetailList = ServiceUtility.GetResponseObject<IEnumerable<UdtMstBuzaiDetail>>(response).ToArray();
            return true;
        }

        /// <summary>
        /// 世代情報取得処理
        /// </summary>
        public async Task<bool> getSedaiAsync()
        {
            var httpClient = EsHttpClient.Instance;

            // 世代リストの取得
            //1:部材の世代リスト
            var response = await httpClient.SendRequestAsync(null, "Z010_Sedai.svc/GetSedaiList", 1);
            var status = ServiceUtility.GetStatus(response);

            // Either NODATA or a null payload returns false before the combo or buzaiSedaiList is
            // touched.
            if ((ServiceStatusConstant.Z010_GET_MASTER_SEDAI_LIST)Enum.Parse(typeof(ServiceStatusConstant.Z010_GET_MASTER_SEDAI_LIST), status) == ServiceStatusConstant.Z010_GET_MASTER_SEDAI_LIST.NODATA ||
                ServiceUtility.GetResponseObject<IEnumerable<UdtSedaiRet>>(response) == null)
            {
                MessageBox.Show(MstMessage.EK0E0_003, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK,
                    MessageBoxImage.Hand);
                return false;
            }
            // コンボボックスにセット
            var sedai = new UdtSedaiRet();
            sedaiList.DisplayMemberPath = CommonUtility.GetPropertyName(() => sedai.SEDAI_NM);
            sedaiList.SelectedValuePath = CommonUtility.GetPropertyName(() => sedai.SEDAI_NO);
            buzaiSedaiList = ServiceUtility.GetResponseObject<IEnumerable<UdtSedaiRet>>(response).ToArray();
            // SelectedIndex is set to 0 before SelectionChanged is subscribed, so this first
            // selection does not run sedaiList_SelectionChanged.
            sedaiList.ItemsSource = buzaiSedaiList;
            // 一番最初の世代を選択
            sedaiList.SelectedIndex = 0;
            // 世代選択時のイベントを登録
            sedaiList.SelectionChanged += sedaiList_SelectionChanged;
            return true;
        }

        /// <summary>
        /// 選択世代に基づく部材単価情報取得処理
        /// </summary>
        public async Task<bool> getMstBuzaiTanka(bool flgWait = false)
        {
            var httpClient = EsHttpClient.Instance;
            // The selected item is cast directly, so getSedaiAsync must have succeeded first; with
            // nothing selected the cast gives null and reading SEDAI_NO throws.
            var sedaiNo = ((UdtSedaiRet)sedaiList.SelectedItem).SEDAI_NO;
            Window window = null;
            if (flgWait) window = this;
            var response = await httpClient.SendRequestAsync(window, "K0E0_MstBuzai.svc/GetMstBuzaiTanka", sedaiNo);
            var status = ServiceUtility.GetStatus(response);
            if ((ServiceStatusConstant.K0E0_MST_BUZAI_GET_MST_BUZAI_TANKA)Enum.Parse(typeof(ServiceStatusConstant.K0E0_MST_BUZAI_GET_MST_BUZAI_TANKA), status) == ServiceStatusConstant.K0E0_MST_BUZAI_GET_MST_BUZAI_TANKA.NODATA ||
                ServiceUtility.GetResponseObject<IEnumerable<UdtMstBuzaiTanka>>(response) == null)
            {
                MessageBox.Show(MstMessage.EK0E0_004, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK,
                    MessageBoxImage.Hand);
                return false;
            }
            // Replaces the previous generation's prices as a whole, so calling this after a
            // generation change refreshes allBuzaiTankaList.
            allBuzaiTankaList = ServiceUtility.GetResponseObject<IEnumerable<UdtMstBuzaiTanka>>(response).ToArray();
            return true;
        }

        #endregion
    }
}
