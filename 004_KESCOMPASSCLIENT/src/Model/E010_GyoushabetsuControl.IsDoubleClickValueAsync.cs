/*
 * Handles a double-click on an estimate grid cell: the user picks a value from a selection dialog,
 * and the method applies it to the cell and to the row's view model. Control passes through the
 * input and dialog guards, the dialog itself, per-column validation, inputCalc and
 * chkRendoJyunkan. It then writes the cell, updates derived fields per column, calls RendoCell,
 * recalculates and records an undo step. Every false return comes before cell.Value is assigned,
 * so a rejected edit leaves the cell value as it was; after the write the method always returns
 * true. The instance field isUpdateKinKbn is reset at entry and read after the write, so only
 * methods called in between can turn it on.
 */
using System;
using System.Linq;
using System.Windows;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using System.Threading.Tasks;
using K_ESCOMPASS_CLIENT.Properties;
namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// ?????????????
    /// </summary>
    public partial class E010_GyoushabetsuControl
    {
        /// <summary>
        /// ??????????????
        /// </summary>
        /// <param name="cell">?????????</param>
        /// <param name="colInf">????????</param>
        public async Task<bool> isDoubleClickValueAsync(Cell cell, DObjMitsumoriColumnHeader colInf)
        {
            // Only the YAKAN_CD and YAKAN_NM branch sets this local to true; it feeds the undo
            // check at the end together with the string comparison.
            bool isUpdateKinKbn = false;
            var spread = this.Panel.Spread;
            // The field isUpdateKinKbn is reset here while the local of the same name is tracked
            // separately; the later KIN_UCHI_KBN branches read the field, while the undo decision
            // at the end reads the local.
            this.isUpdateKinKbn = false;

            // A row's Tag holds the view model of that row; the as casts give null when the Tag is
            // of another type, so later code tests which of the two is set.
            VmUchiwakeView _UchiwakeTag = spread.Rows[cell.Position.Row].Tag as VmUchiwakeView;
            VmMeisaiView _MeisaiTag = spread.Rows[cell.Position.Row].Tag as VmMeisaiView;
            
            //????????????????
            if (!this.Panel.displayMessageWhenKeiGyoCannotInputSuryoTani(_UchiwakeTag, _MeisaiTag, colInf.ColumnName))
            {
                // The panel check returned false, so the method ends before any dialog is created;
                // no message is shown from this method at this point.
                return false;
            }

            //????????
            E010_020_SelectHanyo selectHanyo = await this.createSelectHanyoWinAsync(cell, colInf);
            // With no selection window there is nothing to choose from, so the edit ends with
            // false and nothing written.
            if (selectHanyo == null)
            {
                return false;
            }

            //??l?????
            object selValueBefore = cell.Value;

            //???l????
            var col_inf = E010_MitsumoriCommon.GetColumnHeaderInfo(cell.Position.ColumnName);
            // The preselected value defaults to the raw cell value. For the breakdown type name
            // column it is taken from the name stored in the row's model instead, and that name is
            // also the baseline for the undo comparison. This switch uses the header found from
            // the cell's own column name, not the colInf argument.
            switch (col_inf.ItemName)
            {
                //UCHIWAKE_SHUBETSU_KBN_NM
                case "UCHIWAKE_SHUBETSU_KBN_NM":
                    // Same row Tag as _UchiwakeTag; on a detail row the cast gives null and the
                    // raw cell value is kept as the baseline.
                    VmUchiwakeView view = spread.Rows[cell.Position.Row].Tag as VmUchiwakeView;
                    if (view != null)
                    {
                        selValueBefore = view.UchiwakeKihon.UCHIWAKE_SHUBETSU_KBN_NM;
                    }

                    break;
                default:
                    break;
            }

            //??????
            string[] column_parts = cell.Position.ColumnName.Split(new string[] { "__" }, StringSplitOptions.None);
            // Example: a name made of three parts joined by "__" with "90" last gives
            // column_parts[2] == "90". Names with fewer than three parts, or a third part that
            // does not parse, skip the check.
            if (column_parts.Count() >= 3)
            {
                //?P?_?Xv??l?????
                int item_no = 0;
                // Column names are split on "__"; when the third part parses as 90 and external
                // editing is off, the edit is refused before the dialog is shown, so nothing is
                // changed and no undo step is recorded.
                if (int.TryParse(column_parts[2], out item_no) &&
                    item_no == 90 && this.MitViewModel.IsGaibuEdit == false)
                {
                    //???????????????????
                    return false;
                }
            }

            //???ʂ???f??
            bool? res = selectHanyo.ShowDialog(colInf.RifferItem, selValueBefore);
            // Only a result of true continues; false or null returns before anything is written to
            // the cell.
            if (res != true)
            {
                return false;
            }

            // The whole selected record is kept in val because later branches cast it to specific
            // record types, while selValue below holds only the single property that goes into the
            // cell.
            object val = selectHanyo.SelectedValue;
            // The cell value is read by reflection from the property named by RifferItem on the
            // selected object; if that property does not exist on the selected type, GetProperty
            // returns null and the call throws.
            object selValue = val.GetType().GetProperty(colInf.RifferItem).GetValue(val);

            //?Vs?J?E[?????
            this.setMakerInfo(cell, colInf, val);

            //?J???v?f???????
            object selValueCnv = val;
            // These stay null for columns not handled in the switch below. The later attribute
            // branches dereference them, so they rely on being set by the matching case here.
            UdtHanyoNameRet selHanyoName = null;
            UdtHanyoNameRet selZokueiNameCnv = null;
            // is_NG_zokusei ends the method without a message, while is_NG_hanyo_change ends it
            // after showing a message; both are checked only after this switch completes.
            bool is_NG_zokusei = false;
            bool is_NG_hanyo_change = false;
            // This switch uses colInf.ColumnName from the argument, so its case labels are matched
            // against the header passed in rather than the one looked up from the cell.
            switch (colInf.ColumnName)
            {
                case "UCHIWAKE_ZOKUSEI_KBN":
                case "UCHIWAKE_ZOKUSEI_KBN_NM":
                case "MEISAI_ZOKUSEI_KBN":
                case "MEISAI_ZOKUSEI_KBN_NM":
                    selHanyoName = val as UdtHanyoNameRet;
                    // The selection is converted from its attribute-group form into an attribute
                    // record. That converted record, not the selection, is later passed to
                    // RendoCell and fills the ZOKUSEI_KBN code and name.
                    selZokueiNameCnv = E010_MitsumoriCommon.CnvZokueiFromZokuseiKei(this.MitsumoriInitData.HanyoNameList, selHanyoName);
                    selValueCnv = selZokueiNameCnv;
                    // A false from canChangeZokusei vetoes the selection; the veto takes effect
                    // after the switch, with no message from this method.
                    is_NG_zokusei = (canChangeZokusei(cell, colInf, selHanyoName) == false);
                    break;
                case "UCHIWAKE_SHUBETSU_KBN":
                case "UCHIWAKE_SHUBETSU_KBN_NM":
                    selHanyoName = val as UdtHanyoNameRet;
                    // Only the selected code is passed on, and HANYO_MEISHO_KBN is read directly,
                    // so the selection must be a UdtHanyoNameRet for this column.
                    is_NG_zokusei = (canChangeShubetsu(cell, colInf, selHanyoName.HANYO_MEISHO_KBN) == false);
                    break;
                case "UCHIWAKE_KIN_UCHI_KBN":
                case "UCHIWAKE_KIN_UCHI_KBN_NM":
                    selHanyoName = val as UdtHanyoNameRet;
                    is_NG_zokusei = (canChangeKinKbn(cell, colInf, selHanyoName.HANYO_MEISHO_KBN) == false);

                    // Both checks run even when the first has already failed. A false from the
                    // unit-based check is the only rejection in this method that shows a message
                    // (IE010_044 below).
                    is_NG_hanyo_change = (isChkForChangeUchiwakeKinKbnByTani(cell, selHanyoName.HANYO_MEISHO_KBN) == false);
                    // The previous code is only recorded when both checks pass, so a rejected
                    // selection leaves ZENKAI_KIN_UCHI_KBN untouched.
                    if (is_NG_zokusei == false && is_NG_hanyo_change == false)
                    {
                        // The view is taken from the spread's active row, not from
                        // cell.Position.Row, so this relies on the double-clicked cell being the
                        // active one.
                        VmUchiwakeView vm_uchiwake = (spread.ActiveRow.Tag as VmUchiwakeView);
                        DObjMitsumoriColumnHeader act_col_inf = E010_MitsumoriCommon.GetColumnHeaderInfo(spread.ActiveColumn.Name);
                        // The detail is looked up by the active column's MototeiKbn, not by the
                        // clicked cell's column; MototeiKbn must have a value or .Value throws.
                        UdtIOUchiwakeDetail udt_uchiwake_dtl = vm_uchiwake.UchiwakeDetail[act_col_inf.MototeiKbn.Value];

                        //?IXJ???????l???I??????????????????l???X?V
                        if (udt_uchiwake_dtl.UCHIWAKE_KIN_UCHI_KBN != selHanyoName.HANYO_MEISHO_KBN &&
                            selHanyoName.HANYO_MEISHO_KBN == 6)
                        {
                            // Example: a current code of 7 with selection 6 stores 7 in
                            // ZENKAI_KIN_UCHI_KBN. A current code of 6, any selection other than
                            // 6, or a current code outside 3 and 7 leaves it unchanged. This write
                            // happens before inputCalc and chkRendoJyunkan, so it stays even if
                            // those later reject the edit.
                            switch (udt_uchiwake_dtl.UCHIWAKE_KIN_UCHI_KBN)
                            {
                                case 3:
                                case 7:
                                    udt_uchiwake_dtl.ZENKAI_KIN_UCHI_KBN = udt_uchiwake_dtl.UCHIWAKE_KIN_UCHI_KBN;
                                    break;
                            }
                        }
                    }

                    break;
                case "MEISAI_KIN_UCHI_KBN":
                case "MEISAI_KIN_UCHI_KBN_NM":
                    selHanyoName = val as UdtHanyoNameRet;
                    is_NG_zokusei = (canChangeKinKbn(cell, colInf, selHanyoName.HANYO_MEISHO_KBN) == false);
                    is_NG_hanyo_change = (isChkForChangeMeisaiKinKbnByTani(cell, selHanyoName.HANYO_MEISHO_KBN) == false);

                    // Mirrors the breakdown branch: the previous code is recorded only when both
                    // the amount check and the unit check pass.
                    if (is_NG_zokusei == false && is_NG_hanyo_change == false)
                    {
                        VmMeisaiView vm_meisai = spread.ActiveRow.Tag as VmMeisaiView;
                        DObjMitsumoriColumnHeader act_colInf = E010_MitsumoriCommon.GetColumnHeaderInfo(spread.ActiveColumn.Name);
                        // As in the breakdown branch, both the row and the MototeiKbn key come
                        // from the active row and column, and MototeiKbn must have a value.
                        UdtIOMeisaiDetail udt_meisai_dtl = vm_meisai.MeisaiDetail[act_colInf.MototeiKbn.Value];
                        //?IXJ???????l???I??????????????????l???X?V
                        if (udt_meisai_dtl.MEISAI_KIN_UCHI_KBN != selHanyoName.HANYO_MEISHO_KBN &&
                            selHanyoName.HANYO_MEISHO_KBN == 6)
                        {
                            // Detail rows record the previous code for 3 and 10 through 14 instead
                            // of 3 and 7. Example: current 12 with selection 6 stores 12; current
                            // 7 stores nothing.
                            switch (udt_meisai_dtl.MEISAI_KIN_UCHI_KBN)
                            {
                                case 3:
                                case 10:
                                case 11:
                                case 12:
                                case 13:
                                case 14:
                                    udt_meisai_dtl.ZENKAI_KIN_UCHI_KBN = udt_meisai_dtl.MEISAI_KIN_UCHI_KBN;
                                    break;
                            }
                        }
                    }

                    break;
                case "TEKIYO_KAISHI_KBN":
                    // The base view type is used so that both breakdown and detail rows pass
                    // through the same check.
                    var vmSpread = spread.Rows[cell.Position.Row].Tag as VmSpreadViewBase;
                    DObjMitsumoriColumnHeader col_inf_act = E010_MitsumoriCommon.GetColumnHeaderInfo(spread.ActiveColumn.Name);
                    selHanyoName = val as UdtHanyoNameRet;
                    //?????s??????????????????
                    if (!this.Panel.CheckOverRowItem(vmSpread, col_inf_act.MototeiKbn, selHanyoName.HANYO_MEISHO_KBN))
                    {
                        // CheckOverRowItem returning false ends the edit at once, before the NG
                        // flags are examined and with the cell unchanged.
                        return false;
                    }

                    break;
                default:
                    break;
            }

            //?I?????R?????????
            if (is_NG_hanyo_change == true)
            {
                // This is the only place the method itself shows a message. It is owned by the
                // main window, and returning false keeps the old cell value.
                MessageBox.Show(this.Win, Message.IE010_044, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Information);
                return false;
            }

            //??s????
            if (is_NG_zokusei == true)
            {
                // The veto from the can-change checks ends the edit silently with the cell
                // unchanged.
                return false;
            }

            // inputCalc and chkRendoJyunkan both run before the cell is written; if either returns
            // false the cell keeps its old value and no undo step is recorded.
            if (this.inputCalc(cell, colInf, selValue) == false)
            {
                return false;
            }

            // Runs only after inputCalc succeeded; both receive the extracted property value
            // selValue, not the whole selected record.
            if (this.chkRendoJyunkan(cell, colInf, selValue) == false)
            {
                return false;
            }

            //????t???????l???????I????
            this.zokuseiChangeAction(cell, colInf, selValue);

            //cellValue
            cell.Value = selValue;

            // From here on the edit is committed: cell.Value already holds selValue, and no path
            // below returns false. This switch copies fields derived from the selection into the
            // row's model.
            VmUchiwakeView vmUchiwake = null;
            VmMeisaiView vmMeisai = null;
            // Stays null unless an attribute branch finds a matching KEI_KBN record; a null result
            // leaves KEI_KBN untouched.
            SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet selKeiRecord = null;
            //?Ή??Z??????X?V / ?????l??????X?V
            switch (colInf.ColumnName)
            {
                //?????l??????X?V
                case "YAKAN_CD":
                case "YAKAN_NM":
                    bool is_NG_zeigaku = false;
                    // This is the same object as val, cast to the surcharge record, so the
                    // selection must be of that type for the rate comparison below.
                    UdtYakanKbnB selYakanRecord = selectHanyo.SelectedValue as UdtYakanKbnB;
                    {
                        // The detail model is fetched through DataControl for the clicked row
                        // rather than taken from the row Tag.
                        vmMeisai = Panel.DataControl.GetMeisaiViewMainRow(cell.Position.Row, withNewRow: true);
                        // A different surcharge rate than the row's current one marks the change
                        // as needing an undo step even when the displayed code string is
                        // unchanged.
                        is_NG_zeigaku = (vmMeisai.MeisaiKihon.YAKAN_WARIMASHI_RT != selYakanRecord.YAKAN_WARIMASHI_RT);
                    }

                    //?O???????E?E?s??????????X?V?L??Aea?v?Z??s???
                    if (is_NG_zeigaku == true)
                    {
                        // Example: a row rate of 0.25 and a selected rate of 0.5 set the flag, so
                        // an undo step is pushed even if the code text is the same. Equal rates
                        // leave the flag false, and undo then depends only on the string
                        // comparison.
                        isUpdateKinKbn = true;
                    }

                    //??????Ώ??Z????̐??Af???????????X?V????B
                    vmMeisai.MeisaiKihon.YAKAN_WARIMASHI_RT = selYakanRecord.YAKAN_WARIMASHI_RT;
                    // The rate is copied whether or not it differs, so the model always ends with
                    // the selected record's rate.
                    break;
                //?Ή??Z??????X?V??UCHIWAKE_KIN_UCHI_KBN
                case "UCHIWAKE_KIN_UCHI_KBN":
                case "UCHIWAKE_KIN_UCHI_KBN_NM":
                    // This reads the field, which was reset to false at entry and is not set
                    // anywhere else in this method. Only a method called in between can have set
                    // it, and only then is the breakdown row pushed through UpdateDirectUchiwake.
                    if (this.isUpdateKinKbn)
                    {
                        vmUchiwake = Panel.DataControl.GetUchiwakeViewMainRow(cell.Position.Row, withNewRow: true);
                        Panel.DataControl.UpdateDirectUchiwake(vmUchiwake);
                    }
                    break;
                //?Ή??Z??????X?V??MEISAI_KIN_UCHI_KBN
                case "MEISAI_KIN_UCHI_KBN":
                case "MEISAI_KIN_UCHI_KBN_NM":
                    // Same rule as the breakdown case: the field must have been set by a method
                    // called earlier, otherwise the detail row is not pushed through
                    // UpdateDirectMeisai.
                    if (this.isUpdateKinKbn)
                    {
                        vmMeisai = Panel.DataControl.GetMeisaiViewMainRow(cell.Position.Row, withNewRow: true);
                        Panel.DataControl.UpdateDirectMeisai(vmMeisai);
                    }
                    break;
                //?Ή??Z??????X?V??UCHIWAKE_ZOKUSEI_KBN
                case "UCHIWAKE_ZOKUSEI_KBN":
                case "UCHIWAKE_ZOKUSEI_KBN_NM":
                    vmUchiwake = Panel.DataControl.GetUchiwakeViewMainRow(cell.Position.Row, withNewRow: true);
                    // The group before the change is kept so that a move into or out of group 2
                    // can be detected after the new group is set.
                    int? zokueiKeiKbn_Before = vmUchiwake.UchiwakeZokuseiKeiKbn;
                    // The branch is chosen by the category of the original selection, while the
                    // stored codes and names come from the converted record.
                    switch (selHanyoName.CATEGORY_NO)
                    {
                        case 8700:
                            vmUchiwake.UchiwakeKihon.KEISAN_KEIHI_KBN = selZokueiNameCnv.HANYO_MEISHO_KBN;
                            // Category 8700 selections are stored as a cost calculation code, so
                            // the attribute group and attribute code are reset to 0 and the tax
                            // flag is cleared.
                            vmUchiwake.UchiwakeZokuseiKeiKbn = 0;
                            // The display name is looked up in category 8700 by the converted
                            // code, matching what is stored in KEISAN_KEIHI_KBN.
                            vmUchiwake.UchiwakeZokuseiKeiKbnNm = Panel.DataControl.GetHenyoName(8700, selZokueiNameCnv.HANYO_MEISHO_KBN);
                            vmUchiwake.UchiwakeKihon.UCHIWAKE_ZOKUSEI_KBN = 0;
                            vmUchiwake.UchiwakeKihon.UCHIWAKE_ZOKUSEI_KBN_NM = selZokueiNameCnv.HANYO_NM;
                            vmUchiwake.UchiwakeKihon.SHOHIZEI_FLG = false;

                            //Ώې??????x?o ????Ύۂ????????ŋ??
                            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.LANRANOR &&
                                selZokueiNameCnv.HANYO_MEISHO_KBN == 102)
                            {
                                // Applies only for this one option code with converted code 102.
                                // The fixed SAIMOKU code is looked up in the estimate's list, and
                                // the SAIMOKU, SHUMOKU and KAMOKU codes and names are copied from
                                // it.
                                var udtShokeihiSaimoku = Panel.BukenInitData.SaimokuList.Where(x => x.SAIMOKU_CD == Z006_LanranorCustomCommon.LANRANOR_SHOKEIHI_SAIMOKU_CD_OPCD6).FirstOrDefault();
                                // A missing SAIMOKU record leaves all three unchanged. The SHUMOKU
                                // and KAMOKU lookups are dereferenced directly, so matching
                                // records must exist in ShumokuList and KamokuList.
                                if (udtShokeihiSaimoku != null)
                                {
                                    vmUchiwake.UchiwakeKihon.SAIMOKU_CD = udtShokeihiSaimoku.SAIMOKU_CD;
                                    vmUchiwake.UchiwakeKihon.SAIMOKU_NM = udtShokeihiSaimoku.SAIMOKU_NM;
                                    //??Ȗڂ??}qZbg
                                    vmUchiwake.UchiwakeKihon.SHUMOKU_CD = Panel.BukenInitData.ShumokuList.Where(x => x.SHUMOKU_CD == udtShokeihiSaimoku.SHUMOKU_CD).FirstOrDefault().SHUMOKU_CD;
                                    // Each list is searched twice, once for the code and once for
                                    // the name, with the same predicate, so both values come from
                                    // the same first match.
                                    vmUchiwake.UchiwakeKihon.SHUMOKU_NM = Panel.BukenInitData.ShumokuList.Where(x => x.SHUMOKU_CD == udtShokeihiSaimoku.SHUMOKU_CD).FirstOrDefault().SHUMOKU_NM;
                                    //????Ȗڂ??}qZbg
                                    vmUchiwake.UchiwakeKihon.KAMOKU_CD = Panel.BukenInitData.KamokuList.Where(x => x.KAMOKU_CD == udtShokeihiSaimoku.KAMOKU_CD).FirstOrDefault().KAMOKU_CD;
                                    vmUchiwake.UchiwakeKihon.KAMOKU_NM = Panel.BukenInitData.KamokuList.Where(x => x.KAMOKU_CD == udtShokeihiSaimoku.KAMOKU_CD).FirstOrDefault().KAMOKU_NM;
                                }
                            }
                            break;
                        default:
                            // Any other category clears the cost calculation code and takes the
                            // attribute group from the selection itself.
                            vmUchiwake.UchiwakeKihon.KEISAN_KEIHI_KBN = 0;
                            vmUchiwake.UchiwakeZokuseiKeiKbn = selHanyoName.HANYO_MEISHO_KBN;
                            // Breakdown group names come from category 8350; the detail branch
                            // below uses 8360.
                            vmUchiwake.UchiwakeZokuseiKeiKbnNm = Panel.DataControl.GetHenyoName(8350, vmUchiwake.UchiwakeZokuseiKeiKbn);
                            vmUchiwake.UchiwakeKihon.UCHIWAKE_ZOKUSEI_KBN = selZokueiNameCnv.HANYO_MEISHO_KBN;
                            vmUchiwake.UchiwakeKihon.UCHIWAKE_ZOKUSEI_KBN_NM = selZokueiNameCnv.HANYO_NM;

                            selKeiRecord = E010_MitsumoriCommon.CnvKeiKbnFromZokuseiKei(this.MitsumoriInitData.HanyoNameList, selHanyoName);
                            // KEI_KBN and its name are set together, so they never come from
                            // different records.
                            if (selKeiRecord != null)
                            {
                                vmUchiwake.UchiwakeKihon.KEI_KBN = selKeiRecord.HANYO_MEISHO_KBN;
                                vmUchiwake.UchiwakeKihon.KEI_KBN_NM = selKeiRecord.HANYO_NM;
                            }

                            //^?O???????E?J???????????????????A?????ΏۊO????Ώۂ????X?V?????
                            if ((zokueiKeiKbn_Before != 2 && vmUchiwake.UchiwakeZokuseiKeiKbn == 2) ||
                                (zokueiKeiKbn_Before == 2 && selHanyoName.HANYO_MEISHO_KBN != 2))
                            {
                                // Example: group 5 to 2 or 2 to 5 redraws the grid, while 5 to 7
                                // and 2 to 2 do not. The 8700 branch sets the group to 0 without
                                // passing through this test.
                                Panel.SetSpreadDesign();
                            }

                            // Groups 0 and 3 to 8 clear the tax flag, group 9 sets it, and every
                            // other group leaves it as it is.
                            switch (vmUchiwake.UchiwakeZokuseiKeiKbn)
                            {
                                case 0:
                                case 3:
                                case 4:
                                case 5:
                                case 6:
                                case 7:
                                case 8:
                                    //D ????????????O??????? ??????ɓǂݍ??
                                    if (vmUchiwake.UchiwakeKihon.SHOHIZEI_FLG == true) 
                                    {
                                        //s??????????A?X????
                                        this.Panel.MitsumoriCalc.AddIgnoreList(
                                            CommonUtility.GetPropertyName
                                                (() => vmUchiwake.UchiwakeKihon.SHOHIZEI_FLG),
                                            vmUchiwake.UchiwakeKihon);
                                        // Only a flag that is currently true is registered with
                                        // AddIgnoreList and then cleared; a false flag is left
                                        // alone and nothing is registered.
                                        vmUchiwake.UchiwakeKihon.SHOHIZEI_FLG = false;
                                    }
                                    break;
                                //P???
                                case 9:
                                    // Group 9 sets the flag directly without any AddIgnoreList
                                    // registration.
                                    vmUchiwake.UchiwakeKihon.SHOHIZEI_FLG = true;
                                    break;
                                default:
                                    break;
                            }
                            break;
                    }
                    break;
                //?Ή??Z??????X?V??MEISAI_ZOKUSEI_KBN
                case "MEISAI_ZOKUSEI_KBN":
                case "MEISAI_ZOKUSEI_KBN_NM":
                    vmMeisai = Panel.DataControl.GetMeisaiViewMainRow(cell.Position.Row, withNewRow: true);
                    // Kept for the same group 2 transition test as in the breakdown branch.
                    int? zokueiKeiKbn_BeforeMei = vmMeisai.MeisaiZokuseiKeiKbn;                    

                    // Detail rows have no cost calculation code branch; the group always comes
                    // from the selection.
                    vmMeisai.MeisaiZokuseiKeiKbn = selHanyoName.HANYO_MEISHO_KBN;
                    // The name is looked up in category 8360 by the group just stored.
                    vmMeisai.MeisaiZokuseiKeiKbnNm = Panel.DataControl.GetHenyoName(8360, vmMeisai.MeisaiZokuseiKeiKbn);
                    vmMeisai.MeisaiKihon.MEISAI_ZOKUSEI_KBN = selZokueiNameCnv.HANYO_MEISHO_KBN;
                    vmMeisai.MeisaiKihon.MEISAI_ZOKUSEI_KBN_NM = selZokueiNameCnv.HANYO_NM;

                    // The KEI_KBN record is derived from the original selection, not from the
                    // converted attribute record.
                    selKeiRecord = E010_MitsumoriCommon.CnvKeiKbnFromZokuseiKei(this.MitsumoriInitData.HanyoNameList, selHanyoName);
                    if (selKeiRecord != null)
                    {
                        vmMeisai.MeisaiKihon.KEI_KBN = selKeiRecord.HANYO_MEISHO_KBN;
                        vmMeisai.MeisaiKihon.KEI_KBN_NM = selKeiRecord.HANYO_NM;
                    }

                    //^?O???????E?J???????????????????A?????ΏۊO????Ώې????X?V?????
                    if ((zokueiKeiKbn_BeforeMei != 2 && vmMeisai.MeisaiZokuseiKeiKbn == 2) ||
                        (zokueiKeiKbn_BeforeMei == 2 && selHanyoName.HANYO_MEISHO_KBN != 2))
                    {
                        // The same entry-into or exit-from-group-2 rule as for breakdown rows,
                        // e.g. 2 to 4 redraws and 4 to 6 does not.
                        Panel.SetSpreadDesign();
                    }
                    break;
                //?Ή??Z??????X?V??UCHIWAKE_ZOKUSEI_KBN
                case "KEI_KBN":
                case "KEI_KBN_NM":
                    // The breakdown tag takes precedence; a row with neither tag is left
                    // unchanged.
                    if (_UchiwakeTag != null)
                    {
                        // KEI_KBN is mapped to an attribute group per option code; a code with no
                        // case leaves the previous group unchanged, and the default table matches
                        // the first option's table.
                        switch (((App)Application.Current).OptionCode)
                        {
                            // The group is derived from the KEI_KBN held in the row's model at
                            // this point, after the cell write and zokuseiChangeAction have run.
                            // Example: KEI_KBN 1 gives 10, 2 gives 3 and 6 gives 12.
                            case ClientConstant.OPT_CODE.ModelMaker_Syvitix:
                                switch (_UchiwakeTag.UchiwakeKihon.KEI_KBN)
                                {
                                    case 1:
                                        _UchiwakeTag.UchiwakeZokuseiKeiKbn = 10;
                                        break;
                                    case 2:
                                        _UchiwakeTag.UchiwakeZokuseiKeiKbn = 3;
                                        break;
                                    case 3:
                                        _UchiwakeTag.UchiwakeZokuseiKeiKbn = 11;
                                        break;
                                    case 4:
                                        _UchiwakeTag.UchiwakeZokuseiKeiKbn = 6;
                                        break;
                                    case 5:
                                        _UchiwakeTag.UchiwakeZokuseiKeiKbn = 7;
                                        break;
                                    case 6:
                                        _UchiwakeTag.UchiwakeZokuseiKeiKbn = 12;
                                        break;
                                    case 7:
                                        _UchiwakeTag.UchiwakeZokuseiKeiKbn = 13;
                                        break;
                                    case 8:
                                        _UchiwakeTag.UchiwakeZokuseiKeiKbn = 14;
                                        break;
                                }
                                break;
                            // This option knows only codes 1 to 5, mapped in order to groups 3, 6,
                            // 7, 10 and 11; e.g. KEI_KBN 4 gives 10, while 6 leaves the group
                            // unchanged.
                            case ClientConstant.OPT_CODE.SolririoSaisyo:
                                switch (_UchiwakeTag.UchiwakeKihon.KEI_KBN)
                                {
                                    case 1:
                                        _UchiwakeTag.UchiwakeZokuseiKeiKbn = 3;
                                        break;
                                    case 2:
                                        _UchiwakeTag.UchiwakeZokuseiKeiKbn = 6;
                                        break;
                                    case 3:
                                        _UchiwakeTag.UchiwakeZokuseiKeiKbn = 7;
                                        break;
                                    case 4:
                                        _UchiwakeTag.UchiwakeZokuseiKeiKbn = 10;
                                        break;
                                    case 5:
                                        _UchiwakeTag.UchiwakeZokuseiKeiKbn = 11;
                                        break;
                                }
                                break;
                            default:
                                switch (_UchiwakeTag.UchiwakeKihon.KEI_KBN)
                                {
                                    case 1:
                                        _UchiwakeTag.UchiwakeZokuseiKeiKbn = 10;
                                        break;
                                    case 2:
                                        _UchiwakeTag.UchiwakeZokuseiKeiKbn = 3;
                                        break;
                                    case 3:
                                        _UchiwakeTag.UchiwakeZokuseiKeiKbn = 11;
                                        break;
                                    case 4:
                                        _UchiwakeTag.UchiwakeZokuseiKeiKbn = 6;
                                        break;
                                    case 5:
                                        _UchiwakeTag.UchiwakeZokuseiKeiKbn = 7;
                                        break;
                                    case 6:
                                        _UchiwakeTag.UchiwakeZokuseiKeiKbn = 12;
                                        break;
                                    case 7:
                                        _UchiwakeTag.UchiwakeZokuseiKeiKbn = 13;
                                        break;
                                    case 8:
                                        _UchiwakeTag.UchiwakeZokuseiKeiKbn = 14;
                                        break;
                                }
                                break;
                        }
                        // The name is refreshed even when no case matched, so it always matches
                        // whatever group the row now holds.
                        _UchiwakeTag.UchiwakeZokuseiKeiKbnNm = Panel.DataControl.GetHenyoName(8350, _UchiwakeTag.UchiwakeZokuseiKeiKbn);
                        // The attribute code is fixed at 3 and its name is cleared first, so a
                        // failed lookup does not leave the old name; the lookup result is
                        // dereferenced directly, so the record must exist.
                        _UchiwakeTag.UchiwakeKihon.UCHIWAKE_ZOKUSEI_KBN = 3;
                        _UchiwakeTag.UchiwakeKihon.UCHIWAKE_ZOKUSEI_KBN_NM = string.Empty;
                        _UchiwakeTag.UchiwakeKihon.UCHIWAKE_ZOKUSEI_KBN_NM = E010_MitsumoriCommon.GetHanyoNameRecord(this.MitsumoriInitData.HanyoNameList, 55, _UchiwakeTag.UchiwakeKihon.UCHIWAKE_ZOKUSEI_KBN).HANYO_NM;
                    }
                    else if (_MeisaiTag != null)
                    {
                        switch (((App)Application.Current).OptionCode)
                        {
                            case ClientConstant.OPT_CODE.ModelMaker_Syvitix:
                                // Detail groups differ from the breakdown table for the higher
                                // codes. Example: KEI_KBN 1 gives 9 instead of 10, and 6 gives 11
                                // instead of 12.
                                switch (_MeisaiTag.MeisaiKihon.KEI_KBN)
                                {
                                    case 1:
                                        _MeisaiTag.MeisaiZokuseiKeiKbn = 9;
                                        break;
                                    case 2:
                                        _MeisaiTag.MeisaiZokuseiKeiKbn = 3;
                                        break;
                                    case 3:
                                        _MeisaiTag.MeisaiZokuseiKeiKbn = 10;
                                        break;
                                    case 4:
                                        _MeisaiTag.MeisaiZokuseiKeiKbn = 6;
                                        break;
                                    case 5:
                                        _MeisaiTag.MeisaiZokuseiKeiKbn = 7;
                                        break;
                                    case 6:
                                        _MeisaiTag.MeisaiZokuseiKeiKbn = 11;
                                        break;
                                    case 7:
                                        _MeisaiTag.MeisaiZokuseiKeiKbn = 12;
                                        break;
                                    case 8:
                                        _MeisaiTag.MeisaiZokuseiKeiKbn = 13;
                                        break;
                                }
                                break;
                            case ClientConstant.OPT_CODE.SolririoSaisyo:
                                // Codes 1 to 5 map in order to 3, 6, 7, 9 and 10; e.g. KEI_KBN 5
                                // gives 10.
                                switch (_MeisaiTag.MeisaiKihon.KEI_KBN)
                                {
                                    case 1:
                                        _MeisaiTag.MeisaiZokuseiKeiKbn = 3;
                                        break;
                                    case 2:
                                        _MeisaiTag.MeisaiZokuseiKeiKbn = 6;
                                        break;
                                    case 3:
                                        _MeisaiTag.MeisaiZokuseiKeiKbn = 7;
                                        break;
                                    case 4:
                                        _MeisaiTag.MeisaiZokuseiKeiKbn = 9;
                                        break;
                                    case 5:
                                        _MeisaiTag.MeisaiZokuseiKeiKbn = 10;
                                        break;
                                }
                                break;
                            default:
                                switch (_MeisaiTag.MeisaiKihon.KEI_KBN)
                                {
                                    case 1:
                                        _MeisaiTag.MeisaiZokuseiKeiKbn = 9;
                                        break;
                                    case 2:
                                        _MeisaiTag.MeisaiZokuseiKeiKbn = 3;
                                        break;
                                    case 3:
                                        _MeisaiTag.MeisaiZokuseiKeiKbn = 10;
                                        break;
                                    case 4:
                                        _MeisaiTag.MeisaiZokuseiKeiKbn = 6;
                                        break;
                                    case 5:
                                        _MeisaiTag.MeisaiZokuseiKeiKbn = 7;
                                        break;
                                    case 6:
                                        _MeisaiTag.MeisaiZokuseiKeiKbn = 11;
                                        break;
                                    case 7:
                                        _MeisaiTag.MeisaiZokuseiKeiKbn = 12;
                                        break;
                                    case 8:
                                        _MeisaiTag.MeisaiZokuseiKeiKbn = 13;
                                        break;
                                    default:
                                        break;
                                }
                                break;
                        }
                        // Detail group names come from category 8360, as in the detail attribute
                        // branch above.
                        _MeisaiTag.MeisaiZokuseiKeiKbnNm = Panel.DataControl.GetHenyoName(8360, _MeisaiTag.MeisaiZokuseiKeiKbn);
                        // As for breakdown rows, the attribute code is fixed at 3 and its name is
                        // cleared before the lookup.
                        _MeisaiTag.MeisaiKihon.MEISAI_ZOKUSEI_KBN = 3;
                        _MeisaiTag.MeisaiKihon.MEISAI_ZOKUSEI_KBN_NM = string.Empty;
                        // The breakdown branch reads the attribute name from category 55, but this
                        // one uses 8360. HANYO_NM is read directly, so the record must exist.
                        _MeisaiTag.MeisaiKihon.MEISAI_ZOKUSEI_KBN_NM = E010_MitsumoriCommon.GetHanyoNameRecord(this.MitsumoriInitData.HanyoNameList, 8360, _MeisaiTag.MeisaiKihon.MEISAI_ZOKUSEI_KBN).HANYO_NM;
                    }
                    break;
                default:
                    break;
            }

            //s?A?C?`????????ƂɃZ???A??`??
            Panel.RendoCell(cell, colInf, selValueCnv);

            //???????ɊW????????????v?Z(s???)
            switch (colInf.ColumnName)
            {
                //????????R?[h??̕ύX???s?????????̏ꍇ
                case "UCHIWAKE_ZOKUSEI_KBN":
                // Recalculation runs after RendoCell has been given the converted value, and only
                // for the attribute columns and the rate column below.
                case "UCHIWAKE_ZOKUSEI_KBN_NM":
                    // vmUchiwake and vmMeisai are assigned in the attribute branches above, which
                    // always run for these same column names, so they are not null here.
                    Panel.MitsumoriCalc.TateKeisanByAll(vmUchiwake.UchiwakeKihon);
                    break;
                case "MEISAI_ZOKUSEI_KBN":
                case "MEISAI_ZOKUSEI_KBN_NM":
                    Panel.MitsumoriCalc.TateKeisanByAll(vmMeisai.MeisaiKihon);
                    break;
                // The rate column only does extra work when the window's SystemType is 1;
                // otherwise nothing follows the cell write here.
                case "TEI_KAKERITSU_NM":
                    //???T?C?v?????????
                    if (this.Win.SystemType == 1)
                    {
                        UdtMstTeiKakeritsuB selTeiRecord = new UdtMstTeiKakeritsuB();
                        selTeiRecord = val as UdtMstTeiKakeritsuB;
                        // The selected rate code is trimmed before being passed on, and the
                        // returned window supplies the material selection tested below.
                        var winBuzai = Panel.WinBuzaiSelect.SetMitsumoriPanel2(selTeiRecord.TEI_KAKERITSU_CD.Trim());

                        // Stays false unless a material was selected and the setting that applies
                        // to the current option is on.
                        bool is_Ark = false;
                        // For this option the overwrite is controlled by a separate setting from
                        // the one used for all other options.
                        if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.VelbeZo &&
                            ((App)Application.Current).SystemType == 1)
                        {
                            //??????ޗ??????{?e?B???O?c??I???A?ݒ???[?E???????????
                            //?ǉ??i?v?]?j??ޗ??????m?C???????{?O???[?e?c???ޗ?????
                            if (winBuzai.SelectBuzaiInf != null &&
                                Properties.Settings.Default.ENV_MITSUMMORI_TEI_KAKERITSU_EDIT_BUZAI_UWAGAKI_TORRAVIO)
                            {
                                is_Ark = true;
                            }
                        }
                        else if (winBuzai.SelectBuzaiInf != null && 
                            Settings.Default.ENV_MITSUMMORI_TEI_KAKERITSU_EDIT_BUZAI_UWAGAKI)
                        {
                            //??????ޗ?????????????Œa?w?̏ꍇ?A????ޗ??????????
                            is_Ark = true;
                        }

                        // The overwrite is awaited, so the undo step below is pushed only after it
                        // has finished.
                        if (is_Ark)
                        {
                            //??ޗ????????????i?}SHOW##???A?ǉ?)
                            await Panel.SetBuzaiOverWrite(winBuzai, false, false, false, null);
                        }
                    }
                    break;
                default:
                    break;
            }

            // Values are compared as strings, so a boxed 3 and a boxed 3 count as equal; null
            // against null also counts as unchanged.
            string strSelValueBefore = selValueBefore == null ? null : selValueBefore.ToString();
            string strSelValue = selValue == null ? null : selValue.ToString();

            //Undo??L??????m
            if (strSelValueBefore != strSelValue || isUpdateKinKbn == true)
            {
                // Example: a baseline of the number 3 and a new value of "3" compare equal, so no
                // undo step unless the local flag is set. A null baseline against an empty string
                // counts as a change.
                this.Panel.PushUndo(true);
            }
            // True means the selection was applied, even when nothing changed and no undo step was
            // pushed.
            return true;
        }
    }
}
