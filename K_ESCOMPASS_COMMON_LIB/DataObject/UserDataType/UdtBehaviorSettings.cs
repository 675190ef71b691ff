using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// BehaviorSettings
    /// </summary>
    [DataContract]
    public partial class UdtBehaviorSettings : KUserDataTypeBase
    {
        /// <summary>
        /// ALIGN数量
        /// </summary>
        [DataMember]
        public bool ALIGN_SURYO { get; set; }

        /// <summary>
        /// BACKSPACEMOVEPREV
        /// </summary>
        [DataMember]
        public bool BACKSPACE_MOVE_PREV { get; set; }

        /// <summary>
        /// CANCHANGESHOSUKETA
        /// </summary>
        [DataMember]
        public bool CAN_CHANGE_SHOSU_KETA { get; set; }

        /// <summary>
        /// CANINPWHEN単価ISNULL
        /// </summary>
        [DataMember]
        public bool CAN_INP_WHEN_TANKA_IS_NULL { get; set; }

        /// <summary>
        /// CANMOVEWHENSINGLECLICKED
        /// </summary>
        [DataMember]
        public bool CAN_MOVE_WHEN_SINGLECLICKED { get; set; }

        /// <summary>
        /// CANNULLKIBOKG
        /// </summary>
        [DataMember]
        public bool CAN_NULL_KIBO_KG { get; set; }

        /// <summary>
        /// CLEAR単価COMMENTTO明細
        /// </summary>
        [DataMember]
        public bool CLEAR_TANKA_COMMENT_TO_MEISAI { get; set; }

        /// <summary>
        /// CLEAR単価WITH単位CLEAR
        /// </summary>
        [DataMember]
        public bool CLEAR_TANKA_WITH_TANI_CLEAR { get; set; }

        /// <summary>
        /// CONTRACT1STDEPTH
        /// </summary>
        [DataMember]
        public bool CONTRACT_1ST_DEPTH { get; set; }

        /// <summary>
        /// COPY単位AND単価
        /// </summary>
        [DataMember]
        public bool COPY_TANI_AND_TANKA { get; set; }

        /// <summary>
        /// EXCLUDEINVALID単位
        /// </summary>
        [DataMember]
        public bool EXCLUDE_INVALID_TANI { get; set; }

        /// <summary>
        /// EXPKAISOコードATBCS
        /// </summary>
        [DataMember]
        public bool EXP_KAISO_CODE_AT_BCS { get; set; }

        /// <summary>
        /// IMPKAISOコードATBCS
        /// </summary>
        [DataMember]
        public bool IMP_KAISO_CODE_AT_BCS { get; set; }

        /// <summary>
        /// INPUT数量単位計GYO
        /// </summary>
        [DataMember]
        public bool INPUT_SURYO_TANI_KEI_GYO { get; set; }

        /// <summary>
        /// LOADSETSELECTNo
        /// </summary>
        [DataMember]
        public bool LOAD_SET_SELECT_NO { get; set; }

        /// <summary>
        /// MITSUMMORICOLUMNCOLORHEADERMATCH
        /// </summary>
        [DataMember]
        public bool MITSUMMORI_COLUMN_COLOR_HEADER_MATCH { get; set; }

        /// <summary>
        /// MOVEALL単価CELL
        /// </summary>
        [DataMember]
        public bool MOVE_ALL_TANKA_CELL { get; set; }

        /// <summary>
        /// OUTPUTWARNING明細TO計
        /// </summary>
        [DataMember]
        public bool OUTPUT_WARNING_MEISAI_TO_KEI { get; set; }

        /// <summary>
        /// SAMESOURCEANDTARGET
        /// </summary>
        [DataMember]
        public bool SAME_SOURCE_AND_TARGET { get; set; }

        /// <summary>
        /// SUMALLRANGE
        /// </summary>
        [DataMember]
        public bool SUM_ALL_RANGE { get; set; }

        /// <summary>
        /// TARGETLOWERレベル
        /// </summary>
        [DataMember]
        public bool TARGET_LOWER_LEVEL { get; set; }
    }
}
