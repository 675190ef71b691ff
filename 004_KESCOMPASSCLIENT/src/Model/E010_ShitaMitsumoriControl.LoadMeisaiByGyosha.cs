/*
 * Adds missing detail rows for trade categories after a batch trade update or an insertion, then
 * saves. It first builds a map from each line item's MEISAI_NO to the MOTO_TEI_KBN values it
 * needs. Those values come from three sources: trades in GyoshaList with no matching GYOSHU_CD and
 * GYOSHU_NO among a line item's detail rows, line items with no detail rows at all, and, when
 * gyoshaInf has UPDATE_CD "I", the gyoshaInf trade for every line item. For each mapped pair it
 * deep-copies a template row from makeMeisaiView, sets its rates and UPDATE_CD, and appends it to
 * a copy of GyoshaMeisaiDetailList, which then replaces the field. The panel is saved by overwrite
 * unless it is read-only, and the save result is returned; false is returned when nothing was
 * queued or the panel is read-only.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 工種一括更新・組込み時の明細更新処理のコードビハインドです。
    /// </summary>
    public partial class E010_ShitaMitsumoriControl
    {
        #region private enum
        /// <summary>
        /// 工種下見積率 区分（フォーム）
        /// </summary>
        private enum GYOSYA_KAKERITSU_KBN
        {
            /// <summary>
            /// 工種下見積
            /// </summary>
            GYOSHA_TN = 0,
            /// <summary>
            /// 定めた経費率1
            /// </summary>
            KEIHI_RT_TN = 1,
            /// <summary>
            /// 定めた期待掛け率1
            /// </summary>
            KIBO_KAKE_RT_TN = 2,
            /// <summary>
            /// 定めた査定掛け率1
            /// </summary>
            SATEI_KAKE_RT_TN = 3
        }
        #endregion

        #region public method

        /// <summary>
        /// 工種一括更新および組込の際の明細更新処理
        /// </summary>
        /// <param name="prmKeihiRt">定めた経費率</param>
        /// <param name="prmKiboRt">定めた期待掛け率</param>
        /// <param name="prmSateiRt">定めた査定掛け率</param>
        /// <param name="gyoshaInf">工種情報ビュー</param>
        public async Task<bool> LoadMeisaiByGyosha(decimal? prmKeihiRt, decimal? prmKiboRt, decimal? prmSateiRt, UdtShitamitsumoriGyoshaInf gyoshaInf)
        {
            // 工種一括更新が行われたかを判定するフラグ
            bool gyoshaKoshin = false;

            // 基本情報、明細情報において存在する年月情報、工種情報の値をDictionaryで保持
            Dictionary<long?, List<int?>> tmpDic = new Dictionary<long?, List<int?>>();

            // 工種情報を格納
            var arry = GyoshaList.Where((i) =>
                {
                    // Keeps only trades whose MEISAI_NO belongs to a current line item; the
                    // comparison is on nullable longs, so a null MEISAI_NO matches only a line
                    // item whose MEISAI_NO is also null.
                    return MeisaiInfList.Select(x => x.MEISAI_NO).Contains(i.MEISAI_NO);
                }).ToArray();

            // Line items with no detail row at all never appear among the groups below, so each
            // trade in arry is added to them separately through this list.
            List<long?> nengetsuExcept = new List<long?>();

            foreach (var item in MeisaiInfList)
            {
                if (!GyoshaMeisaiDetailList.Any(i => i.MEISAI_NO == item.MEISAI_NO))
                    nengetsuExcept.Add(item.MEISAI_NO);
            }

            // Each filtered trade is checked against every line item's detail group, not only the
            // group with its own MEISAI_NO, so a trade missing from several line items is queued
            // for each of them.
            foreach (var gyosha in arry)
            {
                // グループ分け
                // GyoshaMeisaiDetailListから検索
                foreach (var tmp in GyoshaMeisaiDetailList.GroupBy((i) => i.MEISAI_NO))
                {
                    // 存在しないか?
                    if (!tmp.Where((i) =>
                        {
                            // A trade counts as present only when one detail row matches both
                            // GYOSHU_CD and GYOSHU_NO; the same code with a different number still
                            // counts as missing.
                            return (i.GYOSHU_CD == gyosha.GYOSHU_CD) && (i.GYOSHU_NO == gyosha.GYOSHU_NO);
                        }).Any())
                    {
                        // Dictionaryを作成
                        // 存在するKeyであれば、list<int>に工種情報を追加
                        if (tmpDic.ContainsKey(tmp.First().MEISAI_NO))
                        {
                            // tmp.First() cannot fail because GroupBy never yields an empty group,
                            // and every row in the group shares this MEISAI_NO.
                            tmpDic[tmp.First().MEISAI_NO].Add(gyosha.MOTO_TEI_KBN);
                        }
                        // 存在しないKeyであれば、新規追加
                        else
                        {
                            tmpDic.Add(tmp.First().MEISAI_NO, new List<int?> { gyosha.MOTO_TEI_KBN });
                        }
                    }
                }

                if (nengetsuExcept.Any())
                {
                    foreach (var item in nengetsuExcept)
                    {
                        // Dictionaryを作成
                        // 存在するKeyであれば、list<int>に工種情報を追加
                        if (tmpDic.ContainsKey(item))
                        {
                            tmpDic[item].Add(gyosha.MOTO_TEI_KBN);
                        }
                        // 存在しないKeyであれば、新規追加
                        else
                        {
                            tmpDic.Add(item, new List<int?> { gyosha.MOTO_TEI_KBN });
                        }
                    }
                }
            }

            // 登録して新規基本（プロジェクト）の場合、工種の編集明細の判定
            if (gyoshaInf != null && gyoshaInf.UPDATE_CD == "I")
            {
                var tmpMeisaiNo = MeisaiInfList.Select(i => i.MEISAI_NO);

                // For a newly inserted trade, every line item in MeisaiInfList gets that trade's
                // MOTO_TEI_KBN queued.
                foreach (var item in tmpMeisaiNo)
                {
                    // Dictionaryを作成
                    // 存在するKeyであれば、list<int>に工種情報を追加
                    if (tmpDic.ContainsKey(item))
                    {
                        tmpDic[item].Add(gyoshaInf.MOTO_TEI_KBN);
                    }
                    // 存在しないKeyであれば、新規追加
                    else
                    {
                        tmpDic.Add(item, new List<int?> { gyoshaInf.MOTO_TEI_KBN });
                    }
                }
            }

            // 工種区分が存在／追加された年月がある場合
            if (tmpDic.Any())
            {
                // Viewのインスタンス作成
                // 明細Viewが存在しない場合作成する
                if (MeisaiViewDetailOnly == null)
                {
                    // Builds the detail view on first use, before rows are generated from it
                    // below.
                    MakeMeisaiView();
                }

                // 明細情報コピー
                List<UdtIOMeisaiDetail> tmpList = new List<UdtIOMeisaiDetail>(GyoshaMeisaiDetailList);

                // Dictionaryのループ
                foreach (var dicElement in tmpDic)
                {
                    // 基本情報の年月情報 取得
                    var keys = MeisaiInfList.Where((i) =>
                        {
                            // Keys taken from detail groups whose MEISAI_NO is not in
                            // MeisaiInfList find no match here and add no rows.
                            return dicElement.Key == i.MEISAI_NO;
                        }).FirstOrDefault();

                    // 基本情報の年月情報 = Dictionaryのキーの年月情報
                    if (keys != null)
                    {
                        // 年月情報と工種情報が紐づいた明細情報の作成
                        var tmpViewLst = makeMeisaiView(keys);

                        // key(年月情報)に含まれるそれぞれの工種区分
                        foreach (var listItem in dicElement.Value)
                        {
                            // 初期値
                            decimal? keihiRt = 1;
                            // All three rates start at 1 and change only for the trade being
                            // inserted through gyoshaInf; every other queued trade gets a row with
                            // rates of 1.
                            decimal? kiboRt = 1;
                            decimal? sateiRt = 1;

                            // 一括更新の場合
                            if (gyoshaInf != null)
                            {
                                // 実行ボタンを押した工種区分
                                var gyoshaInfMotoTeiKbn = gyoshaInf.MOTO_TEI_KBN;

                                // 該当工種の明細行のみを入力した経費率、期待掛け率、査定掛け率に変更する
                                if (gyoshaInfMotoTeiKbn == listItem 
                                 && gyoshaInf.UPDATE_CD == "I")
                                {
                                    // Only supplied rates replace the default; e.g. prmKeihiRt 0.9
                                    // with prmKiboRt and prmSateiRt null gives rates 0.9, 1 and 1.
                                    if (prmKeihiRt.HasValue)
                                    {
                                        keihiRt = prmKeihiRt;
                                    }
                                    if (prmKiboRt.HasValue)
                                    {
                                        kiboRt = prmKiboRt;
                                    }
                                    if (prmSateiRt.HasValue)
                                    {
                                        sateiRt = prmSateiRt;
                                    }
                                }
                            }

                            // 年月情報と工種情報が紐づいた明細情報
                            var viewMeisai = tmpViewLst.FirstOrDefault();
                            // Only the first view entry serves as the template; when
                            // makeMeisaiView returns none, no row is added for this trade.
                            if (viewMeisai != null)
                            {
                                // GyoshaDetail is indexed by the MOTO_TEI_KBN value, and the row
                                // is deep-copied so the edits below leave the view's template
                                // unchanged; listItem.Value throws if that value is null.
                                UdtIOMeisaiDetail tmpmeisaiInf = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(viewMeisai.GyoshaDetail[listItem.Value]);
                                // Marks the copy with UPDATE_CD "I", the same code this method
                                // treats as an insertion when it reads gyoshaInf.
                                tmpmeisaiInf.UPDATE_CD                  = "I";
                                tmpmeisaiInf.KEIHI_RT              = keihiRt;
                                tmpmeisaiInf.KIBO_KAKE_RT          = kiboRt;
                                tmpmeisaiInf.SATEI_KAKE_RT         = sateiRt;
                                // Under option code I, the rounding code comes from the first
                                // BukenSetei entry of the panel's initial data; First throws if
                                // that list is empty.
                                if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.I)
                                {
                                    // 査定単価端数調整コードにデフォルトの査定単価端数調整コードをセットする
                                    tmpmeisaiInf.SATEI_TN_HASU_CHOSEI_CD = Panel.BukenInitData.BukenSetei.First().DEFAULT_SATEI_TN_HASU_CHOSEI_CD;
                                }

                                tmpList.Add(tmpmeisaiInf);
                            }
                        }
                    }
                }
                // The field is replaced by the copy, which holds the original rows followed by
                // every new one.
                GyoshaMeisaiDetailList = tmpList;

                // 読取専用時は保存を行なわない
                if (Panel.IsReadOnly) return gyoshaKoshin;

                // Saves with the whole updated list in place; the returned flag becomes the
                // method's result.
                var result = await Panel.SaveByOverWrite();
                
                gyoshaKoshin = result;
            }
            // Still false here when no trade was queued.
            return gyoshaKoshin;
        }

        #endregion
    }
}
