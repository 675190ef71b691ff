using K_ESCOMPASS_CLIENT_LIB.Constant;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 見積パネル: 内訳ツリー選択時の保存が使う区分値
    /// </summary>
    public partial class E010_MitsumoriPanel
    {
        /// <summary>内訳ツリー選択時の保存が使う区分値</summary>
        private static class AppConstant
        {
            /// <summary>登録結果の明細区分（UdtWriteMitsumoriRet.MEISAI_KBN）</summary>
            public static class Meisai_KBN
            {
                /// <summary>明細</summary>
                public const string MEISAI_KBN_02 = "02";
            }

            /// <summary>オプションコード</summary>
            public static class OPT_CODE
            {
                /// <summary>オプション 2 の B 版（ClientConstant.OPT_CODE にない番号）</summary>
                public const ClientConstant.OPT_CODE _2B = (ClientConstant.OPT_CODE)597;
            }
        }
    }
}
