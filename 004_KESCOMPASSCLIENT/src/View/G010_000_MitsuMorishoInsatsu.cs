/*
 * These methods call web services through the shared EsHttpClient instance. Each one turns the
 * returned status string into that operation's status enum with Enum.Parse and stops with null or
 * false when it equals ERROR; otherwise it deserializes the response. UpdateSyousaiUchiwakeTree
 * stores its tree in uchiwakeTreeShitei and may set uchiwakeflg. UchiwakeTreeEximp_Scroll rebuilds
 * uchiwakeTree and allUchiwakeTree through Z020_010_ExportItemTree, taking one of two paths
 * depending on whether utiwakeNo is null. Every request is built from ioProjectBukenInf or a
 * passed-in UdtBukenInf, so that data must be populated before these are called.
 */
#region Using namespace

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Utility;

#endregion

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// G010_000_MitsuMorishoInsatsu.xaml の相互作用ロジック
    /// </summary>
    public partial class G010_000_MitsuMorishoInsatsu : KXamRibbonWindow
    {
        /// <summary>
        /// 金額計算結果を取得する。
        /// </summary>
        /// <returns>IEnumerable UdtKagamiKingakuRet</returns>
        public async Task<IEnumerable<UdtKagamiKingakuRet>> UpdateKingakuAsync()
        {
            var httpClient = EsHttpClient.Instance;

            // The request body is the result of ioProjectBukenInf.GetCopy(), not just the property
            // number used as the key by the other methods.
            var response = await httpClient.SendRequestAsync(this, "C031_KagamiYokosho.svc/GetKingakuKeisan", ioProjectBukenInf.GetCopy());

            var status = ServiceUtility.GetStatus(response);

            // Enum.Parse throws if the status string is not a member name of the enum. Only ERROR
            // leads to null; every other status goes on to deserialization.
            if ((ServiceStatusConstant.C031_GET_KINGAKU_KEISAN)Enum.Parse(typeof(ServiceStatusConstant.C031_GET_KINGAKU_KEISAN), status) ==
                ServiceStatusConstant.C031_GET_KINGAKU_KEISAN.ERROR)
            {
                return null;
            }

            return ServiceUtility.GetResponseObject<IEnumerable<UdtKagamiKingakuRet>>(response);
        }

        /// <summary>
        /// 詳細参照で表示する件名内訳Treeを作成する。
        /// </summary>
        /// <param name="bInfo">物件情報</param>
        /// <returns>作成 : true / 作成失敗 : false</returns>
        public async Task<bool> UpdateSyousaiUchiwakeTree(UdtBukenInf bInfo)
        {
            var req = new WsUchiwakeSelect();
            req.BukenNo = bInfo.BUKEN_NO;

            var httpClient = EsHttpClient.Instance;

            var response = await httpClient.SendRequestAsync(this, "G010_MitsumoriShoshiki.svc/GetShiteiUchiwakeTree", req);

            var status = ServiceUtility.GetStatus(response);

            if ((ServiceStatusConstant.G010_GET_BUKKEN_UCHIWAKE_TREE)Enum.Parse(typeof(ServiceStatusConstant.G010_GET_BUKKEN_UCHIWAKE_TREE), status) ==
                ServiceStatusConstant.G010_GET_BUKKEN_UCHIWAKE_TREE.ERROR)
            {
                return false;
            }

            // The full tree is kept in the field regardless of how many entries are flagged for
            // printing.
            uchiwakeTreeShitei = ServiceUtility.GetResponseObject<IEnumerable<UdtReadUchiwakeTreeRetShitei>>(response);

            var uchiwakePrintView = (from x in uchiwakeTreeShitei
                                     where x.SHITEI_PRINT_KBN == 1
                                     select x);

            // IsChecked is a nullable bool, so == true treats null as unchecked. uchiwakeflg is
            // only ever set to true here and never reset. For example, three entries with one
            // SHITEI_PRINT_KBN of 1 and the box checked give true; with the box unchecked the flag
            // keeps its previous value.
            if (uchiwakePrintView.Count() > 0 &&
                this.uchiwakePrtKaisoShitei.IsChecked == true) 
            {
                uchiwakeflg = true;
            }

            return true;
        }

        /// <summary>
        /// 内訳Tree表示。
        /// </summary>
        /// <returns>更新 : true / 取得失敗 : false</returns>
        public async Task<bool> UchiwakeTreeEximp_Scroll()
        {
            // 内訳NOが指定されていない場合は現在の内訳Treeから表示用に更新する
            if (utiwakeNo == null)
            {
                // With no breakdown number, the tree is rebuilt from the current uchiwakeTree
                // without calling the tree-list service.
                var tmp = new Z020_010_ExportItemTree(ioProjectBukenInf, uchiwakeTree, utiwakeNo, false, false);

                await tmp.getUchiwake();

                // 内訳Treeを表示用に更新する
                this.uchiwakeTree = tmp.UchiwakeTreeRet;
                // On this path allUchiwakeTree is derived from the rebuilt display tree, whereas
                // the other path derives it from the service's full list.
                this.allUchiwakeTree = CommonUtility.DeepCopy(this.uchiwakeTree);
                return true;
            }

            var keyParam = new UdtKeyBukenUchiwakePrm();
            keyParam.BUKEN_NO = ioProjectBukenInf.BUKEN_NO;
            keyParam.UCHIWAKE_NO = utiwakeNo;

            var req = new WsUchiwakeSelect();
            req.BukenNo = ioProjectBukenInf.BUKEN_NO;

            var httpClient = EsHttpClient.Instance;

            // 内訳Treeの取得
            var response = await httpClient.SendRequestAsync(this, "Z020_UchiwakeTree.svc/GetUchiwakeTree", req);

            var status = ServiceUtility.GetStatus(response);

            if ((ServiceStatusConstant.Z020_GET_UCHIWAKE_TREE_LIST)Enum.Parse(typeof(ServiceStatusConstant.Z020_GET_UCHIWAKE_TREE_LIST), status) ==
                ServiceStatusConstant.Z020_GET_UCHIWAKE_TREE_LIST.ERROR)
            {
                return false;
            }

            var treeList = ServiceUtility.GetResponseObject<IEnumerable<UdtReadUchiwakeTreeRet>>(response);
            // allUchiwakeTree is set before the display tree is rebuilt, so it holds the service
            // list rather than the export result.
            this.allUchiwakeTree = CommonUtility.DeepCopy(treeList);

            // The current uchiwakeTree is passed in before it is replaced, together with
            // utiwakeNo.
            var eximp = new Z020_010_ExportItemTree(ioProjectBukenInf, uchiwakeTree, utiwakeNo, false, false);

            await eximp.getUchiwake();

            // 内訳Treeを表示用に更新する
            this.uchiwakeTree = eximp.UchiwakeTreeRet;
            // uchiwakeTreeGenKaisou is updated only on this path; the null utiwakeNo path leaves
            // it unchanged.
            this.uchiwakeTreeGenKaisou = this.uchiwakeTree;
            return true;
        }

        /// <summary>
        /// 封かん印刷データ出力(原本データ)
        /// </summary>
        /// <returns>WsDatateikyoRet</returns>
        public async Task<WsDatateikyoRet> OutputFuukan()
        {
            var getPrm = new UdtDatateikyoPrm();
            getPrm.BUKEN_NO = ioProjectBukenInf.BUKEN_NO;

            var httpClient = EsHttpClient.Instance;
            var response = await httpClient.SendRequestAsync(this, "G030_SekisanMeisaiWakuInsatsuShiyoSetteiAtena.svc/GetFuukanOutput", getPrm);

            // Unlike the other methods, a null response is checked before GetStatus is called on
            // it.
            if (response == null)
            {
                return null;
            }

            var status = ServiceUtility.GetStatus(response);

            // エラーの場合は処理終了
            if ((K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.G030_GET_FUUKAN_OUTPUT)Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.G030_GET_FUUKAN_OUTPUT), status) ==
                K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.G030_GET_FUUKAN_OUTPUT.ERROR)
            {
                // Both a missing response and an ERROR status return null, so callers see the same
                // value for either case.
                return null;
            }

            return ServiceUtility.GetResponseObject<WsDatateikyoRet>(response);
        }
    }
}
