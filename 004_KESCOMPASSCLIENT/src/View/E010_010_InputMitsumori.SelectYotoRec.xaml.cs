/*
 * Builds the lists of use (YOTO) and work (SEKO) choices offered for a cell in the estimate input
 * window, drawing from the YotoList and SekoList held in ActivePanel.BukenInitData. Each method
 * first works out a SHUMOKU_CD and a KAMOKU_CD for the cell's row. It reads them from the
 * spreadMeisho grid, from the row views of ActivePanel.DataControl, or from the first parent
 * record in ActivePanel.MeisaiData.OyaUchiwakeList. The same three-way filter then narrows the
 * master list by those codes and sorts it by DISP_NO. Every returned list holds at least one
 * entry, with a blank record added when nothing matches; only selectYotoRec can return null, for
 * columns of other tables.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using WpfControl = System.Windows.Controls.Control;

using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;


using IG_CLIENT_CUSTOM;

using GrapeCity.Windows.SpreadGrid;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_010_InputMitsumori.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_010_InputMitsumori : KXamRibbonWindow
    {
        #region current panel

        #endregion

        /// <summary>
        /// 明細・用途データ取得
        /// </summary>
        /// <param name="cell">対象セル</param>
        private IEnumerable<UdtReadYotoListRet> selectYotoRec_MeisaiMode(Cell cell)
        {
            List<UdtReadYotoListRet> ret;
            string _SHUMOKU_CD = string.Empty;
            string _KAMOKU_CD = string.Empty;

            // Both codes are cast straight from the cell values in the same row of spreadMeisho,
            // so a null cell gives a null code, which the checks below treat like a blank one.
            _KAMOKU_CD = (string)ActivePanel.spreadMeisho.Cells[cell.Position.Row, this.ActivePanel.retsuKamokuCd.Index].Value;
            _SHUMOKU_CD = (string)ActivePanel.spreadMeisho.Cells[cell.Position.Row, this.ActivePanel.retsuShumokuCd.Index].Value;
            ret = new List<UdtReadYotoListRet>();
            // With a SHUMOKU_CD but no KAMOKU_CD, every use under that SHUMOKU_CD is offered; when
            // KAMOKU_CD is set without SHUMOKU_CD, the code falls to the last branch and the
            // KAMOKU_CD is ignored.
            if (!string.IsNullOrWhiteSpace(_SHUMOKU_CD) && string.IsNullOrWhiteSpace(_KAMOKU_CD))
            {
                // Distinct on the anonymous (YOTO_CD, YOTO_NM) pair merges rows that differ only
                // in KAMOKU_CD or other fields; for example, rows (SHUMOKU 01, KAMOKU A, YOTO 10),
                // (01, B, 10) and (01, A, 20) give two entries, 10 and 20. Only the code and name
                // are set on the new records.
                var _ret = (from A in ActivePanel.BukenInitData.YotoList
                            where A.SHUMOKU_CD == _SHUMOKU_CD
                            orderby A.DISP_NO
                            select new { A.YOTO_CD, A.YOTO_NM }).Distinct().ToList();
                ret.AddRange((from A in _ret
                              select new UdtReadYotoListRet()
                              {
                                  YOTO_CD = A.YOTO_CD,
                                  YOTO_NM = A.YOTO_NM,
                              }).ToList());
            }
            else if (!string.IsNullOrWhiteSpace(_SHUMOKU_CD) && !string.IsNullOrWhiteSpace(_KAMOKU_CD))
            {
                // With both codes set, the matching master records themselves are added, with all
                // their fields and without de-duplication; in the example above, KAMOKU A gives
                // entries 10 and 20.
                ret.AddRange((from A in ActivePanel.BukenInitData.YotoList
                              where A.SHUMOKU_CD == _SHUMOKU_CD && A.KAMOKU_CD == _KAMOKU_CD
                              orderby A.DISP_NO
                              select A).ToList());
            }
            else
            {
                // With no SHUMOKU_CD the whole YotoList is offered, de-duplicated by code and name
                // in the same way.
                var _ret = (from A in ActivePanel.BukenInitData.YotoList
                            orderby A.DISP_NO
                            select new { A.YOTO_CD, A.YOTO_NM }).Distinct().ToList();
                ret.AddRange((from A in _ret
                              select new UdtReadYotoListRet()
                              {
                                  YOTO_CD = A.YOTO_CD,
                                  YOTO_NM = A.YOTO_NM,
                              }).ToList());
            }


            // An empty result is replaced by one blank record, so callers always get at least one
            // row to bind.
            if (ret.Count() == 0)
            {
                ret.Add(new UdtReadYotoListRet());
            }
            return ret;
        }

        /// <summary>
        /// トップ項目・用途データ取得
        /// </summary>
        /// <param name="cell">対象セル</param>
        private IEnumerable<UdtReadYotoListRet> selectYotoRec(Cell cell)
        {
            // The column name decides which table the cell belongs to, and so where the two codes
            // are read from.
            DObjMitsumoriColumnHeader info = E010_MitsumoriCommon.GetColumnHeaderInfo(cell.Position.ColumnName);
            string _SHUMOKU_CD = string.Empty;
            string _KAMOKU_CD = string.Empty;

            switch (info.TableName)
            {
                case "UdtIOUchiwakeInf":
                    {
                        // Uchiwake rows carry both codes on their own base record.
                        VmUchiwakeView view = this.ActivePanel.DataControl.GetUchiwakeViewByRowNo(cell.Position.Row);
                        _SHUMOKU_CD = view.UchiwakeKihon.SHUMOKU_CD;
                        _KAMOKU_CD = view.UchiwakeKihon.KAMOKU_CD;
                    }
                    break;
                case "UdtIOMeisaiInf":
                    {
                        // For detail rows, SHUMOKU_CD always comes from the first parent uchiwake;
                        // First throws if OyaUchiwakeList is empty.
                        UdtIOUchiwakeInf uchiwake = ActivePanel.MeisaiData.OyaUchiwakeList.First();
                        VmMeisaiView view = this.ActivePanel.DataControl.GetMeisaiViewByRowNo(cell.Position.Row);
                        _SHUMOKU_CD = uchiwake.SHUMOKU_CD;
                        _KAMOKU_CD = view.MeisaiKihon.KAMOKU_CD;
                        // A detail row without its own KAMOKU_CD inherits the parent's, so it gets
                        // the narrower two-code filter whenever the parent has one.
                        if (string.IsNullOrWhiteSpace(_KAMOKU_CD))
                        {
                            _KAMOKU_CD = uchiwake.KAMOKU_CD;
                        }
                    }
                    break;
                default:
                    // Columns of any other table give null rather than the one-blank-entry list,
                    // so callers must check for null.
                    return null;
            }

            List<UdtReadYotoListRet> ret = new List<UdtReadYotoListRet>();
            // Same three-way filter and blank-entry rule as selectYotoRec_MeisaiMode, applied to
            // the codes found above.
            if (!string.IsNullOrWhiteSpace(_SHUMOKU_CD) && string.IsNullOrWhiteSpace(_KAMOKU_CD))
            {
                var _ret = (from A in ActivePanel.BukenInitData.YotoList
                            where A.SHUMOKU_CD == _SHUMOKU_CD
                            orderby A.DISP_NO
                            select new { A.YOTO_CD, A.YOTO_NM }).Distinct().ToList();
                ret.AddRange((from A in _ret
                              select new UdtReadYotoListRet()
                              {
                                  YOTO_CD = A.YOTO_CD,
                                  YOTO_NM = A.YOTO_NM,
                              }).ToList());
            }
            else if (!string.IsNullOrWhiteSpace(_SHUMOKU_CD) && !string.IsNullOrWhiteSpace(_KAMOKU_CD))
            {
                ret.AddRange((from A in ActivePanel.BukenInitData.YotoList
                              where A.SHUMOKU_CD == _SHUMOKU_CD && A.KAMOKU_CD == _KAMOKU_CD
                              orderby A.DISP_NO
                              select A).ToList());
            }
            else
            {
                var _ret = (from A in ActivePanel.BukenInitData.YotoList
                            orderby A.DISP_NO
                            select new { A.YOTO_CD, A.YOTO_NM }).Distinct().ToList();
                ret.AddRange((from A in _ret
                             select new UdtReadYotoListRet()
                              {
                                  YOTO_CD = A.YOTO_CD,
                                  YOTO_NM = A.YOTO_NM,
                              }).ToList());
            }

            if (ret.Count() == 0)
            {
                ret.Add(new UdtReadYotoListRet());
            }
            return ret;
        }

        /// <summary>
        /// 明細・施行データ取得
        /// </summary>
        /// <param name="cell">対象セル</param>
        private IEnumerable<UdtReadSekoListRet> selectSekoRec_MeisaiMode(Cell cell)
        {
            string _SHUMOKU_CD = string.Empty;
            string _KAMOKU_CD = string.Empty;

            // When the name grid is shown, the codes come from its row, as in
            // selectYotoRec_MeisaiMode; otherwise they come from the main spread's detail view and
            // the parent uchiwake.
            if (ActivePanel.spreadMeisho.IsVisible)
            {
                _KAMOKU_CD = (string)ActivePanel.spreadMeisho.Cells[cell.Position.Row, this.ActivePanel.retsuKamokuCd.Index].Value;
                _SHUMOKU_CD = (string)ActivePanel.spreadMeisho.Cells[cell.Position.Row, this.ActivePanel.retsuShumokuCd.Index].Value;
            }
            else
            {
                VmMeisaiView view = null;
                view = ActivePanel.DataControl.GetMMainViewByRowIdx(ActivePanel.spread, cell.Position.Row, true);
                // Unlike selectYotoRec, a blank KAMOKU_CD here is not filled from the parent, so
                // it leads to the SHUMOKU_CD-only filter.
                _KAMOKU_CD = view.MeisaiKihon.KAMOKU_CD;
                UdtIOUchiwakeInf uchiwake = ActivePanel.MeisaiData.OyaUchiwakeList.First();
                _SHUMOKU_CD = uchiwake.SHUMOKU_CD;
            }

            List<UdtReadSekoListRet> ret = new List<UdtReadSekoListRet>();
            // The filter mirrors the use lists, on SekoList and the (SEKO_CD, SEKO_NM) pair:
            // SHUMOKU_CD alone gives distinct code and name pairs, both codes give the matching
            // master records, and no SHUMOKU_CD gives the whole list.
            if (!string.IsNullOrWhiteSpace(_SHUMOKU_CD) && string.IsNullOrWhiteSpace(_KAMOKU_CD))
            {
                var _ret = (from A in ActivePanel.BukenInitData.SekoList
                            where A.SHUMOKU_CD == _SHUMOKU_CD
                            orderby A.DISP_NO
                            select new { A.SEKO_CD, A.SEKO_NM }).Distinct().ToList();
                ret.AddRange((from A in _ret
                              select new UdtReadSekoListRet()
                              {
                                  SEKO_CD = A.SEKO_CD,
                                  SEKO_NM = A.SEKO_NM,
                              }).ToList());
            }
            else if (!string.IsNullOrWhiteSpace(_SHUMOKU_CD) && !string.IsNullOrWhiteSpace(_KAMOKU_CD))
            {
                ret.AddRange((from A in ActivePanel.BukenInitData.SekoList
                              where A.SHUMOKU_CD == _SHUMOKU_CD && A.KAMOKU_CD == _KAMOKU_CD
                              orderby A.DISP_NO
                              select A).ToList());
            }
            else
            {
                var _ret = (from A in ActivePanel.BukenInitData.SekoList
                            orderby A.DISP_NO
                            select new { A.SEKO_CD, A.SEKO_NM }).Distinct().ToList();
                ret.AddRange((from A in _ret
                              select new UdtReadSekoListRet()
                              {
                                  SEKO_CD = A.SEKO_CD,
                                  SEKO_NM = A.SEKO_NM,
                              }).ToList());
            }

            // A blank UdtReadSekoListRet stands in when nothing matches, keeping the returned list
            // non-empty.
            if (ret.Count() == 0)
            {
                ret.Add(new UdtReadSekoListRet());
            }
            return ret;
        }
    }
}
