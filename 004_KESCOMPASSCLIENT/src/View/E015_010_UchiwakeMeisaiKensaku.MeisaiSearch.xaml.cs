/*
 * Runs updateString over text fields of uchiwake and meisai records, with CompareOptions chosen
 * from two checkboxes on the window. A checked omojiKomojiC drops IgnoreCase and a checked
 * hankakuZenkakuC drops IgnoreWidth, so both checked gives None and both unchecked gives
 * IgnoreCase | IgnoreWidth. Each method starts a local counter at zero and passes it by ref to
 * every updateString call it makes. It assigns each returned string back to the property it came
 * from and returns the counter. Methods taking one record handle one or two fields, and methods
 * taking a sequence share one counter across all elements. The checkbox states are read on every
 * call, and again for each element inside the loops, so the options always follow the current UI
 * state.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using SYMETEC_CLIENT_CUSTOM;
using BRATEFEN.Common;
using Infragistics.Controls.Charts;
using GrapeCity.Windows.SpreadGrid;
using KCheckBox = SYMETEC_CLIENT_CUSTOM.KCheckBox;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT_CUSTOM;
using BRATEFEN_DataObject = BRATEFEN.DataObject;

using System.ComponentModel;
using System.Collections;
using IG_CLIENT_CUSTOM;
using GC_CLIENT_CUSTOM;
using System.Globalization;
using K_ESCOMPASS_CLIENT_USER;

using SYMETEC_KBL_LIB;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E015_010_UchiwakeMeisaiKensaku.xaml の相互作用ロジック
    /// </summary>
    public partial class E015_010_UchiwakeMeisaiKensaku : Model.E000_MitWindow
    {
        /// <summary>
        /// Applies updateString to USER_CODE3_TXT of one uchiwake record and returns the counter as
        /// updateString left it. The tests run in order and the first match returns, so exactly one
        /// updateString call is made. For example, omojiKomojiC checked and hankakuZenkakuC
        /// unchecked fails the first test, matches the second and uses IgnoreWidth. A null record
        /// throws NullReferenceException when its property is read.
        /// </summary>
        private int uchiUserCd3Search(UdtIOUchiwakeInf motoTeiList)
        {
            // Starts at zero on every call, so nothing from earlier searches carries into the
            // result.
            var filterCount = 0;
            if (omojiKomojiC.IsChecked == true && hankakuZenkakuC.IsChecked == true)
            {
                {
                    // With both boxes checked no flag is set, so neither case nor width
                    // differences are marked as ignorable.
                    motoTeiList.USER_CODE3_TXT = updateString(motoTeiList.USER_CODE3_TXT, CompareOptions.None, ref filterCount);
                    return filterCount;
                }
            }

            if (omojiKomojiC.IsChecked == true && hankakuZenkakuC.IsChecked == false)
            {
                {
                    motoTeiList.USER_CODE3_TXT = updateString(motoTeiList.USER_CODE3_TXT, CompareOptions.IgnoreWidth, ref filterCount);
                    return filterCount;
                }
            }

            // Only omojiKomojiC being unchecked drops case sensitivity here, giving IgnoreCase
            // alone.
            if (omojiKomojiC.IsChecked == false && hankakuZenkakuC.IsChecked == true)
            {
                {
                    motoTeiList.USER_CODE3_TXT = updateString(motoTeiList.USER_CODE3_TXT, CompareOptions.IgnoreCase, ref filterCount);
                    return filterCount;
                }
            }
            {
                // Reached only when none of the three tests matched, which covers both boxes
                // unchecked and any checkbox state that is neither true nor false.
                motoTeiList.USER_CODE3_TXT = updateString(motoTeiList.USER_CODE3_TXT, CompareOptions.IgnoreCase | CompareOptions.IgnoreWidth, ref filterCount);
            }
            return filterCount;
        }

        /// <summary>
        /// Same test order and option mapping as uchiUserCd3Search, applied to USER_CODE4_TXT. A
        /// change to the mapping must be repeated in every sibling method to keep the fields
        /// consistent.
        /// </summary>
        private int uchiUserCd4Search(UdtIOUchiwakeInf motoTeiList)
        {
            var filterCount = 0;
            if (omojiKomojiC.IsChecked == true && hankakuZenkakuC.IsChecked == true)
            {
                {
                    motoTeiList.USER_CODE4_TXT = updateString(motoTeiList.USER_CODE4_TXT, CompareOptions.None, ref filterCount);
                    return filterCount;
                }
            }

            if (omojiKomojiC.IsChecked == true && hankakuZenkakuC.IsChecked == false)
            {
                {
                    motoTeiList.USER_CODE4_TXT = updateString(motoTeiList.USER_CODE4_TXT, CompareOptions.IgnoreWidth, ref filterCount);
                    return filterCount;
                }
            }

            if (omojiKomojiC.IsChecked == false && hankakuZenkakuC.IsChecked == true)
            {
                {
                    motoTeiList.USER_CODE4_TXT = updateString(motoTeiList.USER_CODE4_TXT, CompareOptions.IgnoreCase, ref filterCount);
                    return filterCount;
                }
            }
            {
                // Fallback when no earlier test matched, ignoring both case and width.
                motoTeiList.USER_CODE4_TXT = updateString(motoTeiList.USER_CODE4_TXT, CompareOptions.IgnoreCase | CompareOptions.IgnoreWidth, ref filterCount);
            }
            return filterCount;
        }

        /// <summary>
        /// Same mapping again for USER_CODE5_TXT, with exactly one updateString call per invocation
        /// because each matched branch returns at once.
        /// </summary>
        private int uchiUserCd5Search(UdtIOUchiwakeInf motoTeiList)
        {
            var filterCount = 0;
            if (omojiKomojiC.IsChecked == true && hankakuZenkakuC.IsChecked == true)
            {
                {
                    motoTeiList.USER_CODE5_TXT = updateString(motoTeiList.USER_CODE5_TXT, CompareOptions.None, ref filterCount);
                    return filterCount;
                }
            }

            if (omojiKomojiC.IsChecked == true && hankakuZenkakuC.IsChecked == false)
            {
                {
                    motoTeiList.USER_CODE5_TXT = updateString(motoTeiList.USER_CODE5_TXT, CompareOptions.IgnoreWidth, ref filterCount);
                    return filterCount;
                }
            }

            if (omojiKomojiC.IsChecked == false && hankakuZenkakuC.IsChecked == true)
            {
                {
                    motoTeiList.USER_CODE5_TXT = updateString(motoTeiList.USER_CODE5_TXT, CompareOptions.IgnoreCase, ref filterCount);
                    return filterCount;
                }
            }
            {
                // Fallback combining both ignore flags when no earlier test matched.
                motoTeiList.USER_CODE5_TXT = updateString(motoTeiList.USER_CODE5_TXT, CompareOptions.IgnoreCase | CompareOptions.IgnoreWidth, ref filterCount);
            }
            return filterCount;
        }
        /// <summary>
        /// Applies updateString to BUI_NM of one meisai record, choosing the options the same way
        /// as the user-code methods. It returns after the single call that matches.
        /// </summary>
        private int buiSearch(UdtIOMeisaiInf motoTeiList)
        {
            var filterCount = 0;
            if (omojiKomojiC.IsChecked == true && hankakuZenkakuC.IsChecked == true)
            {
                {
                    motoTeiList.BUI_NM = updateString(motoTeiList.BUI_NM, CompareOptions.None, ref filterCount);
                    return filterCount;
                }
            }

            if (omojiKomojiC.IsChecked == true && hankakuZenkakuC.IsChecked == false)
            {
                {
                    motoTeiList.BUI_NM = updateString(motoTeiList.BUI_NM, CompareOptions.IgnoreWidth, ref filterCount);
                    return filterCount;
                }
            }

            if (omojiKomojiC.IsChecked == false && hankakuZenkakuC.IsChecked == true)
            {
                {
                    motoTeiList.BUI_NM = updateString(motoTeiList.BUI_NM, CompareOptions.IgnoreCase, ref filterCount);
                    return filterCount;
                }
            }
            {
                // Fallback combining both ignore flags when no earlier test matched.
                motoTeiList.BUI_NM = updateString(motoTeiList.BUI_NM, CompareOptions.IgnoreCase | CompareOptions.IgnoreWidth, ref filterCount);
            }
            return filterCount;
        }
        /// <summary>
        /// Walks every detail in the sequence and applies updateString to its MEISAI_NM, writing
        /// each result back into that element. One counter is shared by all elements, so the result
        /// is whatever all the calls together leave in it. An empty sequence returns 0, and a null
        /// sequence makes foreach throw NullReferenceException.
        /// </summary>
        private int meishoSearch(IEnumerable<UdtIOMeisaiDetail> motoTeiList)
        {
            var filterCount = 0;
            foreach (var c in motoTeiList)
            {
                // The checkboxes are read again for each element. continue stops that element from
                // also reaching the fallback call at the bottom of the loop body.
                if (omojiKomojiC.IsChecked == true && hankakuZenkakuC.IsChecked == true)
                {
                    c.MEISAI_NM = updateString(c.MEISAI_NM, CompareOptions.None, ref filterCount);
                    continue;
                }

                if (omojiKomojiC.IsChecked == true && hankakuZenkakuC.IsChecked == false)
                {
                    c.MEISAI_NM = updateString(c.MEISAI_NM, CompareOptions.IgnoreWidth, ref filterCount);
                    continue;
                }

                if (omojiKomojiC.IsChecked == false && hankakuZenkakuC.IsChecked == true)
                {
                    c.MEISAI_NM = updateString(c.MEISAI_NM, CompareOptions.IgnoreCase, ref filterCount);
                    continue;
                }
                // Reached for an element only when none of the three tests matched, for example
                // both boxes unchecked, which gives IgnoreCase | IgnoreWidth.
                c.MEISAI_NM = updateString(c.MEISAI_NM, CompareOptions.IgnoreCase | CompareOptions.IgnoreWidth, ref filterCount);
            }
            return filterCount;
        }

        /// <summary>
        /// Same per-element loop as meishoSearch, applied to TEKIYO_NM of UdtIOMeisaiTekiyo items.
        /// The counter runs across the whole sequence and stays 0 for an empty one.
        /// </summary>
        private int tekiyoSearch(IEnumerable<UdtIOMeisaiTekiyo> motoTeiList)
        {
            var filterCount = 0;
            foreach (var c in motoTeiList)
            {
                // Each matched branch ends with continue, so every element gets exactly one
                // updateString call.
                if (omojiKomojiC.IsChecked == true && hankakuZenkakuC.IsChecked == true)
                {
                    {
                        c.TEKIYO_NM = updateString(c.TEKIYO_NM, CompareOptions.None, ref filterCount);
                        continue;
                    }
                }

                if (omojiKomojiC.IsChecked == true && hankakuZenkakuC.IsChecked == false)
                {
                    {
                        c.TEKIYO_NM = updateString(c.TEKIYO_NM, CompareOptions.IgnoreWidth, ref filterCount);
                        continue;
                    }
                }

                if (omojiKomojiC.IsChecked == false && hankakuZenkakuC.IsChecked == true)
                {
                    {
                        c.TEKIYO_NM = updateString(c.TEKIYO_NM, CompareOptions.IgnoreCase, ref filterCount);
                        continue;
                    }
                }
                // Fallback for an element when no earlier test matched.
                c.TEKIYO_NM = updateString(c.TEKIYO_NM, CompareOptions.IgnoreCase | CompareOptions.IgnoreWidth, ref filterCount);
            }
            return filterCount;
        }
        /// <summary>
        /// Loops over the details and applies updateString to each TANI_NM, accumulating into one
        /// counter through the ref argument.
        /// </summary>
        private int taniSearch(IEnumerable<UdtIOMeisaiDetail> motoTeiList)
        {
            var filterCount = 0;
            foreach (var c in motoTeiList)
            {
                if (omojiKomojiC.IsChecked == true && hankakuZenkakuC.IsChecked == true)
                {
                    {
                        c.TANI_NM = updateString(c.TANI_NM, CompareOptions.None, ref filterCount);
                        continue;
                    }
                }

                if (omojiKomojiC.IsChecked == true && hankakuZenkakuC.IsChecked == false)
                {
                    {
                        c.TANI_NM = updateString(c.TANI_NM, CompareOptions.IgnoreWidth, ref filterCount);
                        continue;
                    }
                }

                if (omojiKomojiC.IsChecked == false && hankakuZenkakuC.IsChecked == true)
                {
                    {
                        c.TANI_NM = updateString(c.TANI_NM, CompareOptions.IgnoreCase, ref filterCount);
                        continue;
                    }
                }
                // Fallback for an element when no earlier test matched.
                c.TANI_NM = updateString(c.TANI_NM, CompareOptions.IgnoreCase | CompareOptions.IgnoreWidth, ref filterCount);
            }
            return filterCount;
        }

        /// <summary>
        /// Loops over the details and applies updateString to each MEISAI_BIKO, with the same
        /// option mapping and shared counter as the other detail loops.
        /// </summary>
        private int bikoSearch(IEnumerable<UdtIOMeisaiDetail> motoTeiList)
        {
            var filterCount = 0;
            foreach (var c in motoTeiList)
            {
                if (omojiKomojiC.IsChecked == true && hankakuZenkakuC.IsChecked == true)
                {
                    {
                        c.MEISAI_BIKO = updateString(c.MEISAI_BIKO, CompareOptions.None, ref filterCount);
                        continue;
                    }
                }

                if (omojiKomojiC.IsChecked == true && hankakuZenkakuC.IsChecked == false)
                {
                    {
                        c.MEISAI_BIKO = updateString(c.MEISAI_BIKO, CompareOptions.IgnoreWidth, ref filterCount);
                        continue;
                    }
                }

                if (omojiKomojiC.IsChecked == false && hankakuZenkakuC.IsChecked == true)
                {
                    {
                        c.MEISAI_BIKO = updateString(c.MEISAI_BIKO, CompareOptions.IgnoreCase, ref filterCount);
                        continue;
                    }
                }
                // Fallback for an element when no earlier test matched.
                c.MEISAI_BIKO = updateString(c.MEISAI_BIKO, CompareOptions.IgnoreCase | CompareOptions.IgnoreWidth, ref filterCount);
            }
            return filterCount;
        }

        /// <summary>
        /// Loops over the details and applies updateString to each KIGO_NM, returning the counter
        /// left after the last element.
        /// </summary>
        private int kigoSearch(IEnumerable<UdtIOMeisaiDetail> motoTeiList)
        {
            var filterCount = 0;
            foreach (var c in motoTeiList)
            {
                if (omojiKomojiC.IsChecked == true && hankakuZenkakuC.IsChecked == true)
                {
                    {
                        c.KIGO_NM = updateString(c.KIGO_NM, CompareOptions.None, ref filterCount);
                        continue;
                    }
                }

                if (omojiKomojiC.IsChecked == true && hankakuZenkakuC.IsChecked == false)
                {
                    {
                        c.KIGO_NM = updateString(c.KIGO_NM, CompareOptions.IgnoreWidth, ref filterCount);
                        continue;
                    }
                }

                if (omojiKomojiC.IsChecked == false && hankakuZenkakuC.IsChecked == true)
                {
                    {
                        c.KIGO_NM = updateString(c.KIGO_NM, CompareOptions.IgnoreCase, ref filterCount);
                        continue;
                    }
                }
                // Fallback for an element when no earlier test matched.
                c.KIGO_NM = updateString(c.KIGO_NM, CompareOptions.IgnoreCase | CompareOptions.IgnoreWidth, ref filterCount);
            }
            return filterCount;
        }

        /// <summary>
        /// Applies updateString to MAKER_NM of one meisai record. The options come from the same
        /// checkbox mapping, and the method returns after the one matching call.
        /// </summary>
        private int makerSearch(UdtIOMeisaiInf motoTeiList)
        {
            var filterCount = 0;
            if (omojiKomojiC.IsChecked == true && hankakuZenkakuC.IsChecked == true)
            {
                {
                    motoTeiList.MAKER_NM = updateString(motoTeiList.MAKER_NM, CompareOptions.None, ref filterCount);
                    return filterCount;
                }
            }

            if (omojiKomojiC.IsChecked == true && hankakuZenkakuC.IsChecked == false)
            {
                {
                    motoTeiList.MAKER_NM = updateString(motoTeiList.MAKER_NM, CompareOptions.IgnoreWidth, ref filterCount);
                    return filterCount;
                }
            }

            if (omojiKomojiC.IsChecked == false && hankakuZenkakuC.IsChecked == true)
            {
                {
                    motoTeiList.MAKER_NM = updateString(motoTeiList.MAKER_NM, CompareOptions.IgnoreCase, ref filterCount);
                    return filterCount;
                }
            }
            {
                // Fallback combining both ignore flags when no earlier test matched.
                motoTeiList.MAKER_NM = updateString(motoTeiList.MAKER_NM, CompareOptions.IgnoreCase | CompareOptions.IgnoreWidth, ref filterCount);
            }
            return filterCount;
        }

        /// <summary>
        /// Applies updateString to MEISAI_COMMENT and then to MEISAI_COMMENT_2 with the same
        /// options, passing one counter to both calls, so the result includes what both add. An
        /// else-if chain with a single return at the end stands in for the early returns used
        /// elsewhere, and the mapping is the same.
        /// </summary>
        private int meiCommentSearch(UdtIOMeisaiInf motoTeiList)
        {
            var filterCount = 0;
            // For example, omojiKomojiC unchecked and hankakuZenkakuC checked fails this test and
            // the next, then gives both comments IgnoreCase.
            if (omojiKomojiC.IsChecked == true && hankakuZenkakuC.IsChecked == true)
            {
                {
                    motoTeiList.MEISAI_COMMENT = updateString(motoTeiList.MEISAI_COMMENT, CompareOptions.None, ref filterCount);
                    // Receives the counter as the MEISAI_COMMENT call left it, not a fresh zero.
                    motoTeiList.MEISAI_COMMENT_2 = updateString(motoTeiList.MEISAI_COMMENT_2, CompareOptions.None, ref filterCount);
                }
            }

            else if (omojiKomojiC.IsChecked == true && hankakuZenkakuC.IsChecked == false)
            {
                {
                    motoTeiList.MEISAI_COMMENT = updateString(motoTeiList.MEISAI_COMMENT, CompareOptions.IgnoreWidth, ref filterCount);
                    motoTeiList.MEISAI_COMMENT_2 = updateString(motoTeiList.MEISAI_COMMENT_2, CompareOptions.IgnoreWidth, ref filterCount);
                }
            }

            else if (omojiKomojiC.IsChecked == false && hankakuZenkakuC.IsChecked == true)
            {
                {
                    motoTeiList.MEISAI_COMMENT = updateString(motoTeiList.MEISAI_COMMENT, CompareOptions.IgnoreCase, ref filterCount);
                    motoTeiList.MEISAI_COMMENT_2 = updateString(motoTeiList.MEISAI_COMMENT_2, CompareOptions.IgnoreCase, ref filterCount);
                }
            }
            else
            {

                // Both ignore flags apply to both comment fields when none of the tests above
                // matched.
                motoTeiList.MEISAI_COMMENT = updateString(motoTeiList.MEISAI_COMMENT, CompareOptions.IgnoreCase | CompareOptions.IgnoreWidth, ref filterCount);
                motoTeiList.MEISAI_COMMENT_2 = updateString(motoTeiList.MEISAI_COMMENT_2, CompareOptions.IgnoreCase | CompareOptions.IgnoreWidth, ref filterCount);
            }
            return filterCount;
        }
        /// <summary>
        /// Applies updateString to MEISAI_SHIWAKE_1 and then MEISAI_SHIWAKE_2 with one shared
        /// counter. The two fields always get the same CompareOptions because both calls sit in the
        /// same branch.
        /// </summary>
        private int meiShiwakeSearch(UdtIOMeisaiInf motoTeiList)
        {
            var filterCount = 0;
            if (omojiKomojiC.IsChecked == true && hankakuZenkakuC.IsChecked == true)
            {
                {
                    motoTeiList.MEISAI_SHIWAKE_1 = updateString(motoTeiList.MEISAI_SHIWAKE_1, CompareOptions.None, ref filterCount);
                    // Continues counting from where the MEISAI_SHIWAKE_1 call left off.
                    motoTeiList.MEISAI_SHIWAKE_2 = updateString(motoTeiList.MEISAI_SHIWAKE_2, CompareOptions.None, ref filterCount);
                }
            }

            else if (omojiKomojiC.IsChecked == true && hankakuZenkakuC.IsChecked == false)
            {
                {
                    motoTeiList.MEISAI_SHIWAKE_1 = updateString(motoTeiList.MEISAI_SHIWAKE_1, CompareOptions.IgnoreWidth, ref filterCount);
                    motoTeiList.MEISAI_SHIWAKE_2 = updateString(motoTeiList.MEISAI_SHIWAKE_2, CompareOptions.IgnoreWidth, ref filterCount);
                }
            }

            else if (omojiKomojiC.IsChecked == false && hankakuZenkakuC.IsChecked == true)
            {
                {
                    motoTeiList.MEISAI_SHIWAKE_1 = updateString(motoTeiList.MEISAI_SHIWAKE_1, CompareOptions.IgnoreCase, ref filterCount);
                    motoTeiList.MEISAI_SHIWAKE_2 = updateString(motoTeiList.MEISAI_SHIWAKE_2, CompareOptions.IgnoreCase, ref filterCount);
                }
            }
            else
            {

                // Fallback for both fields when no earlier test matched.
                motoTeiList.MEISAI_SHIWAKE_1 = updateString(motoTeiList.MEISAI_SHIWAKE_1, CompareOptions.IgnoreCase | CompareOptions.IgnoreWidth, ref filterCount);
                motoTeiList.MEISAI_SHIWAKE_2 = updateString(motoTeiList.MEISAI_SHIWAKE_2, CompareOptions.IgnoreCase | CompareOptions.IgnoreWidth, ref filterCount);
            }
            return filterCount;
        }

        /// <summary>
        /// Applies updateString to USER_CODE1_TXT of a meisai record, unlike the user-code methods
        /// above, which take an uchiwake record. It returns after the single matching call.
        /// </summary>
        private int meiUserCd1Search(UdtIOMeisaiInf motoTeiList)
        {
            var filterCount = 0;
            if (omojiKomojiC.IsChecked == true && hankakuZenkakuC.IsChecked == true)
            {
                {
                    motoTeiList.USER_CODE1_TXT = updateString(motoTeiList.USER_CODE1_TXT, CompareOptions.None, ref filterCount);
                    return filterCount;
                }
            }

            if (omojiKomojiC.IsChecked == true && hankakuZenkakuC.IsChecked == false)
            {
                {
                    motoTeiList.USER_CODE1_TXT = updateString(motoTeiList.USER_CODE1_TXT, CompareOptions.IgnoreWidth, ref filterCount);
                    return filterCount;
                }
            }

            if (omojiKomojiC.IsChecked == false && hankakuZenkakuC.IsChecked == true)
            {
                {
                    motoTeiList.USER_CODE1_TXT = updateString(motoTeiList.USER_CODE1_TXT, CompareOptions.IgnoreCase, ref filterCount);
                    return filterCount;
                }
            }
            {
                // Fallback combining both ignore flags when none of the three tests matched.
                motoTeiList.USER_CODE1_TXT = updateString(motoTeiList.USER_CODE1_TXT, CompareOptions.IgnoreCase | CompareOptions.IgnoreWidth, ref filterCount);
            }
            return filterCount;
        }
    }
}
