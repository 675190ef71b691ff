using System.Collections.Generic;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 値引きの概算に使う、親の内訳の元・提ごとの合計
    /// </summary>
    public class E010_NebikiDataSet
    {
        /// <summary>元・提ごとの合計</summary>
        public List<E010_NebikiBukenTmpData> BukenTmpDatas { get; } = new List<E010_NebikiBukenTmpData>();
    }

    /// <summary>
    /// 値引きの概算に使う、元・提の一つの合計
    /// </summary>
    public class E010_NebikiBukenTmpData
    {
        /// <summary>元・提の区分（親の内訳詳細の並びの位置）</summary>
        public int MOTOTEIKBN { get; set; }

        /// <summary>合計</summary>
        public decimal? GOKEI { get; set; }
    }
}
