/*
 * Switches the estimate panel into and out of its simulation view, based on the current ShoriMode.
 * When entering from NORMAL or KAMOKUBETSU, it records the row the simulation starts from, saves
 * and renews the current node, loads simulation data, and sets ShoriMode to SIMULATION. It then
 * lays out the toolbar for the chosen SIMILATION_FUNC, picks the target selector entry and
 * attaches the simulationSpread handlers. Leaving SIMULATION reloads the normal view, restores the
 * mode kept in SHORI_CODE and the saved selector indexes, and detaches those handlers. Each path
 * locks the screen first and unlocks it in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SHORI_MODE = K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.SHORI_MODE;
using SIMILATION_FUNC = K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.SIMILATION_FUNC;
using DATA_KBN = K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.DATA_KBN;

namespace K_ESCOMPASS_CLIENT.View
{
	/// <summary>
	/// E010_MitsumoriPanel.xaml 
	/// </summary>
	public partial class E010_MitsumoriPanel : UserControl, System.ComponentModel.INotifyPropertyChanged
	{
		/// <summary>
		/// Returns false as soon as a row lookup, save, renew or load step reports failure. Returns
		/// true once the switch completes, and also for any ShoriMode other than the three handled
		/// here.
		/// </summary>
		public virtual async Task<bool> RePaint(SIMILATION_FUNC simulationFunc)
		{
			// SHORI_CODE is the mode to come back to. It is written only when leaving a
			// non-simulation mode, so the SIMULATION branch can restore it later.
			if (this.ShoriMode != SHORI_MODE.SIMULATION)
			{
				this.SHORI_CODE = SHORI_MODE.NORMAL;
				this.SHORI_CODE = this.ShoriMode;
			}
			switch (this.ShoriMode)
			{
			case SHORI_MODE.NORMAL:
				// Child windows are closed before the data is saved and the layout changes.
				this.CloseChildWindows();
				try
				{
					// Locks the screen for the long-running work; the finally block at the end of
					// this case unlocks it on every exit, including early returns and exceptions.
					this.Win.ChangeScreenStateOnHighLoadProc(false);
					// skipCount is how many items from the end of ItemsSource are passed over when
					// the active row is a new row. ViewType 0 or 1 gives 1; any other value gives
					// 2.
					int skipCount;
					switch (this.ViewModel.ViewType)
					{
					case 0:
					case 1:
						skipCount = 1;
						break;
					default:
						skipCount = 2;
						break;
					}
					// Normal functions take the start number from the main spread's active row.
					// The two narrowing functions take it from the first search result held by
					// WinShiborikomiList.
					if (simulationFunc != SIMILATION_FUNC.SHIBORIKOMI_SURYO && simulationFunc != SIMILATION_FUNC.SHIBORIKOMI_TANKA)
					{
						switch (this.DataKbn)
						{
						case DATA_KBN.UCHIWAKE:
						{
							VmUchiwakeView uchiwakeView = this.DataControl.GetUMainViewByRowIdx(this.spread, this.spread.ActiveRowIndex, true);
							// An active row with KanriRowState "N" is replaced by a row counted
							// back from the end. For example, with 10 items and skipCount 2,
							// Reverse starts at item 9 and Skip(2) lands on item 7. If too few
							// items exist, FirstOrDefault is null and the active row is kept.
							if (uchiwakeView.KanriRowState == "N")
							{
								VmUchiwakeView vmUchiwakeView = this.spread.ItemsSource.Cast<VmUchiwakeView>().Reverse<VmUchiwakeView>().Skip(skipCount).FirstOrDefault<VmUchiwakeView>();
								if (vmUchiwakeView != null)
								{
									uchiwakeView = vmUchiwakeView;
								}
							}
							// simulationStartRowUchiwakeMeisaiNo is read again on the way out: for
							// GROUP it becomes selectedNo, so the same row is reselected.
							this.simulationStartRowUchiwakeMeisaiNo = uchiwakeView.UchiwakeKihon.UCHIWAKE_NO;
							break;
						}
						case DATA_KBN.MEISAI:
						{
							VmMeisaiView meisaiView = this.DataControl.GetMMainViewByRowIdx(this.spread, this.spread.ActiveRowIndex, true);
							if (meisaiView.KanriRowState == "N")
							{
								VmMeisaiView vmMeisaiView = this.spread.ItemsSource.Cast<VmMeisaiView>().Reverse<VmMeisaiView>().Skip(skipCount).FirstOrDefault<VmMeisaiView>();
								if (vmMeisaiView != null)
								{
									meisaiView = vmMeisaiView;
								}
							}
							// Same rule as the UCHIWAKE case, but it keeps the MEISAI_NO of the
							// chosen detail row.
							this.simulationStartRowUchiwakeMeisaiNo = meisaiView.MeisaiKihon.MEISAI_NO;
							break;
						}
						}
					}
					else
					{
						// Enumerable.First throws InvalidOperationException when the search result
						// list is empty, so at least one result must exist here.
						switch (this.WinShiborikomiList.uchiMeiKbn)
						{
						case E015_020_ShiborikomiList.UCHIMEI_KBN.UCHIWAKE:
							this.WinShiborikomiList.simulationStartRowUchiwakeMeisaiNo = Enumerable.First<VmUchiwakeSearchRet>(this.WinShiborikomiList.vmUchiSearchRet).UchiwakeInf.UCHIWAKE_NO;
							break;
						case E015_020_ShiborikomiList.UCHIMEI_KBN.MEISAI:
							this.WinShiborikomiList.simulationStartRowUchiwakeMeisaiNo = Enumerable.First<VmMeisaiSearchRet>(this.WinShiborikomiList.vmMeiSearchRet).MeisaiInf.MEISAI_NO;
							break;
						}
					}
					// Saving comes before renewing. If either fails, the method returns false
					// while ShoriMode still holds the entry mode.
					if (!await this.SaveMitsumoriDataAsync())
					{
						return false;
					}
					if (!await this.RenewCurrentNodeAsync())
					{
						return false;
					}
					// The mode and function are set before the group data load. A failure at the
					// GROUP load therefore returns false with ShoriMode already SIMULATION.
					this.ShoriMode = SHORI_MODE.SIMULATION;
					this.SimulationFunc = simulationFunc;
					if (simulationFunc == SIMILATION_FUNC.GROUP)
					{
						// GROUP needs extra data, keyed by this estimate's BUKEN_NO and the
						// UCHIWAKE_NO of the current tree node.
						UdtKeyBukenUchiwakePrm prm = new UdtKeyBukenUchiwakePrm();
						prm.BUKEN_NO = this.BukenInfo.BUKEN_NO;
						prm.UCHIWAKE_NO = this.CurrentNode.Tree.UCHIWAKE_NO;
						if (!await this.getGroupSimulationDataAsync(prm))
						{
							return false;
						}
					}
					this.ChangeModeVisibility();
					this.headerControlVisibility(Visibility.Collapsed);
					// These indexes are written back to selectKbn_1 and selectKbn_2 when the
					// SIMULATION branch restores the normal view.
					this._selectKbn1SelectIndex = this.selectKbn_1.SelectedIndex;
					this._selectKbn2SelectIndex = this.selectKbn_2.SelectedIndex;
					// Execution stays disabled during setup and is re-evaluated with
					// isComSimExecuteEnabled once the grid is filled.
					this.Win.ComSimExecuste.IsEnabled = false;
					this.simulationSpread.Visibility = Visibility.Visible;
					// Per-function layout. TANKA, SURYO and both narrowing variants show the
					// pattern group, row grouping, condition and check controls. SOGAKU hides the
					// pattern and row-group controls and disables the second selector. GROUP shows
					// the delete command and hides the condition and check controls.
					switch (simulationFunc)
					{
					case SIMILATION_FUNC.TANKA:
						this.grpPattern_2.Visibility = Visibility.Visible;
						this.Win.ComSimRowGroup.Visibility = Visibility.Visible;
						this.Win.ComSimJoken.Visibility = Visibility.Visible;
						this.Win.comSimDelete.Visibility = Visibility.Collapsed;
						this.selectKbn_1.IsEnabled = true;
						this.selectKbn_2.IsEnabled = true;
						this.simulationConChkSeparator.Visibility = Visibility.Visible;
						this.simulationConCheck.Visibility = Visibility.Visible;
						this.simulationConUnCheck.Visibility = Visibility.Visible;
						// Under this option code, the extra columns comSim_Hide7 to comSim_Hide15
						// are collapsed and the fixed unit-price group controls are shown. Other
						// option codes show the general comSimTnKoteiGroupIpan control instead.
						if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.norrovik)
						{
							this.Win.comSim_Hide7.Visibility = Visibility.Collapsed;
							this.Win.comSim_Hide8.Visibility = Visibility.Collapsed;
							this.Win.comSim_Hide9.Visibility = Visibility.Collapsed;
							this.Win.comSim_Hide10.Visibility = Visibility.Collapsed;
							this.Win.comSim_Hide11.Visibility = Visibility.Collapsed;
							this.Win.comSim_Hide12.Visibility = Visibility.Collapsed;
							this.Win.comSim_Hide13.Visibility = Visibility.Collapsed;
							this.Win.comSim_Hide14.Visibility = Visibility.Collapsed;
							this.Win.comSim_Hide15.Visibility = Visibility.Collapsed;
							this.Win.comSimTnKoteiGroup_Hide.Visibility = Visibility.Visible;
							this.Win.comSimTnKoteiGroup.Visibility = Visibility.Visible;
							this.Win.comSimTnKoteiGroupIpan.Visibility = Visibility.Collapsed;
						}
						else
						{
							this.Win.comSimTnKoteiGroup_Hide.Visibility = Visibility.Collapsed;
							this.Win.comSimTnKoteiGroup.Visibility = Visibility.Collapsed;
							this.Win.comSimTnKoteiGroupIpan.Visibility = Visibility.Visible;
						}
						break;
					// SURYO collapses all three unit-price group controls, whatever the option
					// code.
					case SIMILATION_FUNC.SURYO:
						this.grpPattern_2.Visibility = Visibility.Visible;
						this.Win.ComSimRowGroup.Visibility = Visibility.Visible;
						this.Win.ComSimJoken.Visibility = Visibility.Visible;
						this.Win.comSimDelete.Visibility = Visibility.Collapsed;
						this.selectKbn_1.IsEnabled = true;
						this.selectKbn_2.IsEnabled = true;
						this.simulationConChkSeparator.Visibility = Visibility.Visible;
						this.simulationConCheck.Visibility = Visibility.Visible;
						this.simulationConUnCheck.Visibility = Visibility.Visible;
						this.Win.comSimTnKoteiGroup_Hide.Visibility = Visibility.Collapsed;
						this.Win.comSimTnKoteiGroup.Visibility = Visibility.Collapsed;
						this.Win.comSimTnKoteiGroupIpan.Visibility = Visibility.Collapsed;
						break;
					case SIMILATION_FUNC.SOGAKU:
						this.grpPattern_2.Visibility = Visibility.Collapsed;
						this.Win.ComSimRowGroup.Visibility = Visibility.Collapsed;
						this.Win.ComSimJoken.Visibility = Visibility.Visible;
						this.Win.comSimDelete.Visibility = Visibility.Collapsed;
						this.selectKbn_1.IsEnabled = true;
						this.selectKbn_2.IsEnabled = false;
						this.simulationConChkSeparator.Visibility = Visibility.Collapsed;
						this.simulationConCheck.Visibility = Visibility.Collapsed;
						this.simulationConUnCheck.Visibility = Visibility.Collapsed;
						// SOGAKU sets the extra columns to Hidden rather than Collapsed. In WPF,
						// Hidden keeps their layout space, while Collapsed gives it up.
						if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.norrovik)
						{
							this.Win.comSim_Hide7.Visibility = Visibility.Hidden;
							this.Win.comSim_Hide8.Visibility = Visibility.Hidden;
							this.Win.comSim_Hide9.Visibility = Visibility.Hidden;
							this.Win.comSim_Hide10.Visibility = Visibility.Hidden;
							this.Win.comSim_Hide11.Visibility = Visibility.Hidden;
							this.Win.comSim_Hide12.Visibility = Visibility.Hidden;
							this.Win.comSim_Hide13.Visibility = Visibility.Hidden;
							this.Win.comSim_Hide14.Visibility = Visibility.Hidden;
							this.Win.comSim_Hide15.Visibility = Visibility.Hidden;
							this.Win.comSimTnKoteiGroup_Hide.Visibility = Visibility.Visible;
							this.Win.comSimTnKoteiGroup.Visibility = Visibility.Visible;
							this.Win.comSimTnKoteiGroupIpan.Visibility = Visibility.Collapsed;
						}
						else
						{
							this.Win.comSimTnKoteiGroup_Hide.Visibility = Visibility.Collapsed;
							this.Win.comSimTnKoteiGroup.Visibility = Visibility.Collapsed;
							this.Win.comSimTnKoteiGroupIpan.Visibility = Visibility.Visible;
						}
						break;
					// GROUP is the only function that shows comSimDelete and hides the condition
					// button.
					case SIMILATION_FUNC.GROUP:
						this.grpPattern_2.Visibility = Visibility.Visible;
						this.Win.ComSimRowGroup.Visibility = Visibility.Collapsed;
						this.Win.ComSimJoken.Visibility = Visibility.Collapsed;
						this.Win.comSimDelete.Visibility = Visibility.Visible;
						this.selectKbn_1.IsEnabled = true;
						this.selectKbn_2.IsEnabled = true;
						this.simulationConChkSeparator.Visibility = Visibility.Collapsed;
						this.simulationConCheck.Visibility = Visibility.Collapsed;
						this.simulationConUnCheck.Visibility = Visibility.Collapsed;
						this.Win.comSimTnKoteiGroup_Hide.Visibility = Visibility.Collapsed;
						this.Win.comSimTnKoteiGroup.Visibility = Visibility.Collapsed;
						this.Win.comSimTnKoteiGroupIpan.Visibility = Visibility.Collapsed;
						break;
					// Uses the same layout as TANKA, including the option-code split for the
					// unit-price group controls.
					case SIMILATION_FUNC.SHIBORIKOMI_TANKA:
						this.grpPattern_2.Visibility = Visibility.Visible;
						this.Win.ComSimRowGroup.Visibility = Visibility.Visible;
						this.Win.ComSimJoken.Visibility = Visibility.Visible;
						this.Win.comSimDelete.Visibility = Visibility.Collapsed;
						this.selectKbn_1.IsEnabled = true;
						this.selectKbn_2.IsEnabled = true;
						this.simulationConChkSeparator.Visibility = Visibility.Visible;
						this.simulationConCheck.Visibility = Visibility.Visible;
						this.simulationConUnCheck.Visibility = Visibility.Visible;
						if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.norrovik)
						{
							this.Win.comSim_Hide7.Visibility = Visibility.Collapsed;
							this.Win.comSim_Hide8.Visibility = Visibility.Collapsed;
							this.Win.comSim_Hide9.Visibility = Visibility.Collapsed;
							this.Win.comSim_Hide10.Visibility = Visibility.Collapsed;
							this.Win.comSim_Hide11.Visibility = Visibility.Collapsed;
							this.Win.comSim_Hide12.Visibility = Visibility.Collapsed;
							this.Win.comSim_Hide13.Visibility = Visibility.Collapsed;
							this.Win.comSim_Hide14.Visibility = Visibility.Collapsed;
							this.Win.comSim_Hide15.Visibility = Visibility.Collapsed;
							this.Win.comSimTnKoteiGroup_Hide.Visibility = Visibility.Visible;
							this.Win.comSimTnKoteiGroup.Visibility = Visibility.Visible;
							this.Win.comSimTnKoteiGroupIpan.Visibility = Visibility.Collapsed;
						}
						else
						{
							this.Win.comSimTnKoteiGroup_Hide.Visibility = Visibility.Collapsed;
							this.Win.comSimTnKoteiGroup.Visibility = Visibility.Collapsed;
							this.Win.comSimTnKoteiGroupIpan.Visibility = Visibility.Visible;
						}
						break;
					// Uses the same layout as SURYO.
					case SIMILATION_FUNC.SHIBORIKOMI_SURYO:
						this.grpPattern_2.Visibility = Visibility.Visible;
						this.Win.ComSimRowGroup.Visibility = Visibility.Visible;
						this.Win.ComSimJoken.Visibility = Visibility.Visible;
						this.Win.comSimDelete.Visibility = Visibility.Collapsed;
						this.selectKbn_1.IsEnabled = true;
						this.selectKbn_2.IsEnabled = true;
						this.simulationConChkSeparator.Visibility = Visibility.Visible;
						this.simulationConCheck.Visibility = Visibility.Visible;
						this.simulationConUnCheck.Visibility = Visibility.Visible;
						this.Win.comSimTnKoteiGroup_Hide.Visibility = Visibility.Collapsed;
						this.Win.comSimTnKoteiGroup.Visibility = Visibility.Collapsed;
						this.Win.comSimTnKoteiGroupIpan.Visibility = Visibility.Collapsed;
						break;
					}
					// Under OPT_CODE.GC, the selector gets the subset of HanyoNameList whose
					// KEY_NO equals 2, in place of its current items.
					if (ClientConstant.OPT_CODE.GC == ((App)Application.Current).OptionCode)
					{
						UdtHanyoNameRet[] source = Enumerable.ToArray<UdtHanyoNameRet>(Enumerable.Where<UdtHanyoNameRet>(this.BukenInitData.HanyoNameList, (UdtHanyoNameRet x) => x.KEY_NO == 2));
						// The "as int?" cast yields null when no int is selected. A null compares
						// false to 0, 1 and 2, so it falls to the else branches below.
						int? kbn1SelectedValue = this.selectKbn_1.SelectedValue as int?;
						if (simulationFunc == SIMILATION_FUNC.TANKA || simulationFunc == SIMILATION_FUNC.SURYO || simulationFunc == SIMILATION_FUNC.SHIBORIKOMI_TANKA || simulationFunc == SIMILATION_FUNC.SHIBORIKOMI_SURYO)
						{
							// The handler is detached while ItemsSource is replaced, so the
							// selection reset does not run selectKbn_SelectionChanged. It is
							// reattached before the new selection is set, so that assignment does
							// run it.
							this.selectKbn_2.SelectionChanged -= this.selectKbn_SelectionChanged;
							this.selectKbn_2.ItemsSource = source;
							this.selectKbn_2.SelectionChanged += this.selectKbn_SelectionChanged;
							// When source and target must match, the target copies the source
							// value, except that values 0, 1 and 2 map to 3. For example, a source
							// of 1 gives a target of 3, and a source of 5 gives 5.
							if (Settings.Default.ENV_SAME_SOURCE_AND_TARGET)
							{
								if (kbn1SelectedValue == 0 || kbn1SelectedValue == 1 || kbn1SelectedValue == 2)
								{
									this.selectKbn_2.SelectedValue = 3;
								}
								else
								{
									this.selectKbn_2.SelectedValue = kbn1SelectedValue;
								}
							}
							else
							{
								// Otherwise the target is the entry after the one whose KEY_NO
								// matches the source value. For example, a match at position 1 of
								// 4 selects position 2. A match at position 3 leaves Skip(4)
								// empty, so index 0 is used, as it is when nothing matches.
								var selectedKbn = Enumerable.FirstOrDefault(Enumerable.Where(Enumerable.Select(source, (x, i) => new
								{
									kbn = x,
									index = i
								}), us => us.kbn.KEY_NO == kbn1SelectedValue));
								if (selectedKbn == null)
								{
									this.selectKbn_2.SelectedIndex = 0;
								}
								else
								{
									UdtHanyoNameRet nextKbn = Enumerable.FirstOrDefault<UdtHanyoNameRet>(Enumerable.Skip<UdtHanyoNameRet>(source, selectedKbn.index + 1));
									if (nextKbn == null)
									{
										this.selectKbn_2.SelectedIndex = 0;
									}
									else
									{
										this.selectKbn_2.SelectedItem = nextKbn;
									}
								}
							}
						}
						else if (simulationFunc == SIMILATION_FUNC.SOGAKU)
						{
							// SOGAKU has a single selector, so the filtered list replaces the
							// first selector's items. Values 0 to 2 are moved to 3, as in the
							// same-source rule.
							this.selectKbn_1.SelectionChanged -= this.selectKbn_SelectionChanged;
							this.selectKbn_1.ItemsSource = source;
							this.selectKbn_1.SelectionChanged += this.selectKbn_SelectionChanged;
							if (kbn1SelectedValue == 0 || kbn1SelectedValue == 1 || kbn1SelectedValue == 2)
							{
								this.selectKbn_1.SelectedValue = 3;
							}
						}
					}
					else if (simulationFunc == SIMILATION_FUNC.TANKA || simulationFunc == SIMILATION_FUNC.SURYO || simulationFunc == SIMILATION_FUNC.GROUP || simulationFunc == SIMILATION_FUNC.SHIBORIKOMI_TANKA || simulationFunc == SIMILATION_FUNC.SHIBORIKOMI_SURYO)
					{
						// Without OPT_CODE.GC, same-source mode copies the saved source index to
						// the target.
						if (Settings.Default.ENV_SAME_SOURCE_AND_TARGET)
						{
							this.selectKbn_2.SelectedIndex = this._selectKbn1SelectIndex;
						}
						else
						{
							// Picks the entry after the one matched in MototeiList. For example,
							// with 4 entries (lastIndex 3), a match at 1 selects 2 and a match at
							// 3 wraps to 0. FindIndex returns -1 when nothing matches, so -1 + 1
							// also gives 0; an empty list gives lastIndex -1 and selects 0.
							List<UdtHanyoNameRet> list = Enumerable.ToList<UdtHanyoNameRet>(this.ViewModel.MototeiList);
							int lastIndex = list.Count - 1;
							int foundIndex = list.FindIndex(x => x.KEY_NO == this._selectKbn1SelectIndex);
							if (foundIndex == lastIndex)
							{
								this.selectKbn_2.SelectedIndex = 0;
							}
							else
							{
								this.selectKbn_2.SelectedIndex = foundIndex + 1;
							}
						}
					}
					// Every handler attached here is detached when the SIMULATION branch restores
					// the view. C# events accept the same handler twice, so entering twice without
					// leaving would make each handler fire twice.
					this.setSimulationSpreadCommands();
					this.simulationSpread.RowCollectionChanged += this.simulationSpread_RowCollectionChanged;
					this.simulationSpread.CheckBoxCellChecked += this.simulationSpread_CheckBoxCellChecked;
					this.simulationSpread.CheckBoxCellUnchecked += this.simulationSpread_CheckBoxCellUnchecked;
					this.simulationSpread.CellEditEnded += this.simulationSpread_CellEditEnded;
					// In GROUP, row picking is done with a left-button release. Every other
					// function uses a double-click.
					if (this.SimulationFunc == SIMILATION_FUNC.GROUP)
					{
						this.simulationSpread.MouseLeftButtonUp += this.simulationSpread_MouseLeftButtonUp;
					}
					else
					{
						this.simulationSpread.PreviewMouseDoubleClick += this.simulationSpread_PreviewMouseDoubleClick;
					}
					this.simulationSpread.SelectionChanged += this.simulationSpread_SelectionChanged;
					// When narrowing by detail rows, the double-click handler just attached is
					// removed again, so a double-click does nothing in that mode.
					if ((this.SimulationFunc == SIMILATION_FUNC.SHIBORIKOMI_TANKA && this.WinShiborikomiList.uchiMeiKbn == E015_020_ShiborikomiList.UCHIMEI_KBN.MEISAI) || (this.SimulationFunc == SIMILATION_FUNC.SHIBORIKOMI_SURYO && this.WinShiborikomiList.uchiMeiKbn == E015_020_ShiborikomiList.UCHIMEI_KBN.MEISAI))
					{
						this.simulationSpread.PreviewMouseDoubleClick -= this.simulationSpread_PreviewMouseDoubleClick;
					}
					this.setSimulationSpread();
					// ShowCell is queued at Loaded priority, so the freshly filled grid is laid
					// out before it scrolls the active cell into view.
					if (this.simulationSpread.ActiveRowIndex > -1)
					{
						this.simulationSpread.Dispatcher.Invoke(new Action(() => this.simulationSpread.ShowCell(this.simulationSpread.ActiveRowIndex, this.simulationSpread.ActiveColumnIndex, VerticalPosition.Nearest, HorizontalPosition.Nearest)), DispatcherPriority.Loaded);
					}
					this.Win.ComSimExecuste.IsEnabled = this.isComSimExecuteEnabled();
					return true;
				}
				finally
				{
					// Runs on every exit from this case. For the two narrowing functions it also
					// closes the search window.
					if (this.SimulationFunc == SIMILATION_FUNC.SHIBORIKOMI_TANKA || this.SimulationFunc == SIMILATION_FUNC.SHIBORIKOMI_SURYO)
					{
						this.WinKensaku.Close();
					}
					this.Win.ChangeScreenStateOnHighLoadProc(true);
					// InvalidateRequerySuggested makes WPF re-run CanExecute on commands, so
					// buttons reflect the new mode.
					CommandManager.InvalidateRequerySuggested();
				}
			case SHORI_MODE.KAMOKUBETSU:
				this.CloseChildWindows();
				try
				{
					this.Win.ChangeScreenStateOnHighLoadProc(false);
					// A current node with children is an aggregate node: its start number is the
					// first key of the row's KamokubetsuShukeiList, widened to long. A leaf node
					// uses the row's Key. A missing row view returns false before anything is
					// saved.
					if (this.KamokuControl.CurrentNode.Children != null)
					{
						VmKamokubetsuShukeiView shukeiSimViewByRowIdx = this.KamokuControl.getShukeiSimViewByRowIdx(this.KamokubetsuSpread.ActiveRowIndex);
						if (shukeiSimViewByRowIdx == null)
						{
							return false;
						}
						this.simulationStartRowUchiwakeMeisaiNo = new long?((long)Enumerable.First<int>(shukeiSimViewByRowIdx.KamokubetsuShukeiList.Keys));
					}
					else
					{
						VmKamokubetsuMeisaiView viewSimByRowIdx = this.KamokuControl.getViewSimByRowIdx(this.KamokubetsuSpread.ActiveRowIndex);
						if (viewSimByRowIdx == null)
						{
							return false;
						}
						this.simulationStartRowUchiwakeMeisaiNo = viewSimByRowIdx.Key;
					}
					if (!await this.SaveMitsumoriDataAsync())
					{
						return false;
					}
					if (!await this.RenewCurrentNodeAsync())
					{
						return false;
					}
					// The account and sub-item codes are read after the renew, so they come from
					// the refreshed node, and are passed to the simulation data load.
					UdtKamokubetsuMeisaiTreeRet tree = this.KamokuControl.CurrentNode.Tree;
					string kamokuCd = tree.KAMOKU_CD;
					string shumokuCd = tree.SHUMOKU_CD;
					// DataKbn follows the node's shape: an aggregate node means UCHIWAKE, a leaf
					// means MEISAI. The SIMULATION branch reads DataKbn again when picking the row
					// to reselect.
					if (this.KamokuControl.CurrentNode.Children != null)
					{
						this.DataKbn = DATA_KBN.UCHIWAKE;
					}
					else
					{
						this.DataKbn = DATA_KBN.MEISAI;
					}
					// Both loads must succeed, in this order, before the mode changes. A failure
					// in either returns false while ShoriMode is still KAMOKUBETSU.
					if (!await this.KamokuControl.getShukeiSimDataAsync())
					{
						return false;
					}
					if (!await this.KamokuControl.getKamokubetsuSimulationDataAsync(kamokuCd, shumokuCd))
					{
						return false;
					}
					this.ShoriMode = SHORI_MODE.SIMULATION;
					this.SimulationFunc = simulationFunc;
					this.ChangeModeVisibility();
					this.headerControlVisibility(Visibility.Collapsed);
					// The account selectors' indexes go into the same fields used by the normal
					// path. On return they are applied to selectKbn_1 and selectKbn_2.
					this._selectKbn1SelectIndex = this.SelKamokuKbn_1.SelectedIndex;
					this._selectKbn2SelectIndex = this.SelKamokuKbn_2.SelectedIndex;
					this.Win.ComSimExecuste.IsEnabled = false;
					this.simulationSpread.Visibility = Visibility.Visible;
					// Only KAMOKU_TANKA and KAMOKU_SOUGAKU change the layout here. Any other
					// function leaves these controls as they were.
					switch (simulationFunc)
					{
					case SIMILATION_FUNC.KAMOKU_TANKA:
						this.grpPattern_2.Visibility = Visibility.Visible;
						this.Win.ComSimRowGroup.Visibility = Visibility.Visible;
						this.Win.ComSimJoken.Visibility = Visibility.Visible;
						this.Win.comSimDelete.Visibility = Visibility.Collapsed;
						this.SelKamokuKbn_1.IsEnabled = true;
						this.SelKamokuKbn_2.IsEnabled = true;
						this.simulationConChkSeparator.Visibility = Visibility.Visible;
						this.simulationConCheck.Visibility = Visibility.Visible;
						this.simulationConUnCheck.Visibility = Visibility.Visible;
						if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.norrovik)
						{
							this.Win.comSim_Hide7.Visibility = Visibility.Collapsed;
							this.Win.comSim_Hide8.Visibility = Visibility.Collapsed;
							this.Win.comSim_Hide9.Visibility = Visibility.Collapsed;
							this.Win.comSim_Hide10.Visibility = Visibility.Collapsed;
							this.Win.comSim_Hide11.Visibility = Visibility.Collapsed;
							this.Win.comSim_Hide12.Visibility = Visibility.Collapsed;
							this.Win.comSim_Hide13.Visibility = Visibility.Collapsed;
							this.Win.comSim_Hide14.Visibility = Visibility.Collapsed;
							this.Win.comSim_Hide15.Visibility = Visibility.Collapsed;
							this.Win.comSimTnKoteiGroup_Hide.Visibility = Visibility.Visible;
							this.Win.comSimTnKoteiGroup.Visibility = Visibility.Visible;
						}
						else
						{
							this.Win.comSimTnKoteiGroup_Hide.Visibility = Visibility.Collapsed;
							this.Win.comSimTnKoteiGroup.Visibility = Visibility.Collapsed;
							this.Win.comSimTnKoteiGroupIpan.Visibility = Visibility.Visible;
						}
						break;
					case SIMILATION_FUNC.KAMOKU_SOUGAKU:
						this.grpPattern_2.Visibility = Visibility.Collapsed;
						this.Win.ComSimRowGroup.Visibility = Visibility.Collapsed;
						this.Win.ComSimJoken.Visibility = Visibility.Visible;
						this.Win.comSimDelete.Visibility = Visibility.Collapsed;
						this.SelKamokuKbn_1.IsEnabled = true;
						this.SelKamokuKbn_2.IsEnabled = false;
						this.simulationConChkSeparator.Visibility = Visibility.Collapsed;
						this.simulationConCheck.Visibility = Visibility.Collapsed;
						this.simulationConUnCheck.Visibility = Visibility.Collapsed;
						if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.norrovik)
						{
							this.Win.comSim_Hide7.Visibility = Visibility.Hidden;
							this.Win.comSim_Hide8.Visibility = Visibility.Hidden;
							this.Win.comSim_Hide9.Visibility = Visibility.Hidden;
							this.Win.comSim_Hide10.Visibility = Visibility.Hidden;
							this.Win.comSim_Hide11.Visibility = Visibility.Hidden;
							this.Win.comSim_Hide12.Visibility = Visibility.Hidden;
							this.Win.comSim_Hide13.Visibility = Visibility.Hidden;
							this.Win.comSim_Hide14.Visibility = Visibility.Hidden;
							this.Win.comSim_Hide15.Visibility = Visibility.Hidden;
							this.Win.comSimTnKoteiGroup_Hide.Visibility = Visibility.Visible;
							this.Win.comSimTnKoteiGroup.Visibility = Visibility.Visible;
						}
						else
						{
							this.Win.comSimTnKoteiGroup_Hide.Visibility = Visibility.Collapsed;
							this.Win.comSimTnKoteiGroup.Visibility = Visibility.Collapsed;
							this.Win.comSimTnKoteiGroupIpan.Visibility = Visibility.Visible;
						}
						break;
					}
					// Follows the same OPT_CODE.GC selection rules as the normal path, applied to
					// the account selectors.
					if (ClientConstant.OPT_CODE.GC == ((App)Application.Current).OptionCode)
					{
						UdtHanyoNameRet[] source2 = Enumerable.ToArray<UdtHanyoNameRet>(Enumerable.Where<UdtHanyoNameRet>(this.BukenInitData.HanyoNameList, (UdtHanyoNameRet x) => x.KEY_NO == 2));
						int? kbn1SelectedValue2 = this.selectKbn_1.SelectedValue as int?;
						if (simulationFunc == SIMILATION_FUNC.KAMOKU_TANKA)
						{
							this.SelKamokuKbn_2.SelectionChanged -= this.selectKbn_SelectionChanged;
							this.SelKamokuKbn_2.ItemsSource = source2;
							this.SelKamokuKbn_2.SelectionChanged -= this.selectKbn_SelectionChanged;
							if (Settings.Default.ENV_SAME_SOURCE_AND_TARGET)
							{
								if (kbn1SelectedValue2 == 0 || kbn1SelectedValue2 == 1 || kbn1SelectedValue2 == 2)
								{
									this.SelKamokuKbn_2.SelectedValue = 3;
								}
								else
								{
									this.SelKamokuKbn_2.SelectedValue = kbn1SelectedValue2;
								}
							}
							else
							{
								var selectedKbn2 = Enumerable.FirstOrDefault(Enumerable.Where(Enumerable.Select(source2, (x, i) => new
								{
									kbn = x,
									index = i
								}), us => us.kbn.KEY_NO == kbn1SelectedValue2));
								if (selectedKbn2 == null)
								{
									this.SelKamokuKbn_2.SelectedIndex = 0;
								}
								else
								{
									UdtHanyoNameRet udtHanyoNameRet = Enumerable.FirstOrDefault<UdtHanyoNameRet>(Enumerable.Skip<UdtHanyoNameRet>(source2, selectedKbn2.index + 1));
									if (udtHanyoNameRet == null)
									{
										this.SelKamokuKbn_2.SelectedIndex = 0;
									}
									else
									{
										this.SelKamokuKbn_2.SelectedItem = udtHanyoNameRet;
									}
								}
							}
						}
						else if (simulationFunc == SIMILATION_FUNC.KAMOKU_SOUGAKU)
						{
							this.SelKamokuKbn_1.SelectionChanged -= this.selectKbn_SelectionChanged;
							this.SelKamokuKbn_1.ItemsSource = source2;
							this.SelKamokuKbn_1.SelectionChanged -= this.selectKbn_SelectionChanged;
							if (kbn1SelectedValue2 == 0 || kbn1SelectedValue2 == 1 || kbn1SelectedValue2 == 2)
							{
								this.SelKamokuKbn_1.SelectedValue = 3;
							}
						}
					}
					else if (simulationFunc == SIMILATION_FUNC.KAMOKU_TANKA)
					{
						// Without OPT_CODE.GC, this is the same copy-or-next rule as the normal
						// path, applied to SelKamokuKbn_2.
						if (Settings.Default.ENV_SAME_SOURCE_AND_TARGET)
						{
							this.SelKamokuKbn_2.SelectedIndex = this._selectKbn1SelectIndex;
						}
						else
						{
							List<UdtHanyoNameRet> list2 = Enumerable.ToList<UdtHanyoNameRet>(this.ViewModel.MototeiList);
							int lastIndex2 = list2.Count - 1;
							int foundIndex2 = list2.FindIndex(x => x.KEY_NO == this._selectKbn1SelectIndex);
							if (foundIndex2 == lastIndex2)
							{
								this.SelKamokuKbn_2.SelectedIndex = 0;
							}
							else
							{
								this.SelKamokuKbn_2.SelectedIndex = foundIndex2 + 1;
							}
						}
					}
					// Same handler wiring as the normal path, except that double-click is always
					// used and MouseLeftButtonUp is never attached.
					this.setSimulationSpreadCommands();
					this.simulationSpread.RowCollectionChanged += this.simulationSpread_RowCollectionChanged;
					this.simulationSpread.CheckBoxCellChecked += this.simulationSpread_CheckBoxCellChecked;
					this.simulationSpread.CheckBoxCellUnchecked += this.simulationSpread_CheckBoxCellUnchecked;
					this.simulationSpread.CellEditEnded += this.simulationSpread_CellEditEnded;
					this.simulationSpread.PreviewMouseDoubleClick += this.simulationSpread_PreviewMouseDoubleClick;
					this.simulationSpread.SelectionChanged += this.simulationSpread_SelectionChanged;
					this.setSimulationSpread();
					if (this.simulationSpread.ActiveRowIndex > -1)
					{
						this.simulationSpread.Dispatcher.Invoke(new Action(() => this.simulationSpread.ShowCell(this.simulationSpread.ActiveRowIndex, this.simulationSpread.ActiveColumnIndex, VerticalPosition.Nearest, HorizontalPosition.Nearest)), DispatcherPriority.Loaded);
					}
					this.Win.ComSimExecuste.IsEnabled = this.isComSimExecuteEnabled();
					return true;
				}
				finally
				{
					this.Win.ChangeScreenStateOnHighLoadProc(true);
					CommandManager.InvalidateRequerySuggested();
				}
			// Leaves the simulation. A visible account tree means the simulation was started from
			// the by-account view; otherwise the normal tree is renewed.
			case SHORI_MODE.SIMULATION:
				try
				{
					this.Win.ChangeScreenStateOnHighLoadProc(false);
					if (this.KamokuControl.Tree.Visibility == Visibility.Visible)
					{
						bool isShown;
						string statusPath;
						// The status path is "/name" for an aggregate node, and "/root name/node
						// name" for a leaf. For example, root "A" and leaf "B" give "/A/B".
						if (this.KamokuControl.CurrentNode.Children != null)
						{
							isShown = await this.KamokuControl.showShukeiDataAsync();
							statusPath = string.Format("/{0}", this.KamokuControl.CurrentNode.Tree.KAMOKU_NM);
							this.Win.SetStatusPath(statusPath);
							this.DataKbn = DATA_KBN.UCHIWAKE;
						}
						else
						{
							isShown = await this.KamokuControl.showKamokubetsuData(this.KamokuControl.CurrentNode.Tree);
							statusPath = string.Format("/{0}/{1}", this.KamokuControl.TreeData.First().Tree.KAMOKU_NM, this.KamokuControl.CurrentNode.Tree.KAMOKU_NM);
							this.Win.SetStatusPath(statusPath);
							this.DataKbn = DATA_KBN.MEISAI;
						}
						// Only a successful redisplay restores the saved mode, clears
						// SimulationFunc and shows the header again.
						if (isShown)
						{
							this.ShoriMode = this.SHORI_CODE;
							this.SimulationFunc = SIMILATION_FUNC.NONE;
							this.ChangeModeVisibility();
							this.grpPattern_2.Visibility = Visibility.Visible;
							this.headerControlVisibility(Visibility.Visible);
							this.selectKbn_1.IsEnabled = true;
							this.selectKbn_2.IsEnabled = true;
							if (ClientConstant.OPT_CODE.GC == ((App)Application.Current).OptionCode)
							{
								// Under OPT_CODE.GC, a selector may still hold the filtered list
								// from entry. A count that differs from HanyoNameList triggers a
								// reload of the full list, with the handler detached during the
								// swap.
								if (Enumerable.Count<object>(this.selectKbn_1.ItemsSource.Cast<object>()) != Enumerable.Count<UdtHanyoNameRet>(this.BukenInitData.HanyoNameList))
								{
									this.selectKbn_1.SelectionChanged -= this.selectKbn_SelectionChanged;
									this.selectKbn_1.ItemsSource = this.BukenInitData.HanyoNameList;
									this.selectKbn_1.SelectionChanged += this.selectKbn_SelectionChanged;
								}
								if (Enumerable.Count<object>(this.selectKbn_2.ItemsSource.Cast<object>()) != Enumerable.Count<UdtHanyoNameRet>(this.BukenInitData.HanyoNameList))
								{
									this.selectKbn_2.SelectionChanged -= this.selectKbn_SelectionChanged;
									this.selectKbn_2.ItemsSource = this.BukenInitData.HanyoNameList;
									this.selectKbn_2.SelectionChanged += this.selectKbn_SelectionChanged;
								}
							}
							// The saved indexes are set after any list reload and with the handler
							// attached, so selectKbn_SelectionChanged runs for them.
							this.selectKbn_1.SelectedIndex = this._selectKbn1SelectIndex;
							this.selectKbn_2.SelectedIndex = this._selectKbn2SelectIndex;
							// Both mouse handlers are removed whichever one was attached. Removing
							// a handler that is not attached has no effect on these events.
							this.simulationSpread.RowCollectionChanged -= this.simulationSpread_RowCollectionChanged;
							this.simulationSpread.CheckBoxCellChecked -= this.simulationSpread_CheckBoxCellChecked;
							this.simulationSpread.CheckBoxCellUnchecked -= this.simulationSpread_CheckBoxCellUnchecked;
							this.simulationSpread.CellEditEnded -= this.simulationSpread_CellEditEnded;
							this.simulationSpread.MouseLeftButtonUp -= this.simulationSpread_MouseLeftButtonUp;
							this.simulationSpread.PreviewMouseDoubleClick -= this.simulationSpread_PreviewMouseDoubleClick;
							this.simulationSpread.SelectionChanged -= this.simulationSpread_SelectionChanged;
						}
						else
						{
							// On failure, selectedNo is cleared and the panel stays in SIMULATION
							// mode.
							this.selectedNo = null;
							return false;
						}
					}
					else
					{
						// selectedNo records which row to reselect after the view is rebuilt.
						// GROUP reuses the start number recorded on entry.
						if (this.SimulationFunc == SIMILATION_FUNC.GROUP)
						{
							this.selectedNo = this.simulationStartRowUchiwakeMeisaiNo;
						}
						else if (this.SimulationFunc != SIMILATION_FUNC.SHIBORIKOMI_TANKA && this.SimulationFunc != SIMILATION_FUNC.SHIBORIKOMI_SURYO && this.SimulationFunc != SIMILATION_FUNC.KAMOKU_TANKA && this.SimulationFunc != SIMILATION_FUNC.KAMOKU_SOUGAKU)
						{
							switch (this.DataKbn)
							{
							case DATA_KBN.UCHIWAKE:
							{
								// The Join pairs grid rows with views by position, so row.Index
								// equals the view's index in UchiwakeView, then keeps the active
								// row. For example, ActiveRowIndex 4 yields the fifth view's
								// UCHIWAKE_NO. With no match, selectedNo keeps its previous value.
								VmSimulationUchiwakeView selectedUchiwake = this.simulationSpread.Rows
									.Join(this.SimulationControl.UchiwakeView.Select((view, index) => new { view, index }), row => row.Index, x => x.index, (row, x) => new { row, x })
									.Where(store => store.row.Index == this.simulationSpread.ActiveRowIndex)
									.Select(store => store.x.view)
									.FirstOrDefault();
								if (selectedUchiwake != null)
								{
									this.selectedNo = selectedUchiwake.Inf.UCHIWAKE_NO;
								}
								break;
							}
							case DATA_KBN.MEISAI:
							{
								VmSimulationMeisaiView selectedMeisai = this.simulationSpread.Rows
									.Join(this.SimulationControl.MeisaiView.Select((view, index) => new { view, index }), row => row.Index, x => x.index, (row, x) => new { row, x })
									.Where(store => store.row.Index == this.simulationSpread.ActiveRowIndex)
									.Select(store => store.x.view)
									.FirstOrDefault();
								if (selectedMeisai != null)
								{
									this.selectedNo = selectedMeisai.Inf.MEISAI_NO;
								}
								break;
							}
							}
						}
						else if (this.SHORI_CODE == SHORI_MODE.KAMOKUBETSU)
						{
							if (this.KamokuControl.CurrentNode.Children != null)
							{
								VmSimulationKamokuShukeiView shukeiViewMainRow = this.SimulationControl.GetShukeiViewMainRow(this.spread.ActiveRowIndex);
								// For an aggregate row, the first key of its Inf dictionary is
								// widened to long. Enumerable.First throws if that dictionary is
								// empty.
								this.selectedNo = new long?((long)Enumerable.First<int>(shukeiViewMainRow.Inf.Keys));
							}
							else
							{
								VmSimulationKamokuMeisaiView kamokuMeisaiViewMainRow = this.SimulationControl.GetKamokuMeisaiViewMainRow(this.spread.ActiveRowIndex);
								this.selectedNo = kamokuMeisaiViewMainRow.Key;
							}
						}
						bool isRenewed;
						// One option code renews the tree through RenewCurrentNodeAsync_OP5; all
						// others use RenewCurrentNodeAsync.
						if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.garretia)
						{
							isRenewed = await this.RenewCurrentNodeAsync_OP5();
						}
						else
						{
							isRenewed = await this.RenewCurrentNodeAsync();
						}
						// This restores the saved mode and view, on the same steps as the
						// account-tree case, once the renew succeeds.
						if (isRenewed)
						{
							this.ShoriMode = this.SHORI_CODE;
							this.SimulationFunc = SIMILATION_FUNC.NONE;
							this.ChangeModeVisibility();
							this.grpPattern_2.Visibility = Visibility.Visible;
							this.headerControlVisibility(Visibility.Visible);
							this.selectKbn_1.IsEnabled = true;
							this.selectKbn_2.IsEnabled = true;
							if (ClientConstant.OPT_CODE.GC == ((App)Application.Current).OptionCode)
							{
								if (Enumerable.Count<object>(this.selectKbn_1.ItemsSource.Cast<object>()) != Enumerable.Count<UdtHanyoNameRet>(this.BukenInitData.HanyoNameList))
								{
									this.selectKbn_1.SelectionChanged -= this.selectKbn_SelectionChanged;
									this.selectKbn_1.ItemsSource = this.BukenInitData.HanyoNameList;
									this.selectKbn_1.SelectionChanged += this.selectKbn_SelectionChanged;
								}
								if (Enumerable.Count<object>(this.selectKbn_2.ItemsSource.Cast<object>()) != Enumerable.Count<UdtHanyoNameRet>(this.BukenInitData.HanyoNameList))
								{
									this.selectKbn_2.SelectionChanged -= this.selectKbn_SelectionChanged;
									this.selectKbn_2.ItemsSource = this.BukenInitData.HanyoNameList;
									this.selectKbn_2.SelectionChanged += this.selectKbn_SelectionChanged;
								}
							}
							this.selectKbn_1.SelectedIndex = this._selectKbn1SelectIndex;
							this.selectKbn_2.SelectedIndex = this._selectKbn2SelectIndex;
							this.simulationSpread.RowCollectionChanged -= this.simulationSpread_RowCollectionChanged;
							this.simulationSpread.CheckBoxCellChecked -= this.simulationSpread_CheckBoxCellChecked;
							this.simulationSpread.CheckBoxCellUnchecked -= this.simulationSpread_CheckBoxCellUnchecked;
							this.simulationSpread.CellEditEnded -= this.simulationSpread_CellEditEnded;
							this.simulationSpread.MouseLeftButtonUp -= this.simulationSpread_MouseLeftButtonUp;
							this.simulationSpread.PreviewMouseDoubleClick -= this.simulationSpread_PreviewMouseDoubleClick;
							this.simulationSpread.SelectionChanged -= this.simulationSpread_SelectionChanged;
						}
						else
						{
							// A failed renew clears selectedNo and returns false, leaving the
							// panel in SIMULATION mode.
							this.selectedNo = null;
							return false;
						}
					}
					return true;
				}
				finally
				{
					this.Win.ChangeScreenStateOnHighLoadProc(true);
					CommandManager.InvalidateRequerySuggested();
				}
			// Any other mode does nothing and reports success.
			default:
				return true;
			}
		}
	}
}
