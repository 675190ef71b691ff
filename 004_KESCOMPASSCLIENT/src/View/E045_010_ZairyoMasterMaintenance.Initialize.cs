/*
 * Loads and prepares the materials master maintenance screen. When the screen is shown, the
 * materials master is initialised, and the displayed data is narrowed only if that succeeds. The
 * building-process initialisation first resolves generation numbers for the selected property,
 * then fills the generation combo, and then loads the materials master and the generation data at
 * the same time. It refreshes the category and subject lists and the tree only while
 * ComboChengeFlg is set. Each step returns false on failure, which stops the steps after it, and
 * the helpers show the user an error dialog when a lookup fails.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Net.Http;

using GrapeCity.Windows.SpreadGrid;

using Newtonsoft.Json;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT.Resource;
using BRATEFEN.Utility;
using System.Windows.Automation;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E045_010_ZairyoMasterMaintenance.xaml の相互作用ロジック
    /// </summary>
    public partial class E045_010_ZairyoMasterMaintenance : E0E0_000_BaseE_MasterMaintenance
    {
        /// <summary>
        /// マスタメンテ表示処理
        /// </summary>
        /// <param name="Options"></param>
        protected override async void DisplayMasterMainte(bool Options)
        {
            ///取込情報を元に表示数料データ抽出

            if(await InitMstZairyo())
            {
                // Narrows the data only when InitMstZairyo reports success, so a failed load
                // leaves the grid untouched.
                shiborikomiMstData();

            }
        }

        /// <summary>
        /// 建築工程初期化
        /// </summary>
        protected async System.Threading.Tasks.Task<bool> initKenchikuKoutei()
        {
            // Unbinds the grid before reloading so rows from the previous load are not shown while
            // the new data is fetched.
            this.masterSpread.ItemsSource = null;
            masterSpread.Focus();

            //遅延削除リストクリア
            importMstKenMeishoList.Clear();
            // Generation numbers are fetched again only when a property is selected; otherwise the
            // fields keep their current values.
            if (this.bukenNo != null)
            {
                // The category/subject generation is resolved before the building generation; if
                // either fails, the method returns false at once, and the helper has already shown
                // the error.
                if (!await setShumokuSedaiNoAsync())
                {
                    return false;
                }

                if (!await setKenchikuSedaiNoAsync())
                {
                    return false;
                }
            }

            // The generation combo is built only on the first pass, while it has no items; later
            // calls reuse the existing list.
            if (this.sedaiList.ItemsSource == null)
            {
                if (!await settingSedaiCombo(this.kenchikuSedaiNo))
                    return false;
            }

            // Both tasks start here and run while the optional list loads below, and their results
            // are awaited afterwards.
            System.Threading.Tasks.Task<bool> mstZairyoDaList = getMstZairyo();
            System.Threading.Tasks.Task<bool> MstSedaiData = GetSedaiNoAsync();

            // コンボ変更中は種目名・科目名・明細コンボは設定しない
            if (ComboChengeFlg)
            {
                await getShumokuList();
                await getKamokuList();
            }

            // The generation result is checked before the materials result, so a generation
            // failure returns false without checking the materials load.
            if (!await MstSedaiData)
                return false;

            if (!await mstZairyoDaList)
                return false;

            if (ComboChengeFlg)
            {
                await getMasterMainteTree();
            }

            this.shumokuCombo.UpdateProperties();
            refreshMasterFlg();

            //コンボ区分初期化
            ComboChengeFlg = false;

            // 初期化完了フラグ
            IsInitedFlg = true;
            // The two flags are reset only on this success path; any earlier false return leaves
            // ComboChengeFlg and IsInitedFlg unchanged.
            return true;
        }

        /// <summary>
        /// 世代コンボ初期化
        /// </summary>
        private async System.Threading.Tasks.Task<bool> initSedaiCombo()
        {
            // Uses the same first-pass check as the main initialisation, so the combo is filled at
            // most once.
            if (this.sedaiList.ItemsSource == null)
            {
                return await settingSedaiCombo(this.kenchikuSedaiNo);
            }

            return true;
        }

        /// <summary>
        /// マスタメンテツリー初期化
        /// </summary>
        private async System.Threading.Tasks.Task<bool> initMasterMainteTree()
        {
            // Reloads the tree only during a combo change and returns true without doing anything
            // otherwise.
            if (ComboChengeFlg)
            {
                return await getMasterMainteTree();
            }

            return true;
        }

        /// <summary>
        /// 建築セダイNo初期化
        /// </summary>
        private async System.Threading.Tasks.Task<bool> setKenchikuSedaiNoAsync()
        {
            /******************************************************
            * 画面初期値．建築世代No を取得する。
            * ①WCF＜共通＞WCF世代No取得I/F を呼び出し、
            * 引数に下記の値を設定する。
            * 世代No：0
            * 物件No：選択画面の物件
            * 
            ******************************************************/
            WsReadSedaiNoPrm input = new WsReadSedaiNoPrm();
            input.BukenNo = this.bukenNo;
            // The master kind chooses which generation is returned; KENCHIKU_1 requests the
            // building one.
            input.MasterKbn = (int)MasterKbnConstan.KENCHIKU_1;
            UdtMstSedai output = await GetSedaiNoAsync(input);

            // A null reply shows the fetch-error dialog and leaves kenchikuSedaiNo at its previous
            // value.
            if (output == null)
            {
                MessageBox.Show(Message.EZ999_011, Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            this.kenchikuSedaiNo = output.SEDAI_NO;
            return true;
        }

        /// <summary>
        /// 種目科目世代No初期化
        /// </summary>
        private async System.Threading.Tasks.Task<bool> setShumokuSedaiNoAsync()
        {
            /******************************************************
            * 画面初期値．種目科目世代No を取得する。
            * ①WCF＜共通＞WCF世代No取得I/F を呼び出し、
            * 引数に下記の値を設定する。
            * 物件No：選択画面の物件
            * 
            ******************************************************/
            WsReadSedaiNoPrm input = new WsReadSedaiNoPrm();
            input.BukenNo = this.bukenNo;
            // Same request as the building lookup, but the SHUMOKU kind returns the
            // category/subject generation stored in shumokuKamokuSedaiNo.
            input.MasterKbn = (int)MasterKbnConstan.SHUMOKU;
            UdtMstSedai output = await GetSedaiNoAsync(input);

            if (output == null)
            {
                MessageBox.Show(Message.EZ999_011, Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            this.shumokuKamokuSedaiNo = output.SEDAI_NO;
            return true;
        }


        /// <summary>
        /// 種目リスト
        /// </summary>
        private async System.Threading.Tasks.Task<bool> getShumokuList()
        {
            /******************************************************
            * WCF＜種目＞種目情報取得I/Fを呼出し、データを取得する
            * 
            * 引数に下記の値を設定する
            * 世代No：画面初期値．種目科目世代no
            * 
            ******************************************************/
            //コンボボックス初期化
            this.shumokuCombo.ItemsSource = null;

            var client = EsHttpClient.Instance;
            WsMstShumokuKamokuSaimokuKey input = new WsMstShumokuKamokuSaimokuKey();
            // The category list is requested for the generation that setShumokuSedaiNoAsync
            // resolved, so that lookup must run first to get a current value.
            input.SEDAI_NO = this.shumokuKamokuSedaiNo;

            //種目科目細目パラメータ
            UdtShumokuKamokuSaimokuPrm shumokuKamokuSaimokuPrm = new UdtShumokuKamokuSaimokuPrm();
            // A single parameter entry is sent, with the category, subject and detail codes all
            // left null.
            shumokuKamokuSaimokuPrm.SHUMOKU_CD = null;
            shumokuKamokuSaimokuPrm.KAMOKU_CD = null;
            shumokuKamokuSaimokuPrm.SAIMOKU_CD = null;

            input.ShumokuKamokuSaimokuPrm = new List<UdtShumokuKamokuSaimokuPrm>() { shumokuKamokuSaimokuPrm };
            HttpResponseMessage res = await client.SendRequestAsync(this, "K0E0_MstShumokuKamokuSaimoku.svc/GetMstShumokuList", input);
            string resultCode = ServiceUtility.GetStatus(res);
            // The status string is parsed into the service's status enum; the GSHM_01 status and a
            // null response body both count as failure.
            if ((ServiceStatusConstant.K0E0_GET_MST_SHUMOKU_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0E0_GET_MST_SHUMOKU_LIST), resultCode) == ServiceStatusConstant.K0E0_GET_MST_SHUMOKU_LIST.GSHM_01
                || ServiceUtility.GetResponseObject<IEnumerable<UdtMstShumoku>>(res) == null)
            {
                MessageBox.Show(Message.EZ999_003, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                // On failure the dialog is shown, the screen is closed, and the combo stays empty.
                this.Close();
                this.shumokuCombo.ItemsSource = null;
                return false;
            }

            // The response body is deserialised again here to bind the category list to the combo.
            this.shumokuCombo.ItemsSource = ServiceUtility.GetResponseObject<IEnumerable<UdtMstShumoku>>(res);

            return true;
        }
    }
}
