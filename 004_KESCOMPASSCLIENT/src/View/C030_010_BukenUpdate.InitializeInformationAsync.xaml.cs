/*
 * Prepares the data objects the BUKEN/PROJECT edit window works on before it is shown. The parent
 * record, oyaProjectInf, is settled first: it is fetched when parentNo has a value and left as an
 * empty object when it does not. newFlg then decides between seeding a new child record from that
 * parent and loading an existing child by childNo, with a DeepCopy snapshot kept for the loaded
 * one. pjBkKbn decides whether the child is a PROJECT record or a BUKEN record. Under the BRINETRO
 * option code each step also handles a matching DALRIVO detail object, and under ELTABEX a final
 * step copies more parent fields into a BUKEN record.
 */
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.Utility;
using BRATEFEN.Common;
using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using IG_CLIENT_CUSTOM;
using System;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using static K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant;
using Microsoft.VisualBasic;
namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C030_010_BukenUpdate.xaml の相互作用ロジック
    /// </summary>
    public partial class C030_010_BukenUpdate : KXamRibbonWindow
    {
        /// <summary>
        /// Returns false as soon as a required fetch of the parent or of the existing child yields
        /// null, and true otherwise. It reads parentNo, newFlg, pjBkKbn and childNo, so these must
        /// be set before the call. Fields assigned before an early false return keep their new
        /// values. The parent is resolved first because both the INSERT branch and the closing
        /// ELTABEX step read oyaProjectInf.
        /// </summary>
        private async Task<bool> initializeInformationAsync()
        {
            // With no parent number the parent is a freshly constructed UdtProjectInf. The INSERT
            // branch and the ELTABEX step still read it, so a new record then takes the fresh
            // object's field values. For example, BUKEN_NM_1 gets whatever PROJECT_NM holds on a
            // new UdtProjectInf.
            if (!parentNo.HasValue)
            {
                oyaProjectInf = new UdtProjectInf();

                // The extra detail object is created only for the BRINETRO option code. For other
                // codes oyaProjectDALRIVOInf is not assigned here, and the copying below reads it
                // only under the same check.
                if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.BRINETRO)
                {
                    oyaProjectDALRIVOInf = new UdtProjectDALRIVOInf();
                }
            }
            else
            {
                var awaiter_dt = await getProjectInfAsync(parentNo.Value);
                // A null parent ends the method with false before oyaProjectInf is assigned, so
                // the field keeps whatever it held before the call.
                if (awaiter_dt == null) return false;
                oyaProjectInf = awaiter_dt;

                if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.BRINETRO)
                {
                    var dt = await getProjectDALRIVOInfAsync(parentNo.Value);
                    // When the parent has no detail row, an empty detail object is created and
                    // tied to the parent through PROJECT_NO. This keeps oyaProjectDALRIVOInf
                    // non-null for the lines that read it next and for the BUKEN INSERT copy.
                    if (dt == null)
                    {
                        oyaProjectDALRIVOInf = new UdtProjectDALRIVOInf();
                        oyaProjectDALRIVOInf.PROJECT_NO = oyaProjectInf.PROJECT_NO;
                    }
                    else
                    {
                        oyaProjectDALRIVOInf = dt;
                    }

                    // The parent's BUKEN_TANTO_NM and BUKEN_TANTO_LOGIN_ID are overwritten with
                    // the detail's SEKININSYA_NM and SEKININSYA_ID. A BUKEN INSERT under this
                    // option code therefore copies the SEKININSYA values, not the person stored on
                    // the parent record itself. If the detail object was just created empty, the
                    // parent's values are replaced by the empty object's values. This overwrite
                    // happens only when there is a parent; the no-parent path leaves the fields as
                    // constructed.
                    oyaProjectInf.BUKEN_TANTO_NM = oyaProjectDALRIVOInf.SEKININSYA_NM;
                    oyaProjectInf.BUKEN_TANTO_LOGIN_ID = oyaProjectDALRIVOInf.SEKININSYA_ID;
                }
            }

            // INSERT builds new objects from the parent and sets no DeepCopy fields. Any other
            // newFlg value goes to the else branch, which loads the existing child by childNo and
            // records snapshots. In that branch parentNo plays no part apart from the parent
            // record loaded above.
            if (newFlg == NEW_FLG.INSERT)
            {

                // pjBkKbn picks which pair of fields is filled. PROJECT fills projectInf and
                // projectDALRIVOInf, BUKEN fills bukenInf and bukenDALRIVOInf. Any other value
                // assigns nothing.
                switch (pjBkKbn)
                {
                    case PJ_BK_KBN.PROJECT:
                        // A new PROJECT record takes only a few values from the parent.
                        // OYA_PROJECT_NO links it to the parent's PROJECT_NO, and SHITEN_CD and
                        // MITSUMORIKI_KBN are inherited.
                        projectInf = new UdtProjectInf();

                        projectInf.OYA_PROJECT_NO = oyaProjectInf.PROJECT_NO;

                        projectInf.SHITEN_CD = oyaProjectInf.SHITEN_CD;
                        projectInf.MITSUMORIKI_KBN = oyaProjectInf.MITSUMORIKI_KBN;
                        // FUKUGO_FLG, OYA_BUKEN_FLG and PROJECT_COLOR are fixed constants here,
                        // not copied from the parent. Compare the BUKEN case, which copies
                        // FUKUGO_FLG from the parent.
                        projectInf.FUKUGO_FLG = false;
                        projectInf.OYA_BUKEN_FLG = true;
                        projectInf.PROJECT_COLOR = -1;
                        if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.BRINETRO)
                        {
                            // The detail object for a new PROJECT starts empty. Unlike the BUKEN
                            // case, nothing is copied from the parent's detail, and its PROJECT_NO
                            // is not set here.
                            projectDALRIVOInf = new UdtProjectDALRIVOInf();
                        }
                        break;
                    case PJ_BK_KBN.BUKEN:
                        // データクラス■物件基本情報の作成
                        bukenInf = new UdtBukenInf();

                        // The new BUKEN record takes its first name from the parent's PROJECT_NM.
                        // PROJECT_NO ties it to the parent, just as OYA_PROJECT_NO does in the
                        // PROJECT case.
                        bukenInf.BUKEN_NM_1 = oyaProjectInf.PROJECT_NM;
                        bukenInf.PROJECT_NO = oyaProjectInf.PROJECT_NO;
                        bukenInf.SHITEN_CD = oyaProjectInf.SHITEN_CD;
                        bukenInf.MITSUMORIKI_KBN = oyaProjectInf.MITSUMORIKI_KBN;
                        // Under BRINETRO with a parent, these two BUKEN_TANTO values are the
                        // SEKININSYA values written onto oyaProjectInf earlier. The other *_TANTO
                        // pairs are copied as loaded.
                        bukenInf.BUKEN_TANTO_LOGIN_ID = oyaProjectInf.BUKEN_TANTO_LOGIN_ID;
                        bukenInf.BUKEN_TANTO_NM = oyaProjectInf.BUKEN_TANTO_NM;
                        bukenInf.KENCHIKU_TANTO_LOGIN_ID = oyaProjectInf.KENCHIKU_TANTO_LOGIN_ID;
                        bukenInf.KENCHIKU_TANTO_NM = oyaProjectInf.KENCHIKU_TANTO_NM;
                        bukenInf.DENKI_TANTO_LOGIN_ID = oyaProjectInf.DENKI_TANTO_LOGIN_ID;
                        bukenInf.DENKI_TANTO_NM = oyaProjectInf.DENKI_TANTO_NM;
                        bukenInf.EISEI_TANTO_LOGIN_ID = oyaProjectInf.EISEI_TANTO_LOGIN_ID;
                        bukenInf.EISEI_TANTO_NM = oyaProjectInf.EISEI_TANTO_NM;
                        bukenInf.KUCHO_TANTO_LOGIN_ID = oyaProjectInf.KUCHO_TANTO_LOGIN_ID;
                        bukenInf.KUCHO_TANTO_NM = oyaProjectInf.KUCHO_TANTO_NM;
                        bukenInf.SHOKOKI_TANTO_LOGIN_ID = oyaProjectInf.SHOKOKI_TANTO_LOGIN_ID;
                        bukenInf.SHOKOKI_TANTO_NM = oyaProjectInf.SHOKOKI_TANTO_NM;
                        bukenInf.SHOUNPAN_TANTO_LOGIN_ID = oyaProjectInf.SHOUNPAN_TANTO_LOGIN_ID;
                        bukenInf.SHOUNPAN_TANTO_NM = oyaProjectInf.SHOUNPAN_TANTO_NM;
                        bukenInf.SONOTA_TANTO_LOGIN_ID = oyaProjectInf.SONOTA_TANTO_LOGIN_ID;
                        bukenInf.SONOTA_TANTO_NM = oyaProjectInf.SONOTA_TANTO_NM;
                        bukenInf.KOJIBASHO = oyaProjectInf.KOJIBASHO;
                        bukenInf.KENCHIKUNUSHI_NM = oyaProjectInf.KENCHIKUNUSHI_NM;
                        bukenInf.SEKEI_JIMUSHO_NM = oyaProjectInf.SEKEI_JIMUSHO_NM;
                        bukenInf.KENCHIKUCHI_NM = oyaProjectInf.KENCHIKUCHI_NM;
                        bukenInf.KOJI_SHUBETSU_NM = oyaProjectInf.KOJI_SHUBETSU_NM;
                        bukenInf.SEIGAISAN_NM = oyaProjectInf.SEIGAISAN_NM;
                        // The three TATEMONO_YOTO slots are copied as KBN/NM pairs, so a code and
                        // its name always come from the same parent slot.
                        bukenInf.TATEMONO_YOTO_KBN_1 = oyaProjectInf.TATEMONO_YOTO_KBN_1;
                        bukenInf.TATEMONO_YOTO_NM_1 = oyaProjectInf.TATEMONO_YOTO_NM_1;
                        bukenInf.TATEMONO_YOTO_KBN_2 = oyaProjectInf.TATEMONO_YOTO_KBN_2;
                        bukenInf.TATEMONO_YOTO_NM_2 = oyaProjectInf.TATEMONO_YOTO_NM_2;
                        bukenInf.TATEMONO_YOTO_KBN_3 = oyaProjectInf.TATEMONO_YOTO_KBN_3;
                        bukenInf.TATEMONO_YOTO_NM_3 = oyaProjectInf.TATEMONO_YOTO_NM_3;
                        bukenInf.MITSUMORI_SHUBETSU_NM = oyaProjectInf.MITSUMORI_SHUBETSU_NM;
                        bukenInf.NYUSATSU_HOSHIKI_NM = oyaProjectInf.NYUSATSU_HOSHIKI_NM;
                        bukenInf.NYUSATSU_KEISHIKI_NM = oyaProjectInf.NYUSATSU_KEISHIKI_NM;
                        bukenInf.SEKEI_KBN_NM = oyaProjectInf.SEKEI_KBN_NM;
                        bukenInf.JUCHU_NAIYO_KBN_NM = oyaProjectInf.JUCHU_NAIYO_KBN_NM;
                        bukenInf.KINO_KBN_NM_1 = oyaProjectInf.KINO_KBN_NM_1;
                        bukenInf.KINO_KBN_NM_2 = oyaProjectInf.KINO_KBN_NM_2;
                        bukenInf.KINO_KBN_NM_3 = oyaProjectInf.KINO_KBN_NM_3;
                        bukenInf.KINO_SU_1 = oyaProjectInf.KINO_SU_1;
                        bukenInf.KINO_SU_2 = oyaProjectInf.KINO_SU_2;
                        bukenInf.KINO_SU_3 = oyaProjectInf.KINO_SU_3;
                        bukenInf.SETSUBI_KOJI_KBN_NM = oyaProjectInf.SETSUBI_KOJI_KBN_NM;
                        bukenInf.JV_KBN_NM = oyaProjectInf.JV_KBN_NM;
                        bukenInf.KYODO_KIGYOTAI_NM = oyaProjectInf.KYODO_KIGYOTAI_NM;
                        bukenInf.KOZO_KBN_NM_1 = oyaProjectInf.KOZO_KBN_NM_1;
                        bukenInf.KOZO_KBN_NM_2 = oyaProjectInf.KOZO_KBN_NM_2;
                        bukenInf.KOZO_KBN_NM_3 = oyaProjectInf.KOZO_KBN_NM_3;
                        bukenInf.KUIKO_SHUBETSU_NM = oyaProjectInf.KUIKO_SHUBETSU_NM;
                        bukenInf.GAIBU_GRADE_NM = oyaProjectInf.GAIBU_GRADE_NM;
                        bukenInf.NAIBU_GRADE_NM = oyaProjectInf.NAIBU_GRADE_NM;
                        bukenInf.TATO_FLG = oyaProjectInf.TATO_FLG;
                        bukenInf.TO_SU = oyaProjectInf.TO_SU;
                        bukenInf.JUKO_SU = oyaProjectInf.JUKO_SU;
                        bukenInf.CHIKA_KAI_SU = oyaProjectInf.CHIKA_KAI_SU;
                        bukenInf.CHIJO_KAI_SU = oyaProjectInf.CHIJO_KAI_SU;
                        bukenInf.TOYA_KAI_SU = oyaProjectInf.TOYA_KAI_SU;
                        bukenInf.KAIDAKA = oyaProjectInf.KAIDAKA;
                        bukenInf.NOKIDAKA = oyaProjectInf.NOKIDAKA;
                        bukenInf.KANZAN_KBN = oyaProjectInf.KANZAN_KBN;
                        bukenInf.KENCHIKU_MENSEKI = oyaProjectInf.KENCHIKU_MENSEKI;
                        bukenInf.NOBEYUKA_MENSEKI = oyaProjectInf.NOBEYUKA_MENSEKI;
                        bukenInf.SEKO_MENSEKI = oyaProjectInf.SEKO_MENSEKI;
                        bukenInf.SHIKICHI_MENSEKI = oyaProjectInf.SHIKICHI_MENSEKI;
                        bukenInf.NOBEYOSEKI = oyaProjectInf.NOBEYOSEKI;
                        // Start dates, completion dates and the KOKI_KIKAN period are copied as
                        // separate year, month and day parts, together with their
                        // HYOGEN_KBN/BIKO_KBN/BIKO companions. The whole group comes from the
                        // parent as one set.
                        bukenInf.CHAKO_NEN = oyaProjectInf.CHAKO_NEN;
                        bukenInf.CHAKO_TSUKI = oyaProjectInf.CHAKO_TSUKI;
                        bukenInf.CHAKO_NICHI = oyaProjectInf.CHAKO_NICHI;
                        bukenInf.CHAKO_NENGAPI_HYOGEN_KBN = oyaProjectInf.CHAKO_NENGAPI_HYOGEN_KBN;
                        bukenInf.CHAKO_NENGAPI_BIKO_KBN = oyaProjectInf.CHAKO_NENGAPI_BIKO_KBN;
                        bukenInf.CHAKO_NENGAPI_BIKO = oyaProjectInf.CHAKO_NENGAPI_BIKO;
                        bukenInf.KANSEI_NEN = oyaProjectInf.KANSEI_NEN;
                        bukenInf.KANSEI_TSUKI = oyaProjectInf.KANSEI_TSUKI;
                        bukenInf.KANSEI_NICHI = oyaProjectInf.KANSEI_NICHI;
                        bukenInf.KANSEI_NENGAPI_HYOGEN_KBN = oyaProjectInf.KANSEI_NENGAPI_HYOGEN_KBN;
                        bukenInf.KANSEI_NENGAPI_BIKO_KBN = oyaProjectInf.KANSEI_NENGAPI_BIKO_KBN;
                        bukenInf.KANSEI_NENGAPI_BIKO = oyaProjectInf.KANSEI_NENGAPI_BIKO;
                        bukenInf.KOKI_KIKAN_KAISHI_KBN = oyaProjectInf.KOKI_KIKAN_KAISHI_KBN;
                        bukenInf.KOKI_KIKAN_NEN = oyaProjectInf.KOKI_KIKAN_NEN;
                        bukenInf.KOKI_KIKAN_TSUKI = oyaProjectInf.KOKI_KIKAN_TSUKI;
                        bukenInf.KOKI_KIKAN_NENGAPI_BIKO_KBN = oyaProjectInf.KOKI_KIKAN_NENGAPI_BIKO_KBN;
                        bukenInf.KOKI_KIKAN_NENGAPI_BIKO = oyaProjectInf.KOKI_KIKAN_NENGAPI_BIKO;
                        bukenInf.SAGYOJOKYO_KBN = oyaProjectInf.SAGYOJOKYO_KBN;
                        bukenInf.NENGAPI_1 = oyaProjectInf.NENGAPI_1;
                        bukenInf.NENGAPI_2 = oyaProjectInf.NENGAPI_2;
                        bukenInf.NENGAPI_3 = oyaProjectInf.NENGAPI_3;
                        bukenInf.NENGAPI_4 = oyaProjectInf.NENGAPI_4;
                        bukenInf.COMMENT_1 = oyaProjectInf.COMMENT_1;
                        bukenInf.COMMENT_2 = oyaProjectInf.COMMENT_2;
                        bukenInf.COMMENT_3 = oyaProjectInf.COMMENT_3;
                        bukenInf.COMMENT_4 = oyaProjectInf.COMMENT_4;
                        bukenInf.COMMENT_BIKO = oyaProjectInf.COMMENT_BIKO;
                        bukenInf.KANMIN_KBN = oyaProjectInf.KANMIN_KBN;
                        // FUKUGO_FLG is inherited here, whereas a new PROJECT record always gets
                        // false.
                        bukenInf.FUKUGO_FLG = oyaProjectInf.FUKUGO_FLG;
                        // HAITA_MODE_KBN and SEDAI_KANRI_NO start at 0 rather than taking the
                        // parent's values.
                        bukenInf.HAITA_MODE_KBN = 0;
                        bukenInf.SEDAI_KANRI_NO = 0;

                        // The new record's detail object copies the parent's detail values field
                        // by field. This reads oyaProjectDALRIVOInf, which the first block
                        // assigns for this option code on both the parent and no-parent paths.
                        if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.BRINETRO)
                        {
                            bukenDALRIVOInf = new UdtBukenDALRIVOInf();
                            bukenDALRIVOInf.TATEMONO_YOTO_CHU_NM_1 = oyaProjectDALRIVOInf.TATEMONO_YOTO_CHU_NM_1;
                            bukenDALRIVOInf.SHU_YOTO_HIRITSU = oyaProjectDALRIVOInf.SHU_YOTO_HIRITSU;
                            bukenDALRIVOInf.YOTO_SHISU_1 = oyaProjectDALRIVOInf.YOTO_SHISU_1;
                            bukenDALRIVOInf.HEKIN_MENSEKI_1 = oyaProjectDALRIVOInf.HEKIN_MENSEKI_1;
                            bukenDALRIVOInf.TATEMONO_YOTO_CHU_NM_2 = oyaProjectDALRIVOInf.TATEMONO_YOTO_CHU_NM_2;
                            bukenDALRIVOInf.YOTO_SHISU_2 = oyaProjectDALRIVOInf.YOTO_SHISU_2;
                            bukenDALRIVOInf.HEKIN_MENSEKI_2 = oyaProjectDALRIVOInf.HEKIN_MENSEKI_2;
                            bukenDALRIVOInf.TATEMONO_YOTO_CHU_NM_3 = oyaProjectDALRIVOInf.TATEMONO_YOTO_CHU_NM_3;
                            bukenDALRIVOInf.YOTO_SHISU_3 = oyaProjectDALRIVOInf.YOTO_SHISU_3;
                            bukenDALRIVOInf.HEKIN_MENSEKI_3 = oyaProjectDALRIVOInf.HEKIN_MENSEKI_3;
                            bukenDALRIVOInf.SEKO_KETAI = oyaProjectDALRIVOInf.SEKO_KETAI;
                            bukenDALRIVOInf.SEKININSYA_NM = oyaProjectDALRIVOInf.SEKININSYA_NM;
                            bukenDALRIVOInf.ISHO_TANTO_NM_1 = oyaProjectDALRIVOInf.ISHO_TANTO_NM_1; // 建築担当者の設定追加
                            bukenDALRIVOInf.ISHO_TANTO_NM_2 = oyaProjectDALRIVOInf.ISHO_TANTO_NM_2; // 建築担当者の設定追加
                            bukenDALRIVOInf.KOZO_TANTO_NM_1 = oyaProjectDALRIVOInf.KOZO_TANTO_NM_1; // 構造担当者の設定追加
                            bukenDALRIVOInf.KOZO_TANTO_NM_2 = oyaProjectDALRIVOInf.KOZO_TANTO_NM_2; // 構造担当者の設定追加
                            bukenDALRIVOInf.KOZO_TANTO_NM_3 = oyaProjectDALRIVOInf.KOZO_TANTO_NM_3;
                            bukenDALRIVOInf.SEKININSYA_ID = oyaProjectDALRIVOInf.SEKININSYA_ID;
                            bukenDALRIVOInf.ISHO_TANTO_LOGIN_ID_1 = oyaProjectDALRIVOInf.ISHO_TANTO_LOGIN_ID_1; // 建築担当者の設定追加
                            bukenDALRIVOInf.ISHO_TANTO_LOGIN_ID_2 = oyaProjectDALRIVOInf.ISHO_TANTO_LOGIN_ID_2; // 建築担当者の設定追加
                            bukenDALRIVOInf.KOZO_TANTO_LOGIN_ID_1 = oyaProjectDALRIVOInf.KOZO_TANTO_LOGIN_ID_1; // 構造担当者の設定追加
                            bukenDALRIVOInf.KOZO_TANTO_LOGIN_ID_2 = oyaProjectDALRIVOInf.KOZO_TANTO_LOGIN_ID_2; // 構造担当者の設定追加
                            bukenDALRIVOInf.KOZO_TANTO_LOGIN_ID_3 = oyaProjectDALRIVOInf.KOZO_TANTO_LOGIN_ID_3;
                            bukenDALRIVOInf.NOBEYUKA_TSUBO = oyaProjectDALRIVOInf.NOBEYUKA_TSUBO;
                            bukenDALRIVOInf.SEKOYUKA_TSUBO = oyaProjectDALRIVOInf.SEKOYUKA_TSUBO;
                            bukenDALRIVOInf.CHIJO_SKO_MENSEKI = oyaProjectDALRIVOInf.CHIJO_SKO_MENSEKI;
                            bukenDALRIVOInf.HOU_SEKO_SA = oyaProjectDALRIVOInf.HOU_SEKO_SA;
                            bukenDALRIVOInf.NINKU_SHOKUIN = oyaProjectDALRIVOInf.NINKU_SHOKUIN;
                            bukenDALRIVOInf.NINKU_HOJO = oyaProjectDALRIVOInf.NINKU_HOJO;
                            bukenDALRIVOInf.NINKU_JIYUNYURYOKU_NM = oyaProjectDALRIVOInf.NINKU_JIYUNYURYOKU_NM;
                            bukenDALRIVOInf.NINKU_JIYUNYURYOKU = oyaProjectDALRIVOInf.NINKU_JIYUNYURYOKU;
                            bukenDALRIVOInf.KISO_FUKASA = oyaProjectDALRIVOInf.KISO_FUKASA;
                            bukenDALRIVOInf.TEKOTSU_IRI_CHIKA_KAI_SU = oyaProjectDALRIVOInf.TEKOTSU_IRI_CHIKA_KAI_SU;
                            bukenDALRIVOInf.TEKOTSU_IRI_CHIJO_KAI_SU = oyaProjectDALRIVOInf.TEKOTSU_IRI_CHIJO_KAI_SU;
                            bukenDALRIVOInf.TEKOTSU_IRI_MENSEKI = oyaProjectDALRIVOInf.TEKOTSU_IRI_MENSEKI;
                            bukenDALRIVOInf.KUI_KUIKO_NM = oyaProjectDALRIVOInf.KUI_KUIKO_NM;
                            bukenDALRIVOInf.KUI_BIKO = oyaProjectDALRIVOInf.KUI_BIKO;
                            // 詳細情報の建物構造別内訳（１）～（３）の追加
                            bukenDALRIVOInf.FL1_YUKA_KEISHIKI = oyaProjectDALRIVOInf.FL1_YUKA_KEISHIKI;
                            bukenDALRIVOInf.SAKAUCHI = oyaProjectDALRIVOInf.SAKAUCHI;
                            bukenDALRIVOInf.MEN_SEISHIN = oyaProjectDALRIVOInf.MEN_SEISHIN;
                            bukenDALRIVOInf.YO_JU_KI = oyaProjectDALRIVOInf.YO_JU_KI;
                            bukenDALRIVOInf.TATEGU_SHIAGE = oyaProjectDALRIVOInf.TATEGU_SHIAGE;
                            bukenDALRIVOInf.NAIBU_YUKA_SHIAGE = oyaProjectDALRIVOInf.NAIBU_YUKA_SHIAGE;
                            bukenDALRIVOInf.NAIBU_KABE_SHIAGE = oyaProjectDALRIVOInf.NAIBU_KABE_SHIAGE;
                            bukenDALRIVOInf.NAIBU_TENJO_SHIAGE = oyaProjectDALRIVOInf.NAIBU_TENJO_SHIAGE;
                            bukenDALRIVOInf.GAIKO_SHIAGE = oyaProjectDALRIVOInf.GAIKO_SHIAGE;
                            bukenDALRIVOInf.TOKUSYU_SETSUBI = oyaProjectDALRIVOInf.TOKUSYU_SETSUBI; // 特殊設備を追加
                            bukenDALRIVOInf.GAIHEKI_MENSEKI = oyaProjectDALRIVOInf.GAIHEKI_MENSEKI; // 伝送出力項目追加
                            bukenDALRIVOInf.GAIHEKI_SHIAGE_RT = oyaProjectDALRIVOInf.GAIHEKI_SHIAGE_RT; // 伝送出力項目追加
                            bukenDALRIVOInf.GAIHEKI_KAIKO_RT = oyaProjectDALRIVOInf.GAIHEKI_KAIKO_RT; // 伝送出力項目追加
                            bukenDALRIVOInf.NAIHEKI_SHIAGE_RT = oyaProjectDALRIVOInf.NAIHEKI_SHIAGE_RT; // 伝送出力項目追加
                            //監理記録簿
                            bukenDALRIVOInf.CREATE_LOGIN_ID = oyaProjectDALRIVOInf.CREATE_LOGIN_ID;
                            bukenDALRIVOInf.CREATE_DT = oyaProjectDALRIVOInf.CREATE_DT;
                            bukenDALRIVOInf.CREATE_PG = oyaProjectDALRIVOInf.CREATE_PG;
                            bukenDALRIVOInf.UPDATE_LOGIN_ID = oyaProjectDALRIVOInf.UPDATE_LOGIN_ID;
                            bukenDALRIVOInf.UPDATE_DT = oyaProjectDALRIVOInf.UPDATE_DT;
                            bukenDALRIVOInf.UPDATE_PG = oyaProjectDALRIVOInf.UPDATE_PG;
                            // The third ISHO_TANTO name and login ID are copied after the audit
                            // fields. The first two pairs are copied earlier, next to the
                            // KOZO_TANTO pairs.
                            bukenDALRIVOInf.ISHO_TANTO_NM_3 = oyaProjectDALRIVOInf.ISHO_TANTO_NM_3;
                            bukenDALRIVOInf.ISHO_TANTO_LOGIN_ID_3 = oyaProjectDALRIVOInf.ISHO_TANTO_LOGIN_ID_3;
                        }
                        break;
                }
            }
            else
            {

                // On this path the child is loaded by childNo, and pjBkKbn again decides the
                // record type. A value other than PROJECT or BUKEN loads nothing and still returns
                // true.
                switch (pjBkKbn)
                {
                    case PJ_BK_KBN.PROJECT:
                        var awaiter2_dt = await getProjectInfAsync(childNo);
                        // A missing PROJECT record returns false before projectInf or its snapshot
                        // is assigned.
                        if (awaiter2_dt == null) return false;
                        projectInf = awaiter2_dt;
                        // The snapshot is taken straight after loading, before anything changes
                        // projectInf, and is stored in its own field next to the working object.
                        projectInfDeepCopy = CommonUtility.DeepCopy(awaiter2_dt);

                        if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.BRINETRO)
                        {
                            var dt = await getProjectDALRIVOInfAsync(childNo);
                            // When the child has no detail row, an empty detail object keyed by
                            // childNo is created and snapshotted the same way. Under BRINETRO,
                            // both projectDALRIVOInf and its snapshot are therefore non-null
                            // whether or not a row existed.
                            if (dt == null)
                            {
                                projectDALRIVOInf = new UdtProjectDALRIVOInf();
                                projectDALRIVOInf.PROJECT_NO = childNo;
                                projectDALRIVOInfDeepCopy = CommonUtility.DeepCopy(projectDALRIVOInf);
                            }
                            else
                            {
                                projectDALRIVOInf = dt;
                                projectDALRIVOInfDeepCopy = CommonUtility.DeepCopy(dt);
                            }
                        }
                        break;
                    case PJ_BK_KBN.BUKEN:
                        var awaiter3_dt = await getBukenInfAsync(childNo);
                        // A missing BUKEN record returns false before bukenInf or its snapshot is
                        // assigned, just as in the PROJECT case.
                        if (awaiter3_dt == null) return false;
                        bukenInf = awaiter3_dt;
                        bukenInfDeepCopy = CommonUtility.DeepCopy(awaiter3_dt);

                        if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.BRINETRO)
                        {
                            // The BUKEN detail is fetched through getBukenInfAsync_Brinetro, not a
                            // DALRIVO-named method. The null case mirrors the PROJECT one: an
                            // empty detail object keyed by BUKEN_NO = childNo, plus its snapshot.
                            var dt = await getBukenInfAsync_Brinetro(childNo);
                            if (dt == null)
                            {
                                bukenDALRIVOInf = new UdtBukenDALRIVOInf();
                                bukenDALRIVOInf.BUKEN_NO = childNo;
                                bukenDALRIVOInfDeepCopy = CommonUtility.DeepCopy(bukenDALRIVOInf);
                            }
                            else
                            {
                                bukenDALRIVOInf = dt;
                                bukenDALRIVOInfDeepCopy = CommonUtility.DeepCopy(dt);
                            }
                        }
                        break;
                }
            }

            // オプションコード 初期値追加
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.ELTABEX && pjBkKbn == PJ_BK_KBN.BUKEN)
            {
                // This step runs after the switch, so on INSERT it writes over values the BUKEN
                // case already set. MITSUMORICODE_TXT takes the parent's PROJECTCODE_TXT.
                // BUKEN_TANTO_LOGIN_ID, BUKEN_TANTO_NM and SHITEN_CD are read from oyaProjectInf
                // again, and it has not changed since the BUKEN case copied them.
                if (newFlg == NEW_FLG.INSERT)
                {
                    bukenInf.MITSUMORICODE_TXT = oyaProjectInf.PROJECTCODE_TXT;
                    bukenInf.BUKEN_TANTO_LOGIN_ID = oyaProjectInf.BUKEN_TANTO_LOGIN_ID;
                    bukenInf.BUKEN_TANTO_NM = oyaProjectInf.BUKEN_TANTO_NM;
                    bukenInf.SHITEN_CD = oyaProjectInf.SHITEN_CD;
                }
                // These fifteen SOKATSU_TOBETSU_YOBI values (ten YOBI1 and five YOBI2) are copied
                // on both INSERT and update. An existing BUKEN record opened under ELTABEX
                // therefore has them replaced by the parent's values after its snapshot was taken,
                // so bukenInf and bukenInfDeepCopy can differ in these fields. With no parentNo
                // they come from the empty parent object.
                bukenInf.SOKATSU_TOBETSU_YOBI1_1 = oyaProjectInf.SOKATSU_TOBETSU_YOBI1_1;
                bukenInf.SOKATSU_TOBETSU_YOBI1_2 = oyaProjectInf.SOKATSU_TOBETSU_YOBI1_2;
                bukenInf.SOKATSU_TOBETSU_YOBI1_3 = oyaProjectInf.SOKATSU_TOBETSU_YOBI1_3;
                bukenInf.SOKATSU_TOBETSU_YOBI1_4 = oyaProjectInf.SOKATSU_TOBETSU_YOBI1_4;
                bukenInf.SOKATSU_TOBETSU_YOBI1_5 = oyaProjectInf.SOKATSU_TOBETSU_YOBI1_5;
                bukenInf.SOKATSU_TOBETSU_YOBI1_6 = oyaProjectInf.SOKATSU_TOBETSU_YOBI1_6;
                bukenInf.SOKATSU_TOBETSU_YOBI1_7 = oyaProjectInf.SOKATSU_TOBETSU_YOBI1_7;
                bukenInf.SOKATSU_TOBETSU_YOBI1_8 = oyaProjectInf.SOKATSU_TOBETSU_YOBI1_8;
                bukenInf.SOKATSU_TOBETSU_YOBI1_9 = oyaProjectInf.SOKATSU_TOBETSU_YOBI1_9;
                bukenInf.SOKATSU_TOBETSU_YOBI1_10 = oyaProjectInf.SOKATSU_TOBETSU_YOBI1_10;
                bukenInf.SOKATSU_TOBETSU_YOBI2_1 = oyaProjectInf.SOKATSU_TOBETSU_YOBI2_1;
                bukenInf.SOKATSU_TOBETSU_YOBI2_2 = oyaProjectInf.SOKATSU_TOBETSU_YOBI2_2;
                bukenInf.SOKATSU_TOBETSU_YOBI2_3 = oyaProjectInf.SOKATSU_TOBETSU_YOBI2_3;
                bukenInf.SOKATSU_TOBETSU_YOBI2_4 = oyaProjectInf.SOKATSU_TOBETSU_YOBI2_4;
                bukenInf.SOKATSU_TOBETSU_YOBI2_5 = oyaProjectInf.SOKATSU_TOBETSU_YOBI2_5;
            }

            // Reaching here means every required fetch succeeded. It is also reached when pjBkKbn
            // matched no case and no child object was assigned.
            return true;
        }
    }
}
