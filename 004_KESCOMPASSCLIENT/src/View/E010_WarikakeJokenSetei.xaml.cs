/*
 * Code-behind for a WPF ribbon window in which the user sets the conditions for a warikake, kamoku
 * warikake or simulation run. The constructors record which condition-setting, execute and
 * simulation function the window serves; setWindowText and the getChangeIkatsuKbn property read
 * these to choose captions and to decide whether the change targets unit price (TANKA), quantity
 * (SURYO) or neither. The view model vmWarikakeJokenSetei holds the screen state. The OK handler
 * writes the rounding choices into its BukenSetei before calling btnOk_ClickAsync. The kakeritsu
 * handlers limit the two rate text boxes to numbers of at most three integer digits and two
 * decimals.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using K_ESCOMPASS_CLIENT.Command;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using BRATEFEN.Common;
using K_ESCOMPASS_CLIENT.Common;
using IG_CLIENT_CUSTOM;
using static SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNamePrm;
using static K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_WarikakeJokenSetei.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_WarikakeJokenSetei : KXamRibbonWindow
    {
        #region "フィールド"
        /// <summary>
        /// 条件設定機能
        /// </summary>
        private JOKEN_SETEI_FUNC _jokenSeteiFunc;
        /// <summary>
        /// 実行機能
        /// </summary>
        private EXECUTE_FUNC _executeFunc;
        /// <summary>
        /// シミュレーション機能
        /// </summary>
        private SIMILATION_FUNC _simulationFunc;
        /// <summary>
        /// 保存用物件設定
        /// </summary>
        private UdtIOBukenSetei _saveBukenSetei;
        /// <summary>
        /// 内訳排他情報
        /// </summary>
        private IEnumerable<UdtUchiwakeHaitaRet> _haitaList;
        #endregion

        #region "プロパティ"
        /// <summary>
        /// 数量区分からの変更かどうか
        /// </summary>
        private bool dataZeroFlg { get; set; }
        /// <summary>
        /// 見積りメニュー画面
        /// </summary>
        public E010_MitsumoriPanel Panel { get; set; }
        /// <summary>
        /// 物件情報
        /// </summary>
        public UdtBukenInf BukenInfo { private get; set; }
        /// <summary>
        /// 変更元ラジオ1
        /// </summary>
        public UdtHanyoNameRet MotoTeiKbn1 { private get; set; }
        /// <summary>
        /// 変更元ラジオ2
        /// </summary>
        public UdtHanyoNameRet MotoTeiKbn2 { private get; set; }
        /// <summary>
        /// 更新結果
        /// </summary>
        public IReadOnlyCollection<UdtChangeWarikakePrm> ChangeWarikakePrmList { private get; set; }
        /// <summary>
        /// 現在の内訳No
        /// </summary>
        public long? CurrentUchiwakeNo { private get; set; }
        /// <summary>
        /// 適用対象原価課目名
        /// </summary>
        public IEnumerable<UdtHanyoNameRet> MotoTeiList { private get; set; }
        /// <summary>
        /// 適用対象直材料費～その他経費(原価率の反映対象)
        /// </summary>
        public IEnumerable<UdtHanyoNameRet> MotoTeiDALRIVOList { private get; set; }
        /// <summary>
        /// 変更前選択肢
        /// </summary>
        public int CurrentMotoTeiKbn { private get; set; }

        /// <summary>
        /// Derives the change category from the window's mode and, for the warikake modes, from the
        /// selected processing target; any case not matched below leaves the NONE it starts with.
        /// </summary>
        private ChangeIkatsuKbn getChangeIkatsuKbn
        {
            get
            {
                var ret = ChangeIkatsuKbn.NONE;
                // Only the four-argument constructor assigns _simulationFunc, so with the other
                // constructors this branch reads the field's default enum value.
                if (_jokenSeteiFunc == JOKEN_SETEI_FUNC.SIMULATION)
                {
                    switch (_simulationFunc)
                    {
                        case SIMILATION_FUNC.TANKA:
                        case SIMILATION_FUNC.SOGAKU:
                        case SIMILATION_FUNC.SHIBORIKOMI_TANKA:
                        case SIMILATION_FUNC.KAMOKU_TANKA:
                        case SIMILATION_FUNC.KAMOKU_SOUGAKU:
                            // シミュレーションで「単価」なら単価
                            ret = ChangeIkatsuKbn.TANKA;
                            break;
                        case SIMILATION_FUNC.SURYO:
                        case SIMILATION_FUNC.SHIBORIKOMI_SURYO:
                            // シミュレーションで「数量」なら数量
                            ret = ChangeIkatsuKbn.SURYO;
                            break;
                        // Any other simulation function falls through and the result stays NONE.
                        default:
                            break;
                    }
                }
                else if (_jokenSeteiFunc == JOKEN_SETEI_FUNC.WARIKAKE)
                {
                    // In WARIKAKE mode the selected processing target maps as 1 to TANKA and 2 to
                    // SURYO; null or any other value gives NONE.
                    var shoriTaisho = this.vmWarikakeJokenSetei.WarikakeShoriTaishoSelectValue;
                    if (shoriTaisho != null)
                    {
                        switch (shoriTaisho)
                        {
                            case 1:
                                ret = ChangeIkatsuKbn.TANKA;
                                break;
                            case 2:
                                ret = ChangeIkatsuKbn.SURYO;
                                break;
                            default:
                                break;
                        }
                    }
                }
                else if (_jokenSeteiFunc == JOKEN_SETEI_FUNC.KAMOKU_WARIKAKE)
                {
                    // KAMOKU_WARIKAKE maps only value 1 to TANKA, so a selection of 2 yields NONE
                    // here, unlike the WARIKAKE branch above.
                    var shoriTaisho = this.vmWarikakeJokenSetei.WarikakeShoriTaishoSelectValue;
                    if (shoriTaisho != null)
                    {
                        switch (shoriTaisho)
                        {
                            case 1:
                                ret = ChangeIkatsuKbn.TANKA;
                                break;
                            default:
                                break;
                        }
                    }
                }
                return ret;
            }
        }
        #endregion


        #region	コンストラクタ

        /// <summary>
        /// Builds only the XAML controls; all mode fields keep their defaults until another
        /// constructor sets them.
        /// </summary>
        public E010_WarikakeJokenSetei()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets the condition-setting function and sets the execute function to NONE explicitly;
        /// the simulation function and Panel are left unset.
        /// </summary>
        public E010_WarikakeJokenSetei(JOKEN_SETEI_FUNC func) : this()
        {
            this._jokenSeteiFunc = func;
            this._executeFunc = EXECUTE_FUNC.NONE;
        }
        /// <summary>
        /// Full form used when the caller also needs a simulation function and a link back to the
        /// estimate menu panel.
        /// </summary>
        public E010_WarikakeJokenSetei(JOKEN_SETEI_FUNC func, EXECUTE_FUNC executeFunc, SIMILATION_FUNC simulationFunc, E010_MitsumoriPanel panel) : this()
        {
            this._jokenSeteiFunc = func;
            this._executeFunc = executeFunc;
            this._simulationFunc = simulationFunc;
            this.Panel = panel;
        }

        #endregion

        #region "メソッド"
        /// <summary>
        /// タイトル設定
        /// </summary>
        public override void setWindowText()
        {
            // The title and target-text captions come from helper methods and depend on the mode
            // set in the constructor; the fixed captions that follow come straight from the
            // Display resources.
            this.vmWarikakeJokenSetei.WindowTitle = getTitle();
            this.vmWarikakeJokenSetei.TargetTextGrpHeader = getTargetTextGrpHeader();
            this.vmWarikakeJokenSetei.TargetText = getTargetTextContent();

            this.vmWarikakeJokenSetei.TankaMatumrTaniGrpHeader = Display.TXT_TANKA_MARUME_TANI;
            this.vmWarikakeJokenSetei.HasuChoseiTitle = Display.TXT_HASU_CHOSEI;
            this.vmWarikakeJokenSetei.HasuMarumeGrpHeader = Display.TXT_HASU_MARUME_HOUHOU;
            this.vmWarikakeJokenSetei.MarumeKbnLabelContent = Display.TXT_MARUME_HOUHOU;
            this.vmWarikakeJokenSetei.MarumeShosuKetaKbnLabelContent = Display.TXT_MARUME_SHOSU_KETA;
            this.vmWarikakeJokenSetei.KetasuSeiriLabelContent = Display.TXT_KETASU_SEIRI;

            // The header of the quantity/unit copy group also comes from a helper, while the three
            // checkbox captions under it are fixed.
            this.vmWarikakeJokenSetei.SuryoTaniCopyGrpHeader = getSuryoTaniCopyGrpHeader();
            this.vmWarikakeJokenSetei.CheckSuryoCopyContent = Display.TXT_SURYO_COPY;
            this.vmWarikakeJokenSetei.CheckTaniCopyContent = Display.TXT_TANI_COPY;
            this.vmWarikakeJokenSetei.CheckTankaCopyContent = Display.TXT_TANKA_COPY;

            this.vmWarikakeJokenSetei.TaniMitourokuGrpHeader = Display.TXT_MITOUROKU_TANI;
            this.vmWarikakeJokenSetei.KeisanTaisyoRaidoContent = Display.TXT_KEISAN_TAISHO;
            this.vmWarikakeJokenSetei.KeisanTaisyoGaiRaidoContent = Display.TXT_KEISAI_TAISHOGAI;

            this.vmWarikakeJokenSetei.OkButtonContent = Display.BTN_OK;
            this.vmWarikakeJokenSetei.CancelButtonContent = Display.BTN_CANCEL;

            this.vmWarikakeJokenSetei.WarikakeShoriGrpHeader = Display.TXT_SHORI;

            this.vmWarikakeJokenSetei.WarikakeShoriTaishoGrpHeader = Display.TXT_SHORI_TAISHO;

            this.vmWarikakeJokenSetei.WarikakeShoriNaiyoGrpHeader = Display.TXT_SHORI_NAIYO;

            this.vmWarikakeJokenSetei.WarikakeTaishoFromGrpHeader = Display.TXT_SHORI_TAISHO_MOTO;

            this.vmWarikakeJokenSetei.WarikakeKakeritsuGrpHeader = Display.TXT_RATE;

            this.vmWarikakeJokenSetei.WarikakeTaishoToGrpHeader = Display.TXT_SHORI_TAISHO_SAKI;
        }
        #endregion

        #region "アクション"


        /// <summary>
        /// コントロールのデータ設定
        /// </summary>
        private void OnInitialized(object sender, EventArgs e)
        {
            // デザインモードではデータバインドを行わない
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                // The view model is set up only at run time, so the designer never runs the
                // data-loading code.
                InitializeViewModel();
            }
        }

        /// <summary>
        /// 画面表示時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void OnLoaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// コントロールバインド
        /// </summary>
        private void setControlInputBindings()
        {
            // コピー・カット・ペースト
            this.kakeritsuFrom.InputBindings.Add(new InputBinding(new E070_010_KakeritsuTextBoxEdit(this), new KeyGesture(Key.C, ModifierKeys.Control)) { CommandParameter = E070_010_KakeritsuTextBoxEdit.EDIT_TYPE.KAKERITSU_FROM_COPY });
            // Each rate box gets its own Ctrl+C, Ctrl+X and Ctrl+V bindings. Each binding creates
            // a separate command instance tied to this window, and the CommandParameter tells the
            // command which box and which operation to handle.
            this.kakeritsuFrom.InputBindings.Add(new InputBinding(new E070_010_KakeritsuTextBoxEdit(this), new KeyGesture(Key.X, ModifierKeys.Control)) { CommandParameter = E070_010_KakeritsuTextBoxEdit.EDIT_TYPE.KAKERITSU_FROM_CUT });
            this.kakeritsuFrom.InputBindings.Add(new InputBinding(new E070_010_KakeritsuTextBoxEdit(this), new KeyGesture(Key.V, ModifierKeys.Control)) { CommandParameter = E070_010_KakeritsuTextBoxEdit.EDIT_TYPE.KAKERITSU_FROM_PASTE });

            // The same three shortcuts for kakeritsuTo, using the _TO_ edit types so the command
            // acts on this box and not on kakeritsuFrom.
            this.kakeritsuTo.InputBindings.Add(new InputBinding(new E070_010_KakeritsuTextBoxEdit(this), new KeyGesture(Key.C, ModifierKeys.Control)) { CommandParameter = E070_010_KakeritsuTextBoxEdit.EDIT_TYPE.KAKERITSU_TO_COPY });
            this.kakeritsuTo.InputBindings.Add(new InputBinding(new E070_010_KakeritsuTextBoxEdit(this), new KeyGesture(Key.X, ModifierKeys.Control)) { CommandParameter = E070_010_KakeritsuTextBoxEdit.EDIT_TYPE.KAKERITSU_TO_CUT });
            this.kakeritsuTo.InputBindings.Add(new InputBinding(new E070_010_KakeritsuTextBoxEdit(this), new KeyGesture(Key.V, ModifierKeys.Control)) { CommandParameter = E070_010_KakeritsuTextBoxEdit.EDIT_TYPE.KAKERITSU_TO_PASTE });
        }

        /// <summary>
        /// 端数調整区分変更時、スプレッドを再設定する
        /// </summary>
        private void selectHasuChosei_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // 端数調整方法で画面に表示しているコードからマスタの情報を再構築して表示
            setSpreadData(vmWarikakeJokenSetei.BukenSetei.WARIKAKE_HASU_CHOSEI_CD);
        }

        /// <summary>
        /// OKボタンクリック時の処理
        /// </summary>
        private async void OnOKButtonClick(object sender, RoutedEventArgs e)
        {
            // The unit-price rounding unit is always cleared before submitting, whatever the
            // screen showed.
            this.vmWarikakeJokenSetei.BukenSetei.TANKA_MARUME_TANI = null;

            // A selected decimal-place value wins. Only when nothing is selected and the
            // digit-trimming box is checked is -1 stored instead. If neither applies,
            // MARUME_SHOSU_KETA keeps the value it already had.
            if (this.selectMarumeShosuKeta.SelectedValue != null)
            {
                this.vmWarikakeJokenSetei.BukenSetei.MARUME_SHOSU_KETA = (int)this.selectMarumeShosuKeta.SelectedValue;
            }
            else if (((KCheckBox)this.ketasuSeiri).IsChecked == true)
            {
                this.vmWarikakeJokenSetei.BukenSetei.MARUME_SHOSU_KETA = -1;
            }

            // 提出結果リスト
            this.btnOk_ClickAsync();
        }

        /// <summary>
        /// キャンセルボタンクリック時の処理
        /// </summary>
        private void OnCancelButtonClick(object sender, RoutedEventArgs e)
        {
            // Closes without writing anything back; the edits stay only in this window's view
            // model.
            this.Close();
        }




        /// <summary>
        /// 処理内容変更時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void selectWarikakeShoriNaiyo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A change of processing content only re-evaluates which controls are enabled.
            setControlEnabled();
        }

        /// <summary>
        /// 処理対象変更時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void selectWarikakeShoriTaisho_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Visibility is updated before enabled state whenever the processing target changes,
            // and both depend on the new selection.
            setControlVisibility();
            setControlEnabled();
        }

        #region kakeritsu

        /// <summary>
        /// Space and the Subtract key are swallowed by marking the event handled; every other key
        /// is passed on to the text box.
        /// </summary>
        private void kakeritsu_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            //ヌメロジック移設：マイナス(-)及びスペースキー(Space)を無効化する
            bool isInValid = e.Key == Key.Space || e.Key == Key.Subtract;
            if (isInValid)
            {
                e.Handled = true;
                return;
            }
            e.Handled = false;
        }

        private void kakeritsu_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // The do/while(false) block lets each failed check break straight to the final
            // assignment with the flag set.
            bool isInValidNumField = false;
            do
            {
                // The proposed text is rebuilt from the box's current text, caret position and
                // selection length, so every check runs on what the text would be after this
                // keystroke.
                var kakeritsu = (KNumTextBox)e.Source;
                var currentStr = kakeritsu.Text;
                var insertIdx = kakeritsu.SelectionStart;
                var selectIdx = kakeritsu.SelectionLength;
                var insertStr = e.Text;
                var insertedStr = default(string);

                #region  入力チェック
                var noSelect = default(System.Text.RegularExpressions.Regex);
                // First check: the typed text must contain a digit or a period; letters and other
                // symbols are rejected at once.
                noSelect = new System.Text.RegularExpressions.Regex("[0-9]|\\.");

                var isMatchNoSel = noSelect.IsMatch(insertStr);

                // 入力値チェック
                if (!isMatchNoSel)
                {
                    isInValidNumField = true;
                    break;
                }

                // 範囲選択文字列チェック
                if (0 < selectIdx)
                {
                    // 範囲選択
                    insertedStr = currentStr.Remove(insertIdx, selectIdx);
                }
                else
                {
                    // 通常入力
                    insertedStr = currentStr;
                }

                // 入力文字列が仮の入力文字列に「.」が存在する場合、「.」の入力値をエラーとする
                if (insertedStr.Contains(".") && insertStr.Contains("."))
                {
                    // A second period is refused when the text left after removing the selection
                    // already has one. Example: "1.5" plus "." is rejected, but if the selection
                    // covers the existing "." the new one is allowed.
                    isInValidNumField = true;
                    break;
                }

                // 仮に文字列をつなげて入力値チェック
                insertedStr = insertedStr.Insert(insertIdx, insertStr);

                // 先頭に「.」が入るような仮の文字列の成型が発生した場合「.」の前に「0」を代入する
                if (insertedStr.StartsWith("."))
                {
                    // A proposed text starting with "." is checked as if it had a leading zero,
                    // e.g. typing "." into an empty box gives "0.", which passes.
                    insertedStr = insertedStr.Insert(0, "0");
                }

                // Defaults to the whole proposed text; if a period is present it is narrowed below
                // to the digits before it.
                string insertedStrIntOnly = insertedStr;
                // 仮文字列に「.」が存在する場合
                if (insertedStr.Contains("."))
                {
                    // Takes everything after the period so that the decimal part can be checked on
                    // its own.
                    string insertedStrAfter = insertedStr.Substring(insertedStr.IndexOf(".") + 1);
                    if (!string.IsNullOrEmpty(insertedStrAfter))
                    {
                        // The decimal part must be one or two digits: "12.34" passes, but typing a
                        // third decimal to make "12.345" is rejected.
                        noSelect = new System.Text.RegularExpressions.Regex("^([0-9]{1,2}$)");
                        // 小数点以下入力値チェック
                        if (!noSelect.IsMatch(insertedStrAfter))
                        {
                            isInValidNumField = true;
                            break;
                        }
                        // With a valid decimal part, only the digits before the period go on to
                        // the integer check.
                        insertedStrIntOnly = insertedStr.Substring(0, insertedStr.IndexOf("."));
                    }
                    else
                    {
                        // A trailing period such as "12." has no decimal part yet, so it is
                        // dropped and "12" is checked as the integer part.
                        insertedStrIntOnly = insertedStr.Replace(".", string.Empty);
                    }
                }

                // 整数部入力値チェック
                noSelect = new System.Text.RegularExpressions.Regex("^([0-9]{1,3}$)");
                // The integer part must be one to three digits, so the largest accepted value is
                // 999.99; typing a fourth integer digit, as in "1234", is rejected.
                if (!noSelect.IsMatch(insertedStrIntOnly))
                {
                    isInValidNumField = true;
                    break;
                }
                #endregion
            } while (false);
            // Setting Handled to true cancels the keystroke, leaving the box's text unchanged.
            e.Handled = isInValidNumField;
        }

        /// <summary>
        /// テキストボックス変更時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kakeritsu_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Catches text that PreviewTextInput did not filter, such as a pasted ".5", which
            // becomes "0.5".
            var kakeritsu = (KNumTextBox)e.Source;
            // テキスト変更チェック
            // 先頭が「.」の場合、「0」を付加する
            if (kakeritsu.Text.StartsWith("."))
            {
                kakeritsu.Text = string.Empty.Insert(0, "0") + kakeritsu.Text;
                // Assigning Text resets the caret, so it is moved back to the end so that typing
                // can continue after the inserted zero.
                kakeritsu.SelectionStart = kakeritsu.Text.Length;
            }
        }
        #endregion

        #endregion

        #region "select"

        #endregion
    }
}
