/*
 * Recomputes formula-driven columns on 内訳 and 明細 view rows when a source column changes, and
 * copies 内訳 records into the current node. ReflectKeisanUchiwake and ReflectKeisanMeisai map the
 * changed property to a column code and pick every calculation pattern in KeisanColList that uses
 * that code in any of its three source slots. For each pattern, setCalcurateValue reads the source
 * values through getKeisanVal by reflection, formats them into a formula string and evaluates it
 * with calculateString. It then writes the result, by reflection, into the view property named by
 * the pattern's key. CopyUchiwakeRec shifts the display numbers of later sibling rows, deep-copies
 * each record with new temporary numbers and cleared stamps, and registers each copy through
 * MitsumoriCalc. It clears Panel.MitsumoriCalc.TateKeisanFlg while copying and runs
 * TateKeisanAllUchiwake once at the end.
 */
using Infragistics.Calculations.Engine;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.Utility;
using SYMETEC_COMMON_LIB.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;


namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積データコントロールクラス
    /// </summary>
    public partial class E010_MitsumoriDataControl
    {

        /// <summary>
        /// 計算式を設定する。
        /// </summary>
        /// <param name="vmView"></param>
        /// <param name="udtKeisan"></param>
        private void setCalcurateValue(string name, VmUchiwakeView vmView, UdtMstKeisanPattern udtKeisan)
        {
            // The pattern becomes a composite format string, and num1, num2 and num3 are
            // substituted into it as its format arguments below.
            string motoTeiKbn = mkFormuraString(udtKeisan);

            // Each source slot pairs an index into the row's detail collection with a column code.
            // getKeisanVal returns null when the column code is null or not one it handles, so an
            // unused slot gives null here.
            decimal? num1 = getKeisanVal(vmView, udtKeisan.KEISANMOTO_MOTO_TEI_KBN_1, udtKeisan.KEISANMOTO_COLUMN_KBN_1);
            decimal? num2 = getKeisanVal(vmView, udtKeisan.KEISANMOTO_MOTO_TEI_KBN_2, udtKeisan.KEISANMOTO_COLUMN_KBN_2);
            decimal? num3 = getKeisanVal(vmView, udtKeisan.KEISANMOTO_MOTO_TEI_KBN_3, udtKeisan.KEISANMOTO_COLUMN_KBN_3);
            
            string formula = string.Empty;

            CalculationValue calcValue = null;

            // The direct path needs the first two values and also the third, unless slot 3's index
            // is null. If slot 3 has an index but its column yields null, the fallback branch runs
            // instead.
            if (num1 != null && num2 != null && (udtKeisan.KEISANMOTO_MOTO_TEI_KBN_3 != null && num3 != null || udtKeisan.KEISANMOTO_MOTO_TEI_KBN_3 == null))
            {
                // Any null argument to string.Format is rendered as empty text, so an unused third
                // value leaves nothing behind in the formula.
                formula = string.Format(motoTeiKbn, num1, num2, num3);
                calcValue = calculateString(formula);
            }
            else
            {
                // If the formula has no * or /, a missing first or second value is treated as 0,
                // so "{0}+{1}" with num1 = 5 and num2 = null becomes "5+0". With * or /, the
                // missing values stay empty in the string. num3 is never defaulted.
                if (!motoTeiKbn.Contains('*') && !motoTeiKbn.Contains('/'))
                {
                    if (num1 == null)
                    {
                        num1 = 0;
                    }
                    if (num2 == null)
                    {
                        num2 = 0;
                    }
                }
                
                formula = string.Format(motoTeiKbn, num1, num2, num3);
                // Only a formula string accepted by CheckCalcStringWithNum is evaluated. Otherwise
                // calcValue stays null and the target is cleared below.
                if (E010_MitsumoriCommon.CheckCalcStringWithNum(formula))
                {
                    calcValue = calculateString(formula);
                }
            }

            // A null result, from an unevaluated formula or from calculateString, writes null into
            // the target and so clears any earlier value.
            if (calcValue == null)
            {
                // name is the pattern's key and must be a public property of the view type.
                // GetProperty returns null for an unknown name, and the SetValue call would then
                // throw.
                vmView.GetType().GetProperty(name).SetValue(vmView, null);
            }
            else
            {
                // The stored value is the decimal result after CommonUtility.EffectiveDigit with
                // 4, never the raw CalculationValue.
                decimal? edValue = CommonUtility.EffectiveDigit(calcValue.ToDecimal(), 4);
                vmView.GetType().GetProperty(name).SetValue(vmView, edValue);
            }

        }

        /// <summary>
        /// 計算式を設定する。
        /// </summary>
        /// <param name="vmView"></param>
        /// <param name="udtKeisan"></param>
        private void setCalcurateValue(string name, VmMeisaiView vmView, UdtMstKeisanPattern udtKeisan)
        {
            // Mirrors the VmUchiwakeView overload line for line, differing only in the view type
            // and therefore the getKeisanVal overload used. A change to the formula rules belongs
            // in both.
            string motoTeiKbn = mkFormuraString(udtKeisan);

            decimal? num1 = getKeisanVal(vmView, udtKeisan.KEISANMOTO_MOTO_TEI_KBN_1, udtKeisan.KEISANMOTO_COLUMN_KBN_1);
            decimal? num2 = getKeisanVal(vmView, udtKeisan.KEISANMOTO_MOTO_TEI_KBN_2, udtKeisan.KEISANMOTO_COLUMN_KBN_2);
            decimal? num3 = getKeisanVal(vmView, udtKeisan.KEISANMOTO_MOTO_TEI_KBN_3, udtKeisan.KEISANMOTO_COLUMN_KBN_3);

            string formula = string.Empty;

            CalculationValue calcValue = null;

            if (num1 != null && num2 != null && (udtKeisan.KEISANMOTO_MOTO_TEI_KBN_3 != null && num3 != null || udtKeisan.KEISANMOTO_MOTO_TEI_KBN_3 == null))
            {
                formula = string.Format(motoTeiKbn, num1, num2, num3);
                calcValue = calculateString(formula);
            }
            else
            {
                if (!motoTeiKbn.Contains('*') && !motoTeiKbn.Contains('/'))
                {
                    if (num1 == null)
                    {
                        num1 = 0;
                    }
                    if (num2 == null)
                    {
                        num2 = 0;
                    }
                }

                formula = string.Format(motoTeiKbn, num1, num2, num3);
                if (E010_MitsumoriCommon.CheckCalcStringWithNum(formula))
                {
                    calcValue = calculateString(formula);
                }
            }

            if (calcValue == null)
            {
                vmView.GetType().GetProperty(name).SetValue(vmView, null);
            }
            else
            {
                decimal? edValue = CommonUtility.EffectiveDigit(calcValue.ToDecimal(), 4);
                vmView.GetType().GetProperty(name).SetValue(vmView, edValue);
            }

        }

        /// <summary>
        /// モトになる栏の値を取得する。
        /// </summary>
        /// <param name="mototeiKBn"></param>
        /// <param name="vmView"></param>
        /// <param name="colKbn"></param>
        /// <returns></returns>
        private decimal? getKeisanVal(VmUchiwakeView vmView, int? mototeiKBn, int? colKbn)
        {
            // A null column code marks an unused slot and yields null. setCalcurateValue relies on
            // this.
            if (colKbn == null)
            {
                return null;
            }

            object wkObj = null;

            // The column code decides which object holds the source value. Codes in the first
            // group read from the detail entry chosen by mototeiKBn, codes in the second group
            // read from the row's base object, and any other code returns null.
            switch (colKbn)
            {
                case ((int)E010_MitsumoriCalculate.KEISANMOTO_COLUMN_KBN.KINGAKU_KIHON):
                case ((int)E010_MitsumoriCalculate.KEISANMOTO_COLUMN_KBN.SUURYOU_HYOUJI):
                case ((int)E010_MitsumoriCalculate.KEISANMOTO_COLUMN_KBN.SUURYOU_BUSSITU):
                case ((int)E010_MitsumoriCalculate.KEISANMOTO_COLUMN_KBN.JUNKAN_SUURYOU_SUGI):
                case ((int)E010_MitsumoriCalculate.KEISANMOTO_COLUMN_KBN.SUURYOU_KEIKAKU):
                case ((int)E010_MitsumoriCalculate.KEISANMOTO_COLUMN_KBN.SUURYOU_JISSEKI):
                case ((int)E010_MitsumoriCalculate.KEISANMOTO_COLUMN_KBN.SUURYOU_SAGAKU):
                    // For these codes mototeiKBn must have a value, because .Value on a null int?
                    // throws InvalidOperationException.
                    wkObj = vmView.UchiwakeDetail[mototeiKBn.Value];
                    break;

                case ((int)E010_MitsumoriCalculate.KEISANMOTO_COLUMN_KBN.EDIT_NO):
                case ((int)E010_MitsumoriCalculate.KEISANMOTO_COLUMN_KBN.CHECK_FLG):
                case ((int)E010_MitsumoriCalculate.KEISANMOTO_COLUMN_KBN.UCHIWAKE_NO):
                case ((int)E010_MitsumoriCalculate.KEISANMOTO_COLUMN_KBN.YOSAN_NO):
                case ((int)E010_MitsumoriCalculate.KEISANMOTO_COLUMN_KBN.YOSAN_MEIMOKU):
                case ((int)E010_MitsumoriCalculate.KEISANMOTO_COLUMN_KBN.KEIKAKU_MEISHOU):
                case ((int)E010_MitsumoriCalculate.KEISANMOTO_COLUMN_KBN.KEIKAKU_TANKA):
                case ((int)E010_MitsumoriCalculate.KEISANMOTO_COLUMN_KBN.KEIKAKU_BUKKA_TANKA):
                    wkObj = vmView.UchiwakeKihon;
                    break;
                default:
                    return null;
            }

            // DicNameUchiwake turns the column code into a property name that is read by
            // reflection. The code must be a key there, or the indexer throws
            // KeyNotFoundException.
            object wkVal = wkObj.GetType().GetProperty(DicNameUchiwake[colKbn.Value]).GetValue(wkObj, null);
            // A null source value counts as 0 here, so in 内訳 formulas a null operand comes only
            // from an unused or unhandled slot. The 明細 overload returns null instead.
            if (wkVal == null)
            {
                return 0;
            }

            // The cast unboxes, so the property must hold a decimal or null. A boxed value of any
            // other type throws InvalidCastException.
            return (decimal?)wkVal;
        }

        /// <summary>
        /// モトになる栏の値を取得する。
        /// </summary>
        /// <param name="mototeiKBn"></param>
        /// <param name="vmView"></param>
        /// <param name="colKbn"></param>
        /// <returns></returns>
        private decimal? getKeisanVal(VmMeisaiView vmView, int? mototeiKBn, int? colKbn)
        {
            if (colKbn == null)
            {
                return null;
            }

            object wkObj = null;
            switch (colKbn)
            {
                case ((int)E010_MitsumoriCalculate.KEISANMOTO_COLUMN_KBN.KOUJIKAISOU):
                case ((int)E010_MitsumoriCalculate.KEISANMOTO_COLUMN_KBN.COMMENTOU):
                case ((int)E010_MitsumoriCalculate.KEISANMOTO_COLUMN_KBN.DOUKONKEI):
                case ((int)E010_MitsumoriCalculate.KEISANMOTO_COLUMN_KBN.DOMAIN):
                case ((int)E010_MitsumoriCalculate.KEISANMOTO_COLUMN_KBN.KINGAKU):
                case ((int)E010_MitsumoriCalculate.KEISANMOTO_COLUMN_KBN.KATA):
                case ((int)E010_MitsumoriCalculate.KEISANMOTO_COLUMN_KBN.SUURYOU_HYOUJI):
                case ((int)E010_MitsumoriCalculate.KEISANMOTO_COLUMN_KBN.SUURYOU_BUSSITU):
                case ((int)E010_MitsumoriCalculate.KEISANMOTO_COLUMN_KBN.JUNKAN_SUURYOU_SUGI):
                case ((int)E010_MitsumoriCalculate.KEISANMOTO_COLUMN_KBN.SAGAKU):
                case ((int)E010_MitsumoriCalculate.KEISANMOTO_COLUMN_KBN.TANKI_SHIYOURYOU):
                case ((int)E010_MitsumoriCalculate.KEISANMOTO_COLUMN_KBN.KIHON_TANKA_JITSU):
                    // As in the 内訳 overload, mototeiKBn must have a value for these codes or
                    // .Value throws.
                    wkObj = vmView.MeisaiDetail[mototeiKBn.Value];
                    break;

                case ((int)E010_MitsumoriCalculate.KEISANMOTO_COLUMN_KBN.EDIT_NO):
                case ((int)E010_MitsumoriCalculate.KEISANMOTO_COLUMN_KBN.CHECK_FLG):
                case ((int)E010_MitsumoriCalculate.KEISANMOTO_COLUMN_KBN.UCHIWAKE_NO):
                case ((int)E010_MitsumoriCalculate.KEISANMOTO_COLUMN_KBN.MEISAI_NO):
                case ((int)E010_MitsumoriCalculate.KEISANMOTO_COLUMN_KBN.KOUJI_KUBUN_CD):
                case ((int)E010_MitsumoriCalculate.KEISANMOTO_COLUMN_KBN.GENBA_KAIGAI):
                case ((int)E010_MitsumoriCalculate.KEISANMOTO_COLUMN_KBN.ATENA_KAKUNIN_SHIYOU):
                case ((int)E010_MitsumoriCalculate.KEISANMOTO_COLUMN_KBN.TEKIYOU):
                case ((int)E010_MitsumoriCalculate.KEISANMOTO_COLUMN_KBN.ATENA):
                case ((int)E010_MitsumoriCalculate.KEISANMOTO_COLUMN_KBN.TANI_CD):
                case ((int)E010_MitsumoriCalculate.KEISANMOTO_COLUMN_KBN.SHIYOUKAISHI_HIDUKE):
                case ((int)E010_MitsumoriCalculate.KEISANMOTO_COLUMN_KBN.SHIYOUSHURYOU_HIDUKE):
                case ((int)E010_MitsumoriCalculate.KEISANMOTO_COLUMN_KBN.KIKAKU_KATA_NO):
                case ((int)E010_MitsumoriCalculate.KEISANMOTO_COLUMN_KBN.EXCELHAITOU):
                case ((int)E010_MitsumoriCalculate.KEISANMOTO_COLUMN_KBN.TANKA_TANI_CD):
                case ((int)E010_MitsumoriCalculate.KEISANMOTO_COLUMN_KBN.KEISANSHIKI_USED_FLG):
                case ((int)E010_MitsumoriCalculate.KEISANMOTO_COLUMN_KBN.BIKOU_1):
                case ((int)E010_MitsumoriCalculate.KEISANMOTO_COLUMN_KBN.BIKOU_2):
                case ((int)E010_MitsumoriCalculate.KEISANMOTO_COLUMN_KBN.BIKOU_3):
                case ((int)E010_MitsumoriCalculate.KEISANMOTO_COLUMN_KBN.BIKOU_4):
                case ((int)E010_MitsumoriCalculate.KEISANMOTO_COLUMN_KBN.BIKOU_5):
                case ((int)E010_MitsumoriCalculate.KEISANMOTO_COLUMN_KBN.BIKOU_6):
                case ((int)E010_MitsumoriCalculate.KEISANMOTO_COLUMN_KBN.BIKOU_7):
                case ((int)E010_MitsumoriCalculate.KEISANMOTO_COLUMN_KBN.BIKOU_8):
                case ((int)E010_MitsumoriCalculate.KEISANMOTO_COLUMN_KBN.BIKOU_9):
                case ((int)E010_MitsumoriCalculate.KEISANMOTO_COLUMN_KBN.BIKOU_10):
                case ((int)E010_MitsumoriCalculate.KEISANMOTO_COLUMN_KBN.BIKOU_11):
                case ((int)E010_MitsumoriCalculate.KEISANMOTO_COLUMN_KBN.BIKOU_12):
                case ((int)E010_MitsumoriCalculate.KEISANMOTO_COLUMN_KBN.BIKOU_13):
                case ((int)E010_MitsumoriCalculate.KEISANMOTO_COLUMN_KBN.BIKOU_14):
                case ((int)E010_MitsumoriCalculate.KEISANMOTO_COLUMN_KBN.BIKOU_15):
                case ((int)E010_MitsumoriCalculate.KEISANMOTO_COLUMN_KBN.BIKOU_16):
                case ((int)E010_MitsumoriCalculate.KEISANMOTO_COLUMN_KBN.BIKOU_17):
                case ((int)E010_MitsumoriCalculate.KEISANMOTO_COLUMN_KBN.BIKOU_18):
                case ((int)E010_MitsumoriCalculate.KEISANMOTO_COLUMN_KBN.BIKOU_19):
                case ((int)E010_MitsumoriCalculate.KEISANMOTO_COLUMN_KBN.BIKOU_20):
                case ((int)E010_MitsumoriCalculate.KEISANMOTO_COLUMN_KBN.KAIGAI_FLG):
                case ((int)E010_MitsumoriCalculate.KEISANMOTO_COLUMN_KBN.UTIWAKE_MEISAI_BIKOU_FLAG):
                    wkObj = vmView.MeisaiKihon;
                    break;

                default:
                    return null;
            }

            // DicNameMeisai must contain colKbn. Unlike the 内訳 overload, a null value is not
            // turned into 0, so setCalcurateValue may take its fallback branch.
            object wkVal = wkObj.GetType().GetProperty(DicNameMeisai[colKbn.Value]).GetValue(wkObj, null);

            // Only properties holding a decimal or null can be returned. A boxed value of another
            // type makes this unboxing cast throw InvalidCastException.
            return (decimal?)wkVal;
        }

        /// <summary>
        /// 計算を行い、対象NOを反映する。
        /// </summary>      
        /// <param name="uchiwakeNo">呼び出し行の身内訳NO</param>
        /// <param name="propName">更新項目名</param>
        public void ReflectKeisanUchiwake(long? uchiwakeNo, string propName)
        {

            // 表示行データ参照の取得
            VmUchiwakeView vmView = GetUchiwakeViewMainRowByNo(uchiwakeNo, true);
            // With no displayed row for the number, nothing is recalculated.
            if (vmView == null)
            {
                return;
            }

            // A property with no column code in DicKbnUchiwake is not a formula source, so editing
            // it recalculates nothing.
            if (!DicKbnUchiwake.ContainsKey(propName))
            {
                return;
            }

            // Patterns are matched on the column code alone, not on the slot's detail index, so a
            // pattern reading the same column from another detail entry is recomputed too. ToList
            // fixes the selection before any target is written.
            List<KeyValuePair<string, UdtMstKeisanPattern>> targetList =
                KeisanColList.Where(A => A.Value.KEISANMOTO_COLUMN_KBN_1 == DicKbnUchiwake[propName] && A.Value.KEISANMOTO_COLUMN_KBN_1 != null
                                      || A.Value.KEISANMOTO_COLUMN_KBN_2 == DicKbnUchiwake[propName] && A.Value.KEISANMOTO_COLUMN_KBN_2 != null
                                      || A.Value.KEISANMOTO_COLUMN_KBN_3 == DicKbnUchiwake[propName] && A.Value.KEISANMOTO_COLUMN_KBN_3 != null).ToList();

            foreach(KeyValuePair<string, UdtMstKeisanPattern> kvp in targetList)
            {
                // kvp.Key names the target property, and kvp.Value supplies the formula and its
                // three source slots.
                setCalcurateValue(kvp.Key, vmView, kvp.Value);
            }
        }

        /// <summary>
        /// 計算を行い、対象NOを反映する。
        /// </summary>      
        /// <param name="meisaiNo">呼び出し行の身明細NO</param>
        /// <param name="propName">更新項目名</param>
        public void ReflectKeisanMeisai(long? meisaiNo, string propName)
        {

            // 表示行データ参照の取得
            VmMeisaiView vmView = GetMeisaiViewMainRowByNo(meisaiNo, true);
            // With no displayed row for the number, nothing is recalculated.
            if (vmView == null)
            {
                return;
            }

            // A property with no column code in DicKbnMeisai is not a formula source, so editing
            // it recalculates nothing.
            if (!DicKbnMeisai.ContainsKey(propName))
            {
                return;
            }

            // As for 内訳 rows, a match on any of the three column codes selects the pattern, and
            // the detail index is not compared.
            List<KeyValuePair<string, UdtMstKeisanPattern>> targetList =
                KeisanColList.Where(A => A.Value.KEISANMOTO_COLUMN_KBN_1 == DicKbnMeisai[propName] && A.Value.KEISANMOTO_COLUMN_KBN_1 != null
                                      || A.Value.KEISANMOTO_COLUMN_KBN_2 == DicKbnMeisai[propName] && A.Value.KEISANMOTO_COLUMN_KBN_2 != null
                                      || A.Value.KEISANMOTO_COLUMN_KBN_3 == DicKbnMeisai[propName] && A.Value.KEISANMOTO_COLUMN_KBN_3 != null).ToList();

            foreach (KeyValuePair<string, UdtMstKeisanPattern> kvp in targetList)
            {
                // Recomputed in KeisanColList order, once per matching pattern.
                setCalcurateValue(kvp.Key, vmView, kvp.Value);
            }
            
        }

        /// <summary>
        /// 身内訳レコードを別ノードにコピーする
        /// </summary>
        /// <param name="dispNo">下に挿入するため＋1した表示No</param>
        /// <param name="records">コピーする身内訳レコード</param>
        /// <returns></returns>
        public Dictionary<long?, long?> CopyUchiwakeRec(int? dispNo, IEnumerable<DObjUchiwakeRec> records, bool isNewOnly)
        {
            // Maps each source record's temporary number, or its permanent number when it has
            // none, to the copy's new temporary number. Two sources with the same key would make
            // Add throw ArgumentException.
            Dictionary<long?, long?> dicRet = new Dictionary<long?, long?>();

            try
            {
                // The flag stays cleared for the whole copy, and finally sets it again even if
                // copying throws.
                Panel.MitsumoriCalc.TateKeisanFlg = false;

                int cntAdd = 0;
                // The shift must equal the number of copies made, because with isNewOnly only
                // records whose UPDATE_CD is "I" are copied. For example, three records with two
                // marked "I" give a shift of 2.
                if (isNewOnly)
                {
                    // 追加行数分表示Noをインクリメントする
                    cntAdd = records.Where(A => A.UchiwakeInf.UPDATE_CD == "I").Count();
                }
                else
                {
                    // Without isNewOnly every record is copied, so every record counts toward the
                    // shift.
                    cntAdd = records.Count();
                }

                // 現在表示している親子見積情報より取得する
                IEnumerable<UdtIOUchiwakeInf> wkList = null;
                // Collects the live siblings under the same parent at or after dispNo, leaving out
                // rows marked "D" or "GD". ToArray takes the snapshot before DISP_NO is changed.
                wkList = UchiwakeData.UchiwakeList.Where(A => A.OYA_UCHIWAKE_NO == OyaUchiwakeNo && 
                                                              A.DISP_NO >= dispNo && 
                                                              A.UPDATE_CD != "D" && 
                                                              A.UPDATE_CD != "GD").ToArray();
                
                // 挿入行の後ろ行の表示Noを追加分インクリメントする
                foreach (UdtIOUchiwakeInf rec in wkList)
                {
                    // Opens a gap for the copies. With dispNo 4 and a shift of 2, rows at 4 and 5
                    // move to 6 and 7, and every later row also moves by 2.
                    rec.DISP_NO = rec.DISP_NO + cntAdd;
                }

                DObjUchiwakeRec wk = null;
                DObjUchiwakeRec newWk = null;
                long? newUchiwakeNo = null;
                int cntCopied = 0;

                // records is enumerated again by Count() and ElementAt(i) on each pass, so it
                // should be a materialized collection whose contents do not change during the
                // call.
                for (int i = 0; i < records.Count(); i++)
                {
                    wk = records.ElementAt(i);
                    // Only the deep copy is modified. wk keeps the source's original numbers for
                    // the returned map.
                    newWk = CommonUtility.DeepCopy(wk);
                    
                    // 新規追加データのみ取得する場合、新規追加以外の行は取得対象から除外する。
                    if (isNewOnly && newWk.UchiwakeInf.UPDATE_CD != "I")
                    {
                        // Skipped records do not advance cntCopied, so the copies fill the opened
                        // gap without holes.
                        continue;
                    }

                    // Each copy gets its own temporary number, which becomes the value in the
                    // returned map.
                    newUchiwakeNo = GetKariUchiwakeNo();

                    // 返却用ディクショナリに登録
                    if (wk.UchiwakeInf.KARI_UCHIWAKE_NO != null)
                    {
                        // The source's temporary number takes priority as the key, so records that
                        // have not been saved yet are mapped by that number.
                        dicRet.Add(wk.UchiwakeInf.KARI_UCHIWAKE_NO, newUchiwakeNo);
                    }
                    else
                    {
                        dicRet.Add(wk.UchiwakeInf.UCHIWAKE_NO, newUchiwakeNo);
                    }

                    // 身内訳情報
                    newWk.UchiwakeInf.UPDATE_CD = "I";
                    // The copy has a temporary number and no permanent number, which together with
                    // UPDATE_CD "I" makes it a new row.
                    newWk.UchiwakeInf.KARI_UCHIWAKE_NO = newUchiwakeNo;
                    newWk.UchiwakeInf.UCHIWAKE_NO = null;
                    // The copy is attached to the current BUKEN_NO and placed under the current
                    // tree node, whatever parent the source had.
                    newWk.UchiwakeInf.BUKEN_NO = BukenInfo.BUKEN_NO;
                    newWk.UchiwakeInf.OYA_UCHIWAKE_NO = CurrentNode.Tree.UCHIWAKE_NO;
                    // Each copy's display position is the insert point plus the number of copies made before it.
                    newWk.UchiwakeInf.DISP_NO = dispNo + cntCopied++;
                    // Creation and update stamps are cleared so the copy carries none of the
                    // source's.
                    newWk.UchiwakeInf.CREATE_LOGIN_ID = null;
                    newWk.UchiwakeInf.CREATE_DT = null;
                    newWk.UchiwakeInf.CREATE_PG = null;
                    newWk.UchiwakeInf.UPDATE_LOGIN_ID = null;
                    newWk.UchiwakeInf.UPDATE_DT = null;
                    newWk.UchiwakeInf.UPDATE_PG = null;

                    // 身内訳コメント
                    newWk.UchiwakeDALRIVOBiko.KARI_UCHIWAKE_NO = newUchiwakeNo;
                    // The comment record takes the same keys as its parent copy.
                    newWk.UchiwakeDALRIVOBiko.UCHIWAKE_NO = null;
                    newWk.UchiwakeDALRIVOBiko.BUKEN_NO = BukenInfo.BUKEN_NO;

                    // 身内訳明細
                    foreach (UdtIOUchiwakeDetail kv in newWk.UchiwakeDetail)
                    {
                        // Each detail row is marked as an insert. Because UCHIWAKE_NO was just set
                        // to null on the parent, it is linked to the copy only through
                        // KARI_UCHIWAKE_NO.
                        kv.UPDATE_CD = "I";
                        kv.KARI_UCHIWAKE_NO = newWk.UchiwakeInf.KARI_UCHIWAKE_NO;
                        kv.UCHIWAKE_NO = newWk.UchiwakeInf.UCHIWAKE_NO;
                        kv.BUKEN_NO = newWk.UchiwakeInf.BUKEN_NO;
                        kv.CREATE_LOGIN_ID = null;
                        kv.CREATE_DT = null;
                        kv.CREATE_PG = null;
                        kv.UPDATE_LOGIN_ID = null;
                        kv.UPDATE_DT = null;
                        kv.UPDATE_PG = null;

                    }

                    // 身内訳摘要
                    foreach (UdtIOUchiwakeTekiyo kv in newWk.UchiwakeTekiyo)
                    {

                        // 摘要 rows get the same insert mark, keys and cleared stamps as the detail
                        // rows.
                        kv.UPDATE_CD = "I";
                        kv.KARI_UCHIWAKE_NO = newWk.UchiwakeInf.KARI_UCHIWAKE_NO;
                        kv.UCHIWAKE_NO = newWk.UchiwakeInf.UCHIWAKE_NO;
                        kv.BUKEN_NO = newWk.UchiwakeInf.BUKEN_NO;
                        kv.CREATE_LOGIN_ID = null;
                        kv.CREATE_DT = null;
                        kv.CREATE_PG = null;
                        kv.UPDATE_LOGIN_ID = null;
                        kv.UPDATE_DT = null;
                        kv.UPDATE_PG = null;
                    }

                    // 身内訳経費
                    foreach (UdtIOUchiwakeKeihiInf kv in newWk.UchiwakeKeihiInf)
                    {
                        // 経費 rows get the same insert mark, keys and cleared stamps as the detail
                        // rows.
                        kv.UPDATE_CD = "I";
                        kv.KARI_UCHIWAKE_NO = newWk.UchiwakeInf.KARI_UCHIWAKE_NO;
                        kv.UCHIWAKE_NO = newWk.UchiwakeInf.UCHIWAKE_NO;
                        kv.BUKEN_NO = newWk.UchiwakeInf.BUKEN_NO;
                        kv.CREATE_LOGIN_ID = null;
                        kv.CREATE_DT = null;
                        kv.CREATE_PG = null;
                        kv.UPDATE_LOGIN_ID = null;
                        kv.UPDATE_DT = null;
                        kv.UPDATE_PG = null;
                    }

                    // 身内訳労務
                    foreach (UdtIOUchiwakeRomuInf kv in newWk.UchiwakeRomuInf)
                    {
                        // 労務 rows get the same insert mark, keys and cleared stamps as the detail
                        // rows.
                        kv.UPDATE_CD = "I";
                        kv.KARI_UCHIWAKE_NO = newWk.UchiwakeInf.KARI_UCHIWAKE_NO;
                        kv.UCHIWAKE_NO = newWk.UchiwakeInf.UCHIWAKE_NO;
                        kv.BUKEN_NO = newWk.UchiwakeInf.BUKEN_NO;
                        kv.CREATE_LOGIN_ID = null;
                        kv.CREATE_DT = null;
                        kv.CREATE_PG = null;
                        kv.UPDATE_LOGIN_ID = null;
                        kv.UPDATE_DT = null;
                        kv.UPDATE_PG = null;
                    }

                    // 身内訳明細を追加するメソッドを実行
                    MitsumoriCalc.AddNewUchiwakeData(newWk, false, false);

                    // 明細作成・・参照身内訳であるかつ作成明細指定されている場合、レコード作成
                    if (newWk.UchiwakeInf.UCHIWAKE_ZOKUSEI_KBN == (int)E010_MitsumoriCalculate.UCHIWAKE_ZOKUSEI_KBN.SANSHOU
                       && newWk.UchiwakeInf.KARAGYO_FLG != true)
                    {
                        // Only copies whose attribute is SANSHOU and whose KARAGYO_FLG is not
                        // true, with null counting as not true, get a tree entry, labelled
                        // Display.TXT_NO_NAME.
                        AddUchiwakeTree(newWk.UchiwakeInf, Display.TXT_NO_NAME);
                    }
                }
            }
            finally
            {
                // After the flag is set again, TateKeisanAllUchiwake recalculates all 内訳 once. If
                // copying throws, the exception leaves after this finally and that recalculation
                // does not run.
                Panel.MitsumoriCalc.TateKeisanFlg = true;
            }

            // 単価再計算
            MitsumoriCalc.TateKeisanAllUchiwake();

            // Callers can use the map to translate references from the source records to their
            // copies.
            return dicRet;
        }
    }
}
