/*
 * Copies the tekiyo entries of one source detail onto the other details of the same uchiwake that
 * are linked to it, writing both to UchiwakeData and to the grid's row views. The target details
 * are chosen first from the link column UCHIWAKE_TEKI_RENDO_MOTO_TEI_KBN, and the method stops if
 * none remain. For each target, its old tekiyo entries leave UchiwakeTekiyoList, grid rows are
 * added when too few exist, and each source entry is written into the view row's tekiyo slot for
 * the target's MOTO_TEI_KBN. The grid design is refreshed once, after all targets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class E010_MitsumoriDataControl
    {
        /// <summary>
        /// 摘要パターン選択イベント（連動摘要設定）
        /// </summary>
        public void RendoUchiwakeTekiyoByMultiFrmData(UdtIOUchiwakeDetail srcDetail)
        {
            #region 摘要グリッド連動行処理

            #region 初期設定
            // Details are matched on both UCHIWAKE_NO and KARI_UCHIWAKE_NO, so the list holds the
            // source detail itself as well.
            var udtIOUchiwakeDetailList = UchiwakeData.UchiwakeDetailList.Where(A => A.UCHIWAKE_NO == srcDetail.UCHIWAKE_NO && A.KARI_UCHIWAKE_NO == srcDetail.KARI_UCHIWAKE_NO).ToArray();
            // The nulls are counted so the next check can tell whether any link has been set in
            // this uchiwake.
            var allPtnNoEmptyDataCount = udtIOUchiwakeDetailList.Where(A => A.UCHIWAKE_TEKI_RENDO_MOTO_TEI_KBN is null).Count();
            var DestUchiwakeDetailList = new UdtIOUchiwakeDetail[] { };

            //全内訳明細の摘要連動元定区分が未登録の場合
            if (allPtnNoEmptyDataCount == udtIOUchiwakeDetailList.Count())
            {
                // With no links set at all, every other MOTO_TEI_KBN of the uchiwake becomes a
                // target.
                DestUchiwakeDetailList = udtIOUchiwakeDetailList
                    .Where(A => A.MOTO_TEI_KBN != srcDetail.MOTO_TEI_KBN)
                    .ToArray();
            }
            else
            {
                // Once any link exists, only the details that name the source's MOTO_TEI_KBN as
                // their link source are targets, and the source itself is one of them only if it
                // links to itself.
                var FixUchiwakeDetailList = udtIOUchiwakeDetailList
                    .Where(A => A.UCHIWAKE_TEKI_RENDO_MOTO_TEI_KBN == srcDetail.MOTO_TEI_KBN)
                    .ToArray();

                // When no detail links to the source, the target list stays empty and the method
                // returns below.
                if (FixUchiwakeDetailList.Count() > 0)
                {
                    DestUchiwakeDetailList = FixUchiwakeDetailList;
                }
            }

            //連動対象データが存在しない場合は処理を抜ける
            if (DestUchiwakeDetailList.Count() == 0) return;

            // The key falls back to KARI_UCHIWAKE_NO when UCHIWAKE_NO is null.
            var grid = Panel.Spread;

            //内訳基本View取得
            long? key = srcDetail.UCHIWAKE_NO.HasValue ? srcDetail.UCHIWAKE_NO : srcDetail.KARI_UCHIWAKE_NO;
            // Value throws if the source detail has no MOTO_TEI_KBN.
            var srcMototei = srcDetail.MOTO_TEI_KBN.Value;

            //基本情報取得
            var uchiwakeKikakuBaseInfo = this.GetMainViewByKanriNo(grid, key, true) as VmUchiwakeView;
            //明細情報取得
            var uchiwakeKikakuViews = GetUViewListByKanriNo(grid, key);
            //行情報取得
            var uchiwakeKikakuRows = GetRowListByKanriNo(grid, key).ToList();

            //摘要明細取得（表示順ソート済み）
            var srcTekioDetailList = UchiwakeData.UchiwakeTekiyoList
                .Where(A => A.UCHIWAKE_NO == srcDetail.UCHIWAKE_NO
                         && A.KARI_UCHIWAKE_NO == srcDetail.KARI_UCHIWAKE_NO
                         && A.MOTO_TEI_KBN == srcMototei)
                .OrderBy(A => A.DISP_NO).ToArray();
            #endregion

            // Property name stored with each entry added to tekEventCancelList.
            var tekiyoNmPropertyName = "TEKIYO_NM";
            UdtIOUchiwakeTekiyo srcTekiyo = null;
            UdtIOUchiwakeTekiyo destTekiyo = null;

            foreach (var dstDetail in DestUchiwakeDetailList)
            {
                #region 連動先の既存摘要削除
                var dstTekiyoList = UchiwakeData.UchiwakeTekiyoList
                    .Where(A => A.UCHIWAKE_NO == dstDetail.UCHIWAKE_NO
                             && A.KARI_UCHIWAKE_NO == dstDetail.KARI_UCHIWAKE_NO
                             && A.MOTO_TEI_KBN == dstDetail.MOTO_TEI_KBN)
                    .OrderBy(A => A.DISP_NO).ToArray();

                foreach (var tekiyo in dstTekiyoList)
                {
                    // The handler is detached before removal so the dropped entries no longer
                    // raise UdtTekiyo_PropertyChanged.
                    tekiyo.PropertyChanged -= UdtTekiyo_PropertyChanged;
                    UchiwakeData.UchiwakeTekiyoList.Remove(tekiyo);
                }
                #endregion

                #region 行数調整
                // kaishiPos is the number of view rows skipped before the first tekiyo row, and it
                // is added to each row index below.
                var kaishiPos = adjustTekiyoKaishiKbn(dstDetail.TEKIYO_KAISHI_KBN);
                var gyoSu = srcTekioDetailList.Count() + kaishiPos;
                // The row count is rounded up to an even number, with a minimum of 2. For example,
                // 3 source entries with kaishiPos 0 give 3 + 1 = 4, and 0 with 0 gives 2.
                var TekiyoGyoSu = (gyoSu == 0 ? 2 : gyoSu) + gyoSu % 2;
                if (TekiyoGyoSu > uchiwakeKikakuViews.Count())
                {
                    // 内訳規格グリッドの最終行を取得
                    var to = uchiwakeKikakuRows.Last().Index;
                    // 挿入行数分、内訳規格基本情報をコピー
                    var uchiwakeKikakuRowDouble = createUchiwakeKikakuRowDouble(uchiwakeKikakuBaseInfo.UchiwakeKihon);

                    // The copied rows are inserted one after another, directly after the current
                    // last row.
                    for (var i = 0; i < uchiwakeKikakuRowDouble.Count(); i++)
                    {
                        // 挿入内容
                        var insert_Uchiwake = uchiwakeKikakuRowDouble.ElementAt(i);
                        // 内訳規格グリッドにデータを埋め込む（行挿入）
                        this.UchiwakeView.Insert((to + i + 1), insert_Uchiwake);
                    }
                    // The view list is re-read so that the ElementAt calls below can see the
                    // inserted rows.
                    uchiwakeKikakuViews = GetUViewListByKanriNo(grid, key);
                }
                #endregion

                //行ごとの更新
                VmUchiwakeView viewTarget = null;
                // The target's MOTO_TEI_KBN selects its tekiyo slot within each shared view row.
                var rowguIdx = dstDetail.MOTO_TEI_KBN.Value;
                for (var i = 0; i < srcTekioDetailList.Count(); i++)
                {
                    //連動元摘要取得
                    srcTekiyo = srcTekioDetailList.ElementAt(i);
                    //View取得
                    viewTarget = uchiwakeKikakuViews.ElementAt(i + kaishiPos);
                    //摘要明細取得
                    destTekiyo = viewTarget.UchiwakeTekiyo[rowguIdx];
                    // The entry goes into tekEventCancelList only when the name will actually
                    // change.
                    if (destTekiyo.TEKIYO_NM != srcTekiyo.TEKIYO_NM)
                    {
                        tekEventCancelList.Add(new KeyValuePair<string, object>(tekiyoNmPropertyName, destTekiyo));
                    }
                    //摘要明細更新
                    destTekiyo.BUKEN_NO = srcTekiyo.BUKEN_NO;
                    destTekiyo.UCHIWAKE_NO = srcTekiyo.UCHIWAKE_NO;
                    destTekiyo.KARI_UCHIWAKE_NO = srcTekiyo.KARI_UCHIWAKE_NO;
                    destTekiyo.DISP_NO = srcTekiyo.DISP_NO;
                    destTekiyo.TEKIYO_NM = srcTekiyo.TEKIYO_NM;
                    // "I" is assigned on every copied entry, whether or not it existed before.
                    destTekiyo.UPDATE_CD = "I";
                    try
                    {
                        // The flag is raised only for the duration of the Add, and the finally
                        // block clears it even if the Add throws.
                        MitsumoriCalc.TekiyoRendoCancelFlg = true;
                        UchiwakeData.UchiwakeTekiyoList.Add(destTekiyo);
                    }
                    finally
                    {
                        MitsumoriCalc.TekiyoRendoCancelFlg = false;
                    }
                }
                // 内訳明細データ修正
                dstDetail.JUZOKU_GYOSU = srcDetail.JUZOKU_GYOSU;
                // The target's line count and start setting follow the source, to match the rows
                // just written.
                dstDetail.TEKIYO_KAISHI_KBN = srcDetail.TEKIYO_KAISHI_KBN;
            }

            // The grid layout is refreshed once, after every target has been updated.
            Panel.SetSpreadDesign();
            #endregion
        }
    }
}
