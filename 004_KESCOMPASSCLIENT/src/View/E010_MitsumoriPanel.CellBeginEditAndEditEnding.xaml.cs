/*
 * Handles the start and the commit of cell edits in the estimate grid for unit-price, rate and
 * rate-code columns. spread_CellBeginEdit resets undo state and the change marker, then saves the
 * cell's prior value in oldCellValue; for unit-price columns it also saves the row's
 * amount-breakdown kind in oldObjectValue, and under the teldalix option it may first run a modal
 * account-selection dialog on an empty breakdown row. spread_CellEditEnding validates the input,
 * sorts the edit by column and row state, and leaves its verdict in the two skip flags. Under the
 * tellador option it also asks JudgeTnRtHasuChoseiIkatsuChangeFlg whether a rate edit is a bulk
 * change and prepares the window's bulk-change settings. The static UPDATE_KAMOKUSAIMOKU_WIN_FLG
 * carries the dialog outcome from the begin handler to the ending handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;

using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Editors;

using K_ESCOMPASS_CLIENT.Model;

using K_ESCOMPASS_CLIENT_LIB.Constant;

using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

using SYMETEC_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 画面名：E010_MitsumoriPanel
    /// 概　要：見積書入力画面。
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
	{
        /// <summary>
        /// Set to true at the start of every non-cancelled spread_CellEditEnding. It stays true
        /// only when input validation fails or when the editor text equals the saved old value (as
        /// a string). Every other path clears it.
        /// </summary>
        private bool skipEditEnded = false;
        /// <summary>
        /// Cleared at the start of every non-cancelled spread_CellEditEnding. It is set to true
        /// only on the unit-price paths where the row's amount kind is 0 or 6 (also 9 for detail
        /// rows), or where no direct-input rows exist for the row's KanriNo.
        /// </summary>
        private bool skipEditEndedTanka = false;                    //単価変更フラグ
        /// <summary>
        /// Runs when a cell enters edit mode. It captures the pre-edit state that
        /// spread_CellEditEnding later compares against.
        /// </summary>
        private void spread_CellBeginEdit(object sender,
            GrapeCity.Windows.SpreadGrid.SpreadCellBeginEditEventArgs e)
        {
            GC_CLIENT_CUSTOM.KSpreadGrid sg = (GC_CLIENT_CUSTOM.KSpreadGrid)sender;
            VmUchiwakeView viewUchiwake = null;
            VmMeisaiView viewMeisai = null;
            // Undo state and the value-changed marker are reset before each edit, so nothing from
            // a previous edit carries over into this one.
            InitUndo();
            MitsumoriCalc.IsValueChanged = false;
            int r = e.CellPosition.Row;
            int c = e.CellPosition.Column;
            Cell cell = sg.Rows[r].Cells[c];
            // Saved for spread_CellEditEnding. It compares this value with the editor text and
            // restores it when a rate edit is treated as a bulk change.
            oldCellValue = cell.Value;
            DObjMitsumoriColumnHeader columnHeaderInfo =
                E010_MitsumoriCommon.GetColumnHeaderInfo(e.CellPosition.ColumnName);
            // Only the unit-price columns need extra work here; every other column stops after
            // oldCellValue is saved.
            switch (columnHeaderInfo.ItemName)
            {
                case "UCHIWAKE_TN":            //画面項目：内訳_単価
                case "UCHIWAKE_TN_KEISANSHIKI":
                    // Fetches the breakdown view for the grid row. It is dereferenced below
                    // without a null check.
                    viewUchiwake = DataControl.GetUMainViewByRowIdx(sg, r, true);
                    // 建物パック見積システムの場合
                    if (((App)(App.Current)).OptionCode == ClientConstant.OPT_CODE.teldalix
                        && (columnHeaderInfo.MototeiKbn <= 9 && columnHeaderInfo.MototeiKbn != null))
                    {
                        //属性区分が空(明細入力)の場合
                        if (viewUchiwake.UchiwakeKihon.UCHIWAKE_ZOKUSEI_KBN == null
                            || viewUchiwake.UchiwakeKihon.UCHIWAKE_ZOKUSEI_KBN == 0)
                        {
                            // 空行または新規挿入行で勘定科目が空の場合
                            if (viewUchiwake.UchiwakeKihon.SHUMOKU_CD == null &&
                              viewUchiwake.UchiwakeKihon.KAMOKU_CD == null &&
                              viewUchiwake.UchiwakeKihon.SAIMOKU_CD == null)
                            {
                                // This branch is reached only for a breakdown row with attribute
                                // kind null or 0 and no type, account or sub-account code. The
                                // default button is Cancel.
                                MessageBoxResult result = MessageBox.Show(Resource.Message.WE010_018,
                                                                Resource.Display.DLG_QUESTION, System.Windows.MessageBoxButton.OKCancel, MessageBoxImage.Warning, MessageBoxResult.Cancel);
                                if (result == MessageBoxResult.OK)
                                {
                                    // NewNodeUchiwakeInf is replaced with an empty object before
                                    // the dialog opens, so the codes copied below come only from
                                    // what is stored in it while the dialog is open.
                                    DObjKamokuSaimoku doj = new DObjKamokuSaimoku();
                                    this.NewNodeUchiwakeInf = new UdtIOUchiwakeInf();
                                    doj.BukenInf = this.BukenInfo;       //引数設定
                                    E011_010_KamokuSaimoku view = new E011_010_KamokuSaimoku(this, true);
                                    view.Owner = this.Win;
                                    view.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                                    // Opens the dialog modally; the lines below run only after it
                                    // closes. The dialog object receives this panel and the
                                    // current property info.
                                    view.ShowDialog_OPCD6(doj);
                                 
                                    //設定ダイアログでOK押下時
                                    if (view.Ret == true)
                                    {
                                        // On OK, the three code/name pairs are copied from
                                        // NewNodeUchiwakeInf onto the row's basic record.
                                        viewUchiwake.UchiwakeKihon.SHUMOKU_CD = this.NewNodeUchiwakeInf.SHUMOKU_CD;
                                        viewUchiwake.UchiwakeKihon.SHUMOKU_NM = this.NewNodeUchiwakeInf.SHUMOKU_NM;
                                        viewUchiwake.UchiwakeKihon.KAMOKU_CD = this.NewNodeUchiwakeInf.KAMOKU_CD;
                                        viewUchiwake.UchiwakeKihon.KAMOKU_NM = this.NewNodeUchiwakeInf.KAMOKU_NM;
                                        viewUchiwake.UchiwakeKihon.SAIMOKU_CD = this.NewNodeUchiwakeInf.SAIMOKU_CD;
                                        viewUchiwake.UchiwakeKihon.SAIMOKU_NM = this.NewNodeUchiwakeInf.SAIMOKU_NM;
                                        //入力した細目が建物パック見積システムの諸経費の場合
                                        if (this.NewNodeUchiwakeInf.SAIMOKU_CD == Model.Z006_LanranorCustomCommon.LANRANOR_SHOKEIHI_SAIMOKU_CD_OPCD6)
                                        {
                                            // Selecting the miscellaneous-expense sub-account
                                            // switches the row's expense calculation kind to 102.
                                            viewUchiwake.UchiwakeKihon.KEISAN_KEIHI_KBN = 102;      //計算経費区分 102:諸経費(歩掛率)

                                            //内訳経費利率をマスタ設定値に変更する
                                            foreach (var item in viewUchiwake.UchiwakeDetail)
                                            {
                                                // For each breakdown detail, looks up the category
                                                // 8770 generic-name entry whose name kind equals
                                                // that detail's MOTO_TEI_KBN. Details with no
                                                // matching entry keep their name and rate.
                                                UdtHanyoNameRet udtHanyoNameRet = this.MitsumoriInitData.HanyoNameList.Where
                                                                                                              (
                                                                                                                x => x.CATEGORY_NO == 8770
                                                                                                                                    &&
                                                                                                                 x.HANYO_MEISHO_KBN == item.Value.MOTO_TEI_KBN
                                                                                                              ).FirstOrDefault();
                                                if (udtHanyoNameRet != null)
                                                {
                                                    item.Value.UCHIWAKE_NM = this.NewNodeUchiwakeInf.SAIMOKU_NM;
                                                    // The master value is treated as a percentage:
                                                    // HANYO_NM "15" gives a rate of 0.15. decimal.Parse
                                                    // throws FormatException if the text is not numeric.
                                                    item.Value.KEISAN_KEIHI_RT = decimal.Parse(udtHanyoNameRet.HANYO_NM) / 100;
                                                }

                                            }
                                            // Raised here and consumed by spread_CellEditEnding,
                                            // which recalculates and rebuilds the grid for this
                                            // row and then clears the flag.
                                            Model.Z006_LanranorCustomCommon.UPDATE_KAMOKUSAIMOKU_WIN_FLG = true;
                                        }
                                    }
                                    else
                                    {
                                        // Reached when the dialog returns without OK. The
                                        // edit-ended handling is called directly with null sender
                                        // and args.
                                        spread_CellEditEnded(null, null);
                                    }

                                }
                                else
                                {
                                    // Reached when the user picks Cancel in the warning box; the
                                    // same direct call is made as when the dialog is not
                                    // confirmed.
                                    spread_CellEditEnded(null, null);
                                }

                            }

                        }
                    }
                    // Saves the amount-breakdown kind for the column's MototeiKbn. This line runs
                    // for every breakdown unit-price edit, whether or not the dialog was shown.
                    oldObjectValue = viewUchiwake.UchiwakeDetail[columnHeaderInfo.MototeiKbn.Value].UCHIWAKE_KIN_UCHI_KBN;
                    break;

                case "MEISAI_TN":            //画面項目：明細_単価
                case "MEISAI_TN_KEISANSHIKI":
                    viewMeisai = DataControl.GetMMainViewByRowIdx(sg, r, true);
                    // Same as the breakdown case: the detail's amount kind for the column's
                    // MototeiKbn is saved before editing.
                    oldObjectValue = viewMeisai.MeisaiDetail[columnHeaderInfo.MototeiKbn.Value].MEISAI_KIN_UCHI_KBN;
                    break;
            }
        }

        /// <summary>
        /// Runs before an edit is committed. It may cancel the commit (e.Cancel) or revert the
        /// editor's value. Every return leaves skipEditEnded and skipEditEndedTanka in their final
        /// state for this edit.
        /// </summary>
        private void spread_CellEditEnding(object sender,
            GrapeCity.Windows.SpreadGrid.SpreadCellEditEndingEventArgs e)
        {
            //編集キャンセル時は処理しない
            if (e.EditAction == SpreadEditAction.Cancel)
            {
                // A cancelled edit returns before either flag is touched, so both keep the values
                // from the previous edit.
                return;
            }
            // Starts pessimistic: skip is assumed until a branch below clears it.
            skipEditEnded = true;
            skipEditEndedTanka = false;
            Cell cell = this.spread.Rows[e.CellPosition.Row].Cells[e.CellPosition.Column];
            DObjMitsumoriColumnHeader columnHeaderInfo =
                E010_MitsumoriCommon.GetColumnHeaderInfo(e.CellPosition.ColumnName);
            // Normally taken from the column header. In view type 3 it can instead come from
            // UpperMototeiKbn.
            int? mototeiKbn = null;
            //入力値チェック
            if (!checkInputVal(cell, null, true, false))
            {
                // An invalid value blocks the commit and leaves skipEditEnded true.
                e.Cancel = true;
                return;
            }
            int r = e.CellPosition.Row;
            TextEditElement editElement = null;
            VmUchiwakeView viewUchiwake = null;
            VmMeisaiView viewMeisai = null;
            switch (columnHeaderInfo.ItemName)
            {
                case "UCHIWAKE_TN":            //画面項目：内訳_単価
                case "UCHIWAKE_TN_KEISANSHIKI":
                    viewUchiwake = DataControl.GetUchiwakeViewByRowNo(r);
                    // In view type 3, when UpperMototeiKbn is set and the row's branch number is
                    // 0, the data for this edit is read from the next row. The MototeiKbn then
                    // comes from UpperMototeiKbn rather than the column.
                    if (this.ViewModel.ViewType == 3 && this.UpperMototeiKbn != null && viewUchiwake.KanriRowEdaban == 0)
                    {
                        viewUchiwake = DataControl.GetUchiwakeViewByRowNo(r + 1);
                        mototeiKbn = this.UpperMototeiKbn;
                    }
                    else
                    {
                        mototeiKbn = columnHeaderInfo.MototeiKbn;
                    }

                    // 建物パック見積システムの諸経費の場合
                    if (((App)(App.Current)).OptionCode == ClientConstant.OPT_CODE.teldalix
                        && viewUchiwake.UchiwakeKihon.UPDATE_CD != "D"
                        && viewUchiwake.UchiwakeKihon.SAIMOKU_CD == Model.Z006_LanranorCustomCommon.LANRANOR_SHOKEIHI_SAIMOKU_CD_OPCD6)
                    {
                        // Consumes the flag raised in spread_CellBeginEdit after a
                        // miscellaneous-expense sub-account was chosen. The row is recalculated,
                        // the grid is rebuilt, the flag is cleared, and no further checks run for
                        // this edit.
                        if (viewUchiwake.UchiwakeKihon.UCHIWAKE_ZOKUSEI_KBN == 0
                            && Model.Z006_LanranorCustomCommon.UPDATE_KAMOKUSAIMOKU_WIN_FLG)
                        {
                            viewUchiwake.UchiwakeKihon.KEISAN_KEIHI_KBN = 102;      //計算経費区分 102:諸経費(歩掛率)
                            RemakeSpread();
                            Model.Z006_LanranorCustomCommon.UPDATE_KAMOKUSAIMOKU_WIN_FLG = false;
                            skipEditEnded = false;
                            return;
                        }
                    }

                    // 新規行・挿入行・属性区分が0以外の時は処理を除外する
                    if (viewUchiwake.KanriRowState == "N"
                        || viewUchiwake.UchiwakeKihon.UPDATE_CD == "I"
                        || viewUchiwake.UchiwakeKihon.UCHIWAKE_ZOKUSEI_KBN != 0)
                    {
                        // New rows, inserted rows and rows with a non-zero attribute kind skip the
                        // remaining checks but do not set the unit-price flag.
                        skipEditEnded = false;
                        return;
                    }

                    // A unit-price cell is assumed to use a text editor. This text is what the
                    // formula tests below and the final old/new comparison read.
                    editElement = (TextEditElement)((GcSpreadGrid)spread).EditElement;
                    // 以下のセルの時は処理を除外する
                    switch (columnHeaderInfo.ItemName)
                    {
                        // 内訳_単価
                        case "UCHIWAKE_TN":
                            // The plain price column uses this class's own formula test. The
                            // formula column below uses DataControl's test. In both, formula text
                            // clears skipEditEnded and returns.
                            if (isFormulaString(editElement.Text))
                            {
                                skipEditEnded = false;
                                return;
                            }

                            break;
                        case "UCHIWAKE_TN_KEISANSHIKI":
                            // 内訳_単価_計算式
                            if (DataControl.IsFormulaString(editElement.Text))
                            {
                                skipEditEnded = false;
                                return;
                            }

                            break;
                    }
                    // 列番チェック
                    UdtIOUchiwakeDetail ud = viewUchiwake.UchiwakeDetail[mototeiKbn.Value];
                    // Amount kinds 0 and 6 mark the price as directly changeable. Example: a
                    // detail with UCHIWAKE_KIN_UCHI_KBN 6 returns here with skipEditEnded false
                    // and skipEditEndedTanka true.
                    switch (ud.UCHIWAKE_KIN_UCHI_KBN)
                    {
                        case 0:
                        case 6:
                            skipEditEnded = false;
                            skipEditEndedTanka = true;      //単価変更可フラグ
                            return;
                    }

                    //明細ダイレクト入力。
                    IEnumerable<UdtIOUchiwakeDetail> list = DataControl.SelUpdateDirectUchiwake(viewUchiwake.KanriNo);
                    // With no direct-input rows for this KanriNo, the price is again treated as
                    // directly changeable. Otherwise the edit falls through to the final old/new
                    // comparison.
                    if (list.Count() == 0)
                    {
                        skipEditEnded = false;
                        skipEditEndedTanka = true;      //単価変更可フラグ
                        return;
                    }
                    break;

                case "MEISAI_TN":
                //画面項目：明細_単価
                // 明細_単価_計算式
                case "MEISAI_TN_KEISANSHIKI":
                    // The detail-row path mirrors the breakdown path: the same view-type-3 row
                    // shift, row-state exclusion and formula checks.
                    viewMeisai = DataControl.GetMeisaiViewByRowNo(r);
                    if (this.ViewModel.ViewType == 3 && this.UpperMototeiKbn != null && viewMeisai.KanriRowEdaban == 0)
                    {
                        viewMeisai = DataControl.GetMeisaiViewByRowNo(r + 1);
                        mototeiKbn = this.UpperMototeiKbn;
                    }
                    else
                    {
                        mototeiKbn = columnHeaderInfo.MototeiKbn;
                    }

                    // 新規行・挿入行・属性区分が0以外の時は処理を除外する
                    if (viewMeisai.KanriRowState == "N"
                        || viewMeisai.MeisaiKihon.UPDATE_CD == "I"
                        || viewMeisai.MeisaiKihon.MEISAI_ZOKUSEI_KBN != 0)
                    {
                        skipEditEnded = false;
                        return;
                    }

                    // 列番
                    UdtIOMeisaiDetail md = viewMeisai.MeisaiDetail[mototeiKbn.Value];
                    // The detail record md was taken before the formula checks, so the amount kind
                    // tested below belongs to the row chosen by the view-type-3 rule.
                    editElement = (TextEditElement)((GcSpreadGrid)spread).EditElement;
                    switch (columnHeaderInfo.ItemName)
                    {
                        // 明細_単価
                        case "MEISAI_TN":
                            if (isFormulaString(editElement.Text))
                            {
                                skipEditEnded = false;
                                return;
                            }

                            break;
                        case "MEISAI_TN_KEISANSHIKI":
                            //明細_単価_計算式
                            if (DataControl.IsFormulaString(editElement.Text))
                            {
                                skipEditEnded = false;
                                return;
                            }

                            break;
                    }

                    //元定区分が0の場合、科目・名称・摘要をクリア
                    if (((App)(App.Current)).OptionCode == ClientConstant.OPT_CODE.brateno)
                    {
                        // Under the brateno option, editing the price with MototeiKbn 0 clears the
                        // account, name and note codes and sets the comment color to -1. This
                        // happens before the amount-kind check, so it applies whichever way that
                        // check goes.
                        if (mototeiKbn == 0)
                        {
                            viewMeisai.MeisaiKihon.KAMOKU_CD = null;
                            viewMeisai.MeisaiKihon.MEISHO_CD = null;
                            viewMeisai.MeisaiKihon.TEKIYO_CD = null;
                            viewMeisai.MeisaiKihon.MEISAI_COMMENT_COLOR = -1;
                        }
                    }

                    // 列番チェック
                    switch (md.MEISAI_KIN_UCHI_KBN)
                    {
                        // Detail rows also accept kind 9 as directly changeable, which the
                        // breakdown path does not.
                        case 0:
                        case 6:
                        case 9:
                            skipEditEnded = false;
                            skipEditEndedTanka = true;      //単価変更可フラグ
                            return;
                    }

                    //明細ダイレクト入力。
                    IEnumerable<UdtIOMeisaiDetail> meisaiList = DataControl.SelUpdateDirectMeisai(viewMeisai.KanriNo);
                    // As for breakdown rows: no direct-input detail rows means a direct price
                    // change, and the edit returns with the unit-price flag set.
                    if (meisaiList.Count() == 0)
                    {
                        skipEditEnded = false;
                        skipEditEndedTanka = true;      //単価変更可フラグ
                        return;
                    }
                    break;

                // Quantity-rate, price-rate and first-level price-multiplier columns share one
                // path. It applies only under the tellador option when the column's MototeiKbn is
                // 1.
                case "UCHIWAKE_SU_RT":
                //画面項目：内訳_数量率
                case "MEISAI_SU_RT":
                //画面項目：明細_数量率
                case "UCHIWAKE_TN_RT":
                //画面項目：内訳_単価率
                case "TNKA_KAKE_RT":
                    //画面項目：1階層_単価掛
                    // ---------------------マルチ単価見積 -----↓
                    if (((App)(App.Current)).OptionCode != ClientConstant.OPT_CODE.tellador
                        || columnHeaderInfo.MototeiKbn != 1)
                    {
                        // Outside that case, editElement stays null, so the final comparison
                        // cannot match and skipEditEnded ends false.
                        break;
                    }

                    {
                        // A quantity-rate edit always counts as a change. A price-rate edit counts
                        // only when the editor's number differs from oldCellValue read as a
                        // decimal.
                        bool tankaChanged = false;
                        // If the saved value was not a decimal, oldVal is null. Any non-null
                        // number typed in then counts as a change.
                        decimal? oldVal = this.oldCellValue as decimal?;
                        NumberEditElement numberEditElement = ((GcSpreadGrid)spread).EditElement as NumberEditElement;

                        if (columnHeaderInfo.ItemName == "UCHIWAKE_SU_RT" || columnHeaderInfo.ItemName == "MEISAI_SU_RT")
                        {
                            //数量率の場合は「一括変更フラグ」を「ON」とする。
                            tankaChanged = true;
                        }
                        else
                        {
                            //変更後の値が選択セルの更新前の値と異なるときは「一括変更フラグ」を「ON」、一致するときは「一括変更フラグ」を「OFF」とする。
                            if (numberEditElement.Value != oldVal)
                            {
                                tankaChanged = true;
                            }
                        }

                        //算歩(数量単価)区分の算出
                        E010_010_InputMitsumori.SURYO_TANKA_KBN? selectColKbn = null;

                        // The quantity/price kind passed to the bulk-change check follows the same
                        // column split as the change flag.
                        if (columnHeaderInfo.ItemName == "UCHIWAKE_SU_RT" || columnHeaderInfo.ItemName == "MEISAI_SU_RT")
                        {
                            selectColKbn = E010_010_InputMitsumori.SURYO_TANKA_KBN.SURYO;
                        }
                        else
                        {
                            selectColKbn = E010_010_InputMitsumori.SURYO_TANKA_KBN.TANKA;
                        }

                        //ヘッダ情報からフラグが「ON」になるパターンを判定する
                        //複数行を一括で数量率もしくは単価率を変更する パターン	
                        System.Nullable<bool> u_changeFlg = JudgeTnRtHasuChoseiIkatsuChangeFlg(e.CellPosition, tankaChanged, selectColKbn);
                        //複数行を一括で数量率もしくは単価率を変更する パターンの場合
                        if (u_changeFlg == true)
                        {
                            //一括変更が数量か単価かを判定して、入力値を退避してもとの値をセットする
                            if (columnHeaderInfo.ItemName == "UCHIWAKE_SU_RT" || columnHeaderInfo.ItemName == "MEISAI_SU_RT")
                            {
                                // For a bulk quantity change, the typed value is taken aside and
                                // the editor is put back to its old value. The typed value then
                                // goes into the window's quantity-link parameters.
                                Win.SuryoTanKaKbn = E010_010_InputMitsumori.SURYO_TANKA_KBN.SURYO;      //数量用

                                //入力したデータ取得
                                NumberEditElement newNumberEitElement = ((GcSpreadGrid)spread).EditElement as NumberEditElement;
                                decimal? newVal = newNumberEitElement.Value;
                                // Converts the percentage typed in to a factor: 120 becomes 1.2,
                                // and an empty entry stays null.
                                decimal? frm_rendo_kake_rt = (newVal == null) ? null : newVal / 100;

                                //もとに戻す
                                newNumberEitElement.Value = oldVal;

                                //端数調整画面で設定した丸め桁数及び端数区分を取得する
                                int? digit = null;
                                int? marumeKbn = null;
                                // Rounding digits and rounding kind are read from the cell
                                // rounding window only while it is loaded; it is then closed.
                                // Without it, both stay null.
                                if (HasuWindow_Cell != null && HasuWindow_Cell.IsLoaded == true)
                                {
                                    digit = HasuWindow_Cell.vm.SU_digit;
                                    marumeKbn = HasuWindow_Cell.vm.SU_marumeKbn;

                                    HasuWindow_Cell.Close();
                                }
                                // UCHIWAKE_SU_RT builds the single parameter from the breakdown
                                // row's number. Every other column reaching here (MEISAI_SU_RT)
                                // uses the detail row's number.
                                switch (columnHeaderInfo.ItemName)
                                {
                                    case "UCHIWAKE_SU_RT":
                                        {
                                            VmUchiwakeView uchiwakeView = DataControl.GetUchiwakeViewByRowNo(r);
                                            Win.SuryoRendoPrm = new UdtChangeWarikakePrm[]
                                            {
                                                new UdtChangeWarikakePrm{UCHIWAKE_NO = uchiwakeView.UchiwakeKihon.UCHIWAKE_NO,
                                                                                        FRM_KAKE_RT = frm_rendo_kake_rt,
                                                                                        MARUME_SHOSU_KETA_KBN = digit,
                                                                                        MARUME_KBN = marumeKbn},
                                            };
                                        }
                                        break;

                                    default:
                                        {
                                            VmMeisaiView meisaiView = DataControl.GetMeisaiViewByRowNo(r);
                                            Win.SuryoRendoPrm = new UdtChangeWarikakePrm[]
                                            {
                                                new UdtChangeWarikakePrm{MEISAI_NO = meisaiView.MeisaiKihon.MEISAI_NO,
                                                                                        FRM_KAKE_RT = frm_rendo_kake_rt,
                                                                                        MARUME_SHOSU_KETA_KBN = digit,
                                                                                        MARUME_KBN = marumeKbn},
                                            };
                                        }
                                        break;
                                }
                            }
                            else
                            {
                                // For a bulk price-rate change, only the window's kind is set. The
                                // editor keeps the typed value and no link parameters are built
                                // here.
                                Win.SuryoTanKaKbn = E010_010_InputMitsumori.SURYO_TANKA_KBN.TANKA;      //単価用
                            }
                        }
                        else if (u_changeFlg == false)
                        {
                            // A false verdict (as opposed to null) restores the editor to the
                            // pre-edit value and closes the rounding window if it is open. A null
                            // verdict leaves both alone.
                            NumberEditElement newNumberEitElement = ((GcSpreadGrid)spread).EditElement as NumberEditElement;
                            newNumberEitElement.Value = this.oldCellValue as decimal?;

                            if (HasuWindow_Cell != null && HasuWindow_Cell.IsLoaded == true)
                            {
                                HasuWindow_Cell.Close();
                            }
                        }
                    }
                    // This path leaves editElement null, so it always ends with skipEditEnded
                    // false.
                    break;
                    // ---------------------マルチ単価見積 -----↑

                case "TEI_KAKERITSU_CD":
                    //画面項目：明細_率区分

                    viewMeisai = DataControl.GetMeisaiViewByRowNo(r);
                    // Rate-code cells use a text editor. The value compared below is read from
                    // textEditElem, while the restore writes back through editElement.
                    editElement = (TextEditElement)((GcSpreadGrid)this.spread).EditElement;

                    string value = editElement == null ? string.Empty : textEditElem.Text;
                    if (value == null) value = string.Empty;
                    // Both sides are trimmed before comparing, and a null stored code counts as
                    // empty. So " A1 " typed over a stored "A1" counts as unchanged.
                    string inputValue = value.Trim();
                    string oldValue = (viewMeisai.MeisaiKihon.TEI_KAKERITSU_CD??string.Empty).Trim();
                    if (oldValue == inputValue)
                    {
                        // On no change, the marker is cleared and the editor text is reset to the
                        // stored code, dropping any surrounding spaces that were typed.
                        this.changedTeikaKakeritsuCd = false;

                        viewMeisai.MeisaiKihon.TEI_KAKERITSU_CD = viewMeisai.MeisaiKihon.TEI_KAKERITSU_CD;

                        if (editElement != null)
                        {
                            editElement.Text = viewMeisai.MeisaiKihon.TEI_KAKERITSU_CD;
                        }
                    }
                    else
                    {
                        // A real change is recorded in changedTeikaKakeritsuCd. The skip flag is
                        // then cleared and the final comparison below still runs.
                        this.changedTeikaKakeritsuCd = true;
                    }

                    skipEditEnded = false;
                    break;
                default:

                    // Columns not listed above always clear the skip flag.
                    skipEditEnded = false;
                    return;
            }
            // Any non-string old value (for example a decimal unit price) is compared as an empty
            // string. An old value of 1500 against editor text "1500" therefore does not match.
            string seCell = oldCellValue as string;
            seCell = (seCell == null) ? string.Empty : seCell; 
            // Only a text editor whose text equals the saved old string sets the skip flag back to
            // true.
            if (editElement != null && seCell == editElement.Text)
            {
                skipEditEnded = true;
                return;
            }

            // Reached when the editor text differs from the old value, or when there was no text
            // editor to compare.
            skipEditEnded = false;
        }
	
	
		/// <summary>
		/// Wraps the breakdown view and detail view for the edited grid row into one-element
		/// sequences, then passes them to JudgeTnRtHasuChoseiIkatsuChange with the change flag and
		/// quantity/price kind. The fifth argument is null and the sixth is true. The nullable
		/// result is three-way for the caller: true means treat the edit as a bulk change, false
		/// means revert the editor, and null leaves the editor unchanged.
		/// </summary>
		public System.Nullable<bool> JudgeTnRtHasuChoseiIkatsuChangeFlg(GrapeCity.Windows.SpreadGrid.CellPosition position, bool tankaRtChangedFlg, System.Nullable<K_ESCOMPASS_CLIENT.View.E010_010_InputMitsumori.SURYO_TANKA_KBN> selectColKbn)
		{
			int row = position.Row;
			K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiwakeView u_sg = null;
			// Each view is looked up only when the corresponding collection exists. Otherwise that
			// sequence holds a single null element rather than being empty.
			if (this.DataControl.UchiwakeView != null)
			{
				bool u_isView = true;
				u_sg = this.DataControl.GetUMainViewByRowIdx(this.spread, row, u_isView);
			}
			System.Collections.Generic.IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiwakeView> u_views = (new K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiwakeView[]
			{
				u_sg
			});
			K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmMeisaiView m_sg = null;
			if (this.DataControl.MeisaiView != null)
			{
				bool m_isView = true;
				m_sg = this.DataControl.GetMMainViewByRowIdx(this.spread, row, m_isView);
			}
			System.Collections.Generic.IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmMeisaiView> m_views = (new K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmMeisaiView[]
			{
				m_sg
			});
			return this.JudgeTnRtHasuChoseiIkatsuChange(u_views, m_views, tankaRtChangedFlg, selectColKbn, null, true);
		}
	}
}
