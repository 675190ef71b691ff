/*
 * Maps stored kihon records to the views that show them and lists main meisai rows from a view
 * position. It also records a built uchiwake record in a pull-down backup and supplies the names
 * and values of HanyoNameList category 8360.
 */
using System.Collections.Generic;
using System.Linq;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積入力で利用するデータ格納クラス（基本データとビュー・行の種類の名称）
    /// </summary>
    public partial class E010_MitsumoriDataControl
    {
        /// <summary>
        /// 内訳基本データを表示している内訳ビュー（基本データの順）
        /// </summary>
        public IEnumerable<VmUchiwakeView> GetUchiwakeViewByKihon(IEnumerable<UdtIOUchiwakeInf> kihonList)
        {
            var views = UchiwakeView == null ? new List<VmUchiwakeView>() : UchiwakeView.ToList();
            // Matching is by object identity, so a copy with equal values finds no view. Output
            // follows kihonList order, unmatched records are dropped and duplicates repeat their
            // view.
            return kihonList
                .Select(K => views.FirstOrDefault(V => ReferenceEquals(V.UchiwakeKihon, K)))
                .Where(V => V != null)
                .ToList();
        }

        /// <summary>
        /// 指定の表示位置からの明細のメイン行
        /// </summary>
        /// <param name="viewIndex">表示位置</param>
        public IEnumerable<VmMeisaiView> GetMeisaiKihonByViewIndex(int viewIndex)
        {
            // Uses the lookup that includes new rows, sorted by row number. A row at exactly
            // viewIndex is included.
            return GetMeisaiMainRowWithNo().Where(A => A.Key >= viewIndex).OrderBy(A => A.Key).Select(A => A.Value).ToList();
        }

        /// <summary>
        /// 内訳基本データのレコードを作り、結果と引き下げの控えに入れる
        /// </summary>
        /// <param name="kihon">内訳基本データ</param>
        /// <param name="result">作ったレコード</param>
        /// <param name="pullDownBackup">引き下げた内訳の控え</param>
        public void SetUchiwakeKihon(UdtIOUchiwakeInf kihon, ref DObjUchiwakeRec result, ref List<DObjUchiwakeRec> pullDownBackup)
        {
            result = GetUchiwakeRec(kihon);
            // A null backup is replaced through ref, so the caller receives the new list holding
            // this record.
            if (pullDownBackup == null)
            {
                pullDownBackup = new List<DObjUchiwakeRec>();
            }
            pullDownBackup.Add(result);
        }

        /// <summary>
        /// 明細の属性計区分の名称（汎用名称 8360）
        /// </summary>
        public IList<string> GetMeisaiKindDisplaySetFromGc016()
        {
            return getMeisaiKindList().Select(A => A.HANYO_NM).ToList();
        }

        /// <summary>
        /// 明細の属性計区分の値（汎用名称 8360）
        /// </summary>
        public IList<int?> GetMeisaiKindValueSetFromGc016()
        {
            // Both lists come from the same filter and sort, so name i and value i describe the
            // same entry.
            return getMeisaiKindList().Select(A => A.HANYO_MEISHO_KBN).ToList();
        }

        private IEnumerable<SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet> getMeisaiKindList()
        {
            if (MitsumoriInitData == null || MitsumoriInitData.HanyoNameList == null)
            {
                return Enumerable.Empty<SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet>();
            }
            // Null HANYO_MEISHO_KBN values sort first. Without init data, both lists are empty.
            return MitsumoriInitData.HanyoNameList.Where(A => A.CATEGORY_NO == 8360).OrderBy(A => A.HANYO_MEISHO_KBN).ToList();
        }
    }
}
