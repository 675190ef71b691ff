/*
 * Fetches price-related data from web services for the comparison window, and fills each project
 * property with its MOTO and TEI amounts and their per-area unit prices. The two fill loops call
 * getKagamiKingaku for one item at a time, awaiting each call before the next. They skip items
 * whose OYA_BUKEN_FLG has a value and stop as soon as the window is no longer loaded. An NG
 * service status becomes null values rather than an exception, so callers must expect null lists
 * and null amounts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using BRATEFEN.Utility;
using static K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class C150_010_GaiyoBunsekiHikaku : KXamRibbonWindow
    {
        #region 列挙型

        /// <summary>
        /// Explicit values pin each member to a fixed number: DELETE is 0, BUKEN_NM is 1 and
        /// CONTENT_TANI is 2.
        /// </summary>
        private enum COLUMN_HEADER
        {
            /// <summary>
            /// 削除ボタン
            /// </summary>
            DELETE = 0,
            /// <summary>
            /// 物件名
            /// </summary>
            BUKEN_NM = 1,
            /// <summary>
            /// 単位
            /// </summary>
            CONTENT_TANI = 2
        }

        /// <summary>
        /// No explicit values, so the members number 0, 1 and 2 in declaration order.
        /// </summary>
        private enum COLUMN_HEADER_COL_INF
        {
            /// <summary>
            /// 削除ボタン
            /// </summary>
            DELETE,
            /// <summary>
            /// 左欄物件
            /// </summary>
            LEFT,
            /// <summary>
            /// 右欄物件
            /// </summary>
            RIGHT
        }
        #endregion

        #region メソッド

        /// <summary>
        /// Posts BukenNo and TeiKakeritsuSedaiNo to the Gentani master service. It returns null on
        /// an NG status, otherwise the returned list copied with ToList.
        /// </summary>
        private async Task<IEnumerable<UdtMstGentani>> getGentaniList(int? bukenNo, int? teikakeSedaiNo)
        {
            var httpClient = EsHttpClient.Instance;

            WsMstMainteGentani source = new WsMstMainteGentani();
            source.BukenNo = bukenNo;
            // Sends an empty sequence rather than null, so the request body always carries a
            // GentaniList.
            source.GentaniList = Enumerable.Empty<UdtMstGentani>();
            source.TeiKakeritsuSedaiNo = teikakeSedaiNo;

            var response = await httpClient.SendAbsoluteRequestAsync<WsMstMainteGentani>(
               url: "K0C0_MstGentani.svc/GetMstGentani",
               content: source);

            var status = ServiceUtility.GetStatus(response);
            var prm = ServiceUtility.GetResponseObject<WsMstMainteGentani>(response);

            // Enum.Parse throws if the status string is not a member name of K0C0_GET_GENTANI.
            if ((K0C0_GET_GENTANI)Enum.Parse(typeof(K0C0_GET_GENTANI), status) ==
                    ServiceStatusConstant.K0C0_GET_GENTANI.NG)
            {
                return null;
            }

            return prm.GentaniList.ToList();
        }

        /// <summary>
        /// Sends no request body and returns every Gentani info row, or null when the status parses
        /// to NG.
        /// </summary>
        private async Task<IEnumerable<UdtGentaniJoho>> getGentaniJohoAll()
        {
            var httpClient = EsHttpClient.Instance;
            var response = await httpClient.SendAbsoluteRequestAsync(
                url: "C150_GaiyoBunsekiHikaku.svc/GetGentaniJohoAll");

            var status = ServiceUtility.GetStatus(response);

            if ((C150_GET_GENTANI_ALL)Enum.Parse(typeof(C150_GET_GENTANI_ALL), status) ==
                    ServiceStatusConstant.C150_GET_GENTANI_ALL.NG)
            {
                return null;
            }
            return ServiceUtility.GetResponseObject<IEnumerable<UdtGentaniJoho>>(response);
        }

        #region 値取得系

        /// <summary>
        /// 物件の補正前鏡額を取得する
        /// </summary>
        /// <param name="pjBukenList">計算対象物件</param>
        private async void GetHoseimaeKagamiKingakuFromBuken(IEnumerable<UdtIOProjectBukenInf> pjBukenList)
        {
            // Only items whose OYA_BUKEN_FLG is null are computed; items with any flag value keep
            // their current amounts.
            foreach (var item in pjBukenList.Where(item => !item.OYA_BUKEN_FLG.HasValue))
            {
                var kagamiKgs = await getKagamiKingaku(item);

                // Close等でwindowが無効になった時は処理を終了する
                if (!this.IsLoaded) break;

                item.MOTO_KG = kagamiKgs.Item1;
                item.TEI_KG = kagamiKgs.Item2;
                item.MOTO_KG_ZEI_KOMI = kagamiKgs.Item3;
                item.TEI_KG_ZEI_KOMI = kagamiKgs.Item4;
                // A missing NOBEYUKA_MENSEKI becomes 0, which sends the item to the else branch,
                // so both unit prices are set to 0.
                var area = item.NOBEYUKA_MENSEKI.HasValue
                                ? ChangeValueUtility.ChangeArea(item.NOBEYUKA_MENSEKI.Value)
                                : 0;
                if (area.HasValue && area.Value != 0 && area.HasValue)
                {
                    // Nullable division passes null through: a null MOTO amount gives a null unit
                    // price. For example, 3,000,000 over a converted area of 100 gives 30,000.
                    item.MOTO_TSUBO_TANKA = kagamiKgs.Item1 / area.Value;
                    item.TEI_TSUBO_TANKA = kagamiKgs.Item2 / area.Value;
                }
                else
                {
                    item.MOTO_TSUBO_TANKA = 0;
                    item.TEI_TSUBO_TANKA = 0;
                }
            }
        }

        /// <summary>
        /// 物件の補正前鏡額を取得する
        /// </summary>
        /// <param name="pjBukenList">計算対象物件</param>
        private async void GetHoseimaeKagamiKingakuFromBukenForCluster(IEnumerable<VmOutputGraph> pjBukenList)
        {
            foreach (var item in pjBukenList.Where(item => !item.OYA_BUKEN_FLG.HasValue))
            {
                var kagamiKgs = await getKagamiKingaku(item.BUKEN_INF);

                // Close等でwindowが無効になった時は処理を終了する
                if (!this.IsLoaded) break;

                item.MOTO_KG = kagamiKgs.Item1;
                item.TEI_KG = kagamiKgs.Item2;
                item.MOTO_KG_ZEI_KOMI = kagamiKgs.Item3;
                item.TEI_KG_ZEI_KOMI = kagamiKgs.Item4;
                var area = item.NOBEYUKA_MENSEKI.HasValue
                                ? ChangeValueUtility.ChangeArea(item.NOBEYUKA_MENSEKI.Value)
                                : 0;
                // area is 0 when NOBEYUKA_MENSEKI is absent, so this branch runs only for a
                // non-null, non-zero converted area.
                if (area.HasValue && area.Value != 0 && area.HasValue)
                {
                    item.MOTO_TSUBO_TANKA = kagamiKgs.Item1 / area.Value;
                    item.TEI_TSUBO_TANKA = kagamiKgs.Item2 / area.Value;
                }
                else
                {
                    item.MOTO_TSUBO_TANKA = 0;
                    item.TEI_TSUBO_TANKA = 0;
                }
            }
        }


        /// <summary>
        /// 物件の補正前鏡額を取得する
        /// </summary>
        private async Task<Tuple<decimal?, decimal?, decimal?, decimal?>> getKagamiKingaku(UdtIOProjectBukenInf pjBuken)
        {
            var httpClient = EsHttpClient.Instance;
            // No window is passed with this request.
            var response = await httpClient.SendRequestAsync<UdtIOProjectBukenInf>
            (
                win: null,
                requestUri: "C031_KagamiYokosho.svc/GetKingakuKeisan",
                obj: pjBuken
            );

            var status = ServiceUtility.GetStatus(response);

            if ((C031_GET_KINGAKU_KEISAN)Enum.Parse(typeof(C031_GET_KINGAKU_KEISAN), status) ==
                ServiceStatusConstant.C031_GET_KINGAKU_KEISAN.NG)
            {
                // An NG status yields four nulls, so the callers store null amounts instead of
                // failing.
                return Tuple.Create<decimal?, decimal?, decimal?, decimal?>
                (
                    null, null, null, null
                );
            }

            var prm = ServiceUtility.GetResponseObject<IEnumerable<UdtKagamiKingakuRet>>(response);

            // Copying to an array once lets the two filters below scan it without enumerating the
            // response again.
            var prmArray = prm.ToArray();
            if (prmArray.Length == 0)
            {
                return Tuple.Create<decimal?, decimal?, decimal?, decimal?>
                (
                    null, null, null, null
                );
            }

            decimal? motoKojiKg = null;
            decimal? motoZeiKomi = null;
            decimal? teiKojiKg = null;
            decimal? teiZeiKomi = null;

            var motoKagami_Result = prmArray.Where(item => item.MOTO_TEI_KBN == (int)KagamiKbn.MOTO);
            // A value is taken only when exactly one MOTO row exists; zero or duplicate rows leave
            // both MOTO values null.
            if (motoKagami_Result.Count() == 1)
            {
                var motoKagami = motoKagami_Result.First();
                motoKojiKg = motoKagami.KOJI_KG;
                motoZeiKomi = motoKagami.SOGOKEI_KG;
            }

            var teiKagami_Result = prmArray.Where(item => item.MOTO_TEI_KBN == (int)KagamiKbn.TEI);
            // The same exactly-one rule applies to TEI rows, independently of the MOTO result.
            if (teiKagami_Result.Count() == 1)
            {
                var teiKagami = teiKagami_Result.First();
                teiKojiKg = teiKagami.KOJI_KG;
                teiZeiKomi = teiKagami.SOGOKEI_KG;
            }

            return Tuple.Create(motoKojiKg, teiKojiKg, motoZeiKomi, teiZeiKomi);
        }

        #endregion 値取得系

        #endregion メソッド
    }
}
