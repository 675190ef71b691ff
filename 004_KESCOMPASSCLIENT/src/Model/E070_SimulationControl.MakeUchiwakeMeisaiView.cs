/*
 * Builds the row view models for the simulation screen's breakdown grid and detail grid, and
 * creates the number and text cell types those grids use. For each grid, the public builder
 * filters out rows marked "D" and sorts the rest by DISP_NO. It then calls its private per-row
 * overload, which pairs the row with its detail records for the first and optional second
 * division, picks the change flag and rate by the simulation mode, and joins the row's description
 * lines. After every row is built, the builder fills the composition ratios through CalcKouseihi.
 * It then publishes the rows as an ObservableCollection and stores a DeepCopy of the same list as
 * the pre-edit state.
 */
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Editors;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace K_ESCOMPASS_CLIENT.Model
{
    partial class E070_SimulationControl
    {
        #region "共通処理"

        /// <summary>
        /// 数値格納用セルタイプの作成
        /// (フォーマットを指定しない場合はデフォルト)
        /// </summary>
        /// <param name="maxValue">最大値</param>
        /// <param name="minValue">最小値</param>
        /// <param name="format">フォーマット書式</param>
        /// <param name="allowDeleteToNull">nullを許可するか</param>
        /// <returns></returns>
        private NumberCellType CreateNumberCell(decimal maxValue, decimal minValue, string format, bool allowDeleteToNull = true)
        {
            // Values outside MinValue..MaxValue are bounded by the cell type. With the default
            // allowDeleteToNull of true, clearing the cell is allowed to leave it empty.
            var cellStyle = new NumberCellType
            {
                MaxValue = maxValue,
                MinValue = minValue,
                SpinButtonVisibility = CellButtonVisibility.FocusedOrEditing,
                AllowDeleteToNull = allowDeleteToNull,
            };
            // Spinning is switched off after the initializer, even though the spin button
            // visibility is still set above.
            cellStyle.AllowSpin = false;

            //formatを指定している場合のみ書式を設定する
            if (!string.IsNullOrEmpty(format))
            {
                //Gridで表示するフォーマットを設定
                cellStyle.FieldSet = new NumberFieldSet(format);
                //画面に見えている部分のフォーマットを設定
                cellStyle.DisplayFieldSet = new NumberDisplayFieldSet(format);
            }
            // With a null or empty format, no field sets are assigned, so the grid's default
            // number format stays in effect.
            return cellStyle;
        }

        /// <summary>
        /// テキスト格納用セルタイプの作成
        /// </summary>
        /// <param name="length">最大バイト数</param>
        /// <param name="isImeOn">日本語入力するか</param>
        /// <returns>テキストセルタイプ</returns>
        private TextCellType createTextCell(int length, bool isImeOn)
        {
            // The unit that MaxLength is counted in is chosen below. The same length means
            // characters when IME is on and bytes when it is off.
            TextCellType textCell = new TextCellType
            {
                MaxLength = length
            };

            // Text cells that take Japanese input are limited by character count and open with the
            // IME on in native full-width mode. Other cells are limited by byte count and have IME
            // control disabled.
            if (isImeOn)
            {
                //最大サイズを文字列長にする
                textCell.MaxLengthUnit = LengthUnit.Char;

                //IMEの制御許可設定
                textCell.IsInputMethodEnabled = true;
                // The IME is turned on as soon as the cell is edited, so the user does not have to
                // switch input mode by hand.
                textCell.ImeState = InputMethodState.On;
                //ひらがな・全角・英数での入力を行う
                textCell.ImeConversionMode = ImeConversionModeValues.Native
                                            | ImeConversionModeValues.FullShape;
            }
            else
            {
                //最大サイズをバイトにする
                textCell.MaxLengthUnit = LengthUnit.Byte;

                //IMEの制御禁止設定
                textCell.IsInputMethodEnabled = false;
            }

            // The text cell type is returned with its length limit and IME settings applied.
            return textCell;
        }
        #endregion

        #region "内訳"

        /// <summary>
        /// 見積内訳情報からシミュレーション用ビューモデルリストを作成し、
        /// ビューモデルからシミュレーション画面のアイテムソースを作成する
        /// </summary>
        /// <param name="motoTeiKbn1">登録時の選択単価・数量・設定金額区分１</param>
        /// <param name="motoTeiKbn2">登録時の選択単価・数量・設定金額区分２</param>
        public void MakeUchiwakeView(E010_MitsumoriCommon.SIMILATION_FUNC simulationFunc,
                                            UdtHanyoNameRet motoTeiKbn1, UdtHanyoNameRet motoTeiKbn2)
        {
            // Rows are collected in a plain list first, because the composition ratios below can
            // only be set after every row exists.
            var tempView = new List<VmSimulationUchiwakeView>();

            //見積内訳情報のリストを作成
            var infList = UchiwakeInfList
                                    .Where(inf => inf.UPDATE_CD != "D")
                                    .OrderBy(inf => inf.DISP_NO);

            //見積内訳情報１件ずつのビューモデルを作成し、
            //アイテムソース作成用リストに追加
            foreach (var inf in infList)
            {
                // Each row goes through the private overload, which needs a detail record matching
                // motoTeiKbn1 for every breakdown row.
                tempView.Add(MakeUchiwakeView(simulationFunc, motoTeiKbn1, motoTeiKbn2, inf));
            }

            //尚後用のパーセント設定系
            var kaisoKingaku1 = Panel.MitsumoriCalc.GetUchiwakeKaisoKingaku(motoTeiKbn1.HANYO_MEISHO_KBN);
            // Holds the parent total for the second division. It stays null when no second
            // division is passed, and the second ratio is then skipped.
            decimal? kaisoKingaku2 = null;
            // motoTeiKbn2 is optional, while motoTeiKbn1 is dereferenced unconditionally above.
            if (null != motoTeiKbn2)
            {
                // The total is looked up by the second division's HANYO_MEISHO_KBN, which is the
                // same key used to pick Detail2.
                kaisoKingaku2 = Panel.MitsumoriCalc.GetUchiwakeKaisoKingaku(motoTeiKbn2.HANYO_MEISHO_KBN);
            }

            //直接工事費用のみ構成費割合を算出する
            foreach (var v in tempView)
            { 

                // Rows whose UCHIWAKE_ZOKUSEI_KBN is not 0 keep Koseihi1 and Koseihi2 at their
                // default values.
                if (0.Equals(v.Inf.UCHIWAKE_ZOKUSEI_KBN))
                {
                    // CalcKouseihi receives the parent total and this row's UCHIWAKE_KG from
                    // Detail1, the record matched by motoTeiKbn1.
                    v.Koseihi1 = CalcKouseihi(kaisoKingaku1, v.Detail1.UCHIWAKE_KG);

                    // Only when a second division was given does the row's Detail2 get read.
                    if (kaisoKingaku2.HasValue)
                    {
                        // Reading Detail2 here requires that every attribute-0 row has a detail
                        // record for the second division.
                        v.Koseihi2 = CalcKouseihi(kaisoKingaku2.Value, v.Detail2.UCHIWAKE_KG);
                    }
                }
            }

            //アイテムソース作成用リストをItemsSourceに設定する
            UchiwakeView = new ObservableCollection<VmSimulationUchiwakeView>(tempView);

            //変更終了比較用に編集前の状態を保持しておく
            OrgUchiwakeView = CommonUtility.DeepCopy<List<VmSimulationUchiwakeView>>(tempView);
        }

        /// <summary>
        /// 見積内訳情報１件ずつのビューモデルを作成
        /// </summary>
        /// <param name="motoTeiKbn1">登録時の選択単価・数量・設定金額区分１</param>
        /// <param name="motoTeiKbn2">登録時の選択単価・数量・設定金額区分２</param>
        /// <param name="udtInf">見積内訳情報</param>
        /// <returns>見積内訳情報１件分のビューモデル</returns>
        private VmSimulationUchiwakeView MakeUchiwakeView(E010_MitsumoriCommon.SIMILATION_FUNC simulationFunc,
                                                            UdtHanyoNameRet motoTeiKbn1, UdtHanyoNameRet motoTeiKbn2,
                                                            UdtIOUchiwakeInf udtInf)
        {
            //返却用ビューモデル
            var tempView = new VmSimulationUchiwakeView();

            //見積内訳情報をビューモデルに入れる
            tempView.Inf = udtInf;

            //見積内訳詳細情報　その１をビューモデルに入れる
            var udtDetail1 = UchiwakeDetailList
                                    .Where(detail => detail.UCHIWAKE_NO == udtInf.UCHIWAKE_NO &&
                                                        detail.MOTO_TEI_KBN == motoTeiKbn1.HANYO_MEISHO_KBN)
                                    .First();

            // First() above throws when no detail exists for this UCHIWAKE_NO and first division,
            // so Detail1 is always set when this line is reached.
            tempView.Detail1 = udtDetail1;

            //見積内訳詳細情報　その２をビューモデルに入れる
            var udtDetail2 = UchiwakeDetailList
                                    .Where(detail => detail.UCHIWAKE_NO == udtInf.UCHIWAKE_NO &&
                                                        null != motoTeiKbn2 &&
                                                        detail.MOTO_TEI_KBN == motoTeiKbn2.HANYO_MEISHO_KBN)
                                    .FirstOrDefault();

            // Detail2 is null when motoTeiKbn2 is null, because the null check sits inside the
            // Where predicate, or when no record matches.
            tempView.Detail2 = udtDetail2;

            // This sets the fixed-unit-price flag from Detail1. In TANKA mode the flag is
            // overwritten below by Detail2's value, while in SURYO mode Detail1's value stays.
            if (null != udtDetail1)
            {
                // This copies the first detail's fixed-unit-price flag into the view model as the
                // starting value.
                tempView.UCHI_TN_KOTEI_FLG = udtDetail1.UCHI_TN_KOTEI_FLG;
            }

            // TANKA and SURYO read their change settings from Detail2, so these modes need the
            // second division's detail record. Any other mode shows the first division's amount as
            // the set amount instead.
            if (E010_MitsumoriCommon.SIMILATION_FUNC.TANKA.Equals(simulationFunc) || E010_MitsumoriCommon.SIMILATION_FUNC.SURYO.Equals(simulationFunc))
            {
                //単価か数量から起動した場合
                if (E010_MitsumoriCommon.SIMILATION_FUNC.TANKA.Equals(simulationFunc))
                {
                    // The unit-price variants of the change-selection flag and rate are used here.
                    tempView.HENKO_SENTAKU_FLG = udtDetail2.TN_HENKO_SENTAKU_FLG;
                    tempView.HENKO_RT = udtDetail2.TN_HENKO_RT;
                    // In unit-price mode the fixed flag comes from the second division, which
                    // replaces the value set from Detail1.
                    tempView.UCHI_TN_KOTEI_FLG = udtDetail2.UCHI_TN_KOTEI_FLG;
                }
                else if (E010_MitsumoriCommon.SIMILATION_FUNC.SURYO.Equals(simulationFunc))
                {
                    // Quantity mode uses the SU_ variants and leaves the fixed flag as taken from
                    // Detail1.
                    tempView.HENKO_SENTAKU_FLG = udtDetail2.SU_HENKO_SENTAKU_FLG;
                    tempView.HENKO_RT = udtDetail2.SU_HENKO_RT;
                }
            }
            else
            {
                //単価・数量以外の場合
                tempView.SeteiKingaku = udtDetail1.UCHIWAKE_KG;
            }

            //見積内訳摘要情報リストから表示順でつなげた摘要を作成し、
            //見積内訳詳細情報１件に該当する摘要行分回す
            var tekiyoList = UchiwakeTekiyoList
                                    .Where(tekiyo => tekiyo.UCHIWAKE_NO == udtDetail1.UCHIWAKE_NO &&
                                                        tekiyo.MOTO_TEI_KBN == udtDetail1.MOTO_TEI_KBN)
                                    .OrderBy(tekiyo => tekiyo.DISP_NO)
                                    .ToList();

            // When there are no description lines, the joined text stays an empty string.
            var tempTekiyo = string.Empty;
            foreach (var tekiyo in tekiyoList)
            {
                // Lines are appended with no separator, so the lines "A" and "B" in DISP_NO order
                // become "AB".
                tempTekiyo += tekiyo.TEKIYO_NM;
            }

            //摘要を文字列で返却用ビューモデルに格納
            var grnStr = new VmSplitValue();
            // The number and division identify the source record that the joined description
            // belongs to.
            grnStr.No = udtDetail1.UCHIWAKE_NO;
            grnStr.MotoTeiKbn = udtDetail1.MOTO_TEI_KBN;
            // ItemName records which field the joined text came from.
            grnStr.ItemName = "TEKIYO_NM";
            grnStr.SplitValue = tempTekiyo;
            // The description is wrapped in a VmSplitValue instead of being stored as a plain
            // string.
            tempView.Tekiyo = grnStr;

            return tempView;
        }

        #endregion

        #region "明細"

        /// <summary>
        /// 見積明細情報からシミュレーション用ビューモデルリストを作成し、
        /// ビューモデルからシミュレーション画面のアイテムソースを作成する
        /// </summary>
        /// <param name="motoTeiKbn1">登録時の選択単価・数量・設定金額区分１</param>
        /// <param name="motoTeiKbn2">登録時の選択単価・数量・設定金額区分２</param>
        public void MakeMeisaiView(E010_MitsumoriCommon.SIMILATION_FUNC simulationFunc,
                                        UdtHanyoNameRet motoTeiKbn1, UdtHanyoNameRet motoTeiKbn2)
        {
            // Only undeleted detail lines whose OYA_MEISAI_NO equals the panel's current parent
            // number are shown, so the grid covers a single level under that parent.
            var tempView = new List<VmSimulationMeisaiView>();

            //見積明細情報のリストを作成
            var infList = MeisaiInfList
                .Where(inf => inf.UPDATE_CD != "D" &&
                        inf.OYA_MEISAI_NO == Panel.OyaMeisaiNo)
                .OrderBy(inf => inf.DISP_NO);

            //見積明細情報１件ずつのビューモデルを作成し、
            //アイテムソース作成用リストに追加
            foreach (var inf in infList)
            {
                // Each line needs a detail record matching motoTeiKbn1, because the overload calls
                // First() and throws when none matches.
                tempView.Add(MakeMeisaiView(simulationFunc, motoTeiKbn1, motoTeiKbn2, inf));
            }

            //履歴後用のパーセント設定系
            var kaisoKingaku1 = Panel.MitsumoriCalc.GetMeisaiKaisoKingaku(Panel.OyaMeisaiNo, null, motoTeiKbn1.HANYO_MEISHO_KBN);
            // The totals come from GetMeisaiKaisoKingaku for the current parent number with null
            // as its second argument, one total for each division.
            decimal? kaisoKingaku2 = null;
            if (null != motoTeiKbn2)
            {
                kaisoKingaku2 = Panel.MitsumoriCalc.GetMeisaiKaisoKingaku(Panel.OyaMeisaiNo, null, motoTeiKbn2.HANYO_MEISHO_KBN);
            }

            //直接工事費用のみ構成費割合を算出する
            foreach (var v in tempView)
            {

                // Only lines whose MEISAI_ZOKUSEI_KBN is 0 get ratios, and the rest keep their
                // default values.
                if (0.Equals(v.Inf.MEISAI_ZOKUSEI_KBN))
                {
                    // The ratio uses this line's MEISAI_KG from Detail1 against the first
                    // division's parent total.
                    v.Koseihi1 = CalcKouseihi(kaisoKingaku1, v.Detail1.MEISAI_KG);

                    if (kaisoKingaku2.HasValue)
                    {
                        // This requires every attribute-0 line to have a Detail2 whenever a second
                        // division was supplied.
                        v.Koseihi2 = CalcKouseihi(kaisoKingaku2.Value, v.Detail2.MEISAI_KG);
                    }
                }
            }

            //アイテムソース作成用リストをItemsSourceに設定する
            MeisaiView = new ObservableCollection<VmSimulationMeisaiView>(tempView);

            //変更終了比較用に編集前の状態を保持しておく
            OrgMeisaiView = CommonUtility.DeepCopy<List<VmSimulationMeisaiView>>(tempView);
        }

        /// <summary>
        /// 見積明細情報１件ずつのビューモデルを作成
        /// </summary>
        /// <param name="motoTeiKbn1">登録時の選択単価・数量・設定金額区分１</param>
        /// <param name="motoTeiKbn2">登録時の選択単価・数量・設定金額区分２</param>
        /// <param name="udtInf">見積明細情報</param>
        /// <returns>見積明細情報１件分のビューモデル</returns>
        private VmSimulationMeisaiView MakeMeisaiView(E010_MitsumoriCommon.SIMILATION_FUNC simulationFunc,
                                            UdtHanyoNameRet motoTeiKbn1, UdtHanyoNameRet motoTeiKbn2,
                                            UdtIOMeisaiInf udtInf)
        {
            //返却用ビューモデル
            var tempView = new VmSimulationMeisaiView();

            //見積明細情報をビューモデルに入れる
            tempView.Inf = udtInf;

            //見積明細詳細情報　その１をビューモデルに入れる
            var udtDetail1 = MeisaiDetailList
                                    .Where(detail => detail.MEISAI_NO == udtInf.MEISAI_NO &&
                                                        detail.MOTO_TEI_KBN == motoTeiKbn1.HANYO_MEISHO_KBN)
                                    .First();

            // Detail1 is non-null at this point, because First() has already thrown for a missing
            // match.
            tempView.Detail1 = udtDetail1;

            //見積明細詳細情報　その２をビューモデルに入れる
            var udtDetail2 = MeisaiDetailList
                                    .Where(detail => detail.MEISAI_NO == udtInf.MEISAI_NO &&
                                                        null != motoTeiKbn2 &&
                                                        detail.MOTO_TEI_KBN == motoTeiKbn2.HANYO_MEISHO_KBN)
                                    .FirstOrDefault();

            // Detail2 is null when no second division was passed or no record matches.
            tempView.Detail2 = udtDetail2;

            // Unlike the breakdown builder, the fixed flag is not preset from Detail1 here. In
            // SURYO mode MEI_TN_KOTEI_FLG is left unassigned.
            if (E010_MitsumoriCommon.SIMILATION_FUNC.TANKA.Equals(simulationFunc) || E010_MitsumoriCommon.SIMILATION_FUNC.SURYO.Equals(simulationFunc))
            {
                //単価か数量から起動した場合
                if (E010_MitsumoriCommon.SIMILATION_FUNC.TANKA.Equals(simulationFunc))
                {
                    tempView.HENKO_SENTAKU_FLG = udtDetail2.TN_HENKO_SENTAKU_FLG;
                    tempView.HENKO_RT = udtDetail2.TN_HENKO_RT;
                    // Unit-price mode takes the fixed flag from the second division.
                    tempView.MEI_TN_KOTEI_FLG = udtDetail2.MEI_TN_KOTEI_FLG;
                }
                else if (E010_MitsumoriCommon.SIMILATION_FUNC.SURYO.Equals(simulationFunc))
                {
                    // Quantity mode copies only the SU_ change flag and rate from Detail2.
                    tempView.HENKO_SENTAKU_FLG = udtDetail2.SU_HENKO_SENTAKU_FLG;
                    tempView.HENKO_RT = udtDetail2.SU_HENKO_RT;
                }
            }
            else
            {
                //単価・数量以外の場合
                tempView.SeteiKingaku = udtDetail1.MEISAI_KG;
                // In other modes both the set amount and the fixed flag come from the first
                // division's record.
                tempView.MEI_TN_KOTEI_FLG = udtDetail1.MEI_TN_KOTEI_FLG;
            }

            //見積明細摘要情報リストから表示順でつなげた摘要を作成し、
            //見積明細詳細情報１件に該当する摘要行分回す
            var tekiyoList = MeisaiTekiyoList
                .Where(tekiyo => tekiyo.MEISAI_NO == udtDetail1.MEISAI_NO &&
                                    tekiyo.MOTO_TEI_KBN == udtDetail1.MOTO_TEI_KBN)
                .OrderBy(tekiyo => tekiyo.DISP_NO)
                .ToList();

            // Description lines are matched on Detail1's number and division, so text from the
            // second division is never included.
            var tempTekiyo = string.Empty;
            foreach (var tekiyo in tekiyoList)
            {
                // Lines are joined with no separator, in DISP_NO order.
                tempTekiyo += tekiyo.TEKIYO_NM;
            }
            //摘要を文字列で返却用ビューモデルに格納
            var grnStr = new VmSplitValue();
            // The joined text is tagged with the detail line's number and division so it can be
            // traced back to its source record.
            grnStr.No = udtDetail1.MEISAI_NO;
            grnStr.MotoTeiKbn = udtDetail1.MOTO_TEI_KBN;
            grnStr.ItemName = "TEKIYO_NM";
            grnStr.SplitValue = tempTekiyo;
            tempView.Tekiyo = grnStr;

            // The returned line has Koseihi unset, because the caller fills it after all lines
            // exist.
            return tempView;

        }

        #endregion




    }
}
