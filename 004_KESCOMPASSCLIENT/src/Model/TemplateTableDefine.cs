namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積テンプレートの区分定義
    /// </summary>
    public static class TemplateTableDefine
    {
        /// <summary>
        /// 親価格区分（内訳・明細の属性区分。E010_MitsumoriCommon.CnvZokuseiKeiFromUchiwakeInf と同じ番号）
        /// </summary>
        public enum ParentPricesKbn : int
        {
            /// <summary>原価（指定無し）</summary>
            GEN = 0,
            /// <summary>企画設営管信</summary>
            KIKAKU_SETSEI_KANSHIN = 1,
            /// <summary>設営</summary>
            SETSEI = 2,
            /// <summary>諸例（諸経費、計区分で分かれる）</summary>
            SHOREI = 3,
            /// <summary>輸送</summary>
            YUSO = 4,
        }
    }
}
