/*
 * Controls how cell edits are handled in this window's spread grids. Helpers here register
 * keyboard shortcuts on grid and tree controls and limit which cells accept input on view type 3
 * under the HAYAMI option. They reject link-source kind values that name their own column or fail
 * the data control's link check, with an information message. They open a formula dialog when the
 * chosen quantity or unit price kind allows a formula, writing the result onto the row's detail
 * object by reflection. They also report whether a kind change on an existing row needs follow-up
 * processing. Every check reads the active panel's grid rows, row Tags and DataControl, so a panel
 * must be active and the cell's row index valid.
 */
#pragma warning disable 1591

using System;
using System.Threading.Tasks;
using SYMETEC_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E010_010_InputMitsumori
    {
        #region === メソッド ===
        /// <summary>
        /// ショートカットキー登録
        /// </summary>
        /// <param name="con">登録先コントロール</param>
        /// <param name="cmd">コマンド</param>
        /// <param name="parameter">コマンドパラメータ</param>
        /// <param name="key">キー</param>
        /// <param name="modKey">修飾キー</param>
        private void addFunction(System.Windows.Controls.Control con, System.Windows.Input.ICommand cmd, object parameter, System.Windows.Input.Key key, System.Windows.Input.ModifierKeys? modKey)
        {
            // A gesture without a modifier is built from the key alone, so a null modKey means a
            // bare key press such as a function key.
            System.Windows.Input.KeyGesture gesture = null;
            if (modKey == null)
            {
                gesture = new System.Windows.Input.KeyGesture(key);
            }
            else
            {
                gesture = new System.Windows.Input.KeyGesture(key, modKey.Value);
            }
            System.Windows.Input.InputBinding binding = new System.Windows.Input.InputBinding(cmd, gesture);
            // A null parameter leaves the binding's CommandParameter unset, so the command
            // receives its default parameter rather than an explicit value.
            if (parameter != null)
            {
                binding.CommandParameter = parameter;
            }
            // Only two control kinds get the binding. A grid adds it to its own InputBindings and
            // returns. A tree view adds it below, and any other control passed in gets nothing
            // registered, with the binding dropped.
            if (con is GrapeCity.Windows.SpreadGrid.GcSpreadGrid)
            {
                GC_CLIENT_CUSTOM.KSpreadGrid spread = (GC_CLIENT_CUSTOM.KSpreadGrid)con;
                spread.InputBindings.Add(binding);
                return;
            }
            // Reached only when the control is not a spread grid, so a control is never bound
            // twice.
            if (con is SYMETEC_CLIENT_CUSTOM.KTreeView)
            {
                SYMETEC_CLIENT_CUSTOM.KTreeView tree = (SYMETEC_CLIENT_CUSTOM.KTreeView)con;
                tree.InputBindings.Add(binding);
            }
        }

        /// <summary>
        /// 上位見積区分制御
        /// </summary>
        /// <param name="kSpread"></param>
        /// <param name="cell"></param>
        /// <returns>入力可 : true 入力不可 : false</returns>
        private bool inputSelectCellCheckForTwoRec(GC_CLIENT_CUSTOM.KSpreadGrid kSpread, GrapeCity.Windows.SpreadGrid.Cell cell)
        {
            // The restriction applies only under the HAYAMI option with view type 3. Under any
            // other option code, or any other view type, every cell is reported editable and the
            // row is never inspected.
            if (((App)System.Windows.Application.Current).OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.HAYAMI)
            {
                if (MitViewModel.ViewType != 3)
                {
                    return true;
                }
            }
            else
            {
                return true;
            }
            // The grid row's Tag carries the row's management data; a row without it, such as one
            // not backed by a view model, is refused outright.
            var targetRow = kSpread.Rows[cell.Position.Row];
            var vm = (targetRow.Tag as K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmSpreadViewBase);
            if (vm == null)
            {
                return false;
            }
            K_ESCOMPASS_COMMON_LIB.DataObject.DObject.DObjMitsumoriColumnHeader header = K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.GetColumnHeaderInfo(cell.Position.ColumnName);
            // A branch number of 0 marks the upper row of a two-row record. Branch numbers other
            // than 0 fall through to the lower-row rules below.
            if (vm.KanriRowEdaban == 0)
            {
                if (ActivePanel.UpperMototeiKbn == null)
                {
                    return false;
                }
                // On the upper row only the four comment columns are always open. The unit name
                // and detail price-kind name columns are open unless the upper kind is judged not
                // editable, and every other column is closed. For example, MEISAI_SU on an upper
                // row hits default and returns false.
                switch (header.ItemName)
                {
                    case "UCHIWAKE_COMMENT":
                    case "UCHIWAKE_COMMENT_2":
                    case "MEISAI_COMMENT":
                    case "MEISAI_COMMENT_2":
                        break;
                    case "TANI_NM":
                    case "MEISAI_KIN_UCHI_KBN_NM":
                        {
                            // Uses the upper kind only; the lower row's kind has no effect on
                            // these two columns of the upper row.
                            if (ActivePanel.JudgeNotEditMototeiKbn(ActivePanel.UpperMototeiKbn))
                            {
                                return false;
                            }
                        }
                        break;
                    default:
                        return false;
                }
                return true;
            }
            // Lower rows get the opposite default. Comment columns are always open, and any other
            // column is open unless the panel's lower kind is judged not editable.
            switch (header.ItemName)
            {
                case "UCHIWAKE_COMMENT":
                case "UCHIWAKE_COMMENT_2":
                case "MEISAI_COMMENT":
                case "MEISAI_COMMENT_2":
                    break;
                default:
                    {
                        //下位
                        if (ActivePanel.JudgeNotEditMototeiKbn(ActivePanel.UnderMototeiKbn))
                        {
                            return false;
                        }
                    }
                    break;
            }
            return true;
        }

        /// <summary>
        /// 値が連動順観に法律かチェックする
        /// </summary>
        /// <param name="cell"></param>
        /// <param name="colInf"></param>
        /// <param name="setCellVal"></param>
        /// <returns>連動順観に沿っている true / していない false</returns>
        private bool chkRendoJyunkan(GrapeCity.Windows.SpreadGrid.Cell cell, K_ESCOMPASS_COMMON_LIB.DataObject.DObject.DObjMitsumoriColumnInf colInf, object setCellVal)
        {
            K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmSpreadViewBase vmStatus = null;         //削除行更新ステータス
            // The row view model comes from the name grid when the panel shows the detail list,
            // and from the main grid otherwise, because each grid's row Tag carries its own row
            // data.
            if (ActivePanel.IsMeisaiIchiran)
            {
                vmStatus = ActivePanel.spreadMeisho.Rows[cell.Position.Row].Tag as K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmSpreadViewBase;
            }
            else
            {
                vmStatus = ActivePanel.Spread.Rows[cell.Position.Row].Tag as K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmSpreadViewBase;
            }

            // Only the twelve link-source kind columns, six for breakdown rows and six for detail
            // rows, are validated here; any other column passes unchanged.
            switch (colInf.ColumnName)
            {
                case "UCHIWAKE_KIGO_RENDO_MOTO_TEI_KBN":
                case "UCHIWAKE_NM_RENDO_MOTO_TEI_KBN":
                case "UCHIWAKE_TEKI_RENDO_MOTO_TEI_KBN":
                case "UCHIWAKE_SU_RENDO_MOTO_TEI_KBN":
                case "UCHIWAKE_TANI_RENDO_MOTO_TEI_KBN":
                case "UCHIWAKE_TN_RENDO_MOTO_TEI_KBN":
                case "MEISAI_KIGO_RENDO_MOTO_TEI_KBN":
                case "MEISAI_NM_RENDO_MOTO_TEI_KBN":
                case "MEISAI_TEKI_RENDO_MOTO_TEI_KBN":
                case "MEISAI_SU_RENDO_MOTO_TEI_KBN":
                case "MEISAI_TANI_RENDO_MOTO_TEI_KBN":
                case "MEISAI_TN_RENDO_MOTO_TEI_KBN":
                    {
                        // Clearing a link source is always allowed, and no message is shown for
                        // it.
                        if (setCellVal == null)
                        {
                            return true;
                        }
                        // A column may not name its own kind as its link source. For example, if
                        // this column's header kind is 2 and the user enters 2, the message is
                        // shown and the value is refused. The value must be a boxed int, or the
                        // cast throws InvalidCastException.
                        if (K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.GetColumnHeaderInfo(cell.Position.ColumnName).MototeiKbn == (int?)setCellVal)
                        {
                            //メッセージ | 下位見積区分を指定することはできません。
                            System.Windows.MessageBox.Show(this, K_ESCOMPASS_CLIENT.Resource.Message.IE010_017, K_ESCOMPASS_CLIENT.Resource.Display.DLG_MESSAGE, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);
                            return false;
                        }
                        else
                        {
                            //行状態が"N"(新規作成行)なら入力可能
                            if (vmStatus.KanriRowState != "N")
                            {
                                //指定しようとしている、建値連動元見積区分が削除もしくは未作成でないかチェック・・・し削除もしくは未作成であれば入力可能、そうでなければメッセージ表示し入力不可
                                if (ActivePanel.DataControl.IsRendoJunkan(cell.Position.Row, cell.Position.ColumnName, (int)setCellVal) == false)
                                {
                                    //変更した場合 建値、数量、単位が正しく表示されない可能性があります。
                                    System.Windows.MessageBox.Show(this, K_ESCOMPASS_CLIENT.Resource.Message.IE010_018, K_ESCOMPASS_CLIENT.Resource.Display.DLG_MESSAGE, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);
                                    // Reached only for rows whose state is not N, when the data
                                    // control's link check on this row, column and value reports
                                    // false. New rows skip that check entirely.
                                    return false;
                                }
                            }
                        }
                    }
                    // A value that differs from the column's own kind and passes or skips the link
                    // check is accepted.
                    break;
                default:
                    return true;
            }
            return true;
        }

        /// <summary>
        /// 入力処理(計算式)
        /// </summary>
        /// <param name="cell"></param>
        /// <param name="colInf"></param>
        /// <param name="setCellVal">設定予定セルの値</param>
        /// <returns>続行:true 中止:false</returns>
        private bool inputCalc(GrapeCity.Windows.SpreadGrid.Cell cell, K_ESCOMPASS_COMMON_LIB.DataObject.DObject.DObjMitsumoriColumnInf colInf, object setCellVal)
        {
            // The header supplies the kind index, which picks which kind's detail object and
            // custom input the formula is written to.
            K_ESCOMPASS_COMMON_LIB.DataObject.DObject.DObjMitsumoriColumnHeader header = K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.GetColumnHeaderInfo(cell.Position.ColumnName);
            SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet returnVal = null; //内訳・数量内区分・金額内区分
            K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiwakeView uchiVm = null;
            K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOUchiwakeDetail uchiDetail = null;
            K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmMeisaiView meisaiVm = null;
            K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOMeisaiDetail meiDetail = null;
            object detail = null;
            string formulaProp = null;
            string valProp = null;
            bool isTanka = false;
            string uchiKindProps = null;
            // Starts at 0 and is set only in the detail unit price branch, where it may be
            // replaced by the upper kind.
            int mototeiKbnIdx = 0;

            // Each kind appears as a code column and a name column. The code form looks up the
            // name record by int, the name form by string, both against the same name list
            // category.
            switch (colInf.ColumnName)
            {
                case "UCHIWAKE_SU_UCHI_KBN":
                case "UCHIWAKE_SU_UCHI_KBN_NM":
                    {
                        switch (colInf.ColumnName)
                        {
                            case "UCHIWAKE_SU_UCHI_KBN":
                                returnVal = K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.GetHanyoNameRecord(MitsumoriInitData.HanyoNameList, 2330, (int?)setCellVal);
                                break;
                            case "UCHIWAKE_SU_UCHI_KBN_NM":
                                returnVal = K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.GetHanyoNameRecord(MitsumoriInitData.HanyoNameList, 2330, (string)setCellVal);
                                break;
                        }
                        // Quantity kinds allow a formula only when the matched record's kind value
                        // is 2, and unit price kinds only when it is 5. Any other value, or no
                        // match, returns true so the edit goes on without the dialog.
                        if (returnVal != null && returnVal.HANYO_MEISHO_KBN == 2)
                        {
                            uchiVm = ActivePanel.DataControl.GetUchiwakeViewMainRow(cell.Position.Row, true);
                            // Picks the breakdown detail for the header's kind from the row's main
                            // view model. The three names below are taken from lambdas on that
                            // same object, so the reflective lookups after the dialog find those
                            // properties.
                            uchiDetail = uchiVm.UchiwakeDetail[header.MototeiKbn.Value];
                            detail = uchiDetail;
                            formulaProp = CommonUtility.GetPropertyName(() => uchiDetail.UCHIWAKE_SU_KEISANSHIKI);
                            valProp = CommonUtility.GetPropertyName(() => uchiDetail.UCHIWAKE_SU);
                            uchiKindProps = CommonUtility.GetPropertyName(() => uchiDetail.UCHIWAKE_SU_UCHI_KBN);


                        }
                        else
                        {
                            //計算式が許可されていない場合入力計算画面を表示しない
                            return true;
                        }
                    }
                    break;
                case "UCHIWAKE_KIN_UCHI_KBN":
                case "UCHIWAKE_KIN_UCHI_KBN_NM":
                    {
                        isTanka = true;
                        // An empty breakdown price kind carries no name record to look up, so the
                        // edit continues without a formula dialog; the quantity and detail cases
                        // let a value without a name record through the same way.
                        if (setCellVal == null || String.IsNullOrEmpty(setCellVal.ToString()))
                        {
                            return true;
                        }
                        switch (colInf.ColumnName)
                        {
                            case "UCHIWAKE_KIN_UCHI_KBN":
                                returnVal = K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.GetHanyoNameRecord(MitsumoriInitData.HanyoNameList, 780, (int?)setCellVal);
                                break;
                            case "UCHIWAKE_KIN_UCHI_KBN_NM":
                                returnVal = K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.GetHanyoNameRecord(MitsumoriInitData.HanyoNameList, 780, (string)setCellVal);
                                break;
                        }
                        // Unit price kinds use kind value 5 to mark a formula-capable choice,
                        // where quantity kinds use 2.
                        if (returnVal.HANYO_MEISHO_KBN == 5)
                        {
                            uchiVm = ActivePanel.DataControl.GetUchiwakeViewMainRow(cell.Position.Row, true);
                            uchiDetail = uchiVm.UchiwakeDetail[header.MototeiKbn.Value];
                            detail = uchiDetail;
                            formulaProp = CommonUtility.GetPropertyName(() => uchiDetail.UCHIWAKE_TN_KEISANSHIKI);
                            valProp = CommonUtility.GetPropertyName(() => uchiDetail.UCHIWAKE_TN);
                            uchiKindProps = CommonUtility.GetPropertyName(() => uchiDetail.UCHIWAKE_KIN_UCHI_KBN);
                        }
                        else
                        {
                            return true;
                        }
                    }
                    break;
                case "MEISAI_SU_UCHI_KBN":
                case "MEISAI_SU_UCHI_KBN_NM":
                    {

                        switch (colInf.ColumnName)
                        {
                            case "MEISAI_SU_UCHI_KBN":
                                returnVal = K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.GetHanyoNameRecord(MitsumoriInitData.HanyoNameList, 2340, (int?)setCellVal);
                                break;
                            case "MEISAI_SU_UCHI_KBN_NM":
                                returnVal = K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.GetHanyoNameRecord(MitsumoriInitData.HanyoNameList, 2340, (string)setCellVal);
                                break;
                        }
                        // Same rule as the breakdown quantity kinds: only a record whose kind
                        // value is 2 opens the formula dialog.
                        if (returnVal != null && returnVal.HANYO_MEISHO_KBN == 2)
                        {
                            meisaiVm = ActivePanel.DataControl.GetMeisaiViewMainRow(cell.Position.Row, true);
                            meiDetail = meisaiVm.MeisaiDetail[header.MototeiKbn.Value];
                            detail = meiDetail;
                            formulaProp = CommonUtility.GetPropertyName(() => meiDetail.MEISAI_SU_KEISANSHIKI);
                            valProp = CommonUtility.GetPropertyName(() => meiDetail.MEISAI_SU);
                            uchiKindProps = CommonUtility.GetPropertyName(() => meiDetail.MEISAI_SU_UCHI_KBN);
                        }
                        else
                        {
                            //計算式が許可されていない場合入力計算画面を表示しない
                            return true;
                        }
                    }
                    break;
                case "MEISAI_KIN_UCHI_KBN":
                case "MEISAI_KIN_UCHI_KBN_NM":
                    {
                        isTanka = true;

                        switch (colInf.ColumnName)
                        {
                            case "MEISAI_KIN_UCHI_KBN":
                                returnVal = K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.GetHanyoNameRecord(MitsumoriInitData.HanyoNameList, 790, (int?)setCellVal);
                                break;
                            case "MEISAI_KIN_UCHI_KBN_NM":
                                returnVal = K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.GetHanyoNameRecord(MitsumoriInitData.HanyoNameList, 790, (string)setCellVal);
                                break;
                        }

                        if (returnVal != null && returnVal.HANYO_MEISHO_KBN == 5)
                        {
                            meisaiVm = ActivePanel.DataControl.GetMeisaiViewMainRow(cell.Position.Row, true);
                            mototeiKbnIdx = header.MototeiKbn.Value;
                            // In view type 3 with an upper kind set, an upper row (branch number
                            // 0) takes its formula settings from the upper kind rather than the
                            // header's kind. For example, header kind 1 with upper kind 0 on an
                            // upper row selects detail index 0; a lower row stays at 1.
                            if (ActivePanel.ViewModel.ViewType == 3)
                            {
                                if (ActivePanel.UpperMototeiKbn != null)
                                {
                                    var row = ActivePanel.Spread.Rows[cell.Position.Row] as GrapeCity.Windows.SpreadGrid.SpreadBand;
                                    var kanriInf = row.Tag as K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmSpreadViewBase;
                                    // A row with no management data in its Tag aborts the edit,
                                    // because upper and lower rows can't be told apart.
                                    if (kanriInf == null)
                                    {
                                        return false;
                                    }
                                    if (kanriInf.KanriRowEdaban == 0)
                                    {
                                        //上位であれば計算設定は上位区分の情報を取得
                                        mototeiKbnIdx = ActivePanel.UpperMototeiKbn.Value;
                                    }
                                }
                            }
                            // The same index is used again when the custom input formula is set
                            // below, so the detail and its custom input stay on the same kind.
                            meiDetail = meisaiVm.MeisaiDetail[mototeiKbnIdx];
                            detail = meiDetail;
                            formulaProp = CommonUtility.GetPropertyName(() => meiDetail.MEISAI_TN_KEISANSHIKI);
                            valProp = CommonUtility.GetPropertyName(() => meiDetail.MEISAI_TN);
                            uchiKindProps = CommonUtility.GetPropertyName(() => meiDetail.MEISAI_KIN_UCHI_KBN);
                            isTanka = true;
                        }
                        else
                        {
                            //計算式が許可されていない場合入力計算画面を表示しない
                            return true;
                        }
                    }
                    break;
                default:
                    // Columns other than the eight kind columns never open the formula dialog.
                    return true;
            }
            // The dialog is owned by this window and given the active panel both in its
            // constructor and through its Panel property. Its radio buttons are preset to unit
            // price or quantity to match the edited column.
            E010_150_InputFormula formulaWin = new E010_150_InputFormula(ActivePanel);
            formulaWin.Owner = this;
            formulaWin.Panel = ActivePanel;
            if (isTanka == true)
            {
                //単価
                formulaWin.TypeTanka.IsChecked = true;
            }
            else
            {
                //数量
                formulaWin.TypeSuryo.IsChecked = true;
            }
            // The existing formula is read from the chosen detail by the property name captured
            // above and passed in as the dialog's starting text.
            string formula = detail.GetType().GetProperty(formulaProp).GetValue(detail) as string;
            // Any result other than true, such as a cancel, returns false so the edit is aborted
            // and the detail is left untouched.
            if (formulaWin.ShowDialog(formula, true) != true)
            {
                return false;
            }
            //未入力で計算式にした場合表示単位を単位に変更
            if (detail.GetType().GetProperty(uchiKindProps).GetValue(detail) == null)
            {
                // Stores the matched record's kind value (2 or 5) only when the detail has no kind
                // yet; an existing kind is kept.
                detail.GetType().GetProperty(uchiKindProps).SetValue(detail, (int?)returnVal.HANYO_MEISHO_KBN);
            }
            // Writes the dialog's formula and computed value back to the detail by reflection,
            // formula first and then the value.
            detail.GetType().GetProperty(formulaProp).SetValue(detail, formulaWin.ReturnFormula);
            detail.GetType().GetProperty(valProp).SetValue(detail, formulaWin.ReturnValue);
            // Passes the formula to the matching custom input as well, as a quantity or unit price
            // formula to match the column.
            switch (colInf.ColumnName)
            {
                case "UCHIWAKE_SU_UCHI_KBN":
                case "UCHIWAKE_SU_UCHI_KBN_NM":
                    // Indexed by the header's kind, the same kind as the detail that received the
                    // formula; the detail unit price uses the kind chosen above.
                    uchiVm.CustomInput[header.MototeiKbn.Value].SetSuryoKeisanshiki(formulaWin.ReturnFormula);
                    break;
                case "UCHIWAKE_KIN_UCHI_KBN":
                case "UCHIWAKE_KIN_UCHI_KBN_NM":
                    uchiVm.CustomInput[header.MototeiKbn.Value].SetTankaKeisanshiki(formulaWin.ReturnFormula);
                    break;
                case "MEISAI_SU_UCHI_KBN":
                case "MEISAI_SU_UCHI_KBN_NM":
                    meisaiVm.CustomInput[header.MototeiKbn.Value].SetSuryoKeisanshiki(formulaWin.ReturnFormula);
                    break;
                case "MEISAI_KIN_UCHI_KBN":
                case "MEISAI_KIN_UCHI_KBN_NM":
                    meisaiVm.CustomInput[mototeiKbnIdx].SetTankaKeisanshiki(formulaWin.ReturnFormula);
                    break;

            }
            // Reached only after the dialog was confirmed and every write above has been made.
            return true;
        }

        /// <summary>
        /// 削除処理
        /// </summary>
        /// <param name="cell">編集セル</param>
        /// <param name="colInf">列情報</param>
        /// <param name="setCellVal">編集値</param>
        /// <returns>後続処理を行うかどうか。 行う : true 行わない : false</returns>
        private async Task<bool?> isDelChild(GrapeCity.Windows.SpreadGrid.Cell cell, K_ESCOMPASS_COMMON_LIB.DataObject.DObject.DObjMitsumoriColumnInf colInf, object setCellVal)
        {
            // Returns null instead of false when the data control reports no deletion data, so
            // callers can tell this case from a refusal by the row checks.
            if ((await App.IsDelDataExistAsync(this.ActivePanel.DataControl) == false))
            {
                return null;
            }
            // The detail list view skips the row checks and always returns true once the deletion
            // data check has passed.
            if (ActivePanel.IsMeisaiIchiran)
            {
                //明細一覧はチェック処理を行わない
                return true;
            }
            // View type 3 is checked against breakdown rows and any other view type against detail
            // rows; both checks run synchronously after the await.
            if (ActivePanel.ViewModel.ViewType == 3)
            {
                return this.isDelChildUchiwake(cell, colInf, setCellVal);
            }
            else
            {
                return this.isDelChildMeisai(cell, colInf, setCellVal);
            }
        }

        /// <summary>
        /// 内訳での削除処理
        /// </summary>
        /// <param name="cell">編集セル</param>
        /// <param name="colInf">列情報</param>
        /// <param name="setCellVal">編集値</param>
        /// <returns>後続処理を行うかどうか。 行う : true 行わない : false</returns>
        private bool isDelChildUchiwake(GrapeCity.Windows.SpreadGrid.Cell cell, K_ESCOMPASS_COMMON_LIB.DataObject.DObject.DObjMitsumoriColumnInf colInf, object setCellVal)
        {
            // The row view model comes from the data control by grid row number, and its basic
            // info holds the current kind values compared below.
            K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiwakeView vm = ActivePanel.DataControl.GetUchiwakeViewByRowNo(cell.Position.Row);
            K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOUchiwakeInf kihon = vm.UchiwakeKihon;

            //新規作成行・追加行・空白行は対象外
            if (vm.KanriRowState == "N" || vm.UchiwakeKihon.UPDATE_CD == "I" || vm.UchiwakeKihon.KARAGYO_FLG == true)
            {
                return false;
            }

            //略称
            SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet hanyoName = null;

            // Only the kind column pair and the breakdown price-kind code column are examined; the
            // price-kind name column and every other column return false.
            switch (colInf.ColumnName)
            {
                case "UCHIWAKE_SHUBETSU_KBN":
                case "UCHIWAKE_SHUBETSU_KBN_NM":
                    {
                        switch (colInf.ColumnName)
                        {
                            case "UCHIWAKE_SHUBETSU_KBN":
                                // Category 50 holds the kind names; the code column looks up by
                                // int and the name column by string.
                                hanyoName = K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.GetHanyoNameRecord(MitsumoriInitData.HanyoNameList, 50, (int?)setCellVal);
                                break;
                            case "UCHIWAKE_SHUBETSU_KBN_NM":
                                hanyoName = K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.GetHanyoNameRecord(MitsumoriInitData.HanyoNameList, 50, (string)setCellVal);
                                break;
                        }
                        // Choosing the kind the row already has is no change, so false; any
                        // different kind returns true.
                        if (kihon.UCHIWAKE_SHUBETSU_KBN == hanyoName.HANYO_MEISHO_KBN)
                        {
                            return false;
                        }

                    }
                    break;
                case "UCHIWAKE_KIN_UCHI_KBN":
                    {
                        // Two kind and new value pairs return true at once: kind 3 with new value
                        // 7, and kind 0 with new value 3. The value must be a boxed int, or the
                        // cast throws InvalidCastException.
                        if (kihon.UCHIWAKE_SHUBETSU_KBN == 3)
                        {
                            if (setCellVal != null && (int)setCellVal == 7)
                                break;
                        }
                        if (kihon.UCHIWAKE_SHUBETSU_KBN == 0 && setCellVal != null && (int)setCellVal == 3)
                            break;

                        // A current cell value of 0 or 5 returns false, whatever the new value is.
                        if ((int?)cell.Value != null)
                        {
                            switch ((int?)cell.Value)
                            {
                                case 0:
                                case 5:
                                    return false;
                            }
                        }
                        // Otherwise only a new value of 0 returns true. For example, kind 1,
                        // current value 2 and new value 0 returns true, while current value 5 and
                        // new value 0 returns false at the switch above.
                        if ((int?)setCellVal == 0)
                        {
                            break;
                        }
                        // Any other new value, including null, returns false.
                        return false;
                    }
                // Every other column returns false, so true comes only from the cases above.
                default:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// 明細での削除処理
        /// </summary>
        /// <param name="cell">編集セル</param>
        /// <param name="colInf">列情報</param>
        /// <param name="setCellVal">編集値</param>
        /// <returns>後続処理を行うかどうか。 行う : true 行わない : false</returns>
        private bool isDelChildMeisai(GrapeCity.Windows.SpreadGrid.Cell cell, K_ESCOMPASS_COMMON_LIB.DataObject.DObject.DObjMitsumoriColumnInf colInf, object setCellVal)
        {
            // Uses the same exclusions as the breakdown check, applied to the detail row's basic
            // info.
            K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmMeisaiView vm = ActivePanel.DataControl.GetMeisaiViewByRowNo(cell.Position.Row);
            K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOMeisaiInf kihon = vm.MeisaiKihon;

            //新規作成行・追加行・空白行は対象外
            if (vm.KanriRowState == "N" || vm.MeisaiKihon.UPDATE_CD == "I" || vm.MeisaiKihon.KARAGYO_FLG == true)
            {
                return false;
            }

            // Only the detail price-kind code column is examined; its name column and every other
            // column return false.
            switch (colInf.ColumnName)
            {
                case "MEISAI_KIN_UCHI_KBN":
                    {
                        // Only rows whose attribute kind is 0 can return true.
                        if (kihon.MEISAI_ZOKUSEI_KBN != 0)
                        {
                            return false;
                        }
                        // A current value of 0 returns false. A null current value does not equal
                        // 0, so it falls through to the new value test.
                        if ((int?)cell.Value == 0)
                        {
                            return false;
                        }
                        // Only a new value of 0 returns true. For example, current value 5 and new
                        // value 0 returns true, and a null current value with new value 0 also
                        // returns true.
                        if ((int?)setCellVal == 0)
                        {
                            break;
                        }
                        return false;
                    }
                default:
                    // Any other column returns false, so true comes only from the price-kind case
                    // above.
                    return false;
            }
            return true;
        }
        #endregion
    }
}

#pragma warning restore 1591
