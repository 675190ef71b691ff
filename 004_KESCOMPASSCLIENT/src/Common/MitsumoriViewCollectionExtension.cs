/*
 * Forces the amount columns of the detail views to be read again by raising a change notification
 * on every row. No row is created, copied or removed here. The two AddData overloads leave the
 * collection untouched; the rows are built later by the redraw, so callers must not expect a view
 * to appear right after calling them.
 */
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
            // A null collection is simply ignored, so calling this before the list exists is
            // harmless.
            if (views == null) { return; }
            foreach (var view in views)
            {
                // A null property name signals that every property of the row changed, so each
                // bound cell re-reads its value; null rows inside the collection are skipped by
                // the null-conditional call.
                view?.OnPropertyChanged(null);
            }
        }

        /// <summary>
        /// 描き直しの明細ビューの追加: 一覧には足しません。行は、描き直しがこの後に呼ぶ見積データ制御の産出（Output）が計算機の明細（MeisaiData.MeisaiList）から今の表示形式で作り直した一覧に入ります。
        /// </summary>
        public static void AddData(this ObservableCollection<VmMeisaiView> views, UdtIOMeisaiInf meisai, long? oyaUchiwakeNo, long? oyaKariUchiwakeNo, long? oyaMeisaiNo)
        {
        }

        /// <summary>
        /// 描き直しの内訳ビューの追加: 一覧には足しません。行は、描き直しがこの後に呼ぶ見積データ制御の産出（Output）が計算機の内訳（UchiwakeData.UchiwakeList）から今の表示形式で作り直した一覧に入ります。
        /// </summary>
        public static void AddData(this ObservableCollection<VmUchiwakeView> views, UdtIOUchiwakeInf uchiwake, long? oyaUchiwakeNo, long? oyaKariUchiwakeNo)
        {
        }
    }
}
