#region usings

using System;
using System.Linq;
using System.Data;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Threading.Tasks;


using Infragistics.Windows.DockManager;
using off = Infragistics.Windows.DockManager;

using GrapeCity.Windows.SpreadGrid;

/** ユーザ設定 **/
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.Resource;




using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;




#endregion

namespace K_ESCOMPASS_CLIENT.View
{
    partial class E010_MitsumoriPanel
    {
        #region カイロとして追加したロジック

        #endregion
    }
}
