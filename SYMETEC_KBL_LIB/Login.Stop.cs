namespace SYMETEC_KBL_LIB
{
    /// <summary>
    /// KBL 認証: 利用の終了
    /// </summary>
    public partial class Login
    {
        /// <summary>
        /// 認証されている時は KBL サーバーへ利用終了を伝え、この認証を取り消します（以後 Result は false）。
        /// </summary>
        public void StopAndDeleteKbl()
        {
            if (this.Result)
            {
                this.InquireKBL(CERTIFICATION_MODE.END);
            }
            this.Result = false;
        }
    }
}
