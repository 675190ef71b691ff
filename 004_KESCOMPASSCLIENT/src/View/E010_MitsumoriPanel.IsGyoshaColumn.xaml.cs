/*
 * Checks whether a mototei classification value appears among the category 3 entries of the
 * generic name list loaded into MitsumoriInitData.
 */
using Infragistics.Windows.DockManager;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.ComponentModel;
using System.Data;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Json;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {

        private bool isGyoshaColumn(int? mototeiKbn)
        {
            // Any category 3 entry whose HANYO_MEISHO_KBN equals mototeiKbn gives true; if those
            // entries hold 1 and 2, an argument of 2 returns true and 5 returns false.
            return MitsumoriInitData.HanyoNameList.Where((UdtHanyoNameRet A) => A.CATEGORY_NO == 3 && A.HANYO_MEISHO_KBN == mototeiKbn).Count() != 0;
        }
    }
}
