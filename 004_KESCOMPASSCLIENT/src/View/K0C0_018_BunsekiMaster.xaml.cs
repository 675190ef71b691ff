/*
 * Holds the state of a master-maintenance window built on K0C0_000_BaseC_MasterMaintenance: a
 * plain list of UdtBunsekiMst rows beside an observable editable collection of them, three
 * UdtHanyoNameRet lookup collections, optional numeric keys, an encoding, a header dictionary and
 * a colour constant. The mstBunsekiEdit setter moves the class's CollectionChanged handler to
 * whichever collection is current, so that handler sees changes to the current edit collection
 * only.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Infragistics.Windows;
using Infragistics.Windows.Ribbon;
using Infragistics.Windows.Ribbon.Events;
using Infragistics.Windows.Helpers;
using BRATEFEN.Common;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using K_ESCOMPASS_CLIENT.Common;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Windows.Threading;
using Infragistics.Windows.Controls;
using Infragistics.Windows.DockManager;
using K_ESCOMPASS_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// K0C0_018_BunsekiMaster.xaml の相互作用ロジック
    /// </summary>
    public partial class K0C0_018_BunsekiMaster : K0C0_000_BaseC_MasterMaintenance
    {
        /// <summary>
        /// ARGB hex in the #AARRGGBB form WPF colour conversion accepts; the FF alpha makes it
        /// fully opaque.
        /// </summary>
        private const string LOCK_COL_COLOR = "#FFC0C0C0";

        private SolidColorBrush referenceColor;

        /// <summary>分析マスタ(元)</summary>
        private List<UdtBunsekiMst> mstBunseki { get; set; }

        /// <summary>分析マスタ(オブジェクトコレクション)</summary>
        private ObservableCollection<UdtBunsekiMst> _mstBunsekiEdit;

        /// <summary>分析マスタ(オブジェクトコレクション)</summary>
        private ObservableCollection<UdtBunsekiMst> mstBunsekiEdit
        {
            get { return _mstBunsekiEdit; }
            set
            {
                // The first assignment finds no previous collection, so the null check keeps the
                // unsubscribe step from dereferencing null.
                if (_mstBunsekiEdit != null)
                {
                    // Detaching from the outgoing collection stops later edits to it from reaching
                    // the handler; reassigning the same instance detaches and then reattaches it,
                    // leaving one subscription.
                    _mstBunsekiEdit.CollectionChanged -= new NotifyCollectionChangedEventHandler(_mstBunsekiEdit_CollectionChanged);
                }
                _mstBunsekiEdit = value;
                // The value must not be null, since the subscription dereferences it.
                _mstBunsekiEdit.CollectionChanged += new NotifyCollectionChangedEventHandler(_mstBunsekiEdit_CollectionChanged);
            }
        }

        /// <summary>Ownerから開いたかどうか</summary>
        private bool fromOwnConstructor = false;
        /// <summary>エンコード</summary>
        private System.Text.Encoding enc;
        /// <summary>詳細計区分名称取得用オブジェクトコレクション</summary>
        private ObservableCollection<UdtHanyoNameRet> syosaiKeiNm;
        /// <summary>詳細部内区分名称取得用オブジェクトコレクション</summary>
        private ObservableCollection<UdtHanyoNameRet> syosaiBunDaiKbn;
        /// <summary>詳細部小区分名称取得用オブジェクトコレクション</summary>
        private ObservableCollection<UdtHanyoNameRet> syosaiBunSyoKbn;
        /// <summary>
        /// 手数料率世代番号
        /// </summary>
        private int? teiKakeritsuSedaiNo { get; set; }
        /// <summary>
        /// 物件番号
        /// </summary>
        private int? bukenNo { get; set; }
        /// <summary>
        /// カラム ヘッダー名－列使用可否のマッピングリスト
        /// </summary>
        private Dictionary<int, string> headersString;
    }
}
