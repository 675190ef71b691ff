/*
 * Prepares a newly created estimate panel and makes it the active panel of the ribbon window. It
 * copies shared window state onto the panel, wraps the panel in a DObjMitsumoriPanel and adds it
 * to PanelList, resolves its breakdown and detail column pattern numbers, and subscribes window
 * handlers to its tree and spread events. It then awaits the panel's own initControlAsync. On
 * success the panel becomes ActivePanel and several toggle states are reset. Because the panel is
 * listed and its events are attached before that await, a failed initialization removes it from
 * PanelList and calls removePanelEvent before returning false.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using System.Threading.Tasks;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;

namespace K_ESCOMPASS_CLIENT.View {
    /// <summary>
    /// E010_010_InputMitsumori.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_010_InputMitsumori : IG_CLIENT_CUSTOM.KXamRibbonWindow {

        /// <summary>
        /// パネルの初期化
        /// </summary>
        /// <param name="mitsumoriPanel"></param>
        /// <returns></returns>
        private async Task<bool> initPanebAsync(E010_MitsumoriPanel mitsumoriPanel) {
            // These assignments come first because later steps read them back through the panel,
            // for example the fallback pattern lookups that use mitsumoriPanel.MitsumoriInitData.
            mitsumoriPanel.Win = this;
            mitsumoriPanel.UserId = ((App)Application.Current).loginInfo.userId;
            mitsumoriPanel.SystemType = this.SystemType;
            mitsumoriPanel.MitsumoriInitData = MitsumoriInitData;
            // MitViewModel is the same instance later given to the panel as its ViewModel, so
            // these resets apply to the whole window each time a panel is opened.
            this.MitViewModel.IsMeisaiIchiran = false;
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.belsavex) {
                this.MitViewModel.IsKyochoEdit = false;
                this.MitViewModel.BtnKyocho = "乖離強調表示ON";
            }

            this.MitViewModel.IsGaibuEdit = false;
            // The lock button caption starts in its off state, matching IsGaibuEdit being false.
            this.MitViewModel.BtnGaibuLock = CaptionChangeUtility.CaptionChange(2, 90, Resource.Display.BTN_GAIBU_LOCK_OFF);

            mitsumoriPanel.ViewModel = this.MitViewModel;
            mitsumoriPanel.ColumnInf = this.ColumnInf;
            mitsumoriPanel.MaxCapacity = Properties.Settings.Default.MITSUMORI_MAX_UNDO_REDO;
            mitsumoriPanel.LastUchiwakeNo = lastTimeUchiwakeNo;

            // With the garretia option, the count is fetched for this panel's BUKEN_NO. A null
            // result leaves OP5_AntoKaragyo_Count unchanged.
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.garretia) {
                var antoKaragyoCount = await getPrintSeteiRowCnt_OP5(mitsumoriPanel.BukenInfo.BUKEN_NO);
                if (antoKaragyoCount != null) {
                    // グローバル領域に保持
                    mitsumoriPanel.OP5_AntoKaragyo_Count = (int)antoKaragyoCount;
                }
            }

            // PanelList holds this wrapper rather than the panel itself. It starts neither closed
            // nor flagged for update on close.
            var DobjMitsumoriPanel = new K_ESCOMPASS_COMMON_LIB.DataObject.DObject.DObjMitsumoriPanel();
            DobjMitsumoriPanel.BukenNo = mitsumoriPanel.BukenInfo.BUKEN_NO;
            DobjMitsumoriPanel.BukenInfo = mitsumoriPanel.BukenInfo;
            DobjMitsumoriPanel.IsReadOnly = mitsumoriPanel.IsReadOnly;
            DobjMitsumoriPanel.IsClosed = false;
            DobjMitsumoriPanel.IsUpdateByClose = false;

            // The breakdown pattern number is chosen in stages, and each later stage overrides an
            // earlier one. Example: settings give 5, the teldalix pattern found is 12 and an
            // active panel uses 7, so the result is 7.
            if (this.PanelList != null) {
                // 前回使用した内訳パターン番号
                switch (this.SystemType) {
                    // SystemType 0 and 1 read separate saved settings. Any other value leaves
                    // UchiwakePatternNo as it was.
                    case 0:
                        mitsumoriPanel.UchiwakePatternNo = Model.E010_MitsumoriCommon.ObjectToLong(Properties.Settings.Default.MITSUMORI_LAST_COMPASS_UCHIWAKE_PATTERN_NO);
                        break;
                    case 1:
                        mitsumoriPanel.UchiwakePatternNo = Model.E010_MitsumoriCommon.ObjectToLong(Properties.Settings.Default.MITSUMORI_LAST_ESCORT_UCHIWAKE_PATTERN_NO);
                        break;
                }

                if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.teldalix) {
                    // Matches by either number or name. When several match, the one with the
                    // lowest COLUMN_PATTERN_NO is taken.
                    var uchiwakePattern = this.MitsumoriInitData.ColumnPattern
                        .Where(x => x.COLUMN_PATTERN_NO == Model.Z006_LanranorCustomCommon.LANRANOR_UCHIWAKE_COL_PATTERN_NO_OPCD6
                            || x.COLUMN_PATTERN_NM == Model.Z006_LanranorCustomCommon.LANRANOR_UCHIWAKE_COL_PATTERN_NM_OPCD6)
                        .OrderBy(x => x.COLUMN_PATTERN_NO)
                        .FirstOrDefault();
                    if (uchiwakePattern != null) {
                        mitsumoriPanel.UchiwakePatternNo = uchiwakePattern.COLUMN_PATTERN_NO;
                    }
                }

                // 既に開いているパネルがあれば、アクティブなパネルの内訳パターン番号を引き継ぐ
                if (this.PanelList.Count() > 0) {
                    // Only the first panel flagged IsActive is used. If none is active, the
                    // earlier choice stays.
                    var activeDobj = this.PanelList
                        .Where(x => (x.Panel as E010_MitsumoriPanel).IsActive)
                        .FirstOrDefault();
                    if (activeDobj != null) {
                        mitsumoriPanel.UchiwakePatternNo = (activeDobj.Panel as E010_MitsumoriPanel).UchiwakePatternNo;
                    }
                }
            }

            // DataObject is only another reference to this window.
            var DataObject = this;
            var tree = mitsumoriPanel.Tree;

            DobjMitsumoriPanel.Panel = mitsumoriPanel;

            // The wrapper is listed before initControlAsync runs, so the failure path below must
            // remove it again.
            this.PanelList.Add(DobjMitsumoriPanel);

            // Handlers are attached before the panel initializes, so any of these events raised
            // during initControlAsync already reach the window.
            mitsumoriPanel.PropertyChanged += this.E010_MitsumoriPanel_PropertyChanged;
            // ツリーの選択イベント
            tree.SelectedItemChanged += this.Tree_SelectedItemChanged;

            // スプレッド関連イベントやプロパティの設定
            mitsumoriPanel.Spread.PreviewMouseDoubleClick += this.Spread_MouseDown;
            mitsumoriPanel.Spread.SelectionChanged += this.Spread_SelectionChanged;
            mitsumoriPanel.Spread.PreviewMouseUp += this.Spread_PreviewMouseUp;

            mitsumoriPanel.ShitaSpread.SelectionChanged += this.ShitaSpread_SelectionChanged;
            mitsumoriPanel.ShitaSpread.PreviewMouseDoubleClick += this.Spread_MouseDown;

            // 内訳パターン番号
            mitsumoriPanel.UchiwakePatternNo = this.MitsumoriInitData.ColumnPattern
                    .Where(A => A.COLUMN_PATTERN_NO == mitsumoriPanel.UchiwakePatternNo)
                    .Select(A => (long?)A.COLUMN_PATTERN_NO)
                    .DefaultIfEmpty(null)
                    .First();

            // The number chosen above was checked against ColumnPattern, and a number with no
            // matching pattern became null. In that case the GAMEN_MODE_KBN 0 pattern with the
            // lowest DISP_NO is used. Example: stored 5 is absent, and patterns 20 (DISP_NO 3) and
            // 8 (DISP_NO 1) exist, so the result is 8. If there are no such patterns, it stays
            // null.
            if (mitsumoriPanel.UchiwakePatternNo == null) {
                //識別区分が内訳でDB出力順Noが昇順で先頭のものを採用
                mitsumoriPanel.UchiwakePatternNo = mitsumoriPanel.MitsumoriInitData.ColumnPattern
                    .Where(A => A.GAMEN_MODE_KBN == 0)
                    .OrderBy(A => A.DISP_NO)
                    .Select(A => (long?)A.COLUMN_PATTERN_NO)
                    .DefaultIfEmpty(null)
                    .First();
            }

            //明細パターン番号
            mitsumoriPanel.MeisaiPatternNo = this.MitsumoriInitData.ColumnPattern
                    .Where(A => A.COLUMN_PATTERN_NO == mitsumoriPanel.MeisaiPatternNo)
                    .Select(A => (long?)A.COLUMN_PATTERN_NO)
                    .DefaultIfEmpty(null)
                    .First();

            // The same validation and fallback applies to the detail pattern, using GAMEN_MODE_KBN
            // 1.
            if (mitsumoriPanel.MeisaiPatternNo == null) {
                //識別区分が明細でDB出力順Noが昇順で先頭のものを採用
                mitsumoriPanel.MeisaiPatternNo = mitsumoriPanel.MitsumoriInitData.ColumnPattern
                    .Where(A => A.GAMEN_MODE_KBN == 1)
                    .OrderBy(A => A.DISP_NO)
                    .Select(A => (long?)A.COLUMN_PATTERN_NO)
                    .DefaultIfEmpty(null)
                    .First();
            }

            //元停区分
            mitsumoriPanel.UpperMototeiKbn = lastTimeUpperMototeiKbn;
            // Both values carry over from the previous panel and may be null.
            mitsumoriPanel.UnderMototeiKbn = lastTimeUnderMototeiKbn;

            // With the tellador option and ViewType 3 or 4, a missing upper value defaults to 2.
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.tellador) {
                if (MitViewModel.ViewType == 3 || MitViewModel.ViewType == 4) {
                    if (mitsumoriPanel.UpperMototeiKbn == null) {
                        // When the lower value is already 2, the upper value instead takes the
                        // first MototeiList entry by DISP_NO whose value is not 2. MototeiList
                        // must then contain such an entry, or First throws.
                        if (mitsumoriPanel.UnderMototeiKbn != 2) {
                            mitsumoriPanel.UpperMototeiKbn = 2;
                        } else {
                            mitsumoriPanel.UpperMototeiKbn = MitViewModel.MototeiList
                                .Where(A => A.HANYO_MEISHO_KBN != 2)
                                .OrderBy(A => A.DISP_NO)
                                .Select(A => A.HANYO_MEISHO_KBN)
                                .First();                            // 上記条件はずれなら、DISP_NOを優先して取得
                        }
                    }
                }
            }
            
            // Every property set above must be in place before this call, since the panel builds
            // its controls from them.
            var isPanelInit = await mitsumoriPanel.initControlAsync();

            // This undoes the earlier list registration and event wiring so that a failed panel
            // leaves nothing attached to the window.
            if (!isPanelInit) {
                this.PanelList.Remove(DobjMitsumoriPanel);

                DataObject.removePanelEvent(mitsumoriPanel);

                return false;
            }

            // From here on the panel is known to be initialized.
            DataObject.setPanelFunction(mitsumoriPanel);

            mitsumoriPanel.MitsumoriCalc.ChangeValue += DataObject.MitsumoriCalc_ChangeValue;

            // ActivePanel is set before the calls below, so each later reference to
            // DataObject.ActivePanel or ActivePanel means this new panel.
            DataObject.ActivePanel = mitsumoriPanel;
            DataObject.setIsActive(mitsumoriPanel);

            // 表内の備考欄のフォント設定
            DataObject.setTaniBikoHeaderFontWeight();

            // The auto-calculation flag on the view model mirrors the new panel's calculator, not
            // any earlier panel's.
            mitsumoriPanel.PanelError += DataObject.MitsumoriPanel_PanelError;
            // 自動計算
            DataObject.MitViewModel.IsAutoCalc = DataObject.ActivePanel.MitsumoriCalc.AutoCalc;

            // クイックアクセスツールバーの初期化
            DataObject.initQuickAccessToolbar(DataObject.ActivePanel.DataKbn);

            // Ribbonバージョン
            DataObject.ChangeRibbonVisible(DataObject.ActivePanel);

            // Each panel gets its own rounding adjustment view model in CELL mode. The mode is set
            // before the window is built from it.
            mitsumoriPanel.vmHasu_Cell = new VmHasuChosei();
            // 端数調整
            mitsumoriPanel.vmHasu_Cell.Mode = VmHasuChosei.MODE.CELL;
            mitsumoriPanel.HasuWindow_Cell = new E010_280_HasuChosei(mitsumoriPanel.vmHasu_Cell, MitsumoriInitData.HanyoNameList);
            // 行備考セルイベント
            mitsumoriPanel.spreadMeisho.PreviewMouseDoubleClick += spreadMeisho_PreviewMouseDoubleClick;
            // 行備考セルイベント
            mitsumoriPanel.spreadMeisho.PreviewMouseUp += spreadMeisho_PreviewMouseUp;

            // The name and remarks spread forwards editing and clipboard paste stages to the
            // window.
            mitsumoriPanel.spreadMeisho.CellBeginEdit += spreadMeisho_CellBeginEdit;
            mitsumoriPanel.spreadMeisho.CellEditEnding += spreadMeisho_CellEditEnding;
            mitsumoriPanel.spreadMeisho.CellEditEnded += spreadMeisho_CellEditEnded;
            mitsumoriPanel.spreadMeisho.ClipboardPasting += spreadMeisho_ClipboardPasting;
            mitsumoriPanel.spreadMeisho.ClipboardPasted += spreadMeisho_ClipboardPasted;

            // 一覧行備考欄スプレッドイベント
            mitsumoriPanel.spreadMeisho.PreviewKeyDown += spreadMeisho_PreviewKeyDown;
            mitsumoriPanel.spreadMeisho.PreviewKeyUp += spreadMeisho_PreviewKeyUp;
            mitsumoriPanel.spreadMeisho.SelectionChanged += spreadMeisho_SelectionChanged;
            mitsumoriPanel.spreadMeisho.EditElementShowing += spreadMeisho_EditElementShowing;
            // コメント欄の行数出力
            mitsumoriPanel.spreadMeisho.RowCollectionChanged += spreadMeisho_RowCollectionChanged;

            // 資材更新対象もデータ入力時すぐに画面に反映できるように
            mitsumoriPanel.IsBuzaiUpdateMode = Properties.Settings.Default.BUZAI_UPDATE_MODE;
            // The saved setting from 0 to 4 sets exactly one of IsBuzaiUpdate1 to IsBuzaiUpdate5
            // to true. Example: 2 sets only IsBuzaiUpdate3. Any other value clears all five.
            switch (mitsumoriPanel.IsBuzaiUpdateMode) {
                case 0:
                    mitsumoriPanel.IsBuzaiUpdate1 = true;
                    mitsumoriPanel.IsBuzaiUpdate2 = false;
                    mitsumoriPanel.IsBuzaiUpdate3 = false;
                    mitsumoriPanel.IsBuzaiUpdate4 = false;
                    mitsumoriPanel.IsBuzaiUpdate5 = false;
                    break;
                case 1:
                    mitsumoriPanel.IsBuzaiUpdate1 = false;
                    mitsumoriPanel.IsBuzaiUpdate2 = true;
                    mitsumoriPanel.IsBuzaiUpdate3 = false;
                    mitsumoriPanel.IsBuzaiUpdate4 = false;
                    mitsumoriPanel.IsBuzaiUpdate5 = false;
                    break;
                case 2:
                    mitsumoriPanel.IsBuzaiUpdate1 = false;
                    mitsumoriPanel.IsBuzaiUpdate2 = false;
                    mitsumoriPanel.IsBuzaiUpdate3 = true;
                    mitsumoriPanel.IsBuzaiUpdate4 = false;
                    mitsumoriPanel.IsBuzaiUpdate5 = false;
                    break;
                case 3:
                    mitsumoriPanel.IsBuzaiUpdate1 = false;
                    mitsumoriPanel.IsBuzaiUpdate2 = false;
                    mitsumoriPanel.IsBuzaiUpdate3 = false;
                    mitsumoriPanel.IsBuzaiUpdate4 = true;
                    mitsumoriPanel.IsBuzaiUpdate5 = false;
                    break;
                case 4:
                    mitsumoriPanel.IsBuzaiUpdate1 = false;
                    mitsumoriPanel.IsBuzaiUpdate2 = false;
                    mitsumoriPanel.IsBuzaiUpdate3 = false;
                    mitsumoriPanel.IsBuzaiUpdate4 = false;
                    mitsumoriPanel.IsBuzaiUpdate5 = true;
                    break;
                default:
                    mitsumoriPanel.IsBuzaiUpdate1 = false;
                    mitsumoriPanel.IsBuzaiUpdate2 = false;
                    mitsumoriPanel.IsBuzaiUpdate3 = false;
                    mitsumoriPanel.IsBuzaiUpdate4 = false;
                    mitsumoriPanel.IsBuzaiUpdate5 = false;
                    break;
            }
            // After the flags are chosen from the setting, the panel's mode is overwritten with
            // the view model's current value.
            mitsumoriPanel.IsBuzaiUpdateMode = MitViewModel.IsBuzaiUpdateMode;
            MitViewModel.IsHaijo = false;

            #region 【資材更新対象モードの初期化】
            mitsumoriPanel.IsBuzaiInsertMode = Properties.Settings.Default.BUZAI_INSERT_MODE;
            MitViewModel.IsBuzaiInsertMode = Properties.Settings.Default.BUZAI_INSERT_MODE;
            MitViewModel.SelectedUwagakiMode = Properties.Settings.Default.BUZAI_UWAGAKI_MODE;

            // Insert mode 0 turns insertion on. Any other value turns it off.
            if (MitViewModel.IsBuzaiInsertMode == 0) {
                mitsumoriPanel.IsBuzaiInsertOnOff = true;
            } else {
                mitsumoriPanel.IsBuzaiInsertOnOff = false;
            }
            #endregion 【資材更新対象モードの初期化】
            #region 【手動枠固定の初期化処理】
            // 起動時のコントロールの状態初期化
            MitViewModel.BtnFixWindowFrmOnOff = Resource.Display.BTN_FIX_WINDOW_FRM_OFF;
            // Manual frame fixing always starts off for the new panel, and the view model mirrors
            // it.
            ActivePanel.IsFixedBorder = false;
            MitViewModel.IsFixedBorder = ActivePanel.IsFixedBorder;
            #endregion 【手動枠固定の初期化処理】

            #region 【搬入業者初期化計算】
            // The belnolia option recalculates the delivery contractor state when the panel opens.
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.belnolia) {
                KyouryokuGyoushaOnOff();
            }
            #endregion 【搬入業者初期化計算】

            // Evacuation scrolling starts off, with the button caption, the panel flag and the
            // view model kept consistent.
            MitViewModel.BtnTaihiScrollOnOff = Resource.Display.BTN_TAIHI_SCROLL_OFF;
            ActivePanel.IsTaihiScroll = false;
            MitViewModel.IsTaihiScroll = ActivePanel.IsTaihiScroll;

            // True is returned only after initialization and all of the wiring above have
            // completed.
            return true;
        }
    }
}
