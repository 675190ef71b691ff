using System.Collections.Specialized;
using System.Linq;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積入力で利用するデータ格納クラス（行の追加・削除と空行のイベント）
    /// </summary>
    public partial class E010_MitsumoriDataControl
    {
        /// <summary>
        /// ビューモデルの変更の反映を止めているか（ビューモード切替で空行・空欄行を残す間）
        /// </summary>
        public bool suspendVmViewPropertyChangedFlg { get; set; }

        /// <summary>
        /// 内訳行の一覧が変わった時、外れた行のイベントを外します。
        /// </summary>
        private void UchiwakeView_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
            {
                foreach (VmUchiwakeView vmView in e.OldItems.OfType<VmUchiwakeView>())
                {
                    delEventFromUchiwakeView(vmView);
                }
            }
        }

        /// <summary>
        /// 明細行の一覧が変わった時、加わった行にイベントを付け、外れた行のイベントを外します。
        /// </summary>
        private void MeisaiView_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
            {
                foreach (VmMeisaiView vmView in e.OldItems.OfType<VmMeisaiView>())
                {
                    DelEventFromMeisaiView(vmView);
                }
            }
            if (e.NewItems != null)
            {
                foreach (VmMeisaiView vmView in e.NewItems.OfType<VmMeisaiView>())
                {
                    AddEventToMeisaiView(vmView);
                }
            }
        }

        /// <summary>
        /// 空行の明細に、入力されたら空行フラグを下ろすイベントを付けます。
        /// </summary>
        private void addNewRowMeisaiEvent(VmMeisaiView vmView)
        {
            delNewRowMeisaiEvent(vmView);
            if (vmView.MeisaiKihon != null)
            {
                vmView.MeisaiKihon.PropertyChanged += MeisaiKihon_PropertyChanged;
            }
            if (vmView.MeisaiDetail != null)
            {
                foreach (UdtIOMeisaiDetail udtDetail in vmView.MeisaiDetail.Values.Where(A => A != null))
                {
                    udtDetail.PropertyChanged += MeisaiDetail_PropertyChanged;
                }
            }
            if (vmView.MeisaiDALRIVOBiko != null)
            {
                vmView.MeisaiDALRIVOBiko.PropertyChanged += MeisaiDALRIVOBiko_PropertyChanged;
            }
        }

        /// <summary>
        /// 空行の明細のイベントを外します。
        /// </summary>
        private void delNewRowMeisaiEvent(VmMeisaiView vmView)
        {
            if (vmView.MeisaiKihon != null)
            {
                vmView.MeisaiKihon.PropertyChanged -= MeisaiKihon_PropertyChanged;
            }
            if (vmView.MeisaiDetail != null)
            {
                foreach (UdtIOMeisaiDetail udtDetail in vmView.MeisaiDetail.Values.Where(A => A != null))
                {
                    udtDetail.PropertyChanged -= MeisaiDetail_PropertyChanged;
                }
            }
            if (vmView.MeisaiDALRIVOBiko != null)
            {
                vmView.MeisaiDALRIVOBiko.PropertyChanged -= MeisaiDALRIVOBiko_PropertyChanged;
            }
        }

        /// <summary>
        /// 内訳のメイン行の詳細に付けたイベントを外します。
        /// </summary>
        private void delNewRowUchiwakeEvent(VmUchiwakeView vmView)
        {
            if (vmView.UchiwakeDetail != null)
            {
                foreach (UdtIOUchiwakeDetail udtDetail in vmView.UchiwakeDetail.Values.Where(A => A != null))
                {
                    udtDetail.PropertyChanged -= MainRowUchiwakeDetail_PropertyChanged;
                }
            }
        }
    }
}
