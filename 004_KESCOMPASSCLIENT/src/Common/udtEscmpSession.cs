namespace K_ESCOMPASS_CLIENT
{
    /// <summary>
    /// 操作ログに添えるセッション情報 (対象の物件番号)
    /// </summary>
    public class udtEscmpSession
    {
        /// <summary>対象の物件番号 (なければ空)</summary>
        public string BukenNo { get; private set; } = string.Empty;

        /// <summary>
        /// 対象の物件番号を置き、自分を返す
        /// </summary>
        public udtEscmpSession setBukenNo(string bukenNo)
        {
            this.BukenNo = bukenNo ?? string.Empty;
            return this;
        }
    }
}
