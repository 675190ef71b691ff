/*
 * Inserts or overwrites estimate breakdown records in the spread grid for kamoku/saimoku entries
 * the user picked, or inserts a buzai selection at the active row. For the breakdown path, the
 * selection becomes request parameters, the server's initial data is turned into records, those
 * records are matched back to the selection in its order, and DataControl inserts or updates them
 * at the main row under the active cell. The grid is then rebuilt, a selection is restored from
 * the reserved range, and an undo point is pushed. The panel and the uchiwake tree are disabled
 * while this runs.
 */
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data.Foundation;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.Utility;
using SYMETEC_CLIENT_CUSTOM;
using BRATEFEN;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using Microsoft.VisualBasic;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Returns false when the pre-check fails or no initial data comes back, and true once the
        /// grid is rebuilt. The pre-check runs outside the try, so an early false there leaves the
        /// controls' enabled state untouched.
        /// </summary>
        private async Task<bool> insertAndOverWriteUchiwake(IEnumerable<DObjKamokuSaimoku> selectKamokuSaimoku)
        {
            GcSpreadGrid spd = spread;
            if (!checkInsertAndOverWrite())
            {
                return false;
            }
            try
            {
                IsEnabled = false;
                uchiwakeTree.IsEnabled = false;
                // Keeps the current selection's shape so a range of the same size can be rebuilt
                // after RemakeSpread. The reserved values are cleared only on the success path,
                // before the undo push.
                ReserveCellRange(spd.SelectedRanges[0]);
                List<UdtUchiwakeInfInitialPrm> obj_Req = new List<UdtUchiwakeInfInitialPrm>();
                UdtUchiwakeInfInitialPrm udtUchiwakeInfInitialPrm = null;
                DObjKamokuSaimoku dObjKamokuSaimoku = null;
                long? kariUchiwakeNo = DataControl.GetKariUchiwakeNo();
                for (int i = 0; i < selectKamokuSaimoku.Count(); i++)
                {
                    dObjKamokuSaimoku = selectKamokuSaimoku.ElementAt(i);
                    udtUchiwakeInfInitialPrm = new UdtUchiwakeInfInitialPrm();
                    udtUchiwakeInfInitialPrm.BUKEN_NO = BukenInfo.BUKEN_NO;
                    udtUchiwakeInfInitialPrm.UCHIWAKE_NO = null;
                    // Temporary numbers run on from one base, so a base of 500 with three
                    // selections gives 500, 501 and 502. If the base is null, lifted nullable
                    // addition makes every entry null.
                    udtUchiwakeInfInitialPrm.KARI_UCHIWAKE_NO = kariUchiwakeNo + i;
                    udtUchiwakeInfInitialPrm.KAMOKU_CD = dObjKamokuSaimoku.KamokuCode;
                    udtUchiwakeInfInitialPrm.SHUMOKU_CD = dObjKamokuSaimoku.ShumokuCode;
                    udtUchiwakeInfInitialPrm.SAIMOKU_CD = dObjKamokuSaimoku.SaimokuCode;
                    obj_Req.Add(udtUchiwakeInfInitialPrm);
                }
                WsUchiwakeInitPrm initPrm = new WsUchiwakeInitPrm();
                initPrm.UchiwakeInfInitList = obj_Req;
                WsUchiwakeInitRet initRet = await GetUchiwakeInitData(initPrm);
                if (initRet == null)
                {
                    MessageBox.Show(Win, Message.EZ999_011, Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                    return false;
                }
                // Makes sure the detail list holds a row with MOTO_TEI_KBN 90. When there is none,
                // the first detail is deep-copied, given that value and appended, so the original
                // first row stays unchanged.
                IEnumerable<UdtIOUchiwakeDetail> source = initRet.UchiwakeDetailList.Where((UdtIOUchiwakeDetail i) => i.MOTO_TEI_KBN == 90);
                if (source == null || source.Count() == 0)
                {
                    UdtIOUchiwakeDetail item = CommonUtility.DeepCopy(initRet.UchiwakeDetailList.ElementAt(0));
                    item.MOTO_TEI_KBN = 90;
                    initRet.UchiwakeDetailList = initRet.UchiwakeDetailList.Concat(new List<UdtIOUchiwakeDetail> { item });
                }
                IEnumerable<DObjUchiwakeRec> uchiwakeRecs = uchiwakeRetToRec(initRet);
                // Keys each selected entry by its position. The join below can then sort the
                // matched records back into selection order, whatever order the server returned
                // them in.
                Dictionary<int, DObjKamokuSaimoku> selectDic = selectKamokuSaimoku.Select((DObjKamokuSaimoku n, int index) => new
                {
                    index = index,
                    n = n
                }).ToDictionary(n => n.index, n => n.n);
                // Each selected entry is paired with every record sharing its shumoku, kamoku and
                // saimoku codes. A record matching several selected entries therefore appears once
                // per match, and a selection with no matching record adds nothing.
                IEnumerable<DObjUchiwakeRec> newRecs = (from A in selectDic
                                                        join B in uchiwakeRecs
                                                        on new
                                                        {
                                                            ShumokuCode = A.Value.ShumokuCode,
                                                            KamokuCode = A.Value.KamokuCode,
                                                            SaimokuCode = A.Value.SaimokuCode
                                                        }
                                                        equals new
                                                        {
                                                            ShumokuCode = B.UchiwakeInf.SHUMOKU_CD,
                                                            KamokuCode = B.UchiwakeInf.KAMOKU_CD,
                                                            SaimokuCode = B.UchiwakeInf.SAIMOKU_CD
                                                        }
                                                        orderby A.Key
                                                        select B).ToList();
                int insRowIdx = DataControl.GetUchiwakeMainRowNo(spd.ActiveRowIndex);
                // SystemType 1 inserts the new records at the main row, and SystemType 0
                // overwrites from that row. Any other value changes no data, but the grid is still
                // rebuilt.
                switch (SystemType)
                {
                    case 1:
                        if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.teldalix)
                        {
                            foreach (DObjUchiwakeRec current in newRecs)
                            {
                                if (current.UchiwakeInf.SAIMOKU_CD == Z006_LanranorCustomCommon.LANRANOR_SHOKEIHI_SAIMOKU_CD_OPCD6)
                                {
                                    // For this option code, records with the given saimoku code
                                    // are switched to calculation class 102. Each of their details
                                    // then takes its ratio from the matching general-name entry.
                                    current.UchiwakeInf.KEISAN_KEIHI_KBN = 102;
                                    foreach (UdtIOUchiwakeDetail itemUdtDtl in current.UchiwakeDetail)
                                    {
                                        UdtHanyoNameRet smallAllAppliConst = MitsumoriInitData.HanyoNameList.Where((UdtHanyoNameRet x) =>
                                            x.SMALL_GROUP_ID == Define.TK_BUZAI_RATIO && Convert.ToString(x.HANYO_MEISHO_KBN) == itemUdtDtl.HANBAI_KANRI_KBN
                                        ).FirstOrDefault();
                                        if (smallAllAppliConst != null)
                                        {
                                            // The general name is stored as a percentage, so a
                                            // HANYO_NM of "8" gives a ratio of 0.08. Details with
                                            // no matching entry keep their current ratio.
                                            itemUdtDtl.KEISAN_KEIHI_RT = (decimal.Parse(smallAllAppliConst.HANYO_NM) / 100);
                                        }
                                    }
                                }
                            }
                        }
                        DataControl.InsertUchiwakeRec(insRowIdx, newRecs);
                        break;
                    case 0:
                        DataControl.UpdateUchiwakeRec(insRowIdx, newRecs);
                        break;
                }
                RemakeSpread();
                IEnumerable<KeyValuePair<int, VmUchiwakeView>> list = DataControl.GetUchiwakeMainRowWithNo(true);
                // Only main rows at or after the insert point are listed in row order. The element
                // at the offset equal to the number of new records is chosen, so an insert at row
                // 10 of two one-row records selects row 12.
                IEnumerable<KeyValuePair<int, VmUchiwakeView>> view = list.Where((KeyValuePair<int, VmUchiwakeView> A) => A.Key >= insRowIdx);
                var uchiwakeRow = view.OrderBy((KeyValuePair<int, VmUchiwakeView> A) => A.Key).ToList();
                var LastRow = uchiwakeRow.ElementAt(newRecs.Count());
                int selRowIdx = LastRow.Key;
                int numRows = reserveRowCnt.Value;
                // Clamps the rebuilt selection to the grid's last row. Starting at row 48 with
                // five reserved rows in a 50-row grid leaves a height of 2.
                if (selRowIdx + numRows > spread.Rows.Count)
                {
                    numRows = spd.Rows.Count - selRowIdx;
                }
                CellRange newSelRange = new CellRange(selRowIdx, reserveColIdx.Value, numRows, reserveColCnt.Value);
                spd.Select(newSelRange, SelectionType.New);
                LayaoutUpdateAction = LAYOUT_UPDATE_ACTION.ROW_IN_VIEW;
                ClearReserveCellRange();
                // The undo point is recorded only after the data, the grid and the selection are
                // all updated.
                PushUndo(true);
            }
            finally
            {
                // Runs even after the error dialog's early return. The controls stay disabled when
                // notUsing is set.
                if (!notUsing)
                {
                    IsEnabled = true;
                    uchiwakeTree.IsEnabled = true;
                }
            }
            return true;
        }

        /// <summary>
        /// Inserts the chosen buzai data at the row of the grid's active cell. It returns whatever
        /// SetBuzaiInsert reports.
        /// </summary>
        private async Task<bool> insertAndOverWriteBuzai(DObjSelectBuzaiData selectBuzai)
        {
            GcSpreadGrid spd = spread;
            return await SetBuzaiInsert(selectBuzai, spd.ActiveCell.Position.Row);
        }
    }
}
