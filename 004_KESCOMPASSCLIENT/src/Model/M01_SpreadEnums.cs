namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 構成情報-開始行番号
    /// </summary>
    enum G095_Spred構成情報
    {
        /// <summary>
        /// ヘッダー開始行番号
        /// </summary>
        ヘッダー開始行番号 = 0,
        /// <summary>
        /// ヘッダー終了行番号
        /// </summary>
        ヘッダー終了行番号 = 11,

    }

    /// <summary> 積算区分 </summary>
    enum G090_SYOKEICHI_KBN
    {
        // ===============================================================================
        // 機器/工事/PM単価 - 基本ブロックの定義        
        // ===============================================================================
        /// <summary> 細目坪単価_延床面積 </summary>
        細目坪単価_延床面積 = 7,
        /// <summary> ユニット単価 </summary>
        ユニット単価 = 10,

        /// <summary> A材坪単価_延床面積 </summary>
        A材坪単価_延床面積 = 18,
        /// <summary> A材ユニット単価 </summary>
        A材ユニット単価 = 21,

        /// <summary> B材坪単価_延床面積 </summary>
        B材坪単価_延床面積 = 29,
        /// <summary> B材ユニット単価 </summary>
        B材ユニット単価 = 32,

        /// <summary> 専門工事坪単価_延床面積 </summary>
        専門工事坪単価_延床面積 = 40,
        /// <summary> 専門工事ユニット単価 </summary>
        専門工事ユニット単価 = 43,

        /// <summary> 雑工事坪単価 </summary>
        雑工事坪単価_延床面積 = 51,
        /// <summary> 雑工事ユニット単価 </summary>
        雑工事ユニット単価 = 54,

        // ===============================================================================
        // 機器単価 - 細目分析ブロックの定義
        // ===============================================================================
        /// <summary> 機器単価 - 細目分析（機器能力） </summary>
        機器単価_細目分析_機器能力 = 55,
        /// <summary> 機器単価 - 細目分析（機器能力）</summary>
        PM単価_細目分析_機器能力 = 59,
        /// <summary> 機器単価 - 細目分析（機器能力） </summary>
        機器単価_細目分析_機器能力_終了 = 63,

        /// <summary> 機器単価 - 細目分析（面積） </summary>
        PM単価_細目分析_面積 = 67,
        /// <summary>  機器単価 - 細目分析（面積） </summary>
        機器単価_細目分析_面積_終了 = 71,

        /// <summary> 機器単価 - 詳細分析（機器能力）開始行 </summary>
        PM単価_詳細分析_機器能力 = 78,
        /// <summary> 機器単価 - 詳細分析（機器能力）終了行 </summary>
        PM単価_詳細分析_機器能力_終了 = 85,

        /// <summary> 機器単価 - 詳細分析（面積） </summary>
        PM単価_詳細分析_面積 = 92,

        // ===============================================================================
        // パラメータ設定
        // ===============================================================================
        /// <summary> パラメータ設定 </summary>
        PM単価_ﾊﾟﾗﾒｰﾀｰ1 = 99,
        /// <summary>
        /// Each parameter block starts 7 rows after the previous one (99 + 7 = 106), the same
        /// stride the detail-analysis rows use from 78 to 85 to 92 to 99.
        /// </summary>
        PM単価_ﾊﾟﾗﾒｰﾀｰ2 = 106,
        /// <summary>
        /// 106 + 7 = 113. Each value is a fixed literal rather than computed from the one before,
        /// so inserting or removing grid rows above means editing every later member by hand.
        /// </summary>
        PM単価_ﾊﾟﾗﾒｰﾀｰ3 = 113,
        /// <summary>
        /// 113 + 7 = 120. Keep this between parameter 3 and parameter 5 so the blocks do not
        /// overlap.
        /// </summary>
        PM単価_ﾊﾟﾗﾒｰﾀｰ4 = 120,
        /// <summary>
        /// The last parameter block starts at 127 (120 + 7). Any block added after it would start
        /// at 134.
        /// </summary>
        PM単価_ﾊﾟﾗﾒｰﾀｰ5 = 127,
    }


    /// <summary> 詳細分析行用の分類区分 </summary>
    enum G090_SYOSAI_BUNSYO_KBN
    {
        /// <summary>合計</summary>
        合計 = 1,
        /// <summary>金額</summary>
        金額 = 2,
        /// <summary> 労務費</summary>
        労務費 = 500,
        /// <summary> 消耗品 </summary>
        消耗品 = 600,
        /// <summary> 運搬費 </summary>
        運搬費 = 700,
        /// <summary> 諸経費 </summary>
        諸経費 = 800,
    }


    /// <summary> 詳細分析行用の分節区分 </summary>
    enum G090_SYOSAI_BUNDAI_KBN
    {
        /// <summary>細目合計</summary>
        細目合計 = 1,
        /// <summary>A材</summary>
        A材 = 100,
        /// <summary> B材</summary>
        B材 = 300,
        /// <summary> 専門工事 </summary>
        専門工事 = 200,
        /// <summary> 雑工事 </summary>
        雑工事 = 400,
    }


}
