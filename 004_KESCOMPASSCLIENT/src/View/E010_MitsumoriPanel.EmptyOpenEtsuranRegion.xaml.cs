#pragma warning disable 1591

namespace K_ESCOMPASS_CLIENT.View
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Threading;
    using System.Windows.Controls;
    using System.Runtime.Serialization.Json;
    using System.Threading.Tasks;

    using R = K_ESCOMPASS_CLIENT.Resource;
    using CL = BRATEFEN.Common;
    using KCD = SYMETEC_COMMON_LIB.DataObject;
    using KCU = SYMETEC_COMMON_LIB.DataObject.UserDataType;

    
    using GrapeCity.Windows.SpreadGrid;


    using WS_N = K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
    using K_COMMON_UD = K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
    using K_COMMON_VM = K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
    using KC = K_ESCOMPASS_CLIENT.Common;
    using KCIM = K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon;
    
    using K_ESCOMPASS_CLIENT;
    using K_ESCOMPASS_CLIENT.View;
    using K_ESCOMPASS_CLIENT.Model;
    
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        #region OPEN閲覧

        #endregion
    }
}

#pragma warning restore 1591
