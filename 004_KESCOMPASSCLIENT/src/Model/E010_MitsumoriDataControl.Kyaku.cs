/*
 * Builds the one-row and multi-frame detail views for customer-handled details by handing the work
 * to the bulk-data builders. These views therefore follow the same layout rules as the views made
 * by CreateMeisaiView_First.
 */
using System.Linq;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積入力で利用するデータ格納クラス（客扱い明細の表示作成）
    /// </summary>
    public partial class E010_MitsumoriDataControl
    {
        /// <summary>
        /// 付与の向き（客扱い明細から作る表示か）
        /// </summary>
        private enum FuyoDir
        {
            /// <summary>なし（親明細に集めた表示）</summary>
            none,
            /// <summary>客扱い明細の表示</summary>
            kyako,
        }

        /// <summary>
        /// 客扱い明細の摘要が入る元停区分
        /// </summary>
        private const int KARIINFO = 97;

        /// <summary>
        /// 客扱い明細（または集めた親明細）の1行表示を作成します。
        /// </summary>
        private VmMeisaiView CreateSingleMeisaiView(UdtIOMeisaiInf kihon, UdtIOKohiDetail kohiDetail, UdtKohiSyoukei syokeiInf, FuyoDir fuyoDir, WsMeisaiData wsData, bool isOya = false)
        {
            // The row is built by the single-layout builder from kihon and wsData.
            return CreateMeisaiViewBySingle_ForBigData(kihon, wsData);
        }

        /// <summary>
        /// 客扱い明細の摘要付き（従来）表示の先頭行を作成します。
        /// </summary>
        private VmMeisaiView CreateMultiMeisaiView(UdtIOMeisaiInf kihon, UdtIOKohiDetail kohiDetail, UdtKohiSyoukei syokeiInf, FuyoDir fuyoDir, WsMeisaiData wsData)
        {
            // The multi-frame builder uses the summary columns of the current pattern; only its
            // first view is returned, or null when it yields none.
            return CreateMeisaiViewByMulti_ForBigData(kihon, getTekiyoColumnPattern(), wsData).FirstOrDefault();
        }
    }
}
