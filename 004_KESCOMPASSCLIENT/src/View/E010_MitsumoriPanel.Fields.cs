using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 見積パネル: プロパティが値を保持するフィールド
    /// </summary>
    public partial class E010_MitsumoriPanel
    {
        /// <summary>BukenInfo の値</summary>
        private UdtBukenInf _BukenInfo;

        /// <summary>CanChangeHyojiretsu の値</summary>
        private bool _CanChangeHyojiretsu;

        /// <summary>CurrentNode の値</summary>
        private VmTree<UdtReadBeshiOyaTreeRet> _CurrentNode;

        /// <summary>EditMode の値</summary>
        private bool _EditMode;

        /// <summary>ExpandButtonVisbility の値</summary>
        private System.Windows.Visibility _ExpandButtonVisbility;

        /// <summary>GaibuTotal の値</summary>
        private string _GaibuTotal;

        /// <summary>GaibuTotalKg の値</summary>
        private string _GaibuTotalKg;

        /// <summary>HyojiretsuVisibility の値</summary>
        private System.Windows.Visibility _HyojiretsuVisibility;

        /// <summary>IsActive の値</summary>
        private bool _IsActive;

        /// <summary>IsGyoushabetsuHaitaOn の値</summary>
        private bool _IsGyoushabetsuHaitaOn;

        /// <summary>IsHaitaOn の値</summary>
        private bool _IsHaitaOn;

        /// <summary>IsKamokuHaitaOn の値</summary>
        private bool _IsKamokuHaitaOn;

        /// <summary>IsReadOnly の値</summary>
        private bool _IsReadOnly;

        /// <summary>IsTreeChanging の値</summary>
        private bool _isTreeChanging;

        /// <summary>IsVisibleOyaKikaku の値</summary>
        private Visibility _IsVisibleOyaKikaku;

        /// <summary>KijunTotal の値</summary>
        private string _KijunTotal;

        /// <summary>KijunTotalKg の値</summary>
        private string _KijunTotalKg;

        /// <summary>MaxCapacity の値</summary>
        private int _MaxCapacity;

        /// <summary>MeisaiView の値</summary>
        private ObservableCollection<VmMeisaiView> _MeisaiView;

        /// <summary>MitsumoriCalc の値</summary>
        private E010_MitsumoriCalculate _MitsumoriCalc;

        /// <summary>MitsumoriInitData の値</summary>
        private WsMitsumoriInitializeInf _MitsumoriInitData;

        /// <summary>NetTotal の値</summary>
        private string _NetTotal;

        /// <summary>NetTotalKg の値</summary>
        private string _NetTotalKg;

        /// <summary>originalMeisaiKihon の値</summary>
        private IEnumerable<UdtIOMeisaiInf> _originalMeisaiKihon;

        /// <summary>originalMeisaiDetail の値</summary>
        private IEnumerable<UdtIOMeisaiDetail> _originalMeisaiDetail;

        /// <summary>originalMeisaiTekiyo の値</summary>
        private IEnumerable<UdtIOMeisaiTekiyo> _originalMeisaiTekiyo;

        /// <summary>OyaKariMeisaiNo の値</summary>
        private long? _OyaKariMeisaiNo;

        /// <summary>OyaKikakuMeisho の値</summary>
        private string _OyaKikakuMeisho;

        /// <summary>OyaKikakuMeishoLabel の値</summary>
        private string _OyaKikakuMeishoLabel;

        /// <summary>OyaMeisaiNo の値</summary>
        private long? _OyaMeisaiNo;

        /// <summary>OyaMeisho の値</summary>
        private string _OyaMeisho;

        /// <summary>OyaMeishoLabel の値</summary>
        private string _OyaMeishoLabel;

        /// <summary>RowZokusei の値</summary>
        private E010_MitsumoriCommon.ROW_ZOKUSEI_KBN _RowZokusei;

        /// <summary>RunningAsyncView の値</summary>
        private bool _RunningAsyncView;

        /// <summary>SHORI_CODE の値</summary>
        private E010_MitsumoriCommon.SHORI_MODE _SHORI_CODE;

        /// <summary>ShoriMode の値</summary>
        private E010_MitsumoriCommon.SHORI_MODE _ShoriMode;

        /// <summary>TeikaTotal の値</summary>
        private string _TeikaTotal;

        /// <summary>TeikaTotalKg の値</summary>
        private string _TeikaTotalKg;

        /// <summary>TeishutsuTotal の値</summary>
        private string _TeishutsuTotal;

        /// <summary>TeishutsuTotalKg の値</summary>
        private string _TeishutsuTotalKg;

        /// <summary>UchiwakeView の値</summary>
        private ObservableCollection<VmUchiwakeView> _UchiwakeView;

        /// <summary>UsingList の値</summary>
        private IEnumerable<UdtUchiwakeHaitaRet> _UsingList;

        /// <summary>ViewModel の値</summary>
        private VmMitsumoriInput _ViewModel;

        /// <summary>Win の値</summary>
        private E010_010_InputMitsumori _Win;
    }
}
