/*
 * Fetches estimate data for the panel from the E010_Mitsumori web service: a same-generation
 * check, property initialization data, the estimate tree and detail rows. Each method sends one
 * request through the shared EsHttpClient instance and parses the returned status string into that
 * operation's own enum. If the status is anything other than normal end, it returns false or null;
 * otherwise it deserializes the response body. ShoriMode chooses between the per-contractor
 * endpoints and the standard ones. getMitsumoriTree also writes the tree, tax list, amount
 * dictionaries and setup details into panel fields, DataControl and MitsumoriCalc.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Grpsr = GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Common.Constant;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Threading.Tasks;
using System.Windows.Threading;
using K_ESCOMPASS_CLIENT.Common;
using Newtonsoft.Json;
using Grpsc = GrapeCity.Windows.SpreadGrid.Commands;
using System.Windows.Interop;
using System.Net.Http;
using Microsoft.Win32;
using System.Web;
using BRATEFEN.Common;
using BRATEFEN.Utility;
using static K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {

		/// <summary>
		/// 同じ世代Noの物件が存在するかを取得する
		/// </summary>
		/// <returns></returns>
		internal async Task<bool> checkSedaiNo()
		{
			// Without a property number there is nothing to check, so false is returned and no
			// request is sent.
			if ( !BukenInfo.BUKEN_NO.HasValue )
			{
				return false;
			}
			// The nullable BUKEN_NO itself is the request payload.
			var response = await EsHttpClient.Instance.SendRequestAsync( null, "E010_Mitsumori.svc/CheckSedaiNo", BukenInfo.BUKEN_NO );
			var status = ServiceUtility.GetStatus( response );
			// Any status other than normal end also returns false.
			if ( (ServiceStatusConstant.E010_CHECK_SEDAI_NO)Enum.Parse( typeof( ServiceStatusConstant.E010_CHECK_SEDAI_NO ), status ) != ServiceStatusConstant.E010_CHECK_SEDAI_NO.サービスを正常終了 )
			{
				return false;
			}

			return ServiceUtility.GetResponseObject<Boolean>( response );
		}

        /// <summary>
        /// 物件初期化データを取得する
        /// </summary>
        /// <returns>物件初期化データ</returns>
        private async Task<WsBukenInitializeInf> getBukenInitializeData()
        {
            // MasterKbn and KenchikuMasterKbn are sent as fixed values, and OptionCd carries the
            // current option code as an int.
            var param = new WsBukenInitializePrm();
            param.ProjectNo = this.BukenInfo.PROJECT_NO;
            param.BukenNo = this.BukenInfo.BUKEN_NO;
            param.MasterKbn = 18;
            param.KenchikuMasterKbn = 0;
            param.OptionCd = (int)KengenUtility.GetOptionCode();
            var response = await EsHttpClient.Instance.SendRequestAsync(null, "E010_Mitsumori.svc/GetBukenInitializeData", param);

            var status = ServiceUtility.GetStatus(response);
            // Any status other than normal end returns null.
            if ((ServiceStatusConstant.E010_GET_BUKEN_INITIALIZE_DATA)Enum.Parse(typeof(ServiceStatusConstant.E010_GET_BUKEN_INITIALIZE_DATA), status) != ServiceStatusConstant.E010_GET_BUKEN_INITIALIZE_DATA.サービスを正常終了)
            {
                return null;
            }

            return ServiceUtility.GetResponseObject<WsBukenInitializeInf>(response);
        }


        /// <summary>
        /// 見積ツリーを取得する
        /// </summary>
        /// <returns></returns>
        private async Task<bool> getMitsumoriTree()
        {
            // This placeholder is always replaced by one of the two branches below.
            HttpResponseMessage response = new HttpResponseMessage();

            // 行者別の場合
            if (ShoriMode == SHORI_MODE.GYOUSHABETSU)
            {
                // Both endpoints are judged against the same E010_GET_MITSUMORI_TREE status enum.
                response = await EsHttpClient.Instance.SendRequestAsync(null, "E010_Mitsumori.svc/GetGyoushabetsuTree", this.BukenInfo.BUKEN_NO);
            }
            else
            {
                response = await EsHttpClient.Instance.SendRequestAsync(null, "E010_Mitsumori.svc/GetMitsumoriTree", this.BukenInfo.BUKEN_NO);
            }

            var status = ServiceUtility.GetStatus(response);
            if ((ServiceStatusConstant.E010_GET_MITSUMORI_TREE)Enum.Parse(typeof(ServiceStatusConstant.E010_GET_MITSUMORI_TREE), status) != ServiceStatusConstant.E010_GET_MITSUMORI_TREE.サービスを正常終了)
            {
                return false;
            }
            var treeInfo = ServiceUtility.GetResponseObject<WsMitsumoriTree>(response);


            // The tree rows come from UpdateMitsumoriTreeItemList, not from treeInfo. If that call
            // returns null, the method returns false before any field is assigned.
            IEnumerable<UdtReadBeshiOyaTreeRet> list = await UpdateMitsumoriTreeItemList();

            if (list == null)
            {
                return false;
            }

            // 行者別見積ツリーの場合
            if (ShoriMode == SHORI_MODE.GYOUSHABETSU)
            {
                // 重複しているデータを除去する
                List<UdtReadBeshiOyaTreeRet> lastList = new List<UdtReadBeshiOyaTreeRet>();
                // This keeps the first row for each UCHIWAKE_NO. For example, rows with numbers 1,
                // 2, 1 reduce to the first 1 and the 2. Each Any call scans the kept list, so cost
                // grows with the square of the row count.
                foreach (UdtReadBeshiOyaTreeRet treeItem in list)
                {

                    if (!lastList.Any(x => x.UCHIWAKE_NO == treeItem.UCHIWAKE_NO))
                    {
                        lastList.Add(treeItem);
                    }

                }
                // The OrderBy that follows is stable, so rows with equal DISP_NO keep their
                // first-seen order. It is also deferred, so treeDataList holds a query over
                // lastList that is re-run on each enumeration.
                list = lastList;

                // 表示順番で並び替える
                list = list.OrderBy(x => x.DISP_NO);
            }


            this.treeDataList = list;

            // ToList gives DataControl its own materialized list, separate from treeDataList.
            DataControl.TreeList = list.ToList();

            // A missing tax list becomes an empty list, so later readers need no null check.
            if (treeInfo.TopShohizeiList == null)
            {
                this.DataControl.TopShohizeiList = new List<long?>();
            }
            else
            {
                this.DataControl.TopShohizeiList = treeInfo.TopShohizeiList.ToList();
            }
            this.isTopShohizei = (bool)treeInfo.IsTopShohizei;

            // Both dictionaries are keyed by MOTO_TEI_KBN, so ToDictionary throws if the same key
            // appears twice. The status dictionary marks every key true.
            bukenKingaku = treeInfo.BukenKingaku.ToDictionary(A => A.MOTO_TEI_KBN, A => A.SOGOKEI_KG);
            bukenKingakuStatus = treeInfo.BukenKingaku.ToDictionary(A => A.MOTO_TEI_KBN, A => true);
            // MitsumoriCalc receives the same dictionary instance, so later changes to
            // bukenKingaku are visible to it.
            this.MitsumoriCalc.BukenKingaku = bukenKingaku;

            //初期費用詳細の格納
            initBukenSeteiDetail(treeInfo.BukenSeteiDetailList);

            // (共通) クライアントタイプによって単価スプレッドを初期化する
            if (((App)Application.Current).OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.kiso)
            {
                // The unit-price spread is initialized only when the running option code is kiso.
                initTankaSpread();
            }

            // True is returned only after every field above has been set.
            return true;
        }


        /// <summary>
        /// 明細データを取得する
        /// </summary>
        /// <param name="info">物件Info</param>
        /// <returns>明細データ</returns>
        private async Task<WsMeisaiData> getMeisaiData(WsMeisaiSelect info)
        {
            HttpResponseMessage response = new HttpResponseMessage();
            // The per-contractor mode sends the same WsMeisaiSelect to its own detail endpoint.
            if (ShoriMode == SHORI_MODE.GYOUSHABETSU)
            {
                response = await EsHttpClient.Instance.SendRequestAsync(null, "E010_Mitsumori.svc/GetGyoushabetsuMeisaiDataOther", info);
            }
            else
            {
                response = await EsHttpClient.Instance.SendRequestAsync(null, "E010_Mitsumori.svc/GetMeisaiDataOther", info);
            }

            var status = ServiceUtility.GetStatus(response);
            // Any status other than normal end returns null instead of detail data.
            if ((ServiceStatusConstant.E010_GET_MEISAI_DATA_OTHER)Enum.Parse(typeof(ServiceStatusConstant.E010_GET_MEISAI_DATA_OTHER), status) != ServiceStatusConstant.E010_GET_MEISAI_DATA_OTHER.サービスを正常終了)
            {
                return null;
            }

            return ServiceUtility.GetResponseObject<WsMeisaiData>(response);
        }

    }
}
