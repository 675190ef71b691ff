/*
 * Loads master lists from server services and binds each one to combo-box cell types on the panel.
 * Every loader follows the same path: it awaits a request through the shared EsHttpClient instance
 * and parses the status string into that service's own status enum. An NG status or a null
 * deserialized list counts as failure, which shows an error dialog and returns false. On success
 * it sets the display and value paths, assigns the list as an array to ItemsSource and calls
 * UpdateProperties. LoadHasuKbnAsync feeds two cell types from one response and, on failure, also
 * sets DialogResult once the window is loaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using K_ESCOMPASS_CLIENT.Common.Utility;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Resource;
using System.Windows.Controls.Primitives;
using K_ESCOMPASS_COMMON_LIB.Constant;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.Model;
using System.Net.Http;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB;
using System.Windows.Shell;
using System.Windows.Interop;
using K_ESCOMPASS_COMMON_LIB.Utility;
using System.Linq.Expressions;
using System.Collections;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 部材マスタメンテナンス画面.
    /// </summary>
    public partial class K0E0_031_BuzaiMasterMaintenance : K000_BaseMasterMaintenance
    {
        /// <summary>
        /// 表示部に調達分類データをバインドします。
        /// </summary>
        private async Task<bool> LoadChotatsuBunruiAsync()
        {
            // HTTP通信クライアント
            var client = EsHttpClient.Instance;
            // 通信結果
            HttpResponseMessage response;
            // HTTPステータス
            string httpStatus;
            // 調達分類リスト
            IEnumerable<UdtMstChotatsuBunrui> chotatsuBunruiList;

            // 調達分類取得
            response = await client.SendRequestAsync((System.Windows.Window)null, "K0A0_MstChotatsuBunrui.svc/GetChotatsuBunruiList");

            // Enum.Parse below must match this string to a member name of the status enum; a
            // string naming no member makes Enum.Parse throw instead of reaching the error dialog.
            httpStatus = ServiceUtility.GetStatus(response);
            // HTTPステータスチェック
            if ((ServiceStatusConstant.K0A0_MST_CHOTATSU_BUNRUI)Enum.Parse(typeof(ServiceStatusConstant.K0A0_MST_CHOTATSU_BUNRUI), httpStatus) == (ServiceStatusConstant.K0A0_MST_CHOTATSU_BUNRUI.NG)
                || ServiceUtility.GetResponseObject<IEnumerable<UdtMstChotatsuBunrui>>(response) == null)
            {
                // Reached on an NG status or a null body; no combo property has been touched yet,
                // so the cell type keeps whatever it held before.
                MessageBox.Show(MstMessage.EK0E0_010, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                // The caller gets false and can stop; the window stays open here.
                return false;
            }

            // Only referenced inside the lambdas passed to GetPropertyName; its property values
            // are never read, so a blank instance serves.
            UdtMstChotatsuBunrui chotatsuBunrui = new UdtMstChotatsuBunrui();

            //調達分類コンボボックス
            panel.chotatsuBunruiCellType.ContentPath = CommonUtility.GetPropertyName(() => chotatsuBunrui.CHOTATSU_BUNRUI_NM);
            // ContentPath names the property shown in the drop-down and SelectedValuePath the one
            // kept as the cell value, so the cell holds the code while the name is displayed.
            panel.chotatsuBunruiCellType.SelectedValuePath = CommonUtility.GetPropertyName(() => chotatsuBunrui.CHOTATSU_BUNRUI_CD);
            // The body is read again here rather than reusing the value tested in the failure
            // check.
            chotatsuBunruiList = ServiceUtility.GetResponseObject<IEnumerable<UdtMstChotatsuBunrui>>(response);
            // ToArray materializes the sequence, so the combo binds to a fixed array rather than a
            // lazily evaluated enumerable.
            panel.chotatsuBunruiCellType.ItemsSource = chotatsuBunruiList.ToArray();

            // 調達分類コンボボックスの値変更を行う
            panel.chotatsuBunruiCellType.UpdateProperties();

            // true means the paths and item source are set and the cell type has been refreshed.
            return true;
        }

        /// <summary>
        /// 表示部に定率引テーブルデータをバインドします。
        /// </summary>
        private async Task<bool> LoadTeiKakeritsuAsync()
        {
            // HTTP通信クライアント
            var client = EsHttpClient.Instance;
            // 通信結果
            HttpResponseMessage response;
            // HTTPステータス
            string httpStatus;
            // 定率引テーブルリスト
            IEnumerable<UdtMstTeiKakeritsu> teiKakeritsuList;

            // 定率引テーブル取得
            response = await client.SendRequestAsync((System.Windows.Window)null, "K0A0_MstTeiKakeritsu.svc/GetTeiKakeritsuList");

            // Same status handling as LoadChotatsuBunruiAsync, against this service's own status
            // enum.
            httpStatus = ServiceUtility.GetStatus(response);
            // HTTPステータスチェック
            if ((ServiceStatusConstant.K0A0_MST_TEI_KAKERITSU)Enum.Parse(typeof(ServiceStatusConstant.K0A0_MST_TEI_KAKERITSU), httpStatus) == (ServiceStatusConstant.K0A0_MST_TEI_KAKERITSU.NG)
                || ServiceUtility.GetResponseObject<IEnumerable<UdtMstTeiKakeritsu>>(response) == null)
            {
                // Same failure path as the other loaders, with its own message.
                MessageBox.Show(MstMessage.EK0E0_011, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            UdtMstTeiKakeritsu teiKakeritsu = new UdtMstTeiKakeritsu();

            //定率引テーブルコンボボックス
            panel.teiKakeritsuCellType.ContentPath = CommonUtility.GetPropertyName(() => teiKakeritsu.TEI_KAKERITSU_NM);
            panel.teiKakeritsuCellType.SelectedValuePath = CommonUtility.GetPropertyName(() => teiKakeritsu.TEI_KAKERITSU_CD);
            teiKakeritsuList = ServiceUtility.GetResponseObject<IEnumerable<UdtMstTeiKakeritsu>>(response);
            // Materialized so the combo holds a fixed array of rows.
            panel.teiKakeritsuCellType.ItemsSource = teiKakeritsuList.ToArray();

            // 定率引テーブルコンボボックスの値変更を行う
            panel.teiKakeritsuCellType.UpdateProperties();

            return true;
        }

        /// <summary>
        /// 表示部に端数処理区分テーブルデータをバインドします。
        /// </summary>
        private async Task<bool> LoadHasuKbnAsync()
        {
            // HTTP通信クライアント
            var client = EsHttpClient.Instance;
            // 通信結果
            HttpResponseMessage response;
            // HTTPステータス
            string httpStatus;
            // 端数処理区分リスト
            IEnumerable<UdtMstHasuKbn> hasuKbnList;

            // マスタデータ取得
            response = await client.SendRequestAsync((System.Windows.Window)null, "K0B0_MstHasuChoseiKbn.svc/GetHasuKbnList");

            // The status enum is specific to the rounding-category service, so its NG member is
            // checked separately from the other loaders.
            httpStatus = ServiceUtility.GetStatus(response);
            // HTTPステータスチェック
            if ((ServiceStatusConstant.K0B0_GET_HASUKBN_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0B0_GET_HASUKBN_LIST), httpStatus) == (ServiceStatusConstant.K0B0_GET_HASUKBN_LIST.NG)
                || ServiceUtility.GetResponseObject<IEnumerable<UdtMstHasuKbn>>(response) == null)
            {
                MessageBox.Show(MstMessage.EK0E0_012, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                // DialogResult is only set once the window has loaded; setting it on a window
                // opened with ShowDialog closes that window.
                if (IsLoaded)
                {
                    this.DialogResult = false;
                }
                // The false return still reaches the caller whether or not the window was closed
                // above.
                return false;
            }

            UdtMstHasuKbn hasuChosei = new UdtMstHasuKbn();

            // hasuChoseiCellType and kinHasuChoseiCellType share one item list, but each cell type
            // needs its own paths and ItemsSource.
            panel.hasuChoseiCellType.ContentPath = CommonUtility.GetPropertyName(() => hasuChosei.HASU_CHOSEI_NM);
            panel.hasuChoseiCellType.SelectedValuePath = CommonUtility.GetPropertyName(() => hasuChosei.HASU_CHOSEI_CD);
            // The body is read again here rather than reusing the value from the failure check.
            hasuKbnList = ServiceUtility.GetResponseObject<IEnumerable<UdtMstHasuKbn>>(response);
            panel.hasuChoseiCellType.ItemsSource = hasuKbnList.ToArray();
            // 端数調整コンボボックスの値変更を行う
            panel.hasuChoseiCellType.UpdateProperties();

            // Configured exactly like hasuChoseiCellType, so both columns display HASU_CHOSEI_NM
            // and store HASU_CHOSEI_CD.
            panel.kinHasuChoseiCellType.ContentPath = CommonUtility.GetPropertyName(() => hasuChosei.HASU_CHOSEI_NM);
            panel.kinHasuChoseiCellType.SelectedValuePath = CommonUtility.GetPropertyName(() => hasuChosei.HASU_CHOSEI_CD);
            // Read from the same response again; no second request is sent.
            hasuKbnList = ServiceUtility.GetResponseObject<IEnumerable<UdtMstHasuKbn>>(response);
            // A second ToArray gives this cell type its own array, separate from the one bound to
            // hasuChoseiCellType.
            panel.kinHasuChoseiCellType.ItemsSource = hasuKbnList.ToArray();
            // 金額端数調整コンボボックスの値変更を行う
            panel.kinHasuChoseiCellType.UpdateProperties();

            // true only after both rounding combos are bound and refreshed.
            return true;
        }

        /// <summary>
        /// 表示部に工数種別テーブルデータをバインドします。
        /// </summary>
        private async Task<bool> LoadKosuShubetsuAsync()
        {
            // HTTP通信クライアント
            var client = EsHttpClient.Instance;
            // 通信結果
            HttpResponseMessage response;
            // HTTPステータス
            string httpStatus;
            // 工数種別リスト
            IEnumerable<UdtMstKosuShubetsu> kosuShubetsuList;

            // マスタデータ取得
            response = await client.SendRequestAsync((System.Windows.Window)null, "K0A0_MstKosuShubetsu.svc/GetMstKosuShubetsuList");

            httpStatus = ServiceUtility.GetStatus(response);
            // HTTPステータスチェック
            if ((ServiceStatusConstant.K0A0_MST_KOSU_SHUBETSU)Enum.Parse(typeof(ServiceStatusConstant.K0A0_MST_KOSU_SHUBETSU), httpStatus) == (ServiceStatusConstant.K0A0_MST_KOSU_SHUBETSU.NG)
                || ServiceUtility.GetResponseObject<IEnumerable<UdtMstKosuShubetsu>>(response) == null)
            {
                // Same failure path as the other loaders; unlike LoadHasuKbnAsync it leaves
                // DialogResult unset.
                MessageBox.Show(MstMessage.EK0E0_013, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            // Used only inside the property-name lambdas below.
            UdtMstKosuShubetsu kosuShubetsu = new UdtMstKosuShubetsu();

            // Drop-down shows KOSU_SHUBETSU_NM while the cell keeps KOSU_SHUBETSU_CD.
            panel.kosuShubetsuCellType.ContentPath = CommonUtility.GetPropertyName(() => kosuShubetsu.KOSU_SHUBETSU_NM);
            panel.kosuShubetsuCellType.SelectedValuePath = CommonUtility.GetPropertyName(() => kosuShubetsu.KOSU_SHUBETSU_CD);
            kosuShubetsuList = ServiceUtility.GetResponseObject<IEnumerable<UdtMstKosuShubetsu>>(response);
            // Materialized before binding, as in the other loaders.
            panel.kosuShubetsuCellType.ItemsSource = kosuShubetsuList.ToArray();

            // 工数種別コンボボックスの値変更を行う
            panel.kosuShubetsuCellType.UpdateProperties();

            // true once the man-hour type combo is bound and refreshed.
            return true;
        }
    }
}
