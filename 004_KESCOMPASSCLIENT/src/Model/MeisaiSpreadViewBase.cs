using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 明細の行ビューモデルのうち、個別の部材を挿入する列を持つもの
    /// </summary>
    public class MeisaiSpreadViewBase : VmSpreadViewBase
    {
        /// <summary>個別の部材を挿入する列</summary>
        public int A09Index { get; set; } = -1;
    }
}
