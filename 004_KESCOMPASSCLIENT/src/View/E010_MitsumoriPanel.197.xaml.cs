using System;
using System.ComponentModel;
using System.Linq;
using System.Net.Http;
using System.Windows;
using System.Windows.Controls;
using GrapeCity.Windows.SpreadGrid;
using Infragistics.Windows.DockManager.Events;
using IgDP = Infragistics.Windows.DockManager;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using Microsoft.VisualBasic;
using Newtonsoft.Json.Serialization;
using static K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant;
using Canvas = System.Windows.Controls.Canvas;
using Color = System.Windows.Media.Color;
using Control = System.Windows.Controls.Control;
using MessageBox = System.Windows.MessageBox;
using Size = System.Windows.Size;
using FontFamily = System.Windows.Media.FontFamily;
using System.Reflection.Emit;
using static K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
    }
}
