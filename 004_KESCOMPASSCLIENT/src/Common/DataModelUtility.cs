/*
 * Small helpers that turn nullable project data into the number and hierarchy level used when
 * placing a project or department unit.
 */
using K_ESCOMPASS_CLIENT_LIB.Constant;

namespace K_ESCOMPASS_CLIENT.Common
{
    /// <summary>
    /// 案件・部単位の番号と階層
    /// </summary>
    public static class DataModelUtility
    {
        /// <summary>
        /// 案件を挿入する場所の案件No (番号がない場合は 0)
        /// </summary>
        public static int GetProjectNo(int? projectNo, int? edaNo, string projectLev)
        {
            return projectNo ?? 0;
        }

        /// <summary>
        /// 親区分(枝番)から階層を返す (部単位の枝番は部単位、それ以外は案件)
        /// </summary>
        public static string GetProjectLev(int projectOyaKbn)
        {
            // Only the department-unit branch value selects the department level; every other
            // parent division value yields the project level.
            return projectOyaKbn == ClientConstant.EDA_NO_BUKEN ? ClientConstant.PROJECT_LEV_BUKEN : ClientConstant.PROJECT_LEV_PROJECT;
        }
    }
}
