using System.Collections.ObjectModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT
{
    /// <summary>
    /// 見積パネルの内訳・明細ビューの一覧の操作
    /// </summary>
    public static class MitsumoriViewCollectionExtension
    {
        /// <summary>
        /// 明細ビューの金額の表示を計算し直させます（各行の値の変更を通知し、バインドしたセルに読み直させる）。
        /// </summary>
        public static void CalcView(this ObservableCollection<VmMeisaiView> views)
        {
            if (views == null) { return; }
            foreach (var view in views)
            {
                view?.OnPropertyChanged(null);
            }
        }

        /// <summary>
        /// 明細情報の行を描き直しに加えます: 行は見積データ制御の産出（Output）が計算機の明細から今の表示形式で作り直すので、一覧には足さず、今その明細を出している行を返します（無い時はnull）。
        /// </summary>
        public static VmMeisaiView AddData(this ObservableCollection<VmMeisaiView> views, UdtIOMeisaiInf meisai, long? oyaUchiwakeNo, long? oyaKariUchiwakeNo, long? oyaMeisaiNo)
        {
            return views == null ? null : System.Linq.Enumerable.FirstOrDefault(views, A => A.MeisaiKihon == meisai);
        }

        /// <summary>
        /// 内訳情報の行を描き直しに加えます: 行は見積データ制御の産出（Output）が計算機の内訳から今の表示形式で作り直すので、一覧には足さず、今その内訳を出している行を返します（無い時はnull）。
        /// </summary>
        public static VmUchiwakeView AddData(this ObservableCollection<VmUchiwakeView> views, UdtIOUchiwakeInf uchiwake, long? oyaUchiwakeNo, long? oyaKariUchiwakeNo)
        {
            return views == null ? null : System.Linq.Enumerable.FirstOrDefault(views, A => A.UchiwakeKihon == uchiwake);
        }
    }
}
