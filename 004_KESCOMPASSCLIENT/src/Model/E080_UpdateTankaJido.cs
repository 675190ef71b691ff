/*
 * Builds the grid in which the user checks Uchiwake or Meisai rows of the current estimate, and
 * drives the dialog that runs the update on the checked rows. Panel.DataKbn chooses the mode, and
 * every method branches on it. SetUpdateTnJidoSpread first rebuilds the columns from template
 * Column objects, then builds view-model rows from Panel.DataControl and binds them as
 * ItemsSource. The IS_SELECT checkbox column gates the ComUpdTnJidoExecute button: each check,
 * uncheck or edit path re-evaluates it through isCellForIsSelectChecked or sets it directly.
 * ShowTankaMstJidoSetJokenWindow copies Panel state into this model's properties, collects the
 * keys of checked rows and hands the whole model to a modal dialog. Tree navigation either selects
 * a tree node or changes Panel.OyaMeisaiNo and rebuilds the rows through rebuildSpreadData.
 */
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Editors;
using SYMETEC_COMMON_LIB.DataObject.Base;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.Command;
using K_ESCOMPASS_CLIENT.Common.Converter;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

using Window = System.Windows.Window;

/// <summary>
/// 単価自動更新View用Modelクラス
/// </summary>
namespace K_ESCOMPASS_CLIENT.Model
{
  /// <summary>
  /// Stateless apart from the properties below. Win and Panel must be assigned before any method
  /// runs, because nearly every member reads the grid, the tree, the data sets or the execute
  /// button through them. UchiwakeViewList and MeisaiViewList are replaced as a whole on each
  /// rebuild and are the rows the grid is bound to.
  /// </summary>
  public class E080_UpdateTankaJido
  {
    /// <summary>単価自動更新機能</summary>
    public enum UpdateTankaJidoFunc
    {
      /// <summary>復帰</summary>
      RETURN,

      /// <summary>コピー</summary>
      COPY,

      /// <summary>切り取り</summary>
      CUT,

      /// <summary>貼り付け</summary>
      PASTE,

      /// <summary>クリア</summary>
      CLEAR,

      /// <summary>選択チェック</summary>
      CHECK,

      /// <summary>選択チェック解除</summary>
      UNCHECK,

      /// <summary>全て選択</summary>
      ALL_CHECK,

      /// <summary>全て選択解除</summary>
      ALL_UNCHECK,

      /// <summary>設定条件</summary>
      SHOW_DIG_DISPLAY,

      /// <summary>実行</summary>
      SHOW_DIG_EXECUTE,
    }

    /// <summary>
    /// 選択チェック
    /// </summary>
    public const string COLUMN_NM_IS_SELECT = "IS_SELECT";

    /// <summary>
    /// Serves as the TEKIYO column name, as the ItemName stored in each VmSplitValue, and as a key
    /// both for the multiline cell type and for row-height adjustment. Changing it affects all four
    /// places at once.
    /// </summary>
    private const string KEY_TEKIYO_NM = "TEKIYO_NM";

    /// <summary>
    /// Lower bound for every numeric column built through CreateNumberCell: twelve integer digits
    /// and four fraction digits, negative.
    /// </summary>
    private static readonly decimal DEC_MIN_VALUE = -999999999999.9999m;
    /// <summary>
    /// Upper bound paired with DEC_MIN_VALUE, so the numeric cells accept the symmetric range
    /// ±999999999999.9999.
    /// </summary>
    private static readonly decimal DEC_MAX_VALUE = 999999999999.9999m;
    /// <summary>
    /// Used only for the Koseihi columns. CreateNumberCell passes it to both the edit field set and
    /// the display field set.
    /// </summary>
    private const string PERCENT_FORMAT = "##0.##,,,-,";
    /// <summary>
    /// Used for the TN and KG amount columns, which are locked, so it mainly governs how those
    /// values are displayed.
    /// </summary>
    private const string SHOSU_KETA_INPUT_FORMAT = "###,###,###,##0.####,,,-,";

    // プロパティ
    public E010_010_InputMitsumori Win { get; set; }
    public E010_MitsumoriPanel Panel { get; set; }
    /// <summary>
    /// Reads Panel.updateTnJidoSpread, while the methods of this class go through
    /// Panel.UpdateTnJidoSpread instead.
    /// </summary>
    public GC_CLIENT_CUSTOM.KSpreadGrid Spread { get { return Panel.updateTnJidoSpread; } }

    public IEnumerable<UdtMstHasuKbnDetail> HasuChoseiKbnDetailList { get; set; }
    public IEnumerable<UdtHanyoNameRet> MarumeKbnList { get; set; }

    /// <summary>
    /// BukenInfo, CurrentUchiwakeNo, MotoTeiList and SelectMotoTeiKbn are copied from Panel by
    /// ShowTankaMstJidoSetJokenWindow just before the dialog receives this model, so they hold
    /// whatever Panel held at that moment.
    /// </summary>
    public UdtBukenInf BukenInfo { get; set; }
    public long? CurrentUchiwakeNo { get; set; }

    public IEnumerable<UdtHanyoNameRet> MotoTeiList { get; set; }
    public UdtHanyoNameRet SelectMotoTeiKbn { get; set; }
    /// <summary>
    /// Assigned only on the SHOW_DIG_EXECUTE path, and only when at least one row is checked.
    /// Opening the dialog with SHOW_DIG_DISPLAY leaves the previous value in place.
    /// </summary>
    public IReadOnlyCollection<UdtKeyBukenUchiwakeMeisaiPrm> BukenUchiwakeMeisaiPrmList { get; set; }

    /// <summary>
    /// Replaced by a new collection in MakeUchiwakeView. Whoever rebuilds it must also re-assign
    /// ItemsSource, as SetUpdateTnJidoSpread and rebuildSpreadData do.
    /// </summary>
    public ObservableCollection<VmUpdateTnJidoUchiwakeView> UchiwakeViewList { get; private set; }
    /// <summary>
    /// Filled by MakeMeisaiView with only the children of Panel.OyaMeisaiNo, so its contents follow
    /// the drill-down level currently shown.
    /// </summary>
    public ObservableCollection<VmUpdateTnJidoMeisaiView> MeisaiViewList { get; private set; }

    /// <summary>
    /// グリッドのItemsSource用プロパティ
    /// </summary>
    public IEnumerable<KViewModelBase> ViewList
    {
      // Never returns null. An unbuilt list yields a fresh empty collection, so callers such as
      // OnRowCollectionChanged can enumerate it without a null check.
      get
      {
        // Only UCHIWAKE picks the Uchiwake list. Every other DataKbn value, None included, falls
        // to the Meisai list.
        switch (Panel.DataKbn)
        {
          case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
            if (UchiwakeViewList == null) return new ObservableCollection<VmUpdateTnJidoUchiwakeView>();
            return UchiwakeViewList;
          default:
            if (MeisaiViewList == null) return new ObservableCollection<VmUpdateTnJidoMeisaiView>();
            return MeisaiViewList;
        }
      }
    }

    /// <summary>
    /// 単価自動更新モーダルスプレッドコマンド設定
    /// </summary>
    public void SetSpreadCommands()
    {
      // Appends bindings to the grid's InputBindings and removes none, so each call adds a further
      // set. Delete, Ctrl+X and Ctrl+V each get their own E080_010_UpdateTankaJidoFunc instance,
      // told apart by CommandParameter. Shift+Insert and Shift+Delete are bound to Z000_None so
      // those gestures reach that command rather than the grid's own handling.
      GC_CLIENT_CUSTOM.KSpreadGrid spread = Panel.UpdateTnJidoSpread;

      //Deleteキー
      spread.InputBindings.Add(
        new InputBinding(
          new E080_010_UpdateTankaJidoFunc(Win),
          new KeyGesture(Key.Delete))
          { CommandParameter = UpdateTankaJidoFunc.CLEAR }
      );
      //ctrl+X
      spread.InputBindings.Add(
        new InputBinding(
          new E080_010_UpdateTankaJidoFunc(Win),
          new KeyGesture(Key.X, ModifierKeys.Control))
          { CommandParameter = UpdateTankaJidoFunc.CUT }
      );
      //ctrl+V
      spread.InputBindings.Add(
        new InputBinding(
          new E080_010_UpdateTankaJidoFunc(Win),
          new KeyGesture(Key.V, ModifierKeys.Control))
          { CommandParameter = UpdateTankaJidoFunc.PASTE }
      );
      //Shift+INSキー
      spread.InputBindings.Add(new InputBinding(new Z000_None(), new KeyGesture(Key.Insert, ModifierKeys.Shift)));
      //Shift+DELキー
      spread.InputBindings.Add(new InputBinding(new Z000_None(), new KeyGesture(Key.Delete, ModifierKeys.Shift)));

      // One MoveTree instance serves F9, F11 and F12, and the MOVE_TREE parameter selects the
      // direction. Inside this class that direction reaches MoveTreeAsync. UNDER_NODE has no key
      // bound here.
      E010_010_MoveTree command = new E010_010_MoveTree(Win);
      //ルートに移動(F9)
      spread.InputBindings.Add(
          new InputBinding(
              command, new KeyGesture(Key.F9))
          { CommandParameter = E010_MitsumoriCommon.MOVE_TREE.UPPER_NODE }
      );
      //1つ上に移動(F11)
      spread.InputBindings.Add(
          new InputBinding(
              command, new KeyGesture(Key.F11))
          { CommandParameter = E010_MitsumoriCommon.MOVE_TREE.UP }
      );
      //1つ下に移動(F12)
      spread.InputBindings.Add(
          new InputBinding(
              command, new KeyGesture(Key.F12))
          { CommandParameter = E010_MitsumoriCommon.MOVE_TREE.DOWN }
      );
    }

    /// <summary>
    /// 単価更新スプレッド設定
    /// </summary>
    public void SetUpdateTnJidoSpread()
    {
      // カラム情報設定
      setUpdateTnJidoSpreadColumn();

      // Runs after the columns are rebuilt, because the rows bind through the DataField paths set
      // on those columns. The branch that runs decides which list becomes ItemsSource. After any
      // branch the execute button is turned off, so it stays off until a check or edit event
      // re-evaluates it.
      switch (this.Panel.DataKbn)
      {
        case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
          // 行情報取得
          MakeUchiwakeView(Panel.SelectTargetMotoTeiKbn_1ForItem);
          // ItemsSource を設定
          Panel.UpdateTnJidoSpread.ItemsSource = this.UchiwakeViewList;
          break;
        case E010_MitsumoriCommon.DATA_KBN.MEISAI:
          // 行情報取得
          MakeMeisaiView(Panel.SelectTargetMotoTeiKbn_1ForItem);
          // ItemsSource を設定
          Panel.UpdateTnJidoSpread.ItemsSource = this.MeisaiViewList;
          break;
      }

      // 単価更新自動ボタンを非活性にしておく
      this.Win.ComUpdTnJidoExecute.IsEnabled = false;
    }

    /// <summary>
    /// CheckBoxの項目は全てチェック済みに
    /// </summary>
    public void SetAllCellCheckBoxCheckForIsSelect()
    {
      // Wholesale "check all". It writes true into every IS_SELECT cell whose effective cell type
      // is a checkbox, then enables the execute button directly instead of asking
      // isCellForIsSelectChecked.
      string checkColName = null;

      switch (this.Panel.DataKbn)
      {
        case E010_MitsumoriCommon.DATA_KBN.None:
          return;
        case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
        case E010_MitsumoriCommon.DATA_KBN.MEISAI:
          checkColName = COLUMN_NM_IS_SELECT;

          GC_CLIENT_CUSTOM.KSpreadGrid spread = Panel.UpdateTnJidoSpread;
          // Walks grid rows rather than view models. A row whose IS_SELECT cell has another
          // effective cell type is left unchanged.
          for (int i = 0; i < spread.RowCount; i++)
          {
            Cell cell = spread[i, checkColName];
            if (cell.InheritedCellType is CheckBoxCellType)
            {
              cell.Value = true;
            }
          }

          // 「実行」ボタンを活性に
          this.Win.ComUpdTnJidoExecute.IsEnabled = true;

          break;
        default:
          break;
      }
    }

    /// <summary>
    /// CheckBoxの項目は全て未チェックに
    /// </summary>
    public void SetAllCellCheckBoxUnCheckForIsSelect()
    {
      // Mirror of the check-all method: writes false into every checkbox cell and disables the
      // button directly, which matches isCellForIsSelectChecked once no cell is true.
      string checkColName = null;

      switch (this.Panel.DataKbn)
      {
        case E010_MitsumoriCommon.DATA_KBN.None:
          return;
        case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
        case E010_MitsumoriCommon.DATA_KBN.MEISAI:
          checkColName = COLUMN_NM_IS_SELECT;

          GC_CLIENT_CUSTOM.KSpreadGrid spread = Panel.UpdateTnJidoSpread;
          // Same row walk as the check-all method; the only difference is the value written.
          for (int i = 0; i < spread.RowCount; i++)
          {
            Cell cell = spread[i, checkColName];
            if (cell.InheritedCellType is CheckBoxCellType)
            {
              cell.Value = false;
            }

          }

          // 「実行」ボタンを非活性に
          this.Win.ComUpdTnJidoExecute.IsEnabled = false;

          break;
        default:
          break;
      }
    }

    /// <summary>
    /// 単価一括設定条件モーダル表示
    /// </summary>
    public async Task<bool> ShowTankaMstJidoSetJokenWindow(UpdateTankaJidoFunc func)
    {
      // 前Modelクラスへのデータセット
      BukenInfo = this.Panel.BukenInfo;
      // MotoTeiList and SelectMotoTeiKbn come from the panel's own selections, so the dialog sees
      // the same motoTeiKbn that was used to build the column headers and rows.
      MotoTeiList = this.Panel.ViewModel.MototeiList;
      SelectMotoTeiKbn = this.Panel.SelectTargetMotoTeiKbn_1ForItem;
      // Panel.CurrentNode must be non-null here, because its Tree.UCHIWAKE_NO is read without a
      // check.
      CurrentUchiwakeNo = this.Panel.CurrentNode.Tree.UCHIWAKE_NO;

      // 編集中かもしれないのでセルの編集を確定させる
      this.Panel.UpdateTnJidoSpread.CommitCellEdit(commitImmediate: true);

      // 実行ボタンから起動、かつ単価自動更新対象の明細又は内訳がない場合はモーダルを表示しない
      IReadOnlyCollection<UdtKeyBukenUchiwakeMeisaiPrm> bukenUchiwakeMeisaiPrmList = null;
      // Order matters. The pending cell edit is committed first, so
      // getSelectKeyBukenUchiwakeMeisaiPrms, which reads IsSelect on the view models, sees a
      // checkbox the user has just clicked. In SHOW_DIG_DISPLAY mode no rows are collected and the
      // dialog always opens.
      if (func == UpdateTankaJidoFunc.SHOW_DIG_EXECUTE)
      {
        bukenUchiwakeMeisaiPrmList = getSelectKeyBukenUchiwakeMeisaiPrms();

        // A null result means no row is checked, or DataKbn is neither mode. The dialog is not
        // shown and the caller receives false.
        if (bukenUchiwakeMeisaiPrmList == null)
        {
          return false;
        }

        this.BukenUchiwakeMeisaiPrmList = bukenUchiwakeMeisaiPrmList;
      }

      // The dialog gets the mode and BukenInfo through its constructor and reaches every other
      // property through Model, including BukenUchiwakeMeisaiPrmList when executing.
      K_ESCOMPASS_CLIENT.View.E080_010_TankaMstJidoSetJoken win010 = new K_ESCOMPASS_CLIENT.View.E080_010_TankaMstJidoSetJoken(func, BukenInfo);
      win010.Model = this;

      // Owner and CenterOwner keep the modal tied to the main window. ShowDialog blocks until the
      // dialog closes.
      win010.Owner = this.Panel.Win;
      win010.WindowStartupLocation = WindowStartupLocation.CenterOwner;
      bool? result = win010.ShowDialog();
      // A null or false dialog result returns false with no refresh.
      if (result == true)
      {
        // Only an execute run refreshes the estimate. The refresh is awaited before the button
        // state is recomputed, so the check state of the grid at that point decides the button. A
        // display run returns true untouched.
        if (func == UpdateTankaJidoFunc.SHOW_DIG_EXECUTE)
        {
          // 見積画面リフレッシュ
          await this.Panel.RefreshMitsumori();

          // 「実行」ボタンの活性・非活性を判定する
          this.Win.ComUpdTnJidoExecute.IsEnabled = this.isCellForIsSelectChecked();
        }

        return true;
      }
      return false;
    }

    /// <summary>
    /// 単価更新モーダルのスプレッド内で選択されていた行をチェックする
    /// </summary>
    public void SpreadSelectRangesChecked()
    {
      // Checks that the IS_SELECT column exists before reading it. Without it, the method skips
      // straight to the button re-evaluation.
      if (Panel.UpdateTnJidoSpread.Cells.Columns.Any(column => (column.Name == COLUMN_NM_IS_SELECT)))
      {
        Column checkCol = Panel.UpdateTnJidoSpread.Cells.Columns[COLUMN_NM_IS_SELECT];
        // 選択セルが CheckboxCellでない場合は中断する
        if (!(checkCol.CellType is CheckBoxCellType))
        {
          return;
        }

        ReadOnlyCollection<CellRange> ranges = Panel.UpdateTnJidoSpread.SelectedRanges;
        // Panel.GetCellRowIndex turns the selected ranges into row indexes. When none come back,
        // the method returns without touching the button.
        ReadOnlyCollection<int> rowIndexs = Panel.GetCellRowIndex(ranges);
        if (rowIndexs.Count == 0) return;

        Cell checkCell;
        foreach (int rowIndex in rowIndexs)
        {
          checkCell = Panel.UpdateTnJidoSpread[rowIndex, COLUMN_NM_IS_SELECT];
          // Writes through the grid cell. The button check below reads these same cell values, so
          // it already sees the new state.
          checkCell.Value = true;
        }
      }

      // 自画面の全単価自動更新セルがチェックされていない場合は非活性にする
      this.Win.ComUpdTnJidoExecute.IsEnabled = this.isCellForIsSelectChecked();
    }

    /// <summary>
    /// 単価更新モーダルのスプレッド内で選択されていた行のチェックを外す
    /// </summary>
    public void SpreadSelectRangesUnChecked()
    {
      // Same structure as SpreadSelectRangesChecked, writing false into the selected rows. Its
      // early returns likewise leave the button as it was.
      if (Panel.UpdateTnJidoSpread.Cells.Columns.Any(column => (column.Name == COLUMN_NM_IS_SELECT)))
      {
        Column checkCol = Panel.UpdateTnJidoSpread.Cells.Columns[COLUMN_NM_IS_SELECT];
        // 選択セルが CheckboxCellでない場合は中断する
        if (!(checkCol.CellType is CheckBoxCellType))
        {
          return;
        }

        ReadOnlyCollection<CellRange> ranges = Panel.UpdateTnJidoSpread.SelectedRanges;
        // Reuses the panel's range-to-row conversion, so several overlapping selected ranges are
        // handled the same way as in the check variant.
        ReadOnlyCollection<int> rowIndexs = Panel.GetCellRowIndex(ranges);
        if (rowIndexs.Count == 0) return;

        Cell checkCell;
        foreach (int rowIndex in rowIndexs)
        {
          checkCell = Panel.UpdateTnJidoSpread[rowIndex, COLUMN_NM_IS_SELECT];
          checkCell.Value = false;
        }
      }

      // 自モーダルの全単価自動更新セルがチェックされていない場合は非活性にする
      this.Win.ComUpdTnJidoExecute.IsEnabled = this.isCellForIsSelectChecked();
    }


    /// <summary>
    /// ツリー移動
    /// </summary>
    public async Task<bool> MoveTreeAsync(E010_MitsumoriCommon.MOVE_TREE kbn)
    {
      // UP, DOWN and UPPER_NODE run synchronously against Panel.CurrentNode.Tree and cannot fail.
      // Only UNDER_NODE can make the method return false. Unknown values return true with nothing
      // done.
      switch (kbn)
      {
        case E010_MitsumoriCommon.MOVE_TREE.UP:
          moveTreeUp(Panel.CurrentNode.Tree);
          break;
        case E010_MitsumoriCommon.MOVE_TREE.DOWN:
          moveTreeDown(Panel.CurrentNode.Tree);
          break;
        case E010_MitsumoriCommon.MOVE_TREE.UPPER_NODE:
          moveUpperNode(Panel.CurrentNode.Tree);
          break;
        case E010_MitsumoriCommon.MOVE_TREE.UNDER_NODE:
          if (!await moveUnderNode())
          {
            return false;
          }
          break;
        default:
          break;
      }
      return true;
    }


    /// <summary>
    /// スプレッド行数調整
    /// </summary>
    public void OnRowCollectionChanged(object sender, SpreadCollectionChangedEventArgs e)
    {
      GC_CLIENT_CUSTOM.KSpreadGrid spread = Panel.UpdateTnJidoSpread;
      // Heights are adjusted only when sorting and filtering are off, and only on Reset. Reset is
      // what replacing ItemsSource produces, and in that state grid row i shows ViewList item i.
      if (spread.CanUserSortColumns || spread.CanUserFilterColumns) return;
      if (e.Action != CollectionChangedAction.Reset) return;
      // An empty grid is skipped, which also covers the moment when ItemsSource has just been set
      // to null.
      if (spread.Rows.Count == 0) return;

      int idx = 0;
      // The item count of ViewList sets how many rows get their height adjusted. rowHeightAdjust
      // indexes spread.Rows by that counter, so the row count must be at least the item count.
      foreach (var item in ViewList)
      {
        rowHeightAdjust(idx);
        idx++;
      }
    }

    /// <summary>
    /// チェックボックスにチェックが入った際のスプレッドイベント
    /// </summary>
    /// <remarks>
    /// Spread内にCheckBoxを配置する場合、CheckBoxの値をSpread側へ反映させるには、スプレッド側のCommitCelledit()メソッドが必要
    /// </remarks>
    /// <param name="sender">イベント発生源オブジェクト</param>
    /// <param name="e">イベント発生時の引数</param>
    public void OnCheckBoxCellChecked(object sender, RoutedEventArgs e)
    {
      Panel.UpdateTnJidoSpread.CommitCellEdit(true);
    }

    /// <summary>
    /// チェックボックスのチェックが外れた際のスプレッドイベント
    /// </summary>
    /// <remarks>
    /// Spread内にCheckBoxを配置する場合、CheckBoxの値をSpread側へ反映させるには、スプレッド側のCommitCelledit()メソッドが必要
    /// </remarks>
    /// <param name="sender">イベント発生源オブジェクト</param>
    /// <param name="e">イベント発生時の引数</param>
    public void OnCheckBoxCellUnchecked(object sender, RoutedEventArgs e)
    {
      Panel.UpdateTnJidoSpread.CommitCellEdit(true);
    }

    /// <summary>
    /// 編集が完了した際のCellイベント
    /// </summary>
    /// <param name="sender">イベント発生源オブジェクト</param>
    /// <param name="e">イベント発生時の引数</param>
    public void OnCellEditEnded(object sender, SpreadCellEditEndedEventArgs e)
    {
      // Only edits in the IS_SELECT column re-evaluate the execute button. Every other column is
      // created Locked.
      if (e.CellPosition.ColumnName == COLUMN_NM_IS_SELECT)
      {
        // セルの編集が終わったら、単価自動更新の「実行」を活性・非活性を判定する
        Win.ComUpdTnJidoExecute.IsEnabled = isCellForIsSelectChecked();
      }
    }

    /// <summary>
    /// 単価更新自動モーダルのスプレッドの選択範囲が変更された時のイベント
    /// </summary>
    /// <remarks>
    /// 数値項目があるセルを選択した時に合計値をステータスバーに出力する
    /// </remarks>
    /// <param name="sender">イベント発生源オブジェクト</param>
    /// <param name="e">イベント発生時の引数</param>
    public void OnSpreadSelectionChanged(object sender, EventArgs e)
    {
      // A null sum clears the status text. Otherwise "#,###.####" formats the value: 1234.5
      // becomes "1,234.5", -0.25 becomes "-.25", and a sum of exactly 0 also becomes an empty
      // string, because every digit placeholder is optional.
      decimal? sumValue = Panel.GetSumSelectedRangeValue((GcSpreadGrid)sender);
      if (sumValue == null)
      {
        Win.SetStatusSumValue(string.Empty);
      }
      else
      {
        Win.SetStatusSumValue(((decimal)sumValue).ToString("#,###.####"));
      }
    }

    /// <summary>
    /// スプレッドをダブルクリックした時のイベント
    /// </summary>
    public async void OnSpreadPreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
    {
      // Declared async void so it can be used as an event handler. Awaited work inside it finishes
      // after the event has returned.
      GcSpreadGrid spread = (GcSpreadGrid)sender;

      // Hit-testing the mouse position decides which row was hit. Clicks on headers or outside
      // cells fall through with nothing done.
      HitTestInfo hitInfo = spread.HitTest(e.GetPosition(spread));
      if (hitInfo is CellHitTestInfo)
      {
        CellHitTestInfo cellHitInfo = (CellHitTestInfo)hitInfo;
        int rowIndex = cellHitInfo.RowIndex;

        if (cellHitInfo.Area == SpreadArea.Cell)
        {
          switch (Panel.DataKbn)
          {
            // In Uchiwake mode a double-click selects the tree node whose UCHIWAKE_NO matches the
            // row, found by the recursive tree search. When no node matches, nothing happens.
            case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
              UdtIOUchiwakeInf udtUchiwakeInf = GetUchiwakeViewInf(rowIndex);
              SYMETEC_COMMON_LIB.DataObject.ViewModel.VmTree<UdtReadBeshiOyaTreeRet> uchiwakeNode = GetBeshiOyaTreeNode(udtUchiwakeInf.UCHIWAKE_NO);
              if (uchiwakeNode == null) return;
              uchiwakeNode.IsSelected = true;
              break;
            case E010_MitsumoriCommon.DATA_KBN.MEISAI:
              // In Meisai mode only rows that CanHaveMeisaiChild accepts drill down.
              // ShowMeisaiChildAsync then shows the existing children or adds one.
              if (isMeisaiRowHeaderClick(rowIndex))
              {
                UdtIOMeisaiInf udtMeisaiInf = GetMeisaiViewInf(rowIndex);
                if (udtMeisaiInf == null) return;
                await ShowMeisaiChildAsync(udtMeisaiInf);
              }
              break;
          }
        }
      }
    }

    #region private method

    /// <summary>
    /// 単価自動更新用スプレッドのカラム設定
    /// </summary>
    private void setUpdateTnJidoSpreadColumn()
    {
      GC_CLIENT_CUSTOM.KSpreadGrid spread = Panel.UpdateTnJidoSpread;

      // Detaches the data and empties the rows before the columns change, so no bound row is left
      // pointing at columns about to be removed.
      spread.ItemsSource = null;
      spread.RowCount = 0;

      //LayoutModeをビルド後に変更すると正常に動作しないので、
      //先に一旦、Columns（Band）が値を持っている状態にしてから変更する
      spread.LayoutMode = LayoutMode.Cell;

      // カラム個々の情報は画面遷移毎のメソッドに記述
      // カラムは初期化してから
      spread.Columns.Clear();
      // Resets frozen columns along with the column list, so no earlier setting carries over to
      // the new layout.
      spread.FrozenColumnCount = 0;

      // カラム情報は、モードにより作成メソッドを分けているため、カラムのListを先に作る
      //（モードAとBのカラム数が同じ場合があるので）
      IReadOnlyCollection<Column> columnList = createSpreadColumnList(Panel.SelectTargetMotoTeiKbn_1ForItem);

      // The template Column objects are not inserted directly. The grid creates N blank columns
      // and the properties listed below are copied onto them, so any other template property is
      // dropped.
      spread.Columns.Add(columnList.Count());
      for (int i = 0; i < columnList.Count(); i++)
      {
        Column col = columnList.ElementAt(i);
        spread.Columns[i].Header = col.Header;
        spread.Columns[i].Name = col.Name;
        spread.Columns[i].Width = col.Width;
        spread.Columns[i].CellType = col.CellType;
        spread.Columns[i].Locked = col.Locked;
        spread.Columns[i].HorizontalAlignment = col.HorizontalAlignment;
        // The DataField carries the binding path. Without it the column would show no values from
        // the view model.
        spread.Columns[i].DataField = col.DataField;

        //改行が含まれる場合は改行を展開させるようにTextBoxMultiLine
        if (spread.Columns[i].Name == "MAKER_NM" || spread.Columns[i].Name == KEY_TEKIYO_NM)
        {
          // Replaces the cell type set by the template with a multiline text cell. For the TEKIYO
          // column this lets the "\r\n"-joined Meisai text show on separate lines, which
          // rowHeightAdjust also sizes for.
          TextCellType textCellType = new TextCellType();
          textCellType.Multiline = true;
          spread.Columns[i].CellType = textCellType;
        }
      }
    }

    /// <summary>
    /// 単価更新スプレッドカラム情報を作成
    /// </summary>
    private IReadOnlyCollection<Column> createSpreadColumnList(UdtHanyoNameRet motoTeiKbn)
    {
      // Any DataKbn other than UCHIWAKE or MEISAI yields null, so callers may only invoke this in
      // one of those two modes.
      switch (Panel.DataKbn)
      {
        case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
          return createSpreadColumnUchiwakeViewList(motoTeiKbn);
        case E010_MitsumoriCommon.DATA_KBN.MEISAI:
          return createSpreadColumnMeisaiViewList(motoTeiKbn);
        default:
          return null;
      }
    }
    /// <summary>
    /// 内訳の単価更新スプレッドカラム情報を作成
    /// </summary>
    private IReadOnlyCollection<Column> createSpreadColumnUchiwakeViewList(UdtHanyoNameRet motoTeiKbn)
    {
      // Builds seven columns in display order: checkbox, NM, TEKIYO, TANI, TN, KG and Koseihi.
      // udtDetail and vmView are instantiated only as targets for GetPropertyName, so column names
      // and binding paths follow the property names.
      List<Column> columnList = new List<Column>();
      UdtIOUchiwakeDetail udtDetail = new UdtIOUchiwakeDetail();
      UdtIOUchiwakeTekiyo udtTekiyo = new UdtIOUchiwakeTekiyo();
      VmUpdateTnJidoUchiwakeView vmView = new VmUpdateTnJidoUchiwakeView();
      VmSplitValue vmSplitValue = new VmSplitValue();
      NullToBoolConverter ntb = new NullToBoolConverter();

      #region カラム情報設定
      // The checkbox binds to IsSelect through NullToBoolConverter with parameter false. In the
      // Uchiwake variant IsThreeState is explicitly false. Locked false makes this the only
      // editable column.
      columnList.Add(new Column()
      {
        Name = COLUMN_NM_IS_SELECT,
        CellType = new CheckBoxCellType() { IsThreeState = false },
        DataField = new BindingDataField()
        {
          Binding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => vmView.IsSelect)), Converter = ntb, ConverterParameter = false }
        },
        Header = Display.TXT_SELECT,
        Width = 50,
        Locked = false,
        HorizontalAlignment = CellHorizontalAlignment.Center
      });
      // Name is the bare property name, UCHIWAKE_NM, while the binding path is Detail.UCHIWAKE_NM.
      // isRowHeightTarget matches on the bare name.
      columnList.Add(new Column()
      {
        Name = CommonUtility.GetPropertyName(() => udtDetail.UCHIWAKE_NM),
        DataField = new BindingDataField()
        {
          // VmUpdateTnJidoUchiwakeViewクラスのViewNameでネストしているクラスのプロパティなので %ClassName% . %PropertyName% で指定
          Binding = new Binding() { Path = new PropertyPath($"{CommonUtility.GetPropertyName(() => vmView.Detail)}.{CommonUtility.GetPropertyName(() => vmView.Detail.UCHIWAKE_NM)}") }
        },
        Header = Display.TXT_NAME,
        Width = 150,
        Locked = true,
        HorizontalAlignment = CellHorizontalAlignment.Left
      });

      columnList.Add(new Column()
      {
        Name = KEY_TEKIYO_NM,
        DataField = new BindingDataField()
        {
          // VmUpdateTnJidoUchiwakeViewクラスのViewNameでネストしているクラスのプロパティなので %ClassName% . %PropertyName% で指定
          Binding = new Binding() { Path = new PropertyPath($"{CommonUtility.GetPropertyName(() => vmView.Tekiyo)}.{CommonUtility.GetPropertyName(() => vmView.Tekiyo.SplitValue)}") }
        },
        Header = Display.TXT_TEKIYO,
        Width = 150,
        Locked = true,
        HorizontalAlignment = CellHorizontalAlignment.Left
      });
      // The header is formatted from motoTeiKbn.HANYO_NM, so motoTeiKbn must be non-null. The same
      // argument filters the rows, keeping the headers and values in step.
      columnList.Add(new Column()
      {
        Name = CommonUtility.GetPropertyName(() => udtDetail.TANI_NM),
        DataField = new BindingDataField()
        {
          // VmUpdateTnJidoUchiwakeViewクラスのViewNameでネストしているクラスのプロパティなので %ClassName% . %PropertyName% で指定
          Binding = new Binding() { Path = new PropertyPath($"{CommonUtility.GetPropertyName(() => vmView.Detail)}.{CommonUtility.GetPropertyName(() => vmView.Detail.TANI_NM)}") }
        },
        Header = string.Format(Display.TXT_FORMAT_TANI, motoTeiKbn.HANYO_NM),
        Width = 80,
        Locked = true,
        HorizontalAlignment = CellHorizontalAlignment.Center
      });
      // A read-only numeric cell. CreateNumberCell's range and format govern display only, because
      // Locked stops edits.
      columnList.Add(new Column()
      {
        Name = CommonUtility.GetPropertyName(() => udtDetail.UCHIWAKE_TN),
        DataField = new BindingDataField()
        {
          // VmUpdateTnJidoUchiwakeViewクラスのViewNameでネストしているクラスのプロパティなので %ClassName% . %PropertyName% で指定
          Binding = new Binding() { Path = new PropertyPath($"{CommonUtility.GetPropertyName(() => vmView.Detail)}.{CommonUtility.GetPropertyName(() => vmView.Detail.UCHIWAKE_TN)}") }
        },
        Header = string.Format(Display.TXT_FORMAT_TANKA, motoTeiKbn.HANYO_NM),
        Width = 100,
        Locked = true,
        CellType = CreateNumberCell(DEC_MAX_VALUE, DEC_MIN_VALUE, SHOSU_KETA_INPUT_FORMAT),
        HorizontalAlignment = CellHorizontalAlignment.Right
      });
      columnList.Add(new Column()
      {
        Name = CommonUtility.GetPropertyName(() => udtDetail.UCHIWAKE_KG),
        DataField = new BindingDataField()
        {
          // VmUpdateTnJidoUchiwakeViewクラスのViewNameでネストしているクラスのプロパティなので %ClassName% . %PropertyName% で指定
          Binding = new Binding() { Path = new PropertyPath($"{CommonUtility.GetPropertyName(() => vmView.Detail)}.{CommonUtility.GetPropertyName(() => vmView.Detail.UCHIWAKE_KG)}") }
        },
        Header = string.Format(Display.TXT_FORMAT_KINGAKU, motoTeiKbn.HANYO_NM),
        Width = 100,
        Locked = true,
        CellType = CreateNumberCell(DEC_MAX_VALUE, DEC_MIN_VALUE, SHOSU_KETA_INPUT_FORMAT),
        HorizontalAlignment = CellHorizontalAlignment.Right
      });
      // Koseihi binds straight to the view model, not through Detail, because MakeUchiwakeView
      // computes it after the rows are built.
      columnList.Add(new Column()
      {
        Name = CommonUtility.GetPropertyName(() => vmView.Koseihi),
        DataField = new BindingDataField() { Binding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => vmView.Koseihi)) } },
        Header = Display.TXT_KOSEIHI,
        Width = 80,
        Locked = true,
        CellType = CreateNumberCell(DEC_MAX_VALUE, DEC_MIN_VALUE, PERCENT_FORMAT),
        HorizontalAlignment = CellHorizontalAlignment.Right
      });
      #endregion

      // Read-only wrapper, so setUpdateTnJidoSpreadColumn can only copy the columns, not change
      // the list.
      return columnList.AsReadOnly();
    }

    /// <summary>
    /// 明細の単価更新スプレッドカラム情報を作成
    /// </summary>
    private IReadOnlyCollection<Column> createSpreadColumnMeisaiViewList(UdtHanyoNameRet motoTeiKbn)
    {
      // Same layout as the Uchiwake builder, with MEISAI_* properties. It differs only in leaving
      // the checkbox at its default ThreeState setting.
      List<Column> columnList = new List<Column>();
      UdtIOMeisaiDetail udtDetail = new UdtIOMeisaiDetail();
      UdtIOMeisaiTekiyo udtTekiyo = new UdtIOMeisaiTekiyo();
      VmUpdateTnJidoMeisaiView vmView = new VmUpdateTnJidoMeisaiView();
      VmSplitValue vmSplitValue = new VmSplitValue();
      NullToBoolConverter ntb = new NullToBoolConverter();

      #region カラム情報設定
      // No IsThreeState setting here, unlike the Uchiwake checkbox column.
      columnList.Add(new Column()
      {
        Name = COLUMN_NM_IS_SELECT,
        CellType = new CheckBoxCellType(),
        DataField = new BindingDataField()
        {
          Binding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => vmView.IsSelect)), Converter = ntb, ConverterParameter = false }
        },
        Header = Display.TXT_SELECT,
        Width = 50,
        Locked = false,
        HorizontalAlignment = CellHorizontalAlignment.Center
      });
      columnList.Add(new Column()
      {
        Name = CommonUtility.GetPropertyName(() => udtDetail.MEISAI_NM),
        DataField = new BindingDataField()
        {
          // VmUpdateTnJidoMeisaiViewクラスのViewNameでネストしているクラスのプロパティなので %ClassName% . %PropertyName% で指定
          Binding = new Binding() { Path = new PropertyPath($"{CommonUtility.GetPropertyName(() => vmView.Detail)}.{CommonUtility.GetPropertyName(() => vmView.Detail.MEISAI_NM)}") }
        },
        Header = Display.TXT_NAME,
        Width = 150,
        Locked = true,
        HorizontalAlignment = CellHorizontalAlignment.Left
      });


      // The TEKIYO text for Meisai rows contains line breaks, and the multiline cell type applied
      // later displays them.
      columnList.Add(new Column()
      {
        Name = KEY_TEKIYO_NM,
        DataField = new BindingDataField()
        {
          // VmUpdateTnJidoMeisaiViewクラスのViewNameでネストしているクラスのプロパティなので %ClassName% . %PropertyName% で指定
          Binding = new Binding() { Path = new PropertyPath($"{CommonUtility.GetPropertyName(() => vmView.Tekiyo)}.{CommonUtility.GetPropertyName(() => vmView.Tekiyo.SplitValue)}") }
        },
        Header = Display.TXT_TEKIYO,
        Width = 150,
        Locked = true,
        HorizontalAlignment = CellHorizontalAlignment.Left
      });
      columnList.Add(new Column()
      {
        Name = CommonUtility.GetPropertyName(() => udtDetail.TANI_NM),
        DataField = new BindingDataField()
        {
          // VmUpdateTnJidoMeisaiViewクラスのViewNameでネストしているクラスのプロパティなので %ClassName% . %PropertyName% で指定
          Binding = new Binding() { Path = new PropertyPath($"{CommonUtility.GetPropertyName(() => vmView.Detail)}.{CommonUtility.GetPropertyName(() => vmView.Detail.TANI_NM)}") }
        },
        Header = string.Format(Display.TXT_FORMAT_TANI, motoTeiKbn.HANYO_NM),
        Width = 80,
        Locked = true,
        HorizontalAlignment = CellHorizontalAlignment.Center
      });
      // The amount columns share the same bounds and format as in Uchiwake mode.
      columnList.Add(new Column()
      {
        Name = CommonUtility.GetPropertyName(() => udtDetail.MEISAI_TN),
        DataField = new BindingDataField()
        {
          // VmUpdateTnJidoMeisaiViewクラスのViewNameでネストしているクラスのプロパティなので %ClassName% . %PropertyName% で指定
          Binding = new Binding() { Path = new PropertyPath($"{CommonUtility.GetPropertyName(() => vmView.Detail)}.{CommonUtility.GetPropertyName(() => vmView.Detail.MEISAI_TN)}") }
        },
        Header = string.Format(Display.TXT_FORMAT_TANKA, motoTeiKbn.HANYO_NM),
        Width = 100,
        Locked = true,
        CellType = CreateNumberCell(DEC_MAX_VALUE, DEC_MIN_VALUE, SHOSU_KETA_INPUT_FORMAT),
        HorizontalAlignment = CellHorizontalAlignment.Right
      });
      columnList.Add(new Column()
      {
        Name = CommonUtility.GetPropertyName(() => udtDetail.MEISAI_KG),
        DataField = new BindingDataField()
        {
          // VmUpdateTnJidoMeisaiViewクラスのViewNameでネストしているクラスのプロパティなので %ClassName% . %PropertyName% で指定
          Binding = new Binding() { Path = new PropertyPath($"{CommonUtility.GetPropertyName(() => vmView.Detail)}.{CommonUtility.GetPropertyName(() => vmView.Detail.MEISAI_KG)}") }
        },
        Header = string.Format(Display.TXT_FORMAT_KINGAKU, motoTeiKbn.HANYO_NM),
        Width = 100,
        Locked = true,
        CellType = CreateNumberCell(DEC_MAX_VALUE, DEC_MIN_VALUE, SHOSU_KETA_INPUT_FORMAT),
        HorizontalAlignment = CellHorizontalAlignment.Right
      });
      columnList.Add(new Column()
      {
        Name = CommonUtility.GetPropertyName(() => vmView.Koseihi),
        DataField = new BindingDataField() { Binding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => vmView.Koseihi)) } },
        Header = Display.TXT_KOSEIHI,
        Width = 80,
        Locked = true,
        CellType = CreateNumberCell(DEC_MAX_VALUE, DEC_MIN_VALUE, PERCENT_FORMAT),
        HorizontalAlignment = CellHorizontalAlignment.Right
      });
      #endregion

      return columnList.AsReadOnly();
    }

    /// <summary>
    /// Builds a numeric cell type with the spin buttons hidden. By default, deleting the content
    /// can set the cell to null. An empty or null format keeps the control's default field sets.
    /// Otherwise the same format drives both editing and display.
    /// </summary>
    private NumberCellType CreateNumberCell(decimal maxValue, decimal minValue, string format, bool allowDeleteToNull = true)
    {
      NumberCellType cell = new NumberCellType();
      cell.MaxValue = maxValue;
      cell.MinValue = minValue;
      cell.SpinButtonVisibility = CellButtonVisibility.None;
      cell.AllowDeleteToNull = allowDeleteToNull;
      if (!string.IsNullOrEmpty(format))
      {
        cell.FieldSet = new NumberFieldSet(format);
        cell.DisplayFieldSet = new NumberDisplayFieldSet(format);
      }
      return cell;
    }

    /// <summary>
    /// スプレッドの高さを調整
    /// </summary>
    private void rowHeightAdjust(int rowIdx)
    {
      // The target columns are chosen by name through isRowHeightTarget. The query is lazy and
      // runs when the foreach below starts.
      GC_CLIENT_CUSTOM.KSpreadGrid spread = Panel.UpdateTnJidoSpread;
      // 行の高さのcolIdx調整対象カラムを抽出
      IEnumerable<int> colIdxList = spread.Columns.Where(A => isRowHeightTarget(A.Name)).Select(A => A.Index);

      // 行の高さ調整
      Row row = spread.Rows[rowIdx];
      // Starts at one line, so empty or null cells still get the single-line height.
      int maxRowCount = 1;
      int rowCount = 0;
      foreach (int colIdx in colIdxList)
      {
        object val = row.Cells[colIdx].Value;

        if (val != null)
        {
          // Counts the lines by splitting on Environment.NewLine, which is "\r\n" on Windows, so a
          // TEKIYO value "A\r\nB\r\nC" counts 3 lines. Empty parts count as lines.
          rowCount = val.ToString().Split(new string[] { Environment.NewLine }, StringSplitOptions.None).Length;
          maxRowCount = rowCount > maxRowCount ? rowCount : maxRowCount;
        }
      }
      // Height is 22 for one line and 18 + 12·(n−1) otherwise: 2 lines give 30 and 3 lines give
      // 42. Only the 22 case is centred vertically; taller rows align to the top.
      double defaultHeight = maxRowCount == 1 ? 22 : 18;
      row.Height = defaultHeight + 12 * (maxRowCount - 1);
      //  １行のとき VerticalAlignment を Center にして表示位置を 固定する
      row.VerticalAlignment = row.Height == 22 ? CellVerticalAlignment.Center : CellVerticalAlignment.Top;
    }

    /// <summary>
    /// 行高さの調整対象カラムかどうか
    /// </summary>
    private bool isRowHeightTarget(string colName)
    {
      // Matches against column Name, which for bound columns is the bare property name, not the
      // binding path.
      switch (colName)
      {
        case "UCHIWAKE_NM":
        case "UCHIWAKE_BIKO":
        case "BUI_NM":
        case "MEISAI_NM":
        case "MEISAI_BIKO":
        case "TEKIYO_NM":
          return true;
        default:
          return false;
      }
    }

    /// <summary>
    /// 単価自動更新対象項目のスプレッドの全てのチェックボックスのチェックの状態を返す
    /// </summary>
    /// <returns>チェックが一つもなかった時にfalseを返す</returns>
    private bool isCellForIsSelectChecked()
    {
      // Reads the grid cells, not the view models. A null value or a non-bool value counts as
      // unchecked. The result is true as soon as one row holds true, and false for a grid with
      // zero rows.
      return Panel.UpdateTnJidoSpread.Rows.Any(row =>
      {
        bool? val = Panel.UpdateTnJidoSpread[row.Index, E080_UpdateTankaJido.COLUMN_NM_IS_SELECT].Value as bool?;
        if (val == null)
        {
          return false;
        }
        else
        {
          return (bool)val;
        }
      }
      );
    }
    #region 単価更新一覧ビュー作成に使用するメソッド群
    /// <summary>
    /// Lists the Uchiwake rows whose UPDATE_CD is not "D", in DISP_NO order, one view per row. The
    /// motoTeiKbn passed in decides which detail and TEKIYO records each view picks.
    /// </summary>
    private void MakeUchiwakeView(UdtHanyoNameRet motoTeiKbn)
    {
      List<VmUpdateTnJidoUchiwakeView> vmViewList = new List<VmUpdateTnJidoUchiwakeView>();
      // 内訳-内訳情報
      VmUchiwakeCalc udtUchiwakeCalc = this.Panel.DataControl.UchiwakeData;

      // 内訳情報、表示順：昇順
      var UchiwakeInfoList = udtUchiwakeCalc.UchiwakeList
                              .Where(inf => inf.UPDATE_CD != "D")
                              .OrderBy(inf => inf.DISP_NO);

      // 内訳ViewModel
      foreach (UdtIOUchiwakeInf udtInf in UchiwakeInfoList)
      {
        vmViewList.Add(MakeUchiwakeView(motoTeiKbn, udtInf, udtUchiwakeCalc));
      }

      // 階層金額を取得し、構成比をセット
      decimal dKaisoKingaku = this.Panel.MitsumoriCalc.GetUchiwakeKaisoKingaku(motoTeiKbn.HANYO_MEISHO_KBN);

      foreach (VmUpdateTnJidoUchiwakeView vmView in vmViewList)
      {
        // Only rows whose ZOKUSEI_KBN equals the int 0 get a Koseihi. Other rows keep the view
        // model's initial value.
        if (0.Equals(vmView.Inf.UCHIWAKE_ZOKUSEI_KBN))
        {
          vmView.Koseihi = this.CalcKouseihi(dKaisoKingaku, vmView.Detail.UCHIWAKE_KG);
        }
      }

      // ViewModel
      UchiwakeViewList = new ObservableCollection<VmUpdateTnJidoUchiwakeView>(vmViewList);
    }

    /// <summary>
    /// 単価更新内訳一覧作成
    /// </summary>
    private VmUpdateTnJidoUchiwakeView MakeUchiwakeView(UdtHanyoNameRet motoTeiKbn, UdtIOUchiwakeInf udtInf, VmUchiwakeCalc uchiwakeData)
    {
      // Wraps one Uchiwake record with its detail and TEKIYO text. First() throws when no detail
      // exists for this UCHIWAKE_NO and the selected MOTO_TEI_KBN, so every listed row needs such
      // a detail.
      VmUpdateTnJidoUchiwakeView updTnUchiwakeView = new VmUpdateTnJidoUchiwakeView();
      updTnUchiwakeView.Inf = udtInf;

      // 内訳-内訳明細情報
      var UchiwakeDetailList
        = uchiwakeData.UchiwakeDetailList
          .Where(detail =>
              ((detail.UCHIWAKE_NO == udtInf.UCHIWAKE_NO) && (detail.MOTO_TEI_KBN == motoTeiKbn.HANYO_MEISHO_KBN))
              );

      // 内訳明細情報
      UdtIOUchiwakeDetail udtDetail = UchiwakeDetailList.First();
      updTnUchiwakeView.Detail = udtDetail;

      // 内訳-内訳摘要情報、表示順：昇順
      var udtTekiyoList = uchiwakeData.UchiwakeTekiyoList
                              .Where(tekiyo =>
                              {
                                // Filters by the keys of the detail found above, which equal the
                                // row's UCHIWAKE_NO and the chosen kbn.
                                return ((tekiyo.UCHIWAKE_NO == udtDetail.UCHIWAKE_NO)
                                          && (tekiyo.MOTO_TEI_KBN == udtDetail.MOTO_TEI_KBN));
                              })
                              .OrderBy(tekiyo => tekiyo.DISP_NO).ToList();

      // スプレッドに表示する摘要の単価自動更新対象抽出		
      string sTekiyoNm = string.Empty;

      // Uchiwake TEKIYO entries are joined with no separator, so "A" and "B" give "AB". The Meisai
      // builder puts a line break between entries instead.
      foreach (var udtTekiyo in udtTekiyoList)
      {
        sTekiyoNm += udtTekiyo.TEKIYO_NM;
      }
      // The VmSplitValue keeps the row key, the kbn and the item name alongside the joined text.
      // The TEKIYO column binds to its SplitValue.
      VmSplitValue vmTekiyo = new VmSplitValue();
      vmTekiyo.No = udtDetail.UCHIWAKE_NO;
      vmTekiyo.MotoTeiKbn = udtDetail.MOTO_TEI_KBN;
      vmTekiyo.ItemName = KEY_TEKIYO_NM;
      vmTekiyo.SplitValue = sTekiyoNm;
      updTnUchiwakeView.Tekiyo = vmTekiyo;

      return updTnUchiwakeView;
    }

    /// <summary>
    /// 単価更新明細一覧作成
    /// </summary>
    private void MakeMeisaiView(UdtHanyoNameRet motoTeiKbn)
    {
      // Lists only the Meisai rows directly under Panel.OyaMeisaiNo, excluding UPDATE_CD "D", in
      // DISP_NO order. When OyaMeisaiNo is null, the rows with a null OYA_MEISAI_NO are listed.
      List<VmUpdateTnJidoMeisaiView> vmViewList = new List<VmUpdateTnJidoMeisaiView>();
      // 明細-明細情報
      VmMeisaiCalc udtMeisaiCalc = Panel.DataControl.MeisaiData;

      // 上位明細番号
      long? oyaMeisaiNo = this.Panel.OyaMeisaiNo;

      // 明細情報、表示順：昇順
      var MeisaiInfoList =
          udtMeisaiCalc.MeisaiList
         .Where(inf => (inf.UPDATE_CD != "D") && (inf.OYA_MEISAI_NO == oyaMeisaiNo))
         .OrderBy(inf => inf.DISP_NO);

      // 明細ViewModel
      foreach (UdtIOMeisaiInf udtInf in MeisaiInfoList)
      {
        vmViewList.Add(MakeMeisaiView(motoTeiKbn, udtInf, udtMeisaiCalc));
      }

      // 階層金額を取得し、構成比をセット
      decimal dKaisoKingaku = this.Panel.MitsumoriCalc.GetMeisaiKaisoKingaku(oyaMeisaiNo, null, motoTeiKbn.HANYO_MEISHO_KBN);

      foreach (VmUpdateTnJidoMeisaiView vmView in vmViewList)
      {
        // As in the Uchiwake list, only rows with ZOKUSEI_KBN 0 receive a computed Koseihi.
        if (0.Equals(vmView.Inf.MEISAI_ZOKUSEI_KBN))
        {
          vmView.Koseihi = this.CalcKouseihi(dKaisoKingaku, vmView.Detail.MEISAI_KG);
        }
      }

      // ViewModel
      MeisaiViewList = new ObservableCollection<VmUpdateTnJidoMeisaiView>(vmViewList);
    }

    /// <summary>
    /// 単価更新明細一覧作成
    /// </summary>
    private VmUpdateTnJidoMeisaiView MakeMeisaiView(UdtHanyoNameRet motoTeiKbn, UdtIOMeisaiInf udtInf, VmMeisaiCalc meisaiData)
    {
      // Same construction as the Uchiwake view. First() needs a detail for this MEISAI_NO and the
      // chosen MOTO_TEI_KBN, or it throws.
      VmUpdateTnJidoMeisaiView updTnMeisaiView = new VmUpdateTnJidoMeisaiView();
      updTnMeisaiView.Inf = udtInf;

      // 明細-明細明細情報
      var MeisaiDetailList
        = meisaiData.MeisaiDetailList
          .Where(detail =>
              ((detail.MEISAI_NO == udtInf.MEISAI_NO) && (detail.MOTO_TEI_KBN == motoTeiKbn.HANYO_MEISHO_KBN))
          );

      // 明細明細情報
      UdtIOMeisaiDetail udtDetail = MeisaiDetailList.First();
      updTnMeisaiView.Detail = udtDetail;

      // 明細-明細摘要情報、表示順：昇順
      var udtTekiyoList = meisaiData.MeisaiTekiyoList
                          .Where(tekiyo =>
                          {
                            return ((tekiyo.MEISAI_NO == udtDetail.MEISAI_NO)
                                  && (tekiyo.MOTO_TEI_KBN == udtDetail.MOTO_TEI_KBN));
                          })
                          .OrderBy(tekiyo => tekiyo.DISP_NO).ToList();

      // スプレッドに表示する摘要の単価自動更新対象抽出
      string sTekiyoNm = string.Empty;
      // Joins the TEKIYO entries with "\r\n" in DISP_NO order: "A", "B" and "C" give
      // "A\r\nB\r\nC". rowHeightAdjust then counts 3 lines and sets the row to 42. With no entries
      // the text stays empty.
      foreach (var t in udtTekiyoList.Select((x, i) => new { x, i }))
      {
        if (t.i == 0)
        {
          sTekiyoNm = t.x.TEKIYO_NM;
        }
        else
        {
          sTekiyoNm += "\r\n" + t.x.TEKIYO_NM;
        }
      }
      VmSplitValue vmTekiyo = new VmSplitValue();
      vmTekiyo.No = udtDetail.MEISAI_NO;
      vmTekiyo.MotoTeiKbn = udtDetail.MOTO_TEI_KBN;
      vmTekiyo.ItemName = KEY_TEKIYO_NM;
      vmTekiyo.SplitValue = sTekiyoNm;
      updTnMeisaiView.Tekiyo = vmTekiyo;

      return updTnMeisaiView;
    }

    /// <summary>
    /// 構成比の計算
    /// </summary>
    /// <param name="kaisoKingaku">階層金額</param>
    /// <param name="kingaku">欄金額</param>
    private decimal? CalcKouseihi(Decimal kaisoKingaku, decimal? kingaku)
    {
      // Returns null when there is no amount. Otherwise it returns |kingaku| / |kaisoKingaku| ×
      // 100, passed through EffectiveDigit with 2 and ROUNDDOWN. For kingaku −250 and kaisoKingaku
      // 1000 the raw value is 25. For 1 and 3 it is 33.333… before EffectiveDigit.
      decimal? koseihi = null;

      if (kingaku != null)
      {
        //% = ABS(欄金額)/ABS(階層金額)×100;
        decimal absKingaku = Math.Abs((decimal)kingaku);

        //0除算を回避
        if (kaisoKingaku == 0)
        {
          // A zero denominator gives 0 instead of a DivideByZeroException.
          koseihi = 0;
        }
        else
        {
          decimal calcVal = (absKingaku / Math.Abs(kaisoKingaku)) * 100;
          koseihi = CommonUtility.EffectiveDigit(calcVal, 2, CommonUtility.EFFECTIVE_TYPE.ROUNDDOWN);
        }
      }

      return koseihi;
    }
    #endregion

    /// <summary>
    /// Decides from row data alone, not from where the click landed. It returns false in Uchiwake
    /// mode, for an index outside MeisaiViewList, or when CanHaveMeisaiChild rejects the row.
    /// </summary>
    private bool isMeisaiRowHeaderClick(int idx)
    {
      if (this.Panel.DataKbn == E010_MitsumoriCommon.DATA_KBN.UCHIWAKE)
      {
        return false;
      }

      // 行情報作成
      VmUpdateTnJidoMeisaiView vmView = GetMeisaiViewMainRow(idx);
      if (vmView == null)
      {
        return false;
      }

      if (!CanHaveMeisaiChild(vmView))
      {
        return false;
      }

      return true;
    }

    /// <summary>
    /// 明細ビューの移行処理を行う
    /// </summary>
    private async Task<bool> ShowMeisaiChildAsync(UdtIOMeisaiInf inf)
    {
      //下位明細設定
      this.Panel.OyaMeisaiNo = inf.MEISAI_NO;
      // OyaMeisaiNo is moved to the clicked row first, so any rebuild below lists that row's
      // children. Existing children, counted with no UPDATE_CD filter, lead straight to a rebuild.
      var childInfList = GetMeisaiChildList(inf);
      if (0 < childInfList.Count())
      {
        //単価更新モーダルのスプレッドを再構築する
        rebuildSpreadData();
      }
      else
      {
        bool ans = false;
        // With no children, a child is added through the panel first. The window and the tree are
        // disabled for the duration, and the finally block re-enables them on success, on a false
        // result and on an exception.
        try
        {
          // 子明細追加
          this.Win.IsEnabled = false;
          this.Panel.Tree.IsEnabled = false;
          ans = await this.Panel.AddMeisaiChildAsync();
          if (!ans)
          {
            // A false result skips the rebuild, but the finally block still re-enables the window
            // and the tree.
            return false;
          }

          //単価更新モーダルのスプレッドを再構築する
          rebuildSpreadData();
        }
        finally
        {
          this.Win.IsEnabled = true;
          this.Panel.Tree.IsEnabled = true;
        }
      }

      return true;
    }

    /// <summary>
    /// 選択された内訳単価更新対象、または明細単価更新対象の内訳ビュー又は明細ビューのキー項目を取得
    /// </summary>
    /// <returns>
    /// 本メソッドを呼出し時、単価自動更新対象の内訳、明細が一行も存在しない時は null を返す
    /// </returns>
    private IReadOnlyCollection<UdtKeyBukenUchiwakeMeisaiPrm> getSelectKeyBukenUchiwakeMeisaiPrms()
    {
      // Collects the keys of rows whose IsSelect is true on the view models, which is why callers
      // commit the cell edit first. For three rows with IsSelect true, null and false, one key
      // results.
      List<UdtKeyBukenUchiwakeMeisaiPrm> tmpUdtBukenUchiwakeMeisaiList = new List<UdtKeyBukenUchiwakeMeisaiPrm>();

      if (this.Panel.DataKbn == E010_MitsumoriCommon.DATA_KBN.UCHIWAKE)
      {
        // 内訳明細モーダル
        var uchiwakeViewList =
          UchiwakeViewList
            .Where(view => view.IsSelect.GetValueOrDefault(false))
            .ToList();

        // Uchiwake keys carry BUKEN_NO and UCHIWAKE_NO. Meisai keys add MEISAI_NO.
        tmpUdtBukenUchiwakeMeisaiList =
          uchiwakeViewList.ConvertAll(data => new UdtKeyBukenUchiwakeMeisaiPrm() { BUKEN_NO = data.Inf.BUKEN_NO, UCHIWAKE_NO = data.Inf.UCHIWAKE_NO });
      }
      else if (this.Panel.DataKbn == E010_MitsumoriCommon.DATA_KBN.MEISAI)
      {
        // 明細明細モーダル
        // 明細明細単価更新対象
        var meisaiViewList =
          this.MeisaiViewList
            .Where(view => view.IsSelect.GetValueOrDefault(false))
            .ToList();

        tmpUdtBukenUchiwakeMeisaiList =
          meisaiViewList.ConvertAll(
            data => new UdtKeyBukenUchiwakeMeisaiPrm()
            {
              BUKEN_NO = data.Inf.BUKEN_NO,
              UCHIWAKE_NO = data.Inf.UCHIWAKE_NO,
              MEISAI_NO = data.Inf.MEISAI_NO,
            }
          );
      }

      // An empty list becomes null. So does a DataKbn of None, because the list then stays empty.
      // Callers treat null as "nothing to run".
      return (tmpUdtBukenUchiwakeMeisaiList != null && 0 < tmpUdtBukenUchiwakeMeisaiList.Count)
      ? tmpUdtBukenUchiwakeMeisaiList.AsReadOnly()
      : null;
    }

    /// <summary>
    /// 1つ上のツリーに移動
    /// </summary>
    private void moveUpperNode(UdtReadBeshiOyaTreeRet udtTree)
    {
      // The root level has no parent, so nothing happens there.
      if (udtTree.TREE_LEVEL == 0) return;

      // While child Meisai rows are shown, going up only moves OyaMeisaiNo one level toward the
      // top and rebuilds the rows; the tree selection stays as it is. First() requires the current
      // parent to be in Panel.MeisaiData.
      if (this.Panel.OyaMeisaiNo != null)
      {
        // 下位明細表示中の上へ
        UdtIOMeisaiInf udtMeisaiInf = this.Panel.MeisaiData.MeisaiList.Where(A => A.MEISAI_NO == this.Panel.OyaMeisaiNo).First();
        // 表示名称(ブレッドクラム)は設定されているはずなので、ヌルチェックは省略する

        // 明細情報モーダル表示中に、「F11（１つ上）」を押下した場合は、
        // 画面状態は変更せず、表示中の明細情報モーダルの情報の上位明細で再表示する。
        this.Panel.OyaMeisaiNo = udtMeisaiInf.OYA_MEISAI_NO;

        // ノードに紐づく上位明細があった場合
        if (this.Panel.OyaMeisaiNo != null)
        {
          // 上位明細情報取得
          UdtIOMeisaiInf oyaUdtMeisaiInf = this.Panel.MeisaiData.MeisaiList.Where(A => A.MEISAI_NO == this.Panel.OyaMeisaiNo).First();

          // スプレッド再構築
          rebuildSpreadData();
        }
        else
        {
          // スプレッド再構築
          rebuildSpreadData();
        }
      }
      else
      {
        // ノードに紐づく上位明細がない場合は、１つ上の内訳に移動する
        SYMETEC_COMMON_LIB.DataObject.ViewModel.VmTree<UdtReadBeshiOyaTreeRet> parentNode = GetBeshiOyaTreeNode(udtTree.OYA_UCHIWAKE_NO);
        // With no Meisai drill-down active, going up selects the parent Uchiwake node in the tree.
        // When that node is not found, nothing happens.
        if (parentNode != null) parentNode.IsSelected = true;
      }
    }

    /// <summary>
    /// 1つ下のツリーに移動
    /// </summary>
    private async Task<bool> moveUnderNode()
    {
      // スプレッドのアクティブ行
      int rowIndex = Panel.UpdateTnJidoSpread.ActiveRowIndex;

      // Acts on the grid's active row. In Uchiwake mode it selects the matching tree node and
      // returns without a rebuild. In Meisai mode the row must pass CanHaveMeisaiChild before the
      // drill-down below runs.
      VmUpdateTnJidoMeisaiView vmView = null;
      switch (this.Panel.DataKbn)
      {
        case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
          UdtIOUchiwakeInf udtUchiwakeInf = GetUchiwakeViewInf(rowIndex);
          if (udtUchiwakeInf == null) return false;
          SYMETEC_COMMON_LIB.DataObject.ViewModel.VmTree<UdtReadBeshiOyaTreeRet> uchiwakeNode = GetBeshiOyaTreeNode(udtUchiwakeInf.UCHIWAKE_NO);
          if (uchiwakeNode == null) return false;
          uchiwakeNode.IsSelected = true;
          return true;
        case E010_MitsumoriCommon.DATA_KBN.MEISAI:
          vmView = GetMeisaiViewMainRow(rowIndex);
          if (vmView == null) return false;
          if (!CanHaveMeisaiChild(vmView)) return false;
          break;
        // A DataKbn of None counts as success with nothing done.
        default:
          return true;
      }

      try
      {
        // The high-load screen state is entered for the drill-down and left in finally.
        // InvalidateRequerySuggested then makes WPF query the commands' CanExecute again once the
        // screen is usable.
        this.Win.ChangeScreenStateOnHighLoadProc(false);

        // 下位明細を表示
        return await ShowMeisaiChildAsync(vmView.Inf);
      }
      finally
      {
        this.Win.ChangeScreenStateOnHighLoadProc(true);
        CommandManager.InvalidateRequerySuggested();
      }
    }

    /// <summary>
    /// 同じ階層の1つ上のツリーに移動
    /// </summary>
    private void moveTreeUp(UdtReadBeshiOyaTreeRet udtTree)
    {
      // Steps to the previous sibling under the same parent Uchiwake node. Root nodes are ignored.
      if (udtTree.TREE_LEVEL == 0) return;

      SYMETEC_COMMON_LIB.DataObject.ViewModel.VmTree<UdtReadBeshiOyaTreeRet> parentNode = GetBeshiOyaTreeNode(udtTree.OYA_UCHIWAKE_NO);
      // Takes the sibling with the largest DISP_NO below the current one. With siblings 10, 20 and
      // 30 and the current node at 30, node 20 is selected. DefaultIfEmpty(null) makes "no earlier
      // sibling" come out as null.
      SYMETEC_COMMON_LIB.DataObject.ViewModel.VmTree<UdtReadBeshiOyaTreeRet> node = parentNode.Children
                                                                                    .Where(A => A.Tree.DISP_NO < udtTree.DISP_NO)
                                                                                    .OrderByDescending(A => A.Tree.DISP_NO)
                                                                                    .DefaultIfEmpty(null)
                                                                                    .First();
      if (node != null)
      {
        node.IsSelected = true;
        return;
      }

      // Reached only when no sibling lies above; an information message is shown instead of
      // moving.
      MessageBox.Show(Win, Message.IE010_002, Display.DLG_INFORMATION, MessageBoxButton.OK, MessageBoxImage.Information);
    }

    /// <summary>
    /// 同じ階層の1つ下のツリーに移動
    /// </summary>
    private void moveTreeDown(UdtReadBeshiOyaTreeRet udtTree)
    {
      // Mirror of moveTreeUp, stepping to the next sibling.
      if (udtTree.TREE_LEVEL == 0) return;

      SYMETEC_COMMON_LIB.DataObject.ViewModel.VmTree<UdtReadBeshiOyaTreeRet> parentNode = GetBeshiOyaTreeNode(udtTree.OYA_UCHIWAKE_NO);
      // Takes the smallest DISP_NO above the current one: from 10 among 10, 20 and 30, node 20 is
      // selected.
      SYMETEC_COMMON_LIB.DataObject.ViewModel.VmTree<UdtReadBeshiOyaTreeRet> node = parentNode.Children
                                                                                    .Where(A => A.Tree.DISP_NO > udtTree.DISP_NO)
                                                                                    .OrderBy(A => A.Tree.DISP_NO)
                                                                                    .DefaultIfEmpty(null)
                                                                                    .First();
      if (node != null)
      {
        node.IsSelected = true;
        return;
      }

      // Reached only when no sibling lies below.
      MessageBox.Show(Win, Message.IE010_003, Display.DLG_INFORMATION, MessageBoxButton.OK, MessageBoxImage.Information);
    }

    /// <summary>
    /// スプレッドに一括データを設定する
    /// </summary>
    private void rebuildSpreadData()
    {
      // バインディング解除
      Panel.UpdateTnJidoSpread.ItemsSource = null;

      // Unlike SetUpdateTnJidoSpread, the columns are kept and only the rows are rebuilt.
      // ItemsSource is detached first so the grid is re-pointed at the new collection, which
      // raises the Reset that OnRowCollectionChanged uses for row heights. Afterwards the button
      // is turned off and focus returns to the grid.
      switch (this.Panel.DataKbn)
      {
        case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
          // 行情報取得
          MakeUchiwakeView(Panel.SelectTargetMotoTeiKbn_1ForItem);
          // ItemsSource を設定
          Panel.UpdateTnJidoSpread.ItemsSource = this.UchiwakeViewList;
          break;
        case E010_MitsumoriCommon.DATA_KBN.MEISAI:
          // 行情報取得
          MakeMeisaiView(Panel.SelectTargetMotoTeiKbn_1ForItem);
          // ItemsSource を設定
          Panel.UpdateTnJidoSpread.ItemsSource = this.MeisaiViewList;
          break;
        default:
          break;
      }

      // 単価更新自動ボタンを非活性にしておく
      this.Win.ComUpdTnJidoExecute.IsEnabled = false;

      // スプレッドにフォーカスを移動させる
      Panel.SetUpdateTnJidoSpreadFocus();
    }



    /// <summary>
    /// 要素取得
    /// </summary>
    public SYMETEC_COMMON_LIB.DataObject.ViewModel.VmTree<UdtReadBeshiOyaTreeRet> GetBeshiOyaTreeNode(long? uchiwakeNo)
    {
      // Searches the whole BeshiOyaTreeData from its top-level nodes.
      return getBeshiOyaTreeNode(this.Panel.DataControl.BeshiOyaTreeData, uchiwakeNo);
    }

    /// <summary>
    /// 内訳の単価更新行データを取得する
    /// </summary>
    public UdtIOUchiwakeInf GetUchiwakeViewInf(int idx)
    {
      VmUpdateTnJidoUchiwakeView vm = GetUchiwakeViewMainRow(idx);
      if (vm == null)
      {
        return null;
      }

      return vm.Inf;
    }

    /// <summary>
    /// 明細の単価更新行データを取得する
    /// </summary>
    public UdtIOMeisaiInf GetMeisaiViewInf(int idx)
    {
      VmUpdateTnJidoMeisaiView vm = GetMeisaiViewMainRow(idx);
      if (vm == null)
      {
        return null;
      }

      return vm.Inf;
    }

    /// <summary>
    /// 引数に応じたベース親ツリーノード情報を返却する
    /// </summary>
    private SYMETEC_COMMON_LIB.DataObject.ViewModel.VmTree<UdtReadBeshiOyaTreeRet> getBeshiOyaTreeNode(ObservableCollection<SYMETEC_COMMON_LIB.DataObject.ViewModel.VmTree<UdtReadBeshiOyaTreeRet>> nodeList, long? uchiwakeNo)
    {
      // Depth-first, pre-order: a node is checked before its children, and the first match in tree
      // order wins. A null list, or no match anywhere, yields null.
      if (nodeList == null) return null;

      SYMETEC_COMMON_LIB.DataObject.ViewModel.VmTree<UdtReadBeshiOyaTreeRet> node = null;
      foreach (SYMETEC_COMMON_LIB.DataObject.ViewModel.VmTree<UdtReadBeshiOyaTreeRet> vm in nodeList)
      {
        // Compares long? values, so a null uchiwakeNo matches a node whose UCHIWAKE_NO is also
        // null.
        if (vm.Tree.UCHIWAKE_NO == uchiwakeNo) return vm;
        node = getBeshiOyaTreeNode(vm.Children, uchiwakeNo);
        if (node != null) return node;
      }
      return null;
    }

    /// <summary>
    /// 内訳の単価更新対象データ取得
    /// </summary>
    /// <param name="idx">行番号</param>
    private VmUpdateTnJidoUchiwakeView GetUchiwakeViewMainRow(int idx)
    {
      // Pairs each item with its list position and returns the item at idx, or null when idx is
      // outside the list (negative or past the end). This assumes grid row index equals list
      // position, which holds while ItemsSource is this list and sorting is off.
      VmUpdateTnJidoUchiwakeView vmView = UchiwakeViewList
                                          .Select((n, index) => new { index, n })
                                          .ToDictionary(n => n.index, n => n.n)
                                          .Where(A => A.Key == idx)
                                          .Select(A => A.Value)
                                          .FirstOrDefault();
      return vmView;
    }

    /// <summary>
    /// 明細の単価更新対象データ取得
    /// </summary>
    /// <param name="idx">行番号</param>
    private VmUpdateTnJidoMeisaiView GetMeisaiViewMainRow(int idx)
    {
      // Same index lookup over MeisaiViewList; an out-of-range idx gives null.
      VmUpdateTnJidoMeisaiView vmView = MeisaiViewList
                                        .Select((n, index) => new { index, n })
                                        .ToDictionary(n => n.index, n => n.n)
                                        .Where(A => A.Key == idx)
                                        .Select(A => A.Value)
                                        .FirstOrDefault();
      return vmView;
    }

    /// <summary>
    /// 明細に一致する下位明細情報を取得
    /// </summary>
    private IEnumerable<UdtIOMeisaiInf> GetMeisaiChildList(UdtIOMeisaiInf inf)
    {
      // Takes every Meisai record in Panel.MeisaiData whose OYA_MEISAI_NO equals the given row's
      // MEISAI_NO, in DISP_NO order, with no UPDATE_CD filter. ToList materialises it, so the
      // caller's Count() does not re-run the query.
      IEnumerable<UdtIOMeisaiInf> meisaiAll = this.Panel.MeisaiData.MeisaiList
                                              .Where(A => A.OYA_MEISAI_NO == inf.MEISAI_NO)
                                              .OrderBy(A => A.DISP_NO);
      return meisaiAll.ToList();
    }

    /// <summary>
    /// 明細の単価更新で下位明細が有るかどうか？
    /// </summary>
    private bool CanHaveMeisaiChild(VmUpdateTnJidoMeisaiView vmView)
    {
      UdtIOMeisaiInf inf = vmView.Inf;
      // Gathers the details of this MEISAI_NO across every MOTO_TEI_KBN, not just the selected
      // one, before applying the rules.
      IEnumerable<UdtIOMeisaiDetail> details = this.Panel.MeisaiData.MeisaiDetailList
                                              .Where(A => A.MEISAI_NO == inf.MEISAI_NO)
                                              .OrderBy(A => A.MOTO_TEI_KBN)
                                              .AsEnumerable();
      return CanHaveMeisaiChild(inf, details);
    }

    /// <summary>
    /// 明細の単価更新で下位明細が有るかどうか？
    /// </summary>
    private bool CanHaveMeisaiChild(UdtIOMeisaiInf inf, IEnumerable<UdtIOMeisaiDetail> details)
    {
      // Rules are applied in order and the first match decides. A true KARAGYO_FLG rejects the
      // row, and null counts as false.
      if (inf.KARAGYO_FLG ?? false)
      {
        return false;
      }
      // Any ZOKUSEI_KBN other than 0 rejects the row.
      if (inf.MEISAI_ZOKUSEI_KBN != 0)
      {
        return false;
      }
      // A true KUMIAWASE_BUZAI_FLG accepts the row whatever its details hold.
      if (inf.KUMIAWASE_BUZAI_FLG.GetValueOrDefault(false))
      {
        return true;
      }
      // Otherwise the row needs at least one detail whose MEISAI_KIN_UCHI_KBN is 3, 6 or 10
      // through 14. Details with kbn 1 and 6 give a count of 1, so the row is accepted; details
      // with only kbn 1 are rejected.
      int meisaiCount = details.Count(detail => detail.MEISAI_KIN_UCHI_KBN == 3 ||
                                      detail.MEISAI_KIN_UCHI_KBN == 6 ||
                                      detail.MEISAI_KIN_UCHI_KBN == 10 ||
                                      detail.MEISAI_KIN_UCHI_KBN == 11 ||
                                      detail.MEISAI_KIN_UCHI_KBN == 12 ||
                                      detail.MEISAI_KIN_UCHI_KBN == 13 ||
                                      detail.MEISAI_KIN_UCHI_KBN == 14
                                     );
      if (meisaiCount == 0)
      {
        return false;
      }

      return true;
    }
    #endregion
  }
}
