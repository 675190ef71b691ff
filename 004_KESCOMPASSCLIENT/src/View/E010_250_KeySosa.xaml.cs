/*
 * Builds a window that lists shortcut keys beside the function each key performs. setWindowText
 * fills every caption from the Display resources, then collects key-to-function pairs in a
 * dictionary and binds it to the list view. Which pairs appear depends on App.Current.SystemType
 * and App.Current.OptionCode. getCtrlPlusKey composes the Ctrl-modified key labels used as
 * dictionary keys.
 */
using System.Collections.Generic;
using IG_CLIENT_CUSTOM;
using SYMETEC_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT.Resource;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// ショートカット機能
    /// </summary>
    public partial class E010_250_KeySosa : KXamRibbonWindow
    {
        #region Event

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public E010_250_KeySosa()
        {
            InitializeComponent();
        }

        #endregion

        #region Method

        /// <summary>
        /// ウィンドウに表示されている名称をオーバライドする
        /// </summary>
        public override void setWindowText()
        {
            Title = Display.WIN_E010_250;

            shortCutKey.Header = Display.TXT_SHORT_CUT_KEY;
            function.Header = Display.TXT_FUNCTION;

            // Keys are the displayed key labels, and Dictionary.Add throws on a duplicate key, so
            // each key label may be added only once along any path through this method.
            IDictionary<string, string> listContent = new Dictionary<string, string>();
            listContent.Add(getCtrlPlusKey(Display.TXT_KEY_B), Display.TXT_LINE_SELECT_MOVE_UPPER);
            listContent.Add(getCtrlPlusKey(Display.TXT_KEY_N), Display.TXT_LINE_SELECT_MOVE_DOWNER);

            int systemType = App.Current.SystemType;

            // System type 0 gets Ctrl+I, M and J, F1, F3 to F6, and F8 to F12. Any other value
            // gets only Ctrl+D and F1, plus F3 under one option code.
            switch (systemType)
            {
                case 0:
                    listContent.Add(getCtrlPlusKey(Display.TXT_KEY_I), Display.TXT_PASTE_INSERT);
                    listContent.Add(getCtrlPlusKey(Display.TXT_KEY_M), Display.TXT_EDIT_CHANGE);
                    listContent.Add(getCtrlPlusKey(Display.TXT_KEY_J), Display.TXT_JUMP);
                    listContent.Add(Display.TXT_KEY_F1, Display.TXT_MASTER_REFERENCE_KAMOKU_SAIMOKU_SELECT);
                    listContent.Add(Display.TXT_KEY_F3, Display.TXT_PASTE_UPPER_CELL);
                    listContent.Add(Display.TXT_KEY_F4, Display.TXT_PASTE_UPPER_LINE);
                    listContent.Add(Display.TXT_KEY_F5, Display.TXT_LINE_INSERT);
                    listContent.Add(Display.TXT_KEY_F6, Display.TXT_LINE_DELETE);
                    listContent.Add(Display.TXT_KEY_F8, Display.TXT_TEMP_LINE_PASTE_INSERT);

                    listContent.Add(Display.TXT_KEY_F9, Display.BTN_JOI_KAISO);
                    listContent.Add(Display.TXT_KEY_F10, Display.BTN_KAI_KAISO);
                    listContent.Add(Display.TXT_KEY_F11, Display.BTN_PREV_KAISO);
                    listContent.Add(Display.TXT_KEY_F12, Display.BTN_NEXT_KAISO);

                    // Shift+F1 and Shift+F3 are added only when the option code is Ichiteki.
                    if (App.Current.OptionCode == ClientConstant.OPT_CODE.Ichiteki)
                    {
                        listContent.Add(Display.TXT_KEY_SHIFT_F1, Display.TXT_CHANGE_VIEW_MITSUMORI_GYOUSHABETSU);
                        listContent.Add(Display.TXT_KEY_SHIFT_F3, Display.TXT_WARIGAKE);
                    }
                    break;
                default:
                    listContent.Add(getCtrlPlusKey(Display.TXT_KEY_D), Display.TXT_PASTE_UPPER_CELL);
                    listContent.Add(Display.TXT_KEY_F1, Display.TXT_BUZAI_SELECT_KAMOKU_SAIMOKU_SELECT);

                    if (App.Current.OptionCode == ClientConstant.OPT_CODE.AiaiKikaiTen)
                    {
                        listContent.Add(Display.TXT_KEY_F3, "汎用検索");
                    }
                    break;
            }

            // The list view is bound directly to the dictionary, so each row comes from one
            // key/value pair.
            listView.ItemsSource = listContent;
        }
        /// <summary>
        /// Concatenates the Ctrl label, the plus-sign text and the given key label in that order,
        /// with nothing between them.
        /// </summary>
        private string getCtrlPlusKey(string key)
        {
            return Display.TXT_KEY_CTRL + Display.TXT_SIGN_PLUS + key;
        }
        #endregion
    }
}
