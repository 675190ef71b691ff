/*
 * Holds the shared constants and one field of a partial class that handles simulation control:
 * column names, decimal and percent bounds with matching number formats, summary codes, input
 * kinds, sort marks and cell-name templates whose {0} takes a value, so "SHUKEI_{0}_KG" with 3
 * gives "SHUKEI_3_KG".
 */
using System.Collections.ObjectModel;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.Model
{
    internal partial class E070_SimulationControl
    {
        public const string COLUMN_NM_HENKO_SENTAKU_FLG = "HENKO_SENTAKU_FLG";

        public const string COLUMN_NM_HENKO_RT = "HENKO_RT";

        /// <summary>
        /// Allows twelve integer digits and four decimals, the same shape as
        /// SHOSU_KETA_INPUT_FORMAT's "###,###,###,##0.####" pattern.
        /// </summary>
        private const decimal DEC_MIN_VALUE = -999999999999.9999m;

        private const decimal DEC_MAX_VALUE = 999999999999.9999m;

        private const string PERCENT_FORMAT = "##0.##,,,-,";

        /// <summary>
        /// The ±999.99 range fits PERCENT_FORMAT's "##0.##" part, which has three integer places
        /// and two decimals.
        /// </summary>
        private const decimal PERCENT_MAX_VALUE = 999.99m;
        private const decimal PERCENT_MIN_VALUE = -999.99m;
        private const string SHOSU_KETA_INPUT_FORMAT = "###,###,###,##0.####,,,-,";
        private const string KINGAKU_INPUT_FORMAT = "###,###,###,##0,,,-,";
        private const string CALC_RATE_FORMAT = "###,##0.##,,,-,";

        private const string SHUKEI_CODE_ALL = "(SYS_0_ALL)";
        private const string SHUKEI_CODE_NOGROUP = "(SYS_1_NOGROUP)";
        private const string SHUKEI_CODE_HASGROUP = "(SYS_2_HASGROUP)";

        /// <summary>
        /// Input kind 0 is system entry and 1 is user entry.
        /// </summary>
        private const int INPUT_KBN_SYSTEM = 0;
        private const int INPUT_KBN_USER = 1;

        /// <summary> 集計金額のセル名 </summary>
        private const string PROP_NAME_SHUKEIKG = "SHUKEI_{0}_KG";

        /// <summary> 総額のセル名 </summary>
        private const string PROP_NAME_SOGAKUKG = "SOGAKU_{0}_KG";

        /// <summary> 集計金額の端数調整区分のセル名 </summary>
        private const string PROP_NAME_HASUCHOSEICD = "HASU_CHOSEI_{0}_CD";

        /// <summary> 単価変更率のセル名 </summary>
        private const string PROP_NAME_TNHENKORT = "TN_HENKO_{0}_RT";

        /// <summary>
        /// Each sort mark starts with a full-width space, so the triangle sits apart from the
        /// header text.
        /// </summary>
        private const string SORT_MARK_ASC = "　▲";
        private const string SORT_MARK_DESC = "　▼";

        private const int GROUP_FROZEN_ROW = 3;
        private const string MARK_INPUT_ROW_HEADER = "*";

        #region 複数内訳設定

        public const string TN_KOTEI_FLG = "TN_KOTEI_FLG";

        /// <summary> 設定金額のカラム名 </summary>
        public const string SETTEI_KG = "SeteiKingaku";

        /// <summary> 内訳明細単価の単価固定フラグのカラム名 </summary>
        public const string UCHI_TN_KOTEI_FLG = "UCHI_TN_KOTEI_FLG_2";

        /// <summary> 種目単価の単価固定フラグのカラム名 </summary>
        public const string SHU_TN_KOTEI_FLG = "SHU_TN_KOTEI_FLG_2";

        /// <summary> 明細単価の単価固定フラグのカラム名 </summary>
        public const string MEI_TN_KOTEI_FLG = "MEI_TN_KOTEI_FLG_2";

        /// <summary>
        /// Starts as an empty collection, so it is not null from construction, and it raises change
        /// notifications when items are added or removed.
        /// </summary>
        private ObservableCollection<VmGroupSimulationView> _GroupSimulationView = new ObservableCollection<VmGroupSimulationView>();
        #endregion
    }
}
