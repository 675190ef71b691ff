/*
 * Sends a single breakdown row to the server for deletion or update, then reloads the estimate.
 * Both methods follow the same path. They lock the panel and the breakdown tree, build the write
 * data with createWriteData and append the caller's row with its UPDATE_CD set. They then call
 * WriteMitsumoriDataAsync and refresh only if that call returns a non-null result. The controls
 * are re-enabled in finally unless notUsing is set.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_CLIENT_LIB.Constant;

using GrapeCity.Windows.SpreadGrid;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// テーブル削除
        /// </summary>
        /// <param name="udtKihon">内訳基本データ</param>
        /// <returns>処理結果</returns>
        public async Task<bool> Delete(UdtIOUchiwakeInf udtKihon)
        {
            // The finally block runs even if the write or refresh throws, so the controls are
            // unlocked after an exception as well.
            try
            {
                // 不要な入力操作をガードします。
                this.IsEnabled = false;
                uchiwakeTree.IsEnabled = false;

                var prm = createWriteData();
                udtKihon.UPDATE_CD = "D";
                // The row is appended after the rows from createWriteData, and the longer list
                // replaces UchiwakeInf in the write data.
                var pr1 = prm.UchiwakeInf.ToList();
                pr1.Add(udtKihon);
                prm.UchiwakeInf = pr1;

                // A null result from the write counts as failure, so no refresh runs and the
                // method returns false.
                if (null != await WriteMitsumoriDataAsync(prm))
                {
                    // When the option code is K2, the estimate is reloaded with
                    // RefreshMitsumori_OP5(true) instead of RefreshMitsumori.
                    if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.K2)
                    {
                        if (await RefreshMitsumori_OP5(true))
                        {
                            return true;
                        }
                    }
                    else
                    {
                        if (await RefreshMitsumori())
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
            finally
            {
                // While notUsing is true, the panel and tree stay disabled after the call.
                if (!notUsing)
                {
                    // フラグが立っていたら入力操作を許可
                    this.IsEnabled = true;
                    uchiwakeTree.IsEnabled = true;
                }
            }
        }

        /// <summary>
        /// 内訳内蔵品値変更
        /// </summary>
        /// <param name="oyaUchiwakeNo">親内訳番号</param>
        /// <param name="udtKihon">内訳基本データ</param>
        /// <param name="dispNo">表示番号</param>
        /// <returns>処理結果</returns>
        public async Task<bool> Update(long? oyaUchiwakeNo, UdtIOUchiwakeInf udtKihon, int dispNo)
        {
            try
            {
                // 不要な入力操作をガードします。
                this.IsEnabled = false;
                uchiwakeTree.IsEnabled = false;

                var prm = createWriteData();
                // These assignments change the caller's udtKihon object itself before it is sent.
                udtKihon.OYA_UCHIWAKE_NO = oyaUchiwakeNo;
                udtKihon.UPDATE_CD = "U";
                udtKihon.DISP_NO = dispNo;
                var pr1 = prm.UchiwakeInf.ToList();
                pr1.Add(udtKihon);
                prm.UchiwakeInf = pr1;
                if (null != await WriteMitsumoriDataAsync(prm))
                {
                    // Update always uses RefreshMitsumori, whatever the option code, and returns
                    // its result.
                    return await RefreshMitsumori();
                }
                else
                {
                    return false;
                }
            }
            finally
            {
                if (!notUsing)
                {
                    // フラグが立っていたら入力操作を許可
                    this.IsEnabled = true;
                    uchiwakeTree.IsEnabled = true;
                }
            }
        }
    }
}
