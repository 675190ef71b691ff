#pragma warning disable 1591

namespace K_ESCOMPASS_CLIENT.View
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Data;
    using System.Threading.Tasks;
    using SYMETEC_COMMON_LIB.DataObject.Base;
    using SYMETEC_COMMON_LIB.DataObject.UserDataType;
    using SYMETEC_COMMON_LIB.DataObject.ViewModel;
    using SYMETEC_COMMON_LIB.Utility;
    using K_ESCOMPASS_CLIENT.Model;
    using K_ESCOMPASS_CLIENT.Resource;
    using K_ESCOMPASS_CLIENT.Utility;
    using K_ESCOMPASS_CLIENT_LIB.Constant;
    using K_ESCOMPASS_COMMON_LIB.Constant;
    using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
    using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
    using K_ESCOMPASS_COMMON_LIB.Utility;
    using DRAWING = System.Drawing;
    using USER_CONST = K_ESCOMPASS_CLIENT_LIB.Constant;
    using USER_UTIL = K_ESCOMPASS_CLIENT_LIB.Utility;
    using USER_DO = K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon;

    using SHORI_MODE = K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.SHORI_MODE;

    public partial class E010_MitsumoriPanel
    {

    }
}

#pragma warning restore 1591
