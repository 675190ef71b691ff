/*
 * Writes the parts unit-price records in allBuzaiTankaList to a spreadsheet through excelCreator,
 * and builds and flattens a parts tree. exportBuzaiTanka picks the sheet, fills a header row, then
 * writes one row per record sorted by MEISHO_CD and TEKIYO_CD. It moves one shared column cursor,
 * so header and data columns line up by position. The two convertToString overloads turn nullable
 * numbers into cell text. setTreeViewItem builds child nodes from buzaiTreeData by parent number,
 * and getTreeChildren walks a built tree and collects its leaf records into a list the caller
 * supplies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using GrapeCity.Windows.SpreadGrid;

using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Resource;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// K0E0_031_BuzaiMasterMaintenance.xaml の相互作用ロジック
    /// </summary>
    public partial class K0E0_031_BuzaiMasterMaintenance : K000_BaseMasterMaintenance
    {
        /// <summary>
        /// 左上セル位置
        /// </summary>
        private static readonly CellPosition TOP_LEFT_CELL = new CellPosition(0, 0);

        #region "Export Excel関係"
        /// <summary>
        /// Lays out 38 columns, indexes 0 to 37, first as a header row and then as one row per
        /// record. Each column's place comes only from how many colIdx++ steps come before it, so a
        /// column added to or removed from the header block must change at the same spot in the
        /// data loop, or every later column shifts.
        /// </summary>
        private void exportBuzaiTanka()
        {
            // The sheet number and sheet name are set before any cell is written through Pos.
            excelCreator.SheetNo = 3;
            excelCreator.SheetName = MstFiles.SHEET_MST_BUZAI_TANKA;

            // Export data from 2nd row.
            int rowIdx = 0;
            // rowIdx and colIdx form one cursor shared by the header block and the data loop, and
            // Pos takes the column first, then the row.
            int colIdx = 0;

            // The header fills row 0. Column 0 is the sequence-number column; the loop fills it
            // with numbers, not record data.
            excelCreator.Pos(colIdx, rowIdx).Str = MstDisplay.TXT_NO;
            //MEISHO_NM
            colIdx++;
            excelCreator.Pos(colIdx, rowIdx).Str = MstDisplay.TXT_MOTO_NM;
            //SEDAI_NO
            colIdx++;
            excelCreator.Pos(colIdx, rowIdx).Str = MstDisplay.TXT_SEDAI_NO;
            //MEISHO_CD
            colIdx++;
            excelCreator.Pos(colIdx, rowIdx).Str = MstDisplay.TXT_MEISHO_CD;
            //TEKIYO_CD
            colIdx++;
            excelCreator.Pos(colIdx, rowIdx).Str = MstDisplay.TXT_TEKIYO_CD;
            //NAIGAI_KBN
            colIdx++;
            excelCreator.Pos(colIdx, rowIdx).Str = MstDisplay.TXT_NAIGAI_KBN;
            //BUI_CD
            colIdx++;
            excelCreator.Pos(colIdx, rowIdx).Str = MstDisplay.TXT_BUI_CD;
            //TEKIYO_NM
            colIdx++;
            excelCreator.Pos(colIdx, rowIdx).Str = MstDisplay.TXT_MOTO_TEKIYO_NM;
            //TEIKA_KG
            colIdx++;
            excelCreator.Pos(colIdx, rowIdx).Str = MstDisplay.TXT_TEIKA_KG;
            //MOTO_TEIKA_RT
            colIdx++;
            excelCreator.Pos(colIdx, rowIdx).Str = MstDisplay.TXT_MOTO_TEIKA_RT;
            //TEI_TEIKA_RT
            colIdx++;
            excelCreator.Pos(colIdx, rowIdx).Str = MstDisplay.TXT_TEI_TEIKA_RT;
            //MOTO_TNKA_KAKE_RT
            colIdx++;
            excelCreator.Pos(colIdx, rowIdx).Str = MstDisplay.TXT_MOTO_TNKA_KAKE_RT;
            //TEI_TNKA_KAKE_RT
            colIdx++;
            excelCreator.Pos(colIdx, rowIdx).Str = MstDisplay.TXT_TEI_TNKA_KAKE_RT;
            //MOTO_TN
            colIdx++;
            excelCreator.Pos(colIdx, rowIdx).Str = MstDisplay.TXT_MOTO_TN;
            //TEI_TN
            colIdx++;
            excelCreator.Pos(colIdx, rowIdx).Str = MstDisplay.TXT_TEI_TN;
            //TN_1
            colIdx++;
            excelCreator.Pos(colIdx, rowIdx).Str = MstDisplay.TXT_TN1;
            //TN_2
            colIdx++;
            excelCreator.Pos(colIdx, rowIdx).Str = MstDisplay.TXT_TN2;
            //TN_3
            colIdx++;
            excelCreator.Pos(colIdx, rowIdx).Str = MstDisplay.TXT_TN3;
            //TN_4
            colIdx++;
            excelCreator.Pos(colIdx, rowIdx).Str = MstDisplay.TXT_TN4;
            //TN_5
            colIdx++;
            excelCreator.Pos(colIdx, rowIdx).Str = MstDisplay.TXT_TN5;
            //TN_6
            colIdx++;
            excelCreator.Pos(colIdx, rowIdx).Str = MstDisplay.TXT_TN6;
            //TN_7
            colIdx++;
            excelCreator.Pos(colIdx, rowIdx).Str = MstDisplay.TXT_TN7;
            //TN_8
            colIdx++;
            excelCreator.Pos(colIdx, rowIdx).Str = MstDisplay.TXT_TN8;
            //TN_9
            colIdx++;
            excelCreator.Pos(colIdx, rowIdx).Str = MstDisplay.TXT_TN9;
            //TN_10
            colIdx++;
            excelCreator.Pos(colIdx, rowIdx).Str = MstDisplay.TXT_TN10;
            //KOSU_SHUBETSU_CD
            colIdx++;
            excelCreator.Pos(colIdx, rowIdx).Str = MstDisplay.TXT_KOSU_SHUBETSU_CD;
            //MOTO_BUGAKARI
            colIdx++;
            excelCreator.Pos(colIdx, rowIdx).Str = MstDisplay.TXT_MOTO_BUGAKARI;
            //TEI_BUGAKARI
            colIdx++;
            excelCreator.Pos(colIdx, rowIdx).Str = MstDisplay.TXT_TEI_BUGAKARI;
            //DELETE_FLG
            colIdx++;
            excelCreator.Pos(colIdx, rowIdx).Str = MstDisplay.TXT_DELETE_FLG;
            //TANKA_KEISAN_KBN
            colIdx++;
            excelCreator.Pos(colIdx, rowIdx).Str = MstDisplay.TXT_TANKA_KEISAN_KBN;
            //HONKANSAN_SUCHI
            colIdx++;
            excelCreator.Pos(colIdx, rowIdx).Str = MstDisplay.TXT_HONKANSAN_SUCHI;
            //GYAKUSUNPO_RT
            colIdx++;
            excelCreator.Pos(colIdx, rowIdx).Str = MstDisplay.TXT_GYAKUSUNPO_RT;
            //CREATE_LOGIN_ID
            colIdx++;
            excelCreator.Pos(colIdx, rowIdx).Str = MstDisplay.TXT_CREATE_LOGIN_ID;
            //CREATE_DT
            colIdx++;
            excelCreator.Pos(colIdx, rowIdx).Str = MstDisplay.TXT_CREATE_DT;
            //CREATE_PG
            colIdx++;
            excelCreator.Pos(colIdx, rowIdx).Str = MstDisplay.TXT_CREATE_PG;
            //UPDATE_LOGIN_ID
            colIdx++;
            excelCreator.Pos(colIdx, rowIdx).Str = MstDisplay.TXT_UPDATE_LOGIN_ID;
            //UPDATE_DT
            colIdx++;
            excelCreator.Pos(colIdx, rowIdx).Str = MstDisplay.TXT_UPDATE_DT;
            //UPDATE_PG
            colIdx++;
            excelCreator.Pos(colIdx, rowIdx).Str = MstDisplay.TXT_UPDATE_PG;
            // After this step colIdx is 38, one past the last column. Nothing reads it before the
            // loop resets it.
            colIdx++;

            // Data starts at row 1, right under the header.
            rowIdx++;

            // 名称コード・摘要コードでソートして出力
            var buzaiTankaListOrdered = allBuzaiTankaList
                .OrderBy(item => item.MEISHO_CD)
                .ThenBy(item => item.TEKIYO_CD);
            // Loop for data.
            foreach (UdtMstBuzaiTanka row in buzaiTankaListOrdered)
            {
                // Every record starts again at column 0 so its cells fall under the matching
                // headers.
                colIdx = 0;

                // Column 0 takes the row index itself as a numeric Value, not as Str. Because the
                // header is row 0, the first record gets 1 and the second gets 2, a 1-based
                // sequence in sorted order.
                excelCreator.Pos(colIdx, rowIdx).Value = rowIdx;
                //MEISHO_NM
                colIdx++;
                // Text properties go to Str as they are, so a null property gives a cell whose Str
                // is null.
                excelCreator.Pos(colIdx, rowIdx).Str = row.MEISHO_NM;
                //SEDAI_NO
                colIdx++;
                excelCreator.Pos(colIdx, rowIdx).Str = row.SEDAI_NO.ToString();
                //MEISHO_CD
                colIdx++;
                excelCreator.Pos(colIdx, rowIdx).Str = row.MEISHO_CD;
                //TEKIYO_CD
                colIdx++;
                excelCreator.Pos(colIdx, rowIdx).Str = row.TEKIYO_CD;
                //NAIGAI_KBN
                colIdx++;
                excelCreator.Pos(colIdx, rowIdx).Str = row.NAIGAI_KBN.ToString();
                //BUI_CD
                colIdx++;
                excelCreator.Pos(colIdx, rowIdx).Str = row.BUI_CD;
                //TEKIYO_NM
                colIdx++;
                excelCreator.Pos(colIdx, rowIdx).Str = row.TEI_TEKIYO_NM;
                //TEIKA_KG
                colIdx++;
                // Which convertToString overload runs depends on the property's declared type at
                // compile time. A missing value gives null, not an empty string.
                excelCreator.Pos(colIdx, rowIdx).Str = convertToString(row.TEIKA_KG);
                //MOTO_TEIKA_RT
                colIdx++;
                excelCreator.Pos(colIdx, rowIdx).Str = convertToString(row.MOTO_TEIKA_RT);
                //TEI_TEIKA_RT
                colIdx++;
                excelCreator.Pos(colIdx, rowIdx).Str = convertToString(row.TEI_TEIKA_RT);
                //MOTO_TNKA_KAKE_RT
                colIdx++;
                excelCreator.Pos(colIdx, rowIdx).Str = convertToString(row.MOTO_TNKA_KAKE_RT);
                //TEI_TNKA_KAKE_RT
                colIdx++;
                excelCreator.Pos(colIdx, rowIdx).Str = convertToString(row.TEI_TNKA_KAKE_RT);
                //MOTO_TN
                colIdx++;
                excelCreator.Pos(colIdx, rowIdx).Str = convertToString(row.MOTO_TN);
                //TEI_TN
                colIdx++;
                excelCreator.Pos(colIdx, rowIdx).Str = convertToString(row.TEI_TN);
                //TN_1
                colIdx++;
                excelCreator.Pos(colIdx, rowIdx).Str = convertToString(row.TN_1);
                //TN_2
                colIdx++;
                excelCreator.Pos(colIdx, rowIdx).Str = convertToString(row.TN_2);
                //TN_3
                colIdx++;
                excelCreator.Pos(colIdx, rowIdx).Str = convertToString(row.TN_3);
                //TN_4
                colIdx++;
                excelCreator.Pos(colIdx, rowIdx).Str = convertToString(row.TN_4);
                //TN_5
                colIdx++;
                excelCreator.Pos(colIdx, rowIdx).Str = convertToString(row.TN_5);
                //TN_6
                colIdx++;
                excelCreator.Pos(colIdx, rowIdx).Str = convertToString(row.TN_6);
                //TN_7
                colIdx++;
                excelCreator.Pos(colIdx, rowIdx).Str = convertToString(row.TN_7);
                //TN_8
                colIdx++;
                excelCreator.Pos(colIdx, rowIdx).Str = convertToString(row.TN_8);
                //TN_9
                colIdx++;
                excelCreator.Pos(colIdx, rowIdx).Str = convertToString(row.TN_9);
                //TN_10
                colIdx++;
                excelCreator.Pos(colIdx, rowIdx).Str = convertToString(row.TN_10);
                //KOSU_SHUBETSU_CD
                colIdx++;
                // Like the other code columns, KOSU_SHUBETSU_CD is written without conversion.
                excelCreator.Pos(colIdx, rowIdx).Str = row.KOSU_SHUBETSU_CD;
                //MOTO_BUGAKARI
                colIdx++;
                excelCreator.Pos(colIdx, rowIdx).Str = convertToString(row.MOTO_BUGAKARI);
                //TEI_BUGAKARI
                colIdx++;
                excelCreator.Pos(colIdx, rowIdx).Str = convertToString(row.TEI_BUGAKARI);
                //DELETE_FLG
                colIdx++;
                // DELETE_FLG and TANKA_KEISAN_KBN are turned into text with ToString directly, not
                // through convertToString.
                excelCreator.Pos(colIdx, rowIdx).Str = row.DELETE_FLG.ToString();
                //TANKA_KEISAN_KBN
                colIdx++;
                excelCreator.Pos(colIdx, rowIdx).Str = row.TANKA_KEISAN_KBN.ToString();
                //HONKANSAN_SUCHI
                colIdx++;
                excelCreator.Pos(colIdx, rowIdx).Str = convertToString(row.HONKANSAN_SUCHI);
                //GYAKUSUNPO_RT
                colIdx++;
                excelCreator.Pos(colIdx, rowIdx).Str = convertToString(row.GYAKUSUNPO_RT);
                //CREATE_LOGIN_ID
                colIdx++;
                excelCreator.Pos(colIdx, rowIdx).Str = row.CREATE_LOGIN_ID;
                //CREATE_DT
                colIdx++;
                excelCreator.Pos(colIdx, rowIdx).Str = row.CREATE_DT.ToString();
                //CREATE_PG
                colIdx++;
                excelCreator.Pos(colIdx, rowIdx).Str = row.CREATE_PG;
                //UPDATE_LOGIN_ID
                colIdx++;
                excelCreator.Pos(colIdx, rowIdx).Str = row.UPDATE_LOGIN_ID;
                //UPDATE_DT
                colIdx++;
                excelCreator.Pos(colIdx, rowIdx).Str = row.UPDATE_DT.ToString();
                //UPDATE_PG
                colIdx++;
                excelCreator.Pos(colIdx, rowIdx).Str = row.UPDATE_PG;
                colIdx++;

                // Moves to the next row only after all 38 columns are written, so each record
                // fills exactly one row.
                rowIdx++;
            }
        }

        /// <summary>
        /// Returns null when there is no value, and otherwise the decimal's own ToString under the
        /// current culture. For example, 12.50m keeps its scale and gives "12.50".
        /// </summary>
        private string convertToString(decimal? decNum)
        {
            // The null check is needed because ToString on an empty Nullable returns an empty
            // string. Without it, blank cells would get "" instead of null.
            if (decNum != null)
            {
                return decNum.ToString();
            }
            return null;
        }

        /// <summary>
        /// Same rule for integers: 5 gives "5", and no value gives null, not an empty string.
        /// </summary>
        private string convertToString(int? intNum)
        {
            if (intNum != null)
            {
                return intNum.ToString();
            }
            return null;
        }
        #endregion

        #region "部材ツリー作成処理"
        /// <summary>
        /// 部材ツリー表示処理(再起的に探してツリーに追加)
        /// 
        /// 若番順に再起的にツリーを作成する
        /// 親番の部材が先に存在して、子番の部材が後に存在するのが前提
        /// Unionで出来たデータの順番を逆にしたらこの処理が必要なくなる
        /// </summary>
        /// <param name="node"></param>
        private void setTreeViewItem(VmTree<UdtReadBuzaiTreeRet> node)
        {
            // ノード自身を親としている部材を若番順に取得
            var childList = buzaiTreeData
                .Where(row => row.BUZAI_OYA_KAISO_NO == node.Tree.BUZAI_KAISO_NO)
                .OrderBy(row => row.DISP_NO).ToList();
            // Each call makes a new collection and assigns it to node.Children only after all its
            // children are built. A node with no children therefore ends up with an empty
            // collection, not null, and getTreeChildren relies on that when it tests
            // Children.Count.
            var treeList = new System.Collections.ObjectModel.ObservableCollection<VmTree<UdtReadBuzaiTreeRet>>();
            // Depth-first: each child's whole subtree is built right after the child is added, and
            // siblings follow DISP_NO order. Each call scans all of buzaiTreeData, so the work
            // grows with the number of nodes times the number of records.
            foreach (var child in childList)
            {
                // 部材をツリーに変換
                var childTree = new VmTree<UdtReadBuzaiTreeRet>(child);
                // ツリーに追加
                treeList.Add(childTree);
                // 更に子番の部材を再起的に探してツリーに追加する
                setTreeViewItem(childTree);
            }
            // 部材ツリーのChildrenプロパティに追加
            node.Children = treeList;
        }
        #endregion

        #region "部材リスト取得処理"
        #endregion

        #region "部材ツリー作成処理"
        /// <summary>
        /// 部材ツリー作成処理
        /// </summary>
        private void getTreeChildren(VmTree<UdtReadBuzaiTreeRet> trlst, List<UdtReadBuzaiTreeRet> ret)
        {
            // Only leaves are collected; inner nodes are passed through. For example, a root with
            // children A (which has A1 and A2) and B (which has none) gives A1, A2, B in Children
            // order, and neither the root nor A is added. A root with no children adds its own
            // record.
            if (trlst.Children.Count > 0)
            {
                // The recursion follows each collection's order, so the output keeps the DISP_NO
                // order that setTreeViewItem gave the siblings.
                foreach (var tree in trlst.Children)
                {
                    getTreeChildren(tree, ret);
                }
            }
            else
            {
                var rtn = new UdtReadBuzaiTreeRet();
                // The value appended is what CommonUtility.DeepCopy returns for the leaf's Tree,
                // which replaces the instance created on the line above.
                rtn = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(trlst.Tree);
                // Results go into the list the caller passed in and are added to what it already
                // holds; the list is not cleared here.
                ret.Add(rtn);
            }
        }
        #endregion
    }
}
