

namespace K_ESCOMPASS_CLIENT
{
    /// <summary>
    /// C090_010_ProjectBukenKensakuで使用するビジネスロジック
    /// </summary>
    public class C090_010_ProjectBukenKensaku_BLL
    {

    }

}
