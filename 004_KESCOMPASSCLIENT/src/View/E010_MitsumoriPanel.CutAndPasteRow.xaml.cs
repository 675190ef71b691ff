/*
 * Cuts or copies the rows selected in spread. It gathers the breakdown and detail rows whose rate
 * or kai settings qualify, then puts a middle qualifying row in front of the rows of the active
 * cell range. For a cut with both kinds of row, it also trims the range that the delete will
 * remove. The rows are passed to Copy and joined with the kai change-target flags to build grid
 * state objects. Those states go to MitsumoriCalc and CutOrCopyRows, and only a cut then deletes
 * the source rows. Errors after Copy are shown as a status and a warning dialog rather than
 * thrown. IsJoinNoData reports a paste with zero rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E010_MitsumoriPanel
    {
        /// <summary>
        /// Handles Cut and Paste event.
        /// </summary>
        /// <param name="isCutAndPaste">Determine if this is cut or copy.</param>
        public async System.Threading.Tasks.Task CutAndPasteRow(bool isCutAndPaste)
        {
            //The number of lines to be deleted or copied

            var uchiwakeJoin = spread.SelectedRanges.SelectMany(x => DataControl.GetUMainViewByRange(spread, x, false))
                .Where(x => x.UchiwakeDetail[sagyoSetIndex].UCHIWAKE_SU_RT != null
                    || x.UchiwakeDetail[sagyoSetIndex].UCHIWAKE_TN_RT != null
                    && (x.UchiwakeDetail[sagyoSetIndex].UCHIWAKE_KIN_UCHI_KBN == null
                        || x.UchiwakeDetail[sagyoSetIndex].UCHIWAKE_KIN_UCHI_KBN == 3
                        || x.UchiwakeDetail[sagyoSetIndex].UCHIWAKE_KIN_UCHI_KBN == 7)
                    || MitsumoriCalc.HasKaiUchiwake(x.UchiwakeKihon)).ToList();

            // Holds every GRID_LEVEL value at or above UNDER as a nullable int, so it can be
            // compared directly with MEISAI_KIN_UCHI_KBN.
            IEnumerable<int?> meisaiKinUchiKbnWithUnderLevel = Enum.GetValues(typeof(GRID_LEVEL)).Cast<int>().Where(x => x >= (int)GRID_LEVEL.UNDER).Select(x => (int?)x).ToArray();

            // && binds tighter than ||, as in the breakdown filter above. A row qualifies if
            // MEISAI_SU_RT is set, or if TNKA_KAKE_RT is set and the kbn is at UNDER level or
            // deeper, or if it has kai details.
            var meisaiJoin = spread.SelectedRanges.SelectMany(x => DataControl.GetMMainViewByRange(spread, x, false))
                .Where(x => x.MeisaiDetail[sagyoSetIndex].MEISAI_SU_RT != null
                    || x.MeisaiDetail[sagyoSetIndex].TNKA_KAKE_RT != null
                    && meisaiKinUchiKbnWithUnderLevel.Contains(x.MeisaiDetail[sagyoSetIndex].MEISAI_KIN_UCHI_KBN)
                            || MitsumoriCalc.HasKaiMeisai(x.MeisaiKihon)).ToList();

            //The value to be copied
            var joinUchiwake = DataControl.GetUMainViewByActiveCellRange(spread, false).ToList();
            // These lists hold the rows under the active cell range, which are the values to be
            // copied.
            var joinMeisai = DataControl.GetMMainViewByActiveCellRange(spread, false).ToList();

            // t stays 0 when no selected row qualifies.
            int t = 0;

            if(uchiwakeJoin.Count > 0 || meisaiJoin.Count > 0)
            {
                // Index (Count - 1) / 2 uses integer division: 4 rows give index 1 and 5 rows give
                // index 2. The chosen row is inserted at position 0.
                if (uchiwakeJoin.Count > 0) joinUchiwake.Insert(0, uchiwakeJoin[(uchiwakeJoin.Count - 1) / 2]);
                if (meisaiJoin.Count > 0) joinMeisai.Insert(0, meisaiJoin[(meisaiJoin.Count - 1) / 2]);
                // With only detail rows this still gives 0 + 1 = 1.
                t = uchiwakeJoin.Count + 1;
                if (uchiwakeJoin.Count > 0 && meisaiJoin.Count > 0)
                {
                    // With both kinds, the sum plus one is used; for example, 2 and 3 rows give 6.
                    t = uchiwakeJoin.Count + meisaiJoin.Count + 1;
                    if (uchiwakeJoin.Count > 0 && meisaiJoin.Count > 0 && isCutAndPaste)
                    {
                        (double y, double m) trimLoc = GetLocationAfterDelete();
                        joinUchiwake = joinUchiwake.Select((x, i) => new { Index = i, Value = x })
                             .Where(x => x.Index < Math.Ceiling(trimLoc.y) ||
                             x.Index >= Math.Ceiling(trimLoc.y + uchiwakeJoin.Count / 2.0)).Select(x => x.Value).ToList();

                        joinMeisai = joinMeisai.Select((x, i) => new { Index = i, Value = x })
                            .Where(x => x.Index < Math.Ceiling(trimLoc.m) ||
                            x.Index >= Math.Ceiling(trimLoc.m + meisaiJoin.Count / 2.0)).Select(x => x.Value).ToList();

                    }
                }
            }

            // Copy receives the number of distinct DENPYO_ID values in each list, so empty lists
            // give 0 and 0. This call sits outside the try block.
            await Copy(joinUchiwake.Select(x => x.UchiwakeKihon.DENPYO_ID).Distinct().Count(),
                joinMeisai.Select(x => x.MeisaiKihon.DENPYO_ID).Distinct().Count());

            // sagyoSet is the HANYO_NM of the MototeiList entry whose kbn equals sagyoSetIndex, or
            // null when no entry matches.
            var sagyoSet = ViewModel.MototeiList.FirstOrDefault(x => x.HANYO_MEISHO_KBN == sagyoSetIndex)?.HANYO_NM;
            try
            {
                // Join is an inner join on all four key members, so a row with no matching flag
                // record is left out. The ?? default applies only when the matched flag is null.
                // The key member names must match on both sides, which is why UchiwakeKizai is
                // renamed.
                var joinUks = joinUchiwake.Join
                (
                    UchiwakeFlgViewModel.SelectChangeKaiTgtUchiKizaiFlg().AsEnumerable(),
                    v1 => new { v1.UchiwakeKihon.UCHIWAKE_ID, v1.UchiwakeKihon.UCHIWAKE_BANGO, v1.UchiwakeKihon.UCHIWAKE_SEQ, UCHIWAKE_KIZAI_ID = v1.UchiwakeKizai },
                    v2 => new { v2.UCHIWAKE_ID, v2.UCHIWAKE_BANGO, v2.UCHIWAKE_SEQ, v2.UCHIWAKE_KIZAI_ID },
                    (v1, v2) => new { v1, v2 = v2?.CHANGEKAIIUCHITGT_KIZAI_FLG ?? (int)CHANGEKAIIUCHITGT_FLG.KaiNoChangedKaiUchi }
                )
                .Select(x => new SetterAndControllerGrid.UpdateVueState()
                {
                    Rank = x.v1.UchiwakeDetail[sagyoSetIndex].RANK_NM,
                    Title = x.v1.UchiwakeDetail[sagyoSetIndex].UCHIWAKE_NM,
                    Price = x.v1.UchiwakeDetail[sagyoSetIndex].UCHIWAKE_TN_RT,
                    Quantity = x.v1.UchiwakeDetail[sagyoSetIndex].UCHIWAKE_SU_RT,
                    KihonState = x.v1.UchiwakeKihon.UCHIWAKE_KIHON_STATE_NM,
                    PriceState = x.v1.UchiwakeDetail[sagyoSetIndex].UCHIWAKE_TN_STATE_NM,
                    SuryoState = x.v1.UchiwakeDetail[sagyoSetIndex].UCHIWAKE_SU_STATE_NM,
                    Memo1 = x.v1.UchiwakeDetail[sagyoSetIndex].UCHIWAKE_MEMO1_TXT,
                    Memo2 = x.v1.UchiwakeDetail[sagyoSetIndex].UCHIWAKE_MEMO2_TXT,
                    Memo3 = x.v1.UchiwakeDetail[sagyoSetIndex].UCHIWAKE_MEMO3_TXT,
                    IgnoreChangeKaiUchiFlg = true,
                    JissekiKanshiKbn = x.v1.UchiwakeDetail[sagyoSetIndex].JISSEKI_KANSHI_KBN,
                    ChangeKaiIUchiTgtKizaiFlg = (int)x.v2
                }).ToList();

                // Detail flags are fetched only for the distinct DENPYO_ID values of joinMeisai,
                // and the same inner-join rule applies.
                var joinMs = joinMeisai.Join
                ( 
                    MeisaiFlgViewModel.SelectChangeKaiTgtUchiShizaiFlg(joinMeisai.Select(y => y.MeisaiKihon.DENPYO_ID).Distinct().ToList()).AsEnumerable(),
                    v1 => new { v1.MeisaiKihon.MEISAI_ID, v1.MeisaiKihon.MEISAI_BANGO, v1.MeisaiKihon.MEISAI_SEQ, MEISAI_SHIZAI_ID = v1.MeisaiShizai },
                    v2 => new { v2.MEISAI_ID, v2.MEISAI_BANGO, v2.MEISAI_SEQ, v2.MEISAI_SHIZAI_ID },
                    (v1, v2) => new { v1, v2 = v2?.CHANGEKAIIUCHITGT_SHIZAI_FLG ?? (int)CHANGEKAIIUCHITGT_FLG.KaiNoChangedKaiUchi }
                )
                .Select(x => new SetterAndControllerGrid.UpdateMsState()
                {
                    Rank = x.v1.MeisaiDetail[sagyoSetIndex].RANK_NM,
                    Title = x.v1.MeisaiDetail[sagyoSetIndex].MEISAI_NM,
                    Price = x.v1.MeisaiDetail[sagyoSetIndex].TNKA_KAKE_RT,
                    Quantity = x.v1.MeisaiDetail[sagyoSetIndex].MEISAI_SU_RT,
                    KihonState = x.v1.MeisaiKihon.MEISAI_KIHON_STATE_NM,
                    PriceState = x.v1.MeisaiDetail[sagyoSetIndex].MEISAI_TN_STATE_NM,
                    SuryoState = x.v1.MeisaiDetail[sagyoSetIndex].MEISAI_SU_STATE_NM,
                    Memo1 = x.v1.MeisaiDetail[sagyoSetIndex].MEISAI_MEMO1_TXT,
                    Memo2 = x.v1.MeisaiDetail[sagyoSetIndex].MEISAI_MEMO2_TXT,
                    Memo3 = x.v1.MeisaiDetail[sagyoSetIndex].MEISAI_MEMO3_TXT,
                    IgnoreChangeKaiUchiFlg = true,
                    JissekiKanshiKbn = x.v1.MeisaiDetail[sagyoSetIndex].JISSEKI_KANSHI_KBN,
                    ChangeKaiIUchiTgtShizaiFlg = x.v2
                }).ToList();

                // The flag lists keep the order of joinUks and joinMs.
                MitsumoriCalc.SetterKaiChangeUchiTgt(joinUks.Select(x => x.ChangeKaiIUchiTgtKizaiFlg).ToList(),
                     joinMs.Select(x => x.ChangeKaiIUchiTgtShizaiFlg).ToList());
                // CutOrCopyRows gets the qualifying lists, not the joined lists, together with the
                // built states, sagyoSet and t.
                await CutOrCopyRows(uchiwakeJoin, meisaiJoin, joinUks, joinMs, sagyoSet, t);

                //Ctrl + V is an action, Ctrl + X is an action(like a movement)
                if (isCutAndPaste) await DeleteRows(GetFixedAfterDeleteLocation());
            }
            catch (Exception exc)
            {
                // Any exception in the try block, including one from the delete, ends here and is
                // not rethrown.
                RefreshStatusMessage(new[] { exc.Message.ToString() });
                MessageBox.Show(Win, exc.Message.ToString(), Resource.Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }

        /// <summary>
        /// Displays a message if there is no data in Paste.
        /// </summary>
        private async System.Threading.Tasks.Task IsJoinNoData(int count)
        {
            // Acts only on a count of zero: it disables the row-delete menu entry, posts status
            // A002 and shows a warning that Ctrl + V failed because there was no data.
            if (count == 0)
            {
                ViewModel.ContextMenuRowDelAbility = false;
                RefreshStatusMessage(new[] { "A002", "コピー" });
                MessageBox.Show(Win, "データがないため、Ctrl + V に失敗しました。", Resource.Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }
    }
}
