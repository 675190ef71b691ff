namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class E010_MitsumoriCommon
    {
        /// <summary>
        /// ツリーの開閉記号の表示モード: 閉じた記号
        /// </summary>
        public const int TREE_GLYPH_COLLAPSED = 1;
    }
}
