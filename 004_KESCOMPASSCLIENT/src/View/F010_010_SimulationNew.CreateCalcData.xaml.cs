/*
 * Rebuilds the simulation working data from the chosen grouping keys and the selected source and
 * destination categories. It first derives grouping and sort columns from keyDic and turns
 * meisaiInfYukoList into a DataTable. From that table it builds a distinct, sorted group table and
 * relates the two inside dsSimulation. It then walks the previous calcData entry by entry and
 * replaces it with a new list of the same length. Display-only entries are carried over, while
 * each other entry takes the next group row and collects that row's child details, rate lists and
 * expense lists for the chosen categories. sekeiSuList, meisaiSuList and suUchiKbnList are reset
 * and refilled along the way.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

using K_ESCOMPASS_COMMON_LIB.Utility;

using K_COLLECTION_COMMON_LIB.DataObject.WebService;

using GrapeCity.Windows.SpreadGrid;
using SYMETEC_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// F010.010_SimulationNew.xaml の相互作用ロジック
    /// </summary>
    public partial class F010_010_SimulationNew
    {
        #region 名称
        #region 除く
        #region 明細集約/シミュレーション用加工データ作成
        /// <summary>
        /// 明細集約/シミュレーション用加工データ作成
        /// </summary>
        private void createcalcData()
        {
            // Sized for every column the steps below can add: at most three per key, two flag
            // columns and two maker columns, ten in all; the sort array needs at most seven slots.
            string[] colMeisai = new string[16];
            string[] mSortArray = new string[9];
            // k is the next free slot in colMeisai and j the next free slot in mSortArray; both
            // are later used as the exact counts of filled slots.
            int k = 0;
            int j = 0;
            keyInfo info = new keyInfo();
            // The primary key's display-order column, when present, sorts ahead of its code. For
            // example, DispNo D, Code C and Name N give columns C,N,D and sort keys D,C.
            keyDic.TryGetValue(selectedKeyValue[2], out info);
            if (!colMeisai.Contains(info.Name ?? info.Code)) {
                colMeisai[k] = info.Code;
                if (info.DispNo != null) mSortArray[j++] = info.DispNo;
                mSortArray[j++] = colMeisai[k++];
                if (info.Name != null) colMeisai[k++] = info.Name;
                if (info.DispNo != null) colMeisai[k++] = info.DispNo;
            }

            // The second key is used only when its selector value is positive. It adds its code,
            // name and display order as columns but only its code as a sort key. It is skipped
            // when its name (or its code, if it has no name) is already a column, so picking the
            // same key twice adds nothing.
            if (selectedKeyValue[3] > 0) {
                keyDic.TryGetValue(selectedKeyValue[3], out info);
                if (!colMeisai.Contains(info.Name ?? info.Code)) {
                    colMeisai[k] = info.Code;
                    mSortArray[j++] = colMeisai[k++];
                    if (info.Name != null) colMeisai[k++] = info.Name;
                    if (info.DispNo != null) colMeisai[k++] = info.DispNo;
                }
            }

            // Both flag columns are always grouping and sort columns, so rows that differ only in
            // these flags fall into separate groups.
            colMeisai[k++] = DT_JIDO_SAKUSEI_FLG;
            mSortArray[j++] = colMeisai[k - 1];

            colMeisai[k++] = DT_MEISAI_SHUBETSU_KBN;
            mSortArray[j++] = colMeisai[k - 1];

            // Maker code and name are appended only when no key has already added the maker code,
            // which keeps column names in the group table unique.
            if (colMeisai.Where(e => e == DT_MAKER_CD).Count() == 0) {
                colMeisai[k++] = DT_MAKER_CD;
                mSortArray[j++] = colMeisai[k - 1];
                colMeisai[k++] = DT_MAKER_NM;
                mSortArray[j++] = colMeisai[k - 1];
            }
            // meisaiInfo becomes the child table, and the group table is derived from it, so both
            // come from the same snapshot of the list.
            meisaiInfo = SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable<UdtIOMeisaiInfYuko>(simulationData.meisaiInfYukoList);
            DataView view = new DataView(meisaiInfo);
            // Continuing the example with both maker columns added, k is 7 and j is 6, so the sort
            // string is D,C followed by the two flag columns and the two maker columns.
            view.Sort = string.Join(COMMA, mSortArray, 0, j);
            string[] cols = new string[k];
            Array.Copy(colMeisai, cols, k);
            // With distinct set, ToTable returns one row per unique combination of the copied
            // columns, in the view's sort order. Only the first k slots are copied because the
            // rest are null.
            groupTable = view.ToTable(MEISAI_GROUP, true, cols);
            // Relations are cleared first because a DataSet will not remove a table a relation
            // still uses. Index 1 is removed before index 0 so the first removal does not shift
            // the second table.
            if (dsSimulation.Tables.Count > 0) {
                dsSimulation.Relations.Clear();
                dsSimulation.Tables.RemoveAt(1);
                dsSimulation.Tables.RemoveAt(0);
            }
            dsSimulation.Tables.Add(groupTable);
            dsSimulation.Tables.Add(meisaiInfo);

            // The relation keys are the sort columns, each of which is also a group column,
            // matched by name in both tables; the null slots past j are skipped.
            List<DataColumn> parentCol = new List<DataColumn>();
            List<DataColumn> childCol = new List<DataColumn>();
            foreach (String sort in mSortArray) {
                if (sort != null) {
                    parentCol.Add(groupTable.Columns[sort]);
                    childCol.Add(meisaiInfo.Columns[sort]);
                }
            }
            // With createConstraints false, the relation only serves GetChildRows below and adds
            // no unique or foreign-key constraints to either table.
            dsSimulation.Relations.Add(new DataRelation(RELATION, parentCol.ToArray(), childCol.ToArray(), false));

            //呼び出し時点の影響を受けないように、全てローカル化
            var moto = int.Parse(source.SelectedValue.ToString());
            // Both selectors must hold integer text, since int.Parse throws on anything else.
            var tei = int.Parse(dest.SelectedValue.ToString());
            long meisaiNo;
            long uchiwakeNo;
            int rowNo = 0;
            int meisaiLineCnt = 0;
            // The previous result is kept as the template to walk while calcData is rebuilt. Each
            // pass adds exactly one entry, so the new list has the same length and ROW_NO equals
            // each entry's index.
            var totalMeisai = calcData;
            calcData = new List<WsSimulationCalcData>();
            sekeiSuList = new List<KeyValuePair<long?, decimal?>>();
            meisaiSuList = new List<KeyValuePair<long?, decimal?>>();
            suUchiKbnList = new List<KeyValuePair<long?, int?>>();
            // Each source list is filtered once by MOTO_TEI_KBN here, so the per-detail joins
            // below only need to filter by number.
            var mdm_moto = simulationData.meisaiDetailYukoList.Where(a => a.MOTO_TEI_KBN == moto).ToArray();
            var mdm_tei = simulationData.meisaiDetailYukoList.Where(b => b.MOTO_TEI_KBN == tei).ToArray();
            var imd_moto = simulationData.ishikiDetailList.Where(im => im.MOTO_TEI_KBN == moto).ToArray();
            var imd_tei = simulationData.ishikiDetailList.Where(im => im.MOTO_TEI_KBN == tei).ToArray();
            var kmd_tei = simulationData.kohiDetailList.Where(kom => kom.MOTO_TEI_KBN == tei).ToArray();
            var ukm_moto = simulationData.uchiwakeKeihiList.Where(ket => ket.MOTO_TEI_KBN == moto).ToArray();
            var ukm_tei = simulationData.uchiwakeKeihiList.Where(ket => ket.MOTO_TEI_KBN == tei).ToArray();
            // groupRowNo advances only in the grouped branch, so it trails rowNo by the number of
            // display-only entries met so far.
            int groupRowNo = 0;

            while (totalMeisai.Count() > rowNo) {
                meisaiLineCnt = 0;
                #region 明細情報取得
                // Every list starts empty because the casts to List and the Add calls below rely
                // on these properties holding List instances.
                var m = new WsSimulationCalcData();
                m.meisaiInfYukoList = new List<UdtIOMeisaiInfYuko>();
                m.meisaiDetailYukoListMoto = new List<UdtIOMeisaiDetailYuko>();
                m.meisaiDetailYukoListSaki = new List<UdtIOMeisaiDetailYuko>();
                m.ishikiDetailListMoto = new List<UdtIshikiDetail>();
                m.ishikiDetailListSaki = new List<UdtIshikiDetail>();
                m.kohiDetailListMoto = new List<UdtKohiDetail>();
                m.uchiwakeKeihiListMoto = new List<UdtUchiwakeKeihiInf>();
                m.uchiwakeKeihiListSaki = new List<UdtUchiwakeKeihiInf>();
                m.setsubiSimulationList = new List<UdtSetsubiSimulationInf>();
                m.meisaiDispOnlyList = new List<UdtIOSimulationDispOnly>();
                var wm = totalMeisai.ElementAt(rowNo);
                #endregion
                // Entries that are flagged display-only or have no detail lines pass through
                // without using a group row. Their line count is stored as 0, and the flag is set
                // even when only the count was 0.
                if (wm.genkashukeigyoFlag || wm.MEISAI_LINE_CNT == 0) {
                    m.meisaiDispOnlyList = wm.meisaiDispOnlyList;
                    m.ROW_NO = rowNo++;
                    m.MEISAI_LINE_CNT = meisaiLineCnt;
                    m.genkashukeigyoFlag = true;

                    keyInfo shukeiInfo;
                    keyDic.TryGetValue(selectedKeyValue[2], out shukeiInfo);
                    // The group code for the equipment lookup comes from the first display-only
                    // row, so that list must be non-empty here.
                    string shukei1_cd = m.meisaiDispOnlyList.First().TEI_KAKERITSU_CD.ToString().TrimEnd();

                    var setsubiList = simulationData.setsubiSimulationList.Where(set => set.SIM_GROUP_CD == shukei1_cd);

                    // Unlike the grouped branch, a display-only entry with no matching equipment
                    // record gets no equipment entry at all.
                    if (setsubiList.Count() > 0) {
                        var setsubiObj = setsubiList.First();
                        if (setsubiObj != null) {
                            ((List<UdtSetsubiSimulationInf>)m.setsubiSimulationList).Add(setsubiObj);
                        } else {
                            //該当するデータがDB取得したものの中に無い場合(新規作成)
                            UdtSetsubiSimulationInf setsubi = new UdtSetsubiSimulationInf();
                            setsubi.BUKEN_NO = bukenInfo.BUKEN_NO;
                            setsubi.SIM_GROUP_KBN = selectedKeyValue[2];
                            setsubi.SIM_GROUP_CD = shukei1_cd;
                            setsubi.SIM_FROM_MOTO_TEI_KBN = moto;
                            setsubi.SIM_TO_MOTO_TEI_KBN = tei;
                            setsubi.CREATE_LOGIN_ID = string.Empty;
                            setsubi.CREATE_DT = DateTime.Today;
                            setsubi.CREATE_PG = string.Empty;
                            setsubi.UPDATE_LOGIN_ID = string.Empty;
                            setsubi.UPDATE_DT = DateTime.Today;
                            setsubi.UPDATE_PG = string.Empty;
                            ((List<UdtSetsubiSimulationInf>)m.setsubiSimulationList).Add(setsubi);
                        }
                    }
                    calcData.Add(m);
                } else {
                    // Group rows are used in the same sequence as the non-display-only entries of
                    // the previous calcData.
                    // 表示専用行は createcalcDataBg と同じく、集計費種別が 0 以外のとき引き継ぐ
                    if (wm.meisaiDispOnlyList != null && wm.meisaiDispOnlyList.Any() && wm.meisaiDispOnlyList.First().SHOKEIHI_SHUBETSU_KBN != 0) {
                        m.meisaiDispOnlyList = wm.meisaiDispOnlyList;
                    }
                    // The previous calcData must have no more grouped entries than groupTable has
                    // rows, or this index is out of range.
                    DataRow r = groupTable.Rows[groupRowNo];
                    foreach (DataRow row in r.GetChildRows(RELATION)) {
                        #region 各配列取得
                        // Both columns are unboxed directly to long, so they must hold non-null
                        // Int64 values in meisaiInfo.
                        meisaiNo = (long)row[MEISAI_NO];
                        uchiwakeNo = (long)row["UCHIWAKE_NO"];
                        var mMoto = simulationData.meisaiInfYukoList.Where(mi => mi.MEISAI_NO == meisaiNo);
                        // The two GroupJoin/SelectMany pairs are left outer joins. A detail with
                        // no source or destination record still yields one row with null in that
                        // place. Several records on both sides yield their cross product, so two
                        // source and three destination records give six rows.
                        var imdMoto = mMoto.GroupJoin(
                                        mdm_moto.Where(bdm => bdm.MEISAI_NO == meisaiNo), mi => mi.MEISAI_NO, bdm => bdm.MEISAI_NO, (mi, gdm) => new { m = mi, gdm })
                                        .SelectMany(a => a.gdm.DefaultIfEmpty(), (a, dm) => new { a.m, dm });
                        var imdTei = imdMoto.GroupJoin(
                                        mdm_tei.Where(bdt => bdt.MEISAI_NO == meisaiNo), a => a.m.MEISAI_NO, bdt => bdt.MEISAI_NO, (a, gdt) => new { a.m, a.dm, gdt })
                                        .SelectMany(a => a.gdt.DefaultIfEmpty(), (a, dt) => new { a.m, a.dm, dt });
                        //シミュレーション後
                        var idMoto = imdTei.GroupJoin(
                                        imd_moto.Where(bdim => bdim.HASEI_SAKI_MEISAI_NO == meisaiNo), a => a.m.MEISAI_NO, dim => dim.HASEI_SAKI_MEISAI_NO, (a, gim) => new { a.m, a.dm, a.dt, gim });
                        // The later joins keep whole groups instead of flattening them, so each
                        // row carries every matching rate and cost record. All rows of one detail
                        // carry the same groups.
                        var idTei = idMoto.GroupJoin(
                                        imd_tei.Where(bdit => bdit.HASEI_SAKI_MEISAI_NO == meisaiNo), a => a.m.MEISAI_NO, dit => dit.HASEI_SAKI_MEISAI_NO, (a, git) => new { a.m, a.dm, a.dt, a.gim, git });
                        var kdMoto = idTei.GroupJoin(
                                        kmd_tei.Where(kdm => kdm.HASEI_SAKI_MEISAI_NO == meisaiNo), a => a.m.MEISAI_NO, dkm => dkm.HASEI_SAKI_MEISAI_NO, (a, gkm) => new { a.m, a.dm, a.dt, a.gim, a.git, gkm });
                        // Breakdown expenses are matched on breakdown number, name code and
                        // summary code together. Anonymous-type keys compare all three values, so
                        // a difference in any one leaves the group empty.
                        var ukiu = kdMoto.GroupJoin(
                                        ukm_moto.Where(bdket => bdket.UCHIWAKE_NO == uchiwakeNo),
                                        a => new { a.m.UCHIWAKE_NO, a.m.MEISHO_CD, a.m.TEKIYO_CD }, dkem => new { dkem.UCHIWAKE_NO, dkem.MEISHO_CD, dkem.TEKIYO_CD }, (a, gkem) => new { a.m, a.dm, a.dt, a.gim, a.git, a.gkm, gkem }
                                        );
                        var ukiti = ukiu.GroupJoin(
                                        ukm_tei.Where(bket => bket.UCHIWAKE_NO == uchiwakeNo),
                                        a => new { a.m.UCHIWAKE_NO, a.m.MEISHO_CD, a.m.TEKIYO_CD }, dket => new { dket.UCHIWAKE_NO, dket.MEISHO_CD, dket.TEKIYO_CD }, (a, gket) => new { a.m, a.dm, a.dt, a.gim, a.git, a.gkm, a.gkem, gket }
                                        );
                        #endregion

                        // Each rate list is ordered by its lowest rate, so the sort compares
                        // single values. The final key puts a null original detail first through its
                        // null unit code.
                        foreach (var gj in ukiti.Where(a => a.m.MEISAI_NO == meisaiNo)
                                        .OrderBy(a => a.gim.Select(im => im.ISHIKI_KAKE_RT).OrderBy(rt => rt).FirstOrDefault())
                                        .ThenBy(a => a.git.Select(it => it.ISHIKI_KAKE_RT).OrderBy(rt => rt).FirstOrDefault())
                                        .ThenBy(a => a.gkem.Select(ket => ket.ISHIKI_KAKE_RT).OrderBy(rt => rt).FirstOrDefault())
                                        .ThenBy(a => a.gket.Select(ket => ket.ISHIKI_KAKE_RT).OrderBy(rt => rt).FirstOrDefault())
                                        .ThenBy(a => (a.dm == null) ? null : a.dm.TANI_CD)
                                        .Select(a => new { meisai = a.m, mdMoto = a.dm, mdTei = a.dt, idMoto = a.gim, idTei = a.git, kdMoto = a.gkm, ukMoto = a.gkem, ukTei = a.gket })
                                        .ToArray()) {
                            // One line is counted per joined row. A detail expanded into six rows
                            // adds six to the line count, adds six copies of itself to
                            // meisaiInfYukoList, and appends its shared groups six times in the
                            // loop below.
                            meisaiLineCnt++;
                            #region 明細情報代入
                            // Each of the three lists keeps the first value seen for a detail
                            // number and ignores later rows with the same number.
                            var id = sekeiSuList.Select(a => a.Key).ToArray();
                            if (!id.Contains(gj.meisai.MEISAI_NO)) {
                                sekeiSuList.Add(new KeyValuePair<long?, decimal?>(gj.meisai.MEISAI_NO, gj.meisai.SEKEI_SU));
                            }
                            var mId = meisaiSuList.Select(a => a.Key).ToArray();
                            // These two lists are keyed by the destination record, so they get an
                            // entry only when such a record exists.
                            if (gj.mdTei != null && !mId.Contains(gj.mdTei.MEISAI_NO)) {
                                meisaiSuList.Add(new KeyValuePair<long?, decimal?>(gj.mdTei.MEISAI_NO, gj.mdTei.MEISAI_SU));
                            }
                            var su = suUchiKbnList.Select(a => a.Key).ToArray();
                            if (gj.mdTei != null && !su.Contains(gj.mdTei.MEISAI_NO)) {
                                suUchiKbnList.Add(new KeyValuePair<long?, int?>(gj.mdTei.MEISAI_NO, gj.mdTei.MEISAI_SU_UCHI_KBN));
                            }
                            #endregion
                            ((List<UdtIOMeisaiInfYuko>)m.meisaiInfYukoList).Add(gj.meisai);
                            ((List<UdtIOMeisaiDetailYuko>)m.meisaiDetailYukoListMoto).Add(gj.mdMoto);
                            // When source and destination categories match, the destination list
                            // is reassigned from DeepCopy of the whole source list on every row.
                            // It ends up mirroring the source list rather than collecting
                            // destination records.
                            if (moto == tei) {
                                m.meisaiDetailYukoListSaki = m.meisaiDetailYukoListMoto.DeepCopy();
                            } else {
                                ((List<UdtIOMeisaiDetailYuko>)m.meisaiDetailYukoListSaki).Add(gj.mdTei);
                            }

                            #region 以下可変長の内容
                            // Walks the five groups in step by index, taking element ij from each
                            // group that has one, and stops at the first index where none does.
                            // For example, two source rates and three destination rates run
                            // indices 0 to 2 and break at 3.
                            int ij = 0;
                            while (true) {
                                bool exists = false;
                                UdtIshikiDetail idMd = (gj.idMoto.Count() > ij) ? gj.idMoto.ElementAt(ij) : null;
                                if (idMd != null) {
                                    ((List<UdtIshikiDetail>)m.ishikiDetailListMoto).Add(idMd);
                                    exists = true;
                                }
                                UdtIshikiDetail itMd = (gj.idTei.Count() > ij) ? gj.idTei.ElementAt(ij) : null;
                                if (itMd != null) {
                                    ((List<UdtIshikiDetail>)m.ishikiDetailListSaki).Add(itMd);
                                    // With source category 90, a destination rate that has no
                                    // source rate at the same index is also copied into the source
                                    // list with its category set to 90. In the example above,
                                    // index 2 produces such a copy.
                                    if (moto == 90 && gj.idMoto.Count() <= ij) {
                                        var itItem2 = itMd.DeepCopy();
                                        itItem2.MOTO_TEI_KBN = moto;
                                        ((List<UdtIshikiDetail>)m.ishikiDetailListMoto).Add(itItem2);
                                    }
                                    exists = true;
                                }
                                UdtKohiDetail kdMd = (gj.kdMoto.Count() > ij) ? gj.kdMoto.ElementAt(ij) : null;
                                if (kdMd != null) {
                                    ((List<UdtKohiDetail>)m.kohiDetailListMoto).Add(kdMd);
                                    exists = true;
                                }
                                UdtUchiwakeKeihiInf ukMd = (gj.ukMoto.Count() > ij) ? gj.ukMoto.ElementAt(ij) : null;
                                if (ukMd != null) {
                                    ((List<UdtUchiwakeKeihiInf>)m.uchiwakeKeihiListMoto).Add(ukMd);
                                    exists = true;
                                }
                                UdtUchiwakeKeihiInf utMd = (gj.ukTei.Count() > ij) ? gj.ukTei.ElementAt(ij) : null;
                                if (utMd != null) {
                                    ((List<UdtUchiwakeKeihiInf>)m.uchiwakeKeihiListSaki).Add(utMd);
                                    exists = true;
                                }
                                if (!exists) {
                                    break;
                                }
                                ij++;
                            }
                            #endregion
                        }
                    }
                    keyInfo shukeiInfo;
                    keyDic.TryGetValue(selectedKeyValue[2], out shukeiInfo);
                    // The equipment group code is read from the group row column named by the
                    // primary key's code, so the group table must contain that column. Trailing
                    // blanks are trimmed before matching SIM_GROUP_CD.
                    string shukei1_cd = r[shukeiInfo.Code].ToString().TrimEnd();
                    #region 設備シミュレーション情報があるかチェック
                    var setsubiList = simulationData.setsubiSimulationList.Where(set => set.SIM_GROUP_CD == shukei1_cd);

                    // Only the first matching record is used. When none matches, a new record is
                    // built from the property number, primary key, group code, source and
                    // destination categories, empty audit IDs and today's date. Either way, every
                    // grouped entry ends with exactly one equipment record.
                    if (setsubiList.Count() > 0) {
                        var setsubiObj = setsubiList.First();
                        if (setsubiObj != null) {
                            ((List<UdtSetsubiSimulationInf>)m.setsubiSimulationList).Add(setsubiObj);
                        } else {
                            //該当するデータがDB取得したものの中に無い場合(新規作成)
                            UdtSetsubiSimulationInf setsubi = new UdtSetsubiSimulationInf();
                            setsubi.BUKEN_NO = bukenInfo.BUKEN_NO;
                            setsubi.SIM_GROUP_KBN = selectedKeyValue[2];
                            setsubi.SIM_GROUP_CD = shukei1_cd;
                            setsubi.SIM_FROM_MOTO_TEI_KBN = moto;
                            setsubi.SIM_TO_MOTO_TEI_KBN = tei;
                            setsubi.CREATE_LOGIN_ID = string.Empty;
                            setsubi.CREATE_DT = DateTime.Today;
                            setsubi.CREATE_PG = string.Empty;
                            setsubi.UPDATE_LOGIN_ID = string.Empty;
                            setsubi.UPDATE_DT = DateTime.Today;
                            setsubi.UPDATE_PG = string.Empty;
                            ((List<UdtSetsubiSimulationInf>)m.setsubiSimulationList).Add(setsubi);

                        }
                    } else {
                        //該当するデータが無い場合
                        UdtSetsubiSimulationInf setsubi = new UdtSetsubiSimulationInf();
                        setsubi.BUKEN_NO = bukenInfo.BUKEN_NO;
                        setsubi.SIM_GROUP_KBN = selectedKeyValue[2];
                        setsubi.SIM_GROUP_CD = shukei1_cd;
                        setsubi.SIM_FROM_MOTO_TEI_KBN = moto;
                        setsubi.SIM_TO_MOTO_TEI_KBN = tei;
                        setsubi.CREATE_LOGIN_ID = string.Empty;
                        setsubi.CREATE_DT = DateTime.Today;
                        setsubi.CREATE_PG = string.Empty;
                        setsubi.UPDATE_LOGIN_ID = string.Empty;
                        setsubi.UPDATE_DT = DateTime.Today;
                        setsubi.UPDATE_PG = string.Empty;
                        ((List<UdtSetsubiSimulationInf>)m.setsubiSimulationList).Add(setsubi);
                    }
                    #endregion

                    // The group row index and the entry index advance together here, keeping the
                    // next grouped entry aligned with the next group row.
                    groupRowNo++;
                    m.ROW_NO = rowNo++;
                    m.MEISAI_LINE_CNT = meisaiLineCnt;
                    m.genkashukeigyoFlag = false;
                    calcData.Add(m);
                }
            }
        }
        #endregion
        #endregion
        #endregion
    }
}
