// Loads an estimate's detail rows and rebuilds the calculator from them (getWsMeisaiDataAndSetAsync).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.ComponentModel;
using Microsoft.Win32;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT.Resource;
using Infragistics.Controls.Charts;
using Infragistics.Windows.DockManager.Events;
using System.Windows.Interactivity;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.DataObject.Base;
using SYMETEC_COMMON_LIB.DataObject;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Returns false after a message when the fetch fails or no parent breakdown comes back; on
        /// true, the detail calculator, closing-period list and parent multipliers all hold the new
        /// data. The order matters: spare rows go before the parent check, and totals are computed
        /// before the update flags are cleared.
        /// </summary>
        private async Task<bool> getWsMeisaiDataAndSetAsync(WsMeisaiSelect info)
        {
            WsMeisaiData wsData = await getMeisaiDataAsync(info);
            if (wsData == null)
            {
                // A null result counts as a fetch failure: the error dialog is owned by Win, and
                // the load stops before any panel state has changed.
                MessageBox.Show(this.Win, Message.EZ999_011, Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            // 明細データから予備データを削除する
            removeSpareMeisaiData(wsData);

            // 親内訳が取得できない場合
            if (wsData.OyaUchiwakeList.Count() == 0)
            {
                // By now removeSpareMeisaiData has already changed wsData, but the panel's own
                // state is still untouched.
                MessageBox.Show(this.Win, Message.IE010_061, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            // Only the first parent breakdown is used; it also becomes the calculator's breakdown
            // info below.
            var udtOyaUchiwake = wsData.OyaUchiwakeList.First();
            // 総括情報のPropertyChanged
            udtOyaUchiwake.PropertyChanged -= this.uchiwakeInf_PropertyChanged;
            // Removing the handler before adding it keeps a single subscription when the same
            // object is loaded again.
            udtOyaUchiwake.PropertyChanged += this.uchiwakeInf_PropertyChanged;
            foreach (var uchiwakeDetail in wsData.OyaUchiwakeDetailList)
            {
                uchiwakeDetail.PropertyChanged -= this.uchiwakeDetail_PropertyChanged;
                // Each parent breakdown detail gets the same remove-then-add guard.
                uchiwakeDetail.PropertyChanged += this.uchiwakeDetail_PropertyChanged;
            }

            // 物件情報
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.BHI)
            {
                // Property info changes are watched only under the BHI option code.
                this.BukenInfo.PropertyChanged -= bukenInf_PropertyChanged;
                this.BukenInfo.PropertyChanged += bukenInf_PropertyChanged;
            }

            //----------------------
            // 明細計算クラス生成
            //----------------------
            delEventVmCalc(this.MitsumoriCalc.MeisaiCalc);
            // Both current calculators go through delEventVmCalc before the detail one is rebuilt
            // and the breakdown one is set to null.
            delEventVmCalc(this.MitsumoriCalc.UchiwakeCalc);
            // The new detail calculator is built from the whole wsData, after the spare rows were
            // removed.
            this.MitsumoriCalc.MeisaiCalc = new VmMeisaiCalc(wsData);
            // 明細の内訳情報は、上で PropertyChanged を付けた親内訳（発注Noの表示が読む）
            this.MitsumoriCalc.MeisaiCalc.UchiwakeInf = udtOyaUchiwake;
            // A missing closing-period list becomes an empty list, so KaiList is not null after a
            // successful load.
            if (wsData.MeisaiKaiList != null)
            {
                this.MitsumoriCalc.KaiList = wsData.MeisaiKaiList.ToList();
            }
            else
            {
                this.MitsumoriCalc.KaiList = new List<UdtUchiwakemeisaiKaiJugde>();
            }

            // The breakdown calculator is cleared.
            this.MitsumoriCalc.UchiwakeCalc = null;

            //---------------------------
            // 並列に行いたい処理
            //---------------------------
            Parallel.Invoke(
					() => this.dispSaveEstNo = MitsumoriLib.getDispSaveEstNo(this.MitsumoriCalc.GetMeisaiNameSpace(), wsData.OyaUID is null ? "" : wsData.OyaUID.ToString()),
                    () => this.dispMeisaiMiseiri = MitsumoriLib.getDispMeisaiMiseiri(this.MitsumoriCalc.MeisaiCalc.MeisaiGrpList),
                    () => this.dispOrderNo = MitsumoriLib.getOrderNo(this.MitsumoriCalc.MeisaiCalc.UchiwakeInf.SIIRESAKI_ORDER_NO)
                );
           
            // With no parent multipliers from the server, each MototeiList entry gets a breakdown
            // multiplier of 1 keyed by its division; for example divisions 1 and 2 give {1: 1, 2:
            // 1}.
            if (wsData.OyaBaisuList.Count() == 0)
            {
                this.oyaUchiwakeBaisu = new Dictionary<int?, UdtUchiwakeMeisaiBaisu>();
                foreach (var haiban in this.ViewModel.MototeiList)
                {
                    // Add throws if two entries share the same HANYO_MEISHO_KBN.
                    this.oyaUchiwakeBaisu.Add(haiban.HANYO_MEISHO_KBN, new UdtUchiwakeMeisaiBaisu() { UCHIWAKE_BAISU = 1 });
                }
            }
            else
            {
                // ToArray fixes the set of entries missing either multiplier before they are
                // changed, and both values of each such entry go through CnvDec.
                foreach (var udtOyaBaisu in wsData.OyaBaisuList.Where(A => !A.UCHIWAKE_BAISU.HasValue || !A.MEISAI_BAISU.HasValue).ToArray())
                {
                    udtOyaBaisu.UCHIWAKE_BAISU = this.MitsumoriCalc.CnvDec(udtOyaBaisu.UCHIWAKE_BAISU);
                    udtOyaBaisu.MEISAI_BAISU = this.MitsumoriCalc.CnvDec(udtOyaBaisu.MEISAI_BAISU);
                }
                // ToDictionary throws if two entries share MOTO_TEI_KBN.
                this.oyaUchiwakeBaisu = wsData.OyaBaisuList.ToDictionary(A => A.MOTO_TEI_KBN, A => A);
            }

            // Cached detail multipliers from the previous data are dropped, and the calculator
            // gets the same dictionary instance the panel now holds.
            this.oyaMeisaiBaisu.Clear();
            this.MitsumoriCalc.OyaUchiwakeBaisu = this.oyaUchiwakeBaisu;

            // The vertical totals run only after the calculator, the closing list and the
            // multipliers are all in place.
            this.MitsumoriCalc.TateKeisanAllMeisai();

            // The totals above may raise the update flags, so they are reset last (as uchiwakeSelect
            // does): the freshly loaded data starts unmodified.
            this.MitsumoriCalc.DataUpdateFlg = false;
            this.MitsumoriCalc.TekiyoUpdateFlg = false;
            this.MitsumoriCalc.KaiDeleteFlg = false;

            return true;
        }
    }
}
