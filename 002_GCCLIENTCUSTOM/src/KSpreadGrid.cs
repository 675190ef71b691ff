/*
 * A spread grid subclass that adds Ctrl+wheel zooming, raises grid-level events for check box and
 * combo box cell editors, clears a text editor opened by an IME space press, and sends cut, copy
 * and paste as keystrokes. OnPreviewKeyDown sets isImeSpaceKeyPressed, and OnEditElementShowing
 * reads and resets it when the next text editor appears. Editor handlers are attached in
 * OnEditElementShowing and detached in OnCellEditEnding, so the two must stay paired for each cell
 * type. The zoom container is looked up once and then cached in mpContainer.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Editors;
using GrapeCity.Windows.SpreadGrid.Presenters;
using BRATEFEN.Utility;
using System.Windows.Controls.Primitives;

namespace GC_CLIENT_CUSTOM
{
    /// <summary>
    /// KSpreadGrid GcSpreadGrid継承
    /// </summary>
    public partial class KSpreadGrid : GcSpreadGrid
    {
        /// <summary>
        /// Gridの画面倍率．
        /// </summary>
        private double _Scale;
        /// <summary>
        /// Gridの最小倍率．
        /// </summary>
        private double _MinScaleRate;
        /// <summary>
        /// Gridの画面拡大縮小変更可能フラグ．
        /// </summary>
        public bool CanUserChangeScale { get; set; }
        /// <summary>
        /// Gridの画面拡大縮小倍率．
        /// </summary>
        public double Scale { get { return _Scale; } set { if (value != _Scale) { _Scale = (value >= 0 ? value : 0); } } }
        /// <summary>
        /// Gridの画面拡大縮小最小倍率．
        /// </summary>
        public double MinScaleRate { get { return _MinScaleRate; } set { if (value != _MinScaleRate) { _MinScaleRate = (value > 0 && value <= 1 ? value : 0.5); } } }

        /// <summary>
        /// ManipulationContainer コンテナ
        /// </summary>
        private ManipulationContainer mpContainer;
        /// <summary>
        /// IME入力中スペースキーが押されたかのフラグ
        /// </summary>
        private bool isImeSpaceKeyPressed { get; set; }
        /// <summary>
        /// スペースをコンバートしないかのフラグ
        /// </summary>
        public bool IsSpaceKeyInputWithoutConvert { get; set; }

        /// <summary>
        /// Subscribers are attached directly to the check box editor while a cell is edited, so the
        /// sender they receive there is the editor, not the grid.
        /// </summary>
        public event RoutedEventHandler CheckBoxCellChecked;
        /// <summary>
        /// CheckBoxセルがチェックされた時に発生するイベント．
        /// </summary>
        /// <param name="e"></param>
        protected void OnCheckBoxCellChecked(RoutedEventArgs e)
        {
            // With no subscribers the event is null, and nothing is raised.
            if (this.CheckBoxCellChecked != null)
            {
                this.CheckBoxCellChecked(this, e);
            }
        }

        public event RoutedEventHandler CheckBoxCellUnchecked;
        /// <summary>
        /// CheckBoxセルがチェック解除された時に発生するイベント．
        /// </summary>
        /// <param name="e"></param>
        protected void OnCheckBoxCellUnchecked(RoutedEventArgs e)
        {
            if (this.CheckBoxCellUnchecked != null)
            {
                this.CheckBoxCellUnchecked(this, e);
            }
        }

        public event SelectionChangedEventHandler ComboBoxCellSelectionChanged;
        /// <summary>
        /// ComboBoxセルの選択されたときに発生するイベント．
        /// </summary>
        /// <param name="e"></param>
        protected void OnComboBoxCellSelectedChanged(SelectionChangedEventArgs e)
        {
            if (this.ComboBoxCellSelectionChanged != null)
            {
                this.ComboBoxCellSelectionChanged(this, e);
            }
        }

        public KSpreadGrid() : base()
        {
            //Scale default
            this.CanUserChangeScale = false;
            // Scale is the amount added to or taken from both diagonal entries of the zoom matrix
            // per wheel notch. Its setter turns a negative value into 0, and the MinScaleRate
            // setter turns any value outside (0, 1] into 0.5.
            this.Scale = 0.05;
            this.MinScaleRate = 0.50;
            this.IsSpaceKeyInputWithoutConvert = true;           

            //Alternating Row Color
            Color aRow1 = new Color() { R = 255, G = 255, B = 255, A = 255 };
            // The second alternating row colour is white at half opacity (alpha 128), so alternate
            // rows show part of what lies behind them.
            Color aRow2 = new Color() { R = 255, G = 255, B = 255, A = 128 };
            this.AlternatingRows.Add(new AlternatingRow { Background = new SolidColorBrush(aRow1) });
            this.AlternatingRows.Add(new AlternatingRow { Background = new SolidColorBrush(aRow2) });
        }

        /// <summary>
        /// マウスホイールイベント
        /// </summary>
        protected override void OnPreviewMouseWheel(MouseWheelEventArgs e)
        {
            // 基底のマウスホイール処理
            base.OnMouseWheel(e);

            // 画面拡大縮小が変更不可であれば，そのまま処理を終了(スクロール)
            if (this.CanUserChangeScale == false) { return; }

            // 画面拡大コンテナ取得
            if (mpContainer == null)
            {
                // The first ManipulationContainer found in the visual tree is cached, and later
                // wheel events reuse it without searching again.
                mpContainer = ClientUtility.FindVisualChild<ManipulationContainer>(this);
            }
            // Zoom works only through a MatrixTransform, because its diagonal is edited directly
            // below.
            if (mpContainer == null ||
                mpContainer.LayoutTransform.GetType() != typeof(MatrixTransform))
            {
                // ManipulationContainerがnull or Transform情報が取得できない場合，処理終了
                return;
            }

            // Ctrlキーが押下された場合，マウスホイール+Ctrlキーイベントとして画面表示サイズ拡大縮小
            if ((Keyboard.Modifiers & ModifierKeys.Control) > 0)
            {
                // Matrix is a struct, so this is a copy; the change takes effect only when a new
                // MatrixTransform is assigned at the end.
                Matrix matrix = ((MatrixTransform)mpContainer.LayoutTransform).Matrix;
                // A negative Delta zooms out. From 1.0 each notch removes 0.05 from both axes, and
                // a notch that would take either axis below MinScaleRate (0.5) leaves the matrix
                // unchanged. Zooming in has no upper limit.
                if (e.Delta < 0)
                {
                    // 縮小の場合
                    if (matrix.M11 - this.Scale >= this.MinScaleRate && matrix.M22 - this.Scale >= this.MinScaleRate)
                    {
                        matrix.M11 -= Scale;
                        matrix.M22 -= Scale;
                    }
                }
                else
                {
                    // 拡大の場合
                    matrix.M11 += Scale;
                    matrix.M22 += Scale;
                }

                mpContainer.LayoutTransform = new MatrixTransform(matrix);
                // Marking the event handled stops later routed handlers from also acting on this
                // Ctrl+wheel event.
                e.Handled = true;
            }
        }

        protected override void OnEditElementShowing(EditElementShowingEventArgs e)
        {
            // OnEditElementShowing実行後．
            // Inputイベント処理を登録する．
            base.OnEditElementShowing(e);

            // Handlers are attached only after the base has created the editor, because
            // EditElement is read here.
            if (this.ActiveCell.InheritedCellType is CheckBoxCellType)
            {
                // チェックボックスのハンドラ登録．
                CheckBoxEditElement editor = this.EditElement as CheckBoxEditElement;
                if (editor == null) { return; }
                // The event's current delegate is attached, so handlers subscribed later reach
                // editors only from the next edit on.
                if (this.CheckBoxCellChecked != null) { editor.Checked += CheckBoxCellChecked; }
                if (this.CheckBoxCellUnchecked != null) { editor.Unchecked += CheckBoxCellUnchecked; }
            }
            else if (this.ActiveCell.InheritedCellType is ComboBoxCellType)
            {
                // コンボボックスのハンドラ登録．
                GcComboBox editor = this.EditElement as GcComboBox;
                if (editor == null) { return; }
                if (this.ComboBoxCellSelectionChanged != null) { editor.SelectionChanged += ComboBoxCellSelectionChanged; }
            }
            else if (this.ActiveCell.InheritedCellType is TextCellType)
            {
                // テキストボックスの処理
                // IsSpaceKeyInputWithoutConvertがtrueかつ，スペースキーが押されていた場合，テキストを削除する．．
                if (this.IsSpaceKeyInputWithoutConvert && isImeSpaceKeyPressed)
                {
                    // Clearing Text drops the space that the IME press put in when it opened
                    // editing. Resetting the flag limits this to a single edit.
                    TextEditElement editor = e.EditElement as TextEditElement;
                    if (editor != null) { editor.Text = null; }
                    isImeSpaceKeyPressed = false;
                }
            }
        }

        /// <summary>
        /// Removal uses the event's current value, so it undoes the earlier attachment only if the
        /// subscriber list has not changed since editing began.
        /// </summary>
        protected override void OnCellEditEnding(SpreadCellEditEndingEventArgs e)
        {
            // セル編集終了処理．
            base.OnCellEditEnding(e);

            // コントロールのEventHandlerを削除．
            if (this.ActiveCell.InheritedCellType is CheckBoxCellType)
            {
                // チェックボックスのハンドラ削除．
                CheckBoxEditElement editor = this.EditElement as CheckBoxEditElement;
                if (editor == null) { return; }
                if (this.CheckBoxCellChecked != null) { editor.Checked -= CheckBoxCellChecked; }
                if (this.CheckBoxCellUnchecked != null) { editor.Unchecked -= CheckBoxCellUnchecked; }
            }
            else if (this.ActiveCell.InheritedCellType is ComboBoxCellType)
            {
                // コンボボックスのハンドラ削除．
                GcComboBox editor = this.EditElement as GcComboBox;
                if (editor == null) { return; }
                if (this.ComboBoxCellSelectionChanged != null) { editor.SelectionChanged -= ComboBoxCellSelectionChanged; }
            }
        }

        /// <summary>
        /// Only left double clicks are handled. For any other button the base is never called, so
        /// the grid's own double-click behaviour does not run.
        /// </summary>
        protected override void OnMouseDoubleClick(MouseButtonEventArgs e)
        {
            bool isColumnSelector = false;
            switch (e.ChangedButton)
            {
                case MouseButton.Left:
                    DependencyObject dObj = e.OriginalSource as DependencyObject;
                    // Walks up the visual parents from the clicked element to the root, looking
                    // for an enclosing ColumnDropDownList.
                    while (dObj != null)
                    {
                        if (dObj is ColumnDropDownList)
                        {
                            isColumnSelector = true;
                            break;
                        }
                        else
                        {
                            dObj = VisualTreeHelper.GetParent(dObj);
                        }
                    }
                    // ColumnDownDropList(列固定の更新アイコン)をダブルクリックした処理時はイベント処理を行わない．
                    if (!isColumnSelector)
                    {
                        base.OnMouseDoubleClick(e);
                    }
                    break;
            }
        }
        protected override void OnPreviewKeyDown(System.Windows.Input.KeyEventArgs e)
        {
            base.OnPreviewKeyDown(e);

            switch (e.Key)
            {
                // While the IME handles input, Key is ImeProcessed and the real key is in
                // ImeProcessedKey.
                case Key.ImeProcessed:
                    switch (e.ImeProcessedKey)
                    {
                        case Key.Space:
                            // IMEの場合のみ処理をとおす．
                            if (this.EditElement == null)
                            {
                                // EditElementがnullの場合，IMEキーを押下中にスペースが押下されたと判定する．
                                isImeSpaceKeyPressed = true;
                            }
                            else
                            {
                                isImeSpaceKeyPressed = false;
                            }
                            break;
                        default:
                            isImeSpaceKeyPressed = false;
                            break;
                    }
                    break;
                default:
                    // Any other key clears the flag, so it survives only when an IME space is the
                    // last key before the text editor appears.
                    isImeSpaceKeyPressed = false;
                    break;
            }
        }

        /// <summary>
        /// Focus comes first so the Ctrl+X from SendKeys reaches this grid. SendWait returns only
        /// after the keystrokes have been processed.
        /// </summary>
        public void PerformCut()
        {
            this.Focus();
            System.Windows.Forms.SendKeys.SendWait("^x");
        }
        /// <summary>
        /// Works like PerformCut, but sends Ctrl+C.
        /// </summary>
        public void PerformCopy()
        {
            this.Focus();
            System.Windows.Forms.SendKeys.SendWait("^c");
        }
        /// <summary>
        /// Works like PerformCut, but sends Ctrl+V, so the paste goes wherever the grid's keyboard
        /// handling sends it.
        /// </summary>
        public void PerformPaste()
        {
            this.Focus();
            System.Windows.Forms.SendKeys.SendWait("^v");
        }
    }
}
