/*
 * Runs when an edit window closes: it offers to save or discard the editable panels with unsaved
 * changes, then hides this window while the simulation dialog runs modally, and copies that
 * dialog's results back into the active panel. Saving stops at the first failure, and no dialog
 * opens in that case. Two click handlers are also included. One saves the active panel and then
 * opens a comparison window. The other creates and opens the material selection pane on first use,
 * then points it at the active grid row.
 */
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using Infragistics.Windows.Controls;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_CLIENT_CUSTOM;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using static SYMETEC_COMMON_LIB.DataObject.ViewModel.ITreeNode;
namespace K_ESCOMPASS_CLIENT.View
{
	public partial class E010_010_InputMitsumori : KXamRibbonWindow
	{
		private async void _EditWindowClosed(object sender, EventArgs e)
		{
			// ToList fixes the set of changed panels once, so the count check and the save or
			// discard loop both see the same panels.
			IEnumerable<E010_MitsumoriPanel> enumerable = (from A in this.PanelList
			where A.IsReadOnly == false && ((E010_MitsumoriPanel)A.Panel).IsUpdateData()
			select (E010_MitsumoriPanel)A.Panel).ToList<E010_MitsumoriPanel>();
			// Stays Cancel when no panel has changes, so the No test further down is false in that
			// case.
			MessageBoxResult MesBoxResult = MessageBoxResult.Cancel;
			if (enumerable.Count() > 0)
			{
				MesBoxResult = MessageBox.Show(this, MstMessage.QK000_001, Display.DLG_CLOSE_CHECK, MessageBoxButton.YesNoCancel, MessageBoxImage.Question, MessageBoxResult.Cancel);
				MessageBoxResult messageBoxResult = MesBoxResult;
				if (messageBoxResult != MessageBoxResult.Cancel)
				{
					if (messageBoxResult == MessageBoxResult.Yes)
					{
						// Input is blocked while saving, and each early return below turns it back
						// on.
						base.IsEnabled = false;
						IEnumerator<E010_MitsumoriPanel> enumerator = enumerable.GetEnumerator();
						try
						{
							while (enumerator.MoveNext())
							{
								E010_MitsumoriPanel panel = enumerator.Current;
								// Resumes the panel's detail grid layout, and is called only
								// before a failure return.
								Action f = delegate
								{
									panel.SpreadMeisai.ResumeLayout();
								};
								// Each panel is written in a fixed order: calculation data,
								// sub-estimate, per-subject data and its unlock, then details. The
								// first failure ends the whole handler, so later panels stay
								// unsaved.
								if (panel.MitsumoriCalc.UpdateFlg && !(await panel.SaveDataAsync(false)))
								{
									f();
									IsEnabled = true;
									return;
								}
								if (panel.ShitaMitControl.IsUpdateFlg && !(await panel.writeShitaMitsumori()))
								{
									f();
									IsEnabled = true;
									return;
								}
								if (panel.KamokuControl.IsUpdateFlg)
								{
									if (!(await panel.KamokuControl.WriteKamokubetsuDataAsync()))
									{
										f();
										IsEnabled = true;
										return;
									}
									// The unlock runs only after the per-subject write succeeds.
									if (!(await panel.KamokuControl.KamokuHaitaUnLockAsync()))
									{
										f();
										IsEnabled = true;
										return;
									}
								}
								// Details are written for every changed panel, whatever its flags.
								if (!(await panel.WriteMeisaiDataAsync()))
								{
									f();
									IsEnabled = true;
									return;
								}
							}
						}
						finally
						{
							// The enumerator is disposed even when a save failure returns early.
							if (enumerator != null)
							{
								((IDisposable)enumerator).Dispose();
							}
						}
						IsEnabled = true;
					}
					else if (messageBoxResult == MessageBoxResult.No)
					{
						// Discarding reloads each changed panel from its stored data: list-view
						// panels reload the detail grid, and other panels refresh the estimate.
						foreach (E010_MitsumoriPanel updPanel in enumerable)
						{
							if (updPanel.IsMeisaiIchiran)
							{
								await updPanel.ReloadSpreadMeisaiAsync();
							}
							else
							{
								await updPanel.RefreshMitsumori();
							}
						}
					}
				}
				else
				{
					return;
				}
			}
			// A warning is shown only when both the application-wide and the active panel's
			// property numbers are null, and then no dialog opens.
			if (((App)Application.Current).bukenInfo.BUKEN_NO == null && this.ActivePanel.BukenInfo.BUKEN_NO == null)
			{
				MessageBox.Show(string.Format(Message.WB010_001, CaptionChangeUtility.PJ_BUKEN_txt_Buken), Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Exclamation);
			}
			else
			{
				Window window;
				// Both branches build the same window; the option code matters only when the
				// property number is read back afterward.
				if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.Ver1p5LtsCode)
				{
					window = new F010_010_SimulationNew(this.simulationBukenNo);
				}
				else
				{
					window = new F010_010_SimulationNew(this.simulationBukenNo);
				}
				// Child windows tied to the active panel are closed before this window hides; only
				// a material selection whose save fails on close stays open.
				this.ActivePanel.CloseWinRegistGakusuMaster();
				if (this.ActivePanel.WinBuzaiSelect != null && this.ActivePanel.WinBuzaiSelect.IsVisible)
				{
					this.ActivePanel.WinBuzaiSelect.Close();
				}
				if (this.WinCheckCode != null && this.WinCheckCode.IsVisible)
				{
					this.WinCheckCode.Close();
				}
				// ShowDialog blocks while this window is hidden, and Show brings it back once the
				// dialog closes.
				window.Owner = this;
				base.Hide();
				window.ShowDialog();
				base.Show();
				try
				{
					// Switched off here and always switched back on in the finally block, even if
					// applying the results throws.
					this.ChangeScreenStateOnHighLoadProc(false);
					if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.Ver1p5LtsCode)
					{
						this.simulationBukenNo = ((F010_010_SimulationNew)window).bukenNoFromMitsumori;
					}
					// Prefers meisaiInfDataEscaped and falls back to meisaiInfData; null means no
					// results to apply.
					IEnumerable<UdtIOMeisaiInfYuko> meisaiInfDataSim = ((F010_010_SimulationNew)window).meisaiInfDataEscaped ?? ((F010_010_SimulationNew)window).meisaiInfData;
					if (meisaiInfDataSim != null)
					{
						if (this.ActivePanel.BukenInitData != null && this.ActivePanel.BukenInitData.TeiKakeritsuList != null)
						{
							using (IEnumerator<UdtMstTeiKakeritsuB> teiKakeritsuEnumerator = this.ActivePanel.BukenInitData.TeiKakeritsuList.GetEnumerator())
							{
								while (teiKakeritsuEnumerator.MoveNext())
								{
									UdtMstTeiKakeritsuB teiKakeritsu = teiKakeritsuEnumerator.Current;
									// Matches on both property number and rate code. For example,
									// an entry with code "A1" takes the name of the first matching
									// row, and an entry with no match keeps its name.
									IEnumerable<string> source = meisaiInfDataSim
										.Where((UdtIOMeisaiInfYuko t) => t.BUKEN_NO == teiKakeritsu.BUKEN_NO && t.TEI_KAKERITSU_CD == teiKakeritsu.TEI_KAKERITSU_CD)
										.Select((UdtIOMeisaiInfYuko t) => t.TEI_KAKERITSU_NM);
									if (source.Any<string>())
									{
										teiKakeritsu.TEI_KAKERITSU_NM = source.FirstOrDefault<string>();
									}
								}
							}
						}
						// A material picker not yet created takes the names when it is first
						// initialized.
						this.ActivePanel.WinBuzaiSelect?.SetteikakeritsuNM(this.ActivePanel, meisaiInfDataSim);
						this.ActivePanel.WinBuzaiSelect?.MakeTeiKakeNmBuffer();
					}
					// Redraws after a discard or when the simulation returned data; a Yes with no
					// returned data skips the redraw.
					if (MesBoxResult == MessageBoxResult.No || meisaiInfDataSim != null)
					{
						bool? isMeisaiIchiran = this.MitViewModel.IsMeisaiIchiran;
						// The "== true" test already excludes null.
						if (isMeisaiIchiran == true && isMeisaiIchiran != null)
						{
							await this.ActivePanel.ReloadSpreadMeisaiAsync();
							// In list view the fixed border is turned off and all frozen rows and
							// columns are cleared before focus returns.
							this.ActivePanel.setColumnMeishoSpread();
							this.MitViewModel.BtnFixWindowFrmOnOff = Display.BTN_FIX_WINDOW_FRM_OFF;
							this.ActivePanel.IsFixedBorder = false;
							this.MitViewModel.IsFixedBorder = new bool?(this.ActivePanel.IsFixedBorder);
							this.ActivePanel.spreadMeisho.FrozenRowCount = 0;
							this.ActivePanel.spreadMeisho.FrozenColumnCount = 0;
							this.ActivePanel.spreadMeisho.Focus();
							this.initQuickAccessToolbar(this.ActivePanel.DataKbn);
						}
						else
						{
							// In the other view the current node is reloaded and the undo history
							// is replaced. The three calculation flags are cleared so the reload
							// doesn't count as an edit.
							await this.ActivePanel.RenewCurrentNodeAsync(this.ActivePanel.CurrentNode);
							this.ActivePanel.meisaiUndoRedo = new DObjMeisaiUndoRedo();
							this.ActivePanel.spread.Focus();
							this.ActivePanel.MitsumoriCalc.DataUpdateFlg = false;
							this.ActivePanel.MitsumoriCalc.TekiyoUpdateFlg = false;
							this.ActivePanel.MitsumoriCalc.KaiDeleteFlg = false;
						}
					}
				}
				catch (Exception)
				{
					// A failure while applying the results or redrawing shows the load error.
					MessageBox.Show(this, Message.EZ999_011, Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
				}
				finally
				{
					this.ChangeScreenStateOnHighLoadProc(true);
					CommandManager.InvalidateRequerySuggested();
				}
			}
		}
		/// <summary>
		/// Needs a property number, and opens the comparison window only after the active panel
		/// saves successfully.
		/// </summary>
		internal async void raTakiMitsumori_Click(E010_MitsumoriCommon.CHILD_KBN child_Kbn)
		{
			if (!((App)Application.Current).bukenInfo.BUKEN_NO.HasValue)
			{
				MessageBox.Show(string.Format(Message.WB010_001, CaptionChangeUtility.PJ_BUKEN_txt_Buken), Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Exclamation);
			}
			else
			{
				E010_MitsumoriPanel panel = this.ActivePanel;
				if (await panel.SaveMitsumoriDataAsync())
				{
					// The three child kinds map to "0400", "0500" and "0600"; any other kind keeps
					// "0400".
					string devCd = "0400";
					if (child_Kbn == E010_MitsumoriCommon.CHILD_KBN.KYORYOKUGAUSHAHIKAKU_DENKI)
					{
						devCd = "0400";
					}
					else if (child_Kbn == E010_MitsumoriCommon.CHILD_KBN.KYORYOKUGAUSHAHIKAKU_EISEI)
					{
						devCd = "0500";
					}
					else if (child_Kbn == E010_MitsumoriCommon.CHILD_KBN.KYORYOKUGAUSHAHIKAKU_KUCHO)
					{
						devCd = "0600";
					}
					G080_010_KyoryokuGaisyaHikakuhyo hikakuhyoWindow = new G080_010_KyoryokuGaisyaHikakuhyo(devCd, this.ActivePanel.BukenSeteiDetail);
					hikakuhyoWindow.Owner = this;
					hikakuhyoWindow.ShowDialog();
				}
			}
		}
		private async void No2_Click(bool shcutKeyFlg)
		{
			// The pane is created on first use per panel; if creation fails, nothing else happens.
			if (this.ActivePanel.WinBuzaiSelect == null)
			{
				if (!(await this.createBuzaiSelect(this.ActivePanel)))
				{
					return;
				}
				this.setBuzaiPanel(this.ActivePanel);
				this.ActivePanel.WinBuzaiSelect.OwnerWin = this;
			}
			// The pane is opened once per panel, and ShowBuzaiSelectFlg records that it has been
			// opened.
			if (!this.ActivePanel.ShowBuzaiSelectFlg)
			{
				Mouse.OverrideCursor = Cursors.Wait;
				await this.ActivePanel.WinBuzaiSelect.OpenPaneAsync(this.ActivePanel.BukenInfo, this.ActivePanel);
				this.ActivePanel.ShowBuzaiSelectFlg = true;
				Mouse.OverrideCursor = null;
			}
			// The row comes from whichever grid is visible: the name grid if shown, otherwise the
			// main grid.
			int iRowIndex = 0;
			if (this.ActivePanel.spreadMeisho.IsVisible)
			{
				iRowIndex = this.ActivePanel.spreadMeisho.ActiveRowIndex;
			}
			else
			{
				iRowIndex = this.ActivePanel.Spread.ActiveRowIndex;
			}
			DObjBuzaiMeisaiKey BuzaiMeisaiKey = this.ActivePanel.GetBuzaiMeisaiKey(iRowIndex);
			this.ActivePanel.WinBuzaiSelect.Show(BuzaiMeisaiKey, shcutKeyFlg);
			// Insert is disabled while the name grid is showing.
			if (this.ActivePanel.spreadMeisho.IsVisible)
			{
				this.ActivePanel.WinBuzaiSelect.insert.IsEnabled = false;
			}
			else
			{
				this.ActivePanel.WinBuzaiSelect.insert.IsEnabled = true;
			}
			// If the pane is minimized, this window is activated instead.
			if (this.ActivePanel.WinBuzaiSelect.WindowState == WindowState.Minimized)
			{
				base.Activate();
			}
			this.ActivePanel.WinBuzaiSelect.MitsumoriStateChenge(BuzaiMeisaiKey);
		}
	}
}
