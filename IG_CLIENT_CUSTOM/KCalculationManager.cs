using Infragistics.Calculations;

namespace IG_CLIENT_CUSTOM
{
    /// <summary>
    /// KCalculationManager XamCalculationManager継承．数式の計算に使う．
    /// </summary>
    public class KCalculationManager : XamCalculationManager
    {
    }
}
