namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public partial class UdtKeyMeisaiInfPrm
    {
        /// <summary>
        /// キー明細InfPrm
        /// </summary>
        public UdtKeyMeisaiInfPrm()
        {
        }

        /// <summary>
        /// 明細Noを指定してキーを作成します。
        /// </summary>
        /// <param name="meisaiNo">明細No</param>
        public UdtKeyMeisaiInfPrm(long? meisaiNo)
        {
            this.MEISAI_NO = meisaiNo;
        }
    }
}
