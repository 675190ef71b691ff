/*
 * Reloads the unit-price master screen. InitMstTanka clears the grid and the import list, then
 * resolves kenchikuSedaiNo from the open panel's property number or, failing that, from a
 * narrowing code. It fills the generation and price-class combos only while they are empty, and
 * reloads the category and subject lists and the tree only while ComboChengeFlg is set. After that
 * it loads every master row and clears the flag. Any failed fetch shows an error dialog and makes
 * it return false, and the button handler narrows the rows only after a true result.
 */
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.Common.Constant;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using BRATEFEN.Utility;
using Microsoft.VisualBasic;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Interop;
using System.Windows.Threading;
using Binding = System.Windows.Data.Binding;
using Button = System.Windows.Controls.Button;
using CheckBox = System.Windows.Controls.CheckBox;
using MessageBox = System.Windows.MessageBox;
using Message = K_ESCOMPASS_CLIENT.Resource.Message;
using Screen = System.Windows.Forms.Screen;
using System.Windows.Controls;
using static K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant;
using System.IO.Compression;
using GrapeCity.Windows.SpreadGrid;
using System.Threading.Tasks;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 単価マスタメンテナンス画面コードビハインドクラス
    /// </summary>
    /// <remarks>
    /// 単価マスタメンテナンス画面コードビハインドクラスです。
    /// </remarks>
    public partial class E050_010_TankaMasterMaintenance : E0E0_000_BaseE_MasterMaintenance
    {
        #region private
        /// <summary>
        /// Expects sedaiList to hold a selected UdtSedaiRet, because SelectedItem is cast to that
        /// type.
        /// </summary>
        private bool IsSelectedSedai(UdtMstSedaiKanriDetail list)
        {
            return (list.SEDAI_NO == ((UdtSedaiRet)(this.sedaiList.SelectedItem)).SEDAI_NO);
        }

        /// <summary>
        /// The handler is async void, so the caller never sees exceptions from the awaited reload;
        /// narrowing runs only if the reload succeeded.
        /// </summary>
        private async void btnShiborikomi_Click(object sender, RoutedEventArgs e)
        {
            var resultBool = await InitMstTanka();
            if (resultBool)
            {
                shiborikomiMstData();
            }
        }

        /// <summary>
        /// 絞込んだデータを読込します。
        /// </summary>
        public async Task<bool> InitMstTanka()
        {
            // The grid is detached before any await, so stale rows are not shown while the new
            // data loads.
            masterSpread.ItemsSource = null;
            masterSpread.Focus();
            importMstKenTankaList.Clear();

            // When there is no panel and no narrowing code, kenchikuSedaiNo keeps its previous
            // value.
            if (mitPanel != null)
            {
                //案件工程ごとの建築担当部署を取得
                if (!await setKenchikuSedaiNoAsync())
                {
                    return false;
                }
            }
            else
            {
                // 初期化時、絞込みコード設定されている場合
                if ((buken_no_shiborikomilist != null && buken_no_shiborikomilist.HasValue))
                {
                    if (!await setKenchikuSedaiNoAsyncShiborikomi())
                    {
                        return false;
                    }
                }
            }

            #region コンボボックスの設定

            // コンボ世代NOの設定
            if (sedaiList.ItemsSource == null)
            {
                // Each combo is filled only once, while ItemsSource is still null, so later
                // reloads keep the user's current choice.
                await settingSedaiCombo(kenchikuSedaiNo);
            }
            // コンボ単価区分の設定
            if (tankaKbnList.ItemsSource == null)
            {
                await settingTankaKbnCombo();
            }
            // This flag also gates the tree refresh below and is cleared at the end, so these
            // lists are refetched only after something sets it again.
            if (ComboChengeFlg == true)
            {
                // コンボ種目の設定
                var shumokuList = await getShumokuList();
                if (shumokuList == null)
                {
                    // getShumokuList has already shown an error and closed the window, so the
                    // reload stops here.
                    return false;
                }
                shumokuCombo.ItemsSource = shumokuList;

                // コンボ科目の設定
                shiborikomiKamokuList = await getKamokuList();
                kamokuCombo.ItemsSource = shiborikomiKamokuList;
            }

            #endregion

            // マスタ設定データ取得情報読込
            await GetSedaiNoAsync();

            //全行読込
            mstKenTankaList = await getMstTanka();

            if (ComboChengeFlg == true)
            {
                // Treeを更新
                await getMasterMainteTree();
            }

            shumokuCombo.UpdateProperties();

            // リフレッシュ処理
            refreshMasterFlg();

            // ComboBoxの変更で再取得する
            ComboChengeFlg = false;

            // This is reached only when no earlier step returned false.
            IsInitedFlg = true;

            return true;
        }

        /// <summary>
        /// Looks up the generation for the panel's property number; on a null reply it shows an
        /// error and leaves kenchikuSedaiNo unchanged.
        /// </summary>
        async Task<bool> setKenchikuSedaiNoAsync()
        {
            var prm = new WsReadSedaiNoPrm();
            prm.BukenNo = mitPanel.BukenInfo.BUKEN_NO;
            prm.MasterKbn = 0;

            //SEDAI_NOを取得
            var sedai = await GetSedaiNoAsync(prm);

            if (sedai == null)
            {
                MessageBox.Show(Message.EZ999_011, Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            kenchikuSedaiNo = sedai.SEDAI_NO;

            return true;
        }

        /// <summary>
        /// Does the same lookup as setKenchikuSedaiNoAsync, but keyed by buken_no_shiborikomilist,
        /// which the caller has checked for a value.
        /// </summary>
        async Task<bool> setKenchikuSedaiNoAsyncShiborikomi()
        {
            var prm = new WsReadSedaiNoPrm();
            prm.BukenNo = buken_no_shiborikomilist;
            prm.MasterKbn = 0;

            //SEDAI_NOを取得
            var sedai = await GetSedaiNoAsync(prm);

            if (sedai == null)
            {
                MessageBox.Show(Message.EZ999_011, Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            kenchikuSedaiNo = sedai.SEDAI_NO;

            return true;
        }

        /// <summary>
        /// Fetches the category list from the web service; on failure it shows an error, closes the
        /// window and returns null.
        /// </summary>
        private async Task<IEnumerable<UdtMstShumoku>> getShumokuList()
        {

            HttpResponseMessage res;
            string status;

            EsHttpClient client = EsHttpClient.Instance;

            WsMstShumokuKamokuSaimokuKey wsKey = new WsMstShumokuKamokuSaimokuKey();
            // The key uses shumokuKamokuSedaiNo, which is a separate field from kenchikuSedaiNo.
            wsKey.SEDAI_NO = this.shumokuKamokuSedaiNo;

            // The request carries a single parameter entry whose three codes are all null.
            UdtShumokuKamokuSaimokuPrm wksPrm = new UdtShumokuKamokuSaimokuPrm
            {
                SHUMOKU_CD = null,
                KAMOKU_CD = null,
                SAIMOKU_CD = null,
            };

            wsKey.ShumokuKamokuSaimokuPrm = new List<UdtShumokuKamokuSaimokuPrm>
            {
                wksPrm,
            };

            res = await client.SendRequestAsync(this, "K0E0_MstShumokuKamokuSaimoku.svc/GetMstShumokuList", wsKey);
            status = ServiceUtility.GetStatus(res);
            // Enum.Parse throws if the status text is not a member name; either the error status
            // or a null body counts as failure.
            if ((K0E0_GET_MST_SHUMOKU_LIST)Enum.Parse(typeof(K0E0_GET_MST_SHUMOKU_LIST), status) == K0E0_GET_MST_SHUMOKU_LIST.APP_CNS_E_GET_MST_SHUMOKU_LIST
                || ServiceUtility.GetResponseObject<IEnumerable<UdtMstShumoku>>(res) == null)
            {
                MessageBox.Show(Message.EZ999_003, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                // 画面を閉じます。
                this.Close();
                return null;
            }

            // The body is deserialized a second time here for the return value.
            return ServiceUtility.GetResponseObject<IEnumerable<UdtMstShumoku>>(res);
        }
        #endregion
    }
}
