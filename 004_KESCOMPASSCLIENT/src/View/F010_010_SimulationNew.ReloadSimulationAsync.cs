/*
 * Reloads the simulation window and recalculates its overhead costs. It first clears the per-load
 * state and picks the property info: the app-wide one, or the one from an owning estimate window.
 * It then loads the lists and the rounding settings, and if either fails it shows a load error,
 * closes the window and returns false. Next it sets number and text cell types on the spreads,
 * binds the copy, paste and clear keys, reads the source and destination selections, and attaches
 * the background worker's handlers. Finally it runs InitData and, where subtotal data exists and
 * the worker is idle, fetches overhead data and totals it.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Editors;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Command;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

namespace K_ESCOMPASS_CLIENT.View
{
  /// <summary>
  /// 画面イベント宣言クラス
  /// </summary>
  public partial class F010_010_SimulationNew : KXamRibbonWindow
  {
    /// <summary>
    /// 画面を再初期化し、諸経費を再計算する
    /// </summary>
    private async Task<bool> reloadSimulationAsync()
    {
      // Alternating row styles and the three index lists start empty, so a reload does not add
      // onto the previous load's state.
      simulationSpread.AlternatingRows.Clear();
      bukenInfo = ((App)Application.Current).bukenInfo;
      hontaiGamenIndex = new List<int>();
      ishikiGamenIndex = new List<int>();
      kohiGamenIndex = new List<int>();

      // 見積画面から呼ばれた場合は見積画面の物件情報を使用する
      E010_010_InputMitsumori mitsumoriWindow = Owner as E010_010_InputMitsumori;
      // Each link is null-checked because Owner may not be an estimate window; if any check fails,
      // the app-wide bukenInfo read above is kept.
      if (mitsumoriWindow != null && mitsumoriWindow.ActivePanel != null && mitsumoriWindow.ActivePanel.BukenInfo != null)
      {
        bukenInfo = mitsumoriWindow.ActivePanel.BukenInfo;
        // ToDictionary throws if two entries share the same HANYO_MEISHO_KBN key.
        MototeiName = mitsumoriWindow.ActivePanel.ViewModel.MototeiList.ToDictionary(x => x.HANYO_MEISHO_KBN);
      }

      groupNo = new List<int?>();
      hasShokeiData = false;
      // The property names are appended to the existing Title with +=, not put in place of it.
      Title += string.Format("{0}{1}{2}", Display.TXT_SPACE, bukenInfo.BUKEN_NM_1, bukenInfo.BUKEN_NM_2);

      // When list loading fails, nothing below runs: the window is closed and false returned.
      if (!await initListAsync())
      {
        MessageBox.Show(Message.EZ999_003, Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
        Close();
        return false;
      }

      // 端数計算の初期化
      HasuKeisan = new HasuKeisan();
      // The rounding helper is built from the rounding info for this property number. Its HasError
      // flag is checked straight after and handled like a list failure.
      HasuKeisan.Initialize(await getHasuKbnInfAsync(bukenInfo.BUKEN_NO));
      if (HasuKeisan.HasError)
      {
        MessageBox.Show(Message.EZ999_003, Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
        Close();
        return false;
      }

      // 金額
      NumberCellType kingakuCellType = new NumberCellType();
      kingakuCellType.SpinButtonVisibility = CellButtonVisibility.NotShown;
      kingakuCellType.AllowDeleteToNull = true;
      kingakuCellType.FieldSet = new NumberFieldSet(FORMAT1);
      kingakuCellType.MaxValue = 999999999999m;
      kingakuCellType.MinValue = -999999999999m;
      kingakuCellType.AllowSpin = false;

      // 率（小数）
      NumberCellType rateCellType = new NumberCellType();
      rateCellType.SpinButtonVisibility = CellButtonVisibility.NotShown;
      rateCellType.AllowDeleteToNull = false;
      rateCellType.FieldSet = new NumberFieldSet(FORMAT2);
      rateCellType.MaxValue = 99.999m;
      rateCellType.MinValue = -99.999m;
      rateCellType.AllowSpin = false;

      // 明細数値
      NumberCellType detailCellType = new NumberCellType();
      detailCellType.SpinButtonVisibility = CellButtonVisibility.NotShown;
      detailCellType.AllowDeleteToNull = false;
      detailCellType.FieldSet = new NumberFieldSet(FORMAT4);
      // Detail values allow nine integer digits and ten decimal places.
      detailCellType.MaxValue = 999999999.9999999999m;
      detailCellType.MinValue = -999999999.9999999999m;
      detailCellType.AllowSpin = false;

      // 率（百分率）
      NumberCellType percentCellType = new NumberCellType();
      percentCellType.SpinButtonVisibility = CellButtonVisibility.NotShown;
      percentCellType.AllowDeleteToNull = false;
      percentCellType.FieldSet = new NumberFieldSet(FORMAT6);
      percentCellType.MaxValue = 9999.9m;
      percentCellType.MinValue = -9999.9m;
      percentCellType.AllowSpin = false;

      // 率（小数）
      NumberCellType decimalRateCellType = new NumberCellType();
      decimalRateCellType.SpinButtonVisibility = CellButtonVisibility.NotShown;
      decimalRateCellType.AllowDeleteToNull = false;
      decimalRateCellType.FieldSet = new NumberFieldSet(FORMAT9);
      decimalRateCellType.MaxValue = 99.999m;
      decimalRateCellType.MinValue = -99.999m;
      decimalRateCellType.AllowSpin = false;

      TextCellType multilineCellType = new TextCellType();
      multilineCellType.Multiline = true;
      // One TextCellType instance is shared by columns 29 and 15, so a property change on it
      // affects both columns.
      simulationSpread.Columns[29].CellType = multilineCellType;

      TextCellType singleLineCellType = new TextCellType();
      singleLineCellType.Multiline = false;
      simulationSpread.Columns[1].CellType = singleLineCellType;
      simulationSpread.Columns[15].CellType = multilineCellType;

      TextCellType singleLineCellType2 = new TextCellType();
      singleLineCellType2.Multiline = false;
      simulationSpread.Columns[3].CellType = singleLineCellType2;

      // The same amount cell type instance is shared across the property, level, target and
      // simulation spreads.
      bukenSpread.Columns[0].CellType = kingakuCellType;
      bukenSpread.Columns[1].CellType = kingakuCellType;
      bukenSpread.Columns[2].CellType = kingakuCellType;
      kaisouSpread.Columns[0].CellType = kingakuCellType;
      kaisouSpread.Columns[1].CellType = kingakuCellType;
      kaisouSpread.Columns[2].CellType = kingakuCellType;
      targetSpread.Columns[0].CellType = kingakuCellType;
      targetSpread.Columns[1].CellType = kingakuCellType;
      simulationSpread.Columns[5].CellType = kingakuCellType;
      simulationSpread.Columns[7].CellType = kingakuCellType;
      simulationSpread.Columns[8].CellType = kingakuCellType;
      simulationSpread.Columns[9].CellType = kingakuCellType;
      simulationSpread.Columns[10].CellType = kingakuCellType;
      simulationSpread.Columns[13].CellType = kingakuCellType;
      simulationSpread.Columns[33].CellType = kingakuCellType;
      simulationSpread.Columns[25].CellType = kingakuCellType;
      simulationSpread.Columns[26].CellType = kingakuCellType;
      simulationSpread.Columns[22].CellType = kingakuCellType;
      simulationSpread.Columns[24].CellType = kingakuCellType;
      simulationSpread.Columns[23].CellType = kingakuCellType;
      simulationSpread.Columns[4].CellType = rateCellType;

      // Columns 6 and 12 are set only for DECIMAL or PERCENT; for any other display type they keep
      // the cell type they already had.
      if (TeikaRtDispType == TEIKA_RT_DISP_TYPE.DECIMAL)
      {
        simulationSpread.Columns[6].CellType = rateCellType;
        simulationSpread.Columns[12].CellType = rateCellType;
      }
      else if (TeikaRtDispType == TEIKA_RT_DISP_TYPE.PERCENT)
      {
        simulationSpread.Columns[6].CellType = percentCellType;
        simulationSpread.Columns[12].CellType = percentCellType;
      }

      simulationSpread.Columns[11].CellType = percentCellType;
      // Any display type other than PERCENT, DECIMAL included, falls back to decimalRateCellType
      // for columns 14 and 17 to 21.
      simulationSpread.Columns[14].CellType = TeikaRtDispType == TEIKA_RT_DISP_TYPE.PERCENT ? percentCellType : decimalRateCellType;
      simulationSpread.Columns[30].CellType = detailCellType;
      simulationSpread.Columns[16].CellType = percentCellType;
      simulationSpread.Columns[17].CellType = TeikaRtDispType == TEIKA_RT_DISP_TYPE.PERCENT ? percentCellType : decimalRateCellType;
      simulationSpread.Columns[18].CellType = TeikaRtDispType == TEIKA_RT_DISP_TYPE.PERCENT ? percentCellType : decimalRateCellType;
      simulationSpread.Columns[19].CellType = TeikaRtDispType == TEIKA_RT_DISP_TYPE.PERCENT ? percentCellType : decimalRateCellType;
      simulationSpread.Columns[20].CellType = TeikaRtDispType == TEIKA_RT_DISP_TYPE.PERCENT ? percentCellType : decimalRateCellType;
      simulationSpread.Columns[21].CellType = TeikaRtDispType == TEIKA_RT_DISP_TYPE.PERCENT ? percentCellType : decimalRateCellType;

      // コピー・貼り付け・クリアのキー割り当て
      F010_010_New_Copy copyCommand = new F010_010_New_Copy(this);
      // Ctrl+C and Ctrl+V are routed to the window's own commands. The grid's built-in cut, copy
      // and paste is then switched off so only these commands handle the keys.
      addFunction(simulationSpread, copyCommand, null, Key.C, ModifierKeys.Control);
      F010_010_New_Paste pasteCommand = new F010_010_New_Paste(this);
      addFunction(simulationSpread, pasteCommand, null, Key.V, ModifierKeys.Control);
      simulationSpread.CanUserCutCopyPaste = false;
      F010_010_ClearCell clearCommand = new F010_010_ClearCell(this);
      // Delete, with no modifier, runs the clear command.
      addFunction(simulationSpread, clearCommand, null, Key.Delete, null);

      canClear = true;
      rouAllDispFlg = false;
      setUserSettings();

      // The estimate display is hidden when the Owner's string form equals the menu window's full
      // type name.
      if (Owner.ToString() == "K_ESCOMPASS_CLIENT.View.B010_010_EscortMenu")
      {
        mitsumoridisp.Visibility = Visibility.Collapsed;
      }

      // Both combo boxes must have a SelectedValue whose string parses as an integer, or int.Parse
      // throws.
      inMotoKbn = int.Parse(source.SelectedValue.ToString());
      outMotoKbn = int.Parse(dest.SelectedValue.ToString());
      realtimeCalcFlg = false;

      // Each handler is removed before it is added. Because delegates compare equal by target and
      // method, the new instance removes an earlier one, so repeated reloads keep exactly one
      // subscription each.
      getSimulationDataBg.WorkerReportsProgress = true;
      getSimulationDataBg.DoWork -= new DoWorkEventHandler(getSimulationDataBg_DoWork);
      getSimulationDataBg.DoWork += new DoWorkEventHandler(getSimulationDataBg_DoWork);
      getSimulationDataBg.ProgressChanged -= new ProgressChangedEventHandler(getSimulationDataBg_ProgressChanged);
      getSimulationDataBg.ProgressChanged += new ProgressChangedEventHandler(getSimulationDataBg_ProgressChanged);

      await InitData();

      // Overhead data is fetched here only if InitData found subtotal data and the background
      // worker is not running.
      if (hasShokeiData && !isSimulationDataBgWork)
      {
        await getShokeihiData(true);
        setTotalKingaku();
      }

      // The change trackers for the two simulation data sets start empty after every reload.
      changedKohiSimData = new WsSimulationData();
      changedIshikiSimData = new WsSimulationData();

      // The recalculation notice is shown only on the success path, just before true is returned.
      MessageBox.Show("諸経費を再計算しました。", Display.WIN_F010_010, MessageBoxButton.OK, MessageBoxImage.Information);
      return true;
    }

    /// <summary>
    /// 簡易シミュレーションデータを取得する
    /// </summary>
    private async void startGetSimulationLite()
    {
      // Being async void, this method cannot be awaited by its caller, and any exception from
      // GetSimulationData is not returned to that caller.
      await GetSimulationData();
    }
  }
}
