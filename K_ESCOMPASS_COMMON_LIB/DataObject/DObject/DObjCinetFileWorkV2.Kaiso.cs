namespace K_ESCOMPASS_COMMON_LIB.DataObject.DObject
{
    /// <summary>
    /// CinetFileWorkV2: the levels of the detail code, which the C-NET import sets and compares
    /// by the names Kaiso_No1 to Kaiso_No16
    /// </summary>
    public partial class DObjCinetFileWorkV2
    {
        /// <summary>
        /// KaisoNo1
        /// </summary>
        public int? Kaiso_No1 { get; set; }

        /// <summary>
        /// KaisoNo2
        /// </summary>
        public int? Kaiso_No2 { get; set; }

        /// <summary>
        /// KaisoNo3
        /// </summary>
        public int? Kaiso_No3 { get; set; }

        /// <summary>
        /// KaisoNo4
        /// </summary>
        public int? Kaiso_No4 { get; set; }

        /// <summary>
        /// KaisoNo5
        /// </summary>
        public int? Kaiso_No5 { get; set; }

        /// <summary>
        /// KaisoNo6
        /// </summary>
        public int? Kaiso_No6 { get; set; }

        /// <summary>
        /// KaisoNo7
        /// </summary>
        public int? Kaiso_No7 { get; set; }

        /// <summary>
        /// KaisoNo8
        /// </summary>
        public int? Kaiso_No8 { get; set; }

        /// <summary>
        /// KaisoNo9
        /// </summary>
        public int? Kaiso_No9 { get; set; }

        /// <summary>
        /// KaisoNo10
        /// </summary>
        public int? Kaiso_No10 { get; set; }

        /// <summary>
        /// KaisoNo11
        /// </summary>
        public int? Kaiso_No11 { get; set; }

        /// <summary>
        /// KaisoNo12
        /// </summary>
        public int? Kaiso_No12 { get; set; }

        /// <summary>
        /// KaisoNo13
        /// </summary>
        public int? Kaiso_No13 { get; set; }

        /// <summary>
        /// KaisoNo14
        /// </summary>
        public int? Kaiso_No14 { get; set; }

        /// <summary>
        /// KaisoNo15
        /// </summary>
        public int? Kaiso_No15 { get; set; }

        /// <summary>
        /// KaisoNo16
        /// </summary>
        public int? Kaiso_No16 { get; set; }
    }
}
