/*
 * Decides whether the simulation spread needs recalculating by comparing each row's set amount
 * with a total-amount column, chosen from the processing mode, the data division and the selected
 * subject node. It also sets the weight of the detail-count cell in a given spread row. Column
 * keys are built as a property name plus the suffix _1.
 */
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data;
using GrapeCity.Windows.SpreadGrid.Editors;
using Infragistics.Windows.Ribbon;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using GC_CLIENT_CUSTOM;
using SYMETEC_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.View
{
  /// <summary>
  /// E010_MitsumoriPanel.xaml の相互作用ロジック
  /// </summary>
  public partial class E010_MitsumoriPanel : UserControl, System.ComponentModel.INotifyPropertyChanged
  {

    /// <summary>
    /// 内訳明細を再計算する必要があるかどうかを判定
    /// </summary>
    /// <returns>設定金額と合計金額が異なる行がある場合、true</returns>
    private bool isCellForSeteiKingakuToKingakuNotEquals()
    {
      // Stays false when no column pair is chosen for the current mode, so the caller sees no
      // recalculation as needed.
      var isRecalculation = false;

      string seteiKgColmunName = null;
      string kgName = null;

      //内訳
      if (SHORI_CODE == E010_MitsumoriCommon.SHORI_MODE.UCHIWAKE)
      {
        // A DataKbn other than UCHIWAKE or MEISAI leaves both names null, and the method returns
        // false.
        switch (DataKbn)
        {
          // The total column key is the property name with the fixed suffix _1, so UCHIWAKE_KG
          // becomes UCHIWAKE_KG_1.
          case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
            var uchiView = new VmSimulationUchiwakeView();

            //スプレッドの列名取得
            seteiKgColmunName = CommonUtility.GetPropertyName(() => uchiView.SeteiKingaku);

            //合計金額のセル取得
            kgName = string.Format("{0}_{1}", CommonUtility.GetPropertyName(() => uchiView.Detail1.UCHIWAKE_KG), 1);
            break;
          case E010_MitsumoriCommon.DATA_KBN.MEISAI:
            var meiView = new VmSimulationMeisaiView();

            //スプレッドの列名取得
            seteiKgColmunName = CommonUtility.GetPropertyName(() => meiView.SeteiKingaku);

            //合計金額のセル取得
            kgName = string.Format("{0}_{1}", CommonUtility.GetPropertyName(() => meiView.Detail1.MEISAI_KG), 1);
            break;
        }
      }

      //科目別
      if (SHORI_CODE == E010_MitsumoriCommon.SHORI_MODE.KAMOKUBETSU)
      {
        //科目集計
        if (KamokuControl.CurrentNode.Children != null)
        {
          // A node whose Children is non-null is compared against the summary total; any other
          // node uses the after-detail column.
          var shuView = new VmSimulationKamokuShukeiView();

          //スプレッドの列名取得
          seteiKgColmunName = CommonUtility.GetPropertyName(() => shuView.SeteiKingaku);

          //合計金額のセル取得
          kgName = string.Format("{0}_{1}", CommonUtility.GetPropertyName(() => shuView.Inf[_selectKbn1SelectIndex].SHUKEI_KG), 1);
        }
        else
        {
          var kamokuMeiView = new VmSimulationKamokuMeisaiView();

          //スプレッドの列名取得
          seteiKgColmunName = CommonUtility.GetPropertyName(() => kamokuMeiView.SeteiKingaku);

          //合計金額のセル取得
          kgName = string.Format("{0}_{1}", CommonUtility.GetPropertyName(() => kamokuMeiView.Inf[_selectKbn1SelectIndex].AFTER_MEISAI_TN), 1);
        }
      }


      //スプレッドの列取得
      if (seteiKgColmunName == null || kgName == null)
      {
        // Reached when SHORI_CODE matched neither mode, or when the DataKbn did not match a case.
        return isRecalculation;
      }



      // Any stops at the first differing row, so a row with a set amount of 1000 and a total of
      // 900 gives true, while an empty spread gives false.
      return isRecalculation = simulationSpread.Rows.Any(row =>
      {
        // Cells are looked up by column name, so the keys built above must match the spread's
        // column names.
        var seteiKgCell = row.Cells[seteiKgColmunName];
        var kgCell = row.Cells[kgName];


        //設定価格と合計金額が異なる場合、true
        return !object.Equals(seteiKgCell.Value, kgCell.Value);
      });
    }

    public void setMeisaiSuFont(KSpreadGrid kSpread, int rowIdx)
    {
      // Used only to obtain the MEISAI_SU property name, which becomes the column key MEISAI_SU_1.
      var udtMeisai = new UdtKamokubetsuSimMeisaiListRet();
      //スプレッドの列名取得
      var spreadCampoColmunName = string.Format("{0}_{1}", CommonUtility.GetPropertyName(() => udtMeisai.MEISAI_SU), 1);

      // An empty Inf leaves the cell's font unchanged.
      foreach (var View1 in SimulationControl.getViewByRowIdx(rowIdx).Inf)
      {
        var cellNo = kSpread.Columns[spreadCampoColmunName].Index;
        var cell1 = kSpread.Rows[rowIdx].Cells[cellNo];

        //明細の場合、太字を設定
        if (View1.Value.MEISAI_COUNT > 1 && View1.Value.MEISAI_COUNT != null)
        {
          // A count such as 3 gives bold, while a count of 1 or null fails the comparison and
          // falls to Normal.
          cell1.FontWeight = FontWeights.Bold;
        }
        else
        {
          cell1.FontWeight = FontWeights.Normal;
        }

      }
    }
  }
}
