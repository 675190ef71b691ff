using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// ImportData (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsImportData
    {
        /// <summary>
        /// 物件設定
        /// </summary>
        [DataMember]
        public UdtIOBukenSetei BukenSetei { get; set; }

        /// <summary>
        /// Compass物件設定Detail
        /// </summary>
        [DataMember]
        public IList<UdtIOBukenSeteiDetail> CompassBukenSeteiDetail { get; set; }

        /// <summary>
        /// CompassNaigai一覧
        /// </summary>
        [DataMember]
        public UdtNaigaiKbn[] CompassNaigaiList { get; set; }

        /// <summary>
        /// CompassShiage一覧
        /// </summary>
        [DataMember]
        public UdtShiageKbn[] CompassShiageList { get; set; }

        /// <summary>
        /// CompassTorikomisaki
        /// </summary>
        [DataMember]
        public VmCompassTorikomisaki CompassTorikomisaki { get; set; }

        /// <summary>
        /// DataDirectory
        /// </summary>
        [DataMember]
        public DirectoryInfo DataDirectory { get; set; }

        /// <summary>
        /// フラグBcs科目Set
        /// </summary>
        [DataMember]
        public bool FlgBcsKamokuSet { get; set; }

        /// <summary>
        /// フラグExcelTorikomiKaiso
        /// </summary>
        [DataMember]
        public bool FlgExcelTorikomiKaiso { get; set; }

        /// <summary>
        /// フラグReCalc
        /// </summary>
        [DataMember]
        public bool FlgReCalc { get; set; }

        /// <summary>
        /// 科目Henkan一覧
        /// </summary>
        [DataMember]
        public UdtMstYosanKamokuHenkan[] KamokuHenkanList { get; set; }

        /// <summary>
        /// KoteiKaiso一覧
        /// </summary>
        [DataMember]
        public UdtMstYosanKoteiKaiso[] KoteiKaisoList { get; set; }

        /// <summary>
        /// 名称規格SetLowerフラグ
        /// </summary>
        [DataMember]
        public bool MeishoKikakuSetLowerFlg { get; set; }

        /// <summary>
        /// Mst汎用名称一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtHanyoNameRet> MstHanyoNameList { get; set; }

        /// <summary>
        /// Mst鑑YokoData
        /// </summary>
        [DataMember]
        public WsKagamiYokosho MstKagamiYokoData { get; set; }

        /// <summary>
        /// Mst単位一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtMstTani> MstTaniList { get; set; }

        /// <summary>
        /// 数量Shosu1ketaMarume
        /// </summary>
        [DataMember]
        public int SuryoShosu1ketaMarume { get; set; }

        /// <summary>
        /// Target単価
        /// </summary>
        [DataMember]
        public int TargetTanka { get; set; }

        /// <summary>
        /// TorikomiCheck一覧
        /// </summary>
        [DataMember]
        public IEnumerable<VmCheckList> TorikomiCheckList { get; set; }

        /// <summary>
        /// TorikomiError一覧
        /// </summary>
        [DataMember]
        public IList<VmImportErrorList> TorikomiErrorList { get; set; }

        /// <summary>
        /// Torikomi設定Prm
        /// </summary>
        [DataMember]
        public UdtDataTorikomiSeteiPrm TorikomiSeteiPrm { get; set; }

        /// <summary>
        /// Torikomi詳細設定Inf
        /// </summary>
        [DataMember]
        public UdtDataTorikomiShosaiSeteiInf TorikomiShosaiSeteiInf { get; set; }

        /// <summary>
        /// Torikomi内訳Dalrivo備考
        /// </summary>
        [DataMember]
        public IList<UdtDataTorikomiUchiwakeDalrivoBiko> TorikomiUchiwakeDalrivoBiko { get; set; }

        /// <summary>
        /// Torikomi内訳Detail
        /// </summary>
        [DataMember]
        public IList<UdtDataTorikomiUchiwakeDetail> TorikomiUchiwakeDetail { get; set; }

        /// <summary>
        /// Torikomi内訳摘要
        /// </summary>
        [DataMember]
        public IList<UdtDataTorikomiUchiwakeTekiyo> TorikomiUchiwakeTekiyo { get; set; }

        /// <summary>
        /// 内訳明細
        /// </summary>
        [DataMember]
        public byte[] UchiwakeMeisai { get; set; }

        /// <summary>
        /// UwagakiseteiPrm
        /// </summary>
        [DataMember]
        public IEnumerable<UdtUwagakiSeteiPrm> UwagakiseteiPrm { get; set; }

        /// <summary>
        /// 予算Komoku一覧
        /// </summary>
        [DataMember]
        public List<UdtMstYosanKomoku> YosanKomokuList { get; set; }

        /// <summary>
        /// is摘要SeperateGyo
        /// </summary>
        [DataMember]
        public bool isTekiyoSeperateGyo { get; set; }
    }
}
