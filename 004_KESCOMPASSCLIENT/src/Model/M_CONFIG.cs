namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 明細計算のマスタ設定 (明細・改訂・換算工程・工程の計算が共有する)
    /// </summary>
    public class M_CONFIG
    {
    }
}
