/*
 * Supplies helpers used when pasting rows: an emptiness test, a single ClientService that builds
 * new detail records from a copy buffer, and a tax step that recalculates the active panel.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 行貼付の詳細データ
    /// </summary>
    public partial class E010_010_InputMitsumori
    {
        /// <summary>
        /// 値が空(null か空文字)か
        /// </summary>
        private static class FunctionCommon
        {
            public static bool IsEmpty(object value)
            {
                // A value is empty when it is null or its ToString gives null or an empty string;
                // whitespace counts as not empty.
                return value == null || string.IsNullOrEmpty(value.ToString());
            }
        }

        /// <summary>
        /// 貼付用の詳細データ
        /// </summary>
        private sealed class ClientService
        {
            /// <summary>
            /// One shared instance is created with the type, and GetInstance always returns it.
            /// </summary>
            private static readonly ClientService instance = new ClientService();

            public static ClientService GetInstance()
            {
                return instance;
            }

            /// <summary>
            /// コピーバッファの詳細データの新しい一覧
            /// </summary>
            public Task<List<DObjMitsumoriShousaiDetail>> NewMitsumoriRecordShousai(DObjCopyBuffer copyObj)
            {
                // A null buffer or a null detail list gives an empty list; otherwise each new
                // record copies only MEISAI_SU, in source order.
                var list = copyObj?.ShousaiDetail == null
                    ? new List<DObjMitsumoriShousaiDetail>()
                    : copyObj.ShousaiDetail.Select(d => new DObjMitsumoriShousaiDetail { MEISAI_SU = d.MEISAI_SU }).ToList();
                return Task.FromResult(list);
            }
        }

        /// <summary>
        /// 詳細データの税額を作る：パネルの税額を再計算する
        /// </summary>
        private void new_ut_make_zei_data(DObjMitsumoriShousaiDetail item)
        {
            // Recalculates tax for the whole active panel, so ActivePanel must be set.
            this.ActivePanel.CalculationZeiInfo();
        }
    }
}
