/*
 * Builds the view model for the E010_WarikakeJokenSetei window and derives its title, group
 * headers and the enabled and visible state of its controls from the class fields _jokenSeteiFunc
 * and _simulationFunc. InitializeViewModel has to run before setControlEnabled,
 * setControlVisibility and the layout helpers, because they all write to vmWarikakeJokenSetei. The
 * get* methods pick strings from Resource.Display by mode and return an empty string for any mode
 * combination they do not list. setControlEnabled turns condition inputs on or off from the
 * selected processing content. When a setting switch is on, it then forces copy flags on
 * BukenSetei. setControlVisibility sends each mode to a layout helper, and the helpers also set
 * the ketasuSeiri controls directly.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;
using K_ESCOMPASS_CLIENT.Command;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using MOTO_MIT_KBN = K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.MOTO_MIT_KBN;
using PROCESS_NAME = K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.PROCESS_NAME;
using SYMETEC_CLIENT_CUSTOM;
using Microsoft.VisualBasic;
using System.Windows.Controls;
using Newtonsoft.Json;
using System.Windows.Controls.Primitives;
using static K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_WarikakeJokenSetei.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_WarikakeJokenSetei : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>画面のViewModel（InitializeViewModelで作成）</summary>
        private VmWarikakeJokenSetei vmWarikakeJokenSetei;

        /// <summary>
        /// ViewModelを初期化する
        /// </summary>
        private void InitializeViewModel()
        {
            // Default selections: WarikakeShoriTaishoSelectValue 1 and
            // WarikakeShoriNaiyoSelectValue 0. setControlEnabled reads both later. Content 0
            // enables every condition input except KakeritsuTo. Target 1 forces the quantity and
            // unit copy flags when the setting is on and _simulationFunc matches none of its
            // listed cases.
            vmWarikakeJokenSetei = new VmWarikakeJokenSetei();
            vmWarikakeJokenSetei.WarikakeShoriTaishoSelectValue = 1;
            vmWarikakeJokenSetei.WarikakeShoriNaiyoSelectValue = 0;

            #region コンテキストメニュー
            vmWarikakeJokenSetei.HeaderCopy = Resource.Display.BTN_COPY;
            vmWarikakeJokenSetei.HeaderCut = Resource.Display.BTN_CUT;
            vmWarikakeJokenSetei.HeaderPaste = Resource.Display.BTN_PASTE;

            // One command instance, created with this window, serves all six context-menu entries.
            // Each EDIT_TYPE value stored below pairs a text box (From or To) with an action
            // (copy, cut or paste), so the menu item tells the command what to do.
            vmWarikakeJokenSetei.CmdKakeritsuTextBoxEdit = new E070_010_KakeritsuTextBoxEdit(this);
            vmWarikakeJokenSetei.PrmKakeritsuFromTextBoxEditCopy = E070_010_KakeritsuTextBoxEdit.EDIT_TYPE.KAKERITSU_FROM_COPY;
            vmWarikakeJokenSetei.PrmKakeritsuFromTextBoxEditCut = E070_010_KakeritsuTextBoxEdit.EDIT_TYPE.KAKERITSU_FROM_CUT;
            vmWarikakeJokenSetei.PrmKakeritsuFromTextBoxEditPaste = E070_010_KakeritsuTextBoxEdit.EDIT_TYPE.KAKERITSU_FROM_PASTE;
            vmWarikakeJokenSetei.PrmKakeritsuToTextBoxEditCopy = E070_010_KakeritsuTextBoxEdit.EDIT_TYPE.KAKERITSU_TO_COPY;
            vmWarikakeJokenSetei.PrmKakeritsuToTextBoxEditCut = E070_010_KakeritsuTextBoxEdit.EDIT_TYPE.KAKERITSU_TO_CUT;
            vmWarikakeJokenSetei.PrmKakeritsuToTextBoxEditPaste = E070_010_KakeritsuTextBoxEdit.EDIT_TYPE.KAKERITSU_TO_PASTE;
            #endregion コンテキストメニュー
        }

        /// <summary>
        /// 画面タイトルを取得する
        /// </summary>
        /// <returns>画面タイトル</returns>
        private string getTitle()
        {
            // WARIKAKE and KAMOKU_WARIKAKE share one title, and under SIMULATION the title follows
            // _simulationFunc. Any other combination, such as SIMULATION with an unlisted
            // _simulationFunc, leaves the empty string.
            string title = string.Empty;

            switch (_jokenSeteiFunc)
            {
                case JOKEN_SETEI_FUNC.WARIKAKE:
                case JOKEN_SETEI_FUNC.KAMOKU_WARIKAKE:
                    title = Resource.Display.TXT_JOKEN_WARIKAKE;
                    break;
                case JOKEN_SETEI_FUNC.SIMULATION:
                    // The SHIBORIKOMI_ and KAMOKU_ variants map to the same title as their base
                    // mode, so the title alone does not tell these variants apart.
                    switch (_simulationFunc)
                    {
                        case SIMILATION_FUNC.TANKA:
                        case SIMILATION_FUNC.SHIBORIKOMI_TANKA:
                        case SIMILATION_FUNC.KAMOKU_TANKA:
                            title = Resource.Display.TXT_JOKEN_SIMULATION_TANKA;
                            break;
                        case SIMILATION_FUNC.SURYO:
                        case SIMILATION_FUNC.SHIBORIKOMI_SURYO:
                            title = Resource.Display.TXT_JOKEN_SIMULATION_SURYO;
                            break;
                        case SIMILATION_FUNC.SOGAKU:
                        case SIMILATION_FUNC.KAMOKU_SOUGAKU:
                            title = Resource.Display.TXT_JOKEN_SIMULATION_SOUGAKU;
                            break;
                    }
                    break;
            }

            return title;
        }

        /// <summary>
        /// 対象グループのヘッダを取得する
        /// </summary>
        /// <returns>ヘッダ</returns>
        private string getTargetTextGrpHeader()
        {
            // Unlike getTitle, this reads only _simulationFunc and ignores _jokenSeteiFunc.
            // KAMOKU_TANKA, SOGAKU, KAMOKU_SOUGAKU and any other value return an empty header.
            string header = string.Empty;

            switch (_simulationFunc)
            {
                case SIMILATION_FUNC.TANKA:
                case SIMILATION_FUNC.SHIBORIKOMI_TANKA:
                    header = Resource.Display.TXT_TAISYO_TANKA;
                    break;
                case SIMILATION_FUNC.SURYO:
                case SIMILATION_FUNC.SHIBORIKOMI_SURYO:
                    header = Resource.Display.TXT_TAISYO_SURYO;
                    break;
            }

            return header;
        }

        /// <summary>
        /// 対象の表示内容を取得する
        /// </summary>
        /// <returns>表示内容</returns>
        private string getTargetTextContent()
        {
            // The header method returns empty for KAMOKU_TANKA, but this method still builds
            // content for it. The default branch returns the empty string at once and skips the
            // final format.
            string content = string.Empty;
            string moto = string.Empty;
            string saki = string.Empty;

            switch (_simulationFunc)
            {
                case SIMILATION_FUNC.TANKA:
                case SIMILATION_FUNC.SHIBORIKOMI_TANKA:
                case SIMILATION_FUNC.KAMOKU_TANKA:
                    // The same format string is applied to MotoTeiKbn1 and MotoTeiKbn2, so moto
                    // and saki differ only by their HANYO_NM. Both HANYO_NM values are read only
                    // in the listed modes.
                    moto = string.Format(Resource.Display.TXT_FORMAT_TANKA, MotoTeiKbn1.HANYO_NM);
                    saki = string.Format(Resource.Display.TXT_FORMAT_TANKA, MotoTeiKbn2.HANYO_NM);
                    break;
                case SIMILATION_FUNC.SURYO:
                case SIMILATION_FUNC.SHIBORIKOMI_SURYO:
                    moto = string.Format(Resource.Display.TXT_FORMAT_SURYO, MotoTeiKbn1.HANYO_NM);
                    saki = string.Format(Resource.Display.TXT_FORMAT_SURYO, MotoTeiKbn2.HANYO_NM);
                    break;
                default:
                    return content;
            }

            // TXT_TAISO_SHIKI receives moto as its first argument and saki as its second, so their
            // order here fixes the order shown in the text.
            content = string.Format(Resource.Display.TXT_TAISO_SHIKI, moto, saki);
            return content;
        }

        /// <summary>
        /// 数量・単位コピーグループのヘッダを取得する
        /// </summary>
        /// <returns>ヘッダ</returns>
        private string getSuryoTaniCopyGrpHeader()
        {
            // Both WARIKAKE modes and the tanka simulations use TXT_SURYO_TANKA_COPY. The suryo
            // simulations use TXT_TANI_TANKA_COPY. SOGAKU, KAMOKU_SOUGAKU and any other SIMULATION
            // value leave the header empty.
            string header = string.Empty;

            switch (_jokenSeteiFunc)
            {
                case JOKEN_SETEI_FUNC.WARIKAKE:
                case JOKEN_SETEI_FUNC.KAMOKU_WARIKAKE:
                    header = Resource.Display.TXT_SURYO_TANKA_COPY;
                    break;
                case JOKEN_SETEI_FUNC.SIMULATION:
                    switch (_simulationFunc)
                    {
                        case SIMILATION_FUNC.TANKA:
                        case SIMILATION_FUNC.SHIBORIKOMI_TANKA:
                        case SIMILATION_FUNC.KAMOKU_TANKA:
                            header = Resource.Display.TXT_SURYO_TANKA_COPY;
                            break;
                        case SIMILATION_FUNC.SURYO:
                        case SIMILATION_FUNC.SHIBORIKOMI_SURYO:
                            header = Resource.Display.TXT_TANI_TANKA_COPY;
                            break;
                    }
                    break;
            }

            return header;
        }

        /// <summary>
        /// コントロールの活性・非活性を設定する
        /// </summary>
        private void setControlEnabled()
        {
            // This block runs only for WARIKAKE and KAMOKU_WARIKAKE. Under SIMULATION the enabled
            // flags are left as they were, and control goes straight to the settings check.
            if (_jokenSeteiFunc == JOKEN_SETEI_FUNC.WARIKAKE || _jokenSeteiFunc == JOKEN_SETEI_FUNC.KAMOKU_WARIKAKE)
            {
                // Value 0 or 2 enables all ten condition controls, except KakeritsuTo, which is
                // enabled only for 2. Value 1 disables all ten. Any other value changes none of
                // them.
                switch (vmWarikakeJokenSetei.WarikakeShoriNaiyoSelectValue)
                {
                    case 0:
                    case 2:
                        vmWarikakeJokenSetei.MotoTeiTaishoFromEnabled = true;
                        vmWarikakeJokenSetei.KakeritsuFromEnabled = true;
                        vmWarikakeJokenSetei.KakeritsuToEnabled = vmWarikakeJokenSetei.WarikakeShoriNaiyoSelectValue == 2;
                        vmWarikakeJokenSetei.HasuChoseiEnabled = true;
                        vmWarikakeJokenSetei.HasuChoseiSpreadEnabled = true;
                        vmWarikakeJokenSetei.MarumeKbnEnabled = true;
                        vmWarikakeJokenSetei.MarumeShosuKetaKbnEnabled = true;
                        vmWarikakeJokenSetei.CheckSuryoCopyEnabled = true;
                        vmWarikakeJokenSetei.CheckTaniCopyEnabled = true;
                        vmWarikakeJokenSetei.CheckTankaCopyEnabled = true;
                        break;
                    case 1:
                        vmWarikakeJokenSetei.MotoTeiTaishoFromEnabled = false;
                        vmWarikakeJokenSetei.KakeritsuFromEnabled = false;
                        vmWarikakeJokenSetei.KakeritsuToEnabled = false;
                        vmWarikakeJokenSetei.HasuChoseiEnabled = false;
                        vmWarikakeJokenSetei.HasuChoseiSpreadEnabled = false;
                        vmWarikakeJokenSetei.MarumeKbnEnabled = false;
                        vmWarikakeJokenSetei.MarumeShosuKetaKbnEnabled = false;
                        vmWarikakeJokenSetei.CheckSuryoCopyEnabled = false;
                        vmWarikakeJokenSetei.CheckTaniCopyEnabled = false;
                        vmWarikakeJokenSetei.CheckTankaCopyEnabled = false;
                        break;
                }

                // CheckWarikakeShoriTaisho is enabled under WARIKAKE and disabled under
                // KAMOKU_WARIKAKE, whatever content is selected.
                vmWarikakeJokenSetei.CheckWarikakeShoriTaishoEnabled = _jokenSeteiFunc != JOKEN_SETEI_FUNC.KAMOKU_WARIKAKE;
            }

            // With ENV_COPY_TANI_AND_TANKA off, the method ends here: no copy flag on BukenSetei
            // is forced, and the enabled states set above stand.
            if (!Properties.Settings.Default.ENV_COPY_TANI_AND_TANKA)
            {
                return;
            }

            // Each listed case sets some copy flags to true, locks their check boxes and returns,
            // so the target switch below runs only for KAMOKU_TANKA, KAMOKU_SOUGAKU or an unlisted
            // value. This block also runs after the warikake block. For example, content 1
            // disables the tanka copy box above, yet SURYO re-enables it here.
            switch (_simulationFunc)
            {
                case SIMILATION_FUNC.TANKA:
                case SIMILATION_FUNC.SHIBORIKOMI_TANKA:
                    // The tanka simulations force quantity and unit copy and lock both boxes,
                    // leaving only the tanka copy box as it was.
                    vmWarikakeJokenSetei.BukenSetei.SU_COPY_FLG = true;
                    vmWarikakeJokenSetei.CheckSuryoCopyEnabled = false;
                    vmWarikakeJokenSetei.BukenSetei.TANI_COPY_FLG = true;
                    vmWarikakeJokenSetei.CheckTaniCopyEnabled = false;
                    return;
                case SIMILATION_FUNC.SURYO:
                case SIMILATION_FUNC.SHIBORIKOMI_SURYO:
                    vmWarikakeJokenSetei.BukenSetei.TANI_COPY_FLG = true;
                    vmWarikakeJokenSetei.CheckTaniCopyEnabled = false;
                    vmWarikakeJokenSetei.CheckTankaCopyEnabled = true;
                    return;
                // SOGAKU forces both unit and tanka copy and locks both boxes. Only SOGAKU gets
                // this; KAMOKU_SOUGAKU falls through to the target switch.
                case SIMILATION_FUNC.SOGAKU:
                    vmWarikakeJokenSetei.BukenSetei.TANI_COPY_FLG = true;
                    vmWarikakeJokenSetei.BukenSetei.TANKA_COPY_FLG = true;
                    vmWarikakeJokenSetei.CheckTaniCopyEnabled = false;
                    vmWarikakeJokenSetei.CheckTankaCopyEnabled = false;
                    return;
            }

            // The forcing here is chosen by the selected target instead. 1 matches the tanka case,
            // 2 matches the suryo case, and other values change nothing. Both switches only ever
            // set flags to true and never clear them.
            switch (vmWarikakeJokenSetei.WarikakeShoriTaishoSelectValue)
            {
                case 1:
                    vmWarikakeJokenSetei.BukenSetei.SU_COPY_FLG = true;
                    vmWarikakeJokenSetei.CheckSuryoCopyEnabled = false;
                    vmWarikakeJokenSetei.BukenSetei.TANI_COPY_FLG = true;
                    vmWarikakeJokenSetei.CheckTaniCopyEnabled = false;
                    break;
                case 2:
                    vmWarikakeJokenSetei.BukenSetei.TANI_COPY_FLG = true;
                    vmWarikakeJokenSetei.CheckTaniCopyEnabled = false;
                    vmWarikakeJokenSetei.CheckTankaCopyEnabled = true;
                    break;
            }
        }

        /// <summary>
        /// コントロールの表示・非表示を設定する
        /// </summary>
        private void setControlVisibility()
        {
            // Under WARIKAKE, getChangeIkatsuKbn chooses the tanka or suryo layout.
            // KAMOKU_WARIKAKE has only the tanka layout, so with any other kbn the visibility is
            // left unchanged. SIMULATION has a layout of its own.
            switch (_jokenSeteiFunc)
            {
                case JOKEN_SETEI_FUNC.WARIKAKE:
                    if (getChangeIkatsuKbn == ChangeIkatsuKbn.TANKA)
                    {
                        setControlVisibilityForWarikakeByTanka();
                    }
                    else if (getChangeIkatsuKbn == ChangeIkatsuKbn.SURYO)
                    {
                        setControlVisibilityForWarikakeBySuryo();
                    }
                    break;
                case JOKEN_SETEI_FUNC.KAMOKU_WARIKAKE:
                    if (getChangeIkatsuKbn == ChangeIkatsuKbn.TANKA)
                    {
                        setControlVisibilityForWarikakeByTanka();
                    }
                    break;
                case JOKEN_SETEI_FUNC.SIMULATION:
                    setControlVisibilityForSimulation();
                    break;
            }
        }

        /// <summary>
        /// 単価の割掛の場合のコントロールの表示を設定する
        /// </summary>
        private void setControlVisibilityForWarikakeByTanka()
        {
            // Tanka layout: shows the HasuChosei group and the quantity and unit copy checks.
            // Hides the target text, the rounding (Marume) controls, the tanka copy check and the
            // TaniMitouroku group.
            vmWarikakeJokenSetei.WarikakeGridVisibility = Visibility.Visible;
            vmWarikakeJokenSetei.KakeritsuFromVisibility = Visibility.Visible;
            vmWarikakeJokenSetei.KakeritsuToVisibility = Visibility.Visible;
            vmWarikakeJokenSetei.TargetTextGrpVisibility = Visibility.Collapsed;
            vmWarikakeJokenSetei.HasuChoseiGrpVisibility = Visibility.Visible;
            vmWarikakeJokenSetei.HasuChoseiVisibility = Visibility.Visible;
            vmWarikakeJokenSetei.HasuMarumeGrpVisibility = Visibility.Collapsed;
            vmWarikakeJokenSetei.MarumeKbnVisibility = Visibility.Collapsed;
            vmWarikakeJokenSetei.MarumeShosuKetaKbnVisibility = Visibility.Collapsed;
            vmWarikakeJokenSetei.SuryoTaniCopyGrpVisibility = Visibility.Visible;
            vmWarikakeJokenSetei.CheckSuryoCopyVisibility = Visibility.Visible;
            vmWarikakeJokenSetei.CheckTaniCopyVisibility = Visibility.Visible;
            vmWarikakeJokenSetei.CheckTankaCopyVisibility = Visibility.Collapsed;
            vmWarikakeJokenSetei.TaniMitourokuGrpVisibility = Visibility.Collapsed;
            // The header is set here directly instead of through getSuryoTaniCopyGrpHeader, and it
            // matches what that method returns for these modes.
            vmWarikakeJokenSetei.SuryoTaniCopyGrpHeader = Resource.Display.TXT_SURYO_TANKA_COPY;

            // The ketasuSeiri controls belong to the window and are set here, not through the view
            // model. A star height of 0 collapses the row so that it takes no space.
            ketasuSeiriLabel.Visibility = Visibility.Collapsed;
            ketasuSeiri.Visibility = Visibility.Collapsed;
            ketasuSeiriArea.Height = new GridLength(0, GridUnitType.Star);
        }

        /// <summary>
        /// 数量の割掛の場合のコントロールの表示を設定する
        /// </summary>
        private void setControlVisibilityForWarikakeBySuryo()
        {
            // Suryo layout is the reverse of the tanka one: HasuChosei and the quantity copy check
            // are hidden, while the rounding controls, the tanka copy check and the TaniMitouroku
            // group are shown.
            vmWarikakeJokenSetei.WarikakeGridVisibility = Visibility.Visible;
            vmWarikakeJokenSetei.KakeritsuFromVisibility = Visibility.Visible;
            vmWarikakeJokenSetei.KakeritsuToVisibility = Visibility.Visible;
            vmWarikakeJokenSetei.TargetTextGrpVisibility = Visibility.Collapsed;
            vmWarikakeJokenSetei.HasuChoseiGrpVisibility = Visibility.Collapsed;
            vmWarikakeJokenSetei.HasuChoseiVisibility = Visibility.Collapsed;
            vmWarikakeJokenSetei.HasuMarumeGrpVisibility = Visibility.Visible;
            vmWarikakeJokenSetei.MarumeKbnVisibility = Visibility.Visible;
            vmWarikakeJokenSetei.MarumeShosuKetaKbnVisibility = Visibility.Visible;
            vmWarikakeJokenSetei.SuryoTaniCopyGrpVisibility = Visibility.Visible;
            vmWarikakeJokenSetei.CheckSuryoCopyVisibility = Visibility.Collapsed;
            vmWarikakeJokenSetei.CheckTaniCopyVisibility = Visibility.Visible;
            vmWarikakeJokenSetei.CheckTankaCopyVisibility = Visibility.Visible;
            vmWarikakeJokenSetei.TaniMitourokuGrpVisibility = Visibility.Visible;
            vmWarikakeJokenSetei.SuryoTaniCopyGrpHeader = Resource.Display.TXT_TANI_TANKA_COPY;

            // The ketasuSeiri row is shown, with a star height of 1, only when the application's
            // OptionCode equals KETASU_SEIRI. Otherwise it is collapsed exactly as in the tanka
            // layout.
            if (((App)Application.Current).OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.KETASU_SEIRI)
            {
                ketasuSeiriLabel.Visibility = Visibility.Visible;
                ketasuSeiri.Visibility = Visibility.Visible;
                ketasuSeiriArea.Height = new GridLength(1, GridUnitType.Star);
            }
            else
            {
                ketasuSeiriLabel.Visibility = Visibility.Collapsed;
                ketasuSeiri.Visibility = Visibility.Collapsed;
                ketasuSeiriArea.Height = new GridLength(0, GridUnitType.Star);
            }
        }
    }
}
