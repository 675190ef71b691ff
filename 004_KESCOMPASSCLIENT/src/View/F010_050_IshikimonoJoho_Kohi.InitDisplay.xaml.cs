/*
 * Loads two master lists from web services and builds cost rows from the current simulation data,
 * then rebuilds the cost grid while it is hidden. `initDisplay` runs the steps in a fixed order:
 * it fetches the night division list for the first valid detail's property number, then the
 * man-hour type master. It then rebuilds the grid columns, fills the rows, adds the total row,
 * shows the grid and finally applies borders and backgrounds. The fetched lists and the cost rows
 * are kept in the fields `yakan_Kbn`, `kosuShubetsu` and `kohiData`.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Net.Http;

using GC_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Threading.Tasks;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// F010_050_IshikimonoJoho_Kohi.xaml の相互作用ロジック
    /// </summary>
    public partial class F010_050_IshikimonoJoho_Kohi : KXamRibbonWindow
    {
        /// <summary>
        /// 工種別情報_工費のカラム
        /// </summary>
        private enum COL_ISHIKIMONO_JOHO_KOHI
        {
            /// <summary>
            /// Members take int values 0 upward in the order written, so inserting or reordering a
            /// member shifts the value of every member after it.
            /// </summary>
            TEI_KAKERITSU_CD,           // 低加率CD
            TOTAL_FLG,                  // トータルFlg
            JIDO_SAKUSEI_FLG,           // 自動作成Flg
            KOSU_SHUBETSU_CD,           // 工数種別コード
            KOSU_SHUBETSU_NM,           // 工数種別名
            YAKAN_CD,                   // 夜間コード
            YAKAN_NM,                   // 夜間名
            DISP_YAKAN_NM,              // 画面表示用夜間名
            YAKAN_WARIMASHI_RT,         // 夜間割増率
            MEISAI_KIN_UCHI_KBN,        // 明細金内訳区分
            KINGAKU_TAISHOGAI_CD,       // 金額対象外項目コード
            KINGAKU_TAISHOGAI_NM,       // 金額対象外項目名
            DISP_KINGAKU_TAISHOGAI_NM,  // 画面表示用金額対象外名
            KINGAKU_TAISHOGAI_BUGAKARI_KEISU, // 金額対象外部仮係数
            FROM_KG,                    // FROM KG
            FROM_KAKE_RT,               // FROM 掛率
            TEIKA_KG_KG,                // 低架かKG
            KOUSU,                      // 工数
            TO_KAKE_RT,                 // TO 掛率
            TO_KG,                      // TO KG
            TO_ROMU_TANKA,              // TO労務単価
            MEISAI_COUNT_SU,            // 明細数
            INITIAL_YAKAN_WARIMASHI_RT, // 初期夜間割増率
            INITIAL_TO_KAKE_RT,         // 初期のTO掛率
            INITIAL_TO_ROMU_TANKA,      // 初期のTO労務単価
            KIN_UCHI_FLG,               // 金内訳Flg
        }

        /// <summary>
        /// 工費情報を取得して画面を表示する
        /// </summary>
        private async Task initDisplay()
        {
            // The grid stays hidden until all rows and the total row are in place, so a half-built
            // grid is never on screen.
            setVisibility(Visibility.Hidden);
            // Clears any previously changed calculation data before the reload.
            changed_SimulationCalcData = null;

            // 夜間
            IEnumerable<UdtMstYakanKbnB> yakanList = await getYakanKbnList(simulationData.meisaiInfYukoList.FirstOrDefault().BUKEN_NO);
            // On a failed fetch this field is set to null and loading still goes on.
            yakan_Kbn = yakanList;

            // 工数種別
            IEnumerable<UdtMstKosuShubetsu> kosuList = await getKosuShubetsuMaster();
            // If the fetch fails, the window has already been closed and this field is null, but
            // `initDisplay` does not check for that and keeps going.
            kosuShubetsu = kosuList;

            // 工費情報
            IEnumerable<UdtSetsubiSimIshikiKohi> kohiList = getIshiki_Kohi(simulationData);
            kohiData = kohiList;

            // Detaches the old rows before the columns are recreated, so the new layout is not
            // bound to stale data.
            spd_ishikiMonoJoho_Kohi.ItemsSource = null;
            createDisplayDispOnly();
            setrowValue(kohiList);
            // Runs after `setrowValue`, so the total row is built from rows that are already
            // filled.
            setTotalRow();
            setVisibility(Visibility.Visible);
            // Borders and backgrounds are applied only after the grid is visible and fully
            // populated.
            setBorder();
            setBackground();
        }

        /// <summary>
        /// 夜間区分リストを取得する
        /// </summary>
        private async Task<IEnumerable<UdtMstYakanKbnB>> getYakanKbnList(int? bukenNo)
        {
            EsHttpClient client = EsHttpClient.Instance;
            HttpResponseMessage response = await client.SendRequestAsync<int?>(this, "K0C0_MstYakanKbnB.svc/GetMstYakanKbnBList", bukenNo);
            string status = ServiceUtility.GetStatus(response);

            // `Enum.Parse` throws if the status text is not a member name of the enum. An error
            // status and a missing response body are both handled as a failure.
            if ((ServiceStatusConstant.K0C0_MST_YAKAN_KBN_B)Enum.Parse(typeof(ServiceStatusConstant.K0C0_MST_YAKAN_KBN_B), status) == ServiceStatusConstant.K0C0_MST_YAKAN_KBN_B.ERROR
                || ServiceUtility.GetResponseObject<IEnumerable<UdtMstYakanKbnB>>(response) == null)
            {
                MessageBox.Show(string.Format(Resource.Display.TXT_YAKAN_KBN_LIST, Resource.Message.EB010_011), Resource.Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                // Unlike the man-hour master, a failure here shows the error dialog but leaves the
                // window open.
                return null;
            }

            return ServiceUtility.GetResponseObject<IEnumerable<UdtMstYakanKbnB>>(response);
        }

        /// <summary>
        /// 工数種別マスタを取得する
        /// </summary>
        private async Task<IEnumerable<UdtMstKosuShubetsu>> getKosuShubetsuMaster()
        {
            EsHttpClient client = EsHttpClient.Instance;
            HttpResponseMessage response = await client.SendRequestAsync(this, "K0A0_MstKosuShubetsu.svc/GetMstKosuShubetsuList");
            string status = ServiceUtility.GetStatus(response);

            if ((ServiceStatusConstant.K0A0_MST_KOSU_SHUBETSU)Enum.Parse(typeof(ServiceStatusConstant.K0A0_MST_KOSU_SHUBETSU), status) == ServiceStatusConstant.K0A0_MST_KOSU_SHUBETSU.ERROR
                || ServiceUtility.GetResponseObject<IEnumerable<UdtMstKosuShubetsu>>(response) == null)
            {
                MessageBox.Show(string.Format(Resource.Display.TXT_KOSU_SHUBETSU_MST, Resource.Message.EB010_011), Resource.Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                // A missing man-hour type master closes the window before returning null.
                this.Close();
                return null;
            }

            return ServiceUtility.GetResponseObject<IEnumerable<UdtMstKosuShubetsu>>(response);
        }
    }
}
