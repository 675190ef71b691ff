// Out of the build: another version's readGeppoDitailList, written against
// another framework (IOGEPPO_DETAILDao of another data-access library). The program's own readGeppoDetailListAsync
// (.ReadGeppoDetailListAsync, C010_ProjectBuken.svc/ReadGeppoDetailList) reads the month report's lines; its callers (C160_020_Loaded and
// C160_020_RegistGetuji_ContentRendered in .ContentRendered) call it.
using GCM = GrapeCity.Windows.SpreadGrid.Input;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Editors;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_CLIENT_LIB.Common;
using K_ESCOMPASS_CLIENT_LIB.Dao;
using K_ESCOMPASS_COMMON_LIB.Common;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT_LIB.Request;
using BRATEFEN.Common;
using BRATEFEN.ExtensionClass;
using SYMETEC_COMMON_LIB.ExtensionMethod;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Effects;
using System.Windows.Threading;
using System.Collections;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class C160_020_RegistGetuji : KXamRibbonWindow
    {
        private async Task<ObservableCollection<UdtIOGeppoDetail>> readGeppoDitailList(GEPPO_KANKOKI_KBN kankokiKbn)
        {
            var argGeppoDetail = new UdtIOGeppoDetail()
            {
                YEAR = udtIOGeppoDetail.YEAR,
                MONTH = udtIOGeppoDetail.MONTH,
                SHITEN_CD = udtIOGeppoDetail.SHITEN_CD,
                KANKOKI_KBN = ((int)kankokiKbn).ToString()
            };

            // Each period gets its own ObservableCollection, which the grid binds to and which the
            // edit handlers cast back from ItemsSource.
            return (await IOGEPPO_DETAILDao.GetGeppo_DetailList(argGeppoDetail)).ToObservableCollection();
        }
    }
}
