namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 提出掛率の項目見出しの名称区分と区分（CaptionChangeUtility.CaptionChange に渡す値）
    /// </summary>
    public enum GSConstKyoten
    {
        /// <summary>見出し：コード（提出掛率コード）</summary>
        TITLE = 1,
        /// <summary>見出し：名称（提出掛率名称）</summary>
        STR = 2,
        /// <summary>提出掛率の名称区分</summary>
        KEY_TEI_KAKERITSU_START = 8650,
    }
}
