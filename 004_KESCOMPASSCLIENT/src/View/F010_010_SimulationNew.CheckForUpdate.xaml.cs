/*
 * Saves pending simulation edits and returns whether the caller may go on. While a background data
 * load is running it only shows a notice and returns true, and when nothing has changed it returns
 * true at once. Otherwise it recalculates values, saves, clears change flags and undo/redo
 * history, and switches the window to display-only mode. When hasShokeiData is set it reloads the
 * data and may save a second time. Unless closeflg is set it then reinitialises the window, and it
 * returns false only when the first save reports failure.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Collections;
using System.Net.Http;
using System.Net.Http.Headers;
using Microsoft.Win32;
using System.Windows.Interop;
using System.Threading.Tasks;

using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_CLIENT.Resource;

using K_ESCOMPASS_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

using BRATEFEN.Utility;

using SYMETEC_COMMON_LIB.DataObject;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;

using IG_CLIENT_CUSTOM;

using Newtonsoft.Json;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;
using System.Windows.Markup;
using System.Runtime.CompilerServices;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class F010_010_SimulationNew : KXamRibbonWindow
    {
        public async Task<bool> checkForUpdate(bool closeflg)
        {
            bool flag;
            bool flag2;
            // The background-work check comes first, so no save or recalculation runs while
            // background work is active.
            if (!this.isSimulationDataBgWork)
            {
                if (this.updateChkFlg)
                {
                    // refAllValue is skipped while realtimeCalcFlg is already raised, so it is not
                    // started a second time on top of a calculation in progress.
                    if (!this.realtimeCalcFlg)
                    {
                        Mouse.OverrideCursor = Cursors.Wait;
                        try
                        {
                            this.realtimeCalcFlg = true;
                            this.refAllValue();
                            this.realtimeCalcFlg = false;
                        }
                        finally
                        {
                            Mouse.OverrideCursor = null;
                        }
                    }
                    // On failure the method returns false and leaves the change flags, undo/redo
                    // lists and updateChkFlg untouched, so the edits still count as unsaved.
                    if (!await this.updateSimulationDataAsync())
                    {
                        MessageBox.Show(Message.EZ999_006, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                        flag2 = false;
                        return flag2;
                    }
                    // Change flags are cleared only after the save has succeeded.
                    foreach (WsSimulationCalcData wsSimulationCalcDatum in this.calcData)
                    {
                        wsSimulationCalcDatum.changeFlag = false;
                    }
                    this.undoList.Clear();
                    this.redoList.Clear();
                    this.canUndo = false;
                    this.canRedo = false;
                    this.updateChkFlg = false;
                    this.IsDispOnly = true;
                    if (this.hasShokeiData)
                    {
                        Mouse.OverrideCursor = Cursors.Wait;
                        // The window stays disabled during the reload, and the finally block
                        // re-enables it even if one of the awaited calls throws.
                        base.IsEnabled = false;
                        try
                        {
                            this.simulationData = await this.GetMiseteiSimulationData();
                            // When GetMiseteiSimulationData returns null, both createcalcDataBg
                            // and getShokeihiData are skipped.
                            if (this.simulationData != null)
                            {
                                this.createcalcDataBg();
                                await this.getShokeihiData(false);
                            }
                        }
                        finally
                        {
                            base.IsEnabled = true;
                            Mouse.OverrideCursor = null;
                        }
                        // The result of this second save is not checked, and
                        // saveafter_shokeihisaveFlg is reset either way.
                        if (this.saveafter_shokeihisaveFlg)
                        {
                            if (this.meisaiInfData != null)
                            {
                                // The copy is taken before the save and only when meisaiInfData is
                                // not null, so a null value leaves the previous
                                // meisaiInfDataEscaped in place.
                                this.meisaiInfDataEscaped = CommonUtility.DeepCopy<IEnumerable<UdtIOMeisaiInfYuko>>(this.meisaiInfData);
                            }
                            await this.updateSimulationDataAsync();
                            this.saveafter_shokeihisaveFlg = false;
                        }
                    }
                    // When closeflg is true, InitData is skipped.
                    if (!closeflg)
                    {
                        await this.InitData();
                    }
                    flag = true;
                }
                else
                {
                    flag = true;
                }
                flag2 = flag;
            }
            else
            {
                // Returns true, so the caller goes on even though nothing was saved.
                MessageBox.Show(Message.WF010_001, Display.DLG_INFORMATION, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                flag2 = true;
            }
            return flag2;
        }
    }
}
