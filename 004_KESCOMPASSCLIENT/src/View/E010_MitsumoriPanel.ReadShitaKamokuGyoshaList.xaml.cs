/*
 * Loads the supplier list for the sub-estimate control, either by request keyed on the property
 * number and the current node's breakdown number, or from that control's own detail list. The
 * result is stored in ShitaMitControl.GyoshaList, and a null result returns false and leaves the
 * old list in place.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using BRATEFEN;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using Newtonsoft.Json;
using GrapeCity.Windows.SpreadGrid;

namespace K_ESCOMPASS_CLIENT.View {
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged {
        async private Task<bool> readShitaKamokuGyoshaList() {
            // BukenInfo and CurrentNode.Tree are dereferenced here, so both must be set before
            // this is called.
            var postData = new WsShitaMitumoriGyoshaPrm { BukenNo = BukenInfo.BUKEN_NO, UchiwakeNo = CurrentNode.Tree.UCHIWAKE_NO };
            var gyoshaList = await GetShitaMitsumoriGyosha(postData);
            if (gyoshaList == null) return false;
            ShitaMitControl.GyoshaList = gyoshaList;
            return true;
        }

        async private Task<bool> _readShitaKamokuGyoshaList() {
            var postData = new WsShitaMitumoriGyoshaPrm { BukenNo = BukenInfo.BUKEN_NO, UchiwakeNo = CurrentNode.Tree.UCHIWAKE_NO };
            // Reads ShitaMitControl's detail list as it is at call time, then replaces that same
            // control's GyoshaList.
            var gyoshaList = await KamokuControl.GetShitaKamokuGyoshaDetail(ShitaMitControl.KamkokubetsuMeisaiDetailList);
            if (gyoshaList == null) return false;
            ShitaMitControl.GyoshaList = gyoshaList;
            return true;
        }

    }
}
