using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    public partial class VmMitsumoriInput
    {
        /// <summary>
        /// 子階層の端数調整設定を変更します（下層条件変更時）。
        /// 対象（キー未指定の項目は全件）の内訳の単価端数調整コードを、その下の内訳と明細へ引き継ぎます。
        /// </summary>
        public Task changeHasuChoseiCodeLowerLevel(IEnumerable<VmUchiwakeView> vmUchiwakeCollection, IEnumerable<VmMeisaiView> vmMeisaiCollection,
            VmUchiwakeCalc uchiwakeData, VmMeisaiCalc meisaiData, IEnumerable<UdtKeyBukenUchiwakeMeisaiPrm> prmCutSource)
        {
            return Task.Run(() =>
            {
                if (uchiwakeData == null || uchiwakeData.UchiwakeList == null) { return; }
                var uchiwakeList = uchiwakeData.UchiwakeList.ToList();
                var prms = prmCutSource == null ? null : prmCutSource.ToList();
                var targets = uchiwakeList.Where(u => prms == null || prms.Any(p =>
                    (p.BUKEN_NO == null || p.BUKEN_NO == u.BUKEN_NO) && (p.UCHIWAKE_NO == null || p.UCHIWAKE_NO == u.UCHIWAKE_NO))).ToList();
                var done = new HashSet<long?>();
                var queue = new Queue<UdtIOUchiwakeInf>(targets);
                while (queue.Count > 0)
                {
                    var oya = queue.Dequeue();
                    if (!done.Add(oya.UCHIWAKE_NO)) { continue; }
                    foreach (var ko in uchiwakeList.Where(u => u.OYA_UCHIWAKE_NO == oya.UCHIWAKE_NO && u.UCHIWAKE_NO != oya.UCHIWAKE_NO))
                    {
                        if (ko.UCHIWAKE_TN_HASU_CHOSEI_CD != oya.UCHIWAKE_TN_HASU_CHOSEI_CD)
                        {
                            ko.UCHIWAKE_TN_HASU_CHOSEI_CD = oya.UCHIWAKE_TN_HASU_CHOSEI_CD;
                            if (ko.UPDATE_CD != "I") { ko.UPDATE_CD = "U"; }
                        }
                        queue.Enqueue(ko);
                    }
                    if (meisaiData == null || meisaiData.MeisaiList == null) { continue; }
                    foreach (var meisai in meisaiData.MeisaiList.Where(m => m.UCHIWAKE_NO == oya.UCHIWAKE_NO
                        && (prms == null || prms.All(p => p.MEISAI_NO == null) || prms.Any(p => p.MEISAI_NO == m.MEISAI_NO))))
                    {
                        if (meisai.HASU_CHOSEI_CD != oya.UCHIWAKE_TN_HASU_CHOSEI_CD)
                        {
                            meisai.HASU_CHOSEI_CD = oya.UCHIWAKE_TN_HASU_CHOSEI_CD;
                            if (meisai.UPDATE_CD != "I") { meisai.UPDATE_CD = "U"; }
                        }
                    }
                }
            });
        }
    }
}
