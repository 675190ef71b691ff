/*
 * Checks the group simulation grid and the two simulation division selections, then shows a
 * warning and returns false at the first rule that fails. CheckInput flattens GroupSimulationView
 * through concatGroupSimulationView. Code, duplicate and length checks apply only to rows whose
 * InputKbn is 1, while the HasuChoseiCd, SogakuKg and TnHenkoRt checks apply to every row when
 * isExecute is true. With isExecute, the user must also confirm in an OK/Cancel dialog. The two
 * async methods only await execGroupSimulation and GetGroupSimulationAsync.
 */
using BRATEFEN.Common;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace K_ESCOMPASS_CLIENT.Model
{
    partial class E070_SimulationControl
    {

        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <param name="isExecute">実行するかのフラグ</param>
        /// <returns>
        ///  true:正常
        /// false:エラー
        /// </returns>
        public bool CheckInput(bool isExecute)
        {
            #region グループシミュレーションコントロールチェック

            // The flattened list is used twice: it is filtered into removed, and it is scanned in
            // full by the execute-only checks below.
            var viewList = concatGroupSimulationView(GroupSimulationView);
            // Rows with any other InputKbn skip the code, duplicate and length rules.
            var removed = viewList.Where(g => { return g.InputKbn == 1; }).ToArray();
            //特定行　行コードが入力されていないとき
            if (removed.Any(g => { return string.IsNullOrEmpty(g.GroupCd); }))
            {
                MessageBox.Show(Win, "コードが入力されていません。", K_ESCOMPASS_CLIENT.Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }
            //明細見積の場合
            //特定行　コード重複チェック
            if (Panel.DataKbn == E010_MitsumoriCommon.DATA_KBN.MEISAI)
            {
                // GroupBy merges equal codes, so fewer groups than rows means a repeat. For
                // example, codes A, B, A give 2 groups for 3 rows, and the check fails. This check
                // runs only when DataKbn is MEISAI.
                if (removed.GroupBy(g => { return g.GroupCd; }).Count() != removed.Length)
                {
                    MessageBox.Show(Win, "コードが重複しています。", K_ESCOMPASS_CLIENT.Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                    return false;
                }
            }
            var query = removed.GroupBy(g => g.GroupCd, v => v.OrgGroupSimulation);
            // OrgGroupSimulation must hold at least one record, because First() throws on an empty
            // sequence. Records carrying this UCHIWAKE_NO are left out of the same-level check.
            var uchiwakeNo = OrgGroupSimulation.First().UCHIWAKE_NO;
            foreach (var grp in query)
            {
                var u = grp.Where(a => { return a != null; }).SelectMany(a => a);
                //特定行　同一階層内コード重複チェック
                if (u.Where(g => { return g.UCHIWAKE_NO != uchiwakeNo; }).GroupBy(g => g.END_UCHIWAKE_NO).Where(g => { return g.Count() > 1; }).Any())
                {
                    MessageBox.Show(Win, "同一階層内でコードが重複しています。", K_ESCOMPASS_CLIENT.Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                    return false;
                }
            }
            //グループ名文字列桁数チェック
            if (removed.Any(g => { return (g.GroupNameShita != null) && g.GroupNameShita.Length > 20; })
            || removed.Any(g => { return (g.GroupNameUe != null) && g.GroupNameUe.Length > 20; }))
            {
                // A null name passes. Length counts UTF-16 code units, so 21 characters in either
                // the Shita or the Ue field of any filtered row ends the check here.
                MessageBox.Show(Win, "グループ名称は２０文字以内で入力してください。", K_ESCOMPASS_CLIENT.Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }
            //会社名文字列桁数チェック
            if (removed.Any(g => { return (g.GyoshaNameShita != null) && g.GyoshaNameShita.Length > 20; })
                || removed.Any(g => { return (g.GyoshaNameUe != null) && g.GyoshaNameUe.Length > 20; }))
            {
                MessageBox.Show(Win, "会社名は２０文字以内で入力してください。", K_ESCOMPASS_CLIENT.Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }
            //掛率文字列桁数チェック
            if (removed.Any(g => { return (g.KakeRateShita != null) && g.KakeRateShita.Length > 20; })
                || removed.Any(g => { return (g.KakeRateUe != null) && g.KakeRateUe.Length > 20; }))
            {
                // Rates are held as strings here, so only their text length is limited, not their
                // numeric value.
                MessageBox.Show(Win, "掛率は２０文字以内で入力してください。", K_ESCOMPASS_CLIENT.Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }
            //端数調整・総額入力・掛率入力
            if (isExecute)
            {
                // A row with SogakuKg or TnHenkoRt set needs HasuChoseiCd. A row with neither
                // passes even without it.
                if (viewList.Any(g => { return string.IsNullOrEmpty(g.HasuChoseiCd) && (g.SogakuKg != null || g.TnHenkoRt != null); }))
                {
                    MessageBox.Show(Win, "端数調整区分を選択してください。", K_ESCOMPASS_CLIENT.Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                    return false;
                }
                // Because this runs after the rule above, a row with both values and no
                // HasuChoseiCd gets the HasuChoseiCd message first.
                if (viewList.Any(g => { return (g.SogakuKg != null) && (g.TnHenkoRt != null); }))
                {
                    MessageBox.Show(Win, "総額入力、掛率入力はどちらか一方のみ入力してください。", K_ESCOMPASS_CLIENT.Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                    return false;
                }
                // SogakuKg is refused on any row whose KeisanSakiShukeiKg is null.
                if (viewList.Any(g => { return (g.KeisanSakiShukeiKg == null) && (g.SogakuKg != null); }))
                {
                    MessageBox.Show(Win, "未集計行では総額入力でのシミュレーションはできません。", K_ESCOMPASS_CLIENT.Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                    return false;
                }
            }
            #endregion

            #region シミュレーションボタン

            // The as-casts yield null for an empty or different selection; the run needs both
            // divisions, so it stops here with a message.
            UdtHanyoNameRet SelectKbn_1 = Panel.selectKbn_1.SelectedItem as UdtHanyoNameRet;
            UdtHanyoNameRet SelectKbn_2 = Panel.selectKbn_2.SelectedItem as UdtHanyoNameRet;
            // This selection check runs for saving as well as executing, because it is outside the
            // isExecute branch.
            if (SelectKbn_1 == null || SelectKbn_2 == null)
            {
                MessageBox.Show(Win, "シミュレーション区分を選択してください。", K_ESCOMPASS_CLIENT.Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }
            if (isExecute)
            {

                // The dialog shows both HANYO_NM values joined by an arrow. Only a Cancel result
                // stops the run.
                if (MessageBox.Show(Win, "シミュレーションを実行します。よろしいですか？" + Environment.NewLine + Environment.NewLine + SelectKbn_1.HANYO_NM + "　⇒　" + SelectKbn_2.HANYO_NM,
                                        K_ESCOMPASS_CLIENT.Resource.Display.DLG_QUESTION,
                                        MessageBoxButton.OKCancel,
                                        MessageBoxImage.Question) == MessageBoxResult.Cancel)
                {
                    return false;
                }
            }
            #endregion

            // Reaching here means every check passed and, when executing, the user confirmed.
            return true;
        }

        /// <summary>
        /// 特定行集約内シミュレーション情報登録
        /// </summary>
        /// <param name="isExecute">フラグ</param>
        public async Task<bool> writeGroupSimulation(bool isExecute)
        {
            // 登録はグループシミュレーションの書込み（execGroupSimulation）で行う
            return await execGroupSimulation(isExecute);
        }

        /// <summary>
        /// シミュレーションで使用するデータを取得するDtoを作成
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        public async Task<WsGroupSimulationData> GetGroupSimulationDataAsync(UdtKeyBukenUchiwakePrm prm)
        {
            // 取得は GetGroupSimulation サービス（GetGroupSimulationAsync）で行う
            return await GetGroupSimulationAsync(prm);
        }

    }
}
