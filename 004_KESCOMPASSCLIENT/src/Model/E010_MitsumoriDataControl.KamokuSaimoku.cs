/*
 * Gathers estimate rows and detail lists for a change of subject and sub-item, builds the summary
 * text from names, and sends the change by saving through the panel. The two main-row getters map
 * row indexes to distinct main row view models. The detail getters return new lists built from the
 * loaded data, or empty lists when nothing is loaded. GenerateCheckString picks a run of detail
 * names in detail-number order and joins them after the subject and sub-item names through
 * joinTekiyo. SetInputMitsumoriWs saves only for the subject-code change kind.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積入力で利用するデータ格納クラス（科目・細目の変更と摘要の自動生成）
    /// </summary>
    public partial class E010_MitsumoriDataControl
    {
        /// <summary>
        /// 選んだ行の内訳のメイン行
        /// </summary>
        /// <param name="rowIdxList">行</param>
        public IEnumerable<VmUchiwakeView> GetUchiwakeViewMainRow(IEnumerable<int> rowIdxList)
        {
            // Each index goes through the single-row overload. Indexes it cannot resolve give null
            // and are dropped, and several indexes in one block collapse to one main row through
            // Distinct. The result is built into a list, so later changes to the index source do
            // not alter it.
            return rowIdxList.Select(A => GetUchiwakeViewMainRow(A)).Where(A => A != null).Distinct().ToList();
        }

        /// <summary>
        /// 選んだ行の明細のメイン行
        /// </summary>
        /// <param name="rowIdxList">行</param>
        public IEnumerable<VmMeisaiView> GetMeisaiViewMainRow(IEnumerable<int> rowIdxList)
        {
            return rowIdxList.Select(A => GetMeisaiViewMainRow(A)).Where(A => A != null).Distinct().ToList();
        }

        /// <summary>
        /// 内訳詳細の一覧
        /// </summary>
        public IEnumerable<UdtIOUchiwakeDetail> GetUchiwakeDetails()
        {
            // ToList makes a new list, so adding to or removing from the result leaves
            // UchiwakeData as it is; the items are the same objects.
            return UchiwakeData == null || UchiwakeData.UchiwakeDetailList == null ? new List<UdtIOUchiwakeDetail>() : UchiwakeData.UchiwakeDetailList.ToList();
        }

        /// <summary>
        /// 明細詳細の一覧
        /// </summary>
        public IEnumerable<UdtIOMeisaiDetail> GetMeisaiDetails()
        {
            return MeisaiData == null || MeisaiData.MeisaiDetailList == null ? new List<UdtIOMeisaiDetail>() : MeisaiData.MeisaiDetailList.ToList();
        }

        /// <summary>
        /// 内訳の摘要を、科目・細目の名称と、detail の内訳の詳細NO以降 counter 行の名称から作る（名称が無い時はnull）
        /// </summary>
        public string GenerateCheckString(UdtIOUchiwakeInf kihon, UdtIOUchiwakeDetail detail, int counter, IEnumerable<UdtIOUchiwakeDetail> details)
        {
            // kihon and detail must be non-null. Only details with the same UCHIWAKE_NO and
            // KARI_UCHIWAKE_NO, numbered from detail's number on, are used. For example, with
            // details 1 to 5, detail at 2 and counter 2, names 2 and 3 are taken; a counter of
            // zero or less takes none.
            return joinTekiyo(new[] { kihon.KAMOKU_NM, kihon.SAIMOKU_NM }.Concat((details ?? Enumerable.Empty<UdtIOUchiwakeDetail>())
                .Where(A => A.UCHIWAKE_NO == detail.UCHIWAKE_NO && A.KARI_UCHIWAKE_NO == detail.KARI_UCHIWAKE_NO && A.UCHIWAKE_DETAIL_NO >= detail.UCHIWAKE_DETAIL_NO)
                .OrderBy(A => A.UCHIWAKE_DETAIL_NO).Take(counter).Select(A => A.UCHIWAKE_NM)));
        }

        /// <summary>
        /// 明細の摘要を、科目・細目の名称と、detail の明細の詳細NO以降 counter 行の名称から作る（名称が無い時はnull）
        /// </summary>
        public string GenerateCheckString(UdtIOMeisaiInf kihon, UdtIOMeisaiDetail detail, int counter, IEnumerable<UdtIOMeisaiDetail> details)
        {
            // Selects the same way as the breakdown overload, but keyed by MEISAI_NO,
            // KARI_MEISAI_NO and MEISAI_DETAIL_NO.
            return joinTekiyo(new[] { kihon.KAMOKU_NM, kihon.SAIMOKU_NM }.Concat((details ?? Enumerable.Empty<UdtIOMeisaiDetail>())
                .Where(A => A.MEISAI_NO == detail.MEISAI_NO && A.KARI_MEISAI_NO == detail.KARI_MEISAI_NO && A.MEISAI_DETAIL_NO >= detail.MEISAI_DETAIL_NO)
                .OrderBy(A => A.MEISAI_DETAIL_NO).Take(counter).Select(A => A.MEISAI_NM)));
        }

        private static string joinTekiyo(IEnumerable<string> names)
        {
            // Null and empty names are skipped before joining with one space, so 'A', null and 'B'
            // give 'A B'. If nothing is left, the result is null, not an empty string.
            var parts = names.Where(A => !string.IsNullOrEmpty(A)).ToArray();
            return parts.Length == 0 ? null : string.Join(" ", parts);
        }

        /// <summary>
        /// 内訳の行に、指定の区分で使われている行があるか
        /// </summary>
        public bool ExistsUchiwakeDataKbns(E010_MitsumoriCommon.DATA_KBN dataKbn)
        {
            // Null rows, rows without CurrentRow and rows without DataKbns count as not using the
            // kind; the enum is compared by its int value.
            return UchiwakeView != null && UchiwakeView.Any(A => A != null && A.CurrentRow != null && A.CurrentRow.DataKbns != null && A.CurrentRow.DataKbns.Contains((int)dataKbn));
        }

        /// <summary>
        /// 明細の行に、指定の区分で使われている行があるか
        /// </summary>
        public bool ExistsMeisaiDataKbns(E010_MitsumoriCommon.DATA_KBN dataKbn)
        {
            return MeisaiView != null && MeisaiView.Any(A => A != null && A.CurrentRow != null && A.CurrentRow.DataKbns != null && A.CurrentRow.DataKbns.Contains((int)dataKbn));
        }

        /// <summary>
        /// 見積入力の変更をサーバーへ送る。科目・細目の変更だけを受ける窓口はサーバーに無いので、変えた内訳・明細をパネルの保存
        /// （SaveDataAsync → WriteMitsumoriDataAllときAsync → E010_Mitsumori.svc/WriteMitsumoriData）で書き、その結果を返す。
        /// </summary>
        /// <param name="ifKbn">変更の区分</param>
        /// <param name="param">変更の内容</param>
        /// <param name="waitWindow">待ち表示</param>
        public Task<bool> SetInputMitsumoriWs(int ifKbn, WsChangeKamokuInf param, object waitWindow)
        {
            switch (ifKbn)
            {
                // Only the subject-code change kind is handled, and its result is whatever the
                // panel save returns.
                case FixedCdData.CdIfKbn.CHANGE_KAMOKU_CD:
                    // 変えた科目・細目コードが無ければ書くものは無い
                    if (param == null || param.KamokuSaimokuCdList == null || param.KamokuSaimokuCdList.Length == 0)
                    {
                        return Task.FromResult(true);
                    }
                    // The whole estimate is saved, not just the changed codes.
                    return this.Panel.SaveDataAsync(false);
                default:
                    // 知らない区分の変更は送れない
                    return Task.FromResult(false);
            }
        }
    }
}
