/*
 * Handles attribute changes on a breakdown row of the estimate grid. Two guard checks come first:
 * one blocks a switch to a total-type attribute while any selected row is excluded, and one blocks
 * switching consumption tax on while any grid row has a lower level. Each guard shows a message
 * and returns false to refuse. ChangeRowZokusei copies the current Win.VmRowAttribute with only
 * the new attribute kind set and passes it to SetRowAttributeAsync. That method applies the values
 * to the active row's record, its grid view row and its matching detail records, then registers
 * undo. All state is shared through Win.VmRowAttribute, the grid's active row and the view rows
 * that DataControl returns.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using Infragistics.Windows.DockManager;
using Infragistics.Windows.Ribbon;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using Expression = System.Linq.Expressions.Expression;

#endregion

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    ///     E010_MitsumoriPanel.xaml 的交互逻辑
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl
    {
        #region CanChangeRowZokusei
        /// <summary>
        /// 内訳データ属性変更可否チェック
        /// </summary>
        /// <param name="detailList">チェック対象レコード</param>
        /// <param name="kbn">変換対象属性</param>
        /// <returns>変更可</returns>
        public bool CanChangeRowZokusei(IEnumerable<UdtIOUchiwakeDetail> detailList, E010_MitsumoriCommon.ROW_ZOKUSEI_KBN kbn)
        {
            // Only the listed total kinds and consumption tax are checked. Any other kind skips
            // the loop and returns true without a dialog. An empty list also returns true.
            switch (kbn)
            {
            case E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.SHO_KEI:
            case E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.CHU_KEI:
            case E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.DAI_KEI:
            case E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.SANKO_KEI:
            case E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.SHOHIZEI:
                foreach (var detail in detailList)
                {
                    // Only a flag equal to true blocks the change. The first such detail shows the
                    // message and ends the check, so at most one dialog appears.
                    if (detail.HAIJO_FLG == true)
                    {
                        MessageBox.Show(Win, Message.IE010_060, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Information);
                        return false;
                    }
                }
                break;
            }

            return true;
        }
        /// <summary>
        /// 明細データ属性変更可否チェック
        /// </summary>
        /// <param name="detailList">チェック対象レコード</param>
        /// <param name="kbn">変換対象属性</param>
        /// <returns>変更可</returns>
        public bool CanChangeRowZokusei(IEnumerable<UdtIOMeisaiDetail> detailList, E010_MitsumoriCommon.ROW_ZOKUSEI_KBN kbn)
        {
            // Works the same as the breakdown overload, except that SHOHIZEI is not listed here.
            // For detail rows, an excluded row does not block a change to consumption tax.
            switch (kbn)
            {
            case E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.SHO_KEI:
            case E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.CHU_KEI:
            case E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.DAI_KEI:
            case E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.SANKO_KEI:
                foreach (var detail in detailList)
                {
                    if (detail.HAIJO_FLG == true)
                    {
                        MessageBox.Show(Win, Message.IE010_060, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Information);
                        return false;
                    }
                }
                break;
            }

            return true;
        }

        /// <summary>
        /// 消費税変更可否チェック
        /// </summary>
        /// <param name="newVal">変更後</param>
        /// <returns>変更可</returns>
        public bool CanChangeShohizei(bool newVal)
        {
            // Only switching tax on is checked; switching it off always returns true. Every row in
            // the grid is scanned, and the first row whose UchiwakeKihon has a lower level shows
            // the message and refuses.
            if (newVal)
            {
                var spread = Spread;
                var rows = DataControl.GetUMainViewByAllRange(spread, true);
                var uchiwakes = rows.Select(A => A.UchiwakeKihon).ToArray();
                foreach (var uchiwake in uchiwakes)
                {
                    if (MitsumoriCalc.HasKaiUchiwake(uchiwake))
                    {
                        MessageBox.Show(Win, Message.IE010_049, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Information);
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 属性変更
        /// </summary>
        /// <param name="kbn">変更後属性</param>
        /// <returns>Task</returns>
        public async Task<bool> ChangeRowZokusei(E010_MitsumoriCommon.ROW_ZOKUSEI_KBN kbn)
        {
            // The copy constructor carries every current attribute value into the new object, and
            // only ZokuseiKbn is overridden. The unchanged Win.VmRowAttribute is passed as the
            // before state.
            return await SetRowAttributeAsync(Win.VmRowAttribute, new VmRowAttribute(Win.VmRowAttribute) { ZokuseiKbn = (int)kbn });
        }

        #region SetRowAttributeAsync()
        /// <summary>
        /// 行属性変更
        /// </summary>
        /// <param name="vmRow">変更前行属性</param>
        /// <param name="newVal">変更後行属性</param>
        /// <returns>変更の有無</returns>
        public async Task<bool> SetRowAttributeAsync(VmRowAttribute vmRow, VmRowAttribute newVal)
        {
            // All record edits happen inside setUchiwakeAttribute. Its return value is only the
            // MEISAI type-change flag, and that flag is handed on to PushUndo. This method returns
            // true whatever the outcome.
            var isChange = setUchiwakeAttribute(vmRow, newVal);
            //Undo登録行があれば、Undo登録
            PushUndo(isChange);
            return true;
        }
        #endregion

        #region UchiwakeAttribute変更
        /// <summary>
        /// 内訳データ属性変更
        /// </summary>
        /// <param name="vmRow">変更前</param>
        /// <param name="newVal">変更後</param>
        /// <returns>変更の有無</returns>
        private bool setUchiwakeAttribute(VmRowAttribute vmRow, VmRowAttribute newVal)
        {
            // Only the MEISAI branch below sets this flag. Record and detail changes are tracked
            // separately, through the comparison and isChangeDetailCompass.
            var isChanged = false;//変更の有無

            var spread = this.spread;
            // The grid's active row picks the view row to update, so it must be the row that vmRow
            // describes.
            var rowIdx = Spread.ActiveRowIndex;
            var beforUchiwake = vmRow.UchiwakeInf;
            // The deep copy is taken before any field is assigned, so the comparison at the end
            // sees the values from before the edit. Taking it later would make both objects equal.
            var upd = CommonUtility.DeepCopy(beforUchiwake);// Undo用コピー

            #region Uchiwake属性更新
            // Print splitting, page break, auto-symbol skip and tax flags are copied from newVal
            // as they are, with no check.
            beforUchiwake.PRT_KINTOWARI_KBN = newVal.PrintKintowariKbn;
            beforUchiwake.KAIPAGE_FLG = newVal.KaiPageFlg;
            beforUchiwake.PRINT_AUTOKIGO_SKIP_FLG = newVal.PrintAutoKigoSkipFlg;
            beforUchiwake.SHOHIZEI_FLG = newVal.Shohizei;
            // Both helpers receive the new kind before UCHIWAKE_ZOKUSEI_KBN is written below, so
            // they still see the record's earlier kind value.
            this.ResetZokuseiFromKei(beforUchiwake, vmRow.UchiwakeDetail, newVal.ZokuseiKbn);
            this.ClearTankaCommentToUchiwake(beforUchiwake, vmRow.UchiwakeDetail, newVal.ZokuseiKbn);

            // The view row is updated together with the record so the grid shows the new kind. Its
            // display name is looked up in HanyoNameList under the UchiwakeZokuseiKeiKbn category.
            var uchiwakeView = DataControl.GetUMainViewByRowIdx(spread, rowIdx);
            uchiwakeView.UchiwakeZokuseiKeiKbn = newVal.ZokuseiKbn;
            uchiwakeView.UchiwakeZokuseiKeiKbnNm = E010_MitsumoriCommon.GetHanyoNameRecord(MitsumoriInitData.HanyoNameList,
                (int) K_ESCOMPASS_COMMON_LIB.HanyoMeishoKbnCode.UchiwakeZokuseiKeiKbn, uchiwakeView.UchiwakeZokuseiKeiKbn).HANYO_NM;
            #endregion
            // A nonzero expense kind overrides the attribute just set. The view kind becomes 0,
            // and the shown name comes from the KeisanKeihiKbn category instead. The record takes
            // the same expense kind, kind 0 and that name. A null expense kind and 0 are treated
            // alike, as meaning no expense kind.
            if(newVal.UchiwakeInf.KEISAN_KEIHI_KBN != null && (int)newVal.UchiwakeInf.KEISAN_KEIHI_KBN != 0)
            {
                uchiwakeView.UchiwakeKihon.KEISAN_KEIHI_KBN = newVal.UchiwakeInf.KEISAN_KEIHI_KBN;
                uchiwakeView.UchiwakeZokuseiKeiKbn = 0;
                uchiwakeView.UchiwakeZokuseiKeiKbnNm = E010_MitsumoriCommon.GetHanyoNameRecord(MitsumoriInitData.HanyoNameList,
                (int)K_ESCOMPASS_COMMON_LIB.HanyoMeishoKbnCode.KeisanKeihiKbn, (int)newVal.UchiwakeInf.KEISAN_KEIHI_KBN).HANYO_NM;
                beforUchiwake.KEISAN_KEIHI_KBN = newVal.UchiwakeInf.KEISAN_KEIHI_KBN;
                beforUchiwake.UCHIWAKE_ZOKUSEI_KBN = 0;
                beforUchiwake.UCHIWAKE_ZOKUSEI_KBN_NM = uchiwakeView.UchiwakeZokuseiKeiKbnNm;
            }

            // This runs after the expense block. For a row that is not an expense row,
            // UCHIWAKE_ZOKUSEI_KBN is derived from newVal.ZokuseiKbn; an expense row keeps 0.
            if (newVal.UchiwakeInf.KEISAN_KEIHI_KBN == null || (int)newVal.UchiwakeInf.KEISAN_KEIHI_KBN == 0)
            {
                // ZokuseiKeiToZokusei converts the combined kind into the record's own attribute
                // kind for breakdown data.
                beforUchiwake.UCHIWAKE_ZOKUSEI_KBN = DataControl.ZokuseiKeiToZokusei(E010_MitsumoriCommon.DATA_KBN.UCHIWAKE, newVal.ZokuseiKbn);
            }
            // newVal itself is modified here, so the caller's object also carries the derived
            // KeiKbn. The value is computed for every kind, but the switch below stores it only
            // for the total kinds.
            newVal.KeiKbn = DataControl.ZokuseiKeiToKei(E010_MitsumoriCommon.DATA_KBN.UCHIWAKE, newVal.ZokuseiKbn);
            switch (newVal.ZokuseiKbn)
            {
            case (int)E010_MitsumoriCommon.ZOKUSEI_KEI_KBN.MEISAI:
                // HasKaiData is compared with true, so a null value does not count. A type-code
                // change on a row with lower-level data is the only case that makes this method
                // return true.
                if (newVal.HasKaiData == true && beforUchiwake.UCHIWAKE_SHUBETSU_KBN != newVal.ShubetsuKbn)
                {
                    isChanged = true;//区分によって形式番号で削除された場合、メッセージを出力する為、明細詳細対応
                }
                // The type code is written for every MEISAI change, even when it is unchanged.
                beforUchiwake.UCHIWAKE_SHUBETSU_KBN = newVal.ShubetsuKbn;
                break;
            case (int)E010_MitsumoriCommon.ZOKUSEI_KEI_KBN.SHO_SHO_KEI:
            case (int)E010_MitsumoriCommon.ZOKUSEI_KEI_KBN.NAI_BU_KEI:
            case (int)E010_MitsumoriCommon.ZOKUSEI_KEI_KBN.GAI_BU_KEI:
            case (int)E010_MitsumoriCommon.ZOKUSEI_KEI_KBN.CHU_KEI:
            case (int)E010_MitsumoriCommon.ZOKUSEI_KEI_KBN.DAI_KEI:
            case (int)E010_MitsumoriCommon.ZOKUSEI_KEI_KBN.SHO_KEI:
            case (int)E010_MitsumoriCommon.ZOKUSEI_KEI_KBN.KAI_KEI:
            case (int)E010_MitsumoriCommon.ZOKUSEI_KEI_KBN.GO_KEI:
            case (int)E010_MitsumoriCommon.ZOKUSEI_KEI_KBN.KAI_KEI2:
            case (int)E010_MitsumoriCommon.ZOKUSEI_KEI_KBN.SO_KEI:
            case (int)E010_MitsumoriCommon.ZOKUSEI_KEI_KBN.DAI_DAI_KEI5:
            case (int)E010_MitsumoriCommon.ZOKUSEI_KEI_KBN.DAI_DAI_KEI6:
            case (int)E010_MitsumoriCommon.ZOKUSEI_KEI_KBN.DAI_DAI_KEI7:
            case (int)E010_MitsumoriCommon.ZOKUSEI_KEI_KBN.DAI_DAI_KEI8:
            case (int)E010_MitsumoriCommon.ZOKUSEI_KEI_KBN.DAI_DAI_KEI9:
                // The total kinds listed here store KEI_KBN. Any other kind, such as SANKO_KEI or
                // SHOHIZEI, leaves KEI_KBN as it was.
                beforUchiwake.KEI_KBN = newVal.KeiKbn;
                break;
            }

            //内訳詳細属性変更
            var joinedDetail = vmRow.UchiwakeDetail
                .Join(newVal.UchiwakeDetail, A => A.MOTO_TEI_KBN, B => B.MOTO_TEI_KBN, (A, B) => new { A, B })
                .Join(newVal.KankeigiriList, a => a.A.MOTO_TEI_KBN, C => C.HanyoMeishoKbn, (a, C) => new { Detail = a.A, SuryoKetasu = a.B.UCHIWAKE_SU_SHOSU_KETA, Relation = C.IsSelected })
                .ToList();
            // The joins above match details on MOTO_TEI_KBN across the old details, the new
            // details and KankeigiriList. A detail with no match in either new list is dropped
            // from the loop and left unchanged.
            var isChangeDetailCompass = false;
            string skizeiStr = null;
            foreach (var detail in joinedDetail)
            {
                // The label is cleared for each detail, so a value from the previous iteration
                // never carries over.
                skizeiStr = null;

                // Each customer option maps the same subtotal kind to a different per-project name
                // field. Under ELTEVIK_ORIZUME, SHO_KEI takes GOKEI_NM and KAI_KEI takes
                // KAIKEI_NM. The other options use SHOSHOKEI_NM and KEI_NM for these. A kind with
                // no case leaves skizeiStr null, so no label is written for that detail.
                switch (((App)Application.Current).OptionCode)
                {
                case K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.ELTEVIK_ORIZUME:
                    switch (newVal.ZokuseiKbn)
                    {
                    case (int)E010_MitsumoriCommon.ZOKUSEI_KEI_KBN.SHO_KEI:
                        skizeiStr = DataControl.GetMaxByteString(newVal.BukenSetei.GOKEI_NM);
                        break;
                    case (int)E010_MitsumoriCommon.ZOKUSEI_KEI_KBN.SHO_SHO_KEI:
                        skizeiStr = DataControl.GetMaxByteString(newVal.BukenSetei.SHOKEI_NM);
                        break;
                    case (int)E010_MitsumoriCommon.ZOKUSEI_KEI_KBN.NAI_BU_KEI:
                        skizeiStr = DataControl.GetMaxByteString(newVal.BukenSetei.NAIBUKEI_NM);
                        break;
                    case (int)E010_MitsumoriCommon.ZOKUSEI_KEI_KBN.GAI_BU_KEI:
                        skizeiStr = DataControl.GetMaxByteString(newVal.BukenSetei.GAIBUKEI_NM);
                        break;
                    case (int)E010_MitsumoriCommon.ZOKUSEI_KEI_KBN.KAI_KEI:
                        skizeiStr = DataControl.GetMaxByteString(newVal.BukenSetei.KAIKEI_NM);
                        break;
                    case (int)E010_MitsumoriCommon.ZOKUSEI_KEI_KBN.CHU_KEI:
                        skizeiStr = DataControl.GetMaxByteString(newVal.BukenSetei.CHUKEI_NM);
                        break;
                    case (int)E010_MitsumoriCommon.ZOKUSEI_KEI_KBN.DAI_KEI:
                        skizeiStr = DataControl.GetMaxByteString(newVal.BukenSetei.DAIKEI_NM);
                        break;
                    case (int)E010_MitsumoriCommon.ZOKUSEI_KEI_KBN.SANKO_KEI:
                        skizeiStr = DataControl.GetMaxByteString(newVal.BukenSetei.SANKOUKEI_NM);
                        break;
                    case (int)E010_MitsumoriCommon.ZOKUSEI_KEI_KBN.SHOHIZEI:
                        skizeiStr = DataControl.GetMaxByteString(newVal.BukenSetei.SHOHIZEI_NM);
                        break;
                    }
                    break;
                // MES_SEKO differs from the default mapping only by also covering DAI_DAI_KEI5 to
                // DAI_DAI_KEI9. Under the default mapping those kinds get no label.
                case K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.MES_SEKO:
                    switch (newVal.ZokuseiKbn)
                    {
                    case (int)E010_MitsumoriCommon.ZOKUSEI_KEI_KBN.SHO_KEI:
                        skizeiStr = DataControl.GetMaxByteString(newVal.BukenSetei.SHOSHOKEI_NM);
                        break;
                    case (int)E010_MitsumoriCommon.ZOKUSEI_KEI_KBN.SHO_SHO_KEI:
                        skizeiStr = DataControl.GetMaxByteString(newVal.BukenSetei.SHOKEI_NM);
                        break;
                    case (int)E010_MitsumoriCommon.ZOKUSEI_KEI_KBN.NAI_BU_KEI:
                        skizeiStr = DataControl.GetMaxByteString(newVal.BukenSetei.NAIBUKEI_NM);
                        break;
                    case (int)E010_MitsumoriCommon.ZOKUSEI_KEI_KBN.GAI_BU_KEI:
                        skizeiStr = DataControl.GetMaxByteString(newVal.BukenSetei.GAIBUKEI_NM);
                        break;
                    case (int)E010_MitsumoriCommon.ZOKUSEI_KEI_KBN.KAI_KEI:
                        skizeiStr = DataControl.GetMaxByteString(newVal.BukenSetei.KEI_NM);
                        break;
                    case (int)E010_MitsumoriCommon.ZOKUSEI_KEI_KBN.CHU_KEI:
                        skizeiStr = DataControl.GetMaxByteString(newVal.BukenSetei.CHUKEI_NM);
                        break;
                    case (int)E010_MitsumoriCommon.ZOKUSEI_KEI_KBN.DAI_KEI:
                        skizeiStr = DataControl.GetMaxByteString(newVal.BukenSetei.DAIKEI_NM);
                        break;
                    case (int)E010_MitsumoriCommon.ZOKUSEI_KEI_KBN.GO_KEI:
                        skizeiStr = DataControl.GetMaxByteString(newVal.BukenSetei.GOKEI_NM);
                        break;
                    case (int)E010_MitsumoriCommon.ZOKUSEI_KEI_KBN.KAI_KEI2:
                        skizeiStr = DataControl.GetMaxByteString(newVal.BukenSetei.KAIKEI_NM);
                        break;
                    case (int)E010_MitsumoriCommon.ZOKUSEI_KEI_KBN.SO_KEI:
                        skizeiStr = DataControl.GetMaxByteString(newVal.BukenSetei.SOKEI_NM);
                        break;
                    case (int)E010_MitsumoriCommon.ZOKUSEI_KEI_KBN.DAI_DAI_KEI5:
                        skizeiStr = DataControl.GetMaxByteString(newVal.BukenSetei.DAIDAIKEI5_NM);
                        break;
                    case (int)E010_MitsumoriCommon.ZOKUSEI_KEI_KBN.DAI_DAI_KEI6:
                        skizeiStr = DataControl.GetMaxByteString(newVal.BukenSetei.DAIDAIKEI6_NM);
                        break;
                    case (int)E010_MitsumoriCommon.ZOKUSEI_KEI_KBN.DAI_DAI_KEI7:
                        skizeiStr = DataControl.GetMaxByteString(newVal.BukenSetei.DAIDAIKEI7_NM);
                        break;
                    case (int)E010_MitsumoriCommon.ZOKUSEI_KEI_KBN.DAI_DAI_KEI8:
                        skizeiStr = DataControl.GetMaxByteString(newVal.BukenSetei.DAIDAIKEI8_NM);
                        break;
                    case (int)E010_MitsumoriCommon.ZOKUSEI_KEI_KBN.DAI_DAI_KEI9:
                        skizeiStr = DataControl.GetMaxByteString(newVal.BukenSetei.DAIDAIKEI9_NM);
                        break;
                    case (int)E010_MitsumoriCommon.ZOKUSEI_KEI_KBN.SANKO_KEI:
                        skizeiStr = DataControl.GetMaxByteString(newVal.BukenSetei.SANKOUKEI_NM);
                        break;
                    case (int)E010_MitsumoriCommon.ZOKUSEI_KEI_KBN.SHOHIZEI:
                        skizeiStr = DataControl.GetMaxByteString(newVal.BukenSetei.SHOHIZEI_NM);
                        break;
                    }
                    break;
                default:
                    switch (newVal.ZokuseiKbn)
                    {
                        case (int)E010_MitsumoriCommon.ZOKUSEI_KEI_KBN.SHO_KEI:
                            skizeiStr = DataControl.GetMaxByteString(newVal.BukenSetei.SHOSHOKEI_NM);
                            break;
                        case (int)E010_MitsumoriCommon.ZOKUSEI_KEI_KBN.SHO_SHO_KEI:
                            skizeiStr = DataControl.GetMaxByteString(newVal.BukenSetei.SHOKEI_NM);
                            break;
                        case (int)E010_MitsumoriCommon.ZOKUSEI_KEI_KBN.NAI_BU_KEI:
                            skizeiStr = DataControl.GetMaxByteString(newVal.BukenSetei.NAIBUKEI_NM);
                            break;
                        case (int)E010_MitsumoriCommon.ZOKUSEI_KEI_KBN.GAI_BU_KEI:
                            skizeiStr = DataControl.GetMaxByteString(newVal.BukenSetei.GAIBUKEI_NM);
                            break;
                        case (int)E010_MitsumoriCommon.ZOKUSEI_KEI_KBN.KAI_KEI:
                            skizeiStr = DataControl.GetMaxByteString(newVal.BukenSetei.KEI_NM);
                            break;
                        case (int)E010_MitsumoriCommon.ZOKUSEI_KEI_KBN.CHU_KEI:
                            skizeiStr = DataControl.GetMaxByteString(newVal.BukenSetei.CHUKEI_NM);
                            break;
                        case (int)E010_MitsumoriCommon.ZOKUSEI_KEI_KBN.DAI_KEI:
                            skizeiStr = DataControl.GetMaxByteString(newVal.BukenSetei.DAIKEI_NM);
                            break;
                        case (int)E010_MitsumoriCommon.ZOKUSEI_KEI_KBN.GO_KEI:
                            skizeiStr = DataControl.GetMaxByteString(newVal.BukenSetei.GOKEI_NM);
                            break;
                        case (int)E010_MitsumoriCommon.ZOKUSEI_KEI_KBN.KAI_KEI2:
                            skizeiStr = DataControl.GetMaxByteString(newVal.BukenSetei.KAIKEI_NM);
                            break;
                        case (int)E010_MitsumoriCommon.ZOKUSEI_KEI_KBN.SO_KEI:
                            skizeiStr = DataControl.GetMaxByteString(newVal.BukenSetei.SOKEI_NM);
                            break;
                        case (int)E010_MitsumoriCommon.ZOKUSEI_KEI_KBN.SANKO_KEI:
                            skizeiStr = DataControl.GetMaxByteString(newVal.BukenSetei.SANKOUKEI_NM);
                            break;
                        case (int)E010_MitsumoriCommon.ZOKUSEI_KEI_KBN.SHOHIZEI:
                            skizeiStr = DataControl.GetMaxByteString(newVal.BukenSetei.SHOHIZEI_NM);
                            break;
                    }
                    break;
                }

                // On an expense row, each detail receives a rate, and its label becomes the
                // expense name chosen earlier. That name replaces the option-based label.
                if (newVal.UchiwakeInf.KEISAN_KEIHI_KBN != null && (int)newVal.UchiwakeInf.KEISAN_KEIHI_KBN != 0)
                {
                    // These defaults are used when HanyoNameList has no record in the matching
                    // category.
                    decimal? genkaRetu = GENBAKANRIHI_RT_OPCD_8;
                    decimal? keihiRetu = SHOKEIHI_RT_OPCD_8;
                    // A nonzero expense kind that is neither GENBAKANRIHI nor SHOKEIHI leaves
                    // KEISAN_KEIHI_RT untouched but still gets the label.
                    if (newVal.UchiwakeInf.KEISAN_KEIHI_KBN == (int)E010_MitsumoriCommon.KEISANKEIHI_KBN.GENBAKANRIHI)
                    {
                        var hanyoRec = BukenInitData.HanyoNameList.Where(A => A.HANYO_MEISHO_KBN == (int)HanyoMeishoKbnCode.GenbaKanri).FirstOrDefault();
                        if(hanyoRec != null)
                            {
                            // HANYO_NM holds a percentage as text, which is divided by 100. For
                            // example, "5" gives 0.05. decimal.Parse throws on text that is not
                            // numeric.
                            genkaRetu = decimal.Parse(hanyoRec.HANYO_NM)/100;
                        }
                        detail.Detail.KEISAN_KEIHI_RT = genkaRetu;
                    }
                    else if (newVal.UchiwakeInf.KEISAN_KEIHI_KBN == (int)E010_MitsumoriCommon.KEISANKEIHI_KBN.SHOKEIHI)
                    {
                        var hanyoRec = BukenInitData.HanyoNameList.Where(A => A.HANYO_MEISHO_KBN == (int)HanyoMeishoKbnCode.Shokeihi).FirstOrDefault();
                        if (hanyoRec != null)
                        {
                            keihiRetu = decimal.Parse(hanyoRec.HANYO_NM)/100;
                        }
                        detail.Detail.KEISAN_KEIHI_RT = keihiRetu;
                    }
                    skizeiStr = uchiwakeView.UchiwakeZokuseiKeiKbnNm;
                }
                // The label only fills an empty name, so a name already entered is kept. A null
                // label writes nothing.
                if (skizeiStr != null && string.IsNullOrEmpty(detail.Detail.UCHIWAKE_NM))
                {
                    detail.Detail.UCHIWAKE_NM = skizeiStr;
                    //「他」の名称更新
                    if (uchiwakeView.UchiwakeName != null && uchiwakeView.UchiwakeName.Count > 0)
                    {
                        // UchiwakeName is indexed by MOTO_TEI_KBN, so an entry must exist at that
                        // position. For example, MOTO_TEI_KBN 2 updates the third entry.
                        uchiwakeView.UchiwakeName[(int)detail.Detail.MOTO_TEI_KBN].SplitValue = skizeiStr;
                    }
                    isChangeDetailCompass = true;
                }

                //キーボード入力値があれば更新
                if (detail.Detail.UCHIWAKE_SU_SHOSU_KETA != detail.SuryoKetasu)
                {
                    detail.Detail.UCHIWAKE_SU_SHOSU_KETA = detail.SuryoKetasu;
                    isChangeDetailCompass = true;
                }

                //単価・摘要の設定
                if (DataControl.SetRelation(beforUchiwake, detail.Detail, detail.Relation, (bool)vmRow.HasKaiData, uchiwakeView))
                {
                    // Any change that SetRelation reports also counts toward the undo push.
                    isChangeDetailCompass = true;
                }
            }

            //更新前と更新後の比較
            var isModified = CommonUtility.CompareDataObject(beforUchiwake, upd);

            //変更があればtrue
            if (!isModified || isChangeDetailCompass)
            {
                //Undo用データをスタックに保持
                PushUndo(true);
            }

            // Undo is pushed when CompareDataObject returns false or when any detail changed. The
            // returned flag reflects only the MEISAI type-code case, independent of that push.
            return isChanged;
        }
        #endregion
        #endregion
    }
}
