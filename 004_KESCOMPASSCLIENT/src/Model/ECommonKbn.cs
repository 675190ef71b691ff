using K_ESCOMPASS_CLIENT_LIB.Constant;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 汎用名称の名称区分（列の種類ごとのカテゴリ表示区分）と列情報の下位種別
    /// </summary>
    public enum ECommonHanyoMeisyouKbn : int
    {
        /// <summary>部署指定（列情報の下位種別）</summary>
        BuSyoShitei = 1,
        /// <summary>砂利指定範囲（列情報の下位種別）</summary>
        JariSpecifiedrange = 2,
        /// <summary>内訳形態（内訳数量内訳区分）</summary>
        UchiwakeKeitai = CategoryConstant.UCHIWAKE_SU_UCHI_KBN,
        /// <summary>内訳単価内訳区分（内訳金額内訳区分）</summary>
        UchiwakeTankaUchiKbn = CategoryConstant.UCHIWAKE_KIN_UCHI_KBN,
        /// <summary>明細形態（明細数量内訳区分）</summary>
        MeisaiKeitai = CategoryConstant.MEISAI_SU_UCHI_KBN,
        /// <summary>明細単価形態（明細金額内訳区分）</summary>
        MeisaiTankaKeitai = CategoryConstant.MEISAI_KIN_UCHI_KBN,
    }

    /// <summary>数量形態の名称区分</summary>
    public enum ECommonHanyoMeisyouGettenKbn : int
    {
        /// <summary>変則</summary>
        Irregular = 9,
    }

    /// <summary>単価形態の名称区分</summary>
    public enum ECommonHanyoMeisyoTankaGettenKbn : int
    {
        /// <summary>変則</summary>
        Irregular = 9,
    }

    /// <summary>金額内訳区分</summary>
    public enum EKbnKinUchi : int
    {
        /// <summary>金額</summary>
        Kin = 1,
    }

    /// <summary>集計区分</summary>
    public enum EShukeiKbn : int
    {
        /// <summary>分類</summary>
        Bunrui = 1,
        /// <summary>部署</summary>
        Bushou = 2,
    }

    /// <summary>部署指定区分（汎用選択画面の指定）</summary>
    public enum ECommonBushoShitei : int
    {
        /// <summary>分類</summary>
        Bunrui = 0,
        /// <summary>部署</summary>
        Busho = 1,
    }

    /// <summary>内訳属性区分（摘要・経費）</summary>
    public enum EUchiwakeZokuseiKbn : int
    {
        /// <summary>摘要</summary>
        Tekiyou = 57,
        /// <summary>経費</summary>
        Keihi = 58,
    }

    /// <summary>明細属性区分（摘要・経費）</summary>
    public enum EMeisaiZokuseiKbn : int
    {
        /// <summary>摘要</summary>
        Tekiyou = 68,
        /// <summary>経費</summary>
        Keihi = 69,
    }
}
