/*
 * Keeps event subscriptions on the uchiwake and meisai view rows so that the first real input into
 * an empty row clears its KARAGYO_FLG and raises OnChangeKaragyo. The collection handlers remove
 * the events from rows that leave a list and add them to rows that join it.
 * AddEventToMeisaiViewRows covers both the rows a list already has and the rows added to it later.
 * Each subscription removes the handler before adding it, and removing a handler that is not
 * attached does nothing. Because of this, repeated calls or rows that come back to a list end up
 * with exactly one subscription each.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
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
        /// 内訳行の一覧が変わった時、加わった入力行に空行のイベントを付け、外れた行のイベントを外します。
        /// </summary>
        private void UchiwakeView_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Old items are handled before new items, so a row that appears in both lists (for
            // example when a row is replaced by itself) ends up subscribed, not unsubscribed.
            if (e.OldItems != null)
            {
                foreach (VmUchiwakeView vmView in e.OldItems.OfType<VmUchiwakeView>())
                {
                    delEventFromUchiwakeView(vmView);
                }
            }
            if (e.NewItems != null)
            {
                foreach (VmUchiwakeView vmView in e.NewItems.OfType<VmUchiwakeView>())
                {
                    addNewRowUchiwakeEvent(vmView);
                }
            }
        }

        /// <summary>
        /// 新規入力行（"N"）の空行の内訳で基本情報を持つ行に、入力されたら空行フラグを下ろすイベントを付けます。
        /// 新規行を置けない時（resetNewRow と同じく、新規行不可・業者別）は付けません。
        /// </summary>
        private void addNewRowUchiwakeEvent(VmUchiwakeView vmView)
        {
            // Any single condition stops the subscription: the panel forbids new rows, the mode is
            // GYOUSHABETSU, the row state is not "N", the row is not on the main row's edaban, or
            // the row has no basic info. The last check is KARAGYO_FLG, where any value other than
            // true also stops it.
            if (Panel.CanNotNewRow || Panel.ShoriMode == E010_MitsumoriCommon.SHORI_MODE.GYOUSHABETSU
                || vmView.KanriRowState != "N" || vmView.KanriRowEdaban != GetMainRowEdaban()
                || vmView.UchiwakeKihon == null || vmView.UchiwakeKihon.KARAGYO_FLG != true)
            {
                return;
            }
            // The handler is removed before it is added so that calling this again on the same row
            // does not make it fire twice.
            vmView.UchiwakeKihon.PropertyChanged -= NewRowUchiwake_PropertyChanged;
            vmView.UchiwakeKihon.PropertyChanged += NewRowUchiwake_PropertyChanged;
            // Null detail values are skipped because there is nothing to subscribe to.
            foreach (UdtIOUchiwakeDetail udtDetail in vmView.UchiwakeDetail.Values.Where(A => A != null))
            {
                udtDetail.PropertyChanged -= NewRowUchiwake_PropertyChanged;
                udtDetail.PropertyChanged += NewRowUchiwake_PropertyChanged;
            }
            if (vmView.UchiwakeDALRIVOBiko != null)
            {
                vmView.UchiwakeDALRIVOBiko.PropertyChanged -= NewRowUchiwake_PropertyChanged;
                vmView.UchiwakeDALRIVOBiko.PropertyChanged += NewRowUchiwake_PropertyChanged;
            }
        }

        /// <summary>
        /// 空行の内訳の基本・明細・備考が無視しない項目で変わった時、空行フラグを下ろして空行の変更を知らせます
        /// （パネルが入力行を内訳データに登録します）。
        /// </summary>
        private void NewRowUchiwake_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Property names that MitsumoriCalc treats as ignorable do not count as user input, so
            // the row stays marked as empty.
            if (MitsumoriCalc.IsIgnoreProperty(e.PropertyName))
            {
                return;
            }
            // The type of the sender decides where the basic info comes from: a detail or remark
            // is matched to its row through UCHIWAKE_NO and KARI_UCHIWAKE_NO, and anything else is
            // taken to be the basic info itself.
            UdtIOUchiwakeDetail udtDetail = sender as UdtIOUchiwakeDetail;
            UdtIOUchiwakeDALRIVOBiko udtBiko = sender as UdtIOUchiwakeDALRIVOBiko;
            UdtIOUchiwakeInf udtKihon;
            if (udtDetail != null)
            {
                udtKihon = GetUchiwakeKihonFrmView(udtDetail.UCHIWAKE_NO, udtDetail.KARI_UCHIWAKE_NO);
            }
            else if (udtBiko != null)
            {
                udtKihon = GetUchiwakeKihonFrmView(udtBiko.UCHIWAKE_NO, udtBiko.KARI_UCHIWAKE_NO);
            }
            else
            {
                udtKihon = sender as UdtIOUchiwakeInf;
            }
            // This returns if the lookup fails or the row is no longer empty, so only the first
            // real edit raises the event and later edits see false and stop here.
            if (udtKihon == null || udtKihon.KARAGYO_FLG != true)
            {
                return;
            }
            // The flag is cleared before the event is raised, so any property change made while
            // the event is being handled returns early here and does not raise the event a second
            // time.
            udtKihon.KARAGYO_FLG = false;
            // The event arguments carry the row's keys, the object that changed and the property
            // name, so a listener can tell which input made the row real.
            OnChangeKaragyo(new E010_ChangeKaragyoEventArgs(Panel.IsUchiwakeAutoKaragyoAdding)
            {
                UdtKihon = udtKihon,
                No = udtKihon.UCHIWAKE_NO,
                KARI_NO = udtKihon.KARI_UCHIWAKE_NO,
                SourceObject = sender,
                PropertyName = e.PropertyName
            });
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
                // Added rows that canAddEventToMeisaiView rejects are left without events, in the
                // same way as at initial subscription.
                foreach (VmMeisaiView vmView in e.NewItems.OfType<VmMeisaiView>().Where(canAddEventToMeisaiView))
                {
                    AddEventToMeisaiView(vmView);
                }
            }
        }

        /// <summary>
        /// 明細行と後から加わる行にイベントを付けます（AddEventToMeisaiViewList と同じく。渡せない摘要の行は除く）。
        /// </summary>
        public void AddEventToMeisaiViewRows(ObservableCollection<VmMeisaiView> vmViewList)
        {
            // Removing the handler first keeps a list that is passed in more than once from
            // running MeisaiView_CollectionChanged twice for each change.
            vmViewList.CollectionChanged -= MeisaiView_CollectionChanged;
            vmViewList.CollectionChanged += MeisaiView_CollectionChanged;
            foreach (VmMeisaiView vmView in vmViewList.Where(canAddEventToMeisaiView))
            {
                AddEventToMeisaiView(vmView);
            }
        }

        /// <summary>
        /// AddEventToMeisaiView に渡せる明細行か。主行の枝番で基本情報を持たない行（摘要の2行目から）は空行フラグを読めないので渡しません
        /// （内訳の addNewRowUchiwakeEvent と同じ。その行の摘要には行を作る時にイベントが付いています）。
        /// </summary>
        private bool canAddEventToMeisaiView(VmMeisaiView vmView)
        {
            // Example: a row on another edaban always passes. A main-edaban row passes only if
            // MeisaiKihon is set, so a main-edaban row with MeisaiKihon null returns false.
            return vmView.KanriRowEdaban != GetMainRowEdaban() || vmView.MeisaiKihon != null;
        }

        /// <summary>
        /// 空行の明細に、入力されたら空行フラグを下ろすイベントを付けます。
        /// </summary>
        private void addNewRowMeisaiEvent(VmMeisaiView vmView)
        {
            // Every handler is removed first, so each handler below ends up attached exactly once.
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
        /// 内訳のメイン行の詳細に付けたイベントと、空行の内訳のイベントを外します。
        /// </summary>
        private void delNewRowUchiwakeEvent(VmUchiwakeView vmView)
        {
            if (vmView.UchiwakeKihon != null)
            {
                vmView.UchiwakeKihon.PropertyChanged -= NewRowUchiwake_PropertyChanged;
            }
            if (vmView.UchiwakeDetail != null)
            {
                foreach (UdtIOUchiwakeDetail udtDetail in vmView.UchiwakeDetail.Values.Where(A => A != null))
                {
                    // Detail values can carry both the main-row handler and the empty-row handler,
                    // so both are removed here.
                    udtDetail.PropertyChanged -= MainRowUchiwakeDetail_PropertyChanged;
                    udtDetail.PropertyChanged -= NewRowUchiwake_PropertyChanged;
                }
            }
            if (vmView.UchiwakeDALRIVOBiko != null)
            {
                vmView.UchiwakeDALRIVOBiko.PropertyChanged -= NewRowUchiwake_PropertyChanged;
            }
        }
    }
}
