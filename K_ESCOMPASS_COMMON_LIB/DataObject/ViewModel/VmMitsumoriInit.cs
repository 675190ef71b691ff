using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// 見積を開いた時の設定
    /// </summary>
    public partial class VmMitsumoriInit : KViewModelBase
    {
        /// <summary>見積の画面パターン</summary>
        public VmScreenPattern ScreenPatternMitsu { get; set; } = new VmScreenPattern();
    }

    /// <summary>
    /// 画面パターン（どの物件のパターンか）
    /// </summary>
    public partial class VmScreenPattern : KViewModelBase
    {
        /// <summary>パターンの物件番号（文字列、無い時はnull）</summary>
        public string BUKKEN_NO { get; set; }
    }

    /// <summary>
    /// 見積の結果
    /// </summary>
    public partial class VmMitsumoriResult : KViewModelBase
    {
        /// <summary>見積の出力データ</summary>
        public string MitsumoriOutputDataSet { get; set; }
    }
}
