/*
 * Builds the two lists the preview estimate panel binds to. MakeShukeiView turns ShukeiData into
 * one row per distinct BUKEN_NO, SHUMOKU_CD and KAMOKU_CD, holding that group's records keyed by
 * MOTO_TEI_KBN. MakeMeisaiView filters MeisaiInfList to the panel's current parent numbers and
 * expands each row through makeMeisaiView.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Controls;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.Model
{
  /// <summary>
  /// 下見積パネル用Model
  /// </summary>
  public partial class E010_ShitaMitsumoriControl
  {
    public ObservableCollection<VmShitaMitsumoriKamokubetsuShukieiView> MakeShukeiView()
    {
      var shukeiViewList = new List<VmShitaMitsumoriKamokubetsuShukieiView>();

      VmShitaMitsumoriKamokubetsuShukieiView shukeiView = null;

      // Read once so every group is labelled from the same comparison-base division.
      int hikakuMotoKbn = HikakuMototeiKbn.Value;

      // Anonymous types compare by value, so Distinct merges records that share all three keys.
      var query = (from x in ShukeiData orderby x.KAMOKU_CD, x.KAMOKU_DISP_NO select new { x.BUKEN_NO, x.SHUMOKU_CD, x.KAMOKU_CD }).Distinct().ToList();
      foreach (var key in query)
      {
        shukeiView = new VmShitaMitsumoriKamokubetsuShukieiView();
        shukeiView.ShumokuCode = key.SHUMOKU_CD;
        shukeiView.KamokuCode = key.KAMOKU_CD;

        var shukeis = (from eachData in ShukeiData where eachData.BUKEN_NO == key.BUKEN_NO && eachData.SHUMOKU_CD == key.SHUMOKU_CD && eachData.KAMOKU_CD == key.KAMOKU_CD orderby eachData.MOTO_TEI_KBN select eachData).ToList();

        foreach (var unit in shukeis)
        {
          // This writes into the ShukeiData records themselves, not copies.
          unit.TANI_NM = Display.TXT_TANI_UNIT;
        }

        // ToDictionary throws if two records in a group share MOTO_TEI_KBN, and Value throws if
        // one is null.
        shukeiView.HikakuMotoShukei = shukeis.ToDictionary(n => n.MOTO_TEI_KBN.Value, n => n);

        // Each group needs a record for hikakuMotoKbn, or the indexer throws KeyNotFoundException.
        shukeiView.MeisaiName = shukeiView.HikakuMotoShukei[hikakuMotoKbn].KAMOKU_NM;

        // 科目名が無かった場合に比較元区分順で最初に見つかった科目名を表示させる
        if (shukeiView.MeisaiName == null)
        {
          // DefaultIfEmpty(null) lets First return null instead of throwing when no record has a
          // name.
          shukeiView.MeisaiName = shukeiView.HikakuMotoShukei.Values.Where(A => (A.KAMOKU_NM != null)).OrderBy(A => A.MOTO_TEI_KBN).Select(A=>A.KAMOKU_NM).DefaultIfEmpty(null).First();
          // それでも科目名が取得できなかった場合は、科目名なしにする
          if (shukeiView.MeisaiName == null)
          {
            shukeiView.MeisaiName = Display.TXT_NO_NAME;
          }
        }
        shukeiViewList.Add(shukeiView);
      }

      return new ObservableCollection<VmShitaMitsumoriKamokubetsuShukieiView>(shukeiViewList);
    }

    /// <summary>
    /// 明細ビューを作成する
    /// </summary>
    public ObservableCollection<VmShitaMitsumoriMeisaiView> MakeMeisaiView()
    {
      // Reset here, before the rows are built.
      MeisaiViewDetailOnly = new List<UdtIOMeisaiDetail>();
      List<VmShitaMitsumoriMeisaiView> ret = new List<VmShitaMitsumoriMeisaiView>();

      //明細ビューの表示用にデータ編集
      var meisais = (from list1 in MeisaiInfList
                     orderby list1.DISP_NO
                     where list1.UPDATE_CD != "D"
                     && list1.OYA_MEISAI_NO == Panel.OyaMeisaiNo
                     && list1.OYA_KARI_MEISAI_NO == Panel.OyaKariMeisaiNo
                     select list1).ToList();

      foreach (var v in meisais)
      {
        // AddRange because one source row can yield several view rows.
        ret.AddRange(makeMeisaiView(v));
      }

      return new ObservableCollection<VmShitaMitsumoriMeisaiView>(ret);

    }
  }
}
