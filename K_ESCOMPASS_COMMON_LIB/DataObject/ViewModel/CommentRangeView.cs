namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// 明細の行の範囲に付けたコメント
    /// </summary>
    public partial class CommentRangeView
    {
        /// <summary>コメントを付けた列（スプレッドの列の位置）</summary>
        public int ViewType { get; set; }

        /// <summary>範囲の先頭の明細の行</summary>
        public int MeisaiRowS { get; set; }

        /// <summary>範囲の最後の明細の行</summary>
        public int MeisaiRowE { get; set; }

        /// <summary>コメントの文</summary>
        public string CommentText { get; set; }
    }
}
