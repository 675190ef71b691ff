// The other version's members of E010_KamokubetsuControl.
// They are written against another framework (SymetecDialog, TreeFunk, CommonproUtil, KamokubetsuUtil, TreeDataConstructor;
// the WsAccessor/WS_IKamokubetsuMitsumori service client; the eosapi Api* classes and StatusMessage; Panel.WsAccessMitsumori
// with the Tbl* table names of another product) and repeat jobs that the program's own pieces do; nothing in the build
// calls them, so this file stays out of the build. The program member doing each job:
//     kamokuWarikakeFunc                      -> kamokuWarikakeFunc (.KamokuWarikakeFunc), which the
//                                                E010_010_KamokubetsuUpdate command calls
//     ChangeToKamokubetsuAsync                -> ChangeKamokubetsuAsync (.ChangeKamokubetsuAsync), which
//                                                ChangeToKamokubetsuAsync (.UndoRedo) calls
//     ChangeToKamokubetsuBeforeAsync, ChangeToKamokubetsuAfterAsync -> the members of the same names in .ChangeKamokubetsuAsync
//     ChangeToNormalAsync with its local ResetMeisiTreeForGamen -> ChangeToNormalAsync (.ChangeToNormalAsync)
//     resetKamokubetsuTree                    -> resetKamokubetsuTree (.ChangeToNormalAsync)
//     SaveKamokubetsuData, SaveKamokubetsuShitamiData -> the same members in .SaveKamokubetsuData, which write
//                                                through writeKamokubetsuMeisaiAsync (.WriteKamokubetsuDataAsync) and
//                                                writeShitaMitsumoriAsync (.HeaderFormShowAsync)
//     writeShitaMitsumoriAsync(prm), writeShitaMitsumoriData -> writeShitaMitsumoriAsync (.HeaderFormShowAsync,
//                                                E010_Mitsumori.svc/WriteKamokubetsuShitaMitsumoriData)
//     KamokuHaitaLockAsync, kamokuHaitaMultiLockAsync -> the members of the same names in .SetKamokubetsuCommentColor
//     KamokuHaitaUnLockAsync, ChangeKamokubetsuModeAsync, getKamokubetsuMeisaiTreeAsync, getShukeiDataAsync,
//     getKamokubetsuMeisaiListAsync, getShukeiSimDataAsync -> the members of the same names in .ChangeKamokubetsuModeAsync
//     getKamokubetsuSimulationDataAsync, getKaomkubetsuSimuDetaAsync -> the members of the same names in
//                                                .WriteKamokubetsuDataAsync
//     getKamokubetsuShitaDataAsync (both forms), getKamokubetsuMeisaiTekiyoList, getKamokubetsuDataAsync,
//     writeKamokubetsuMeisaiAsync, WriteKamokubetsuDataAsync -> the members of the same names in .WriteKamokubetsuDataAsync
//     getKamokubetsuSelectedMeisaiListAsync, getShukeiShitaDataAsync, getShitaKamokubetsuSelectedMeisaiListAsync,
//     GetShitaKamokuGyoshaDetail              -> the members of the same names in .TreeChanged
//     cellDoubleClickActionAsync              -> cellDoubleClickActionAsync (.CellDoubleClickActionAsync), which
//                                                Spread_PreviewMouseDoubleClick (.SpreadEditEvents) calls; the two
//                                                have the same signature, so both cannot be built
using System;
using System.Linq;
using K_ESCOMPASS_CLIENT.View;
using System.Threading.Tasks;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_COMMON_LIB.Common;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModelUtil;
using K_ESCOMPASS_COMMON_LIB.DataRelated;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using static K_ESCOMPASS_COMMON_LIB.Common.GeneralUtil;
using GC_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;
using BRATEFEN.Control;
using BRATEFEN.DataRelated;
using BRATEFEN.Dialog;
using SymetecCommonDataRelated = BRATEFEN.DataRelated;
using SymetecCommonUtil = BRATEFEN.Common;
using SymetecDialog = BRATEFEN.Dialog;
using SpreadIndex = K_ESCOMPASS_CLIENT.Model.E010_MitsumoriDataControl.SpreadIndex;
using KYOEI_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.Service;
using KYOEI_CLIENT_CUSTOM;
using KYOEI_COMMON_LIB.DataObject.ViewModel;
using KYOEI_COMMON_LIB.Service;
using KYOEI_COMMON_LIB.Utility;
using System.Windows.Media;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using SYMETEC_CLIENT_CUSTOM.eDbManager;
using SYMETEC_CLIENT_CUSTOM.eosapiManager;
using SYMETEC_CLIENT_CUSTOM.Event;
using BRATEFEN.eosapi.vManager;
using BRATEFEN.eosapi.cManager;
using BRATEFEN.Functions;
using BRATEFEN.Utility;
using BRATEFEN.View;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.Messaging;
using SYMETEC_COMMON_LIB.Functions.Additional;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_COMMON_LIB.Event;
using SYMETEC_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.eosapi;
using K_ESCOMPASS_COMMON_LIB.eosapi.vManager;
using K_ESCOMPASS_COMMON_LIB.eosapi.cManager;
using K_ESCOMPASS_COMMON_LIB.eosapi.uManager;
using K_ESCOMPASS_COMMON_LIB.Utility;
using System.ComponentModel;
using System.Data;
using Infragistics.Windows.DockManager;
using Infragistics.Windows.DockManager.Events;
using BRATEFEN.DataAccess;
using CmCast = SYMETEC_CLIENT_CUSTOM.CastCommon;
using UdtGyosha = K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtGyosha;
using UdtHanyoNameRet = SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet;
using CommonUtility = SYMETEC_COMMON_LIB.Utility.CommonUtility;
using K_ESCOMPASS_COMMON_LIB.Define;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.ModelUserType;
using BRATEFEN.Define;
using SYMETEC_COMMON_LIB.DataObject.WebService;
using SymetecSystem.Framework.Excel;
using System.Xml.Serialization;
using System.Xml.Schema;
using Infragistics.Windows.Controls;
using K_ESCOMPASS_CLIENT.ModelSearchHist;
using mitsumori = SYMETEC_CLIENT_CUSTOM.GlobalMethods.mitsumori;
using System.Text;
using System.Windows.Input;
using Microsoft.VisualBasic;
using K_ESCOMPASS_CLIENT.Properties;
using GrapeCity.Windows.SpreadGrid.Editors;
using SYMETEC_COMMON_LIB.Exceptions;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class E010_KamokubetsuControl
    {
        // ---- kamokuWarikakeFunc ----
        /// <summary>
        /// 科目輻輳
        /// </summary>
        public async Task<bool> kamokuWarikakeFunc()
        {
            // kamokuWarikakeFunc handles one total row. It adds up the split amounts into sogokei
            // and then queues one action on Panel.executeTask. That action rewrites the frame's
            // six amount cells, renumbers the group cells of the frame's material rows, refreshes
            // the spread and pushes the values back to the data source. Finally the method marks
            // the screen as updated and restores the captured spread index. Any exception in this
            // body is passed to CommonproUtil.UnHandledException and gives false; true means the
            // whole sequence ran.
            try
            {
                // The returned list holds the positions of the total rows the operation targets.
                // Only a single position may go on, because every later step writes into one row
                // index.
                var pList = getMeisaiRowPositionList();
                //合計行複数NG
                if (pList.Count > 1)
                {
                    // With two or more total rows the user sees the warning and the method returns
                    // false before sogokei, the spread or the update flag is touched.
                    new SymetecDialog.Warning(C_MSGBOX_MSG.MSG033E_MULTIPLE_DATA_CANNOT_ENTERED).ShowDialog();
                    return false;
                }
                //合計行
                var row = pList.First();
                //数量・単価を合計行に輻輳入力する
                var sum = SumWarikakeKingaku(this.Spread, row);
                // sogokei is keyed by the spread row index. This first value is only provisional:
                // the queued action overwrites the same key with each non-null amount it writes.
                sogokei[row] = sum;
                //SpreadIndex
                var sIndex = this.Panel.DataControl.GetSpreadIndex(this.Spread);
                //輻輳元が科目別明細を帳票単位とする行の場合、金額 ※科目別明細を帳票単位としない場合、数量・単価の値は、科目確認明細に反映されない
                List<Action> warikakeProc = new List<Action>();

                // The action is built now but runs later, inside Panel.executeTask. So the spread
                // index captured just above reflects the state before any cell is rewritten, and
                // SetSpreadIndex can restore it afterwards.
                warikakeProc.Add(() =>
                {
                    // The frame comes from the active cell, not from the total row, so the user's
                    // cursor position picks which frame's columns are rewritten. Example: frame 3
                    // gives the prefix COL_KAMOKUBETSU__MEISAI_KG + "03" + "__".
                    var frameNo = Panel.FindFrameNoOnCell(Spread.ActiveCell.Row, Spread.ActiveCell.Column);
                    var SOGOKEI_CELL_COL_KINGAKU = ShohinDetailUtil.COL_KAMOKUBETSU__MEISAI_KG + frameNo.ToString().PadLeft(2, '0') + "__";

                    //集計
                    var reader = new DataReader<IEnumerable<UdtKamokubetsuMeisaiListRet>>(MeisaiData);
                    // The whole of MeisaiData is read through DataReader so that saitekika sees
                    // every detail row, not just the rows shown in the current frame.
                    var read = reader.ReadToEnd();
                    // calc is indexed 0 to 5 below. Index i feeds the column whose suffix is i + 1
                    // padded to two digits.
                    var calc = TreeFunk.saitekika(TreeFunk.One, read, SOGOKEI_CELL_COL_KINGAKU);

                    // The cells are written into Panel.SpdResult, while the refresh and the spread
                    // index at the end use this.Spread. When SpdResult is null the six amount
                    // writes are skipped entirely.
                    GC_CLIENT_CUSTOM.KSpreadGrid ActiveSpread = Panel.SpdResult;
                    if (ActiveSpread != null)
                    {
                        // Six slots are written. Example with prefix P: i = 0 writes column P +
                        // "01", and i = 5 writes column P + "06".
                        for (int i = 0; i < 6; i++)
                        {
                            var cellValue = calc[i];
                            var columnName = SOGOKEI_CELL_COL_KINGAKU + (i + 1).ToString().PadLeft(2, '0');
                            // ToDecimalOrNull decides which slots get written. A slot whose
                            // calculated value gives null keeps its old cell content and leaves
                            // sogokei alone.
                            var decCellValue = ConvertUtil.ToDecimalOrNull(cellValue);
                            if (decCellValue == null)
                            {
                                // Skipping here means a slot that saitekika could not compute is
                                // left as the user last saw it, rather than being blanked.
                                continue;
                            } else
                            {
                                // Each written slot also overwrites sogokei[row]. The key
                                // therefore ends with the last non-null slot: if slot 06 is null
                                // and slot 05 is 1200, sogokei[row] becomes 1200.
                                Panel.DataControl.SetSpreadCellValue(ActiveSpread, row, columnName, decCellValue);
                                sogokei[row] = decCellValue;
                            }
                        }
                    }

                    // The second pass goes through the same six slots and reads each slot's remark
                    // kind to decide which group number column, if any, to rebuild.
                    string koushiName = ShohinDetailUtil.COL_KAMOKUBETSU;
                    for (var i = 1; i <= 6; i++)
                    {
                        // Example for frame 3, slot 1: COL_KAMOKUBETSU + "03" + "__" + "01" + "_"
                        // + COL_KAMOKUBETSU_REMARKS.
                        var columnName = koushiName + frameNo.ToString().PadLeft(2, '0') + "__" + i.ToString().PadLeft(2, '0') + "_" + ShohinDetailUtil.COL_KAMOKUBETSU_REMARKS;
                        // The value returned by this three-argument SetSpreadCellValue call on the
                        // total row is converted with ConvertUtil.ToInt and compared with the
                        // remark kinds below. Any other kind changes nothing for that slot.
                        var kbnN = ConvertUtil.ToInt(Panel.DataControl.SetSpreadCellValue(ActiveSpread, row, columnName));

                        // For this kind, material rows of the frame that share a kamoku code but
                        // come from different estimate sheets are given a shared number in the
                        // SAIHINTASHA_GROUP_NO column.
                        if (kbnN == C_KAMOKUBETSU_REMARKS_KBN.SAIHINTASHA)
                        {
                            // The dictionary maps an index into MaterialRowPositionList to its
                            // group number. Index, not spread row, is the key, and it is
                            // translated back to a spread row only when the values are written.
                            Dictionary<int, decimal?> tkLst = new Dictionary<int, decimal?>();
                            tkLst.Clear();
                            // getMaterialRowPositionList gives the frame's material rows. Only the
                            // RowNo values are kept, in list order, so position k in each list
                            // below refers to the same spread row.
                            var MaterialRowPositionList = getMaterialRowPositionList(frameNo).Select(n => n.RowNo).ToList();

                            // KOUSHI_2 is the frame prefix without a slot number. Every column
                            // read below is KOUSHI_2 + "__" + a field name, so these reads are per
                            // frame rather than per slot.
                            string KOUSHI_2 = ShohinDetailUtil.COL_KAMOKUBETSU + frameNo.ToString().PadLeft(2, '0');
                            // The four lists are parallel: entry j of each holds the amount,
                            // remark kind, kamoku code and estimate sheet value of material row j.
                            var MEISAI_KINGAKU_NN = Panel.DataControl.GetFrameCellValueList(ActiveSpread, MaterialRowPositionList, KOUSHI_2 + "__" + ShohinDetailUtil.COL_KAMOKUBETSU_MEISAI_KINGAKU);
                            var REMARK_KBN_NN = Panel.DataControl.GetFrameCellValueList(ActiveSpread, MaterialRowPositionList, KOUSHI_2 + "__" + ShohinDetailUtil.COL_KAMOKUBETSU_REMARKS);
                            var KAMOKU_NN = Panel.DataControl.GetFrameCellValueList(ActiveSpread, MaterialRowPositionList, KOUSHI_2 + "__" + ShohinDetailUtil.COL_KAMOKUBETSU_CODE);
                            var MITSUMORISHO_NN = Panel.DataControl.GetFrameCellValueList(ActiveSpread, MaterialRowPositionList, KOUSHI_2 + "__" + ShohinDetailUtil.COL_KAMOKUBETSU_REMARKS2);

                            for (var j = 0; j < MEISAI_KINGAKU_NN.Count(); j++)
                            {
                                // A row whose amount fails CheckDec (result -1) is skipped as row
                                // j. It can still be matched as row h by another row, because the
                                // inner loop does not check the amount.
                                if (new Calc().CheckDec(MEISAI_KINGAKU_NN[j]) == -1)
                                {
                                    continue;
                                }
                                // The counter restarts for each row j. Only a positive count makes
                                // j itself a member of a group.
                                var tkGrpNo = 0;
                                // Row h pairs with row j when it is a different row, has the same
                                // kamoku code and a different estimate sheet value, and row j's
                                // own remark kind is this branch's kind.
                                for (var h = 0; h < MEISAI_KINGAKU_NN.Count(); h++)
                                {
                                    if (j != h)
                                    {
                                        if ((KAMOKU_NN[j] == KAMOKU_NN[h]) &&
                                            (REMARK_KBN_NN[j] == C_KAMOKUBETSU_REMARKS_KBN.SAIHINTASHA.ToString()))
                                        {
                                            if ((MITSUMORISHO_NN[j] != MITSUMORISHO_NN[h]))
                                            {
                                                // The count grows when the dictionary is empty or
                                                // when the entry at position h of its enumeration
                                                // has the value 0. Example: rows 0 and 1 share a
                                                // kamoku code and differ in sheet, and only row 0
                                                // has this remark kind. Then j = 0 and h = 1 find an
                                                // empty dictionary, the count becomes 1, and entry 1
                                                // is set to 1.
                                                if ((tkLst.Count == 0) || (tkLst.ElementAt(h).Value == 0))
                                                {
                                                    tkGrpNo += 1;
                                                }
                                                tkLst[h] = tkGrpNo;
                                            }
                                        }
                                    }
                                }
                                if (0 < tkGrpNo)
                                {
                                    // In the example above, row 0 gets group 1 here as well. Both
                                    // material rows are then written with group number 1.
                                    tkLst[j] = tkGrpNo;
                                }

                            }
                            // The total row's group cell is blanked first. The loop below writes
                            // group numbers only into material rows, so a number left over from an
                            // earlier run would otherwise remain on the total row.
                            Panel.DataControl.SetSpreadCellValue(ActiveSpread, row,
                                KOUSHI_2 + "__" + C_KAMOKUBETSU_MEISAI2.SAIHINTASHA_GROUP_NO,
                                "");
                            foreach (var item in tkLst)
                            {
                                // item.Key is an index into MaterialRowPositionList, so entry 1 is
                                // written to the spread row stored at MaterialRowPositionList[1].
                                Panel.DataControl.SetSpreadCellValue(ActiveSpread, MaterialRowPositionList[item.Key],
                                    KOUSHI_2 + "__" + C_KAMOKUBETSU_MEISAI2.SAIHINTASHA_GROUP_NO,
                                    item.Value);
                            }
                        }
                        else if (kbnN == C_KAMOKUBETSU_REMARKS_KBN.MAKER)
                        {
                            // For this kind, rows form a group only when the kamoku code and the
                            // name column both match and the estimate sheets differ. The result
                            // goes to the SYOHIN_GROUP_NO column.
                            Dictionary<int, decimal?> tkLst2 = new Dictionary<int, decimal?>();
                            tkLst2.Clear();
                            var MaterialRowPositionList = getMaterialRowPositionList(frameNo).Select(n => n.RowNo).ToList();
                            string KOUSHI_2 = ShohinDetailUtil.COL_KAMOKUBETSU + frameNo.ToString().PadLeft(2, '0');

                            var MEISAI_KINGAKU_NN = Panel.DataControl.GetFrameCellValueList(ActiveSpread, MaterialRowPositionList, KOUSHI_2 + "__" + ShohinDetailUtil.COL_KAMOKUBETSU_MEISAI_KINGAKU);
                            var REMARK_KBN_NN = Panel.DataControl.GetFrameCellValueList(ActiveSpread, MaterialRowPositionList, KOUSHI_2 + "__" + ShohinDetailUtil.COL_KAMOKUBETSU_REMARKS);
                            var KAMOKU_NN = Panel.DataControl.GetFrameCellValueList(ActiveSpread, MaterialRowPositionList, KOUSHI_2 + "__" + ShohinDetailUtil.COL_KAMOKUBETSU_CODE);
                            // This list is the one extra match key compared with the previous
                            // branch. It is read from COL_KAMOKUBETSU_NAME of the same frame.
                            var MAKER_NN = Panel.DataControl.GetFrameCellValueList(ActiveSpread, MaterialRowPositionList, KOUSHI_2 + "__" + ShohinDetailUtil.COL_KAMOKUBETSU_NAME);
                            var MITSUMORISHO_NN = Panel.DataControl.GetFrameCellValueList(ActiveSpread, MaterialRowPositionList, KOUSHI_2 + "__" + ShohinDetailUtil.COL_KAMOKUBETSU_REMARKS2);

                            for (var j = 0; j < MEISAI_KINGAKU_NN.Count(); j++)
                            {
                                // As in the previous branch, rows whose amount fails CheckDec do
                                // not start a group but can still be matched as row h.
                                if (new Calc().CheckDec(MEISAI_KINGAKU_NN[j]) == -1)
                                {
                                    continue;
                                }
                                var tkGrpNo = 0;
                                for (var h = 0; h < MEISAI_KINGAKU_NN.Count(); h++)
                                {
                                    if (j != h)
                                    {
                                        // All four conditions sit in one test here, including the
                                        // check on row j's remark kind. Swapping any one of them
                                        // changes which rows share a number.
                                        if ((KAMOKU_NN[j] == KAMOKU_NN[h]) &&
                                            (MAKER_NN[j] == MAKER_NN[h]) &&
                                            (REMARK_KBN_NN[j] == C_KAMOKUBETSU_REMARKS_KBN.MAKER.ToString()) &&
                                            (MITSUMORISHO_NN[j] != MITSUMORISHO_NN[h]))
                                        {
                                            // Same counting rule as in the previous branch: the
                                            // count grows when the dictionary is empty, or when
                                            // its entry at enumeration position h has the value 0.
                                            if ((tkLst2.Count == 0) || (tkLst2.ElementAt(h).Value == 0))
                                            {
                                                tkGrpNo += 1;
                                            }
                                            tkLst2[h] = tkGrpNo;
                                        }
                                    }
                                }
                                if (0 < tkGrpNo)
                                {
                                    tkLst2[j] = tkGrpNo;
                                }

                            }
                            // Blanking the total row's SYOHIN_GROUP_NO keeps a stale number from
                            // surviving, because only material rows are written below.
                            Panel.DataControl.SetSpreadCellValue(ActiveSpread, row,
                                KOUSHI_2 + "__" + C_KAMOKUBETSU_MEISAI2.SYOHIN_GROUP_NO,
                                "");
                            foreach (var item in tkLst2)
                            {
                                Panel.DataControl.SetSpreadCellValue(ActiveSpread, MaterialRowPositionList[item.Key],
                                    KOUSHI_2 + "__" + C_KAMOKUBETSU_MEISAI2.SYOHIN_GROUP_NO,
                                    item.Value);
                            }
                        }
                    }
                    // The refresh follows all cell writes of both passes, so the grid shows the
                    // new amounts and group numbers at once.
                    Panel.DataControl.SpreadRefresh(Spread);

                    // updateSpreadToDataSource copies the edited cells back into the bound data.
                    // Without it the new amounts and group numbers would exist only in the grid.
                    updateSpreadToDataSource();

                });
                // The single queued action runs here. The update flag and the spread index are set
                // only after this await returns.
                await Panel.executeTask(warikakeProc);

                //科目別画面での更新を行った判定
                changeUpdateFlg(true);

                // The index captured before the action is restored, so the view returns to where
                // it stood before the cells were rewritten.
                SetSpreadIndex(Spread, new List<SpreadIndex>() { sIndex });
            }
            catch (Exception ex)
            {
                // The exception goes to the shared handler with the class name and the current
                // method, and the caller receives false.
                CommonproUtil.UnHandledException(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod(), ex);
                return false;
            }
            return true;
        }

        // ---- ChangeToKamokubetsuAsync, ChangeToKamokubetsuBeforeAsync, ChangeToKamokubetsuAfterAsync, ChangeToNormalAsync ----
        /// <summary>
        /// 科目別モードに切り替え
        /// </summary>
        public async Task<bool> ChangeToKamokubetsuAsync()
        {
            // Switches the screen to kamokubetsu mode: the header changes first, then the tree is
            // rebuilt and a node is selected on the window's dispatcher. catchRet reports whether
            // that dispatcher work ran to its end; if it did not, an exception is thrown so the
            // shared handler logs it and false is returned.
            try
            {
                //ヘッダー切り替え
                changeHeader(E010_MitsumoriCommon.SHORI_MODE.KAMOKUBETSU);
                //科目別ツリーの構成
                bool catchRet = false;
                // The work is sent to Win.Dispatcher with BeginInvoke, and the returned operation
                // is awaited before catchRet is checked.
                await this.Win.Dispatcher.BeginInvoke(
                    new Action(async () =>
                    {
                        // Passing true asks the tree rebuild for automatic blank rows in the lower
                        // part of the detail tree.
                        var requestAutoKaragyo = true;
                        //科目別ツリーの明細下段を構築
                        await resetKamokubetsuTree(MeisaiData, requestAutoKaragyo);

                        //科目別ツリーの選択が可能か
                        if (!KamokubetsuUtil.CheckCanSelectKamokubetsuTree(
                            TreeData,
                            CurrentNode.Tree.KAMOKU_CD,
                            CurrentNode.Tree.KAMOKUBETSU_SYUKEI_KUBUN,
                            CurrentNode.Tree.KAMOKU_NM
                            ))
                        {
                            // 先頭に戻
                            this.CurrentNode = TreeData.First();
                        }

                        // The current node, possibly reset to the first tree node just above, is
                        // shown through changeTree with true as its third argument. catchRet is
                        // set only when this call returns without throwing.
                        await changeTree(this.Tree, CurrentNode.Tree, true);
                        catchRet = true;
                    })
                );
                // A false flag means the dispatcher work did not reach its last line. The bare
                // exception routes that case into the same catch block as real errors.
                if (!catchRet)
                {
                    throw new Exception();
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any failure in the switch is reported with the class and method name, and the
                // caller gets false.
                CommonproUtil.UnHandledException(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod(), ex);
                return false;
            }
        }

        /// <summary>
        /// 科目別処理前に行う処理
        /// </summary>
        /// <returns></returns>
        public async Task<bool> ChangeToKamokubetsuBeforeAsync()
        {
            // Collapses the current kamokubetsu node and every kamokubetsu ancestor of the
            // selected tree item. The changes are queued as actions and run together through
            // Panel.executeTask. The method returns false only when an exception reaches the catch
            // block.
            try
            {
                //集計の場合閉じたノードとして扱う
                var actionList = new List<Action>();
                //展開状況を折りたたむに変更
                actionList.Add(() =>
                {
                    // Only the flag is changed on the current node, and no NotifyPropertyChanged
                    // call follows. Code that reads K_TREE_EXPANDED_FLG will see the node as
                    // collapsed.
                    CurrentNode.Tree.K_TREE_EXPANDED_FLG = false;
                });
                //展開状況を親を全て折りたたむに変更
                if (Tree.SelectedItemWrapper != null)
                {
                    // The parent wrapper is taken when the list is built, not when the action
                    // runs. A selection change in between does not change which chain of ancestors
                    // is collapsed.
                    var tree = Tree.SelectedItemWrapper.parentWrapper;
                    actionList.Add(() =>
                    {
                        // The walk goes up through parentWrapper and stops at the root or at the
                        // first wrapper whose item is not a kamokubetsu tree node.
                        while (tree != null && tree.t is VmTree<UdtKamokubetsuMeisaiTreeRet>)
                        {
                            var kamokubetsuNode = (VmTree<UdtKamokubetsuMeisaiTreeRet>)tree.t;
                            // Only nodes that are expanded are changed and notified, so ancestors
                            // that are already collapsed raise no property change.
                            if (kamokubetsuNode.Tree.K_TREE_EXPANDED_FLG == true)
                            {
                                kamokubetsuNode.Tree.K_TREE_EXPANDED_FLG = false;
                                kamokubetsuNode.Tree.NotifyPropertyChanged();
                            }
                            tree = tree.parentWrapper;
                        }
                    });
                }
                // Both actions run here. The current node is always collapsed; the ancestor action
                // exists only when an item was selected.
                await Panel.executeTask(actionList);
            }
            catch (Exception ex)
            {
                // Errors from building or running the actions are reported, and false is returned.
                CommonproUtil.UnHandledException(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod(), ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 科目別処理後に行う処理
        /// </summary>
        public async Task<bool> ChangeToKamokubetsuAfterAsync()
        {
            // Finishes the kamokubetsu switch. It clears the update flag, pushes an undo state,
            // reselects the current node in the tree view, clears the first header count box and
            // recolours the lower spread rows by their SHUKEI_KUBUN values.
            try
            {
                //変更フラグ（ミラー枠制御、ツールバー）
                changeUpdateFlg(false);
                //Undo領域を更新
                PushUndo(true);
                //TreeViewの選択状態を更新
                var wrap = Tree.TreeViewModel.FindWrapper(this.CurrentNode);
                // The wrapper found for CurrentNode becomes the selected item, so the tree
                // highlight matches the node whose data the spread shows.
                this.Tree.SelectedItemWrapper = wrap;
                //科目別ヘッダー初期化
                this.Panel.tbxKazu_1.Text = "";
                //画面下段のSpreadの色を更新
                var shukeiKubunList = MeisaiData.Select(n => n.SHUKEI_KUBUN).ToList().Distinct().OrderBy(A => A).ToList();
                // setRowColor receives each SHUKEI_KUBUN once, in ascending order. Example: values
                // 3, 1, 3, 2 become the list 1, 2, 3.
                setRowColor(shukeiKubunList);
            }
            catch (Exception ex)
            {
                // A failure in any of these UI steps is reported, and false is returned. The steps
                // that already ran are not undone.
                CommonproUtil.UnHandledException(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod(), ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 通常モードに切り替え
        /// </summary>
        public async Task<bool> ChangeToNormalAsync(bool requestAutoKaragyo)
        {
            // Returns the screen to normal mode. It releases the fixed frame border, switches the
            // header, rebuilds the lower detail tree from MeisaiData, and then reselects the first
            // node found under the current node. requestAutoKaragyo is passed straight to
            // resetMeisaiTree.
            try
            {
                //フレーム固定の解除
                freeFixedBorder();
                //ヘッダー切り替え
                changeHeader(E010_MitsumoriCommon.SHORI_MODE.NORMAL);
                //明細下段ツリーを通常に再構築
                await resetMeisaiTree(MeisaiData, requestAutoKaragyo);

                //通常モードまたは下鍛冶モードにおいてツリーの要素
                var CurrentNodeChildrenTree = new List<VmTree<UdtShohinDetailMeisaiTreeRet>>();


                // The local function fills CurrentNodeChildrenTree from the enclosing scope.
                // requestParentNo defaults to 0, and the call below uses that default.
                async Task ResetMeisiTreeForGamen(int requestParentNo = 0)
                {
                    // FindTreeNode runs inside executeTask and collects matching nodes into a
                    // fresh list. When CurrentNode is null the list stays as the empty one created
                    // above.
                    await Panel.executeTask(() =>
                    {
                        if (CurrentNode != null)
                        {
                            var list = new List<VmTree<UdtShohinDetailMeisaiTreeRet>>();
                            FindTreeNode(CurrentNode, requestParentNo, list);
                            CurrentNodeChildrenTree = list;
                        }
                    });
                    //選択中のものが明細下段であれば、ツリーに一致したものが表示されるように修正
                    if (CurrentNodeChildrenTree.Any())
                    {
                        // Only the first match is used. With no match, changeTree is not called
                        // and the tree keeps its present selection.
                        var selChild = CurrentNodeChildrenTree[0];
                        await changeTree(Tree, selChild.Tree);
                    }
                }

                //通常モードでは現在選択されているツリーを再読み込みする
                await ResetMeisiTreeForGamen();
            }
            catch (Exception ex)
            {
                // Errors from any step, including the local function, are reported here, and false
                // is returned.
                CommonproUtil.UnHandledException(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod(), ex);
                return false;
            }
            return true;
        }

        // ---- resetKamokubetsuTree ----
        /// <summary>
        /// 通常モード時の科目別ツリーの再構成
        /// </summary>
        /// <param name="treeList"></param>
        private async Task<bool> resetKamokubetsuTree(IEnumerable<UdtKamokubetsuMeisaiTreeRet> treeList)
        {
            // Rebuilds TreeData in two steps inside Panel.executeTask. KamokubetsuMeisaiTreeBind1
            // first groups treeList by frame, and KamokubetsuMeisaiTreeBind2 then narrows the
            // result by the kamoku kind picked in SelKamokuKbn_1. The matching code is also shown
            // in TxtKamokruiCcd_1.
            try
            {
                await Panel.executeTask(() =>
                {
                    //フレーム単位で集計
                    TreeData = TreeDataConstructor.KamokubetsuMeisaiTreeBind1(treeList);
                    //コンボボックスに科目を設定
                    switch (this.Panel.SelKamokuKbn_1.SelectedIndex)
                    {
                        // Each named index passes its kamoku kind both to Bind2 and to the text
                        // box. Example: the KOJI_KAMOKU index sends KamokuKbn.KAMOKU_KOJI to both.
                        case (int)E010_MitsumoriCommon.KAMOKU_KBN_SELECTED.KOJI_KAMOKU:
                            TreeData = TreeDataConstructor.KamokubetsuMeisaiTreeBind2(KamokuKbn.KAMOKU_KOJI, TreeData);
                            this.Panel.TxtKamokruiCcd_1.Text = KamokuKbn.KAMOKU_KOJI;
                            break;
                        case (int)E010_MitsumoriCommon.KAMOKU_KBN_SELECTED.MACHI_KAMOKU:
                            TreeData = TreeDataConstructor.KamokubetsuMeisaiTreeBind2(KamokuKbn.KAMOKU_MACHI, TreeData);
                            this.Panel.TxtKamokruiCcd_1.Text = KamokuKbn.KAMOKU_MACHI;
                            break;
                        case (int)E010_MitsumoriCommon.KAMOKU_KBN_SELECTED.DAIRI_KAMOKU:
                            TreeData = TreeDataConstructor.KamokubetsuMeisaiTreeBind2(KamokuKbn.KAMOKU_DAIRI, TreeData);
                            this.Panel.TxtKamokruiCcd_1.Text = KamokuKbn.KAMOKU_DAIRI;
                            break;
                        case (int)E010_MitsumoriCommon.KAMOKU_KBN_SELECTED.KANTEN_KAMOKU:
                            TreeData = TreeDataConstructor.KamokubetsuMeisaiTreeBind2(KamokuKbn.KAMOKU_KANTEN, TreeData);
                            this.Panel.TxtKamokruiCcd_1.Text = KamokuKbn.KAMOKU_KANTEN;
                            break;
                        // ZENTAI and any index without its own case pass null to Bind2 and clear
                        // the text box.
                        case (int)E010_MitsumoriCommon.KAMOKU_KBN_SELECTED.ZENTAI:
                        default:
                            TreeData = TreeDataConstructor.KamokubetsuMeisaiTreeBind2(null, TreeData);
                            this.Panel.TxtKamokruiCcd_1.Text = "";
                            break;
                    }
                });
                // true is returned after the action has run, whichever branch the switch took.
                return true;
            }
            catch (Exception ex)
            {
                // A failure in either bind step or in the control access is reported, and false is
                // returned.
                CommonproUtil.UnHandledException(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod(), ex);
                return false;
            }
        }

        // ---- SaveKamokubetsuData, SaveKamokubetsuShitamiData ----
        /// <summary>
        /// 科目別明細データの保存
        /// </summary>
        /// <returns></returns>
        public async Task<bool> SaveKamokubetsuData()
        {
            //科目別明細書の保存
            var task = Task.Run(() =>
            {
                // The whole save runs on a worker thread through Task.Run. The write parameter
                // comes from the estimate control on Panel.MitCell; a null parameter gives false
                // without any connection attempt.
                WsWriteKamokubetsuMitsumoriPrm wsPrm = Panel.MitCell.MitsumoriControl.CreateKamokuMitsumoriWritePrm(); //書き込み用WSのプロパティクラス作成
                var ret = false;
                if (wsPrm != null)
                {
                    // A new accessor and service client are created for each save. The URL comes
                    // from AppConfig.GetWSUrl for SERVICE_DATABASE, with
                    // ConstClass.SERVICE_TIMEOUT as the timeout.
                    WsAccessor wsAccessor = new WsAccessor();
                    var ws = new WS_IKamokubetsuMitsumori();
                    if (wsAccessor.WsConnection(ws, AppConfig.GetWSUrl(AppConfig.SERVICE_DATABASE), ConstClass.SERVICE_TIMEOUT))
                    {
                        var wsRet = ws.WriteKamokubetsuMitsumori(wsPrm);
                        // The save counts as successful only when the reply's ErrorFlg is 0. A
                        // failed connection also leaves ret false.
                        ret = wsRet.ErrorFlg == 0;
                    }
                }
                return ret;
            });

            return await task;
        }

        /// <summary>
        /// 科目別明細データの保存
        /// </summary>
        /// <returns></returns>
        public async Task<bool> SaveKamokubetsuShitamiData()
        {
            // 科目別明細書の保存
            var task = Task.Run(() =>
            {
                // Same flow as SaveKamokubetsuData, but the parameter is built by
                // createKamokuShitaMitsumoriWritePrm and sent through
                // WriteKamokubetsuShitaMitsumori.
                WsWriteKamokubetsuShitaMitsumoriPrm wsPrm = this.createKamokuShitaMitsumoriWritePrm(); // 書き込み用WSのプロパティクラス作成
                var ret = false;
                if (wsPrm != null)
                {
                    WsAccessor wsAccessor = new WsAccessor();
                    var ws = new WS_IKamokubetsuMitsumori();
                    if (wsAccessor.WsConnection(ws, AppConfig.GetWSUrl(AppConfig.SERVICE_DATABASE), ConstClass.SERVICE_TIMEOUT))
                    {
                        var wsRet = ws.WriteKamokubetsuShitaMitsumori(wsPrm);
                        // Only an ErrorFlg of 0 means success. Any other value, a null parameter
                        // or a failed connection gives false.
                        ret = wsRet.ErrorFlg == 0;
                    }
                }
                return ret;
            });

            return await task;
        }

        // ---- writeShitaMitsumoriAsync, writeShitaMitsumoriData ----
        /// <summary>
        /// 科目別明細データ下見書き込み
        /// </summary>
        /// <param name="wsPrm">書き込み用WSのプロパティクラス</param>
        /// <returns>処理結果</returns>
        private async Task<bool> writeShitaMitsumoriAsync(WsWriteKamokubetsuShitaMitsumoriPrm wsPrm)
        {
            // Task.Run receives a function that returns Task<bool>, and Task.Run unwraps it, so
            // awaiting here yields the inner bool.
            var task = Task.Run(() =>
            {
                return this.writeShitaMitsumoriData(wsPrm);
            });

            return await task;
        }

        /// <summary>
        /// 科目別明細データ下見書き込み
        /// </summary>
        /// <param name="prm">科目別明細書書込み用StoredProceduerの引数データクラス</param>
        /// <returns>処理結果</returns>
        private async Task<bool> writeShitaMitsumoriData(WsWriteKamokubetsuShitaMitsumoriPrm prm)
        {
            // The same write as SaveKamokubetsuShitamiData, except that the URL is taken from
            // AppConfig.AppOptions.ServiceDataBase instead of AppConfig.GetWSUrl.
            var task = Task.Run(() =>
            {
                WsAccessor wsAccessor = new WsAccessor();
                var ws = new WS_IKamokubetsuMitsumori();
                if (wsAccessor.WsConnection(ws, AppConfig.AppOptions.ServiceDataBase, ConstClass.SERVICE_TIMEOUT))
                {
                    var writeRet = ws.WriteKamokubetsuShitaMitsumori(prm);

                    int retCode = writeRet.ErrorFlg;

                    // ErrorFlg 0 maps to true and any other value to false. A failed connection
                    // reaches the return false below.
                    return retCode == 0 ? true : false;
                }
                return false;
            });

            return await task;
        }

        // ---- locks, mode change and data fetches ----
        #region メソッド
        /// <summary>
        /// 科目別原価ツリー【配下ロック】ロック処理【単体】非同期処理
        /// </summary>
        /// <param name="isMsg">メッセージ判定フラグ</param>
        public async Task<bool> KamokuHaitaLockAsync(UdtKamokubetsuMeisaiListRet prm, bool isMsg)
        {
            /*********************************************
             * アクセス中画面制御
             * ******************************************/
            K_ESCOMPASS_CLIENT.ui.StatusMessage stsMsg = new K_ESCOMPASS_CLIENT.ui.StatusMessage();

            // The status message opens before the try block, so both the success path and the
            // catch block close it.
            stsMsg.dispMessage(K_ESCOMPASS_CLIENT.Properties.Resources.K018+""+K_ESCOMPASS_CLIENT.Properties.Resources.K010);

            try
            {
                // Only one row is sent, and its SEQ_NO comes from Panel.masterLimitKamokuSeqNo.
                // The lock always targets that single summary row.
                List<UdtKamokubetsuShukeiListRet> meisaiLokArr = new List<UdtKamokubetsuShukeiListRet>()
                {
                    new UdtKamokubetsuShukeiListRet{SEQ_NO = this.Panel.masterLimitKamokuSeqNo}
                };

                // kamokuHaitaMultiLockAsync opens and closes its own status message, so two
                // messages are open while it runs.
                bool retVal = await this.kamokuHaitaMultiLockAsync(meisaiLokArr, isMsg);

                stsMsg.close();

                return retVal;
            }
            catch(Exception ex)
            {
                // Exceptions are shown to the user with the message text and the W025 caption, not
                // passed to the shared handler, and the result is false.
                stsMsg.close();
                System.Windows.MessageBox.Show(ex.Message, BRATEFEN.Properties.Resources.W025, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
        }

        /// <summary>
        /// 科目別集計の排他ロック処理
        /// </summary>
        /// <param name="prm">ロック対象の科目別集計</param>
        /// <param name="isMsg">メッセージ判定フラグ</param>
        /// <returns>true:正常,false:異常</returns>
        public async Task<bool> kamokuHaitaMultiLockAsync(IList<UdtKamokubetsuShukeiListRet> prm, bool isMsg)
        {
            /*********************************************
             * アクセス中画面制御
             * ******************************************/
            K_ESCOMPASS_CLIENT.ui.StatusMessage stsMsg = new K_ESCOMPASS_CLIENT.ui.StatusMessage();

            // Locks the given summary rows through ApiKamokuHaitaLock. The returned lock kind and
            // lock date are copied into ShukeiData by SEQ_NO, and the lock view is then updated
            // for each returned row.
            stsMsg.dispMessage(K_ESCOMPASS_CLIENT.Properties.Resources.K018 + "" + K_ESCOMPASS_CLIENT.Properties.Resources.K010);

            try
            {
                WsKamokuHaitaLockRet retShukei = await new ApiKamokuHaitaLock().ExecuteAsync(prm);

                // A reply without DATA gives false. ShukeiData and the view stay unchanged.
                if(retShukei.DATA == null)
                {
                    return false;
                }

                // When no summary data is loaded yet, the returned rows themselves become
                // ShukeiData, and the merge below then copies each row onto itself.
                if (this.ShukeiData == null)
                {
                    this.ShukeiData = retShukei.DATA.ToList();
                }
               
                // Each loaded row takes the lock kind and lock date of any returned row with the
                // same SEQ_NO. Loaded rows without a match keep their old lock state.
                foreach (var source in this.ShukeiData)
                {
                    foreach (var shukei in retShukei.DATA)
                    {
                        if (source.SEQ_NO == shukei.SEQ_NO)
                        {
                            source.HAITA_LOCK_KBN = shukei.HAITA_LOCK_KBN;
                            source.HAITA_LOCK_KBN_UPD_DT = shukei.HAITA_LOCK_KBN_UPD_DT;
                        }
                    }
                }

                // Each returned row is passed to changKamokubetsuShukeiViewHaitaLock together with
                // the full ShukeiData list, so the view update can look at every loaded row.
                foreach (UdtKamokubetsuShukeiListRet shukei in retShukei.DATA)
                {
                    this.changKamokubetsuShukeiViewHaitaLock(this.ShukeiData, shukei);
                }

              
                stsMsg.close();
                return true;
            }
            catch (Exception ex)
            {            
                // The status message is closed before the error box appears. The message shows the
                // exception text under the W025 caption.
                stsMsg.close();
                System.Windows.MessageBox.Show(ex.Message, BRATEFEN.Properties.Resources.W025, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
        }


        /// <summary>
        /// 科目別集計の排他ロック解除処理
        /// </summary>
        /// <returns>true:正常,false:異常</returns>
        public async Task<bool> KamokuHaitaUnLockAsync()
        {
            /*********************************************
             * アクセス中画面制御
             * ******************************************/
            K_ESCOMPASS_CLIENT.ui.StatusMessage stsMsg = new K_ESCOMPASS_CLIENT.ui.StatusMessage();

            // Unlocks the summary row identified by Panel.masterLimitKamokuSeqNo, then marks every
            // loaded summary row as unlocked on the client.
            stsMsg.dispMessage(K_ESCOMPASS_CLIENT.Properties.Resources.K018 + "" + K_ESCOMPASS_CLIENT.Properties.Resources.K010);

            try
            {
                List<UdtKamokubetsuShukeiListRet> prm = new List<UdtKamokubetsuShukeiListRet>();
                prm.Add(new UdtKamokubetsuShukeiListRet() { SEQ_NO = this.Panel.masterLimitKamokuSeqNo });
               
                // The call sends a one-element list, mirroring KamokuHaitaLockAsync, so only that
                // row is unlocked on the server side.
                WsKamokuHaitaLockRet retShukei = await new ApiKamokuHaitaUnLock().ExecuteAsync(prm);

                
                // Every row in ShukeiData is set to NOLOCK and redrawn, whatever the reply
                // contained. If ShukeiData is null, the resulting exception ends in the error box
                // below.
                foreach (UdtKamokubetsuShukeiListRet shukei in this.ShukeiData)
                {
                    shukei.HAITA_LOCK_KBN = EosConstsLockKbn.NOLOCK;
                    this.changKamokubetsuShukeiViewHaitaLock(this.ShukeiData, shukei);
                }

                stsMsg.close();
                return true;
            }
            catch (Exception ex)
            {
                // The status message is closed first, then the exception text is shown under the
                // W025 caption, and false is returned.
                stsMsg.close();
                System.Windows.MessageBox.Show(ex.Message, BRATEFEN.Properties.Resources.W025, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
        }



        //######################//
        //科目別通常時／シミュレーション時の制御 Start
        //######################//

        /// <summary>
        /// 科目別通常時／シミュレーション時のデータ変更を行う
        /// </summary>
        /// <param name="prm">科目別通常時／シミュレーション時のデータ変更を行う</param>
        /// <returns>true:正常,false:異常</returns>
        public async Task<bool> ChangeKamokubetsuModeAsync(WsChangeKamokubetsuModePrm prm)
        {
            /*********************************************
             * アクセス中画面制御
             * ******************************************/

            K_ESCOMPASS_CLIENT.ui.StatusMessage stsMsg = new K_ESCOMPASS_CLIENT.ui.StatusMessage();

            // Reloads the kamokubetsu tree and the summary data for a mode change. It then
            // reapplies the spread lock state to each loaded summary row.
            stsMsg.dispMessage(K_ESCOMPASS_CLIENT.Properties.Resources.K018 + "" + K_ESCOMPASS_CLIENT.Properties.Resources.K010);


            try
            {
                //科目別明細ツリーデータ取得
                IEnumerable<UdtKamokubetsuMeisaiTreeRet> treeDT = await this.getKamokubetsuMeisaiTreeAsync();

                // TreeCreate builds the tree from the flat rows using E010SQLVars.TreeFiledsMap,
                // with 0 as the starting value.
                this.TreeData = treeDT.TreeCreate(E010SQLVars.TreeFiledsMap, 0);

                //科目別集計データ取得
                await this.getShukeiDataAsync();

                // Each summary row goes to changKamokubetsuShukeiViewSpreadLock with the full
                // list, in the same pattern as the lock update.
                foreach (UdtKamokubetsuShukeiListRet shukei in this.ShukeiData)
                {
                    //科目別スプレッドロック制御のデータ変更を行う
                    this.changKamokubetsuShukeiViewSpreadLock(this.ShukeiData, shukei);
                }

                stsMsg.close();
                return true;
            }
            catch (Exception ex)
            {
                // An error from either fetch or from the lock update closes the status message and
                // shows the exception text. The tree may already have been replaced by then.
                stsMsg.close();
                System.Windows.MessageBox.Show(ex.Message, BRATEFEN.Properties.Resources.W025, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
        }
        //######################//
        //科目別通常時／シミュレーション時の制御 End
        //######################//

        #region 科目別ツリーに関する処理

        /// <summary>
        /// 科目別明細ツリー データを取得する
        /// </summary>
        /// <returns>科目別明細ツリー データ情報</returns>
        private async Task<IEnumerable<UdtKamokubetsuMeisaiTreeRet>> getKamokubetsuMeisaiTreeAsync()
        {

            /*********************************************
             * 科目別明細ツリー WebService実施
             * ******************************************/
            var meisaiTreeRet = await new ApiKamokuMeisaiTree().ExecuteAsync();

            // Only the DATA part of the reply is returned. Exceptions from the call propagate to
            // the caller.
            return meisaiTreeRet.DATA;

        }
        #endregion

        #region  科目別集計
        /// <summary>
        /// 科目別集計データを取得する
        /// </summary>
        /// <returns>true:正常 false:異常</returns>
        private async Task<bool> getShukeiDataAsync()
        {
            /*********************************************
             * 科目別集計データ取得 WebService実施
             * ******************************************/
            var shukeiRet = await new ApiKamokuShukeiList().ExecuteAsync();

            // true is returned once the call completes. Exceptions from the call propagate to the
            // caller.
            return true;
        }
        #endregion

        #region  科目別明細
        /// <summary>
        /// 科目別明細リストを取得する
        /// </summary>
        /// <returns>科目別明細リスト</returns>
        private async Task<IEnumerable<UdtKamokubetsuMeisaiListRet>> getKamokubetsuMeisaiListAsync(WsKamokubetsuMeisaiListPrm prm)
        {

            /*********************************************
             * 科目別明細リスト WebService実施
             * ******************************************/
            var meisaiTreeRet = await new ApiKamokuMeisaiList().ExecuteAsync(prm);

            // Only DATA is passed back; the prm value goes to the API call unchanged.
            return meisaiTreeRet.DATA;
        }
        #endregion

        #region 科目別集計シミュレーションのデータ取得及びフォーマット処理
        /// <summary>
        /// 科目別シミュレーション処理
        /// </summary>
        /// <returns></returns>
        public async Task<bool> getShukeiSimDataAsync()
        {
            /*********************************************
              * 科目別集計シミュレーションリスト取得 WebService実施
              * ******************************************/
            var shukeiSimulationRet = await new ApiKamokuShukeiSimulationList().ExecuteAsync();

            // The method reports true once the simulation list call returns without throwing.
            return true;
        }
        #endregion


        #region 科目別明細シミュレーション取得及びフォーマット処理


        /// <summary>
        /// 科目別詳細シミュレーションデータを取得する
        /// </summary>
        /// <param name="kamoku"></param>
        /// <param name="shumoku"></param>
        /// <returns></returns>
        public async Task<bool> getKamokubetsuSimulationDataAsync(string kamoku, string shumoku)
        {
            // The parameter asks for simulation mode and filters by the given kamoku and shumoku
            // names.
            WsKamokubetsuMeisaiListPrm meisaiParm = new WsKamokubetsuMeisaiListPrm()
            {
                MODE = EosConstsKamokubetsuMode.SIMULATION,
                KAMOKU_NM = kamoku,
                SHUMOKU_NM = shumoku
            };

            //科目別明細情報のデータを取得

            this.MeisaiData = await this.getKaomkubetsuSimuDetaAsync(meisaiParm);
   
            //科目別明細シミュレーションスプレッドの背景色と表示順を作る
            this.addSimColorKamoku(this.MeisaiData.ToList());

            // true is returned after MeisaiData is replaced and addSimColorKamoku has run. Any
            // exception propagates to the caller.
            return true;
        }

        /// <summary>
        /// 科目別明細シミュレーションリスト取得
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        private async Task<IEnumerable<UdtKamokubetsuSimMeisaiListRet>> getKaomkubetsuSimuDetaAsync(WsKamokubetsuMeisaiListPrm prm)
        {
            /*********************************************
              * 科目別シミュレーションリスト取得 WebService実施
              * ******************************************/
            var simulationMeisaiRet = await new ApiKamokuSimulationList().ExecuteAsync(prm);

            // The DATA list of the reply is returned unchanged.
            return simulationMeisaiRet.DATA;
        }
        #endregion
        #endregion

        // ---- data fetches and writes ----
        /// <summary>
        /// 科目別見積書詳細(科目)データ取得
        /// </summary>
        /// <param name="kamoku"></param>
        /// <param name="shumoku"></param>
        /// <returns></returns>
        public async Task<bool> getKamokubetsuShitaDataAsync(string kamoku, string shumoku)
        {
            // Builds the query from the estimate key and table names held by Panel, plus the two
            // codes, the user id and the allowed unit-price digits. It loads the rows, rebuilds
            // Panel.dt and binds it to G_KamokuSitaView. Any exception shows the MsgE1006 dialog
            // and gives false.
            var prm = new WsKamokubetsuMeisaiListPrm();
            prm.MitsumoriKey = Panel.MitsumoriKey;
            prm.TblMtsmr = Panel.TblMitsumori;
            prm.TblMtsmrNm = Panel.TblMitsumoriNm;
            prm.TblMtsmrSe = Panel.TblMitsumoriSe;
            prm.TblMtsmrSeNm = Panel.TblMitsumoriSeNm;
            prm.TblToriKamoku = Panel.TblTorihikisaki;
            prm.TblToriKamokuNm = Panel.TblTorihikisakiNm;
            prm.TblToriKamokuItem = Panel.TblTorihikisakiItem;
            prm.TblToriKamokuItemNm = Panel.TblTorihikisakiItemNm;
            prm.TblToriKamokuSede = Panel.TblTorihikisakiSede;
            prm.TblToriKamokuSedeNm = Panel.TblTorihikisakiSedeNm;
            prm.KamokuCd = kamoku;
            prm.ShumokuCd = shumoku;
            prm.UserCd = Panel.ParamData.USER_ID;
            prm.CanInputTankaDegit = Panel.CanInputTankaDegit;

            // 科目別見積書詳細科目検索 
            prm.TankaKeisanKbn = Convert.ToInt32(K_ESCOMPASS_COMMON_LIB.Define.TankaKeisanKbn.KAMOKU);

            // A null or empty reply returns true at once, so the combos, Panel.dt and the grid
            // keep their previous contents.
            try
            {
                //科目別科目明細設定
                IEnumerable<UdtKamokubetsuShitaMitsumoriMeisai> data = await getKamokubetsuShitaDataAsync(prm);
                if (data == null ||  data.ToList().Count == 0)
                {
                    return true;
                }
                #region 表示データ作る
                // Each sign combo gets a one-entry source. The combos show HANYO_MEISHO_NM and
                // store HANYO_MEISHO_KBN.
                Panel.SelKamokuKbn_1.UcomboDic.Source = new[] { new UdtHanyoNameRet() { HANYO_MEISHO_KBN = 62, HANYO_MEISHO_NM = "正", MEISHO_KBN_GROUP = 509 } };
                Panel.SelKamokuKbn_1.UcomboDic.ValueMemberPath = "HANYO_MEISHO_KBN";
                Panel.SelKamokuKbn_1.UcomboDic.DisplayMemberPath = "HANYO_MEISHO_NM";
                Panel.SelKamokuKbn_2.UcomboDic.Source = new[] { new UdtHanyoNameRet() { HANYO_MEISHO_KBN = 63, HANYO_MEISHO_NM = "負", MEISHO_KBN_GROUP = 509 } };
                Panel.SelKamokuKbn_2.UcomboDic.ValueMemberPath = "HANYO_MEISHO_KBN";
                Panel.SelKamokuKbn_2.UcomboDic.DisplayMemberPath = "HANYO_MEISHO_NM";

                // Panel.dt is replaced by a new table. Columns added by name alone are string
                // columns, so every value below is stored in its string form.
                Panel.dt = new System.Data.DataTable();
                Panel.dt.Columns.Add("shori_flg");

                Panel.dt.Columns.Add("mitsumori_rec_no1");
                Panel.dt.Columns.Add("mitsumori_rec_no2");
                Panel.dt.Columns.Add("mitsumori_rec_no3");
                Panel.dt.Columns.Add("mitsumori_rec_no4");
                Panel.dt.Columns.Add("torihikisaki_kamoku_cd");
                Panel.dt.Columns.Add("torihikisaki_kamoku_nm");
                Panel.dt.Columns.Add("torihikisaki_item_cd");
                Panel.dt.Columns.Add("torihikisaki_item_nm");
                Panel.dt.Columns.Add("torihikisaki_sede_cd");
                Panel.dt.Columns.Add("torihikisaki_sede_nm");
                Panel.dt.Columns.Add("row_id");
                Panel.dt.Columns.Add("formula");
                Panel.dt.Columns.Add("item");
                Panel.dt.Columns.Add("sekisan_record_no");
                Panel.dt.Columns.Add("hyoji_kamoku_cd");
                Panel.dt.Columns.Add("hyoji_kamoku_nm");
                Panel.dt.Columns.Add("mitsumori_tan");
                Panel.dt.Columns.Add("kagen_mitsumori_tan");
                Panel.dt.Columns.Add("shoyo_suryo");
                Panel.dt.Columns.Add("mitsumori_tanka");
                Panel.dt.Columns.Add("mitsumori_kingaku");
                Panel.dt.Columns.Add("mitsumori_tanka_hoho_taishogai");
                Panel.dt.Columns.Add("shiyo_unit_tani");
                Panel.dt.Columns.Add("suryo");
                Panel.dt.Columns.Add("tanka1");
                Panel.dt.Columns.Add("kingaku1");
                Panel.dt.Columns.Add("HYOJISHO_DENSHU_BUN");
                Panel.dt.Columns.Add("JOKEN_LIST");
                Panel.dt.Columns.Add("KENSAKU_JOKEN");
                Panel.dt.Columns.Add("DATA_SHUTOKU_HOHO_KBN");

                Panel.dt.Columns.Add("meisai_su");
                Panel.dt.Columns.Add("shiyo_unit");
                Panel.dt.Columns.Add("tanka");
                Panel.dt.Columns.Add("kingaku");

                Panel.dt.Columns.Add("shiyo_unit2");

                // One table row is built per reply item, in reply order, and each row is added
                // only after all of its fields are set.
                foreach (UdtKamokubetsuShitaMitsumoriMeisai item in data)
                {
                    DataRow row = Panel.dt.NewRow();

                    row["mitsumori_rec_no1"] = item.MITSUMORI_REC_NO1;
                    row["mitsumori_rec_no2"] = item.MITSUMORI_REC_NO2;
                    row["mitsumori_rec_no3"] = item.MITSUMORI_REC_NO3;
                    row["mitsumori_rec_no4"] = item.MITSUMORI_REC_NO4;
                    row["torihikisaki_kamoku_cd"] = item.TORIHIKISAKI_KAMOKU_CD;
                    row["torihikisaki_kamoku_nm"] = item.TORIHIKISAKI_KAMOKU_NM;
                    row["torihikisaki_item_cd"] = item.TORIHIKISAKI_ITEM_CD;
                    row["torihikisaki_item_nm"] = item.TORIHIKISAKI_ITEM_NM;
                    row["torihikisaki_sede_cd"] = item.TORIHIKISAKI_SEDE_CD;
                    row["torihikisaki_sede_nm"] = item.TORIHIKISAKI_SEDE_NM;
                    row["row_id"] = item.ROW_ID;
                    row["formula"] = item.FORMULA;
                    row["item"] = item.ITEM;
                    row["sekisan_record_no"] = item.SEKISAN_RECORD_NO;
                    row["hyoji_kamoku_cd"] = item.HYOJISHO_KAMOKU_CD;
                    row["hyoji_kamoku_nm"] = item.HYOJISHO_KAMOKU_NM;
                    // Numeric fields are passed through the Panel.MitsumoriCalc converters for
                    // unit price, quantity and amount before they are stored.
                    row["mitsumori_tan"] = Panel.MitsumoriCalc.CnvTankaDecimal(item.MITSUMORI_TAN.ToString());
                    row["kagen_mitsumori_tan"] = Panel.MitsumoriCalc.CnvTankaDecimal(item.KAGEN_MITSUMORI_TAN.ToString());
                    row["shoyo_suryo"] = Panel.MitsumoriCalc.CnvSuryoDecimal(item.SHOYO_SURYO.ToString());
                    row["mitsumori_tanka"] = Panel.MitsumoriCalc.CnvTankaDecimal(item.MITSUMORI_TANKA.ToString());
                    row["mitsumori_kingaku"] = Panel.MitsumoriCalc.CnvKingakuDecimal(item.MITSUMORI_KINGAKU.ToString());
                    row["mitsumori_tanka_hoho_taishogai"] = item.MITSUMORI_TANKA_HOHO_TAISHOGAI;
                    row["shiyo_unit_tani"] = item.SHIYO_UNIT_TANI;
                    row["suryo"] = Panel.MitsumoriCalc.CnvSuryoDecimal(item.SURYO.ToString());
                    row["tanka1"] = Panel.MitsumoriCalc.CnvTankaDecimal(item.TANKA1.ToString());
                    row["kingaku1"] = Panel.MitsumoriCalc.CnvKingakuDecimal(item.KINGAKU1.ToString());
                    row["HYOJISHO_DENSHU_BUN"] = item.HYOJISHO_DENSHU_BUN;
                    row["JOKEN_LIST"] = item.JOKEN_LIST;
                    row["KENSAKU_JOKEN"] = item.KENSAKU_JOKEN;
                    row["DATA_SHUTOKU_HOHO_KBN"] = item.DATA_SHUTOKU_HOHO_KBN;

                    row["meisai_su"] = item.MEISAI_SU;
                    row["shiyo_unit"] = item.SHIYO_UNIT;
                    row["tanka"] = Panel.MitsumoriCalc.CnvTankaDecimal(item.TANKA.ToString());
                    row["kingaku"] = Panel.MitsumoriCalc.CnvKingakuDecimal(item.KINGAKU.ToString());
                    // In this loader shiyo_unit2 repeats SHIYO_UNIT. The other two loaders use
                    // SHIYO_UNIT_SEIKYU instead.
                    row["shiyo_unit2"] = item.SHIYO_UNIT;

                    // 赤牛区分を正で判定する
                    String cowLayout1;
                    // An AKA_GYU_KBN of exactly 0 picks the first layout string; any other value
                    // picks the second.
                    if (item.AKA_GYU_KBN == 0)
                    {
                        cowLayout1 = "A008D009";
                    }
                    else
                    {
                        cowLayout1 = "A009D009";
                    }
                    // A missing COW_KBN is passed on as 0; otherwise its value is cast to int.
                    int cowKbn1 = -1;
                    // 登録されていなかった時0を設定する。
                    if (item.COW_KBN == null)
                    {
                        cowKbn1 = 0;
                    }
                    else
                    {
                        cowKbn1 = (int)item.COW_KBN;
                    }

                    // Convert.ToDateTime turns a null TEI_DATE into DateTime.MinValue, so rows
                    // without a date still get a shori_flg value.
                    row["shori_flg"] = SQLite3DataControl.SQLite3ColumSetting(cowLayout1, Convert.ToDateTime(item.TEI_DATE), cowKbn1);

                    //見積登録
                    item.KINGAKU_CALC = row["kingaku"];
                    // The calc fields are taken from the row after conversion. Both search
                    // conditions receive the same KENSAKU_JOKEN value.
                    item.KANSAN_JOKEN_LIST = row["JOKEN_LIST"];
                    item.KINGAKU_KENSAKU_JOKEN = row["KENSAKU_JOKEN"];
                    item.TANKA_KENSAKU_JOKEN = row["KENSAKU_JOKEN"];
                    item.MEISAI_CALC = row["meisai_su"];
                    item.SHIYO_UNIT_TANI_CALC = row["shiyo_unit_tani"];
                    item.SHIYO_UNIT_CALC = row["shiyo_unit"];
                    item.TANKA_CALC = row["tanka"];

                    // The calculation object is taken from Panel.MitsumoriCalc, and the settings
                    // below are written through forMeisai.MitsumoriCalc.
                    MitsumoriCalcForMeisai forMeisai = new MitsumoriCalcForMeisai();
                    forMeisai.MitsumoriCalc = Panel.MitsumoriCalc;

                    // SaikeisanTeiDate is set only for items with a date, so an item without one
                    // leaves the previously set date in place.
                    if (item.TEI_DATE != null)
                    {
                        forMeisai.MitsumoriCalc.SaikeisanTeiDate = Convert.ToDateTime(item.TEI_DATE);
                    }

                    // KanzanJoken is set only when TANKA_CALC is present. TankaSanshutsu is set
                    // only when MITSUMORI_TANKA_HOHO_TAISHOGAI also equals 1.
                    if (item.TANKA_CALC != null)
                    {
                        forMeisai.MitsumoriCalc.KanzanJoken = item.KANSAN_JOKEN_LIST;

                        if (item.MITSUMORI_TANKA_HOHO_TAISHOGAI.Equals(1))
                        {
                            forMeisai.MitsumoriCalc.TankaSanshutsu = item.TANKA_KENSAKU_JOKEN;
                        }
                    }

                    Panel.dt.Rows.Add(row);
                }
                // The grid is filled from the finished table once, after all rows are added.
                Panel.G_KamokuSitaView.PopulateData(Panel.dt);
                #endregion

            }
            catch (Exception e)
            {
                // Any failure while loading or building rows shows the MsgE1006 dialog, owned by
                // the window of the panel's tab header. The grid keeps whatever it last received.
                String msg = "MsgE1006";

                KmessageDialog dialog = new KmessageDialog
                {
                    KmessageDialogButton = GMSG.BTN_OK,
                    KmessageDialogIcon = UserControls.UcKmessageDialog.Icon_Type.ERROR,
                    Owner = (Panel.Header as KTabItem).Owner as Window,
                    Message = msg,
                };
                dialog.ShowDialog();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 科目別見積書詳細(科目)データ取得
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        private async Task<IEnumerable<UdtKamokubetsuShitaMitsumoriMeisai>> getKamokubetsuShitaDataAsync(WsKamokubetsuMeisaiListPrm prm)
        {
            // A pass-through to the estimate web access object; the parameter and the result are
            // not changed.
            IEnumerable<UdtKamokubetsuShitaMitsumoriMeisai> ret = await Panel.WsAccessMitsumori.GetKamokubetsuMitsumoriMeisaiListAsync(prm);
            return ret;
        }
        /// <summary>
        /// 科目別見積書詳細(科目・摘要情報)データ取得
        /// </summary>
        /// <param name="kamokuCd"></param>
        /// <returns></returns>
        public async Task<IEnumerable<UdtIOMeisaiTekiyo>> getKamokubetsuMeisaiTekiyoList(string kamokuCd)
        {
            // The kamoku code and Panel.CanInputTankaDegit are passed on, and the reply is
            // returned as it comes.
            IEnumerable<UdtIOMeisaiTekiyo> ret
                = await Panel.WsAccessMitsumori.GetKamokubetsuMeisaiTekiyoListAsync(kamokuCd,Panel.CanInputTankaDegit);

            return ret;
        }

        /// <summary>
        /// 科目別見積書詳細科目データ取得
        /// </summary>
        /// <param name="kamoku">科目</param>
        /// <param name="shumoku">種目</param>
        /// <returns></returns>
        private async Task<bool> getKamokubetsuDataAsync(string shumoku, string kamoku)
        {
            // The parameters come in shumoku-then-kamoku order, the reverse of
            // getKamokubetsuShitaDataAsync, so callers must keep the order. The query matches the
            // other loader except that TankaKeisanKbn is not set.
            var prm = new WsKamokubetsuMeisaiListPrm();
            prm.MitsumoriKey = Panel.MitsumoriKey;
            prm.TblMtsmr = Panel.TblMitsumori;
            prm.TblMtsmrNm = Panel.TblMitsumoriNm;
            prm.TblMtsmrSe = Panel.TblMitsumoriSe;
            prm.TblMtsmrSeNm = Panel.TblMitsumoriSeNm;
            prm.TblToriKamoku = Panel.TblTorihikisaki;
            prm.TblToriKamokuNm = Panel.TblTorihikisakiNm;
            prm.TblToriKamokuItem = Panel.TblTorihikisakiItem;
            prm.TblToriKamokuItemNm = Panel.TblTorihikisakiItemNm;
            prm.TblToriKamokuSede = Panel.TblTorihikisakiSede;
            prm.TblToriKamokuSedeNm = Panel.TblTorihikisakiSedeNm;
            prm.ShumokuCd = shumoku;
            prm.KamokuCd = kamoku;
            prm.UserCd = Panel.ParamData.USER_ID;
            prm.CanInputTankaDegit = Panel.CanInputTankaDegit;

            try
            {
                //科目別科目明細データ
                IEnumerable<UdtKamokubetsuMeisaiListRet> data = await Panel.WsAccessMitsumori.GetKamokubetsuMeisaiListAsync(prm);
                // A null or empty reply returns true and leaves Panel.dt, sogokei and
                // G_KamokuKanjoView unchanged.
                if (data == null || data.ToList().Count == 0)
                {
                    return true;
                }
                #region 表示データ作る
                Panel.SelKamokuKbn_1.UcomboDic.Source = new[] { new UdtHanyoNameRet() { HANYO_MEISHO_KBN = 62, HANYO_MEISHO_NM = "正", MEISHO_KBN_GROUP = 509 } };
                Panel.SelKamokuKbn_1.UcomboDic.ValueMemberPath = "HANYO_MEISHO_KBN";
                Panel.SelKamokuKbn_1.UcomboDic.DisplayMemberPath = "HANYO_MEISHO_NM";
                Panel.SelKamokuKbn_2.UcomboDic.Source = new[] { new UdtHanyoNameRet() { HANYO_MEISHO_KBN = 63, HANYO_MEISHO_NM = "負", MEISHO_KBN_GROUP = 509 } };
                Panel.SelKamokuKbn_2.UcomboDic.ValueMemberPath = "HANYO_MEISHO_KBN";
                Panel.SelKamokuKbn_2.UcomboDic.DisplayMemberPath = "HANYO_MEISHO_NM";

                // This table adds the seikyu record number, several kind flags, condition columns
                // and a COW_KBN column that the other loaders' tables lack.
                Panel.dt = new System.Data.DataTable();
                Panel.dt.Columns.Add("shori_flg");

                Panel.dt.Columns.Add("mitsumori_rec_no1");
                Panel.dt.Columns.Add("mitsumori_rec_no2");
                Panel.dt.Columns.Add("mitsumori_rec_no3");
                Panel.dt.Columns.Add("mitsumori_rec_no4");
                Panel.dt.Columns.Add("torihikisaki_kamoku_cd");
                Panel.dt.Columns.Add("torihikisaki_kamoku_nm");
                Panel.dt.Columns.Add("torihikisaki_item_cd");
                Panel.dt.Columns.Add("torihikisaki_item_nm");
                Panel.dt.Columns.Add("torihikisaki_sede_cd");
                Panel.dt.Columns.Add("torihikisaki_sede_nm");
                Panel.dt.Columns.Add("row_id");
                Panel.dt.Columns.Add("formula");
                Panel.dt.Columns.Add("item");
                Panel.dt.Columns.Add("sekisan_record_no");
                Panel.dt.Columns.Add("seikyu_record_no");
                Panel.dt.Columns.Add("hyoji_kamoku_cd");
                Panel.dt.Columns.Add("hyoji_kamoku_nm");
                Panel.dt.Columns.Add("mitsumori_tanka");
                Panel.dt.Columns.Add("mitsumori_kingaku");
                Panel.dt.Columns.Add("shiyo_unit_tani");
                Panel.dt.Columns.Add("suryo");
                Panel.dt.Columns.Add("tanka1");
                Panel.dt.Columns.Add("kingaku1");
                Panel.dt.Columns.Add("HYOJISHO_DENSHU_BUN");
                Panel.dt.Columns.Add("becbk_nichi_kamoku_kbn");
                Panel.dt.Columns.Add("becbk_nichi_item_kbn");
                Panel.dt.Columns.Add("becbk_nichi_sede_kbn");
                Panel.dt.Columns.Add("becbk_yago_kbn");
                Panel.dt.Columns.Add("yosan_unit_kbn");
                Panel.dt.Columns.Add("joken_list");
                Panel.dt.Columns.Add("teiseki_shutoku_joken");
                Panel.dt.Columns.Add("kyodokubun_kbn");
                Panel.dt.Columns.Add("CTRL_TANKA_KINGAKU");
                Panel.dt.Columns.Add("COW_KBN");

                Panel.dt.Columns.Add("shiyo_unit");
                Panel.dt.Columns.Add("tanka");
                Panel.dt.Columns.Add("shiyo_unit2");

                // データのsogokei作っておく
                sogokei = new Dictionary<int?, decimal?>();

                // sogokei was just emptied, so after this loop it holds one total per MOTO_TEI_KBN
                // value, built only from the rows of this reply.
                foreach (UdtKamokubetsuMeisaiListRet item in data)
                {
                    DataRow row = Panel.dt.NewRow();

                    row["mitsumori_rec_no1"] = item.MITSUMORI_REC_NO1;
                    row["mitsumori_rec_no2"] = item.MITSUMORI_REC_NO2;
                    row["mitsumori_rec_no3"] = item.MITSUMORI_REC_NO3;
                    row["mitsumori_rec_no4"] = item.MITSUMORI_REC_NO4;
                    row["torihikisaki_kamoku_cd"] = item.TORIHIKISAKI_KAMOKU_CD;
                    row["torihikisaki_kamoku_nm"] = item.TORIHIKISAKI_KAMOKU_NM;
                    row["torihikisaki_item_cd"] = item.TORIHIKISAKI_ITEM_CD;
                    row["torihikisaki_item_nm"] = item.TORIHIKISAKI_ITEM_NM;
                    row["torihikisaki_sede_cd"] = item.TORIHIKISAKI_SEDE_CD;
                    row["torihikisaki_sede_nm"] = item.TORIHIKISAKI_SEDE_NM;
                    row["row_id"] = item.ROW_ID;
                    row["formula"] = item.FORMULA;
                    row["becbk_nichi_kamoku_kbn"] = item.BECBK_NICHI_KAMOKU_KBN;
                    row["becbk_nichi_item_kbn"] = item.BECBK_NICHI_ITEM_KBN;
                    row["becbk_nichi_sede_kbn"] = item.BECBK_NICHI_SEDE_KBN;
                    row["becbk_yago_kbn"] = item.BECBK_YAGO_KBN;
                    row["yosan_unit_kbn"] = item.YOSAN_UNIT_KBN;
                    row["joken_list"] = item.JOKEN_LIST;
                    row["teiseki_shutoku_joken"] = item.TEISEKI_SHUTOKU_JOKEN;
                    row["kyodokubun_kbn"] = item.KYODOKUBUN_KBN;
                    row["CTRL_TANKA_KINGAKU"] = item.CTRL_TANKA_KINGAKU;

                    // A flag of exactly "1" shows ITEM_SHIYO_UNIT in the item column; any other
                    // value, null included, shows BUKKEN_NO.
                    if (item.ITEM_KANSAN_FLG == "1")
                    {
                      row["item"] = item.ITEM_SHIYO_UNIT;
                    }
                    else
                    {
                      row["item"] = item.BUKKEN_NO;
                    }
                    
                    row["sekisan_record_no"] = item.SEKISAN_RECORD_NO;
                    row["seikyu_record_no"] = item.SEIKYU_RECORD_NO;
                    row["hyoji_kamoku_cd"] = item.HYOJISHO_KAMOKU_CD;
                    row["hyoji_kamoku_nm"] = item.HYOJISHO_KAMOKU_NM;
                    row["mitsumori_tanka"] = Panel.MitsumoriCalc.CnvTankaDecimal(item.MITSUMORI_TANKA.ToString());
                    row["mitsumori_kingaku"] = Panel.MitsumoriCalc.CnvKingakuDecimal(item.MITSUMORI_KINGAKU.ToString());
                    row["shiyo_unit_tani"] = item.SHIYO_UNIT_TANI;
                    // Quantity, unit price and amount come from the confirmed fields, not from the
                    // raw SURYO, TANKA and KINGAKU.
                    row["suryo"] = Panel.MitsumoriCalc.CnvSuryoDecimal(item.SURYO_KAKUTEI.ToString());
                    row["tanka1"] = Panel.MitsumoriCalc.CnvTankaDecimal(item.TANKA_KAKUTEI.ToString());
                    row["kingaku1"] = Panel.MitsumoriCalc.CnvKingakuDecimal(item.KINGAKU_KAKUTEI.ToString());
                    row["HYOJISHO_DENSHU_BUN"] = item.HYOJISHO_DENSHU_BUN;

                    row["shiyo_unit"] = item.SHIYO_UNIT;
                    row["COW_KBN"] = item.COW_KBN;

                    // Each row adds suryo times tanka1, passed through EffectiveDigit with 0 and
                    // ROUND_DOWN, to its MOTO_TEI_KBN key. Example: if two rows with key 1 give
                    // 250 and 10, sogokei[1] ends at 260.
                    if (sogokei.ContainsKey(item.MOTO_TEI_KBN))
                    {
                        sogokei[item.MOTO_TEI_KBN] = sogokei[item.MOTO_TEI_KBN]
                        + Panel.MitsumoriCalc.CnvDec(new UtilMitsumoriCalc().EffectiveDigit(
                         Panel.MitsumoriCalc.CnvDec(row["suryo"]) * Panel.MitsumoriCalc.CnvDec(row["tanka1"]), 0
                        , UtilMitsumoriCalc.EFFECTIVE_TYPE.ROUND_DOWN));
                    }
                    else
                    {
                        sogokei[item.MOTO_TEI_KBN] = Panel.MitsumoriCalc.CnvDec(new UtilMitsumoriCalc().EffectiveDigit(
                            Panel.MitsumoriCalc.CnvDec(row["suryo"]) * Panel.MitsumoriCalc.CnvDec(row["tanka1"]), 0
                            , UtilMitsumoriCalc.EFFECTIVE_TYPE.ROUND_DOWN));
                    }

                    // 赤牛区分を正で判定する
                    String cowLayout1;
                    if (item.AKA_GYU_KBN == 0)
                    {
                        cowLayout1 = "A008D009";
                    }
                    else
                    {
                        cowLayout1 = "A009D009";
                    }

                    int cowKbn1 = -1;
                    // 登録されていなかった時0を設定する。
                    if (item.COW_KBN == null)
                    {
                        cowKbn1 = 0;
                    }
                    else
                    {
                        cowKbn1 = (int)item.COW_KBN;
                    }
                    // The layout and COW_KBN rules match the other loaders. A null TEI_DATE
                    // becomes DateTime.MinValue here as well.
                    row["shori_flg"] = SQLite3DataControl.SQLite3ColumSetting(cowLayout1, Convert.ToDateTime(item.TEI_DATE), cowKbn1);


                    // 金額に精算額が入ってたら、そっちを設定する
                    if (CalcUtility.CNV_VALID_DEC(item.KINGAKU_SEIKYU) != (decimal?)0)
                    {
                        // A non-zero settlement amount replaces kingaku1. sogokei was already
                        // summed from suryo and tanka1, so the replacement does not change the
                        // totals.
                        row["kingaku1"] = new UtilMitsumoriCalc().CnvKingakuDecimal(item.KINGAKU_SEIKYU.ToString());
                    }


                    // shiyo_unit2 takes the settlement unit, unlike the first loader, which
                    // repeats SHIYO_UNIT.
                    row["shiyo_unit2"] = item.SHIYO_UNIT_SEIKYU;

                    //見積登録
                    row["becbk_nichi_kamoku_kbn"] = item.BECBK_NICHI_KAMOKU_KBN;
                    row["becbk_nichi_item_kbn"] = item.BECBK_NICHI_ITEM_KBN;
                    row["becbk_nichi_sede_kbn"] = item.BECBK_NICHI_SEDE_KBN;
                    row["becbk_yago_kbn"] = item.BECBK_YAGO_KBN;
                    row["yosan_unit_kbn"] = item.YOSAN_UNIT_KBN;
                    // KINGAKU_CALC takes kingaku1 after any settlement override. The two search
                    // conditions take kyodokubun_kbn and teiseki_shutoku_joken.
                    item.KINGAKU_CALC = row["kingaku1"];
                    item.KANSAN_JOKEN_LIST = row["joken_list"];
                    item.KINGAKU_KENSAKU_JOKEN = row["kyodokubun_kbn"];
                    item.TANKA_KENSAKU_JOKEN = row["teiseki_shutoku_joken"];
                    item.MEISAI_CALC = item.MEISAI_SU;
                    item.SHIYO_UNIT_TANI_CALC = row["shiyo_unit_tani"];
                    item.SHIYO_UNIT_CALC = row["shiyo_unit"];
                    item.TANKA_CALC = item.BEFORE_MEISAI_TN;

                    // 見積の表示から呼ばれたとき
                   if (SYMETEC_COMMON_LIB.Define.CommonConst.MITSU_PANEL_SRC_CLASS == "D002E010_MitsumoriPanel")
                    {
                        // When the panel source constant equals the class-name string tested just
                        // above, KINGAKU_CALC falls back to the raw KINGAKU, and the conversion
                        // and search fields are cleared.
                        item.KINGAKU_CALC = item.KINGAKU;
                        item.KANSAN_JOKEN_LIST = null;
                        item.KINGAKU_KENSAKU_JOKEN = null;
                        item.TANKA_KENSAKU_JOKEN = null;
                        item.MEISAI_CALC = item.MEISAI_SU;
                        item.SHIYO_UNIT_TANI_CALC = null;
                        item.SHIYO_UNIT_CALC = null;
                    }

                    // 見積区分の処理Start
                    MitsumoriCalcForMeisai forMeisai = new MitsumoriCalcForMeisai();
                    // The same calculation object from Panel is used. Here the TankaSanshutsu rule
                    // tests the COW_KBN column read as a number equal to 2, not
                    // MITSUMORI_TANKA_HOHO_TAISHOGAI.
                    forMeisai.MitsumoriCalc = Panel.MitsumoriCalc;

                    if (item.TANKA_CALC != null)
                    {
                        forMeisai.MitsumoriCalc.KanzanJoken = item.KANSAN_JOKEN_LIST;

                        if (CalcUtility.CNV_DOUBLE_FROM_OBJECT(row["COW_KBN"]) == 2)
                        {
                            forMeisai.MitsumoriCalc.TankaSanshutsu = item.TANKA_KENSAKU_JOKEN;
                        }
                    }
                    // 見積区分の処理End
                    Panel.dt.Rows.Add(row);
                }

                // The table is bound to G_KamokuKanjoView, a different grid from the one the first
                // loader fills.
                Panel.G_KamokuKanjoView.PopulateData(Panel.dt);
                #endregion
            }
            catch (Exception e)
            {
                // Errors show the same MsgE1006 dialog with the tab owner window, and false is
                // returned.
                String msg = "MsgE1006";

                KmessageDialog dialog = new KmessageDialog
                {
                    KmessageDialogButton = GMSG.BTN_OK,
                    KmessageDialogIcon = UserControls.UcKmessageDialog.Icon_Type.ERROR,
                    Owner = (Panel.Header as KTabItem).Owner as Window,
                    Message = msg,
                };
                dialog.ShowDialog();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 科目別見積書詳細科目データ書き込み
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        private async Task<bool> writeKamokubetsuMeisaiAsync(WsWriteKamokubetsuMeisaiPrm prm)
        {
            // The write result of the web access object is returned as it comes.
            bool ret = await Panel.WsAccessMitsumori.WriteKamokubetsuMitsumoriMeisaiAsync(prm);
            return ret;
        }

        /// <summary>
        /// 科目別見積書詳細科目データ書き込み確認
        /// </summary>
        /// <returns></returns>
        public async Task<bool> WriteKamokubetsuDataAsync()
        {
            // The write parameter gets the estimate key and the same table names that the loaders
            // send.
            var prm = new WsWriteKamokubetsuMeisaiPrm();
            prm.MitsumoriKey = Panel.MitsumoriKey;

            prm.TblMtsmr = Panel.TblMitsumori;
            prm.TblMtsmrNm = Panel.TblMitsumoriNm;
            prm.TblMtsmrSe = Panel.TblMitsumoriSe;
            prm.TblMtsmrSeNm = Panel.TblMitsumoriSeNm;
            prm.TblToriKamoku = Panel.TblTorihikisaki;
            prm.TblToriKamokuNm = Panel.TblTorihikisakiNm;
            prm.TblToriKamokuItem = Panel.TblTorihikisakiItem;
            prm.TblToriKamokuItemNm = Panel.TblTorihikisakiItemNm;
            prm.TblToriKamokuSede = Panel.TblTorihikisakiSede;
            prm.TblToriKamokuSedeNm = Panel.TblTorihikisakiSedeNm;
            return false;
        }


        /// <summary>
        /// Builds one detail request per selected summary row and then per selected detail row, in
        /// that order, and sends them all in one call. Example: two summary rows and three detail
        /// rows give five entries, with the summary rows at indexes 0 and 1.
        /// </summary>
        private async Task<IEnumerable<UdtReadKamokubetsuMeisaiDetailListRet>> getKamokubetsuSelectedMeisaiListAsync(IList<UdtKamokubetsuShukeiListRet> selectShukeiIndexs, IList<UdtKamokubetsuMeisaiListRet> selectMeisaiIndexs)
        {

			// The array size is the sum of both counts, and i runs on from the first loop into the
			// second, so every slot is filled exactly once.
			WsParamGetMeisaiDetailList[] listPrm = new WsParamGetMeisaiDetailList[selectShukeiIndexs.Count + selectMeisaiIndexs.Count];
            int i = 0;

			foreach (UdtKamokubetsuShukeiListRet key in selectShukeiIndexs)
            {
				WsParamGetMeisaiDetailList prm = new WsParamGetMeisaiDetailList();
                // Summary rows always send KAKIN_KBN 1.
                prm.KAKIN_KBN = 1;
				prm.MITSUMORI_REC_NO1 = key.MITSUMORI_REC_NO1;
				prm.MITSUMORI_REC_NO2 = key.MITSUMORI_REC_NO2;
				prm.MITSUMORI_REC_NO3 = key.MITSUMORI_REC_NO3;
				prm.MITSUMORI_REC_NO4 = key.MITSUMORI_REC_NO4;
				prm.TORIHIKISAKI_KAMOKU_CD = key.TORIHIKISAKI_KAMOKU_CD;
				prm.TORIHIKISAKI_ITEM_CD = key.TORIHIKISAKI_ITEM_CD;
				prm.TORIHIKISAKI_SEDE_CD = key.TORIHIKISAKI_SEDE_CD;
				listPrm[i] = prm;
                i++;
            }
            foreach (UdtKamokubetsuMeisaiListRet key in selectMeisaiIndexs)
            {
				WsParamGetMeisaiDetailList prm = new WsParamGetMeisaiDetailList();
                // A detail row sends KAKIN_KBN 1 when ITEM_KANSAN_FLG is "1", and 2 otherwise.
                if (key.ITEM_KANSAN_FLG == "1")
                {
                    prm.KAKIN_KBN = 1;
                }
                else
                {
                    prm.KAKIN_KBN = 2;
                }

                prm.MITSUMORI_REC_NO1 = key.MITSUMORI_REC_NO1;
                prm.MITSUMORI_REC_NO2 = key.MITSUMORI_REC_NO2;
                prm.MITSUMORI_REC_NO3 = key.MITSUMORI_REC_NO3;
                prm.MITSUMORI_REC_NO4 = key.MITSUMORI_REC_NO4;
                prm.TORIHIKISAKI_KAMOKU_CD = key.TORIHIKISAKI_KAMOKU_CD;
                prm.TORIHIKISAKI_ITEM_CD = key.TORIHIKISAKI_ITEM_CD;
                prm.TORIHIKISAKI_SEDE_CD = key.TORIHIKISAKI_SEDE_CD;
				listPrm[i] = prm;
                i++;
            }

            // All entries go in a single call, and its reply is returned unchanged.
            IEnumerable<UdtReadKamokubetsuMeisaiDetailListRet> ret = await Panel.WsAccessMitsumori.GetKamokubetsuMeisaiDetailListAsync(listPrm);
            return ret;
        }

        /// <summary>
        /// 科目別見積書詳細種目科目データ取得
        /// </summary>
        /// <returns></returns>
        public async Task<bool> getShukeiShitaDataAsync()
        {
            // The summary query also carries the construction number, the construction level kind
            // and the SHUMOKU price-calculation kind, besides the estimate key and table names.
            var prm = new WsKamokubetsuShukeiListPrm();
            prm.MitsumoriKey = Panel.MitsumoriKey;
            prm.TblMtsmr = Panel.TblMitsumori;
            prm.TblMtsmrNm = Panel.TblMitsumoriNm;
            prm.TblMtsmrSe = Panel.TblMitsumoriSe;
            prm.TblMtsmrSeNm = Panel.TblMitsumoriSeNm;
            prm.TblToriKamoku = Panel.TblTorihikisaki;
            prm.TblToriKamokuNm = Panel.TblTorihikisakiNm;
            prm.TblToriKamokuItem = Panel.TblTorihikisakiItem;
            prm.TblToriKamokuItemNm = Panel.TblTorihikisakiItemNm;
            prm.TblToriKamokuSede = Panel.TblTorihikisakiSede;
            prm.TblToriKamokuSedeNm = Panel.TblTorihikisakiSedeNm;
            prm.KojNo = Panel.ParamData.KOJI_NO;
            prm.KojKaisoKbn = Panel.ParamData.KOJI_KAISO_KBN;
            prm.UserCd = Panel.ParamData.USER_ID;
            //科目別サマリ抽出データ取得
            prm.TankaKeisanKbn = Convert.ToInt32(K_ESCOMPASS_COMMON_LIB.Define.TankaKeisanKbn.SHUMOKU);
            prm.CanInputTankaDegit = Panel.CanInputTankaDegit;

            // There is no early return for an empty reply here, so an empty list still rebuilds
            // the combos and binds an empty table to G_shukeiKamokuView.
            try
            {
                // 科目別種目科目設定
                IEnumerable<UdtKamokubetsuShukeiListRet> data = await getShitaShukeiDataAsync(prm);

                #region 表示データ作る(行全部消してから再表示)
                Panel.SelKamokuKbn_1.UcomboDic.Source = new[] { new UdtHanyoNameRet() { HANYO_MEISHO_KBN = 62, HANYO_MEISHO_NM = "正", MEISHO_KBN_GROUP = 509 } };
                Panel.SelKamokuKbn_1.UcomboDic.ValueMemberPath = "HANYO_MEISHO_KBN";
                Panel.SelKamokuKbn_1.UcomboDic.DisplayMemberPath = "HANYO_MEISHO_NM";
                Panel.SelKamokuKbn_2.UcomboDic.Source = new[] { new UdtHanyoNameRet() { HANYO_MEISHO_KBN = 63, HANYO_MEISHO_NM = "負", MEISHO_KBN_GROUP = 509 } };
                Panel.SelKamokuKbn_2.UcomboDic.ValueMemberPath = "HANYO_MEISHO_KBN";
                Panel.SelKamokuKbn_2.UcomboDic.DisplayMemberPath = "HANYO_MEISHO_NM";

                // The new table replaces Panel.dt, so the data the other loaders bound through
                // Panel.dt is no longer reachable from there.
                Panel.dt = new System.Data.DataTable();
                Panel.dt.Columns.Add("shori_flg");

                Panel.dt.Columns.Add("mitsumori_rec_no1");
                Panel.dt.Columns.Add("mitsumori_rec_no2");
                Panel.dt.Columns.Add("mitsumori_rec_no3");
                Panel.dt.Columns.Add("mitsumori_rec_no4");
                Panel.dt.Columns.Add("torihikisaki_kamoku_cd");
                Panel.dt.Columns.Add("torihikisaki_kamoku_nm");
                Panel.dt.Columns.Add("torihikisaki_item_cd");
                Panel.dt.Columns.Add("torihikisaki_item_nm");
                Panel.dt.Columns.Add("torihikisaki_sede_cd");
                Panel.dt.Columns.Add("torihikisaki_sede_nm");
                Panel.dt.Columns.Add("row_id");
                Panel.dt.Columns.Add("formula");
                Panel.dt.Columns.Add("item");
                Panel.dt.Columns.Add("sekisan_record_no");
                Panel.dt.Columns.Add("hyoji_kamoku_cd");
                Panel.dt.Columns.Add("hyoji_kamoku_nm");
                Panel.dt.Columns.Add("mitsumori_tanka");
                Panel.dt.Columns.Add("mitsumori_kingaku");
                Panel.dt.Columns.Add("shiyo_unit_tani");
                Panel.dt.Columns.Add("suryo");
                Panel.dt.Columns.Add("tanka1");
                Panel.dt.Columns.Add("kingaku1");
                Panel.dt.Columns.Add("HYOJISHO_DENSHU_BUN");
                Panel.dt.Columns.Add("CTRL_TANKA_KINGAKU");
                Panel.dt.Columns.Add("COW_KBN");
                Panel.dt.Columns.Add("shiyo_unit");
                Panel.dt.Columns.Add("tanka");
                Panel.dt.Columns.Add("shiyo_unit2");

                // データのsogokei作っておく
                sogokei = new Dictionary<int?, decimal?>();

                // sogokei is rebuilt from these summary rows alone, so anything the detail loader
                // summed before is discarded.
                foreach (UdtKamokubetsuShukeiListRet item in data)
                {
                    DataRow row = Panel.dt.NewRow();

                    row["mitsumori_rec_no1"] = item.MITSUMORI_REC_NO1;
                    row["mitsumori_rec_no2"] = item.MITSUMORI_REC_NO2;
                    row["mitsumori_rec_no3"] = item.MITSUMORI_REC_NO3;
                    row["mitsumori_rec_no4"] = item.MITSUMORI_REC_NO4;
                    row["torihikisaki_kamoku_cd"] = item.TORIHIKISAKI_KAMOKU_CD;
                    row["torihikisaki_kamoku_nm"] = item.TORIHIKISAKI_KAMOKU_NM;
                    row["torihikisaki_item_cd"] = item.TORIHIKISAKI_ITEM_CD;
                    row["torihikisaki_item_nm"] = item.TORIHIKISAKI_ITEM_NM;
                    row["torihikisaki_sede_cd"] = item.TORIHIKISAKI_SEDE_CD;
                    row["torihikisaki_sede_nm"] = item.TORIHIKISAKI_SEDE_NM;
                    row["row_id"] = item.ROW_ID;
                    row["formula"] = item.FORMULA;
                    row["item"] = item.ITEM;
                    row["sekisan_record_no"] = item.SEKISAN_RECORD_NO;
                    row["hyoji_kamoku_cd"] = item.HYOJISHO_KAMOKU_CD;
                    row["hyoji_kamoku_nm"] = item.HYOJISHO_KAMOKU_NM;

                    row["mitsumori_tanka"] = Panel.MitsumoriCalc.CnvTankaDecimal(item.MITSUMORI_TANKA.ToString());
                    row["mitsumori_kingaku"] = Panel.MitsumoriCalc.CnvKingakuDecimal(item.MITSUMORI_KINGAKU.ToString());
                    row["shiyo_unit_tani"] = item.SHIYO_UNIT_TANI;
                    row["suryo"] = Panel.MitsumoriCalc.CnvSuryoDecimal(item.SURYO.ToString());
                    row["tanka1"] = Panel.MitsumoriCalc.CnvTankaDecimal(item.TANKA.ToString()); ;
                    row["kingaku1"] = Panel.MitsumoriCalc.CnvKingakuDecimal(item.KINGAKU.ToString()); ;
                    row["HYOJISHO_DENSHU_BUN"] = item.HYOJISHO_DENSHU_BUN;
                    row["CTRL_TANKA_KINGAKU"] = item.CTRL_TANKA_KINGAKU;
                    row["COW_KBN"] = item.COW_KBN;
                    row["shiyo_unit"] = item.SHIYO_UNIT;

                    // The rule is the same as in the detail loader: per MOTO_TEI_KBN, add suryo
                    // times tanka1 through EffectiveDigit with 0 and ROUND_DOWN. Here tanka1 comes
                    // from TANKA.
                    if (sogokei.ContainsKey(item.MOTO_TEI_KBN))
                    {
                        sogokei[item.MOTO_TEI_KBN] = sogokei[item.MOTO_TEI_KBN]
                          + Panel.MitsumoriCalc.CnvDec(new UtilMitsumoriCalc().EffectiveDigit(
                           Panel.MitsumoriCalc.CnvDec(row["suryo"]) * Panel.MitsumoriCalc.CnvDec(row["tanka1"]), 0
                          , UtilMitsumoriCalc.EFFECTIVE_TYPE.ROUND_DOWN));
                    }
                    else
                    {
                        sogokei[item.MOTO_TEI_KBN] = Panel.MitsumoriCalc.CnvDec(new UtilMitsumoriCalc().EffectiveDigit(
                             Panel.MitsumoriCalc.CnvDec(row["suryo"]) * Panel.MitsumoriCalc.CnvDec(row["tanka1"]), 0
                             , UtilMitsumoriCalc.EFFECTIVE_TYPE.ROUND_DOWN));
                    }

                    //赤牛情報
                    // 赤牛区分を正で判定する
                    String cowLayout;
                    // An AKA_GYU_KBN of exactly 0 picks the first layout string; anything else
                    // picks the second. A null COW_KBN again becomes 0.
                    if (item.AKA_GYU_KBN == 0)
                    {
                        cowLayout = "A008D009";
                    }
                    else
                    {
                        cowLayout = "A009D009";
                    }

                    int cowKbn = -1;
                    // 登録されていなかった時0を設定する。
                    if (item.COW_KBN == null)
                    {
                        cowKbn = 0;
                    }
                    else
                    {
                        cowKbn = (int)item.COW_KBN;
                    }

                    row["shori_flg"] = SQLite3DataControl.SQLite3ColumSetting(cowLayout, Convert.ToDateTime(item.TEI_DATE), cowKbn);

                    // shiyo_unit2 takes the settlement unit, as in the detail loader.
                    row["shiyo_unit2"] = item.SHIYO_UNIT_SEIKYU;

                    Panel.dt.Rows.Add(row);
                }

                // Only this summary grid is refreshed; the detail grids keep their last data.
                Panel.G_shukeiKamokuView.PopulateData(Panel.dt);

                #endregion

            }
            catch (Exception e)
            {
                // Any failure shows the MsgE1006 dialog owned by the tab's window and returns
                // false.
                String msg = "MsgE1006";

                KmessageDialog dialog = new KmessageDialog
                {
                    KmessageDialogButton = GMSG.BTN_OK,
                    KmessageDialogIcon = UserControls.UcKmessageDialog.Icon_Type.ERROR,
                    Owner = (Panel.Header as KTabItem).Owner as Window,
                    Message = msg,
                };
                dialog.ShowDialog();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 科目別見積書詳細種目科目データ取得
        /// </summary>
        /// <param name="selectShukeiIndexs"></param>
        /// <param name="selectMeisaiIndexs"></param>
        /// <returns></returns>
        private async Task<IEnumerable<UdtKamokubetsuShitaMitsumoriMeisaiDetailListRet>> getShitaKamokubetsuSelectedMeisaiListAsync(IList<UdtKamokubetsuShukeiListRet> selectShukeiIndexs, IList<UdtKamokubetsuMeisaiListRet> selectMeisaiIndexs)
        {

			// Same layout as getKamokubetsuSelectedMeisaiListAsync, with the summary entries
			// first. Here every detail row sends KAKIN_KBN 1, whatever its ITEM_KANSAN_FLG.
			WsParamGetMeisaiDetailList[] listPrm = new WsParamGetMeisaiDetailList[selectShukeiIndexs.Count + selectMeisaiIndexs.Count];
            int i = 0;
			foreach (UdtKamokubetsuShukeiListRet key in selectShukeiIndexs)
            {
				WsParamGetMeisaiDetailList prm = new WsParamGetMeisaiDetailList();
                prm.KAKIN_KBN = 1;
				prm.MITSUMORI_REC_NO1 = key.MITSUMORI_REC_NO1;
				prm.MITSUMORI_REC_NO2 = key.MITSUMORI_REC_NO2;
				prm.MITSUMORI_REC_NO3 = key.MITSUMORI_REC_NO3;
				prm.MITSUMORI_REC_NO4 = key.MITSUMORI_REC_NO4;
				prm.TORIHIKISAKI_KAMOKU_CD = key.TORIHIKISAKI_KAMOKU_CD;
				prm.TORIHIKISAKI_ITEM_CD = key.TORIHIKISAKI_ITEM_CD;
				prm.TORIHIKISAKI_SEDE_CD = key.TORIHIKISAKI_SEDE_CD;
				listPrm[i] = prm;
                i++;
            }
            foreach (UdtKamokubetsuMeisaiListRet key in selectMeisaiIndexs)
            {
				WsParamGetMeisaiDetailList prm = new WsParamGetMeisaiDetailList();
                prm.KAKIN_KBN = 1;
                prm.MITSUMORI_REC_NO1 = key.MITSUMORI_REC_NO1;
                prm.MITSUMORI_REC_NO2 = key.MITSUMORI_REC_NO2;
                prm.MITSUMORI_REC_NO3 = key.MITSUMORI_REC_NO3;
                prm.MITSUMORI_REC_NO4 = key.MITSUMORI_REC_NO4;
                prm.TORIHIKISAKI_KAMOKU_CD = key.TORIHIKISAKI_KAMOKU_CD;
                prm.TORIHIKISAKI_ITEM_CD = key.TORIHIKISAKI_ITEM_CD;
                prm.TORIHIKISAKI_SEDE_CD = key.TORIHIKISAKI_SEDE_CD;
				listPrm[i] = prm;
                i++;
            }

            // The array goes in one call to the sub-estimate detail service, and the reply is
            // returned unchanged.
            IEnumerable<UdtKamokubetsuShitaMitsumoriMeisaiDetailListRet> ret =
                await Panel.WsAccessMitsumori.GetShitaKamokubetsuMitsumoriMeisaiDetailListAsync(listPrm);
            return ret;
        }

        /// <summary>
        /// 科目別見積書詳細科目 取引先業者詳細データ取得
        /// </summary>
        /// <param name="KamokuMeisaiDetail"></param>
        /// <returns></returns>
        public async Task<IEnumerable<UdtShitamitsumoriGyoshaInf>> GetShitaKamokuGyoshaDetail(IEnumerable<UdtKamokubetsuShitaMitsumoriMeisaiDetailListRet> KamokuMeisaiDetail)
        {
            // The detail rows are passed on with the fixed second argument 1, and the supplier
            // rows come back unchanged.
            IEnumerable<UdtShitamitsumoriGyoshaInf> ret = 
                await Panel.WsAccessMitsumori.GetShitaKamokuGyoshaDetail(KamokuMeisaiDetail, 1);

            return ret;
        }

        // ---- cellDoubleClickActionAsync ----
        /// <summary>
        /// ダブルクリック後の処理
        /// </summary>
        /// <param name="cellInf"></param>
        /// <returns></returns>
        private async Task<bool> cellDoubleClickActionAsync(CellHitTestInfo cellInf)
        {
            // A double click on the row header column goes to rowHeaderDoubleClickAction with that
            // header cell, and its result is returned.
            if (cellInf.ColumnIndex == (int)SYS_KAMOKU_COL.ROW_HEADER_COLUMN)
            {
                return rowHeaderDoubleClickAction(Spread.Rows[cellInf.RowIndex].Cells[cellInf.ColumnIndex]);
            }

            // For any other cell the header info is looked up from the column name. Without a
            // RifferItem the click returns false and no input support opens; otherwise
            // inputSelectCell handles the cell.
            var colInf = E010_MitsumoriCommon.GetColumnHeaderInfo(cellInf.ColumnName);
            if (string.IsNullOrEmpty(colInf.RifferItem))
                return false;

            //　入力支援の起動
            return inputSelectCell(cellInf, colInf);
        }
    }
}
