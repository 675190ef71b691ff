using System.Collections.Generic;
using System.Windows.Controls;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E010_MitsumoriPanel : UserControl
    {
        /// <summary>
        /// 施工割条件設定機能基準単価式表示: shows the base unit price thresholds of the given rows
        /// by colouring their price cells through setColorSunlife.
        /// </summary>
        /// <param name="rows">row index and row of the rows to mark</param>
        private void getShikichi(IEnumerable<KeyValuePair<int, VmMeisaiView>> rows)
        {
            foreach (var row in rows)
            {
                this.setColorSunlife(row.Key);
            }
        }
    }
}
