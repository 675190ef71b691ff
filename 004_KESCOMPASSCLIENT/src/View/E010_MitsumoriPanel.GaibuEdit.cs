namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 見積パネル: 外部編集モードの対象列
    /// </summary>
    public partial class E010_MitsumoriPanel
    {
        /// <summary>外部（取込）見積の元提区分（列名 "テーブル__項目__元提区分" の 3 つ目）</summary>
        private const int GAIBU_MOTO_TEI_KBN = 90;

        /// <summary>
        /// 列が外部編集モードの対象（外部見積の列）かを判定する
        /// </summary>
        /// <param name="mototeiKbn">元提区分</param>
        /// <param name="tableName">テーブル名</param>
        /// <param name="itemName">項目名</param>
        /// <returns>true:外部編集の対象</returns>
        internal bool gaibuCheckMotoTeiKbn(int? mototeiKbn, string tableName, string itemName)
        {
            return mototeiKbn == GAIBU_MOTO_TEI_KBN && !string.IsNullOrEmpty(tableName) && !string.IsNullOrEmpty(itemName);
        }
    }
}
