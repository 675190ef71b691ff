/*
 * Pastes whole grid rows from the view model's copy buffer into the active panel, and adjusts
 * calculation formulas and amount-kind codes on uchiwake and meisai detail records. CanPasteRow
 * runs a series of checks in order and returns false at the first one that fails. Those checks
 * cover the active panel, the grid selection, the buffer contents, the clipboard text and, for a
 * cut, where the rows came from. pasteSpreadRowAsync chooses a move (cut) or copy routine from the
 * panel's DataKbn, then runs the panel's EditCompleteFunction only if the paste succeeded.
 * copyFormula, setKinKbnDirectUchiwake, setKinKbnDirectMeisai and updateKinKbn change formula
 * fields and kbn codes on detail records, then ask ActivePanel.DataControl or MitsumoriCalc to
 * recompute. Records listed in ActivePanel.LockedTankaObject are skipped by the kbn-changing
 * methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

using System.Windows.Controls;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data;
using System.Windows.Markup;

using Infragistics.Windows.Ribbon;
using IG_CLIENT_CUSTOM;
using GC_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.View;
using System.Windows.Threading;
using System.Runtime.CompilerServices;
using GrapeCity.Windows.SpreadGrid.Data.Foundation;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_010_InputMitsumori.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_010_InputMitsumori : KXamRibbonWindow
    {
        #region 自身を対象に小計行の更新を行った場合に、その計算式を自分以外の行に反映するかどうかを決定します。
        /// <summary>
        /// 自身を対象に小計行の更新を行った場合に、その計算式を自分以外の行に反映するかどうかを決定します。
        /// </summary>
        /// <param name="srcObj"></param>
        /// <param name="dstObj"></param>
        /// <param name="name"></param>
        /// <returns>計算式を反映するか</returns>
        private bool copyFormula(object srcObj, object dstObj, string name)
        {
            #region 変数宣言

            UdtIOUchiwakeDetail srcUhkRec = null;
            UdtIOUchiwakeDetail dstUhkRec = null;
            UdtIOMeisaiDetail srcMsiRec = null;
            UdtIOMeisaiDetail dstMsiRec = null;

            UdtIOMeisaiInf srcMsiInf = null;
            UdtIOMeisaiInf dstMsiInf = null;

            #endregion

            // The name selects which record type both objects are cast to with `as`, and the
            // results are used without a null check. Callers must therefore pass objects of the
            // type the matching case expects.
            switch (name)
            {
                // 内訳
                case "UCHIWAKE_SU":
                    srcUhkRec = srcObj as UdtIOUchiwakeDetail;
                    dstUhkRec = dstObj as UdtIOUchiwakeDetail;
                    // Source kbn 2 is carried over together with the source formula. Any other
                    // source value resets the destination to 0 with a null formula, so the
                    // destination never keeps a formula of its own for this column.
                    if (srcUhkRec.UCHIWAKE_SU_UCHI_KBN == 2)
                    {
                        dstUhkRec.UCHIWAKE_SU_UCHI_KBN = 2;
                        dstUhkRec.UCHIWAKE_SU_KEISANSHIKI = srcUhkRec.UCHIWAKE_SU_KEISANSHIKI;
                    }
                    else
                    {
                        dstUhkRec.UCHIWAKE_SU_UCHI_KBN = 0;
                        dstUhkRec.UCHIWAKE_SU_KEISANSHIKI = null;
                    }
                    break;
                case "UCHIWAKE_TN":
                    srcUhkRec = srcObj as UdtIOUchiwakeDetail;
                    dstUhkRec = dstObj as UdtIOUchiwakeDetail;
                    // Source kbn 5 copies the formula across. Otherwise the destination is reset
                    // only when its kbn is neither 0 nor 6. For example, a destination at 6 keeps
                    // its value and formula, while a destination at 5 becomes 0 with a null
                    // formula and is recomputed.
                    if (srcUhkRec.UCHIWAKE_KIN_UCHI_KBN == 5)
                    {
                        dstUhkRec.UCHIWAKE_KIN_UCHI_KBN = 5;
                        dstUhkRec.UCHIWAKE_TN_KEISANSHIKI = srcUhkRec.UCHIWAKE_TN_KEISANSHIKI;
                    }
                    else
                    {
                        if (dstUhkRec.UCHIWAKE_KIN_UCHI_KBN != 0 && dstUhkRec.UCHIWAKE_KIN_UCHI_KBN != 6)
                        {
                            dstUhkRec.UCHIWAKE_KIN_UCHI_KBN = 0;
                            dstUhkRec.UCHIWAKE_TN_KEISANSHIKI = null;
                            // UCHIWAKE_NO is used when it has a value; otherwise KARI_UCHIWAKE_NO
                            // is used. This lets a row with no UCHIWAKE_NO still be located by
                            // DataControl.
                            long? uhkNo = dstUhkRec.UCHIWAKE_NO.HasValue ? dstUhkRec.UCHIWAKE_NO : dstUhkRec.KARI_UCHIWAKE_NO;
                            this.ActivePanel.DataControl.UpdateDirectUchiwake(uhkNo);
                        }
                    }
                    break;
                // 明細
                case "SEKEI_SU":
                    // SEKEI_SU, TEIKA_KG and SATEI_TN act on UdtIOMeisaiInf rather than on the
                    // detail record. They copy the formula unconditionally, null included, and
                    // leave every kbn untouched.
                    srcMsiInf = srcObj as UdtIOMeisaiInf;
                    dstMsiInf = dstObj as UdtIOMeisaiInf;
                    dstMsiInf.SEKEI_SU_KEISANSHIKI = srcMsiInf.SEKEI_SU_KEISANSHIKI;
                    break;
                case "MEISAI_SU":
                    srcMsiRec = srcObj as UdtIOMeisaiDetail;
                    dstMsiRec = dstObj as UdtIOMeisaiDetail;
                    // Follows the same rule as UCHIWAKE_SU: kbn 2 copies the formula, and any
                    // other value resets the destination to 0 with a null formula.
                    if (srcMsiRec.MEISAI_SU_UCHI_KBN == 2)
                    {
                        dstMsiRec.MEISAI_SU_UCHI_KBN = 2;
                        dstMsiRec.MEISAI_SU_KEISANSHIKI = srcMsiRec.MEISAI_SU_KEISANSHIKI;
                    }
                    else
                    {
                        dstMsiRec.MEISAI_SU_UCHI_KBN = 0;
                        dstMsiRec.MEISAI_SU_KEISANSHIKI = null;
                    }
                    break;
                case "MEISAI_TN":
                    srcMsiRec = srcObj as UdtIOMeisaiDetail;
                    dstMsiRec = dstObj as UdtIOMeisaiDetail;
                    if (srcMsiRec.MEISAI_KIN_UCHI_KBN == 5)
                    {
                        dstMsiRec.MEISAI_KIN_UCHI_KBN = 5;
                        dstMsiRec.MEISAI_TN_KEISANSHIKI = srcMsiRec.MEISAI_TN_KEISANSHIKI;
                    }
                    else
                    {
                        // Unlike the uchiwake case, a destination kbn of 9 is also left as it is,
                        // alongside 0 and 6.
                        if (dstMsiRec.MEISAI_KIN_UCHI_KBN != 0 && dstMsiRec.MEISAI_KIN_UCHI_KBN != 6 && dstMsiRec.MEISAI_KIN_UCHI_KBN != 9)
                        {
                            dstMsiRec.MEISAI_KIN_UCHI_KBN = 0;
                            dstMsiRec.MEISAI_TN_KEISANSHIKI = null;
                            // The number passed on is MEISAI_NO when it is set, and KARI_MEISAI_NO
                            // otherwise.
                            long? msiNo = dstMsiRec.MEISAI_NO.HasValue ? dstMsiRec.MEISAI_NO : dstMsiRec.KARI_MEISAI_NO;
                            this.ActivePanel.DataControl.UpdateDirectMeisai(msiNo);
                        }
                    }
                    break;
                case "TEIKA_KG":
                    srcMsiInf = srcObj as UdtIOMeisaiInf;
                    dstMsiInf = dstObj as UdtIOMeisaiInf;
                    dstMsiInf.TEIKA_KEISANSHIKI = srcMsiInf.TEIKA_KEISANSHIKI;
                    break;
                case "SATEI_TN":
                    srcMsiInf = srcObj as UdtIOMeisaiInf;
                    dstMsiInf = dstObj as UdtIOMeisaiInf;
                    // The column name SATEI_TN maps to the KIJUNTANKA_KEISANSHIKI field, not to a
                    // field with a matching name.
                    dstMsiInf.KIJUNTANKA_KEISANSHIKI = srcMsiInf.KIJUNTANKA_KEISANSHIKI;
                    break;
                case "BUGAKARI":
                    srcMsiRec = srcObj as UdtIOMeisaiDetail;
                    dstMsiRec = dstObj as UdtIOMeisaiDetail;
                    dstMsiRec.BUGAKARI_KEISANSHIKI = srcMsiRec.BUGAKARI_KEISANSHIKI;
                    break;
                // Any name not listed here leaves both objects unchanged.
                default:
                    break;
            }

            // The result is true on every path, so a caller cannot use it to tell whether anything
            // was copied.
            return true;
        }
        #endregion

        #region 指定した金額欄に対して単価直下の金額区分を変更します。
        /// <summary>
        /// 指定した内訳金額欄に対して単価直下の金額区分を変更します。
        /// </summary>
        /// <param name="vmViewList">対象となるUI選択行の内訳ViewModel</param>
        /// <param name="colTankaList">対象となるUI選択列の単価カラム</param>
        private void setKinKbnDirectUchiwake(IEnumerable<VmUchiwakeView> vmViewList, IEnumerable<Column> colTankaList)
        {
            DObjMitsumoriColumnHeader headInfo = null;
            UdtIOUchiwakeDetail uhkDtl = null;

            // Every selected row is paired with every selected unit-price column. The header info
            // parsed from the column name gives MototeiKbn, which is used as the index into
            // UchiwakeDetail; it must have a value.
            foreach (var vmView in vmViewList)
            {
                foreach (var colTanka in colTankaList)
                {
                    headInfo = E010_MitsumoriCommon.GetColumnHeaderInfo(colTanka.Name);

                    uhkDtl = vmView.UchiwakeDetail[headInfo.MototeiKbn.Value];
                    // When the column is the formula column itself, a record that already holds a
                    // formula is left alone.
                    if (headInfo.ItemName == "UCHIWAKE_TN_KEISANSHIKI" && !string.IsNullOrEmpty(uhkDtl.UCHIWAKE_TN_KEISANSHIKI))
                        continue;
                    // Records with kbn 0 or 6 need no change. The same check also makes a later
                    // column on the same hierarchy skip a record that an earlier column has
                    // already reset to 0.
                    if (uhkDtl.UCHIWAKE_KIN_UCHI_KBN == 0 || uhkDtl.UCHIWAKE_KIN_UCHI_KBN == 6)
                        continue;

                    if (!this.ActivePanel.LockedTankaObject.Contains(uhkDtl))
                    {
                        uhkDtl.UCHIWAKE_KIN_UCHI_KBN = 0;
                        uhkDtl.UCHIWAKE_TN_KEISANSHIKI = null;

                        // UpdateDirectUchiwake is called once for each record that actually
                        // changed, so two columns on the same hierarchy trigger only one update.
                        this.ActivePanel.DataControl.UpdateDirectUchiwake(vmView);
                    }
                }
            }
        }
        #endregion

        #region 指定した金額欄に対して単価直下の金額区分を変更します。
        /// <summary>
        /// 指定した明細金額欄に対して単価直下の金額区分を変更します。
        /// </summary>
        /// <param name="vmViewList">対象となるUI選択行の明細ViewModel</param>
        /// <param name="colTankaList">対象となるUI選択列の単価カラム</param>
        private void setKinKbnDirectMeisai(IEnumerable<VmMeisaiView> vmViewList, IEnumerable<Column> colTankaList)
        {
            DObjMitsumoriColumnHeader headInfo = null;
            UdtIOMeisaiDetail msiDtl = null;

            // Mirrors setKinKbnDirectUchiwake for meisai rows. The one difference is that kbn 9 is
            // also treated as needing no change.
            foreach (var vmView in vmViewList)
            {
                foreach (var colTanka in colTankaList)
                {
                    headInfo = E010_MitsumoriCommon.GetColumnHeaderInfo(colTanka.Name);

                    msiDtl = vmView.MeisaiDetail[headInfo.MototeiKbn.Value];
                    if (headInfo.ItemName == "MEISAI_TN_KEISANSHIKI" && !string.IsNullOrEmpty(msiDtl.MEISAI_TN_KEISANSHIKI))
                        continue;
                    // Records with kbn 0, 6 or 9 are skipped; every other value is reset to 0 and
                    // its formula cleared.
                    if (msiDtl.MEISAI_KIN_UCHI_KBN == 0 || msiDtl.MEISAI_KIN_UCHI_KBN == 6 || msiDtl.MEISAI_KIN_UCHI_KBN == 9)
                        continue;

                    if (!this.ActivePanel.LockedTankaObject.Contains(msiDtl))
                    {
                        msiDtl.MEISAI_KIN_UCHI_KBN = 0;
                        msiDtl.MEISAI_TN_KEISANSHIKI = null;

                        // Recalculation runs only after the kbn and formula have been cleared, so
                        // it sees the reset record.
                        this.ActivePanel.DataControl.UpdateDirectMeisai(vmView);
                    }
                }
            }
        }
        #endregion


        #region 金額区分を更新する

        /// <summary>
        /// 金額区分を更新します。
        /// </summary>
        private void updateKinKbn()
        {
            #region 変数宣言

            E010_MitsumoriPanel uC;
            E010_MitsumoriDataControl.SpreadIndex spIdx;
            // These substrings identify unit-price columns by their Name; a column is picked up
            // when its name contains either one.
            string ut = "__UCHIWAKE_TN__";
            string mt = "__MEISAI_TN__";

            #endregion

            uC = this.ActivePanel;
            // Only the first selected range is read. Its column start and count bound the
            // unit-price columns collected next. For example, ColumnIndex 10 with ColumnCount 3
            // keeps only columns with Index 10 to 12 whose names contain a marker.
            spIdx = uC.GetSpreadIndex(uC.Spread, uC.Spread.SelectedRanges[0]);

            // アクティブセルを含む単価のコレクションを作成
            var colTankaList = uC.Spread.Columns
                            .Where(A => ((A.Name.Contains(ut)) || (A.Name.Contains(mt)))
                                && (A.Index >= spIdx.ColumnIndex && A.Index < spIdx.ColumnIndex + spIdx.ColumnCount)).ToArray();

            DObjMitsumoriColumnHeader headInfo = null;
            int? hierarchy = null;

            // A DataKbn other than UCHIWAKE or MEISAI falls through the switch and changes
            // nothing.
            switch (this.ActivePanel.DataKbn)
            {
                case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                    VmUchiwakeView vmUhkView = null;
                    UdtIOUchiwakeDetail uhkDtl = null;
                    foreach (var colTanka in colTankaList)
                    {
                        for (int i = spIdx.RowIndex; i < spIdx.RowIndex + spIdx.RowCount; i++)
                        {
                            // Each row's Tag must hold a VmUchiwakeView, since it is dereferenced
                            // directly.
                            vmUhkView = uC.Spread.Rows[i].Tag as VmUchiwakeView;

                            // The header info depends only on the column, but it is re-read for
                            // every row.
                            headInfo = E010_MitsumoriCommon.GetColumnHeaderInfo(colTanka.Name);
                            hierarchy = headInfo.MototeiKbn;

                            uhkDtl = vmUhkView.UchiwakeDetail[hierarchy.Value];
                            if (!this.ActivePanel.LockedTankaObject.Contains(uhkDtl))
                            {
                                // No kbn filter is applied here, unlike setKinKbnDirectUchiwake.
                                // Every unlocked record in the range is handed to MitsumoriCalc.
                                this.ActivePanel.MitsumoriCalc.UpdateKinKbnDirectUchiwake(uhkDtl);
                            }
                        }
                    }
                    break;
                case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                    VmMeisaiView vmMsiView = null;
                    UdtIOMeisaiDetail msiDtl = null;
                    foreach (var colTanka in colTankaList)
                    {
                        for (int i = spIdx.RowIndex; i < spIdx.RowIndex + spIdx.RowCount; i++)
                        {
                            // Each row's Tag must hold a VmMeisaiView; the meisai branch otherwise
                            // follows the same pattern as the uchiwake branch.
                            vmMsiView = uC.Spread.Rows[i].Tag as VmMeisaiView;

                            headInfo = E010_MitsumoriCommon.GetColumnHeaderInfo(colTanka.Name);
                            hierarchy = headInfo.MototeiKbn;

                            msiDtl = vmMsiView.MeisaiDetail[hierarchy.Value];
                            if (!this.ActivePanel.LockedTankaObject.Contains(msiDtl))
                            {
                                this.ActivePanel.MitsumoriCalc.UpdateKinKbnDirectMeisai(msiDtl);
                            }
                        }
                    }
                    break;
            }
        }
        #endregion


        #region 行を貼り付ける

        /// <summary>
        /// 行を貼り付けます。
        /// </summary>
        /// <param name="actIdx">貼り付け行番号</param>
        /// <param name="buffer">コピー情報</param>
        /// <returns>実行結果</returns>
        private async Task<bool> pasteSpreadRowAsync(int actIdx, DObjCopyBuffer buffer)
        {
            #region 変数宣言
            // ****************************************
            // 変数宣言

            bool chk;

            // ****************************************

            #endregion

            switch (this.ActivePanel.DataKbn)
            {
                // ****************************************
                // 内訳
                case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                    // The move-or-copy choice is made inside this routine, based on the buffer's
                    // CopyKbn.
                    chk = await this.uchiwakeRowCopyAndPasteAsync(actIdx, buffer);
                    break;
                // ****************************************
                // 明細
                case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                    chk = await this.meisaiRowCopyAndPasteAsync(actIdx, buffer);
                    break;
                // For any other data kind the method returns false without pasting anything and
                // without running edit completion.
                default:
                    return false;
            }

            // ****************************************
            // 編集完了処理

            if (!chk)
            {
                // A failed paste returns immediately, so EditCompleteFunction runs only after a
                // successful paste.
                return false;
            }

            // The result of edit completion becomes the overall result, so a paste followed by a
            // failed completion still reports false.
            chk = await this.ActivePanel.EditCompleteFunction();
            return chk;
        }
        #endregion

        #region 行の貼り付けが可能か

        /// <summary>
        /// 行の貼り付けが可能か
        /// </summary>
        /// <returns>実行可否</returns>
        public bool CanPasteRow()
        {
            #region 変数宣言

            // ********************

            KSpreadGrid gC;

            DObjCopyBuffer bfr;

            // ********************

            CellRangeType? rty;

            // ********************

            E010_MitsumoriCommon.DATA_KBN? dKbn;

            // ********************

            int cnt;

            // ********************

            var uList = (IEnumerable<DObjUchiwakeRec>)null;

            var mList = (IEnumerable<DObjMeisaiRec>)null;

            // ********************

            int? bN = null;
            int? kN = null;

            // ********************

            E010_MitsumoriPanel dPanel;

            E010_MitsumoriPanel bfrPanel;

            // ********************

            E010_MitsumoriCommon.COPY_KBN? cKbn;

            // ********************

            var tree = (UdtReadBeshiOyaTreeRet)null;

            IEnumerable<DObjUchiwakeRec> uhkAry;

            IEnumerable<DObjMeisaiRec> msiAry;

            // ********************

            UdtIOMeisaiInf oya;

            #endregion

            // ********************

            if (this.ActivePanel == null)
            {
                // Each check that follows returns false as soon as it fails; reaching the end
                // means the paste is allowed.
                return false;
            }

            // ********************

            dPanel = this.ActivePanel;
            gC = dPanel.Spread;

            // ********************

            if (dPanel.CanNotNewRow)
            {
                // A panel flagged CanNotNewRow never accepts pasted rows.
                return false;
            }

            // ********************

            if (gC.CanUserFilterColumns || gC.CanUserSortColumns)
            {
                // While the grid allows user filtering or user sorting, pasting rows is refused.
                return false;
            }

            // ********************

            if (gC.SelectedRanges.Count == 0)
            {
                return false;
            }
            // The first selected range in the grid must be a whole-row range.
            if (gC.SelectedRanges[0].RangeType != CellRangeType.RowRange)
            {
                return false;
            }

            // ********************

            bfr = this.MitViewModel.CopyBuffer;

            if (bfr == null)
            {
                return false;
            }

            // ********************

            if (bfr.ControlKbn == null || bfr.ControlKbn != 1)
            {
                // ControlKbn must be exactly 1; both null and any other value are refused.
                return false;
            }

            // ********************

            rty = (CellRangeType)bfr.RangeType;
            // The buffer itself must have been recorded from a row range, in addition to the
            // grid's current selection being one.
            if (rty != CellRangeType.RowRange)
            {
                return false;
            }

            // ********************

            if (Clipboard.GetText() != bfr.ClipboardData.ToString())
            {
                // The clipboard text must equal the buffer's ClipboardData string. If anything
                // else has been copied to the clipboard since, pasting is refused.
                return false;
            }

            // ********************

            dKbn = (E010_MitsumoriCommon.DATA_KBN)bfr.DataKbn;

            // Rows may only be pasted into a panel of the same data kind they were copied from.
            if (dKbn != dPanel.DataKbn)
            {
                return false;
            }

            // Any saved record whose UPDATE_CD is "D" blocks the paste. For example, three records
            // with one marked "D" give cnt 1, and the method returns false.
            cnt = 0;
            switch (dKbn)
            {
                case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                    uList = (IEnumerable<DObjUchiwakeRec>)bfr.SaveData;

                    cnt = uList.Where(A => A.UchiwakeInf.UPDATE_CD == "D")
                                .Select(A => A.UchiwakeInf).Count();
                    break;
                case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                    mList = (IEnumerable<DObjMeisaiRec>)bfr.SaveData;

                    cnt = mList.Where(A => A.MeisaiInf.UPDATE_CD == "D")
                                .Select(A => A.MeisaiInf).Count();
                    break;
            }
            if (cnt > 0)
            {
                return false;
            }

            // ********************

            bN = bfr.BukenNo;
            // bN is the BukenNo stored in the buffer and kN is the active panel's BUKEN_NO. The
            // source panel is then looked up by bN.
            kN = dPanel.BukenInfo.BUKEN_NO;

            // ********************

            bfrPanel = this.getMitsumoriPanel(bN, false);

            // ********************

            cKbn = (E010_MitsumoriCommon.COPY_KBN)bfr.CopyKbn;
            // Only a cut gets the further checks below; a copy that has passed everything above is
            // allowed.
            if (cKbn == E010_MitsumoriCommon.COPY_KBN.CUT)
            {
                // A cut from a different BukenNo is refused when no panel is found for the
                // buffer's BukenNo.
                if (bN != kN)
                {
                    if (bfrPanel == null)
                    {
                        return false;
                    }
                }
                else
                {
                    switch (dKbn)
                    {
                        case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                            tree = this.ActivePanel.CurrentNode.Tree;
                            uhkAry = (IEnumerable<DObjUchiwakeRec>)bfr.SaveData;

                            foreach (var uhkRec in uhkAry)
                            {
                                // Within the same BukenNo, a cut is refused if any cut uchiwake
                                // record IsParentUchiwake against the current node's tree.
                                if (dPanel.DataControl.IsParentUchiwake(uhkRec.UchiwakeInf, tree))
                                {
                                    return false;
                                }
                            }
                            break;
                        case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                            msiAry = (IEnumerable<DObjMeisaiRec>)bfr.SaveData;
                            // The parent check runs only when the panel has a parent meisai number
                            // or parent temporary number. A top-level meisai panel skips it.
                            if (dPanel.OyaMeisaiNo != null || dPanel.OyaKariMeisaiNo != null)
                            {
                                var meiTbl = dPanel.DataControl.MeisaiData.MeisaiList;
                                // The parent must match both MEISAI_NO and KARI_MEISAI_NO.
                                // DefaultIfEmpty().First() yields null when there is no match.
                                oya = meiTbl.Where(A => (A.MEISAI_NO == dPanel.OyaMeisaiNo && A.KARI_MEISAI_NO == dPanel.OyaKariMeisaiNo))
                                                .DefaultIfEmpty().First();

                                // A parent that cannot be found in MeisaiList blocks the paste.
                                if (oya == null)
                                {
                                    return false;
                                }

                                foreach (var msiRec in msiAry)
                                {
                                    // A cut is refused if any cut meisai record IsParentMeisai
                                    // relative to the found parent.
                                    if (dPanel.DataControl.IsParentMeisai(msiRec.MeisaiInf, oya))
                                    {
                                        return false;
                                    }
                                }
                            }
                            break;
                    }
                }
            }

            // ********************

            return true;
        }
        #endregion


        #region 内訳行の貼り付け
        /// <summary>
        /// 内訳行の貼り付けを行います。
        /// </summary>
        /// <param name="insIdx">該当行</param>
        /// <param name="buffer">コピー情報</param>
        /// <returns>実行結果</returns>
        private async Task<bool> uchiwakeRowCopyAndPasteAsync(int insIdx, DObjCopyBuffer buffer)
        {
            // 切り取りは内訳の移動、コピーは内訳の複写
            return (E010_MitsumoriCommon.COPY_KBN)buffer.CopyKbn == E010_MitsumoriCommon.COPY_KBN.CUT
                ? await this.pasteMoveUchiwakeAsync(insIdx, buffer) : await this.pasteCopyUchiwakeAsync(insIdx, buffer);
        }
        #endregion


        #region 明細行の貼り付け

        /// <summary>
        /// 明細行の貼り付けを行います。
        /// </summary>
        /// <param name="insIdx">該当行</param>
        /// <param name="buffer">コピー情報</param>
        /// <returns>実行結果</returns>
        private async Task<bool> meisaiRowCopyAndPasteAsync(int insIdx, DObjCopyBuffer buffer)
        {
            // 切り取りは明細の移動、コピーは明細の複写
            return (E010_MitsumoriCommon.COPY_KBN)buffer.CopyKbn == E010_MitsumoriCommon.COPY_KBN.CUT
                ? await this.InsertMeisaiRowAsync(insIdx, buffer) : await this.pasteCopyMeisaiAsync(insIdx, buffer);
        }
        #endregion
    }
}
