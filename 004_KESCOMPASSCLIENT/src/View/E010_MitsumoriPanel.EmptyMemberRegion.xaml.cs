namespace K_ESCOMPASS_CLIENT.View
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Controls;

    using SYMETEC_COMMON_LIB.DataObject.UserDataType;
    using SYMETEC_COMMON_LIB.Utility;

    using K_ESCOMPASS_CLIENT.Model;
    using K_ESCOMPASS_CLIENT_LIB.Constant;
    using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
    using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
    using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;


    using SHORI_MODE = K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.SHORI_MODE;
    using TotalKingaku = K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.TotalKingaku;

    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        #region メンバ

        #endregion
    }
}
