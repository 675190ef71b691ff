namespace IG_CLIENT_CUSTOM
{
    /// <summary>
    /// KXamRibbonWindow: 画面の更新 (未保存の編集) 状態
    /// </summary>
    public partial class KXamRibbonWindow
    {
        /// <summary>
        /// 更新フラグ (true: 未保存の編集あり)
        /// </summary>
        protected bool updateFlg { get; set; }

        /// <summary>
        /// 更新フラグを設定する
        /// </summary>
        /// <param name="flg">true: 編集あり、false: 保存済み (編集なし)</param>
        public void SetUpdateFlg(bool flg)
        {
            this.updateFlg = flg;
        }
    }
}
