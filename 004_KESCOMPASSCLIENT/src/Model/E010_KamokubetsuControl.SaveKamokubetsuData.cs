/*
 * Builds the subject detail view models from MeisaiData, and assembles and sends the write
 * parameters for the subject detail data and the preliminary estimate data. MakeMeisaiView groups
 * rows by SEQ_NO, keys each group's rows by MOTO_TEI_KBN and computes an amount for each entry.
 * SaveKamokubetsuShitamiData and WriteShitaMitsumoriAsync both build their parameter with
 * createKamokuShitaMitsumoriWritePrm and pass it to writeShitaMitsumoriAsync; they differ only in
 * what a null parameter returns. Building that parameter sets UPDATE_CD to "D" on shared detail
 * objects, so each call changes Panel.ShitaMitControl state.
 */
namespace K_ESCOMPASS_CLIENT.Model
{
    using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
    using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
    using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
    using K_ESCOMPASS_CLIENT.View;
    using SYMETEC_CLIENT_CUSTOM;
    using SYMETEC_COMMON_LIB.DataObject.ViewModel;
    using SYMETEC_COMMON_LIB.Utility;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Threading.Tasks;

    /// <summary>
    /// 科目別タブ関連操作クラス
    /// </summary>
    public partial class E010_KamokubetsuControl
    {
        /// <summary>
        /// 科目別明細VMオブジェクトを作成する
        /// </summary>
        /// <returns></returns>
        public ObservableCollection<VmKamokubetsuMeisaiView> MakeMeisaiView()
        {
            var retList = new List<VmKamokubetsuMeisaiView>();
            VmKamokubetsuMeisaiView vmKamokubetsu = null;
            
            // Sequence numbers are taken in KAMOKU_CD order and deduplicated, so each SEQ_NO
            // yields exactly one view item, and a null SEQ_NO forms its own item. An empty
            // MeisaiData gives an empty collection.
            foreach (long? seqNo in MeisaiData.OrderBy(A => A.KAMOKU_CD).Select(A => A.SEQ_NO).Distinct().ToList())
            {
                // Each SEQ_NO may have at most one row per MOTO_TEI_KBN, and MOTO_TEI_KBN must be
                // set; otherwise ToDictionary or .Value throws.
                vmKamokubetsu = new VmKamokubetsuMeisaiView
                {
                    Key = seqNo,
                    KamokubetsuMeisai = MeisaiData.Where(A => A.SEQ_NO == seqNo).OrderBy(A => A.MOTO_TEI_KBN).ToList().ToDictionary(n => n.MOTO_TEI_KBN.Value, n => n),
                    Kingaku = new Dictionary<int, VmSplitValue>()
                };
                VmSplitValue value = null;

                foreach (var key in vmKamokubetsu.KamokubetsuMeisai)
                {
                    value = new VmSplitValue();
                    value.MotoTeiKbn = key.Key;
                    value.ItemName = "MEISAI_KG";
                    // The amount is MEISAI_SU times AFTER_MEISAI_TN, passed through EffectiveDigit
                    // with 0 and ROUND. The Kingaku entry uses the same key as the
                    // KamokubetsuMeisai entry, so both dictionaries line up per MOTO_TEI_KBN.
                    value.DecimalValue = CommonUtility.EffectiveDigit(key.Value.MEISAI_SU * key.Value.AFTER_MEISAI_TN, 0, CommonUtility.EFFECTIVE_TYPE.ROUND);
                    vmKamokubetsu.Kingaku.Add(key.Key, value);
                }

                retList.Add(vmKamokubetsu);
            }

            return new ObservableCollection<VmKamokubetsuMeisaiView>(retList);
        }

        /// <summary>
        /// 科目別明細データの保存
        /// </summary>
        /// <returns></returns>
        public async Task<bool> SaveKamokubetsuData()
        {
            //科目別明細書の保存
            // A null parameter means nothing to write, and the method then returns false
            // without calling the service.
            WsWriteKamokubetsuMeisaiPrm wsPrm = this.createWritePrm(); //書き込み用WSのプロパティクラス作成
            var ret = false;
            if (wsPrm != null)
            {
                // A failed write also returns false, so callers cannot tell "no data"
                // from "not saved".
                ret = await this.writeKamokubetsuMeisaiAsync(wsPrm);
            }
            return ret;
        }

        /// <summary>
        /// 科目別明細データの保存
        /// </summary>
        /// <returns></returns>
        public async Task<bool> SaveKamokubetsuShitamiData()
        {
            // 科目別明細書の保存
            // Unlike WriteShitaMitsumoriAsync, a null parameter here (no vendors, no node, or
            // no changes) yields false rather than success.
            WsWriteKamokubetsuShitaMitsumoriPrm wsPrm = this.createKamokuShitaMitsumoriWritePrm(); // 書き込み用WSのプロパティクラス作成
            var ret = false;
            if (wsPrm != null)
            {
                ret = await this.writeShitaMitsumoriAsync(wsPrm);
            }
            return ret;
        }

        /// <summary>
        /// 科目別下見見積書作成用WSのプロパティクラス作成
        /// </summary>
        /// <returns></returns>
        private WsWriteKamokubetsuShitaMitsumoriPrm createKamokuShitaMitsumoriWritePrm()
        {
            // Without a vendor list or a selected node, there is nothing to build.
            if (Panel.ShitaMitControl.GyoshaList == null || CurrentNode == null)
            {
                return null;
            }
            WsWriteKamokubetsuShitaMitsumoriPrm wsPrm = new WsWriteKamokubetsuShitaMitsumoriPrm();
            wsPrm.KamokuCd = CurrentNode.Tree.KAMOKU_CD;

            // 業者情報
            var udtShitaMitGyoshaList = Panel.ShitaMitControl.GyoshaList.Where(A => A.UPDATE_CD != null).ToList();
            // Only vendors with a non-null UPDATE_CD are sent, so unchanged vendors are left out.
            wsPrm.ShitaMitsumoriGyoshaList = udtShitaMitGyoshaList;

            // 科目別下見見積書業者情報明細
            var detailList = new List<UdtKamokubetsuShitaMitsumoriMeisaiDetailListRet>();

            // Each detail is paired with every vendor that has the same MOTO_TEI_KBN. A detail is
            // kept if it is changed and at least one of those vendors is not marked "D". Distinct
            // drops the repeats that arise when several vendors share a MOTO_TEI_KBN.
            detailList = Panel.ShitaMitControl.KamkokubetsuMeisaiDetailList.SelectMany(A => Panel.ShitaMitControl.GyoshaList.Where(B => A.MOTO_TEI_KBN == B.MOTO_TEI_KBN), (A, B) => new { A, B })
                                                                 .Where(a => a.A.UPDATE_CD != null && a.B.UPDATE_CD != "D")
                                                                 .Select(a => a.A).Distinct().ToList();


            // Details of vendors marked "D" are flagged "D" in place. These objects come from
            // KamokuMeisaiViewDetailOnly, and they are added to detailList when not already there.
            var detailListDelete = Panel.ShitaMitControl.KamokuMeisaiViewDetailOnly.SelectMany(A => Panel.ShitaMitControl.GyoshaList.Where(B => A.MOTO_TEI_KBN == B.MOTO_TEI_KBN), (A, B) => new { A, B })
                                                                                .Where(a => a.B.UPDATE_CD == "D")
                                                                                .Select(a => a.A).Distinct().ToList();
            foreach (UdtKamokubetsuShitaMitsumoriMeisaiDetailListRet udt in detailListDelete)
            {
                udt.UPDATE_CD = "D";
                // This check keeps a detail that was already picked as changed from being sent
                // twice.
                if (!detailList.Contains(udt))
                {
                    detailList.Add(udt);
                }
            }
            wsPrm.MeisaiDetailList = detailList;

            // 科目別内訳明細
            List<UdtKamokubetsuShitaMitsumoriMeisai> udtMeisaiList = new List<UdtKamokubetsuShitaMitsumoriMeisai>();
            // Rows are chosen only by the UPDATE_CD of their entry at HikakuMototeiKbn, but every
            // entry of a chosen row's UdtIOMeisaiInf is sent. HikakuMototeiKbn must be set, or
            // .Value throws.
            var udtKamokubetsuMeisaiListViewModel = Panel.ShitaMitControl.KamokuMeisaiView.Where(B => B.UdtIOMeisaiInf[Panel.ShitaMitControl.HikakuMototeiKbn.Value].UPDATE_CD != null).Select(A => A.UdtIOMeisaiInf);
            
            foreach (var udtKamokubetsuMeisaiListViewModel_obj in udtKamokubetsuMeisaiListViewModel)
            {
                udtMeisaiList.AddRange(udtKamokubetsuMeisaiListViewModel_obj.Values);
            }
            wsPrm.KamokubetsuMeisaiList = udtMeisaiList;

            // When no vendor, detail or breakdown row has changed, null tells callers there is
            // nothing to write.
            if (wsPrm.MeisaiDetailList.Count() == 0 && wsPrm.ShitaMitsumoriGyoshaList.Count() == 0 && wsPrm.KamokubetsuMeisaiList.Count() == 0)
            {
                return null;
            }
            // This step comes after the empty check, so the rows it adds never make the parameter
            // non-empty. It adds each KamokuMeisaiData row whose SEQ_NO equals a detail's
            // MEISAI_NO, once per matching detail. For example, two details with MEISAI_NO 5 add
            // the row with SEQ_NO 5 twice.
            wsPrm.KamokubetsuMeisaiList.AddRange(Panel.ShitaMitControl.KamokuMeisaiData.SelectMany(A => detailList.Where(C => A.SEQ_NO == C.MEISAI_NO), (A, B) => A));
            return wsPrm;
        }

        /// <summary>
        /// 科目別明細データ下見書き込み
        /// </summary>
        /// <returns>処理結果</returns>
        public async Task<bool> WriteShitaMitsumoriAsync()
        {
            WsWriteKamokubetsuShitaMitsumoriPrm wsPrm = this.createKamokuShitaMitsumoriWritePrm(); //書き込み用WSのプロパティクラス作成
            if (wsPrm == null)
            {
                // 明細データがない時は登録も削除もしないので true を返却し書込成功とする
                return true;
            }

            // With something to write, the result of the write is returned unchanged.
            return await this.writeShitaMitsumoriAsync(wsPrm);
        }

    }
}
