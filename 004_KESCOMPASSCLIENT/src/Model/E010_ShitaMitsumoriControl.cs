/*
 * Holds the state shared by the sub-estimate control: the owning window and panel, classification
 * lists, the property record, contractor data and the observable views bound to the screen. The
 * breakdown and line-item lists are not stored here, because each getter reads through
 * Panel.DataControl on every access, so Panel must be assigned before any of them is read.
 * Assigning MeisaiView also starts four fresh cancel lists, which ties their lifetime to the
 * current line-item view.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System;
using Grp = K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtShitamitsumoriGyoshaInf;
using Mitsum = K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOMeisaiDetail;
using Kamoren = K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtKamokubetsuShukeiListRet;
using Mitsuk = K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmShitaMitsumoriKamokuMeisaiView;
using Hanyoouname = SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet;
using Mitsubi = K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmShitaMitsumoriMeisaiView;
using Mitsumori = K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOMeisaiInf;
using Ucihiwake = K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOUchiwakeInf;
using Mitsukamo = K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmShitaMitsumoriKamokubetsuShukieiView;
using UDT = SYMETEC_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class E010_ShitaMitsumoriControl
    {
        public K_ESCOMPASS_CLIENT.View.E010_010_InputMitsumori Win { get; set; }
        public K_ESCOMPASS_CLIENT.View.E010_MitsumoriPanel Panel { get; set; }
        public IEnumerable<UDT::UdtHanyoNameRet> ShitaMitsumoriKbn { get; set; }
        public Nullable<int> HikakuMototeiKbn { get; set; }
        /// <summary>
        /// 下見積の対象物件（採用・解除の確認と変更登録に使う）
        /// </summary>
        public UdtBukenInf UdtBukenInf { get; set; }
        /// <summary>
        /// Each of these getters returns whatever UchiwakeData holds at the moment of the call, so
        /// a replaced list on the panel shows up here without copying; a null Panel or DataControl
        /// throws NullReferenceException.
        /// </summary>
        public IEnumerable<UdtIOUchiwakeInf> UchiwakeInfList
        {
            get { return this.Panel.DataControl.UchiwakeData.UchiwakeList; }
        }
        public IEnumerable<UdtIOUchiwakeDetail> UchiwakeDetailList
        {
            get { return this.Panel.DataControl.UchiwakeData.UchiwakeDetailList; }
        }
        public IEnumerable<UdtIOUchiwakeTekiyo> UchiwakeTekiyoList
        {
            get { return this.Panel.DataControl.UchiwakeData.UchiwakeTekiyoList; }
        }
        /// <summary>
        /// These read MeisaiData the same way, so they always reflect the panel's current line-item
        /// data rather than a snapshot.
        /// </summary>
        public IEnumerable<UdtIOMeisaiInf> MeisaiInfList
        {
            get { return this.Panel.DataControl.MeisaiData.MeisaiList; }
        }
        /// <summary>
        /// 明細備考情報
        /// </summary>
        public IEnumerable<UdtIOMeisaiDALRIVOBiko> MeisaiDALRIVOBiko
        {
            get { return this.Panel.DataControl.MeisaiData.MeisaiDALRIVOBiko; }
        }
        public IEnumerable<UdtIOMeisaiDetail> MeisaiDetailList
        {
            get { return this.Panel.DataControl.MeisaiData.MeisaiDetailList; }
        }
        public IEnumerable<UdtIOMeisaiTekiyo> MeisaiTekiyoList
        {
            get { return this.Panel.DataControl.MeisaiData.MeisaiTekiyoList; }
        }

        /// <summary>
        /// Unlike the pass-through lists above, these contractor lists are set from outside and are
        /// not refreshed from Panel.
        /// </summary>
        public IEnumerable<UdtShitamitsumoriGyoshaInf> GyoshaList { get; set; }
        public IEnumerable<UdtIOUchiwakeDetail> GyoshaUchiwakeDetailList { get; set; }
        public IEnumerable<UdtIOMeisaiDetail> GyoshaMeisaiDetailList { get; set; }

        public ObservableCollection<VmShitaMitsumoriUchiwakeView> UchiwakeView { get; set; }

        private ObservableCollection<VmShitaMitsumoriMeisaiView> _MeisaiView;
        /// <summary>
        /// The getter only returns the field; all side effects sit in the setter.
        /// </summary>
        public ObservableCollection<VmShitaMitsumoriMeisaiView> MeisaiView {
            get
            {
                return _MeisaiView;
            }
            set
            {
                // The field is stored first, then all four cancel lists are replaced with new
                // empty lists, so anything recorded against the previous view is dropped whenever
                // a new view is assigned, even the same instance again.
                this._MeisaiView = value;
                setKeihikomiTankaCancel = new List<UdtIOMeisaiDetail>();
                setKiboTankaCancel = new List<UdtIOMeisaiDetail>();
                setSateiTankaCancel = new List<UdtIOMeisaiDetail>();
                setSateiKakeRtCancel = new List<UdtIOMeisaiDetail>();
            }
        }

        public List<UdtIOMeisaiDetail> MeisaiViewDetailOnly { get; set; }
        /// <summary>
        /// These four lists stay null until MeisaiView is first assigned, since the setter above is
        /// the only place here that creates them.
        /// </summary>
        private List<UdtIOMeisaiDetail> setKeihikomiTankaCancel { get; set; }
        private List<UdtIOMeisaiDetail> setKiboTankaCancel { get; set; }
        private List<UdtIOMeisaiDetail> setSateiTankaCancel { get; set; }
        private List<UdtIOMeisaiDetail> setSateiKakeRtCancel { get; set; }
        /// <summary>
        /// The rounding code is read from Panel.BukenSetei on every access, so a change to the
        /// panel's settings takes effect at the next read.
        /// </summary>
        private string KenchikuSimulationHasuChoseiCode { get { return this.Panel.BukenSetei.SHITAMI_HASU_CHOSEI_CD; } }
        public K_ESCOMPASS_CLIENT_LIB.Utility.HasuKeisan HasuKeisan { get; set; }

        /// <summary>
        /// Both block widths are six columns.
        /// </summary>
        private const int COLUMN_COUNT_HIKAKUMOTO = 6;
        private const int COLUMN_COUNT_GYOSHA = 6;
    }
}
