/*
 * Adds two constructors to VmKeisanPattern: an empty one, and one that takes a UdtMstKeisanPattern
 * and stores it as KeisanPatternDetail.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// 計算式パターン (表示項目パターン設定の計算列候補)
    /// </summary>
    public partial class VmKeisanPattern
    {
        /// <summary>
        /// 空の計算式パターン
        /// </summary>
        public VmKeisanPattern()
        {
        }

        /// <summary>
        /// 計算式パターンマスタの1件から作ります。列名と計算式はパターンが持つので、
        /// 元提区分と計算項目の名称一覧は候補の作成に使いません。
        /// </summary>
        public VmKeisanPattern(UdtMstKeisanPattern keisanPattern, IEnumerable<UdtHanyoNameRet> netTeiKbnList, IEnumerable<UdtHanyoNameRet> calcItemList)
        {
            // Assigning through the property rather than the field raises the KeisanPatternDetail
            // notification. ColHiddenFlg keeps its default of false.
            this.KeisanPatternDetail = keisanPattern;
        }
    }
}
