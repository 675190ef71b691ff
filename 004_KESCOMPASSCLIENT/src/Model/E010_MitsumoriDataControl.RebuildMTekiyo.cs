/*
 * Partial-class helpers that keep the 摘要 (tekiyo) rows shown in MeisaiView and UchiwakeView in
 * step with the tekiyo lists held in MeisaiData and UchiwakeData. The insert helpers add
 * placeholder rows with state "D" and type "T" under one KanriNo, and the multi variant stamps
 * each row's tekiyo with the main row's keys. rebuildMTekiyoByTekiyo then drops a row's stored
 * tekiyo for one mototeiKbn and re-adds the changed ones from the view with renumbered DISP_NO.
 * DeleteUchiTekiyoByTekiyo removes the data entries behind "D" rows in a range of UchiwakeView,
 * one KanriNo group at a time.
 */
using System.Windows;
using System.Windows.Interactivity;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using K_ESCOMPASS_CLIENT.View;
using System.Net.Http;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.Base;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using Infragistics.Windows.Ribbon;

using JsonSerializer = Newtonsoft.Json.JsonSerializer;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class E010_MitsumoriDataControl
    {
        #region 出力摘要デフォルト「内訳摘要のみ」挿入
        /// <summary>
        /// 内訳摘要のみを移動
        /// </summary>
        private IEnumerable<KeyValuePair<int, UdtIOMeisaiTekiyo>> getMoveTekiyoForMeisai(int idx, long? no, int? mototeiKbn)
        {
            // Pairs each row with its view index, keeps rows of KanriNo no at or after idx whose
            // tekiyo for mototeiKbn already carries a MEISAI_NO or KARI_MEISAI_NO, and orders them
            // bottom-up. mototeiKbn must not be null, because .Value throws on null.
            var moveTekiyoList = MeisaiView
                .Select((n, index) => new { index, n })
                .ToDictionary(n => n.index, n => n.n)
                .Where(A => (A.Value.KanriNo == no && A.Key >= idx && (A.Value.MeisaiTekiyo[mototeiKbn.Value].MEISAI_NO != null || A.Value.MeisaiTekiyo[mototeiKbn.Value].KARI_MEISAI_NO != null)))
                .OrderByDescending(A => A.Key)
                .Select(A => new KeyValuePair<int, UdtIOMeisaiTekiyo>(A.Key, A.Value.MeisaiTekiyo[mototeiKbn.Value]));
            // The result is built into a list here, so later inserts into MeisaiView cannot change
            // the indexes it holds.
            return moveTekiyoList.ToList<KeyValuePair<int, UdtIOMeisaiTekiyo>>();
        }

        /// <summary>
        /// 内訳摘要のみを行挿入
        /// </summary>
        /// <param name="idx">挿入行</param>
        /// <param name="count">挿入行数</param>
        private void insertMTekiyoRowByTekiyo(int idx, int count, long? kanriNo)
        {
            VmMeisaiView spvm = null;
            // Rows go in at idx, idx+1, and so on, so they keep their order; a count of zero or
            // less inserts nothing.
            for (int i = 0; i < count; i++)
            {
                spvm = new VmMeisaiView(ViewModel.MototeiList, "N");
                spvm.KanriRowState = "D";
                spvm.KanriRowType = "T";
                spvm.KanriRowEdaban = 0;
                spvm.KanriNo = kanriNo;
                spvm.OyaUchiwakeNo = Panel.OyaUchiwakeNo;
                MeisaiView.Insert(idx + i, spvm);
            }
        }

        /// <summary>
        /// 内訳摘要にモード入力摘要行を挿入
        /// </summary>
        /// <param name="idx">挿入行</param>
        /// <param name="count">挿入行数</param>
        private void insertMTekiyoRowByMulti(int idx, int count, long? kanriNo)
        {
            // Rounds count up to an even number so rows come in edaban 0/1 pairs, e.g. count 3
            // gives 3 + 1 = 4 rows, while count 4 stays 4.
            var insertCount = count + (count % 2);
            VmMeisaiView svm = null;
            VmMeisaiView msvm = null;
            for (int i = 0; i < insertCount; i++)
            {
                msvm = new VmMeisaiView(ViewModel.MototeiList, "N");
                msvm.KanriRowState = "D";
                msvm.KanriRowType = "T";//画面に表示される行は常にモード入力行
                if (i % 2 == 0)
                {
                    msvm.KanriRowEdaban = 0;
                }
                else
                {
                    msvm.KanriRowEdaban = 1;
                }
                msvm.KanriNo = kanriNo;
                msvm.OyaUchiwakeNo = Panel.OyaUchiwakeNo;
                // The main row is looked up again on every pass, and its BUKEN_NO, MEISAI_NO and
                // KARI_MEISAI_NO are copied into every tekiyo of the new row.
                svm = GetMeisaiViewMainRowByNo(kanriNo, true);
                foreach (var tt in msvm.MeisaiTekiyo)
                {
                    tt.Value.BUKEN_NO = svm.MeisaiKihon.BUKEN_NO;
                    tt.Value.MEISAI_NO = svm.MeisaiKihon.MEISAI_NO;
                    tt.Value.KARI_MEISAI_NO = svm.MeisaiKihon.KARI_MEISAI_NO;
                    // Detaching before attaching leaves exactly one UdtTekiyo_PropertyChanged
                    // subscription even if one was already present.
                    tt.Value.PropertyChanged -= UdtTekiyo_PropertyChanged;
                    tt.Value.PropertyChanged += UdtTekiyo_PropertyChanged;
                }
                MeisaiView.Insert(idx + i, msvm);
            }
        }

        /// <summary>
        /// 明細摘要を再構築する
        /// </summary>
        /// <param name="udtKihon">移動の基点行</param>
        /// <param name="kaishiKbn">0:移動の基点行から上へ、1:移動の基点行から下へ、2:移動の基点行の上から</param>
        private void rebuildMTekiyoByTekiyo(UdtIOMeisaiInf udtKihon, int? mototeiKbn, int? kaishiKbn)
        {
            bool UPDATED = false;

            //摘要を一旦削除
            var delMTekiyo = MeisaiData.MeisaiTekiyoList.Where(A => A.MEISAI_NO == udtKihon.MEISAI_NO && A.KARI_MEISAI_NO == udtKihon.KARI_MEISAI_NO && A.MOTO_TEI_KBN == mototeiKbn).ToList();
            // Every stored tekiyo for this row and mototeiKbn is removed first; only those
            // re-added by the loop below stay in the list.
            foreach (var item in delMTekiyo)
            {
                MeisaiData.MeisaiTekiyoList.Remove(item);
            }

            // The view rows are matched on MEISAI_NO, or on KARI_MEISAI_NO when MEISAI_NO is null,
            // and walked from the bottom up.
            var updtMTekiyo = MeisaiView.Select((n, index) => new { index, n })
                                             .ToDictionary(n => n.index, n => n.n)
                                             .Where(A => A.Value.KanriNo == (udtKihon.MEISAI_NO == null ? udtKihon.KARI_MEISAI_NO : udtKihon.MEISAI_NO))
                                             .OrderByDescending(A => A.Key)
                                             .Select(A => A.Value.MeisaiTekiyo[mototeiKbn.Value]).ToList();
            // The first DISP_NO depends on kaishiKbn, with n view rows: 0 or any other value gives
            // n-1, 1 gives n, and 2 gives n-2.
            var count = updtMTekiyo.Count() - 1;
            if (kaishiKbn == 0)
            {
                count = updtMTekiyo.Count() - 1;
            }
            else if (kaishiKbn == 1)
            {
                count = updtMTekiyo.Count();
            }
            else if (kaishiKbn == 2)
            {
                count = updtMTekiyo.Count() - 2;
            }

            // With n = 4 and kaishiKbn 1, the rows get DISP_NO 4, 3, 2 and 1 from the bottom up.
            // With kaishiKbn 0 they get 3, 2 and 1, and the loop stops before the top row.
            foreach (var item in updtMTekiyo)
            {
                // Once a row with UPDATE_CD other than "N" is met, it and every row above it are
                // re-added. Unchanged rows below it are left out but still use up a number.
                if (item.UPDATE_CD != "N" || UPDATED == true)
                {
                    UPDATED = true;
                    item.BUKEN_NO = udtKihon.BUKEN_NO;
                    item.MEISAI_NO = udtKihon.MEISAI_NO;
                    item.KARI_MEISAI_NO = udtKihon.KARI_MEISAI_NO;
                    item.DISP_NO = count;
                    MeisaiData.MeisaiTekiyoList.Add(item);                        
                }
                // count drops on every row, added or not, and the loop ends when it reaches zero.
                count--;
                if (count == 0)
                {
                    break;
                }

            }
        }
        #endregion

        #region スペースのみの摘要行を削除
        public void DeleteUchiTekiyoByTekiyo(int idx, int count, int? mototeiKbn)
        {
            // Rows in [idx, idx+count) with state "D" and type "M" or "T" are grouped by KanriNo,
            // so each group is handled once, starting from the one that appears lowest.
            var kanris = UchiwakeView.Select((n, index) => new { index, n })
                .ToDictionary(n => n.index, n => n.n)
                .Where(A => (A.Key >= idx && A.Key < idx + count && A.Value.KanriRowState == "D"
                            && (A.Value.KanriRowType == "M" || A.Value.KanriRowType == "T")))
                .OrderByDescending(A => A.Key)
                .GroupBy(A => A.Value.KanriNo)
                .ToList();
            foreach (var a in kanris)
            {
                var no = a.Key;
                // The range is read again for this KanriNo without the type filter, so every "D"
                // row of the group loses its tekiyo entry.
                var vms = UchiwakeView
                    .Select((n, index) => new { index, n })
                    .ToDictionary(n => n.index, n => n.n)
                    .Where(A => (A.Key >= idx && A.Key < idx + count && A.Value.KanriRowState == "D" && A.Value.KanriNo == no))
                    .OrderByDescending(A => A.Key)
                    .Select(A => A.Value).ToList();
                foreach (var item in vms)
                {
                    var dataItem = item.UchiwakeTekiyo[mototeiKbn.Value];
                    // The Contains check lets entries already missing from the list be skipped.
                    if (UchiwakeData.UchiwakeTekiyoList.Contains(dataItem))
                    {
                        UchiwakeData.UchiwakeTekiyoList.Remove(dataItem);
                    }
                }
                // Runs once per KanriNo, after all of that group's entries are removed.
                updateUchiwakeJuzokuGyosu(no, mototeiKbn);
                RefreshUchiwakeNo(a.Key);
            }
        }
        #endregion

    }
}
