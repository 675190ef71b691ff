// Flags and renumbers the rows around a pasted block (PastedMeisai, PastedUchiwake).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using Newtonsoft.Json;
using System.Threading.Tasks;
using System.Windows.Threading;
using System.Data;
using GrapeCity.Windows.SpreadGrid;
using GC_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Common.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using BRATEFEN.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using Utility = K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using ClientConstant = K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant;
using ServiceStatusConstant = K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E010_MitsumoriPanel
    {
        private void PastedMeisai(int? dispno){
            // The selected tab item supplies both the parent number and the child list that sizes
            // the pasted block.
            var udtKihon = this.tabMitsu.SelectedItem as UdtIOMeisaiInf;
            // pastedRowCnt counts the non-deleted children of the same parent, which is the height
            // of the block the paste occupied.
            int pastedRowCnt = udtKihon.MEISAI_LIST.Where(A => A.OYA_MEISAI_NO == udtKihon.OYA_MEISAI_NO && A.UPDATE_CD != "D").Count();

            // Rows of the same parent that are not deleted are kept when they lie before dispno or
            // after the pasted block. For example, dispno 5 with a count of 3 keeps rows below 5
            // and non-karagyo rows above 7. Row is the 1-based position in this filtered list, not
            // DISP_NO, and a null dispno matches nothing.
            var meisais = this.BukenInitData.MeisaiInf.Where( A =>
                (A.DISP_NO > (dispno - 1 + pastedRowCnt) && A.KARAGYO_FLG == false && A.OYA_MEISAI_NO == udtKihon.OYA_MEISAI_NO && A.UPDATE_CD != "D")
                || (A.DISP_NO < dispno && A.OYA_MEISAI_NO == udtKihon.OYA_MEISAI_NO && A.UPDATE_CD != "D")
                ).Select((A,i) =>new { Row = i+1, UpdateCD = A.UPDATE_CD }).ToList();
            foreach (var meisai in meisais)
            {
                // "I" rows lose their meisai number and "U" rows are kept as they are. Every other
                // code reaches continue, so those rows get no flag or colour.
                switch (meisai.UpdateCD)
                {
                    case "I":
                        this.meisaiSpread.SetCellData(meisai.Row, DgMitsumoriMeisai.C_COL_MEISAI_NO, null);
                        break;
                    case "U":
                        break;
                    default:
                        continue;
                }
                // Both "I" and "U" rows end up flagged "I".
                this.meisaiSpread.SetCellData(meisai.Row, DgMitsumoriMeisai.C_COL_UPD_CD, "I");
                // The spread's active cell is coloured with the colour computed for meisai.Row.
                this.meisaiSpread.ActiveCell.Background = MeisaiMng.GetRowColor(this.meisaiSpread, meisai.Row);
            }
        }

        private void PastedUchiwake(int? dispno) {
            // This is the index of the first non-deleted, non-karagyo uchiwake after dispno.
            // FirstOrDefault returns 0 when nothing matches, so the loop below then covers every
            // entry.
            var udtInf =
                      (from A in this.BukenInitData.UchiwakeInf.Select((A, i) => new { A, i })
                       where A.A.DISP_NO > dispno && A.A.KARAGYO_FLG == false &&  A.A.UPDATE_CD != "D"
                       select A.i).FirstOrDefault();

            // The list index i maps to spread row i + 1 for SetCellData, while listUchiwakeDetail
            // is indexed by i itself.
            foreach (var uchiwake in this.BukenInitData.UchiwakeInf.Select((A,i) => new {A,i})) {
                if (uchiwake.i < udtInf)
                    continue;
                if (uchiwake.A.UPDATE_CD == "D")
                    continue;

                this.uchiwakeSpread.SetCellData(uchiwake.i + 1, DgMitsumoriUchiwake.C_COL_UPD_CD, "I");
                this.uchiwakeSpread.ActiveCell.Background = UchiwakeMng.GetRowColor(this.uchiwakeSpread, uchiwake.i + 1);
                

                // The match on UCHIWAKE_NO and KARI_UCHIWAKE_NO always includes the current entry.
                foreach (var x in
                        from A in this.BukenInitData.UchiwakeInf
                        where A.UCHIWAKE_NO == uchiwake.A.UCHIWAKE_NO
                        && A.KARI_UCHIWAKE_NO == uchiwake.A.KARI_UCHIWAKE_NO
                        select A) {
                            //明細タイプ
                        if(x.MEISAI_FLG){
                            // DefaultIfEmpty(null) guarantees at least one DetailRowCopyWrite
                            // call, passing null when no tekiyo matches. The meisai-type and
                            // tekiyo-type branches make the same calls.
                            foreach (var y in
                                    (from A in x.TEKIYO_LIST
                                     where A.UCHIWAKE_NO == uchiwake.A.UCHIWAKE_NO
                                     && A.KARI_UCHIWAKE_NO == uchiwake.A.KARI_UCHIWAKE_NO
                                     && A.MOTO_TEI_KBN == uchiwake.A.MOTO_TEI_KBN
                                     select A).DefaultIfEmpty(null)) {

                                DataGridUchiwakeLoader.DetailRowCopyWrite(y, this.uchiwakeSpread.listUchiwakeDetail[uchiwake.i]);

                                this.uchiwakeSpread.ActiveCell.Background = UchiwakeMng.GetRowColor(this.uchiwakeSpread, uchiwake.i + 1);
                            }
                        //摘要タイプ
                        } else {
                            foreach (var y in
                                    (from A in x.TEKIYO_LIST
                                     where A.UCHIWAKE_NO == uchiwake.A.UCHIWAKE_NO
                                     && A.KARI_UCHIWAKE_NO == uchiwake.A.KARI_UCHIWAKE_NO
                                     && A.MOTO_TEI_KBN == uchiwake.A.MOTO_TEI_KBN
                                     select A).DefaultIfEmpty(null)) {

                                DataGridUchiwakeLoader.DetailRowCopyWrite(y, this.uchiwakeSpread.listUchiwakeDetail[uchiwake.i]);
                                this.uchiwakeSpread.ActiveCell.Background = UchiwakeMng.GetRowColor(this.uchiwakeSpread, uchiwake.i + 1);
                            }
                        }
                    }
            }

            // After the loop, every non-deleted entry before dispno is tagged "TU"; entries at or
            // after dispno keep the codes they already had.
            this.BukenInitData.UchiwakeInf.Where(A => A.DISP_NO < dispno && A.UPDATE_CD != "D").ForEach(A => A.UPDATE_CD = "TU");
        }

        /// <summary>
        /// This overload works inside one parent meisai, matching both OYA_MEISAI_NO and
        /// OYA_KARI_MEISAI_NO.
        /// </summary>
        private void PastedMeisai(int? dispno, UdtIOMeisaiInf oyaMeisai) {

            // Only non-deleted, non-karagyo children count toward the shift applied to later rows.
            var pastedRowCnt = this.listMeisai.Where(A => A.OYA_MEISAI_NO == oyaMeisai.OYA_MEISAI_NO && A.OYA_KARI_MEISAI_NO == oyaMeisai.OYA_KARI_MEISAI_NO && A.UPDATE_CD != "D" && A.KARAGYO_FLG != true).Count();
            // The highest DISP_NO among this parent's rows that are either inserted at or before
            // dispno, or deleted, or updated. The (int?) cast makes Max return null instead of
            // throwing on an empty set.
            int? maxDispNo =     (from A in this.listMeisai
                                 where   A.OYA_MEISAI_NO == oyaMeisai.OYA_MEISAI_NO && A.OYA_KARI_MEISAI_NO == oyaMeisai.OYA_KARI_MEISAI_NO 
                                   && ((A.UPDATE_CD == "I" && A.DISP_NO <= dispno) || A.UPDATE_CD == "D" || A.UPDATE_CD == "U")
                                 select (int?)A.DISP_NO).Max();

            // This is the lowest-DISP_NO meisai whose KARAGYO_DISP_NO equals the parent's DISP_NO.
            // Without one, nothing is flagged or scrolled.
            var lastInsertMeisaiNo = this.BukenInitData.MeisaiInf
                .Where(x => x.OYA_MEISAI_NO == oyaMeisai.OYA_MEISAI_NO && x.KARAGYO_DISP_NO == oyaMeisai.DISP_NO)
                .OrderBy(x => x.DISP_NO)
                .FirstOrDefault();
            if (lastInsertMeisaiNo == null) return;

            //対象の行番号を抽出
            var meisais = this.BukenInitData.MeisaiInf.Where(A =>
                 (A.UPDATE_CD == "I" && A.DISP_NO <= dispno && A.OYA_MEISAI_NO == oyaMeisai.OYA_MEISAI_NO && A.OYA_KARI_MEISAI_NO == oyaMeisai.OYA_KARI_MEISAI_NO && A.UPDATE_CD != "D")
                 || A.DISP_NO > maxDispNo && A.UCHIWAKE_NO != null && (A.UPDATE_CD == null || A.UPDATE_CD == "U") && A.KARAGYO_FLG == true && A.OYA_MEISAI_NO == oyaMeisai.OYA_MEISAI_NO && A.OYA_KARI_MEISAI_NO == oyaMeisai.OYA_KARI_MEISAI_NO
                 )
                 .Select(A => new { A, Select = (A.OYA_MEISAI_NO == oyaMeisai.OYA_MEISAI_NO && A.DISP_NO == dispno) 
                                                  || (lastInsertMeisaiNo.MEISAI_NO == A.MEISAI_NO  )
                                                  || (A.UPDATE_CD == "D") || (A.DISP_NO > dispno && A.DISP_NO < lastInsertMeisaiNo.DISP_NO) ? 1 : 2});
            // The scroll target is 0 when dispno is negative or beyond the row count, and -1 when
            // dispno is null. Otherwise it is dispno - 2, so dispno 10 scrolls to 8.
            int displength = this.gridMitsumoriGaibuMeisai.DataRowItemsSource.Count();
            this.gridMitsumoriGaibuMeisai.ScrollToVerticalOffsetPhysical(dispno < 0 || dispno > displength ? 0 : dispno == null ? -1 : (int)dispno - 2);
            // meisais is a deferred query and is evaluated during this loop. The DISP_NO shifts
            // made in the "I" case are therefore seen by the filter for the elements that come
            // after them. Select is 1 for the row at dispno, the lastInsertMeisaiNo row, or rows
            // strictly between the two; every other row is 2.
            foreach (var meisai in meisais.Select((A,i)=> new {A.A,A.Select,i})) {
                switch (meisai.A.UPDATE_CD) {
                    case "I":
                        // The filtered position i doubles as the index into listUdtMeisai, and
                        // positions past its end are skipped.
                        if (meisai.i >= this.meisaiSpread.listUdtMeisai.Count())
                            continue;
                        this.meisaiSpread.listUdtMeisai[meisai.i].MEISAI_NO = null;
                        // For a Select 2 insert, each non-karagyo meisai of this parent at list
                        // index i or later is shifted by pastedRowCnt. For example, with a count
                        // of 3, DISP_NO 6 becomes 9. The grid then accepts the changes.
                        if (meisai.Select == 2) {
                            this.BukenInitData.MeisaiInf
                                .Where((A, i) => i >= meisai.i && A.OYA_MEISAI_NO == oyaMeisai.OYA_MEISAI_NO && A.KARAGYO_FLG == false)
                                .ForEach(A => { A.DISP_NO = A.DISP_NO + pastedRowCnt; });
                            this.gridMitsumoriGaibuMeisai.AcceptAllChanges();
                        }

                        break;
                    case "U":
                        break;
                    case "D":
                        if (meisai.Select == 2) {
                            var maxMeisaiNO = (from A in this.BukenInitData.MeisaiInf
                                            where A.OYA_MEISAI_NO == oyaMeisai.OYA_MEISAI_NO && A.OYA_KARI_MEISAI_NO == oyaMeisai.OYA_KARI_MEISAI_NO && ((A.UPDATE_CD == "I" && A.DISP_NO <= dispno) || A.UPDATE_CD == "D" || A.UPDATE_CD == "U")
                                               select (int?)A.MEISAI_NO).Max();
                            var insertmeisai = this.BukenInitData.MeisaiInf.Where(A => A.OYA_MEISAI_NO == oyaMeisai.OYA_MEISAI_NO
                                                && A.OYA_KARI_MEISAI_NO == oyaMeisai.OYA_KARI_MEISAI_NO
                                                && A.MEISAI_NO == maxMeisaiNO && A.KARAGYO_FLG == false).FirstOrDefault();
                            if (insertmeisai == null) return;
                            insertmeisai.DISP_NO = insertmeisai.DISP_NO + meisai.A.DISP_NO;

                            this.meisaiSpread.listUdtMeisai[meisai.i].UPDATE_CD = "D";
                            foreach (var uchiwake in this.meisaiSpread.listUdtMeisai[meisai.i].UCHIWAKE_LIST)
                            {
                                uchiwake.UPDATE_CD = "D";
                                foreach (var detail in uchiwake.DETAIL_LIST) {
                                    detail.UPDATE_CD = "D";
                                    if (detail.TEKIYO_LIST == null) continue;
                                    foreach (var tekiyo in detail.TEKIYO_LIST) {
                                        tekiyo.UPDATE_CD = "D";
                                    }
                                }
                            }
                            var insertInf = decimal.Round(meisai.A.SUB_TOTAL_QUA.ToDecimal() / insertmeisai.SUB_TOTAL_QUA.ToDecimal(), 0);
                            int maxUchiKey = insertmeisai.UCHIWAKE_LIST.Count();
                            foreach (var uchiwake in meisai.A.UCHIWAKE_LIST.Select((A, i) => new { A, Key = maxUchiKey + i })) {
                                UdtIOUchiwakeInf inf = SharedMemory.UchiwakeMng.GetUdtInitInf(uchiwake.A.AREA_CD, uchiwake.A.UCHIWAKE_HEAD_CD, uchiwake.A.UCHIWAKE_BODY_CD, uchiwake.A.UCHIWAKE_BODY_EDA_CD);
                                inf.DISP_NO = maxUchiKey + uchiwake.A.DISP_NO;
                                inf.UCHIWAKE_NO = insertmeisai.MEISAI_NO;
                                inf.KARI_UCHIWAKE_NO = 1;
                                inf.DISP_NO = maxUchiKey + uchiwake.A.DISP_NO;
                                DataGridUchiwakeLoader.AsignRow(inf, this.uchiwakeSpread, maxUchiKey + uchiwake.A.DISP_NO);

                                foreach (var detail in uchiwake.A.DETAIL_LIST.Select((A, i) => new { A, Key = i })) {
                                    detail.A.UPDATE_CD = null;
                                    detail.A.KEIREN_KBN = UchiwakeUtility.GET_KEIREN_KBN(detail.A.RIREKI_NO);
                                    detail.A.SIKYU_DT = detail.A.SIKYU_DT.ToDecimal() * insertInf;
                                    DataGridUchiwakeLoader.DetailRowCopyWrite(detail.A, this.uchiwakeSpread.listUchiwakeDetail[uchiwake.Key]);
                                }
                            }
                            //空行行数
                            int emptyCount = (from A in meisai.A.UCHIWAKE_LIST.SelectMany((B, i) => B.DETAIL_LIST.Select((A, j) => new Utility.ff<UdtIOUchiwakeDetail, UdtIOUchiwakeInf>(A, B))) where A.A.UPDATE_CD == "U" || A.A.UPDATE_CD == "I" || A.A.UPDATE_CD == "D" select 1).Count();
                            int disp = this.uchiwakeSpread.DataRowItemsSource.Count();
                            if (disp < emptyCount)
                                disp = emptyCount;
                            this.uchiwakeSpread.ScrollToVerticalOffsetPhysical(disp - 19);
                        }
                        break;
                    default: continue;
                }
                // "I" and "U" rows reaching this point are flagged "I" on spread row i + 1 and
                // recoloured.
                this.meisaiSpread.SetCellData(meisai.i + 1, DgMitsumoriMeisai.C_COL_UPD_CD, "I");
                this.meisaiSpread.ActiveCell.Background = MeisaiMng.GetRowColor(this.meisaiSpread, meisai.i + 1);
            }
        }

        /// <summary>
        /// The marking loop is the same as in the single-argument overload, but the starting point
        /// and the "TU" targets depend on this parent's saved rows.
        /// </summary>
        private void PastedUchiwake(int? dispno, UdtIOMeisaiInf oyaMeisai) {

            //対象の行番号を抽出
            var maxDispNo = (from A in this.listMeisai
                                where A.DISP_NO <= dispno
                                   && A.UCHIWAKE_NO == null && (A.UPDATE_CD == null || A.UPDATE_CD == "U") && (A.KARAGYO_FLG ?? false) == false
                                   && A.OYA_MEISAI_NO == oyaMeisai.OYA_MEISAI_NO && A.OYA_KARI_MEISAI_NO == oyaMeisai.OYA_KARI_MEISAI_NO
                                select A.DISP_NO).Max();

            // Starts at the first non-karagyo, non-deleted uchiwake after dispno that is either
            // unsaved or inserted after maxDispNo. It is 0 when none matches.
            var udtInf =
                (from A in this.BukenInitData.UchiwakeInf.Select((A, i) => new { A, i })
                    where A.A.DISP_NO > dispno && (A.A.KARAGYO_FLG ?? false) == false
                    && (A.A.UCHIWAKE_NO == null || (A.A.UPDATE_CD == "I" && A.A.DISP_NO > maxDispNo))
                    && A.A.UPDATE_CD != "D"
                    select A.i).FirstOrDefault();

            foreach (var uchiwake in this.BukenInitData.UchiwakeInf.Select((A, i) => new { A, i }))
            {
                if (uchiwake.i < udtInf)
                    continue;
                if (uchiwake.A.UPDATE_CD == "D")
                    continue;

                this.uchiwakeSpread.SetCellData(uchiwake.i + 1, DgMitsumoriUchiwake.C_COL_UPD_CD, "I");
                this.uchiwakeSpread.ActiveCell.Background = UchiwakeMng.GetRowColor(this.uchiwakeSpread, uchiwake.i + 1);

                foreach (var x in
                        from A in this.BukenInitData.UchiwakeInf
                        where A.UCHIWAKE_NO == uchiwake.A.UCHIWAKE_NO 
                        && A.KARI_UCHIWAKE_NO == uchiwake.A.KARI_UCHIWAKE_NO
                        select A)
                {
                    //明細タイプ
                    if (x.MEISAI_FLG)
                    {
                        foreach (var y in
                                (from A in x.TEKIYO_LIST
                                    where A.UCHIWAKE_NO == uchiwake.A.UCHIWAKE_NO
                                    && A.KARI_UCHIWAKE_NO == uchiwake.A.KARI_UCHIWAKE_NO
                                    && A.MOTO_TEI_KBN == uchiwake.A.MOTO_TEI_KBN
                                    select A).DefaultIfEmpty(null))
                        {
                            DataGridUchiwakeLoader.DetailRowCopyWrite(y, this.uchiwakeSpread.listUchiwakeDetail[uchiwake.i]);
                            this.uchiwakeSpread.ActiveCell.Background = UchiwakeMng.GetRowColor(this.uchiwakeSpread, uchiwake.i + 1);
                        }
                        //摘要タイプ
                    } else {
                        foreach (var y in
                                (from A in x.TEKIYO_LIST
                                    where A.UCHIWAKE_NO == uchiwake.A.UCHIWAKE_NO
                                    && A.KARI_UCHIWAKE_NO == uchiwake.A.KARI_UCHIWAKE_NO
                                    && A.MOTO_TEI_KBN == uchiwake.A.MOTO_TEI_KBN
                                    select A).DefaultIfEmpty(null))
                        {
                            DataGridUchiwakeLoader.DetailRowCopyWrite(y, this.uchiwakeSpread.listUchiwakeDetail[uchiwake.i]);
                            this.uchiwakeSpread.ActiveCell.Background = UchiwakeMng.GetRowColor(this.uchiwakeSpread, uchiwake.i + 1);
                        }
                    }
                }
            }

            //登録済みの内訳明細
            this.uchiwakeSpread.listUdtSaveMeisai.ForEach(A => A.UPDATE_CD = "D");
            //行コピーパラメータ生成
            this.uchiwakeSpread.listUchiwakeParam.Clear();
            // Every saved detail was just set to "D", so the U/I/D filter keeps them all. The old
            // parameter list is cleared before it is replaced by one distinct entry per
            // area/head/body/branch code, as compared by CompareUchiwakeParam.
            this.uchiwakeSpread.listUchiwakeParam = (from A in this.uchiwakeSpread.listUdtSaveMeisai
                                                        where A.UPDATE_CD == "U" || A.UPDATE_CD == "I" || A.UPDATE_CD == "D"
                                                        select new UdtIOUchiwakeParam() {
                                                            AREA_CD = A.AREA_CD,
                                                            UCHIWAKE_HEAD_CD = A.UCHIWAKE_HEAD_CD,
                                                            UCHIWAKE_BODY_CD = A.UCHIWAKE_BODY_CD,
                                                            UCHIWAKE_BODY_EDA_CD = A.UCHIWAKE_BODY_EDA_CD
                                                        }).Distinct(new CompareUchiwakeParam()).ToList();
            // The same filter that chose the starting index tags those uchiwake "TU", unlike the
            // single-argument overload, which tags the rows before dispno.
            this.BukenInitData.UchiwakeInf.Where(A => A.DISP_NO > dispno && (A.KARAGYO_FLG ?? false) == false
                && A.UPDATE_CD != "D"
                && (A.UCHIWAKE_NO == null || (A.UPDATE_CD == "I" && A.DISP_NO > maxDispNo))
                ).ForEach(A => A.UPDATE_CD = "TU");
        }
    }
}
