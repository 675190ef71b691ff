/*
 * Part of the estimate-input window class. It finds the detail record behind the active grid row,
 * opens or re-focuses child windows (the unit-price and quantity check, and five user-code master
 * windows in reference mode), locks the ribbon and other panels during long work and shows or
 * hides ribbon tabs by system mode. Child windows are stored on the active panel, so each panel
 * keeps its own instances, and one is reused only while its IsLoaded stays true.
 * ChangeScreenStateOnHighLoadProc is meant to run as a false/true pair: false saves the active
 * panel in activePanelOnScreenStateChange, and true reads and clears it. PauseBusyStateView acts
 * only while disColsingWindow, set by that pair, is true.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Net.Http;
using System.Net.Http.Headers;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using Infragistics.Windows.Ribbon;
using GrapeCity.Windows.SpreadGrid;
using static K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon;
using K_ESCOMPASS_CLIENT.Command;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using IG_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View
{
	/// <summary>
	/// E010_InputMitsumori.xaml の相互作用ロジック
	/// </summary>
    public partial class E010_010_InputMitsumori : KXamRibbonWindow
    {
        /// <summary>
        /// Numbers each UchiwakeView item by position. It then joins each one on KanriNo with the
        /// UchiwakeList item whose UCHIWAKE_NO, or KARI_UCHIWAKE_NO when that is null, is equal,
        /// and keeps the match at the active row index. Example: if the view item at the active row
        /// has KanriNo "A", the list item keyed "A" is returned. The method returns null when
        /// nothing matches.
        /// </summary>
        private UdtIOUchiwakeInf getUchiActiveRow()
        {
            int rowIdx = ActivePanel.Spread.ActiveRow.Index;
            // The dictionary only maps position to item. The join keys are anonymous types with
            // the same property name, so they compare by value. If several list items share a key,
            // First takes the first joined one.
            var activeRow = ActivePanel.UchiwakeView.Select((n, index) => new { index, n }).ToDictionary(n => n.index, n => n.n)
                .Join(ActivePanel.UchiwakeData.UchiwakeList, X => new { X.Value.KanriNo }, Y => new { KanriNo = (Y.UCHIWAKE_NO ?? Y.KARI_UCHIWAKE_NO) }, (X, Y) => new { X, Y })
                .Where(a => a.X.Key == rowIdx).Select(a => a.Y).DefaultIfEmpty(null).First();

            return activeRow;
        }

        #region コンテキストメニュー制御
        /// <summary>
        /// コンテキストメニュー表示制御
        /// </summary>
        public void MoveCheck(TANKA_SURYO_KBN tankaSuryoKbn, MOVE_KBN moveKbn)
        {
            // The work is handed to the active panel, which owns the menu state.
            ActivePanel.MoveCheck(tankaSuryoKbn, moveKbn);
        }

        #region コンテキストメニュー単価処理
        /// <summary>
        /// 単価チェック画面表示
        /// </summary>
        private void dispTankaSuryoChk(TANKA_SURYO_KBN tankaSuryoKbn)
        {
            // With an empty grid, no check window is opened or focused.
            if (ActivePanel.Spread.Rows.Count == 0)
            {
                // データがなければ処理しない
                return;
            }

            E010_170_TankaSuryoCheck winTankaSuryoCheck = null;
            switch (tankaSuryoKbn)
            {
                // 単価チェック
                case TANKA_SURYO_KBN.TANKA:
                    // A closed window reports IsLoaded false, so a new instance replaces it, while
                    // an open one is reused. Owner ties the check window to this window, so it
                    // stays above it and minimizes and closes with it.
                    if (ActivePanel.WinTankaCheck == null || ActivePanel.WinTankaCheck.IsLoaded == false)
                    {
                        ActivePanel.WinTankaCheck = new E010_170_TankaSuryoCheck(tankaSuryoKbn);
                        ActivePanel.WinTankaCheck.Owner = this;
                    }
                    winTankaSuryoCheck = ActivePanel.WinTankaCheck;
                    break;

                // 数量チェック
                case TANKA_SURYO_KBN.SURYO:
                    if (ActivePanel.WinSuryoCheck == null || ActivePanel.WinSuryoCheck.IsLoaded == false)
                    {
                        ActivePanel.WinSuryoCheck = new E010_170_TankaSuryoCheck(tankaSuryoKbn);
                        ActivePanel.WinSuryoCheck.Owner = this;
                    }
                    winTankaSuryoCheck = ActivePanel.WinSuryoCheck;
                    break;

                // Any other kind opens nothing.
                default:
                    return;
            }

            // A minimized window is already shown, so it is only restored. Activate then brings it
            // to the front in both cases.
            var winState = winTankaSuryoCheck.WindowState;
            // ウインドウが最小化状態であれば
            if (winState == WindowState.Minimized)
            {
                // ウインドウを通常の大きさに
                winTankaSuryoCheck.WindowState = WindowState.Normal;
            }
            else
            {
                // ウインドウを表示
                winTankaSuryoCheck.Show();
            }
            // ウインドウをフォアグラウンドに
            winTankaSuryoCheck.Activate();
        }
        #endregion

        #region コンテキストメニュー工事コードサブマスタ処理
        #endregion

        #region コンテキストメニューユーザーコードマスタメンテ処理
        /// <summary>
        /// ユーザーコードマスタ画面表示
        /// </summary>
        private void showUserCdMaster(CHILD_KBN childKbn)
        {
            // 選択中の見積回数パネルを取得
            var scr = ActivePanel;
            // vMode and the Enter binding are set only after the reuse check below, and they are
            // the same for all five codes.
            E000_BaseMasterMaintenance.WindowMode vMode;
            // 照会のみの場合
            KeyGesture reflectMasterKeys;// 反映ショートカット設定
                                         // キーバインド
            InputBinding reflectInputBinding;

            // If the window for this code is already open on this panel, it is activated and the
            // method returns, so each code has at most one open window per panel. Other values
            // fall through, but the second switch has no case for them, so nothing opens.
            switch (childKbn)
            {
                // 施主名が変更された場合
                case CHILD_KBN.MST_USER_CD_1:
                    if (scr.WinMstUserCd1 != null && scr.WinMstUserCd1.IsLoaded == true)
                    {
                        scr.WinMstUserCd1.Activate();
                        return;
                    }
                    break;
                // 物件名が変更された場合
                case CHILD_KBN.MST_USER_CD_2:
                    // With the BRINETRO option, code 2 uses a different window type held in a
                    // separate field. The reuse check and the creation step must branch the same
                    // way.
                    if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.BRINETRO)
                    {
                        if (scr.WinMstUserCd2_Brinetro != null && scr.WinMstUserCd2_Brinetro.IsLoaded == true)
                        {
                            scr.WinMstUserCd2_Brinetro.Activate();
                            return;
                        }
                    }
                    else
                    {
                        if (scr.WinMstUserCd2 != null && scr.WinMstUserCd2.IsLoaded == true)
                        {
                            scr.WinMstUserCd2.Activate();
                            return;
                        }
                    }
                    break;
                // 見積件名が変更された場合
                case CHILD_KBN.MST_USER_CD_3:
                    if (scr.WinMstUserCd3 != null && scr.WinMstUserCd3.IsLoaded == true)
                    {
                        scr.WinMstUserCd3.Activate();
                        return;
                    }
                    break;
                // 見積日が変更された場合
                case CHILD_KBN.MST_USER_CD_4:
                    if (scr.WinMstUserCd4 != null && scr.WinMstUserCd4.IsLoaded == true)
                    {
                        scr.WinMstUserCd4.Activate();
                        return;
                    }
                    break;
                // 見積有効期限が変更された場合
                case CHILD_KBN.MST_USER_CD_5:
                    if (scr.WinMstUserCd5 != null && scr.WinMstUserCd5.IsLoaded == true)
                    {
                        scr.WinMstUserCd5.Activate();
                        return;
                    }
                    break;
                default:
                    break;
            }

            // 照会モードを設定
            vMode = E000_BaseMasterMaintenance.WindowMode.REFERENCE;

            // ショートカットキー（Enter）
            reflectMasterKeys = new KeyGesture(Key.Enter);
            // キーバインド
            reflectInputBinding = new InputBinding(new Z000_None(), reflectMasterKeys);

            // Creates a new window for the code in REFERENCE mode, passing the panel and the
            // number 1 to 5 that picks the user code. It adds the Enter InputBinding, whose
            // command is Z000_None, to the window's masterSpread and hooks the window's own Enter
            // PreviewKeyDown handler, then sets Owner before Show.
            switch (childKbn)
            {
                // 施主名が変更された場合
                case CHILD_KBN.MST_USER_CD_1:
                    scr.WinMstUserCd1 = new E060_010_UserCodeMasterMaintenance(vMode, scr, 1);
                    scr.WinMstUserCd1.Owner = this;
                    scr.WinMstUserCd1.masterSpread.InputBindings.Add(reflectInputBinding);
                    scr.WinMstUserCd1.masterSpread.PreviewKeyDown += scr.WinMstUserCd1.masterSpread_PreviewKeyDown_Enter;
                    scr.WinMstUserCd1.Show();
                    break;
                // 物件名が変更された場合
                case CHILD_KBN.MST_USER_CD_2:
                    if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.BRINETRO)
                    {
                        // For code 2 under BRINETRO, E010_360_TouCodeMasterMaintenance is used,
                        // with the same setup steps as the other windows.
                        scr.WinMstUserCd2_Brinetro = new E010_360_TouCodeMasterMaintenance(vMode, scr, 2);
                        scr.WinMstUserCd2_Brinetro.Owner = this;
                        scr.WinMstUserCd2_Brinetro.masterSpread.InputBindings.Add(reflectInputBinding);
                        scr.WinMstUserCd2_Brinetro.masterSpread.PreviewKeyDown += scr.WinMstUserCd2_Brinetro.masterSpread_PreviewKeyDown_Enter;
                        scr.WinMstUserCd2_Brinetro.Show();
                    }
                    else
                    {
                        // Without BRINETRO, code 2 uses the same window type as codes 1, 3, 4 and
                        // 5.
                        scr.WinMstUserCd2 = new E060_010_UserCodeMasterMaintenance(vMode, scr, 2);
                        scr.WinMstUserCd2.Owner = this;
                        scr.WinMstUserCd2.masterSpread.InputBindings.Add(reflectInputBinding);
                        scr.WinMstUserCd2.masterSpread.PreviewKeyDown += scr.WinMstUserCd2.masterSpread_PreviewKeyDown_Enter;
                        scr.WinMstUserCd2.Show();
                    }
                    break;
                // 見積件名が変更された場合
                case CHILD_KBN.MST_USER_CD_3:
                    scr.WinMstUserCd3 = new E060_010_UserCodeMasterMaintenance(vMode, scr, 3);
                    scr.WinMstUserCd3.Owner = this;
                    scr.WinMstUserCd3.masterSpread.InputBindings.Add(reflectInputBinding);
                    scr.WinMstUserCd3.masterSpread.PreviewKeyDown += scr.WinMstUserCd3.masterSpread_PreviewKeyDown_Enter;
                    scr.WinMstUserCd3.Show();
                    break;
                // 見積日が変更された場合
                case CHILD_KBN.MST_USER_CD_4:
                    scr.WinMstUserCd4 = new E060_010_UserCodeMasterMaintenance(vMode, scr, 4);
                    scr.WinMstUserCd4.Owner = this;
                    scr.WinMstUserCd4.masterSpread.InputBindings.Add(reflectInputBinding);
                    scr.WinMstUserCd4.masterSpread.PreviewKeyDown += scr.WinMstUserCd4.masterSpread_PreviewKeyDown_Enter;
                    scr.WinMstUserCd4.Show();
                    break;
                // 見積有効期限が変更された場合
                case CHILD_KBN.MST_USER_CD_5:
                    scr.WinMstUserCd5 = new E060_010_UserCodeMasterMaintenance(vMode, scr, 5);
                    scr.WinMstUserCd5.Owner = this;
                    scr.WinMstUserCd5.masterSpread.InputBindings.Add(reflectInputBinding);
                    scr.WinMstUserCd5.masterSpread.PreviewKeyDown += scr.WinMstUserCd5.masterSpread_PreviewKeyDown_Enter;
                    scr.WinMstUserCd5.Show();
                    break;
            }
        }
        #endregion

        #endregion

        #region 高負荷IO対応
        /// <summary>
        /// キャンセル実行中の見積Panelを他画面が閉じるのを防止制御も行う
        /// </summary>
        /// <param name="toEnabledState">true で非同期処理前提の設定reset</param> 
        /// <remarks>　名残りかもしれないが、Asyncが見積と一体であるため messageBoxの有効化防止は必須</remarks>
        public void ChangeScreenStateOnHighLoadProc(bool toEnabledState)
        {
            // execptPanel is the panel left untouched by the enable/disable loop below.
            E010_MitsumoriPanel vpanel;
            E010_MitsumoriPanel execptPanel;
            // false starts the busy state: wait cursor, visible progress bar, and the active panel
            // saved so the matching true call can find it.
            if (!toEnabledState)
            {
                // 色をキャンセルに変更する
                this.Cursor = Cursors.Wait;
                
                statusProgress.Visibility = Visibility.Visible;
                // 起動中の見積Panelを保存
                execptPanel = ActivePanel;
                this.activePanelOnScreenStateChange = execptPanel;
            }
            else
            {
                // 色を元に戻す
                this.Cursor = null;
                // true ends the busy state. It reads the saved panel and clears the field. If
                // there was no earlier false call, execptPanel is null and every panel is toggled.
                statusProgress.Visibility = Visibility.Collapsed;

                //　保存された見積Panelへ戻す
                execptPanel = this.activePanelOnScreenStateChange;
                this.activePanelOnScreenStateChange = null;
            }
            // 全体
            this.ribbon.ApplicationMenu.IsEnabled = toEnabledState;
            // Each group in each ribbon tab is switched, together with the application menu and
            // both toolbars, so no ribbon command can start while work runs.
            foreach (RibbonTabItem tabItem in this.ribbon.Tabs)
            {
                foreach (var group in tabItem.RibbonGroups)
                {
                    group.IsEnabled = toEnabledState;
                }
            }
            this.ribbon.QuickAccessToolbar.IsEnabled = toEnabledState;
            this.ribbon.TabItemAreaToolbar.IsEnabled = toEnabledState;

            // 原伝見積書類複数対応
            foreach (DObjMitsumoriPanel _panelList in PanelList.Where(X => X.Panel != execptPanel))
            {
                // Entries whose Panel is not an E010_MitsumoriPanel are skipped. Each other panel
                // and its tree are switched, except the saved panel, which keeps its current
                // state.
                vpanel = _panelList.Panel as E010_MitsumoriPanel;
                if (vpanel != null)
                {
                    vpanel.IsEnabled = toEnabledState;
                    vpanel.Tree.IsEnabled = toEnabledState;
                }
            }

            // 非同期処理前提なので同期閉塞判定
            if (toEnabledState)
            {
                // This runs only on re-enable, after the controls are unlocked.
                ResetAllPanelAsyncViewAfter();
            }

            // disColsingWindow stays true for the whole busy span. PauseBusyStateView checks it,
            // and its name ties it to blocking the window from closing.
            disColsingWindow = !toEnabledState;
        }

        /// <summary>
        /// キャンセル不可能な非同期実行の対策 
        /// 他へフォーカスを当てた時の表示調整
        /// </summary>
        /// <param name="toPause"></param>
        /// <remarks>
        /// 本来はキャンセル実行中の状態で、他Panelと明細切り替えを許可しないが、
        /// 重い処理の場合はトラブル要因になっているため、機能保全で開発された可能性があるため、
        /// 解除ではなく続行中を隠すための画面制御を行う。
        /// 根本解決はキャンセルである。（窓はなくす・Stepごとのタスク分割）
        /// </remarks>
        public void PauseBusyStateView(bool toPause)
        {
            // Outside a busy span this does nothing, so it can never show a wait cursor when no
            // work is running.
            if (!disColsingWindow) { return; }  

            // true hides the busy signs while the work keeps going. false shows them again, and
            // the controls stay locked either way.
            if (toPause)
            {
                this.Cursor = null;
                statusProgress.Visibility = Visibility.Collapsed;
            }
            else
            {
                this.Cursor = Cursors.Wait;
                statusProgress.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// 自動計算中は続行中の表示を隠す
        /// </summary>
        public void PauseBusyStateViewIfAudoCalc()
        {
            // The busy signs are hidden only while the view model reports automatic calculation.
            if (this.MitViewModel.IsAutoCalc)
            {
                PauseBusyStateView(true);
            }
        }
        #endregion

        #region リボンメニュー制御
        /// <summary>
        /// リボンメニュー制御（システム制御から）
        /// </summary>
        /// <param name="panel">カレント見積回数パネル</param>
        public void ChangeRibbonVisible(E010_MitsumoriPanel panel)
        {
            // SystemType 1 selects the escort ribbon and 0 the compass ribbon. Other values leave
            // the ribbon unchanged.
            switch (SystemType)
            {
                // エスコートモード
                case 1:
                    changeEscortRibbon(panel);
                    break;
                // コンパスモード
                case 0:
                    changeCompassRibbon(panel);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// リボンメニュー制御（エスコート）
        /// </summary>
        /// <param name="panel">カレント見積回数パネル</param>
        private void changeEscortRibbon(E010_MitsumoriPanel panel)
        {
            // With no panel, the mode is treated as NORMAL.
            SHORI_MODE shoriMode = SHORI_MODE.NORMAL;
            if (panel != null)
            {
                // パネルが存在する場合のみ
                shoriMode = panel.ShoriMode;
            }

            Visibility commonVisible = Visibility.Visible;
            // Only NORMAL enables searchArea. commonVisible is Visible in every branch, so this
            // method always shows the eight escort tabs below.
            switch (shoriMode)
            {
                case SHORI_MODE.NORMAL:
                    // 処理モード = 通常の場合
                    // 検索エリアの制御
                    searchArea.IsEnabled = true;

                    // 'エスコートタブ
                    commonVisible = Visibility.Visible;
                    break;
                case SHORI_MODE.OKINIIRI:
                    break;
                case SHORI_MODE.HOKAN:
                    break;
                default:
                    break;
            }
            // 処理モード = 通常
            escOkiniiriTab.Visibility = commonVisible;
            // ファイルタブ
            escFileTab.Visibility = commonVisible;
            // 一括操作タブ
            escIkatsuTab.Visibility = commonVisible;
            // 意識物タブ
            escIshikimonoTab.Visibility = commonVisible;
            // オプションタブ
            escOptionTab.Visibility = commonVisible;
            // 参照タブ
            escReferenceTab.Visibility = commonVisible;
            // 部材更新タブ
            escBuzaiUpdateTab.Visibility = commonVisible;
            // ヘルプタブ
            escHelpTab.Visibility = commonVisible;

            //科目別、銘柄別内訳タブ
            comKamokubetsuTab.Visibility = Visibility.Collapsed;
            // In escort mode the subject, pre-estimate and code-update tabs are always collapsed.
            comKamokubetsuShitaMitsumoriTab.Visibility = Visibility.Collapsed;
            //下見積タブ
            comShitamitsumoriTab.Visibility = Visibility.Collapsed;
            //コード自動更新タブ
            comUpdateTankaJidoTab.Visibility = Visibility.Collapsed;
            //定形の圧縮ツールバー
            grpHoteifukuri.Visibility = Visibility.Collapsed;
            // The fixed compression toolbar group and its control are collapsed along with them.
            comHoteifukuri.Visibility = Visibility.Collapsed;

            // 親見積ノードへボタン
            if (((App)Application.Current).SystemType == 1)
            {
                // The node navigation buttons are collapsed only when the application's SystemType
                // is 1. Otherwise they keep their current visibility.
                commonLowerNode.Visibility = Visibility.Collapsed;
                // 前見積ノードへボタン
                commonPrevNode.Visibility = Visibility.Collapsed;
                // 次見積ノードへボタン
                commonNextNode.Visibility = Visibility.Collapsed;
            }

            // escMasterReference is made visible only for the DUMMY option. For other options it
            // is left as it was, not hidden.
            switch (((App)Application.Current).OptionCode)
            {
                case ClientConstant.OPT_CODE.DUMMY:
                    // マスタ照会
                    escMasterReference.Visibility = Visibility.Visible;
                    break;
                default:
                    break;
            }
        }

        #endregion

    }
}
