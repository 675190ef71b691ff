/*
 * Two async steps on the estimate panel; each first awaits SaveMitsumoriDataAsync and returns
 * false at once if that save fails. SetHaitaParamAsync calls SetHaitaAsync with null bounds, opens
 * a modal E100_010_Uchiwake_Kigo dialog for BukenInfo.BUKEN_NO, then resets the Haita setting to
 * the current node's UCHIWAKE_NO. Panel_Changedに変更Async runs the E010_010_ChangeEdit command
 * against this panel.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Infragistics.Calculations.Engine;
using K_ESCOMPASS_CLIENT.Command;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Common;
using System.Windows.Interactivity;
using Infragistics.Windows.Controls;
using Infragistics.Controls.Charts;
using GrapeCity.Windows.SpreadGrid;
using System.Threading.Tasks;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        private async Task<bool> SetHaitaParamAsync()
        {
            #region 廃太予約設定

            if (!await SaveMitsumoriDataAsync())
            {
                return false;
            }

            // If the call with null bounds fails, IsHaitaOn is set and SetHaitaAsync is applied to
            // the current node's UCHIWAKE_NO before returning false.
            if (!await SetHaitaAsync(null, null, false))
            {
                IsHaitaOn = true;
                await SetHaitaAsync(CurrentNode.Tree.UCHIWAKE_NO, CurrentNode.Tree.UCHIWAKE_NO, false);
                return false;
            }

            #region 案件廃太

            var buken = ProjectBukenInf;
            var taiyo = BukenSetei;

            var win = new E100_010_Uchiwake_Kigo(BukenInfo.BUKEN_NO)
            {
                Owner = (Window)Win,
                WindowStartupLocation = WindowStartupLocation.CenterOwner
            };

            // ShowDialog returns a nullable bool, and null counts as a cancel. Both branches
            // delete the project-level setting and reapply it to the current node, but only
            // acceptance refreshes the node and returns true.
            if (win.ShowDialog() ?? false)
            {
                await DelBukenHaitaAsync();

                await SetHaitaAsync(CurrentNode.Tree.UCHIWAKE_NO, CurrentNode.Tree.UCHIWAKE_NO, false);

                await RenewCurrentNodeAsync();

                return true;
            }
            else
            {
                #region キャンセル

                await DelBukenHaitaAsync();

                await SetHaitaAsync(CurrentNode.Tree.UCHIWAKE_NO, CurrentNode.Tree.UCHIWAKE_NO, false);

                return false;

                #endregion
            }

            #endregion

            #endregion
        }

        private async Task<bool> Panel_Changedに変更Async()
        {
            if (!await SaveMitsumoriDataAsync())
            {
                return false;
            }
            // The command is reached only after a successful save, and it gets the panel itself as
            // its parameter.
            var command = new K_ESCOMPASS_CLIENT.Command.E010_010_ChangeEdit(Win);
            command.Execute(this);
            return true;
        }
    }
}
