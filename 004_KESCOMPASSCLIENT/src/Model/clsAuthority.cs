namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 権限情報（科目ツリーのクリック処理が受け取る利用者の権限）
    /// </summary>
    public class clsAuthority
    {
    }
}
