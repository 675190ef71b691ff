using System.Windows;
using System.Windows.Controls;
using SYMETEC_KBL_LIB.SymetecKBLLibClient.Models.Xkbs;
using SYMETEC_KBL_LIB.SymetecKBLLibClient.Models.Mss;
using K_BH_CLIENT.K_BH_CLIENT.Model;
using SYMETEC_KBL_LIB.SymetecKBLLibClient.Models.Xkbs.Entities;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Model.K_ESCOMPASS_CLIENT.Model;
using BRATEFEN.Model;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.View.PopUpWindow;
using K_ESCOMPASS_CLIENT.Models.Comon;

namespace K_ESCOMPASS_CLIENT.View
{
    internal partial class K0E0_001_ShumokuKamokuSaimokuMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {
        //--------------------------------------------------
        // 定数
        //--------------------------------------------------
        private enum SPREAD_MODE
        {
            /// <summary>
            /// Values follow declaration order, 0 through 2, so inserting or reordering members
            /// shifts the number behind each mode wherever it is cast or stored.
            /// </summary>
            SHUMOKU,
            KAMOKU,
            /// <summary>
            /// Last of the three levels the grid can be editing.
            /// </summary>
            SAIMOKU
        }
    }
}
