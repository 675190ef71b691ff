using GrapeCity.Win.Spreadsheet;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadSheet.Data;
using SYMETEC_CLIENT_USER.Core;
using SYMETEC_CLIENT_USER;
using K_ESCOMPASS_CLIENT_LIB.Core;
using SYMETEC_COMMON_LIB.Common;
using SYMETEC_COMMON_LIB.Entity;
using K_ESCOMPASS_COMMON_LIB.Common;


namespace K_ESCOMPASS_CLIENT
{
    /// <summary>
    /// C090_010_ProjectBukenKensakuで使用するビジネスロジック
    /// </summary>
    public class C090_010_ProjectBukenKensaku_BLL
    {

    }

}
