/*
 * Saves the spread's column layout to user settings, decides whether a cell may be edited, and
 * runs two checks before moving to a lower hierarchy level of detail rows. The two checks share
 * the same row lookup. They take the active row from the upper Spread when it is visible,
 * otherwise from ShitaSpread, then fetch that row's main view model through
 * ActivePanel.DataControl. isMeisaiRowHeaderClick blocks the move with an error when the row
 * cannot hold children. checkMeisaiInputBeforeChild lists a missing name, unit or quantity and
 * lets the user confirm with OK or stop with Cancel. Shared state is ActivePanel, MitViewModel and
 * Settings.Default.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using Color = System.Windows.Media.Color;
using MessageBox = System.Windows.MessageBox;
using MessageBoxButton = System.Windows.MessageBoxButton;
using MessageBoxImage = System.Windows.MessageBoxImage;
using MessageBoxResult = System.Windows.MessageBoxResult;

// ReSharper disable once IdentifierTypo
namespace K_ESCOMPASS_CLIENT.View
{
  /// <summary>
  /// E010_010_InputMitsumori.xaml の相互作用ロジック
  /// </summary>
  public partial class E010_010_InputMitsumori : KXamRibbonWindow
  {
    /// <summary>
    /// Splits SpreadWidthInfo into two ArrayLists that are filled in the same pass, so index i in
    /// each list refers to the same column. The lists go to the ESCORT or COMPASS settings chosen
    /// by SystemType; any other SystemType assigns nothing.
    /// </summary>
    private void setSpreadInfoForSave()
    {
      //見出し部SpreadGrid項目情報の保存

      //ColumnListの作成
      System.Collections.ArrayList columnArray = new System.Collections.ArrayList();
      //WidthListの作成
      System.Collections.ArrayList widthArray = new System.Collections.ArrayList();

      //DictionaryをColumnListとWidthListに分割する
      // ReSharper disable once LoopCanBePartlyConvertedToQuery
      foreach (var item in this.MitViewModel.SpreadWidthInfo)
      {
        // Key and width are added in the same iteration, which keeps the column list and the width
        // list aligned.
        columnArray.Add(item.Key);
        widthArray.Add(item.Value);
      }

      //項目設定が完了したらSaveする
      switch (this.SystemType)
      {
        //明細見積書
        case 1:
          // SystemType 1 writes the ESCORT pair; case 0 below writes the COMPASS pair.
          Settings.Default.ESCORT_SPREAD_COLUMN = columnArray;
          Settings.Default.ESCORT_SPREAD_WIDTH = widthArray;
          break;
        //COMPASS
        case 0:
          Settings.Default.COMPASS_SPREAD_COLUMN = columnArray;
          Settings.Default.COMPASS_SPREAD_WIDTH = widthArray;
          break;
      }
    }

    #region プレビュー

    /// <summary>
    /// 工種マスタ参照のプレビュー処理（明細は工種ではないので特に処理はない=>非選択処理）
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void spreadMeisho_PreviewMouseUp(object sender, MouseButtonEventArgs e)
    {
      //ActivePanelがNullの場合、処理終了
      if (ActivePanel == null)
      {
        // With no active panel, the event is marked handled so later handlers do not process this
        // mouse-up; otherwise it passes through untouched.
        e.Handled = true;
        return;
      }
    }

    #endregion プレビュー

    /// <summary>
    /// Cellの入力制御
    /// </summary>
    /// <param name="cell"></param>
    /// <returns></returns>
    private bool isCellCanInput(Cell cell)
    {
      // Editability is judged from the grid's SelectedItem; the cell itself is used only for its
      // column name.
      var activePanel = this.ActivePanel;
      var spreadGrid = activePanel.Spread;
      var viewmodel = ((GcSpreadGrid)spreadGrid).SelectedItem as VmSpreadViewBase;
      if (viewmodel != null)
      {
        // In Mitsumori views with an UpperMototeiKbn, every row whose KanriRowType is not "T" is
        // editable.
        if ((activePanel.ViewModel.ViewType == DM_Type.Mitsumori && activePanel.UpperMototeiKbn != null) &&
            viewmodel.KanriRowType != "T")
        {
          return true;
        }

        // The panel's main row (matched by edaban) is editable unless it is a "T" row.
        if (viewmodel.KanriRowEdaban == activePanel.DataControl.GetMainRowEdaban() &&
            viewmodel.KanriRowType != "T")
        {
          return true;
        }

        // In Koushinhi and Mitsumori views the four comment columns stay editable on any row,
        // including "T" rows.
        if (activePanel.ViewModel.ViewType == DM_Type.Koushinhi ||
            activePanel.ViewModel.ViewType == DM_Type.Mitsumori)
        {
          var position = cell.Position;
          var dObjMitsumoriColumnHeader =
            E010_MitsumoriCommon.GetColumnHeaderInfo(position.ColumnName);

          switch (dObjMitsumoriColumnHeader.ItemName)
          {
            //コメント欄は
            case "UCHIWAKE_COMMENT":
            case "UCHIWAKE_COMMENT_2":
            case "MEISAI_COMMENT":
            case "MEISAI_COMMENT_2":
              return true;
          }
        }
      }

      // Also reached when SelectedItem is not a VmSpreadViewBase.
      return false;
    }

    #region 機能ボタンを制御するロジック

    /// <summary>
    /// ToolbarButtonEnableの制御
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    public void DispKomado()
    {
      // Ribbon button state is recomputed from whichever panel is active.
      this.ChangeRibbonVisible(this.ActivePanel);
    }

    #endregion 機能ボタンを制御するロジック

    private bool isMeisaiRowHeaderClick()
    {
      // UCHIWAKE data blocks the move at once and shows no message.
      if (ActivePanel.DataKbn == E010_MitsumoriCommon.DATA_KBN.UCHIWAKE)
      {
        return false;
      }

      int rowIndex = 0;

      // When Spread is hidden in Koushinhi, Mitsumori or Hikaku views, the ShitaSpread index is
      // doubled before lookup, e.g. ShitaSpread row 3 is looked up as row 6; other views use it as
      // is.
      if (ActivePanel.Spread.IsVisible)
        rowIndex = ActivePanel.Spread.ActiveRowIndex;
      else if (MitViewModel.ViewType == DM_Type.Koushinhi ||
               MitViewModel.ViewType == DM_Type.Mitsumori ||
               MitViewModel.ViewType == DM_Type.Hikaku)
        rowIndex = ActivePanel.ShitaSpread.ActiveRowIndex * 2;
      else
        rowIndex = ActivePanel.ShitaSpread.ActiveRowIndex;

      // No view model at that index ends the check with false and no message.
      var viewModel = ActivePanel.DataControl.GetMMainViewByRowIdx(ActivePanel.Spread, rowIndex, false);
      if (viewModel == null)
      {
        return false;
      }
      else if (!ActivePanel.DataControl.CanHaveMeisaiChild(viewModel))
      {
        string msg = null;
        MessageBoxImage messageBoxImage = MessageBoxImage.Hand;
        // Messages are chosen in priority order. The depth limit comes first: with
        // MAX_KAISO_MEISAI 5 and MeisaiKaisoKbn 4, 4 + 1 >= 5 selects EE010_009. Next comes the
        // unit-price lock, and otherwise an informational message shown with the Asterisk icon.
        if (ActivePanel.MeisaiKaisoKbn + 1 >= Settings.Default.MAX_KAISO_MEISAI)
        {
          msg = string.Format(Message.EE010_009, Settings.Default.MAX_KAISO_MEISAI);
        }
        else if (Settings.Default.LOCK_TANKA)
        {
          msg = string.Format(Message.EE010_012,
            Display.TXT_TANKA,
            Display.TXT_MOVE_KAISO);
        }
        else
        {
          msg = Message.IE010_065;
          messageBoxImage = MessageBoxImage.Asterisk;
        }


        // Each of the three cases shows its message and then returns false.
        MessageBox.Show(this, msg, Display.DLG_MESSAGE, MessageBoxButton.OK,
          messageBoxImage);

        return false;
      }
      return true;
    }

    /// <summary>
    /// 下階層へ移動する前に明細の未入力項目を確認する
    /// </summary>
    public bool checkMeisaiInputBeforeChild()
    {
      // flg starts true and becomes false only when no row is found or the user cancels the
      // dialog.
      bool flg = true;

      int rowIndex = 0;

      // Six full-width spaces are appended to a unit name before LimitByteLength(…, 8), so short
      // names are padded up to that limit.
      string space = "　　　　　　";
      if (ActivePanel.Spread.IsVisible)
        rowIndex = ActivePanel.Spread.ActiveRowIndex;
      else if (MitViewModel.ViewType == DM_Type.Koushinhi ||
               MitViewModel.ViewType == DM_Type.Mitsumori ||
               MitViewModel.ViewType == DM_Type.Hikaku)
        rowIndex = ActivePanel.ShitaSpread.ActiveRowIndex * 2;
      else
        rowIndex = ActivePanel.ShitaSpread.ActiveRowIndex;

      // If no row is found, flg is false and the dialog below is skipped.
      var viewModel = ActivePanel.DataControl.GetMMainViewByRowIdx(ActivePanel.Spread, rowIndex, false);
      if (viewModel == null)
      {
        flg = false;
      }

      // The dialog is built only when CheckMeisaiInput returns true; otherwise the method returns
      // flg unchanged.
      if (ActivePanel.DataControl.CheckMeisaiInput(viewModel))
      {
        if (flg)
        {
          StringBuilder sb = new StringBuilder();

          bool IsEmptyFound = false;
          string strMeisho = string.Empty;
          // The name comes from the first MeisaiDetail entry. Line breaks become spaces so it fits
          // on one message line.
          var Uchi1 = viewModel.MeisaiDetail.ElementAt(0);
          if (!string.IsNullOrEmpty(Uchi1.Value.MEISAI_NM))
          {
            strMeisho = viewModel.MeisaiDetail.ElementAt(0).Value.MEISAI_NM.Replace(Environment.NewLine, " ");
          }
          // The GROUP option checks fixed detail keys 2 and 1. Every other option checks the keys
          // found in the visible columns.
          switch (((App)System.Windows.Application.Current).OptionCode)
          {
            case ClientConstant.OPT_CODE.GROUP:
              string first = string.Empty;
              string second = string.Empty;
              
              // The labels come from the first mototeiList entries with HANYO_MEISHO_KBN 2 and 1.
              // If no entry matches, the label is null and concatenates as empty text.
              first = mototeiList.Where(x => x.HANYO_MEISHO_KBN == 2)
                .Select(x => x.HANYO_NM).ToArray().FirstOrDefault();
              second = mototeiList.Where(x => x.HANYO_MEISHO_KBN == 1)
                .Select(x => x.HANYO_NM).ToArray().FirstOrDefault();

              sb.AppendLine(first + second + "で未入力項目があります。下階層へ移動しますか？");
              sb.Append(Display.TXT_MEISHO + "：");
              decimal? getujiSuryo2 = viewModel.MeisaiDetail[2].MEISAI_SU;
              decimal? getujiSuryo1 = viewModel.MeisaiDetail[1].MEISAI_SU;
              string getujiTani2 = viewModel.MeisaiDetail[2].TANI_NM;
              string getujiTani1 = viewModel.MeisaiDetail[1].TANI_NM;
              // In GROUP mode, all four values are listed only if at least one is missing or zero.
              // When all are filled, IsEmptyFound stays false and no dialog appears.
              if (string.IsNullOrEmpty(strMeisho) ||
                  string.IsNullOrEmpty(getujiTani2) ||
                  string.IsNullOrEmpty(getujiTani1) ||
                  getujiSuryo2 == 0 ||
                  getujiSuryo2 == null ||
                  getujiSuryo1 == 0 ||
                  getujiSuryo1 == null)
              {
                IsEmptyFound = true;
                if (string.IsNullOrEmpty(strMeisho))
                {
                  sb.AppendLine(Display.TXT_NO_INPUT);
                }
                else
                {
                  sb.AppendLine(strMeisho);
                }

                sb.Append(first + Display.TXT_TANI + "：");

                if (string.IsNullOrEmpty(getujiTani2))
                {
                  sb.Append(Display.TXT_NO_INPUT);
                }
                else
                {
                  // Here the padded unit text is trimmed again, so the padding does not appear in
                  // GROUP output.
                  sb.Append(LimitByteLength(getujiTani2 + space, 8).TrimEnd());
                }

                sb.Append("\t");
                sb.Append(first + Display.TXT_SURYO + "：");
                if (getujiSuryo2 == 0 || getujiSuryo2 == null)
                {
                  sb.AppendLine(Display.TXT_NO_INPUT);
                }
                else
                {
                  // A quantity with a fraction keeps up to four decimals, e.g. 1234.5 gives
                  // "1,234.5". A whole quantity uses N0, e.g. 1234 gives "1,234".
                  if (Math.Abs(getujiSuryo2 ?? 0) - Math.Abs(Math.Truncate(getujiSuryo2 ?? 0)) > 0)
                  {
                    sb.AppendLine((getujiSuryo2 ?? 0).ToString("#,###.####"));
                  }
                  else
                  {
                    sb.AppendLine((getujiSuryo2 ?? 0).ToString("N0"));
                  }
                }
                sb.Append(second + Display.TXT_TANI + "：");
                if (string.IsNullOrEmpty(getujiTani1))
                {
                  sb.Append(Display.TXT_NO_INPUT);
                }
                else
                {
                  sb.Append(LimitByteLength(getujiTani1 + space, 8).TrimEnd());
                }

                sb.Append("\t");
                sb.Append(second + Display.TXT_SURYO + "：");
                if (getujiSuryo1 == 0 || getujiSuryo1 == null)
                {
                  sb.AppendLine(Display.TXT_NO_INPUT);
                }
                else
                {
                  if (Math.Abs(getujiSuryo1 ?? 0) - Math.Abs(Math.Truncate(getujiSuryo1 ?? 0)) > 0)
                  {
                    sb.AppendLine((getujiSuryo1 ?? 0).ToString("#,###.####"));
                  }
                  else
                  {
                    sb.AppendLine((getujiSuryo1 ?? 0).ToString("N0"));
                  }
                }
              }
              break;
            default:
              sb.AppendLine("未入力項目があります。下階層へ移動しますか？");
              sb.Append(Display.TXT_MEISHO + "：");

              // The HashSet collects the MototeiKbn of TANI_NM and MEISAI_SU columns, so a kbn
              // that has both columns appears once. It is later iterated in ascending order.
              var Set = new HashSet<int>();
              string strtani = string.Empty;
              string strsuryo = string.Empty;
              string header = string.Empty;
              foreach (var item in ActivePanel.Spread.Columns)
              {
                DObjMitsumoriColumnHeader dcolHdr = null;
                dcolHdr = E010_MitsumoriCommon.GetColumnHeaderInfo(item.Name);
                if (dcolHdr.ItemName == "TANI_NM" || dcolHdr.ItemName == "MEISAI_SU")
                {
                  if (dcolHdr.MototeiKbn != null)
                    Set.Add(Convert.ToInt32(dcolHdr.MototeiKbn));
                }
              }

              // A missing name alone is enough to trigger the dialog.
              if (string.IsNullOrEmpty(strMeisho))
              {
                IsEmptyFound = true;
                sb.AppendLine(Display.TXT_NO_INPUT);
              }
              else
              {
                sb.AppendLine(strMeisho);
              }

              foreach (var metoteiKubun in Set.OrderBy(x => x))
              {
                // Kbn values 90 to 93 are skipped and never reported.
                if (metoteiKubun != 90 && metoteiKubun != 91 && metoteiKubun != 92 && metoteiKubun != 93)
                {
                  // Each remaining kbn gets one line with its header label, unit and quantity,
                  // whether or not the values are filled.
                  header = ActivePanel.GetHeaderMeisho(metoteiKubun);
                  if (string.IsNullOrEmpty(viewModel.MeisaiDetail[metoteiKubun].TANI_NM))
                  {
                    IsEmptyFound = true;
                    strtani = Display.TXT_NO_INPUT;
                  }
                  else
                  {
                    // Unlike the GROUP branch, the padded unit is not trimmed, so trailing spaces
                    // help align the tab-separated quantity.
                    strtani =
                      LimitByteLength(viewModel.MeisaiDetail[metoteiKubun].TANI_NM + space, 8);
                  }

                  // A null or zero quantity both count as missing.
                  if (viewModel.MeisaiDetail[metoteiKubun].MEISAI_SU == null ||
                      viewModel.MeisaiDetail[metoteiKubun].MEISAI_SU == 0)
                  {
                    IsEmptyFound = true;
                    strsuryo = Display.TXT_NO_INPUT;
                  }
                  else
                  {
                    if (Math.Abs(viewModel.MeisaiDetail[metoteiKubun].MEISAI_SU ?? 0) -
                        Math.Abs(Math.Truncate(viewModel.MeisaiDetail[metoteiKubun].MEISAI_SU ?? 0)) > 0)
                    {
                      decimal value = (viewModel.MeisaiDetail[metoteiKubun].MEISAI_SU ?? 0);
                      strsuryo = value.ToString("#,###.####");
                    }
                    else
                    {
                      strsuryo = (viewModel.MeisaiDetail[metoteiKubun].MEISAI_SU ?? 0).ToString("N0");
                    }
                  }

                  sb.Append(header + Display.TXT_TANI + "：");
                  sb.Append(strtani);

                  sb.Append("\t");
                  sb.Append(header + Display.TXT_SURYO + "：");
                  sb.AppendLine(strsuryo);
                }
              }

              break;
          }

          // The confirmation shows only when something is missing. OK allows the move, and Cancel
          // or closing the dialog returns false.
          if (IsEmptyFound)
          {
            // A blank line and a closing note are added after the item list.
            sb.AppendLine(Environment.NewLine + Display.TXT_BESSI_NO_SU_NO_KEIJO);
            if (MessageBox.Show(sb.ToString(), Display.DLG_INPUT_CHECK, MessageBoxButton.OKCancel,
                  MessageBoxImage.Warning, MessageBoxResult.Yes) == MessageBoxResult.OK)
            {
              flg = true;
            }
            else
            {
              flg = false;
            }
          }
        }
      }

      // Returns true to allow moving down a level and false to stop it.
      return flg;
    }
  }
}
