/*
 * Builds two kinds of data for the sub-estimate comparison screen.
 * GetKamokubetsuMeisaiColumnSubList returns a fixed, ordered list of name and property-path pairs
 * taken from view-model and record property names; some paths hold a "[{0}]" index placeholder
 * that a caller fills in. MakeUchiwakeView turns the instance lists UchiwakeInfList,
 * UchiwakeDetailList and UchiwakeTekiyoList into one view per breakdown entry. Each entry gets its
 * matching detail row for the HikakuMototeiKbn division and a single string joined from its tekiyo
 * names. Those lists and HikakuMototeiKbn must be filled before MakeUchiwakeView is called.
 */
using System.Linq.Expressions;
using System.Collections.Generic;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;

#region using句

#endregion
namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// E010_ShitaMitsumoriコントロール
    /// </summary>
    public partial class E010_ShitaMitsumoriControl
    {
        #region GetKamokubetsuMeisaiColumnSubList

        /// <summary>
        /// 行列入れ替え時の比較元比較先Viewのセル指定用リストを作成する
        /// </summary>
        /// <returns></returns>
        public IEnumerable<DObjMitsumoriDefineViewInf> GetKamokubetsuMeisaiColumnSubList()
        {
            // These three instances serve only as the objects the lambdas below refer to, so
            // GetPropertyName can produce property names from them. The method reads nothing else
            // from them.
            UdtKamokubetsuShitaMitsumoriMeisaiDetailListRet UdtKamokuMeisai
                = new UdtKamokubetsuShitaMitsumoriMeisaiDetailListRet();
            VmShitaMitsumoriKamokuMeisaiView vmView
                = new VmShitaMitsumoriKamokuMeisaiView();
            VmSplitValue vmSplit
                = new VmSplitValue();
            List<DObjMitsumoriDefineViewInf> list
                = new List<DObjMitsumoriDefineViewInf>();
            // The two variables are reused for every entry. Each Add copies their current values
            // into a new object, so reassigning them afterwards leaves earlier entries unchanged.
            string paramName = null;
            string paramPath = null;

            // For the per-row columns, Name is the record property name and Path is the
            // GyoshaDetail collection, an index placeholder and that same property. If the names
            // come back as "GyoshaDetail" and "GYOSHA_TN", the path is
            // "GyoshaDetail[{0}].GYOSHA_TN", and formatting it with 2 gives
            // "GyoshaDetail[2].GYOSHA_TN".
            paramName = CommonUtility.GetPropertyName(() =>
                                                      UdtKamokuMeisai.GYOSHA_TN);
            paramPath = CommonUtility.GetPropertyName(
                            () => vmView.GyoshaDetail)
                            + "[{0}]." + CommonUtility.GetPropertyName(() =>
                                         UdtKamokuMeisai.GYOSHA_TN);
            list.Add(new DObjMitsumoriDefineViewInf
            {
                Name = paramName,
                Path = paramPath,
            });
            // Same pattern as above: the name is the record property, and the path indexes into
            // GyoshaDetail.
            paramName = CommonUtility.GetPropertyName(() =>
                UdtKamokuMeisai.KEIHI_RT);
            paramPath = CommonUtility.GetPropertyName(
                            () => vmView.GyoshaDetail)
                            + "[{0}]." + CommonUtility.GetPropertyName(() =>
                                         UdtKamokuMeisai.KEIHI_RT);
            list.Add(new DObjMitsumoriDefineViewInf
            {
                Name = paramName,
                Path = paramPath,
            });
            paramName = CommonUtility.GetPropertyName(() =>
                UdtKamokuMeisai.KEIHIKOMI_TN);
            paramPath = CommonUtility.GetPropertyName(
                            () => vmView.GyoshaDetail)
                            + "[{0}]." + CommonUtility.GetPropertyName(() =>
                                         UdtKamokuMeisai.KEIHIKOMI_TN);
            list.Add(new DObjMitsumoriDefineViewInf
            {
                Name = paramName,
                Path = paramPath,
            });
            paramName = CommonUtility.GetPropertyName(() =>
                UdtKamokuMeisai.KIBO_KAKE_RT);
            paramPath = CommonUtility.GetPropertyName(
                            () => vmView.GyoshaDetail)
                            + "[{0}]." + CommonUtility.GetPropertyName(() =>
                                         UdtKamokuMeisai.KIBO_KAKE_RT);
            list.Add(new DObjMitsumoriDefineViewInf
            {
                Name = paramName,
                Path = paramPath,
            });
            paramName = CommonUtility.GetPropertyName(() =>
                UdtKamokuMeisai.KIBO_TN);
            paramPath = CommonUtility.GetPropertyName(
                            () => vmView.GyoshaDetail)
                            + "[{0}]." + CommonUtility.GetPropertyName(() =>
                                         UdtKamokuMeisai.KIBO_TN);
            list.Add(new DObjMitsumoriDefineViewInf
            {
                Name = paramName,
                Path = paramPath,
            });
            paramName = CommonUtility.GetPropertyName(() =>
                UdtKamokuMeisai.SATEI_KAKE_RT);
            paramPath = CommonUtility.GetPropertyName(
                            () => vmView.GyoshaDetail)
                            + "[{0}]." + CommonUtility.GetPropertyName(() =>
                                         UdtKamokuMeisai.SATEI_KAKE_RT);
            list.Add(new DObjMitsumoriDefineViewInf
            {
                Name = paramName,
                Path = paramPath,
            });
            paramName = CommonUtility.GetPropertyName(() =>
                UdtKamokuMeisai.SATEI_TN);
            paramPath = CommonUtility.GetPropertyName(
                            () => vmView.GyoshaDetail)
                            + "[{0}]." + CommonUtility.GetPropertyName(() =>
                                         UdtKamokuMeisai.SATEI_TN);
            list.Add(new DObjMitsumoriDefineViewInf
            {
                Name = paramName,
                Path = paramPath,
            });
            // The name here is a fixed literal rather than a property name. The path indexes into
            // the SateiKingaku collection and ends at each element's DecimalValue, not at a
            // GyoshaDetail field.
            paramName = "SATEI_KINGAKU";
            paramPath = CommonUtility.GetPropertyName(
                            () => vmView.SateiKingaku)
                            + "[{0}]." + CommonUtility.GetPropertyName(() =>
                                         vmSplit.DecimalValue);
            list.Add(new DObjMitsumoriDefineViewInf
            {
                Name = paramName,
                Path = paramPath,
            });
            // The comment column goes back to the GyoshaDetail row pattern.
            paramName = CommonUtility.GetPropertyName(() =>
                UdtKamokuMeisai.MITSUMORI_COMMENT);
            paramPath = CommonUtility.GetPropertyName(
                            () => vmView.GyoshaDetail)
                            + "[{0}]." + CommonUtility.GetPropertyName(() =>
                                         UdtKamokuMeisai.MITSUMORI_COMMENT);
			list.Add(new DObjMitsumoriDefineViewInf
			{
				Name = paramName,
				Path = paramPath,
			});
			// The NotInput paths have no "{0}" placeholder, so any index a caller formats in
			// leaves the path unchanged and points at one view-model property.
			paramName = "NOT_INPUT_1";
			paramPath = CommonUtility.GetPropertyName(
                            () => vmView.NotInput1);
			list.Add(new DObjMitsumoriDefineViewInf
			{
				Name = paramName,
				Path = paramPath,
			});
			paramName = "NOT_INPUT_2";
			paramPath = CommonUtility.GetPropertyName(
                            () => vmView.NotInput2);
			list.Add(new DObjMitsumoriDefineViewInf
			{
				Name = paramName,
				Path = paramPath,
			});
			// Total columns are plain view-model properties, so they have no index.
			paramName = "SATEI_KINGAKU_TOTAL";
            paramPath = CommonUtility.GetPropertyName(
                            () => vmView.SateiKingakuTotal);
            list.Add(new DObjMitsumoriDefineViewInf
            {
                Name = paramName,
                Path = paramPath,
            });
            // The vendor name is also a single non-indexed property.
            paramName = "GYOSHA_NAME";
            paramPath = CommonUtility.GetPropertyName(
                            () => vmView.GyoshaName);
            list.Add(new DObjMitsumoriDefineViewInf
            {
                Name = paramName,
                Path = paramPath,
            });
            paramName = "GYOSHA_KINGAKU_TOTAL";
            paramPath = CommonUtility.GetPropertyName(
                            () => vmView.GyoshaKgTotal);
            list.Add(new DObjMitsumoriDefineViewInf
            {
                Name = paramName,
                Path = paramPath,
            });
            // Per-vendor amounts follow the SateiKingaku pattern: an indexed collection whose
            // elements expose DecimalValue.
            paramName = "GYOSHA_KG";
            paramPath = CommonUtility.GetPropertyName(
                            () => vmView.GyoshaKg) + "[{0}]."
                            + CommonUtility.GetPropertyName(() =>
                                vmSplit.DecimalValue);
            list.Add(new DObjMitsumoriDefineViewInf
            {
                Name = paramName,
                Path = paramPath,
            });
            // Totals and indexed amounts alternate in pairs here: KEIHIKOMI, then KIBO.
            paramName = "KEIHIKOMI_KINGAKU_TOTAL";
            paramPath = CommonUtility.GetPropertyName(
                        () => vmView.KeihikomiKgTotal);
            list.Add(new DObjMitsumoriDefineViewInf
            {
                Name = paramName,
                Path = paramPath,
            });
            paramName = "KEIHIKOMI_KG";
            paramPath = CommonUtility.GetPropertyName(
                            () => vmView.KeihikomiKg) + "[{0}]."
                            + CommonUtility.GetPropertyName(() =>
                                vmSplit.DecimalValue);
            list.Add(new DObjMitsumoriDefineViewInf
            {
                Name = paramName,
                Path = paramPath,
            });
            paramName = "KIBO_KINGAKU_TOTAL";
            paramPath = CommonUtility.GetPropertyName(
                             () => vmView.KiboKgTotal);
            list.Add(new DObjMitsumoriDefineViewInf
            {
                Name = paramName,
                Path = paramPath,
            });
            paramName = "KIBO_KG";
            paramPath = CommonUtility.GetPropertyName(
                            () => vmView.KiboKg) + "[{0}]."
                            + CommonUtility.GetPropertyName(() =>
                                vmSplit.DecimalValue);
            list.Add(new DObjMitsumoriDefineViewInf
            {
                Name = paramName,
                Path = paramPath,
            });
            // The remaining NotInput entries are non-indexed, like NOT_INPUT_1 and NOT_INPUT_2.
            paramName = "NOT_INPUT_3";
            paramPath = CommonUtility.GetPropertyName(
                            () => vmView.NotInput3);
            list.Add(new DObjMitsumoriDefineViewInf
            {
                Name = paramName,
                Path = paramPath,
            });
            paramName = "NOT_INPUT_4";
            paramPath = CommonUtility.GetPropertyName(
                            () => vmView.NotInput4);
            list.Add(new DObjMitsumoriDefineViewInf
            {
                Name = paramName,
                Path = paramPath,
            });
            paramName = "NOT_INPUT_5";
            paramPath = CommonUtility.GetPropertyName(
                            () => vmView.NotInput5);
            list.Add(new DObjMitsumoriDefineViewInf
            {
                Name = paramName,
                Path = paramPath,
            });
            // Each call returns a new list of 22 entries in insertion order. A caller that matches
            // by position depends on this order.
            return list;
        }
        #endregion

        #region MakeUchiwakeView
        /// <summary>
        /// 内訳ビューモデルを作成する
        /// </summary>
        /// <returns></returns>
        public ObservableCollection<VmShitaMitsumoriUchiwakeView>
            MakeUchiwakeView()
        {
            // Views are first collected in a plain list, then wrapped in an ObservableCollection
            // at the end.
            List<VmShitaMitsumoriUchiwakeView> views
                = new List<VmShitaMitsumoriUchiwakeView>();
            // Entries whose UPDATE_CD is "D" are left out, and the rest are sorted by DISP_NO.
            // ToList fixes the result before the loop. If nothing remains, an empty collection is
            // returned.
            IEnumerable<UdtIOUchiwakeInf> inf
                = UchiwakeInfList.Where(A => A.UPDATE_CD != "D")
                .OrderBy(A => A.DISP_NO).ToList();
            foreach (UdtIOUchiwakeInf udtInf in inf)
            {
                // Each entry's view is built independently. One entry with no matching detail row
                // makes the whole call throw.
                views.Add(makeUchiwakeView(udtInf));
            }
            // The ObservableCollection is filled from the list, in the same DISP_NO order.
            return new ObservableCollection<VmShitaMitsumoriUchiwakeView>(views);
        }

        /// <summary>
        /// UDTを使ってUchiwakeViewを作成する
        /// </summary>
        /// <param name="udtInf"></param>
        /// <returns></returns>
        private VmShitaMitsumoriUchiwakeView
            makeUchiwakeView(UdtIOUchiwakeInf udtInf)
        {
            // Builds one view: the entry itself, its detail row for the comparison-source
            // division, and its joined tekiyo text.
            VmShitaMitsumoriUchiwakeView view
                = new VmShitaMitsumoriUchiwakeView();
            view.HikakuMotoInf = udtInf;
            // The detail row must match UCHIWAKE_NO, KARI_UCHIWAKE_NO and HikakuMototeiKbn. First
            // throws InvalidOperationException if none does, and takes the earliest in list order
            // if several do.
            UdtIOUchiwakeDetail udtDetail
                = UchiwakeDetailList.Where(A => A.UCHIWAKE_NO
                      == udtInf.UCHIWAKE_NO && A.KARI_UCHIWAKE_NO
                      == udtInf.KARI_UCHIWAKE_NO && A.MOTO_TEI_KBN
                      == HikakuMototeiKbn).First();
            view.HikakuMotoDetail = udtDetail;

            // Tekiyo rows are matched on the detail row's keys. Those keys equal the entry's
            // numbers and HikakuMototeiKbn, given how the detail row was chosen. Sorting by
            // DISP_NO sets the order of the joined text.
            IEnumerable<UdtIOUchiwakeTekiyo> tekiyoList
                = UchiwakeTekiyoList.Where(A => A.UCHIWAKE_NO
                      == udtDetail.UCHIWAKE_NO && A.KARI_UCHIWAKE_NO
                      == udtDetail.KARI_UCHIWAKE_NO && A.MOTO_TEI_KBN
                      == udtDetail.MOTO_TEI_KBN).OrderBy(A => A.DISP_NO)
                      .ToList();

            StringBuilder sb = new StringBuilder();
            foreach (UdtIOUchiwakeTekiyo tekiyo in tekiyoList)
            {
                // Names are appended with no separator, so "A" and "B" become "AB". A null name
                // adds an empty string, because string.Format renders null arguments as empty. No
                // tekiyo rows gives an empty string.
                sb.Append(string.Format("{0}", tekiyo.TEKIYO_NM));
            }

            // The joined text is wrapped with the detail row's keys and the item name "TEKIYO_NM",
            // so the value carries which record and field it came from.
            VmSplitValue wrkValue = new VmSplitValue();
            wrkValue.No = udtDetail.UCHIWAKE_NO;
            wrkValue.KariNo = udtDetail.KARI_UCHIWAKE_NO;
            wrkValue.MotoTeiKbn = udtDetail.MOTO_TEI_KBN;
            wrkValue.ItemName = "TEKIYO_NM";
            wrkValue.SplitValue = sb.ToString();

            view.HikakuMotoTekiyo = wrkValue;
            return view;
        }
        #endregion
    }
}
