/*
 * Prepares the data objects this update window works on, before editing starts. initialize first
 * settles the parent record in oyaProjectInf, either as an empty UdtProjectInf when parentNo is
 * null or by loading the record numbered parentNo. It then branches on newFlg. On INSERT it builds
 * a fresh projectInf or bukenInf and fills it from the parent's values. In any other mode it loads
 * the existing record numbered childNo and stores a DeepCopy snapshot beside it. Any null lookup
 * result ends the method with false, and loadFlg is set only when control reaches the final lines.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Net.Http;

using IG_CLIENT_CUSTOM;
using BRATEFEN.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_BH_COMMON_LIB;
using K_ESCOMPASS_CLIENT;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

using Infragistics.Controls.Charts;
using Infragistics.Windows.Controls;
using Infragistics.Windows.Ribbon;
using System.Windows.Interop;
using Microsoft.VisualBasic.CompilerServices;

using System.Resources;
using System.Windows.Threading;
using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_CLIENT.View;
using System.Threading.Tasks;
using System.IO.Compression;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class C030_010_BukenUpdateN : KXamRibbonWindow
    {
        /// <summary>
        /// The method reads parentNo, newFlg, pjBkKbn and childNo, and writes oyaProjectInf,
        /// projectInf, bukenInf, the two DeepCopy fields and loadFlg. The two blocks guarded by
        /// newFlg test the same value with == and !=, so exactly one of them runs on each call. The
        /// result is false only when a lookup returns null. An exception thrown by
        /// GetProjectInfAsync or GetBukenInfAsync leaves the method before loadFlg is assigned, and
        /// the returned task faults instead of completing with false.
        /// </summary>
        private async Task<bool> initialize()
        {
            // Oyaデータを取得する
            if (this.parentNo == null)
            {
                // With no parent number an empty UdtProjectInf stands in as the parent. Every
                // later copy from oyaProjectInf then carries that object's default values, not
                // data from a stored project. That includes PROJECT_NO, so a new child gets the
                // empty object's PROJECT_NO as its link.
                this.oyaProjectInf = new UdtProjectInf();
            }
            else
            {
                // The parent is loaded before any child object is built, because both INSERT
                // branches read oyaProjectInf. Moving this load after the switch would make the
                // copies read the previous value of the field, or null.
                var oyaProjectInf = await this.GetProjectInfAsync(this.parentNo);

                // This test reads the local variable declared just above, which has the same name
                // as the field. The field is reached only through this., so until the next
                // assignment the field still holds its value from before the call.
                if (oyaProjectInf == null)
                {
                    // A null result aborts initialize at once. No child record is created or
                    // loaded, and the caller gets false. oyaProjectInf keeps whatever value it had
                    // before this call.
                    return false;
                }

                // The field is assigned only after the null check, so a failed load never replaces
                // the parent with null.
                this.oyaProjectInf = oyaProjectInf;
            }

            // DBクラス新規作成フラグが「新規作成」のとき、オブジェクトを作る
            if (this.newFlg == NEW_FLG.INSERT)
            {
                // The switch covers only PROJECT and BUKEN. Any other pjBkKbn value creates
                // nothing and falls through to the update check. On INSERT that means initialize
                // still returns true without projectInf or bukenInf being set.
                switch (this.pjBkKbn)
                {
                    // On INSERT this case never touches bukenInf, so that field keeps whatever
                    // value it held before the call. Only projectInf is replaced here, and only
                    // the six fields set below differ from a new UdtProjectInf.
                    case PJ_BK_KBN.PROJECT:
                        {
                            // A new sub-project starts from an empty UdtProjectInf. Only the
                            // fields set below differ from the defaults.
                            this.projectInf = new UdtProjectInf();

                            // The parent's PROJECT_NO goes into OYA_PROJECT_NO, and the new
                            // object's own PROJECT_NO is left at its default. The BUKEN case below
                            // does the opposite: it writes the parent's number into PROJECT_NO of
                            // the new buken. A maintainer who swaps these targets breaks the link
                            // each kind of child keeps to its parent.
                            this.projectInf.OYA_PROJECT_NO = this.oyaProjectInf.PROJECT_NO;
                            // Only the branch code and MITSUMORIKI_KBN are inherited by a new
                            // sub-project. Every other field keeps the UdtProjectInf default.
                            this.projectInf.SHITEN_CD = this.oyaProjectInf.SHITEN_CD;
                            // SHITEN_CD and MITSUMORIKI_KBN are the same two fields the BUKEN case
                            // copies right after PROJECT_NO. A sub-project and a buken created
                            // under the same parent therefore start with equal values for both.
                            this.projectInf.MITSUMORIKI_KBN = this.oyaProjectInf.MITSUMORIKI_KBN;
                            // A new sub-project is always created with FUKUGO_FLG and
                            // OYA_BUKEN_FLG set to true. They do not depend on the parent's flags.
                            // This differs from the BUKEN branch, which copies FUKUGO_FLG from the
                            // parent.
                            this.projectInf.FUKUGO_FLG = true;
                            // Only this case writes OYA_BUKEN_FLG. The BUKEN case below has no
                            // line for that field, so the flag is set for new sub-projects alone.
                            this.projectInf.OYA_BUKEN_FLG = true;
                            // PROJECT_COLOR is fixed at -1 for every new sub-project instead of
                            // copying the parent's colour. Keep the literal as it is; what the
                            // value means is decided where it is read, not here.
                            this.projectInf.PROJECT_COLOR = -1;
                            // This break skips the whole BUKEN copy list. Because newFlg is INSERT
                            // on this path, the following != INSERT block is skipped as well. No
                            // DeepCopy snapshot is made for a new sub-project, and
                            // projectInfDeepCopy keeps its value from before the call.
                            break;
                        }
                    // Every line in this case reads oyaProjectInf. The first block has made that
                    // field non-null on every path that reaches here, either by constructing a new
                    // object or by returning early on a null load. This case writes only bukenInf;
                    // projectInf is left as it was.
                    case PJ_BK_KBN.BUKEN:
                        {
                            // A new property copies the parent project's data field by field into
                            // a fresh UdtBukenInf. The two types are distinct, so each shared
                            // field is named explicitly. A field added to both classes is not
                            // copied until a line is added to this list.
                            this.bukenInf = new UdtBukenInf();

                            #region 物件データ作成
                            // The property name starts as the parent's PROJECT_NM. PROJECT_NO ties
                            // the new buken to its parent project.
                            this.bukenInf.BUKEN_NM_1 = this.oyaProjectInf.PROJECT_NM;
                            // When parentNo is null, the empty parent supplies this number and
                            // every other value below. The new buken is then built entirely from
                            // UdtProjectInf defaults, apart from the fixed HAITA_MODE_KBN and
                            // SEDAI_KANRI_NO values assigned further down.
                            this.bukenInf.PROJECT_NO = this.oyaProjectInf.PROJECT_NO;
                            // SHITEN_CD is taken from the parent as it stands. Nothing in this
                            // method checks it against the SOKATSU_SHITEN_NM value copied later,
                            // so the code does not keep the two in step.
                            this.bukenInf.SHITEN_CD = this.oyaProjectInf.SHITEN_CD;
                            this.bukenInf.MITSUMORIKI_KBN = this.oyaProjectInf.MITSUMORIKI_KBN;
                            // The person-in-charge fields are copied as login ID and display name
                            // pairs. If one side of a pair is dropped, the other will not match
                            // it.
                            this.bukenInf.BUKEN_TANTO_LOGIN_ID = this.oyaProjectInf.BUKEN_TANTO_LOGIN_ID;
                            // The name is taken as stored on the parent. It is not looked up again
                            // from the login ID copied on the line above, so the pair is exactly
                            // what the parent held when it was loaded.
                            this.bukenInf.BUKEN_TANTO_NM = this.oyaProjectInf.BUKEN_TANTO_NM;
                            // The KENCHIKU, DENKI, EISEI, KUCHO, SHOKOKI, SHOUNPAN and SONOTA
                            // pairs follow the same pattern as the BUKEN pair. That makes eight
                            // staff slots, each written as LOGIN_ID first and then NM.
                            this.bukenInf.KENCHIKU_TANTO_LOGIN_ID = this.oyaProjectInf.KENCHIKU_TANTO_LOGIN_ID;
                            this.bukenInf.KENCHIKU_TANTO_NM = this.oyaProjectInf.KENCHIKU_TANTO_NM;
                            this.bukenInf.DENKI_TANTO_LOGIN_ID = this.oyaProjectInf.DENKI_TANTO_LOGIN_ID;
                            this.bukenInf.DENKI_TANTO_NM = this.oyaProjectInf.DENKI_TANTO_NM;
                            this.bukenInf.EISEI_TANTO_LOGIN_ID = this.oyaProjectInf.EISEI_TANTO_LOGIN_ID;
                            this.bukenInf.EISEI_TANTO_NM = this.oyaProjectInf.EISEI_TANTO_NM;
                            this.bukenInf.KUCHO_TANTO_LOGIN_ID = this.oyaProjectInf.KUCHO_TANTO_LOGIN_ID;
                            this.bukenInf.KUCHO_TANTO_NM = this.oyaProjectInf.KUCHO_TANTO_NM;
                            this.bukenInf.SHOKOKI_TANTO_LOGIN_ID = this.oyaProjectInf.SHOKOKI_TANTO_LOGIN_ID;
                            this.bukenInf.SHOKOKI_TANTO_NM = this.oyaProjectInf.SHOKOKI_TANTO_NM;
                            this.bukenInf.SHOUNPAN_TANTO_LOGIN_ID = this.oyaProjectInf.SHOUNPAN_TANTO_LOGIN_ID;
                            this.bukenInf.SHOUNPAN_TANTO_NM = this.oyaProjectInf.SHOUNPAN_TANTO_NM;
                            this.bukenInf.SONOTA_TANTO_LOGIN_ID = this.oyaProjectInf.SONOTA_TANTO_LOGIN_ID;
                            // SONOTA is the last staff pair. The descriptive fields that follow do
                            // not read any of the staff values, so this group can be edited
                            // without touching the lines below.
                            this.bukenInf.SONOTA_TANTO_NM = this.oyaProjectInf.SONOTA_TANTO_NM;
                            // The general description fields are copied straight across: location,
                            // owner, design office, categories, usage and structure names.
                            this.bukenInf.KOJIBASHO = this.oyaProjectInf.KOJIBASHO;
                            // These text fields are assigned without trimming or any empty check.
                            // An empty or null value on the parent therefore reaches the new buken
                            // unchanged.
                            this.bukenInf.KENCHIKUNUSHI_NM = this.oyaProjectInf.KENCHIKUNUSHI_NM;
                            this.bukenInf.SEKEI_JIMUSHO_NM = this.oyaProjectInf.SEKEI_JIMUSHO_NM;
                            this.bukenInf.KENCHIKUCHI_NM = this.oyaProjectInf.KENCHIKUCHI_NM;
                            // In this run only the TATEMONO_YOTO group copies a KBN field beside
                            // its _NM field. KOJI_SHUBETSU_NM, SEIGAISAN_NM and the other _NM
                            // fields are copied alone, with no matching code field in this list.
                            this.bukenInf.KOJI_SHUBETSU_NM = this.oyaProjectInf.KOJI_SHUBETSU_NM;
                            this.bukenInf.SEIGAISAN_NM = this.oyaProjectInf.SEIGAISAN_NM;
                            // TATEMONO_YOTO_KBN_n and TATEMONO_YOTO_NM_n move together for slots 1
                            // to 3. Copying only the KBN would leave a stale or empty name beside
                            // it.
                            this.bukenInf.TATEMONO_YOTO_KBN_1 = this.oyaProjectInf.TATEMONO_YOTO_KBN_1;
                            this.bukenInf.TATEMONO_YOTO_NM_1 = this.oyaProjectInf.TATEMONO_YOTO_NM_1;
                            this.bukenInf.TATEMONO_YOTO_KBN_2 = this.oyaProjectInf.TATEMONO_YOTO_KBN_2;
                            this.bukenInf.TATEMONO_YOTO_NM_2 = this.oyaProjectInf.TATEMONO_YOTO_NM_2;
                            this.bukenInf.TATEMONO_YOTO_KBN_3 = this.oyaProjectInf.TATEMONO_YOTO_KBN_3;
                            this.bukenInf.TATEMONO_YOTO_NM_3 = this.oyaProjectInf.TATEMONO_YOTO_NM_3;
                            // From MITSUMORI_SHUBETSU_NM down to NAIBU_GRADE_NM, each line copies
                            // a field to the field of the same name. No field in this run is
                            // renamed between the two classes, unlike BUKEN_NM_1 at the top.
                            this.bukenInf.MITSUMORI_SHUBETSU_NM = this.oyaProjectInf.MITSUMORI_SHUBETSU_NM;
                            this.bukenInf.NYUSATSU_HOSHIKI_NM = this.oyaProjectInf.NYUSATSU_HOSHIKI_NM;
                            this.bukenInf.NYUSATSU_KEISHIKI_NM = this.oyaProjectInf.NYUSATSU_KEISHIKI_NM;
                            this.bukenInf.SEKEI_KBN_NM = this.oyaProjectInf.SEKEI_KBN_NM;
                            this.bukenInf.JUCHU_NAIYO_KBN_NM = this.oyaProjectInf.JUCHU_NAIYO_KBN_NM;
                            // KINO_KBN_NM_n and KINO_SU_n share the index n. The three names are
                            // copied first and the three counts next, so slot 2's name and slot
                            // 2's count both come from the parent's slot 2 even though the lines
                            // are not adjacent.
                            this.bukenInf.KINO_KBN_NM_1 = this.oyaProjectInf.KINO_KBN_NM_1;
                            this.bukenInf.KINO_KBN_NM_2 = this.oyaProjectInf.KINO_KBN_NM_2;
                            this.bukenInf.KINO_KBN_NM_3 = this.oyaProjectInf.KINO_KBN_NM_3;
                            this.bukenInf.KINO_SU_1 = this.oyaProjectInf.KINO_SU_1;
                            this.bukenInf.KINO_SU_2 = this.oyaProjectInf.KINO_SU_2;
                            this.bukenInf.KINO_SU_3 = this.oyaProjectInf.KINO_SU_3;
                            this.bukenInf.SETSUBI_KOJI_KBN_NM = this.oyaProjectInf.SETSUBI_KOJI_KBN_NM;
                            // JV_KBN_NM and KYODO_KIGYOTAI_NM are copied independently. The code
                            // does not check that one agrees with the other, so any combination
                            // the parent holds passes through.
                            this.bukenInf.JV_KBN_NM = this.oyaProjectInf.JV_KBN_NM;
                            this.bukenInf.KYODO_KIGYOTAI_NM = this.oyaProjectInf.KYODO_KIGYOTAI_NM;
                            // KOZO_KBN_NM_1 to _3 are copied slot for slot. A gap in the parent's
                            // slots, for example an empty slot 2 with a filled slot 3, stays in
                            // the same place on the child.
                            this.bukenInf.KOZO_KBN_NM_1 = this.oyaProjectInf.KOZO_KBN_NM_1;
                            this.bukenInf.KOZO_KBN_NM_2 = this.oyaProjectInf.KOZO_KBN_NM_2;
                            this.bukenInf.KOZO_KBN_NM_3 = this.oyaProjectInf.KOZO_KBN_NM_3;
                            this.bukenInf.KUIKO_SHUBETSU_NM = this.oyaProjectInf.KUIKO_SHUBETSU_NM;
                            this.bukenInf.GAIBU_GRADE_NM = this.oyaProjectInf.GAIBU_GRADE_NM;
                            this.bukenInf.NAIBU_GRADE_NM = this.oyaProjectInf.NAIBU_GRADE_NM;
                            // Building size figures are copied as they stand: building count,
                            // floors, heights, areas and KANZAN_KBN. No area is recomputed for the
                            // property.
                            this.bukenInf.TATO_FLG = this.oyaProjectInf.TATO_FLG;
                            // TATO_FLG and TO_SU are copied on separate lines. The method does not
                            // check that the flag agrees with the count, so the child inherits
                            // whatever combination the parent held.
                            this.bukenInf.TO_SU = this.oyaProjectInf.TO_SU;
                            this.bukenInf.JUKO_SU = this.oyaProjectInf.JUKO_SU;
                            // CHIKA_KAI_SU, CHIJO_KAI_SU and TOYA_KAI_SU are three separate
                            // counts. No total floor count is computed or stored here.
                            this.bukenInf.CHIKA_KAI_SU = this.oyaProjectInf.CHIKA_KAI_SU;
                            this.bukenInf.CHIJO_KAI_SU = this.oyaProjectInf.CHIJO_KAI_SU;
                            this.bukenInf.TOYA_KAI_SU = this.oyaProjectInf.TOYA_KAI_SU;
                            this.bukenInf.KAIDAKA = this.oyaProjectInf.KAIDAKA;
                            this.bukenInf.NOKIDAKA = this.oyaProjectInf.NOKIDAKA;
                            // KANZAN_KBN is copied in the same pass as the area figures. Each area
                            // therefore stays paired with the same KANZAN_KBN value it had on the
                            // parent.
                            this.bukenInf.KANZAN_KBN = this.oyaProjectInf.KANZAN_KBN;
                            this.bukenInf.KENCHIKU_MENSEKI = this.oyaProjectInf.KENCHIKU_MENSEKI;
                            this.bukenInf.NOBEYUKA_MENSEKI = this.oyaProjectInf.NOBEYUKA_MENSEKI;
                            this.bukenInf.SEKO_MENSEKI = this.oyaProjectInf.SEKO_MENSEKI;
                            this.bukenInf.SHIKICHI_MENSEKI = this.oyaProjectInf.SHIKICHI_MENSEKI;
                            this.bukenInf.NOBEYOSEKI = this.oyaProjectInf.NOBEYOSEKI;
                            // Start and completion dates are kept as separate year, month and day
                            // fields, each with its own expression and note settings. All parts
                            // are copied, so a partial date on the parent stays partial on the
                            // child.
                            this.bukenInf.CHAKO_NEN = this.oyaProjectInf.CHAKO_NEN;
                            this.bukenInf.CHAKO_TSUKI = this.oyaProjectInf.CHAKO_TSUKI;
                            this.bukenInf.CHAKO_NICHI = this.oyaProjectInf.CHAKO_NICHI;
                            this.bukenInf.CHAKO_NENGAPI_HYOGEN_KBN = this.oyaProjectInf.CHAKO_NENGAPI_HYOGEN_KBN;
                            this.bukenInf.CHAKO_NENGAPI_BIKO_KBN = this.oyaProjectInf.CHAKO_NENGAPI_BIKO_KBN;
                            this.bukenInf.CHAKO_NENGAPI_BIKO = this.oyaProjectInf.CHAKO_NENGAPI_BIKO;
                            // The KANSEI group mirrors the CHAKO group field for field: NEN,
                            // TSUKI, NICHI, HYOGEN_KBN, BIKO_KBN and BIKO. A field added to one
                            // group but not the other would make the two dates of a new buken
                            // differ in which settings they inherit.
                            this.bukenInf.KANSEI_NEN = this.oyaProjectInf.KANSEI_NEN;
                            this.bukenInf.KANSEI_TSUKI = this.oyaProjectInf.KANSEI_TSUKI;
                            this.bukenInf.KANSEI_NICHI = this.oyaProjectInf.KANSEI_NICHI;
                            this.bukenInf.KANSEI_NENGAPI_HYOGEN_KBN = this.oyaProjectInf.KANSEI_NENGAPI_HYOGEN_KBN;
                            this.bukenInf.KANSEI_NENGAPI_BIKO_KBN = this.oyaProjectInf.KANSEI_NENGAPI_BIKO_KBN;
                            this.bukenInf.KANSEI_NENGAPI_BIKO = this.oyaProjectInf.KANSEI_NENGAPI_BIKO;
                            // Construction period, work status, the four NENGAPI slots, the
                            // comment fields and KANMIN_KBN follow the same one-to-one copy.
                            this.bukenInf.KOKI_KIKAN_KAISHI_KBN = this.oyaProjectInf.KOKI_KIKAN_KAISHI_KBN;
                            // KOKI_KIKAN_NEN and SOKATSU_KOKI_KIKAN_TSUKI_DEC have different
                            // prefixes, but both are read straight from the parent. Neither is
                            // derived from the other here, so a parent whose two values disagree
                            // passes the disagreement on.
                            this.bukenInf.KOKI_KIKAN_NEN = this.oyaProjectInf.KOKI_KIKAN_NEN;
                            this.bukenInf.SOKATSU_KOKI_KIKAN_TSUKI_DEC = this.oyaProjectInf.SOKATSU_KOKI_KIKAN_TSUKI_DEC;
                            this.bukenInf.KOKI_KIKAN_NENGAPI_BIKO_KBN = this.oyaProjectInf.KOKI_KIKAN_NENGAPI_BIKO_KBN;
                            this.bukenInf.KOKI_KIKAN_NENGAPI_BIKO = this.oyaProjectInf.KOKI_KIKAN_NENGAPI_BIKO;
                            // SAGYOJOKYO_KBN is taken from the parent rather than reset. A new
                            // buken starts with the same value its parent held at load time.
                            this.bukenInf.SAGYOJOKYO_KBN = this.oyaProjectInf.SAGYOJOKYO_KBN;
                            // NENGAPI_1 to _4 and COMMENT_1 to _4 are four-slot runs copied by
                            // index. Slot n of the child equals slot n of the parent, and
                            // COMMENT_BIKO is a single field outside the numbered slots.
                            this.bukenInf.NENGAPI_1 = this.oyaProjectInf.NENGAPI_1;
                            this.bukenInf.NENGAPI_2 = this.oyaProjectInf.NENGAPI_2;
                            this.bukenInf.NENGAPI_3 = this.oyaProjectInf.NENGAPI_3;
                            this.bukenInf.NENGAPI_4 = this.oyaProjectInf.NENGAPI_4;
                            this.bukenInf.COMMENT_1 = this.oyaProjectInf.COMMENT_1;
                            this.bukenInf.COMMENT_2 = this.oyaProjectInf.COMMENT_2;
                            this.bukenInf.COMMENT_3 = this.oyaProjectInf.COMMENT_3;
                            this.bukenInf.COMMENT_4 = this.oyaProjectInf.COMMENT_4;
                            this.bukenInf.COMMENT_BIKO = this.oyaProjectInf.COMMENT_BIKO;
                            // KANMIN_KBN is copied here, while SOKATSU_KANMIN_NM is copied on its
                            // own further down. Neither is derived from the other in this method.
                            this.bukenInf.KANMIN_KBN = this.oyaProjectInf.KANMIN_KBN;
                            // This copies the parent's FUKUGO_FLG, unlike the PROJECT branch,
                            // which hard-codes true. A buken created under a parent whose flag is
                            // false keeps false.
                            this.bukenInf.FUKUGO_FLG = this.oyaProjectInf.FUKUGO_FLG;
                            // These two fields are not copied from the parent. A new buken always
                            // starts with HAITA_MODE_KBN 0 and SEDAI_KANRI_NO 0, whatever values
                            // the parent holds. Keep them outside the copy list if the list is
                            // regenerated, or the child would inherit the parent's values.
                            this.bukenInf.HAITA_MODE_KBN = 0;
                            // These fixed zeros apply only to a buken created in this method. On
                            // update, bukenInf comes from GetBukenInfAsync, and both fields keep
                            // the stored values that call returns.
                            this.bukenInf.SEDAI_KANRI_NO = 0;
                            // From here on the SOKATSU_ summary fields are copied unchanged. These
                            // include names, dates, ratios, areas, spans, pile and machine
                            // figures, and free-text headings with their contents.
                            this.bukenInf.SOKATSU_SHISHA_NM = this.oyaProjectInf.SOKATSU_SHISHA_NM;
                            // SOKATSU_SHISHA_NM and SOKATSU_SHITEN_NM are copied as text. Nothing
                            // ties them to the SHITEN_CD copied near the top of the list.
                            this.bukenInf.SOKATSU_SHITEN_NM = this.oyaProjectInf.SOKATSU_SHITEN_NM;
                            // SOKATSU_SAKUSEI_DT, SOKATSU_TEISHUTSU_DT and SOKATSU_TEISHUTSU_TM
                            // are taken unchanged from the parent. None of them is set to the
                            // current date or time for the new record.
                            this.bukenInf.SOKATSU_SAKUSEI_DT = this.oyaProjectInf.SOKATSU_SAKUSEI_DT;
                            this.bukenInf.SOKATSU_NOTXT = this.oyaProjectInf.SOKATSU_NOTXT;
                            this.bukenInf.SOKATSU_TEISHUTSU_DT = this.oyaProjectInf.SOKATSU_TEISHUTSU_DT;
                            this.bukenInf.SOKATSU_TEISHUTSU_TM = this.oyaProjectInf.SOKATSU_TEISHUTSU_TM;
                            this.bukenInf.SOKATSU_NYUSATSU_NM = this.oyaProjectInf.SOKATSU_NYUSATSU_NM;
                            // The HONSHA and SHISHA sales contact fields are separate values. Each
                            // is copied to the field of the same name.
                            this.bukenInf.SOKATSU_EIGYOTANTO_HONSHA = this.oyaProjectInf.SOKATSU_EIGYOTANTO_HONSHA;
                            this.bukenInf.SOKATSU_EIGYOTANTO_SHISHA = this.oyaProjectInf.SOKATSU_EIGYOTANTO_SHISHA;
                            this.bukenInf.SOKATSU_KOZOHOSHIKI_NM = this.oyaProjectInf.SOKATSU_KOZOHOSHIKI_NM;
                            this.bukenInf.SOKATSU_KANMIN_NM = this.oyaProjectInf.SOKATSU_KANMIN_NM;
                            // SOKATSU_JV_RT is copied without reference to JV_KBN_NM or
                            // KYODO_KIGYOTAI_NM. Whatever rate the parent stores reaches the child
                            // unchanged.
                            this.bukenInf.SOKATSU_JV_RT = this.oyaProjectInf.SOKATSU_JV_RT;
                            this.bukenInf.SOKATSU_NYUSATSU_MEMBER = this.oyaProjectInf.SOKATSU_NYUSATSU_MEMBER;
                            // The summary area and ratio values are copied as stored. The child
                            // does not recompute any ratio from the copied areas, so a ratio stays
                            // equal to the parent's even if the child's areas are edited later.
                            this.bukenInf.SOKATSU_CHIKA_MENSEKI = this.oyaProjectInf.SOKATSU_CHIKA_MENSEKI;
                            this.bukenInf.SOKATSU_SENYU_MENSEKI = this.oyaProjectInf.SOKATSU_SENYU_MENSEKI;
                            this.bukenInf.SOKATSU_KAITAI_MENSEKI = this.oyaProjectInf.SOKATSU_KAITAI_MENSEKI;
                            this.bukenInf.SOKATSU_KAISHU_MENSEKI = this.oyaProjectInf.SOKATSU_KAISHU_MENSEKI;
                            this.bukenInf.SOKATSU_KIKAICHUSHA_MENSEKI = this.oyaProjectInf.SOKATSU_KIKAICHUSHA_MENSEKI;
                            this.bukenInf.SOKATSU_OOHISASHI_MENSEKI = this.oyaProjectInf.SOKATSU_OOHISASHI_MENSEKI;
                            this.bukenInf.SOKATSU_NOBEYUKASOKO_MENSEKI = this.oyaProjectInf.SOKATSU_NOBEYUKASOKO_MENSEKI;
                            this.bukenInf.SOKATSU_KENCHIKUSOKO_MENSEKI = this.oyaProjectInf.SOKATSU_KENCHIKUSOKO_MENSEKI;
                            this.bukenInf.SOKATSU_SEKOSOKO_MENSEKI = this.oyaProjectInf.SOKATSU_SEKOSOKO_MENSEKI;
                            this.bukenInf.SOKATSU_RAMP_MENSEKI = this.oyaProjectInf.SOKATSU_RAMP_MENSEKI;
                            this.bukenInf.SOKATSU_KENCHIKURAMP_MENSEKI = this.oyaProjectInf.SOKATSU_KENCHIKURAMP_MENSEKI;
                            this.bukenInf.SOKATSU_GAIKO_MENSEKI = this.oyaProjectInf.SOKATSU_GAIKO_MENSEKI;
                            this.bukenInf.SOKATSU_YUKO_MENSEKI = this.oyaProjectInf.SOKATSU_YUKO_MENSEKI;
                            this.bukenInf.SOKATSU_YUKOYUKO_RT = this.oyaProjectInf.SOKATSU_YUKOYUKO_RT;
                            this.bukenInf.SOKATSU_KASHIYUKA_MENSEKI = this.oyaProjectInf.SOKATSU_KASHIYUKA_MENSEKI;
                            this.bukenInf.SOKATSU_KASHIYUKAYUKO_RT = this.oyaProjectInf.SOKATSU_KASHIYUKAYUKO_RT;
                            this.bukenInf.SOKATSU_JIMUBENJO_MENSEKI = this.oyaProjectInf.SOKATSU_JIMUBENJO_MENSEKI;
                            this.bukenInf.SOKATSU_JIMUSOKO_RT = this.oyaProjectInf.SOKATSU_JIMUSOKO_RT;
                            // SOKATSU_KAIDAKA_NM is a different field from KAIDAKA copied earlier.
                            // Both come from the parent on their own lines, and neither is
                            // formatted from the other.
                            this.bukenInf.SOKATSU_KAIDAKA_NM = this.oyaProjectInf.SOKATSU_KAIDAKA_NM;
                            // SPAN and MAXSPAN are each copied as a FROM and TO pair. There is no
                            // order check, so a range whose FROM exceeds its TO on the parent
                            // stays that way on the child.
                            this.bukenInf.SOKATSU_SPAN_FROM = this.oyaProjectInf.SOKATSU_SPAN_FROM;
                            this.bukenInf.SOKATSU_SPAN_TO = this.oyaProjectInf.SOKATSU_SPAN_TO;
                            this.bukenInf.SOKATSU_MAXSPAN_FROM = this.oyaProjectInf.SOKATSU_MAXSPAN_FROM;
                            this.bukenInf.SOKATSU_MAXSPAN_TO = this.oyaProjectInf.SOKATSU_MAXSPAN_TO;
                            // SOKATSU_SEKEIKANRI, SOKATSU_JIGYOSHUTAI and SOKATSU_KEYTENANT are
                            // single fields with no numbered slots, copied as stored.
                            this.bukenInf.SOKATSU_SEKEIKANRI = this.oyaProjectInf.SOKATSU_SEKEIKANRI;
                            this.bukenInf.SOKATSU_JIGYOSHUTAI = this.oyaProjectInf.SOKATSU_JIGYOSHUTAI;
                            this.bukenInf.SOKATSU_KEYTENANT = this.oyaProjectInf.SOKATSU_KEYTENANT;
                            // These two HYOGEN_NM fields are copied independently of
                            // CHAKO_NENGAPI_HYOGEN_KBN and KANSEI_NENGAPI_HYOGEN_KBN above. The
                            // child keeps the parent's stored value for each, whether or not they
                            // agree.
                            this.bukenInf.SOKATSU_CHAKO_NENGAPI_HYOGEN_NM = this.oyaProjectInf.SOKATSU_CHAKO_NENGAPI_HYOGEN_NM;
                            this.bukenInf.SOKATSU_KANSEI_NENGAPI_HYOGEN_NM = this.oyaProjectInf.SOKATSU_KANSEI_NENGAPI_HYOGEN_NM;
                            // The KUIFUKASA and KUIKEI ranges follow the same FROM and TO handling
                            // as the spans, with no order check. KUIFUKASA also carries its own
                            // HYOGEN_NM field.
                            this.bukenInf.SOKATSU_KUIFUKASA_HYOGEN_NM = this.oyaProjectInf.SOKATSU_KUIFUKASA_HYOGEN_NM;
                            this.bukenInf.SOKATSU_KUIFUKASA_FROM = this.oyaProjectInf.SOKATSU_KUIFUKASA_FROM;
                            this.bukenInf.SOKATSU_KUIFUKASA_TO = this.oyaProjectInf.SOKATSU_KUIFUKASA_TO;
                            this.bukenInf.SOKATSU_KUIKEI_FROM = this.oyaProjectInf.SOKATSU_KUIKEI_FROM;
                            this.bukenInf.SOKATSU_KUIKEI_TO = this.oyaProjectInf.SOKATSU_KUIKEI_TO;
                            this.bukenInf.SOKATSU_KUIHONSHU = this.oyaProjectInf.SOKATSU_KUIHONSHU;
                            // The three SHOKOKI figures, JINKA, JOYOSHA and HANSOKI, are copied
                            // one to one with no total or cross-check.
                            this.bukenInf.SOKATSU_SHOKOKI_JINKA = this.oyaProjectInf.SOKATSU_SHOKOKI_JINKA;
                            this.bukenInf.SOKATSU_SHOKOKI_JOYOSHA = this.oyaProjectInf.SOKATSU_SHOKOKI_JOYOSHA;
                            this.bukenInf.SOKATSU_SHOKOKI_HANSOKI = this.oyaProjectInf.SOKATSU_SHOKOKI_HANSOKI;
                            // SOKATSU_HARISHITA_MAX and _MIN are copied separately. No check
                            // enforces that MAX is at least MIN.
                            this.bukenInf.SOKATSU_HARISHITA_MAX = this.oyaProjectInf.SOKATSU_HARISHITA_MAX;
                            this.bukenInf.SOKATSU_HARISHITA_MIN = this.oyaProjectInf.SOKATSU_HARISHITA_MIN;
                            // RAMP and SLOPE each have a DAISU, KOZO and KAISU triple, copied in
                            // the same order, so the two groups line up field for field.
                            this.bukenInf.SOKATSU_RAMP_DAISU = this.oyaProjectInf.SOKATSU_RAMP_DAISU;
                            this.bukenInf.SOKATSU_RAMP_KOZO = this.oyaProjectInf.SOKATSU_RAMP_KOZO;
                            this.bukenInf.SOKATSU_RAMP_KAISU = this.oyaProjectInf.SOKATSU_RAMP_KAISU;
                            this.bukenInf.SOKATSU_SLOPE_DAISU = this.oyaProjectInf.SOKATSU_SLOPE_DAISU;
                            this.bukenInf.SOKATSU_SLOPE_KOZO = this.oyaProjectInf.SOKATSU_SLOPE_KOZO;
                            this.bukenInf.SOKATSU_SLOPE_KAISU = this.oyaProjectInf.SOKATSU_SLOPE_KAISU;
                            this.bukenInf.SOKATSU_TOKUSHUKOJI_1 = this.oyaProjectInf.SOKATSU_TOKUSHUKOJI_1;
                            this.bukenInf.SOKATSU_TOKUSHUKOJI_2 = this.oyaProjectInf.SOKATSU_TOKUSHUKOJI_2;
                            this.bukenInf.SOKATSU_YANE = this.oyaProjectInf.SOKATSU_YANE;
                            this.bukenInf.SOKATSU_GAIHEKI = this.oyaProjectInf.SOKATSU_GAIHEKI;
                            this.bukenInf.SOKATSU_GAIYO_SHIYO = this.oyaProjectInf.SOKATSU_GAIYO_SHIYO;
                            this.bukenInf.SOKATSU_GAIYO_BIKO = this.oyaProjectInf.SOKATSU_GAIYO_BIKO;
                            // SOKATSU_OKUJOCHUSHA_UMU_NM is copied apart from the OGATA, CHUGATA
                            // and KOGATA figures. The method does not relate the name field to the
                            // three values.
                            this.bukenInf.SOKATSU_OKUJOCHUSHA_UMU_NM = this.oyaProjectInf.SOKATSU_OKUJOCHUSHA_UMU_NM;
                            this.bukenInf.SOKATSU_OKUJOCHUSHA_OGATA = this.oyaProjectInf.SOKATSU_OKUJOCHUSHA_OGATA;
                            this.bukenInf.SOKATSU_OKUJOCHUSHA_CHUGATA = this.oyaProjectInf.SOKATSU_OKUJOCHUSHA_CHUGATA;
                            this.bukenInf.SOKATSU_OKUJOCHUSHA_KOGATA = this.oyaProjectInf.SOKATSU_OKUJOCHUSHA_KOGATA;
                            this.bukenInf.SOKATSU_MAJIKIRISHIYO_1 = this.oyaProjectInf.SOKATSU_MAJIKIRISHIYO_1;
                            this.bukenInf.SOKATSU_MAJIKIRISHIYO_2 = this.oyaProjectInf.SOKATSU_MAJIKIRISHIYO_2;
                            // The three SLAB fields, KEISHIKI_NM, SECHIKAI and NAIYO, are copied
                            // together as stored.
                            this.bukenInf.SOKATSU_SLABKEISHIKI_NM = this.oyaProjectInf.SOKATSU_SLABKEISHIKI_NM;
                            this.bukenInf.SOKATSU_SLABSECHIKAI = this.oyaProjectInf.SOKATSU_SLABSECHIKAI;
                            this.bukenInf.SOKATSU_SLABNAIYO = this.oyaProjectInf.SOKATSU_SLABNAIYO;
                            // SOKATSU_YUKAKAJU_KAI_n and SOKATSU_YUKAKAJU_VALUE_n are interleaved,
                            // so each pair for n from 1 to 3 sits on adjacent lines.
                            // SOKATSU_YUKAKAJUSHARO_VALUE is a single field after the pairs.
                            this.bukenInf.SOKATSU_YUKAKAJU_KAI_1 = this.oyaProjectInf.SOKATSU_YUKAKAJU_KAI_1;
                            this.bukenInf.SOKATSU_YUKAKAJU_VALUE_1 = this.oyaProjectInf.SOKATSU_YUKAKAJU_VALUE_1;
                            this.bukenInf.SOKATSU_YUKAKAJU_KAI_2 = this.oyaProjectInf.SOKATSU_YUKAKAJU_KAI_2;
                            this.bukenInf.SOKATSU_YUKAKAJU_VALUE_2 = this.oyaProjectInf.SOKATSU_YUKAKAJU_VALUE_2;
                            this.bukenInf.SOKATSU_YUKAKAJU_KAI_3 = this.oyaProjectInf.SOKATSU_YUKAKAJU_KAI_3;
                            this.bukenInf.SOKATSU_YUKAKAJU_VALUE_3 = this.oyaProjectInf.SOKATSU_YUKAKAJU_VALUE_3;
                            this.bukenInf.SOKATSU_YUKAKAJUSHARO_VALUE = this.oyaProjectInf.SOKATSU_YUKAKAJUSHARO_VALUE;
                            // Spare heading and content slots 1 to 9 are copied in matching pairs.
                            // A heading at index n belongs with the content at the same n.
                            this.bukenInf.SOKATSU_GAIYO_YOBIMIDASHI_1 = this.oyaProjectInf.SOKATSU_GAIYO_YOBIMIDASHI_1;
                            this.bukenInf.SOKATSU_GAIYO_YOBIMIDASHI_2 = this.oyaProjectInf.SOKATSU_GAIYO_YOBIMIDASHI_2;
                            this.bukenInf.SOKATSU_GAIYO_YOBIMIDASHI_3 = this.oyaProjectInf.SOKATSU_GAIYO_YOBIMIDASHI_3;
                            this.bukenInf.SOKATSU_GAIYO_YOBIMIDASHI_4 = this.oyaProjectInf.SOKATSU_GAIYO_YOBIMIDASHI_4;
                            this.bukenInf.SOKATSU_GAIYO_YOBIMIDASHI_5 = this.oyaProjectInf.SOKATSU_GAIYO_YOBIMIDASHI_5;
                            this.bukenInf.SOKATSU_GAIYO_YOBIMIDASHI_6 = this.oyaProjectInf.SOKATSU_GAIYO_YOBIMIDASHI_6;
                            this.bukenInf.SOKATSU_GAIYO_YOBIMIDASHI_7 = this.oyaProjectInf.SOKATSU_GAIYO_YOBIMIDASHI_7;
                            this.bukenInf.SOKATSU_GAIYO_YOBIMIDASHI_8 = this.oyaProjectInf.SOKATSU_GAIYO_YOBIMIDASHI_8;
                            this.bukenInf.SOKATSU_GAIYO_YOBIMIDASHI_9 = this.oyaProjectInf.SOKATSU_GAIYO_YOBIMIDASHI_9;
                            // The NAIYO run starts only after all nine YOBIMIDASHI lines. The
                            // pairing rests on the index numbers in the field names, not on
                            // position in this list.
                            this.bukenInf.SOKATSU_GAIYO_YOBINAIYO_1 = this.oyaProjectInf.SOKATSU_GAIYO_YOBINAIYO_1;
                            this.bukenInf.SOKATSU_GAIYO_YOBINAIYO_2 = this.oyaProjectInf.SOKATSU_GAIYO_YOBINAIYO_2;
                            this.bukenInf.SOKATSU_GAIYO_YOBINAIYO_3 = this.oyaProjectInf.SOKATSU_GAIYO_YOBINAIYO_3;
                            this.bukenInf.SOKATSU_GAIYO_YOBINAIYO_4 = this.oyaProjectInf.SOKATSU_GAIYO_YOBINAIYO_4;
                            this.bukenInf.SOKATSU_GAIYO_YOBINAIYO_5 = this.oyaProjectInf.SOKATSU_GAIYO_YOBINAIYO_5;
                            this.bukenInf.SOKATSU_GAIYO_YOBINAIYO_6 = this.oyaProjectInf.SOKATSU_GAIYO_YOBINAIYO_6;
                            this.bukenInf.SOKATSU_GAIYO_YOBINAIYO_7 = this.oyaProjectInf.SOKATSU_GAIYO_YOBINAIYO_7;
                            this.bukenInf.SOKATSU_GAIYO_YOBINAIYO_8 = this.oyaProjectInf.SOKATSU_GAIYO_YOBINAIYO_8;
                            this.bukenInf.SOKATSU_GAIYO_YOBINAIYO_9 = this.oyaProjectInf.SOKATSU_GAIYO_YOBINAIYO_9;
                            // SOKATSU_TOJOHI is a single field between the spare text slots and
                            // the quantity blocks, copied as stored.
                            this.bukenInf.SOKATSU_TOJOHI = this.oyaProjectInf.SOKATSU_TOJOHI;
                            // The quantity blocks come in two sets, suffix _1 and _2, each with
                            // total, underground and above-ground figures. Per-area and
                            // per-concrete ratios and their unit fields sit beside the quantities.
                            // The ratios are copied, not derived, so they keep the parent's values
                            // exactly.
                            this.bukenInf.SOKATSU_KEISANMENSEKI_1 = this.oyaProjectInf.SOKATSU_KEISANMENSEKI_1;
                            this.bukenInf.SOKATSU_KEISANCHIKAMENSEKI_1 = this.oyaProjectInf.SOKATSU_KEISANCHIKAMENSEKI_1;
                            this.bukenInf.SOKATSU_KEISANCHIJOMENSEKI_1 = this.oyaProjectInf.SOKATSU_KEISANCHIJOMENSEKI_1;
                            // The spare calculation area is a MIDASHI, VALUE and TANI triple. All
                            // three are copied, so the child shows the same label and unit beside
                            // the value.
                            this.bukenInf.SOKATSU_KEISANYOBIMENSEKI_MIDASHI_1 = this.oyaProjectInf.SOKATSU_KEISANYOBIMENSEKI_MIDASHI_1;
                            this.bukenInf.SOKATSU_KEISANYOBIMENSEKI_VALUE_1 = this.oyaProjectInf.SOKATSU_KEISANYOBIMENSEKI_VALUE_1;
                            this.bukenInf.SOKATSU_KEISANYOBIMENSEKI_TANI_1 = this.oyaProjectInf.SOKATSU_KEISANYOBIMENSEKI_TANI_1;
                            // Only the ZENTAI group has a NEGIRI quantity. The CHIKA and CHIJO
                            // groups below have no NEGIRI field in this list.
                            this.bukenInf.SOKATSU_ZENTAI_SURYO_NEGIRI_1 = this.oyaProjectInf.SOKATSU_ZENTAI_SURYO_NEGIRI_1;
                            this.bukenInf.SOKATSU_ZENTAI_SURYO_CONCRETE_1 = this.oyaProjectInf.SOKATSU_ZENTAI_SURYO_CONCRETE_1;
                            this.bukenInf.SOKATSU_ZENTAI_SURYO_KATAWAKU_1 = this.oyaProjectInf.SOKATSU_ZENTAI_SURYO_KATAWAKU_1;
                            this.bukenInf.SOKATSU_ZENTAI_SURYO_TEKIN_1 = this.oyaProjectInf.SOKATSU_ZENTAI_SURYO_TEKIN_1;
                            this.bukenInf.SOKATSU_ZENTAI_SURYO_TEKOTSU_1 = this.oyaProjectInf.SOKATSU_ZENTAI_SURYO_TEKOTSU_1;
                            // The ZENTAI group has four PERMENSEKI ratios but only three
                            // PERCONCRETE ratios, since no concrete-per-concrete field exists. The
                            // CHIKA and CHIJO groups repeat this shape.
                            this.bukenInf.SOKATSU_ZENTAI_CONCRETE_PERMENSEKI_1 = this.oyaProjectInf.SOKATSU_ZENTAI_CONCRETE_PERMENSEKI_1;
                            this.bukenInf.SOKATSU_ZENTAI_KATAWAKU_PERMENSEKI_1 = this.oyaProjectInf.SOKATSU_ZENTAI_KATAWAKU_PERMENSEKI_1;
                            this.bukenInf.SOKATSU_ZENTAI_TEKIN_PERMENSEKI_1 = this.oyaProjectInf.SOKATSU_ZENTAI_TEKIN_PERMENSEKI_1;
                            this.bukenInf.SOKATSU_ZENTAI_TEKOTSU_PERMENSEKI_1 = this.oyaProjectInf.SOKATSU_ZENTAI_TEKOTSU_PERMENSEKI_1;
                            this.bukenInf.SOKATSU_ZENTAI_KATAWAKU_PERCONCRETE_1 = this.oyaProjectInf.SOKATSU_ZENTAI_KATAWAKU_PERCONCRETE_1;
                            this.bukenInf.SOKATSU_ZENTAI_TEKIN_PERCONCRETE_1 = this.oyaProjectInf.SOKATSU_ZENTAI_TEKIN_PERCONCRETE_1;
                            this.bukenInf.SOKATSU_ZENTAI_TEKOTSU_PERCONCRETE_1 = this.oyaProjectInf.SOKATSU_ZENTAI_TEKOTSU_PERCONCRETE_1;
                            // The CHIKA group starts here. It follows the ZENTAI order, except
                            // that its TEKOTSU quantity also has a MIDASHI and a TANI field.
                            this.bukenInf.SOKATSU_CHIKA_SURYO_CONCRETE_1 = this.oyaProjectInf.SOKATSU_CHIKA_SURYO_CONCRETE_1;
                            this.bukenInf.SOKATSU_CHIKA_SURYO_KATAWAKU_1 = this.oyaProjectInf.SOKATSU_CHIKA_SURYO_KATAWAKU_1;
                            this.bukenInf.SOKATSU_CHIKA_SURYO_TEKIN_1 = this.oyaProjectInf.SOKATSU_CHIKA_SURYO_TEKIN_1;
                            // Each steel-frame figure travels with its heading (MIDASHI) and unit
                            // (TANI). All three must be copied together for the value to display
                            // with the right label and unit.
                            this.bukenInf.SOKATSU_CHIKA_SURYO_TEKOTSU_MIDASHI_1 = this.oyaProjectInf.SOKATSU_CHIKA_SURYO_TEKOTSU_MIDASHI_1;
                            this.bukenInf.SOKATSU_CHIKA_SURYO_TEKOTSU_1 = this.oyaProjectInf.SOKATSU_CHIKA_SURYO_TEKOTSU_1;
                            this.bukenInf.SOKATSU_CHIKA_SURYO_TEKOTSU_TANI_1 = this.oyaProjectInf.SOKATSU_CHIKA_SURYO_TEKOTSU_TANI_1;
                            this.bukenInf.SOKATSU_CHIKA_CONCRETE_PERMENSEKI_1 = this.oyaProjectInf.SOKATSU_CHIKA_CONCRETE_PERMENSEKI_1;
                            this.bukenInf.SOKATSU_CHIKA_KATAWAKU_PERMENSEKI_1 = this.oyaProjectInf.SOKATSU_CHIKA_KATAWAKU_PERMENSEKI_1;
                            this.bukenInf.SOKATSU_CHIKA_TEKIN_PERMENSEKI_1 = this.oyaProjectInf.SOKATSU_CHIKA_TEKIN_PERMENSEKI_1;
                            this.bukenInf.SOKATSU_CHIKA_TEKOTSU_PERMENSEKI_1 = this.oyaProjectInf.SOKATSU_CHIKA_TEKOTSU_PERMENSEKI_1;
                            // In the CHIKA and CHIJO groups only the TEKOTSU ratios carry their
                            // own TANI fields. The CONCRETE, KATAWAKU and TEKIN ratios have none.
                            this.bukenInf.SOKATSU_CHIKA_TEKOTSU_PERMENSEKI_TANI_1 = this.oyaProjectInf.SOKATSU_CHIKA_TEKOTSU_PERMENSEKI_TANI_1;
                            this.bukenInf.SOKATSU_CHIKA_KATAWAKU_PERCONCRETE_1 = this.oyaProjectInf.SOKATSU_CHIKA_KATAWAKU_PERCONCRETE_1;
                            this.bukenInf.SOKATSU_CHIKA_TEKIN_PERCONCRETE_1 = this.oyaProjectInf.SOKATSU_CHIKA_TEKIN_PERCONCRETE_1;
                            this.bukenInf.SOKATSU_CHIKA_TEKOTSU_PERCONCRETE_1 = this.oyaProjectInf.SOKATSU_CHIKA_TEKOTSU_PERCONCRETE_1;
                            this.bukenInf.SOKATSU_CHIKA_TEKOTSU_PERCONCRETE_TANI_1 = this.oyaProjectInf.SOKATSU_CHIKA_TEKOTSU_PERCONCRETE_TANI_1;
                            // The CHIJO group copies exactly the same field set as the CHIKA
                            // group, in the same order. A field added to one of these groups needs
                            // a matching line in the other.
                            this.bukenInf.SOKATSU_CHIJO_SURYO_CONCRETE_1 = this.oyaProjectInf.SOKATSU_CHIJO_SURYO_CONCRETE_1;
                            this.bukenInf.SOKATSU_CHIJO_SURYO_KATAWAKU_1 = this.oyaProjectInf.SOKATSU_CHIJO_SURYO_KATAWAKU_1;
                            this.bukenInf.SOKATSU_CHIJO_SURYO_TEKIN_1 = this.oyaProjectInf.SOKATSU_CHIJO_SURYO_TEKIN_1;
                            this.bukenInf.SOKATSU_CHIJO_SURYO_TEKOTSU_MIDASHI_1 = this.oyaProjectInf.SOKATSU_CHIJO_SURYO_TEKOTSU_MIDASHI_1;
                            this.bukenInf.SOKATSU_CHIJO_SURYO_TEKOTSU_1 = this.oyaProjectInf.SOKATSU_CHIJO_SURYO_TEKOTSU_1;
                            this.bukenInf.SOKATSU_CHIJO_SURYO_TEKOTSU_TANI_1 = this.oyaProjectInf.SOKATSU_CHIJO_SURYO_TEKOTSU_TANI_1;
                            this.bukenInf.SOKATSU_CHIJO_CONCRETE_PERMENSEKI_1 = this.oyaProjectInf.SOKATSU_CHIJO_CONCRETE_PERMENSEKI_1;
                            this.bukenInf.SOKATSU_CHIJO_KATAWAKU_PERMENSEKI_1 = this.oyaProjectInf.SOKATSU_CHIJO_KATAWAKU_PERMENSEKI_1;
                            this.bukenInf.SOKATSU_CHIJO_TEKIN_PERMENSEKI_1 = this.oyaProjectInf.SOKATSU_CHIJO_TEKIN_PERMENSEKI_1;
                            this.bukenInf.SOKATSU_CHIJO_TEKOTSU_PERMENSEKI_1 = this.oyaProjectInf.SOKATSU_CHIJO_TEKOTSU_PERMENSEKI_1;
                            this.bukenInf.SOKATSU_CHIJO_TEKOTSU_PERMENSEKI_TANI_1 = this.oyaProjectInf.SOKATSU_CHIJO_TEKOTSU_PERMENSEKI_TANI_1;
                            this.bukenInf.SOKATSU_CHIJO_KATAWAKU_PERCONCRETE_1 = this.oyaProjectInf.SOKATSU_CHIJO_KATAWAKU_PERCONCRETE_1;
                            this.bukenInf.SOKATSU_CHIJO_TEKIN_PERCONCRETE_1 = this.oyaProjectInf.SOKATSU_CHIJO_TEKIN_PERCONCRETE_1;
                            this.bukenInf.SOKATSU_CHIJO_TEKOTSU_PERCONCRETE_1 = this.oyaProjectInf.SOKATSU_CHIJO_TEKOTSU_PERCONCRETE_1;
                            this.bukenInf.SOKATSU_CHIJO_TEKOTSU_PERCONCRETE_TANI_1 = this.oyaProjectInf.SOKATSU_CHIJO_TEKOTSU_PERCONCRETE_TANI_1;
                            // SOKATSU_MOKUHYOARARI_KG and SOKATSU_MOKUHYOARARI_RT are copied
                            // separately. The rate is not derived from the amount, or the amount
                            // from the rate.
                            this.bukenInf.SOKATSU_MOKUHYOARARI_KG = this.oyaProjectInf.SOKATSU_MOKUHYOARARI_KG;
                            this.bukenInf.SOKATSU_MOKUHYOARARI_RT = this.oyaProjectInf.SOKATSU_MOKUHYOARARI_RT;
                            // NINKU has three fixed figures, TATEMONO, SETSUBI and HAKEN, plus one
                            // spare entry made of a MIDASHI, VALUE and TANI triple.
                            this.bukenInf.SOKATSU_NINKU_TATEMONO = this.oyaProjectInf.SOKATSU_NINKU_TATEMONO;
                            this.bukenInf.SOKATSU_NINKU_SETSUBI = this.oyaProjectInf.SOKATSU_NINKU_SETSUBI;
                            this.bukenInf.SOKATSU_NINKU_HAKEN = this.oyaProjectInf.SOKATSU_NINKU_HAKEN;
                            this.bukenInf.SOKATSU_NINKU_YOBI_MIDASHI = this.oyaProjectInf.SOKATSU_NINKU_YOBI_MIDASHI;
                            this.bukenInf.SOKATSU_NINKU_YOBI_VALUE = this.oyaProjectInf.SOKATSU_NINKU_YOBI_VALUE;
                            this.bukenInf.SOKATSU_NINKU_YOBI_TANI = this.oyaProjectInf.SOKATSU_NINKU_YOBI_TANI;
                            // The KUTAIYOBI slots 1 to 5 are grouped by field, not by slot: all
                            // MIDASHI lines, then all NAIYO lines, then all NANI lines. Slot n of
                            // each run belongs together.
                            this.bukenInf.SOKATSU_KUTAIYOBI_MIDASHI_1 = this.oyaProjectInf.SOKATSU_KUTAIYOBI_MIDASHI_1;
                            this.bukenInf.SOKATSU_KUTAIYOBI_MIDASHI_2 = this.oyaProjectInf.SOKATSU_KUTAIYOBI_MIDASHI_2;
                            this.bukenInf.SOKATSU_KUTAIYOBI_MIDASHI_3 = this.oyaProjectInf.SOKATSU_KUTAIYOBI_MIDASHI_3;
                            this.bukenInf.SOKATSU_KUTAIYOBI_MIDASHI_4 = this.oyaProjectInf.SOKATSU_KUTAIYOBI_MIDASHI_4;
                            this.bukenInf.SOKATSU_KUTAIYOBI_MIDASHI_5 = this.oyaProjectInf.SOKATSU_KUTAIYOBI_MIDASHI_5;
                            this.bukenInf.SOKATSU_KUTAIYOBI_NAIYO_1 = this.oyaProjectInf.SOKATSU_KUTAIYOBI_NAIYO_1;
                            this.bukenInf.SOKATSU_KUTAIYOBI_NAIYO_2 = this.oyaProjectInf.SOKATSU_KUTAIYOBI_NAIYO_2;
                            this.bukenInf.SOKATSU_KUTAIYOBI_NAIYO_3 = this.oyaProjectInf.SOKATSU_KUTAIYOBI_NAIYO_3;
                            this.bukenInf.SOKATSU_KUTAIYOBI_NAIYO_4 = this.oyaProjectInf.SOKATSU_KUTAIYOBI_NAIYO_4;
                            this.bukenInf.SOKATSU_KUTAIYOBI_NAIYO_5 = this.oyaProjectInf.SOKATSU_KUTAIYOBI_NAIYO_5;
                            this.bukenInf.SOKATSU_KUTAIYOBI_NANI_1 = this.oyaProjectInf.SOKATSU_KUTAIYOBI_NANI_1;
                            this.bukenInf.SOKATSU_KUTAIYOBI_NANI_2 = this.oyaProjectInf.SOKATSU_KUTAIYOBI_NANI_2;
                            this.bukenInf.SOKATSU_KUTAIYOBI_NANI_3 = this.oyaProjectInf.SOKATSU_KUTAIYOBI_NANI_3;
                            this.bukenInf.SOKATSU_KUTAIYOBI_NANI_4 = this.oyaProjectInf.SOKATSU_KUTAIYOBI_NANI_4;
                            this.bukenInf.SOKATSU_KUTAIYOBI_NANI_5 = this.oyaProjectInf.SOKATSU_KUTAIYOBI_NANI_5;
                            // Unit price items are stored as KOMOKU and TANKA pairs, two per
                            // category: concrete, formwork, rebar, steel, earth retaining,
                            // fittings, roof and exterior wall.
                            this.bukenInf.SOKATSU_CONCRETE_KOMOKU_1 = this.oyaProjectInf.SOKATSU_CONCRETE_KOMOKU_1;
                            // Each TANKA is copied beside its KOMOKU. No price arithmetic happens
                            // here, so the child starts with the parent's unit prices exactly.
                            this.bukenInf.SOKATSU_CONCRETE_TANKA_1 = this.oyaProjectInf.SOKATSU_CONCRETE_TANKA_1;
                            this.bukenInf.SOKATSU_CONCRETE_KOMOKU_2 = this.oyaProjectInf.SOKATSU_CONCRETE_KOMOKU_2;
                            this.bukenInf.SOKATSU_CONCRETE_TANKA_2 = this.oyaProjectInf.SOKATSU_CONCRETE_TANKA_2;
                            this.bukenInf.SOKATSU_KATAWAKU_KOMOKU_1 = this.oyaProjectInf.SOKATSU_KATAWAKU_KOMOKU_1;
                            this.bukenInf.SOKATSU_KATAWAKU_TANKA_1 = this.oyaProjectInf.SOKATSU_KATAWAKU_TANKA_1;
                            this.bukenInf.SOKATSU_KATAWAKU_KOMOKU_2 = this.oyaProjectInf.SOKATSU_KATAWAKU_KOMOKU_2;
                            this.bukenInf.SOKATSU_KATAWAKU_TANKA_2 = this.oyaProjectInf.SOKATSU_KATAWAKU_TANKA_2;
                            this.bukenInf.SOKATSU_TEKIN_KOMOKU_1 = this.oyaProjectInf.SOKATSU_TEKIN_KOMOKU_1;
                            this.bukenInf.SOKATSU_TEKIN_TANKA_1 = this.oyaProjectInf.SOKATSU_TEKIN_TANKA_1;
                            this.bukenInf.SOKATSU_TEKIN_KOMOKU_2 = this.oyaProjectInf.SOKATSU_TEKIN_KOMOKU_2;
                            this.bukenInf.SOKATSU_TEKIN_TANKA_2 = this.oyaProjectInf.SOKATSU_TEKIN_TANKA_2;
                            this.bukenInf.SOKATSU_TEKOTSU_KOMOKU_1 = this.oyaProjectInf.SOKATSU_TEKOTSU_KOMOKU_1;
                            this.bukenInf.SOKATSU_TEKOTSU_TANKA_1 = this.oyaProjectInf.SOKATSU_TEKOTSU_TANKA_1;
                            this.bukenInf.SOKATSU_TEKOTSU_KOMOKU_2 = this.oyaProjectInf.SOKATSU_TEKOTSU_KOMOKU_2;
                            this.bukenInf.SOKATSU_TEKOTSU_TANKA_2 = this.oyaProjectInf.SOKATSU_TEKOTSU_TANKA_2;
                            this.bukenInf.SOKATSU_YAMADOME_KOMOKU_1 = this.oyaProjectInf.SOKATSU_YAMADOME_KOMOKU_1;
                            this.bukenInf.SOKATSU_YAMADOME_TANKA_1 = this.oyaProjectInf.SOKATSU_YAMADOME_TANKA_1;
                            this.bukenInf.SOKATSU_YAMADOME_KOMOKU_2 = this.oyaProjectInf.SOKATSU_YAMADOME_KOMOKU_2;
                            this.bukenInf.SOKATSU_YAMADOME_TANKA_2 = this.oyaProjectInf.SOKATSU_YAMADOME_TANKA_2;
                            // The TATEGU KOMOKU and TANKA pairs are separate from the TATEGUYOBI
                            // slots copied after the GAIHEKI pairs.
                            this.bukenInf.SOKATSU_TATEGU_KOMOKU_1 = this.oyaProjectInf.SOKATSU_TATEGU_KOMOKU_1;
                            this.bukenInf.SOKATSU_TATEGU_TANKA_1 = this.oyaProjectInf.SOKATSU_TATEGU_TANKA_1;
                            this.bukenInf.SOKATSU_TATEGU_KOMOKU_2 = this.oyaProjectInf.SOKATSU_TATEGU_KOMOKU_2;
                            this.bukenInf.SOKATSU_TATEGU_TANKA_2 = this.oyaProjectInf.SOKATSU_TATEGU_TANKA_2;
                            this.bukenInf.SOKATSU_YANE_KOMOKU_1 = this.oyaProjectInf.SOKATSU_YANE_KOMOKU_1;
                            this.bukenInf.SOKATSU_YANE_TANKA_1 = this.oyaProjectInf.SOKATSU_YANE_TANKA_1;
                            this.bukenInf.SOKATSU_YANE_KOMOKU_2 = this.oyaProjectInf.SOKATSU_YANE_KOMOKU_2;
                            this.bukenInf.SOKATSU_YANE_TANKA_2 = this.oyaProjectInf.SOKATSU_YANE_TANKA_2;
                            this.bukenInf.SOKATSU_GAIHEKI_KOMOKU_1 = this.oyaProjectInf.SOKATSU_GAIHEKI_KOMOKU_1;
                            this.bukenInf.SOKATSU_GAIHEKI_TANKA_1 = this.oyaProjectInf.SOKATSU_GAIHEKI_TANKA_1;
                            this.bukenInf.SOKATSU_GAIHEKI_KOMOKU_2 = this.oyaProjectInf.SOKATSU_GAIHEKI_KOMOKU_2;
                            this.bukenInf.SOKATSU_GAIHEKI_TANKA_2 = this.oyaProjectInf.SOKATSU_GAIHEKI_TANKA_2;
                            // Spare fitting slots 1 to 4 each hold a heading, content and unit
                            // triple.
                            this.bukenInf.SOKATSU_TATEGUYOBI_MIDASHI_1 = this.oyaProjectInf.SOKATSU_TATEGUYOBI_MIDASHI_1;
                            // Unlike the KUTAIYOBI runs above, the TATEGUYOBI fields are grouped
                            // by slot, with MIDASHI, NAIYO and TANI for slot 1, then slot 2, and
                            // so on.
                            this.bukenInf.SOKATSU_TATEGUYOBI_NAIYO_1 = this.oyaProjectInf.SOKATSU_TATEGUYOBI_NAIYO_1;
                            this.bukenInf.SOKATSU_TATEGUYOBI_TANI_1 = this.oyaProjectInf.SOKATSU_TATEGUYOBI_TANI_1;
                            this.bukenInf.SOKATSU_TATEGUYOBI_MIDASHI_2 = this.oyaProjectInf.SOKATSU_TATEGUYOBI_MIDASHI_2;
                            this.bukenInf.SOKATSU_TATEGUYOBI_NAIYO_2 = this.oyaProjectInf.SOKATSU_TATEGUYOBI_NAIYO_2;
                            this.bukenInf.SOKATSU_TATEGUYOBI_TANI_2 = this.oyaProjectInf.SOKATSU_TATEGUYOBI_TANI_2;
                            this.bukenInf.SOKATSU_TATEGUYOBI_MIDASHI_3 = this.oyaProjectInf.SOKATSU_TATEGUYOBI_MIDASHI_3;
                            this.bukenInf.SOKATSU_TATEGUYOBI_NAIYO_3 = this.oyaProjectInf.SOKATSU_TATEGUYOBI_NAIYO_3;
                            this.bukenInf.SOKATSU_TATEGUYOBI_TANI_3 = this.oyaProjectInf.SOKATSU_TATEGUYOBI_TANI_3;
                            this.bukenInf.SOKATSU_TATEGUYOBI_MIDASHI_4 = this.oyaProjectInf.SOKATSU_TATEGUYOBI_MIDASHI_4;
                            this.bukenInf.SOKATSU_TATEGUYOBI_NAIYO_4 = this.oyaProjectInf.SOKATSU_TATEGUYOBI_NAIYO_4;
                            this.bukenInf.SOKATSU_TATEGUYOBI_TANI_4 = this.oyaProjectInf.SOKATSU_TATEGUYOBI_TANI_4;
                            // The second set of calculation areas and quantities repeats the first
                            // set's layout with suffix _2. Keep both lists in the same order when
                            // adding fields.
                            this.bukenInf.SOKATSU_KEISANMENSEKI_2 = this.oyaProjectInf.SOKATSU_KEISANMENSEKI_2;
                            // The _2 set covers only the area and quantity fields of the _1 set.
                            // MOKUHYOARARI, NINKU, KUTAIYOBI, the unit prices and TATEGUYOBI have
                            // no _2 counterpart in this list.
                            this.bukenInf.SOKATSU_KEISANCHIKAMENSEKI_2 = this.oyaProjectInf.SOKATSU_KEISANCHIKAMENSEKI_2;
                            this.bukenInf.SOKATSU_KEISANCHIJOMENSEKI_2 = this.oyaProjectInf.SOKATSU_KEISANCHIJOMENSEKI_2;
                            this.bukenInf.SOKATSU_KEISANYOBIMENSEKI_MIDASHI_2 = this.oyaProjectInf.SOKATSU_KEISANYOBIMENSEKI_MIDASHI_2;
                            this.bukenInf.SOKATSU_KEISANYOBIMENSEKI_VALUE_2 = this.oyaProjectInf.SOKATSU_KEISANYOBIMENSEKI_VALUE_2;
                            this.bukenInf.SOKATSU_KEISANYOBIMENSEKI_TANI_2 = this.oyaProjectInf.SOKATSU_KEISANYOBIMENSEKI_TANI_2;
                            this.bukenInf.SOKATSU_ZENTAI_SURYO_NEGIRI_2 = this.oyaProjectInf.SOKATSU_ZENTAI_SURYO_NEGIRI_2;
                            this.bukenInf.SOKATSU_ZENTAI_SURYO_CONCRETE_2 = this.oyaProjectInf.SOKATSU_ZENTAI_SURYO_CONCRETE_2;
                            this.bukenInf.SOKATSU_ZENTAI_SURYO_KATAWAKU_2 = this.oyaProjectInf.SOKATSU_ZENTAI_SURYO_KATAWAKU_2;
                            this.bukenInf.SOKATSU_ZENTAI_SURYO_TEKIN_2 = this.oyaProjectInf.SOKATSU_ZENTAI_SURYO_TEKIN_2;
                            this.bukenInf.SOKATSU_ZENTAI_SURYO_TEKOTSU_2 = this.oyaProjectInf.SOKATSU_ZENTAI_SURYO_TEKOTSU_2;
                            this.bukenInf.SOKATSU_ZENTAI_CONCRETE_PERMENSEKI_2 = this.oyaProjectInf.SOKATSU_ZENTAI_CONCRETE_PERMENSEKI_2;
                            this.bukenInf.SOKATSU_ZENTAI_KATAWAKU_PERMENSEKI_2 = this.oyaProjectInf.SOKATSU_ZENTAI_KATAWAKU_PERMENSEKI_2;
                            this.bukenInf.SOKATSU_ZENTAI_TEKIN_PERMENSEKI_2 = this.oyaProjectInf.SOKATSU_ZENTAI_TEKIN_PERMENSEKI_2;
                            this.bukenInf.SOKATSU_ZENTAI_TEKOTSU_PERMENSEKI_2 = this.oyaProjectInf.SOKATSU_ZENTAI_TEKOTSU_PERMENSEKI_2;
                            this.bukenInf.SOKATSU_ZENTAI_KATAWAKU_PERCONCRETE_2 = this.oyaProjectInf.SOKATSU_ZENTAI_KATAWAKU_PERCONCRETE_2;
                            this.bukenInf.SOKATSU_ZENTAI_TEKIN_PERCONCRETE_2 = this.oyaProjectInf.SOKATSU_ZENTAI_TEKIN_PERCONCRETE_2;
                            this.bukenInf.SOKATSU_ZENTAI_TEKOTSU_PERCONCRETE_2 = this.oyaProjectInf.SOKATSU_ZENTAI_TEKOTSU_PERCONCRETE_2;
                            // The CHIKA block of the _2 set starts here. It keeps the _1 layout,
                            // including the TEKOTSU MIDASHI and TANI fields.
                            this.bukenInf.SOKATSU_CHIKA_SURYO_CONCRETE_2 = this.oyaProjectInf.SOKATSU_CHIKA_SURYO_CONCRETE_2;
                            this.bukenInf.SOKATSU_CHIKA_SURYO_KATAWAKU_2 = this.oyaProjectInf.SOKATSU_CHIKA_SURYO_KATAWAKU_2;
                            this.bukenInf.SOKATSU_CHIKA_SURYO_TEKIN_2 = this.oyaProjectInf.SOKATSU_CHIKA_SURYO_TEKIN_2;
                            this.bukenInf.SOKATSU_CHIKA_SURYO_TEKOTSU_MIDASHI_2 = this.oyaProjectInf.SOKATSU_CHIKA_SURYO_TEKOTSU_MIDASHI_2;
                            this.bukenInf.SOKATSU_CHIKA_SURYO_TEKOTSU_2 = this.oyaProjectInf.SOKATSU_CHIKA_SURYO_TEKOTSU_2;
                            this.bukenInf.SOKATSU_CHIKA_SURYO_TEKOTSU_TANI_2 = this.oyaProjectInf.SOKATSU_CHIKA_SURYO_TEKOTSU_TANI_2;
                            this.bukenInf.SOKATSU_CHIKA_CONCRETE_PERMENSEKI_2 = this.oyaProjectInf.SOKATSU_CHIKA_CONCRETE_PERMENSEKI_2;
                            this.bukenInf.SOKATSU_CHIKA_KATAWAKU_PERMENSEKI_2 = this.oyaProjectInf.SOKATSU_CHIKA_KATAWAKU_PERMENSEKI_2;
                            this.bukenInf.SOKATSU_CHIKA_TEKIN_PERMENSEKI_2 = this.oyaProjectInf.SOKATSU_CHIKA_TEKIN_PERMENSEKI_2;
                            this.bukenInf.SOKATSU_CHIKA_TEKOTSU_PERMENSEKI_2 = this.oyaProjectInf.SOKATSU_CHIKA_TEKOTSU_PERMENSEKI_2;
                            this.bukenInf.SOKATSU_CHIKA_TEKOTSU_PERMENSEKI_TANI_2 = this.oyaProjectInf.SOKATSU_CHIKA_TEKOTSU_PERMENSEKI_TANI_2;
                            this.bukenInf.SOKATSU_CHIKA_KATAWAKU_PERCONCRETE_2 = this.oyaProjectInf.SOKATSU_CHIKA_KATAWAKU_PERCONCRETE_2;
                            this.bukenInf.SOKATSU_CHIKA_TEKIN_PERCONCRETE_2 = this.oyaProjectInf.SOKATSU_CHIKA_TEKIN_PERCONCRETE_2;
                            this.bukenInf.SOKATSU_CHIKA_TEKOTSU_PERCONCRETE_2 = this.oyaProjectInf.SOKATSU_CHIKA_TEKOTSU_PERCONCRETE_2;
                            this.bukenInf.SOKATSU_CHIKA_TEKOTSU_PERCONCRETE_TANI_2 = this.oyaProjectInf.SOKATSU_CHIKA_TEKOTSU_PERCONCRETE_TANI_2;
                            // The CHIJO block of the _2 set mirrors the CHIKA block above it,
                            // field for field.
                            this.bukenInf.SOKATSU_CHIJO_SURYO_CONCRETE_2 = this.oyaProjectInf.SOKATSU_CHIJO_SURYO_CONCRETE_2;
                            this.bukenInf.SOKATSU_CHIJO_SURYO_KATAWAKU_2 = this.oyaProjectInf.SOKATSU_CHIJO_SURYO_KATAWAKU_2;
                            this.bukenInf.SOKATSU_CHIJO_SURYO_TEKIN_2 = this.oyaProjectInf.SOKATSU_CHIJO_SURYO_TEKIN_2;
                            this.bukenInf.SOKATSU_CHIJO_SURYO_TEKOTSU_MIDASHI_2 = this.oyaProjectInf.SOKATSU_CHIJO_SURYO_TEKOTSU_MIDASHI_2;
                            this.bukenInf.SOKATSU_CHIJO_SURYO_TEKOTSU_2 = this.oyaProjectInf.SOKATSU_CHIJO_SURYO_TEKOTSU_2;
                            this.bukenInf.SOKATSU_CHIJO_SURYO_TEKOTSU_TANI_2 = this.oyaProjectInf.SOKATSU_CHIJO_SURYO_TEKOTSU_TANI_2;
                            this.bukenInf.SOKATSU_CHIJO_CONCRETE_PERMENSEKI_2 = this.oyaProjectInf.SOKATSU_CHIJO_CONCRETE_PERMENSEKI_2;
                            this.bukenInf.SOKATSU_CHIJO_KATAWAKU_PERMENSEKI_2 = this.oyaProjectInf.SOKATSU_CHIJO_KATAWAKU_PERMENSEKI_2;
                            this.bukenInf.SOKATSU_CHIJO_TEKIN_PERMENSEKI_2 = this.oyaProjectInf.SOKATSU_CHIJO_TEKIN_PERMENSEKI_2;
                            this.bukenInf.SOKATSU_CHIJO_TEKOTSU_PERMENSEKI_2 = this.oyaProjectInf.SOKATSU_CHIJO_TEKOTSU_PERMENSEKI_2;
                            this.bukenInf.SOKATSU_CHIJO_TEKOTSU_PERMENSEKI_TANI_2 = this.oyaProjectInf.SOKATSU_CHIJO_TEKOTSU_PERMENSEKI_TANI_2;
                            this.bukenInf.SOKATSU_CHIJO_KATAWAKU_PERCONCRETE_2 = this.oyaProjectInf.SOKATSU_CHIJO_KATAWAKU_PERCONCRETE_2;
                            this.bukenInf.SOKATSU_CHIJO_TEKIN_PERCONCRETE_2 = this.oyaProjectInf.SOKATSU_CHIJO_TEKIN_PERCONCRETE_2;
                            this.bukenInf.SOKATSU_CHIJO_TEKOTSU_PERCONCRETE_2 = this.oyaProjectInf.SOKATSU_CHIJO_TEKOTSU_PERCONCRETE_2;
                            this.bukenInf.SOKATSU_CHIJO_TEKOTSU_PERCONCRETE_TANI_2 = this.oyaProjectInf.SOKATSU_CHIJO_TEKOTSU_PERCONCRETE_TANI_2;
                            // The per-building tables have ten slots each for name, use,
                            // structure, floors, and floor, building and construction areas. Slot
                            // n in every table describes the same building.
                            this.bukenInf.SOKATSU_TOBETSU_TOMEI_1 = this.oyaProjectInf.SOKATSU_TOBETSU_TOMEI_1;
                            // The slot count of ten is fixed by the field names. A parent cannot
                            // pass more than ten buildings through this copy, and empty slots are
                            // copied as they are.
                            this.bukenInf.SOKATSU_TOBETSU_TOMEI_2 = this.oyaProjectInf.SOKATSU_TOBETSU_TOMEI_2;
                            this.bukenInf.SOKATSU_TOBETSU_TOMEI_3 = this.oyaProjectInf.SOKATSU_TOBETSU_TOMEI_3;
                            this.bukenInf.SOKATSU_TOBETSU_TOMEI_4 = this.oyaProjectInf.SOKATSU_TOBETSU_TOMEI_4;
                            this.bukenInf.SOKATSU_TOBETSU_TOMEI_5 = this.oyaProjectInf.SOKATSU_TOBETSU_TOMEI_5;
                            this.bukenInf.SOKATSU_TOBETSU_TOMEI_6 = this.oyaProjectInf.SOKATSU_TOBETSU_TOMEI_6;
                            this.bukenInf.SOKATSU_TOBETSU_TOMEI_7 = this.oyaProjectInf.SOKATSU_TOBETSU_TOMEI_7;
                            this.bukenInf.SOKATSU_TOBETSU_TOMEI_8 = this.oyaProjectInf.SOKATSU_TOBETSU_TOMEI_8;
                            this.bukenInf.SOKATSU_TOBETSU_TOMEI_9 = this.oyaProjectInf.SOKATSU_TOBETSU_TOMEI_9;
                            this.bukenInf.SOKATSU_TOBETSU_TOMEI_10 = this.oyaProjectInf.SOKATSU_TOBETSU_TOMEI_10;
                            // The YOTO run uses the same index 1 to 10 as TOMEI. The use for
                            // building n stays with the name for building n.
                            this.bukenInf.SOKATSU_TOBETSU_YOTO_1 = this.oyaProjectInf.SOKATSU_TOBETSU_YOTO_1;
                            this.bukenInf.SOKATSU_TOBETSU_YOTO_2 = this.oyaProjectInf.SOKATSU_TOBETSU_YOTO_2;
                            this.bukenInf.SOKATSU_TOBETSU_YOTO_3 = this.oyaProjectInf.SOKATSU_TOBETSU_YOTO_3;
                            this.bukenInf.SOKATSU_TOBETSU_YOTO_4 = this.oyaProjectInf.SOKATSU_TOBETSU_YOTO_4;
                            this.bukenInf.SOKATSU_TOBETSU_YOTO_5 = this.oyaProjectInf.SOKATSU_TOBETSU_YOTO_5;
                            this.bukenInf.SOKATSU_TOBETSU_YOTO_6 = this.oyaProjectInf.SOKATSU_TOBETSU_YOTO_6;
                            this.bukenInf.SOKATSU_TOBETSU_YOTO_7 = this.oyaProjectInf.SOKATSU_TOBETSU_YOTO_7;
                            this.bukenInf.SOKATSU_TOBETSU_YOTO_8 = this.oyaProjectInf.SOKATSU_TOBETSU_YOTO_8;
                            this.bukenInf.SOKATSU_TOBETSU_YOTO_9 = this.oyaProjectInf.SOKATSU_TOBETSU_YOTO_9;
                            this.bukenInf.SOKATSU_TOBETSU_YOTO_10 = this.oyaProjectInf.SOKATSU_TOBETSU_YOTO_10;
                            // The KOZO run keeps the same indexing as the runs before it.
                            this.bukenInf.SOKATSU_TOBETSU_KOZO_1 = this.oyaProjectInf.SOKATSU_TOBETSU_KOZO_1;
                            this.bukenInf.SOKATSU_TOBETSU_KOZO_2 = this.oyaProjectInf.SOKATSU_TOBETSU_KOZO_2;
                            this.bukenInf.SOKATSU_TOBETSU_KOZO_3 = this.oyaProjectInf.SOKATSU_TOBETSU_KOZO_3;
                            this.bukenInf.SOKATSU_TOBETSU_KOZO_4 = this.oyaProjectInf.SOKATSU_TOBETSU_KOZO_4;
                            this.bukenInf.SOKATSU_TOBETSU_KOZO_5 = this.oyaProjectInf.SOKATSU_TOBETSU_KOZO_5;
                            this.bukenInf.SOKATSU_TOBETSU_KOZO_6 = this.oyaProjectInf.SOKATSU_TOBETSU_KOZO_6;
                            this.bukenInf.SOKATSU_TOBETSU_KOZO_7 = this.oyaProjectInf.SOKATSU_TOBETSU_KOZO_7;
                            this.bukenInf.SOKATSU_TOBETSU_KOZO_8 = this.oyaProjectInf.SOKATSU_TOBETSU_KOZO_8;
                            this.bukenInf.SOKATSU_TOBETSU_KOZO_9 = this.oyaProjectInf.SOKATSU_TOBETSU_KOZO_9;
                            this.bukenInf.SOKATSU_TOBETSU_KOZO_10 = this.oyaProjectInf.SOKATSU_TOBETSU_KOZO_10;
                            // The KAISU run keeps the same indexing as the runs before it.
                            this.bukenInf.SOKATSU_TOBETSU_KAISU_1 = this.oyaProjectInf.SOKATSU_TOBETSU_KAISU_1;
                            this.bukenInf.SOKATSU_TOBETSU_KAISU_2 = this.oyaProjectInf.SOKATSU_TOBETSU_KAISU_2;
                            this.bukenInf.SOKATSU_TOBETSU_KAISU_3 = this.oyaProjectInf.SOKATSU_TOBETSU_KAISU_3;
                            this.bukenInf.SOKATSU_TOBETSU_KAISU_4 = this.oyaProjectInf.SOKATSU_TOBETSU_KAISU_4;
                            this.bukenInf.SOKATSU_TOBETSU_KAISU_5 = this.oyaProjectInf.SOKATSU_TOBETSU_KAISU_5;
                            this.bukenInf.SOKATSU_TOBETSU_KAISU_6 = this.oyaProjectInf.SOKATSU_TOBETSU_KAISU_6;
                            this.bukenInf.SOKATSU_TOBETSU_KAISU_7 = this.oyaProjectInf.SOKATSU_TOBETSU_KAISU_7;
                            this.bukenInf.SOKATSU_TOBETSU_KAISU_8 = this.oyaProjectInf.SOKATSU_TOBETSU_KAISU_8;
                            this.bukenInf.SOKATSU_TOBETSU_KAISU_9 = this.oyaProjectInf.SOKATSU_TOBETSU_KAISU_9;
                            this.bukenInf.SOKATSU_TOBETSU_KAISU_10 = this.oyaProjectInf.SOKATSU_TOBETSU_KAISU_10;
                            // NOBEYUKA, KENCHIKU and SEKOYUKA hold per-building areas. None of
                            // them is summed into NOBEYUKA_MENSEKI, KENCHIKU_MENSEKI or
                            // SEKO_MENSEKI, which were copied earlier as separate fields.
                            this.bukenInf.SOKATSU_TOBETSU_NOBEYUKA_1 = this.oyaProjectInf.SOKATSU_TOBETSU_NOBEYUKA_1;
                            this.bukenInf.SOKATSU_TOBETSU_NOBEYUKA_2 = this.oyaProjectInf.SOKATSU_TOBETSU_NOBEYUKA_2;
                            this.bukenInf.SOKATSU_TOBETSU_NOBEYUKA_3 = this.oyaProjectInf.SOKATSU_TOBETSU_NOBEYUKA_3;
                            this.bukenInf.SOKATSU_TOBETSU_NOBEYUKA_4 = this.oyaProjectInf.SOKATSU_TOBETSU_NOBEYUKA_4;
                            this.bukenInf.SOKATSU_TOBETSU_NOBEYUKA_5 = this.oyaProjectInf.SOKATSU_TOBETSU_NOBEYUKA_5;
                            this.bukenInf.SOKATSU_TOBETSU_NOBEYUKA_6 = this.oyaProjectInf.SOKATSU_TOBETSU_NOBEYUKA_6;
                            this.bukenInf.SOKATSU_TOBETSU_NOBEYUKA_7 = this.oyaProjectInf.SOKATSU_TOBETSU_NOBEYUKA_7;
                            this.bukenInf.SOKATSU_TOBETSU_NOBEYUKA_8 = this.oyaProjectInf.SOKATSU_TOBETSU_NOBEYUKA_8;
                            this.bukenInf.SOKATSU_TOBETSU_NOBEYUKA_9 = this.oyaProjectInf.SOKATSU_TOBETSU_NOBEYUKA_9;
                            this.bukenInf.SOKATSU_TOBETSU_NOBEYUKA_10 = this.oyaProjectInf.SOKATSU_TOBETSU_NOBEYUKA_10;
                            this.bukenInf.SOKATSU_TOBETSU_KENCHIKU_1 = this.oyaProjectInf.SOKATSU_TOBETSU_KENCHIKU_1;
                            this.bukenInf.SOKATSU_TOBETSU_KENCHIKU_2 = this.oyaProjectInf.SOKATSU_TOBETSU_KENCHIKU_2;
                            this.bukenInf.SOKATSU_TOBETSU_KENCHIKU_3 = this.oyaProjectInf.SOKATSU_TOBETSU_KENCHIKU_3;
                            this.bukenInf.SOKATSU_TOBETSU_KENCHIKU_4 = this.oyaProjectInf.SOKATSU_TOBETSU_KENCHIKU_4;
                            this.bukenInf.SOKATSU_TOBETSU_KENCHIKU_5 = this.oyaProjectInf.SOKATSU_TOBETSU_KENCHIKU_5;
                            this.bukenInf.SOKATSU_TOBETSU_KENCHIKU_6 = this.oyaProjectInf.SOKATSU_TOBETSU_KENCHIKU_6;
                            this.bukenInf.SOKATSU_TOBETSU_KENCHIKU_7 = this.oyaProjectInf.SOKATSU_TOBETSU_KENCHIKU_7;
                            this.bukenInf.SOKATSU_TOBETSU_KENCHIKU_8 = this.oyaProjectInf.SOKATSU_TOBETSU_KENCHIKU_8;
                            this.bukenInf.SOKATSU_TOBETSU_KENCHIKU_9 = this.oyaProjectInf.SOKATSU_TOBETSU_KENCHIKU_9;
                            this.bukenInf.SOKATSU_TOBETSU_KENCHIKU_10 = this.oyaProjectInf.SOKATSU_TOBETSU_KENCHIKU_10;
                            this.bukenInf.SOKATSU_TOBETSU_SEKOYUKA_1 = this.oyaProjectInf.SOKATSU_TOBETSU_SEKOYUKA_1;
                            this.bukenInf.SOKATSU_TOBETSU_SEKOYUKA_2 = this.oyaProjectInf.SOKATSU_TOBETSU_SEKOYUKA_2;
                            this.bukenInf.SOKATSU_TOBETSU_SEKOYUKA_3 = this.oyaProjectInf.SOKATSU_TOBETSU_SEKOYUKA_3;
                            this.bukenInf.SOKATSU_TOBETSU_SEKOYUKA_4 = this.oyaProjectInf.SOKATSU_TOBETSU_SEKOYUKA_4;
                            this.bukenInf.SOKATSU_TOBETSU_SEKOYUKA_5 = this.oyaProjectInf.SOKATSU_TOBETSU_SEKOYUKA_5;
                            this.bukenInf.SOKATSU_TOBETSU_SEKOYUKA_6 = this.oyaProjectInf.SOKATSU_TOBETSU_SEKOYUKA_6;
                            this.bukenInf.SOKATSU_TOBETSU_SEKOYUKA_7 = this.oyaProjectInf.SOKATSU_TOBETSU_SEKOYUKA_7;
                            this.bukenInf.SOKATSU_TOBETSU_SEKOYUKA_8 = this.oyaProjectInf.SOKATSU_TOBETSU_SEKOYUKA_8;
                            this.bukenInf.SOKATSU_TOBETSU_SEKOYUKA_9 = this.oyaProjectInf.SOKATSU_TOBETSU_SEKOYUKA_9;
                            this.bukenInf.SOKATSU_TOBETSU_SEKOYUKA_10 = this.oyaProjectInf.SOKATSU_TOBETSU_SEKOYUKA_10;
                            // KUISHIYO is one more per-building run with the same 1 to 10
                            // indexing, copied in the same way as the area runs.
                            this.bukenInf.SOKATSU_TOBETSU_KUISHIYO_1 = this.oyaProjectInf.SOKATSU_TOBETSU_KUISHIYO_1;
                            this.bukenInf.SOKATSU_TOBETSU_KUISHIYO_2 = this.oyaProjectInf.SOKATSU_TOBETSU_KUISHIYO_2;
                            this.bukenInf.SOKATSU_TOBETSU_KUISHIYO_3 = this.oyaProjectInf.SOKATSU_TOBETSU_KUISHIYO_3;
                            this.bukenInf.SOKATSU_TOBETSU_KUISHIYO_4 = this.oyaProjectInf.SOKATSU_TOBETSU_KUISHIYO_4;
                            this.bukenInf.SOKATSU_TOBETSU_KUISHIYO_5 = this.oyaProjectInf.SOKATSU_TOBETSU_KUISHIYO_5;
                            this.bukenInf.SOKATSU_TOBETSU_KUISHIYO_6 = this.oyaProjectInf.SOKATSU_TOBETSU_KUISHIYO_6;
                            this.bukenInf.SOKATSU_TOBETSU_KUISHIYO_7 = this.oyaProjectInf.SOKATSU_TOBETSU_KUISHIYO_7;
                            this.bukenInf.SOKATSU_TOBETSU_KUISHIYO_8 = this.oyaProjectInf.SOKATSU_TOBETSU_KUISHIYO_8;
                            this.bukenInf.SOKATSU_TOBETSU_KUISHIYO_9 = this.oyaProjectInf.SOKATSU_TOBETSU_KUISHIYO_9;
                            this.bukenInf.SOKATSU_TOBETSU_KUISHIYO_10 = this.oyaProjectInf.SOKATSU_TOBETSU_KUISHIYO_10;
                            // The two spare per-building columns each have one heading and ten
                            // values, indexed the same as the building slots above.
                            this.bukenInf.SOKATSU_TOBETSU_YOBI1_MIDASHI = this.oyaProjectInf.SOKATSU_TOBETSU_YOBI1_MIDASHI;
                            // YOBI1 has one heading, copied on the line above, and ten values
                            // copied here by building index.
                            this.bukenInf.SOKATSU_TOBETSU_YOBI1_1 = this.oyaProjectInf.SOKATSU_TOBETSU_YOBI1_1;
                            this.bukenInf.SOKATSU_TOBETSU_YOBI1_2 = this.oyaProjectInf.SOKATSU_TOBETSU_YOBI1_2;
                            this.bukenInf.SOKATSU_TOBETSU_YOBI1_3 = this.oyaProjectInf.SOKATSU_TOBETSU_YOBI1_3;
                            this.bukenInf.SOKATSU_TOBETSU_YOBI1_4 = this.oyaProjectInf.SOKATSU_TOBETSU_YOBI1_4;
                            this.bukenInf.SOKATSU_TOBETSU_YOBI1_5 = this.oyaProjectInf.SOKATSU_TOBETSU_YOBI1_5;
                            this.bukenInf.SOKATSU_TOBETSU_YOBI1_6 = this.oyaProjectInf.SOKATSU_TOBETSU_YOBI1_6;
                            this.bukenInf.SOKATSU_TOBETSU_YOBI1_7 = this.oyaProjectInf.SOKATSU_TOBETSU_YOBI1_7;
                            this.bukenInf.SOKATSU_TOBETSU_YOBI1_8 = this.oyaProjectInf.SOKATSU_TOBETSU_YOBI1_8;
                            this.bukenInf.SOKATSU_TOBETSU_YOBI1_9 = this.oyaProjectInf.SOKATSU_TOBETSU_YOBI1_9;
                            this.bukenInf.SOKATSU_TOBETSU_YOBI1_10 = this.oyaProjectInf.SOKATSU_TOBETSU_YOBI1_10;
                            // YOBI2 has its own heading, independent of YOBI1_MIDASHI. Each column
                            // keeps its label and values separately.
                            this.bukenInf.SOKATSU_TOBETSU_YOBI2_MIDASHI = this.oyaProjectInf.SOKATSU_TOBETSU_YOBI2_MIDASHI;
                            this.bukenInf.SOKATSU_TOBETSU_YOBI2_1 = this.oyaProjectInf.SOKATSU_TOBETSU_YOBI2_1;
                            this.bukenInf.SOKATSU_TOBETSU_YOBI2_2 = this.oyaProjectInf.SOKATSU_TOBETSU_YOBI2_2;
                            this.bukenInf.SOKATSU_TOBETSU_YOBI2_3 = this.oyaProjectInf.SOKATSU_TOBETSU_YOBI2_3;
                            this.bukenInf.SOKATSU_TOBETSU_YOBI2_4 = this.oyaProjectInf.SOKATSU_TOBETSU_YOBI2_4;
                            this.bukenInf.SOKATSU_TOBETSU_YOBI2_5 = this.oyaProjectInf.SOKATSU_TOBETSU_YOBI2_5;
                            this.bukenInf.SOKATSU_TOBETSU_YOBI2_6 = this.oyaProjectInf.SOKATSU_TOBETSU_YOBI2_6;
                            this.bukenInf.SOKATSU_TOBETSU_YOBI2_7 = this.oyaProjectInf.SOKATSU_TOBETSU_YOBI2_7;
                            this.bukenInf.SOKATSU_TOBETSU_YOBI2_8 = this.oyaProjectInf.SOKATSU_TOBETSU_YOBI2_8;
                            this.bukenInf.SOKATSU_TOBETSU_YOBI2_9 = this.oyaProjectInf.SOKATSU_TOBETSU_YOBI2_9;
                            this.bukenInf.SOKATSU_TOBETSU_YOBI2_10 = this.oyaProjectInf.SOKATSU_TOBETSU_YOBI2_10;
                            // Payment terms, separate works, staff names and the bid price figures
                            // are copied. The price fields ending in _KG are carried over
                            // unchanged.
                            this.bukenInf.SOKATSU_SHIHARAIJOKEN = this.oyaProjectInf.SOKATSU_SHIHARAIJOKEN;
                            // SOKATSU_SHIHARAIJOKEN and SOKATSU_BETOKOJI are single text fields
                            // copied as stored.
                            this.bukenInf.SOKATSU_BETOKOJI = this.oyaProjectInf.SOKATSU_BETOKOJI;
                            this.bukenInf.SOKATSU_SATE_TANTO_NM = this.oyaProjectInf.SOKATSU_SATE_TANTO_NM;
                            this.bukenInf.SOKATSU_YAMADOME_TANTO_NM = this.oyaProjectInf.SOKATSU_YAMADOME_TANTO_NM;
                            this.bukenInf.SOKATSU_KASETSU_TANTO_NM = this.oyaProjectInf.SOKATSU_KASETSU_TANTO_NM;
                            // SOKATSU_YOTEIKAKAKU_KG, SOKATSU_CHOSAKIJUNKAKAKU_KG and
                            // SOKATSU_SAITEISEIGENKAKAKU_KG are three independent amounts. The
                            // method does not compare them with each other or with
                            // SOKATSU_RAKUSATSU_KG.
                            this.bukenInf.SOKATSU_YOTEIKAKAKU_KG = this.oyaProjectInf.SOKATSU_YOTEIKAKAKU_KG;
                            this.bukenInf.SOKATSU_CHOSAKIJUNKAKAKU_KG = this.oyaProjectInf.SOKATSU_CHOSAKIJUNKAKAKU_KG;
                            this.bukenInf.SOKATSU_SAITEISEIGENKAKAKU_KG = this.oyaProjectInf.SOKATSU_SAITEISEIGENKAKAKU_KG;
                            // SOKATSU_RAKUSATSUGYOSHA and SOKATSU_RAKUSATSU_KG are copied on
                            // adjacent lines. Neither is checked against the other.
                            this.bukenInf.SOKATSU_RAKUSATSUGYOSHA = this.oyaProjectInf.SOKATSU_RAKUSATSUGYOSHA;
                            this.bukenInf.SOKATSU_RAKUSATSU_KG = this.oyaProjectInf.SOKATSU_RAKUSATSU_KG;
                            // The remaining spare heading and content pairs 1 to 5 finish the
                            // copy. Nothing after this point changes the new buken.
                            this.bukenInf.SOKATSU_SONOTA_YOBI_MIDASHI_1 = this.oyaProjectInf.SOKATSU_SONOTA_YOBI_MIDASHI_1;
                            this.bukenInf.SOKATSU_SONOTA_YOBI_MIDASHI_2 = this.oyaProjectInf.SOKATSU_SONOTA_YOBI_MIDASHI_2;
                            this.bukenInf.SOKATSU_SONOTA_YOBI_MIDASHI_3 = this.oyaProjectInf.SOKATSU_SONOTA_YOBI_MIDASHI_3;
                            this.bukenInf.SOKATSU_SONOTA_YOBI_MIDASHI_4 = this.oyaProjectInf.SOKATSU_SONOTA_YOBI_MIDASHI_4;
                            this.bukenInf.SOKATSU_SONOTA_YOBI_MIDASHI_5 = this.oyaProjectInf.SOKATSU_SONOTA_YOBI_MIDASHI_5;
                            // The NAIYO run for SONOTA follows all five MIDASHI lines, so as with
                            // the other spare runs the pairing is by index.
                            this.bukenInf.SOKATSU_SONOTA_YOBI_NAIYO_1 = this.oyaProjectInf.SOKATSU_SONOTA_YOBI_NAIYO_1;
                            this.bukenInf.SOKATSU_SONOTA_YOBI_NAIYO_2 = this.oyaProjectInf.SOKATSU_SONOTA_YOBI_NAIYO_2;
                            this.bukenInf.SOKATSU_SONOTA_YOBI_NAIYO_3 = this.oyaProjectInf.SOKATSU_SONOTA_YOBI_NAIYO_3;
                            this.bukenInf.SOKATSU_SONOTA_YOBI_NAIYO_4 = this.oyaProjectInf.SOKATSU_SONOTA_YOBI_NAIYO_4;
                            this.bukenInf.SOKATSU_SONOTA_YOBI_NAIYO_5 = this.oyaProjectInf.SOKATSU_SONOTA_YOBI_NAIYO_5;
                            #endregion
                            // This break leaves only the switch. With newFlg at INSERT the
                            // following block is skipped, and bukenInfDeepCopy keeps whatever it
                            // held before the call, because only the update branch assigns it.
                            break;
                        }
                }
            }

            // DBクラス新規作成フラグが「新規作成」以外のとき、データを取得する
            if (this.newFlg != NEW_FLG.INSERT)
            {
                // Each branch fetches by childNo, not parentNo. Load failure returns false in the
                // same way as the parent lookup. The parent has already been assigned by then, so
                // a false result can leave oyaProjectInf set while the child is not.
                switch (this.pjBkKbn)
                {
                    // In update mode this case never reads oyaProjectInf. The record is used as
                    // GetProjectInfAsync returns it, and none of the fields that the INSERT case
                    // sets, such as OYA_PROJECT_NO or the two flags, is overwritten.
                    case PJ_BK_KBN.PROJECT:
                        {
                            // On update, a sub-project is read with the same getProjectInfAsync
                            // call used for the parent. Only the number passed in differs.
                            var projectInf = await this.GetProjectInfAsync(this.childNo);

                            // A missing record stops initialization, and neither projectInf nor
                            // its snapshot is touched.
                            if (projectInf == null)
                            {
                                // Returning here skips the loadFlg assignment at the end. loadFlg
                                // keeps its earlier value rather than being set to false.
                                return false;
                            }

                            // The live object and the snapshot come from the same fetch. That way
                            // any difference between them comes from edits on this screen only.
                            this.projectInf = projectInf;
                            // The snapshot is taken right after a successful load and before any
                            // editing, so it holds the record exactly as it came back. It is an
                            // independent copy, so later edits to projectInf do not reach it.
                            // Taking it after the screen has changed projectInf would make later
                            // comparisons miss those changes.
                            this.projectInfDeepCopy = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(projectInf);

                            // Control leaves the switch and reaches the loadFlg assignment, since
                            // no later step in this method can fail.
                            break;
                        }
                    // This is the only call to GetBukenInfAsync in the method. On INSERT a new
                    // buken is built from the parent, so no buken is fetched on that path.
                    case PJ_BK_KBN.BUKEN:
                        {
                            //物件番号から物件情報データクラスを取得する
                            var bukenInf = await this.GetBukenInfAsync(this.childNo);
                            // As with projects, a null buken leaves bukenInf and bukenInfDeepCopy
                            // unchanged and returns false.
                            if (bukenInf == null)
                            {
                                // A caller that receives false cannot tell from the return value
                                // alone whether the parent lookup or this child lookup returned
                                // null.
                                return false;
                            }

                            // bukenInf is the object the screen edits. The copy made next is never
                            // handed to the editing code in this method.
                            this.bukenInf = bukenInf;

                            //物件情報データクラスの詳細比較を行えるようにDeepCopyで値を取得
                            this.bukenInfDeepCopy = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(bukenInf);
                            // Right after the assignment above, bukenInf and bukenInfDeepCopy hold
                            // the same values. Any later difference between them comes from
                            // changes made to bukenInf after this method.
                            break;
                        }
                }
            }

            // true means the required objects were prepared for the current mode. Every failed
            // lookup returns false earlier, before this line.
            this.loadFlg = true;
            // true is also returned when pjBkKbn matches neither case, in either mode. Both
            // switches then fall through without assigning anything, yet loadFlg is still set.
            return true;
        }    
    }    
}
