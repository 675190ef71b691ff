/*
 * Assigns provisional breakdown and detail numbers to the load rows in compassWorkDT, links each
 * row to a parent, then sets Kin_Uchi_Kbn by whether any row points at it. Rows with
 * Uchiwake_Meisai 0 get Kari_Uchiwake_No. Rows with 1 take a parent's Kari_Uchiwake_No and get
 * their own Kari_Meisai_No from one counter shared by every detail pass. A row matches a parent
 * through equalsKaiso, which compares the first SOU_NO-1 level columns named in KAISO_NO_LIST.
 * Each match passes the parent's related flags down through setKankeigiriFlg. The passes run in a
 * fixed order because later ones read numbers written by earlier ones.
 */
using System;
using System.Linq;
using System.Windows;
using System.Data;
using System.IO.Packaging;

using System.Data.Common;
using System.Data.OleDb;

using GrapeCity.Windows.SpreadGrid;


using K_ESCOMPASS_CLIENT.Common;

using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;

using SYMETEC_COMMON_LIB;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// D060_Compass-File取込みモデルクラス
    /// </summary>
    public partial class D060_CompassFileImport : ID000_FileImporter
    {
        /// <summary>
        /// 荷重情報の各ナンバーを一時的に採番
        /// </summary>
        private void numberTemporarily()
        {
            int i = 0;

            var oyaCollection = compassWorkDT
                .Where(item => item.Uchiwake_Meisai == 0)
                .ToArray();

            // Breakdown numbers follow the order of compassWorkDT, so the first row with
            // Uchiwake_Meisai 0 gets 1, the second 2, and so on.
            foreach (var oya in oyaCollection)
            {
                i++;
                oya.Kari_Uchiwake_No = i;
            }

            // Rows with a null SOU_NO are kept here, yet they never match below, because the
            // lifted > comparison is false when either side is null.
            var meikeiCollection = oyaCollection
                .Where(item => item.SOU_NO != 1 || item.SOU_NO == null)
                .ToArray();
            var meikeiCollectionOnlyM = oyaCollection
                .Where(item => item.SHITAKAISO_DATASHUBETSU == "S")
                .ToArray();

            // Every breakdown row whose SHITAKAISO_DATASHUBETSU is "S" adopts the deeper breakdown
            // rows that share its levels; when several such rows match one child, the last in
            // order wins, since Kari_Oya_Uchiwake_No is overwritten.
            foreach (var oya in meikeiCollectionOnlyM)
            {
                foreach (var meikei in meikeiCollection.Where(item => item.SOU_NO > oya.SOU_NO && equalsKaiso(item, oya)).ToArray())
                {
                    meikei.Kari_Oya_Uchiwake_No = oya.Kari_Uchiwake_No;
                    setKankeigiriFlg(oya, meikei);
                }
            }

            // Detail numbers count from 1 apart from breakdown numbers; e.g. with three SOU_NO 1
            // detail rows, those get 1 to 3 and the next numbered detail gets 4.
            i = 0;
            var meisaiCollection = compassWorkDT
                .Where(item => item.Uchiwake_Meisai == 1)
                .ToArray();

            var meikeiOyaM = meisaiCollection.Where(item => item.SOU_NO == 1);

            // Top-level detail rows have no parent detail, so Kari_Oya_Meisai_No is cleared.
            foreach (var meikei in meikeiOyaM.ToArray())
            {
                i++;
                meikei.Kari_Meisai_No = i;
                meikei.Kari_Oya_Meisai_No = null;
            }

            // Each breakdown row of kind "M" takes every detail row sharing its levels;
            // equalsKaiso compares nothing for a target whose SOU_NO is 1 and so returns true for
            // it.
            var bunkatsuMeisai = oyaCollection.Where(item => item.SHITAKAISO_DATASHUBETSU == "M");
            foreach (var meisai in bunkatsuMeisai.ToArray())
            {
                //明細を親にした場合の枝・いとこ幅分ループ
                foreach (var uchiwake in meisaiCollection.Where(item => equalsKaiso(item, meisai)).ToArray())
                {
                    uchiwake.Kari_Uchiwake_No = meisai.Kari_Uchiwake_No;

                    i++;
                    uchiwake.Kari_Meisai_No = i;
                    setKankeigiriFlg(meisai, uchiwake);
                }
            }

            // A detail of kind "M" whose lower kind is "B" becomes the parent detail of the "B"
            // details on its levels; its Kari_Meisai_No must already be set by the passes above,
            // because it is copied into Kari_Oya_Meisai_No.
            var meikeiWithBeshi = meisaiCollection.Where(meisai => meisai.DATASHUBETSU == "M" && meisai.SHITAKAISO_DATASHUBETSU == "B");
            var sameBeshi = meisaiCollection.Where(meisai => meisai.DATASHUBETSU == "B").ToArray();
            foreach (var meisaiWithBeshi in meikeiWithBeshi.ToArray())
            {
                foreach (var uchiwake in sameBeshi.Where(item => equalsKaiso(item, meisaiWithBeshi)).ToArray())
                {
                    uchiwake.Kari_Uchiwake_No = meisaiWithBeshi.Kari_Uchiwake_No;
                    uchiwake.Kari_Oya_Meisai_No = meisaiWithBeshi.Kari_Meisai_No;

                    i++;
                    uchiwake.Kari_Meisai_No = i;
                    setKankeigiriFlg(meisaiWithBeshi, uchiwake);
                }
            }

            // This query is deferred, so each Any and each inner Where re-reads Kari_Uchiwake_No:
            // rows numbered by the first fallback are skipped by the second, and within a fallback
            // a row taken by one parent is not offered to the next.
            var noUchiwakeMeisai = meisaiCollection.Where(meisai => meisai.Kari_Uchiwake_No == null);
            if (noUchiwakeMeisai.Any())
            {
                // First fallback: breakdown rows with no lower kind or lower kind "B" adopt the
                // still unassigned details on their levels, without setting a parent detail.
                var irregularChildOfOya = oyaCollection.Where(meikei => meikei.SHITAKAISO_DATASHUBETSU == null || meikei.SHITAKAISO_DATASHUBETSU == "B");
                foreach (var irregular in irregularChildOfOya.ToArray())
                {
                    foreach (var mong in noUchiwakeMeisai.Where(item => equalsKaiso(item, irregular)).ToArray())
                    {
                        mong.Kari_Uchiwake_No = irregular.Kari_Uchiwake_No;
                        i++;
                        mong.Kari_Meisai_No = i;
                        setKankeigiriFlg(irregular, mong);
                    }
                }
            }
            if (noUchiwakeMeisai.Any())
            {
                // Second fallback: detail rows with no lower kind or lower kind "S" become parent
                // details of the remaining ones and pass on their own breakdown number, which may
                // itself still be null.
                var irregularChildOfOya = meisaiCollection.Where(meikei => meikei.SHITAKAISO_DATASHUBETSU == null || meikei.SHITAKAISO_DATASHUBETSU == "S");
                foreach (var irregular in irregularChildOfOya.ToArray())
                {
                    //明細を親にした場合の枝・いとこ幅分ループ
                    foreach (var uchiwake in noUchiwakeMeisai.Where(item => equalsKaiso(item, irregular)).ToArray())
                    {
                        uchiwake.Kari_Uchiwake_No = irregular.Kari_Uchiwake_No;
                        uchiwake.Kari_Oya_Meisai_No = irregular.Kari_Meisai_No;

                        i++;
                        uchiwake.Kari_Meisai_No = i;
                        setKankeigiriFlg(irregular, uchiwake);
                    }
                }
            }

            // 内訳コレクション
            var oyaUchiwakeNoCollection = oyaCollection
                .Where(item => item.Kari_Oya_Uchiwake_No.HasValue)
                .Select(item => item.Kari_Oya_Uchiwake_No)
                .ToArray();

            // 明細コレクション
            var meisaiUchiwakeNoCollection = meisaiCollection
                .Where(item => item.Kari_Uchiwake_No.HasValue)
                .Select(item => item.Kari_Uchiwake_No)
                .ToArray();

            //===============================================================
            // --ここから元ファイルで内訳情報を持っていなかった時の穴埋め
            //---------------------------------------------------------------

            //===============================================================
            var noMeisaiWork = oyaCollection
                .Where(item => !oyaUchiwakeNoCollection.Contains(item.Kari_Uchiwake_No))
                .Where(item => !meisaiUchiwakeNoCollection.Contains(item.Kari_Uchiwake_No))
                ;

            // A breakdown row that no other breakdown row names as parent and that no detail row
            // points to gets Kin_Uchi_Kbn 0.
            foreach (var noMeisai in noMeisaiWork)
            {
                noMeisai.Kin_Uchi_Kbn = 0;
            }

            //===============================================================
            var meisaiOyaMeisaiNoCollection = meisaiCollection
                .Where(item => item.Kari_Oya_Meisai_No.HasValue)
                .Select(item => item.Kari_Oya_Meisai_No)
                .ToArray();

            // Detail rows named as Kari_Oya_Meisai_No by some detail get Kin_Uchi_Kbn 3; a row
            // with a null Kari_Meisai_No never matches, as nulls were filtered out of the lookup
            // array.
            var branchWork = meisaiCollection
                .Where(item => meisaiOyaMeisaiNoCollection.Contains(item.Kari_Meisai_No))
                ;

            foreach (var branch in branchWork)
            {
                branch.Kin_Uchi_Kbn = 3;
            }
        }

        /// <summary>
        /// 活荷重番号が同様か判定
        /// </summary>
        /// <param name="target"></param>
        /// <param name="oya"></param>
        /// <returns></returns>
        private bool equalsKaiso(DObjCompassFileWorkDT target, DObjCompassFileWorkDT oya)
        {
            // The loop checks KAISO_NO_LIST entries 0 to SOU_NO-2, so a target at SOU_NO 3 matches
            // when its first two level properties equal the parent's. target.SOU_NO must have a
            // value, as .Value throws otherwise, and the list needs at least SOU_NO-1 names.
            var index = 1;

            // 活荷重を下から上に見ていく、最低限の活荷重分比較する
            while (index <= target.SOU_NO.Value - 1)
            {
                var name = KAISO_NO_LIST[index - 1];
                // Each named property is read by reflection and unboxed to int?, so it must exist
                // on the row type as int or int?; two nulls compare equal.
                var targetValue = (int?)target.GetType().GetProperty(name).GetValue(target);
                var oyaValue = (int?)oya.GetType().GetProperty(name).GetValue(oya);

                // 違う場合は親にしない
                if (targetValue != oyaValue)
                {
                    return false;
                }

                index++;
            }

            return true;
        }

        /// <summary>
        /// 兼用以外の場合に限り、関連切りの精度が崩れるので、親子で付与された情報は全部引き継ぐ。
        /// </summary>
        /// <param name="oya"></param>
        /// <param name="child"></param>
        private void setKankeigiriFlg(DObjCompassFileWorkDT oya, DObjCompassFileWorkDT child)
        {
            // A child flag is only ever set, never cleared; because the parent's own flag also
            // counts, a flag raised by KANKEIDUKE_n being 1 carries down a chain of parents as
            // long as each parent is handled before its children.
            if (oya.KANKEIDUKE_1 == 1 || oya.Kankeigiri_Flg_1) { child.Kankeigiri_Flg_1 = true; }
            if (oya.KANKEIDUKE_2 == 1 || oya.Kankeigiri_Flg_2) { child.Kankeigiri_Flg_2 = true; }
            if (oya.KANKEIDUKE_3 == 1 || oya.Kankeigiri_Flg_3) { child.Kankeigiri_Flg_3 = true; }
            if (oya.KANKEIDUKE_4 == 1 || oya.Kankeigiri_Flg_4) { child.Kankeigiri_Flg_4 = true; }
        }
    }
}
