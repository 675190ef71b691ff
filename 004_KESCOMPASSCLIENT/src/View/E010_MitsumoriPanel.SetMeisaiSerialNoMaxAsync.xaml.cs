/*
 * Merges detail records returned by getMeisaiInitDataReplaceAsync for one detail entry into the
 * panel's MeisaiData collections. The request carries that entry. When both local Kohi and Ishiki
 * lists are empty, it also carries a flag and BukenNo, so the reply's existing lists are loaded
 * first. Returned records that have MEISAI_NO or KARI_MEISAI_NO are matched to the local records
 * picked by the entry's IsExistKohi and IsExistIshiki predicates: Kohi records by SERIAL_NO and
 * Ishiki records by MOTO_TEI_KBN. Matched local records are swapped for returned ones, and
 * unmatched local records are removed or marked "D", with update codes chosen by whether the entry
 * has KARI_MEISAI_NO or MEISAI_NO. Kohi changes are also copied onto the MeisaiDetailList row with
 * the same SERIAL_NO.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// 標準科目シートの標準科目の標準科目区分ごとの明細シリアル番号最大値更新
        /// </summary>
        /// <param name="udtInf">明細情報</param>
        private async Task<bool> SetMeisaiSerialNoMaxAsync(UdtIOMeisaiInf udtInf)
        {
            // ExistDataFlg starts false, so by default the reply's existing lists are ignored and
            // the merge works against the current local lists.
            var prm = new WsMeisaiInitReplacePrm
            {
                MeisaiInfList = new List<UdtIOMeisaiInf> { udtInf },
                ExistDataFlg = false
            };

            // 取得したDataをすべて入替
            if (this.MeisaiData.KohiDetailList.Count == 0 && this.MeisaiData.IshikiDetailList.Count == 0)
            {
                // Set only when both local lists are empty; after the call the flag is read back
                // to load the reply's existing Kohi and Ishiki lists before merging.
                prm.ExistDataFlg = true;
                prm.BukenNo = BukenInfo.BUKEN_NO;
            }

            // 親内訳について
            prm.OyaUchiwakeInf = DataControl.MeisaiData.OyaUchiwakeList.First();
            // The request is sent with the first entry of DataControl.MeisaiData.OyaUchiwakeList;
            // First throws if that list is empty, so no request is made in that case.
            var rt = await this.getMeisaiInitDataReplaceAsync(prm);

            if (rt == null)
            {
                // A null reply leaves every local list untouched and the method returns false.
                MessageBox.Show(this.Win, Message.EZ999_011, Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                return false;
            }

            if (prm.ExistDataFlg == true)
            {
                // The reply lists are wrapped in new ObservableCollection instances, so the
                // collection objects themselves are replaced, not refilled.
                this.MeisaiData.KohiDetailList = new ObservableCollection<UdtIOKohiDetail>(rt.ExistingKohiDetailList);
                this.MeisaiData.IshikiDetailList = new ObservableCollection<UdtIOIshikiDetail>(rt.ExistingIshikiDetailList);
            }

            // 広域工事科目未登録部分
            var newKohiList = rt.KohiDetailList.Where(A => A.MEISAI_NO != null || A.KARI_MEISAI_NO != null).ToList();
            // Returned records with neither MEISAI_NO nor KARI_MEISAI_NO are dropped here and
            // never reach the local lists.
            var newIshikiList = rt.IshikiDetailList.Where(A => A.MEISAI_NO != null || A.KARI_MEISAI_NO != null).ToList();

            // 既存工事科目未登録部分
            var oldKohiList = this.MeisaiData.KohiDetailList.Where(udtInf.IsExistKohi).ToList();
            // Both selections are materialized with ToList so the loops below can remove from and
            // add to KohiDetailList and IshikiDetailList without enumerating a collection while it
            // changes.
            var oldIshikiList = this.MeisaiData.IshikiDetailList.Where(udtInf.IsExistIshiki).ToList();

            // 新規補助科目更新有無
            var newKohiEnumerable = oldKohiList.SelectMany(a => newKohiList.Where(b => b.SERIAL_NO == a.SERIAL_NO).DefaultIfEmpty(), (A, B) => new { A, B })
                                               .Where(a => a.B == null)
                                               .Select(a => a.A).ToList();

            // 新規工事科目更新有無
            var newIshikiEnumerable = oldIshikiList.SelectMany(a => newIshikiList.Where(b => b.MOTO_TEI_KBN == a.MOTO_TEI_KBN).DefaultIfEmpty(), (A, B) => new { A, B })
                                                   .Where(a => a.B == null)
                                                   .Select(a => a.A).ToList();

            // Each new record comes once, with the old record of the same key (to replace) or null.
            var newKohiEnumerableCross = newKohiList.SelectMany(a => oldKohiList.Where(b => b.SERIAL_NO == a.SERIAL_NO).DefaultIfEmpty(), (A, B) => new { NewRec = A, OldRec = B }).ToList();
            // The unmatched sets above are left anti-joins: DefaultIfEmpty yields null only for an
            // old record with no new record of the same key. For example, old Kohi SERIAL_NO 1 and
            // 2 with new 2 and 3 give unmatched [old 1] and the cross pairs (new 2, old 2) and
            // (new 3, null).
            var newIshikiEnumerableCross = newIshikiList.SelectMany(a => oldIshikiList.Where(b => b.MOTO_TEI_KBN == a.MOTO_TEI_KBN).DefaultIfEmpty(), (A, B) => new { NewRec = A, OldRec = B }).ToList();

            // 内容に変更があった場合
            if (udtInf.KARI_MEISAI_NO.HasValue)
            {
                // 既存補助科目は削除、追加
                foreach (var delKohi in newKohiEnumerable)
                {
                    // In this branch unmatched old Kohi records are dropped outright; in the
                    // example above old 1 is removed and its detail row loses its codes.
                    this.MeisaiData.KohiDetailList.Remove(delKohi);
                    // Only the first detail row with that SERIAL_NO is cleared; if none exists,
                    // the Kohi record is still removed.
                    var newMeisai = MeisaiData.MeisaiDetailList.Where(A => A.SERIAL_NO == delKohi.SERIAL_NO).FirstOrDefault();
                    if (newMeisai != null)
                    {
                        newMeisai.KOHI_MEISHO_CD = null;
                        newMeisai.KOHI_TEKIYO_CD = null;
                        newMeisai.BUGAKARI = null;
                    }
                }

                foreach (var kohi in newKohiEnumerableCross)
                {
                    // 既存補助科目は置換、公共工事補助科目は追加
                    if (kohi.OldRec != null)
                    {
                        this.MeisaiData.KohiDetailList.Remove(kohi.OldRec);
                    }

                    // Every record added here gets "I", whether it replaces an old record or has
                    // no match.
                    kohi.NewRec.UPDATE_CD = "I";
                    this.MeisaiData.KohiDetailList.Add(kohi.NewRec);

                    // The matching detail row takes the new record's MEISHO_CD, TEKIYO_CD and
                    // BUGAKARI, so the row and the Kohi list carry the same codes.
                    var delMeisai = MeisaiData.MeisaiDetailList.Where(A => A.SERIAL_NO == kohi.NewRec.SERIAL_NO).FirstOrDefault();
                    if (delMeisai != null)
                    {
                        delMeisai.KOHI_MEISHO_CD = kohi.NewRec.MEISHO_CD;
                        delMeisai.KOHI_TEKIYO_CD = kohi.NewRec.TEKIYO_CD;
                        delMeisai.BUGAKARI = kohi.NewRec.BUGAKARI;
                    }
                }

                // 既存工事科目は削除、工事科目は追加
                foreach (var ishiki in newIshikiEnumerable)
                {
                    // Ishiki records have no detail-row fields to clear, so unmatched ones are
                    // only removed.
                    this.MeisaiData.IshikiDetailList.Remove(ishiki);
                }

                foreach (var ishiki in newIshikiEnumerableCross)
                {
                    // 既存工事科目は置換、広域工事科目は追加
                    if (ishiki.OldRec != null)
                    {
                        this.MeisaiData.IshikiDetailList.Remove(ishiki.OldRec);
                    }

                    ishiki.NewRec.UPDATE_CD = "I";
                    this.MeisaiData.IshikiDetailList.Add(ishiki.NewRec);
                }
            }
            // 内容に変更なしの場合
            else if (udtInf.MEISAI_NO.HasValue)
            {
                // 既存補助科目は2重登録、広域は追加
                foreach (var delKohi in newKohiEnumerable)
                {
                    // 入力完了時使用
                    delKohi.UPDATE_CD = "D";
                    // Unlike the KARI_MEISAI_NO branch, the unmatched record stays in
                    // KohiDetailList marked "D", and only its detail row is cleared.
                    var newMeisai = MeisaiData.MeisaiDetailList.Where(A => A.SERIAL_NO == delKohi.SERIAL_NO).FirstOrDefault();
                    if (newMeisai != null)
                    {
                        newMeisai.KOHI_MEISHO_CD = null;
                        newMeisai.KOHI_TEKIYO_CD = null;
                        newMeisai.BUGAKARI = null;
                    }
                }

                foreach (var kohi in newKohiEnumerableCross)
                {
                    // 新規補助科目は置換、公共工事補助科目は追加
                    if (kohi.OldRec != null)
                    {
                        this.MeisaiData.KohiDetailList.Remove(kohi.OldRec);
                    }

                    // Replacements in this branch are marked "U" rather than "I".
                    kohi.NewRec.UPDATE_CD = "U";
                    this.MeisaiData.KohiDetailList.Add(kohi.NewRec);

                    var delMeisai = MeisaiData.MeisaiDetailList.Where(A => A.SERIAL_NO == kohi.NewRec.SERIAL_NO).FirstOrDefault();
                    if (delMeisai != null)
                    {
                        delMeisai.KOHI_MEISHO_CD = kohi.NewRec.MEISHO_CD;
                        delMeisai.KOHI_TEKIYO_CD = kohi.NewRec.TEKIYO_CD;
                        delMeisai.BUGAKARI = kohi.NewRec.BUGAKARI;
                    }
                }

                // 既存工事科目は削除、工事科目は追加
                foreach (var ishiki in newIshikiEnumerable)
                {
                    // Unmatched Ishiki records stay in the list marked "D" instead of being
                    // removed.
                    ishiki.UPDATE_CD = "D";
                }

                foreach (var ishiki in newIshikiEnumerableCross)
                {
                    // 既存工事科目は置換、広域工事科目は追加
                    if (ishiki.OldRec != null)
                    {
                        this.MeisaiData.IshikiDetailList.Remove(ishiki.OldRec);
                    }

                    ishiki.NewRec.UPDATE_CD = "U";
                    this.MeisaiData.IshikiDetailList.Add(ishiki.NewRec);
                }
            }
            // Also reached when udtInf has neither KARI_MEISAI_NO nor MEISAI_NO; then the lists
            // may only have been reloaded from the reply, and no merge runs.
            return true;
        }
    }
}
