namespace K_ESCOMPASS_CLIENT_LIB.Constant
{
    public partial class ClientConstant
    {
        /// <summary>
        /// 一覧から行を選ぶ条件
        /// </summary>
        public enum TARGET_CONDITION
        {
            /// <summary>すべての行</summary>
            All = 0,
        }
    }
}
