namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 配賦区分（内訳・明細の金額内訳区分に入るリンク・配賦の区分）
    /// </summary>
    public enum HAIFUN_KBN_NM : int
    {
        /// <summary>リンク資料</summary>
        LINK = 19,
        /// <summary>生存（見積資料）</summary>
        SEIZON = 20,
        /// <summary>生存（改）</summary>
        SEIZON_KAI = 21,
        /// <summary>計</summary>
        KEI = 22,
        /// <summary>生存リンク</summary>
        SEIZON_LINK = 23,
        /// <summary>計リンク（見積）</summary>
        KEI_LINK_MITSUMORI = 24,
        /// <summary>生存リンク（見積）</summary>
        SEIZON_LINK_MITSUMORI = 25,
        /// <summary>生存リンク（見積資料）</summary>
        SEIZON_LINK_MITSUMORI_SHIRYO = 26,
        /// <summary>計リンク（見積資料）</summary>
        KEI_LINK_MITSUMORI_SHIRYO = 27,
    }
}
