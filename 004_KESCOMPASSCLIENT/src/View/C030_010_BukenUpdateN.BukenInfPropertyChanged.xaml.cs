#region Filenameform info
// ESCOMPASS* 物件詳細画面
// C030_010_BukenUpdateN.xaml.cs
#endregion

#region using

using System.Windows;
using System.Windows.Controls;

using IG_CLIENT_CUSTOM;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using Infragistics.Windows.DockManager;

using System.Linq;
using System.Linq.Expressions;

#endregion

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class C030_010_BukenUpdateN : KXamRibbonWindow
    {
        /// <summary>
        /// Recalculates derived fields of bukenInf whenever one of its properties changes. It marks
        /// the screen as edited, then tests e.PropertyName against a series of independent if
        /// blocks, each keyed to one or two source properties via CommonUtility.GetPropertyName.
        /// Basic area changes are copied or subtracted into the calculation areas, date remark
        /// changes may clear a day field, and the last block maps SOKATSU_KANMIN_NM to KANMIN_KBN
        /// through kanminKbnList. For two proposal sets (suffix _1 and _2), each with three groups
        /// (ZENTAI, CHIKA, CHIJO), quantities are divided by the group's calculation area
        /// (PERMENSEKI) and by the group's CONCRETE quantity (PERCONCRETE); the TEKIN and TEKOTSU
        /// ratios are scaled by 1000, and a null or zero divisor sets the dependent ratios to null
        /// instead. Within one call only the blocks matching the incoming name run, so whether one
        /// edit ripples further depends on the bukenInf setters raising PropertyChanged back into
        /// this handler.
        /// </summary>
        private void bukenInf_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Set before any name test, so every change delivered to this handler marks the data
            // as edited. That includes writes the handler makes itself, whenever they come back as
            // events.
            updateFlg = true;

            // 入力値解析
            if (e.PropertyName == CommonUtility.GetPropertyName(() => bukenInf.NOBEYUKA_MENSEKI))
            {
                // A new NOBEYUKA_MENSEKI replaces SOKATSU_KEISANMENSEKI_1 outright, discarding any
                // value typed there. The next line keeps SOKATSU_KEISANCHIJOMENSEKI_1 equal to
                // total minus CHIKA area: 1000 and 300 give 700, and if either operand is null the
                // lifted subtraction yields null. The ratio blocks for these areas further down
                // test e.PropertyName, which is still NOBEYUKA_MENSEKI in this call, so they run
                // only if these setters raise their own PropertyChanged.
                bukenInf.SOKATSU_KEISANMENSEKI_1 = bukenInf.NOBEYUKA_MENSEKI;
                // 値あわせ
                bukenInf.SOKATSU_KEISANCHIJOMENSEKI_1 = bukenInf.NOBEYUKA_MENSEKI - bukenInf.SOKATSU_KEISANCHIKAMENSEKI_1;
            }
            // Runs for a change to either KENCHIKU_MENSEKI or SHIKICHI_MENSEKI. The ?? fills
            // SOKATSU_GAIKO_MENSEKI only while it is null: SHIKICHI 500 and KENCHIKU 300 give 200.
            // Once it holds a value, including one entered by hand, later edits here leave it
            // alone. If either input is still null the difference is null, so the field stays
            // empty until both are known.
            if (e.PropertyName == CommonUtility.GetPropertyName(() => bukenInf.KENCHIKU_MENSEKI) ||
                e.PropertyName == CommonUtility.GetPropertyName(() => bukenInf.SHIKICHI_MENSEKI))
            {
                // 値あわせ
                bukenInf.SOKATSU_GAIKO_MENSEKI = bukenInf.SOKATSU_GAIKO_MENSEKI ??
                                                     (bukenInf.SHIKICHI_MENSEKI - bukenInf.KENCHIKU_MENSEKI);
            }

            // A KENCHIKU_MENSEKI change reaches this block after the GAIKO block above. It seeds
            // SOKATSU_KEISANCHIKAMENSEKI_1 from KENCHIKU_MENSEKI only while SOKATSU_CHIKA_MENSEKI
            // is null. Once that field has a value, it takes precedence through the next block.
            if (e.PropertyName == CommonUtility.GetPropertyName(() => bukenInf.KENCHIKU_MENSEKI))
            {
                if (bukenInf.SOKATSU_CHIKA_MENSEKI == null)
                    bukenInf.SOKATSU_KEISANCHIKAMENSEKI_1 = bukenInf.KENCHIKU_MENSEKI;
            }
            // Copies SOKATSU_CHIKA_MENSEKI into SOKATSU_KEISANCHIKAMENSEKI_1 unconditionally.
            // Clearing it to null therefore also clears the calculation area instead of falling
            // back to KENCHIKU_MENSEKI.
            if (e.PropertyName == CommonUtility.GetPropertyName(() => bukenInf.SOKATSU_CHIKA_MENSEKI))
            {
                bukenInf.SOKATSU_KEISANCHIKAMENSEKI_1 = bukenInf.SOKATSU_CHIKA_MENSEKI;
            }
            // 完成年月日入力値チェック
            // 着工
            if (e.PropertyName == CommonUtility.GetPropertyName(() => bukenInf.CHAKO_NENGAPI_BIKO))
            {
                // CHAKO_NICHI is cleared whenever the remark is anything other than
                // Display.TXT_NICHI, including null. The entered day survives only while the
                // remark equals that value.
                if (Display.TXT_NICHI != bukenInf.CHAKO_NENGAPI_BIKO)
                {
                    bukenInf.CHAKO_NICHI = null;
                }
            }

            // 完成
            if (e.PropertyName == CommonUtility.GetPropertyName(() => bukenInf.KANSEI_NENGAPI_BIKO))
            {
                // Same rule as the CHAKO pair: KANSEI_NICHI is kept only while KANSEI_NENGAPI_BIKO
                // equals Display.TXT_NICHI.
                if (Display.TXT_NICHI != bukenInf.KANSEI_NENGAPI_BIKO)
                {
                    bukenInf.KANSEI_NICHI = null;
                }
            }

            #region 提案情報一の値計算
            // When set 1's ZENTAI calculation area changes, all four ZENTAI per-area ratios are
            // rebuilt together, since this area is their common divisor. The per-CONCRETE ratios
            // do not depend on the area and are left untouched.
            if (e.PropertyName == CommonUtility.GetPropertyName(() => bukenInf.SOKATSU_KEISANMENSEKI_1)) //計算面積
            {
                // Null and zero are both excluded, so only a nonzero divisor reaches the
                // divisions. Otherwise the else branch nulls every dependent ratio, so no value
                // computed from an earlier area remains.
                if (bukenInf.SOKATSU_KEISANMENSEKI_1 != null && bukenInf.SOKATSU_KEISANMENSEKI_1 != 0)
                {
                    // 全体数量	3桁
                    bukenInf.SOKATSU_ZENTAI_CONCRETE_PERMENSEKI_1 = bukenInf.SOKATSU_ZENTAI_SURYO_CONCRETE_1 / bukenInf.SOKATSU_KEISANMENSEKI_1;//コン
                    bukenInf.SOKATSU_ZENTAI_KATAWAKU_PERMENSEKI_1 = bukenInf.SOKATSU_ZENTAI_SURYO_KATAWAKU_1 / bukenInf.SOKATSU_KEISANMENSEKI_1;//型
                    // TEKIN and TEKOTSU are divided first and then multiplied by 1000. For
                    // example, TEKIN 120 over an area of 60 stores 120 / 60 * 1000 = 2000, while
                    // CONCRETE and KATAWAKU above are plain quotients, such as 600 / 300 = 2. A
                    // null quantity yields a null ratio through lifted arithmetic without going
                    // through the else branch.
                    bukenInf.SOKATSU_ZENTAI_TEKIN_PERMENSEKI_1 = bukenInf.SOKATSU_ZENTAI_SURYO_TEKIN_1 / bukenInf.SOKATSU_KEISANMENSEKI_1 * 1000;//テ筋
                    bukenInf.SOKATSU_ZENTAI_TEKOTSU_PERMENSEKI_1 = bukenInf.SOKATSU_ZENTAI_SURYO_TEKOTSU_1 / bukenInf.SOKATSU_KEISANMENSEKI_1 * 1000; //テ骨
                }
                else
                {
                    //初期化
                    bukenInf.SOKATSU_ZENTAI_CONCRETE_PERMENSEKI_1 = null; //全体数量(コン)
                    bukenInf.SOKATSU_ZENTAI_KATAWAKU_PERMENSEKI_1 = null; //全体数量(矩)
                    bukenInf.SOKATSU_ZENTAI_TEKIN_PERMENSEKI_1 = null;    //全体数量(テ筋)
                    bukenInf.SOKATSU_ZENTAI_TEKOTSU_PERMENSEKI_1 = null;  //全体数量(テ骨)
                }
            }

            // A CONCRETE quantity change affects two things: its own per-area ratio, and the
            // per-CONCRETE ratios of KATAWAKU, TEKIN and TEKOTSU, which use CONCRETE as their
            // divisor. The two halves are guarded separately, so a zero area still lets the
            // per-CONCRETE ratios be computed, and the reverse.
            if (e.PropertyName == CommonUtility.GetPropertyName(() => bukenInf.SOKATSU_ZENTAI_SURYO_CONCRETE_1)) //全体数量(コン)
            {
                if (bukenInf.SOKATSU_KEISANMENSEKI_1 != null && bukenInf.SOKATSU_KEISANMENSEKI_1 != 0)
                {
                    // 全体数量	3桁
                    bukenInf.SOKATSU_ZENTAI_CONCRETE_PERMENSEKI_1 = bukenInf.SOKATSU_ZENTAI_SURYO_CONCRETE_1 /
                                                                 bukenInf.SOKATSU_KEISANMENSEKI_1;
                }
                else
                {
                    // With the area null or zero, only the CONCRETE per-area ratio is cleared
                    // here; this event does not touch the other per-area ratios.
                    bukenInf.SOKATSU_ZENTAI_CONCRETE_PERMENSEKI_1 = null;
                }
                // Here the new CONCRETE value is the divisor, so it must be nonzero. With KATAWAKU
                // 1200 and CONCRETE 600, the KATAWAKU ratio is 2; with TEKIN 1200 it is 1200 / 600
                // * 1000 = 2000. A zero or null CONCRETE clears all three per-CONCRETE ratios in
                // the else branch.
                if (bukenInf.SOKATSU_ZENTAI_SURYO_CONCRETE_1 != null && bukenInf.SOKATSU_ZENTAI_SURYO_CONCRETE_1 != 0)
                {
                    // 全体数量	3桁
                    bukenInf.SOKATSU_ZENTAI_KATAWAKU_PERCONCRETE_1 = bukenInf.SOKATSU_ZENTAI_SURYO_KATAWAKU_1 /
                                                                 bukenInf.SOKATSU_ZENTAI_SURYO_CONCRETE_1;
                    bukenInf.SOKATSU_ZENTAI_TEKIN_PERCONCRETE_1 = bukenInf.SOKATSU_ZENTAI_SURYO_TEKIN_1 /
                                                                 bukenInf.SOKATSU_ZENTAI_SURYO_CONCRETE_1 * 1000;
                    bukenInf.SOKATSU_ZENTAI_TEKOTSU_PERCONCRETE_1 = bukenInf.SOKATSU_ZENTAI_SURYO_TEKOTSU_1 /
                                                                 bukenInf.SOKATSU_ZENTAI_SURYO_CONCRETE_1 * 1000;
                }
                else
                {
                    bukenInf.SOKATSU_ZENTAI_KATAWAKU_PERCONCRETE_1 = null;
                    bukenInf.SOKATSU_ZENTAI_TEKIN_PERCONCRETE_1 = null;
                    bukenInf.SOKATSU_ZENTAI_TEKOTSU_PERCONCRETE_1 = null;
                }
            }


            // A KATAWAKU change updates only the two KATAWAKU ratios, per area and per CONCRETE.
            // Each has its own guard, as in the CONCRETE block, and the other quantities' ratios
            // are not recomputed.
            if (e.PropertyName == CommonUtility.GetPropertyName(() => bukenInf.SOKATSU_ZENTAI_SURYO_KATAWAKU_1)) //全体数量(矩)
            {
                if (bukenInf.SOKATSU_KEISANMENSEKI_1 != null && bukenInf.SOKATSU_KEISANMENSEKI_1 != 0)
                {
                    // 全体数量	3桁
                    bukenInf.SOKATSU_ZENTAI_KATAWAKU_PERMENSEKI_1 = bukenInf.SOKATSU_ZENTAI_SURYO_KATAWAKU_1 /
                                                                 bukenInf.SOKATSU_KEISANMENSEKI_1;
                }
                else
                {
                    bukenInf.SOKATSU_ZENTAI_KATAWAKU_PERMENSEKI_1 = null;
                }

                if (bukenInf.SOKATSU_ZENTAI_SURYO_CONCRETE_1 != null && bukenInf.SOKATSU_ZENTAI_SURYO_CONCRETE_1 != 0)
                {
                    // 全体数量	3桁
                    bukenInf.SOKATSU_ZENTAI_KATAWAKU_PERCONCRETE_1 = bukenInf.SOKATSU_ZENTAI_SURYO_KATAWAKU_1 /
                                                                 bukenInf.SOKATSU_ZENTAI_SURYO_CONCRETE_1;
                }
                else
                {
                    bukenInf.SOKATSU_ZENTAI_KATAWAKU_PERCONCRETE_1 = null;
                }
            }


            // TEKIN follows the same pattern as KATAWAKU, except that both of its ratios are
            // multiplied by 1000 after the division.
            if (e.PropertyName == CommonUtility.GetPropertyName(() => bukenInf.SOKATSU_ZENTAI_SURYO_TEKIN_1)) //全体数量(テ筋)
            {
                if (bukenInf.SOKATSU_KEISANMENSEKI_1 != null && bukenInf.SOKATSU_KEISANMENSEKI_1 != 0)
                {
                    bukenInf.SOKATSU_ZENTAI_TEKIN_PERMENSEKI_1 = bukenInf.SOKATSU_ZENTAI_SURYO_TEKIN_1 /
                                                                 bukenInf.SOKATSU_KEISANMENSEKI_1 * 1000;
                }
                else
                {
                    bukenInf.SOKATSU_ZENTAI_TEKIN_PERMENSEKI_1 = null;
                }


                if (bukenInf.SOKATSU_ZENTAI_SURYO_CONCRETE_1 != null && bukenInf.SOKATSU_ZENTAI_SURYO_CONCRETE_1 != 0)
                {
                    // 全体数量	3桁
                    bukenInf.SOKATSU_ZENTAI_TEKIN_PERCONCRETE_1 = bukenInf.SOKATSU_ZENTAI_SURYO_TEKIN_1 /
                                                                 bukenInf.SOKATSU_ZENTAI_SURYO_CONCRETE_1 * 1000;
                }
                else
                {
                    bukenInf.SOKATSU_ZENTAI_TEKIN_PERCONCRETE_1 = null;
                }
            }

            // TEKOTSU is handled like TEKIN, with the 1000 scaling on both ratios. Only the ZENTAI
            // group has it; the CHIKA and CHIJO groups below track CONCRETE, KATAWAKU and TEKIN
            // alone.
            if (e.PropertyName == CommonUtility.GetPropertyName(() => bukenInf.SOKATSU_ZENTAI_SURYO_TEKOTSU_1))//全体数量(テ骨)
            {
                if (bukenInf.SOKATSU_KEISANMENSEKI_1 != null && bukenInf.SOKATSU_KEISANMENSEKI_1 != 0)
                {
                    bukenInf.SOKATSU_ZENTAI_TEKOTSU_PERMENSEKI_1 = bukenInf.SOKATSU_ZENTAI_SURYO_TEKOTSU_1 /
                                                                 bukenInf.SOKATSU_KEISANMENSEKI_1 * 1000;
                }
                else
                {
                    bukenInf.SOKATSU_ZENTAI_TEKOTSU_PERMENSEKI_1 = null;
                }


                if (bukenInf.SOKATSU_ZENTAI_SURYO_CONCRETE_1 != null && bukenInf.SOKATSU_ZENTAI_SURYO_CONCRETE_1 != 0)
                {
                    // 全体数量	3桁
                    bukenInf.SOKATSU_ZENTAI_TEKOTSU_PERCONCRETE_1 = bukenInf.SOKATSU_ZENTAI_SURYO_TEKOTSU_1 /
                                                                 bukenInf.SOKATSU_ZENTAI_SURYO_CONCRETE_1 * 1000;
                }
                else
                {
                    bukenInf.SOKATSU_ZENTAI_TEKOTSU_PERCONCRETE_1 = null;
                }
            }


            // Set 1's CHIKA calculation area has two roles. It is the divisor for the three CHIKA
            // per-area ratios, and it is subtracted from the total to derive the CHIJO calculation
            // area, so a change here updates both.
            if (e.PropertyName == CommonUtility.GetPropertyName(() => bukenInf.SOKATSU_KEISANCHIKAMENSEKI_1)) //計算面積
            {
                // Derives the CHIJO area as total minus CHIKA: NOBEYUKA_MENSEKI 1000 and CHIKA 300
                // give 700, and a null on either side makes it null. This write links CHIKA edits
                // to the CHIJO ratios, through the block keyed to SOKATSU_KEISANCHIJOMENSEKI_1,
                // provided the setter raises PropertyChanged.
                bukenInf.SOKATSU_KEISANCHIJOMENSEKI_1 = bukenInf.NOBEYUKA_MENSEKI - bukenInf.SOKATSU_KEISANCHIKAMENSEKI_1;

                // A null or zero CHIKA area clears the three CHIKA per-area ratios instead of
                // dividing.
                if (bukenInf.SOKATSU_KEISANCHIKAMENSEKI_1 != null && bukenInf.SOKATSU_KEISANCHIKAMENSEKI_1 != 0)
                {
                    // 地下数量	3桁
                    bukenInf.SOKATSU_CHIKA_CONCRETE_PERMENSEKI_1 = bukenInf.SOKATSU_CHIKA_SURYO_CONCRETE_1 /
                                                                bukenInf.SOKATSU_KEISANCHIKAMENSEKI_1;
                    bukenInf.SOKATSU_CHIKA_KATAWAKU_PERMENSEKI_1 = bukenInf.SOKATSU_CHIKA_SURYO_KATAWAKU_1 /
                                                                bukenInf.SOKATSU_KEISANCHIKAMENSEKI_1;
                    // In the CHIKA group only TEKIN gets the 1000 scaling; CONCRETE and KATAWAKU
                    // above it are plain quotients.
                    bukenInf.SOKATSU_CHIKA_TEKIN_PERMENSEKI_1 = bukenInf.SOKATSU_CHIKA_SURYO_TEKIN_1 /
                                                                bukenInf.SOKATSU_KEISANCHIKAMENSEKI_1 * 1000;
                }
                else
                {
                    //初期化
                    bukenInf.SOKATSU_CHIKA_CONCRETE_PERMENSEKI_1 = null; //地下数量(コン)
                    bukenInf.SOKATSU_CHIKA_KATAWAKU_PERMENSEKI_1 = null; //地下数量(矩)
                    bukenInf.SOKATSU_CHIKA_TEKIN_PERMENSEKI_1 = null;    //地下数量(テ筋)
                }
            }


            // A CHIKA CONCRETE change recomputes its own per-area ratio against the CHIKA
            // calculation area. It also recomputes the KATAWAKU and TEKIN per-CONCRETE ratios that
            // divide by it; this group has no TEKOTSU ratio.
            if (e.PropertyName == CommonUtility.GetPropertyName(() => bukenInf.SOKATSU_CHIKA_SURYO_CONCRETE_1)) //地下数量(コン)
            {
                if (bukenInf.SOKATSU_KEISANCHIKAMENSEKI_1 != null && bukenInf.SOKATSU_KEISANCHIKAMENSEKI_1 != 0)
                {
                    // 地下数量	3桁
                    bukenInf.SOKATSU_CHIKA_CONCRETE_PERMENSEKI_1 = bukenInf.SOKATSU_CHIKA_SURYO_CONCRETE_1 /
                                                                 bukenInf.SOKATSU_KEISANCHIKAMENSEKI_1;
                }
                else
                {
                    bukenInf.SOKATSU_CHIKA_CONCRETE_PERMENSEKI_1 = null;
                }

                // A zero or null CHIKA CONCRETE clears both per-CONCRETE ratios of the group.
                if (bukenInf.SOKATSU_CHIKA_SURYO_CONCRETE_1 != null && bukenInf.SOKATSU_CHIKA_SURYO_CONCRETE_1 != 0)
                {
                    // 地下数量	3桁
                    bukenInf.SOKATSU_CHIKA_KATAWAKU_PERCONCRETE_1 = bukenInf.SOKATSU_CHIKA_SURYO_KATAWAKU_1 /
                                                                 bukenInf.SOKATSU_CHIKA_SURYO_CONCRETE_1;
                    bukenInf.SOKATSU_CHIKA_TEKIN_PERCONCRETE_1 = bukenInf.SOKATSU_CHIKA_SURYO_TEKIN_1 /
                                                                 bukenInf.SOKATSU_CHIKA_SURYO_CONCRETE_1 * 1000;
                }
                else
                {
                    bukenInf.SOKATSU_CHIKA_KATAWAKU_PERCONCRETE_1 = null;
                    bukenInf.SOKATSU_CHIKA_TEKIN_PERCONCRETE_1 = null;
                }
            }

            // A CHIKA KATAWAKU change updates two ratios, per CHIKA area and per CHIKA CONCRETE,
            // each guarded on its own divisor.
            if (e.PropertyName == CommonUtility.GetPropertyName(() => bukenInf.SOKATSU_CHIKA_SURYO_KATAWAKU_1)) //地下数量(矩)
            {
                if (bukenInf.SOKATSU_KEISANCHIKAMENSEKI_1 != null && bukenInf.SOKATSU_KEISANCHIKAMENSEKI_1 != 0)
                {
                    // 地下数量	3桁
                    bukenInf.SOKATSU_CHIKA_KATAWAKU_PERMENSEKI_1 = bukenInf.SOKATSU_CHIKA_SURYO_KATAWAKU_1 /
                                                                 bukenInf.SOKATSU_KEISANCHIKAMENSEKI_1;
                }
                else
                {
                    bukenInf.SOKATSU_CHIKA_KATAWAKU_PERMENSEKI_1 = null;
                }

                if (bukenInf.SOKATSU_CHIKA_SURYO_CONCRETE_1 != null && bukenInf.SOKATSU_CHIKA_SURYO_CONCRETE_1 != 0)
                {
                    // 地下数量	3桁
                    bukenInf.SOKATSU_CHIKA_KATAWAKU_PERCONCRETE_1 = bukenInf.SOKATSU_CHIKA_SURYO_KATAWAKU_1 /
                                                                 bukenInf.SOKATSU_CHIKA_SURYO_CONCRETE_1;
                }
                else
                {
                    bukenInf.SOKATSU_CHIKA_KATAWAKU_PERCONCRETE_1 = null;
                }
            }


            // CHIKA TEKIN updates the same two ratios as KATAWAKU, both multiplied by 1000 after
            // division.
            if (e.PropertyName == CommonUtility.GetPropertyName(() => bukenInf.SOKATSU_CHIKA_SURYO_TEKIN_1)) //地下数量(テ筋)
            {
                if (bukenInf.SOKATSU_KEISANCHIKAMENSEKI_1 != null && bukenInf.SOKATSU_KEISANCHIKAMENSEKI_1 != 0)
                {
                    bukenInf.SOKATSU_CHIKA_TEKIN_PERMENSEKI_1 = bukenInf.SOKATSU_CHIKA_SURYO_TEKIN_1 /
                                                                 bukenInf.SOKATSU_KEISANCHIKAMENSEKI_1 * 1000;
                }
                else
                {
                    bukenInf.SOKATSU_CHIKA_TEKIN_PERMENSEKI_1 = null;
                }


                if (bukenInf.SOKATSU_CHIKA_SURYO_CONCRETE_1 != null && bukenInf.SOKATSU_CHIKA_SURYO_CONCRETE_1 != 0)
                {
                    // 地下数量	3桁
                    bukenInf.SOKATSU_CHIKA_TEKIN_PERCONCRETE_1 = bukenInf.SOKATSU_CHIKA_SURYO_TEKIN_1 /
                                                                 bukenInf.SOKATSU_CHIKA_SURYO_CONCRETE_1 * 1000;
                }
                else
                {
                    bukenInf.SOKATSU_CHIKA_TEKIN_PERCONCRETE_1 = null;
                }
            }


            // Set 1's CHIJO calculation area drives the three CHIJO per-area ratios. The area may
            // be entered directly or derived from NOBEYUKA_MENSEKI minus the CHIKA area above;
            // either way, the ratios are rebuilt only when this name arrives in e.PropertyName.
            if (e.PropertyName == CommonUtility.GetPropertyName(() => bukenInf.SOKATSU_KEISANCHIJOMENSEKI_1)) //計算面積
            {
                // A null or zero area clears the CONCRETE, KATAWAKU and TEKIN per-area ratios for
                // CHIJO.
                if (bukenInf.SOKATSU_KEISANCHIJOMENSEKI_1 != null && bukenInf.SOKATSU_KEISANCHIJOMENSEKI_1 != 0)
                {
                    // 地上数量	3桁
                    bukenInf.SOKATSU_CHIJO_CONCRETE_PERMENSEKI_1 = bukenInf.SOKATSU_CHIJO_SURYO_CONCRETE_1 /
                                                                 bukenInf.SOKATSU_KEISANCHIJOMENSEKI_1;
                    bukenInf.SOKATSU_CHIJO_KATAWAKU_PERMENSEKI_1 = bukenInf.SOKATSU_CHIJO_SURYO_KATAWAKU_1 /
                                                                 bukenInf.SOKATSU_KEISANCHIJOMENSEKI_1;
                    bukenInf.SOKATSU_CHIJO_TEKIN_PERMENSEKI_1 = bukenInf.SOKATSU_CHIJO_SURYO_TEKIN_1 /
                                                                 bukenInf.SOKATSU_KEISANCHIJOMENSEKI_1 * 1000;
                }
                else
                {
                    //初期化
                    bukenInf.SOKATSU_CHIJO_CONCRETE_PERMENSEKI_1 = null; //地上数量(コン)
                    bukenInf.SOKATSU_CHIJO_KATAWAKU_PERMENSEKI_1 = null; //地上数量(矩)
                    bukenInf.SOKATSU_CHIJO_TEKIN_PERMENSEKI_1 = null;    //地上数量(テ筋)
                }
            }


            // A CHIJO CONCRETE change mirrors the CHIKA CONCRETE block. It updates its own
            // per-area ratio and the KATAWAKU and TEKIN per-CONCRETE ratios of the CHIJO group.
            if (e.PropertyName == CommonUtility.GetPropertyName(() => bukenInf.SOKATSU_CHIJO_SURYO_CONCRETE_1)) //地上数量(コン)
            {
                if (bukenInf.SOKATSU_KEISANCHIJOMENSEKI_1 != null && bukenInf.SOKATSU_KEISANCHIJOMENSEKI_1 != 0)
                {
                    // 地上数量	3桁
                    bukenInf.SOKATSU_CHIJO_CONCRETE_PERMENSEKI_1 = bukenInf.SOKATSU_CHIJO_SURYO_CONCRETE_1 /
                                                                 bukenInf.SOKATSU_KEISANCHIJOMENSEKI_1;
                }
                else
                {
                    bukenInf.SOKATSU_CHIJO_CONCRETE_PERMENSEKI_1 = null;
                }

                if (bukenInf.SOKATSU_CHIJO_SURYO_CONCRETE_1 != null && bukenInf.SOKATSU_CHIJO_SURYO_CONCRETE_1 != 0)
                {
                    // 地上数量	3桁
                    bukenInf.SOKATSU_CHIJO_KATAWAKU_PERCONCRETE_1 = bukenInf.SOKATSU_CHIJO_SURYO_KATAWAKU_1 /
                                                                 bukenInf.SOKATSU_CHIJO_SURYO_CONCRETE_1;
                    bukenInf.SOKATSU_CHIJO_TEKIN_PERCONCRETE_1 = bukenInf.SOKATSU_CHIJO_SURYO_TEKIN_1 /
                                                                 bukenInf.SOKATSU_CHIJO_SURYO_CONCRETE_1 * 1000;
                }
                else
                {
                    bukenInf.SOKATSU_CHIJO_KATAWAKU_PERCONCRETE_1 = null;
                    bukenInf.SOKATSU_CHIJO_TEKIN_PERCONCRETE_1 = null;
                }
            }

            // A CHIJO KATAWAKU change updates its ratio per CHIJO area and per CHIJO CONCRETE.
            if (e.PropertyName == CommonUtility.GetPropertyName(() => bukenInf.SOKATSU_CHIJO_SURYO_KATAWAKU_1)) //地上数量(矩)
            {
                if (bukenInf.SOKATSU_KEISANCHIJOMENSEKI_1 != null && bukenInf.SOKATSU_KEISANCHIJOMENSEKI_1 != 0)
                {
                    // 地上数量	3桁
                    bukenInf.SOKATSU_CHIJO_KATAWAKU_PERMENSEKI_1 = bukenInf.SOKATSU_CHIJO_SURYO_KATAWAKU_1 /
                                                                 bukenInf.SOKATSU_KEISANCHIJOMENSEKI_1;
                }
                else
                {
                    bukenInf.SOKATSU_CHIJO_KATAWAKU_PERMENSEKI_1 = null;
                }

                if (bukenInf.SOKATSU_CHIJO_SURYO_CONCRETE_1 != null && bukenInf.SOKATSU_CHIJO_SURYO_CONCRETE_1 != 0)
                {
                    // 地上数量	3桁
                    bukenInf.SOKATSU_CHIJO_KATAWAKU_PERCONCRETE_1 = bukenInf.SOKATSU_CHIJO_SURYO_KATAWAKU_1 /
                                                                 bukenInf.SOKATSU_CHIJO_SURYO_CONCRETE_1;
                }
                else
                {
                    bukenInf.SOKATSU_CHIJO_KATAWAKU_PERCONCRETE_1 = null;
                }
            }

            // CHIJO TEKIN updates the same two ratios, each scaled by 1000 after division.
            if (e.PropertyName == CommonUtility.GetPropertyName(() => bukenInf.SOKATSU_CHIJO_SURYO_TEKIN_1)) //地上数量(テ筋)
            {
                if (bukenInf.SOKATSU_KEISANCHIJOMENSEKI_1 != null && bukenInf.SOKATSU_KEISANCHIJOMENSEKI_1 != 0)
                {
                    bukenInf.SOKATSU_CHIJO_TEKIN_PERMENSEKI_1 = bukenInf.SOKATSU_CHIJO_SURYO_TEKIN_1 /
                                                                 bukenInf.SOKATSU_KEISANCHIJOMENSEKI_1 * 1000;
                }
                else
                {
                    bukenInf.SOKATSU_CHIJO_TEKIN_PERMENSEKI_1 = null;
                }


                if (bukenInf.SOKATSU_CHIJO_SURYO_CONCRETE_1 != null && bukenInf.SOKATSU_CHIJO_SURYO_CONCRETE_1 != 0)
                {
                    // 地上数量	3桁
                    bukenInf.SOKATSU_CHIJO_TEKIN_PERCONCRETE_1 = bukenInf.SOKATSU_CHIJO_SURYO_TEKIN_1 /
                                                                 bukenInf.SOKATSU_CHIJO_SURYO_CONCRETE_1 * 1000;
                }
                else
                {
                    bukenInf.SOKATSU_CHIJO_TEKIN_PERCONCRETE_1 = null;
                }
            }
            #endregion

            #region 提案情報二の値計算
            // 提案情報変更イベント
            if (e.PropertyName == CommonUtility.GetPropertyName(() => bukenInf.SOKATSU_KEISANMENSEKI_2))//計算面積
            {
                // Proposal set 2 repeats set 1's ZENTAI rules field for field with the _2 suffix,
                // using its own area and quantities; no block in set 2 reads a _1 field. Unlike
                // set 1, the basic-area blocks at the top of this handler write nothing into set
                // 2, so its calculation areas are not derived from NOBEYUKA_MENSEKI or
                // KENCHIKU_MENSEKI here.
                if (bukenInf.SOKATSU_KEISANMENSEKI_2 != null && bukenInf.SOKATSU_KEISANMENSEKI_2 != 0)
                {
                    // 全体数量	3桁
                    bukenInf.SOKATSU_ZENTAI_CONCRETE_PERMENSEKI_2 = bukenInf.SOKATSU_ZENTAI_SURYO_CONCRETE_2 /
                                                                 bukenInf.SOKATSU_KEISANMENSEKI_2;
                    bukenInf.SOKATSU_ZENTAI_KATAWAKU_PERMENSEKI_2 = bukenInf.SOKATSU_ZENTAI_SURYO_KATAWAKU_2 /
                                                                 bukenInf.SOKATSU_KEISANMENSEKI_2;
                    bukenInf.SOKATSU_ZENTAI_TEKIN_PERMENSEKI_2 = bukenInf.SOKATSU_ZENTAI_SURYO_TEKIN_2 /
                                                                 bukenInf.SOKATSU_KEISANMENSEKI_2 * 1000;
                    bukenInf.SOKATSU_ZENTAI_TEKOTSU_PERMENSEKI_2 = bukenInf.SOKATSU_ZENTAI_SURYO_TEKOTSU_2 /
                                                                 bukenInf.SOKATSU_KEISANMENSEKI_2 * 1000;
                }
                else
                {
                    //初期化
                    bukenInf.SOKATSU_ZENTAI_CONCRETE_PERMENSEKI_2 = null; 
                    bukenInf.SOKATSU_ZENTAI_KATAWAKU_PERMENSEKI_2 = null; 
                    bukenInf.SOKATSU_ZENTAI_TEKIN_PERMENSEKI_2 = null;    
                    bukenInf.SOKATSU_ZENTAI_TEKOTSU_PERMENSEKI_2 = null;  
                }
            }

            // A set 2 CONCRETE change updates its per-area ratio and the three per-CONCRETE
            // ratios. Each half has its own null-or-zero guard, as in set 1.
            if (e.PropertyName == CommonUtility.GetPropertyName(() => bukenInf.SOKATSU_ZENTAI_SURYO_CONCRETE_2)) //全体数量(コン)
            {
                if (bukenInf.SOKATSU_KEISANMENSEKI_2 != null && bukenInf.SOKATSU_KEISANMENSEKI_2 != 0)
                {
                    // 全体数量	3桁
                    bukenInf.SOKATSU_ZENTAI_CONCRETE_PERMENSEKI_2 = bukenInf.SOKATSU_ZENTAI_SURYO_CONCRETE_2 /
                                                                 bukenInf.SOKATSU_KEISANMENSEKI_2;
                }
                else
                {
                    bukenInf.SOKATSU_ZENTAI_CONCRETE_PERMENSEKI_2 = null;
                }


                // For example, KATAWAKU_2 900 over CONCRETE_2 300 gives 3, and TEKIN_2 600 gives
                // 600 / 300 * 1000 = 2000.
                if (bukenInf.SOKATSU_ZENTAI_SURYO_CONCRETE_2 != null && bukenInf.SOKATSU_ZENTAI_SURYO_CONCRETE_2 != 0)
                {
                    // 全体数量	3桁
                    bukenInf.SOKATSU_ZENTAI_KATAWAKU_PERCONCRETE_2 = bukenInf.SOKATSU_ZENTAI_SURYO_KATAWAKU_2 /
                                                                 bukenInf.SOKATSU_ZENTAI_SURYO_CONCRETE_2;
                    bukenInf.SOKATSU_ZENTAI_TEKIN_PERCONCRETE_2 = bukenInf.SOKATSU_ZENTAI_SURYO_TEKIN_2 /
                                                                 bukenInf.SOKATSU_ZENTAI_SURYO_CONCRETE_2 * 1000;
                    bukenInf.SOKATSU_ZENTAI_TEKOTSU_PERCONCRETE_2 = bukenInf.SOKATSU_ZENTAI_SURYO_TEKOTSU_2 /
                                                                 bukenInf.SOKATSU_ZENTAI_SURYO_CONCRETE_2 * 1000;
                }
                else
                {
                    bukenInf.SOKATSU_ZENTAI_KATAWAKU_PERCONCRETE_2 = null;
                    bukenInf.SOKATSU_ZENTAI_TEKIN_PERCONCRETE_2 = null;
                    bukenInf.SOKATSU_ZENTAI_TEKOTSU_PERCONCRETE_2 = null;
                }
            }


            // A set 2 KATAWAKU change updates only its two ratios.
            if (e.PropertyName == CommonUtility.GetPropertyName(() => bukenInf.SOKATSU_ZENTAI_SURYO_KATAWAKU_2))//全体数量(矩)
            {
                if (bukenInf.SOKATSU_KEISANMENSEKI_2 != null && bukenInf.SOKATSU_KEISANMENSEKI_2 != 0)
                {
                    // 全体数量	3桁
                    bukenInf.SOKATSU_ZENTAI_KATAWAKU_PERMENSEKI_2 = bukenInf.SOKATSU_ZENTAI_SURYO_KATAWAKU_2 /
                                                                 bukenInf.SOKATSU_KEISANMENSEKI_2;
                }
                else
                {
                    bukenInf.SOKATSU_ZENTAI_KATAWAKU_PERMENSEKI_2 = null;
                }

                if (bukenInf.SOKATSU_ZENTAI_SURYO_CONCRETE_2 != null && bukenInf.SOKATSU_ZENTAI_SURYO_CONCRETE_2 != 0)
                {
                    // 全体数量	3桁
                    bukenInf.SOKATSU_ZENTAI_KATAWAKU_PERCONCRETE_2 = bukenInf.SOKATSU_ZENTAI_SURYO_KATAWAKU_2 /
                                                                 bukenInf.SOKATSU_ZENTAI_SURYO_CONCRETE_2;
                }
                else
                {
                    bukenInf.SOKATSU_ZENTAI_KATAWAKU_PERCONCRETE_2 = null;
                }
            }


            // Set 2 TEKIN: both ratios are scaled by 1000 after division.
            if (e.PropertyName == CommonUtility.GetPropertyName(() => bukenInf.SOKATSU_ZENTAI_SURYO_TEKIN_2))//全体数量(テ筋)
            {
                if (bukenInf.SOKATSU_KEISANMENSEKI_2 != null && bukenInf.SOKATSU_KEISANMENSEKI_2 != 0)
                {
                    bukenInf.SOKATSU_ZENTAI_TEKIN_PERMENSEKI_2 = bukenInf.SOKATSU_ZENTAI_SURYO_TEKIN_2 /
                                                                 bukenInf.SOKATSU_KEISANMENSEKI_2 * 1000;
                }
                else
                {
                    bukenInf.SOKATSU_ZENTAI_TEKIN_PERMENSEKI_2 = null;
                }


                if (bukenInf.SOKATSU_ZENTAI_SURYO_CONCRETE_2 != null && bukenInf.SOKATSU_ZENTAI_SURYO_CONCRETE_2 != 0)
                {
                    // 全体数量	3桁
                    bukenInf.SOKATSU_ZENTAI_TEKIN_PERCONCRETE_2 = bukenInf.SOKATSU_ZENTAI_SURYO_TEKIN_2 /
                                                                 bukenInf.SOKATSU_ZENTAI_SURYO_CONCRETE_2 * 1000;
                }
                else
                {
                    bukenInf.SOKATSU_ZENTAI_TEKIN_PERCONCRETE_2 = null;
                }
            }

            // Set 2 TEKOTSU: both ratios are scaled by 1000, and it appears only in the ZENTAI
            // group.
            if (e.PropertyName == CommonUtility.GetPropertyName(() => bukenInf.SOKATSU_ZENTAI_SURYO_TEKOTSU_2))//全体数量(テ骨)
            {
                if (bukenInf.SOKATSU_KEISANMENSEKI_2 != null && bukenInf.SOKATSU_KEISANMENSEKI_2 != 0)
                {
                    bukenInf.SOKATSU_ZENTAI_TEKOTSU_PERMENSEKI_2 = bukenInf.SOKATSU_ZENTAI_SURYO_TEKOTSU_2 /
                                                                 bukenInf.SOKATSU_KEISANMENSEKI_2 * 1000;
                }
                else
                {
                    bukenInf.SOKATSU_ZENTAI_TEKOTSU_PERMENSEKI_2 = null;
                }

                if (bukenInf.SOKATSU_ZENTAI_SURYO_CONCRETE_2 != null && bukenInf.SOKATSU_ZENTAI_SURYO_CONCRETE_2 != 0)
                {
                    // 全体数量	3桁
                    bukenInf.SOKATSU_ZENTAI_TEKOTSU_PERCONCRETE_2 = bukenInf.SOKATSU_ZENTAI_SURYO_TEKOTSU_2 /
                                                                 bukenInf.SOKATSU_ZENTAI_SURYO_CONCRETE_2 * 1000;
                }
                else
                {
                    bukenInf.SOKATSU_ZENTAI_TEKOTSU_PERCONCRETE_2 = null;
                }
            }


            // Unlike set 1, a change to the set 2 CHIKA area does not recompute
            // SOKATSU_KEISANCHIJOMENSEKI_2. It only refreshes the three CHIKA per-area ratios, so
            // the set 2 CHIJO area keeps whatever value it already holds.
            if (e.PropertyName == CommonUtility.GetPropertyName(() => bukenInf.SOKATSU_KEISANCHIKAMENSEKI_2))//地下計算面積
            {
                if (bukenInf.SOKATSU_KEISANCHIKAMENSEKI_2 != null && bukenInf.SOKATSU_KEISANCHIKAMENSEKI_2 != 0)
                {
                    // 地下数量	3桁
                    bukenInf.SOKATSU_CHIKA_CONCRETE_PERMENSEKI_2 = bukenInf.SOKATSU_CHIKA_SURYO_CONCRETE_2 /
                                                                 bukenInf.SOKATSU_KEISANCHIKAMENSEKI_2;
                    bukenInf.SOKATSU_CHIKA_KATAWAKU_PERMENSEKI_2 = bukenInf.SOKATSU_CHIKA_SURYO_KATAWAKU_2 /
                                                                 bukenInf.SOKATSU_KEISANCHIKAMENSEKI_2;
                    bukenInf.SOKATSU_CHIKA_TEKIN_PERMENSEKI_2 = bukenInf.SOKATSU_CHIKA_SURYO_TEKIN_2 /
                                                                 bukenInf.SOKATSU_KEISANCHIKAMENSEKI_2 * 1000;
                }
                else
                {
                    //初期化
                    bukenInf.SOKATSU_CHIKA_CONCRETE_PERMENSEKI_2 = null; 
                    bukenInf.SOKATSU_CHIKA_KATAWAKU_PERMENSEKI_2 = null; 
                    bukenInf.SOKATSU_CHIKA_TEKIN_PERMENSEKI_2 = null;    
                }
            }

            // A set 2 CHIKA CONCRETE change updates its per-area ratio and the KATAWAKU and TEKIN
            // per-CONCRETE ratios.
            if (e.PropertyName == CommonUtility.GetPropertyName(() => bukenInf.SOKATSU_CHIKA_SURYO_CONCRETE_2))//地下全体数量(コン)
            {
                if (bukenInf.SOKATSU_KEISANCHIKAMENSEKI_2 != null && bukenInf.SOKATSU_KEISANCHIKAMENSEKI_2 != 0)
                {
                    // 地下数量	3桁
                    bukenInf.SOKATSU_CHIKA_CONCRETE_PERMENSEKI_2 = bukenInf.SOKATSU_CHIKA_SURYO_CONCRETE_2 /
                                                                 bukenInf.SOKATSU_KEISANCHIKAMENSEKI_2;
                }
                else
                {
                    bukenInf.SOKATSU_CHIKA_CONCRETE_PERMENSEKI_2 = null;
                }

                if (bukenInf.SOKATSU_CHIKA_SURYO_CONCRETE_2 != null && bukenInf.SOKATSU_CHIKA_SURYO_CONCRETE_2 != 0)
                {
                    // 地下数量	3桁
                    bukenInf.SOKATSU_CHIKA_KATAWAKU_PERCONCRETE_2 = bukenInf.SOKATSU_CHIKA_SURYO_KATAWAKU_2 /
                                                                 bukenInf.SOKATSU_CHIKA_SURYO_CONCRETE_2;
                    bukenInf.SOKATSU_CHIKA_TEKIN_PERCONCRETE_2 = bukenInf.SOKATSU_CHIKA_SURYO_TEKIN_2 /
                                                                 bukenInf.SOKATSU_CHIKA_SURYO_CONCRETE_2 * 1000;
                }
                else
                {
                    bukenInf.SOKATSU_CHIKA_KATAWAKU_PERCONCRETE_2 = null;
                    bukenInf.SOKATSU_CHIKA_TEKIN_PERCONCRETE_2 = null;
                }
            }

            // A set 2 CHIKA KATAWAKU change updates its ratios per area and per CONCRETE.
            if (e.PropertyName == CommonUtility.GetPropertyName(() => bukenInf.SOKATSU_CHIKA_SURYO_KATAWAKU_2))//地下全体数量(矩)
            {
                if (bukenInf.SOKATSU_KEISANCHIKAMENSEKI_2 != null && bukenInf.SOKATSU_KEISANCHIKAMENSEKI_2 != 0)
                {
                    // 地下数量	3桁
                    bukenInf.SOKATSU_CHIKA_KATAWAKU_PERMENSEKI_2 = bukenInf.SOKATSU_CHIKA_SURYO_KATAWAKU_2 /
                                                                 bukenInf.SOKATSU_KEISANCHIKAMENSEKI_2;
                }
                else
                {
                    bukenInf.SOKATSU_CHIKA_KATAWAKU_PERMENSEKI_2 = null;
                }

                if (bukenInf.SOKATSU_CHIKA_SURYO_CONCRETE_2 != null && bukenInf.SOKATSU_CHIKA_SURYO_CONCRETE_2 != 0)
                {
                    // 地下数量	3桁
                    bukenInf.SOKATSU_CHIKA_KATAWAKU_PERCONCRETE_2 = bukenInf.SOKATSU_CHIKA_SURYO_KATAWAKU_2 /
                                                                 bukenInf.SOKATSU_CHIKA_SURYO_CONCRETE_2;
                }
                else
                {
                    bukenInf.SOKATSU_CHIKA_KATAWAKU_PERCONCRETE_2 = null;
                }
            }


            // Set 2 CHIKA TEKIN updates the same pair, scaled by 1000.
            if (e.PropertyName == CommonUtility.GetPropertyName(() => bukenInf.SOKATSU_CHIKA_SURYO_TEKIN_2))//地下全体数量(テ筋)
            {
                if (bukenInf.SOKATSU_KEISANCHIKAMENSEKI_2 != null && bukenInf.SOKATSU_KEISANCHIKAMENSEKI_2 != 0)
                {
                    bukenInf.SOKATSU_CHIKA_TEKIN_PERMENSEKI_2 = bukenInf.SOKATSU_CHIKA_SURYO_TEKIN_2 /
                                                                 bukenInf.SOKATSU_KEISANCHIKAMENSEKI_2 * 1000;
                }
                else
                {
                    bukenInf.SOKATSU_CHIKA_TEKIN_PERMENSEKI_2 = null;
                }


                if (bukenInf.SOKATSU_CHIKA_SURYO_CONCRETE_2 != null && bukenInf.SOKATSU_CHIKA_SURYO_CONCRETE_2 != 0)
                {
                    // 地下数量	3桁
                    bukenInf.SOKATSU_CHIKA_TEKIN_PERCONCRETE_2 = bukenInf.SOKATSU_CHIKA_SURYO_TEKIN_2 /
                                                                 bukenInf.SOKATSU_CHIKA_SURYO_CONCRETE_2 * 1000;
                }
                else
                {
                    bukenInf.SOKATSU_CHIKA_TEKIN_PERCONCRETE_2 = null;
                }
            }


            // A change to the set 2 CHIJO area rebuilds the three CHIJO per-area ratios, or clears
            // them when the area is null or zero.
            if (e.PropertyName == CommonUtility.GetPropertyName(() => bukenInf.SOKATSU_KEISANCHIJOMENSEKI_2))//地上計算面積
            {
                if (bukenInf.SOKATSU_KEISANCHIJOMENSEKI_2 != null && bukenInf.SOKATSU_KEISANCHIJOMENSEKI_2 != 0)
                {
                    // 地上数量	3桁
                    bukenInf.SOKATSU_CHIJO_CONCRETE_PERMENSEKI_2 = bukenInf.SOKATSU_CHIJO_SURYO_CONCRETE_2 /
                                                                 bukenInf.SOKATSU_KEISANCHIJOMENSEKI_2;
                    bukenInf.SOKATSU_CHIJO_KATAWAKU_PERMENSEKI_2 = bukenInf.SOKATSU_CHIJO_SURYO_KATAWAKU_2 /
                                                                 bukenInf.SOKATSU_KEISANCHIJOMENSEKI_2;
                    bukenInf.SOKATSU_CHIJO_TEKIN_PERMENSEKI_2 = bukenInf.SOKATSU_CHIJO_SURYO_TEKIN_2 /
                                                                 bukenInf.SOKATSU_KEISANCHIJOMENSEKI_2 * 1000;
                }
                else
                {
                    //初期化
                    bukenInf.SOKATSU_CHIJO_CONCRETE_PERMENSEKI_2 = null; 
                    bukenInf.SOKATSU_CHIJO_KATAWAKU_PERMENSEKI_2 = null; 
                    bukenInf.SOKATSU_CHIJO_TEKIN_PERMENSEKI_2 = null;    
                }
            }

            // A set 2 CHIJO CONCRETE change updates its per-area ratio and the KATAWAKU and TEKIN
            // per-CONCRETE ratios.
            if (e.PropertyName == CommonUtility.GetPropertyName(() => bukenInf.SOKATSU_CHIJO_SURYO_CONCRETE_2))//地上全体数量(コン)
            {
                if (bukenInf.SOKATSU_KEISANCHIJOMENSEKI_2 != null && bukenInf.SOKATSU_KEISANCHIJOMENSEKI_2 != 0)
                {
                    // 地上数量	3桁
                    bukenInf.SOKATSU_CHIJO_CONCRETE_PERMENSEKI_2 = bukenInf.SOKATSU_CHIJO_SURYO_CONCRETE_2 /
                                                                 bukenInf.SOKATSU_KEISANCHIJOMENSEKI_2;
                }
                else
                {
                    bukenInf.SOKATSU_CHIJO_CONCRETE_PERMENSEKI_2 = null;
                }

                if (bukenInf.SOKATSU_CHIJO_SURYO_CONCRETE_2 != null && bukenInf.SOKATSU_CHIJO_SURYO_CONCRETE_2 != 0)
                {
                    // 地上数量	3桁
                    bukenInf.SOKATSU_CHIJO_KATAWAKU_PERCONCRETE_2 = bukenInf.SOKATSU_CHIJO_SURYO_KATAWAKU_2 /
                                                                 bukenInf.SOKATSU_CHIJO_SURYO_CONCRETE_2;
                    bukenInf.SOKATSU_CHIJO_TEKIN_PERCONCRETE_2 = bukenInf.SOKATSU_CHIJO_SURYO_TEKIN_2 /
                                                                 bukenInf.SOKATSU_CHIJO_SURYO_CONCRETE_2 * 1000;
                }
                else
                {
                    bukenInf.SOKATSU_CHIJO_KATAWAKU_PERCONCRETE_2 = null;
                    bukenInf.SOKATSU_CHIJO_TEKIN_PERCONCRETE_2 = null;
                }
            }

            // A set 2 CHIJO KATAWAKU change updates its ratios per area and per CONCRETE.
            if (e.PropertyName == CommonUtility.GetPropertyName(() => bukenInf.SOKATSU_CHIJO_SURYO_KATAWAKU_2))//地上全体数量(矩)
            {
                if (bukenInf.SOKATSU_KEISANCHIJOMENSEKI_2 != null && bukenInf.SOKATSU_KEISANCHIJOMENSEKI_2 != 0)
                {
                    // 地上数量	3桁
                    bukenInf.SOKATSU_CHIJO_KATAWAKU_PERMENSEKI_2 = bukenInf.SOKATSU_CHIJO_SURYO_KATAWAKU_2 /
                                                                 bukenInf.SOKATSU_KEISANCHIJOMENSEKI_2;
                }
                else
                {
                    bukenInf.SOKATSU_CHIJO_KATAWAKU_PERMENSEKI_2 = null;
                }

                if (bukenInf.SOKATSU_CHIJO_SURYO_CONCRETE_2 != null && bukenInf.SOKATSU_CHIJO_SURYO_CONCRETE_2 != 0)
                {
                    // 地上数量	3桁
                    bukenInf.SOKATSU_CHIJO_KATAWAKU_PERCONCRETE_2 = bukenInf.SOKATSU_CHIJO_SURYO_KATAWAKU_2 /
                                                                 bukenInf.SOKATSU_CHIJO_SURYO_CONCRETE_2;
                }
                else
                {
                    bukenInf.SOKATSU_CHIJO_KATAWAKU_PERCONCRETE_2 = null;
                }
            }

            // Set 2 CHIJO TEKIN updates the same pair, scaled by 1000.
            if (e.PropertyName == CommonUtility.GetPropertyName(() => bukenInf.SOKATSU_CHIJO_SURYO_TEKIN_2))//地上全体数量(テ筋)
            {
                if (bukenInf.SOKATSU_KEISANCHIJOMENSEKI_2 != null && bukenInf.SOKATSU_KEISANCHIJOMENSEKI_2 != 0)
                {
                    bukenInf.SOKATSU_CHIJO_TEKIN_PERMENSEKI_2 = bukenInf.SOKATSU_CHIJO_SURYO_TEKIN_2 /
                                                                 bukenInf.SOKATSU_KEISANCHIJOMENSEKI_2 * 1000;
                }
                else
                {
                    bukenInf.SOKATSU_CHIJO_TEKIN_PERMENSEKI_2 = null;
                }


                if (bukenInf.SOKATSU_CHIJO_SURYO_CONCRETE_2 != null && bukenInf.SOKATSU_CHIJO_SURYO_CONCRETE_2 != 0)
                {
                    // 地上数量	3桁
                    bukenInf.SOKATSU_CHIJO_TEKIN_PERCONCRETE_2 = bukenInf.SOKATSU_CHIJO_SURYO_TEKIN_2 /
                                                                 bukenInf.SOKATSU_CHIJO_SURYO_CONCRETE_2 * 1000;
                }
                else
                {
                    bukenInf.SOKATSU_CHIJO_TEKIN_PERCONCRETE_2 = null;
                }
            }
            #endregion

            //--------------------------------------------------------------------------------------
            //
            // 官民区分
            //
            //--------------------------------------------------------------------------------------
            if (e.PropertyName == CommonUtility.GetPropertyName(() => bukenInf.SOKATSU_KANMIN_NM) && kanminKbnList != null)
            {
                // Finds the first kanminKbnList entry whose HANYO_NM equals the new
                // SOKATSU_KANMIN_NM and stores its HANYO_MEISHO_KBN. If no entry matches, or the
                // matched value is null, the ?? stores -1; if several entries share the name, the
                // first in list order wins. While kanminKbnList is null this block is skipped,
                // leaving KANMIN_KBN unchanged.
                bukenInf.KANMIN_KBN = kanminKbnList.Where(x => x.HANYO_NM == bukenInf.SOKATSU_KANMIN_NM).Select(x => x.HANYO_MEISHO_KBN).FirstOrDefault() ?? -1;
            }
        }
    }
}
