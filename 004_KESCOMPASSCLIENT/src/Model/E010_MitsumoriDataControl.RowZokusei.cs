/*
 * Classifies and rewrites the attribute of rows in the estimate grid, and supplies small parsing
 * helpers used around it. JudgeRowZokusei reads the stored attribute code and total-level code
 * (KEI_KBN) of the row at an index and turns them into a ROW_ZOKUSEI_KBN. SetUchiwakeRowZokusei
 * goes the other way, writing those codes and a matching view code onto a breakdown row. Which
 * table of total levels applies depends on whether the running application's option code is
 * Sankou5, and which data set is read depends on DataKbn. Formula strings are checked through the
 * calcMng engine.
 */
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using Infragistics.Controls.Charts;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.DataObject;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Threading;
using static K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 階層クラス
    /// </summary>
    public partial class E010_MitsumoriDataControl
    {
        /// <summary>
        /// 見積画面
        /// </summary>
        public View.E010_MitsumoriPanel Panel { get; set; }

        /// <summary>
        /// 明細計算エンジン
        /// </summary>
        KCalculationManager calcMng { get; set; }

        /// <summary>
        /// CustomReserve リスト
        /// </summary>
        public List<CustomReserve> CustomReserveList { get; set; } = new List<CustomReserve>();
        /// <summary>
        /// エスコンパス：計算エンジンCalculationValueデータ取得
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        Infragistics.Calculations.Engine.CalculationValue calculateString(string val)
        {
            // Any exception raised while evaluating, including one from an unset calcMng, is
            // swallowed by the catch below, so callers only ever get a CalculationValue or null.
            try
            {
                // Null or empty input is not a formula, so it yields null without touching the
                // engine.
                if (String.IsNullOrEmpty(val)) return null;

                // Thousands separators are stripped before evaluation, so an input such as 1,200*2
                // reaches the engine as 1200*2.
                string calcString = val.Replace(",", String.Empty);
                //エンジン計算式が正しいか？
                var retVal = calcMng.CalculateFormula(calcString);
                //正しい計算式でない場合はnull
                if (retVal.IsError)
                {
                    return null;
                }

                //計算式を数値として解釈できない場合はnull
                decimal calcVal = 0;
                // Besides evaluating without error, the result must parse as a decimal; an
                // expression whose value is not numeric is rejected here.
                if (!Decimal.TryParse(retVal.Value.ToString(), out calcVal))
                {
                    return null;
                }
                return retVal;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// エスコンパス：　計算式フラグ判断関数
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public bool IsFormulaString(string val)
        {
            // A string counts as a formula exactly when calculateString returns a value, so empty,
            // erroneous, non-numeric or throwing input all give false.
            var retVal = calculateString(val);
            if (retVal == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// エスコンパス：小数点「.」より右の桁数を取得する（最大4桁）
        /// </summary>
        /// <param name="strDec"></param>
        /// <returns></returns>
        public int? GetShosuKeta(string strDec)
        {
            // Null input is passed back as null rather than zero.
            if (strDec == null) return null;

            // Only the part after the first dot is inspected: for 1.2.3 the digits counted are
            // those of 2, giving 1.
            string[] strArray = strDec.Split('.');

            // No dot at all, including an empty string, gives 0 digits.
            if (strArray.Length == 1) return 0;

            // The count is capped at four: 12.34567 has five digits after the dot and returns 4,
            // while 12.34 returns 2.
            if (strArray[1].Length > 4)
            {
                return 4;
            }
            else
            {
                return strArray[1].Length;
            }
        }

        /// <summary>
        /// 内訳：数量区分設定処理
        /// </summary>
        /// <param name="udtDetail"></param>
        /// <param name="Kbn">数量区分</param>
        public void SetSuryoKbn(UdtIOUchiwakeDetail udtDetail, int? Kbn)
        {
            // The name is looked up from the generic name list under code group 2330 only when
            // this detail object is not already held in UchiwakeDetailList; for a listed detail
            // only the code below changes and the stored name is left as it was.
            if (!UchiwakeData.UchiwakeDetailList.Contains(udtDetail))
            {
                //数量区分名取得
                udtDetail.UCHIWAKE_SU_UCHI_KBN_NM = GetHanyoNameRecord(MitsumoriInitData.HanyoNameList,
                                           2330, Kbn).HANYO_NM;
            }
            //数量区分
            udtDetail.UCHIWAKE_SU_UCHI_KBN = Kbn;
        }

        /// <summary>
        /// 明細：数量区分設定処理
        /// </summary>
        /// <param name="udtDetail"></param>
        /// <param name="Kbn">数量区分</param>
        public void SetSuryoKbn(UdtIOMeisaiDetail udtDetail, int? Kbn)
        {
            // Same rule as the breakdown overload, but checked against MeisaiDetailList and looked
            // up under code group 2340.
            if (!MeisaiData.MeisaiDetailList.Contains(udtDetail))
            {
                //数量区分名取得
                udtDetail.MEISAI_SU_UCHI_KBN_NM = GetHanyoNameRecord(MitsumoriInitData.HanyoNameList,
                                           2340, Kbn).HANYO_NM;
            }
            //数量区分
            udtDetail.MEISAI_SU_UCHI_KBN = Kbn;
        }

        /// <summary>
        /// 明細：項目単価設定処理
        /// </summary>
        /// <param name="udtDetail"></param>
        /// <param name="Kbn">項目単価区分</param>
        public void SetTankaKbn(UdtIOMeisaiDetail udtDetail, int? Kbn)
        {
            // The unit price code name comes from code group 790, and again only for a detail not
            // already held in MeisaiDetailList.
            if (!MeisaiData.MeisaiDetailList.Contains(udtDetail))
            {
                //項目単価区分名取得
                udtDetail.MEISAI_KIN_UCHI_KBN_NM = GetHanyoNameRecord(MitsumoriInitData.HanyoNameList,
                                           790, Kbn).HANYO_NM;
            }
            //項目単価
            udtDetail.MEISAI_KIN_UCHI_KBN = Kbn;
        }

        /// <summary>
        /// Returns the first entry whose CustomInput equals obj by Equals and whose Name matches
        /// exactly, or null when none does; the whole list is scanned on each call.
        /// </summary>
        private CustomReserve? SelectCustomReserve(object obj, string name)
        {
            var selResult = CustomReserveList.Where((A) => A.CustomInput.Equals(obj) && A.Name == name).ToArray();
            if (selResult.Count() > 0)
            {
                return selResult.First();
            }
            else
            {
                return null;
            }
        }

        private void addCustomReserve(CustomReserve cr)
        {
            // The pair of CustomInput and Name is the key, the same one SelectCustomReserve
            // searches by, so a second add for an existing pair is ignored and the first entry
            // stays.
            int cnt = CustomReserveList.Where((A) => A.CustomInput.Equals(cr.CustomInput) && A.Name == cr.Name).Count();
            if (cnt == 0)
            {
                CustomReserveList.Add(cr);
            }
            else
            {
                return;
            }
        }

        /// <summary>
        /// 行の属性種別判定処理
        /// </summary>
        /// <param name="rowIdx"></param>
        /// <returns></returns>
        public ROW_ZOKUSEI_KBN JudgeRowZokusei(int rowIdx)
        {
            // DataKbn chooses whether the row index is read from the breakdown data or the detail
            // data; any other value yields NONE.
            switch (DataKbn)
            {
                case DATA_KBN.UCHIWAKE:
                    var UchiwakeKRow = GetUchiwakeViewKihon(rowIdx);
                    if (UchiwakeKRow == null) { return ROW_ZOKUSEI_KBN.NONE; }
                    // Stored code 0 maps to MEISAI, 1 and 2 to the two comment kinds, 3 to a total
                    // row whose level is held in KEI_KBN, and 4 to SANKO_KEI; a missing row or
                    // unknown code gives NONE.
                    switch (UchiwakeKRow.UCHIWAKE_ZOKUSEI_KBN)
                    {
                        case 0: return ROW_ZOKUSEI_KBN.MEISAI;
                        case 1: return ROW_ZOKUSEI_KBN.COMMENT_C;
                        case 2: return ROW_ZOKUSEI_KBN.COMMENT_P;
                        case 3:
                            // Under Sankou5 KEI_KBN uses a five-level table, so the same stored
                            // value reads differently by option: KEI_KBN 2 is CHU_KEI here but
                            // SHO_KEI in the eight-level table below.
                            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.Sankou5) // 参考５見積での設置時
                            {
                                switch (UchiwakeKRow.KEI_KBN)
                                {
                                    case 1: return ROW_ZOKUSEI_KBN.SHO_KEI;
                                    case 2: return ROW_ZOKUSEI_KBN.CHU_KEI;
                                    case 3: return ROW_ZOKUSEI_KBN.DAI_KEI;
                                    case 4: return ROW_ZOKUSEI_KBN.GO_KEI;
                                    case 5: return ROW_ZOKUSEI_KBN.KAI_KEI;
                                    default: return ROW_ZOKUSEI_KBN.NONE;
                                }
                            }
                            else
                            {
                                // Eight-level table for other options, from SHOSHO_KEI at 1 up to
                                // SO_KEI at 8; values outside 1 to 8 give NONE.
                                switch (UchiwakeKRow.KEI_KBN)
                                {
                                    case 1: return ROW_ZOKUSEI_KBN.SHOSHO_KEI;
                                    case 2: return ROW_ZOKUSEI_KBN.SHO_KEI;
                                    case 3: return ROW_ZOKUSEI_KBN.KEI;
                                    case 4: return ROW_ZOKUSEI_KBN.CHU_KEI;
                                    case 5: return ROW_ZOKUSEI_KBN.DAI_KEI;
                                    case 6: return ROW_ZOKUSEI_KBN.GO_KEI;
                                    case 7: return ROW_ZOKUSEI_KBN.KAI_KEI;
                                    case 8: return ROW_ZOKUSEI_KBN.SO_KEI;
                                    default: return ROW_ZOKUSEI_KBN.NONE;
                                }
                            }
                        case 4:
                            return ROW_ZOKUSEI_KBN.SANKO_KEI;
                        default: return ROW_ZOKUSEI_KBN.NONE;
                    }
                case DATA_KBN.MEISAI:
                    // The detail branch mirrors the breakdown branch using MEISAI_ZOKUSEI_KBN and
                    // the same two KEI_KBN tables.
                    var MeisaiKRow = GetMeisaiViewKihon(rowIdx);
                    if (MeisaiKRow == null) { return ROW_ZOKUSEI_KBN.NONE; }
                    switch (MeisaiKRow.MEISAI_ZOKUSEI_KBN)
                    {
                        case 0: return ROW_ZOKUSEI_KBN.MEISAI;
                        case 1: return ROW_ZOKUSEI_KBN.COMMENT_C;
                        case 2: return ROW_ZOKUSEI_KBN.COMMENT_P;
                        case 3:
                            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.Sankou5) // 参考５見積での設置時
                            {
                                switch (MeisaiKRow.KEI_KBN)
                                {
                                    case 1: return ROW_ZOKUSEI_KBN.SHO_KEI;
                                    case 2: return ROW_ZOKUSEI_KBN.CHU_KEI;
                                    case 3: return ROW_ZOKUSEI_KBN.DAI_KEI;
                                    case 4: return ROW_ZOKUSEI_KBN.GO_KEI;
                                    case 5: return ROW_ZOKUSEI_KBN.KAI_KEI;
                                    default: return ROW_ZOKUSEI_KBN.NONE;
                                }
                            }
                            else
                            {
                                switch (MeisaiKRow.KEI_KBN)
                                {
                                    case 1: return ROW_ZOKUSEI_KBN.SHOSHO_KEI;
                                    case 2: return ROW_ZOKUSEI_KBN.SHO_KEI;
                                    case 3: return ROW_ZOKUSEI_KBN.KEI;
                                    case 4: return ROW_ZOKUSEI_KBN.CHU_KEI;
                                    case 5: return ROW_ZOKUSEI_KBN.DAI_KEI;
                                    case 6: return ROW_ZOKUSEI_KBN.GO_KEI;
                                    case 7: return ROW_ZOKUSEI_KBN.KAI_KEI;
                                    case 8: return ROW_ZOKUSEI_KBN.SO_KEI;
                                    default: return ROW_ZOKUSEI_KBN.NONE;
                                }
                            }
                        case 4:
                            return ROW_ZOKUSEI_KBN.SANKO_KEI;
                        default: return ROW_ZOKUSEI_KBN.NONE;
                    }
                default:
                    return ROW_ZOKUSEI_KBN.NONE;
            }
        }



        #region 外部行リレーション取得
        /// <summary>
        /// 行が外部リレーション行か判定する
        /// </summary>
        /// <param name="rowIdx"></param>
        /// <returns></returns>
        public bool IsRowRelationOff(int rowIdx)
        {
            // Stays zero when DataKbn is neither case, so the method then returns false.
            int ExtCount = 0;
            //リレーションの行が見つかるか？
            switch (DataKbn)
            {
                case DATA_KBN.UCHIWAKE:
                    if (UchiwakeData == null) return false;
                    // A missing data set or main row is treated as not a relation row.
                    var UchiwakeViewKihon = GetUchiwakeViewMainRow(rowIdx, true);
                    if (UchiwakeViewKihon == null) return false;
                    //リレーション行か？
                    ExtCount = UchiwakeViewKihon.UchiwakeDetail.Where((A) =>
                    {
                        var KinKbn = A.Value.UCHIWAKE_KIN_UCHI_KBN;
                        // A row counts as a relation row when any of its detail entries carries
                        // amount breakdown code 6; a null code never matches.
                        return KinKbn == 6 && KinKbn != null;
                    }).Count();
                    break;
                case DATA_KBN.MEISAI:
                    if (MeisaiData == null) return false;
                    var MeisaiViewKihon = GetMeisaiViewMainRow(rowIdx, true);
                    if (MeisaiViewKihon == null) return false;
                    //リレーション行か？
                    ExtCount = MeisaiViewKihon.MeisaiDetail.Where((A) =>
                    {
                        var KinKbn = A.Value.MEISAI_KIN_UCHI_KBN;
                        return KinKbn == 6 && KinKbn != null;
                    }).Count();
                    break;
            }
            if (ExtCount > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 行が指定した内部行か確認する
        /// </summary>
        /// <param name="rowIdx"></param>
        /// <returns></returns>
        public bool IsRowState(int rowIdx, ROW_ZOKUSEI_KBN kbn)
        {
            // Starts false and stays false when the row is missing or the requested kind has no
            // flag for the current data set; the flags read are nullable, hence bool?.
            bool? hanteiResult = false;
            switch (DataKbn)
            {
                case DATA_KBN.UCHIWAKE:
                    var viewUchiwake = GetUchiwakeViewKihon(rowIdx);
                    if (viewUchiwake != null)
                    {
                        switch (kbn)
                        {
                            case ROW_ZOKUSEI_KBN.KAI_PAGE:
                                hanteiResult = viewUchiwake.KAIPAGE_FLG;
                                break;
                            case ROW_ZOKUSEI_KBN.NO_NUMBER:
                                hanteiResult = viewUchiwake.PRINT_AUTOKIGO_SKIP_FLG;
                                break;
                            case ROW_ZOKUSEI_KBN.SHOHIZEI:
                                hanteiResult = viewUchiwake.SHOHIZEI_FLG;
                                break;
                            default:
                                break;
                        }
                    }
                    break;
                case DATA_KBN.MEISAI:
                    var viewMeisai = GetMeisaiViewKihon(rowIdx);
                    if (viewMeisai != null)
                    {
                        // Detail rows expose only the page-break flag, so NO_NUMBER and SHOHIZEI
                        // report false for detail data.
                        switch (kbn)
                        {
                            case ROW_ZOKUSEI_KBN.KAI_PAGE:
                                hanteiResult = viewMeisai.KAIPAGE_FLG;
                                break;
                            default:
                                break;
                        }
                    }
                    break;
            }
            // A null flag counts as not set.
            return hanteiResult == null ? false : (bool)hanteiResult;
        }
        #endregion

        #region 内訳行属性関連
        /// <summary>
        /// 内訳の行属性を行う
        /// </summary>
        /// <param name="udtKihon"></param>
        /// <param name="zokusei"></param>
        /// <returns></returns>
        public bool SetUchiwakeRowZokusei(UdtIOUchiwakeInf udtKihon, ROW_ZOKUSEI_KBN zokusei)
        {
            //列の高さを行う関数が呼び出される基準。
            //1.値に変化があった。
            bool result = false;

            //列削除行の元内訳の解除
            if (udtKihon.UCHIWAKE_ZOKUSEI_KBN == 0 && zokusei != ROW_ZOKUSEI_KBN.MEISAI)
            {
                // Runs while UCHIWAKE_ZOKUSEI_KBN is still 0, before the switch overwrites it,
                // whenever a MEISAI row becomes any other attribute; it also runs when zokusei
                // later falls to the default branch, which then returns false with the attribute
                // left unchanged.
                DelUchiwakeTree(udtKihon);
            }

            // 対象データ
            var grid = Panel.Spread;
            // Rows without UCHIWAKE_NO are located by KARI_UCHIWAKE_NO instead.
            var kanriNo = udtKihon.UCHIWAKE_NO.HasValue ? udtKihon.UCHIWAKE_NO : udtKihon.KARI_UCHIWAKE_NO;
            // The grid's view row gets its own view code, which differs from the stored pair:
            // CHU_KEI, for example, is view code 6 but is stored as attribute 3 with KEI_KBN 2 or
            // 4.
            var vmUchiwake = GetMainViewByKanriNo(grid, kanriNo, true) as VmUchiwakeView;
            // 更新前情報保持
            var zokuseiOld = udtKihon.UCHIWAKE_ZOKUSEI_KBN;
            // 属性更新
            switch (zokusei)
            {
                // KEI_KBN keeps its previous value here; JudgeRowZokusei ignores KEI_KBN for
                // attribute 0, so it has no effect on how the row is read.
                case ROW_ZOKUSEI_KBN.MEISAI:
                    vmUchiwake.UchiwakeZokuseiKeiKbn = 0;
                    udtKihon.UCHIWAKE_ZOKUSEI_KBN = 0;
                    // revert consumption tax flag
                    if (udtKihon.SHOHIZEI_FLG == true)
                    {
                        udtKihon.SHOHIZEI_FLG = false;
                    }
                    break;
                case ROW_ZOKUSEI_KBN.COMMENT_C:
                    vmUchiwake.UchiwakeZokuseiKeiKbn = 1;
                    udtKihon.UCHIWAKE_ZOKUSEI_KBN = 1;
                    break;
                case ROW_ZOKUSEI_KBN.COMMENT_P:
                    vmUchiwake.UchiwakeZokuseiKeiKbn = 2;
                    udtKihon.UCHIWAKE_ZOKUSEI_KBN = 2;
                    break;
                // The KEI_KBN written for SHO_KEI, CHU_KEI and DAI_KEI matches the tables in
                // JudgeRowZokusei: SHO_KEI, for example, is written as 1 under Sankou5 and 2
                // otherwise, just as it is read there.
                case ROW_ZOKUSEI_KBN.SHO_KEI:
                    vmUchiwake.UchiwakeZokuseiKeiKbn = 3;
                    udtKihon.UCHIWAKE_ZOKUSEI_KBN = 3;
                    if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.Sankou5)
                    {
                        udtKihon.KEI_KBN = 1;
                    }
                    else
                    {
                        udtKihon.KEI_KBN = 2;
                    }
                    break;
                case ROW_ZOKUSEI_KBN.CHU_KEI:
                    vmUchiwake.UchiwakeZokuseiKeiKbn = 6;
                    udtKihon.UCHIWAKE_ZOKUSEI_KBN = 3;
                    if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.Sankou5)
                    {
                        udtKihon.KEI_KBN = 2;
                    }
                    else
                    {
                        udtKihon.KEI_KBN = 4;
                    }
                    break;
                case ROW_ZOKUSEI_KBN.DAI_KEI:
                    vmUchiwake.UchiwakeZokuseiKeiKbn = 7;
                    udtKihon.UCHIWAKE_ZOKUSEI_KBN = 3;
                    if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.Sankou5)
                    {
                        udtKihon.KEI_KBN = 3;
                    }
                    else
                    {
                        udtKihon.KEI_KBN = 5;
                    }
                    break;
                case ROW_ZOKUSEI_KBN.SANKO_KEI:
                    // SANKO_KEI is stored as attribute 4 with KEI_KBN 1, and JudgeRowZokusei
                    // recognises it from attribute 4 alone.
                    vmUchiwake.UchiwakeZokuseiKeiKbn = 8;
                    udtKihon.UCHIWAKE_ZOKUSEI_KBN = 4;
                    udtKihon.KEI_KBN = 1;
                    break;
                // SHOSHO_KEI, KEI and SO_KEI write KEI_KBN from the eight-level table without
                // checking the option code.
                case ROW_ZOKUSEI_KBN.SHOSHO_KEI:
                    vmUchiwake.UchiwakeZokuseiKeiKbn = 10;
                    udtKihon.UCHIWAKE_ZOKUSEI_KBN = 3;
                    udtKihon.KEI_KBN = 1;
                    break;
                case ROW_ZOKUSEI_KBN.KEI:
                    vmUchiwake.UchiwakeZokuseiKeiKbn = 11;
                    udtKihon.UCHIWAKE_ZOKUSEI_KBN = 3;
                    udtKihon.KEI_KBN = 3;
                    break;
                // For GO_KEI and KAI_KEI the view code depends on the option as well as KEI_KBN:
                // under Sankou5, GO_KEI gets view code 10 with KEI_KBN 4, otherwise 12 with
                // KEI_KBN 6.
                case ROW_ZOKUSEI_KBN.GO_KEI:
                    if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.Sankou5)
                    {
                        vmUchiwake.UchiwakeZokuseiKeiKbn = 10;
                        udtKihon.UCHIWAKE_ZOKUSEI_KBN = 3;
                        udtKihon.KEI_KBN = 4;
                    }
                    else
                    {
                        vmUchiwake.UchiwakeZokuseiKeiKbn = 12;
                        udtKihon.UCHIWAKE_ZOKUSEI_KBN = 3;
                        udtKihon.KEI_KBN = 6;
                    }
                    break;
                case ROW_ZOKUSEI_KBN.KAI_KEI:
                    if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.Sankou5)
                    {
                        vmUchiwake.UchiwakeZokuseiKeiKbn = 11;
                        udtKihon.UCHIWAKE_ZOKUSEI_KBN = 3;
                        udtKihon.KEI_KBN = 5;
                    }
                    else
                    {
                        vmUchiwake.UchiwakeZokuseiKeiKbn = 13;
                        udtKihon.UCHIWAKE_ZOKUSEI_KBN = 3;
                        udtKihon.KEI_KBN = 7;
                    }
                    break;
                case ROW_ZOKUSEI_KBN.SO_KEI:
                    vmUchiwake.UchiwakeZokuseiKeiKbn = 14;
                    udtKihon.UCHIWAKE_ZOKUSEI_KBN = 3;
                    udtKihon.KEI_KBN = 8;
                    break;
                case ROW_ZOKUSEI_KBN.DAIDAI_KEI_5:
                    // The DAIDAI_KEI_5 to DAIDAI_KEI_9 cases continue the numbering, with view
                    // codes 15 to 19 and KEI_KBN 9 to 13.
                    vmUchiwake.UchiwakeZokuseiKeiKbn = 15;
                    udtKihon.UCHIWAKE_ZOKUSEI_KBN = 3;
                    udtKihon.KEI_KBN = 9;
                    break;
                case ROW_ZOKUSEI_KBN.DAIDAI_KEI_6:
                    vmUchiwake.UchiwakeZokuseiKeiKbn = 16;
                    udtKihon.UCHIWAKE_ZOKUSEI_KBN = 3;
                    udtKihon.KEI_KBN = 10;
                    break;
                case ROW_ZOKUSEI_KBN.DAIDAI_KEI_7:
                    vmUchiwake.UchiwakeZokuseiKeiKbn = 17;
                    udtKihon.UCHIWAKE_ZOKUSEI_KBN = 3;
                    udtKihon.KEI_KBN = 11;
                    break;
                case ROW_ZOKUSEI_KBN.DAIDAI_KEI_8:
                    vmUchiwake.UchiwakeZokuseiKeiKbn = 18;
                    udtKihon.UCHIWAKE_ZOKUSEI_KBN = 3;
                    udtKihon.KEI_KBN = 12;
                    break;
                case ROW_ZOKUSEI_KBN.DAIDAI_KEI_9:
                    vmUchiwake.UchiwakeZokuseiKeiKbn = 19;
                    udtKihon.UCHIWAKE_ZOKUSEI_KBN = 3;
                    udtKihon.KEI_KBN = 13;
                    break;
                // Any other kind changes no attribute code and reports no change; the view name
                // below is not refreshed.
                default:
                    return false;
            }

            // 属性名の同期
            vmUchiwake.UchiwakeZokuseiKeiKbnNm = GetHenyoName(8350, vmUchiwake.UchiwakeZokuseiKeiKbn);

            // 差異があれば更新あり判定とする
            if (zokuseiOld != udtKihon.UCHIWAKE_ZOKUSEI_KBN)
            {
                // Only a change of the stored attribute code counts here: switching SHO_KEI to
                // CHU_KEI keeps attribute 3 and changes only KEI_KBN, so it returns false unless
                // the renaming below reports a change.
                result = true;
            }

            // 改名処理
            if (SetMeishoByZokusei(udtKihon, null))
            {
                // The rename runs on every handled kind, and a change it reports also marks the
                // row as updated.
                result = true;
            }

            // A true result signals that the value changed, which is the condition noted at the
            // top of this method for calling the height function.
            return result;
        }

        #endregion
    }
}
