/*
 * Paints comment colours onto grid cells and stores them on the row's data objects.
 * setRowCommentColor colours the comment columns of spread from two optional colour numbers.
 * SetCommentColorMeisho works on spreadMeisho in two steps. First it gathers target columns from
 * the comment kind: the first comment colour column, the second comment columns, or the user's
 * current selection. Then it writes the colour into the matching UdtReadMeisaiAll property and
 * cell background, and marks the row as updated.
 */
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Windows.Threading;
using Infragistics.Windows.DockManager;
using System.Runtime.Serialization.Json;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.IO.Compression;
using Microsoft.VisualBasic.FileIO;
using Newtonsoft.Json;
using SYMETEC_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
    /// <summary>
    /// 明細行、または内訳行の対象にコメント色を設定します。
    /// </summary>
    /// <param name="rowIdx">行インデックス</param>
    /// <param name="colList">対象となる列</param>
    /// <param name="dec1">コメント色</param>
    /// <param name="dec2">コメント色(2つ目)</param>
    private void setRowCommentColor(int rowIdx, IEnumerable<Column> colList, int? dec1, int? dec2)
    {
      // A null colour number leaves its brush null, so the matching cells get a null Background
      // rather than a colour.
      Brush color1 = null;
      Brush color2 = null;
      if (dec1.HasValue)
      {
        // Int2Color turns the stored integer into a Color; one brush object is shared by every
        // cell it is assigned to.
        color1 = new SolidColorBrush(CommonUtility.Int2Color(dec1.Value));
      }
      if (dec2.HasValue)
      {
        color2 = new SolidColorBrush(CommonUtility.Int2Color(dec2.Value));
      }

      foreach (var col in colList)
      {
        // Cells are read from spread, not spreadMeisho, so rowIdx and col.Index must be positions
        // in that grid.
        var cell = spread.Rows[rowIdx].Cells[col.Index];

        // Each column is sorted by its header item name: first-comment columns (text or colour,
        // breakdown or detail) take color1, second-comment columns take color2, and any other
        // column in colList keeps its current background.
        switch(Model.E010_MitsumoriCommon.GetColumnHeaderInfo(col.Name).ItemName)
        {
        case "UCHIWAKE_COMMENT":
        case "UCHIWAKE_COMMENT_COLOR":
        case "MEISAI_COMMENT":
        case "MEISAI_COMMENT_COLOR":
            cell.Background = color1;
          break;
        case "UCHIWAKE_COMMENT_2":
        case "UCHIWAKE_COMMENT_COLOR_2":
        case "MEISAI_COMMENT_2":
        case "MEISAI_COMMENT_COLOR_2":
            cell.Background = color2;
          break;
        }
      }
    }
    /// <summary>
    /// 明細サマリを用のコメント色を設定します。
    /// </summary>
    /// <param name="rowIdx">行インデックス</param>
    /// <param name="kbn">データ区分（明細、内訳）</param>
    /// <param name="decColor">コメント色</param>
    /// <returns>true：色設定ＯＫ、false：色設定ＮＧ</returns>
    public bool SetCommentColorMeisho(int rowIdx, E010_MitsumoriCommon.COMMENT_KBN kbn, int? decColor)
    {
      E010_MitsumoriCommon.DATA_KBN dataKbn = E010_MitsumoriCommon.DATA_KBN.MEISAI;
      Brush colorBrush = null;
      Brush baseColorBrush = null;
      Brush haijoBrush = new SolidColorBrush(CommonUtility.Int2Color(Properties.Settings.Default.HAIJO_COLOR)); ;
      // colorBrush is first derived from the row's current background; in the apply loop below
      // each target column replaces it with getCommentBrush(value, null).
      baseColorBrush = spreadMeisho.Rows[rowIdx].Background;
      colorBrush = getCommentBrush(decColor, baseColorBrush);
      //Columnのリストの作成
      List<Column> columnlist = new List<Column>();
      // Collects column names for the selection-based case; in the MEISAI branch only COMMENT_3
      // turns them into Column objects.
      List<string> columnlistString = new List<string>();

      IEnumerable<CellRange> selectedCells;

      // The branch is chosen by dataKbn; whatever it leaves in columnlist is what the apply step
      // below writes to.
      switch (dataKbn)
      {
        case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
          switch (kbn)
          {
            case E010_MitsumoriCommon.COMMENT_KBN.COMMENT_1:
              foreach (var ret in spreadMeisho.Columns)
              {
                if (ret.Name == retsuMeisaiComment.Name)
                {
                  columnlist.Add(ret);
                  columnlistString.Add(ret.Name);
                }
              }
              break;
            case E010_MitsumoriCommon.COMMENT_KBN.COMMENT_2:
              foreach (var ret in spreadMeisho.Columns)
              {
                if (ret.Name == retsuMeisaiComment2.Name)
                {
                  columnlist.Add(ret);
                  columnlistString.Add(ret.Name);
                }
              }
              break;
            case E010_MitsumoriCommon.COMMENT_KBN.COMMENT_3:
              selectedCells = spreadMeisho.SelectedRanges;
              columnlist = new List<Column>();
              foreach (CellRange range in selectedCells)
              {
                string cName = string.Empty;
                List<string> cNameList = new List<string>();
                //Cellを選択
                if ((range.RangeType).ToString() == CellRangeType.Cells.ToString())
                {
                  foreach (var col in spread.Columns)
                  {
                    //可視列を選択
                    if (col.IsVisible && range.Column == col.Index)
                    {
                      cName = col.Name;
                      columnlistString.Add(cName);
                      break;
                    }
                  }
                }
                else if ((range.RangeType).ToString() == CellRangeType.Rows.ToString())
                {
                  //Rowを選択
                  columnlistString.Add("MEISAI_NM_0");
                  columnlistString.Add("TEKIYO_NM_0");
                  columnlistString.Add("MEISAI_SU_0_STR");
                  columnlistString.Add("MEISAI_NM_1");
                  columnlistString.Add("TEKIYO_NM_1");
                  columnlistString.Add("MEISAI_SU_1_STR");
                  columnlistString.Add("TEIKA_KG_STR");
                }
                else
                {
                  //Columnを選択
                  for (int i = range.Column; i < range.Column + range.ColumnCount; i++)
                  {
                    foreach (var col in spread.Columns)
                    {
                      //可視列を選択
                      if (col.IsVisible && i == col.Index)
                      {
                        cName = col.Name;
                        columnlistString.Add(cName);
                        break;
                      }
                    }
                  }
                }
              }
              break;
          }
          break;
        // For detail rows, COMMENT_1 targets the first comment colour column and COMMENT_2 the
        // second comment text and colour columns. Any other kbn leaves columnlist empty, so only
        // UPDATE_CD changes below.
        case E010_MitsumoriCommon.DATA_KBN.MEISAI:
          switch (kbn)
          {
            case E010_MitsumoriCommon.COMMENT_KBN.COMMENT_1:
              columnlist = (from col in spreadMeisho.Columns where col.Name == "MEISAI_COMMENT_COLOR" select col).ToList();
              break;
            case E010_MitsumoriCommon.COMMENT_KBN.COMMENT_2:
              // MEISAI_COMMENT_2 has no case in the apply switch below, so only
              // MEISAI_COMMENT_COLOR_2 changes data and colour; the text column still triggers the
              // null-colour reset.
              columnlist = (from col in spreadMeisho.Columns where col.Name == "MEISAI_COMMENT_2" || col.Name == "MEISAI_COMMENT_COLOR_2" select col).ToList();
              break;
            case E010_MitsumoriCommon.COMMENT_KBN.COMMENT_3:
              // COMMENT_3 follows the user's selection in spreadMeisho, and each selected range is
              // handled by its type.
              selectedCells = spreadMeisho.SelectedRanges;
              columnlist = new List<Column>();
              foreach (CellRange range in selectedCells)
              {
                string cName = string.Empty;
                //Cellを選択
                if ((range.RangeType).ToString() == CellRangeType.Cells.ToString())
                {
                  //Columnを選択
                  for (int i = range.Column; i < range.Column + range.ColumnCount; i++)
                  {
                    if (spreadMeisho.Columns[i].IsVisible)
                    {
                      cName = spreadMeisho.Columns[i].Name;
                      columnlistString.Add(cName);
                      // Each picked cell is also recorded in userColorChangedPos as (rowIdx,
                      // column index), using the row passed in rather than the range's own row.
                      userColorChangedPos.Add(new Tuple<int, int>(rowIdx, spreadMeisho.Columns[i].Index));
                    }
                  }
                }
                else if ((range.RangeType).ToString() == CellRangeType.Rows.ToString())
                {
                  //Rowを選択
                  columnlistString.Add("MEISAI_NM_0");
                  columnlistString.Add("TEKIYO_NM_0");
                  columnlistString.Add("MEISAI_SU_0_STR");
                  columnlistString.Add("MEISAI_NM_1");
                  columnlistString.Add("TEKIYO_NM_1");
                  columnlistString.Add("MEISAI_SU_1_STR");
                  columnlistString.Add("TEIKA_KG_STR");
                }
                else
                {
                  //Columnを選択
                  for (int i = range.Column; i < range.Column + range.ColumnCount; i++)
                  {
                    // Column ranges match each index against the visible columns of spreadMeisho,
                    // so hidden columns inside the range are dropped.
                    foreach (var col in spreadMeisho.Columns)
                    {
                      //可視列を選択
                      if (col.IsVisible && i == col.Index)
                      {
                        cName = col.Name;
                        columnlistString.Add(cName);
                        break;
                      }
                    }
                  }
                }
                // Only the seven fixed column names become Column objects; any other collected
                // name, comment columns included, is skipped by continue. columnlistString keeps
                // growing across ranges and this loop runs once per range, so names from earlier
                // ranges are concatenated again; a repeat just sets the same colour twice.
                foreach (var item in columnlistString)
                {
                  List<Column> cList;
                  switch (item)
                  {
                    case "MEISAI_NM_0":
                      cList = (from col in spreadMeisho.Columns where col.Name == "MEISAI_NM_0" select col).ToList();
                      break;
                    case "TEKIYO_NM_0":
                      cList = (from col in spreadMeisho.Columns where col.Name == "TEKIYO_NM_0" select col).ToList();
                      break;
                    case "MEISAI_SU_0_STR":
                      cList = (from col in spreadMeisho.Columns where col.Name == "MEISAI_SU_0_STR" select col).ToList();
                      break;
                    case "MEISAI_NM_1":
                      cList = (from col in spreadMeisho.Columns where col.Name == "MEISAI_NM_1" select col).ToList();
                      break;
                    case "TEKIYO_NM_1":
                      cList = (from col in spreadMeisho.Columns where col.Name == "TEKIYO_NM_1" select col).ToList();
                      break;
                    case "MEISAI_SU_1_STR":
                      cList = (from col in spreadMeisho.Columns where col.Name == "MEISAI_SU_1_STR" select col).ToList();
                      break;
                    case "TEIKA_KG_STR":
                      cList = (from col in spreadMeisho.Columns where col.Name == "TEIKA_KG_STR" select col).ToList();
                      break;
                    default:
                      continue;
                  }
                  // Concat builds a new list each time, so columnlist gains one entry per matching
                  // column.
                  columnlist = columnlist.Concat(cList).ToList();
                }
              }
              break;
          }
          break;
      }
      // Data and colour are written only for view types 0 and 1; for other types nothing is
      // applied beyond userColorChangedPos, and the method still returns true.
      switch (ViewModel.ViewType)
      {
        case 0:
        case 1:
          int jj = 0;
          // ItemsSource is walked with a counter, so rowIdx must be the item's position in that
          // source. Every item must be a UdtReadMeisaiAll, or the cast in the foreach throws.
          foreach (UdtReadMeisaiAll meisai in spreadMeisho.ItemsSource)
          {
            if (jj == rowIdx)
            {
              // Only detail rows are changed; for any other row nothing is written, not even
              // UPDATE_CD.
              if (meisai.IS_MEISAI_FLG == true)
              {
                foreach (Column col in columnlist)
                {
                  // Each target column maps to one colour property of the row object and one cell.
                  // The brush is rebuilt from the stored value with a null base, so the cell shows
                  // the chosen colour itself.
                  switch (col.Name)
                  {
                    case "MEISAI_COMMENT_COLOR":
                      meisai.MEISAI_COMMENT_COLOR = decColor;
                      colorBrush = getCommentBrush(meisai.MEISAI_COMMENT_COLOR, null);
                      spreadMeisho.Cells[rowIdx, retsuMeisaiComment.Index].Background = colorBrush;
                      break;
                    case "MEISAI_COMMENT_COLOR_2":
                      meisai.MEISAI_COMMENT_COLOR_2 = decColor;
                      colorBrush = getCommentBrush(meisai.MEISAI_COMMENT_COLOR_2, null);
                      spreadMeisho.Cells[rowIdx, retsuMeisaiComment2.Index].Background = colorBrush;
                      break;
                    case "MEISAI_NM_0":
                      meisai.MEI_MEISHO_COLOR_0 = decColor;
                      colorBrush = getCommentBrush(meisai.MEI_MEISHO_COLOR_0, null);
                      spreadMeisho.Cells[rowIdx, retsuMeisaiNm0.Index].Background = colorBrush;
                      break;
                    case "TEKIYO_NM_0":
                      meisai.MEI_TEKIYO_COLOR_0 = decColor;
                      colorBrush = getCommentBrush(meisai.MEI_TEKIYO_COLOR_0, null);
                      spreadMeisho.Cells[rowIdx, retsuTekiyoNm0.Index].Background = colorBrush;
                      break;
                    case "MEISAI_SU_0_STR":
                      meisai.MEI_SURYO_COLOR_0 = decColor;
                      colorBrush = getCommentBrush(meisai.MEI_SURYO_COLOR_0, null);
                      spreadMeisho.Cells[rowIdx, retsuMeisaiSu0Disp.Index].Background = colorBrush;
                      break;
                    case "MEISAI_NM_1":
                      meisai.MEI_MEISHO_COLOR_1 = decColor;
                      colorBrush = getCommentBrush(meisai.MEI_MEISHO_COLOR_1, null);
                      spreadMeisho.Cells[rowIdx, retsuMeisaiNm1.Index].Background = colorBrush;
                      break;
                    case "TEKIYO_NM_1":
                      meisai.MEI_TEKIYO_COLOR_1 = decColor;
                      colorBrush = getCommentBrush(meisai.MEI_TEKIYO_COLOR_1, null);
                      spreadMeisho.Cells[rowIdx, retsuTeikyoNm1.Index].Background = colorBrush;
                      break;
                    case "MEISAI_SU_1_STR":
                      meisai.MEI_SURYO_COLOR_1 = decColor;
                      colorBrush = getCommentBrush(meisai.MEI_SURYO_COLOR_1, null);
                      spreadMeisho.Cells[rowIdx, retsuMeisaiSu1Disp.Index].Background = colorBrush;
                      break;
                    case "TEIKA_KG_STR":
                      meisai.MEI_TEIKA_COLOR = decColor;
                      colorBrush = getCommentBrush(meisai.MEI_TEIKA_COLOR, null);
                      spreadMeisho.Cells[rowIdx, retsuTeikaKgDisp.Index].Background = colorBrush;
                      break;
                  }
                  // A null colour clears the choice; the row is then passed to
                  // initialMitsumoriKakusuMeisaiColor with 1 and spreadMeisho, once per target
                  // column.
                  if (decColor == null)
                  {
                    initialMitsumoriKakusuMeisaiColor(rowIdx, 1, spreadMeisho);
                  }
                }
                // The row is flagged U after the loop, even when columnlist was empty and no
                // colour changed.
                meisai.UPDATE_CD = "U";
              }
            }
            jj++;
          }
          break;
      }
      // Returns true on every path, so the caller gets no sign of whether any cell changed.
      return true;
    }
  }
}
