/*
 * Declares a private three-value enum, SPREAD_MODE, nested in this part of the partial maintenance
 * screen class.
 */
using System.Windows;
using System.Windows.Controls;
using K_ESCOMPASS_CLIENT.Model;
using GrapeCity.Windows.SpreadGrid;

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
            /// Values are implicitly numbered from zero: SHUMOKU is 0, KAMOKU 1, SAIMOKU 2.
            /// </summary>
            SHUMOKU,
            KAMOKU,
            SAIMOKU
        }
    }
}
