/*
 * Builds reserveDic, a string-keyed table of boxed values, from the record in sokatsuHyo.BukenInf
 * and the condition rows in mstJokenDetail. Each key is a display resource text passed through
 * RESERVE_KEY_FORMAT, and a few keys also take the CaptionChangeUtility caption first. Most values
 * are copied untouched. Some values go through decimalNTointN, some are divided by 1000, the
 * submission date and time become text, and two condition texts are assembled from flagged rows.
 * When the option code matches and heiretsuFlg is set, those two raw texts are also cut into three
 * parts each. sokatsuHyo and its BukenInf must be set before initReserveDic runs.
 */
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using K_ESCOMPASS_CLIENT_LIB.Constant;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class N010_OutputSokatsu
    {


        /// <summary>
        /// Runs as one straight pass: a fresh dictionary, then one Add per value. Only the
        /// submission date and time, the two condition texts and the optional split block branch.
        /// It reads sokatsuHyo.BukenInf on nearly every line, so a null sokatsuHyo or BukenInf ends
        /// the call with a NullReferenceException at the first Add. mstJokenDetail may be null,
        /// because it is checked before use. Calling the method again discards the earlier table
        /// and rebuilds it from the current state of these fields.
        /// </summary>
        private void initReserveDic()
        {
            // The field is replaced before any entry is added. If an Add below throws, reserveDic
            // is left holding only the entries added so far, not the previous table. The default
            // string comparer is ordinal and case-sensitive, so keys that differ only in case are
            // different keys. A Dictionary does not define its enumeration order, so readers
            // should look values up by key and not rely on the order of these Add calls.
            this.reserveDic = new Dictionary<string, object>();

            // The resource text here is itself a format string. The caption from
            // CaptionChangeUtility.PJ_BUKEN_txt_Buken fills its {0}, and the result then fills the
            // {0} of RESERVE_KEY_FORMAT. Because the key embeds the caption, the key text changes
            // whenever that caption changes, so a lookup must build its key the same two-step way.
            // Each step passes one argument, so a {1} in either format string throws
            // FormatException, and literal braces in them must be doubled.
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, string.Format(Resource.Display.SOKATSUHYO_BUKEN_NM_1, CaptionChangeUtility.PJ_BUKEN_txt_Buken)), this.sokatsuHyo.BukenInf.BUKEN_NM_1);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, string.Format(Resource.Display.SOKATSUHYO_BUKEN_NM_2, CaptionChangeUtility.PJ_BUKEN_txt_Buken)), this.sokatsuHyo.BukenInf.BUKEN_NM_2);
            // Uses the same two-step key as the lines around it. The MITSUMORICODE_TXT value is
            // stored as whatever object the property holds, so a null text still creates the key,
            // with a null value, and is not skipped.
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, string.Format(Resource.Display.SOKATSUHYO_MITSUMORICODE_TXT, CaptionChangeUtility.PJ_BUKEN_txt_Buken)), this.sokatsuHyo.BukenInf.MITSUMORICODE_TXT);
            // From here on the resource text is passed only as the argument to RESERVE_KEY_FORMAT,
            // not as a format string itself. Braces inside these resources are therefore copied
            // into the key as plain characters and cannot cause a FormatException.
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_MITSUMORIKI_KBN), this.sokatsuHyo.BukenInf.MITSUMORIKI_KBN);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, string.Format(Resource.Display.SOKATSUHYO_BUKEN_TANTO_NM, CaptionChangeUtility.PJ_BUKEN_txt_Buken)), this.sokatsuHyo.BukenInf.BUKEN_TANTO_NM);
            // Dictionary.Add throws ArgumentException when the key is already present. Every
            // resource text used in this method must therefore produce a key different from all
            // the others once RESERVE_KEY_FORMAT is applied. Two resources with equal text would
            // stop the method at the second Add and leave the table partly filled.
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_DENKI_TANTO_NM), this.sokatsuHyo.BukenInf.DENKI_TANTO_NM);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_EISEI_TANTO_NM), this.sokatsuHyo.BukenInf.EISEI_TANTO_NM);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_KUCHO_TANTO_NM), this.sokatsuHyo.BukenInf.KUCHO_TANTO_NM);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SONOTA_TANTO_NM), this.sokatsuHyo.BukenInf.SONOTA_TANTO_NM);
            // Values go in as object. Reference values are stored as the same reference. Nullable
            // value types are boxed: one without a value becomes a plain null entry, and one with
            // a value becomes a boxed value of the underlying type, not of the nullable type.
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_KOJIBASHO), this.sokatsuHyo.BukenInf.KOJIBASHO);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_KENCHIKUNUSHI_NM), this.sokatsuHyo.BukenInf.KENCHIKUNUSHI_NM);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SEKEI_JIMUSHO_NM), this.sokatsuHyo.BukenInf.SEKEI_JIMUSHO_NM);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_KENCHIKUCHI_NM), this.sokatsuHyo.BukenInf.KENCHIKUCHI_NM);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_KOJI_SHUBETSU_NM), this.sokatsuHyo.BukenInf.KOJI_SHUBETSU_NM);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SEIGAISAN_NM), this.sokatsuHyo.BukenInf.SEIGAISAN_NM);
            // TATEMONO_YOTO_NM_1 to _3 each get their own resource and key, and nothing here joins
            // them, so a reader fetches the three separately.
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_TATEMONO_YOTO_NM_1), this.sokatsuHyo.BukenInf.TATEMONO_YOTO_NM_1);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_TATEMONO_YOTO_NM_2), this.sokatsuHyo.BukenInf.TATEMONO_YOTO_NM_2);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_TATEMONO_YOTO_NM_3), this.sokatsuHyo.BukenInf.TATEMONO_YOTO_NM_3);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_NYUSATSU_HOSHIKI_NM), this.sokatsuHyo.BukenInf.NYUSATSU_HOSHIKI_NM);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SEKEI_KBN_NM), this.sokatsuHyo.BukenInf.SEKEI_KBN_NM);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_KINO_KBN_NM_1), this.sokatsuHyo.BukenInf.KINO_KBN_NM_1);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_KINO_KBN_NM_2), this.sokatsuHyo.BukenInf.KINO_KBN_NM_2);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_KINO_KBN_NM_3), this.sokatsuHyo.BukenInf.KINO_KBN_NM_3);
            // KINO_SU_1 to _3 pass through decimalNTointN before storage, unlike the name entries
            // around them. The stored object is what that helper returns for the property value, a
            // null property value included.
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_KINO_SU_1), decimalNTointN(this.sokatsuHyo.BukenInf.KINO_SU_1));
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_KINO_SU_2), decimalNTointN(this.sokatsuHyo.BukenInf.KINO_SU_2));
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_KINO_SU_3), decimalNTointN(this.sokatsuHyo.BukenInf.KINO_SU_3));
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SETSUBI_KOJI_KBN_NM), this.sokatsuHyo.BukenInf.SETSUBI_KOJI_KBN_NM);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_JV_KBN_NM), this.sokatsuHyo.BukenInf.JV_KBN_NM);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_KYODO_KIGYOTAI_NM), this.sokatsuHyo.BukenInf.KYODO_KIGYOTAI_NM);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_KOZO_KBN_NM_1), this.sokatsuHyo.BukenInf.KOZO_KBN_NM_1);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_KOZO_KBN_NM_2), this.sokatsuHyo.BukenInf.KOZO_KBN_NM_2);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_KOZO_KBN_NM_3), this.sokatsuHyo.BukenInf.KOZO_KBN_NM_3);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_KUIKO_SHUBETSU_NM), this.sokatsuHyo.BukenInf.KUIKO_SHUBETSU_NM);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_GAIBU_GRADE_NM), this.sokatsuHyo.BukenInf.GAIBU_GRADE_NM);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_NAIBU_GRADE_NM), this.sokatsuHyo.BukenInf.NAIBU_GRADE_NM);
            // TATO_FLG is stored in its raw form with no conversion to display text, so any
            // wording for the flag is left to whoever reads this key.
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_TATO_FLG), this.sokatsuHyo.BukenInf.TATO_FLG);
            // CHIKA_KAI_SU, CHIJO_KAI_SU and TOYA_KAI_SU are copied without decimalNTointN, so
            // their boxed type follows the property declarations.
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_CHIKA_KAI_SU), this.sokatsuHyo.BukenInf.CHIKA_KAI_SU);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_CHIJO_KAI_SU), this.sokatsuHyo.BukenInf.CHIJO_KAI_SU);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_TOYA_KAI_SU), this.sokatsuHyo.BukenInf.TOYA_KAI_SU);
            // A null NOKIDAKA stays null. Otherwise the value is divided by the decimal literal
            // 1000M, so 45500 is stored as 45.5 and 1200 as 1.2, exactly, because decimal division
            // does not round these. The cast on the null branch gives both branches the type
            // decimal?, which lets the conditional compile, and the boxed result is a decimal
            // whatever numeric type the property has.
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_NOKIDAKA), this.sokatsuHyo.BukenInf.NOKIDAKA == null ? (decimal?)null : this.sokatsuHyo.BukenInf.NOKIDAKA / 1000M);
            // KENCHIKU_MENSEKI down to NOBEYOSEKI are passed as stored, with no scaling. They keep
            // the units and precision the property holds, unlike NOKIDAKA just above.
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_KENCHIKU_MENSEKI), this.sokatsuHyo.BukenInf.KENCHIKU_MENSEKI);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_NOBEYUKA_MENSEKI), this.sokatsuHyo.BukenInf.NOBEYUKA_MENSEKI);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SEKO_MENSEKI), this.sokatsuHyo.BukenInf.SEKO_MENSEKI);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SHIKICHI_MENSEKI), this.sokatsuHyo.BukenInf.SHIKICHI_MENSEKI);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_NOBEYOSEKI), this.sokatsuHyo.BukenInf.NOBEYOSEKI);
            // CHAKO_NEN, CHAKO_TSUKI and CHAKO_NICHI are three separate entries and are not
            // combined into one value here. A null in one of them leaves only that key null. The
            // KANSEI trio below follows the same rule, and each trio has its own NENGAPI_BIKO text
            // entry.
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_CHAKO_NEN), this.sokatsuHyo.BukenInf.CHAKO_NEN);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_CHAKO_TSUKI), this.sokatsuHyo.BukenInf.CHAKO_TSUKI);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_CHAKO_NICHI), this.sokatsuHyo.BukenInf.CHAKO_NICHI);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_CHAKO_NENGAPI_BIKO), this.sokatsuHyo.BukenInf.CHAKO_NENGAPI_BIKO);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_KANSEI_NEN), this.sokatsuHyo.BukenInf.KANSEI_NEN);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_KANSEI_TSUKI), this.sokatsuHyo.BukenInf.KANSEI_TSUKI);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_KANSEI_NICHI), this.sokatsuHyo.BukenInf.KANSEI_NICHI);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_KANSEI_NENGAPI_BIKO), this.sokatsuHyo.BukenInf.KANSEI_NENGAPI_BIKO);
            // SOKATSU_KOKI_KIKAN_TSUKI_DEC is stored untouched, with no rounding and no
            // decimalNTointN step.
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_KOKI_KIKAN_TSUKI_DEC), this.sokatsuHyo.BukenInf.SOKATSU_KOKI_KIKAN_TSUKI_DEC);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SAGYOJOKYO_KBN), this.sokatsuHyo.BukenInf.SAGYOJOKYO_KBN);
            // COMMENT_1 to COMMENT_4 and COMMENT_BIKO are separate text entries copied as held,
            // with any line breaks inside them kept. The optional block near the end cuts only
            // SOKATSU_SHIHARAIJOKEN and SOKATSU_BETOKOJI, not these.
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_COMMENT_1), this.sokatsuHyo.BukenInf.COMMENT_1);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_COMMENT_2), this.sokatsuHyo.BukenInf.COMMENT_2);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_COMMENT_3), this.sokatsuHyo.BukenInf.COMMENT_3);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_COMMENT_4), this.sokatsuHyo.BukenInf.COMMENT_4);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_COMMENT_BIKO), this.sokatsuHyo.BukenInf.COMMENT_BIKO);
            // SOKATSU_SHISHA_NM and SOKATSU_SHITEN_NM are stored under two keys and are not joined
            // into one label here.
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_SHISHA_NM), this.sokatsuHyo.BukenInf.SOKATSU_SHISHA_NM);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_SHITEN_NM), this.sokatsuHyo.BukenInf.SOKATSU_SHITEN_NM);
            // SOKATSU_SAKUSEI_DT is stored as whatever the property holds. It does not get the
            // string formatting that SOKATSU_TEISHUTSU_DT receives just below.
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_SAKUSEI_DT), this.sokatsuHyo.BukenInf.SOKATSU_SAKUSEI_DT);
            // SOKATSU_NOTXT is copied as held, with no padding. In this part of the method, only
            // the submission date and time that follow are turned into text before storing.
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_NOTXT), this.sokatsuHyo.BukenInf.SOKATSU_NOTXT);
            //見積No（NOTXT）
            
            if (this.sokatsuHyo.BukenInf.SOKATSU_TEISHUTSU_DT.HasValue)
            {
                // With a value present, the date is formatted so the stored object is a string,
                // not a date. A reader of this key must therefore handle a string or a null, never
                // a date object.
                var yyyymmdd = this.sokatsuHyo.BukenInf.SOKATSU_TEISHUTSU_DT;
                // In a .NET custom format string, '/' is the date separator of the current
                // culture, not a fixed slash, so the separator in the stored text follows the
                // client's culture. The year has four digits, and the month and day are padded to
                // two, so month 3 and day 5 print as 03 and 05.
                var yyyymmdd_ret = yyyymmdd.Value.ToString("yyyy/MM/dd");
                // The key here is the same one the else branch uses, so after the if exactly one
                // SOKATSU_TEISHUTSU_DT entry exists, holding either this string or null.
                this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TEISHUTSU_DT), yyyymmdd_ret);
            }
            else
            {
                // Reached only when the nullable date has no value. Boxing an empty nullable gives
                // a null reference, so this stores null under the key instead of leaving the key
                // out.
                this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TEISHUTSU_DT), this.sokatsuHyo.BukenInf.SOKATSU_TEISHUTSU_DT);
            }

            if (this.sokatsuHyo.BukenInf.SOKATSU_TEISHUTSU_TM.HasValue)
            {
                // HH is the hour on a 24-hour clock and mm the minutes, both zero-padded, so a
                // time of 3:07 in the afternoon is stored as 15:07. The ':' is the culture's time
                // separator, not a fixed colon.
                var hhmm = this.sokatsuHyo.BukenInf.SOKATSU_TEISHUTSU_TM.Value.ToString("HH:mm");
                this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TEISHUTSU_TM), hhmm);
            }
            else
            {
                // As with the date, an empty nullable is boxed to null, so the key exists with a
                // null value.
                this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TEISHUTSU_TM), this.sokatsuHyo.BukenInf.SOKATSU_TEISHUTSU_TM);
            }

            // SOKATSU_NYUSATSU_NM through SOKATSU_KANMIN_NM are text entries copied unchanged.
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_NYUSATSU_NM), this.sokatsuHyo.BukenInf.SOKATSU_NYUSATSU_NM);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_EIGYOTANTO_HONSHA), this.sokatsuHyo.BukenInf.SOKATSU_EIGYOTANTO_HONSHA);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_EIGYOTANTO_SHISHA), this.sokatsuHyo.BukenInf.SOKATSU_EIGYOTANTO_SHISHA);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_KOZOHOSHIKI_NM), this.sokatsuHyo.BukenInf.SOKATSU_KOZOHOSHIKI_NM);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_KANMIN_NM), this.sokatsuHyo.BukenInf.SOKATSU_KANMIN_NM);
            // Rate entries such as SOKATSU_JV_RT here and the _RT entries further down are stored
            // as held. They are neither multiplied nor divided, unlike the values divided by 1000
            // elsewhere in this method.
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_JV_RT), this.sokatsuHyo.BukenInf.SOKATSU_JV_RT);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_NYUSATSU_MEMBER), this.sokatsuHyo.BukenInf.SOKATSU_NYUSATSU_MEMBER);
            // SOKATSU_CHIKA_MENSEKI through SOKATSU_JIMUSOKO_RT are copied unchanged, and none of
            // them is worked out from another one here. Any total or ratio shown beside them must
            // already be stored in its own property, such as SOKATSU_YUKOYUKO_RT.
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_CHIKA_MENSEKI), this.sokatsuHyo.BukenInf.SOKATSU_CHIKA_MENSEKI);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_SENYU_MENSEKI), this.sokatsuHyo.BukenInf.SOKATSU_SENYU_MENSEKI);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_KAITAI_MENSEKI), this.sokatsuHyo.BukenInf.SOKATSU_KAITAI_MENSEKI);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_KAISHU_MENSEKI), this.sokatsuHyo.BukenInf.SOKATSU_KAISHU_MENSEKI);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_KIKAICHUSHA_MENSEKI), this.sokatsuHyo.BukenInf.SOKATSU_KIKAICHUSHA_MENSEKI);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_OOHISASHI_MENSEKI), this.sokatsuHyo.BukenInf.SOKATSU_OOHISASHI_MENSEKI);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_NOBEYUKASOKO_MENSEKI), this.sokatsuHyo.BukenInf.SOKATSU_NOBEYUKASOKO_MENSEKI);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_KENCHIKUSOKO_MENSEKI), this.sokatsuHyo.BukenInf.SOKATSU_KENCHIKUSOKO_MENSEKI);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_SEKOSOKO_MENSEKI), this.sokatsuHyo.BukenInf.SOKATSU_SEKOSOKO_MENSEKI);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_RAMP_MENSEKI), this.sokatsuHyo.BukenInf.SOKATSU_RAMP_MENSEKI);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_KENCHIKURAMP_MENSEKI), this.sokatsuHyo.BukenInf.SOKATSU_KENCHIKURAMP_MENSEKI);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_GAIKO_MENSEKI), this.sokatsuHyo.BukenInf.SOKATSU_GAIKO_MENSEKI);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_YUKO_MENSEKI), this.sokatsuHyo.BukenInf.SOKATSU_YUKO_MENSEKI);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_YUKOYUKO_RT), this.sokatsuHyo.BukenInf.SOKATSU_YUKOYUKO_RT);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_KASHIYUKA_MENSEKI), this.sokatsuHyo.BukenInf.SOKATSU_KASHIYUKA_MENSEKI);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_KASHIYUKAYUKO_RT), this.sokatsuHyo.BukenInf.SOKATSU_KASHIYUKAYUKO_RT);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_JIMUBENJO_MENSEKI), this.sokatsuHyo.BukenInf.SOKATSU_JIMUBENJO_MENSEKI);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_JIMUSOKO_RT), this.sokatsuHyo.BukenInf.SOKATSU_JIMUSOKO_RT);
            // SOKATSU_KAIDAKA_NM and the SPAN and MAXSPAN pairs are stored as separate FROM and TO
            // entries. A range therefore spans two keys, and no ordering between FROM and TO is
            // enforced or assumed here.
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_KAIDAKA_NM), this.sokatsuHyo.BukenInf.SOKATSU_KAIDAKA_NM);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_SPAN_FROM), this.sokatsuHyo.BukenInf.SOKATSU_SPAN_FROM);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_SPAN_TO), this.sokatsuHyo.BukenInf.SOKATSU_SPAN_TO);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_MAXSPAN_FROM), this.sokatsuHyo.BukenInf.SOKATSU_MAXSPAN_FROM);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_MAXSPAN_TO), this.sokatsuHyo.BukenInf.SOKATSU_MAXSPAN_TO);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_SEKEIKANRI), this.sokatsuHyo.BukenInf.SOKATSU_SEKEIKANRI);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_JIGYOSHUTAI), this.sokatsuHyo.BukenInf.SOKATSU_JIGYOSHUTAI);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_KEYTENANT), this.sokatsuHyo.BukenInf.SOKATSU_KEYTENANT);
            // The _HYOGEN_NM entries are stored next to the CHAKO and KANSEI parts added earlier,
            // not in place of them, so both forms can be read under different keys.
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_CHAKO_NENGAPI_HYOGEN_NM), this.sokatsuHyo.BukenInf.SOKATSU_CHAKO_NENGAPI_HYOGEN_NM);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_KANSEI_NENGAPI_HYOGEN_NM), this.sokatsuHyo.BukenInf.SOKATSU_KANSEI_NENGAPI_HYOGEN_NM);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_KUIFUKASA_HYOGEN_NM), this.sokatsuHyo.BukenInf.SOKATSU_KUIFUKASA_HYOGEN_NM);
            // KUIFUKASA and KUIKEI come as FROM and TO pairs like the span entries, each half
            // under its own key.
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_KUIFUKASA_FROM), this.sokatsuHyo.BukenInf.SOKATSU_KUIFUKASA_FROM);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_KUIFUKASA_TO), this.sokatsuHyo.BukenInf.SOKATSU_KUIFUKASA_TO);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_KUIKEI_FROM), this.sokatsuHyo.BukenInf.SOKATSU_KUIKEI_FROM);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_KUIKEI_TO), this.sokatsuHyo.BukenInf.SOKATSU_KUIKEI_TO);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_KUIHONSHU), this.sokatsuHyo.BukenInf.SOKATSU_KUIHONSHU);
            // SOKATSU_SHOKOKI_JINKA, _JOYOSHA and _HANSOKI are copied unchanged and are not
            // totalled here.
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_SHOKOKI_JINKA), this.sokatsuHyo.BukenInf.SOKATSU_SHOKOKI_JINKA);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_SHOKOKI_JOYOSHA), this.sokatsuHyo.BukenInf.SOKATSU_SHOKOKI_JOYOSHA);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_SHOKOKI_HANSOKI), this.sokatsuHyo.BukenInf.SOKATSU_SHOKOKI_HANSOKI);
            // SOKATSU_HARISHITA_MAX and _MIN are stored as given, without comparing or swapping
            // them.
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_HARISHITA_MAX), this.sokatsuHyo.BukenInf.SOKATSU_HARISHITA_MAX);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_HARISHITA_MIN), this.sokatsuHyo.BukenInf.SOKATSU_HARISHITA_MIN);
            // The RAMP and SLOPE groups each store three parallel entries, DAISU, KOZO and KAISU,
            // each under its own resource key.
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_RAMP_DAISU), this.sokatsuHyo.BukenInf.SOKATSU_RAMP_DAISU);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_RAMP_KOZO), this.sokatsuHyo.BukenInf.SOKATSU_RAMP_KOZO);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_RAMP_KAISU), this.sokatsuHyo.BukenInf.SOKATSU_RAMP_KAISU);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_SLOPE_DAISU), this.sokatsuHyo.BukenInf.SOKATSU_SLOPE_DAISU);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_SLOPE_KOZO), this.sokatsuHyo.BukenInf.SOKATSU_SLOPE_KOZO);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_SLOPE_KAISU), this.sokatsuHyo.BukenInf.SOKATSU_SLOPE_KAISU);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOKUSHUKOJI_1), this.sokatsuHyo.BukenInf.SOKATSU_TOKUSHUKOJI_1);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOKUSHUKOJI_2), this.sokatsuHyo.BukenInf.SOKATSU_TOKUSHUKOJI_2);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_YANE), this.sokatsuHyo.BukenInf.SOKATSU_YANE);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_GAIHEKI), this.sokatsuHyo.BukenInf.SOKATSU_GAIHEKI);
            // SOKATSU_GAIYO_SHIYO and SOKATSU_GAIYO_BIKO are free text stored unchanged.
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_GAIYO_SHIYO), this.sokatsuHyo.BukenInf.SOKATSU_GAIYO_SHIYO);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_GAIYO_BIKO), this.sokatsuHyo.BukenInf.SOKATSU_GAIYO_BIKO);
            // SOKATSU_OKUJOCHUSHA_UMU_NM is stored apart from the OGATA, CHUGATA and KOGATA
            // values, and none of the four is derived from the others.
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_OKUJOCHUSHA_UMU_NM), this.sokatsuHyo.BukenInf.SOKATSU_OKUJOCHUSHA_UMU_NM);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_OKUJOCHUSHA_OGATA), this.sokatsuHyo.BukenInf.SOKATSU_OKUJOCHUSHA_OGATA);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_OKUJOCHUSHA_CHUGATA), this.sokatsuHyo.BukenInf.SOKATSU_OKUJOCHUSHA_CHUGATA);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_OKUJOCHUSHA_KOGATA), this.sokatsuHyo.BukenInf.SOKATSU_OKUJOCHUSHA_KOGATA);
            // SOKATSU_MAJIKIRISHIYO_1 and _2 and the three SLAB entries after them are copied
            // unchanged.
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_MAJIKIRISHIYO_1), this.sokatsuHyo.BukenInf.SOKATSU_MAJIKIRISHIYO_1);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_MAJIKIRISHIYO_2), this.sokatsuHyo.BukenInf.SOKATSU_MAJIKIRISHIYO_2);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_SLABKEISHIKI_NM), this.sokatsuHyo.BukenInf.SOKATSU_SLABKEISHIKI_NM);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_SLABSECHIKAI), this.sokatsuHyo.BukenInf.SOKATSU_SLABSECHIKAI);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_SLABNAIYO), this.sokatsuHyo.BukenInf.SOKATSU_SLABNAIYO);
            // SOKATSU_YUKAKAJU_KAI_n and SOKATSU_YUKAKAJU_VALUE_n alternate for n from 1 to 3, one
            // pair of keys per position. A single SHARO value with no position number follows
            // them.
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_YUKAKAJU_KAI_1), this.sokatsuHyo.BukenInf.SOKATSU_YUKAKAJU_KAI_1);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_YUKAKAJU_VALUE_1), this.sokatsuHyo.BukenInf.SOKATSU_YUKAKAJU_VALUE_1);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_YUKAKAJU_KAI_2), this.sokatsuHyo.BukenInf.SOKATSU_YUKAKAJU_KAI_2);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_YUKAKAJU_VALUE_2), this.sokatsuHyo.BukenInf.SOKATSU_YUKAKAJU_VALUE_2);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_YUKAKAJU_KAI_3), this.sokatsuHyo.BukenInf.SOKATSU_YUKAKAJU_KAI_3);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_YUKAKAJU_VALUE_3), this.sokatsuHyo.BukenInf.SOKATSU_YUKAKAJU_VALUE_3);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_YUKAKAJUSHARO_VALUE), this.sokatsuHyo.BukenInf.SOKATSU_YUKAKAJUSHARO_VALUE);
            // The nine GAIYO_YOBIMIDASHI entries come first and the nine GAIYO_YOBINAIYO entries
            // follow. The n-th heading and the n-th content are linked only by their shared
            // suffix, so a reader pairs them by suffix and not by the order of the Add calls.
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_GAIYO_YOBIMIDASHI_1), this.sokatsuHyo.BukenInf.SOKATSU_GAIYO_YOBIMIDASHI_1);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_GAIYO_YOBIMIDASHI_2), this.sokatsuHyo.BukenInf.SOKATSU_GAIYO_YOBIMIDASHI_2);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_GAIYO_YOBIMIDASHI_3), this.sokatsuHyo.BukenInf.SOKATSU_GAIYO_YOBIMIDASHI_3);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_GAIYO_YOBIMIDASHI_4), this.sokatsuHyo.BukenInf.SOKATSU_GAIYO_YOBIMIDASHI_4);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_GAIYO_YOBIMIDASHI_5), this.sokatsuHyo.BukenInf.SOKATSU_GAIYO_YOBIMIDASHI_5);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_GAIYO_YOBIMIDASHI_6), this.sokatsuHyo.BukenInf.SOKATSU_GAIYO_YOBIMIDASHI_6);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_GAIYO_YOBIMIDASHI_7), this.sokatsuHyo.BukenInf.SOKATSU_GAIYO_YOBIMIDASHI_7);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_GAIYO_YOBIMIDASHI_8), this.sokatsuHyo.BukenInf.SOKATSU_GAIYO_YOBIMIDASHI_8);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_GAIYO_YOBIMIDASHI_9), this.sokatsuHyo.BukenInf.SOKATSU_GAIYO_YOBIMIDASHI_9);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_GAIYO_YOBINAIYO_1), this.sokatsuHyo.BukenInf.SOKATSU_GAIYO_YOBINAIYO_1);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_GAIYO_YOBINAIYO_2), this.sokatsuHyo.BukenInf.SOKATSU_GAIYO_YOBINAIYO_2);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_GAIYO_YOBINAIYO_3), this.sokatsuHyo.BukenInf.SOKATSU_GAIYO_YOBINAIYO_3);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_GAIYO_YOBINAIYO_4), this.sokatsuHyo.BukenInf.SOKATSU_GAIYO_YOBINAIYO_4);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_GAIYO_YOBINAIYO_5), this.sokatsuHyo.BukenInf.SOKATSU_GAIYO_YOBINAIYO_5);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_GAIYO_YOBINAIYO_6), this.sokatsuHyo.BukenInf.SOKATSU_GAIYO_YOBINAIYO_6);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_GAIYO_YOBINAIYO_7), this.sokatsuHyo.BukenInf.SOKATSU_GAIYO_YOBINAIYO_7);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_GAIYO_YOBINAIYO_8), this.sokatsuHyo.BukenInf.SOKATSU_GAIYO_YOBINAIYO_8);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_GAIYO_YOBINAIYO_9), this.sokatsuHyo.BukenInf.SOKATSU_GAIYO_YOBINAIYO_9);
            // Set _1 starts here: KEISAN area values, a KEISANYOBIMENSEKI trio of MIDASHI, VALUE
            // and TANI, then the ZENTAI, CHIKA and CHIJO groups. Set _2 further down repeats the
            // same keys in the same order with suffix _2, so a field added to one set needs its
            // twin in the other to keep the two sets alike.
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_KEISANMENSEKI_1), this.sokatsuHyo.BukenInf.SOKATSU_KEISANMENSEKI_1);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_KEISANCHIKAMENSEKI_1), this.sokatsuHyo.BukenInf.SOKATSU_KEISANCHIKAMENSEKI_1);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_KEISANCHIJOMENSEKI_1), this.sokatsuHyo.BukenInf.SOKATSU_KEISANCHIJOMENSEKI_1);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_KEISANYOBIMENSEKI_MIDASHI_1), this.sokatsuHyo.BukenInf.SOKATSU_KEISANYOBIMENSEKI_MIDASHI_1);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_KEISANYOBIMENSEKI_VALUE_1), this.sokatsuHyo.BukenInf.SOKATSU_KEISANYOBIMENSEKI_VALUE_1);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_KEISANYOBIMENSEKI_TANI_1), this.sokatsuHyo.BukenInf.SOKATSU_KEISANYOBIMENSEKI_TANI_1);
            // The ZENTAI_SURYO quantities and the ZENTAI _PERMENSEKI and _PERCONCRETE figures are
            // stored as held. No per-area or per-concrete ratio is computed from the quantities in
            // this method.
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_ZENTAI_SURYO_NEGIRI_1), this.sokatsuHyo.BukenInf.SOKATSU_ZENTAI_SURYO_NEGIRI_1);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_ZENTAI_SURYO_CONCRETE_1), this.sokatsuHyo.BukenInf.SOKATSU_ZENTAI_SURYO_CONCRETE_1);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_ZENTAI_SURYO_KATAWAKU_1), this.sokatsuHyo.BukenInf.SOKATSU_ZENTAI_SURYO_KATAWAKU_1);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_ZENTAI_SURYO_TEKIN_1), this.sokatsuHyo.BukenInf.SOKATSU_ZENTAI_SURYO_TEKIN_1);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_ZENTAI_SURYO_TEKOTSU_1), this.sokatsuHyo.BukenInf.SOKATSU_ZENTAI_SURYO_TEKOTSU_1);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_ZENTAI_CONCRETE_PERMENSEKI_1), this.sokatsuHyo.BukenInf.SOKATSU_ZENTAI_CONCRETE_PERMENSEKI_1);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_ZENTAI_KATAWAKU_PERMENSEKI_1), this.sokatsuHyo.BukenInf.SOKATSU_ZENTAI_KATAWAKU_PERMENSEKI_1);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_ZENTAI_TEKIN_PERMENSEKI_1), this.sokatsuHyo.BukenInf.SOKATSU_ZENTAI_TEKIN_PERMENSEKI_1);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_ZENTAI_TEKOTSU_PERMENSEKI_1), this.sokatsuHyo.BukenInf.SOKATSU_ZENTAI_TEKOTSU_PERMENSEKI_1);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_ZENTAI_KATAWAKU_PERCONCRETE_1), this.sokatsuHyo.BukenInf.SOKATSU_ZENTAI_KATAWAKU_PERCONCRETE_1);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_ZENTAI_TEKIN_PERCONCRETE_1), this.sokatsuHyo.BukenInf.SOKATSU_ZENTAI_TEKIN_PERCONCRETE_1);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_ZENTAI_TEKOTSU_PERCONCRETE_1), this.sokatsuHyo.BukenInf.SOKATSU_ZENTAI_TEKOTSU_PERCONCRETE_1);
            // The CHIKA group has no SURYO_NEGIRI entry, but it adds a TEKOTSU_MIDASHI heading and
            // three TANI unit entries beside its TEKOTSU values. That gives fifteen keys here
            // against twelve in the ZENTAI group.
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_CHIKA_SURYO_CONCRETE_1), this.sokatsuHyo.BukenInf.SOKATSU_CHIKA_SURYO_CONCRETE_1);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_CHIKA_SURYO_KATAWAKU_1), this.sokatsuHyo.BukenInf.SOKATSU_CHIKA_SURYO_KATAWAKU_1);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_CHIKA_SURYO_TEKIN_1), this.sokatsuHyo.BukenInf.SOKATSU_CHIKA_SURYO_TEKIN_1);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_CHIKA_SURYO_TEKOTSU_MIDASHI_1), this.sokatsuHyo.BukenInf.SOKATSU_CHIKA_SURYO_TEKOTSU_MIDASHI_1);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_CHIKA_SURYO_TEKOTSU_1), this.sokatsuHyo.BukenInf.SOKATSU_CHIKA_SURYO_TEKOTSU_1);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_CHIKA_SURYO_TEKOTSU_TANI_1), this.sokatsuHyo.BukenInf.SOKATSU_CHIKA_SURYO_TEKOTSU_TANI_1);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_CHIKA_CONCRETE_PERMENSEKI_1), this.sokatsuHyo.BukenInf.SOKATSU_CHIKA_CONCRETE_PERMENSEKI_1);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_CHIKA_KATAWAKU_PERMENSEKI_1), this.sokatsuHyo.BukenInf.SOKATSU_CHIKA_KATAWAKU_PERMENSEKI_1);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_CHIKA_TEKIN_PERMENSEKI_1), this.sokatsuHyo.BukenInf.SOKATSU_CHIKA_TEKIN_PERMENSEKI_1);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_CHIKA_TEKOTSU_PERMENSEKI_1), this.sokatsuHyo.BukenInf.SOKATSU_CHIKA_TEKOTSU_PERMENSEKI_1);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_CHIKA_TEKOTSU_PERMENSEKI_TANI_1), this.sokatsuHyo.BukenInf.SOKATSU_CHIKA_TEKOTSU_PERMENSEKI_TANI_1);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_CHIKA_KATAWAKU_PERCONCRETE_1), this.sokatsuHyo.BukenInf.SOKATSU_CHIKA_KATAWAKU_PERCONCRETE_1);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_CHIKA_TEKIN_PERCONCRETE_1), this.sokatsuHyo.BukenInf.SOKATSU_CHIKA_TEKIN_PERCONCRETE_1);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_CHIKA_TEKOTSU_PERCONCRETE_1), this.sokatsuHyo.BukenInf.SOKATSU_CHIKA_TEKOTSU_PERCONCRETE_1);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_CHIKA_TEKOTSU_PERCONCRETE_TANI_1), this.sokatsuHyo.BukenInf.SOKATSU_CHIKA_TEKOTSU_PERCONCRETE_TANI_1);
            // The CHIJO group has the same fifteen keys as the CHIKA group just above, with CHIJO
            // in place of CHIKA.
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_CHIJO_SURYO_CONCRETE_1), this.sokatsuHyo.BukenInf.SOKATSU_CHIJO_SURYO_CONCRETE_1);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_CHIJO_SURYO_KATAWAKU_1), this.sokatsuHyo.BukenInf.SOKATSU_CHIJO_SURYO_KATAWAKU_1);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_CHIJO_SURYO_TEKIN_1), this.sokatsuHyo.BukenInf.SOKATSU_CHIJO_SURYO_TEKIN_1);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_CHIJO_SURYO_TEKOTSU_MIDASHI_1), this.sokatsuHyo.BukenInf.SOKATSU_CHIJO_SURYO_TEKOTSU_MIDASHI_1);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_CHIJO_SURYO_TEKOTSU_1), this.sokatsuHyo.BukenInf.SOKATSU_CHIJO_SURYO_TEKOTSU_1);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_CHIJO_SURYO_TEKOTSU_TANI_1), this.sokatsuHyo.BukenInf.SOKATSU_CHIJO_SURYO_TEKOTSU_TANI_1);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_CHIJO_CONCRETE_PERMENSEKI_1), this.sokatsuHyo.BukenInf.SOKATSU_CHIJO_CONCRETE_PERMENSEKI_1);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_CHIJO_KATAWAKU_PERMENSEKI_1), this.sokatsuHyo.BukenInf.SOKATSU_CHIJO_KATAWAKU_PERMENSEKI_1);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_CHIJO_TEKIN_PERMENSEKI_1), this.sokatsuHyo.BukenInf.SOKATSU_CHIJO_TEKIN_PERMENSEKI_1);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_CHIJO_TEKOTSU_PERMENSEKI_1), this.sokatsuHyo.BukenInf.SOKATSU_CHIJO_TEKOTSU_PERMENSEKI_1);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_CHIJO_TEKOTSU_PERMENSEKI_TANI_1), this.sokatsuHyo.BukenInf.SOKATSU_CHIJO_TEKOTSU_PERMENSEKI_TANI_1);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_CHIJO_KATAWAKU_PERCONCRETE_1), this.sokatsuHyo.BukenInf.SOKATSU_CHIJO_KATAWAKU_PERCONCRETE_1);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_CHIJO_TEKIN_PERCONCRETE_1), this.sokatsuHyo.BukenInf.SOKATSU_CHIJO_TEKIN_PERCONCRETE_1);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_CHIJO_TEKOTSU_PERCONCRETE_1), this.sokatsuHyo.BukenInf.SOKATSU_CHIJO_TEKOTSU_PERCONCRETE_1);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_CHIJO_TEKOTSU_PERCONCRETE_TANI_1), this.sokatsuHyo.BukenInf.SOKATSU_CHIJO_TEKOTSU_PERCONCRETE_TANI_1);
            // SOKATSU_MOKUHYOARARI_KG goes through decimalNTointN, while SOKATSU_MOKUHYOARARI_RT
            // on the next line is stored unchanged, so only the first of these two related entries
            // is shaped by that helper.
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_MOKUHYOARARI_KG), decimalNTointN(this.sokatsuHyo.BukenInf.SOKATSU_MOKUHYOARARI_KG));
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_MOKUHYOARARI_RT), this.sokatsuHyo.BukenInf.SOKATSU_MOKUHYOARARI_RT);
            // Each NINKU value is divided by 1000M when present, so 12500 is stored as 12.5 and
            // 750 as 0.75. A null stays null through the explicit check and the decimal? cast, as
            // with NOKIDAKA.
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_NINKU_TATEMONO), this.sokatsuHyo.BukenInf.SOKATSU_NINKU_TATEMONO == null ? (decimal?)null : this.sokatsuHyo.BukenInf.SOKATSU_NINKU_TATEMONO / 1000M);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_NINKU_SETSUBI), this.sokatsuHyo.BukenInf.SOKATSU_NINKU_SETSUBI == null ? (decimal?)null : this.sokatsuHyo.BukenInf.SOKATSU_NINKU_SETSUBI / 1000M);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_NINKU_HAKEN), this.sokatsuHyo.BukenInf.SOKATSU_NINKU_HAKEN == null ? (decimal?)null : this.sokatsuHyo.BukenInf.SOKATSU_NINKU_HAKEN / 1000M);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_NINKU_YOBI_MIDASHI), this.sokatsuHyo.BukenInf.SOKATSU_NINKU_YOBI_MIDASHI);
            // SOKATSU_NINKU_YOBI_VALUE is scaled like the other NINKU values, so 2000 becomes 2.
            // The MIDASHI before it and the TANI after it are copied unchanged.
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_NINKU_YOBI_VALUE), this.sokatsuHyo.BukenInf.SOKATSU_NINKU_YOBI_VALUE == null ? (decimal?)null : this.sokatsuHyo.BukenInf.SOKATSU_NINKU_YOBI_VALUE / 1000M);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_NINKU_YOBI_TANI), this.sokatsuHyo.BukenInf.SOKATSU_NINKU_YOBI_TANI);
            // The KUTAIYOBI MIDASHI, NAIYO and NANI series each run from 1 to 5 and are added one
            // series at a time. The n-th heading, content and NANI entry are matched only by
            // suffix.
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_KUTAIYOBI_MIDASHI_1), this.sokatsuHyo.BukenInf.SOKATSU_KUTAIYOBI_MIDASHI_1);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_KUTAIYOBI_MIDASHI_2), this.sokatsuHyo.BukenInf.SOKATSU_KUTAIYOBI_MIDASHI_2);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_KUTAIYOBI_MIDASHI_3), this.sokatsuHyo.BukenInf.SOKATSU_KUTAIYOBI_MIDASHI_3);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_KUTAIYOBI_MIDASHI_4), this.sokatsuHyo.BukenInf.SOKATSU_KUTAIYOBI_MIDASHI_4);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_KUTAIYOBI_MIDASHI_5), this.sokatsuHyo.BukenInf.SOKATSU_KUTAIYOBI_MIDASHI_5);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_KUTAIYOBI_NAIYO_1), this.sokatsuHyo.BukenInf.SOKATSU_KUTAIYOBI_NAIYO_1);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_KUTAIYOBI_NAIYO_2), this.sokatsuHyo.BukenInf.SOKATSU_KUTAIYOBI_NAIYO_2);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_KUTAIYOBI_NAIYO_3), this.sokatsuHyo.BukenInf.SOKATSU_KUTAIYOBI_NAIYO_3);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_KUTAIYOBI_NAIYO_4), this.sokatsuHyo.BukenInf.SOKATSU_KUTAIYOBI_NAIYO_4);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_KUTAIYOBI_NAIYO_5), this.sokatsuHyo.BukenInf.SOKATSU_KUTAIYOBI_NAIYO_5);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_KUTAIYOBI_NANI_1), this.sokatsuHyo.BukenInf.SOKATSU_KUTAIYOBI_NANI_1);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_KUTAIYOBI_NANI_2), this.sokatsuHyo.BukenInf.SOKATSU_KUTAIYOBI_NANI_2);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_KUTAIYOBI_NANI_3), this.sokatsuHyo.BukenInf.SOKATSU_KUTAIYOBI_NANI_3);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_KUTAIYOBI_NANI_4), this.sokatsuHyo.BukenInf.SOKATSU_KUTAIYOBI_NANI_4);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_KUTAIYOBI_NANI_5), this.sokatsuHyo.BukenInf.SOKATSU_KUTAIYOBI_NANI_5);
            // The unit price pairs start here. Each KOMOKU text is followed by its TANKA value,
            // two pairs each for CONCRETE, KATAWAKU, TEKIN, TEKOTSU, YAMADOME, TATEGU, YANE and
            // GAIHEKI.
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_CONCRETE_KOMOKU_1), this.sokatsuHyo.BukenInf.SOKATSU_CONCRETE_KOMOKU_1);
            // The TANKA value is passed through decimalNTointN and the result is boxed as object.
            // A null property value is handed to the helper as well, so how a missing price is
            // stored depends on what that helper returns for null.
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_CONCRETE_TANKA_1), decimalNTointN(this.sokatsuHyo.BukenInf.SOKATSU_CONCRETE_TANKA_1));
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_CONCRETE_KOMOKU_2), this.sokatsuHyo.BukenInf.SOKATSU_CONCRETE_KOMOKU_2);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_CONCRETE_TANKA_2), decimalNTointN(this.sokatsuHyo.BukenInf.SOKATSU_CONCRETE_TANKA_2));
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_KATAWAKU_KOMOKU_1), this.sokatsuHyo.BukenInf.SOKATSU_KATAWAKU_KOMOKU_1);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_KATAWAKU_TANKA_1), decimalNTointN(this.sokatsuHyo.BukenInf.SOKATSU_KATAWAKU_TANKA_1));
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_KATAWAKU_KOMOKU_2), this.sokatsuHyo.BukenInf.SOKATSU_KATAWAKU_KOMOKU_2);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_KATAWAKU_TANKA_2), decimalNTointN(this.sokatsuHyo.BukenInf.SOKATSU_KATAWAKU_TANKA_2));
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TEKIN_KOMOKU_1), this.sokatsuHyo.BukenInf.SOKATSU_TEKIN_KOMOKU_1);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TEKIN_TANKA_1), decimalNTointN(this.sokatsuHyo.BukenInf.SOKATSU_TEKIN_TANKA_1));
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TEKIN_KOMOKU_2), this.sokatsuHyo.BukenInf.SOKATSU_TEKIN_KOMOKU_2);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TEKIN_TANKA_2), decimalNTointN(this.sokatsuHyo.BukenInf.SOKATSU_TEKIN_TANKA_2));
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TEKOTSU_KOMOKU_1), this.sokatsuHyo.BukenInf.SOKATSU_TEKOTSU_KOMOKU_1);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TEKOTSU_TANKA_1), decimalNTointN(this.sokatsuHyo.BukenInf.SOKATSU_TEKOTSU_TANKA_1));
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TEKOTSU_KOMOKU_2), this.sokatsuHyo.BukenInf.SOKATSU_TEKOTSU_KOMOKU_2);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TEKOTSU_TANKA_2), decimalNTointN(this.sokatsuHyo.BukenInf.SOKATSU_TEKOTSU_TANKA_2));
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_YAMADOME_KOMOKU_1), this.sokatsuHyo.BukenInf.SOKATSU_YAMADOME_KOMOKU_1);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_YAMADOME_TANKA_1), decimalNTointN(this.sokatsuHyo.BukenInf.SOKATSU_YAMADOME_TANKA_1));
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_YAMADOME_KOMOKU_2), this.sokatsuHyo.BukenInf.SOKATSU_YAMADOME_KOMOKU_2);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_YAMADOME_TANKA_2), decimalNTointN(this.sokatsuHyo.BukenInf.SOKATSU_YAMADOME_TANKA_2));
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TATEGU_KOMOKU_1), this.sokatsuHyo.BukenInf.SOKATSU_TATEGU_KOMOKU_1);
            // The two TATEGU_TANKA values are stored without decimalNTointN, unlike the other
            // TANKA entries in this run, so they reach the table as whatever the property holds.
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TATEGU_TANKA_1), this.sokatsuHyo.BukenInf.SOKATSU_TATEGU_TANKA_1);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TATEGU_KOMOKU_2), this.sokatsuHyo.BukenInf.SOKATSU_TATEGU_KOMOKU_2);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TATEGU_TANKA_2), this.sokatsuHyo.BukenInf.SOKATSU_TATEGU_TANKA_2);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_YANE_KOMOKU_1), this.sokatsuHyo.BukenInf.SOKATSU_YANE_KOMOKU_1);
            // The YANE and GAIHEKI TANKA values go through the decimalNTointN step used for the
            // entries before TATEGU.
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_YANE_TANKA_1), decimalNTointN(this.sokatsuHyo.BukenInf.SOKATSU_YANE_TANKA_1));
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_YANE_KOMOKU_2), this.sokatsuHyo.BukenInf.SOKATSU_YANE_KOMOKU_2);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_YANE_TANKA_2), decimalNTointN(this.sokatsuHyo.BukenInf.SOKATSU_YANE_TANKA_2));
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_GAIHEKI_KOMOKU_1), this.sokatsuHyo.BukenInf.SOKATSU_GAIHEKI_KOMOKU_1);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_GAIHEKI_TANKA_1), decimalNTointN(this.sokatsuHyo.BukenInf.SOKATSU_GAIHEKI_TANKA_1));
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_GAIHEKI_KOMOKU_2), this.sokatsuHyo.BukenInf.SOKATSU_GAIHEKI_KOMOKU_2);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_GAIHEKI_TANKA_2), decimalNTointN(this.sokatsuHyo.BukenInf.SOKATSU_GAIHEKI_TANKA_2));
            // The TATEGUYOBI entries come as MIDASHI, NAIYO and TANI triples for positions 1 to 4.
            // They are interleaved by position, not grouped by kind as in the KUTAIYOBI series
            // above.
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TATEGUYOBI_MIDASHI_1), this.sokatsuHyo.BukenInf.SOKATSU_TATEGUYOBI_MIDASHI_1);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TATEGUYOBI_NAIYO_1), this.sokatsuHyo.BukenInf.SOKATSU_TATEGUYOBI_NAIYO_1);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TATEGUYOBI_TANI_1), this.sokatsuHyo.BukenInf.SOKATSU_TATEGUYOBI_TANI_1);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TATEGUYOBI_MIDASHI_2), this.sokatsuHyo.BukenInf.SOKATSU_TATEGUYOBI_MIDASHI_2);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TATEGUYOBI_NAIYO_2), this.sokatsuHyo.BukenInf.SOKATSU_TATEGUYOBI_NAIYO_2);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TATEGUYOBI_TANI_2), this.sokatsuHyo.BukenInf.SOKATSU_TATEGUYOBI_TANI_2);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TATEGUYOBI_MIDASHI_3), this.sokatsuHyo.BukenInf.SOKATSU_TATEGUYOBI_MIDASHI_3);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TATEGUYOBI_NAIYO_3), this.sokatsuHyo.BukenInf.SOKATSU_TATEGUYOBI_NAIYO_3);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TATEGUYOBI_TANI_3), this.sokatsuHyo.BukenInf.SOKATSU_TATEGUYOBI_TANI_3);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TATEGUYOBI_MIDASHI_4), this.sokatsuHyo.BukenInf.SOKATSU_TATEGUYOBI_MIDASHI_4);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TATEGUYOBI_NAIYO_4), this.sokatsuHyo.BukenInf.SOKATSU_TATEGUYOBI_NAIYO_4);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TATEGUYOBI_TANI_4), this.sokatsuHyo.BukenInf.SOKATSU_TATEGUYOBI_TANI_4);
            // Set _2 starts here with the same keys as set _1, in the same order, with only the
            // suffix changed from _1 to _2. Both sets are stored unchanged.
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_KEISANMENSEKI_2), this.sokatsuHyo.BukenInf.SOKATSU_KEISANMENSEKI_2);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_KEISANCHIKAMENSEKI_2), this.sokatsuHyo.BukenInf.SOKATSU_KEISANCHIKAMENSEKI_2);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_KEISANCHIJOMENSEKI_2), this.sokatsuHyo.BukenInf.SOKATSU_KEISANCHIJOMENSEKI_2);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_KEISANYOBIMENSEKI_MIDASHI_2), this.sokatsuHyo.BukenInf.SOKATSU_KEISANYOBIMENSEKI_MIDASHI_2);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_KEISANYOBIMENSEKI_VALUE_2), this.sokatsuHyo.BukenInf.SOKATSU_KEISANYOBIMENSEKI_VALUE_2);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_KEISANYOBIMENSEKI_TANI_2), this.sokatsuHyo.BukenInf.SOKATSU_KEISANYOBIMENSEKI_TANI_2);
            // SOKATSU_ZENTAI_SURYO_NEGIRI_2 appears only in the ZENTAI group of set _2, just as
            // NEGIRI appears only under ZENTAI in set _1.
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_ZENTAI_SURYO_NEGIRI_2), this.sokatsuHyo.BukenInf.SOKATSU_ZENTAI_SURYO_NEGIRI_2);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_ZENTAI_SURYO_CONCRETE_2), this.sokatsuHyo.BukenInf.SOKATSU_ZENTAI_SURYO_CONCRETE_2);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_ZENTAI_SURYO_KATAWAKU_2), this.sokatsuHyo.BukenInf.SOKATSU_ZENTAI_SURYO_KATAWAKU_2);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_ZENTAI_SURYO_TEKIN_2), this.sokatsuHyo.BukenInf.SOKATSU_ZENTAI_SURYO_TEKIN_2);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_ZENTAI_SURYO_TEKOTSU_2), this.sokatsuHyo.BukenInf.SOKATSU_ZENTAI_SURYO_TEKOTSU_2);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_ZENTAI_CONCRETE_PERMENSEKI_2), this.sokatsuHyo.BukenInf.SOKATSU_ZENTAI_CONCRETE_PERMENSEKI_2);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_ZENTAI_KATAWAKU_PERMENSEKI_2), this.sokatsuHyo.BukenInf.SOKATSU_ZENTAI_KATAWAKU_PERMENSEKI_2);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_ZENTAI_TEKIN_PERMENSEKI_2), this.sokatsuHyo.BukenInf.SOKATSU_ZENTAI_TEKIN_PERMENSEKI_2);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_ZENTAI_TEKOTSU_PERMENSEKI_2), this.sokatsuHyo.BukenInf.SOKATSU_ZENTAI_TEKOTSU_PERMENSEKI_2);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_ZENTAI_KATAWAKU_PERCONCRETE_2), this.sokatsuHyo.BukenInf.SOKATSU_ZENTAI_KATAWAKU_PERCONCRETE_2);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_ZENTAI_TEKIN_PERCONCRETE_2), this.sokatsuHyo.BukenInf.SOKATSU_ZENTAI_TEKIN_PERCONCRETE_2);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_ZENTAI_TEKOTSU_PERCONCRETE_2), this.sokatsuHyo.BukenInf.SOKATSU_ZENTAI_TEKOTSU_PERCONCRETE_2);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_CHIKA_SURYO_CONCRETE_2), this.sokatsuHyo.BukenInf.SOKATSU_CHIKA_SURYO_CONCRETE_2);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_CHIKA_SURYO_KATAWAKU_2), this.sokatsuHyo.BukenInf.SOKATSU_CHIKA_SURYO_KATAWAKU_2);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_CHIKA_SURYO_TEKIN_2), this.sokatsuHyo.BukenInf.SOKATSU_CHIKA_SURYO_TEKIN_2);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_CHIKA_SURYO_TEKOTSU_MIDASHI_2), this.sokatsuHyo.BukenInf.SOKATSU_CHIKA_SURYO_TEKOTSU_MIDASHI_2);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_CHIKA_SURYO_TEKOTSU_2), this.sokatsuHyo.BukenInf.SOKATSU_CHIKA_SURYO_TEKOTSU_2);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_CHIKA_SURYO_TEKOTSU_TANI_2), this.sokatsuHyo.BukenInf.SOKATSU_CHIKA_SURYO_TEKOTSU_TANI_2);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_CHIKA_CONCRETE_PERMENSEKI_2), this.sokatsuHyo.BukenInf.SOKATSU_CHIKA_CONCRETE_PERMENSEKI_2);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_CHIKA_KATAWAKU_PERMENSEKI_2), this.sokatsuHyo.BukenInf.SOKATSU_CHIKA_KATAWAKU_PERMENSEKI_2);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_CHIKA_TEKIN_PERMENSEKI_2), this.sokatsuHyo.BukenInf.SOKATSU_CHIKA_TEKIN_PERMENSEKI_2);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_CHIKA_TEKOTSU_PERMENSEKI_2), this.sokatsuHyo.BukenInf.SOKATSU_CHIKA_TEKOTSU_PERMENSEKI_2);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_CHIKA_TEKOTSU_PERMENSEKI_TANI_2), this.sokatsuHyo.BukenInf.SOKATSU_CHIKA_TEKOTSU_PERMENSEKI_TANI_2);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_CHIKA_KATAWAKU_PERCONCRETE_2), this.sokatsuHyo.BukenInf.SOKATSU_CHIKA_KATAWAKU_PERCONCRETE_2);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_CHIKA_TEKIN_PERCONCRETE_2), this.sokatsuHyo.BukenInf.SOKATSU_CHIKA_TEKIN_PERCONCRETE_2);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_CHIKA_TEKOTSU_PERCONCRETE_2), this.sokatsuHyo.BukenInf.SOKATSU_CHIKA_TEKOTSU_PERCONCRETE_2);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_CHIKA_TEKOTSU_PERCONCRETE_TANI_2), this.sokatsuHyo.BukenInf.SOKATSU_CHIKA_TEKOTSU_PERCONCRETE_TANI_2);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_CHIJO_SURYO_CONCRETE_2), this.sokatsuHyo.BukenInf.SOKATSU_CHIJO_SURYO_CONCRETE_2);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_CHIJO_SURYO_KATAWAKU_2), this.sokatsuHyo.BukenInf.SOKATSU_CHIJO_SURYO_KATAWAKU_2);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_CHIJO_SURYO_TEKIN_2), this.sokatsuHyo.BukenInf.SOKATSU_CHIJO_SURYO_TEKIN_2);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_CHIJO_SURYO_TEKOTSU_MIDASHI_2), this.sokatsuHyo.BukenInf.SOKATSU_CHIJO_SURYO_TEKOTSU_MIDASHI_2);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_CHIJO_SURYO_TEKOTSU_2), this.sokatsuHyo.BukenInf.SOKATSU_CHIJO_SURYO_TEKOTSU_2);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_CHIJO_SURYO_TEKOTSU_TANI_2), this.sokatsuHyo.BukenInf.SOKATSU_CHIJO_SURYO_TEKOTSU_TANI_2);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_CHIJO_CONCRETE_PERMENSEKI_2), this.sokatsuHyo.BukenInf.SOKATSU_CHIJO_CONCRETE_PERMENSEKI_2);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_CHIJO_KATAWAKU_PERMENSEKI_2), this.sokatsuHyo.BukenInf.SOKATSU_CHIJO_KATAWAKU_PERMENSEKI_2);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_CHIJO_TEKIN_PERMENSEKI_2), this.sokatsuHyo.BukenInf.SOKATSU_CHIJO_TEKIN_PERMENSEKI_2);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_CHIJO_TEKOTSU_PERMENSEKI_2), this.sokatsuHyo.BukenInf.SOKATSU_CHIJO_TEKOTSU_PERMENSEKI_2);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_CHIJO_TEKOTSU_PERMENSEKI_TANI_2), this.sokatsuHyo.BukenInf.SOKATSU_CHIJO_TEKOTSU_PERMENSEKI_TANI_2);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_CHIJO_KATAWAKU_PERCONCRETE_2), this.sokatsuHyo.BukenInf.SOKATSU_CHIJO_KATAWAKU_PERCONCRETE_2);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_CHIJO_TEKIN_PERCONCRETE_2), this.sokatsuHyo.BukenInf.SOKATSU_CHIJO_TEKIN_PERCONCRETE_2);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_CHIJO_TEKOTSU_PERCONCRETE_2), this.sokatsuHyo.BukenInf.SOKATSU_CHIJO_TEKOTSU_PERCONCRETE_2);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_CHIJO_TEKOTSU_PERCONCRETE_TANI_2), this.sokatsuHyo.BukenInf.SOKATSU_CHIJO_TEKOTSU_PERCONCRETE_TANI_2);
            // The TOBETSU table is stored column by column: ten TOMEI entries, then ten YOTO, ten
            // KOZO and so on. One row of that table is therefore the set of entries sharing a
            // suffix from 1 to 10, not a run of consecutive Add calls.
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_TOMEI_1), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_TOMEI_1);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_TOMEI_2), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_TOMEI_2);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_TOMEI_3), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_TOMEI_3);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_TOMEI_4), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_TOMEI_4);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_TOMEI_5), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_TOMEI_5);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_TOMEI_6), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_TOMEI_6);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_TOMEI_7), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_TOMEI_7);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_TOMEI_8), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_TOMEI_8);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_TOMEI_9), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_TOMEI_9);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_TOMEI_10), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_TOMEI_10);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_YOTO_1), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_YOTO_1);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_YOTO_2), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_YOTO_2);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_YOTO_3), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_YOTO_3);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_YOTO_4), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_YOTO_4);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_YOTO_5), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_YOTO_5);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_YOTO_6), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_YOTO_6);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_YOTO_7), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_YOTO_7);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_YOTO_8), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_YOTO_8);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_YOTO_9), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_YOTO_9);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_YOTO_10), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_YOTO_10);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_KOZO_1), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_KOZO_1);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_KOZO_2), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_KOZO_2);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_KOZO_3), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_KOZO_3);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_KOZO_4), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_KOZO_4);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_KOZO_5), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_KOZO_5);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_KOZO_6), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_KOZO_6);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_KOZO_7), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_KOZO_7);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_KOZO_8), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_KOZO_8);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_KOZO_9), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_KOZO_9);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_KOZO_10), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_KOZO_10);
            // KAISU_1 to _10 are stored as held. Their suffix numbers match the TOMEI suffixes
            // above, which is the only link between them here.
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_KAISU_1), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_KAISU_1);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_KAISU_2), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_KAISU_2);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_KAISU_3), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_KAISU_3);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_KAISU_4), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_KAISU_4);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_KAISU_5), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_KAISU_5);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_KAISU_6), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_KAISU_6);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_KAISU_7), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_KAISU_7);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_KAISU_8), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_KAISU_8);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_KAISU_9), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_KAISU_9);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_KAISU_10), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_KAISU_10);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_NOBEYUKA_1), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_NOBEYUKA_1);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_NOBEYUKA_2), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_NOBEYUKA_2);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_NOBEYUKA_3), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_NOBEYUKA_3);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_NOBEYUKA_4), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_NOBEYUKA_4);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_NOBEYUKA_5), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_NOBEYUKA_5);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_NOBEYUKA_6), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_NOBEYUKA_6);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_NOBEYUKA_7), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_NOBEYUKA_7);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_NOBEYUKA_8), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_NOBEYUKA_8);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_NOBEYUKA_9), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_NOBEYUKA_9);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_NOBEYUKA_10), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_NOBEYUKA_10);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_KENCHIKU_1), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_KENCHIKU_1);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_KENCHIKU_2), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_KENCHIKU_2);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_KENCHIKU_3), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_KENCHIKU_3);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_KENCHIKU_4), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_KENCHIKU_4);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_KENCHIKU_5), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_KENCHIKU_5);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_KENCHIKU_6), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_KENCHIKU_6);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_KENCHIKU_7), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_KENCHIKU_7);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_KENCHIKU_8), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_KENCHIKU_8);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_KENCHIKU_9), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_KENCHIKU_9);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_KENCHIKU_10), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_KENCHIKU_10);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_SEKOYUKA_1), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_SEKOYUKA_1);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_SEKOYUKA_2), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_SEKOYUKA_2);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_SEKOYUKA_3), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_SEKOYUKA_3);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_SEKOYUKA_4), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_SEKOYUKA_4);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_SEKOYUKA_5), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_SEKOYUKA_5);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_SEKOYUKA_6), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_SEKOYUKA_6);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_SEKOYUKA_7), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_SEKOYUKA_7);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_SEKOYUKA_8), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_SEKOYUKA_8);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_SEKOYUKA_9), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_SEKOYUKA_9);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_SEKOYUKA_10), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_SEKOYUKA_10);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_KUISHIYO_1), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_KUISHIYO_1);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_KUISHIYO_2), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_KUISHIYO_2);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_KUISHIYO_3), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_KUISHIYO_3);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_KUISHIYO_4), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_KUISHIYO_4);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_KUISHIYO_5), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_KUISHIYO_5);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_KUISHIYO_6), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_KUISHIYO_6);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_KUISHIYO_7), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_KUISHIYO_7);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_KUISHIYO_8), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_KUISHIYO_8);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_KUISHIYO_9), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_KUISHIYO_9);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_KUISHIYO_10), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_KUISHIYO_10);
            // Each YOBI group has one MIDASHI heading with no suffix, followed by ten values with
            // suffixes 1 to 10. YOBI2 repeats the layout under its own keys.
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_YOBI1_MIDASHI), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_YOBI1_MIDASHI);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_YOBI1_1), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_YOBI1_1);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_YOBI1_2), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_YOBI1_2);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_YOBI1_3), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_YOBI1_3);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_YOBI1_4), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_YOBI1_4);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_YOBI1_5), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_YOBI1_5);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_YOBI1_6), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_YOBI1_6);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_YOBI1_7), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_YOBI1_7);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_YOBI1_8), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_YOBI1_8);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_YOBI1_9), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_YOBI1_9);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_YOBI1_10), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_YOBI1_10);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_YOBI2_MIDASHI), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_YOBI2_MIDASHI);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_YOBI2_1), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_YOBI2_1);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_YOBI2_2), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_YOBI2_2);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_YOBI2_3), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_YOBI2_3);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_YOBI2_4), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_YOBI2_4);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_YOBI2_5), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_YOBI2_5);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_YOBI2_6), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_YOBI2_6);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_YOBI2_7), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_YOBI2_7);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_YOBI2_8), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_YOBI2_8);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_YOBI2_9), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_YOBI2_9);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOBETSU_YOBI2_10), this.sokatsuHyo.BukenInf.SOKATSU_TOBETSU_YOBI2_10);

            //支払条件(複数条件追加対応)
            string textsb = this.sokatsuHyo.BukenInf.SOKATSU_SHIHARAIJOKEN;
            // With no condition rows loaded, the stored payment text is SOKATSU_SHIHARAIJOKEN as
            // held, which may itself be null.
            if (this.mstJokenDetail != null)
            {
                // Only rows whose SHIHARAI_FLG is true pass, because for a bool? the == true test
                // is false for null, so unset flags are left out. Where is deferred: the filter
                // runs once for Count() and again for the ordered loop, so mstJokenDetail must not
                // change between the two.
                var mstJokenDetail = this.mstJokenDetail.Where(x => x.SHIHARAI_FLG == true && x.SHIHARAI_FLG != null);
                // At least one flagged row makes the row texts replace SOKATSU_SHIHARAIJOKEN
                // completely. With no flagged rows, the property text is kept as it is.
                if (mstJokenDetail.Count() > 0)
                {
                    // Starting from an empty string, not from SOKATSU_SHIHARAIJOKEN, is what makes
                    // the row texts a replacement rather than an addition to the stored text.
                    textsb = string.Empty;
                    // first suppresses the separator before the first row, so n rows produce n-1
                    // separators, and a single row is stored with no separator.
                    bool first = true;
                    // Rows are joined in ascending DISP_NO. OrderBy is a stable sort, so rows with
                    // equal DISP_NO keep their order from mstJokenDetail. For example, rows with
                    // DISP_NO 2 holding 'B' and DISP_NO 1 holding 'A' give 'A、B'.
                    foreach (UdtDatJokenDetail info in mstJokenDetail.OrderBy(x => x.DISP_NO))
                    {
                        string lineFeed = string.Empty;
                        if (!first)
                        {
                            // The separator is the ideographic comma '、' with no space or line
                            // break, so the joined text stays on one line.
                            lineFeed = "、";
                        }

                        // A null JOKEN_DETAIL_1 adds an empty string but still receives its
                        // separator. Rows 'A', null and 'C' in DISP_NO order therefore give
                        // 'A、、C'.
                        textsb = textsb + lineFeed + (info.JOKEN_DETAIL_1 ?? string.Empty);
                        first = false;
                    }
                }
            }
            // The key receives the joined row text, or SOKATSU_SHIHARAIJOKEN as held. The value is
            // null when that property is null and no row is flagged or mstJokenDetail is null.
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_SHIHARAIJOKEN), textsb);

            //別途工事（複数条件追加対応）
            string tessb = this.sokatsuHyo.BukenInf.SOKATSU_BETOKOJI;
            // Unlike the payment text, this text keeps SOKATSU_BETOKOJI as its start and appends
            // flagged rows to it.
            if (this.mstJokenDetail != null)
            {
                // Only rows with BETO_FLG true count. JOKEN_DETAIL_2 is read here, where the
                // payment branch read JOKEN_DETAIL_1, so one row feeds both texts when both of its
                // flags are set.
                var mstJokenDetail = this.mstJokenDetail.Where(x => x.BETO_FLG == true && x.BETO_FLG != null);
                if (mstJokenDetail.Count() > 0)
                {
                    // Rows are appended in ascending DISP_NO, and rows with equal numbers keep
                    // their source order.
                    foreach (UdtDatJokenDetail info in mstJokenDetail.OrderBy(x => x.DISP_NO))
                    {
                        // Each appended row, the first one included, is preceded by '、', so base
                        // 'X' with rows 'P' and 'Q' gives 'X、P、Q'. String concatenation treats a
                        // null operand as empty. A null SOKATSU_BETOKOJI with one row 'P'
                        // therefore gives '、P', and a null JOKEN_DETAIL_2 adds only the separator.
                        tessb = tessb + "、" + (info.JOKEN_DETAIL_2 ?? string.Empty);
                    }
                }
            }
            // The stored value is the base text with any flagged rows appended. It is the base as
            // held, null included, when mstJokenDetail is null or has no flagged row.
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_BETOKOJI), tessb);


            // 並列時のみ支払条件・別途工事3項目を改行分割で取得
            if (ClientConstant.OPT_CODE.オプション_010_並列入札対応 == App.Current.OptionCode 
                && this.heiretsuFlg)
            { 

                // This block runs only when App.Current.OptionCode equals
                // ClientConstant.OPT_CODE.オプション_010_並列入札対応 and heiretsuFlg is true. Otherwise none
                // of the six _1 to _3 keys below is added, so they are absent from reserveDic
                // rather than present with null. The cuts read the raw BukenInf texts, not textsb
                // or tessb, so text from mstJokenDetail rows does not appear in these parts.
                string shiharai1 = null;
                string shiharai2 = null;
                string shiharai3 = null;

                // Regex.Split throws ArgumentNullException on a null input. A null
                // SOKATSU_SHIHARAIJOKEN therefore skips the split and leaves all three parts null.
                if (this.sokatsuHyo.BukenInf.SOKATSU_SHIHARAIJOKEN != null)
                {
                    // NEW_LINE_PATTERN decides where the text is cut. If the pattern finds no
                    // match, Regex.Split returns the whole text as the single element. If the
                    // pattern has capturing groups, the captured text is inserted into the result
                    // as extra elements, which shifts the positions read below.
                    string[] hs = Regex.Split(this.sokatsuHyo.BukenInf.SOKATSU_SHIHARAIJOKEN, NEW_LINE_PATTERN);
                    // Parts are taken by position. A text cut into 'a' and 'b' gives shiharai1
                    // 'a', shiharai2 'b' and shiharai3 null. Parts after the third are dropped, so
                    // 'a', 'b', 'c', 'd' stores 'a', 'b', 'c'. An empty input yields one empty
                    // element, so shiharai1 becomes an empty string rather than null. A trailing
                    // separator yields a trailing empty part.
                    if (hs.Length >= 1)
                    {
                        shiharai1 = hs[0];
                    }
                    if (hs.Length >= 2)
                    {
                        shiharai2 = hs[1];
                    }
                    if (hs.Length >= 3)
                    {
                        shiharai3 = hs[2];

                    }
                }
                // All three keys are added even when a part is null, so in this mode the three
                // payment keys always exist together.
                this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_SHIHARAIJOKEN_1), shiharai1);
                this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_SHIHARAIJOKEN_2), shiharai2);
                this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_SHIHARAIJOKEN_3), shiharai3);



                string betsu1 = null;
                string betsu2 = null;
                string betsu3 = null;
                // SOKATSU_BETOKOJI is cut with the same null guard, the same pattern and the same
                // three-part limit as the payment text above, so the examples given there apply
                // unchanged.
                if (this.sokatsuHyo.BukenInf.SOKATSU_BETOKOJI != null)
                {
                    string[] hs = Regex.Split(this.sokatsuHyo.BukenInf.SOKATSU_BETOKOJI, NEW_LINE_PATTERN);
                    if (hs.Length >= 1)
                    {
                        betsu1 = hs[0];
                    }
                    if (hs.Length >= 2)
                    {
                        betsu2 = hs[1];
                    }
                    if (hs.Length >= 3)
                    {
                        betsu3 = hs[2];

                    }
                }
                // These parts come only from SOKATSU_BETOKOJI, while tessb also includes the
                // joined rows. For one record, the _1 to _3 keys and the SOKATSU_BETOKOJI key can
                // therefore show different content.
                this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_BETOKOJI_1), betsu1);
                this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_BETOKOJI_2), betsu2);
                this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_BETOKOJI_3), betsu3);
            }

            // These entries are added after the optional block, outside it, so they exist whatever
            // the option code or heiretsuFlg.
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_SATE_TANTO_NM), this.sokatsuHyo.BukenInf.SOKATSU_SATE_TANTO_NM);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_YAMADOME_TANTO_NM), this.sokatsuHyo.BukenInf.SOKATSU_YAMADOME_TANTO_NM);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_KASETSU_TANTO_NM), this.sokatsuHyo.BukenInf.SOKATSU_KASETSU_TANTO_NM);
            // The _KG price values go through decimalNTointN. SOKATSU_RAKUSATSUGYOSHA, which sits
            // between them, is copied unchanged.
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_YOTEIKAKAKU_KG), decimalNTointN(this.sokatsuHyo.BukenInf.SOKATSU_YOTEIKAKAKU_KG));
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_CHOSAKIJUNKAKAKU_KG), decimalNTointN(this.sokatsuHyo.BukenInf.SOKATSU_CHOSAKIJUNKAKAKU_KG));
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_SAITEISEIGENKAKAKU_KG), decimalNTointN(this.sokatsuHyo.BukenInf.SOKATSU_SAITEISEIGENKAKAKU_KG));
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_RAKUSATSUGYOSHA), this.sokatsuHyo.BukenInf.SOKATSU_RAKUSATSUGYOSHA);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_RAKUSATSU_KG), decimalNTointN(this.sokatsuHyo.BukenInf.SOKATSU_RAKUSATSU_KG));
            // Five SONOTA_YOBI_MIDASHI headings come first, then five SONOTA_YOBI_NAIYO contents.
            // Each heading is paired with its content by the suffix 1 to 5.
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_SONOTA_YOBI_MIDASHI_1), this.sokatsuHyo.BukenInf.SOKATSU_SONOTA_YOBI_MIDASHI_1);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_SONOTA_YOBI_MIDASHI_2), this.sokatsuHyo.BukenInf.SOKATSU_SONOTA_YOBI_MIDASHI_2);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_SONOTA_YOBI_MIDASHI_3), this.sokatsuHyo.BukenInf.SOKATSU_SONOTA_YOBI_MIDASHI_3);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_SONOTA_YOBI_MIDASHI_4), this.sokatsuHyo.BukenInf.SOKATSU_SONOTA_YOBI_MIDASHI_4);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_SONOTA_YOBI_MIDASHI_5), this.sokatsuHyo.BukenInf.SOKATSU_SONOTA_YOBI_MIDASHI_5);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_SONOTA_YOBI_NAIYO_1), this.sokatsuHyo.BukenInf.SOKATSU_SONOTA_YOBI_NAIYO_1);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_SONOTA_YOBI_NAIYO_2), this.sokatsuHyo.BukenInf.SOKATSU_SONOTA_YOBI_NAIYO_2);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_SONOTA_YOBI_NAIYO_3), this.sokatsuHyo.BukenInf.SOKATSU_SONOTA_YOBI_NAIYO_3);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_SONOTA_YOBI_NAIYO_4), this.sokatsuHyo.BukenInf.SOKATSU_SONOTA_YOBI_NAIYO_4);
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_SONOTA_YOBI_NAIYO_5), this.sokatsuHyo.BukenInf.SOKATSU_SONOTA_YOBI_NAIYO_5);
            // SOKATSU_TOJOHI is the last entry added, so finding its key in reserveDic shows that
            // the whole fill ran to the end without an exception.
            this.reserveDic.Add(string.Format(RESERVE_KEY_FORMAT, Resource.Display.SOKATSUHYO_SOKATSU_TOJOHI), this.sokatsuHyo.BukenInf.SOKATSU_TOJOHI);
        }
    }
}
