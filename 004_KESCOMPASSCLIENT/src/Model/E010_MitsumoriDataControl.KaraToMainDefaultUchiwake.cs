/*
 * Fills in defaults on one estimate breakdown record in place: a header (UchiwakeInf) and its
 * detail rows. It runs the shared default setters and sets missing rates to 1. It then resolves
 * unit and classification codes and names from each other, and takes missing classification codes
 * from a parent breakdown. The header is handled before the details, because each detail default
 * call is given the header. During the detail loop the calculator's SuspendTankaSet flag may be
 * raised, and a finally block resets it. Under one system and option setting, KARI rows then copy
 * unit or remark values from their matching TEI rows.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Controls;

using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using System.Windows.Media.Animation;
using System.Data.SqlClient;
using K_ESCOMPASS_CLIENT_LIB.Constant;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class E010_MitsumoriDataControl
    {
        #region ””’PŠÖ˜A

        /// <summary>
        /// ””‚È‚ÇŠî–{‚ÌÝ’èÀ‚ðAŒÇ‰¿“™‚É‚à‚¢‚ê‚éB
        /// </summary>
        public void SetKaraToMainDefault(DObjUchiwakeRec rec)
        {
            // The header is changed in place, so every update below is visible through rec.
            var truUchiInf = rec.UchiwakeInf;

            // Shared defaults run first, so the null checks below only fill fields this call left
            // empty.
            SetDefaultUchiwakeInf(truUchiInf);
            
            //Š®¬”Í—l’èXV
            if (truUchiInf.ROMU_TANKA_RT == null)
            {
                // Only a null rate becomes 1; an existing value, including 0, is kept.
                truUchiInf.ROMU_TANKA_RT = 1;
            }

            #region ’PˆÊŒ©‘‚«‚Ì‰¼“‚è‚ðÝ’è‚µ‚È‚¨‚·

            // The lookup runs only when a unit name exists without a code; if it finds nothing,
            // both fields stay unchanged.
            if (truUchiInf.KIJUN_SU_TANI_NM != null && truUchiInf.KIJUN_SU_TANI_CD == null)
            {
                var MstTani = MitsumoriCalc.GetTaniByName(truUchiInf.KIJUN_SU_TANI_NM);
                if (MstTani != null)
                {
                    truUchiInf.KIJUN_SU_TANI_CD = MstTani.TANI_CD;
                    // The name is overwritten with the master's name, so name and code come from
                    // the same master entry.
                    truUchiInf.KIJUN_SU_TANI_NM = MstTani.TANI_NM; // ¹°ÄÞÀŒÂ”FÌß–ˆ‚É‚’PˆÊ–¼Ì‚ðƒZƒbƒg‚·‚é
                }
            }

            #endregion

            #region ‰È–ÚŽ©“®’è‚ß

            // There are four cases: a name alone gives the code, and a code alone is padded and
            // then gives the name. If both are set, nothing changes. If both are null, the code is
            // taken from the parent breakdown.
            if (truUchiInf.SAIMOKU_NM != null || truUchiInf.SAIMOKU_CD != null)
            {
                if (truUchiInf.SAIMOKU_NM != null && truUchiInf.SAIMOKU_CD == null)
                    Panel.MitsumoriCalc.SetSaimokuCodeFromName(truUchiInf);
                else if (truUchiInf.SAIMOKU_NM == null && truUchiInf.SAIMOKU_CD != null)
                {
                    // Under the BC option the code is padded with trailing spaces, otherwise with
                    // leading zeros, e.g. "12" becomes "12  " or "0012"; a code already four or
                    // more characters long is not shortened.
                    if ((App.Current.OptionCode == ClientConstant.OPT_CODE.BC))
                    {
                        truUchiInf.SAIMOKU_CD = truUchiInf.SAIMOKU_CD.PadRight(4, ' ');
                    }
                    else
                    {
                        truUchiInf.SAIMOKU_CD = truUchiInf.SAIMOKU_CD.PadLeft(4, '0');
                    }
                    Panel.MitsumoriCalc.SetSaimokuNameFromCode(truUchiInf);
                }
            }
            else // NM,CD‚Æ‚à‚ÉNULL‚Ìê‡A‰Æ‚ª‚ ‚ê‚Î‘O‚ÌŒ‡À‚©‚ç‚»‚Ì‰È–Ú‚ðŽæ‚é
            {
                if (truUchiInf.OYA_UCHIWAKE_NO != null)
                {
                    // The parent is the first entry in OyaUchiwakeList that is not marked "D" and
                    // whose UCHIWAKE_NO and BUKEN_NO match this record's parent number and
                    // BUKEN_NO.
                    var prev1stUchi =
                        UchiwakeData.OyaUchiwakeList.Where(A => A.UPDATE_CD != "D"
                                                     && A.UCHIWAKE_NO == truUchiInf.OYA_UCHIWAKE_NO
                                                     && A.BUKEN_NO == truUchiInf.BUKEN_NO)
                        .FirstOrDefault();
                    if (prev1stUchi != null)
                    {
                        truUchiInf.SAIMOKU_CD = prev1stUchi.SAIMOKU_CD;
                    }
                }
                // The name lookup runs even when no parent matched, in which case the code is
                // still null.
                Panel.MitsumoriCalc.SetSaimokuNameFromCode(truUchiInf);
            }

            // The same four-case resolution is repeated for KAMOKU, independently of the SAIMOKU
            // result.
            if (truUchiInf.KAMOKU_NM != null || truUchiInf.KAMOKU_CD != null)
            {
                if (truUchiInf.KAMOKU_NM != null && truUchiInf.KAMOKU_CD == null)
                    Panel.MitsumoriCalc.SetKamokuCodeFromName(truUchiInf);
                else if (truUchiInf.KAMOKU_NM == null && truUchiInf.KAMOKU_CD != null)
                {
                    if ((App.Current.OptionCode == ClientConstant.OPT_CODE.BC))
                    {
                        truUchiInf.KAMOKU_CD = truUchiInf.KAMOKU_CD.PadRight(4, ' ');
                    }
                    else
                    {
                        truUchiInf.KAMOKU_CD = truUchiInf.KAMOKU_CD.PadLeft(4, '0');
                    }
                    Panel.MitsumoriCalc.SetKamokuNameFromCode(truUchiInf);
                }
            }
            else // NM,CD‚Æ‚à‚ÉNULL‚Ìê‡A‰Æ‚ª‚ ‚ê‚Î‘O‚ÌŒ‡À‚©‚ç‚»‚Ì‰È–Ú‚ðŽæ‚é
            {
                if (truUchiInf.OYA_UCHIWAKE_NO != null)
                {
                    // Each of the three classification levels runs its own parent query, so each
                    // can find a different match only if the list changes between them.
                    var prev1stUchi =
                        UchiwakeData.OyaUchiwakeList.Where(A => A.UPDATE_CD != "D"
                                                     && A.UCHIWAKE_NO == truUchiInf.OYA_UCHIWAKE_NO
                                                     && A.BUKEN_NO == truUchiInf.BUKEN_NO)
                        .FirstOrDefault();
                    if (prev1stUchi != null)
                    {
                        truUchiInf.KAMOKU_CD = prev1stUchi.KAMOKU_CD;
                    }
                }
                Panel.MitsumoriCalc.SetKamokuNameFromCode(truUchiInf);
            }

            // SHUMOKU codes use a width of 2: under BC "5" becomes "5 ", otherwise "05".
            if (truUchiInf.SHUMOKU_NM != null || truUchiInf.SHUMOKU_CD != null)
            {
                if (truUchiInf.SHUMOKU_NM != null && truUchiInf.SHUMOKU_CD == null)
                    Panel.MitsumoriCalc.SetShumokuCodeFromName(truUchiInf);
                else if (truUchiInf.SHUMOKU_NM == null && truUchiInf.SHUMOKU_CD != null)
                {
                    if ((App.Current.OptionCode == ClientConstant.OPT_CODE.BC))
                    {
                        truUchiInf.SHUMOKU_CD = truUchiInf.SHUMOKU_CD.PadRight(2, ' ');
                    }
                    else
                    {
                        truUchiInf.SHUMOKU_CD = truUchiInf.SHUMOKU_CD.PadLeft(2, '0');
                    }
                    Panel.MitsumoriCalc.SetShumokuNameFromCode(truUchiInf);
                }
            }
            else // NM,CD‚Æ‚à‚ÉNULL‚Ìê‡A‰Æ‚ª‚ ‚ê‚Î‘O‚ÌŒ‡À‚©‚ç‚»‚Ì‰È–Ú‚ðŽæ‚é
            {
                if (truUchiInf.OYA_UCHIWAKE_NO != null)
                {
                    var prev1stUchi =
                        UchiwakeData.OyaUchiwakeList.Where(A => A.UPDATE_CD != "D"
                                                     && A.UCHIWAKE_NO == truUchiInf.OYA_UCHIWAKE_NO
                                                     && A.BUKEN_NO == truUchiInf.BUKEN_NO)
                        .FirstOrDefault();
                    if (prev1stUchi != null)
                    {
                        truUchiInf.SHUMOKU_CD = prev1stUchi.SHUMOKU_CD;
                    }
                }
                // Like the other levels, this name lookup also runs when no parent code was
                // copied.
                Panel.MitsumoriCalc.SetShumokuNameFromCode(truUchiInf);
            }

            #endregion

            #region Œ³’è‚̃Zƒbƒgˆ—

            // The try/finally ensures SuspendTankaSet is reset to false even if a detail default
            // call throws.
            try
            {
                // •„‘®•Šƒ‰ƒi‚Ìê‡A’PŒ³‚¨‚æ‚Ñ’PŒ³’P‰¿‚Ìƒ†[ƒU[“ü—Í‚ðl—¶‚·‚é‚½‚ßA
                // Œ³—¿‚Ìƒf[ƒ^ì¬Žž‚É’P‰¿‚ðŒ‹‡‚³‚¹‚È‚¢
                if (
                        truUchiInf.UCHIWAKE_ZOKUSEI_KBN == (int)InputTable.UchiwakeTyp.HEIGIN
                     || truUchiInf.UCHIWAKE_ZOKUSEI_KBN == (int)InputTable.UchiwakeTyp.RENDOARI
                    )
                {
                    // The flag is raised only for HEIGIN and RENDOARI and stays raised for the
                    // whole detail loop.
                    Panel.MitsumoriCalc.SuspendTankaSet = true;
                }

                foreach (var truUchiDetail in rec.UchiwakeDetail)
                {
                    // The header is passed in so the detail defaults can read header values set
                    // above.
                    SetDefaultUchiwakeDetail(rec.UchiwakeInf, truUchiDetail);

                    //Š®¬”Í—l’èXV
                    if (
                          truUchiInf.UCHIWAKE_ZOKUSEI_KBN != (int)InputTable.UchiwakeTyp.CHINTAI
                     && truUchiInf.UCHIWAKE_ZOKUSEI_KBN != (int)InputTable.UchiwakeTyp.YOBAKO
                     && truUchiInf.UCHIWAKE_ZOKUSEI_KBN != (int)InputTable.UchiwakeTyp.HEIGIN
                     && truUchiInf.UCHIWAKE_ZOKUSEI_KBN != (int)InputTable.UchiwakeTyp.RENDOARI
                     && truUchiInf.SHOHIZEI_FLG != true
                     )
                    {
                        // A quantity of 1 is supplied only for types other than CHINTAI, YOBAKO,
                        // HEIGIN and RENDOARI, and only when SHOHIZEI_FLG is not true; a null flag
                        // counts as not true.
                        if (truUchiDetail.UCHIWAKE_SU == null)
                            truUchiDetail.UCHIWAKE_SU = 1;
                    }

                    // Unlike the quantity, both rates default to 1 for every breakdown type.
                    if (truUchiDetail.UCHIWAKE_SU_RT == null)
                    {
                        truUchiDetail.UCHIWAKE_SU_RT = 1;
                    }
                    if (truUchiDetail.UCHIWAKE_TN_RT == null)
                    {
                        truUchiDetail.UCHIWAKE_TN_RT = 1;
                    }
                }
            }
            finally
            {
                // •’‚Å—˜—p‚µ‚½ê‡AØ‚éB
                Panel.MitsumoriCalc.SuspendTankaSet = false;
            }

            #region ’PˆÊ–¼Ì‚Æ“Š‰ñ”’PˆÊŒ©Ï‚Ì‚’P‰¿‚Æ‚ÌòŒž‚ðåŠÖ‚É

            // •’‚Ìò‚
            if (
                    App.Current.SystemType == ClientConstant.SYSTEM_TYPE.OP
                &&  App.Current.OptionCode == ClientConstant.OPT_CODE.BC
                &&  Panel.Win.MitViewModel.IsTaniRendo == true // ’PˆÊ
                )
            {
                // ŒðŠ·—p
                // ’PŒ³‚Ì’PˆÊ‚É‚’P‰¿—§‚Ä‚Å’PˆÊ‚Ì‚’PˆÊ‚É‚·‚é

                IEnumerable<UdtIOUchiwakeDetail> motoGroup = rec.UchiwakeDetail.Where(A => A.MOTO_TEI_KBN == (int)ClientConstant.MOTO_TYPE.TEI);

                // This runs only when the system is OP, the option is BC and IsTaniRendo is true;
                // each TEI row pushes its unit to the KARI rows with the same KARI_UCHIWAKE_NO.
                foreach (var teiItem in motoGroup)
                {
                    // ‚ ‚Á‚½‚ç
                    var kariItems =
                        rec.UchiwakeDetail.Where(A => A.MOTO_TEI_KBN == (int)ClientConstant.MOTO_TYPE.KARI
                                                    && A.KARI_UCHIWAKE_NO == teiItem.KARI_UCHIWAKE_NO);

                    // If several TEI rows share a KARI_UCHIWAKE_NO, the last one enumerated
                    // decides the KARI rows' unit.
                    foreach (var kariItem in kariItems)
                    {
                        // Name and code are copied together, so each KARI row keeps a matching
                        // pair.
                        kariItem.TANI_NM = teiItem.TANI_NM;
                        kariItem.TANI_CD = teiItem.TANI_CD;
                    }
                }
            }


            // •’”õlò‚
            if (
                    App.Current.SystemType == ClientConstant.SYSTEM_TYPE.OP
                && App.Current.OptionCode == ClientConstant.OPT_CODE.BC
                && Panel.Win.MitViewModel.IsBikoRendo == true // ”õl
                ) 
            {
                // ŒðŠ·—p
                // ’PŒ³‚Ì”õl‚É‚’P‰¿—§‚Ä‚Å”õl‚Ì‚’PˆÊ‚É‚·‚é

                IEnumerable<UdtIOUchiwakeDetail> motoGroup = rec.UchiwakeDetail.Where(A => A.MOTO_TEI_KBN == (int)ClientConstant.MOTO_TYPE.TEI);

                // This remark pass is separate from the unit pass and runs after it, so both can
                // apply to the same KARI rows.
                foreach (var teiItem in motoGroup)
                {
                    // ‚ ‚Á‚½‚ç
                    var kariItems =
                        rec.UchiwakeDetail.Where(A => A.MOTO_TEI_KBN == (int)ClientConstant.MOTO_TYPE.KARI
                                                    && A.KARI_UCHIWAKE_NO == teiItem.KARI_UCHIWAKE_NO);

                    foreach (var kariItem in kariItems)
                    {
                        // The TEI remark overwrites the KARI remark even when the TEI remark is
                        // null.
                        kariItem.UCHIWAKE_BIKO = teiItem.UCHIWAKE_BIKO;
                    }
                }
            }

            #endregion

            #endregion
        }

        #endregion

    }
}
