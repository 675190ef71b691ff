/*
 * Converts pasted or Enter-confirmed text in 摘要 (TEKIYO) columns into tekiyo records for the 見積
 * grid, at either the 内訳 or the 明細 level depending on DataKbn. PasteCellAfterActionByMulti is the
 * entry point: it finds the affected main rows from the selected range. An empty row (KARAGYO_FLG)
 * either has its tekiyo lines merged into the record returned by getConcatUchiwakeTekiyo /
 * getConcatMeisaiTekiyo and is then deleted, or keeps its own lines. Each row's lines go into the
 * shared UchiwakeData / MeisaiData tekiyo lists through tekiyoCellAddToData, which also sets the
 * detail's JUZOKU_GYOSU. Numbers are renewed, rendo (連動) display is switched on for each touched
 * record, and the grid is restyled and reselected.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT.Model;
using BRATEFEN.Common;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using GC_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Resource;
using IG_CLIENT_CUSTOM;


namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {

        #region 摘要系関数
        /// <summary>
        /// 既存の摘要欄の表示を連動して入力可能にする
        /// </summary>
        /// <returns>摘要欄を有効にしたか否か</returns>
        public bool RendoAllTekiyo(IEnumerable<VmMeisaiView> vmViewList, int mototeiKbn)
        {
            // Every view is processed even after one succeeds, so the result is true if RendoAll
            // returned true for at least one MeisaiDetail at the given mototeiKbn index.
            bool renewFlg = false;
            foreach (VmMeisaiView view in vmViewList)
            {
                if (MitsumoriCalc.RendoAll(view.MeisaiDetail[mototeiKbn], "TEKIYO_NM"))
	            {
            		 renewFlg = true; 
	            }
            }
            return renewFlg;
        }

        /// <summary>
        /// Range-based variant: switches on linked tekiyo display for every main row in the
        /// selected range, for the 元帳区分 of the first 摘要 column found in the range's columns.
        /// </summary>
        public void RendoAllTekiyo(CellRange range)
        {
            KSpreadGrid spread = this.spread;
            E010_MitsumoriDataControl.SpreadIndex spIdx = DataControl.GetSpreadIndex(spread, range);

            Column col = null;
            DObjMitsumoriColumnHeader objHeader = null;
            bool isTargetTekiyo = false;
            // The check covers every column in the range, not only the leading one; with zero
            // columns objHeader stays null and the method returns below.
            for (int i = spIdx.ColumnIndex; i < spIdx.ColumnIndex + spIdx.ColumnCount; i++)
            {
                col = spread.Columns[i];
                objHeader = E010_MitsumoriCommon.GetColumnHeaderInfo(col.Name);
                // The loop stops at the first match, so objHeader (and its MototeiKbn used below)
                // belongs to that first 摘要 column only.
                if (objHeader.ItemName == "TEKIYO_NM")
                {
                    isTargetTekiyo = true;
                    break;
                }
            }
            // 摘要列が先頭に含まれていない場合は、処理を開始しない
            if (!isTargetTekiyo)
            {
                return;
            }

            //内訳
            UdtIOUchiwakeDetail udtUchiwakeDetail = null;
            IEnumerable<VmUchiwakeView> mainListU;
            //明細
            UdtIOMeisaiDetail udtMeisaiDetail = null;
            IEnumerable<VmMeisaiView> mainListM;

            switch (this.DataKbn)
            {
                case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                    mainListU = DataControl.GetUMainViewByRange(spread, range, false);
                    foreach (var vmMain in mainListU)
                    {
                        // objHeader.MototeiKbn must have a value here; it picks which detail slot
                        // of the row is switched to linked display.
                        udtUchiwakeDetail = vmMain.UchiwakeDetail[objHeader.MototeiKbn.Value];

                        //既存の摘要欄の表示を連動して入力可能にする
                        if (!MitsumoriCalc.RendoAll(udtUchiwakeDetail, "TEKIYO_NM"))
                        {
                            // Reached only when RendoAll returned false for this detail, so the
                            // linked display is set just once per detail.
                            MitsumoriCalc.RendoUchiwakeTekiyoTo(udtUchiwakeDetail);
                        }
                        // The row is refreshed whether or not its detail changed.
                        RefreshViewData(vmMain.KanriNo);
                    }
                    break;
                case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                    mainListM = DataControl.GetMMainViewByRange(spread, range, false);

                    foreach (var vmMain in mainListM)
                    {
                        udtMeisaiDetail = vmMain.MeisaiDetail[objHeader.MototeiKbn.Value];

                        //既存の摘要欄の表示を連動して入力可能にする
                        if (!MitsumoriCalc.RendoAll(udtMeisaiDetail, "TEKIYO_NM"))
                        {
                            MitsumoriCalc.RendoMeisaiTekiyoTo(udtMeisaiDetail);
                        }
                        // Same per-KanriNo refresh as the 内訳 branch.
                        RefreshViewData(vmMain.KanriNo);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Registers one tekiyo line as a new insert ("I") in UchiwakeData.UchiwakeTekiyoList and
        /// marks its parent detail as having exactly one attached line.
        /// </summary>
        private void addUchiwakeTekiyoList(UdtIOUchiwakeTekiyo udtTekiyo)
        {
            // The real UCHIWAKE_NO wins over the provisional KARI_UCHIWAKE_NO; if both are null,
            // .Value throws InvalidOperationException.
            long? chkNo = (udtTekiyo.UCHIWAKE_NO != null) ? udtTekiyo.UCHIWAKE_NO : udtTekiyo.KARI_UCHIWAKE_NO;
            UdtIOUchiwakeDetail udtDetail = DataControl.GetUchiwakeDetail(chkNo.Value, udtTekiyo.MOTO_TEI_KBN.Value);

            udtTekiyo.UPDATE_CD = "I";
            //新規の場合、ここで初期表示順を更新
            if (udtTekiyo.DISP_NO == null)
            {
                udtTekiyo.DISP_NO = 1;
            }
            UchiwakeData.UchiwakeTekiyoList.Add(udtTekiyo);
            // JUZOKU_GYOSU is set to 1, not incremented, regardless of how many lines the detail
            // already had.
            udtDetail.JUZOKU_GYOSU = 1;
        }

        /// <summary>
        /// 明細 counterpart of addUchiwakeTekiyoList, keyed by MEISAI_NO or else KARI_MEISAI_NO,
        /// adding to MeisaiData.MeisaiTekiyoList.
        /// </summary>
        private void addMeisaiTekiyoList(UdtIOMeisaiTekiyo udtTekiyo)
        {
            long? chkNo = (udtTekiyo.MEISAI_NO != null) ? udtTekiyo.MEISAI_NO : udtTekiyo.KARI_MEISAI_NO;
            UdtIOMeisaiDetail udtDetail = DataControl.GetMeisaiDetail(chkNo.Value, udtTekiyo.MOTO_TEI_KBN.Value);

            udtTekiyo.UPDATE_CD = "I";
            //新規の場合、ここで初期表示順を更新
            if (udtTekiyo.DISP_NO == null)
            {
                udtTekiyo.DISP_NO = 1;
            }
            MeisaiData.MeisaiTekiyoList.Add(udtTekiyo);
            udtDetail.JUZOKU_GYOSU = 1;
        }
        #endregion

        /// <summary>
        /// Sets isTopShohizei only while the current tree node is at level 0; on other nodes or
        /// with no node the flag keeps its previous value.
        /// </summary>
        private void refreshTopShohizei()
        {
            if (this.CurrentNode == null || this.CurrentNode.Tree.TREE_LEVEL != 0)
            {
                return;
            }
            // Takes the attribute-0 内訳 with the highest DISP_NO; DefaultIfEmpty(null) makes
            // First() return null instead of throwing when no such 内訳 exists, which then yields
            // false.
            var shohizeiUchiwake = this.UchiwakeData.UchiwakeList
                .Where(A => A.UCHIWAKE_ZOKUSEI_KBN == 0)
                .OrderByDescending(A => A.DISP_NO).DefaultIfEmpty(null).First();

            if (shohizeiUchiwake != null && shohizeiUchiwake.SHOHIZEI_FLG == true)
            {
                this.isTopShohizei = true;
            }
            else
            {
                this.isTopShohizei = false;
            }
        }

        /// <summary>
        /// 摘要セルへのエンターキー押下時のクリップボード貼り付け処理
        /// </summary>
        /// <param name="range"></param>
        public void PasteCellAfterActionByMulti(CellRange range)
        {
            // The range is resolved once into spIdx; its row and column extents drive both the
            // column filter and the final reselection.
            KSpreadGrid spread = this.spread;
            E010_MitsumoriDataControl.SpreadIndex spIdx = DataControl.GetSpreadIndex(spread, range);
            // Only columns whose Name contains KEY_TEKIYO_NAME and whose index falls inside
            // [ColumnIndex, ColumnIndex + ColumnCount) are paste targets.
            var pasteTargetCols = ((GcSpreadGrid)this.spread).Columns.Where(A => A.Index >= spIdx.ColumnIndex && A.Index < spIdx.ColumnIndex + spIdx.ColumnCount && A.Name.Contains(E010_MitsumoriCommon.KEY_TEKIYO_NAME)).ToArray();
            // No 摘要 column in the range: no tekiyo data changes, but new 内訳 rows may still need
            // tree entries and the pattern groups are reapplied.
            if (pasteTargetCols.Any() == false)
            {
                if (this.DataKbn == E010_MitsumoriCommon.DATA_KBN.UCHIWAKE)
                {
                    bool isSingleRow = false;
                    var mainList = DataControl.GetUMainViewByRange(spread, range, isSingleRow);
                    UdtIOUchiwakeInf vmMain = null;
                    foreach (var view in mainList)
                    {
                        vmMain = view.UchiwakeKihon;
                        // Only rows still marked as inserts and not empty get a tree node, named
                        // with the Display.TXT_NO_NAME placeholder text.
                        if (vmMain.UPDATE_CD == "I")
                        {
                            if (vmMain.KARAGYO_FLG == false)
                            {
                                DataControl.AddUchiwakeTree(vmMain, Display.TXT_NO_NAME);
                            }
                        }
                    }
                }
                setPatternGroup(PATTERN.GRP_1);
                setPatternGroup(PATTERN.GRP_2);

                return;
            }

            // mainNo and mototeiKbn are reused scratch variables and are overwritten at each step
            // below.
            long? mainNo = null;
            int? mototeiKbn = null;

            switch (this.DataKbn)
            {
                case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                    {
                        var mainList = DataControl.GetUMainViewByRange(spread, range, false);
                        // Collects each 内訳 header that must be re-linked and renumbered after the
                        // loop; Contains checks keep most additions unique.
                        List<UdtIOUchiwakeInf> redispList = new List<UdtIOUchiwakeInf>();

                        foreach (var vmMain in mainList)
                        {
                            // All grid view rows sharing this main row's KanriNo, i.e. the row and
                            // its attached tekiyo lines, in the order returned by DataControl.
                            var vmViewList = DataControl.GetUViewListByKanriNo(spread, vmMain.KanriNo);

                            // Empty row: its pasted lines either merge into an existing record or
                            // stay on the empty row itself.
                            if (vmMain.UchiwakeKihon.KARAGYO_FLG == true)
                            {
                                // Real number first, provisional number as fallback, as elsewhere
                                // in this file.
                                mainNo = (vmMain.UchiwakeKihon.UCHIWAKE_NO != null) ? vmMain.UchiwakeKihon.UCHIWAKE_NO : vmMain.UchiwakeKihon.KARI_UCHIWAKE_NO;
                                var concatList = getConcatUchiwakeTekiyo(mainNo);
                                UdtIOUchiwakeInf udtMain = null;

                                // A non-null result supplies the 内訳 that receives the empty row's
                                // tekiyo lines.
                                if (concatList != null)
                                {
                                    udtMain = concatList.UchiwakeKihon;
                                    if (!redispList.Contains(udtMain))
                                    {
                                        redispList.Add(udtMain);
                                    }

                                    // 該当大項目を削除
                                    var veiwRec = DataControl.GetUchiwakeRec(vmMain.UchiwakeKihon);
                                    // The empty row's data is deleted before the target's view is
                                    // looked up by number below.
                                    MitsumoriCalc.DelUchiwakeData(veiwRec);

                                    foreach (var col in pasteTargetCols)
                                    {
                                        mototeiKbn = E010_MitsumoriCommon.GetColumnHeaderInfo(col.Name).MototeiKbn;
                                        //結合して入力したデータをデータリストに貼り付け
                                        UdtIOUchiwakeDetail udtDetail = null;
                                        // 新規貼り付けデータを取得
                                        mainNo = (udtMain.UCHIWAKE_NO != null) ? udtMain.UCHIWAKE_NO : udtMain.KARI_UCHIWAKE_NO;
                                        var mainInfo = this.DataControl.GetMainViewByKanriNo(spread, mainNo, false) as VmUchiwakeView;
                                        // mototeiKbn comes from the current paste column's header,
                                        // so each 摘要 column is merged into its own detail slot.
                                        udtDetail = mainInfo.UchiwakeDetail[mototeiKbn.Value];

                                        foreach (var vmUchiwake in vmViewList)
                                        {
                                            var srchTekiyo = vmUchiwake.UchiwakeTekiyo[mototeiKbn.Value];
                                            // Each tekiyo line of the empty row, in list order, is
                                            // concatenated onto the target header and detail.
                                            concatUchiwakeTekiyo(udtMain, udtDetail, srchTekiyo);
                                        }
                                    }

                                    //既存の大項目を削除
                                    this.delView(vmMain.UchiwakeKihon);
                                    // The empty row's view was removed just above, so nothing else
                                    // in this iteration may touch vmMain.
                                    continue;
                                }

                                // No merge target: the empty row is kept, its lines are registered
                                // on itself, and its main cells are reset by SetKaraToMainDefault.
                                vmMain.UchiwakeKihon.KARAGYO_FLG = true;
                                redispList.Add(vmMain.UchiwakeKihon);

                                foreach (var col in pasteTargetCols)
                                {
                                    mototeiKbn = E010_MitsumoriCommon.GetColumnHeaderInfo(col.Name).MototeiKbn;
                                    this.tekiyoCellAddToData(vmMain, vmViewList, mototeiKbn);
                                }
                                var karaView = DataControl.GetUchiwakeRec(vmMain.UchiwakeKihon);
                                DataControl.SetKaraToMainDefault(karaView);
                                continue;
                            }

                            var viewRec = DataControl.GetUchiwakeRec(vmMain.UchiwakeKihon);
                            if (!redispList.Contains(vmMain.UchiwakeKihon))
                            {
                                redispList.Add(vmMain.UchiwakeKihon);
                            }

                            // Ordinary row: each target column's lines are registered on the row's
                            // own detail.
                            foreach (var col in pasteTargetCols)
                            {
                                mototeiKbn = E010_MitsumoriCommon.GetColumnHeaderInfo(col.Name).MototeiKbn;
                                this.tekiyoCellAddToData(vmMain, vmViewList, mototeiKbn);
                            }
                        }

                        // Runs after all merges and deletions, before the records in redispList
                        // are looked up by number again.
                        DataControl.RenewUchiwakeNoToData();
                        foreach (var redispMain in redispList)
                        {
                            mainNo = (redispMain.UCHIWAKE_NO != null) ? redispMain.UCHIWAKE_NO : redispMain.KARI_UCHIWAKE_NO;
                            // The lookup uses the number read after RenewUchiwakeNoToData, so it
                            // reflects the renewed numbering.
                            var view = this.DataControl.GetMainViewByKanriNo(spread, mainNo, false) as VmUchiwakeView;

                            foreach (var col in pasteTargetCols)
                            {
                                mototeiKbn = E010_MitsumoriCommon.GetColumnHeaderInfo(col.Name).MototeiKbn;
                                UdtIOUchiwakeDetail udtDetail = view.UchiwakeDetail[mototeiKbn.Value];
                                // Same rendo step as RendoAllTekiyo, applied per pasted column to
                                // each touched record.
                                if (!MitsumoriCalc.RendoAll(udtDetail, "TEKIYO_NM"))
                                {
                                    MitsumoriCalc.RendoUchiwakeTekiyoTo(udtDetail);
                                }
                            }

                            // Only attribute-0 内訳 that are not empty rows get a tree entry.
                            if (redispMain.UCHIWAKE_ZOKUSEI_KBN == 0
                                && (redispMain.KARAGYO_FLG != true))
                            {
                                DataControl.AddUchiwakeTree(redispMain, Display.TXT_NO_NAME);
                            }
                        }

                        // Renumbering is limited to the records touched by this paste.
                        DataControl.RefreshUchiwakeNo(redispList);
                    }
                    break;
                case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                    {
                        // 明細 branch mirrors the 内訳 branch, except that renumbering uses the parent
                        // numbers OyaMeisaiNo / OyaKariMeisaiNo and no tree entries are added.
                        var mainList = DataControl.GetMMainViewByRange(spread, range, false);
                        List<UdtIOMeisaiInf> redispList = new List<UdtIOMeisaiInf>();

                        foreach (var vmMain in mainList)
                        {
                            var vmViewList = DataControl.GetMViewListByKanriNo(spread, vmMain.KanriNo);

                            if (vmMain.MeisaiKihon.KARAGYO_FLG == true)
                            {
                                mainNo = (vmMain.MeisaiKihon.MEISAI_NO != null) ? vmMain.MeisaiKihon.MEISAI_NO : vmMain.MeisaiKihon.KARI_MEISAI_NO;
                                var concatList = getConcatMeisaiTekiyo(mainNo);
                                UdtIOMeisaiInf udtMain = null;

                                if (concatList != null)
                                {
                                    udtMain = concatList.MeisaiKihon;
                                    if (!redispList.Contains(udtMain))
                                    {
                                        redispList.Add(udtMain);
                                    }

                                    // 該当大項目を削除
                                    var veiwRec = DataControl.GetMeisaiRec(vmMain.MeisaiKihon);
                                    // As in the 内訳 branch, the empty row's data goes before the
                                    // merge target's view is fetched.
                                    MitsumoriCalc.DelMeisaiData(veiwRec);

                                    foreach (var col in pasteTargetCols)
                                    {
                                        mototeiKbn = E010_MitsumoriCommon.GetColumnHeaderInfo(col.Name).MototeiKbn;
                                        //結合して入力したデータをデータリストに貼り付け
                                        UdtIOMeisaiDetail udtDetail = null;
                                        // 新規貼り付けデータを取得
                                        mainNo = (udtMain.MEISAI_NO != null) ? udtMain.MEISAI_NO : udtMain.KARI_MEISAI_NO;
                                        var mainInfo = this.DataControl.GetMainViewByKanriNo(spread, mainNo, false) as VmMeisaiView;
                                        udtDetail = mainInfo.MeisaiDetail[mototeiKbn.Value];

                                        foreach (var vmMeisai in vmViewList)
                                        {
                                            var srchTekiyo = vmMeisai.MeisaiTekiyo[mototeiKbn.Value];
                                            // Lines from every view row of the empty 明細 are
                                            // appended to the target detail for this column.
                                            concatMeisaiTekiyo(udtMain, udtDetail, srchTekiyo);
                                        }
                                    }

                                    //既存の大項目を削除
                                    this.delView(vmMain.MeisaiKihon);
                                    continue;
                                }

                                // The empty 明細 stays and keeps its own lines; karaView is fetched
                                // before those lines are registered and then reset afterwards.
                                vmMain.MeisaiKihon.KARAGYO_FLG = true;

                                var karaView = DataControl.GetMeisaiRec(vmMain.MeisaiKihon);
                                redispList.Add(vmMain.MeisaiKihon);

                                foreach (var col in pasteTargetCols)
                                {
                                    mototeiKbn = E010_MitsumoriCommon.GetColumnHeaderInfo(col.Name).MototeiKbn;
                                    this.tekiyoCellAddToData(vmMain, vmViewList, mototeiKbn);
                                }

                                DataControl.SetKaraToMainDefault(karaView);
                                continue;
                            }

                            if (!redispList.Contains(vmMain.MeisaiKihon))
                            {
                                redispList.Add(vmMain.MeisaiKihon);
                            }

                            foreach (var col in pasteTargetCols)
                            {
                                mototeiKbn = E010_MitsumoriCommon.GetColumnHeaderInfo(col.Name).MototeiKbn;
                                this.tekiyoCellAddToData(vmMain, vmViewList, mototeiKbn);
                            }
                        }

                        // The parent 明細 numbers are passed because 明細 numbering is scoped under a
                        // parent.
                        DataControl.RenewMeisaiNoToData(OyaMeisaiNo, OyaKariMeisaiNo);
                        foreach (var redispMain in redispList)
                        {
                            mainNo = (redispMain.MEISAI_NO != null) ? redispMain.MEISAI_NO : redispMain.KARI_MEISAI_NO;
                            var view = this.DataControl.GetMainViewByKanriNo(spread, mainNo, false) as VmMeisaiView;

                            foreach (var col in pasteTargetCols)
                            {
                                mototeiKbn = E010_MitsumoriCommon.GetColumnHeaderInfo(col.Name).MototeiKbn;
                                UdtIOMeisaiDetail udtDetail = view.MeisaiDetail[mototeiKbn.Value];
                                // Turns on linked tekiyo display only where RendoAll reports it is
                                // not already linked.
                                if (!MitsumoriCalc.RendoAll(udtDetail, "TEKIYO_NM"))
                                {
                                    MitsumoriCalc.RendoMeisaiTekiyoTo(udtDetail);
                                }
                            }
                        }

                        // Renumbers only the touched 明細 records.
                        DataControl.RefreshMeisaiNo(redispList);
                    }
                    break;
                default:
                    break;
            }

            // Pattern groups and design are reapplied because rows may have been added, merged or
            // deleted.
            setPatternGroup(PATTERN.GRP_1);
            setPatternGroup(PATTERN.GRP_2);

            SetSpreadDesign();

            // Merging can shrink the grid, so the reselected height is clamped: RowIndex 10,
            // RowCount 5 on a 12-row grid gives 12 - 10 = 2 rows.
            int rangeRowCount = spIdx.RowCount;
            if (this.spread.RowCount < spIdx.RowIndex + spIdx.RowCount)
            {
                rangeRowCount = this.spread.RowCount - spIdx.RowIndex;
            }
            CellRange selectRange = new CellRange(spIdx.RowIndex, spIdx.ColumnIndex, rangeRowCount, spIdx.ColumnCount);
            // SelectionType.New replaces the previous selection with the original range (clamped),
            // keeping the columns unchanged.
            this.spread.Select(selectRange, SelectionType.New);
        }

        /// <summary>
        /// Registers the tekiyo lines of one main row for one 元帳区分 in
        /// UchiwakeData.UchiwakeTekiyoList and recomputes how many lines the detail owns.
        /// </summary>
        private void tekiyoCellAddToData(VmUchiwakeView vmMain, IEnumerable<VmUchiwakeView> vmViewList, int? mototei)
        {
            UdtIOUchiwakeDetail udtDetail = vmMain.UchiwakeDetail[mototei.Value];

            // max is the number of view rows and becomes the DISP_NO of the last kept line.
            int max = vmViewList.Count();
            bool existsFlg = false;

            for (int i = 0; i < vmViewList.Count(); i++)
            {
                // Walks the views from last to first, so trailing rows with a null TEKIYO_NM are
                // skipped until the first non-null one is found.
                var view = vmViewList.ElementAt(vmViewList.Count() - (i + 1));
                var udtTekiyo = view.UchiwakeTekiyo[mototei.Value];

                // Once a non-null name is met, existsFlg keeps every earlier row, even blank ones.
                // Example with 4 rows where only row 3 is null: row 3 is skipped, rows 2, 1 and 0
                // get DISP_NO 3, 2 and 1.
                if (udtTekiyo.TEKIYO_NM != null || existsFlg)
                {
                    existsFlg = true;

                    udtTekiyo.UPDATE_CD = "I";
                    // DISP_NO = max - i equals the row's 1-based position in list order.
                    udtTekiyo.DISP_NO = max - i;

                    // The Contains check keeps a line that was already registered, e.g. by an
                    // earlier paste, from being listed twice.
                    if (!this.UchiwakeData.UchiwakeTekiyoList.Contains(udtTekiyo))
                    {
                        this.UchiwakeData.UchiwakeTekiyoList.Add(udtTekiyo);
                    }
                }
            }

            // The count includes every entry in the list matching the detail's real number,
            // provisional number and 元帳区分, not only those added in this call.
            udtDetail.JUZOKU_GYOSU = this.UchiwakeData.UchiwakeTekiyoList.Where(A => A.UCHIWAKE_NO == udtDetail.UCHIWAKE_NO
                                                                            && A.KARI_UCHIWAKE_NO == udtDetail.KARI_UCHIWAKE_NO
                                                                            && A.MOTO_TEI_KBN == udtDetail.MOTO_TEI_KBN).Count();
            // Two or more attached lines set TEKIYO_KAISHI_KBN to 1; a smaller count leaves the
            // existing value unchanged.
            if (udtDetail.JUZOKU_GYOSU >= 2)
            {
                udtDetail.TEKIYO_KAISHI_KBN = 1;
            }
        }
    }
}
