namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 見積パネル: 明細読込で作る表示文字列
    /// </summary>
    public partial class E010_MitsumoriPanel
    {
        /// <summary>保存見積Noの表示</summary>
        private string dispSaveEstNo { get; set; }

        /// <summary>未整理明細の表示</summary>
        private string dispMeisaiMiseiri { get; set; }

        /// <summary>発注Noの表示</summary>
        private string dispOrderNo { get; set; }
    }
}
