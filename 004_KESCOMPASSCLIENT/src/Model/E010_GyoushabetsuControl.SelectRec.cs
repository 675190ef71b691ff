/*
 * Builds the option lists for the 科目, 細目 and 要登録 selection cells of the estimate grid. Each method
 * finds the grid cell's table from its column name and reads the species code (SHUMOKU_CD) and,
 * where needed, the kamoku code (KAMOKU_CD). For an uchiwake row both come from that row; for a
 * meisai row they come from the meisai row and its first parent uchiwake. It then filters the
 * master lists in Panel.BukenInitData and widens the filter step by step when nothing matches.
 * Cells of any other table get null instead of a list.
 */
#region 引用
using System;
using System.Collections.Generic;
using System.Linq;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.View;
#endregion

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積データコントロールクラス:コントロールEx定義
    /// </summary>
    public partial class E010_GyoushabetsuControl
    {
        #region 科目選択リスト
        /// <summary>
        /// 科目選択リストを取得する
        /// </summary>
        /// <param name="cell"></param>
        /// <returns></returns>
        private IEnumerable<UdtReadKamokuListRet> selectKamokuRec(Cell cell)
        {
            // TableName decides where the species code is read from; any table other than the two
            // handled here returns null, so the caller gets no list at all.
            var columnInfo = E010_MitsumoriCommon.GetColumnHeaderInfo(cell.Position.ColumnName);
            string shumokuCd = string.Empty;
            switch (columnInfo.TableName)
            {
                case "UdtIOUchiwakeInf":
                    var urUiv = Panel.DataControl.GetUchiwakeViewByRowNo(cell.Position.Row);
                    shumokuCd = urUiv.UchiwakeKihon.SHUMOKU_CD;
                    break;
                case "UdtIOMeisaiInf":
                    // Meisai rows take the species from the first entry of OyaUchiwakeList; First
                    // throws if that list is empty, so at least one parent uchiwake must be
                    // loaded.
                    var umuiOya = Panel.MeisaiData.OyaUchiwakeList.First();
                    shumokuCd = umuiOya.SHUMOKU_CD;
                    break;
                default:
                    return null;
            }

            // The blank entry added first lets the user clear the cell, and it also makes Count ==
            // 1 mean that no kamoku matched.
            List<UdtReadKamokuListRet> selectList = new List<UdtReadKamokuListRet>();
            // 空白行を追加
            selectList.Add(new UdtReadKamokuListRet());
            if (string.IsNullOrEmpty(shumokuCd))
            {
                // With no species code every kamoku is offered, grouped by species and then by
                // display order.
                selectList.AddRange(this.Panel.BukenInitData.KamokuList.OrderBy(A => A.SHUMOKU_CD).ThenBy(A => A.DISP_NO).ToArray());
            }
            else
            {
                selectList.AddRange(this.Panel.BukenInitData.KamokuList.Where(A => A.SHUMOKU_CD == shumokuCd).OrderBy(A => A.DISP_NO).ToArray());
                // 種目cdが違って科目数が0の場合はすべてを表示
                if (selectList.Count == 1)
                {
                    // Fallback example: if species A has no kamoku, the list holds only the blank
                    // entry (Count 1), so the full kamoku list is appended and the result is blank
                    // plus every kamoku.
                    selectList.AddRange(this.Panel.BukenInitData.KamokuList.OrderBy(A => A.SHUMOKU_CD).ThenBy(A => A.DISP_NO).ToArray());
                }
            }
            return selectList;
        }

        /// <summary>
        /// 細目選択リストを取得する
        /// </summary>
        /// <param name="cell"></param>
        /// <returns></returns>
        private IEnumerable<UdtReadSaimokuListRet> selectSaimokuRec(Cell cell)
        {
            var columnInfo = E010_MitsumoriCommon.GetColumnHeaderInfo(cell.Position.ColumnName);
            string shumokuCd = string.Empty;
            string kamokuCd = string.Empty;
            switch (columnInfo.TableName)
            {
                case "UdtIOUchiwakeInf":
                    var urUiv = Panel.DataControl.GetUchiwakeViewByRowNo(cell.Position.Row);
                    shumokuCd = urUiv.UchiwakeKihon.SHUMOKU_CD;
                    kamokuCd = urUiv.UchiwakeKihon.KAMOKU_CD;
                    break;
                case "UdtIOMeisaiInf":
                    var umuiOya = Panel.MeisaiData.OyaUchiwakeList.First();
                    // For meisai rows the species comes from the parent uchiwake but the kamoku
                    // comes from the meisai row itself.
                    var vmmvItem = Panel.DataControl.GetMeisaiViewByRowNo(cell.Position.Row);
                    shumokuCd = umuiOya.SHUMOKU_CD;
                    kamokuCd = vmmvItem.MeisaiKihon.KAMOKU_CD;
                    break;
                default:
                    return null;
            }

            List<UdtReadSaimokuListRet> selectList = new List<UdtReadSaimokuListRet>();
            // 空白行を追加
            selectList.Add(new UdtReadSaimokuListRet());
            // Narrowing order: species and kamoku first, then species only, then everything.
            // Unlike the yoto list, empty strings count as blank here but whitespace-only codes do
            // not.
            if (!string.IsNullOrEmpty(shumokuCd))
            {
                if (!string.IsNullOrEmpty(kamokuCd))
                {
                    selectList.AddRange(this.Panel.BukenInitData.SaimokuList.Where(A => A.SHUMOKU_CD == shumokuCd && A.KAMOKU_CD == kamokuCd).OrderBy(A => A.SHUMOKU_CD).ThenBy(A => A.KAMOKU_CD).ThenBy(A => A.DISP_NO).ToArray());
                    // 科目に合致する細目が0の場合は種目の細目をすべて表示
                    if (selectList.Count == 1)
                    {
                        // Reached only when the kamoku filter found nothing; the list is widened
                        // to every saimoku of the species.
                        selectList.AddRange(this.Panel.BukenInitData.SaimokuList.Where(A => A.SHUMOKU_CD == shumokuCd).OrderBy(A => A.SHUMOKU_CD).ThenBy(A => A.KAMOKU_CD).ThenBy(A => A.DISP_NO).ToArray());
                    }
                }
                else
                {
                    selectList.AddRange(this.Panel.BukenInitData.SaimokuList.Where(A => A.SHUMOKU_CD == shumokuCd).OrderBy(A => A.SHUMOKU_CD).ThenBy(A => A.KAMOKU_CD).ThenBy(A => A.DISP_NO).ToArray());
                }
            }


            // 細目選択リストは種目と科目と細目に合致するデータがなかった場合、すべてのデータを表示する

            if (selectList.Count == 1)
            {
                // Runs when the species code is empty or both narrower filters found nothing, so
                // the user always sees blank plus the full saimoku list rather than a lone blank
                // row.
                selectList.AddRange(this.Panel.BukenInitData.SaimokuList.OrderBy(A => A.SHUMOKU_CD).ThenBy(A => A.KAMOKU_CD).ThenBy(A => A.DISP_NO).ToArray());
            }
            return selectList;
        }

        #endregion
        #region 要登録選択リスト
        /// <summary>
        /// 要登録選択リストを取得する
        /// </summary>
        /// <param name="cell"></param>
        /// <returns></returns>
        /// <remarks>
        /// 種目、科目で絞込む
        /// </remarks>
        private IEnumerable<UdtReadYotoListRet> selectYotoRec(Cell cell)
        {
            var columnInfo = E010_MitsumoriCommon.GetColumnHeaderInfo(cell.Position.ColumnName);
            string shumokuCd = string.Empty;
            string kamokuCd = string.Empty;
            switch (columnInfo.TableName)
            {
                case "UdtIOUchiwakeInf":
                    var urUiv = Panel.DataControl.GetUchiwakeViewByRowNo(cell.Position.Row);
                    shumokuCd = urUiv.UchiwakeKihon.SHUMOKU_CD;
                    kamokuCd = urUiv.UchiwakeKihon.KAMOKU_CD;
                    break;
                case "UdtIOMeisaiInf":
                    var umuiOya = Panel.MeisaiData.OyaUchiwakeList.First();
                    var vmmvItem = Panel.DataControl.GetMeisaiViewByRowNo(cell.Position.Row);
                    shumokuCd = umuiOya.SHUMOKU_CD;
                    kamokuCd = vmmvItem.MeisaiKihon.KAMOKU_CD;
                    // IsNullOrWhiteSpace means a blank or whitespace-only meisai kamoku falls back
                    // to the parent uchiwake's kamoku before filtering.
                    if(string.IsNullOrWhiteSpace(kamokuCd))
                        kamokuCd = umuiOya.KAMOKU_CD;
                    break;
                default:
                    return null;
            }

            List<UdtReadYotoListRet> selectList = new List<UdtReadYotoListRet>();
            // Three cases: species only, species and kamoku, and no species. When the species is
            // blank, a kamoku code alone does not narrow the list.
            if (!string.IsNullOrWhiteSpace(shumokuCd) && string.IsNullOrWhiteSpace(kamokuCd))
            {
                // The same yoto can appear once for each kamoku of a species. Projecting to an
                // anonymous type of code and name and applying Distinct collapses those copies,
                // since anonymous types compare by value.
                var yoto = from A in Panel.BukenInitData.YotoList
                           where A.SHUMOKU_CD == shumokuCd
                           orderby A.DISP_NO
                           select new { A.YOTO_CD, A.YOTO_NM };
                //  種目のarray
                var yotoList = yoto.Distinct().ToList();

                // 要登録リストを入れ替える
                selectList.AddRange((from A in yotoList
                                     select new UdtReadYotoListRet() { YOTO_CD = A.YOTO_CD, YOTO_NM = A.YOTO_NM }).ToList<UdtReadYotoListRet>());
            }
            else if (!string.IsNullOrWhiteSpace(shumokuCd) && !string.IsNullOrWhiteSpace(kamokuCd))
            {
                // Species plus kamoku picks records directly with no Distinct step, so any
                // duplicates in YotoList for that pair stay in the list.
                selectList.AddRange(this.Panel.BukenInitData.YotoList.Where(A => A.SHUMOKU_CD == shumokuCd && A.KAMOKU_CD == kamokuCd).OrderBy(A => A.DISP_NO).ToList<UdtReadYotoListRet>());
            }
            else
            {
                // With no species code every yoto is offered, with the same code-and-name
                // de-duplication as the species-only case.
                var yoto = from A in Panel.BukenInitData.YotoList
                           orderby A.DISP_NO
                           select new { A.YOTO_CD, A.YOTO_NM };
                var yotoList = yoto.Distinct().ToList();

                // 要登録リストを入れ替える
                selectList.AddRange((from A in yotoList
                                     select new UdtReadYotoListRet() { YOTO_CD = A.YOTO_CD, YOTO_NM = A.YOTO_NM }).ToList<UdtReadYotoListRet>());
            }

            // Unlike the other two lists, the blank entry is added only when nothing matched, so a
            // non-empty yoto list has no leading blank row.
            if (selectList.Count() == 0)
            {
                // 空白行を追加
                selectList.Add(new UdtReadYotoListRet());
            }
            return selectList;
        }
        #endregion

    }
}
