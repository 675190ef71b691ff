/*
 * Decides, for the estimate spread grid, whether a cell may be edited or a pending value accepted,
 * and writes looked-up attribute or maker data back into a row's view model. isCellCanInput gates
 * editing from the selected row and the view type. canChangeZokusei, canChangeShubetsu and
 * canChangeKinKbn each return true to accept or false to refuse a value; canChangeZokusei can show
 * message boxes, one of them a Yes/No question, before it answers. canChangeKinKbn first asks
 * isChkForChangeUchiwakeKinKbn or isChkForChangeMeisaiKinKbn whether the open-price test from
 * MitsumoriCalc applies at all. zokuseiChangeAction and setMakerInfo change row data, reaching it
 * through the spread row's Tag or through Panel.DataControl.
 */
using System.Collections.Generic;
using System.Windows;
using System.Linq;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using Properties = K_ESCOMPASS_CLIENT.Properties;
using static K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積用のセルコントロール処理を行う
    /// </summary>
    public partial class E010_GyoushabetsuControl
    {
#region コントロール処理

        /// <summary>
        /// セルの編集可能性可否判定
        /// </summary>
        /// <param name="cell">判定するセル</param>
        /// <returns>入力可否</returns>
        private bool isCellCanInput(GrapeCity.Windows.SpreadGrid.Cell cell)
        {
            var panel = Panel;
            var spread = panel.Spread;

            // The row comes from the grid's current selection, not from cell.Position.Row, so the
            // answer depends on which row is selected. With no selection, or a selected item that
            // is not a VmSpreadViewBase, vmRow is null and the method returns false.
            VmSpreadViewBase vmRow = spread.SelectedItem as VmSpreadViewBase;

            // Three tests are tried in order, and any of them can return true: the DENPYOU_KANRI
            // case with UpperMototeiKbn set, then the row on the main edaban, then the comment
            // columns in the two management views.
            if (vmRow != null)
            {
                // 共通処理
                if (panel.ViewModel.ViewType == (int)E010_MitsumoriCommon.VIEW_TYPE.DENPYOU_KANRI && panel.UpperMototeiKbn != null)
                {
                    // 詳細行以外は編集を許可する
                    if (vmRow.KanriRowType != "T")
                    {
                        // In that case the column is not checked, so every column of a row whose
                        // KanriRowType is not "T" is editable; "T" rows go on to the tests below.
                        return true;
                    }
                }

                // Holds in every view type: a row whose KanriRowEdaban equals the main row edaban
                // from DataControl is editable in every column unless its KanriRowType is "T".
                if (vmRow.KanriRowEdaban == panel.DataControl.GetMainRowEdaban() && vmRow.KanriRowType != "T")
                {
                    return true;
                }

                // Rows that failed the earlier tests, including "T" rows, can still edit the four
                // comment columns in MITSUMORI_KANRI and DENPYOU_KANRI. The column name is mapped
                // through GetColumnHeaderInfo to its ItemName before matching.
                if (panel.ViewModel.ViewType == (int)E010_MitsumoriCommon.VIEW_TYPE.MITSUMORI_KANRI || panel.ViewModel.ViewType == (int)E010_MitsumoriCommon.VIEW_TYPE.DENPYOU_KANRI)
                {
                    // 摘要欄のみ編集可能
                    switch (E010_MitsumoriCommon.GetColumnHeaderInfo(cell.Position.ColumnName).ItemName)
                    {
                        case ViewItemName.vmNmUchiwake.UCHIWAKE_COMMENT:
                        case ViewItemName.vmNmUchiwake.UCHIWAKE_COMMENT_2:
                        case ViewItemName.vmNmMeisai.MEISAI_COMMENT:
                        case ViewItemName.vmNmMeisai.MEISAI_COMMENT_2:

                            return true;
                    }
                }
            }
            // Reached with no usable selection, or for a column outside the comment set on a row
            // that matched neither earlier test, or for any such row in other view types.
            return false;
        }

        /// <summary>
        /// 荷主単価約款のイベント中で使用するメーカー情報読み込み用メソッド
        /// </summary>
        /// <param name="cell"></param>
        /// <param name="colInf"></param>
        /// <param name="retVal"></param>
        private void setMakerInfo(GrapeCity.Windows.SpreadGrid.Cell cell, DObjMitsumoriColumnInf colInf, object retVal)
        {
            // Only the four maker columns act; any other column leaves the row untouched.
            switch (colInf.ColumnName)
            {
                case ColumnName.MAKER_CD:
                case ColumnName.MAKER_NM:
                case ColumnName.MAKER_MOTO_TEIKA_RT:
                case ColumnName.MAKER_TEI_TEIKA_RT:

                    // The result is applied only when its runtime type is exactly
                    // UdtReadMakerListRet. GetType is compared for equality, so any other type,
                    // including a subclass, is ignored.
                    if (retVal.GetType() == typeof(UdtReadMakerListRet))
                    {
                        // コードから取得したものをビューに反映。
                        UdtReadMakerListRet makerInf = retVal as UdtReadMakerListRet;
                        // The target is the main meisai row for the grid row of the cell, found
                        // through DataControl. An edit in any of the four columns writes all four
                        // maker fields together, with the result's MOTO_TEIKA_RT and TEI_TEIKA_RT
                        // going into the MAKER_ rate fields.
                        VmMeisaiView rtView = Panel.DataControl.GetMeisaiViewMainRow(cell.Position.Row);
                        rtView.MeisaiKihon.MAKER_CD = makerInf.MAKER_CD;
                        rtView.MeisaiKihon.MAKER_NM = makerInf.MAKER_NM;
                        rtView.MeisaiKihon.MAKER_MOTO_TEIKA_RT = makerInf.MOTO_TEIKA_RT;
                        rtView.MeisaiKihon.MAKER_TEI_TEIKA_RT = makerInf.TEI_TEIKA_RT;
                    }

                    break;
            }
        }

        /// <summary>
        /// 属性の入力時にチェックを実施
        /// 入力を許可するか否か
        /// </summary>
        /// <param name="cell">チェック中セル情報</param>
        /// <param name="colInf">列情報</param>
        /// <param name="udtZokuseiKei">入力された属性情報</param>
        /// <returns>true:変更許可　false:変更不許可</returns>
        private bool canChangeZokusei(GrapeCity.Windows.SpreadGrid.Cell cell,
                                                  DObjMitsumoriColumnInf colInf,
                                                  UdtHanyoNameRet udtZokuseiKei)
        {
            var panel = Panel;
            var spread = panel.Spread;

            // Only the uchiwake and meisai attribute columns, code or name, are checked; any other
            // column falls through to the final return true.
            switch (colInf.ColumnName)
            {
                //運賃属性
                case ColumnName.UCHIWAKE_ZOKUSEI_KBN:
                case ColumnName.UCHIWAKE_ZOKUSEI_KBN_NM:
                    // The row's view model comes from the Tag of the grid row at the cell
                    // position. uInf still holds the current values, so the second switch below
                    // tests the attribute in place before the change.
                    VmUchiwakeView uViewTg = (spread.Rows[cell.Position.Row].Tag as VmUchiwakeView);
                    UdtIOUchiwakeInf uInf = uViewTg.UchiwakeKihon;

                    // First gate, on the new value: an attribute outside these twelve is accepted
                    // at once unless its CATEGORY_NO is 8700. Only listed attributes and category
                    // 8700 records go on.
                    switch (udtZokuseiKei.HANYO_MEISHO_KBN)
                    {
                        case (int)E010_MitsumoriCommon.UCHIWAKE_ZOKUSEI.人件費:
                        case (int)E010_MitsumoriCommon.UCHIWAKE_ZOKUSEI.作業料:
                        case (int)E010_MitsumoriCommon.UCHIWAKE_ZOKUSEI.立替料:
                        case (int)E010_MitsumoriCommon.UCHIWAKE_ZOKUSEI.材料費:
                        case (int)E010_MitsumoriCommon.UCHIWAKE_ZOKUSEI.オフサイト時間外料金:
                        case (int)E010_MitsumoriCommon.UCHIWAKE_ZOKUSEI.魚函配送:
                        case (int)E010_MitsumoriCommon.UCHIWAKE_ZOKUSEI.単価未計算:
                        case (int)E010_MitsumoriCommon.UCHIWAKE_ZOKUSEI.消費税込み:
                        case (int)E010_MitsumoriCommon.UCHIWAKE_ZOKUSEI.値引き:
                        case (int)E010_MitsumoriCommon.UCHIWAKE_ZOKUSEI.非課税:
                        case (int)E010_MitsumoriCommon.UCHIWAKE_ZOKUSEI.課税対象外:
                        case (int)E010_MitsumoriCommon.UCHIWAKE_ZOKUSEI.車上渡し:
                            break;
                        default:
                            if (udtZokuseiKei.CATEGORY_NO != 8700)
                            {
                                return true;
                            }
                            break;
                    }

                    // Second gate, on the current value: a row already holding one of these
                    // attributes accepts the change with no more checks. This list is the first
                    // one without 単価未計算, so a row currently 単価未計算 goes on to the checks.
                    switch (uInf.UCHIWAKE_ZOKUSEI_KBN)
                    {
                        case (int)E010_MitsumoriCommon.UCHIWAKE_ZOKUSEI.人件費:
                        case (int)E010_MitsumoriCommon.UCHIWAKE_ZOKUSEI.作業料:
                        case (int)E010_MitsumoriCommon.UCHIWAKE_ZOKUSEI.立替料:
                        case (int)E010_MitsumoriCommon.UCHIWAKE_ZOKUSEI.材料費:
                        case (int)E010_MitsumoriCommon.UCHIWAKE_ZOKUSEI.オフサイト時間外料金:
                        case (int)E010_MitsumoriCommon.UCHIWAKE_ZOKUSEI.魚函配送:
                        case (int)E010_MitsumoriCommon.UCHIWAKE_ZOKUSEI.消費税込み:
                        case (int)E010_MitsumoriCommon.UCHIWAKE_ZOKUSEI.値引き:
                        case (int)E010_MitsumoriCommon.UCHIWAKE_ZOKUSEI.非課税:
                        case (int)E010_MitsumoriCommon.UCHIWAKE_ZOKUSEI.課税対象外:
                        case (int)E010_MitsumoriCommon.UCHIWAKE_ZOKUSEI.車上渡し:
                            return true;
                        default:
                            break;
                    }

                    // Worked case: a new value of 人件費 whose CATEGORY_NO is not 8700 passes the
                    // first gate. If the row's current attribute is not in the second list, it is
                    // accepted here without any message.
                    if (udtZokuseiKei.CATEGORY_NO != 8700)
                    {// 単価属性情報以外は入力エラーチェック無しとする。
                        return true;
                    }

                    // From here only category 8700 values remain. An uchiwake for which
                    // MitsumoriCalc.HasKaiUchiwake is true is refused with IE010_049.
                    if (panel.MitsumoriCalc.HasKaiUchiwake(uInf))
                    {// 開運賃は属性区分="指定無し（0）"のみ
                        MessageBox.Show(Win, Message.IE010_049
                                                        , Display.DLG_MESSAGE
                                                        , MessageBoxButton.OK
                                                        , MessageBoxImage.Asterisk);
                        return false;
                    }

                    // The detail lookup uses the spread's active row index rather than
                    // cell.Position.Row. A null view or a null UchiwakeDetail skips the
                    // deleted-detail test.
                    int rowIdx = panel.Spread.ActiveRowIndex;

                    // 詳細情報取得
                    VmUchiwakeView vmUView = panel.DataControl.GetUMainViewByRowIdx(spread, rowIdx);
                    if (vmUView != null && vmUView.UchiwakeDetail != null)
                    {
                        //　ウチワケ単価詳細情報内に単価が削除済みのものがあると変更できない=IE010_060
                        if (vmUView.UchiwakeDetail.Any(x =>
                        {
                            // HAIJO_FLG is nullable; only an explicit true blocks, so details with
                            // null or false never trigger IE010_060.
                            bool? haijoFlg = x.Value.HAIJO_FLG;
                            return haijoFlg != null && (bool)haijoFlg;
                        }))
                        {
                            MessageBox.Show(Win, Message.IE010_060
                                                 , Display.DLG_MESSAGE
                                                 , MessageBoxButton.OK
                                                 , MessageBoxImage.Asterisk);
                            return false;
                        }
                    }

                    // 参照型条件
                    if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.エレコン参照

                    //  画面の状態が新規行でない時
                    && uViewTg.KanriRowState != E010_MitsumoriCommon.KANRI_ROW_STATE.新規登録
                    && udtZokuseiKei.HANYO_MEISHO_KBN != (int)E010_MitsumoriCommon.UCHIWAKE_ZOKUSEI.単価未計算)
                    {
                        // Under the エレコン参照 option code, a row that is not newly registered is
                        // refused with warning WE010_006 unless the new value is 単価未計算. New rows
                        // and 単価未計算 fall to the else-if below.
                        MessageBox.Show(Win, Message.WE010_006
                                           , Display.DLG_MESSAGE
                                           , MessageBoxButton.OK
                                           , MessageBoxImage.Warning);
                        return false;
                    }
                    // 水産会向け条件
                    else if (Properties.Settings.Default.ENV_OUTPUT_WARNING_MEISAI_TO_KEI
                        // 画面の状態が新規行でない時
                        && uViewTg.KanriRowState != E010_MitsumoriCommon.KANRI_ROW_STATE.新規登録)
                    {
                        // With ENV_OUTPUT_WARNING_MEISAI_TO_KEI on and an existing row, any new
                        // value other than 単価未計算 raises question QE010_025. No refuses the change;
                        // Yes leaves the switch and it is accepted.
                        if (udtZokuseiKei.HANYO_MEISHO_KBN != (int)E010_MitsumoriCommon.UCHIWAKE_ZOKUSEI.単価未計算)
                        {
                            MessageBoxResult ret = MessageBox.Show(Win, Message.QE010_025
                                                       , Display.DLG_MESSAGE
                                                       , MessageBoxButton.YesNo
                                                       , MessageBoxImage.Question);
                            if (ret == MessageBoxResult.No)
                            {
                                return false;
                            }
                        }
                    }
                    // Leaving the switch reaches the shared return true at the end.
                    break;

                //明細属性
                case ColumnName.MEISAI_ZOKUSEI_KBN:
                case ColumnName.MEISAI_ZOKUSEI_KBN_NM:
                    // The meisai row's view model is read from the grid row's Tag, in the same way
                    // as in the uchiwake branch.
                    VmMeisaiView mViewTg = (spread.Rows[cell.Position.Row].Tag as VmMeisaiView);
                    UdtIOMeisaiInf meisaihon = mViewTg.MeisaiKihon;

                    // Unlike the uchiwake branch, a new attribute outside these eleven is accepted
                    // with no CATEGORY_NO test, and no category gate follows, so every listed
                    // value goes on to the checks.
                    switch (udtZokuseiKei.HANYO_MEISHO_KBN)
                    {
                        case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI.人件費:
                        case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI.作業料:
                        case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI.立替料:
                        case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI.材料費:
                        case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI.消費税込み:
                        case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI.消費税額:
                        case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI.単価未計算:
                        case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI.値引き:
                        case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI.非課税:
                        case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI.課税対象外:
                        case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI.車上渡し:
                            break;
                        default:
                            return true;
                    }

                    // The current-value list is the same as the new-value list, 単価未計算 included.
                    // The checks below therefore run only when the new value is listed and the
                    // current one is not.
                    switch (meisaihon.MEISAI_ZOKUSEI_KBN)
                    {
                        case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI.人件費:
                        case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI.作業料:
                        case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI.立替料:
                        case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI.材料費:
                        case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI.消費税込み:
                        case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI.消費税額:
                        case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI.単価未計算:
                        case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI.値引き:
                        case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI.非課税:
                        case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI.課税対象外:
                        case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI.車上渡し:
                            return true;
                        default:
                            break;
                    }

                    if (panel.MitsumoriCalc.HasKaiMeisai(meisaihon))
                    {//　単価が開いているものは名称指示区分が"指定無し"(0)のみ=IE010_049
                        MessageBox.Show(Win, Message.IE010_049
                                                       , Display.DLG_MESSAGE
                                                       , MessageBoxButton.OK
                                                       , MessageBoxImage.Asterisk);
                        return false;
                    }

                    // As in the uchiwake branch, the detail row is found from the active row
                    // index, here through GetMeisaiViewMainRow.
                    int mRowIdx = panel.Spread.ActiveRowIndex;

                    // 詳細情報取得
                    VmMeisaiView vmMView = panel.DataControl.GetMeisaiViewMainRow(mRowIdx);
                    if (vmMView != null && vmMView.MeisaiDetail != null)
                    {
                        //　単価詳細情報内に単価が削除済みのものがあると変更できない=IE010_060
                        if (vmMView.MeisaiDetail.Any(x =>
                            {
                                // Only an explicit true in a detail's HAIJO_FLG refuses the change
                                // with IE010_060.
                                bool? haijoFlg = x.Value.HAIJO_FLG;
                                return haijoFlg != null && (bool)haijoFlg;
                            }))
                        {
                            MessageBox.Show(Win, Message.IE010_060
                                                 , Display.DLG_MESSAGE
                                                 , MessageBoxButton.OK
                                                 , MessageBoxImage.Asterisk);
                            return false;
                        }
                    }

                    // 参照型条件
                    if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.エレコン参照)
                    {
                        // 画面の状態が新規行でない時
                        if (mViewTg.KanriRowState != E010_MitsumoriCommon.KANRI_ROW_STATE.新規登録)
                        {
                            // Under エレコン参照, every meisai row that is not newly registered is
                            // refused with WE010_006. Unlike the uchiwake branch, 単価未計算 is not
                            // exempt.
                            MessageBox.Show(Win, Message.WE010_006
                                               , Display.DLG_MESSAGE
                                               , MessageBoxButton.OK
                                               , MessageBoxImage.Warning);
                            return false;
                        }
                    }
                    // 水産会向け条件
                    else if (Properties.Settings.Default.ENV_OUTPUT_WARNING_MEISAI_TO_KEI)
                    {
                        // 画面の状態が新規行でない時
                        if (mViewTg.KanriRowState != E010_MitsumoriCommon.KANRI_ROW_STATE.新規登録)
                        {
                            // With the warning setting on and the option code not エレコン参照, every
                            // existing row gets QE010_025 regardless of the new value; No refuses
                            // the change.
                            MessageBoxResult ret = MessageBox.Show(Win, Message.QE010_025
                                                       , Display.DLG_MESSAGE
                                                       , MessageBoxButton.YesNo
                                                       , MessageBoxImage.Question);
                            if (ret == MessageBoxResult.No)
                            {
                                return false;
                            }
                        }
                    }

                    break;
            }

            // Reached for unhandled columns and for values that passed every check or were
            // confirmed with Yes.
            return true;
        }

        /// <summary>
        /// 通常の見積入力行で属性列が変更した時に
        /// 取得した属性情報を該当行で利用される属性情報項目に対して設定する共通処理
        /// </summary>
        /// <param name="cell">変更位置</param>
        /// <param name="colInf">変更位置列情報</param>
        /// <param name="setCellVal">変更値</param>
        private void zokuseiChangeAction(GrapeCity.Windows.SpreadGrid.Cell cell,
                                                    DObjMitsumoriColumnInf colInf,
                                                    object setCellVal)
        {
            var spread = Panel.Spread;

            // retKei is the record found for the entered value and retSz its converted record.
            // szKeiVal is retSz's HANYO_MEISHO_KBN, which is passed to the Panel reset and clear
            // calls.
            UdtHanyoNameRet retKei = null;
            UdtHanyoNameRet retSz = null;
            int? szKeiVal = null;
            VmUchiwakeView uChgViewTg = null;
            IEnumerable<UdtIOUchiwakeDetail> uDetailList = null;

            VmMeisaiView mChgViewTg = null;
            IEnumerable<UdtIOMeisaiDetail> mDetailList = null;

            // The branch follows Panel.DataKbn, not the column. A column that does not match that
            // data kind returns through the inner default with no changes.
            switch (Panel.DataKbn)
            {
                //運賃属性
                case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                    switch (colInf.ColumnName)
                    {
                        //　単価名称が変更したら属性名称と属性も変更
                        //　単価管理行、単価明細行の属性区分が契約属性・標準属性の時は、属性区分をリセットする
                        case ColumnName.UCHIWAKE_ZOKUSEI_KBN:
                            // An uchiwake attribute code is looked up in category 8350 first, and
                            // in 8700 only when that finds nothing. The value is cast to int? here
                            // and to string for the name column below.
                            retKei = E010_MitsumoriCommon.GetHanyoNameRecord(MitsumoriInitData.HanyoNameList
                                                                                                    , 8350
                                                                                                    , (int?)setCellVal);
                            if (retKei == null)
                            {
                                retKei = E010_MitsumoriCommon.GetHanyoNameRecord(MitsumoriInitData.HanyoNameList
                                                                                                    , 8700
                                                                                                    , (int?)setCellVal);
                            }
                            retSz = E010_MitsumoriCommon.CnvZokueiFromZokuseiKei(MitsumoriInitData.HanyoNameList, retKei);
                            szKeiVal = retSz.HANYO_MEISHO_KBN;
                            break;
                        case ColumnName.UCHIWAKE_ZOKUSEI_KBN_NM:
                            retKei = E010_MitsumoriCommon.GetHanyoNameRecord(MitsumoriInitData.HanyoNameList
                                                                                                    , 8350
                                                                                                    , (string)setCellVal);
                            if (retKei == null)
                            {
                                retKei = E010_MitsumoriCommon.GetHanyoNameRecord(MitsumoriInitData.HanyoNameList
                                                                                                    , 8700
                                                                                                    , (string)setCellVal);
                            }
                            // The converted record's HANYO_MEISHO_KBN is read directly, so the
                            // lookups above must produce a record that CnvZokueiFromZokuseiKei can
                            // convert.
                            retSz = E010_MitsumoriCommon.CnvZokueiFromZokuseiKei(MitsumoriInitData.HanyoNameList, retKei);
                            szKeiVal = retSz.HANYO_MEISHO_KBN;
                            break;
                        default:
                            return;
                    }

                    uChgViewTg = (spread.Rows[cell.Position.Row].Tag as VmUchiwakeView);
                    // The detail values are copied into a new array, so both Panel calls get the
                    // same fixed set of details instead of the live detail collection.
                    uDetailList = uChgViewTg.UchiwakeDetail.Values.Select(A => A).ToArray();

                    // The reset and the tanka comment clear run in this order on the same kihon
                    // record, detail array and szKeiVal.
                    Panel.ResetZokuseiFromKei(uChgViewTg.UchiwakeKihon, uDetailList, szKeiVal);

                    Panel.ClearTankaCommentToUchiwake(uChgViewTg.UchiwakeKihon, uDetailList, szKeiVal);

                    break;
                //明細属性
                case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                    switch (colInf.ColumnName)
                    {
                        //　単価名称が変更したら属性名称と属性も変更
                        //　単価管理行、単価明細行の属性区分が契約属性・標準属性の時は、属性区分をリセットする
                        case ColumnName.MEISAI_ZOKUSEI_KBN:
                            // The meisai attribute is looked up only in category 8360; no second
                            // category is tried when nothing is found.
                            retKei = E010_MitsumoriCommon.GetHanyoNameRecord(MitsumoriInitData.HanyoNameList
                                                                                                    , 8360
                                                                                                    , (int?)setCellVal);
                            retSz = E010_MitsumoriCommon.CnvZokueiFromZokuseiKei(MitsumoriInitData.HanyoNameList, retKei);
                            szKeiVal = retSz.HANYO_MEISHO_KBN;
                            break;
                        case ColumnName.MEISAI_ZOKUSEI_KBN_NM:
                            retKei = E010_MitsumoriCommon.GetHanyoNameRecord(MitsumoriInitData.HanyoNameList
                                                                                                    , 8360
                                                                                                    , (string)setCellVal);
                            retSz = E010_MitsumoriCommon.CnvZokueiFromZokuseiKei(MitsumoriInitData.HanyoNameList, retKei);
                            szKeiVal = retSz.HANYO_MEISHO_KBN;
                            break;
                        default:
                            return;
                    }

                    mChgViewTg = (spread.Rows[cell.Position.Row].Tag as VmMeisaiView);
                    // The same array copy of the detail values is made as in the uchiwake branch,
                    // then passed to the meisai calls.
                    mDetailList = mChgViewTg.MeisaiDetail.Values.Select(A => A).ToArray();

                    Panel.ResetZokuseiFromKei(mChgViewTg.MeisaiKihon, mDetailList, szKeiVal);

                    Panel.ClearTankaCommentToMeisai(mChgViewTg.MeisaiKihon, mDetailList, szKeiVal);

                    break;
            }
        }

        /// <summary>
        /// 通常の見積入力行で対象項目の入力時にチェックを実施
        /// 入力を許可するか否か
        /// </summary>
        /// <param name="cell">チェック中セル情報</param>
        /// <param name="colInf">列情報</param>
        /// <param name="newVal">入力値</param>
        /// <returns>true:変更許可　false:変更不許可</returns>
        private bool canChangeShubetsu(GrapeCity.Windows.SpreadGrid.Cell cell,
                                                      DObjMitsumoriColumnInf colInf,
                                                      int? newVal)
        {
            var panel = Panel;
            var spread = panel.Spread;

            // Only the uchiwake shubetsu columns are checked; every other column, including the
            // meisai ones, is accepted.
            switch (colInf.ColumnName)
            {
                case ColumnName.UCHIWAKE_SHUBETSU_KBN:
                case ColumnName.UCHIWAKE_SHUBETSU_KBN_NM:

                    VmUchiwakeView vmView = spread.Rows[cell.Position.Row].Tag as VmUchiwakeView;
                    UdtIOUchiwakeInf uInf = vmView.UchiwakeKihon;

                    // 値に変化がない時は一律変更を許可する
                    if (uInf.UCHIWAKE_SHUBETSU_KBN == newVal)
                    {
                        return true;
                    }

                    // A real change is refused without any message when
                    // MitsumoriCalc.HasKaiUchiwake is true for the row, unlike canChangeZokusei,
                    // which shows IE010_049.
                    if (panel.MitsumoriCalc.HasKaiUchiwake(uInf))
                    {
                        return false;
                    }

                    break;
            }
            return true;
        }

        /// <summary>
        /// 通常の見積入力行で対象項目の入力時にチェックを実施
        /// 入力を許可するか否か
        /// </summary>
        /// <param name="cellInf">チェック中セル情報</param>
        /// <param name="colInf">列情報</param>
        /// <param name="newVal">入力値</param>
        /// <returns>true:変更許可　false:変更不許可</returns>
        private bool canChangeKinKbn(GrapeCity.Windows.SpreadGrid.Cell cellInf,
                                                    DObjMitsumoriColumnInf colInf,
                                                    int? newVal)
        {
            var panel = Panel;
            var spread = panel.Spread;
            switch (colInf.ColumnName)
            {
                // 管理画面情報の場合は続く項目にて判定
                case ColumnName.UCHIWAKE_KIN_UCHI_KBN:
                case ColumnName.UCHIWAKE_KIN_UCHI_KBN_NM:
                    VmUchiwakeView vmView = spread.Rows[cellInf.Position.Row].Tag as VmUchiwakeView;
                    // When isChkForChangeUchiwakeKinKbn returns false no test is needed and the
                    // value is accepted. Only when it returns true does HasKaiUchiwake decide,
                    // refusing without a message.
                    if (!isChkForChangeUchiwakeKinKbn(vmView, newVal))
                    {
                        return true;
                    }
                    if (panel.MitsumoriCalc.HasKaiUchiwake(vmView.UchiwakeKihon))
                    {
                        return false;
                    }
                    break;
                case ColumnName.MEISAI_KIN_UCHI_KBN:
                case ColumnName.MEISAI_KIN_UCHI_KBN_NM:
                    VmMeisaiView vmMView = spread.Rows[cellInf.Position.Row].Tag as VmMeisaiView;
                    // The meisai columns follow the same two steps, using
                    // isChkForChangeMeisaiKinKbn and HasKaiMeisai on MeisaiKihon.
                    if (!isChkForChangeMeisaiKinKbn(vmMView, newVal))
                    {
                        return true;
                    }
                    if (panel.MitsumoriCalc.HasKaiMeisai(vmMView.MeisaiKihon))
                    {
                        return false;
                    }
                    break;
            }
            // Other columns, and rows that need the test but do not meet the HasKai condition, are
            // accepted.
            return true;
        }

        /// <summary>
        /// 内込み区分の変更時にチェックが必要か否かの判定条件
        /// </summary>
        private bool isChkForChangeUchiwakeKinKbn(VmUchiwakeView vmView, int? newVal)
        {
            UdtIOUchiwakeInf inf = vmView.UchiwakeKihon;
            // 新規作成した行・空行は判定対象外
            bool? kara = inf.KARAGYO_FLG;
            // New rows, rows whose UPDATE_CD equals the INSERT pattern, and rows whose KARAGYO_FLG
            // is explicitly true are exempt. A null KARAGYO_FLG does not exempt a row.
            if (vmView.KanriRowState == E010_MitsumoriCommon.KANRI_ROW_STATE.新規登録
                        || inf.UPDATE_CD == SYMETEC_COMMON_LIB.Constant.SystemConstant.UpdateProcessPattern.INSERT
                        || (kara != null && (bool)kara))
            {
                return false;
            }

            // Any attribute other than these three returns false, so canChangeKinKbn accepts the
            // value without the open-price test.
            switch (inf.UCHIWAKE_ZOKUSEI_KBN)
            {
                // 指定無し・契約属性・標準属性の場合は判定対象
                case (int)E010_MitsumoriCommon.UCHIWAKE_ZOKUSEI.指定無し:
                case (int)E010_MitsumoriCommon.UCHIWAKE_ZOKUSEI.契約属性:
                case (int)E010_MitsumoriCommon.UCHIWAKE_ZOKUSEI.標準属性:
                    break;
                default:
                    return false;
            }

            // The test applies for 指定なし, 作業料 and 立替料 always, for 人件費 only when the row's
            // UCHIWAKE_SHUBETSU_KBN is 指定なし, and for 車上渡し only when it is 人件費. Any other value,
            // null included, exempts the row. Example: newVal 車上渡し on a row whose shubetsu is 作業料
            // returns false.
            switch (newVal)
            {
                // 作業料 と 人件費 と 車上渡し の時は、区分変更可能
                case (int)E010_MitsumoriCommon.UCHIWAKE_SHUBETSU.人件費:
                    if (inf.UCHIWAKE_SHUBETSU_KBN == (int)E010_MitsumoriCommon.UCHIWAKE_SHUBETSU.指定なし)
                    {
                        return true;
                    }
                    break;
                case (int)E010_MitsumoriCommon.UCHIWAKE_SHUBETSU.車上渡し:
                    if (inf.UCHIWAKE_SHUBETSU_KBN == (int)E010_MitsumoriCommon.UCHIWAKE_SHUBETSU.人件費)
                    {
                        return true;
                    }
                    break;
                case (int)E010_MitsumoriCommon.UCHIWAKE_SHUBETSU.指定なし:
                case (int)E010_MitsumoriCommon.UCHIWAKE_SHUBETSU.作業料:
                case (int)E010_MitsumoriCommon.UCHIWAKE_SHUBETSU.立替料:
                    return true;
                default:
                    break;
            }
            return false;
        }

        /// <summary>
        /// 内込み区分の変更時にチェックが必要か否かの判定条件
        /// </summary>
        private bool isChkForChangeMeisaiKinKbn(VmMeisaiView vmView, int? newVal)
        {
            UdtIOMeisaiInf mInf = vmView.MeisaiKihon;
            // 新規作成した行・空行は判定対象外
            bool? kara = mInf.KARAGYO_FLG;
            // Unlike the uchiwake version, UPDATE_CD is not tested. Only new rows and an explicit
            // true KARAGYO_FLG exempt a row.
            if (vmView.KanriRowState == E010_MitsumoriCommon.KANRI_ROW_STATE.新規登録
                        || (kara != null && (bool)kara))
            {
                return false;
            }

            // Only the three attributes below lead to the newVal test; any other current attribute
            // returns false.
            switch (mInf.MEISAI_ZOKUSEI_KBN)
            {
                // 指定無し・契約属性・標準属性の場合は判定対象
                case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI.指定無し:
                case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI.契約属性:
                case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI.標準属性:
                    break;
                default:
                    return false;
            }

            // newVal is matched against five UCHIWAKE_SHUBETSU members, with no dependence on the
            // row's current shubetsu. Null or any other value returns false.
            switch (newVal)
            {
                // 判定対象となる種別
                case (int)E010_MitsumoriCommon.UCHIWAKE_SHUBETSU.指定なし:
                case (int)E010_MitsumoriCommon.UCHIWAKE_SHUBETSU.材料費:
                case (int)E010_MitsumoriCommon.UCHIWAKE_SHUBETSU.作業料:
                case (int)E010_MitsumoriCommon.UCHIWAKE_SHUBETSU.立替料:
                case (int)E010_MitsumoriCommon.UCHIWAKE_SHUBETSU.その他:
                    return true;
                default:
                    break;
            }
            return false;
        }
#endregion
    }
}
