namespace K_ESCOMPASS_COMMON_LIB.DataObject.DObject
{
    /// <summary>
    /// WinToWin
    /// </summary>
    public partial class DObjWinToWin<T>
    {
        /// <summary>
        /// NotCalcAll
        /// </summary>
        public bool NotCalcAll { get; set; }

        /// <summary>
        /// Rec
        /// </summary>
        public T Rec { get; set; }
    }
}
