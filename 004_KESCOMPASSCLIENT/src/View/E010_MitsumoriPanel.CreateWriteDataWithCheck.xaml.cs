/*
 * Builds the estimate write parameter used when saving, but only after two checks pass; if either
 * fails, or the needed source data is missing, the result is null. The public entry runs the
 * summary-tab row check, then checkBeforeSaveKetasu, and then lets createWriteData choose the
 * builder from DataKbn.
 */
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using Microsoft.VisualBasic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using static K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// View : E010_MitsumoriPanel
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        #region Property

        #endregion Property

        #region 更新処理時の添付ファイル用データ作成

        /// <summary>
        /// 書込データ作成。サマリタブのチェック結果を確認する
        /// </summary>
        /// <returns>見積書込データ</returns>
        public WsWriteMitsumoriPrm CreateWriteDataWithCheck()
        {
            // サマリタブチェック
            if (!CheckOverRowItem(false))
            {
                // チェック不備があったら、nullを返す。
                return null;
            }
            // This runs only if the row check passed, so a row failure stops here first. Callers
            // get null from either check and cannot tell which one failed.
            if(!checkBeforeSaveKetasu() )
            {
                // チェック不備があったら、nullを返す。
                return null;

            }
            return createWriteData();
        }

        /// <summary>
        /// 書込データ作成
        /// </summary>
        /// <returns>見積書込データ</returns>
        private WsWriteMitsumoriPrm createWriteData()
        {
            // Only UCHIWAKE builds from UchiwakeData; every other DataKbn value falls through to
            // MeisaiData.
            switch (DataKbn)
            {
                case DATA_KBN.UCHIWAKE:
                    // A missing data set also returns null, just as a failed check does.
                    if (UchiwakeData == null) return null;
                    return createWriteUchiwakeData();
                default:
                    if (MeisaiData == null) return null;
                    return createWriteMeisaiData();
            }
        }

        #endregion 更新処理時の添付ファイル用データ作成
    }
}
