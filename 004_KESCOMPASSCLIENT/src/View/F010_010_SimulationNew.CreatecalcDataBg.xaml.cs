/*
 * Rebuilds the simulation window's grouped table and its list of calculation entries from
 * simulationData. It first picks grouping columns from the selected keys plus fixed flag and maker
 * columns. It then turns the valid detail list into a DataTable, builds a sorted, distinct group
 * table from it, and links the two in dsSimulation through a DataRelation. Next it walks the
 * previous calcData in order and produces one new entry for each old one. Display-only entries are
 * carried over without touching the group table, while every other entry takes the next group row
 * and collects, for each child detail, the matching records and one setsubi simulation record.
 * Because group rows are taken by position, the non-display entries of the old calcData must
 * follow the group table's sort order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class F010_010_SimulationNew : KXamRibbonWindow
    {
        /// <summary>
        /// グループテーブル、明細テーブルデータセットを作成
        /// </summary>
        private void createcalcDataBg()
        {
            // グループテーブル生成の為の集計の配列
            string[] groupColumns = new string[9];

            // DataRow生成の為の集計の配列
            string[] columns = new string[16];
            // 生成したカラムの数
            int cnt = 0;

            // 生成したカラムの数
            int groupClmCnt = 0;

            // TryGetValue overwrites niyukoKey; when selectedKeyValue[2] is absent from keyDic it
            // receives the default value of keyInfo.
            keyInfo niyukoKey = new keyInfo();
            keyDic.TryGetValue(selectedKeyValue[2], out niyukoKey);
            // For the first key, the Code always becomes a group column, preceded by DispNo when
            // present, while Name and DispNo are only carried into the output columns; e.g. Code
            // "A", Name "AN", DispNo "AD" gives columns [A, AN, AD] and groupColumns [AD, A].
            if (niyukoKey.Name == null || !columns.Contains(niyukoKey.Name))
            {
                columns[cnt] = niyukoKey.Code;
                if (niyukoKey.DispNo != null)
                    groupColumns[groupClmCnt++] = niyukoKey.DispNo;
                // cnt is read here before it is incremented, so the group slot receives the Code
                // just written to columns[cnt].
                groupColumns[groupClmCnt++] = columns[cnt++];
                if (niyukoKey.Name != null)
                    columns[cnt++] = niyukoKey.Name;
                if (niyukoKey.DispNo != null)
                    columns[cnt++] = niyukoKey.DispNo;
            }
            // The second key is optional; a value of 0 or less skips it, and when used only its
            // Code, not its DispNo, joins the grouping.
            if (selectedKeyValue[3] > 0)
            {
                keyDic.TryGetValue(selectedKeyValue[3], out niyukoKey);
                if (niyukoKey.Name == null || !columns.Contains(niyukoKey.Name))
                {
                    columns[cnt] = niyukoKey.Code;
                    groupColumns[groupClmCnt++] = columns[cnt++];
                    if (niyukoKey.Name != null)
                        columns[cnt++] = niyukoKey.Name;
                    if (niyukoKey.DispNo != null)
                        columns[cnt++] = niyukoKey.DispNo;
                }
            }
            // 自動作成フラグ
            columns[cnt++] = DT_JIDO_SAKUSEI_FLG;
            // Each fixed column is also a grouping column, so cnt - 1 refers to the slot just
            // filled.
            groupColumns[groupClmCnt++] = columns[cnt - 1];
            // 明細種別区分
            columns[cnt++] = DT_MEISAI_SHUBETSU_KBN;
            groupColumns[groupClmCnt++] = columns[cnt - 1];
            // Maker code and name are appended only when a key has not already placed DT_MAKER_CD
            // in the list, which keeps the column list free of duplicates.
            if (columns.Where(e => e == DT_MAKER_CD).Count() == 0)
            {
                columns[cnt++] = DT_MAKER_CD;
                groupColumns[groupClmCnt++] = columns[cnt - 1];
                columns[cnt++] = DT_MAKER_NM;
                groupColumns[groupClmCnt++] = columns[cnt - 1];
            }

            // 明細情報テーブル
            this.meisaiInfo = SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(this.simulationData.meisaiInfYukoList);

            // グループテーブル
            DataView view = new DataView(this.meisaiInfo);
            // Only the first groupClmCnt slots are filled; the join skips the unused null tail of
            // the nine-slot array.
            view.Sort = string.Join(COMMA, groupColumns, 0, groupClmCnt);
            // ToTable takes an exact array of column names, so the filled prefix of the
            // sixteen-slot buffer is copied out first.
            string[] tmp = new string[cnt];
            Array.Copy(columns, tmp, cnt);
            // With distinct set to true, the group table holds one row per distinct combination of
            // the chosen columns, in the view's sort order.
            this.groupTable = view.ToTable(MEISAI_GROUP, true, tmp);

            // Relations are cleared first because a table that takes part in a relation cannot be
            // removed from a DataSet. Index 1 is removed before index 0 so that the removal does
            // not shift the second table's position.
            if (this.dsSimulation.Tables.Count > 0)
            {
                this.dsSimulation.Relations.Clear();
                this.dsSimulation.Tables.RemoveAt(1);
                this.dsSimulation.Tables.RemoveAt(0);
            }

            // The group table goes in at index 0 and the detail table at index 1, the positions
            // the removal above expects on the next call.
            this.dsSimulation.Tables.Add(this.groupTable);
            this.dsSimulation.Tables.Add(this.meisaiInfo);

            List<DataColumn> dcParent = new List<DataColumn>();
            List<DataColumn> dcChild = new List<DataColumn>();
            // Parent and child columns are paired by name, and null slots are skipped, so the
            // relation covers exactly the grouping columns.
            foreach (string column in groupColumns)
            {
                if (column != null)
                {
                    dcParent.Add(groupTable.Columns[column]);
                    dcChild.Add(this.meisaiInfo.Columns[column]);
                }
            }
            // Passing false for createConstraints adds no unique or foreign-key constraint, so the
            // relation only serves GetChildRows navigation.
            this.dsSimulation.Relations.Add(new DataRelation(RELATION, dcParent.ToArray(), dcChild.ToArray(), false));
            #region 計算データ作成
            int moto = this.inMotoKbn;
            int tei = this.outMotoKbn;
            int cnt2 = 0;
            int cnt_line = 0;
            // The previous entries serve as the template: each one produces exactly one new entry,
            // and ROW_NO is renumbered from 0.
            IList<WsSimulationCalcData> tmpData = this.calcData;

            this.calcData = new List<WsSimulationCalcData>();
            this.sekeiSuList = new List<KeyValuePair<long?, decimal?>>();
            this.meisaiSuList = new List<KeyValuePair<long?, decimal?>>();
            this.suUchiKbnList = new List<KeyValuePair<long?, int?>>();

            // Detail, ishiki and uchiwake records are split by source (moto) and target (tei)
            // category once, so the per-row joins below only filter by number.
            var mdMotoList = this.simulationData.meisaiDetailYukoList.Where(a => a.MOTO_TEI_KBN == moto).ToArray();
            var mdTeiList = this.simulationData.meisaiDetailYukoList.Where(b => b.MOTO_TEI_KBN == tei).ToArray();

            var imMotoList = this.simulationData.ishikiDetailList.Where(im => im.MOTO_TEI_KBN == moto).ToArray();
            var imTeiList = this.simulationData.ishikiDetailList.Where(im => im.MOTO_TEI_KBN == tei).ToArray();

            var kdTeiList = this.simulationData.kohiDetailList.Where(kom => kom.MOTO_TEI_KBN == tei).ToArray();

            var ukMotoList = this.simulationData.uchiwakeKeihiList.Where(ket => ket.MOTO_TEI_KBN == moto).ToArray();
            var ukTeiList = this.simulationData.uchiwakeKeihiList.Where(ket => ket.MOTO_TEI_KBN == tei).ToArray();

            // Counts the group rows used so far; it advances only for entries that are not
            // display-only.
            int groupRowCnt = 0;

            while (tmpData.Count() > cnt2)
            {
                cnt_line = 0;

                WsSimulationCalcData calcItem = new WsSimulationCalcData()
                {
                    meisaiInfYukoList = new List<UdtIOMeisaiInfYuko>(),
                    meisaiDetailYukoListMoto = new List<UdtIOMeisaiDetailYuko>(),
                    meisaiDetailYukoListSaki = new List<UdtIOMeisaiDetailYuko>(),
                    ishikiDetailListMoto = new List<UdtIshikiDetail>(),
                    ishikiDetailListSaki = new List<UdtIshikiDetail>(),
                    kohiDetailListMoto = new List<UdtKohiDetail>(),
                    uchiwakeKeihiListMoto = new List<UdtUchiwakeKeihiInf>(),
                    uchiwakeKeihiListSaki = new List<UdtUchiwakeKeihiInf>(),
                    setsubiSimulationList = new List<UdtSetsubiSimulationInf>(),
                    meisaiDispOnlyList = new List<UdtIOSimulationDispOnly>(),
                };

                WsSimulationCalcData before = tmpData.ElementAt(cnt2);
                // 掛率コード（setDataRow が設定した検索キー）を引き継ぐ
                calcItem.teiKakeritsuCd = before.teiKakeritsuCd;
                // An entry counts as display-only when it was flagged as such or had no lines. It
                // keeps its display list, gets a line count of 0, is always re-flagged true, and
                // does not use up a group row.
                if (before.genkashukeigyoFlag || before.MEISAI_LINE_CNT == 0)
                {
                    // 表示専用行
                    calcItem.meisaiDispOnlyList = before.meisaiDispOnlyList;
                    calcItem.ROW_NO = cnt2++;
                    calcItem.MEISAI_LINE_CNT = cnt_line;
                    calcItem.genkashukeigyoFlag = true;
                    // The trimmed TEI_KAKERITSU_CD of the first display item is matched against
                    // SIM_GROUP_CD, and only the first matching setsubi record is attached. With
                    // no match, this entry gets no setsubi record.
                    if (before.meisaiDispOnlyList.Any())
                    {
                        string cd = before.meisaiDispOnlyList.First().TEI_KAKERITSU_CD.TrimEnd();
                        var setDispList = this.simulationData.setsubiSimulationList.Where(set => set.SIM_GROUP_CD == cd);
                        if (setDispList.Count() > 0)
                        {
                            UdtSetsubiSimulationInf setTmp = null;
                            setTmp = setDispList.First();
                            if (setTmp != null)
                            {
                                ((List<UdtSetsubiSimulationInf>)calcItem.setsubiSimulationList).Add(setTmp);
                            }
                            else
                            {
                                var ss = new UdtSetsubiSimulationInf()
                                {
                                    BUKEN_NO = bukenInfo.BUKEN_NO,
                                    SIM_GROUP_KBN = this.selectedKeyValue[2],
                                    SIM_GROUP_CD = cd,
                                    SIM_FROM_MOTO_TEI_KBN = moto,
                                    SIM_TO_MOTO_TEI_KBN = tei,
                                    CREATE_LOGIN_ID = string.Empty,
                                    CREATE_DT = System.DateTime.Today,
                                    CREATE_PG = string.Empty,
                                    UPDATE_LOGIN_ID = string.Empty,
                                    UPDATE_DT = System.DateTime.Today,
                                    UPDATE_PG = string.Empty,
                                };
                                ((List<UdtSetsubiSimulationInf>)calcItem.setsubiSimulationList).Add(ss);
                            }
                        }
                    }
                    this.calcData.Add(calcItem);
                    continue;
                }

                // A normal entry keeps the old display list only when its first item's
                // SHOKEIHI_SHUBETSU_KBN is not 0. A null value also passes, because a null int?
                // compares unequal to 0.
                if (before.meisaiDispOnlyList != null && before.meisaiDispOnlyList.Any())
                {
                    int? shubetsuKbn = before.meisaiDispOnlyList.First().SHOKEIHI_SHUBETSU_KBN;
                    if (shubetsuKbn != 0)
                    {
                        calcItem.meisaiDispOnlyList = before.meisaiDispOnlyList;
                    }
                }

                // The relation returns the detail rows whose grouping column values equal this
                // group row's values.
                DataRow groupRow = this.groupTable.Rows[groupRowCnt];
                foreach (DataRow childRow in groupRow.GetChildRows(RELATION))
                {
                    long meisaiNo = (long)childRow[MEISAI_NO];
                    long uchiwakeNo = (long)childRow["UCHIWAKE_NO"];

                    // The two detail lookups are left joins, so mdMoto or mdTei may be null. The
                    // ishiki, kohi and uchiwake joins are group joins that yield possibly empty
                    // sequences. Uchiwake records must match on number, name code and description
                    // code together, and UCHIWAKE_NO is cast to long? on both sides so that the
                    // anonymous key types agree. If a detail has several moto or tei detail
                    // records, each combination becomes its own result line. Lines are ordered by
                    // the smallest ISHIKI_KAKE_RT in each group and then by the source unit code.
                    var tmpJoin = (from mi in this.simulationData.meisaiInfYukoList.Where(xx => xx.MEISAI_NO == meisaiNo)
                                   join md_moto in mdMotoList.Where(xx => xx.MEISAI_NO == meisaiNo)
                                       on mi.MEISAI_NO equals md_moto.MEISAI_NO into groupMotoDetail
                                   from mdMoto in groupMotoDetail.DefaultIfEmpty()
                                   join md_tei in mdTeiList.Where(xx => xx.MEISAI_NO == meisaiNo)
                                       on mi.MEISAI_NO equals md_tei.MEISAI_NO into groupTeiDetail
                                   from mdTei in groupTeiDetail.DefaultIfEmpty()
                                   join i_moto in imMotoList.Where(xx => xx.HASEI_SAKI_MEISAI_NO == meisaiNo)
                                       on mi.MEISAI_NO equals i_moto.HASEI_SAKI_MEISAI_NO into groupIshikiDetailMoto
                                   join i_tei in imTeiList.Where(xx => xx.HASEI_SAKI_MEISAI_NO == meisaiNo)
                                       on mi.MEISAI_NO equals i_tei.HASEI_SAKI_MEISAI_NO into groupIshikiDetailTei
                                   join k_tei in kdTeiList.Where(xx => xx.HASEI_SAKI_MEISAI_NO == meisaiNo)
                                       on mi.MEISAI_NO equals k_tei.HASEI_SAKI_MEISAI_NO into groupKohiDetail
                                   join ku_moto in ukMotoList.Where(xx => xx.UCHIWAKE_NO == uchiwakeNo)
                                       on new { UCHIWAKE_NO = (long?)mi.UCHIWAKE_NO, mi.MEISHO_CD, mi.TEKIYO_CD }
                                       equals new { UCHIWAKE_NO = (long?)ku_moto.UCHIWAKE_NO, ku_moto.MEISHO_CD, ku_moto.TEKIYO_CD } into groupUchiwakeKeihiMoto
                                   join ku_tei in ukTeiList.Where(xx => xx.UCHIWAKE_NO == uchiwakeNo)
                                       on new { UCHIWAKE_NO = (long?)mi.UCHIWAKE_NO, mi.MEISHO_CD, mi.TEKIYO_CD }
                                       equals new { UCHIWAKE_NO = (long?)ku_tei.UCHIWAKE_NO, ku_tei.MEISHO_CD, ku_tei.TEKIYO_CD } into groupUchiwakeKeihiTei
                                   where mi.MEISAI_NO == meisaiNo
                                   orderby groupIshikiDetailMoto.Select(im => im.ISHIKI_KAKE_RT).OrderBy(rt => rt).FirstOrDefault(),
                                           groupIshikiDetailTei.Select(it => it.ISHIKI_KAKE_RT).OrderBy(rt => rt).FirstOrDefault(),
                                           groupUchiwakeKeihiMoto.Select(ket => ket.ISHIKI_KAKE_RT).OrderBy(rt => rt).FirstOrDefault(),
                                           groupUchiwakeKeihiTei.Select(ket => ket.ISHIKI_KAKE_RT).OrderBy(rt => rt).FirstOrDefault(),
                                           mdMoto != null ? mdMoto.TANI_CD : null
                                   select new
                                   {
                                       meisai = mi,
                                       mdMoto,
                                       mdTei,
                                       idMoto = groupIshikiDetailMoto,
                                       idTei = groupIshikiDetailTei,
                                       kdMoto = groupKohiDetail,
                                       ukMoto = groupUchiwakeKeihiMoto,
                                       ukTei = groupUchiwakeKeihiTei
                                   }).ToArray();

                    foreach (var dt in tmpJoin)
                    {
                        // cnt_line counts every joined line under this group row and becomes the
                        // entry's MEISAI_LINE_CNT.
                        cnt_line++;

                        // For each MEISAI_NO, only the first value seen is kept. If one detail
                        // appears in two joined lines, its SEKEI_SU is recorded once, from the
                        // first line.
                        var keyResults = sekeiSuList.Select(a => a.Key).ToArray();
                        if (!keyResults.Contains(dt.meisai.MEISAI_NO))
                        {
                            sekeiSuList.Add(new KeyValuePair<long?, decimal?>(dt.meisai.MEISAI_NO, dt.meisai.SEKEI_SU));
                        }

                        var keyResults2 = meisaiSuList.Select(a => a.Key).ToArray();
                        // Quantity and quantity-breakdown category are recorded only when a target
                        // detail exists, again once per MEISAI_NO.
                        if (dt.mdTei != null && !keyResults2.Contains(dt.mdTei.MEISAI_NO))
                        {
                            meisaiSuList.Add(new KeyValuePair<long?, decimal?>(dt.mdTei.MEISAI_NO, dt.mdTei.MEISAI_SU));
                        }

                        var keyResults3 = suUchiKbnList.Select(a => a.Key).ToArray();
                        if (dt.mdTei != null && !keyResults3.Contains(dt.mdTei.MEISAI_NO))
                        {
                            suUchiKbnList.Add(new KeyValuePair<long?, int?>(dt.mdTei.MEISAI_NO, dt.mdTei.MEISAI_SU_UCHI_KBN));
                        }

                        #region 明細情報
                        // 明細情報
                        ((List<UdtIOMeisaiInfYuko>)calcItem.meisaiInfYukoList).Add(dt.meisai);
                        #endregion

                        #region 明細変換前
                        // 明細情報
                        ((List<UdtIOMeisaiDetailYuko>)calcItem.meisaiDetailYukoListMoto).Add(dt.mdMoto);
                        #endregion

                        #region 明細変換後
                        // 明細情報
                        if (moto == tei)
                        {
                            // When source and target categories are equal, the whole target list
                            // is replaced by a deep copy of the source list on every line, so it
                            // mirrors all source details added so far.
                            calcItem.meisaiDetailYukoListSaki = CommonUtility.DeepCopy(calcItem.meisaiDetailYukoListMoto);
                        }
                        else
                        {
                            ((List<UdtIOMeisaiDetailYuko>)calcItem.meisaiDetailYukoListSaki).Add(dt.mdTei);
                        }
                        #endregion

                        #region 仕訳詳細情報、課費詳細情報、内訳経費情報
                        // The record groups are merged by index. Step n takes the n-th record of
                        // each group, where one exists, and the loop stops at the first step where
                        // no group supplies one. For example, 2 source ishiki records and 3 target
                        // ones give three steps, and the fourth step breaks.
                        int detailCnt = 0;
                        bool detailFlg = false;
                        while (true)
                        {
                            detailFlg = false;

                            #region 移動元
                            UdtIshikiDetail motoTmp = null;
                            if (dt.idMoto.Count() > detailCnt)
                            {
                                motoTmp = dt.idMoto.ElementAt(detailCnt);
                            }
                            if ((motoTmp != null))
                            {
                                ((List<UdtIshikiDetail>)calcItem.ishikiDetailListMoto).Add(motoTmp);
                                detailFlg = true;
                            }
                            #endregion

                            #region 移動先
                            UdtIshikiDetail toTmp = null;
                            if (dt.idTei.Count() > detailCnt)
                            {
                                toTmp = dt.idTei.ElementAt(detailCnt);
                            }
                            if ((toTmp != null))
                            {
                                ((List<UdtIshikiDetail>)calcItem.ishikiDetailListSaki).Add(toTmp);
                                // 移動元区分が90で移動元のデータがない場合は、
                                // 移動先のデータをディープコピーして移動元のデータを作成する
                                if (moto == 90 && dt.idMoto.Count() <= detailCnt)
                                {
                                    UdtIshikiDetail newIdMoto = CommonUtility.DeepCopy(toTmp);
                                    ((List<UdtIshikiDetail>)calcItem.ishikiDetailListMoto).Add(newIdMoto);
                                    newIdMoto.MOTO_TEI_KBN = moto;
                                }
                                detailFlg = true;
                            }
                            #endregion

                            #region 課目詳細情報
                            UdtKohiDetail toKDtTmp = null;
                            // The kohi group comes from the target-side kohi list but is added to
                            // kohiDetailListMoto.
                            if (dt.kdMoto.Count() > detailCnt)
                            {
                                toKDtTmp = dt.kdMoto.ElementAt(detailCnt);
                            }
                            if ((toKDtTmp != null))
                            {
                                ((List<UdtKohiDetail>)calcItem.kohiDetailListMoto).Add(toKDtTmp);
                                detailFlg = true;
                            }
                            #endregion

                            #region 内訳経費情報
                            UdtUchiwakeKeihiInf mUkTmp = null;
                            if (dt.ukMoto.Count() > detailCnt)
                            {
                                mUkTmp = dt.ukMoto.ElementAt(detailCnt);
                            }
                            if ((mUkTmp != null))
                            {
                                ((List<UdtUchiwakeKeihiInf>)calcItem.uchiwakeKeihiListMoto).Add(mUkTmp);
                                detailFlg = true;
                            }

                            UdtUchiwakeKeihiInf tUkTmp = null;
                            if (dt.ukTei.Count() > detailCnt)
                            {
                                tUkTmp = dt.ukTei.ElementAt(detailCnt);
                            }
                            if ((tUkTmp != null))
                            {
                                ((List<UdtUchiwakeKeihiInf>)calcItem.uchiwakeKeihiListSaki).Add(tUkTmp);
                                detailFlg = true;
                            }
                            #endregion

                            // detailFlg is reset at the start of each step, so it stays false only
                            // when every group has run out at this index.
                            if (!detailFlg)
                            {
                                break;
                            }
                            detailCnt++;
                        }
                        #endregion
                    }
                }

                #region 設備シミュレーション情報
                // The setsubi record for a group is found through the first selected key's code
                // column. Its value in the group row is trimmed and compared with SIM_GROUP_CD.
                keyInfo tKey = new keyInfo();
                this.keyDic.TryGetValue(this.selectedKeyValue[2], out tKey);
                string keyCd = groupRow[tKey.Code].ToString().TrimEnd();
                var setTeiList = this.simulationData.setsubiSimulationList.Where(set => set.SIM_GROUP_CD == keyCd);
                // Every normal entry ends up with one setsubi record: the first match if there is
                // one, or else a new record for this group code and the current source and target
                // categories, dated today with empty login and program fields.
                if (setTeiList.Count() > 0)
                {
                    UdtSetsubiSimulationInf setTmp = null;
                    setTmp = setTeiList.First();
                    if (setTmp != null)
                    {
                        ((List<UdtSetsubiSimulationInf>)calcItem.setsubiSimulationList).Add(setTmp);
                    }
                    else
                    {
                        var ss = new UdtSetsubiSimulationInf()
                        {
                            BUKEN_NO = bukenInfo.BUKEN_NO,
                            SIM_GROUP_KBN = this.selectedKeyValue[2],
                            SIM_GROUP_CD = keyCd,
                            SIM_FROM_MOTO_TEI_KBN = moto,
                            SIM_TO_MOTO_TEI_KBN = tei,
                            CREATE_LOGIN_ID = string.Empty,
                            CREATE_DT = System.DateTime.Today,
                            CREATE_PG = string.Empty,
                            UPDATE_LOGIN_ID = string.Empty,
                            UPDATE_DT = System.DateTime.Today,
                            UPDATE_PG = string.Empty,
                        };
                        ((List<UdtSetsubiSimulationInf>)calcItem.setsubiSimulationList).Add(ss);
                    }
                }
                else
                {
                    var ss = new UdtSetsubiSimulationInf()
                    {
                        BUKEN_NO = bukenInfo.BUKEN_NO,
                        SIM_GROUP_KBN = this.selectedKeyValue[2],
                        SIM_GROUP_CD = keyCd,
                        SIM_FROM_MOTO_TEI_KBN = moto,
                        SIM_TO_MOTO_TEI_KBN = tei,
                        CREATE_LOGIN_ID = string.Empty,
                        CREATE_DT = System.DateTime.Today,
                        CREATE_PG = string.Empty,
                        UPDATE_LOGIN_ID = string.Empty,
                        UPDATE_DT = System.DateTime.Today,
                        UPDATE_PG = string.Empty,
                    };
                    ((List<UdtSetsubiSimulationInf>)calcItem.setsubiSimulationList).Add(ss);
                }
                #endregion

                // Moving to the next group row happens only here, after a normal entry is
                // complete, which keeps group rows in step with the non-display entries of the old
                // list.
                groupRowCnt++;
                calcItem.ROW_NO = cnt2++;
                calcItem.MEISAI_LINE_CNT = cnt_line;
                calcItem.genkashukeigyoFlag = false;
                this.calcData.Add(calcItem);
            }
            #endregion
        }
    }
}
