using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// 単価計算の入力 (内訳・明細の詳細行)
    /// </summary>
    public partial class VmTankaCalcInput
    {
        /// <summary>内訳の詳細行</summary>
        public UdtIOUchiwakeDetail ViewModelUcInf { get; set; }

        /// <summary>明細の詳細行</summary>
        public UdtIOMeisaiDetail ViewModelAkInf { get; set; }
    }
}
