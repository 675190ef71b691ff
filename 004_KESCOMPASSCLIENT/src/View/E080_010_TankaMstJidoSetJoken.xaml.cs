/*
 * Loads one project's unit-price auto-set conditions, lets the user edit them in a WPF dialog,
 * saves them, and can then run the server-side unit-price auto-set. Loaded disables both buttons,
 * then getInitWsData calls four web services in a fixed order: project settings,
 * fraction-adjustment codes, their detail rows, and general-name categories. The window closes if
 * any call returns nothing usable. setControlBinding then fills the view model and the combo
 * boxes, and setSpreadData fills the detail grid for the selected code. The Model property must be
 * set before the window loads, because every fetch reads Model.BukenInfo.BUKEN_NO and binding
 * reads Model.MotoTeiList and Model.SelectMotoTeiKbn. OK validates the rate, checks GetHaitaInfo,
 * upserts the settings and, depending on _func, calls one of two auto-set endpoints.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using GrapeCity.Windows.SpreadGrid;
using GC_CLIENT_CUSTOM;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Command;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System.Windows.Input;
using System.Windows.Controls;
using System.Text.RegularExpressions;
using SYMETEC_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E080_010_TankaMstJidoSetJoken.xaml の相互作用ロジック
    /// </summary>
    public partial class E080_010_TankaMstJidoSetJoken : KXamRibbonWindow
    {
        #region プロパティ

        /// <summary>Model</summary>
        public Model.E080_UpdateTankaJido Model { private get; set; }

        #endregion プロパティ

        #region フィールド

        /// <summary>
        /// Holds the rows GetHaitaInfo returns when its status is HAITA. okButton_Click clears this
        /// before each check and passes it to Z010_010_HaitaInfo when the check fails.
        /// </summary>
        private IEnumerable<UdtUchiwakeHaitaRet> _haitaList;

        /// <summary>
        /// Compared with SHOW_DIG_EXECUTE in okButton_Click. With the parameterless constructor it
        /// keeps the enum's default value.
        /// </summary>
        private Model.E080_UpdateTankaJido.UpdateTankaJidoFunc _func;
        /// <summary>
        /// Stays null when the parameterless constructor is used. The DALRIVO branch of
        /// execUpdateTankaJido dereferences it, so that route needs the two-argument constructor.
        /// </summary>
        private UdtBukenInf _bukeninf;
        /// <summary>
        /// Set to true by either fraction-detail fetch when the project-specific call reports
        /// NO_DATA. While true, setSpreadData binds the raw detail list instead of building
        /// filtered rows. Loaded resets it to false after the first grid fill.
        /// </summary>
        private bool dataZeroFlg { get; set; }

        /// <summary>汎用名称のカテゴリ（コンボ埋め込み用）</summary>
        private enum KOBETSU_CD_KBN : int
        {
            /// <summary>元手配区分（基準単価）</summary>
            SAIYO_TN_MOTO_TEI_KBN = CategoryConstant.MOTO_TEI_KBN,
            /// <summary>丸め方法</summary>
            MARUME_HOUHO = CategoryConstant.MARUME_KBN,
            /// <summary>コード検索条件区分</summary>
            CODE_KENSAKU_JOKEN_KBN = CategoryConstant.TN_MST_CODE_KENSAKU_JHOKEN_KBN,
            /// <summary>採用単価</summary>
            SAIYO_TN_KBN = CategoryConstant.TN_MST_SAIYO_TN_KBN,
            /// <summary>明細単価セット条件区分</summary>
            MEISAI_TANKA_SET_JOKEN_KBN = 8980,
        }
        #endregion

        #region コンストラクタ

        /// <summary>
        /// E080_010_TankaMstJidoSetJoken コンストラクター
        /// </summary>
        public E080_010_TankaMstJidoSetJoken()
        {
            InitializeComponent();
        }

        /// <summary>
        /// func decides whether OK also runs the update. bukeninf is read only on the DALRIVO
        /// route in execUpdateTankaJido.
        /// </summary>
        public E080_010_TankaMstJidoSetJoken(Model.E080_UpdateTankaJido.UpdateTankaJidoFunc func, UdtBukenInf bukeninf)
            : this()
        {
            this._func = func;
            this._bukeninf = bukeninf;
        }
        #endregion

        /// <summary>
        /// 画面表示文言の設定を行います。
        /// </summary>
        public override void setWindowText()
        {
            // Every caption is written onto vmTankaMstJidoSetJoken. InitializeViewModel replaces
            // that field with a new instance, so these captions only show if this runs after the
            // replacement.
            this.vmTankaMstJidoSetJoken.WindowTitle = Resource.Display.TXT_TN_MST_JIDO_SET_JOKEN;
            this.vmTankaMstJidoSetJoken.JikoJokenGroupHeader = Resource.Display.TXT_JIKO_JOKEN;
            this.vmTankaMstJidoSetJoken.CodeKensakuJokenLabelContent = Resource.Display.TXT_CODE_KENSAKU_JOKEN;
            this.vmTankaMstJidoSetJoken.MeisaiTankaSetJokenLabelContent = Resource.Display.TXT_MEISAI_TN_SET_JOKEN;
            this.vmTankaMstJidoSetJoken.BeshiMeisaiJikoCheckContent = Resource.Display.TXT_BESHI_MEISAI_JIKO_SHITEI;
            this.vmTankaMstJidoSetJoken.MasterTaniSetCheckContent = Resource.Display.TXT_MST_TAIN_SET;
            this.vmTankaMstJidoSetJoken.TankaSaiyoJokenGroupHeader = Resource.Display.TXT_SAIYO_JOKEN;
            this.vmTankaMstJidoSetJoken.SaiyoTankaLabelContent = Resource.Display.TXT_SAIYO_TN;
            this.vmTankaMstJidoSetJoken.KakeritsuLabelContent = Resource.Display.TXT_RATE;
            this.vmTankaMstJidoSetJoken.MeisaiTankaLabelContent = Resource.Display.TXT_MEISAI_TANKA;
            this.vmTankaMstJidoSetJoken.TankaMarumeTaniGroupHeader = Resource.Display.TXT_TANKA_MARUME_TANI;
            this.vmTankaMstJidoSetJoken.HasuChoseiLabelContent = Resource.Display.TXT_HASU_CHOSEI;
            this.vmTankaMstJidoSetJoken.OkButtonContent = Resource.Display.BTN_OK;
            this.vmTankaMstJidoSetJoken.CancelButtonContent = Resource.Display.BTN_CANCEL;
        }

        /// <summary>
        /// 画面初期化時に行う処理
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void E080_010_TankaMstJidoSetJoken_Initialized(object sender, System.EventArgs e)
        {
            // Skips view model creation inside the XAML designer, where there is no running
            // application to supply resources or services.
            if (!System.ComponentModel.DesignerProperties.GetIsInDesignMode(this))
            {
                // ViewModel 初期化
                this.InitializeViewModel();
            }
        }

        /// <summary>
        /// 画面表示時に行う処理
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private async void E080_010_TankaMstJidoSetJoken_Loaded(object sender, RoutedEventArgs e)
        {
            // In the designer none of the web calls or bindings below run.
            if (!System.ComponentModel.DesignerProperties.GetIsInDesignMode(this))
            {
                // 入力制御
                this.okButton.IsEnabled = false;
                // Both buttons stay disabled until all data is fetched and bound. This keeps OK
                // from reading BukenSetei before setControlBinding has assigned it.
                this.cancelButton.IsEnabled = false;

                // DataContext設定
                this.DataContext = this.vmTankaMstJidoSetJoken;

                // getInitWsData has already shown its own error message when Item1 is false. In
                // that case the window only needs to close.
                var initWsData = await this.getInitWsData();
                if (!initWsData.Item1)
                {
                    this.Close();
                    return;
                }

                // バインディング設定
                this.setControlBinding(initWsData.Item2, initWsData.Item3, initWsData.Item4, initWsData.Item5);

                // テキストコントロール入力バインディング設定
                this.setControlInputBindings();

                // Spread初期処理
                this.createSpreadColumn();
                // The columns must exist before setSpreadData assigns ItemsSource. At this point
                // dataZeroFlg still holds whatever the fetches set, so a NO_DATA reply binds the
                // raw detail list.
                this.setSpreadData();

                // 入力制御
                this.okButton.IsEnabled = true;
                this.cancelButton.IsEnabled = true;

                // From here on dataZeroFlg is false. Each later setSpreadData call from the
                // fraction combo therefore takes the filtered path ordered by DISP_NO.
                this.dataZeroFlg = false;
            }
        }

        /// <summary>
        /// 掛率KeyDown
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">キーイベント引数</param>
        private void kakeritsuNumText_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // WPF text boxes do not report Space through PreviewTextInput, so it is blocked here.
            // Numpad minus arrives there as "-", which would also fail the digit-or-dot test.
            if (e.Key == System.Windows.Input.Key.Space || e.Key == System.Windows.Input.Key.Subtract)
            {
                e.Handled = true;
                return;
            }

            // All other keys pass through, including Backspace and Delete. Deletions never reach
            // the text-input handler, so they are not re-validated.
            e.Handled = false;
        }

        /// <summary>
        /// 掛率TextInput
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">テキスト コンポジション イベントを含むイベント データ</param>
        private void kakeritsuNumText_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            // 反映　(true：不正な値、false：正しい値)
            var bChgVal = false;
            Regex regex = null;

            /* イベントの引数を元に、値を更新した場合の Textbox.Text を生成する
             *   ※ この時点で Text に入力された値はまだ Textbox に保持されていない
             */

            // 1. 変更を加えようとしている Textbox と その設定情報を取得
            var tb = (KNumTextBox)e.Source;
            var tbText = tb.Text;
            var tbSelectionStart = tb.SelectionStart;
            // The selection is read before the keystroke is applied. The steps below rebuild the
            // text exactly as it would look after insertion.
            var tbSelectionLength = tb.SelectionLength;

            // 2. イベントの引数を元に、Textboxに入力された値を取得
            var ptText = e.Text;
            string newVal = null;

            // Every return inside this try still runs the finally block. That block writes bChgVal
            // into e.Handled, and true cancels the keystroke.
            try
            {
                // 3. 入力値が「整数」か「小数点」であるかを検証
                regex = new Regex("[0-9]|\\.");
                // IsMatch succeeds if any character matches. A composite input such as "a1" passes
                // here, but the whole-string integer check in step 6 rejects it.
                if (!regex.IsMatch(ptText))
                {
                    bChgVal = true;
                    return;
                }

                // 4. Textbox.Text に入力された文字列を対象部分を入力された値に置き換えた新しい値とする
                //  (下記計算では、Textboxの選択部分は削除文字列に、入力値は挿入文字列として扱われる)

                // 4-1. テキストボックスに選択文字列あり（選択範囲削除）
                if (0 < tbSelectionLength)
                {
                    // 選択開始位置から選択文字列全部を削除
                    newVal = tbText.Remove(tbSelectionStart, tbSelectionLength);
                }
                // 4-2. テキストボックスに選択文字列なし
                else
                {
                    // 元の値をセット
                    newVal = tbText;
                }

                // 4-3. 小数点追加不正チェック
                //   - 元の値に対して新規に小数点を付けた値ならOK
                //   - 既に小数点があるのに小数点を追加する場合はNG（新規小数点入力時のみ考慮）
                if (newVal.Contains(".") && ptText.Contains("."))
                {
                    // Example: the text is "1.5" with no selection and "." is typed, so the input
                    // is rejected. If the whole text is selected, Remove drops the old dot first,
                    // and the lone "." is allowed.
                    bChgVal = true;
                    return;
                }

                // 4-4. 文字列挿入（入力箇所へ入力値を挿入）
                newVal = newVal.Insert(tbSelectionStart, ptText);

                // 4-5. 入力値が小数点から始まっている場合は先頭に0を付ける
                if (newVal.StartsWith("."))
                {
                    // This only affects the validation copy; the text box itself is not changed
                    // here. Without the prefix, typing "." first would leave an empty integer
                    // part, which fails step 6. TextChanged later fixes the visible text.
                    newVal = "0" + newVal;
                }
                // With no dot, the whole candidate string is checked as the integer part.
                var intPart = newVal;

                // 5. 検証のため、テキストボックスから .[入力値] 形式で入力しているかを検証
                if (newVal.Contains("."))
                {
                    // Takes everything after the first dot. Step 4-3 already stops a second dot
                    // from being typed.
                    System.Text.StringBuilder strDecimalPart = new System.Text.StringBuilder(newVal.Substring(newVal.IndexOf(".") + 1));

                    // An empty decimal part means the candidate ends with the dot, for example
                    // "12."; the integer check then runs on "12".
                    if (!string.IsNullOrEmpty(strDecimalPart.ToString()))
                    {
                        // One or two decimal digits are allowed: "12.34" is accepted and "12.345"
                        // is rejected.
                        regex = new Regex("^([0-9]{1,2}$)");
                        if (!regex.IsMatch(strDecimalPart.ToString()))
                        {
                            bChgVal = true;
                            return;
                        }

                        // Example: "123.4" gives the integer part "123".
                        intPart = newVal.Substring(0, newVal.IndexOf("."));
                    }
                    else
                    {
                        // 途中から小数が入力された場合 ※値は入力反映させず、小数点だけ削除
                        intPart = newVal.Replace(".", string.Empty);
                    }
                }

                // 6. 小数入力が正当でも、整数が桁数超過 または 数値でない場合は正しくないとする
                regex = new Regex("^([0-9]{1,3}$)");
                // One to three digits only. "1234" is rejected and "999.99" is accepted, so typing
                // can reach at most 999.99.
                if (!regex.IsMatch(intPart))
                {
                    bChgVal = true;
                    return;
                }
            }
            finally
            {
                // When Handled is true, the character never reaches the box. When it is false, the
                // box inserts it normally.
                e.Handled = bChgVal;
            }
        }

        /// <summary>
        /// 掛率TextChanged
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void kakeritsuNumText_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Assumes the event source is a KNumTextBox; any other source would fail the cast.
            var kakeritsuNumText = (KNumTextBox)e.Source;
            if (kakeritsuNumText.Text.StartsWith("."))
            {
                // Example: ".5" becomes "0.5". Assigning Text raises TextChanged again, but the
                // new text starts with "0", so the second pass does nothing.
                kakeritsuNumText.Text = "0" + kakeritsuNumText.Text;
                // Replacing Text moves the caret, so it is put back at the end.
                kakeritsuNumText.SelectionStart = kakeritsuNumText.Text.Length;
            }
        }

        /// <summary>
        /// 端数調整SelectionChanged
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void hasuChoseiSelect_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // グリッド設定
            setSpreadData();
        }

        /// <summary>
        /// OK ボタンをクリックした時に行う処理
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">マウスイベント引数</param>
        private async void okButton_Click(object sender, RoutedEventArgs e)
        {
            // Setting IsEnabled to false on the window blocks repeat clicks and Cancel while the
            // awaits run. The finally block re-enables it on every exit, including each early
            // return.
            try
            {
                this.IsEnabled = false;

                // checkInput shows its own error message. Nothing is sent to the server in this
                // case.
                if (!this.checkInput())
                {
                    return;
                }

                // Clearing the list prevents rows from an earlier click being shown if this check
                // passes.
                this._haitaList = null;

                // setHaitaAsync returns false only for the HAITA status. Any other status,
                // including a failed call, lets the save go ahead.
                var setHaita = await this.setHaitaAsync();
                if (!setHaita)
                {
                    // After the dialog closes, OK stops without saving and the window stays open.
                    var haitaInfo = new Z010_010_HaitaInfo(this._haitaList);
                    haitaInfo.ShowDialog();
                    return;
                }

                // The settings are saved before the auto-set. If the auto-set then fails, the
                // saved conditions remain and the window stays open.
                bool isSuccess = await this.upsertBukenSeteiAsync(this.vmTankaMstJidoSetJoken.BukenSetei);
                // Both an ERROR status and a false value in the response body count as a failed
                // save.
                if (!isSuccess)
                {
                    // 保存処理が失敗した場合に行う処理
                    System.Windows.MessageBox.Show(
                        this,
                        Resource.Message.EZ999_006,
                        Resource.Display.DLG_SAVE_RESULT,
                        System.Windows.MessageBoxButton.OK,
                        MessageBoxImage.Error);
                    return;
                }

                // Only SHOW_DIG_EXECUTE runs the auto-set. Any other _func value closes with
                // DialogResult true straight after the save.
                if (this._func == K_ESCOMPASS_CLIENT.Model.E080_UpdateTankaJido.UpdateTankaJidoFunc.SHOW_DIG_EXECUTE)
                {
                    // The result is null when the endpoint reports ERROR. IsResult false is
                    // handled the same way.
                    var updateData = await this.execUpdateTankaJido();
                    if (updateData != null && updateData.IsResult)
                    {
                        // First() needs at least one result row. An empty list throws, and the
                        // catch below rethrows it.
                        UdtTankaJidoSetRet updateRet = updateData.UdtTankaJidoSetRet.First();

                        // IE080_001 is formatted with TANKA_SET_SU first and KENSAKU_TAISHO_SU
                        // second. A null count shows as 0.
                        var msg = string.Format(Resource.Message.IE080_001,
                            updateRet.TANKA_SET_SU.GetValueOrDefault(0),
                            updateRet.KENSAKU_TAISHO_SU.GetValueOrDefault(0));
                        System.Windows.MessageBox.Show(
                            this,
                            msg,
                            Resource.Display.DLG_TANKA_JIDO_SET_RESULT,
                            System.Windows.MessageBoxButton.OK,
                            MessageBoxImage.Information);
                    }
                    else // 単価自動設定に失敗した場合に行う処理
                    {
                        System.Windows.MessageBox.Show(
                            this,
                            Resource.Message.EZ999_006,
                            Resource.Display.DLG_TANKA_JIDO_SET_RESULT,
                            System.Windows.MessageBoxButton.OK,
                            MessageBoxImage.Error);

                        // The window stays open and DialogResult is not set, even though the
                        // settings were already saved above.
                        return;
                    }

                }

                // DialogResult becomes true only after a successful save and, when requested, a
                // successful auto-set.
                this.DialogResult = true;
                this.Close();
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                this.IsEnabled = true;
            }
        }

        #region キャンセル時に行う処理

        /// <summary>
        /// Only a null SAIYO_TN_RT is rejected; zero passes. setControlBinding fills a null rate
        /// with 1 at load, so this can only trip if the value becomes null after loading.
        /// </summary>
        private bool checkInput()
        {

            if (this.vmTankaMstJidoSetJoken.BukenSetei.SAIYO_TN_RT == null)
            {
                System.Windows.MessageBox.Show(
                    this,
                    Resource.Message.EE080_001,
                    Resource.Display.DLG_ERROR,
                    System.Windows.MessageBoxButton.OK,
                    MessageBoxImage.Error);

                return false;
            }

            return true;
        }

        /// <summary>
        /// キャンセル ボタンをクリックした時に行う処理
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">マウスイベント引数</param>
        private void cancelButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Cancel sends nothing to the server, and edits made in the dialog are not saved.
            this.DialogResult = false;
            this.Close();
        }

        #endregion キャンセル時に行う処理

        #region 初期化時に行う処理

        #region ワークシート初期化 可変シート列設定メソッド

        /// <summary>
        /// Spread Grid 可変シート列設定
        /// </summary>
        private void createSpreadColumn()
        {
            // 初期化
            KSpreadGrid target = this.hasuChoseiSpread;
            // Detaching the source and clearing rows and columns lets this method rebuild the grid
            // from scratch.
            target.ItemsSource = null;

            target.RowCount = 0;
            target.LayoutMode = LayoutMode.Cell;
            target.Columns.Clear();
            target.FrozenColumnCount = 0;

            // 列リスト取得
            List<Column> columnList = new List<Column>(getSpreadColumnList());

            // 列定義
            target.Columns.Add(columnList.Count);
            // Columns are copied by index, in list order: range minimum, range maximum, rounding
            // unit, rounding method.
            for (int i = 0; i < columnList.Count; i++)
            {
                target.Columns[i].Name = columnList[i].Name;
                target.Columns[i].DataField = columnList[i].DataField;
                target.Columns[i].Header = columnList[i].Header;
                target.Columns[i].Width = columnList[i].Width;
                target.Columns[i].HorizontalAlignment = columnList[i].HorizontalAlignment;
            }
        }

        /// <summary>
        /// Spread Grid の可変シート列を取得
        /// </summary>
        /// <returns>Dynamic Spread Grid の可変シート列リスト</returns>
        private List<Column> getSpreadColumnList()
        {
            // This instance is only used inside the lambdas, so each column's Name and binding
            // path come from the same GetPropertyName call on a VmHasuKbnDetail member.
            VmHasuKbnDetail vm = new VmHasuKbnDetail();

            List<Column> column = new List<Column>();

            Column hanimin = new Column();
            hanimin.Name = CommonUtility.GetPropertyName(() => vm.HaniMin);
            // The binding path targets VmHasuKbnDetail properties, which matches the rows
            // setSpreadData builds on its filtered path.
            hanimin.DataField = new BindingDataField { Binding = new System.Windows.Data.Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => vm.HaniMin)) } };
            hanimin.Header = Resource.Display.TXT_HANI_MIN;
            hanimin.Width = 160;
            hanimin.HorizontalAlignment = CellHorizontalAlignment.Right;
            column.Add(hanimin);

            Column hanimax = new Column();
            hanimax.Name = CommonUtility.GetPropertyName(() => vm.HaniMax);
            hanimax.DataField = new BindingDataField { Binding = new System.Windows.Data.Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => vm.HaniMax)) } };
            hanimax.Header = Resource.Display.TXT_HANI_MAX;
            hanimax.Width = 160;
            hanimax.HorizontalAlignment = CellHorizontalAlignment.Right;
            column.Add(hanimax);

            Column marumetani = new Column();
            marumetani.Name = CommonUtility.GetPropertyName(() => vm.MarumeTani);
            marumetani.DataField = new BindingDataField { Binding = new System.Windows.Data.Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => vm.MarumeTani)) } };
            marumetani.Width = 80;
            marumetani.Header = Resource.Display.TXT_MARUME_TANI;
            marumetani.HorizontalAlignment = CellHorizontalAlignment.Right;
            column.Add(marumetani);

            Column marumename = new Column();
            marumename.Name = CommonUtility.GetPropertyName(() => vm.MarumeName);
            marumename.DataField = new BindingDataField { Binding = new System.Windows.Data.Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => vm.MarumeName)) } };
            marumename.Header = Resource.Display.TXT_MARUME_HOUHOU;
            marumename.Width = 84;
            marumename.HorizontalAlignment = CellHorizontalAlignment.Center;
            column.Add(marumename);



            // The order of this list sets the on-screen column order.
            return column;
        }

        #endregion ワークシート初期化 可変シート列設定メソッド

        #region 初期化 ViewModel

        /// <summary>
        /// ViewModel 初期化
        /// </summary>
        private void InitializeViewModel()
        {
            // This replaces any existing instance. Loaded later sets DataContext to the same
            // object, so the XAML bindings resolve against it.
            this.vmTankaMstJidoSetJoken = new VmTankaMstJidoSetJoken();
            #region 編集

            #region ボタン
            this.vmTankaMstJidoSetJoken.HeaderCopy = Resource.Display.BTN_COPY;
            this.vmTankaMstJidoSetJoken.HeaderCut = Resource.Display.BTN_CUT;
            this.vmTankaMstJidoSetJoken.HeaderPaste = Resource.Display.BTN_PASTE;
            // One command object serves the copy, cut and paste menu items. The three parameters
            // below tell it which edit to perform.
            this.vmTankaMstJidoSetJoken.CmdKakeritsuTextBoxEdit = new E080_010_KakeritsuTextBoxEdit(this);
            this.vmTankaMstJidoSetJoken.PrmKakeritsuTextBoxEditCopy = E080_010_KakeritsuTextBoxEdit.EDIT_TYPE.COPY;
            this.vmTankaMstJidoSetJoken.PrmKakeritsuTextBoxEditCut = E080_010_KakeritsuTextBoxEdit.EDIT_TYPE.CUT;
            this.vmTankaMstJidoSetJoken.PrmKakeritsuTextBoxEditPaste = E080_010_KakeritsuTextBoxEdit.EDIT_TYPE.PASTE;
            #endregion ボタン

            #endregion 編集
        }

        #endregion 初期化 ViewModel

        #endregion 初期化時に行う処理

        #region 検索時に行う処理

        #region Web サービス 取得処理

        #region 物件設定の取得処理

        /// <summary>
        /// 見積情報の取得処理
        /// </summary>
        /// <returns>Task<WsBukenSeteiData></returns>
        private async Task<WsBukenSeteiData> getBukenSeteiDataAsync()
        {
            // 物件設定データを取得する
            var httpClient = EsHttpClient.Instance;
            // Sends only BUKEN_NO. The response carries the BukenSetei and BukenSeteiDetail lists.
            System.Net.Http.HttpResponseMessage response = await httpClient.SendRequestAsync(
                this, "E010_Mitsumori.svc/GetBukenSeteiData", this.Model.BukenInfo.BUKEN_NO);

            var serverStatus = ServiceUtility.GetStatus(response);
            // Enum.Parse throws if the status string is not a member name of the enum.
            if ((ServiceStatusConstant.E010_GET_BUKEN_SETEI_DATA)Enum.Parse(typeof(ServiceStatusConstant.E010_GET_BUKEN_SETEI_DATA), serverStatus)
                != ServiceStatusConstant.E010_GET_BUKEN_SETEI_DATA.SUCCESS)
            {
                // Any status other than SUCCESS gives null, which checkGetBukenSeteiData treats as
                // a load error.
                return null;
            }
            return ServiceUtility.GetResponseObject<WsBukenSeteiData>(response);
        }

        #endregion 物件設定の取得処理

        #region 端数調整区分の取得処理

        /// <summary>
        /// 端数調整区分取得処理
        /// </summary>
        /// <returns>Task<IEnumerable<UdtMstHasuKbn>></returns>
        private async Task<IEnumerable<UdtMstHasuKbn>> getHasuChoseiKbnListAsync()
        {
            // 端数調整区分マスタからデータ取得する
            var httpClient = EsHttpClient.Instance;
            string serverStatus = null;
            // 保守営業用
            System.Net.Http.HttpResponseMessage response;
            // A null BUKEN_NO selects the master-maintenance list, which takes no argument.
            // Otherwise the project's own list is requested.
            if (this.Model.BukenInfo.BUKEN_NO == null)
            {
                response = await httpClient.SendRequestAsync(
                    this, "K0B0_MstHasuChoseiKbn.svc/GetMstMainteHasuKbnList");

                serverStatus = ServiceUtility.GetStatus(response);
                // On this path every status other than SUCCESS is a failure, including NO_DATA.
                if ((ServiceStatusConstant.K0B0_GET_HASUKBN_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0B0_GET_HASUKBN_LIST), serverStatus)
                    != ServiceStatusConstant.K0B0_GET_HASUKBN_LIST.SUCCESS)
                {
                    return null;
                }
            }
            else
            {
                response = await httpClient.SendRequestAsync(
                    this, "K0B0_MstHasuChoseiKbn.svc/GetBukenHasuKbnList", this.Model.BukenInfo.BUKEN_NO);

                serverStatus = ServiceUtility.GetStatus(response);
                // On the project path only ERROR returns null. NO_DATA sets dataZeroFlg and still
                // deserialises the body.
                if ((ServiceStatusConstant.K0B0_GET_HASUKBN_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0B0_GET_HASUKBN_LIST), serverStatus)
                    == ServiceStatusConstant.K0B0_GET_HASUKBN_LIST.ERROR)
                {
                    return null;
                }
                else if ((ServiceStatusConstant.K0B0_GET_HASUKBN_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0B0_GET_HASUKBN_LIST), serverStatus)
                    == ServiceStatusConstant.K0B0_GET_HASUKBN_LIST.NO_DATA)
                {
                    // 0件判定用 取得データが空場合はtrue
                    this.dataZeroFlg = true;
                }
            }
            // The result can still be empty. An empty result fails checkHasuChoseiKbnList, and the
            // whole load stops.
            return ServiceUtility.GetResponseObject<IEnumerable<UdtMstHasuKbn>>(response);
        }

        #endregion 端数調整区分の取得処理

        #region 端数調整区分明細の取得処理
        /// <summary>
        /// 端数調整区分明細取得処理
        /// </summary>
        /// <returns>Task<IEnumerable<UdtMstHasuKbnDetail>></returns>
        private async Task<IEnumerable<UdtMstHasuKbnDetail>> getHasuKbnChoseiDetailListAsync()
        {
            // 端数調整区分マスタからデータ取得する
            var httpClient = EsHttpClient.Instance;
            string serverStatus = null;
            // 保守営業用
            System.Net.Http.HttpResponseMessage response;
            // Uses the same BUKEN_NO split as getHasuChoseiKbnListAsync, but calls the detail
            // endpoints.
            if (this.Model.BukenInfo.BUKEN_NO == null)
            {
                response = await httpClient.SendRequestAsync(
                    this, "K0B0_MstHasuChoseiKbn.svc/GetMstMainteHasuKbnDetailList");

                serverStatus = ServiceUtility.GetStatus(response);
                // The detail calls are judged with the same K0B0_GET_HASUKBN_LIST status enum as
                // the code list.
                if ((ServiceStatusConstant.K0B0_GET_HASUKBN_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0B0_GET_HASUKBN_LIST), serverStatus)
                    != ServiceStatusConstant.K0B0_GET_HASUKBN_LIST.SUCCESS)
                {
                    return null;
                }
            }
            else
            {
                response = await httpClient.SendRequestAsync(
                    this, "K0B0_MstHasuChoseiKbn.svc/GetBukenHasuKbnDetailList", this.Model.BukenInfo.BUKEN_NO);

                serverStatus = ServiceUtility.GetStatus(response);
                // Only ERROR returns null here. NO_DATA raises dataZeroFlg, and the body is still
                // read below.
                if ((ServiceStatusConstant.K0B0_GET_HASUKBN_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0B0_GET_HASUKBN_LIST), serverStatus)
                    == ServiceStatusConstant.K0B0_GET_HASUKBN_LIST.ERROR)
                {
                    return null;
                }
                else if ((ServiceStatusConstant.K0B0_GET_HASUKBN_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0B0_GET_HASUKBN_LIST), serverStatus)
                    == ServiceStatusConstant.K0B0_GET_HASUKBN_LIST.NO_DATA)
                {
                    // 0件判定用 取得データが空場合はtrue
                    this.dataZeroFlg = true;
                }
            }

            // An empty or null result fails checkHasuChoseiKbnDetailList in getInitWsData.
            return ServiceUtility.GetResponseObject<IEnumerable<UdtMstHasuKbnDetail>>(response);
        }
        #endregion 端数調整区分の取得

        #region 汎用名称の取得処理

        /// <summary>
        /// 汎用名称取得処理
        /// </summary>
        /// <param name="hanyoCategoryNoList">カテゴリ番号リスト</param>
        /// <returns>Task< IEnumerable< UdtHanyoName >></returns>
        protected async Task<IEnumerable<UdtHanyoNameRet>> getHanyoNameListAsync(IList<UdtHanyoNamePrm> hanyoCategoryNoList)
        {
            // カテゴリ番号毎の汎用名称マスタからデータ取得する
            var setWs = new WsHanyoMeisho(); // Web サービス引数用変数生成
            // The categories are fetched together in one request, together with the option code
            // from KengenUtility.
            setWs.HanyoMeishoList = hanyoCategoryNoList;
            setWs.OptionCd = KengenUtility.GetOptionCode();

            var httpClient = EsHttpClient.Instance;
            System.Net.Http.HttpResponseMessage response = await httpClient.SendRequestAsync(
                this, "Z010_HanyoName.svc/GetHanyoNameList", setWs);

            var serverStatus = ServiceUtility.GetStatus(response);
            // Only ERROR counts as a failure. Any other status is deserialised, and getInitWsData
            // then checks the contents.
            if ((ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST)Enum.Parse(typeof(ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST), serverStatus)
                == ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST.ERROR)
            {
                return null;
            }

            return ServiceUtility.GetResponseObject<IEnumerable<UdtHanyoNameRet>>(response);
        }

        #endregion 汎用名称の取得処理

        #region 見積物件設定Upsert処理

        /// <summary>
        /// 見積物件設定Upsert処理
        /// </summary>
        /// <returns>Task<bool></returns>
        private async Task<bool> upsertBukenSeteiAsync(UdtIOBukenSetei updBukenSetei)
        {
            var httpClient = EsHttpClient.Instance;
            var response = await httpClient.SendRequestAsync(
                this, "E010_Mitsumori.svc/UpsertBukenSeteiData", updBukenSetei);

            var serverStatus = ServiceUtility.GetStatus(response);
            // ERROR gives false. Any other status returns the server's own boolean.
            if ((ServiceStatusConstant.E010_UPSERT_BUKEN_SETEI)Enum.Parse(typeof(ServiceStatusConstant.E010_UPSERT_BUKEN_SETEI), serverStatus)
                == ServiceStatusConstant.E010_UPSERT_BUKEN_SETEI.ERROR)
            {
                return false;
            }
            return ServiceUtility.GetResponseObject<bool>(response);
        }

        #endregion 見積物件設定Upsert処理

        #endregion Web サービス 取得処理

        #region バインディング

        #region セットアップ バインディング

        /// <summary>
        /// バインディング設定
        /// </summary>
        /// <param name="bukenSetei">見積物件設定</param>
        /// <param name="hasuChoseiKbnList">端数調整区分</param>
        /// <param name="hasuChoseiKbnDetailList">端数調整区分明細</param>
        /// <param name="hanyoNameList">汎用名称</param>
        private void setControlBinding(UdtIOBukenSetei bukenSetei, IEnumerable<UdtMstHasuKbn> hasuChoseiKbnList, IEnumerable<UdtMstHasuKbnDetail> hasuChoseiKbnDetailList, IEnumerable<UdtHanyoNameRet> hanyoNameList)
        {
            // コンボ埋め込み用の汎用名称抽出
            IEnumerable<UdtHanyoNameRet> jikoShiteiList = hanyoNameList.Where(hanyo => hanyo.CATEGORY_NO == (int)KOBETSU_CD_KBN.CODE_KENSAKU_JOKEN_KBN);
            // These are lazy Where queries over hanyoNameList. They are evaluated again each time
            // the combo or an Any/First call enumerates them.
            IEnumerable<UdtHanyoNameRet> meisaiTnSetList = hanyoNameList.Where(hanyo => hanyo.CATEGORY_NO == (int)KOBETSU_CD_KBN.MEISAI_TANKA_SET_JOKEN_KBN);
            IEnumerable<UdtHanyoNameRet> saiyoTanka = hanyoNameList.Where(hanyo => hanyo.CATEGORY_NO == (int)KOBETSU_CD_KBN.SAIYO_TN_KBN);
            IEnumerable<UdtHanyoNameRet> marumeshhouList = hanyoNameList.Where(marume => marume.CATEGORY_NO == (int)KOBETSU_CD_KBN.MARUME_HOUHO);

            // モデルにバインド
            this.vmTankaMstJidoSetJoken.BukenSetei = bukenSetei;
            // setSpreadData looks up MarumeName in MarumeKbnList and filters
            // HasuChoseiKbnDetailList by the selected code.
            this.Model.MarumeKbnList = marumeshhouList;
            this.Model.HasuChoseiKbnDetailList = hasuChoseiKbnDetailList;

            // コンボ埋め込み
            this.vmTankaMstJidoSetJoken.CodeKensakuJokenItemSource = jikoShiteiList;
            // A missing or unknown stored code falls back to the first entry. First() cannot fail
            // here, because getInitWsData already required this category to be present.
            if ((bukenSetei.CODE_KENSAKU_JOKEN_KBN == null)
                || !jikoShiteiList.Any(x => x.HANYO_MEISHO_KBN == bukenSetei.CODE_KENSAKU_JOKEN_KBN))
            {
                bukenSetei.CODE_KENSAKU_JOKEN_KBN = (jikoShiteiList).First().HANYO_MEISHO_KBN;
            }
            this.vmTankaMstJidoSetJoken.MeisaiTnSetJokenItemSource = meisaiTnSetList;
            // The same fallback applies to the detail unit-price condition, and getInitWsData has
            // checked its category as well.
            if ((bukenSetei.MEISAI_TANKA_SET_JOKEN_KBN == null) || !meisaiTnSetList.Any(x => x.HANYO_MEISHO_KBN == bukenSetei.MEISAI_TANKA_SET_JOKEN_KBN))
            {
                bukenSetei.MEISAI_TANKA_SET_JOKEN_KBN = (meisaiTnSetList).First().HANYO_MEISHO_KBN;
            }
            this.vmTankaMstJidoSetJoken.SaiyoTankaItemSource = saiyoTanka;
            // The same fallback applies to the adopted unit price, and getInitWsData has checked
            // its category too.
            if ((bukenSetei.SAIYO_TN_KBN == null) || !saiyoTanka.Any(x => x.HANYO_MEISHO_KBN == bukenSetei.SAIYO_TN_KBN))
            {
                bukenSetei.SAIYO_TN_KBN = (saiyoTanka).First().HANYO_MEISHO_KBN;
            }
            // The choices come from Model.MotoTeiList, limited to HANYO_MEISHO_KBN 9 or lower, not
            // from the category fetched in getInitWsData.
            this.vmTankaMstJidoSetJoken.MeisaiTankaItemSource = this.Model.MotoTeiList.Where(x => x.HANYO_MEISHO_KBN <= 9);
            // The stored value is always overwritten with the model's selection, and
            // Model.SelectMotoTeiKbn must not be null.
            bukenSetei.SAIYO_TN_MOTO_TEI_KBN = this.Model.SelectMotoTeiKbn.HANYO_MEISHO_KBN;

            // 端数調整区分コンボボックス取得
            this.vmTankaMstJidoSetJoken.HasuChoseiItemSource = hasuChoseiKbnList;
            // An empty or unknown code falls back to the first fraction code.
            // checkHasuChoseiKbnList has already rejected an empty list.
            if ((string.IsNullOrEmpty(bukenSetei.WARIKAKE_HASU_CHOSEI_CD))
                || !(hasuChoseiKbnList.Any(x => x.HASU_CHOSEI_CD == bukenSetei.WARIKAKE_HASU_CHOSEI_CD)))
            {
                bukenSetei.WARIKAKE_HASU_CHOSEI_CD = hasuChoseiKbnList.First().HASU_CHOSEI_CD;
            }
            // A null rate defaults to 1, which lets checkInput pass until the value is cleared.
            // The SelectionChanged handler is attached only after these defaults are written, and
            // Loaded fills the grid itself afterwards.
            if (bukenSetei.SAIYO_TN_RT == null)
            {
                bukenSetei.SAIYO_TN_RT = 1;
            }
            // 端数調整区分変更イベント生成
            this.hasuChoseiSelect.SelectionChanged += this.hasuChoseiSelect_SelectionChanged;
        }

        #region Spread設定 データセットメソッド

        /// <summary>
        /// グリッドデータセット
        /// </summary>
        private void setSpreadData()
        {
            // The old source is detached first. If no detail rows match the selected code, the
            // grid is left empty.
            KSpreadGrid target = this.hasuChoseiSpread;
            target.ItemsSource = null;
            if (!dataZeroFlg)
            {
                // Selects the rows whose HASU_CHOSEI_CD equals the code currently selected,
                // ordered by DISP_NO. The query is deferred and runs at Count() and again in the
                // loop.
                var datas = from a in this.Model.HasuChoseiKbnDetailList
                            where a.HASU_CHOSEI_CD == this.vmTankaMstJidoSetJoken.BukenSetei.WARIKAKE_HASU_CHOSEI_CD
                            orderby a.DISP_NO
                            select a;
                // A LINQ query is never null, so only the empty case actually returns here.
                if (datas == null || datas.Count() == 0)
                {
                    return;
                }

                List<VmHasuKbnDetail> allListVm = new List<VmHasuKbnDetail>();
                foreach (var data in datas)
                {
                    // HANI_MIN, HANI_MAX, YUKO_KETA_NUM and MARUME_KBN must be non-null, because
                    // .Value throws otherwise. For example, 1234.5 formats as "1,234.5" and 0 as
                    // "0", with at most four decimals.
                    var hanimin = data.HANI_MIN.Value.ToString("###,###,###,##0.####");
                    var hanimax = data.HANI_MAX.Value.ToString("###,###,###,##0.####");
                    // The rounding-unit column shows YUKO_KETA_NUM formatted the same way; for
                    // example, 3 shows as "3".
                    var kuraidounandemokoreha = data.YUKO_KETA_NUM.Value.ToString("###,###,###,##0.####");
                    // Takes the first name whose HANYO_MEISHO_KBN matches MARUME_KBN. With no
                    // match it is null, and the cell stays blank.
                    var marumename = this.Model.MarumeKbnList.Where(a => a.HANYO_MEISHO_KBN == data.MARUME_KBN).Select(a => a.HANYO_NM).FirstOrDefault();
                    VmHasuKbnDetail ret = new VmHasuKbnDetail
                    {
                        HaniMin = hanimin,
                        HaniMax = hanimax,
                        MarumeTani = kuraidounandemokoreha,
                        MarumeKbn = data.MARUME_KBN.Value,
                        MarumeName = marumename
                    };
                    allListVm.Add(ret);
                }
                // The built rows have exactly the properties the columns bind to.
                target.ItemsSource = allListVm;
            }
            else
            {
                // Binds the raw list unfiltered and unformatted, whatever code is currently
                // selected.
                target.ItemsSource = this.Model.HasuChoseiKbnDetailList;
            }

        }

        #endregion Spread設定 データセットメソッド

        #region 丸め単位の作成

        /// <summary>
        /// 丸め単位の作成
        /// </summary>
        /// <param name="yukoKeta">有効桁数</param>
        /// <returns>丸め単位</returns>
        private decimal createMarumeTani(int yukoKeta)
        {
            // Example: 1 gives 1.
            if (yukoKeta == 1)
            {
                return 1;
            }
            else
            {
                // Example: 3 gives 10^2 = 100. The result goes through double before the cast to
                // decimal, and 0 gives 0.1.
                return (decimal)System.Math.Pow(10, yukoKeta - 1);
            }
        }

        #endregion 丸め単位の作成

        #region TankaJidoSet実行

        /// <summary>
        /// 単価自動設定実行
        /// </summary>
        /// <returns>Task<WsUpdateTankaJidoRet></returns>
        private async Task<WsUpdateTankaJidoRet> execUpdateTankaJido()
        {
            // Copies the edited settings into the request. The target rows come from
            // Model.BukenUchiwakeMeisaiPrmList.
            UdtIOBukenSetei bukenSetei = this.vmTankaMstJidoSetJoken.BukenSetei;
            WsUpdateTankaJidoPrm updateTankaJidoPrm = new WsUpdateTankaJidoPrm();
            updateTankaJidoPrm.UdtKeyBukenUchiwakeMeisaiPrmList = this.Model.BukenUchiwakeMeisaiPrmList;
            updateTankaJidoPrm.MotoTeiKbn = bukenSetei.SAIYO_TN_MOTO_TEI_KBN;
            updateTankaJidoPrm.SaiyoTankaKbn = bukenSetei.SAIYO_TN_KBN;
            updateTankaJidoPrm.KakeRT = bukenSetei.SAIYO_TN_RT;
            updateTankaJidoPrm.HasuChoseiCode = bukenSetei.WARIKAKE_HASU_CHOSEI_CD;
            updateTankaJidoPrm.CodeKensakuJokenKbn = bukenSetei.CODE_KENSAKU_JOKEN_KBN;
            updateTankaJidoPrm.MeisaiTankaSetJokenKbn = bukenSetei.MEISAI_TANKA_SET_JOKEN_KBN;
            updateTankaJidoPrm.BeshiMeisaiShiteJikoFlg = bukenSetei.BESHI_MEISAI_JIKOU_SHITEI_FLG;
            updateTankaJidoPrm.MasterTaniSetFlg = bukenSetei.MASTER_TANI_SET_FLG;


            // For the DALRIVO option, the dedicated endpoint is used in two cases. The first is a
            // project that fails IsTeiBuken_DALRIVO with MotoTeiKbn 0. The second is one that
            // passes it with MotoTeiKbn 1. Every other combination, and every other option code,
            // goes to the standard UpdateTankaJido endpoint.
            if (App.Current.OptionCode == ClientConstant.OPT_CODE.DALRIVO)
            {
                DALRIVO_common dalriVo_common = new DALRIVO_common();
                // IsTeiBuken_DALRIVO is called with _bukeninf.MITSUMORICODE_TXT, and is called a
                // second time when this first branch does not match.
                if (!dalriVo_common.IsTeiBuken_DALRIVO(_bukeninf.MITSUMORICODE_TXT) && updateTankaJidoPrm.MotoTeiKbn == 0)
                {
                    return await this.updateTankaJidoDalrivo(updateTankaJidoPrm);
                }
                else if (dalriVo_common.IsTeiBuken_DALRIVO(_bukeninf.MITSUMORICODE_TXT) && updateTankaJidoPrm.MotoTeiKbn == 1)
                {
                    return await this.updateTankaJidoDalrivo(updateTankaJidoPrm);
                }

            }
            // Every case the DALRIVO branches do not return from ends here.
            return await this.updateTankaJido(updateTankaJidoPrm);
        }
        /// <summary>
        /// Posts to UpdateTankaJido. It returns null only for ERROR; any other status is
        /// deserialised into WsUpdateTankaJidoRet, whose IsResult okButton_Click checks.
        /// </summary>
        private async Task<WsUpdateTankaJidoRet> updateTankaJido(WsUpdateTankaJidoPrm prm)
        {
            var httpClient = EsHttpClient.Instance;

            System.Net.Http.HttpResponseMessage response;
            response = await httpClient.SendRequestAsync(this, "E010_Mitsumori.svc/UpdateTankaJido", prm);

            var serverStatus = ServiceUtility.GetStatus(response);
            if ((ServiceStatusConstant.E080_UPDATE_TANKA_JIDO)Enum.Parse(typeof(ServiceStatusConstant.E080_UPDATE_TANKA_JIDO), serverStatus)
                == ServiceStatusConstant.E080_UPDATE_TANKA_JIDO.ERROR)
            {
                return null;
            }



            return ServiceUtility.GetResponseObject<WsUpdateTankaJidoRet>(response);
        }

        /// <summary>
        /// Same contract as updateTankaJido, but it uses the dedicated endpoint and its own status
        /// enum.
        /// </summary>
        private async Task<WsUpdateTankaJidoRet> updateTankaJidoDalrivo(WsUpdateTankaJidoPrm prm)
        {
            var httpClient = EsHttpClient.Instance;

            System.Net.Http.HttpResponseMessage response;
            response = await httpClient.SendRequestAsync(this, "E010_Mitsumori.svc/UpdateTankaJido_Dalrivo", prm);

            var serverStatus = ServiceUtility.GetStatus(response);
            if ((ServiceStatusConstant.E080_UPDATE_TANKA_JIDO_DALRIVO)Enum.Parse(typeof(ServiceStatusConstant.E080_UPDATE_TANKA_JIDO_DALRIVO), serverStatus)
                == ServiceStatusConstant.E080_UPDATE_TANKA_JIDO_DALRIVO.ERROR)
            {
                return null;
            }

            return ServiceUtility.GetResponseObject<WsUpdateTankaJidoRet>(response);
        }
        #endregion TankaJidoSet実行

        #region 振分明細確認

        private async Task<bool> setHaitaAsync()
        {
            // The check is scoped to the project number and the current breakdown number taken
            // from Model.
            var prm = new UdtKeyBukenUchiwakePrm()
            {
                BUKEN_NO = this.Model.BukenInfo.BUKEN_NO,
                UCHIWAKE_NO = this.Model.CurrentUchiwakeNo
            };

            var httpClient = EsHttpClient.Instance;
            var response = await httpClient.SendRequestAsync(
                this, "E010_Mitsumori.svc/GetHaitaInfo", prm);

            var serverStatus = ServiceUtility.GetStatus(response);

            // Only HAITA reads the body and stores it in _haitaList. Every other status returns
            // true without reading it.
            if ((ServiceStatusConstant.E010_GET_HAITA_INFO)Enum.Parse(typeof(ServiceStatusConstant.E010_GET_HAITA_INFO), serverStatus)
                == ServiceStatusConstant.E010_GET_HAITA_INFO.HAITA)
            {
                this._haitaList = ServiceUtility.GetResponseObject<IEnumerable<UdtUchiwakeHaitaRet>>(response);
                return false;
            }

            return true;
        }

        #endregion 振分明細確認

        #endregion
        #region バインディング設定

        /// <summary>
        /// チップBind設定
        /// </summary>
        private void setControlInputBindings()
        {
            // Instance input bindings take precedence over the text box's built-in clipboard
            // shortcuts. Ctrl+C, Ctrl+X and Ctrl+V therefore run E080_010_KakeritsuTextBoxEdit
            // with the matching EDIT_TYPE, each through a separate command instance.
            InputBinding copyKeyBinding = new InputBinding(new E080_010_KakeritsuTextBoxEdit(this), new KeyGesture(Key.C, ModifierKeys.Control));
            copyKeyBinding.CommandParameter = K_ESCOMPASS_CLIENT.Command.E080_010_KakeritsuTextBoxEdit.EDIT_TYPE.COPY;
            this.kakeritsuNumText.InputBindings.Add(copyKeyBinding);

            InputBinding cutKeyBinding = new InputBinding(new E080_010_KakeritsuTextBoxEdit(this), new KeyGesture(Key.X, ModifierKeys.Control));
            cutKeyBinding.CommandParameter = K_ESCOMPASS_CLIENT.Command.E080_010_KakeritsuTextBoxEdit.EDIT_TYPE.CUT;
            this.kakeritsuNumText.InputBindings.Add(cutKeyBinding);

            InputBinding pasteKeyBinding = new InputBinding(new E080_010_KakeritsuTextBoxEdit(this), new KeyGesture(Key.V, ModifierKeys.Control));
            pasteKeyBinding.CommandParameter = K_ESCOMPASS_CLIENT.Command.E080_010_KakeritsuTextBoxEdit.EDIT_TYPE.PASTE;
            this.kakeritsuNumText.InputBindings.Add(pasteKeyBinding);
        }
        #endregion

        #region 初期検索処理

        /// <summary>
        /// 初期検索を行います。
        /// </summary>
        /// <returns>成功時true、失敗時flase</returns>
        private async Task<Tuple<bool
                    , UdtIOBukenSetei
                    , IEnumerable<UdtMstHasuKbn>
                    , IEnumerable<UdtMstHasuKbnDetail>
                    , IEnumerable<UdtHanyoNameRet>>> getInitWsData()
        {
            // The fetches run one after another, and each later step only starts if the earlier
            // result passed its check. Every failure shows EZ999_003 and returns false with four
            // nulls.
            IEnumerable<UdtMstHasuKbn> hasuChoseiKbnList = null;
            IEnumerable<UdtMstHasuKbnDetail> hasuChoseiKbnDetailList = null;
            IEnumerable<UdtHanyoNameRet> hanyoNameRetList = null;

            // Requires at least one BukenSetei and one BukenSeteiDetail row; otherwise the load
            // fails.
            var ws = await this.getBukenSeteiDataAsync();
            if (!this.checkGetBukenSeteiData(ws))
            {
                // エラーの場合、エラーメッセージ表示
                System.Windows.MessageBox.Show(
                        this,
                        Resource.Message.EZ999_003,
                        Resource.Display.DLG_LOAD_ERROR,
                        System.Windows.MessageBoxButton.OK,
                        System.Windows.MessageBoxImage.Error);

                // 処理終了。閉じるを返す
                return new Tuple<bool, UdtIOBukenSetei, IEnumerable<UdtMstHasuKbn>, IEnumerable<UdtMstHasuKbnDetail>, IEnumerable<UdtHanyoNameRet>>(false, null, null, null, null);
            }

            // 端数調整区分取得
            hasuChoseiKbnList = await this.getHasuChoseiKbnListAsync();

            // A null or empty code list fails the load, including a NO_DATA reply that
            // deserialised to an empty list.
            if (!this.checkHasuChoseiKbnList(hasuChoseiKbnList))
            {
                // エラーの場合、エラーメッセージ表示
                System.Windows.MessageBox.Show(
                        this,
                        Resource.Message.EZ999_003,
                        Resource.Display.DLG_LOAD_ERROR,
                        System.Windows.MessageBoxButton.OK,
                        System.Windows.MessageBoxImage.Error);

                // 処理終了。閉じるを返す
                return new Tuple<bool, UdtIOBukenSetei, IEnumerable<UdtMstHasuKbn>, IEnumerable<UdtMstHasuKbnDetail>, IEnumerable<UdtHanyoNameRet>>(false, null, null, null, null);
            }
            // 端数調整区分明細取得
            hasuChoseiKbnDetailList = await this.getHasuKbnChoseiDetailListAsync();

            // The detail list has to be non-empty as well before the general names are fetched.
            if (!this.checkHasuChoseiKbnDetailList(hasuChoseiKbnDetailList))
            {
                // エラーの場合、エラーメッセージ表示
                System.Windows.MessageBox.Show(
                        this,
                        Resource.Message.EZ999_003,
                        Resource.Display.DLG_LOAD_ERROR,
                        System.Windows.MessageBoxButton.OK,
                        System.Windows.MessageBoxImage.Error);

                // 処理終了。閉じるを返す
                return new Tuple<bool, UdtIOBukenSetei, IEnumerable<UdtMstHasuKbn>, IEnumerable<UdtMstHasuKbnDetail>, IEnumerable<UdtHanyoNameRet>>(false, null, null, null, null);
            }

            // 汎用名称取得
            var categoryNoList = new List<UdtHanyoNamePrm>();
            // Five categories are requested in one call. Only four of them are checked below, and
            // those four are the ones setControlBinding uses.
            categoryNoList.Add(new UdtHanyoNamePrm((int)KOBETSU_CD_KBN.CODE_KENSAKU_JOKEN_KBN));       // コード検索条件区分
            categoryNoList.Add(new UdtHanyoNamePrm((int)KOBETSU_CD_KBN.SAIYO_TN_KBN));// 採用単価
            categoryNoList.Add(new UdtHanyoNamePrm((int)KOBETSU_CD_KBN.MEISAI_TANKA_SET_JOKEN_KBN));   // 明細単価セット条件区分
            categoryNoList.Add(new UdtHanyoNamePrm((int)KOBETSU_CD_KBN.MARUME_HOUHO));// 丸め方法
            categoryNoList.Add(new UdtHanyoNamePrm((int)KOBETSU_CD_KBN.SAIYO_TN_MOTO_TEI_KBN));// 基準単価
            hanyoNameRetList = await this.getHanyoNameListAsync(categoryNoList);

            // Beyond being non-empty, the list must contain the four categories from which
            // setControlBinding takes First(). If any of them is missing, the load fails the same
            // way.
            if (!this.checkHanyoNameRetList(hanyoNameRetList))
            {
                // エラーの場合、エラーメッセージ表示
                System.Windows.MessageBox.Show(
                        this,
                        Resource.Message.EZ999_003,
                        Resource.Display.DLG_LOAD_ERROR,
                        System.Windows.MessageBoxButton.OK,
                        System.Windows.MessageBoxImage.Error);

                // 処理終了。閉じるを返す
                return new Tuple<bool, UdtIOBukenSetei, IEnumerable<UdtMstHasuKbn>, IEnumerable<UdtMstHasuKbnDetail>, IEnumerable<UdtHanyoNameRet>>(false, null, null, null, null);
            }

            // コンボ埋め込み用の汎用名称抽出
            if (!((hanyoNameRetList.Any(hanyoName => hanyoName.CATEGORY_NO == (int)KOBETSU_CD_KBN.CODE_KENSAKU_JOKEN_KBN))
                 && (hanyoNameRetList.Any(hanyoName => hanyoName.CATEGORY_NO == (int)KOBETSU_CD_KBN.SAIYO_TN_KBN))
                 && (hanyoNameRetList.Any(hanyoName => hanyoName.CATEGORY_NO == (int)KOBETSU_CD_KBN.MEISAI_TANKA_SET_JOKEN_KBN))
                 && (hanyoNameRetList.Any(hanyoName => hanyoName.CATEGORY_NO == (int)KOBETSU_CD_KBN.MARUME_HOUHO))))
            {
                // Constant定義失敗の場合、処理終了
                System.Windows.MessageBox.Show(
                        this,
                        Resource.Message.EZ999_003,
                        Resource.Display.DLG_LOAD_ERROR,
                        System.Windows.MessageBoxButton.OK,
                        System.Windows.MessageBoxImage.Error);

                // 処理終了。閉じるを返す
                return new Tuple<bool, UdtIOBukenSetei, IEnumerable<UdtMstHasuKbn>, IEnumerable<UdtMstHasuKbnDetail>, IEnumerable<UdtHanyoNameRet>>(false, null, null, null, null);
            }

            // ws.BukenSetei.First() is safe because checkGetBukenSeteiData required a non-empty
            // list. Only that first settings row is bound.
            return new Tuple<bool, UdtIOBukenSetei, IEnumerable<UdtMstHasuKbn>, IEnumerable<UdtMstHasuKbnDetail>, IEnumerable<UdtHanyoNameRet>>(
                true
                , ws.BukenSetei.First()
                , hasuChoseiKbnList
                , hasuChoseiKbnDetailList
                , hanyoNameRetList);
        }
        #region WS対象判定

        /// <summary>
        /// 物件設定WS対象判定
        /// </summary>
        /// <returns>true;対象あり/false;対象なし</returns>
        private bool checkGetBukenSeteiData(WsBukenSeteiData ws)
        {
            // Fails when the response is null or either settings list is empty.
            if ((ws == null)
                || (ws.BukenSetei.Count() == 0)
                || (ws.BukenSeteiDetail.Count() == 0))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 端数調整区分対象判定
        /// </summary>
        /// <returns>true;対象あり/false;対象なし</returns>
        private bool checkHasuChoseiKbnList(IEnumerable<UdtMstHasuKbn> hasuChoseiKbnList)
        {
            // Null and empty lists are treated the same way; both stop the load.
            if ((hasuChoseiKbnList == null)
                || (hasuChoseiKbnList.Count() == 0))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 端数調整区分明細対象判定
        /// </summary>
        /// <returns>true;対象あり/false;対象なし</returns>
        private bool checkHasuChoseiKbnDetailList(IEnumerable<UdtMstHasuKbnDetail> hasuChoseiKbnDetailList)
        {
            // Null and empty lists are treated the same way; both stop the load.
            if ((hasuChoseiKbnDetailList == null)
                || (hasuChoseiKbnDetailList.Count() == 0))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 汎用名称WS対象判定
        /// </summary>
        /// <returns>true;対象あり/false;対象なし</returns>
        private bool checkHanyoNameRetList(IEnumerable<UdtHanyoNameRet> hanyoNameRetList)
        {
            // Only checks that something came back; getInitWsData checks the categories
            // separately.
            if ((hanyoNameRetList == null)
                || (hanyoNameRetList.Count() == 0))
            {
                return false;
            }

            return true;
        }

        #endregion WS対象判定
        #endregion 初期検索処理

        #endregion バインディング

        #endregion 検索時に行う処理
    }

}
