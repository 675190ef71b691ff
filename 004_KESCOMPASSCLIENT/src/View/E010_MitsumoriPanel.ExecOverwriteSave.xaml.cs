/*
 * Handles several estimate-panel actions that each end in a modal dialog owned by Win and centred
 * on it, or, for ExecTorikomi, in a service call. The provider-file, contractor-comparison and
 * rate-editing paths first persist the current data through SaveByOverWrite or
 * SaveMitsumoriDataAsync and stop when saving fails. The dialogs receive ProjectBukenInf or
 * BukenInfo together with values read from the current tree selections in CurrentNode,
 * KamokuControl and ShitaMitControl. Each Task-returning method returns the dialog's nullable
 * result, or false when saving or the service call fails, and OpenKansanCreate instead refreshes
 * the estimate after its dialog chain completes.
 */
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.Constant;
using static K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using static K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant;
using static K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant;
using Vxm = K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon;
using System.IO;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriTab.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        #region 開発上書き保存
        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        private async Task<bool?> ExecOverwriteSave()
        {
            // Saving must succeed before the popup opens, so on failure the method returns false
            // and the dialog never works from unsaved edits.
            if (!await SaveByOverWrite())
                return false;

            // 科目別ツリーが表示されているかどうか
            bool isKamokuView = false;
            // The tree's visibility is passed as the dialog constructor's last argument.
            if (KamokubetsuTree.Visibility == Visibility.Visible)
            {
                isKamokuView = true;
            }

            string shumokuCd = null; // 種目コード
            string kamokuCd = null;  // 科目コード

            // 内訳情報の取得
            var uchiwakeNo = CurrentNode?.Tree != null ? CurrentNode.Tree.UCHIWAKE_NO : null;

            // 種目・科目コード取得(科目レベルで保存の場合設定)
            if (KamokuControl.CurrentNode != null)
            {
                // A selected subject node overrides the breakdown number taken from CurrentNode:
                // its SHUMOKU_CD and KAMOKU_CD are sent and uchiwakeNo becomes null.
                if (KamokuControl.CurrentNode != null)
                {
                    shumokuCd = KamokuControl.CurrentNode.Tree.SHUMOKU_CD;
                    kamokuCd = KamokuControl.CurrentNode.Tree.KAMOKU_CD;

                    // 科目レベルは内訳№nullとする
                    uchiwakeNo = null;
                }
            }

            // 比較元区分
            int? hikakuMototeiKbn = null;

            // Under the simulation-only option the value is ShitaMitControl.HikakuMototeiKbn in
            // SHITA_MITSUMORI mode and 1 in any other mode, and under any other option it is 0;
            // for example, OPT_ONLY_SIMILATION in a non-SHITA_MITSUMORI mode yields 1.
            if (((App)Application.Current).OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.OPT_ONLY_SIMILATION)
            {
                if (ShoriMode == Vxm.SHORI_MODE.SHITA_MITSUMORI)
                {
                    hikakuMototeiKbn = ShitaMitControl.HikakuMototeiKbn;
                }
                else
                {
                    hikakuMototeiKbn = 1;
                }
            }
            else
            {
                hikakuMototeiKbn = 0;
            }

            // 表示：下見積ファイル提供ポップアップを表示
            H070_010_ShitaMitsumoriFileTeikyo win = new H070_010_ShitaMitsumoriFileTeikyo(ProjectBukenInf, BukenInfo, uchiwakeNo, shumokuCd, kamokuCd, hikakuMototeiKbn, isKamokuView)
            {
                Owner = Win,
                WindowStartupLocation = WindowStartupLocation.CenterOwner,
                BukenSetei = BukenSetei,
                HasuKbnData = BukenInitData.HasuKbnDetailList
            };

            // ShowDialog blocks until the popup closes, and its true, false or null result becomes
            // this method's result.
            return win.ShowDialog();
        }
        #endregion

        #region 業者比較表を開く処理。
        private async Task<bool?> ExecGyoshaHikakuhyo()
        {
            // As with the provider-file popup, a failed overwrite save returns false before any
            // window is created.
            if (!await SaveByOverWrite())
                return false;

            // 表示：業者比較表ポップアップ
            H080_010_MitsumoriGyoshaHikakuhyo win;

            // A visible subject tree means subject-level comparison, so
            // KamokuControl.CurrentNode's KAMOKU_CD and true are passed; otherwise the whole
            // construction is compared with a null code and false.
            if (KamokuControl.Tree.Visibility == Visibility.Visible)
            {
                // 科目単位ボタンを押した時
                win = new H080_010_MitsumoriGyoshaHikakuhyo(ProjectBukenInf, ShitaMitControl.HikakuMototeiKbn, KamokuControl.CurrentNode.Tree.KAMOKU_CD, true) { Owner = Win, WindowStartupLocation = WindowStartupLocation.CenterOwner };
            }
            else
            {
                // 工事単位ボタンを押した時
                win = new H080_010_MitsumoriGyoshaHikakuhyo(ProjectBukenInf, ShitaMitControl.HikakuMototeiKbn, null, false) { Owner = Win, WindowStartupLocation = WindowStartupLocation.CenterOwner };
            }

            return win.ShowDialog();
        }

        /// <summary>
        /// 下見積取込処理
        /// </summary>
        /// <returns></returns>
        private async Task<bool?> ExecTorikomi()
        {
            //DBの更新フラグをON
            int buken_no = (int)BukenInfo.BUKEN_NO;
            EsHttpClient client = EsHttpClient.Instance;
            // The building number is posted to the flag-update endpoint, and the returned status
            // string is parsed into UPDATE_SHITAMI_GYOSHA_KENSAKU_FLG; any value other than OK
            // yields false, while a string that matches no member name makes Enum.Parse throw to
            // the caller.
            var ret = await client.SendRequestAsync<int>(null, "E010_Mitsumori.svc/UpdateShitamiGyoshaKensakuFlg", buken_no);
            string status = BRATEFEN.Utility.ServiceUtility.GetStatus(ret);
            if ((UPDATE_SHITAMI_GYOSHA_KENSAKU_FLG)Enum.Parse(typeof(UPDATE_SHITAMI_GYOSHA_KENSAKU_FLG), status) != UPDATE_SHITAMI_GYOSHA_KENSAKU_FLG.OK)
            {
                //NGの場合
                return false;
            }
            return true;
        }
        #endregion

        #region 施工実績画面を表示する処理で使用するメソッド
        /// <summary>
        /// 施工実績画面を表示する処理で使用するメソッド
        /// </summary>
        private async Task<bool?> OpenE030_GyoshaSearch()
        {
            // The search dialog takes no constructor arguments, and its result is returned
            // unchanged.
            E030_018_GyoshaSearch e030_GyoshaSearch = new E030_018_GyoshaSearch
            {
                Owner = Win,
                WindowStartupLocation = WindowStartupLocation.CenterOwner
            };

            return e030_GyoshaSearch.ShowDialog();
        }
        #endregion

        #region 換算作成画面へ遷移する処理で使用するメソッド
        /// <summary>
        /// 換算作成画面へ遷移する処理で使用するメソッド
        /// </summary>
        private async void OpenKansanCreate()
        {
            //保存
            if (!await SaveMitsumoriDataAsync())
            {
                //保存失敗
                return;
            }
            //抽出対象の項目を選択する
            IEnumerable<UdtReadUchiwakeTreeRet> UchiwakeTreeRet = null;
            // UchiwakeTreeRet is still null when passed here; the user's chosen items are read
            // back from the dialog's UchiwakeTreeRet property, but only after a true result.
            Z020_010_ExportItemTree ret = new Z020_010_ExportItemTree(ProjectBukenInf, UchiwakeTreeRet, OyaUchiwakeNo, false, true)
            {
                Owner = Win,
                WindowStartupLocation = WindowStartupLocation.CenterOwner
            };
            var ret2 = ret.ShowDialog();

            if (ret2 == true)
            {
                UchiwakeTreeRet = ret.UchiwakeTreeRet;

                //見積_換算編集子画面初期化判定
                K_ESCOMPASS_CLIENT_LIB.Utility.DALRIVO_common dalriVo_common = new K_ESCOMPASS_CLIENT_LIB.Utility.DALRIVO_common();
                int initFlg = 0;
                // For estimate codes that IsTeiBuken_DALRIVO accepts, the rate-editing dialog
                // opens with init flag 1, otherwise with 0.
                if (dalriVo_common.IsTeiBuken_DALRIVO(BukenInfo.MITSUMORICODE_TXT))
                {
                    initFlg = 1;
                }

                //換算編集を開く
                E010_350_KakeritsuHenshu kakeritsuHenshu = new E010_350_KakeritsuHenshu(UchiwakeTreeRet, initFlg)
                {
                    Owner = Win,
                    WindowStartupLocation = WindowStartupLocation.CenterOwner
                };
                // The rate-editing dialog receives the selected tree items and the init flag
                // chosen above.
                var ret3 = kakeritsuHenshu.ShowDialog();

                // Only a true result reloads the estimate through RefreshMitsumori; cancelling or
                // closing leaves the displayed data as it was.
                if (ret3 == true)
                {
                    await RefreshMitsumori();
                }
            }
        }
        #endregion
    }
}
