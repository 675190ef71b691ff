/*
 * Sets the exclusion flag HAIJO_FLG on the per-code detail entries of the grid's visible rows,
 * either for every code from the hide settings or for a single code. When any flag changes, it
 * records an undo snapshot and redraws the grid with SetSpreadDesign. Cell lookups turn a grid
 * cell into a code, taken from the column header or, in view type 3, from the row's
 * KanriRowEdaban, and then read that code's detail from the row's main view. Further helpers copy
 * BukenInfo with project fields, report pending async work, gather selected columns by item name
 * and decide whether a row attribute change is allowed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using GCSG = GrapeCity.Windows.SpreadGrid;
 
using GC_CLIENT_CUSTOM;
using SYMETEC_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using System.ComponentModel.Design;
 
using Resource = K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Resource;
using DATA_KBN = K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.DATA_KBN;
using ROW_ZOKUSEI_KBN = K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.ROW_ZOKUSEI_KBN;

namespace K_ESCOMPASS_CLIENT.View
{
  partial class E010_MitsumoriPanel
  {

    #region メソッド

    /// <summary>
    /// 全削除オプションをセットする
    /// </summary>
    /// <param name="val">セットする値</param>
    /// <param name="pushUndoFlg">アンドゥ操作情報のpush行うかのフラグ</param>
    public bool SetEliminateAll(bool val, bool pushUndoFlg)
    {
      // Set only when some detail's flag actually flips, so undo and redraw run only on a real
      // change.
      bool changed = false;
      switch (DataKbn)
      {
        case DATA_KBN.UCHIWAKE:
          // Only rows currently shown are visited, so hidden rows keep their flags.
          foreach (VmUchiwakeView view in getUchiwakeViewInRange(spread,true/*表示されている行のみを取得*/))
          {
            foreach (var uchiDetail in view.UchiwakeDetail)
            {
              // Hide settings are matched only for codes up to 90; any higher code gets null here
              // and falls back to val below.
              VmCheckObject checkedValue = ViewModel.MitsumoriHideSettings.FirstOrDefault(x => x.Kbn == uchiDetail.Value.MOTO_TEI_KBN
                                                                && uchiDetail.Value.MOTO_TEI_KBN <= 90);
              bool eliminateFlg = false;
              if (val == true)
              {
                // With val true, a matched code takes its IsChecked, with null counting as false,
                // and an unmatched code takes true. For example, code 10 with IsChecked null gives
                // false and code 120 gives true. With val false every flag becomes false.
                eliminateFlg = checkedValue != null ? checkedValue.IsChecked ?? false : val;
              }
              // 変更箇所があった場合のみ更新するように
              if (uchiDetail.Value.HAIJO_FLG != eliminateFlg)
              {
                // Codes 91 to 99 are never changed here; codes up to 90 and above 99 pass. A match
                // only means HAIJO_FLG differs from eliminateFlg, and the value written is eliminateFlg.
                if (!(uchiDetail.Value.MOTO_TEI_KBN <= 90)
                  && !(uchiDetail.Value.MOTO_TEI_KBN > 99)) { continue; }
                uchiDetail.Value.HAIJO_FLG = eliminateFlg;
                changed = true;
              }
            }
          }
          break;
        case DATA_KBN.MEISAI:
          // Same rule as the UCHIWAKE case, applied to the meisai details of the visible rows.
          foreach (VmMeisaiView view in getMeisaiViewInRange(spread,true/*表示されている行のみを取得*/))
          {
            foreach (var meiDetail in view.MeisaiDetail)
            {
              VmCheckObject checkedValue = ViewModel.MitsumoriHideSettings.FirstOrDefault(x => x.Kbn == meiDetail.Value.MOTO_TEI_KBN
                                              && meiDetail.Value.MOTO_TEI_KBN <= 90);
              bool eliminateFlg = false;
              if (val == true)
              {
                eliminateFlg = checkedValue != null ? checkedValue.IsChecked ?? false : val;
              }
              // 変更箇所があった場合のみ更新するように
              if (meiDetail.Value.HAIJO_FLG != eliminateFlg)
              {
                if (!(meiDetail.Value.MOTO_TEI_KBN <= 90)
                  && !(meiDetail.Value.MOTO_TEI_KBN > 99)) { continue; }
                meiDetail.Value.HAIJO_FLG = eliminateFlg;
                changed = true;
              }
            }
          }
          break;
      }
      #region アンドゥ操作で前の状態のスナップショットを登録

      // Undo is pushed before SetSpreadDesign and only when the caller asks for it; the method
      // returns true whether or not anything changed.
      if (changed == true)
      {
        if (pushUndoFlg == true)
        {
          PushUndo(true);
        }
        SetSpreadDesign();
      }

      #endregion
      return true;
    }

    /// <summary>
    /// 全削除オプションをセットする
    /// </summary>
    /// <param name="chkObj">セットするオブジェクト</param>
    /// <returns></returns>
    public bool SetEliminateSeparate(VmCheckObject chkObj)
    {
      // Kbn must hold a value, since a null Kbn throws InvalidOperationException before any row is
      // touched.
      int kbn = chkObj.Kbn.Value;
      bool changed = false;
      switch (DataKbn)
      {
        case DATA_KBN.UCHIWAKE:
          IEnumerable<VmUchiwakeView> uchiViews = getUchiwakeViewInRange(spread,true/*表示されている行のみを取得*/);
          var uchiDetail = default(UdtIOUchiwakeDetail);
          foreach (VmUchiwakeView view in uchiViews)
          {
            // Each visible row's detail for this one code is read by indexer, and only details
            // whose BUKEN_NO equals the active panel's BUKEN_NO are changed.
            uchiDetail = view.UchiwakeDetail[kbn];
            if (uchiDetail.BUKEN_NO == Win.ActivePanel.BukenInfo.BUKEN_NO)
            {
              // Uchiwake details take chkObj.IsChecked for every code, with no range check.
              if (uchiDetail.HAIJO_FLG != chkObj.IsChecked)
              {
                uchiDetail.HAIJO_FLG = chkObj.IsChecked;
                changed = true;
              }
            }
          }
          break;
        case DATA_KBN.MEISAI:
          IEnumerable<VmMeisaiView> meisaiViews = getMeisaiViewInRange(spread,true/*表示されている行のみを取得*/);
          var meiDetail = default(UdtIOMeisaiDetail);
          foreach (VmMeisaiView view in meisaiViews)
          {
            meiDetail = view.MeisaiDetail[kbn];
            if (meiDetail.BUKEN_NO == Win.ActivePanel.BukenInfo.BUKEN_NO)
            {
              if (meiDetail.HAIJO_FLG != chkObj.IsChecked)
              {
                // Codes 90 through 99 are left unchanged here, so code 90 is skipped as well; for
                // example, code 90 keeps its flag while codes 89 and 100 are set.
                if (!(meiDetail.MOTO_TEI_KBN < 90)
                  && !(meiDetail.MOTO_TEI_KBN > 99)) { continue; }
                meiDetail.HAIJO_FLG = chkObj.IsChecked;
                changed = true;
              }
            }
          }
          break;
      }
      #region アンドゥ操作で前の状態のスナップショットを登録

      // Undo is always pushed here when something changed; there is no flag to suppress it.
      if (changed == true)
      {
        PushUndo(true);
        SetSpreadDesign();
      }

      #endregion
      return true;
    }

    /// <summary>
    /// 展開用の訳情報を取得
    /// </summary>
    /// <param name="cell"></param>
    /// <returns></returns>
    public UdtIOUchiwakeDetail GetUchiwakeDetailByCell(GCSG.Cell cell)
    {
      // A null code means the cell is not in a detail or tekiyo column, or its row was not found,
      // so no detail is returned.
      var kbn = getMototeiKbnByCell(cell);
      if (kbn == null) { return null; }
      // The code indexes the detail collection of the row's main view, which is found through
      // DataControl.
      var view = DataControl.GetUchiwakeViewMainRow(cell.Position.Row, true);
      var uchiDetail = view.UchiwakeDetail[kbn.Value];
      return uchiDetail;
    }

    /// <summary>
    /// 展開用の内訳情報を取得
    /// </summary>
    /// <param name="cell"></param>
    /// <returns></returns>
    public UdtIOMeisaiDetail GetMeisaiDetailByCell(GCSG.Cell cell)
    {
      var kbn = getMototeiKbnByCell(cell);
      if (kbn == null) { return null; }
      var view = DataControl.GetMeisaiViewMainRow(cell.Position.Row, true);
      var meiDetail = view.MeisaiDetail[kbn.Value];
      return meiDetail;
    }

    /// <summary>
    /// Maps a grid cell to the code used to index detail collections, and returns null for columns
    /// of other tables.
    /// </summary>
    private int? getMototeiKbnByCell(GCSG.Cell cell)
    {
      var colHeaderInfo = E010_MitsumoriCommon.GetColumnHeaderInfo(cell.Position.ColumnName);
      switch (colHeaderInfo.TableName)
      {
        case "UdtIOUchiwakeDetail":
        case "UdtIOUchiwakeTekiyo":
        case "UdtIOMeisaiDetail":
        case "UdtIOMeisaiTekiyo":
          break;
        default:
          return null;
      }
      int? ret = null;
      // 他社区分とその内訳はどちらも同じ元定区分になってしまうので区分値を切り替える
      if (ViewModel.ViewType == 3 // 単価の適用見積かつ
        && UpperMototeiKbn != null)   // 備考行の時の対応
      {
        // Pairs each ViewList entry with its position so the entry at the cell's row index can be
        // found; a row index beyond the list yields null.
        var arr = ViewList.Select((n, index) => new { index, n }).ToDictionary(n => n.index, n => n.n);
        // 行番号から検索
        var cv = arr.Where(A => A.Key == cell.Position.Row)
                    .Select(A => A.Value).DefaultIfEmpty(null).First();
        if (cv == null) { return null; }
        // 定義上の行か備考かを判定
        if (cv.KanriRowEdaban == 0)
        {
          // 管理上枝番が０かつ備考行以外は他社区分を返す
          ret = UpperMototeiKbn;
        }
        else
        {
          // Any row with a nonzero KanriRowEdaban, such as 2, gets UnderMototeiKbn, so rows under
          // the same header column resolve to different codes.
          ret = UnderMototeiKbn;
        }
      }
      else
      {
        // Outside view type 3, or when UpperMototeiKbn is null, the code comes straight from the
        // column header.
        ret = colHeaderInfo.MototeiKbn;
      }
      return ret;
    }

    /// <summary>
    /// 建物情報を複製する
    /// </summary>
    /// <returns></returns>
    public UdtIOProjectBukenInf CreateProjectBukenInf()
    {
      // 物件情報インスタンスをコピーして
      var newUdt = new UdtIOProjectBukenInf(BukenInfo);
      // Each of the five project fields is overwritten from ProjectInf only when that value is
      // non-null; otherwise the value copied from BukenInfo stays.
      newUdt.PROJECT_NO = ProjectInf.PROJECT_NO != null ? ProjectInf.PROJECT_NO : newUdt.PROJECT_NO;
      newUdt.OYA_PROJECT_NO = ProjectInf.OYA_PROJECT_NO != null ? ProjectInf.OYA_PROJECT_NO : newUdt.OYA_PROJECT_NO;
      newUdt.PROJECT_NM = ProjectInf.PROJECT_NM != null ? ProjectInf.PROJECT_NM : newUdt.PROJECT_NM;
      newUdt.PROJECTCODE_TXT = ProjectInf.PROJECTCODE_TXT != null ? ProjectInf.PROJECTCODE_TXT : newUdt.PROJECTCODE_TXT;
      newUdt.SHITEN_CD = ProjectInf.SHITEN_CD != null ? ProjectInf.SHITEN_CD : newUdt.SHITEN_CD;
      return newUdt;
    }

    /// <summary>
    /// データクリア又は値引きボタンで内訳や明細の初期化が終了するまで見積画面の操作を制限する
    /// </summary>
    /// <returns></returns>
    public bool IsAsyncReadProcessing()
    {
      // True while either the async view read or a pending row append is still running.
      return RunningAsyncView || DoRowAppendWaitSync;
    }

    /// <summary>
    /// 列変更及び取得する列
    /// </summary>
    /// <returns>対象列列挙型</returns>
    public IEnumerable<GCSG.Column> GetTargetColumn(string name)
    {
      var spr = spread;
      var targetArray = new List<GCSG.Column>();
      // No selection gives an empty list rather than null.
      if (spr.SelectedRanges.Count == 0) { return targetArray; }
      foreach (var range in spr.SelectedRanges)
      {
        var cols = GetTargetColumnByRange(spr, range, name);
        foreach (var col in cols)
        {
          // Overlapping ranges can yield the same column twice, and Contains keeps each column
          // once, in first-seen order.
          if (!targetArray.Contains(col))
          {
            targetArray.Add(col);
          }
        }
      }
      return targetArray;
    }

    /// <summary>
    /// RangeからSpreadIndexを元に横列を抜き取る。
    /// </summary>
    /// <param name="kSpread">スプレッド</param>
    /// <param name="range">セル範囲</param>
    /// <param name="name">identifierName</param>
    /// <returns></returns>
    public IEnumerable<GCSG.Column> GetTargetColumnByRange(KSpreadGrid kSpread, GCSG.CellRange range, string name)
    {
      var spIdx = DataControl.GetSpreadIndex(kSpread, range);
      var startIdx = spIdx.ColumnIndex;
      // The end index is exclusive, so ColumnIndex 4 with ColumnCount 3 selects columns 4, 5 and
      // 6.
      var endIdx = spIdx.ColumnIndex + spIdx.ColumnCount;
      // Of the columns in that span, only those whose header ItemName equals name are kept.
      var result = kSpread.Columns.Where(A => A.Index >= startIdx && A.Index < endIdx)
                          .Where(A => E010_MitsumoriCommon.GetColumnHeaderInfo(A.Name).ItemName == name) // item nameで判断する
                          .ToArray();

      return result;
    }

    /// <summary>
    /// 行属性グリーンに伴う解区分への変更可否の判定。
    /// </summary>
    /// <returns>変更可否</returns>
    public bool CanChangeRowZokusei(IEnumerable<UdtIOUchiwakeInf> udtInfList, ROW_ZOKUSEI_KBN kbn)
    {
      // MINI and any kind not listed pass without checks, while the listed total kinds are refused
      // if any given row has a kai uchiwake according to MitsumoriCalc.HasKaiUchiwake.
      switch (kbn)
      {
        case ROW_ZOKUSEI_KBN.MINI:
          break;
        case ROW_ZOKUSEI_KBN.SHO_KEI:
        case ROW_ZOKUSEI_KBN.CHU_KEI:
        case ROW_ZOKUSEI_KBN.DAI_KEI:
        case ROW_ZOKUSEI_KBN.GO_KEI:
        case ROW_ZOKUSEI_KBN.KAI_KEI:
        case ROW_ZOKUSEI_KBN.SANKO_KEI:
        case ROW_ZOKUSEI_KBN.SHOHIZEI:
        case ROW_ZOKUSEI_KBN.DAIDAI_KEI_5:
        case ROW_ZOKUSEI_KBN.DAIDAI_KEI_6:
        case ROW_ZOKUSEI_KBN.DAIDAI_KEI_7:
        case ROW_ZOKUSEI_KBN.DAIDAI_KEI_8:
        case ROW_ZOKUSEI_KBN.DAIDAI_KEI_9:
          {
            foreach (var udt in udtInfList)
            {
              var isKai = MitsumoriCalc.HasKaiUchiwake(udt);
              if (isKai)
              {
                // The message is shown once, at the first matching row, and checking stops there.
                MessageBox.Show(Win, Message.IE010_049,
                                Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Information);
                return false;
              }
            }
          }
          break;
      }
      return true;
    }

    /// <summary>
    /// 行属性グリーンに伴う解区分への変更可否の判定。
    /// </summary>
    /// <returns>変更可否</returns>
    public bool CanChangeRowZokusei(IEnumerable<UdtIOMeisaiInf> udtInfList, ROW_ZOKUSEI_KBN kbn)
    {
      // This list of refused kinds differs from the uchiwake overload: it adds SHOSHO_KEI, KEI and
      // SO_KEI and has no SHOHIZEI or DAIDAI_KEI entries.
      switch (kbn)
      {
        case ROW_ZOKUSEI_KBN.MINI:
          break;
        case ROW_ZOKUSEI_KBN.SHOSHO_KEI:
        case ROW_ZOKUSEI_KBN.SHO_KEI:
        case ROW_ZOKUSEI_KBN.KEI:
        case ROW_ZOKUSEI_KBN.CHU_KEI:
        case ROW_ZOKUSEI_KBN.DAI_KEI:
        case ROW_ZOKUSEI_KBN.GO_KEI:
        case ROW_ZOKUSEI_KBN.KAI_KEI:
        case ROW_ZOKUSEI_KBN.SO_KEI:
        case ROW_ZOKUSEI_KBN.SANKO_KEI:
          {
            foreach (var udt in udtInfList)
            {
              // HasKaiMeisai decides for each row, and an empty list always allows the change.
              var isKai = MitsumoriCalc.HasKaiMeisai(udt);
              if (isKai)
              {
                MessageBox.Show(Win, Message.IE010_049,
                                Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Information);
                return false;
              }
            }
          }
          break;
      }
      return true;
    }

    #endregion

  }
}
