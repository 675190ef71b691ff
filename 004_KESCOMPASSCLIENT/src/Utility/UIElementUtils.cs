/*
 * Applies one change to several WPF elements at once, either setting their visibility or moving
 * them down a number of Grid rows.
 */
using System.Windows;
using System.Windows.Controls;

namespace K_ESCOMPASS_CLIENT.Utility
{
	/// <summary>
	/// WPFのUIElementに関するユーティリティクラス
	/// </summary>
    public static class UIElementUtils
    {
		/// <summary>
		/// 複数のUIElementの表示状態
		/// </summary>
		/// <param name="visibility"></param>
		/// <param name="elements"></param>
        public static void SetAllVisibility(Visibility visibility, params UIElement[] elements)
        {
			foreach (var e in elements)
			{
				e.Visibility = visibility;
			}
        }

		/// <summary>
		/// 複数のUIElementを下にシフトする
		/// </summary>
		/// <param name="shiftCount"></param>
		/// <param name="elements"></param>
        public static void DownShiftGridRow(int shiftCount, params UIElement[] elements)
        {
            foreach (var e in elements)
            {
                // Grid.Row is read as a boxed int and is 0 when it was never set. A shift of 2
                // moves row 1 to row 3.
                int myCurrentRow = (int)e.GetValue(Grid.RowProperty);
                // A negative shift moves elements up, but a resulting row below zero fails
                // Grid.Row's validation.
                e.SetValue(Grid.RowProperty, myCurrentRow + shiftCount);
            }
        }
    }
}
