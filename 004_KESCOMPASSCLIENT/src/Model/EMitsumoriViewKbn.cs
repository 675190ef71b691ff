namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積画面の表示区分（パネルの ViewType と比べる値）
    /// </summary>
    public enum EMitsumoriViewKbn : int
    {
        /// <summary>例表明細書</summary>
        REIHYO_MEISAISHO = 37,
    }
}
