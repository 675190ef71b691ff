using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB;
using SYMETEC_CLIENT_CUSTOM;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using Infragistics.Controls.Charts;
using GC_CLIENT_CUSTOM;
using System.Data.SqlClient;
using System.Windows.Threading;





namespace K_ESCOMPASS_CLIENT.View
{
	/// <summary>
	/// Interaction logic for E010_MitsumoriPanel.xaml
	/// </summary>
	public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
	{


	}
}
