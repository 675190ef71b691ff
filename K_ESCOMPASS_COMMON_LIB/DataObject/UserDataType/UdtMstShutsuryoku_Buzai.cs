using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// MstShutsuryoku部材
    /// </summary>
    [DataContract]
    public partial class UdtMstShutsuryoku_Buzai : KUserDataTypeBase
    {
        /// <summary>
        /// 部材A
        /// </summary>
        [DataMember]
        public string BUZAI_A { get; set; }

        /// <summary>
        /// 部材AA
        /// </summary>
        [DataMember]
        public object BUZAI_AA { get; set; }

        /// <summary>
        /// 部材AB
        /// </summary>
        [DataMember]
        public object BUZAI_AB { get; set; }

        /// <summary>
        /// 部材AC
        /// </summary>
        [DataMember]
        public object BUZAI_AC { get; set; }

        /// <summary>
        /// 部材AD
        /// </summary>
        [DataMember]
        public object BUZAI_AD { get; set; }

        /// <summary>
        /// 部材AE
        /// </summary>
        [DataMember]
        public object BUZAI_AE { get; set; }

        /// <summary>
        /// 部材AF
        /// </summary>
        [DataMember]
        public string BUZAI_AF { get; set; }

        /// <summary>
        /// 部材AG
        /// </summary>
        [DataMember]
        public object BUZAI_AG { get; set; }

        /// <summary>
        /// 部材AH
        /// </summary>
        [DataMember]
        public object BUZAI_AH { get; set; }

        /// <summary>
        /// 部材AI
        /// </summary>
        [DataMember]
        public object BUZAI_AI { get; set; }

        /// <summary>
        /// 部材AJ
        /// </summary>
        [DataMember]
        public object BUZAI_AJ { get; set; }

        /// <summary>
        /// 部材AK
        /// </summary>
        [DataMember]
        public object BUZAI_AK { get; set; }

        /// <summary>
        /// 部材AL
        /// </summary>
        [DataMember]
        public object BUZAI_AL { get; set; }

        /// <summary>
        /// 部材AP
        /// </summary>
        [DataMember]
        public string BUZAI_AP { get; set; }

        /// <summary>
        /// 部材AQ
        /// </summary>
        [DataMember]
        public object BUZAI_AQ { get; set; }

        /// <summary>
        /// 部材AR
        /// </summary>
        [DataMember]
        public object BUZAI_AR { get; set; }

        /// <summary>
        /// 部材AS
        /// </summary>
        [DataMember]
        public string BUZAI_AS { get; set; }

        /// <summary>
        /// 部材AT
        /// </summary>
        [DataMember]
        public object BUZAI_AT { get; set; }

        /// <summary>
        /// 部材AU
        /// </summary>
        [DataMember]
        public string BUZAI_AU { get; set; }

        /// <summary>
        /// 部材AV
        /// </summary>
        [DataMember]
        public object BUZAI_AV { get; set; }

        /// <summary>
        /// 部材AW
        /// </summary>
        [DataMember]
        public string BUZAI_AW { get; set; }

        /// <summary>
        /// 部材AX
        /// </summary>
        [DataMember]
        public object BUZAI_AX { get; set; }

        /// <summary>
        /// 部材AY
        /// </summary>
        [DataMember]
        public string BUZAI_AY { get; set; }

        /// <summary>
        /// 部材AZ
        /// </summary>
        [DataMember]
        public object BUZAI_AZ { get; set; }

        /// <summary>
        /// 部材B
        /// </summary>
        [DataMember]
        public string BUZAI_B { get; set; }

        /// <summary>
        /// 部材BA
        /// </summary>
        [DataMember]
        public string BUZAI_BA { get; set; }

        /// <summary>
        /// 部材BB
        /// </summary>
        [DataMember]
        public object BUZAI_BB { get; set; }

        /// <summary>
        /// 部材BC
        /// </summary>
        [DataMember]
        public string BUZAI_BC { get; set; }

        /// <summary>
        /// 部材BD
        /// </summary>
        [DataMember]
        public object BUZAI_BD { get; set; }

        /// <summary>
        /// 部材BI
        /// </summary>
        [DataMember]
        public string BUZAI_BI { get; set; }

        /// <summary>
        /// 部材BJ
        /// </summary>
        [DataMember]
        public object BUZAI_BJ { get; set; }

        /// <summary>
        /// 部材BK
        /// </summary>
        [DataMember]
        public string BUZAI_BK { get; set; }

        /// <summary>
        /// 部材BL
        /// </summary>
        [DataMember]
        public object BUZAI_BL { get; set; }

        /// <summary>
        /// 部材BM
        /// </summary>
        [DataMember]
        public object BUZAI_BM { get; set; }

        /// <summary>
        /// 部材BN
        /// </summary>
        [DataMember]
        public object BUZAI_BN { get; set; }

        /// <summary>
        /// 部材BO
        /// </summary>
        [DataMember]
        public object BUZAI_BO { get; set; }

        /// <summary>
        /// 部材BP
        /// </summary>
        [DataMember]
        public object BUZAI_BP { get; set; }

        /// <summary>
        /// 部材BQ
        /// </summary>
        [DataMember]
        public object BUZAI_BQ { get; set; }

        /// <summary>
        /// 部材BR
        /// </summary>
        [DataMember]
        public object BUZAI_BR { get; set; }

        /// <summary>
        /// 部材BS
        /// </summary>
        [DataMember]
        public object BUZAI_BS { get; set; }

        /// <summary>
        /// 部材BX
        /// </summary>
        [DataMember]
        public object BUZAI_BX { get; set; }

        /// <summary>
        /// 部材BY
        /// </summary>
        [DataMember]
        public object BUZAI_BY { get; set; }

        /// <summary>
        /// 部材C
        /// </summary>
        [DataMember]
        public string BUZAI_C { get; set; }

        /// <summary>
        /// 部材D
        /// </summary>
        [DataMember]
        public string BUZAI_D { get; set; }

        /// <summary>
        /// 部材表示No
        /// </summary>
        [DataMember]
        public int? BUZAI_DISP_NO { get; set; }

        /// <summary>
        /// 部材E
        /// </summary>
        [DataMember]
        public string BUZAI_E { get; set; }

        /// <summary>
        /// 部材F
        /// </summary>
        [DataMember]
        public string BUZAI_F { get; set; }

        /// <summary>
        /// 部材G
        /// </summary>
        [DataMember]
        public string BUZAI_G { get; set; }

        /// <summary>
        /// 部材H
        /// </summary>
        [DataMember]
        public string BUZAI_H { get; set; }

        /// <summary>
        /// 部材I
        /// </summary>
        [DataMember]
        public string BUZAI_I { get; set; }

        /// <summary>
        /// 部材J
        /// </summary>
        [DataMember]
        public string BUZAI_J { get; set; }

        /// <summary>
        /// 部材M
        /// </summary>
        [DataMember]
        public object BUZAI_M { get; set; }

        /// <summary>
        /// 部材S
        /// </summary>
        [DataMember]
        public object BUZAI_S { get; set; }

        /// <summary>
        /// 部材T
        /// </summary>
        [DataMember]
        public decimal? BUZAI_T { get; set; }

        /// <summary>
        /// 部材U
        /// </summary>
        [DataMember]
        public object BUZAI_U { get; set; }

        /// <summary>
        /// 部材V
        /// </summary>
        [DataMember]
        public object BUZAI_V { get; set; }

        /// <summary>
        /// 部材W
        /// </summary>
        [DataMember]
        public object BUZAI_W { get; set; }

        /// <summary>
        /// 部材X
        /// </summary>
        [DataMember]
        public object BUZAI_X { get; set; }

        /// <summary>
        /// 部材Y
        /// </summary>
        [DataMember]
        public object BUZAI_Y { get; set; }

        /// <summary>
        /// 部材Z
        /// </summary>
        [DataMember]
        public object BUZAI_Z { get; set; }

        /// <summary>
        /// ISKAISO
        /// </summary>
        [DataMember]
        public bool? IS_KAISO { get; set; }
    }
}
