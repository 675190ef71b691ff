namespace K_ESCOMPASS_COMMON_LIB.DataObject.Const
{
    /// <summary>
    /// 画面タイトルの見出し変更キー（CaptionChangeUtility.CaptionChange の名称区分と区分）
    /// </summary>
    public static class ConstTitle
    {
        /// <summary>提出掛率の名称区分（提出掛率マスタの出力が見出しに使う 8650）</summary>
        public const int TEIKAKERITSU = 8650;

        /// <summary>一般マスタ画面タイトルの区分（no file shows it: numbered after the code 1 and name 2 captions）</summary>
        public const int GENERAL_MASTER = 3;
    }
}
