/*
 * Loads the data for the size unit-price master maintenance screen and refreshes the grid whenever
 * the display-category combo selection changes. The handler first makes sure the generation combo
 * is filled, then pulls the size unit-price list for the selected generation. When ComboChengeFlg
 * is set, it also reloads the name combo, the tekiyo info combo and the name/tekiyo tree. Every
 * service call follows one pattern: on an NG status or an empty payload it shows an error dialog,
 * closes the window and returns null or false. The results are stored in shared fields that
 * shiborikomiMstData and refreshMasterFlg then use.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Net.Http;
using System.Threading.Tasks;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using Resource = K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;


namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// K0E0_006_SizeTankaMasterMaintenance.xaml の相互作用ロジック
    /// </summary>
    public partial class K0E0_006_SizeTankaMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {

        #region 画面表示処理

        /// <summary>
        /// 表示区分コンボ設定
        /// </summary>
        private async void comboEdit_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            masterSpread.Focus();
            //import一時保存リストのクリア
            importMstSizeTankaList.Clear();
            // The generation combo must have items before getMstSizeTanka reads
            // sedaiList.SelectedValue, so it is filled here on the first pass.
            if (sedaiList.ItemsSource == null)
            {
                await settingSedaiCombo();
            }

            // The name and tekiyo combos are reloaded only while the flag is set; the flag is
            // cleared at the end of this handler.
            if(this.ComboChengeFlg == true)
            {
                //名称コンボを設定する
                meishoCombo.ItemsSource = await getBuzaiMeishoList();

                //商品SC挿入テーブルをもとに、適用情報リストを作成する（重複行も取得）
                shiborikomiTekiyoInfoList = await getBuzaiTekiyoInfoList();

                //コンボにデータをセット
                tekiyoInfoCombo.ItemsSource = shiborikomiTekiyoInfoList;
            }

            //サイズ単価マスタ情報を取得する
            mstSizeTankaList = await getMstSizeTanka();

            // The tree is fetched after the size unit-price list, and its bool result is not
            // checked here.
            if (this.ComboChengeFlg == true)
            {
                //コンボ・ボタン設定制御
                await getMasterMainteTree();
            }

            //表示データ抽出
            shiborikomiMstData();

            //名称コンボの幅調整
            ((GrapeCity.Windows.SpreadGrid.CellTypeBase)meishoCombo).UpdateProperties();

            // Clearing the flag last means a later selection change refetches only the size
            // unit-price list, unless the flag is set again before then.
            refreshMasterFlg();
            ComboChengeFlg = false;
        }

        /// <summary>
        /// 工事部材名称コンボ設定
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtMstBuzaiMeisho>> getBuzaiMeishoList()
        {
            // The request carries a single parameter whose name and tekiyo codes are both null.
            EsHttpClient client = EsHttpClient.Instance;
            WsMstMeishoTekiyoKey prm = new WsMstMeishoTekiyoKey();

            UdtMeishoTekiyoPrm param = new UdtMeishoTekiyoPrm()
            {
                MEISHO_CD = null,
                TEKIYO_CD = null
            };

            prm.MeishoTekiyoPrm = new List<UdtMeishoTekiyoPrm>() { param };

            var response = await client.SendRequestAsync
                (this, "K0E0_MstMeishoTekiyo.svc/GetMstBuzaiMeishoList", prm);

            // The status string is parsed into the endpoint's enum. Because of the short-circuit,
            // the payload is deserialized for the null check only when the status is not NG.
            string retStatus = ServiceUtility.GetStatus(response);
            if (ServiceStatusConstant.K0E0_GET_MST_MEISHO_LIST.NG ==
                (ServiceStatusConstant.K0E0_GET_MST_MEISHO_LIST)Enum.Parse(
                typeof(ServiceStatusConstant.K0E0_GET_MST_MEISHO_LIST), retStatus)
                || ServiceUtility.GetResponseObject<IEnumerable<UdtMstBuzaiMeisho>>(response) == null)
            {
                MessageBox.Show
                (Resource.Message.EZ999_003, Resource.Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                // After closing, null is returned, and the caller still assigns it to
                // meishoCombo.ItemsSource and carries on with the handler.
                this.Close();

                return null;
            }

            return ServiceUtility.GetResponseObject<IEnumerable<UdtMstBuzaiMeisho>>(response);
        }

        /// <summary>
        /// 工事部材摘要情報リスト作成
        /// </summary>
        private async Task<IEnumerable<UdtMstBuzaiTekiyoInf>> getBuzaiTekiyoInfoList()
        {

            // Builds the same request shape as getBuzaiMeishoList but sends it to the tekiyo info
            // endpoint.
            EsHttpClient client = EsHttpClient.Instance;
            WsMstMeishoTekiyoKey prm = new WsMstMeishoTekiyoKey();

            UdtMeishoTekiyoPrm param = new UdtMeishoTekiyoPrm()
            {
                MEISHO_CD = null,
                TEKIYO_CD = null
            };

            prm.MeishoTekiyoPrm = new List<UdtMeishoTekiyoPrm>() { param };

            var response = await client.SendRequestAsync
                (this, "K0E0_MstMeishoTekiyo.svc/GetMstBuzaiTekiyoInfoList", prm);

            string retStatus = ServiceUtility.GetStatus(response);
            if (ServiceStatusConstant.K0E0_GET_MST_TEKIYO_INFO_LIST.NG ==
                (ServiceStatusConstant.K0E0_GET_MST_TEKIYO_INFO_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0E0_GET_MST_TEKIYO_INFO_LIST), retStatus)
                || ServiceUtility.GetResponseObject<IEnumerable<UdtMstBuzaiTekiyo>>(response) == null)
            {
                MessageBox.Show
                (Resource.Message.EZ999_003, Resource.Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                this.Close();

                return null;
            }

            // The payload is deserialized again here. The caller keeps it in
            // shiborikomiTekiyoInfoList and also binds it to tekiyoInfoCombo.
            return ServiceUtility.GetResponseObject<IEnumerable<UdtMstBuzaiTekiyoInf>>(response);

         }

        #endregion

        #region メンテナンス処理

        /// <summary>
        /// マスタメンテを取得
        /// </summary>
        private async Task<bool> getMasterMainteTree()
        {
            EsHttpClient client = EsHttpClient.Instance;
            WsMstMeishoTekiyoKey prm = new WsMstMeishoTekiyoKey();

            UdtMeishoTekiyoPrm param = new UdtMeishoTekiyoPrm()
            {
                MEISHO_CD = null,
                TEKIYO_CD = null
            };

            prm.MeishoTekiyoPrm = new List<UdtMeishoTekiyoPrm>() { param };

            var response = await client.SendRequestAsync
                (this, "K0E0_MstSizeTanka.svc/GetMstMeishoTekiyoTree", prm);

            string retStatus = ServiceUtility.GetStatus(response);
            // On NG or a null tree, false is returned after the window is closed, and
            // meishoTekiyoTreeData is left as it was.
            if (ServiceStatusConstant.K0E0_GET_MEISHO_TEKIYO_TREE.NG ==
                (ServiceStatusConstant.K0E0_GET_MEISHO_TEKIYO_TREE)Enum.Parse(typeof(ServiceStatusConstant.K0E0_GET_MEISHO_TEKIYO_TREE), retStatus)
                || ServiceUtility.GetResponseObject<IEnumerable<UdtMeishoTekiyoTree>>(response) == null)
            {
                MessageBox.Show
                (Resource.Message.EZ999_003, Resource.Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                this.Close();
                return false;
            }

            // The tree is kept in a field rather than returned, so that other code can read it
            // later.
            meishoTekiyoTreeData = ServiceUtility.GetResponseObject<IEnumerable<UdtMeishoTekiyoTree>>(response);

            return true;
        }

        #endregion

        #region サービス呼出

        /// <summary>
        /// サイズ単価マスタ情報を取得
        /// </summary>
        private async Task<IEnumerable<UdtMstSizeTanka>> getMstSizeTanka()
        {
            EsHttpClient client = EsHttpClient.Instance;

            // SelectedValue is unboxed to int and then widened to int?, so the selected generation
            // must hold a boxed int; a null selection throws before any request is sent.
            var response = await client.SendRequestAsync
                (this, "K0E0_MstSizeTanka.svc/GetMstSizeTankaList", (int?)(int)sedaiList.SelectedValue);

            string retStatus = ServiceUtility.GetStatus(response);
            // This uses the same status and null-payload check as the other calls, against the
            // size unit-price enum.
            if (ServiceStatusConstant.K0E0_MST_SIZE_TANKA.NG == 
                (ServiceStatusConstant.K0E0_MST_SIZE_TANKA)Enum.Parse(typeof(ServiceStatusConstant.K0E0_MST_SIZE_TANKA), retStatus)
                || ServiceUtility.GetResponseObject<IEnumerable<UdtMstSizeTanka>>(response) == null)
            {
                MessageBox.Show
                (Resource.Message.EZ999_003, Resource.Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                this.Close();
                return null;
            }

            // The response is deserialized a second time for the return value; the caller stores
            // the result in mstSizeTankaList.
            return ServiceUtility.GetResponseObject<IEnumerable<UdtMstSizeTanka>>(response);

        }

        #endregion

    }
}
