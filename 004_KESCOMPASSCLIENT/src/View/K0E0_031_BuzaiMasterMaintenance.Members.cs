/*
 * Gives the part master screen its load steps, its save and import entry points, and its writes to
 * the part master service tables. Each load step awaits one loader and returns true whatever that
 * loader produced, so no step stops the sequence. Saving checks which of four grids is active and
 * saves only that one. The four table writes share editBuzai, which sends the row list to the
 * named service method and returns the raw status. Each caller compares that status with its own
 * service's SUCCESS value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Controls;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// [K0E0_031] 部材マスタ：画面の読込の各段、保存と取込の入口、部材マスタ（K0E0_MstBuzai）への書込み
    /// </summary>
    public partial class K0E0_031_BuzaiMasterMaintenance
    {
        /// <summary>
        /// 部材階層マスタ画面（K0E0_030）から開いたとき、閉じずに隠すか
        /// </summary>
        public bool KeepOpen { get; set; }

        #region 画面の読込（GetMasterData の各段：読込に失敗したときは各読込がメッセージを出し、次の段へ進む）

        private async Task<bool> getAllHanyoNameListAsync()
        {
            await this.getHanyoNameMaster();
            // True is returned regardless of the loader, the same as in every step of this region.
            return true;
        }

        private async Task<bool> getMstSedaiListAsync()
        {
            await this.getSedaiAsync();
            return true;
        }

        /// <summary>
        /// 「分野/大分類/中分類/部材名」ツリー、全部材名称と部材階層ツリー
        /// </summary>
        private async Task<bool> getTreeDataAsync()
        {
            await this.GetBunyaDaiChuShoSaiBunruiTree();
            // allBuzaiTree is replaced by a tree around a new empty UdtReadBuzaiTreeRet before the
            // name, detail, application and price loads run.
            this.allBuzaiTree = new VmTree<UdtReadBuzaiTreeRet>(new UdtReadBuzaiTreeRet());
            await this.GetMstBuzaiMeisho(true);
            // The detail, application and price tabs filter these lists, as after a save. The
            // prices are read for the generation chosen in sedaiList, which is filled once.
            await this.getMstBuzaiDetail(true);
            await this.GetMstBuzaiTekiyo(true);
            if (this.sedaiList.ItemsSource == null)
            {
                await this.getMstSedaiListAsync();
            }
            if (this.sedaiList.SelectedItem != null)
            {
                // With no generation selected, the price load is skipped entirely.
                await this.getMstBuzaiTanka(true);
            }
            // The hierarchy tree is read last, after every load above has been awaited.
            await this.getBuzaiKaisoTreeInfo();
            return true;
        }

        private async Task<bool> getMstTaniListAsync()
        {
            await this.GetMstTani();
            return true;
        }

        private async Task<bool> getMstMeishoBunruiListAsync()
        {
            await this.GetMstMeishoBunrui();
            return true;
        }

        private async Task<bool> getMstChotatsuBunruiListAsync()
        {
            await this.GetMstChotatsuBunrui();
            return true;
        }

        private async Task<bool> getMstTeiKakeRtListAsync()
        {
            await this.LoadTeiKakeritsuAsync();
            return true;
        }

        private async Task<bool> getMstHasuChoseiListAsync()
        {
            await this.LoadHasuKbnAsync();
            return true;
        }

        private async Task<bool> getMstKosuShubetsuListAsync()
        {
            await this.LoadKosuShubetsuAsync();
            return true;
        }

        #endregion

        /// <summary>
        /// 世代選択時のイベント
        /// </summary>
        private void sedaiList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only forwards the event args; the handling of a generation change is in
            // OnSelectionChanged.
            this.OnSelectionChanged(e);
        }

        /// <summary>
        /// 更新：表示中のシートの保存（シートを替える前に保存を確かめるので、編集はこのシートにだけある）
        /// </summary>
        public override async Task<bool> UpdateMasterData()
        {
            // activeSpread is compared by reference with each panel grid in turn, names first.
            if (this.activeSpread == this.panel.buzaiMeishoSpread)
            {
                return await this.KOE0RegistMstBuzai();
            }
            if (this.activeSpread == this.panel.buzaiDetailSpread)
            {
                return await this.conditionOkButtonEvent();
            }
            if (this.activeSpread == this.panel.buzaiTekiyoSpread)
            {
                return await this.saveDataList();
            }
            // Any other value of activeSpread, including null, takes the price save path.
            return await this.saveTankaList();
        }

        /// <summary>
        /// 取込：部材マスタのブックの取込
        /// </summary>
        public override async Task<bool> ImportMasterDataMain()
        {
            return await this.importBuzaiMaster();
        }

        /// <summary>
        /// 部材名称テーブルの登録・更新・削除
        /// </summary>
        private async Task<bool> editBuzaiMeisho(IEnumerable<UdtMstBuzaiMeisho> buzaiMeishoList)
        {
            // ToList gives editBuzai the List<T> it requires, so a lazy sequence is run once here.
            string status = await this.editBuzai(ServiceConstant.K0E0_MST_BUZAI_EDIT_MST_BUZAI_MEISHO, buzaiMeishoList.ToList());
            // Each table compares against its own service's SUCCESS constant, so a status from one
            // service never counts as success for another.
            return status == ServiceStatusConstant.K0E0_MST_BUZAI_EDIT_MST_BUZAI_MEISHO.SUCCESS.ToString();
        }

        /// <summary>
        /// 部材細目テーブルの登録・更新・削除
        /// </summary>
        private async Task<bool> editBuzaiDetail(IEnumerable<UdtMstBuzaiDetail> buzaiDetailList)
        {
            string status = await this.editBuzai(ServiceConstant.K0E0_MST_BUZAI_EDIT_MST_BUZAI_DETAIL, buzaiDetailList.ToList());
            return status == ServiceStatusConstant.K0E0_MST_BUZAI_EDIT_MST_BUZAI_DETAIL.SUCCESS.ToString();
        }

        /// <summary>
        /// 部材摘要テーブルの登録・更新・削除
        /// </summary>
        private async Task<bool> editBuzaiTekiyo(IEnumerable<UdtMstBuzaiTekiyo> buzaiTekiyoList)
        {
            string status = await this.editBuzai(ServiceConstant.K0E0_MST_BUZAI_EDIT_MST_BUZAI_TEKIYO, buzaiTekiyoList.ToList());
            return status == ServiceStatusConstant.K0E0_MST_BUZAI_EDIT_MST_BUZAI_TEKIYO.SUCCESS.ToString();
        }

        /// <summary>
        /// 部材単価テーブルの登録・更新・削除
        /// </summary>
        private async Task<bool> editBuzaiTanka(IEnumerable<UdtMstBuzaiTanka> buzaiTankaList)
        {
            string status = await this.editBuzai(ServiceConstant.K0E0_MST_BUZAI_EDIT_MST_BUZAI_TANKA, buzaiTankaList.ToList());
            return status == ServiceStatusConstant.K0E0_MST_BUZAI_EDIT_MST_BUZAI_TANKA.SUCCESS.ToString();
        }

        /// <summary>
        /// 部材マスタサービスへ行（更新区分 I/U/D 付き）を送り、処理結果を返す
        /// </summary>
        private async Task<string> editBuzai<T>(string method, List<T> rows)
        {
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(this, method, rows);
            // The status is returned uncompared, which leaves each caller to choose its SUCCESS
            // value.
            return ServiceUtility.GetStatus(response);
        }
    }
}
