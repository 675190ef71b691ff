/*
 * Forwards the request for the header amounts to refreshForRenewMainAsync, with its first two
 * flags off and the caller's auto blank-row request passed on. The caller gets that refresh's
 * boolean result unchanged.
 */
using GrapeCity.Windows.SpreadGrid;
using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using Newtonsoft.Json;
using System;
using System.IO.Compression;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Resources;
using System.Threading.Tasks;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Interop;
using System.Media;
using Microsoft.Win32;
using System.Collections.Concurrent;
using System.Net.Http;
using System.Dynamic;
using Infragistics.Controls.Charts;
using static K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon;
using K_BH_COMMON_LIB.DataObject.WebService;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        public async Task<bool> RequestKagamiKingakuEvent(bool requestAutoKaragyo)
        {
            // The two false arguments are fixed for every caller, so requestAutoKaragyo is the
            // only input that changes how the refresh runs.
            return await refreshForRenewMainAsync(false, false, requestAutoKaragyo);
        }

    }
}
