namespace K_ESCOMPASS_COMMON_LIB.DataObject.DObject
{
    /// <summary>
    /// SimulationTree
    /// </summary>
    public partial class DObjSimulationTree
    {
        /// <summary>
        /// キー1コード
        /// </summary>
        public string Key1Cd { get; set; }

        /// <summary>
        /// キー2コード
        /// </summary>
        public string Key2Cd { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Path
        /// </summary>
        public string Path { get; set; }
    }
}
