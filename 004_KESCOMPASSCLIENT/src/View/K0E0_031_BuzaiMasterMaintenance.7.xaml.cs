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
        private void exportBuzaiTanka()
        {
            // The unit-price table always goes to sheet number 3, with its own sheet name. The
            // header row below and the data loop must list their columns in the same order.
            excelCreator.SheetNo = 3;
            excelCreator.SheetName = MstFiles.SHEET_MST_BUZAI_TANKA;

            // Export data from 2nd row.
            int rowIdx = 0;
            // Row 0 holds the header and data starts at row 1. Column 0 of each data row is the
            // running row number, so the first data row shows 1.
            int colIdx = 0;

            // From here on, each header cell has a matching data cell at the same colIdx in the
            // loop below. If you add, remove or reorder a column, change both places or the values
            // will sit under the wrong heading.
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
            colIdx++;

            // Data rows start directly under the header.
            rowIdx++;

            // 名称コード・摘要コードでソートして出力
            var buzaiTankaListOrdered = allBuzaiTankaList
                .OrderBy(item => item.MEISHO_CD)
                .ThenBy(item => item.TEKIYO_CD);
            // Loop for data.
            foreach (UdtMstBuzaiTanka row in buzaiTankaListOrdered)
            {
                // Reset colIdx for each row so that every row starts again at column 0.
                colIdx = 0;

                // rowIdx matches the 1-based sequence number here because the header takes row 0.
                // For example, the third data row is written at rowIdx 3 and shows 3.
                excelCreator.Pos(colIdx, rowIdx).Value = rowIdx;
                //MEISHO_NM
                colIdx++;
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
                // Nullable numbers go through convertToString, so a missing value is passed to the
                // cell as null rather than as text.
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
                excelCreator.Pos(colIdx, rowIdx).Str = row.KOSU_SHUBETSU_CD;
                //MOTO_BUGAKARI
                colIdx++;
                excelCreator.Pos(colIdx, rowIdx).Str = convertToString(row.MOTO_BUGAKARI);
                //TEI_BUGAKARI
                colIdx++;
                excelCreator.Pos(colIdx, rowIdx).Str = convertToString(row.TEI_BUGAKARI);
                //DELETE_FLG
                colIdx++;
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

                rowIdx++;
            }
        }

        /// <summary>
        /// A null value stays null and is not turned into text. Any other value uses the default
        /// ToString of decimal.
        /// </summary>
        private string convertToString(decimal? decNum)
        {
            if (decNum != null)
            {
                return decNum.ToString();
            }
            return null;
        }

        /// <summary>
        /// Same rule as the decimal overload, for nullable integers.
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
        private async Task<bool> getBuzaiTreeAsync()
        {
            // The result is 1 when no extra BZ/SQL_BUZAI_TREE conditions are set, and 0 otherwise.
            // It picks which BZ_CONTROL_NAME entry the query runs under.
            var narrow = (uint)(getWhereClauseList("BZ", "SQL_BUZAI_TREE").Count <= 0 ? 1 : 0);
            // The extra conditions are appended after the DELETE_FLG filter, so each one must
            // start with its own connective such as AND. ORDER BY has to stay last.
            var sql = @"
SELECT BM.*
FROM MST_BUZAI AS BM
WHERE BM.DELETE_FLG = @DELETE_FLG@"
                + getWhereClauseList("BZ", "SQL_BUZAI_TREE").Join(" ")
                + " ORDER BY BM.DISP_NO";
            // Clear the tree first so a reload does not add the root nodes twice.
            buzaiTree.BuzaiTree.Clear();
            var ret = (await conn.ReadDataTableAsync<UdtReadBuzaiTreeRet>(CommonSTR.BZ_CONTROL_NAME[narrow], sql))
                .ToList();
            // ルートノードの取得
            var rootNode = ret.Where(row => row.BUZAI_OYA_KAISO_NO == null).OrderBy(t => t.DISP_NO);
            // Root nodes are the rows with no parent number, added in DISP_NO order. Each root
            // pulls in its own descendants through setTreeViewItem.
            foreach (var node in rootNode)
            {
                // ツリーの作成
                var rootTree = new VmTree<UdtReadBuzaiTreeRet>(node);
                // ツリーにルートノードを追加
                buzaiTree.BuzaiTree.Add(rootTree);
                // ルートノード配下のノードを再起的に探してツリーに追加
                setTreeViewItem(rootTree);
            }
            buzaiTreeData = ret.ToList();
            return true;
        }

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
            // Each node gets a new collection, so calling this again replaces the old Children and
            // does not append to them.
            var treeList = new System.Collections.ObjectModel.ObservableCollection<VmTree<UdtReadBuzaiTreeRet>>();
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
        /// <summary>
        /// 部材リスト取得処理
        /// </summary>
        /// <param name="ksno">取得条件用の改装番号リスト</param>
        private async Task<bool> getBuzaiListAsync(
            List<UdtReadBuzaiTreeRet> ksno
            )
        {
            // Same selection rule as the tree query, using the BZ/SQL_BUZAI_LIST conditions: 1
            // when there are none, 0 otherwise.
            var narrow = (uint)(getWhereClauseList("BZ", "SQL_BUZAI_LIST").Count <= 0 ? 1 : 0);
            var sql = @"
SELECT BM.*
FROM MST_BUZAI AS BM
WHERE BM.DELETE_FLG = @DELETE_FLG@
AND BM.BUZAI_KAISO_NO IN (@BUZAI_KAISO_NO@)"
                + getWhereClauseList("BZ", "SQL_BUZAI_LIST").Join(" ");
            /*パラメータ*/
            var para = new
            {
                DELETE_FLG = CommonConst.FLG_OFF,
                BUZAI_KAISO_NO = ksno
            };

            var ret = (await conn.ReadDataTableAsync<UdtReadBuzaiListRet>(
                CommonSTR.BZ_CONTROL_NAME[narrow],
                sql,
                para
                ))
                .ToList();
            if (ret == null)
            {
                // ConnectSQLクラス内でメッセージ表示しているため,ここではメッセージ表示しない
                return false;
            }
            // When nothing matches, createInitData runs before the initMstBuzaiTanka values are
            // read below.
            if (ret.Count == 0)
            {
                createInitData();
            }

            // Every listed row takes its SEDAI_NO and NAIGAI_KBN from initMstBuzaiTanka, replacing
            // the values read from the database.
            var initnjsSedai = Convert.ToDecimal(initMstBuzaiTanka.SEDAI_NO);
            var initnjsNaigai = Convert.ToDecimal(initMstBuzaiTanka.NAIGAI_KBN);
            // 先に名称1,原価名称リストを選択して、対象のコンボボックスを自動選択する必要がある。
            this.buzaiList.Clear();

            foreach (UdtReadBuzaiListRet i in ret)
            {
                // Only rows with the same MEISHO_CD as the selected tree node are kept.
                if (i.MEISHO_CD != selectedNode.Tree.MEISHO_CD)
                {
                    continue;
                }
                // TOP_FLG marks the row that is the selected node itself. That row is sorted first
                // in bzmeisho.
                i.TOP_FLG = (i.BUZAI_KAISO_NO == selectedNode.Tree.BUZAI_KAISO_NO) ?
                    true : false;
                i.SEDAI_NO = initnjsSedai;
                i.NAIGAI_KBN = initnjsNaigai;
                this.buzaiList.Add(i);
            }

            // The null filter turns this GroupJoin into an inner join, so only names that have at
            // least one row in buzaiList remain. Rows with TOP_FLG come first, then the rest by
            // MEISHO_CD. The query is deferred, so it reads buzaiList as it is when FirstOrDefault
            // runs further down.
            var bzmeisho = this.allBuzaiMeishoList
                .GroupJoin(
                this.buzaiList,
                item => item.MEISHO_CD,
                i => i.MEISHO_CD, (item, i) => new { item, i = i.DefaultIfEmpty() })
                .SelectMany(@t => @t.i, (@t, o) => new { @t = @t, o = o })
                .Where(@t => @t.o != null)
                .OrderByDescending(@t => @t.o.TOP_FLG)
                .ThenBy(@t => @t.@t.item.MEISHO_CD)
                .Select(@t => @t.@t.item);

            // All four display lists are rebuilt from this result, so they must be cleared before
            // the loop.
            this.buzaiDetailList.Clear();
            this.buzaiTekiyoList.Clear();
            this.buzaiMeishoList.Clear();
            this.buzaiTankaOrigList.Clear();

            //画面表示用にソートしておく
            foreach (UdtReadBuzaiListRet i in ret.OrderBy(i => i.MEISHO_CD))
            {
                // Uses the same MEISHO_CD filter as the earlier loop, so buzaiTankaOrigList and
                // buzaiList hold the same rows, here sorted by MEISHO_CD.
                if (i.MEISHO_CD != selectedNode.Tree.MEISHO_CD)
                {
                    continue;
                }
                this.buzaiTankaOrigList.Add(i);
                // Each MEISHO_CD is added to buzaiDetailList at most once. Every later row with
                // the same code still goes into buzaiTankaOrigList.
                var temp = this.buzaiDetailList.FirstOrDefault(t => t.MEISHO_CD == i.MEISHO_CD);
                if (temp != null)
                {
                    continue;
                }
                var mei = bzmeisho.FirstOrDefault(t => t.MEISHO_CD == i.MEISHO_CD);
                // A code with no matching entry in allBuzaiMeishoList gets no detail row.
                if (mei == null)
                {
                    continue;
                }
                this.buzaiDetailList.Add(mei);
            }

            //明細SPREADのデータソース更新
            setTreeSpread();
            return true;
        }
        #endregion

        #region "部材ツリー作成処理"
        /// <summary>
        /// 部材ツリー作成処理
        /// </summary>
        private void getTreeChildren(VmTree<UdtReadBuzaiTreeRet> trlst, List<UdtReadBuzaiTreeRet> ret)
        {
            // Goes down the tree depth-first, and only nodes without children (the leaves) are
            // added to ret.
            if (trlst.Children.Count > 0)
            {
                foreach (var tree in trlst.Children)
                {
                    getTreeChildren(tree, ret);
                }
            }
            else
            {
                var rtn = new UdtReadBuzaiTreeRet();
                // Adds a deep copy, so later edits to the items in ret do not change the nodes
                // shown in the tree.
                rtn = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(trlst.Tree);
                ret.Add(rtn);
            }
        }
        #endregion
    }
}
