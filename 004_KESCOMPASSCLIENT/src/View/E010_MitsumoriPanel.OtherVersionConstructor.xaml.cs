/*
 * Parameterless constructor of the mitsumori panel; it only loads the components declared in the
 * panel's XAML through InitializeComponent.
 */
#region using

using System.Windows;
using System.Windows.Controls;

using GrapeCity.Windows.SpreadGrid;

using K_ESCOMPASS_CLIENT.Control;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Popup;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

#endregion

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : KViewPanelBase
    {
        public E010_MitsumoriPanel()
        {
            InitializeComponent();
        }
    }
}
