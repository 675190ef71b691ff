/*
 * Keeps the dependent fields of projectInf in step with whichever field just changed, by handling
 * its PropertyChanged event inside the project update window. Every change sets updateFlg. The
 * property name is then matched against a series of separate if blocks, so one event can run more
 * than one block: a KENCHIKU_MENSEKI change runs two. Floor, building and basement area edits are
 * copied or subtracted into the summary calculation areas. Edits to any summary area or material
 * quantity recompute the per-area and per-concrete ratios of the whole-building, basement and
 * above-ground groups of summary sets 1 and 2. Remark edits can clear a day value, and a
 * SOKATSU_KANMIN_NM edit looks its code up in kanminKbnList.
 */
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using IG_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C030_010_BukenUpdateN.xaml の相互作用ロジック
    /// </summary>
    public partial class C030_010_BukenUpdateN : KXamRibbonWindow
    {
        /// <summary>
        /// Runs for every property change reported by projectInf, whichever field raised it. It
        /// returns nothing and works only by assigning other projectInf properties, so a new
        /// dependent field needs another PropertyName check here. The checks are separate ifs
        /// rather than else-ifs, so their order matters only where one property name matches more
        /// than one block.
        /// </summary>
        private void projectInf_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {// 物件情報の変更理由
            // Set before any name check, so a change to a property that no block below handles
            // still marks the project as modified.
            updateFlg = true;

            // A new floor area becomes the whole-building calculation area of summary set 1, and
            // the above-ground calculation area is rederived from it. Summary set 2 has no such
            // link to the floor area.
            if (e.PropertyName == CommonUtility.GetPropertyName(() => projectInf.NOBEYUKA_MENSEKI))//「延床面積(㎡)」
            {//総括図面情報の再設計時の連動内容の変更に伴う処理追加
                //総括図面情報「敷地面積」を連動する
                projectInf.SOKATSU_KEISANMENSEKI_1 = projectInf.NOBEYUKA_MENSEKI;
                // Lifted nullable subtraction: if either operand is null the result is null, not
                // zero. Example: floor area 1200 and basement calculation area 200 give an
                // above-ground area of 1000. The basement value used is whatever
                // SOKATSU_KEISANCHIKAMENSEKI_1 holds at this moment.
                projectInf.SOKATSU_KEISANCHIJOMENSEKI_1 = projectInf.NOBEYUKA_MENSEKI - projectInf.SOKATSU_KEISANCHIKAMENSEKI_1;

            }

            // Building area and site area changes share this block because the outside area is
            // derived from both.
            if (e.PropertyName == CommonUtility.GetPropertyName(() => projectInf.KENCHIKU_MENSEKI) ||//「建築面積(m2)」
                e.PropertyName == CommonUtility.GetPropertyName(() => projectInf.SHIKICHI_MENSEKI))//「敷地面積(㎡)」
            {//総括図帆情報「場外面積」自動計算対応

                // The ?? keeps any value already present, including 0, and fills only an empty
                // outside area. Example: with site 500 and building 300 a null field becomes 200.
                // After that, later area edits leave it unchanged until it is cleared again. If
                // either area is still null, the fill-in is null too, so the field stays empty
                // until both areas are known.
                projectInf.SOKATSU_GAIKO_MENSEKI = projectInf.SOKATSU_GAIKO_MENSEKI ?? (projectInf.SHIKICHI_MENSEKI - projectInf.KENCHIKU_MENSEKI);
            }

            // A KENCHIKU_MENSEKI event also runs this block, right after the outside-area block
            // above has run for the same event.
            if (e.PropertyName == CommonUtility.GetPropertyName(() => projectInf.KENCHIKU_MENSEKI))//「建築面積(m2)」
            {//総括図面情報の仕様変更対応
                // The building area stands in for the basement calculation area only while no
                // basement area is entered. An entered basement area takes precedence and is
                // copied by the next block instead.
                if (projectInf.SOKATSU_CHIKA_MENSEKI == null)
                {
                    projectInf.SOKATSU_KEISANCHIKAMENSEKI_1 = projectInf.KENCHIKU_MENSEKI;
                }
            }

            #region 03.16.00 総括図面情報の再設計に伴う処理追加
            if (e.PropertyName == CommonUtility.GetPropertyName(() => projectInf.SOKATSU_CHIKA_MENSEKI))//「地下面積(㎡)」
            {
                // Copied without a check, so clearing the basement area also clears the basement
                // calculation area. The building area is copied back in only on the next
                // KENCHIKU_MENSEKI change.
                projectInf.SOKATSU_KEISANCHIKAMENSEKI_1 = projectInf.SOKATSU_CHIKA_MENSEKI;
            }


            // The start-date remark and the start day are tied: the day is kept only while the
            // remark equals Display.TXT_NICHI.
            if (e.PropertyName == CommonUtility.GetPropertyName(() => projectInf.CHAKO_NENGAPI_BIKO))// 2:着工年月日備考
            {
                // Any other remark, including null, fails this comparison, so the stored start day
                // is discarded.
                if (Display.TXT_NICHI != projectInf.CHAKO_NENGAPI_BIKO)
                {// 着工日は'日'
                    projectInf.CHAKO_NICHI = null;

                }

            }

            // Same rule as the start date, applied to the completion remark and the completion
            // day.
            if (e.PropertyName == CommonUtility.GetPropertyName(() => projectInf.KANSEI_NENGAPI_BIKO))// 2:竣工年月日備考
            {
                if (Display.TXT_NICHI != projectInf.KANSEI_NENGAPI_BIKO)
                {// 竣工日は'日'
                    projectInf.KANSEI_NICHI = null;

                }

            }
            #endregion

            //ここから「総括図面情報」自動計算対応
            if (e.PropertyName == CommonUtility.GetPropertyName(() => projectInf.SOKATSU_KEISANMENSEKI_1))//総括図面情報「計算面積(㎡)」
            {
                // This guard pattern is shared by every ratio block below. A null or zero divisor
                // clears the results instead of dividing, so no division by zero occurs. A null
                // quantity passes the guard but still yields null through lifted division.
                if (projectInf.SOKATSU_KEISANMENSEKI_1 != null && 0 != projectInf.SOKATSU_KEISANMENSEKI_1)//0又はnullだったら自動計算しない
                {
                    // Changing the calculation area recomputes all four per-area ratios of set 1
                    // at once, because they all share this divisor. Example: concrete 3600 over
                    // area 1200 gives 3.
                    projectInf.SOKATSU_ZENTAI_CONCRETE_PERMENSEKI_1  = projectInf.SOKATSU_ZENTAI_SURYO_CONCRETE_1 / projectInf.SOKATSU_KEISANMENSEKI_1;//総括図面情報「数量-(全体)「コンクリート杭」」
                    projectInf.SOKATSU_ZENTAI_KATAWAKU_PERMENSEKI_1 = projectInf.SOKATSU_ZENTAI_SURYO_KATAWAKU_1 / projectInf.SOKATSU_KEISANMENSEKI_1;//総括図面情報「数量-(全体)「型枠」」
                    // Rebar and steel ratios are multiplied by 1000 after dividing, unlike
                    // concrete and formwork. Example: rebar 120 over area 2400 gives 0.05, which
                    // becomes 50.
                    projectInf.SOKATSU_ZENTAI_TEKIN_PERMENSEKI_1 = projectInf.SOKATSU_ZENTAI_SURYO_TEKIN_1 / projectInf.SOKATSU_KEISANMENSEKI_1 * 1000; //総括図面情報「数量-(全体)「鉄筋」」
                    projectInf.SOKATSU_ZENTAI_TEKOTSU_PERMENSEKI_1 = projectInf.SOKATSU_ZENTAI_SURYO_TEKOTSU_1 / projectInf.SOKATSU_KEISANMENSEKI_1 * 1000;//総括図面情報「数量-(全体)「鉄骨」」
                }
                else
                {
                    // Clearing all four ratios prevents them from showing values computed against
                    // an earlier, nonzero area.
                    projectInf.SOKATSU_ZENTAI_CONCRETE_PERMENSEKI_1 = null;//総括図面情報「数量-(全体)「コンクリート杭」」
                    projectInf.SOKATSU_ZENTAI_KATAWAKU_PERMENSEKI_1 = null;//総括図面情報「数量-(全体)「型枠」」
                    projectInf.SOKATSU_ZENTAI_TEKIN_PERMENSEKI_1 = null;//総括図面情報「数量-(全体)「鉄筋」」
                    projectInf.SOKATSU_ZENTAI_TEKOTSU_PERMENSEKI_1 = null;//総括図面情報「数量-(全体)「鉄骨」」
                }
            }

            // The concrete quantity is both the numerator of its own per-area ratio and the
            // divisor of every per-concrete ratio, so this block refreshes both kinds.
            if (e.PropertyName == CommonUtility.GetPropertyName(() => projectInf.SOKATSU_ZENTAI_SURYO_CONCRETE_1))//総括図面情報「数量-(全体)「コンクリート杭」」
            {   
                // Same null-or-zero area guard as the calculation area block, applied to the
                // concrete per-area ratio only.
                if(projectInf.SOKATSU_KEISANMENSEKI_1 != null && 0 != projectInf.SOKATSU_KEISANMENSEKI_1)//0又はnullだったら自動計算しない
                {
                    projectInf.SOKATSU_ZENTAI_CONCRETE_PERMENSEKI_1
                        = projectInf.SOKATSU_ZENTAI_SURYO_CONCRETE_1 / projectInf.SOKATSU_KEISANMENSEKI_1;//総括図面情報「数量-(全体)「コンクリート杭」」
                }
                else
                {
                    projectInf.SOKATSU_ZENTAI_CONCRETE_PERMENSEKI_1 = null;//総括図面情報「数量-(全体)「コンクリート杭」」
                }
                
                // This second guard is on the concrete quantity itself, because it is the divisor
                // of the per-concrete ratios. A null or zero concrete value clears all three
                // per-concrete ratios.
                if (projectInf.SOKATSU_ZENTAI_SURYO_CONCRETE_1 != null && 0 != projectInf.SOKATSU_ZENTAI_SURYO_CONCRETE_1)//0又はnullだったら自動計算しない
                {
                    projectInf.SOKATSU_ZENTAI_KATAWAKU_PERCONCRETE_1
                        = projectInf.SOKATSU_ZENTAI_SURYO_KATAWAKU_1 / projectInf.SOKATSU_ZENTAI_SURYO_CONCRETE_1;//総括図面情報「数量-(全体)「型枠」」
                    // Per-concrete rebar and steel use the same ×1000 scale. Example: rebar 90
                    // over concrete 600 gives 0.15, which becomes 150.
                    projectInf.SOKATSU_ZENTAI_TEKIN_PERCONCRETE_1
                        = projectInf.SOKATSU_ZENTAI_SURYO_TEKIN_1 / projectInf.SOKATSU_ZENTAI_SURYO_CONCRETE_1 * 1000;//総括図面情報「数量-(全体)「鉄筋」」
                    projectInf.SOKATSU_ZENTAI_TEKOTSU_PERCONCRETE_1
                        = projectInf.SOKATSU_ZENTAI_SURYO_TEKOTSU_1 / projectInf.SOKATSU_ZENTAI_SURYO_CONCRETE_1 * 1000;//総括図面情報「数量-(全体)「鉄骨」」
                }
                else
                {
                    projectInf.SOKATSU_ZENTAI_KATAWAKU_PERCONCRETE_1 = null;//総括図面情報「数量-(全体)「型枠」」
                    projectInf.SOKATSU_ZENTAI_TEKIN_PERCONCRETE_1 = null;//総括図面情報「数量-(全体)「鉄筋」」
                    projectInf.SOKATSU_ZENTAI_TEKOTSU_PERCONCRETE_1 = null;//総括図面情報「数量-(全体)「鉄骨」」
                }
            }

            // A formwork change updates only the two ratios that have formwork as numerator.
            // Ratios of the other materials are left as they are.
            if (e.PropertyName == CommonUtility.GetPropertyName(() => projectInf.SOKATSU_ZENTAI_SURYO_KATAWAKU_1))//総括図面情報「数量-(全体)「型枠」」
            {
                if (projectInf.SOKATSU_KEISANMENSEKI_1 != null && 0 != projectInf.SOKATSU_KEISANMENSEKI_1)//0又はnullだったら自動計算しない
                {
                    projectInf.SOKATSU_ZENTAI_KATAWAKU_PERMENSEKI_1
                        = projectInf.SOKATSU_ZENTAI_SURYO_KATAWAKU_1 / projectInf.SOKATSU_KEISANMENSEKI_1;//総括図面情報「数量-(全体)「型枠」」
                }
                else
                {
                    projectInf.SOKATSU_ZENTAI_KATAWAKU_PERMENSEKI_1 = null;//総括図面情報「数量-(全体)「型枠」」
                }

                // The guard tests the concrete quantity, not the formwork value, because concrete
                // is the divisor here. A zero formwork value still yields a ratio of 0.
                if (projectInf.SOKATSU_ZENTAI_SURYO_CONCRETE_1 != null && 0 != projectInf.SOKATSU_ZENTAI_SURYO_CONCRETE_1)//0又はnullだったら自動計算しない
                {
                    projectInf.SOKATSU_ZENTAI_KATAWAKU_PERCONCRETE_1
                        = projectInf.SOKATSU_ZENTAI_SURYO_KATAWAKU_1 / projectInf.SOKATSU_ZENTAI_SURYO_CONCRETE_1;//総括図面情報「数量-(全体)「コンクリート」」
                }
                else
                {
                    projectInf.SOKATSU_ZENTAI_KATAWAKU_PERCONCRETE_1 = null; //総括図面情報「数量-(全体)「コンクリート」」
                }
            }

            // Rebar block: same two-ratio pattern as formwork, with both results multiplied by
            // 1000 after dividing.
            if (e.PropertyName == CommonUtility.GetPropertyName(() => projectInf.SOKATSU_ZENTAI_SURYO_TEKIN_1))//総括図面情報「数量-(全体)「鉄筋」」
            {
                if (projectInf.SOKATSU_KEISANMENSEKI_1 != null && 0 != projectInf.SOKATSU_KEISANMENSEKI_1)//0又はnullだったら自動計算しない
                {
                    // Example: rebar 30 over area 600 gives 0.05, which becomes 50.
                    projectInf.SOKATSU_ZENTAI_TEKIN_PERMENSEKI_1
                        = projectInf.SOKATSU_ZENTAI_SURYO_TEKIN_1
                        / projectInf.SOKATSU_KEISANMENSEKI_1 * 1000;//総括図面情報「数量-(全体)「鉄筋」」
                }
                else
                {
                    projectInf.SOKATSU_ZENTAI_TEKIN_PERMENSEKI_1 = null;//総括図面情報「数量-(全体)「鉄筋」」
                }

                // Concrete is the divisor again, so a missing or zero concrete quantity clears the
                // per-concrete rebar ratio even when rebar has a value.
                if (projectInf.SOKATSU_ZENTAI_SURYO_CONCRETE_1 != null && 0 != projectInf.SOKATSU_ZENTAI_SURYO_CONCRETE_1)//0又はnullだったら自動計算しない
                {
                    projectInf.SOKATSU_ZENTAI_TEKIN_PERCONCRETE_1
                        = projectInf.SOKATSU_ZENTAI_SURYO_TEKIN_1
                        / projectInf.SOKATSU_ZENTAI_SURYO_CONCRETE_1 * 1000;//総括図面情報「数量-(全体)「鉄筋」」
                }
                else
                {
                    projectInf.SOKATSU_ZENTAI_TEKIN_PERCONCRETE_1 = null;//総括図面情報「数量-(全体)「鉄筋」」
                }
            }

            // Steel block: mirrors the rebar block, including the ×1000 scale. Of the three
            // groups, only the whole-building group has steel ratios.
            if (e.PropertyName == CommonUtility.GetPropertyName(() => projectInf.SOKATSU_ZENTAI_SURYO_TEKOTSU_1))//総括図面情報「数量-(全体)「鉄骨」」
            {
                if (projectInf.SOKATSU_KEISANMENSEKI_1 != null && 0 != projectInf.SOKATSU_KEISANMENSEKI_1)//0又はnullだったら自動計算しない
                {
                    projectInf.SOKATSU_ZENTAI_TEKOTSU_PERMENSEKI_1
                        = projectInf.SOKATSU_ZENTAI_SURYO_TEKOTSU_1
                        / projectInf.SOKATSU_KEISANMENSEKI_1 * 1000;//総括図面情報「数量-(全体)「鉄骨」」
                }
                else
                {
                    projectInf.SOKATSU_ZENTAI_TEKOTSU_PERMENSEKI_1 = null;//総括図面情報「数量-(全体)「鉄骨」」
                }

                if (projectInf.SOKATSU_ZENTAI_SURYO_CONCRETE_1 != null && 0 != projectInf.SOKATSU_ZENTAI_SURYO_CONCRETE_1)//0又はnullだったら自動計算しない
                {
                    projectInf.SOKATSU_ZENTAI_TEKOTSU_PERCONCRETE_1
                        = projectInf.SOKATSU_ZENTAI_SURYO_TEKOTSU_1
                        / projectInf.SOKATSU_ZENTAI_SURYO_CONCRETE_1 * 1000;//総括図面情報「数量-(全体)「鉄骨」」
                }
                else
                {
                    projectInf.SOKATSU_ZENTAI_TEKOTSU_PERCONCRETE_1 = null;//総括図面情報「数量-(全体)「鉄骨」」
                }
            }

            // This property is also assigned by the floor, building and basement area blocks
            // above. When its own change arrives here, the above-ground area and all basement
            // per-area ratios of set 1 are refreshed.
            if (e.PropertyName == CommonUtility.GetPropertyName(() => projectInf.SOKATSU_KEISANCHIKAMENSEKI_1))//総括図面情報「敷地地下面積(㎡)」
            {
                // The above-ground area is rederived first from the current floor area, before the
                // basement ratios. Example: floor 1200 minus basement 300 gives 900. A null on
                // either side gives null.
                projectInf.SOKATSU_KEISANCHIJOMENSEKI_1 = projectInf.NOBEYUKA_MENSEKI - projectInf.SOKATSU_KEISANCHIKAMENSEKI_1;//総括図面情報「敷地地上面積(㎡)」

                // Only three basement ratios exist, with no steel, so this block sets three fields
                // where the whole-building block sets four.
                if (projectInf.SOKATSU_KEISANCHIKAMENSEKI_1 != null && 0 != projectInf.SOKATSU_KEISANCHIKAMENSEKI_1)//0又はnullだったら自動計算しない
                {
                    projectInf.SOKATSU_CHIKA_CONCRETE_PERMENSEKI_1 = projectInf.SOKATSU_CHIKA_SURYO_CONCRETE_1 / projectInf.SOKATSU_KEISANCHIKAMENSEKI_1;//総括図面情報「数量-(地下）「コンクリート杭」」
                    projectInf.SOKATSU_CHIKA_KATAWAKU_PERMENSEKI_1 = projectInf.SOKATSU_CHIKA_SURYO_KATAWAKU_1 / projectInf.SOKATSU_KEISANCHIKAMENSEKI_1;//総括図面情報「数量-(地下）「型枠」」
                    projectInf.SOKATSU_CHIKA_TEKIN_PERMENSEKI_1 = projectInf.SOKATSU_CHIKA_SURYO_TEKIN_1 / projectInf.SOKATSU_KEISANCHIKAMENSEKI_1 * 1000; //総括図面情報「数量-(地下）「鉄筋」」
                }
                else
                {
                    projectInf.SOKATSU_CHIKA_CONCRETE_PERMENSEKI_1 = null;//総括図面情報「数量-(地下）「コンクリート杭」」
                    projectInf.SOKATSU_CHIKA_KATAWAKU_PERMENSEKI_1 = null;//総括図面情報「数量-(地下）「型枠」」
                    projectInf.SOKATSU_CHIKA_TEKIN_PERMENSEKI_1 = null;//総括図面情報「数量-(地下）「鉄筋」」
                }
            }

            // Basement concrete block: same pattern as the whole-building concrete block, but the
            // per-area divisor is the basement calculation area and only formwork and rebar have
            // per-concrete ratios.
            if (e.PropertyName == CommonUtility.GetPropertyName(() => projectInf.SOKATSU_CHIKA_SURYO_CONCRETE_1))//総括図面情報「数量-(地下）「コンクリート杭」」
            {
                if (projectInf.SOKATSU_KEISANCHIKAMENSEKI_1 != null && 0 != projectInf.SOKATSU_KEISANCHIKAMENSEKI_1)//0又はnullだったら自動計算しない
                {
                    projectInf.SOKATSU_CHIKA_CONCRETE_PERMENSEKI_1 = projectInf.SOKATSU_CHIKA_SURYO_CONCRETE_1 / projectInf.SOKATSU_KEISANCHIKAMENSEKI_1;//総括図面情報「数量-(地下）「コンクリート杭」」
                }
                else
                {
                    projectInf.SOKATSU_CHIKA_CONCRETE_PERMENSEKI_1 = null; //総括図面情報「数量-(地下）「コンクリート杭」」
                }

                // Basement concrete is the divisor of both basement per-concrete ratios, so null
                // or zero clears both.
                if (projectInf.SOKATSU_CHIKA_SURYO_CONCRETE_1 != null && 0 != projectInf.SOKATSU_CHIKA_SURYO_CONCRETE_1)//0又はnullだったら自動計算しない
                {
                    projectInf.SOKATSU_CHIKA_KATAWAKU_PERCONCRETE_1 = projectInf.SOKATSU_CHIKA_SURYO_KATAWAKU_1 / projectInf.SOKATSU_CHIKA_SURYO_CONCRETE_1;//総括図面情報「数量-(地下）「型枠」」
                    projectInf.SOKATSU_CHIKA_TEKIN_PERCONCRETE_1 = projectInf.SOKATSU_CHIKA_SURYO_TEKIN_1 / projectInf.SOKATSU_CHIKA_SURYO_CONCRETE_1 * 1000; //総括図面情報「数量-(地下）「鉄筋」」
                }
                else
                {
                    projectInf.SOKATSU_CHIKA_KATAWAKU_PERCONCRETE_1 = null; //総括図面情報「数量-(地下）「型枠」」
                    projectInf.SOKATSU_CHIKA_TEKIN_PERCONCRETE_1 = null; //総括図面情報「数量-(地下）「鉄筋」」
                }
            }

            // Basement formwork: refreshes only its own per-area and per-concrete ratios.
            if (e.PropertyName == CommonUtility.GetPropertyName(() => projectInf.SOKATSU_CHIKA_SURYO_KATAWAKU_1))//総括図面情報「数量-(地下）「型枠」」
            {
                if (projectInf.SOKATSU_KEISANCHIKAMENSEKI_1 != null && 0 != projectInf.SOKATSU_KEISANCHIKAMENSEKI_1)//0又はnullだったら自動計算しない
                {
                    projectInf.SOKATSU_CHIKA_KATAWAKU_PERMENSEKI_1 = projectInf.SOKATSU_CHIKA_SURYO_KATAWAKU_1 / projectInf.SOKATSU_KEISANCHIKAMENSEKI_1;//総括図面情報「数量-(地下）「型枠」」
                }
                else
                {
                    projectInf.SOKATSU_CHIKA_KATAWAKU_PERMENSEKI_1 = null; //総括図面情報「数量-(地下）「型枠」」
                }

                if (projectInf.SOKATSU_CHIKA_SURYO_CONCRETE_1 != null && 0 != projectInf.SOKATSU_CHIKA_SURYO_CONCRETE_1)//0又はnullだったら自動計算しない
                {
                    projectInf.SOKATSU_CHIKA_KATAWAKU_PERCONCRETE_1 = projectInf.SOKATSU_CHIKA_SURYO_KATAWAKU_1 / projectInf.SOKATSU_CHIKA_SURYO_CONCRETE_1;//総括図面情報「数量-(地下）「型枠」」
                }
                else
                {
                    projectInf.SOKATSU_CHIKA_KATAWAKU_PERCONCRETE_1 = null;//総括図面情報「数量-(地下）「型枠」」
                }
            }

            // Basement rebar: both results are multiplied by 1000, matching the rebar scale used
            // in every group.
            if (e.PropertyName == CommonUtility.GetPropertyName(() => projectInf.SOKATSU_CHIKA_SURYO_TEKIN_1))//総括図面情報「数量-(地下）「鉄筋」」
            {
                if (projectInf.SOKATSU_KEISANCHIKAMENSEKI_1 != null && 0 != projectInf.SOKATSU_KEISANCHIKAMENSEKI_1)//0又はnullだったら自動計算しない
                {
                    projectInf.SOKATSU_CHIKA_TEKIN_PERMENSEKI_1
                        = projectInf.SOKATSU_CHIKA_SURYO_TEKIN_1
                        / projectInf.SOKATSU_KEISANCHIKAMENSEKI_1 * 1000;//総括図面情報「数量-(地下）「鉄筋」」
                }
                else
                {
                    projectInf.SOKATSU_CHIKA_TEKIN_PERMENSEKI_1 = null; //総括図面情報「数量-(地下）「鉄筋」」
                }

                if (projectInf.SOKATSU_CHIKA_SURYO_CONCRETE_1 != null && 0 != projectInf.SOKATSU_CHIKA_SURYO_CONCRETE_1)//0又はnullだったら自動計算しない
                {
                    projectInf.SOKATSU_CHIKA_TEKIN_PERCONCRETE_1
                        = projectInf.SOKATSU_CHIKA_SURYO_TEKIN_1
                        / projectInf.SOKATSU_CHIKA_SURYO_CONCRETE_1 * 1000;//総括図面情報「数量-(地下）「鉄筋」」
                }
                else
                {
                    projectInf.SOKATSU_CHIKA_TEKIN_PERCONCRETE_1 = null; //総括図面情報「数量-(地下）「鉄筋」」
                }
            }

            // This area is also written by the floor area block and by the basement calculation
            // area block. Here it is the divisor of the three above-ground per-area ratios of set
            // 1.
            if (e.PropertyName == CommonUtility.GetPropertyName(() => projectInf.SOKATSU_KEISANCHIJOMENSEKI_1))//総括図面情報「敷地地上面積(㎡)」
            {
                // A floor area equal to the basement area gives 0, which clears the ratios. A
                // smaller floor area gives a negative value, which passes the guard and produces
                // negative ratios.
                if (projectInf.SOKATSU_KEISANCHIJOMENSEKI_1 != null && 0 != projectInf.SOKATSU_KEISANCHIJOMENSEKI_1)//0又はnullだったら自動計算しない
                {
                    projectInf.SOKATSU_CHIJO_CONCRETE_PERMENSEKI_1 = projectInf.SOKATSU_CHIJO_SURYO_CONCRETE_1 / projectInf.SOKATSU_KEISANCHIJOMENSEKI_1;//総括図面情報「数量-(地上）「コンクリート」」
                    projectInf.SOKATSU_CHIJO_KATAWAKU_PERMENSEKI_1 = projectInf.SOKATSU_CHIJO_SURYO_KATAWAKU_1 / projectInf.SOKATSU_KEISANCHIJOMENSEKI_1;//総括図面情報「数量-(地上）「型枠」」
                    projectInf.SOKATSU_CHIJO_TEKIN_PERMENSEKI_1 = projectInf.SOKATSU_CHIJO_SURYO_TEKIN_1 / projectInf.SOKATSU_KEISANCHIJOMENSEKI_1 * 1000; //総括図面情報「数量-(地上）「鉄筋」」
                }
                else
                {
                    projectInf.SOKATSU_CHIJO_CONCRETE_PERMENSEKI_1 = null;//総括図面情報「数量-(地上）「コンクリート」」
                    projectInf.SOKATSU_CHIJO_KATAWAKU_PERMENSEKI_1 = null;//総括図面情報「数量-(地上）「型枠」」
                    projectInf.SOKATSU_CHIJO_TEKIN_PERMENSEKI_1 = null;//総括図面情報「数量-(地上）「鉄筋」」
                }
            }

            // Above-ground concrete: it is the numerator of its per-area ratio and the divisor of
            // the two above-ground per-concrete ratios.
            if (e.PropertyName == CommonUtility.GetPropertyName(() => projectInf.SOKATSU_CHIJO_SURYO_CONCRETE_1))//総括図面情報「数量-(地上）「コンクリート」」
            {
                if (projectInf.SOKATSU_KEISANCHIJOMENSEKI_1 != null && 0 != projectInf.SOKATSU_KEISANCHIJOMENSEKI_1)//0又はnullだったら自動計算しない
                {
                    projectInf.SOKATSU_CHIJO_CONCRETE_PERMENSEKI_1 = projectInf.SOKATSU_CHIJO_SURYO_CONCRETE_1 / projectInf.SOKATSU_KEISANCHIJOMENSEKI_1;//総括図面情報「数量-(地上）「コンクリート」」
                }
                else
                {
                    projectInf.SOKATSU_CHIJO_CONCRETE_PERMENSEKI_1 = null;//総括図面情報「数量-(地上）「コンクリート」」
                }

                // A null or zero above-ground concrete quantity clears both per-concrete ratios,
                // whatever formwork and rebar hold.
                if (projectInf.SOKATSU_CHIJO_SURYO_CONCRETE_1 != null && 0 != projectInf.SOKATSU_CHIJO_SURYO_CONCRETE_1)//0又はnullだったら自動計算しない
                {
                    projectInf.SOKATSU_CHIJO_KATAWAKU_PERCONCRETE_1 = projectInf.SOKATSU_CHIJO_SURYO_KATAWAKU_1 / projectInf.SOKATSU_CHIJO_SURYO_CONCRETE_1;//総括図面情報「数量-(地上）「型枠」」
                    projectInf.SOKATSU_CHIJO_TEKIN_PERCONCRETE_1 = projectInf.SOKATSU_CHIJO_SURYO_TEKIN_1 / projectInf.SOKATSU_CHIJO_SURYO_CONCRETE_1 * 1000;//総括図面情報「数量-(地上）「鉄筋」」
                }
                else
                {
                    projectInf.SOKATSU_CHIJO_KATAWAKU_PERCONCRETE_1 = null;//総括図面情報「数量-(地上）「型枠」」
                    projectInf.SOKATSU_CHIJO_TEKIN_PERCONCRETE_1 = null;//総括図面情報「数量-(地上）「鉄筋」」
                }
            }

            // Above-ground formwork: refreshes its per-area and per-concrete ratios only.
            if (e.PropertyName == CommonUtility.GetPropertyName(() => projectInf.SOKATSU_CHIJO_SURYO_KATAWAKU_1))//総括図面情報「数量-(地上）「型枠」」
            {
                if (projectInf.SOKATSU_KEISANCHIJOMENSEKI_1 != null && 0 != projectInf.SOKATSU_KEISANCHIJOMENSEKI_1)//0又はnullだったら自動計算しない
                {
                    projectInf.SOKATSU_CHIJO_KATAWAKU_PERMENSEKI_1 = projectInf.SOKATSU_CHIJO_SURYO_KATAWAKU_1 / projectInf.SOKATSU_KEISANCHIJOMENSEKI_1;//総括図面情報「数量-(地上）「型枠」」
                }
                else
                {
                    projectInf.SOKATSU_CHIJO_KATAWAKU_PERMENSEKI_1 = null;//総括図面情報「数量-(地上）「型枠」」
                }

                if (projectInf.SOKATSU_CHIJO_SURYO_CONCRETE_1 != null && 0 != projectInf.SOKATSU_CHIJO_SURYO_CONCRETE_1)//0又はnullだったら自動計算しない
                {
                    projectInf.SOKATSU_CHIJO_KATAWAKU_PERCONCRETE_1 = projectInf.SOKATSU_CHIJO_SURYO_KATAWAKU_1 / projectInf.SOKATSU_CHIJO_SURYO_CONCRETE_1;//総括図面情報「数量-(地上）「型枠」」
                }
                else
                {
                    projectInf.SOKATSU_CHIJO_KATAWAKU_PERCONCRETE_1 = null;//総括図面情報「数量-(地上）「型枠」」
                }
            }

            // Above-ground rebar: both results are multiplied by 1000 after dividing.
            if (e.PropertyName == CommonUtility.GetPropertyName(() => projectInf.SOKATSU_CHIJO_SURYO_TEKIN_1))//総括図面情報「数量-(地上）「鉄筋」」
            {
                if (projectInf.SOKATSU_KEISANCHIJOMENSEKI_1 != null && 0 != projectInf.SOKATSU_KEISANCHIJOMENSEKI_1)//0又はnullだったら自動計算しない
                {
                    projectInf.SOKATSU_CHIJO_TEKIN_PERMENSEKI_1
                        = projectInf.SOKATSU_CHIJO_SURYO_TEKIN_1
                        / projectInf.SOKATSU_KEISANCHIJOMENSEKI_1 * 1000;//総括図面情報「数量-(地上）「鉄筋」」
                }
                else
                {
                    projectInf.SOKATSU_CHIJO_TEKIN_PERMENSEKI_1 = null;//総括図面情報「数量-(地上）「鉄筋」」
                }

                if (projectInf.SOKATSU_CHIJO_SURYO_CONCRETE_1 != null && 0 != projectInf.SOKATSU_CHIJO_SURYO_CONCRETE_1)//0又はnullだったら自動計算しない
                {
                    projectInf.SOKATSU_CHIJO_TEKIN_PERCONCRETE_1
                        = projectInf.SOKATSU_CHIJO_SURYO_TEKIN_1
                        / projectInf.SOKATSU_CHIJO_SURYO_CONCRETE_1 * 1000;//総括図面情報「数量-(地上）「鉄筋」」
                }
                else
                {
                    projectInf.SOKATSU_CHIJO_TEKIN_PERCONCRETE_1 = null;//総括図面情報「数量-(地上）「鉄筋」」
                }
            }

            // Summary set 2 repeats the whole-building rules of set 1 using the _2 fields. Its
            // calculation area is set only by a direct edit, because no block above copies the
            // floor area into it.
            if (e.PropertyName == CommonUtility.GetPropertyName(() => projectInf.SOKATSU_KEISANMENSEKI_2))//総括図面情報「計算面積(㎡)(2)」
            {
                // As in set 1, a null or zero set 2 area clears all four whole-building per-area
                // ratios instead of dividing.
                if (projectInf.SOKATSU_KEISANMENSEKI_2 != null && 0 != projectInf.SOKATSU_KEISANMENSEKI_2)//0又はnullだったら自動計算しない
                {
                    projectInf.SOKATSU_ZENTAI_CONCRETE_PERMENSEKI_2 = projectInf.SOKATSU_ZENTAI_SURYO_CONCRETE_2 / projectInf.SOKATSU_KEISANMENSEKI_2;//総括図面情報「数量-全体2「コンクリート杭」2」
                    projectInf.SOKATSU_ZENTAI_KATAWAKU_PERMENSEKI_2 = projectInf.SOKATSU_ZENTAI_SURYO_KATAWAKU_2 / projectInf.SOKATSU_KEISANMENSEKI_2;//総括図面情報「数量-全体2「型枠」2」
                    projectInf.SOKATSU_ZENTAI_TEKIN_PERMENSEKI_2 = projectInf.SOKATSU_ZENTAI_SURYO_TEKIN_2 / projectInf.SOKATSU_KEISANMENSEKI_2 * 1000; //総括図面情報「数量-全体2「鉄筋」2」
                    projectInf.SOKATSU_ZENTAI_TEKOTSU_PERMENSEKI_2 = projectInf.SOKATSU_ZENTAI_SURYO_TEKOTSU_2 / projectInf.SOKATSU_KEISANMENSEKI_2 * 1000;//総括図面情報「数量-全体2「鉄骨」2」
                }
                else
                {
                    projectInf.SOKATSU_ZENTAI_CONCRETE_PERMENSEKI_2 = null;//総括図面情報「数量-全体2「コンクリート杭」2」
                    projectInf.SOKATSU_ZENTAI_KATAWAKU_PERMENSEKI_2 = null;//総括図面情報「数量-全体2「型枠」2」
                    projectInf.SOKATSU_ZENTAI_TEKIN_PERMENSEKI_2 = null;//総括図面情報「数量-全体2「鉄筋」2」
                    projectInf.SOKATSU_ZENTAI_TEKOTSU_PERMENSEKI_2 = null;//総括図面情報「数量-全体2「鉄骨」2」
                }
            }

            // Whole-building concrete for set 2 refreshes its per-area ratio and the three
            // per-concrete ratios it divides.
            if (e.PropertyName == CommonUtility.GetPropertyName(() => projectInf.SOKATSU_ZENTAI_SURYO_CONCRETE_2))//総括図面情報「数量-全体2「コンクリート杭」2」
            {
                if (projectInf.SOKATSU_KEISANMENSEKI_2 != null && 0 != projectInf.SOKATSU_KEISANMENSEKI_2)//0又はnullだったら自動計算しない
                {
                    projectInf.SOKATSU_ZENTAI_CONCRETE_PERMENSEKI_2 = projectInf.SOKATSU_ZENTAI_SURYO_CONCRETE_2 / projectInf.SOKATSU_KEISANMENSEKI_2;//総括図面情報「数量-全体2「コンクリート杭」2」
                }
                else
                {
                    projectInf.SOKATSU_ZENTAI_CONCRETE_PERMENSEKI_2 = null;//総括図面情報「数量-全体2「コンクリート杭」2」
                }

                if (projectInf.SOKATSU_ZENTAI_SURYO_CONCRETE_2 != null && 0 != projectInf.SOKATSU_ZENTAI_SURYO_CONCRETE_2)//0又はnullだったら自動計算しない
                {
                    projectInf.SOKATSU_ZENTAI_KATAWAKU_PERCONCRETE_2 = projectInf.SOKATSU_ZENTAI_SURYO_KATAWAKU_2 / projectInf.SOKATSU_ZENTAI_SURYO_CONCRETE_2;//総括図面情報「数量-全体2「型枠」2」
                    projectInf.SOKATSU_ZENTAI_TEKIN_PERCONCRETE_2 = projectInf.SOKATSU_ZENTAI_SURYO_TEKIN_2 / projectInf.SOKATSU_ZENTAI_SURYO_CONCRETE_2 * 1000; //総括図面情報「数量-全体2「鉄筋」2」
                    projectInf.SOKATSU_ZENTAI_TEKOTSU_PERCONCRETE_2 = projectInf.SOKATSU_ZENTAI_SURYO_TEKOTSU_2 / projectInf.SOKATSU_ZENTAI_SURYO_CONCRETE_2 * 1000;//総括図面情報「数量-全体2「鉄骨」2」
                }
                else
                {
                    projectInf.SOKATSU_ZENTAI_KATAWAKU_PERCONCRETE_2 = null;//総括図面情報「数量-全体2「型枠」2」
                    projectInf.SOKATSU_ZENTAI_TEKIN_PERCONCRETE_2 = null; //総括図面情報「数量-全体2「鉄筋」2」
                    projectInf.SOKATSU_ZENTAI_TEKOTSU_PERCONCRETE_2 = null; //総括図面情報「数量-全体2「鉄骨」2」
                }
            }

            // Set 2 formwork: two ratios, guarded separately by the set 2 area and the set 2
            // concrete quantity.
            if (e.PropertyName == CommonUtility.GetPropertyName(() => projectInf.SOKATSU_ZENTAI_SURYO_KATAWAKU_2))//総括図面情報「数量-全体2「型枠」2」
            {
                if (projectInf.SOKATSU_KEISANMENSEKI_2 != null && 0 != projectInf.SOKATSU_KEISANMENSEKI_2)//0又はnullだったら自動計算しない
                {
                    projectInf.SOKATSU_ZENTAI_KATAWAKU_PERMENSEKI_2 = projectInf.SOKATSU_ZENTAI_SURYO_KATAWAKU_2 / projectInf.SOKATSU_KEISANMENSEKI_2;//総括図面情報「数量-全体2「型枠」2」
                }
                else
                {
                    projectInf.SOKATSU_ZENTAI_KATAWAKU_PERMENSEKI_2 = null;//総括図面情報「数量-全体2「型枠」2」
                }
                
                if (projectInf.SOKATSU_ZENTAI_SURYO_CONCRETE_2 != null && 0 != projectInf.SOKATSU_ZENTAI_SURYO_CONCRETE_2)//0又はnullだったら自動計算しない
                {
                    projectInf.SOKATSU_ZENTAI_KATAWAKU_PERCONCRETE_2 = projectInf.SOKATSU_ZENTAI_SURYO_KATAWAKU_2 / projectInf.SOKATSU_ZENTAI_SURYO_CONCRETE_2;//総括図面情報「数量-全体2「コンクリート杭」2」
                }
                else
                {
                    projectInf.SOKATSU_ZENTAI_KATAWAKU_PERCONCRETE_2 = null;//総括図面情報「数量-全体2「コンクリート杭」2」
                }
            }

            // Set 2 rebar: both results are multiplied by 1000, as in set 1.
            if (e.PropertyName == CommonUtility.GetPropertyName(() => projectInf.SOKATSU_ZENTAI_SURYO_TEKIN_2))//総括図面情報「数量-全体2「鉄筋」2」
            {
                if (projectInf.SOKATSU_KEISANMENSEKI_2 != null && 0 != projectInf.SOKATSU_KEISANMENSEKI_2)//0又はnullだったら自動計算しない
                {
                    projectInf.SOKATSU_ZENTAI_TEKIN_PERMENSEKI_2
                        = projectInf.SOKATSU_ZENTAI_SURYO_TEKIN_2
                        / projectInf.SOKATSU_KEISANMENSEKI_2 * 1000;//総括図面情報「数量-全体2「鉄筋」2」
                }
                else
                {
                    projectInf.SOKATSU_ZENTAI_TEKIN_PERMENSEKI_2 = null;//総括図面情報「数量-全体2「鉄筋」2」
                }

                if (projectInf.SOKATSU_ZENTAI_SURYO_CONCRETE_2 != null && 0 != projectInf.SOKATSU_ZENTAI_SURYO_CONCRETE_2)//0又はnullだったら自動計算しない
                {
                    projectInf.SOKATSU_ZENTAI_TEKIN_PERCONCRETE_2
                        = projectInf.SOKATSU_ZENTAI_SURYO_TEKIN_2
                        / projectInf.SOKATSU_ZENTAI_SURYO_CONCRETE_2 * 1000;//総括図面情報「数量-全体2「鉄筋」2」
                }
                else
                {
                    projectInf.SOKATSU_ZENTAI_TEKIN_PERCONCRETE_2 = null;//総括図面情報「数量-全体2「鉄筋」2」
                }
            }

            // Set 2 steel: mirrors the set 2 rebar block, including the ×1000 scale.
            if (e.PropertyName == CommonUtility.GetPropertyName(() => projectInf.SOKATSU_ZENTAI_SURYO_TEKOTSU_2))//総括図面情報「数量-全体2「鉄骨」2」
            {
                if (projectInf.SOKATSU_KEISANMENSEKI_2 != null && 0 != projectInf.SOKATSU_KEISANMENSEKI_2)//0又はnullだったら自動計算しない
                {
                    projectInf.SOKATSU_ZENTAI_TEKOTSU_PERMENSEKI_2
                        = projectInf.SOKATSU_ZENTAI_SURYO_TEKOTSU_2
                        / projectInf.SOKATSU_KEISANMENSEKI_2 * 1000;//総括図面情報「数量-全体2「鉄骨」2」
                }
                else
                {
                    projectInf.SOKATSU_ZENTAI_TEKOTSU_PERMENSEKI_2 = null;//総括図面情報「数量-全体2「鉄骨」2」
                }

                if (projectInf.SOKATSU_ZENTAI_SURYO_CONCRETE_2 != null && 0 != projectInf.SOKATSU_ZENTAI_SURYO_CONCRETE_2)//0又はnullだったら自動計算しない
                {
                    projectInf.SOKATSU_ZENTAI_TEKOTSU_PERCONCRETE_2
                        = projectInf.SOKATSU_ZENTAI_SURYO_TEKOTSU_2
                        / projectInf.SOKATSU_ZENTAI_SURYO_CONCRETE_2 * 1000;//総括図面情報「数量-全体2「鉄骨」2」
                }
                else
                {
                    projectInf.SOKATSU_ZENTAI_TEKOTSU_PERCONCRETE_2 = null;//総括図面情報「数量-全体2「鉄骨」2」
                }
            }

            // Unlike the set 1 basement block, this block does not rederive the set 2 above-ground
            // area, so SOKATSU_KEISANCHIJOMENSEKI_2 changes only when it is edited itself.
            if (e.PropertyName == CommonUtility.GetPropertyName(() => projectInf.SOKATSU_KEISANCHIKAMENSEKI_2))//総括図面情報「敷地地下面積(㎡)(2)」
            {
                if (projectInf.SOKATSU_KEISANCHIKAMENSEKI_2 != null && 0 != projectInf.SOKATSU_KEISANCHIKAMENSEKI_2)//0又はnullだったら自動計算しない
                {
                    projectInf.SOKATSU_CHIKA_CONCRETE_PERMENSEKI_2 = projectInf.SOKATSU_CHIKA_SURYO_CONCRETE_2 / projectInf.SOKATSU_KEISANCHIKAMENSEKI_2;//総括図面情報「数量-（地下）2「コンクリート杭」2」
                    projectInf.SOKATSU_CHIKA_KATAWAKU_PERMENSEKI_2 = projectInf.SOKATSU_CHIKA_SURYO_KATAWAKU_2 / projectInf.SOKATSU_KEISANCHIKAMENSEKI_2;//総括図面情報「数量-（地下）2「型枠」2」
                    projectInf.SOKATSU_CHIKA_TEKIN_PERMENSEKI_2 = projectInf.SOKATSU_CHIKA_SURYO_TEKIN_2 / projectInf.SOKATSU_KEISANCHIKAMENSEKI_2 * 1000; //総括図面情報「数量-（地下）2「鉄筋」2」
                }
                else
                {
                    projectInf.SOKATSU_CHIKA_CONCRETE_PERMENSEKI_2 = null;//総括図面情報「数量-（地下）2「コンクリート杭」2」
                    projectInf.SOKATSU_CHIKA_KATAWAKU_PERMENSEKI_2 = null;//総括図面情報「数量-（地下）2「型枠」2」
                    projectInf.SOKATSU_CHIKA_TEKIN_PERMENSEKI_2 = null;//総括図面情報「数量-（地下）2「鉄筋」2」
                }
            }

            // Set 2 basement concrete: per-area ratio over the set 2 basement area, plus the
            // formwork and rebar per-concrete ratios it divides.
            if (e.PropertyName == CommonUtility.GetPropertyName(() => projectInf.SOKATSU_CHIKA_SURYO_CONCRETE_2))//総括図面情報「数量-（地下）2「コンクリート杭」2」
            {
                if (projectInf.SOKATSU_KEISANCHIKAMENSEKI_2 != null && 0 != projectInf.SOKATSU_KEISANCHIKAMENSEKI_2)//0又はnullだったら自動計算しない
                {
                    projectInf.SOKATSU_CHIKA_CONCRETE_PERMENSEKI_2 = projectInf.SOKATSU_CHIKA_SURYO_CONCRETE_2 / projectInf.SOKATSU_KEISANCHIKAMENSEKI_2;//総括図面情報「数量-（地下）2「コンクリート杭」2」
                }
                else
                {
                    projectInf.SOKATSU_CHIKA_CONCRETE_PERMENSEKI_2 = null;//総括図面情報「数量-（地下）2「コンクリート杭」2」
                }

                if (projectInf.SOKATSU_CHIKA_SURYO_CONCRETE_2 != null && 0 != projectInf.SOKATSU_CHIKA_SURYO_CONCRETE_2)//0又はnullだったら自動計算しない
                {
                    projectInf.SOKATSU_CHIKA_KATAWAKU_PERCONCRETE_2 = projectInf.SOKATSU_CHIKA_SURYO_KATAWAKU_2 / projectInf.SOKATSU_CHIKA_SURYO_CONCRETE_2;//総括図面情報「数量-（地下）2「型枠」2」
                    projectInf.SOKATSU_CHIKA_TEKIN_PERCONCRETE_2 = projectInf.SOKATSU_CHIKA_SURYO_TEKIN_2 / projectInf.SOKATSU_CHIKA_SURYO_CONCRETE_2 * 1000; //総括図面情報「数量-（地下）2「鉄筋」2」
                }
                else
                {
                    projectInf.SOKATSU_CHIKA_KATAWAKU_PERCONCRETE_2 = null;//総括図面情報「数量-（地下）2「型枠」2」
                    projectInf.SOKATSU_CHIKA_TEKIN_PERCONCRETE_2 = null;//総括図面情報「数量-（地下）2「鉄筋」2」
                }
            }

            // Set 2 basement formwork: its per-area and per-concrete ratios only.
            if (e.PropertyName == CommonUtility.GetPropertyName(() => projectInf.SOKATSU_CHIKA_SURYO_KATAWAKU_2))//総括図面情報「数量-（地下）2「型枠」2」
            {
                if (projectInf.SOKATSU_KEISANCHIKAMENSEKI_2 != null && 0 != projectInf.SOKATSU_KEISANCHIKAMENSEKI_2)//0又はnullだったら自動計算しない
                {
                    projectInf.SOKATSU_CHIKA_KATAWAKU_PERMENSEKI_2 = projectInf.SOKATSU_CHIKA_SURYO_KATAWAKU_2 / projectInf.SOKATSU_KEISANCHIKAMENSEKI_2;//総括図面情報「数量-（地下）2「型枠」2」
                }
                else
                {
                    projectInf.SOKATSU_CHIKA_KATAWAKU_PERMENSEKI_2 = null;//総括図面情報「数量-（地下）2「型枠」2」
                }

                if (projectInf.SOKATSU_CHIKA_SURYO_CONCRETE_2 != null && 0 != projectInf.SOKATSU_CHIKA_SURYO_CONCRETE_2)//0又はnullだったら自動計算しない
                {
                    projectInf.SOKATSU_CHIKA_KATAWAKU_PERCONCRETE_2 = projectInf.SOKATSU_CHIKA_SURYO_KATAWAKU_2 / projectInf.SOKATSU_CHIKA_SURYO_CONCRETE_2;//総括図面情報「数量-（地下）2「型枠」2」
                }
                else
                {
                    projectInf.SOKATSU_CHIKA_KATAWAKU_PERCONCRETE_2 = null;//総括図面情報「数量-（地下）2「型枠」2」
                }
            }

            // Set 2 basement rebar: both results are multiplied by 1000.
            if (e.PropertyName == CommonUtility.GetPropertyName(() => projectInf.SOKATSU_CHIKA_SURYO_TEKIN_2))//総括図面情報「数量-（地下）2「鉄筋」2」
            {
                if (projectInf.SOKATSU_KEISANCHIKAMENSEKI_2 != null && 0 != projectInf.SOKATSU_KEISANCHIKAMENSEKI_2)//0又はnullだったら自動計算しない
                {
                    projectInf.SOKATSU_CHIKA_TEKIN_PERMENSEKI_2
                        = projectInf.SOKATSU_CHIKA_SURYO_TEKIN_2
                        / projectInf.SOKATSU_KEISANCHIKAMENSEKI_2 * 1000;//総括図面情報「数量-（地下）2「鉄筋」2」
                }
                else
                {
                    projectInf.SOKATSU_CHIKA_TEKIN_PERMENSEKI_2 = null;//総括図面情報「数量-（地下）2「鉄筋」2」
                }

                if (projectInf.SOKATSU_CHIKA_SURYO_CONCRETE_2 != null && 0 != projectInf.SOKATSU_CHIKA_SURYO_CONCRETE_2)//0又はnullだったら自動計算しない
                {
                    projectInf.SOKATSU_CHIKA_TEKIN_PERCONCRETE_2
                        = projectInf.SOKATSU_CHIKA_SURYO_TEKIN_2
                        / projectInf.SOKATSU_CHIKA_SURYO_CONCRETE_2 * 1000;//総括図面情報「数量-（地下）2「鉄筋」2」
                }
                else
                {
                    projectInf.SOKATSU_CHIKA_TEKIN_PERCONCRETE_2 = null;//総括図面情報「数量-（地下）2「鉄筋」2」
                }
            }

            // Set 2 above-ground area: three per-area ratios, with the same null-or-zero guard as
            // every other divisor.
            if (e.PropertyName == CommonUtility.GetPropertyName(() => projectInf.SOKATSU_KEISANCHIJOMENSEKI_2))//総括図面情報「敷地地上面積(㎡)(2)」
            {
                if (projectInf.SOKATSU_KEISANCHIJOMENSEKI_2 != null && 0 != projectInf.SOKATSU_KEISANCHIJOMENSEKI_2)//0又はnullだったら自動計算しない
                {
                    projectInf.SOKATSU_CHIJO_CONCRETE_PERMENSEKI_2 = projectInf.SOKATSU_CHIJO_SURYO_CONCRETE_2 / projectInf.SOKATSU_KEISANCHIJOMENSEKI_2;//総括図面情報「数量-（地上）2「コンクリート」2」
                    projectInf.SOKATSU_CHIJO_KATAWAKU_PERMENSEKI_2 = projectInf.SOKATSU_CHIJO_SURYO_KATAWAKU_2 / projectInf.SOKATSU_KEISANCHIJOMENSEKI_2;//総括図面情報「数量-（地上）2「型枠」2」
                    projectInf.SOKATSU_CHIJO_TEKIN_PERMENSEKI_2 = projectInf.SOKATSU_CHIJO_SURYO_TEKIN_2 / projectInf.SOKATSU_KEISANCHIJOMENSEKI_2 * 1000; //総括図面情報「数量-（地上）2「鉄筋」2」
                }
                else
                {
                    projectInf.SOKATSU_CHIJO_CONCRETE_PERMENSEKI_2 = null;//総括図面情報「数量-（地上）2「コンクリート」2」
                    projectInf.SOKATSU_CHIJO_KATAWAKU_PERMENSEKI_2 = null;//総括図面情報「数量-（地上）2「型枠」2」
                    projectInf.SOKATSU_CHIJO_TEKIN_PERMENSEKI_2 = null;//総括図面情報「数量-（地上）2「鉄筋」2」
                }
            }

            // Set 2 above-ground concrete: its per-area ratio plus the two per-concrete ratios it
            // divides.
            if (e.PropertyName == CommonUtility.GetPropertyName(() => projectInf.SOKATSU_CHIJO_SURYO_CONCRETE_2))//総括図面情報「数量-（地上）2「コンクリート」2」
            {
                if (projectInf.SOKATSU_KEISANCHIJOMENSEKI_2 != null && 0 != projectInf.SOKATSU_KEISANCHIJOMENSEKI_2)//0又はnullだったら自動計算しない
                {
                    projectInf.SOKATSU_CHIJO_CONCRETE_PERMENSEKI_2 = projectInf.SOKATSU_CHIJO_SURYO_CONCRETE_2 / projectInf.SOKATSU_KEISANCHIJOMENSEKI_2;//総括図面情報「数量-（地上）2「コンクリート」2」
                }
                else
                {
                    projectInf.SOKATSU_CHIJO_CONCRETE_PERMENSEKI_2 = null;//総括図面情報「数量-（地上）2「コンクリート」2」
                }

                if (projectInf.SOKATSU_CHIJO_SURYO_CONCRETE_2 != null && 0 != projectInf.SOKATSU_CHIJO_SURYO_CONCRETE_2)//0又はnullだったら自動計算しない
                {
                    projectInf.SOKATSU_CHIJO_KATAWAKU_PERCONCRETE_2 = projectInf.SOKATSU_CHIJO_SURYO_KATAWAKU_2 / projectInf.SOKATSU_CHIJO_SURYO_CONCRETE_2;//総括図面情報「数量-（地上）2「型枠」2」
                    projectInf.SOKATSU_CHIJO_TEKIN_PERCONCRETE_2 = projectInf.SOKATSU_CHIJO_SURYO_TEKIN_2 / projectInf.SOKATSU_CHIJO_SURYO_CONCRETE_2 * 1000;//総括図面情報「数量-（地上）2「鉄筋」2」
                }
                else
                {
                    projectInf.SOKATSU_CHIJO_KATAWAKU_PERCONCRETE_2 = null;//総括図面情報「数量-（地上）2「型枠」2」
                    projectInf.SOKATSU_CHIJO_TEKIN_PERCONCRETE_2 = null;//総括図面情報「数量-（地上）2「鉄筋」2」
                }
            }

            // Set 2 above-ground formwork: its per-area and per-concrete ratios only.
            if (e.PropertyName == CommonUtility.GetPropertyName(() => projectInf.SOKATSU_CHIJO_SURYO_KATAWAKU_2))//総括図面情報「数量-（地上）2「型枠」2」
            {
                if (projectInf.SOKATSU_KEISANCHIJOMENSEKI_2 != null && 0 != projectInf.SOKATSU_KEISANCHIJOMENSEKI_2)//0又はnullだったら自動計算しない
                {
                    projectInf.SOKATSU_CHIJO_KATAWAKU_PERMENSEKI_2 = projectInf.SOKATSU_CHIJO_SURYO_KATAWAKU_2 / projectInf.SOKATSU_KEISANCHIJOMENSEKI_2;//総括図面情報「数量-（地上）2「型枠」2」
                }
                else
                {
                    projectInf.SOKATSU_CHIJO_KATAWAKU_PERMENSEKI_2 = null;//総括図面情報「数量-（地上）2「型枠」2」
                }

                if (projectInf.SOKATSU_CHIJO_SURYO_CONCRETE_2 != null && 0 != projectInf.SOKATSU_CHIJO_SURYO_CONCRETE_2)//0又はnullだったら自動計算しない
                {
                    projectInf.SOKATSU_CHIJO_KATAWAKU_PERCONCRETE_2 = projectInf.SOKATSU_CHIJO_SURYO_KATAWAKU_2 / projectInf.SOKATSU_CHIJO_SURYO_CONCRETE_2;//総括図面情報「数量-（地上）2「型枠」2」
                }
                else
                {
                    projectInf.SOKATSU_CHIJO_KATAWAKU_PERCONCRETE_2 = null;//総括図面情報「数量-（地上）2「型枠」2」
                }
            }

            // Set 2 above-ground rebar: both results are multiplied by 1000 after dividing.
            if (e.PropertyName == CommonUtility.GetPropertyName(() => projectInf.SOKATSU_CHIJO_SURYO_TEKIN_2))//総括図面情報「数量-（地上）2「鉄筋」2」
            {
                if (projectInf.SOKATSU_KEISANCHIJOMENSEKI_2 != null && 0 != projectInf.SOKATSU_KEISANCHIJOMENSEKI_2)//0又はnullだったら自動計算しない
                {
                    projectInf.SOKATSU_CHIJO_TEKIN_PERMENSEKI_2
                        = projectInf.SOKATSU_CHIJO_SURYO_TEKIN_2
                        / projectInf.SOKATSU_KEISANCHIJOMENSEKI_2 * 1000;//総括図面情報「数量-（地上）2「鉄筋」2」
                }
                else
                {
                    projectInf.SOKATSU_CHIJO_TEKIN_PERMENSEKI_2 = null;//総括図面情報「数量-（地上）2「鉄筋」2」
                }
                // Concrete is the divisor here, so a null or zero set 2 above-ground concrete
                // clears the per-concrete rebar ratio.
                if (projectInf.SOKATSU_CHIJO_SURYO_CONCRETE_2 != null && 0 != projectInf.SOKATSU_CHIJO_SURYO_CONCRETE_2)//0又はnullだったら自動計算しない
                {
                    projectInf.SOKATSU_CHIJO_TEKIN_PERCONCRETE_2 
                        = projectInf.SOKATSU_CHIJO_SURYO_TEKIN_2 
                        / projectInf.SOKATSU_CHIJO_SURYO_CONCRETE_2 * 1000;//総括図面情報「数量-（地上）2「鉄筋」2」
                }
                else
                {
                    projectInf.SOKATSU_CHIJO_TEKIN_PERCONCRETE_2 = null;//総括図面情報「数量-（地上）2「鉄筋」2」
                }
            }
            //ここまで「総括図面情報」自動計算対応

            //監理区分取得処理追加
            if (e.PropertyName == CommonUtility.GetPropertyName(() => projectInf.SOKATSU_KANMIN_NM)
                && null != kanminKbnList)//85：監理区分名
            {
                // Finds the entry whose HANYO_NM equals the new name and takes its
                // HANYO_MEISHO_KBN. If several entries share the name, the first in list order
                // wins. If none match, or the matched value is null, FirstOrDefault yields null
                // and ?? turns it into -1. When kanminKbnList is null the condition above skips
                // this block, and KANMIN_KBN keeps its old value.
                projectInf.KANMIN_KBN = kanminKbnList.Where(x => x.HANYO_NM == projectInf.SOKATSU_KANMIN_NM).Select(x => x.HANYO_MEISHO_KBN).FirstOrDefault() ?? -1 ;
            }

        }
    }
}
