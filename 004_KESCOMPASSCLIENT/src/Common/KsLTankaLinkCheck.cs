/*
 * Records which project and branch number were last checked, reading them from delegates only when
 * the comparison comes from the unit list or is forced.
 */
using System;
using System.Threading.Tasks;

namespace K_ESCOMPASS_CLIENT.Common
{
    /// <summary>
    /// L単価等リンクチェック
    /// </summary>
    public class KsLTankaLinkCheck
    {
        /// <summary>最後にチェックした案件No</summary>
        public int? CheckedProjectNo { get; private set; }

        /// <summary>最後にチェックした枝番</summary>
        public int? CheckedEdaNo { get; private set; }

        /// <summary>
        /// 比較する案件のリンクを確かめる (部単位一覧から比べる場合だけ)
        /// </summary>
        public Task ChkLTankaLink(bool inBukkenList, Func<int?> projectNo, Func<int?> edaNo, Func<bool> skip, Func<bool> force)
        {
            // force is evaluated only when inBukkenList is false; when neither holds, the previous
            // numbers stay, and the returned task is always already complete.
            if (inBukkenList || force())
            {
                CheckedProjectNo = projectNo();
                CheckedEdaNo = edaNo();
            }
            return Task.CompletedTask;
        }
    }
}
