/*
 * Loads the generation list into the rate master maintenance screen, fetches general-name and
 * group-name lists from web services, and reloads the grid when the user picks another generation.
 * WindowLoadInit calls getSedaiCombo, which fills sedaiList and stores the list in
 * teiKakeritsuSedakList. Then it selects the first entry, and with the handler attached, that
 * change runs sedaiList_SelectionChanged. Each service call reads a status string and parses it
 * into a service-specific enum. Enum.Parse throws if the string is not one of that enum's member
 * names.
 */
namespace K_ESCOMPASS_CLIENT.View
{
    #region using

    using System;
    using System.Collections.Generic;
    using System.Net.Http;
    using System.Windows;
    using System.Threading.Tasks;

    using BRATEFEN.Common;
    using BRATEFEN.Utility;
    using SYMETEC_COMMON_LIB.Constant;
    using SYMETEC_COMMON_LIB.DataObject.UserDataType;
    using K_ESCOMPASS_CLIENT.Common.Utility;
    using K_ESCOMPASS_CLIENT.Resource;
    using K_ESCOMPASS_COMMON_LIB.Constant;
    using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
    using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
    #endregion

    /// <summary>
    /// K0A0_004_TeiKakeritsuMasterMaintenance
    /// </summary>
    public partial class K0A0_004_TeiKakeritsuMasterMaintenance : K0A0_000_BaseA_MasterMaintenance
    {

        #region 列位置

        /// <summary>
        /// Grid column positions. The first member is 0 and each later member is one higher, so
        /// 提出掛率名称 is 1 and 諸経費区分 is 19. The audit columns run from 作成者ログインID at 70 to 更新プログラム at
        /// 75.
        /// </summary>
        private enum colMstTeikake : int
        {
            提出掛率コード = 0,
            提出掛率名称,
            原価集計No,
            原価集計,
            グループNo,
            グループ,
            標準用掛率,
            小物件用掛率,
            中物件用掛率,
            大物件用掛率,
            表示順No,
            分析表No,
            分析表,
            分析集計No,
            分析集計,
            歩掛入力必須,
            定価入力必須,
            メーカー名称,
            その他,
            諸経費区分,
            /// <summary>
            /// Each maker block takes five columns: the name, then four rates. Maker n starts at 20
            /// + 5 × (n − 1), so メーカ2 is 25 and メーカ10大物件用掛率 is 69.
            /// </summary>
            メーカ1,
            メーカ1標準用掛率,
            メーカ1小物件用掛率,
            メーカ1中物件用掛率,
            メーカ1大物件用掛率,
            メーカ2,
            メーカ2標準用掛率,
            メーカ2小物件用掛率,
            メーカ2中物件用掛率,
            メーカ2大物件用掛率,
            メーカ3,
            メーカ3標準用掛率,
            メーカ3小物件用掛率,
            メーカ3中物件用掛率,
            メーカ3大物件用掛率,
            メーカ4,
            メーカ4標準用掛率,
            メーカ4小物件用掛率,
            メーカ4中物件用掛率,
            メーカ4大物件用掛率,
            メーカ5,
            メーカ5標準用掛率,
            メーカ5小物件用掛率,
            メーカ5中物件用掛率,
            メーカ5大物件用掛率,
            メーカ6,
            メーカ6標準用掛率,
            メーカ6小物件用掛率,
            メーカ6中物件用掛率,
            メーカ6大物件用掛率,
            メーカ7,
            メーカ7標準用掛率,
            メーカ7小物件用掛率,
            メーカ7中物件用掛率,
            メーカ7大物件用掛率,
            メーカ8,
            メーカ8標準用掛率,
            メーカ8小物件用掛率,
            メーカ8中物件用掛率,
            メーカ8大物件用掛率,
            メーカ9,
            メーカ9標準用掛率,
            メーカ9小物件用掛率,
            メーカ9中物件用掛率,
            メーカ9大物件用掛率,
            メーカ10,
            メーカ10標準用掛率,
            メーカ10小物件用掛率,
            メーカ10中物件用掛率,
            メーカ10大物件用掛率,
            作成者ログインID,
            作成日時,
            作成プログラム,
            更新者ログインID,
            更新日時,
            更新プログラム

        }

        #endregion 列位置
        #region 初期設定

        /// <summary>
        /// メインフレームロード時初期化処理
        /// </summary>
        private async Task<bool> WindowLoadInit()
        {
            // If the generation list cannot be loaded, the screen cannot work, so it shows an
            // error, closes the window and reports false.
            if (!await this.getSedaiCombo())
            {
                MessageBox.Show(Message.EZ999_003, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                this.Close();
                return false;
            }

            // This runs after the handler has been reattached, so selecting the first generation
            // can trigger the prompt-and-reload path.
            this.sedaiList.SelectedIndex = 0;

            return true;
        }

        #endregion 初期設定

        #region 世代コンボ取得

        /// <summary>
        /// 世代コンボ取得
        /// </summary>
        /// <returns>取得結果</returns>
        private async Task<bool> getSedaiCombo()
        {
            // The request sends 26 as its nullable int parameter.
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync<int?>(this, "Z010_Sedai.svc/GetSedaiList", 26);
            string status = ServiceUtility.GetStatus(response);

            // The response body is deserialized here for the null check and again below for the
            // assignment. An ERROR status or an empty body both count as failure.
            if ((ServiceStatusConstant.Z010_GET_MASTER_SEDAI_LIST)Enum.Parse(typeof(ServiceStatusConstant.Z010_GET_MASTER_SEDAI_LIST), status) == ServiceStatusConstant.Z010_GET_MASTER_SEDAI_LIST.ERROR
                || ServiceUtility.GetResponseObject<IEnumerable<UdtSedaiRet>>(response) == null)
            {
                // Clears the combo so no earlier list stays visible after a failed load.
                this.sedaiList.ItemsSource = null;
                return false;
            }

            // The handler is detached while ItemsSource is replaced, so a selection change caused
            // by the new source does not run the save prompt or a data reload.
            this.sedaiList.SelectionChanged -= this.sedaiList_SelectionChanged;
            this.teiKakeritsuSedakList = ServiceUtility.GetResponseObject<IEnumerable<UdtSedaiRet>>(response);
            this.sedaiList.ItemsSource = this.teiKakeritsuSedakList;
            this.sedaiList.SelectionChanged += this.sedaiList_SelectionChanged;

            return true;
        }

        #endregion 世代コンボ取得

        #region 汎用名称取得

        /// <summary>
        /// 汎用名称一覧取得
        /// </summary>
        /// <returns>汎用名称一覧</returns>
        private async Task<IEnumerable<UdtMstHanyoMeisho>> getMstHanyoMeishoList()
        {
            // Unlike readGroupNmList, this method and the detail version report the failure
            // themselves and close the window. Callers only get null and must stop using the
            // result.
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(this, "K0B0_MstHanyoMeisho.svc/GetMstHanyoMeishoList");
            string status = ServiceUtility.GetStatus(response);

            if ((ServiceStatusConstant.K0B0_MST_HANYO_MEISHO)Enum.Parse(typeof(ServiceStatusConstant.K0B0_MST_HANYO_MEISHO), status) == ServiceStatusConstant.K0B0_MST_HANYO_MEISHO.ERROR
                || ServiceUtility.GetResponseObject<IEnumerable<UdtMstHanyoMeisho>>(response) == null)
            {
                MessageBox.Show(Message.EZ999_003, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                this.Close();
                return null;
            }

            return ServiceUtility.GetResponseObject<IEnumerable<UdtMstHanyoMeisho>>(response);
        }

        /// <summary>
        /// 汎用名称明細一覧取得
        /// </summary>
        /// <returns>汎用名称明細一覧</returns>
        private async Task<IEnumerable<UdtMstHanyoMeisho>> getMstHanyoMeishoDetailList()
        {
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(this, "K0B0_MstHanyoMeisho.svc/GetMstHanyoMeishoDetailList");
            string status = ServiceUtility.GetStatus(response);

            if ((ServiceStatusConstant.K0B0_MST_HANYO_MEISHO)Enum.Parse(typeof(ServiceStatusConstant.K0B0_MST_HANYO_MEISHO), status) == ServiceStatusConstant.K0B0_MST_HANYO_MEISHO.ERROR
                || ServiceUtility.GetResponseObject<IEnumerable<UdtMstHanyoMeisho>>(response) == null)
            {
                MessageBox.Show(Message.EZ999_003, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                this.Close();
                return null;
            }

            return ServiceUtility.GetResponseObject<IEnumerable<UdtMstHanyoMeisho>>(response);
        }

        /// <summary>
        /// グループ名称一覧取得
        /// </summary>
        /// <returns>グループ名称一覧</returns>
        private async Task<IEnumerable<UdtHanyoNameRet>> readGroupNmList()
        {
            // Each category constant is parsed separately, and a non-numeric one is skipped. The
            // request can therefore carry anywhere from zero to three categories.
            IList<UdtHanyoNamePrm> categoryNoList = new List<UdtHanyoNamePrm>();
            int categoryNo;

            if (int.TryParse(GENKA_SHUKEI_MEISHO_KBN, out categoryNo))
            {
                categoryNoList.Add(new UdtHanyoNamePrm(categoryNo));
            }

            if (int.TryParse(GROUP_MEISHO_KBN, out categoryNo))
            {
                categoryNoList.Add(new UdtHanyoNamePrm(categoryNo));
            }

            if (int.TryParse(BUNSEKI_SHUKEI_MEISHO_KBN, out categoryNo))
            {
                categoryNoList.Add(new UdtHanyoNamePrm(categoryNo));
            }

            // TeiKakeristuSedaiNo is null when no generation is selected or the selected value is
            // not an int.
            WsMstGroupNm param = new WsMstGroupNm
            {
                CategoryNoList = categoryNoList,
                TeiKakeristuSedaiNo = this.sedaiList.SelectedValue as int?
            };

            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync<WsMstGroupNm>(this, "K0A0_MstTeiKakeritsu.svc/ReadGroupNmList", param);
            string status = ServiceUtility.GetStatus(response);

            // Only an ERROR status returns null here, with no message. A successful status with an
            // empty body also comes back as null, so callers must handle both cases.
            if ((ServiceStatusConstant.K0A0_MST_TEI_KAKERITSU)Enum.Parse(typeof(ServiceStatusConstant.K0A0_MST_TEI_KAKERITSU), status) == ServiceStatusConstant.K0A0_MST_TEI_KAKERITSU.ERROR)
            {
                return null;
            }

            return ServiceUtility.GetResponseObject<IEnumerable<UdtHanyoNameRet>>(response);
        }

        #endregion 汎用名称取得

        /// <summary>
        /// Runs when the generation changes. Before the screen switches to the new generation,
        /// pending edits are saved, discarded or the change is cancelled.
        /// </summary>
        private async void sedaiList_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // updateMasterFlg marks edits that have not been saved. Without it set, the reload
            // happens directly.
            if (this.updateMasterFlg)
            {
                switch (System.Windows.MessageBox.Show(MstMessage.QK000_001, Display.DLG_SAVE_CHECK, MessageBoxButton.YesNoCancel, MessageBoxImage.Question))
                {
                    case System.Windows.MessageBoxResult.Yes:
                        // Yes saves the edits first. If the save fails, the combo goes back to the
                        // previously selected item (e.RemovedItems[0]) and no reload happens.
                        if (!(await UpdateMasterData()))
                        {
                            System.Windows.MessageBox.Show(MstMessage.EK000_002, Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                            this.sedaiList.SelectedCancelItem(e.RemovedItems[0]);
                            return;
                        }
                        break;
                    case System.Windows.MessageBoxResult.No:
                        // No drops the unsaved edits and continues to the reload.
                        break;
                    case System.Windows.MessageBoxResult.Cancel:
                        // Cancel keeps the edits and restores the previous selection without
                        // reloading.
                        this.sedaiList.SelectedCancelItem(e.RemovedItems[0]);
                        return;
                }
            }

            // Reloads the master data for the newly selected generation, then calls
            // refreshMasterFlg.
            this.GetMasterData();
            this.refreshMasterFlg();
        }
    }
}
