/*
 * Redraws the window's spreads, opens the column display settings dialog, and switches the branch
 * property display mode through a service call. The display settings handler redraws the project
 * spread, then the property spread, then the parent property spread, and it stops and closes the
 * window as soon as one redraw reports missing input. The mode is read from the general-name
 * lookup into shitenkanBukenHyojiModeFlg, and the click handler inverts that flag only after the
 * service reports a normal end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;


using BRATEFEN.Utility;

using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_COMMON_LIB.Constant;

using K_ESCOMPASS_CLIENT.Common.Utility;


using static K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant;
using K_ESCOMPASS_CLIENT.Common.Constant;


using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;


using K_ESCOMPASS_COMMON_LIB.Constant;

using K_ESCOMPASS_COMMON_LIB.Utility;

using K_BH_COMMON_LIB.DataObject.WebService;
using K_BH_COMMON_LIB.DataObject.UserDataType;

using System.Collections;
using System.Data;


using System.Windows.Media.Animation;


using Microsoft.VisualBasic.FileIO;

using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

using GrapeCity.Windows.SpreadGrid;
using System.Net.Http;
using Newtonsoft.Json;
using System.ComponentModel;
using System.Threading.Tasks;

using GrapeCity.Windows.SpreadGrid.Data;
using IG_CLIENT_CUSTOM;
using SYMETEC_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Properties;



namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C010_010_ProjectBuken.xaml の相互作用ロジック
    /// </summary>
    public partial class C010_010_ProjectBuken : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>
        /// スプレッド再描画（坪単価・背景色設定）
        /// </summary>
        /// <param name="spread"></param>
        /// <returns></returns>
        private async Task<bool> refleshSpreadWithSetting(GC_CLIENT_CUSTOM.KSpreadGrid spread)
        {
            // まだ未入力だったら、処理を行わない
            if (!await this.refleshSpread(spread)) return false;

            // プロパティ名取得用の物件情報
            UdtIOProjectBukenInf_List pjBkInf = new UdtIOProjectBukenInf_List();
            // 列名一覧取得
            IEnumerable<string> headerNameList = spread.Columns.Select(item => item.Name).ToArray();

            // 坪単価関連のヘッダー名前群
            string[] keyColumnNameList = new string[] {CommonUtility.GetPropertyName(()=>pjBkInf.MOTO_KG),
                                                       CommonUtility.GetPropertyName(()=>pjBkInf.MOTO_KG_ZEI_KOMI),
                                                       CommonUtility.GetPropertyName(()=>pjBkInf.MOTO_TSUBO_TANKA),
                                                       CommonUtility.GetPropertyName(()=>pjBkInf.TEI_KG),
                                                       CommonUtility.GetPropertyName(()=>pjBkInf.TEI_KG_ZEI_KOMI),
                                                       CommonUtility.GetPropertyName(()=>pjBkInf.TEI_TSUBO_TANKA)};

            // Unit prices are set only when at least one grid column is named after one of the six
            // price properties. The names come from the dummy pjBkInf object, so renaming a
            // property keeps this check in step.
            if (headerNameList.Any(item => keyColumnNameList.Contains(item)))
            {
                // ItemsSource is cast with as, so a source of another type reaches setTsuboTanka
                // as null rather than throwing here.
                this.setTsuboTanka(spread.ItemsSource as IEnumerable<UdtIOProjectBukenInf_List>);
            }

            // 背景色設定
            this.settingSpreadBackground(spread);
            // True is returned only after both the price and the background steps have run. The
            // early false return above skips both steps.
            return true;
        }

        /// <summary>
        /// 表示設定ボタン押下イベント
        /// </summary>
        private async void btnSetSpreadColumn_select()
        {
            // 選択中の親物件情報取得
            var oyaBukenInf = this.getSelectOyaBukenInfo();
            // 列情報保存
            this.saveColumnInfo();
            // 設定を保存する。次画面を開くときに、そっちで使う
            Properties.Settings.Default.Save();
            // 列一覧画面表示
            X030_010_DispColPattern dispColPattern = new X030_010_DispColPattern(X030_010_DispColPattern.DispType.PROJECT_PATTERN, 0, null);
            // オーナー画面
            dispColPattern.Owner = this;
            // オーナーの中央に来るように設定する
            dispColPattern.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            // ShowDialog blocks until the dialog closes, so RefleshFlg below holds the dialog's
            // final state. The parent property selection was captured before the dialog opened, so
            // the final redraw uses that selection.
            dispColPattern.ShowDialog();

            // 更新ボタンフラグが True の場合、再描画を行う
            if (dispColPattern.RefleshFlg)
            {
                // 案件一覧再描画
                bool refleshKenRet = await this.refleshDispColPtn(this.projectSpread);
                // 未入力データがあったら、画面を閉じる
                if (!refleshKenRet)
                {
                    // Close does not stop this method, so it returns here to skip the property
                    // list and parent property redraws on the closed window.
                    DialogResult = false;
                    this.Close();
                    return;
                }
                // 物件一覧再描画
                bool refleshRet = await this.refleshDispColPtn(this.bukenSpread);
                // 未入力データがあったら、画面を閉じる
                if (!refleshRet)
                {
                    // As above, it returns here so the parent property redraw below is skipped.
                    DialogResult = false;
                    this.Close();
                    return;
                }
                // 親物件一覧再描画
                await this.refreshOyaBukenSpread(oyaBukenInf, false, -1);
            }
        }

        /// <summary>
        /// 支店物件表示モード切り替えボタン押下時
        /// </summary>
        private async void shitenkanBukenHyojiMode_Click(object sender, RoutedEventArgs e)
        {
            // 現在の支店物件表示モードのフラグを取得する
            bool shitenkanHyojiMode = await this.getShitenkanBukenHyojiMode();
            // The prompt depends on the current mode: IC010_011 when the mode is off and IC010_012
            // when it is on.
            var message = string.Empty;
            // 支店物件表示モードでない場合
            if (!shitenkanHyojiMode)
            {
                message = Resource.Message.IC010_011;
            }
            else
            {
                message = Resource.Message.IC010_012;
            }

            // モード切り替えダイアログ
            MessageBoxResult result = MessageBox.Show(message
                , Resource.Display.DLG_MODE_KIRIKAE
                , MessageBoxButton.YesNo
                , MessageBoxImage.Information
                );
            // Mode変更確認「YES」
            if (result == MessageBoxResult.Yes)
            {
                // The service receives the mode as it was before the switch, not the new value.
                var httpClient = EsHttpClient.Instance;

                // サービスコール
                HttpResponseMessage response = await httpClient.SendRequestAsync(this, "C010_ProjectBuken.svc/ChangeShitenkanBukenMode", shitenkanHyojiMode);

                // サービス処理結果取得
                var fetchStatus = ServiceUtility.GetStatus(response);

                // 更新エラー
                if ((C010_CHANGE_SHITENKAN_HYOJI_MODE)Enum.Parse(typeof(C010_CHANGE_SHITENKAN_HYOJI_MODE), fetchStatus) != C010_CHANGE_SHITENKAN_HYOJI_MODE.NORMAL_END)
                {
                    // エラーメッセージ
                    MessageBox.Show(Resource.Message.EZ999_006, Resource.Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    // On any status other than NORMAL_END, the handler returns before the flag is
                    // inverted and before the tree is redrawn. The flag therefore keeps the value
                    // set by getShitenkanBukenHyojiMode.
                    return;
                }

                // 支店物件表示モードフラグ
                this.shitenkanBukenHyojiModeFlg = !shitenkanHyojiMode;

                // The branch tests the old mode, so it reverses the prompt's choice. Turning the
                // mode on (old value false) shows IC010_014, and turning it off shows IC010_013.
                if (!shitenkanHyojiMode)
                {
                    message = Resource.Message.IC010_014;
                }
                else
                {
                    message = Resource.Message.IC010_013;
                }

                // The confirmation is shown before the tree redraw, so the user sees it while the
                // old tree is still on screen.
                MessageBox.Show(message
                    , Resource.Display.DLG_MODE_KIRIKAE
                    , MessageBoxButton.OK
                    , MessageBoxImage.Information
                    );

                // ツリーを再描画
                await this.refreshTree(this.currentTree.Tree);
            }
        }

        /// <summary>
        /// 支店物件表示モードを汎用名称から取得します
        /// </summary>
        /// <returns></returns>
        private async Task<bool> getShitenkanBukenHyojiMode()
        {
            // The lookup sends a single parameter built from the number 8820.
            List<UdtHanyoNamePrm> listHanyoPrm = new List<UdtHanyoNamePrm>();
            listHanyoPrm.Add(new UdtHanyoNamePrm(8820));
            IEnumerable<UdtHanyoNameRet> hanyoRet = await this.GetHanyoNameListAsync(listHanyoPrm);

            // A null result skips the check below and falls through to true.
            if (hanyoRet != null)
            {
                // The mode counts as off when any returned entry has HEADER_FLG false. For
                // example, a header entry plus one detail entry gives false, a header entry alone
                // gives true, and an empty result gives true.
                if (hanyoRet.Where(x => x.HEADER_FLG == false).Any())
                {
                    // The field is set on both paths, so every call leaves
                    // shitenkanBukenHyojiModeFlg matching the returned value.
                    this.shitenkanBukenHyojiModeFlg = false;
                    return false;
                }
            }
            this.shitenkanBukenHyojiModeFlg = true;
            return true;
        }

        /// <summary>
        /// 選択物件取得
        /// </summary>
        /// <returns></returns>
        private async Task<WsCompassBuken> selectProjectBuken()
        {
            // This method only awaits getSelectedProjectBukenNo and passes its result through
            // unchanged.
            return await this.getSelectedProjectBukenNo();
        }

        /// <summary>
        /// CP-PROファイル取込：親物件情報取得
        /// </summary>
        /// <returns></returns>
        private async Task<WsCompassBuken> cpTxtTorikomiBuken()
        {
            // This method only awaits getCpTxtTorikomi and returns its parent property result
            // unchanged.
            return await this.getCpTxtTorikomi();
        }
    }
}
