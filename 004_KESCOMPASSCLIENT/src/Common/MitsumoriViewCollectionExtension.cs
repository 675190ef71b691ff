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
        /// 明細情報から明細ビューを作って一覧に加えます。
        /// </summary>
        public static VmMeisaiView AddData(this ObservableCollection<VmMeisaiView> views, UdtIOMeisaiInf meisai, long? oyaUchiwakeNo, long? oyaKariUchiwakeNo, long? oyaMeisaiNo)
        {
            var view = new VmMeisaiView
            {
                MeisaiKihon = meisai,
                MeisaiInf = meisai,
                OyaUchiwakeNo = oyaUchiwakeNo ?? oyaKariUchiwakeNo,
                OyaMeisaiNo = oyaMeisaiNo?.ToString(),
            };
            views.Add(view);
            return view;
        }

        /// <summary>
        /// 内訳情報から内訳ビューを作って一覧に加えます。
        /// </summary>
        public static VmUchiwakeView AddData(this ObservableCollection<VmUchiwakeView> views, UdtIOUchiwakeInf uchiwake, long? oyaUchiwakeNo, long? oyaKariUchiwakeNo)
        {
            var view = new VmUchiwakeView
            {
                UchiwakeKihon = uchiwake,
            };
            views.Add(view);
            return view;
        }
    }
}
