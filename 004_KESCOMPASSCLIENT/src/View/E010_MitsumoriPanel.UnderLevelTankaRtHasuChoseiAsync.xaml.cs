/*
 * Runs the bulk lower-level unit-price fraction adjustment for the estimate panel. It saves the
 * displayed estimate first and stops if that fails. It then runs the adjustment and, when original
 * fraction values are held in orijinalHasu, restores unit-price and/or quantity fractions
 * according to the window's mode and saves again. Finally it reloads the saved estimate. A
 * separate helper posts bulk quantity changes to the ChangeSuryoIkatsu service and turns its reply
 * into a boolean.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Net.Http;
using System.Windows.Controls;
using GrapeCity.Windows.SpreadGrid;
using BRATEFEN.Utility;
using static K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using GC_CLIENT_CUSTOM;
using System.ComponentModel.DataAnnotations;
using System.Windows;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.Constant;
using Infragistics.Windows.DockManager;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using System.Threading.Tasks;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        #region 下層単価代端数調整一括ボタン処理
        /// <summary>
        /// 下層単価代端数調整一括ボタンクリック
        /// 一括変更
        /// </summary>
        /// <param name="parameter"></param>
        private async Task UnderLevelTankaRtHasuChoseiAsync(WsUpdateTankaRtHasuChosei parameter)
        {
            // Both change flags are cleared before any save or service call, so they stay cleared
            // even when the save below fails and the method returns.
            underLevelTankaRtHasuChoseiChangeFlg = false;
            underLevelHasuChoseiChangeFlg = false;

            // 保存前に表示中画面データを保存
            var resultSave = await this.SaveMitsumoriDataAsync();
            // The adjustment works on data already stored, so it does not run unless the current
            // screen was saved.
            if (!resultSave)
            {
                MessageBox.Show(this.Win, Message.EZ999_006, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // 下層単価代端数調整一括ボタン処理
            var result = await setUnderLevelTankaRtHasuChoseiAsync(parameter);

            // This failure only shows a message and does not return, so the restore, second save
            // and reload below still run.
            if (!result)
            {
                MessageBox.Show(this.Win, Message.EZ999_006, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
            }
            
            // [オリジナル端数]が存在する場合、一括置換
            if (orijinalHasu != null && orijinalHasu.Any())
            {
                // In EACH mode both restores run, unit price first and then quantity; any other
                // mode value restores nothing but still saves again.
                switch (Win.SuryoTanKaKbn)
                {
                    case E010_010_InputMitsumori.SURYO_TANKA_KBN.TANKA:
                        this.restoreTankaHasu();
                        break;
                    case E010_010_InputMitsumori.SURYO_TANKA_KBN.SURYO:
                        this.restoreSuryoHasu();
                        break;
                    case E010_010_InputMitsumori.SURYO_TANKA_KBN.EACH:
                        this.restoreTankaHasu();
                        this.restoreSuryoHasu();
                        break;
                }

                // Saves the restored fractions so the following reload reads them back instead of
                // the adjusted values.
                var resultSaveSuryoTanka = await this.SaveMitsumoriDataAsync();
            }

            // DB保存済みの見積情報に再検索
            var retSearch = await RenewWithRestoreRanges();
        }

        #endregion 

        #region 数量単価端数調整一括ボタンクリック

        /// <summary>
        /// 数量単価端数調整一括処理
        /// </summary>
        private async Task<bool> changeSuryoIkatsuAsync(WsChangeSuryoIkatsuPrm prm)
        {
            var client = EsHttpClient.Instance;

            var response = await client.
                 SendRequestAsync(
                     Win,
                     "E010_Mitsumori.svc/ChangeSuryoIkatsu",
                     prm);

            // Enum.Parse throws if the status string is not an E010_CHANGE_SURYO_IKATSU member
            // name, rather than returning false.
            var statusString = ServiceUtility.GetStatus(response);

            //結果を所定の文字列に変換する
            if ((E010_CHANGE_SURYO_IKATSU)Enum.Parse(typeof(E010_CHANGE_SURYO_IKATSU), statusString)
                == E010_CHANGE_SURYO_IKATSU.ERROR)
            {
                //戻り値がエラーの場合、False
                return false;
            }
            // Only reached for a non-ERROR status; the result is the boolean carried in the
            // response body.
            return ServiceUtility.GetResponseObject<bool>(response);
        }

        #endregion
    }
}
