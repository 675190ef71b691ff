/*
 * Picks the column list for a simulation screen based on isShukei, passing simulationFunc and both
 * motoTeiKbn values unchanged to one of two builders.
 */
using GrapeCity.Windows.SpreadGrid;
using Infragistics.Controls.Charts;
using K_ESCOMPASS_COMMON_LIB;
using SYMETEC_COMMON_LIB;
using SYMETEC_COMMON_LIB.DataObject;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Windows;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// シミュレーション系機能の共通処理
    /// </summary>
    partial class E070_SimulationControl
    {
        /// <summary>
        /// 科目別のColumnリストを返却
        /// </summary>
        /// <param name="simulationFunc">シミュレーション画面</param>
        /// <returns>科目別のColumnリスト</returns>
        public List<Column> getKamokubetsuColumnList(E010_MitsumoriCommon.SIMILATION_FUNC simulationFunc, UdtHanyoNameRet motoTeiKbn1, UdtHanyoNameRet motoTeiKbn2, bool isShukei)
        {
            //要素の形の集計をするかどうか
            if (!isShukei)
            {
                // When isShukei is false, the callee's list is returned as is, so column changes
                // for this case belong in GetKamokuMeisaiColumnList.
                return this.GetKamokuMeisaiColumnList(simulationFunc, motoTeiKbn1, motoTeiKbn2);
            }
            else
            {
                // When isShukei is true, GetShukeiColumnList receives the same three arguments and
                // its list is returned without further changes.
                return this.GetShukeiColumnList(simulationFunc, motoTeiKbn1, motoTeiKbn2);
            }
        }
    }
}
