using GrapeCity.Windows.SpreadGrid;
using Infragistics.Windows.DockManager;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using GC_CLIENT_CUSTOM;
using SYMETEC_CLIENT_CUSTOM;
using System.Linq.Expressions;
using BRATEFEN.Client_Lib.Util;
using Newtonsoft.Json;
using System.Collections.Concurrent;
using System.Windows.Controls.Primitives;
using System.Windows.Shell;
using Infragistics.Windows.Ribbon;
using System.Windows.Threading;
using K_ESCOMPASS_CLIENT.Properties;
using Microsoft.VisualBasic;
using GCK = K_ESCOMPASS_COMMON_LIB.DataObject;
using OPT_CODE = K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : System.Windows.Controls.UserControl, INotifyPropertyChanged
    {
        #region [セル値変更イベント]

        #endregion
    }
}
