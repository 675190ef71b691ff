namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積計算: 明細の名前空間
    /// </summary>
    public partial class E010_MitsumoriCalculate
    {
        /// <summary>
        /// 明細計算データの名前空間 (保存見積Noの表示に付ける)
        /// </summary>
        public string GetMeisaiNameSpace()
        {
            return this.MeisaiCalc?.GetType().Namespace ?? string.Empty;
        }
    }
}
