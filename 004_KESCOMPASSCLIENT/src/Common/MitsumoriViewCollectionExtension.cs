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
            // 既に出ている明細の行は足さない（描き直しが同じ行を二度出さない）
            var shown = System.Linq.Enumerable.FirstOrDefault(views, A => A.MeisaiKihon == meisai);
            if (shown != null) { return shown; }
            // 行の管理項目は見積データ制御の明細ビューの作成（CreateMeisaiViewBySingle）と同じ: 管理No は明細No（無い時は仮No）
            var view = new VmMeisaiView
            {
                KanriRowState = "D",
                KanriNo = meisai.MEISAI_NO ?? meisai.KARI_MEISAI_NO,
                KanriRowEdaban = 0,
                KanriRowType = meisai.KARAGYO_FLG != true ? "M" : null,
                RowHeightCount = new System.Collections.Generic.Dictionary<int?, int>(),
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
            // 既に出ている内訳の行は足さない（描き直しが同じ行を二度出さない）
            var shown = System.Linq.Enumerable.FirstOrDefault(views, A => A.UchiwakeKihon == uchiwake);
            if (shown != null) { return shown; }
            // 行の管理項目は内訳ビューの作成（createUchiwakeViewBySingle）と同じ: 管理No は内訳No（無い時は仮No）
            var view = new VmUchiwakeView
            {
                KanriRowState = "D",
                KanriNo = uchiwake.UCHIWAKE_NO ?? uchiwake.KARI_UCHIWAKE_NO,
                KanriRowEdaban = 0,
                KanriRowType = uchiwake.KARAGYO_FLG != true ? "M" : null,
                RowHeightCount = new System.Collections.Generic.Dictionary<int?, int>(),
                UchiwakeKihon = uchiwake,
            };
            views.Add(view);
            return view;
        }
    }
}
