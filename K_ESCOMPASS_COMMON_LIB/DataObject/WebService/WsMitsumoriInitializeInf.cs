using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// 見積InitializeInf (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsMitsumoriInitializeInf
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get; set; }

        /// <summary>
        /// Chotatsu分類一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtMstChotatsuBunrui> ChotatsuBunruiList { get; set; }

        /// <summary>
        /// ColumnPattern
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOColumnPattern> ColumnPattern { get; set; }

        /// <summary>
        /// ColumnPatternDetail
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOColumnPatternDetail> ColumnPatternDetail { get; set; }

        /// <summary>
        /// ColumnPatternHeader
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOColumnPatternHeader> ColumnPatternHeader { get; set; }

        /// <summary>
        /// 汎用名称一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtHanyoNameRet> HanyoNameList { get; set; }

        /// <summary>
        /// 汎用Suchi一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtHanyoSuchiRet> HanyoSuchiList { get; set; }

        /// <summary>
        /// IsColumnPatternDetailAllLoaded
        /// </summary>
        [DataMember]
        public bool IsColumnPatternDetailAllLoaded { get; set; }

        /// <summary>
        /// KeisanPattern一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtMstKeisanPattern> KeisanPatternList { get; set; }

        /// <summary>
        /// Kosu種別一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtMstKosuShubetsu> KosuShubetsuList { get; set; }

        /// <summary>
        /// 名称分類一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtMstMeishoBunrui> MeishoBunruiList { get; set; }

        /// <summary>
        /// ReadOnlyフラグ
        /// </summary>
        [DataMember]
        public int ReadOnlyFlg { get; set; }

        /// <summary>
        /// EstimateNo
        /// </summary>
        [DataMember]
        public int? _EstimateNo { get; set; }

        /// <summary>
        /// EstimateRev
        /// </summary>
        [DataMember]
        public int? _EstimateRev { get; set; }

        /// <summary>
        /// GyoushaNo
        /// </summary>
        [DataMember]
        public int? _GyoushaNo { get; set; }

        /// <summary>
        /// GyoushaWk
        /// </summary>
        [DataMember]
        public string _GyoushaWk { get; set; }

        /// <summary>
        /// KyouryokuGyoushaNo
        /// </summary>
        [DataMember]
        public int? _KyouryokuGyoushaNo { get; set; }

        /// <summary>
        /// MotoTeiKbn
        /// </summary>
        [DataMember]
        public string _MotoTeiKbn { get; set; }

        /// <summary>
        /// SyokuchiItem
        /// </summary>
        [DataMember]
        public string _SyokuchiItem { get; set; }
    }
}
