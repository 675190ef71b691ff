/*
 * Shows a small yes/no confirmation window beside the active cell of the panel's spreadsheet. A
 * caller passes the panel to setWindow, which converts the cell's screen position to
 * device-independent units, picks the side of the cell with room for the window on the cell's
 * monitor, and puts focus on the yes button. The buttons set DialogResult, so the window must be
 * opened with ShowDialog. Either button clears the SHOW_MESSAGE_TANI_BIKO_RENDO setting when the
 * checkbox is ticked.
 */
#region using

using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Interop;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Properties;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using IG_CLIENT_CUSTOM;
#endregion using

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_290_BaseSagyoRendoConfirm.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_290_BaseSagyoRendoConfirm : KXamRibbonWindow
    {
        /// <summary>
        /// ターゲットコントロール
        /// </summary>
        private Control _TargetControl;
        /// <summary>
        /// Assigning a control records its top-left corner in screen pixels and its actual width.
        /// Assigning null clears both values, and assigning the same control again keeps the old
        /// values.
        /// </summary>
        public Control TargetControl
        {
            get
            {
                return _TargetControl;
            }
            set
            {
                if (_TargetControl != value)
                {
                    if ((_TargetControl = value) != null)
                    {
                        // PointToScreen needs the control to be attached to a shown window, so
                        // assign this only after the control is displayed.
                        TargetPoint = _TargetControl.PointToScreen(new Point(0, 0));
                        TargetWidth = _TargetControl.ActualWidth;
                    }
                    else
                    {
                        TargetPoint = null;
                        TargetWidth = null;
                    }
                }
            }
        }

        public Point? TargetPoint { get; set; }
        public double? TargetWidth { get; set; }
        private E010_MitsumoriPanel Win { get; set; }

        public E010_290_BaseSagyoRendoConfirm()
        {
            InitializeComponent();
        }
        public void setWindow(E010_MitsumoriPanel win)
        {
            this.TargetWidth = this.Width;
            this.TargetPoint = getCellScreenPosition(win);

            Rect rect1 = win.Spread.GetCellDisplayBounds(win.Spread.ActiveCellPosition.Row, win.Spread.ActiveCellPosition.Column, SpreadArea.CellViewportArea);
            Point point1 = rect1.BottomLeft;
            point1 = rect1.TopLeft;
            Point point2 = win.Spread.PointToScreen(point1);//小窓表示位置(左端)
            // Screen points are in physical pixels; dividing by the DPI scale gives the units that
            // Left and Top use.
            Point dpi = ControlsUtility.GetDpiScaleFactor(win);
            point2 = new Point(point2.X / dpi.X, point2.Y / dpi.Y);

            System.Drawing.Point p;
            // A negative X means the cell lies on a monitor to the left of the primary one.
            if (point2.X < 0)
            {
                // Screen.GetWorkingArea works in physical pixels, so the point is scaled back
                // before the monitor is looked up.
                p = new System.Drawing.Point((int)(point2.X * dpi.X), (int)(point2.Y * dpi.Y));
                var mSc = System.Windows.Forms.Screen.GetWorkingArea(p);//左端のモニタのサイズの取得

                int MSc1 = (int)(mSc.Width / dpi.X);

                // For example, at scale 1 with X = -1800, a width of 300 and a 1920-wide monitor,
                // -2100 < -1920, so the window goes to the right of the cell instead.
                if ((point2.X - this.Width) < (-1 * MSc1))//左端のモニターに小窓が入らない
                {
                    this.Left = point2.X + rect1.Width;
                }
                else
                {
                    this.Left = point2.X - this.Width;
                }
            }
            else if (point2.X > System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / dpi.X)
            {
                int MSc2 = (int)(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / dpi.X);
                // For example, with a primary width of 1920, X = 2000 and a width of 300, 2000 -
                // 1920 - 300 = -220, so placing it on the left would cross onto the primary
                // screen.
                if (((point2.X) - MSc2 - (this.Width)) < 0)
                {
                    this.Left = point2.X + rect1.Width;
                }
                else
                {
                    this.Left = point2.X - this.Width;
                }
            }
            else
            {
                if ((point2.X - this.Width) < 0)//メイン画面をはみ出す
                {
                    this.Left = point2.X + rect1.Width;
                }
                else
                {
                    this.Left = point2.X - this.Width;
                }
            }
            // The window's bottom edge lines up with the cell's top edge.
            this.Top = point2.Y - this.Height;
            ok.Focus();
        }

        public override void setWindowText()
        {
            message.Content = "作業の単位または備考が変更されます。" + Environment.NewLine + "よろしいですか？";
            checkbox.Content = Display.TXT_MESSAGE_REDISP;
            ok.Content = Display.BTN_YES;
            cancel.Content = Display.BTN_NO;
            // The information icon comes from the system icon handle and is converted to an image
            // source WPF can show.
            qIcon.Source = Imaging.CreateBitmapSourceFromHIcon(System.Drawing.SystemIcons.Information.Handle, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
        }

        private void ok_Click(object sender, RoutedEventArgs e)
        {
            // Ticking the checkbox turns the message off whichever answer is given.
            if (this.checkbox.IsChecked == true)
            {
                Settings.Default.SHOW_MESSAGE_TANI_BIKO_RENDO = false;
            }

            this.DialogResult = true;
            this.Close();
        }

        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            if (this.checkbox.IsChecked == true)
            {
                Settings.Default.SHOW_MESSAGE_TANI_BIKO_RENDO = false;
            }

            this.DialogResult = false;
            this.Close();
        }

        private void setPoint()
        {
            // Nothing moves until both a point and a width are known.
            if (TargetPoint == null || TargetWidth == null)
            {
                return;
            }

            Point dpiScaleFactor = ControlsUtility.GetDpiScaleFactor(Owner);
            double height = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height / dpiScaleFactor.Y;
            double width = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width / dpiScaleFactor.X;
            double Ytemp = TargetPoint.Value.Y;
            // The window is placed 5 units to the right of the target by default.
            double Xtemp = TargetPoint.Value.X + TargetWidth.Value + 5f;
            double HeightTemp = this.Height > this.MinHeight ? this.Height : this.MinHeight;
            double WidthTemp = this.Width > this.MinWidth ? this.Width : this.MinWidth;

            // Moves the window up so its bottom stays 5 units inside the primary working area.
            if (Ytemp + HeightTemp + 5f > height)
            {
                Ytemp = height - HeightTemp - 5f;
            }
            // For example, with width 1920, X = 1700, a target width of 100 and a window width of
            // 300, 1805 + 305 > 1920, so Left becomes 1700 - 305 = 1395.
            if (Xtemp + WidthTemp + 5f > width)
            {
                Xtemp = TargetPoint.Value.X - WidthTemp - 5f;
            }
            this.Top = Ytemp;
            this.Left = Xtemp;
        }

        private Point getCellScreenPosition(E010_MitsumoriPanel win)
        {
            Point screenPosition = win.Spread.PointToScreen(new Point(0, 0));
            Rect cellRect = win.Spread.GetCellDisplayBounds(win.Spread.ActiveCell.Position.Row, win.Spread.ActiveCell.Position.Column, SpreadArea.CellViewportArea);

            Point p = ControlsUtility.GetDpiScaleFactor(win);
            // The cell bounds are already relative to the grid, so only the grid's screen origin
            // is scaled.
            return new Point((screenPosition.X / p.X) + cellRect.Left, (screenPosition.Y / p.Y) + cellRect.Top);
        }
    }
}
