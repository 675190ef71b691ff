/*
 * Copies records picked from master lists (contractors, parts, sections, types, rooms, material
 * names) into the estimate spreadsheet, writing one master record per row from the active cell's
 * row downward. A setter first rejects the call unless the panel is enabled and editable, a cell
 * is active and the active column's item name accepts that master. It then calls
 * appendNewLineForSettingMasterData with the record count before reading the row view models,
 * which are keyed by row index. Values are overwritten in place on those view models and compared
 * with the old ones; PushUndo runs once only if some row differed, and RefreshViewData redraws the
 * span from the active row to the last row written. Finally the cursor is moved back to the
 * starting cell and stepped down, either directly with MoveCell or through setNextRowIdxUchiwake
 * or setNextRowIdxMeisai.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Infragistics.Windows.Controls;
using Infragistics.Windows.DockManager;
using Infragistics.Windows.Ribbon;
using GrapeCity.Windows.SpreadGrid;
using KCL = BRATEFEN;
using GC_CUSTOM = GC_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Model;
using KCL_CUSTOM = SYMETEC_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB.Constant;
using GrapeCity.Windows.SpreadGrid;
using E010_VMAP = K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmMitsumoriInput;
using K_ESCOMPASS_CLIENT.Model;
using System.Collections;
using K_ESCOMPASS_CLIENT_LIB;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using ESC_LIB = K_ESCOMPASS_CLIENT_LIB;
using ESC_CONST = K_ESCOMPASS_CLIENT_LIB.Constant;
using E010_COMMON = K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon;

namespace K_ESCOMPASS_CLIENT.View
{
  public partial class E010_MitsumoriPanel : UserControl, System.ComponentModel.INotifyPropertyChanged
  {
    #region プロパティ

    #region ビルトイン設計情報
    /// <summary>
    /// ビルトイン設計情報
    /// </summary>
    public K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOBukenSetei BukenSetei
    {
      // Returns the first entry of BukenInitData.BukenSetei; LINQ First throws
      // InvalidOperationException when that sequence is empty, so the data must be loaded before
      // this is read.
      get
      {
        return BukenInitData.BukenSetei.First();
      }
    }

    #endregion

    #region 登録画面

    #endregion

    #region SpreadSheet
    /// <summary>
    /// SpreadSheet
    /// </summary>
    public GC_CLIENT_CUSTOM.KSpreadGrid Spread
    {
      // Exposes the spread field so the setters below can read the active cell, select ranges and
      // hand the grid to DataControl.
      get
      {
        return this.spread;
      }
    }

    #endregion

    #region データコントロール

    #endregion

    #region 見積書ビューモデル

    #endregion

    #region データ区分

    #endregion

    #endregion

    #region メソッド

    #region 協力業者の値設定
    /// <summary>
    /// 協力業者の値設定
    /// </summary>
    /// <param name="udtMstList">値設定する協力業者マスタリスト</param>
    /// <returns>正常終了(True)、異常終了(False)</returns>
    public bool SetValueKyouryokuGyousha(IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstKyouryokuGyousha> udtMstList)
    {
      var spd = this.Spread;
      // The target rows found below must number at least this many; with none, nothing is written,
      // but the cursor still moves and true is returned.
      var minAdoptCount = 1; //マスター値設定の最小採用件数

      #region 有効チェック
      // A disabled panel, a non-editable state or no active cell ends the call with false before
      // anything is touched.
      if (!IsEnabled || !CanEdit || spd.ActiveCell == null)
        return false;
      // isSettableMasterData decides from the number of selected records whether they can be
      // applied; a false result stops the call.
      if (!isSettableMasterData(udtMstList.Count()))
        return false;

      // The active cell's row is the first row to receive a master record and its column decides
      // which field is written; both are captured before rows may be appended.
      var position = spd.ActiveCell.Position;
      var rowIdx = spd.ActiveCell.Position.Row;

      // The column name is mapped to its header info, whose ItemName names the data field being
      // edited.
      K_ESCOMPASS_COMMON_LIB.DataObject.DObject.DObjMitsumoriColumnHeader colInfo = E010_COMMON.GetColumnHeaderInfo(position.ColumnName);
      // CanInputColumn can still forbid input on a column even when it is one of the accepted
      // fields.
      if (!CanInputColumn(colInfo.ItemName))
        return false;
      // Only the contractor number and contractor name columns accept this master; either one sets
      // both the number and the name.
      switch (colInfo.ItemName)
      {
        case "KYOURYOKU_GYOUSHA_NO":
        case "KYOURYOKU_GYOUSHA_NM":
          {
            break;
          }
        default:
          {
            return false;
          }
      }
      #endregion

      //念のため新規行に確定しているかチェック
      appendNewLineForSettingMasterData(spd, udtMstList.Count());

      // The panel's data kind decides whether breakdown (UCHIWAKE) or detail (MEISAI) view rows
      // are updated; any other kind writes nothing but still moves the cursor and returns true.
      E010_COMMON.DATA_KBN dataKbn = this.DataKbn;

      switch (dataKbn)
      {
        case E010_COMMON.DATA_KBN.UCHIWAKE:
          {
            #region 内訳行
            // Takes the breakdown view rows keyed by row index, keeps those at or below the active
            // row and lists them so the loop can address them by position; record n of the master
            // list goes to the nth row of this list.
            var viewRows = this.DataControl.GetUMainViewAll(spd, false, false).Where(a => a.Key >= rowIdx).ToList();
            if (viewRows.Count >= minAdoptCount)
            {
              //値の更新有無
              bool isValueChange = false;
              //採用行目
              int index = 0;
              K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiwakeView viewData = null;
              // The name length limit comes from the property settings; Value throws if that
              // nullable setting is empty.
              var maxCharCount = ViewModel.BukenSetei.MEISHO_MOJISU_KBN.Value;
              int? kyouryokuGyoushaNo = 0;
              string kyouryokuGyoushaName = string.Empty;
              // Rows are consumed in list order, so three records applied at row 5, with rows 5, 6
              // and 7 present, fill those three rows.
              foreach (var udtMaster in udtMstList)
              {
                viewData = viewRows[index++].Value;
                //ビューデータがない場合は異常終了
                if (viewData == null) return false;

                // 1行に収まるように改行処理
                string kyouryokuGyoushaNM = udtMaster.KYOURYOKU_GYOUSHA_NM;
                // A negative result from CheckStrLenB against the limit means the name is too
                // long; SplitString then cuts it and the first two pieces are joined with a line
                // break, so further pieces are left out and a name that yields one piece is kept
                // whole.
                if (udtMaster.KYOURYOKU_GYOUSHA_NM != null && 0 > SYMETEC_COMMON_LIB.Utility.CommonUtility.CheckStrLenB(udtMaster.KYOURYOKU_GYOUSHA_NM, maxCharCount))
                {
                  var strings = SYMETEC_COMMON_LIB.Utility.CommonUtility.SplitString(udtMaster.KYOURYOKU_GYOUSHA_NM, maxCharCount);
                  if (strings.Count > 1)
                  {
                    kyouryokuGyoushaNM = strings[0] + Environment.NewLine + strings[1];
                  }
                }

                // Old number and name are saved before overwriting so the comparison below can
                // tell whether this row really changed.
                kyouryokuGyoushaNo = viewData.UchiwakeKihon.KYOURYOKU_GYOUSHA_NO;
                kyouryokuGyoushaName = viewData.UchiwakeKihon.KYOURYOKU_GYOUSHA_NM;

                viewData.UchiwakeKihon.KYOURYOKU_GYOUSHA_NO = udtMaster.KYOURYOKU_GYOUSHA_NO;
                viewData.UchiwakeKihon.KYOURYOKU_GYOUSHA_NM = kyouryokuGyoushaNM;

                // Comparing nullable ints is lifted, so null against a number counts as a change
                // and null against null does not.
                if (kyouryokuGyoushaNo != viewData.UchiwakeKihon.KYOURYOKU_GYOUSHA_NO ||
                    kyouryokuGyoushaName != viewData.UchiwakeKihon.KYOURYOKU_GYOUSHA_NM)
                {
                  isValueChange = true;
                }
              }

              //値が１件でも変わっていればUndoスタックを保存
              if (isValueChange)
              {
                // Called once after all rows are written, and only when at least one row differed,
                // so applying identical values adds no undo step.
                PushUndo(true);
              }

              // After the loop index equals the number of records, so --index points at the last
              // row written; for three records from row 5 this refreshes rows 5 to 7.
              RefreshViewData(rowIdx, viewRows[--index].Key);
            }
            #endregion
          }
          break;
        case E010_COMMON.DATA_KBN.MEISAI:
          {
            #region 明細行
            // Same steps as the breakdown case, but on the detail view rows and their MeisaiKihon
            // fields.
            var viewRows = this.DataControl.GetMMainViewAll(spd, false, false).Where(a => a.Key >= rowIdx).ToList();
            if (viewRows.Count >= minAdoptCount)
            {
              //値の更新有無
              bool isValueChange = false;
              //採用行目
              int index = 0;
              K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmMeisaiView viewData = null;
              var maxCharCount = ViewModel.BukenSetei.MEISHO_MOJISU_KBN.Value;
              int? kyouryokuGyoushaNo = 0;
              string kyouryokuGyoushaName = string.Empty;
              foreach (var udtMaster in udtMstList)
              {
                viewData = viewRows[index++].Value;
                //ビューデータがない場合は異常終了
                if (viewData == null) return false;

                // 1行に収まるように改行処理
                string kyouryokuGyoushaNM = udtMaster.KYOURYOKU_GYOUSHA_NM;
                // Same two-piece wrapping as in the breakdown case.
                if (udtMaster.KYOURYOKU_GYOUSHA_NM != null && 0 > SYMETEC_COMMON_LIB.Utility.CommonUtility.CheckStrLenB(udtMaster.KYOURYOKU_GYOUSHA_NM, maxCharCount))
                {
                  var strings = SYMETEC_COMMON_LIB.Utility.CommonUtility.SplitString(udtMaster.KYOURYOKU_GYOUSHA_NM, maxCharCount);
                  if (strings.Count > 1)
                  {
                    kyouryokuGyoushaNM = strings[0] + Environment.NewLine + strings[1];
                  }
                }


                kyouryokuGyoushaNo = viewData.MeisaiKihon.KYOURYOKU_GYOUSHA_NO;
                kyouryokuGyoushaName = viewData.MeisaiKihon.KYOURYOKU_GYOUSHA_NM;

                viewData.MeisaiKihon.KYOURYOKU_GYOUSHA_NO = udtMaster.KYOURYOKU_GYOUSHA_NO;
                viewData.MeisaiKihon.KYOURYOKU_GYOUSHA_NM = kyouryokuGyoushaNM;

                if (kyouryokuGyoushaNo != viewData.MeisaiKihon.KYOURYOKU_GYOUSHA_NO ||
                    kyouryokuGyoushaName != viewData.MeisaiKihon.KYOURYOKU_GYOUSHA_NM)
                {
                  isValueChange = true;
                }
              }

              //値が１件でも変わっていればUndoスタックを保存
              if (isValueChange)
              {
                PushUndo(true);
              }

              // Redraws from the active row to the last detail row written.
              RefreshViewData(rowIdx, viewRows[--index].Key);
            }
            #endregion
          }
          break;
      }

      //セル移動
      CellRange cr = new CellRange(rowIdx, position.Column, 1, 1);
      spd.Select(cr);
      MoveCell(E010_COMMON.MOVE_KBN.DOWN);
      // View types 2 and 3 take a second downward step, so the cursor moves two steps instead of
      // one.
      switch (ViewModel.ViewType)
      {
        case 2:
        case 3:
          {
            MoveCell(E010_COMMON.MOVE_KBN.DOWN);
          }
          break;
      }
      return true;
    }
    #endregion

    #region 部位の値設定
    /// <summary>
    /// 部位の値設定
    /// </summary>
    /// <param name="udtMstList">値設定する部位マスターリスト</param>
    /// <returns>正常終了(True)、異常終了(False)</returns>
    public bool SetValueBui(IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstBui> udtMstList)
    {
      var spd = this.Spread;
      var minAdoptCount = 1; //マスター値設定の最小採用件数

      #region 有効チェック
      if (!IsEnabled || !CanEdit || spd.ActiveCell == null)
        return false;
      if (!isSettableMasterData(udtMstList.Count()))
        return false;

      var position = spd.ActiveCell.Position;
      var rowIdx = spd.ActiveCell.Position.Row;

      K_ESCOMPASS_COMMON_LIB.DataObject.DObject.DObjMitsumoriColumnHeader colInfo = E010_COMMON.GetColumnHeaderInfo(position.ColumnName);
      if (!CanInputColumn(colInfo.ItemName))
        return false;

      // Part code and part name columns both accept this master; the code and the name are always
      // written together.
      switch (colInfo.ItemName)
      {
        case "BUI_CD":
        case "BUI_NM":
          {
            break;
          }
        default:
          {
            return false;
          }
      }
      #endregion

      //念のため新規行に確定しているかチェック
      appendNewLineForSettingMasterData(spd, udtMstList.Count());

      #region 明細行
      // Detail rows are read through Win.ActivePanel.DataControl and filtered to the active row
      // and below; this setter targets detail rows whatever DataKbn is.
      var viewRows = Win.ActivePanel.DataControl.GetMMainViewAll(spd, false, false).Where(a => a.Key >= rowIdx).ToList();
      if (viewRows.Count >= minAdoptCount)
      {
        //値の更新有無
        bool isValueChange = false;
        //採用行目
        int index = 0;
        K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmMeisaiView viewData = null;
        K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOMeisaiInf udtData = null;
        string buiCD = null;
        string buiNM = null;
        foreach (var udtMaster in udtMstList)
        {
          viewData = viewRows[index++].Value;
          //ビューデータがない場合は異常終了
          if (viewData == null) return false;
          // udtData is a reference to the row's MeisaiKihon, so assigning through it changes the
          // view model directly.
          udtData = viewData.MeisaiKihon;

          // Previous code and name are kept to detect whether this row changed.
          buiCD = udtData.BUI_CD;
          buiNM = udtData.BUI_NM;

          udtData.BUI_CD = udtMaster.BUI_CD;
          udtData.BUI_NM = udtMaster.BUI_NM;

          if (buiCD != udtData.BUI_CD ||
              buiNM != udtData.BUI_NM)
          {
            isValueChange = true;
          }
        }

        //値が１件でも変わっていればUndoスタックを保存
        if (isValueChange)
        {
          PushUndo(true);
        }

        // Refreshes from the active row to the last row written, found through the decremented
        // index.
        RefreshViewData(rowIdx, viewRows[--index].Key);

        // Cursor placement after a part entry is left to setNextRowIdxMeisai, which gets the
        // position captured before the write.
        setNextRowIdxMeisai(spd, position);
      }

      // Returns true also when no detail row lies at or below the active row; then nothing was
      // written and the cursor stays.
      return true;

      #endregion
    }
    #endregion

    #region 部分の値設定
    /// <summary>
    /// 部分の値設定
    /// </summary>
    /// <param name="udtMstList">値設定する部分マスターリスト</param>
    /// <returns>正常終了(True)、異常終了(False)</returns>
    public bool SetValueBubun(IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstBubun> udtMstList)
    {
      var spd = this.Spread;
      var minAdoptCount = 1; //マスター値設定の最小採用件数

      #region 有効チェック
      if (!IsEnabled || !CanEdit || spd.ActiveCell == null)
        return false;

      var position = spd.ActiveCell.Position;
      var rowIdx = spd.ActiveCell.Position.Row;

      K_ESCOMPASS_COMMON_LIB.DataObject.DObject.DObjMitsumoriColumnHeader colInfo = E010_COMMON.GetColumnHeaderInfo(position.ColumnName);
      if (!CanInputColumn(colInfo.ItemName))
        return false;

      // Only the breakdown name column accepts a section master; the section name is written as
      // the breakdown name.
      switch (colInfo.ItemName)
      {
        case "UCHIWAKE_NM":
          {
            break;
          }
        default:
          {
            return false;
          }
      }
      #endregion

      //念のため新規行に確定しているかチェック
      appendNewLineForSettingMasterData(spd, udtMstList.Count());

      #region 内訳行
      // Breakdown rows at and below the active row, read through Win.ActivePanel.DataControl.
      var viewRows = Win.ActivePanel.DataControl.GetUMainViewAll(spd, false, false).Where(a => a.Key >= rowIdx).ToList();
      if (viewRows.Count >= minAdoptCount)
      {
        //値の更新有無
        bool isValueChange = false;
        //採用行目
        int index = 0;
        K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiwakeView viewData = null;
        // MototeiKbn from the column header chooses which UchiwakeDetail entry holds the name;
        // Value throws if the header carries none.
        var mototeiKbn = colInfo.MototeiKbn.Value;
        K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOUchiwakeDetail udtData = null;
        string uchiwakeNM = null;
        foreach (var udtMaster in udtMstList)
        {
          viewData = viewRows[index++].Value;
          //ビューデータがない場合は異常終了
          if (viewData == null) return false;
          // The detail entry is changed in place, so the write below goes straight into the view
          // model.
          udtData = viewData.UchiwakeDetail[mototeiKbn];

          uchiwakeNM = udtData.UCHIWAKE_NM;

          udtData.UCHIWAKE_NM = udtMaster.BUBUN_NM;

          // Only the name is compared, since it is the only field this setter writes.
          if (uchiwakeNM != udtData.UCHIWAKE_NM)
          {
            isValueChange = true;
          }
        }

        //値が１件でも変わっていればUndoスタックを保存
        if (isValueChange)
        {
          PushUndo(true);
        }

        RefreshViewData(rowIdx, viewRows[--index].Key);

        // setNextRowIdxUchiwake places the cursor, starting from the position captured before the
        // write.
        setNextRowIdxUchiwake(spd, position);
      }

      return true;
      #endregion
    }
    #endregion

    #region 式の値設定
    /// <summary>
    /// 式の値設定
    /// </summary>
    /// <param name="udtMstList">値設定する式マスターリスト</param>
    /// <returns>正常終了(True)、異常終了(False)</returns>
    public bool SetValueType(IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstType> udtMstList)
    {
      // Type masters share the name-writing logic with room masters; the sequence of UdtMstType is
      // passed as IEnumerable<object> through interface covariance.
      return setBuiOrUchiwakeName(udtMstList);
    }
    #endregion

    #region 部屋の値設定
    /// <summary>
    /// 部屋の値設定
    /// </summary>
    /// <param name="udtMstList">値設定する部屋マスターリスト</param>
    /// <returns>正常終了(True)、異常終了(False)</returns>
    public bool SetValueHeya(IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstHeya> udtMstList)
    {
      // Room masters take the same path; their HEYA_NM is written where a type master's TYPE_NM
      // would be.
      return setBuiOrUchiwakeName(udtMstList);
    }
    #endregion

    #region 部位or内訳の値設定
    /// <summary>
    /// 部位or内訳の値設定
    /// </summary>
    /// <param name="udtMstList">値設定する式or部屋マスターリスト</param>
    /// <returns>正常終了(True)、異常終了(False)</returns>
    private bool setBuiOrUchiwakeName(IEnumerable<object> udtMstList)
    {
      var spd = this.Spread;
      var minAdoptCount = 1; //マスター値設定の最小採用件数

      #region 有効チェック
      if (!IsEnabled || !CanEdit || spd.ActiveCell == null)
        return false;
      if (!isSettableMasterData(udtMstList.Count()))
        return false;

      var position = spd.ActiveCell.Position;
      var rowIdx = spd.ActiveCell.Position.Row;

      // The accepted columns are checked inside the loop below rather than here.
      K_ESCOMPASS_COMMON_LIB.DataObject.DObject.DObjMitsumoriColumnHeader colInfo = E010_COMMON.GetColumnHeaderInfo(position.ColumnName);
      if (!CanInputColumn(colInfo.ItemName))
        return false;
      #endregion

      //念のため新規行に確定しているかチェック
      appendNewLineForSettingMasterData(spd, udtMstList.Count());

      // GetBaseMainViewAll returns rows of a shared base view type, so each row is cast below to
      // the breakdown or detail view that the column calls for.
      var viewDatas = Win.ActivePanel.DataControl.GetBaseMainViewAll(spd, false, false).Where(a => a.Key >= rowIdx).ToList();
      if (viewDatas.Count >= minAdoptCount)
      {
        //値の更新有無
        bool isValueChange = false;
        //採用行目
        int index = 0;
        K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiwakeView viewDataU = null;
        K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmMeisaiView viewDataM = null;
        K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOUchiwakeDetail udtDataU = null;
        K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOMeisaiInf udtDataM = null;
        string typeNM = null;
        string beforNM = null;

        foreach (var udtMaster in udtMstList)
        {
          // Any item that is not a UdtMstType is cast to UdtMstHeya, so only type and room records
          // can be passed; the room name then plays the part of the type name.
          if (udtMaster is K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstType)
          {
            typeNM = ((K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstType)udtMaster).TYPE_NM;
          }
          else
          {
            typeNM = ((K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstHeya)udtMaster).HEYA_NM;
          }

          // UCHIWAKE_NM writes into the UchiwakeDetail entry chosen by the column's MototeiKbn and
          // BUI_NM writes the part name in MeisaiKihon; any other column returns false at the
          // first record, before a row is changed but after appendNewLineForSettingMasterData has
          // run.
          switch (colInfo.ItemName)
          {
            case "UCHIWAKE_NM":
              {
                var kvp = viewDatas[index++];
                // A row whose view is not a breakdown view ends the call with false.
                viewDataU = kvp.Value as K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiwakeView;
                if (viewDataU == null) return false;
                udtDataU = viewDataU.UchiwakeDetail[colInfo.MototeiKbn.Value];
                beforNM = udtDataU.UCHIWAKE_NM;
                udtDataU.UCHIWAKE_NM = typeNM;
                break;
              }
            case "BUI_NM":
              {
                var kvp = viewDatas[index++];
                viewDataM = kvp.Value as K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmMeisaiView;
                if (viewDataM == null) return false;
                udtDataM = viewDataM.MeisaiKihon;
                beforNM = udtDataM.BUI_NM;
                udtDataM.BUI_NM = typeNM;
                break;
              }
            default:
              {
                return false;
              }
          }
          // beforNM holds the name from before this record was written; any difference marks the
          // batch as changed for the single undo push.
          if (beforNM != typeNM)
          {
            isValueChange = true;
          }
        }

        //値が１件でも変わっていればUndoスタックを保存
        if (isValueChange)
        {
          PushUndo(true);
        }

        // index now equals the record count, so --index gives the last row written; two records
        // from row 3 refresh rows 3 and 4.
        RefreshViewData(rowIdx, viewDatas[--index].Key);

        // Cursor placement follows the panel's data kind; other kinds leave the cursor where it
        // is.
        switch (DataKbn)
        {
          case E010_COMMON.DATA_KBN.UCHIWAKE:
            {
              setNextRowIdxUchiwake(spd, position);
            }
            break;
          case E010_COMMON.DATA_KBN.MEISAI:
            {
              setNextRowIdxMeisai(spd, position);
            }
            break;
        }
      }
      return true;
    }
    #endregion

    #region 建材名称の値設定
    /// <summary>
    /// 建材名称の値設定
    /// </summary>
    /// <param name="udtMstList">値設定する建材名称マスターリスト</param>
    /// <returns>正常終了(True)、異常終了(False)</returns>
    public bool SetValueZairyo(IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstKenMeisho> udtMstList)
    {
      var spd = this.Spread;
      var minAdoptCount = 1; //マスター値設定の最小採用件数

      #region 有効チェック
      if (!IsEnabled || !CanEdit || spd.ActiveCell == null)
        return false;
      if (!isSettableMasterData(udtMstList.Count()))
        return false;

      var position = spd.ActiveCell.Position;
      var rowIdx = spd.ActiveCell.Position.Row;

      K_ESCOMPASS_COMMON_LIB.DataObject.DObject.DObjMitsumoriColumnHeader colInfo = E010_COMMON.GetColumnHeaderInfo(position.ColumnName);
      if (!CanInputColumn(colInfo.ItemName))
        return false;

      // Only the detail name column accepts a material-name master; it writes both the name code
      // in MeisaiKihon and the name in the MeisaiDetail entry chosen by the column.
      switch (colInfo.ItemName)
      {
        case "MEISAI_NM":
          {
            break;
          }
        default:
          {
            return false;
          }
      }
      #endregion

      //念のため新規行に確定しているかチェック
      appendNewLineForSettingMasterData(spd, udtMstList.Count());

      #region 明細行
      var viewRows = Win.ActivePanel.DataControl.GetMMainViewAll(spd, false, false).Where(a => a.Key >= rowIdx).ToList();
      if (viewRows.Count >= minAdoptCount)
      {
        //値の更新有無
        bool isValueChange = false;
        //採用行目
        int index = 0;
        K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmMeisaiView viewData = null;
        // MototeiKbn from the column header selects the MeisaiDetail entry; maxCharCount is the
        // same wrap limit used for contractor names.
        var mototeiKbn = colInfo.MototeiKbn.Value;
        var maxCharCount = ViewModel.BukenSetei.MEISHO_MOJISU_KBN.Value;
        K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOMeisaiDetail udtData = null;
        string meishoCD = string.Empty;
        string meisaiNM = string.Empty;
        foreach (var udtMaster in udtMstList)
        {
          viewData = viewRows[index++].Value;
          //ビューデータがない場合は異常終了
          if (viewData == null) return false;

          // 1行に収まるように改行処理
          string meisaiNM_str = udtMaster.MEISAI_NM;
          // Long names are wrapped as contractor names are: split at the limit, with the first two
          // pieces joined by a line break.
          if (udtMaster.MEISAI_NM != null && 0 > SYMETEC_COMMON_LIB.Utility.CommonUtility.CheckStrLenB(udtMaster.MEISAI_NM, maxCharCount))
          {
            var strings = SYMETEC_COMMON_LIB.Utility.CommonUtility.SplitString(udtMaster.MEISAI_NM, maxCharCount);
            if (strings.Count > 1)
            {
              meisaiNM_str = strings[0] + Environment.NewLine + strings[1];
            }
          }

          udtData = viewData.MeisaiDetail[mototeiKbn];
          // Saves the old code and name so that a change in either one counts.
          meishoCD = viewData.MeisaiKihon.MEISHO_CD;
          meisaiNM = udtData.MEISAI_NM;

          // The master's name code is stored first; the option check below may still clear it.
          viewData.MeisaiKihon.MEISHO_CD = udtMaster.MEISHO_CD;
          // When the client runs with option code teldalix, the name code is cleared after it is
          // set, so only the name text is kept. A row whose code was already empty then counts as
          // changed only if its name differs.
          if (ESC_CONST.ClientConstant.OPT_CODE.teldalix == ((App)Application.Current).OptionCode)
          {
            //名称ｺｰﾄﾞを初期化
            viewData.MeisaiKihon.MEISHO_CD = string.Empty;
          }
          udtData.MEISAI_NM = meisaiNM_str;

          // 値の変更が生じた場合
          if (meishoCD != viewData.MeisaiKihon.MEISHO_CD ||
              meisaiNM != udtData.MEISAI_NM)
          {
            isValueChange = true;
          }
        }

        //値が１件でも変わっていればUndoスタックを保存
        if (isValueChange)
        {
          PushUndo(true);
        }

        RefreshViewData(rowIdx, viewRows[--index].Key);

        //セル移動処理
        CellRange cr = new CellRange(rowIdx, position.Column, 1, 1);
        // Reselects the original cell so the downward move starts at the first row written.
        spd.Select(cr);
        // MoveCell is called on Win.ActivePanel here rather than on this instance.
        Win.ActivePanel.MoveCell(E010_COMMON.MOVE_KBN.DOWN);
        // View types 2 and 3 move down a second time.
        switch (ViewModel.ViewType)
        {
          case 2:
          case 3:
            {
              Win.ActivePanel.MoveCell(E010_COMMON.MOVE_KBN.DOWN);
            }
            break;
        }
      }
      // Returns true also when no detail row lies at or below the active row; then nothing is
      // written and the cursor stays.
      return true;
      #endregion
    }
    #endregion

    #endregion
  }
}
