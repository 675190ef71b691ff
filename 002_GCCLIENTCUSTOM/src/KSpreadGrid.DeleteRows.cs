namespace GC_CLIENT_CUSTOM
{
    public partial class KSpreadGrid
    {
        /// <summary>
        /// 行を削除する
        /// </summary>
        /// <param name="index">最初の行</param>
        /// <param name="count">行数</param>
        public void DeleteRows(int index, int count)
        {
            this.Rows.Remove(index, count);
        }
    }
}
