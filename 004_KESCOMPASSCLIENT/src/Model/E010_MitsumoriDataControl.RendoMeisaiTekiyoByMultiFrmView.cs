/*
 * When one detail's summary lines change, this copies them onto the linked details that share its
 * detail number and provisional detail number, skipping details whose MOTO_TEI_KBN is 90 to 93. It
 * picks the target details, then removes their summary entries from MeisaiData.MeisaiTekiyoList.
 * It rebuilds those entries from the source kind, either through the grid's row view models when
 * the target's summary column is shown, or as deep copies when it is hidden. It then drops some
 * "T" row pairs and redraws the spread. Two suppression flags stay raised throughout the work, and
 * a finally block clears them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Threading;

using GrapeCity.Windows.SpreadGrid;


using BRATEFEN.Utility;

using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;

using K_ESCOMPASS_CLIENT.View;

using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class E010_MitsumoriDataControl
    {
        #region その他

        /// <summary>
        /// 明細を対象に摘要明細連動を行う（適用明細マルチフォーム画面から）
        /// </summary>
        /// <param name="srcDetail">連動対象の明細情報</param>
        public void RendoMeisaiTekiyoByMultiFrmView(UdtIOMeisaiDetail srcDetail)
        {
            // Both flags are raised inside the try, so the finally block clears them on every
            // exit, including the early return when there are no targets and any exception.
            try
            {
                //摘要採用時のPropertyChangedイベントをさせないようにする
                TekiyoPropertyChangeCancel = true;

                //明細摘要連動中フラグを連動連動中に
                MitsumoriCalc.TekiyoRendoCancelFlg = true;

                //見積明細情報から連動対象その他の明細を取得
                var srcDetailList = MeisaiData.MeisaiDetailList.Where(A =>
                                        A.MEISAI_NO == srcDetail.MEISAI_NO &&
                                        A.KARI_MEISAI_NO == srcDetail.KARI_MEISAI_NO &&
                                        !new int[] { 90, 91, 92, 93 }.Contains((int)A.MOTO_TEI_KBN)).ToArray();

                //対象数
                int sLstCount = srcDetailList.Where(A => !A.MEISAI_TEKI_RENDO_MOTO_TEI_KBN.HasValue).Count();

                //表示用としてデータを取得しない(※表示用はレコード更新がココではされていない)
                IEnumerable<UdtIOMeisaiDetail> dstDetailList = new List<UdtIOMeisaiDetail>();

                //連動対象の摘要先明細情報リスト
                if (sLstCount == srcDetailList.Count())
                {
                    // 全く摘要明細連動が組まれていない場合、自分以外のその他を連動対象にする。
                    dstDetailList = srcDetailList.Where(A => A.MOTO_TEI_KBN != srcDetail.MOTO_TEI_KBN).ToArray();
                }
                else
                {
                    // 「摘要明細連動を組んでいる明細区分（DBに最新登録されているデータ）」を連動対象にする
                    var array = srcDetailList.Where(A => A.MEISAI_TEKI_RENDO_MOTO_TEI_KBN == srcDetail.MOTO_TEI_KBN).ToArray();

                    // 0件のままだと、元々連動していた明細に連動することができないため、一度やむなくリストを取得する
                    if(array.Count() > 0 )
                    {
                        // Targets are chosen in one of two ways. If no candidate has
                        // MEISAI_TEKI_RENDO_MOTO_TEI_KBN set, every candidate of another kind is a
                        // target. Otherwise only candidates whose link kind equals the source's
                        // kind are targets. For example, with candidates of kinds 1, 2 and 3,
                        // source kind 1, and only kind 3 linked to 1, the targets are just kind 3.
                        // If none match, the list stays empty.
                        dstDetailList = array;
                    }
                }

                //連動対象がいない場合は処理抜け
                if (dstDetailList.Count() == 0)
                {
                    // Returning here skips all grid work, and the finally block still resets the
                    // flags.
                    return;
                }

                // The grid rows are keyed by the detail number, or by the provisional number when
                // the detail number is null.
                var sView = Panel.Spread;

                //自分の関連情報キー値取得
                long? mtsmNo = srcDetail.MEISAI_NO.HasValue
                                            ? srcDetail.MEISAI_NO
                                            : srcDetail.KARI_MEISAI_NO;

                // The source kind is used as a dictionary key into each row view model's
                // MeisaiTekiyo. srcTekiyoView holds those source entries whose UPDATE_CD is not
                // "N", in grid row order.
                int srcMototei = (int)srcDetail.MOTO_TEI_KBN;

                //スプレッドを見出し・行と行ビューを再設定（行位置を固定して再設定）
                GetMainViewByKanriNo(sView, mtsmNo, true);

                //指定関連見積番号により画面ビューモデル情報一覧を取得
                var sViewLst = GetMViewListByKanriNo(sView, mtsmNo);

                //指定関連見積番号によりスプレッド内行情報を取得
                var sRows = GetRowListByKanriNo(sView, mtsmNo).ToList();

                //連動元の摘要画面ビューモデルを、自分以外かつ変更ステータスが新規でない箇所（既にデータを登録している個所で連動した場合に、反映されるべき行を取得）
                //※明細画面はモデルと表示画面が共通してないので別途取得
                var srcTekiyoView = sRows.Where(A => ((VmMeisaiView)A.Tag).MeisaiTekiyo[srcMototei].UPDATE_CD != "N")
                                         .OrderBy(A => A.Index).Select(A => ((VmMeisaiView)A.Tag).MeisaiTekiyo[srcMototei]).ToArray();

                //摘要情報
                UdtIOMeisaiTekiyo dMtskTkyoView;
                UdtIOMeisaiTekiyo sMtskTkyoView;

                //モデル参照の為の準備
                dMtskTkyoView = null;
                sMtskTkyoView = null;

                // For each target, its existing summary entries are removed from the list first,
                // and then the entries are rebuilt from the source kind.
                foreach (var dstDetail in dstDetailList)
                {
                    //連動対象の摘要情報（削除用）
                    var dstTkyoViewLst = MeisaiData.MeisaiTekiyoList.Where(A =>
                                                                    A.MEISAI_NO == dstDetail.MEISAI_NO &&
                                                                    A.KARI_MEISAI_NO == dstDetail.KARI_MEISAI_NO &&
                                                                    A.MOTO_TEI_KBN == dstDetail.MOTO_TEI_KBN
                                                                    ).OrderBy(A => A.DISP_NO).ToArray();

                    //今のモデルから削除する（更新用のモデルは明細連動にあたって新しく用意する）
                    foreach (var model in dstTkyoViewLst)
                    {
                        // Detaching the handler before removal keeps the discarded entries from
                        // raising UdtTekiyo_PropertyChanged later.
                        model.PropertyChanged -= UdtTekiyo_PropertyChanged;
                        MeisaiData.MeisaiTekiyoList.Remove(model);
                    }

                    //該当の摘要列が表示されているか
                    string srch = "__TEKIYO_NM__" + dstDetail.MOTO_TEI_KBN;

                    //摘要列が見えているか
                    if (isShowSpreadColumn(sView, srch))
                    {
                        //連動対象が表示中なら単純にモデルを上書き
                        int MototeiKbn = (int)dstDetail.MOTO_TEI_KBN;

                        // When the target's column is visible, each row view model's target-kind
                        // entry is overwritten in place from the same row's source-kind entry.
                        foreach (var mview in sViewLst)
                        {
                            // 摘要欄はその他しか対応していない為、
                            // 新規登録の場合も
                            // ここで数値を参照しても問題ないらしい（集計欄ではエラーが発生したりしていた…）
                            sMtskTkyoView = mview.MeisaiTekiyo[srcMototei];
                            dMtskTkyoView = mview.MeisaiTekiyo[MototeiKbn];

                            // Only keys, display order, text and update code are copied.
                            // MOTO_TEI_KBN is not copied, so the entry keeps the target's kind.
                            dMtskTkyoView.BUKEN_NO = sMtskTkyoView.BUKEN_NO;
                            dMtskTkyoView.MEISAI_NO = sMtskTkyoView.MEISAI_NO;
                            dMtskTkyoView.KARI_MEISAI_NO = sMtskTkyoView.KARI_MEISAI_NO;
                            dMtskTkyoView.DISP_NO = sMtskTkyoView.DISP_NO;
                            dMtskTkyoView.TEKIYO_NM = sMtskTkyoView.TEKIYO_NM;
                            dMtskTkyoView.UPDATE_CD = sMtskTkyoView.UPDATE_CD;

                            // Entries still marked "N" get no handler and are not put back into
                            // the list.
                            if (dMtskTkyoView.UPDATE_CD != "N")
                            {
                                // ここでPropertyChangedイベントを付け直す
                                dMtskTkyoView.PropertyChanged -= UdtTekiyo_PropertyChanged;
                                // Removing the handler before adding it keeps exactly one
                                // subscription, even if the handler was already attached.
                                dMtskTkyoView.PropertyChanged += UdtTekiyo_PropertyChanged;

                                // The Contains check stops the same instance from being added
                                // twice when it was not among the removed entries.
                                if (!MeisaiData.MeisaiTekiyoList.Contains(dMtskTkyoView))
                                {
                                    MeisaiData.MeisaiTekiyoList.Add(dMtskTkyoView);
                                }
                            }
                        }

                        // フラグを戻しておく
                        TekiyoPropertyChangeCancel = false;
                    }
                    else
                    {
                        //見えていなかったらモデルに追加
                        foreach (var SrcMtskTkyoView in srcTekiyoView)
                        {
                            //格納用インスタンス生成
                            dMtskTkyoView = CommonUtility.DeepCopy(SrcMtskTkyoView);
                            // When the column is hidden, each source entry is deep-copied so the
                            // target does not share the source's instance. The copy is retagged
                            // with the target's kind and appended in grid row order.
                            dMtskTkyoView.MOTO_TEI_KBN = dstDetail.MOTO_TEI_KBN;

                            //明細摘要に移行
                            MeisaiData.MeisaiTekiyoList.Add(dMtskTkyoView);
                        }
                    }

                    //表示用明細追加項目更新（ジャンプ用）
                    dstDetail.JUZOKU_GYOSU = srcDetail.JUZOKU_GYOSU;
                    // The attached line count and the summary start kind also follow the source
                    // detail.
                    dstDetail.TEKIYO_KAISHI_KBN = srcDetail.TEKIYO_KAISHI_KBN;
                }

                #region 集計欄との対策とマージ：旧１→都度変換　２→レコード更新　３→UI更新
                // Every spread column whose name contains this key is a summary column, and its
                // header name yields the kind used below.
                string keyTekiyo = "__TEKIYO_NM__";

                //摘要ビューモデルの区分リストを取り出す
                int[] tekiyoModelMototeiLst = sView.Columns.Where(A => A.Name.Contains(keyTekiyo))
                                                .Select(A => E010_MitsumoriCommon.GetColumnHeaderInfo(A.Name).MototeiKbn.Value).ToArray();

                //並び替え用にループ
                for (int i = sViewLst.Count(); i > 1; i -= 2)
                {
                    // Pairs are taken from the end, two rows at a time. For example, with 5 view
                    // models, i=5 gives elements 3 and 4, and i=3 gives 1 and 2. Element 0 is left
                    // unpaired.
                    var upView = sViewLst.ElementAt(i - 2);
                    var dnView = sViewLst.ElementAt(i - 1);

                    //変更前に初期化
                    bool enable = true;

                    //管理行種別が"T"の場合
                    if (dnView.KanriRowType == "T")
                    {
                        //集計欄連動してない摘要欄が存在するかチェック
                        foreach (var mototei in tekiyoModelMototeiLst)
                        {
                            //該当らしきものがあるかな
                            int uCount = upView.MeisaiTekiyo.Where(A => A.Key == mototei &&
                                                                        A.Value.UPDATE_CD != "N")
                                                                            .Count();


                            int dCount = dnView.MeisaiTekiyo.Where(A => A.Key == mototei &&
                                                                        A.Value.UPDATE_CD != "N")
                                                                            .Count();

                            // If either row of the pair has a non-"N" entry for any visible
                            // summary kind, the pair is kept.
                            if (uCount > 0 || dCount > 0)
                            {
                                enable = false;
                                break;
                            }
                        }

                        // The pair is removed only when its lower row is of type "T" and holds no
                        // registered summary entry in any visible column.
                        if (enable)
                        {
                            //旧項目クリア（イベント通知を死なせておかないと前のセルが新規になることがあり、エラーとなる為）
                            foreach (var model in dnView.MeisaiTekiyo.Values)
                            {
                                // The handlers on both rows are detached before the rows are
                                // removed, so their entries raise no events afterwards.
                                model.PropertyChanged -= UdtTekiyo_PropertyChanged;
                            }

                            foreach (var model in upView.MeisaiTekiyo.Values)
                            {
                                model.PropertyChanged -= UdtTekiyo_PropertyChanged;
                            }
                            //モデルから削除
                            MeisaiView.Remove(dnView);
                            MeisaiView.Remove(upView);
                        }
                    }
                }
                #endregion
                //Spreadの再描画
                Panel.SetSpreadDesign();
            }
            finally
            {
                // Both flags are cleared here as well as earlier in the loop, so later edits raise
                // summary events and calculations normally again.
                TekiyoPropertyChangeCancel = false;
                MitsumoriCalc.TekiyoRendoCancelFlg = false;
            }
        }
        #endregion
    }
}
