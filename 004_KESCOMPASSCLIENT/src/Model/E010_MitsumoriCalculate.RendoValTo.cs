/*
 * Propagates a value edited on one estimate detail row (明細 or 内訳) to the rows linked to it. For
 * the main handlers, linked rows share the row's number and provisional number, and the changed
 * field's link column equals the source row's MOTO_TEI_KBN. Quantity and unit-price links are
 * recomputed from each target's own rate, and quantities are then rounded by marumeSuryo using the
 * rules on the Inf object. Other fields are copied unchanged. Separate handlers copy unit name and
 * remarks from a row with MOTO_TEI_KBN 2 to rows with MOTO_TEI_KBN 1 and may refresh the panel.
 * Everything reads and writes the shared MeisaiCalc and UchiwakeCalc detail lists by reflection on
 * the changed property's name.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.Model {
  /// <summary>
  /// E010見積書付属計算機計算クラス
  /// </summary>
  public partial class E010_MitsumoriCalculate : INotifyPropertyChanged {

    #region 明細方の連動処理

    /// <summary>
    /// 明細行情報取得
    /// </summary>
    /// <param name="udtDetail">明細行情報</param>
    /// <returns>連動対象明細情報リスト</returns>
    private IEnumerable<UdtIOMeisaiDetail> getMeisaiDetailList(UdtIOMeisaiDetail udtDetail) {
      // Matches on both MEISAI_NO and KARI_MEISAI_NO, so the passed row itself is part of the
      // result; ToList fixes the set at call time.
      return this.MeisaiCalc.MeisaiDetailList.Where(A => A.MEISAI_NO == udtDetail.MEISAI_NO && A.KARI_MEISAI_NO == udtDetail.KARI_MEISAI_NO).ToList();
    }

    private IEnumerable<UdtIOUchiwakeDetail> getUchiwakeRendoNullList(UdtIOUchiwakeDetail udtDetail, string propName) {
      // propName must name a public property of the row type, because GetProperty returns null for
      // an unknown name and the following GetValue then throws.
      return this.UchiwakeCalc.UchiwakeDetailList.Where(A => A.UCHIWAKE_NO == udtDetail.UCHIWAKE_NO && A.KARI_UCHIWAKE_NO == udtDetail.KARI_UCHIWAKE_NO && A.GetType().GetProperty(propName).GetValue(A) == null).ToList();
    }

    private IEnumerable<UdtIOMeisaiDetail> getMeisaiRendoNullList(UdtIOMeisaiDetail udtDetail, string propName) {
      // Same filter as the 内訳 version: same numbers, and the named property is still null on the
      // row.
      return this.MeisaiCalc.MeisaiDetailList.Where(A => A.MEISAI_NO == udtDetail.MEISAI_NO && A.KARI_MEISAI_NO == udtDetail.KARI_MEISAI_NO && A.GetType().GetProperty(propName).GetValue(A) == null).ToList();
    }

    /// <summary>
    /// 連動処理(内訳再計算)
    /// </summary>
    /// <param name="udtInf">内訳Inf</param>
    /// <param name="udtDetail">内訳Detail</param>
    /// <param name="propName">値変更されたプロパティ名</param>
    private void rendoUchiwakeValTo(UdtIOUchiwakeInf udtInf,
                                    UdtIOUchiwakeDetail udtDetail,
                                    string propName) {
      // Read by reflection before the switch, so propName must be a public property of
      // UdtIOUchiwakeDetail even for names the switch later ignores.
      var val = udtDetail.GetType().GetProperty(propName).GetValue(udtDetail);

      //連動名は、連動対象の文字列列挙
      string rendoName = null;
      // Maps the edited property to the column that records which MOTO_TEI_KBN a row follows for
      // that field; any other property returns here without changing anything.
      switch (propName) {
        case "KIGO_NM":
          rendoName = "UCHIWAKE_KIGO_RENDO_MOTO_TEI_KBN";
          break;
        case "UCHIWAKE_NM":
          rendoName = "UCHIWAKE_NM_RENDO_MOTO_TEI_KBN";
          break;
        case "UCHIWAKE_SU":
          rendoName = "UCHIWAKE_SU_RENDO_MOTO_TEI_KBN";
          break;
        case "TANI_CD":
        case "TANI_NM":
          //システム種別とオプションコードが該当し、元定区分が2の場合は連動しない
          if (((App)System.Windows.Application.Current).SystemType == 0 && ((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE.MITSUMORI_FUZOKU_OPT_2 && udtDetail.MOTO_TEI_KBN == 2) {
            return;
          }
          rendoName = "UCHIWAKE_TANI_RENDO_MOTO_TEI_KBN";
          break;
        case "UCHIWAKE_TN":
          rendoName = "UCHIWAKE_TN_RENDO_MOTO_TEI_KBN";
          break;
        default:
          return;
      }

      //連動対象を取得
      var rendoList = this.UchiwakeCalc.UchiwakeDetailList.Where(A => A.UCHIWAKE_NO == udtDetail.UCHIWAKE_NO && A.KARI_UCHIWAKE_NO == udtDetail.KARI_UCHIWAKE_NO && (int?)A.GetType().GetProperty(rendoName).GetValue(A) == udtDetail.MOTO_TEI_KBN).ToList();
      // rendoList holds rows with the same UCHIWAKE_NO and KARI_UCHIWAKE_NO whose link column
      // equals the source's MOTO_TEI_KBN. Lifted int? equality treats null as equal to null, so a
      // source without MOTO_TEI_KBN links to rows whose link column is null.
      var motoVal = val;

      //連動対象が存在する場合は、連動する
      foreach (var rendoItem in rendoList) {
        // KIGO_NM, UCHIWAKE_NM and the unit fields match no case here, so the source value is
        // written to each target as it is.
        switch (propName) {
          case "UCHIWAKE_SU":
            /*連動元が内訳数量で、内訳数量計算区分が倍率×数量の場合は、倍率×数量*/
            if (rendoItem.UCHIWAKE_SU_UCHI_KBN != 1) {
              continue;
            }
            // Each target's own rate multiplies the source value, so every target in the loop
            // starts from the source value. A target skipped by continue keeps its old value and val
            // is left unchanged.
            val = (object)this.decMultiplication((decimal?)motoVal, rendoItem.UCHIWAKE_SU_RT);
            // Rounding applies to the scaled value, e.g. a source quantity of 3 with a rate of 1.5
            // gives 4.5, which is then rounded by the Inf rules and unit settings.
            val = this.marumeSuryo(udtInf, rendoItem, (decimal?)val);//数量丸め
            break;
          case "UCHIWAKE_TN":
            /*連動元が内訳単価で、内訳金額区分が倍率×単価の場合は、倍率×単価*/
            if (rendoItem.UCHIWAKE_KIN_UCHI_KBN != 2) {
              continue;
            }
            /*倍率× 金額*/
            val = (object)this.decMultiplication((decimal?)motoVal, rendoItem.UCHIWAKE_TN_RT, udtInf.UCHIWAKE_TN_HASU_CHOSEI_CD);
            break;
        }
        rendoItem.GetType().GetProperty(propName).SetValue(rendoItem, val);
      }
    }

    /// <summary>
    /// 見積精算ルールに基づいた内訳数量丸め
    /// </summary>
    /// <param name="udtInf">詳細情報</param>
    /// <param name="udtDetail">内訳情報</param>
    /// <param name="suryo">数量</param>
    /// <returns>数量丸め結果</returns>
    public decimal? marumeSuryo(UdtIOUchiwakeInf udtInf, UdtIOUchiwakeDetail udtDetail, decimal? suryo) {
      //丸め区分
      CommonUtility.EFFECTIVE_TYPE? type = null;
      // A null rounding kind becomes -1, and like any value other than 0–2 it leaves type null, so
      // the setting-based rounding below is skipped.
      switch (udtInf.UCHIWAKE_SU_MARUME_KBN ?? -1) {
        case 0://0：切捨
          type = CommonUtility.EFFECTIVE_TYPE.UNDER;
          break;
        case 1://1：切上
          type = CommonUtility.EFFECTIVE_TYPE.UPPER;
          break;
        case 2://2：四捨五入
          type = CommonUtility.EFFECTIVE_TYPE.ROUNDING;
          break;
      }
      //丸め指定がある場合は、指定桁で丸める
      if (type.HasValue && udtInf.UCHIWAKE_SU_MARUME_SHOSU_KETA_KBN.HasValue) {
        //丸める小数桁を取得
        int digit;
        // Setting 0 takes the digit count from the quantity itself through the estimation-rule
        // helper; other settings subtract one, e.g. 3 means 2 decimal places.
        if (udtInf.UCHIWAKE_SU_MARUME_SHOSU_KETA_KBN == 0) {
          digit = SekisanRuleUtility.GetSekisanRuleYukoShosuKeta(suryo);
        } else {
          digit = (udtInf.UCHIWAKE_SU_MARUME_SHOSU_KETA_KBN.Value - 1);//1を減算
        }
        //単位マスタ参照
        var taniList = this.BukenInitData.TaniList.Where(item => item.TANI_NM == udtDetail.TANI_NM)
                                                  .OrderBy(item => item.KEN_DISP_NO)
                                                  .ToArray();
        // The unit with the lowest KEN_DISP_NO among those named TANI_NM decides. If it allows no
        // decimals, the digit count becomes 0 whatever the setting. If no unit matches, the
        // computed digit count stands.
        if (taniList.Any()) {
          if (taniList.First().KEN_SHOSU_UMU_FLG == false) {
            //小数なし
            digit = 0;
          }
        }
        return CommonUtility.EffectiveDigit(suryo, digit, type.Value);
      }
      // Without a complete rounding rule, only quantities flagged by IsDigitOver are rounded, to 4
      // decimal places; others are returned unchanged.
      if (E010_MitsumoriCommon.IsDigitOver(suryo)) {
        return CommonUtility.EffectiveDigit(suryo, 4, CommonUtility.EFFECTIVE_TYPE.ROUNDING);
      } else {
        return suryo;
      }
    }

    /// <summary>
    /// 連動処理(明細再計算)
    /// </summary>
    /// <param name="udtInf">明細Inf</param>
    /// <param name="udtDetail">明細Detail</param>
    /// <param name="propName">値変更されたプロパティ名</param>
    private void rendoMeisaiValTo(UdtIOMeisaiInf udtInf,
                                  UdtIOMeisaiDetail udtDetail,
                                  string propName) {
      // Same flow as the 内訳 handler, using the 明細 link columns, rates and fraction code.
      var val = udtDetail.GetType().GetProperty(propName).GetValue(udtDetail);

      //連動名は、連動対象の文字列列挙
      string rendoName = null;
      switch (propName) {
        case "KIGO_NM":
          rendoName = "MEISAI_KIGO_RENDO_MOTO_TEI_KBN";
          break;
        case "MEISAI_NM":
          rendoName = "MEISAI_NM_RENDO_MOTO_TEI_KBN";
          break;
        case "MEISAI_SU":
          rendoName = "MEISAI_SU_RENDO_MOTO_TEI_KBN";
          break;
        case "TANI_CD":
        case "TANI_NM":
          //システム種別とオプションコードが該当し、元定区分が2の場合は連動しない
          if (((App)System.Windows.Application.Current).SystemType == 0 && ((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE.MITSUMORI_FUZOKU_OPT_2 && udtDetail.MOTO_TEI_KBN == 2) {
            return;
          }
          rendoName = "MEISAI_TANI_RENDO_MOTO_TEI_KBN";
          break;
        case "MEISAI_TN":
          rendoName = "MEISAI_TN_RENDO_MOTO_TEI_KBN";
          break;
        default:
          return;
      }

      //連動対象を取得
      var rendoList = this.MeisaiCalc.MeisaiDetailList.Where(A => ((A.MEISAI_NO == udtDetail.MEISAI_NO && A.KARI_MEISAI_NO == udtDetail.KARI_MEISAI_NO) || (A.MEISAI_NO == null && A.KARI_MEISAI_NO == udtDetail.KARI_MEISAI_NO)) && (int?)A.GetType().GetProperty(rendoName).GetValue(A) == udtDetail.MOTO_TEI_KBN).ToList();
      // Unlike the 内訳 version, rendoList also includes rows with no MEISAI_NO that share the
      // source's KARI_MEISAI_NO, so rows not yet numbered are linked too.
      var motoVal = val;

      //連動対象が存在する場合は、連動する
      foreach (var rendoItem in rendoList) {
        switch (propName) {
          case "MEISAI_SU":
            /*連動元が明細数量で、明細数量計算区分が倍率×数量の場合は、倍率×数量*/
            if (rendoItem.MEISAI_SU_UCHI_KBN != 1) {
              continue;
            }
            // Each target's rate multiplies the source value, so every target starts from the
            // source value. Targets whose calculation type is not 1 are skipped and do not change val.
            val = (object)this.decMultiplication((decimal?)motoVal, rendoItem.MEISAI_SU_RT);
            val = this.marumeSuryo(udtInf, rendoItem, (decimal?)val);//数量丸め
            break;
          case "MEISAI_TN":
            /*連動元が明細単価で、明細金額区分が倍率×単価の場合は、倍率×単価*/
            if (rendoItem.MEISAI_KIN_UCHI_KBN != 2) {
              continue;
            }
            /*倍率× 金額*/
            val = (object)this.decMultiplication((decimal?)motoVal, rendoItem.TNKA_KAKE_RT, udtInf.HASU_CHOSEI_CD);
            break;
        }
        rendoItem.GetType().GetProperty(propName).SetValue(rendoItem, val);
      }
    }

    /// <summary>
    /// 連動処理(明細単位備考再計算)
    /// </summary>
    /// <param name="udtDetail">明細Detail</param>
    /// <param name="propName">値変更されたプロパティ名</param>
    private void rendoTaniBikoValTo(UdtIOMeisaiDetail udtDetail,
                                    string propName) {
      //元定区分が2の場合のみ連動
      if (udtDetail.MOTO_TEI_KBN != 2) {
        return;
      }

      var val = udtDetail.GetType().GetProperty(propName).GetValue(udtDetail);

      //連動対象を取得
      IEnumerable<UdtIOMeisaiDetail> rendoList = null;
      // A numbered source matches on both numbers; an unnumbered one matches on KARI_MEISAI_NO
      // alone. Targets are always rows with MOTO_TEI_KBN 1. The query is lazy and runs in the
      // foreach, where only TANI_NM and MEISAI_BIKO change, so the filter keys stay stable during
      // the loop.
      if (udtDetail.MEISAI_NO != null) {
        rendoList = this.MeisaiCalc.MeisaiDetailList.Where(A => (A.MEISAI_NO == udtDetail.MEISAI_NO && A.KARI_MEISAI_NO == udtDetail.KARI_MEISAI_NO) && A.MOTO_TEI_KBN == 1);
      } else {
        rendoList = this.MeisaiCalc.MeisaiDetailList.Where(A => A.KARI_MEISAI_NO == udtDetail.KARI_MEISAI_NO && A.MOTO_TEI_KBN == 1);
      }

      foreach (var item in rendoList) {
        switch (propName) {
          case "TANI_NM":
            // Unit name is copied with no panel refresh.
            item.TANI_NM = udtDetail.TANI_NM;
            break;
          case "MEISAI_BIKO":
            item.MEISAI_BIKO = udtDetail.MEISAI_BIKO;
            // In view types 2 and 3 the refresh happens only when IsClearOnly is set; in other
            // view types it always happens.
            int? viewType = Panel.Win.MitViewModel.ViewType;
            if (viewType == 2 || viewType == 3) {
              if (!IsClearOnly) {
                continue;
              }
            }
            // The panel is refreshed by MEISAI_NO when the row has one, otherwise by its
            // provisional number.
            if (item.MEISAI_NO != null) {
              Panel.RefreshViewData(item.MEISAI_NO);
            } else {
              Panel.RefreshViewData(item.KARI_MEISAI_NO);
            }
            break;
        }
      }
    }

    /// <summary>
    /// 連動処理(内訳単位備考再計算)
    /// </summary>
    /// <param name="udtDetail">内訳Detail</param>
    /// <param name="propName">値変更されたプロパティ名</param>
    private void rendoUchiwakeTaniBikoValTo(UdtIOUchiwakeDetail udtDetail,
                                            string propName) {
      //元定区分が2の場合のみ連動
      if (udtDetail.MOTO_TEI_KBN != 2) {
        return;
      }

      var val = udtDetail.GetType().GetProperty(propName).GetValue(udtDetail);

      //連動対象を取得
      IEnumerable<UdtIOUchiwakeDetail> rendoList = null;
      if (udtDetail.UCHIWAKE_NO != null) {
        // A numbered source matches on UCHIWAKE_NO alone, not also on KARI_UCHIWAKE_NO as the 明細
        // version does.
        rendoList = this.UchiwakeCalc.UchiwakeDetailList.Where(A => (A.UCHIWAKE_NO == udtDetail.UCHIWAKE_NO) && A.MOTO_TEI_KBN == 1);
      } else {
        rendoList = this.UchiwakeCalc.UchiwakeDetailList.Where(A => A.KARI_UCHIWAKE_NO == udtDetail.KARI_UCHIWAKE_NO && A.MOTO_TEI_KBN == 1);
      }

      foreach (var item in rendoList) {
        switch (propName) {
          case "TANI_NM":
            item.TANI_NM = udtDetail.TANI_NM;
            break;
          case "UCHIWAKE_BIKO":
            item.UCHIWAKE_BIKO = udtDetail.UCHIWAKE_BIKO;
            // This refresh rule is stricter than in the 明細 handler: it needs IsPasteOrClear and
            // also view type 2 or 3, otherwise the remark is copied without a refresh.
            if (!IsPasteOrClear) {
              continue;
            }
            int? viewType = Panel.Win.MitViewModel.ViewType;
            if (viewType != 2 && viewType != 3) {
              continue;
            }
            // The panel is refreshed by UCHIWAKE_NO, or by KARI_UCHIWAKE_NO for a row not yet
            // numbered.
            if (item.UCHIWAKE_NO != null) {
              Panel.RefreshViewData(item.UCHIWAKE_NO);
            } else {
              Panel.RefreshViewData(item.KARI_UCHIWAKE_NO);
            }
            break;
        }
      }
    }

    #endregion
  }
}
