namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 印刷設定画面の帳票タイプ
    /// </summary>
    public partial class C031_011_InsatsuSetei
    {
        /// <summary>
        /// 帳票タイプ (汎用名称 8240 の区分; 鏡タブでは 0/1/4/5、横書タブでは 2/3 を選べる)
        /// </summary>
        public enum CHOHYO_TYPE
        {
            /// <summary>見積書（縦）</summary>
            MITSUMORISHOTATE = 0,
            /// <summary>見積書（横）</summary>
            MITSUMORISHOYOKO = 1,
            /// <summary>鏡印（見積書縦）</summary>
            KAGAMIMITSUMORITATE = 2,
            /// <summary>鏡印（見積書横）</summary>
            KAGAMIMITSUMORIYOKO = 3,
            /// <summary>鏡内訳書（縦）</summary>
            KAGAMIUCHITATE = 4,
            /// <summary>鏡内訳書（横）</summary>
            KAGAMIUCHIYOKO = 5,
        }
    }
}
