namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// オプションファイルの内容 (XML)
    /// </summary>
    public class UdtOption
    {
        /// <summary>オプションコード (ClientConstant.OPT_CODE)</summary>
        public int OPTION_CODE { get; set; }

        /// <summary>オプションサブコード (ClientConstant.OPT_SUB_CODE)</summary>
        public int OPTION_SUB_CODE { get; set; }
    }
}
