/*
 * Builds the unit-cost view-model rows for this window's partial class and binds a filtered,
 * ordered subset of them to the grid. setVmRomuList must run first: it fills the edit list and
 * VmRomuList, which setRomuSpread then joins with the item, subject and man-hour-type master
 * lists.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using K_ESCOMPASS_CLIENT.Model;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.DataObject;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E013_010_UchiwakeShousai.xaml の相互作用ロジック
    /// </summary>
    public partial class E013_010_UchiwakeShousai : E000_MitWindow
    {
        /// <summary>
        /// VM設定(アクセス用)
        /// </summary>
        /// <param name="romuInf"></param>
        private void setVmRomuList(IEnumerable<UdtIOUchiwakeRomuInf> romuInf)
        {
            // Editableリスト設定
            uchiwakeRomuListEdit = CommonUtility.DeepCopy(new ObservableCollection<UdtIOUchiwakeRomuInf>(romuInf));
            VmRomuList = new ObservableCollection<VmUchiwakeRomuInf>();

            // VM設定
            VmUchiwakeRomuInf romu;
            // Reads from the list returned by DeepCopy, not from the caller's sequence, so each
            // row is built from uchiwakeRomuListEdit.
            foreach (UdtIOUchiwakeRomuInf r in this.uchiwakeRomuListEdit)
            {
                romu = new VmUchiwakeRomuInf();
                romu.KARI_UCHIWAKE_NO = r.KARI_UCHIWAKE_NO;
                romu.UCHIWAKE_NO = r.UCHIWAKE_NO;
                romu.MOTO_TEI_KBN = r.MOTO_TEI_KBN;
                romu.SHUMOKU_CD = r.SHUMOKU_CD;
                romu.SHUMOKU_NM = r.SHUMOKU_NM;
                romu.KAMOKU_CD = r.KAMOKU_CD;
                romu.KAMOKU_NM = r.KAMOKU_NM;
                romu.KOSU_SHUBETSU_CD = r.KOSU_SHUBETSU_CD;
                romu.KOSU_SHUBETSU_NM = r.KOSU_SHUBETSU_NM;
                romu.BUKEN_NO = r.BUKEN_NO;

                // When MOTO_ROMU_TN is 1, the row shows TEI_ROMU_TN. Any other value, null
                // included, is copied through as the unit price.
                if (r.MOTO_ROMU_TN == 1 && r.MOTO_ROMU_TN != null)
                {
                    romu.ROMU_TN = r.TEI_ROMU_TN;
                }
                else 
                {
                    romu.ROMU_TN = r.MOTO_ROMU_TN;
                }

                // Subscribes before the row is added, so every row in VmRomuList reports its edits
                // to VmRomuList_PropertyChanged.
                romu.PropertyChanged += this.VmRomuList_PropertyChanged;
                VmRomuList.Add(romu);
            }

        }

        /// <summary>
        /// 見積一次内訳明細専用スプレッドにデータを設定する
        /// </summary>
        private void setRomuSpread(int motoTei)
        {
            // 定・外定区分データ取得してデータ設定
            var q = from romu in VmRomuList
                    join shumoku in MitPanel.BukenInitData.ShumokuList on romu.SHUMOKU_CD equals shumoku.SHUMOKU_CD
                    join kamoku in MitPanel.BukenInitData.KamokuList on romu.KAMOKU_CD equals kamoku.KAMOKU_CD
                    join kosu in kosuShubetsuList on romu.KOSU_SHUBETSU_CD equals kosu.KOSU_SHUBETSU_CD
                    where romu.MOTO_TEI_KBN == motoTei
                    orderby shumoku.DISP_NO, kamoku.DISP_NO, kosu.DISP_NO
                    select romu;

            // The inner joins drop any row whose code has no match in a master list. ToArray gives
            // the grid a fixed snapshot, so later changes to VmRomuList only show after this
            // method is called again.
            romuSpread.ItemsSource = q.ToArray();
        }
    }
}
