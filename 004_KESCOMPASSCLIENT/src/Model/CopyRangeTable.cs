namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 行コピーの範囲: スプレッドで続けて選ばれた行のかたまり
    /// </summary>
    public class CopyRangeTable
    {
        /// <summary>先頭の行</summary>
        public int ActIdx { get; set; }

        /// <summary>行数</summary>
        public int RowCnt { get; set; }

        /// <summary>行の種類</summary>
        public E010_MitsumoriCommon.COPY_RANGE RangeType { get; set; }
    }
}
