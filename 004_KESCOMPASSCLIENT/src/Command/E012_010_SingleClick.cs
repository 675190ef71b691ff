/*
 * Handles a single click in the part selection window's spread grid by passing the clicked row to
 * the window's GetSingleClickRow; the command is disabled while the related estimate panel's
 * spreadMeisho is visible.
 */
using GC_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;
using static K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon;
using K_ESCOMPASS_CLIENT.View;
using System;
using System.Windows.Input;

namespace K_ESCOMPASS_CLIENT.Command
{
    /// <summary>
    /// E012_010_部材選択画面
    /// シングルクリックイベント
    /// </summary>
    public class E012_010_SingleClick : ICommand
    {
        #region メンバ変数

        private KSpreadGrid mySpreadGrid;

        E012_010_BuzaiSelect myWindow;
        #endregion

        #region コンストラクタ
        public E012_010_SingleClick(KSpreadGrid _spread, E012_010_BuzaiSelect _win)
        {
            mySpreadGrid = _spread;
            myWindow = _win;
        }
        #endregion

        #region イベント

        public bool CanExecute(object parameter)
        {
            // MitPanel is read at each requery, so clicks are blocked only while that panel's
            // spreadMeisho is shown.
            if (myWindow.MitPanel.spreadMeisho.IsVisible)
            {
                // 編集不可
                return false;
            }
            return true;
        }

        public event EventHandler CanExecuteChanged
        {
            add
            {
                CommandManager.RequerySuggested += value;
            }

            remove
            {
                CommandManager.RequerySuggested -= value;
            }
        }


        public void Execute(object parameter)
        {
            // The parameter must be a CellCommandParameter; clicks in headers or any area other
            // than CellSpace are ignored, and only the row index is forwarded.
            CellCommandParameter args = (CellCommandParameter)parameter;
            if (args.Area.Equals(SpreadArea.CellSpace) == true)
            {
                myWindow.GetSingleClickRow(args.CellPosition.Row);
            }
        }

        #endregion
    }
}
