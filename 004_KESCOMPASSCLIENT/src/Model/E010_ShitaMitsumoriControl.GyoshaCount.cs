/*
 * Counts GyoshaList, giving -1 instead of 0 when the list is null, so having no list can be told
 * apart from an empty one.
 */
using System.Linq;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class E010_ShitaMitsumoriControl
    {
        /// <summary>
        /// 下見積の業者の数（業者の一覧が無い時は -1）
        /// </summary>
        public int GyoshaCount
        {
            get { return this.GyoshaList == null ? -1 : this.GyoshaList.Count(); }
        }
    }
}
