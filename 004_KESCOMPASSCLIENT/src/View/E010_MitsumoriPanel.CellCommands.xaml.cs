/*
 * Implements the panel's cell-level commands on the active cell of the spread grid. These cover
 * the hasu adjustment window, user-code entry from a master list, per-row meisai add-up, comment
 * removal, comma and decimal-zero removal, suryo-zero deletion and warikake pattern entry. Most
 * edit commands detach spread_SelectionChanged and locate the row's base view model through
 * DataControl. They then write into its Kihon object, call PushUndo, refresh the affected rows
 * with RefreshViewData and move the cursor with setNextRowIdxUchiwake or setNextRowIdxMeisai
 * according to DataKbn. The two hasu translators map a marume kbn and a digit kbn to and from a
 * TN_HASU_CODE_NAME member whose name has the form "<shosu>_AND_<marume>".
 */
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using Microsoft.CSharp;
using Microsoft.VisualBasic;
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Runtime;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO.Compression;
using System.Linq;
using System.Management;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using System.Xml.Serialization;
using System.Windows.Controls.Primitives;
using System.Windows.Interop;
using System.Windows.Media.Effects;
using System.Windows.Media.Animation;
using System.Windows.Ink;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using Infragistics.Windows.DockManager.Events;
using Infragistics.Calculations.Engine;
using GrapeCity.Windows.SpreadGrid;
using Infragistics.Controls.Charts;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Ink;
using System.Windows.Media;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E010_MitsumoriPanel : System.Windows.Controls.UserControl, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Writes the hasu code chosen in the hasu window back to shita-mitsumori meisai rows.
        /// TN_marumeKbn and TN_digit are first turned into a code; only DATA_KBN.MEISAI does any
        /// work. For each non-null number in MeisaiNoList, the "M" row with that KanriNo is looked
        /// up, and the code goes either to the row's own SATEI_TN_HASU_CHOSEI_CD or, when the row
        /// has children, through setSateiHasuMatanMeisai. A null code, for example from a null kbn,
        /// changes nothing.
        /// </summary>
        private void CloseHasuChoseiShitamitsumori(VmHasuChosei targetData)
        {
            if (targetData == null) return;
            string hasuCode = null;
            TransKbnToHasuCode(targetData.TN_marumeKbn,
                               targetData.TN_digit,
                               ref hasuCode);
            switch (DataKbn)
            {
                case K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.DATA_KBN.MEISAI:
                    // The check is on this panel's MeisaiView, while the rows are searched in
                    // ShitaMitControl.MeisaiView.
                    if (this.MeisaiView.Count() == 0) return;
                    if (targetData.MeisaiNoList == null) return;
                    foreach (var mCode in targetData.MeisaiNoList.Where(x => x != null))
                    {

                        var meisaiRow = this.ShitaMitControl.MeisaiView.Where(A => A.KanriNo == mCode && A.KanriRowType == "M").FirstOrDefault();

                        // This is a return, not a continue, so one missing row ends the whole loop
                        // and later numbers in MeisaiNoList are not processed.
                        if (meisaiRow == null) return;
                        if (hasuCode != null)
                        {
                            // GyoshaDetail is indexed by GyoshaMotoTeiKbn, so only the detail for
                            // the kbn chosen in the window is read and written.
                            var taishoMeisaiNo = meisaiRow.GyoshaDetail[targetData.GyoshaMotoTeiKbn].MEISAI_NO;
                            // A meisai that appears as OYA_MEISAI_NO in MeisaiInfList has child
                            // rows, and its code is handed to setSateiHasuMatanMeisai instead of
                            // being stored on the row itself.
                            if (this.ShitaMitControl.MeisaiInfList.Where(x => x.OYA_MEISAI_NO == taishoMeisaiNo && taishoMeisaiNo != null).Any())
                            {
                                // orijinalHasu is compared entry by entry. An entry for this
                                // meisai whose stored code already equals the new code triggers no
                                // call, and each differing entry triggers one call.
                                foreach (var hasuItem in orijinalHasu)
                                {
                                    if (hasuItem.MeisaiNo == taishoMeisaiNo && hasuItem.TnHasuChoseiCD != hasuCode)
                                    {
                                        ShitaMitControl.setSateiHasuMatanMeisai(taishoMeisaiNo, targetData.GyoshaMotoTeiKbn, hasuCode);
                                    }
                                }
                           
                                // Skips the direct assignment below, so a parent row's own
                                // SATEI_TN_HASU_CHOSEI_CD is left as it was.
                                continue;
                            } 
                            meisaiRow.GyoshaDetail[targetData.GyoshaMotoTeiKbn].SATEI_TN_HASU_CHOSEI_CD = hasuCode;
                        }
                    }
                    break;
                default:
                    break;
            }
            targetData = null;
        }
        /// <summary>
        /// Turns a hasu code back into its marume and digit kbn values. The code is parsed as an
        /// int and looked up as a TN_HASU_CODE_NAME value. The member name is then split on
        /// "_AND_", and each half is matched by name against TN_MARUME_KBN_NAME and
        /// TN_SHOSU_KETA_KBN_NAME. A non-numeric code, or a number with no enum member, sets both
        /// outputs to null.
        /// </summary>
        private void TransHasuCodeToKbn(string Code, ref int? MarumeKbn, ref int? DigitKbn)
        {
            int iCode;
            if (!int.TryParse(Code, out iCode))
            {
                MarumeKbn = null;
                DigitKbn = null;
                return;
            }

            // Enum.GetName returns null for a number that no member has, which the next check
            // turns into null outputs.
            var enumName = Enum.GetName(typeof(K_ESCOMPASS_CLIENT_LIB.Constant.CategoryConstant.TN_HASU_CODE_NAME), iCode);

            if (enumName == null)
            {
                MarumeKbn = null;
                DigitKbn = null;
                return;
            }

            // Part [1] is the marume name and part [0] the shosu name, the reverse of how the
            // parts read. A member name without "_AND_" would make index [1] throw
            // IndexOutOfRangeException.
            var marumeCode = enumName.Split(new string[] { "_AND_" }, StringSplitOptions.None)[1];
            var shosuCode = enumName.Split(new string[] { "_AND_" }, StringSplitOptions.None)[0];

            // The match is on the member name as a string. When a half matches no member,
            // MarumeKbn keeps the value the caller passed in.
            foreach (K_ESCOMPASS_CLIENT_LIB.Constant.CategoryConstant.TN_MARUME_KBN_NAME marumeVal in Enum.GetValues(typeof(K_ESCOMPASS_CLIENT_LIB.Constant.CategoryConstant.TN_MARUME_KBN_NAME)))
            {
                if (marumeCode == marumeVal.ToString())
                {
                    MarumeKbn = (int)marumeVal;
                }
            }

            // The same name match is applied to the shosu half. With no match, DigitKbn is left as
            // the caller passed it.
            foreach (K_ESCOMPASS_CLIENT_LIB.Constant.CategoryConstant.TN_SHOSU_KETA_KBN_NAME shosuVal in Enum.GetValues(typeof(K_ESCOMPASS_CLIENT_LIB.Constant.CategoryConstant.TN_SHOSU_KETA_KBN_NAME)))
            {
                if (shosuCode == shosuVal.ToString())
                {
                    DigitKbn = (int)shosuVal;
                }
            }
        }
        /// <summary>
        /// Inverse of TransHasuCodeToKbn. The digit name and the marume name are joined as
        /// "&lt;shosu&gt;_AND_&lt;marume&gt;", and the TN_HASU_CODE_NAME member with exactly that
        /// name supplies the code as its decimal number string. Either kbn being null yields a null
        /// code. A joined name with no matching member leaves Code as the caller passed it, and
        /// callers here pass null.
        /// </summary>
        private void TransKbnToHasuCode(int? MarumeKbn, int? DigitKbn, ref string Code)
        {
            if (MarumeKbn == null || DigitKbn == null)
            {
                Code = null;
                return;
            }

            // The slot count comes from the number of TN_HASU_CODE_TYPE members. The joined name
            // has the two-part form only when that enum has exactly two members, and with fewer
            // than two the assignment to s[1] throws.
            var enumCount = Enum.GetValues(typeof(K_ESCOMPASS_CLIENT_LIB.Constant.CategoryConstant.TN_HASU_CODE_TYPE)).Length;
            var s = new string[enumCount];
            // Enum.GetName returns null for a kbn value with no member, and that slot then adds
            // nothing to the joined string.
            s[1] = Enum.GetName(typeof(K_ESCOMPASS_CLIENT_LIB.Constant.CategoryConstant.TN_MARUME_KBN_NAME), MarumeKbn);
            s[0] = Enum.GetName(typeof(K_ESCOMPASS_CLIENT_LIB.Constant.CategoryConstant.TN_SHOSU_KETA_KBN_NAME), DigitKbn);
            var enumString = "";
            foreach (var item in s.Select((x, i) => new { Idx = i, Name = x }))
            {
                // Only the last slot is appended without a trailing "_AND_", so two slots give
                // "<shosu>_AND_<marume>".
                if (item.Idx + 1 == s.Count()) enumString = enumString + item.Name;
                else enumString = enumString + item.Name + "_AND_";
            }

            foreach (K_ESCOMPASS_CLIENT_LIB.Constant.CategoryConstant.TN_HASU_CODE_NAME shosu in Enum.GetValues(typeof(K_ESCOMPASS_CLIENT_LIB.Constant.CategoryConstant.TN_HASU_CODE_NAME)))
            {
                if (enumString == shosu.ToString())
                {
                    // The "d" format gives the member's underlying integer as a string, which is
                    // the hasu code stored on the rows.
                    Code = Enum.Format(typeof(K_ESCOMPASS_CLIENT_LIB.Constant.CategoryConstant.TN_HASU_CODE_NAME), shosu, "d");
                }
            }
        }

        /// <summary>
        /// Shows the single hasu window next to the active cell. It does nothing unless
        /// IsCheckHasuChoseiDisplay is set. The window and its SINGLE-mode view model are created
        /// once and reused. IsNewWindow is true when the window is created or is not loaded, and it
        /// only changes the vertical offset below. The view model is filled according to ShoriMode,
        /// and any other mode returns without showing anything.
        /// </summary>
        private void HasuWindow_Cell_Show(GcSpreadGrid kSpread)
        {
            if (!Win.MitViewModel.IsCheckHasuChoseiDisplay) return;
            bool IsNewWindow;
            if (HasuWindow_Cell == null)
            {
                vmHasu_Cell = new K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmHasuChosei();
                vmHasu_Cell.Mode = K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmHasuChosei.MODE.SINGLE;
                HasuWindow_Cell = new E010_280_HasuChosei(vmHasu_Cell, MitsumoriInitData.HanyoNameList);
                IsNewWindow = true;
            }
            else
            {
                if (!HasuWindow_Cell.IsLoaded)
                {
                    IsNewWindow = true;
                }
                else
                {
                    IsNewWindow = false;
                }
            }

            // NORMAL and SHITA_MITSUMORI fill the view model through different initializers. The
            // title and position are set only after this step, because the title reads SuryoFlg
            // from the filled model.
            switch (ShoriMode)
            {
                case K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.SHORI_MODE.NORMAL:
                    this.InitializeVmHasuChosei(vmHasu_Cell);
                    break;

                case K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.SHORI_MODE.SHITA_MITSUMORI:
                    this.initializeVmHasuChoseiShitamitsumori(vmHasu_Cell);
                    break;

                default:
                    return;
            }

            // SuryoFlg is nullable. Only true selects the suryo title, while false and null both
            // select the tanka title.
            if (vmHasu_Cell.SuryoFlg == true && vmHasu_Cell.SuryoFlg != null)
            {
                HasuWindow_Cell.Title = Display.TXT_SURYO + Display.WIN_E010_280_01;
            }
            else
            {
                HasuWindow_Cell.Title = Display.TXT_TANKA + Display.WIN_E010_280_01;
            }

            int row;
            // In NORMAL mode with ViewType 2, 3 or 4, the bounds are taken from the row one above
            // the active row. Every other case uses the active row itself.
            switch (ShoriMode)
            {
                case K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.SHORI_MODE.SHITA_MITSUMORI:
                    row = kSpread.ActiveCellPosition.Row;
                    break;

                default:
                    switch (ViewModel.ViewType)
                    {
                        case 2:
                        case 3:
                        case 4:
                            row = kSpread.ActiveCellPosition.Row - 1;
                            break;

                        default:
                            row = kSpread.ActiveCellPosition.Row;
                            break;
                    }
                    break;
            }

            // 指定したセルの表示領域を取得
            var rect = kSpread.GetCellDisplayBounds(row, kSpread.ActiveCellPosition.Column, GrapeCity.Windows.SpreadGrid.SpreadArea.All);

            var Point = rect.BottomLeft;
            Point = rect.TopLeft;

            // セルの値を始点にWindowサイズを決定
            var point = kSpread.PointToScreen(Point);
            // A negative screen X means the cell is on a monitor to the left of the primary one,
            // so that monitor's working width is the limit. For example, with X = -300, a window
            // width of 400 and a monitor width of 1920, -700 is not below -1920, so the window
            // goes to Left = -700, left of the cell.
            if (point.X < 0)
            {
                var point2 = new System.Drawing.Point((int)point.X, (int)point.Y);
                var mapScreen = System.Windows.Forms.Screen.GetWorkingArea(point2);
                int maxWidth = mapScreen.Width;

                if ((point.X - HasuWindow_Cell.Width) < -1 * maxWidth) HasuWindow_Cell.Left = point.X + rect.Width;
                else HasuWindow_Cell.Left = point.X - HasuWindow_Cell.Width;
            }
            else if (point.X > System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width)
            {
                // Here the cell is on a monitor to the right of the primary one, and the offset
                // into that monitor is compared with the window width. For example, with a primary
                // width of 1920, X = 2100 and a window width of 400, 180 - 400 < 0, so the window
                // is placed right of the cell at 2100 + rect.Width.
                var maxWidth = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;

                if ((point.X - maxWidth) - HasuWindow_Cell.Width < 0) HasuWindow_Cell.Left = point.X + rect.Width;
                else HasuWindow_Cell.Left = point.X - HasuWindow_Cell.Width;
            }
            else
            {
                // On the primary monitor the window goes left of the cell when it fits and
                // otherwise goes right of it. For example, with a width of 400, X = 250 gives 250
                // + rect.Width and X = 800 gives Left = 400.
                if (point.X - HasuWindow_Cell.Width < 0) HasuWindow_Cell.Left = point.X + rect.Width;
                else HasuWindow_Cell.Left = point.X - HasuWindow_Cell.Width;
            }
            // A newly created or unloaded window is placed 67 units lower than an already loaded
            // one. Otherwise its bottom edge sits at the cell's top.
            if (IsNewWindow)
            {
                HasuWindow_Cell.Top = point.Y - (HasuWindow_Cell.Height - 67);
            }
            else
            {
                HasuWindow_Cell.Top = point.Y - HasuWindow_Cell.Height;
            }

            // The owner is set on every call, and Show is non-modal. Focus then goes back to the
            // grid so that keyboard input stays on the cells.
            HasuWindow_Cell.Owner = Window.GetWindow(this);

            HasuWindow_Cell.Show();
            kSpread.Focus();
        }
        /// <summary>
        /// Writes user codes from a master list into the active column, one code per row, starting
        /// at the active row. The panel must be enabled and editable, have an active cell, accept
        /// that many items through isSettableMasterData, and allow input in the column. Item n goes
        /// to the nth base row from the active row. TableName chooses between the uchiwake and
        /// meisai Kihon objects, and ItemName chooses the USER_CODEn_TXT field.
        /// </summary>
        public bool SetValueUserCd(System.Collections.Generic.IEnumerable<UdtMstUserCd> udtMstList)
        {
            var kSpread = this.Spread;
            if (!this.IsEnabled) return false;
            if (!CanEdit) return false;
            if (kSpread.ActiveCell == null) return false;
            if (!isSettableMasterData(udtMstList.Count())) return false;
            CellPosition currentPosition = kSpread.ActiveCell.Position;
            int rowIdx = kSpread.ActiveCell.Position.Row;
            DObjMitsumoriColumnHeader info = K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.GetColumnHeaderInfo(currentPosition.ColumnName);
            if (!CanInputColumn(info.ItemName)) return false;
            // This runs with the item count before the base rows are gathered, so the list built
            // below includes any rows it appends.
            appendNewLineForSettingMasterData(kSpread, udtMstList.Count());
            // Only base rows whose key is at or after the active row are kept, in the order
            // GetBaseMainViewAll returns them. Having fewer rows than items would make
            // baseRow[dbCounter] throw.
            var baseRow = Win.ActivePanel.DataControl.GetBaseMainViewAll(kSpread).Where(a => a.Key >= rowIdx).ToList();
            bool isChanged = false;
            int dbCounter = 0;
            VmUchiwakeView uchiwakeView = null;
            VmMeisaiView meisaiView = null;
            UdtIOUchiwakeInf upMeisai = null;
            UdtIOMeisaiInf udtMeisai = null;
            string USER_CD = null;
            string beforeCode = null;

            foreach (var udtMst in udtMstList)
            {
                USER_CD = udtMst.USER_CD;
                switch (info.TableName)
                {
                    // Each item consumes the next base row through dbCounter++. A row that is not
                    // of the expected view type returns false, leaving earlier rows already
                    // written and with no undo point or refresh.
                    case "UdtIOUchiwakeInf":
                        uchiwakeView = baseRow[dbCounter++].Value as VmUchiwakeView;
                        if (uchiwakeView == null) return false;
                        upMeisai = uchiwakeView.UchiwakeKihon;
                        switch (info.ItemName)
                        {
                            case "USER_CODE1_TXT":
                                // The item's USER_CD_NO must match the column's number. A
                                // different or null number rejects the whole call at this item.
                                if (udtMst.USER_CD_NO != 1 || udtMst.USER_CD_NO == null) return false;
                                beforeCode = upMeisai.USER_CODE1_TXT;
                                upMeisai.USER_CODE1_TXT = USER_CD;
                                break;
                            case "USER_CODE2_TXT":
                                if (udtMst.USER_CD_NO != 2 || udtMst.USER_CD_NO == null) return false;
                                beforeCode = upMeisai.USER_CODE2_TXT;
                                upMeisai.USER_CODE2_TXT = USER_CD;
                                break;
                            case "USER_CODE3_TXT":
                                if (udtMst.USER_CD_NO != 3 || udtMst.USER_CD_NO == null) return false;
                                beforeCode = upMeisai.USER_CODE3_TXT;
                                upMeisai.USER_CODE3_TXT = USER_CD;
                                break;
                            case "USER_CODE4_TXT":
                                if (udtMst.USER_CD_NO != 4 || udtMst.USER_CD_NO == null) return false;
                                beforeCode = upMeisai.USER_CODE4_TXT;
                                upMeisai.USER_CODE4_TXT = USER_CD;
                                break;
                            case "USER_CODE5_TXT":
                                if (udtMst.USER_CD_NO != 5 || udtMst.USER_CD_NO == null) return false;
                                beforeCode = upMeisai.USER_CODE5_TXT;
                                upMeisai.USER_CODE5_TXT = USER_CD;
                                break;
                            default:
                                return false;
                        }
                        break;
                    case "UdtIOMeisaiInf":
                        meisaiView = baseRow[dbCounter++].Value as VmMeisaiView;
                        if (meisaiView == null) return false;
                        udtMeisai = meisaiView.MeisaiKihon;
                        switch (info.ItemName)
                        {
                            case "USER_CODE1_TXT":
                                if (udtMst.USER_CD_NO != 1 || udtMst.USER_CD_NO == null) return false;
                                beforeCode = udtMeisai.USER_CODE1_TXT;
                                udtMeisai.USER_CODE1_TXT = USER_CD;
                                break;
                            case "USER_CODE2_TXT":
                                if (udtMst.USER_CD_NO != 2 || udtMst.USER_CD_NO == null) return false;
                                beforeCode = udtMeisai.USER_CODE2_TXT;
                                udtMeisai.USER_CODE2_TXT = USER_CD;
                                break;
                            case "USER_CODE3_TXT":
                                if (udtMst.USER_CD_NO != 3 || udtMst.USER_CD_NO == null) return false;
                                beforeCode = udtMeisai.USER_CODE3_TXT;
                                udtMeisai.USER_CODE3_TXT = USER_CD;
                                break;
                            case "USER_CODE4_TXT":
                                if (udtMst.USER_CD_NO != 4 || udtMst.USER_CD_NO == null) return false;
                                beforeCode = udtMeisai.USER_CODE4_TXT;
                                udtMeisai.USER_CODE4_TXT = USER_CD;
                                break;
                            case "USER_CODE5_TXT":
                                if (udtMst.USER_CD_NO != 5 || udtMst.USER_CD_NO == null) return false;
                                beforeCode = udtMeisai.USER_CODE5_TXT;
                                udtMeisai.USER_CODE5_TXT = USER_CD;
                                break;
                            default:
                                return false;
                        }
                        break;
                    default:
                        return false;
                }
                // The text is compared before and after the write, and one differing item is
                // enough to record a single undo point for the whole batch.
                if (beforeCode != USER_CD)
                {
                    isChanged = true;
                }
            }
            if (isChanged)
            {
                this.PushUndo(true);
            }

            // After the loop, dbCounter is one past the last row used, so --dbCounter indexes the
            // last written row. For example, three items from row 5 leave dbCounter at 3, and
            // baseRow[2].Key is passed along with rowIdx.
            this.RefreshViewData(rowIdx, baseRow[--dbCounter].Key);

            switch (this.DataKbn)
            {
                case K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                    setNextRowIdxUchiwake(kSpread, currentPosition);
                    break;

                case K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.DATA_KBN.MEISAI:
                    setNextRowIdxMeisai(kSpread, currentPosition);
                    break;

                default:
                    break;
            }

            return true;
        }
        /// <summary>
        /// Recalculates the active meisai row through a MeisaiAddUp helper built on the row's
        /// MeisaiKihon. A folder row (FOLDER_FLG 1) first tries CalSekisan, and if it fails the
        /// code falls through to the CalSuryo path used for all other rows. Each successful path
        /// sets the amount, refreshes one row and moves the cursor. It returns true when there is
        /// no active cell or the view is empty, and false when a step fails.
        /// </summary>
        public async System.Threading.Tasks.Task<bool> MeisaiAddUp()
        {
            if (this.Spread.ActiveCell == null)
            {
                return true;
            }

            GC_CLIENT_CUSTOM.KSpreadGrid kSpread = this.Spread;
            int rowIdx = this.Spread.ActiveRowIndex;

            if (this.MeisaiView.Count == 0)
            {
                return true;
            }
            // ActiveRowIndex is used directly as the index into MeisaiView.
            VmMeisaiView item = this.MeisaiView[rowIdx];
            UdtIOMeisaiInf udtIOMeisaiInf = item.MeisaiKihon;
            K_ESCOMPASS_CLIENT.Common.MeisaiAddUp meisaiAddUp = new K_ESCOMPASS_CLIENT.Common.MeisaiAddUp(Win, udtIOMeisaiInf);

            if (udtIOMeisaiInf.FOLDER_FLG == 1)
            {
                bool flg = await meisaiAddUp.CalSekisan();
                if (flg)
                {
                    var checkEigyoTnk = await meisaiAddUp.setMeisaiKingakuAsync();
                    // A false result from setMeisaiKingakuAsync ends the command before any
                    // refresh or cursor move.
                    if (checkEigyoTnk == false)
                    {
                        return false;
                    }
                    this.RefreshViewData(rowIdx, 1);

                    switch (this.DataKbn)
                    {
                        case K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                            setNextRowIdxUchiwake(kSpread, kSpread.ActiveCellPosition);
                            break;
                        case K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.DATA_KBN.MEISAI:
                            setNextRowIdxMeisai(kSpread, kSpread.ActiveCellPosition);
                            break;

                        default:
                            break;
                    }

                    return true;
                }
            }

            bool calSuryo = await meisaiAddUp.CalSuryo();
            if (calSuryo)
            {
                // The CalSuryo path calls setMeisaiKingakuAsync with true, unlike the folder path.
                bool checkMeisai = await meisaiAddUp.setMeisaiKingakuAsync(true);
                if (checkMeisai == false)
                {
                    return false;
                }

                string butName = udtIOMeisaiInf.BUHIN_NAME;
                // A non-blank BUHIN_NAME shows CHECK_ERROR and returns false. This check runs
                // after setMeisaiKingakuAsync has already run on the row.
                if (!string.IsNullOrWhiteSpace(butName))
                {
                    SystemMessage.Show(Common.ResultStatus.CHECK_ERROR);
                    return false;
                }

                this.RefreshViewData(rowIdx, 1);

                switch (this.DataKbn)
                {
                    case K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                        setNextRowIdxUchiwake(kSpread, kSpread.ActiveCellPosition);
                        break;
                    case K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.DATA_KBN.MEISAI:
                        setNextRowIdxMeisai(kSpread, kSpread.ActiveCellPosition);
                        break;

                    default:
                        break;
                }
                return true;
            }

            return false;
        }
        /// <summary>
        /// Handles the active cell when it lies inside a comment range of the active column. Ranges
        /// are chosen by ViewType equal to the active column index. Row 0 is never handled. When
        /// viewComBodyNoMatch reports a mismatch between the previous row and the active row, the
        /// method returns with nothing changed. spread_SelectionChanged is detached for the
        /// duration and attached again on every return path.
        /// </summary>
        public async Task<bool> DeleteCommentP()
        {
            Spread.SelectionChanged -= spread_SelectionChanged;

            var currentPosition = Spread.ActiveCellPosition;

            List<CommentRangeView> commentList = ViewModel.CommentRangeList.Where(x => x.ViewType == Spread.ActiveColumnIndex).ToList();
            if (Spread.ActiveRowIndex > 0)
            {
                if (this.viewComBodyNoMatch(ViewModel.MeisaiViewList[Spread.ActiveRowIndex - 1], ViewModel.MeisaiViewList[Spread.ActiveRowIndex]))
                {
                    Spread.SelectionChanged += spread_SelectionChanged;
                    return true;
                }
                foreach (CommentRangeView com in commentList)
                {
                    // Range rows are stored one lower than grid rows. For example, MeisaiRowS = 3
                    // and MeisaiRowE = 5 cover grid rows 4 to 6.
                    if (Spread.ActiveRowIndex >= com.MeisaiRowS + 1 && Spread.ActiveRowIndex <= com.MeisaiRowE + 1 &&
                        Spread.ActiveColumnIndex == com.ViewType)
                    {
                        List<VmSpreadViewBase> viewAll = DataControl.GetAllViewOrigin(Spread);
                        var currentCellView = viewAll[Spread.ActiveRowIndex];
                        // CommentText is written through the property bound to the active column.
                        // The matching range entry is then removed by DeleteComentRangeList.
                        currentCellView.SetValueFromProperty(DataControl.GetCellInfo(Spread.ActiveColumnIndex).BindingPath, com.CommentText);
                        DeleteComentRangeList(currentCellView, com.CommentText);
                        // For these two view types, an entry with the comment text followed by "."
                        // is removed as well.
                        if (com.ViewType == (int)MitsumoriSpreadViewType.UTIWAKE_SEKISANEQUAL ||
                            com.ViewType == (int)MitsumoriSpreadViewType.UTIWAKE_SUYOEQUAL)
                        {
                            DeleteComentRangeList(currentCellView, com.CommentText + ".");
                        }
                        currentPosition.Column = Spread.ActiveColumnIndex;
                        currentPosition.Row = Spread.ActiveRowIndex;
                        // Every range that covers the cell repeats the recalculation, refresh and
                        // cursor move.
                        Win.ActivePanel.CalcTickness();
                        this.RefreshViewData(currentPosition.Row, 1);
                        if (DataKbn == K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.DATA_KBN.UCHIWAKE) setNextRowIdxUchiwake(Spread, currentPosition);
                        else if (DataKbn == K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.DATA_KBN.MEISAI) setNextRowIdxMeisai(Spread, currentPosition);
                    }
                }
            }
            Spread.SelectionChanged += spread_SelectionChanged;
            return true;
        }
        /// <summary>
        /// Stores the active cell's text back into its base row's Kihon object through
        /// SetPropertyValue. A value returned from that call that differs from the cell text counts
        /// as a change and records an undo point. The row is then refreshed and the cursor
        /// advanced. spread_SelectionChanged is detached while this runs.
        /// </summary>
        public async Task<bool> DeleteComma()
        {
            // SpreadGridのイベントを一時

            Spread.SelectionChanged -= spread_SelectionChanged;
            var currentPosition = Spread.ActiveCellPosition;
            VmMitsumoriTemplateInput.ITEM_TEMPLATE template = Win.MitViewModel.ItemTemplate[Win.TemplateSetting];
            int changeRow = Spread.ActiveRowIndex;
            // GetBaseMainRow returns -1 when the active cell has no base row. That skips the write
            // and the refresh, but the cursor still moves.
            changeRow = DataControl.GetBaseMainRow(Spread);
            bool isChange = false;
            if (this.Spread.ActiveCell != null)
            {
                // This early return attaches SelectionChanged again before leaving.
                if (!CanInputColumn(Spread.ActiveCell.Position.ColumnName)) { Spread.SelectionChanged += spread_SelectionChanged; return true; }
                object obj = this.Spread.ActiveCell.Value;
                // A null cell value becomes an empty string, which skips the write.
                string value = obj == null ? string.Empty : obj.ToString();
                if (!string.IsNullOrEmpty(value) && changeRow != -1)
                {
                    if (Win.DataKbn == K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.DATA_KBN.UCHIWAKE)
                    {
                        var udtUchiwake = DataControl.GetBaseMainViewAll(Spread).First(A => A.Key == changeRow).Value as VmUchiwakeView;
                        // Both cases look up the base main row by its grid row index (the key).
                        isChange = value != udtUchiwake.UchiwakeKihon.SetPropertyValue(Spread.ActiveCell.Position.ColumnName, value);
                    }
                    else if (Win.DataKbn == K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.DATA_KBN.MEISAI)
                    {
                        var udtMeisai = DataControl.GetBaseMainViewAll(Spread).First(A => A.Key == changeRow).Value as VmMeisaiView;
                        isChange = value != udtMeisai.MeisaiKihon.SetPropertyValue(Spread.ActiveCell.Position.ColumnName, value);
                    }
                    if (isChange)
                    {
                        Win.PushUndo(true);
                    }
                    // CalcTickness runs whenever a non-empty value was written, whether or not it
                    // changed.
                    Win.ActivePanel.CalcTickness();
                }
            }

            if (changeRow != -1) Win.ActivePanel.RefreshViewData(changeRow, 1);

            if (this.DataKbn == E010_MitsumoriCommon.DATA_KBN.UCHIWAKE) this.setNextRowIdxUchiwake(this.Spread, currentPosition);
            else if (this.DataKbn == E010_MitsumoriCommon.DATA_KBN.MEISAI) this.setNextRowIdxMeisai(this.Spread, currentPosition);

            Spread.SelectionChanged += spread_SelectionChanged;
            Win.ActivePanel.Spread.Focus();
            return true;
        }
        /// <summary>
        /// Writes the active cell's text back into its base row, but only for the TANKA_F1–F8,
        /// SUURYO and KINGAKU_F1–F8 columns. Other columns are only refreshed. Unlike DeleteComma,
        /// an undo point is recorded for every write in those columns without comparing old and new
        /// values. hasCalc limits CalcTickness to the case where a write happened.
        /// </summary>
        public async Task<bool> DeleteShosuZero()
        {
            Spread.SelectionChanged -= spread_SelectionChanged;
            List<VmSpreadViewBase> viewAll = DataControl.GetAllViewOrigin(Spread);
            // SelectionChanged, removed just above, is attached again before returning here.
            if (Spread.ActiveCell == null)
            {
                Spread.SelectionChanged += spread_SelectionChanged;
                return true;
            }
            int changeRow = Spread.ActiveRowIndex;
            // The base row index from GetBaseMainRow is used as a position in the GetAllViewOrigin
            // list. A value of -1 skips the write and the refresh.
            changeRow = DataControl.GetBaseMainRow(Spread);
            object obj = Spread.ActiveCell.Value;
            // A null cell value is written as an empty string.
            string value = obj == null ? string.Empty : obj.ToString();
            bool hasCalc = false;
            switch (DataKbn)
            {
                case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                    if (changeRow == -1) break;
                    var udtUchiwake = viewAll[changeRow] as VmUchiwakeView;
                    var updUchiwake = udtUchiwake.UchiwakeKihon;
                    switch (Spread.ActiveCell.Position.ColumnName)
                    {
                        case "TANKA_F1":
                        case "TANKA_F2":
                        case "TANKA_F3":
                        case "TANKA_F4":
                        case "TANKA_F5":
                        case "TANKA_F6":
                        case "TANKA_F7":
                        case "TANKA_F8":
                        case "SUURYO":
                        case "KINGAKU_F1":
                        case "KINGAKU_F2":
                        case "KINGAKU_F3":
                        case "KINGAKU_F4":
                        case "KINGAKU_F5":
                        case "KINGAKU_F6":
                        case "KINGAKU_F7":
                        case "KINGAKU_F8":
                            //セルのViewModelのDB値を更新
                            updUchiwake.SetPropertyValue(Spread.ActiveCell.Position.ColumnName, value);
                            PushUndo(true);
                            hasCalc = true;
                            break;
                        default:
                            break;
                    }
                    break;
                case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                    if (changeRow == -1) break;
                    // In the MEISAI case, a row that is not a VmMeisaiView is skipped without any
                    // write.
                    var view = viewAll[changeRow] as VmMeisaiView;
                    if (view == null) break;
                    var udt = view.MeisaiKihon;
                    switch (Spread.ActiveCell.Position.ColumnName)
                    {
                        case "TANKA_F1":
                        case "TANKA_F2":
                        case "TANKA_F3":
                        case "TANKA_F4":
                        case "TANKA_F5":
                        case "TANKA_F6":
                        case "TANKA_F7":
                        case "TANKA_F8":
                        case "SUURYO":
                        case "KINGAKU_F1":
                        case "KINGAKU_F2":
                        case "KINGAKU_F3":
                        case "KINGAKU_F4":
                        case "KINGAKU_F5":
                        case "KINGAKU_F6":
                        case "KINGAKU_F7":
                        case "KINGAKU_F8":
                            //セルのViewModelのDB値を更新
                            udt.SetPropertyValue(Spread.ActiveCell.Position.ColumnName, value);
                            PushUndo(true);
                            hasCalc = true;
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;

            }
            if (hasCalc) Win.ActivePanel.CalcTickness();
            if (changeRow != -1) Win.ActivePanel.RefreshViewData(changeRow, 1);
            Win.ActivePanel.Spread.Focus();
            // The handler is attached again only after refresh and focus, so those steps do not
            // raise spread_SelectionChanged.
            Spread.SelectionChanged += spread_SelectionChanged;
            return true;
        }
        /// <summary>
        /// With no active cell, returns true and does nothing. Otherwise the result is whatever
        /// DelSuryoZeroAsync returns.
        /// </summary>
        public async Task<bool> DeleteSuryoZero()
        {
            if (Spread.ActiveCell == null)
            {
                return true;
            }
            // setWsDataForSingleRow is called on a new E085_010_DeleteSuryoZero built from the
            // mototei list and this panel.
            WsDeleteSuryoZeroIkatsu delSuryoZeroInfo = (new E085_010_DeleteSuryoZero(Win.MitViewModel.MototeiList, this)).setWsDataForSingleRow();

            var setWin = new E085_010_DeleteSuryoZero(Win.MitViewModel.MototeiList, this);

            return await this.DelSuryoZeroAsync();
        }
        /// <summary>
        /// Deletes the zero-quantity lines of the chosen kinds on the server (DelSuryoZeroIkatsuAsync);
        /// the dialog's caller DelSuryoZeroAsync reloads the estimate afterwards.
        /// </summary>
        public async Task<bool> DeleteSuryoZeroAsync(K_ESCOMPASS_COMMON_LIB.DataObject.WebService.WsDeleteSuryoZeroIkatsu delSuryoZeroInfo, E085_010_DeleteSuryoZero winDeleteSuryoZero)
        {
            // A failed server delete returns false before any view update.
            if (!await this.DelSuryoZeroIkatsuAsync(winDeleteSuryoZero, delSuryoZeroInfo)) return false;
            string changePath = delSuryoZeroInfo.VmColumnPath;
            // An empty VmColumnPath means there is nothing to redraw, and the call succeeds as it
            // is.
            if (string.IsNullOrEmpty(changePath))
            {
                return true;
            }
            int changeRow = delSuryoZeroInfo.ZenkouRow;
            // The handler is detached only around the redraw, and the early return below attaches
            // it again.
            Spread.SelectionChanged -= spread_SelectionChanged;

            // setDataToRedraw builds the update set from the request and the dialog. A null result
            // returns true without changing the view.
            WsMitsumoriUpdateView updView = setDataToRedraw(delSuryoZeroInfo, winDeleteSuryoZero);
            if (updView == null)
            {
                Spread.SelectionChanged += spread_SelectionChanged;
                return true;
            }
            ViewModel.setMitsuViewAllForUpdate(updView);
            // The output data set is copied into MitsumoriResult after setMitsuViewAllForUpdate,
            // so both hold the same set.
            ViewModel.MitsumoriResult.MitsumoriOutputDataSet = ViewModel.MitsumoriOutputDataSet;
            Spread.SelectionChanged += spread_SelectionChanged;
            return true;
        }
        /// <summary>
        /// Runs only when the active column maps to COM_TYPE.NOT_SET. When SetHasuchoseiCD reports
        /// success it runs DeleteSuryoZero. The result is true in all cases.
        /// </summary>
        public async Task<bool> HasuchoseiFuncAsync()
        {
            var itemType = E085_020_OneRowChange.setComTypeForThis(Spread.ActiveColumnIndex);
            if (itemType != K_ESCOMPASS_CLIENT.WDDragDrop.DragableItem.ItemType.COM_TYPE.NOT_SET) return true;
            if (this.SetHasuchoseiCD())
            {
                var ret = await DeleteSuryoZero();
            }
            return true;
        }
        /// <summary>
        /// Applies a warikake pattern to all uchiwake rows. It only runs in UCHIWAKE with an
        /// inputtable active column, and otherwise returns false. The pattern is chosen in a modal
        /// E011_010_WarikakeInput dialog, which returns it through vmBPM.PatternSelect.
        /// </summary>
        public async Task<bool> WarikakeFuncAsync()
        {
            if (Spread == null) return true;
            CellPosition cell = Spread.ActiveCellPosition;
            if (DataKbn == E010_MitsumoriCommon.DATA_KBN.UCHIWAKE)
            {
                if (!CanInputColumn(cell.ColumnName)) return false;
            }
            else return false;
            VmBukkenPatternM vmBPM = new VmBukkenPatternM();
            vmBPM.BPM = new UdtIOBukkenPatternMInf();
            vmBPM.BPM.BUKKEN_KINGAKU2 = 0;
            vmBPM.BPM.BUKKEN_NO = 0;
            vmBPM.PatternSelect = new UdtIOBukkenPatternMInf();
            E011_010_WarikakeInput win = new E011_010_WarikakeInput(vmBPM, this.Win);
            win.RefShouhizeiVisible();
            win.Owner = Win.KParentWin;
            win.ShowDialog();
            // Only an explicit false result cancels. A null DialogResult continues.
            if (win.DialogResult == false) return true;
            UdtIOBukkenPatternMInf selectPattern = vmBPM.PatternSelect;
            if (selectPattern == null) return true;
            // A pattern with no BUKKEN_NO needs the user's confirmation through W_E010_029, and
            // anything but OK ends the command with true.
            if (selectPattern.BUKKEN_NO == 0 || selectPattern.BUKKEN_NO == null)
            {
                IGWindow win2 = MessageDialog.Show(Message.W_E010_029, "", MessageDialogButtonType.OKCANCEL, Win.KParentWin);
                if (win2.DialogResult != true)
                {
                    return true;
                }
            }
            else
            {
                // An empty property number is not a valid integer, so it is compared as 0
                // instead of being passed to Convert.ToInt32.
                if (ViewModel.MitsumoriInit.ScreenPatternMitsu.BUKKEN_NO == null)
                    ViewModel.MitsumoriInit.ScreenPatternMitsu.BUKKEN_NO = "";
                // Convert.ToInt32 throws on a non-numeric BUKKEN_NO. For example, with a screen
                // value of "" and a pattern BUKKEN_NO of 5, 5 != 0 and the confirmation is shown.
                if (selectPattern.BUKKEN_NO != (string.IsNullOrEmpty(ViewModel.MitsumoriInit.ScreenPatternMitsu.BUKKEN_NO) ? 0 : Convert.ToInt32(ViewModel.MitsumoriInit.ScreenPatternMitsu.BUKKEN_NO)))
                {
                    IGWindow win2 = MessageDialog.Show(Message.W_E010_029, "", MessageDialogButtonType.OKCANCEL, Win.KParentWin);
                    if (win2.DialogResult != true)
                    {
                        return true;
                    }
                }
            }

            if (DataKbn == E010_MitsumoriCommon.DATA_KBN.UCHIWAKE)
            {
                List<VmSpreadViewBase> viewAll = Win.ActivePanel.DataControl.GetAllViewOrigin(Spread);
                List<VmUchiwakeView> uchiwakeView = viewAll.OfType<VmUchiwakeView>().ToList();
                uchiwakeView.ForEach(x =>
                {
                    // When BUHIN_F_UM_KBN is 0 or null, rows with SHOHIN_KBN 9 keep their values.
                    // The return only leaves the lambda for that row.
                    if (selectPattern.BUHIN_F_UM_KBN == 0 || selectPattern.BUHIN_F_UM_KBN == null)
                    {
                        if (x.SHOHIN_KBN == 9) return;
                    }
                    // Four WP_ fields of the pattern are copied into each row's KINGAKU_FM_
                    // fields.
                    x.UchiwakeKihon.KINGAKU_FM_U_KBN = selectPattern.WP_UPDOWN_KBN;
                    x.UchiwakeKihon.KINGAKU_FM_F = selectPattern.WP_VALUE;
                    x.UchiwakeKihon.KINGAKU_FM_F_KBN = selectPattern.WP_VALUE_KBN;
                    x.UchiwakeKihon.KINGAKU_FM_I_KBN = selectPattern.WP_IRISU_KBN;
                });
                // isShouhizei becomes true only when W_SZEI_KBN equals 1, and null or any other
                // value gives false.
                this.isShouhizei = selectPattern.W_SZEI_KBN == 1;
                this.PushUndo(true);
                // All rows are refreshed, because every uchiwake row may have changed.
                RefreshViewDataAll();
            }
            return true;
        }
    }
}
