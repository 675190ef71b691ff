namespace K_ESCOMPASS_COMMON_LIB.Constant
{
    public partial class ServiceStatusConstant
    {
        /// <summary>
        /// F010_GET_SIMULATION_LIST の処理結果
        /// </summary>
        public enum F010_GET_SIMULATION_LIST
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            NG,
            /// <summary>異常</summary>
            ERROR,
            /// <summary>異常</summary>
            FAILURE,
            /// <summary>サービス異常</summary>
            SERVICE_ERROR,
            SERVICE_SUCCESS,
        }

        /// <summary>
        /// F010_GET_SIMULATION_TREE の処理結果
        /// </summary>
        public enum F010_GET_SIMULATION_TREE
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
            /// <summary>異常</summary>
            NG,
        }

        /// <summary>
        /// F010_GROUP_SIMULATION_DATA_GET の処理結果
        /// </summary>
        public enum F010_GROUP_SIMULATION_DATA_GET
        {
            /// <summary>正常</summary>
            SUCCESS,
            DataError,
        }

        /// <summary>
        /// F010_UPDATE_SIMULATION_DATA の処理結果
        /// </summary>
        public enum F010_UPDATE_SIMULATION_DATA
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
            /// <summary>異常</summary>
            Failure,
        }
    }
}
