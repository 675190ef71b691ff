/*
 * Resets a new analysis master record to blank defaults and then connects it to the screen's
 * change handler, as one part of the partial master-maintenance screen class. initializeNewObject
 * writes one fixed value into each field it touches: text fields get string.Empty, AUTO_FLG
 * switches get false, and KEI_KBN, BUNDAI_KBN and BUNSYO_KBN get null. The fields are a header of
 * codes and names followed by thirteen item groups with a repeated layout: four SAIMOKU, four
 * SYOSAI and five PARAM. The handler mstBunseki_PropertyChanged is attached only after every
 * default has been written.
 */
namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    ///     分析マスタメンテナンス画面
    /// </summary>
    public partial class K0C0_018_BunsekiMaster : K0C0_000_BaseC_MasterMaintenance
    {

        /// <summary>
        ///     新しいオブジェクトを初期化
        /// </summary>
        /// <param name="newItem">対象オブジェクト</param>
        /// <param name="updateCd">更新者CD</param>
        private void initializeNewObject(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtBunsekiMst newItem, string updateCd = null)
        {
            // The header codes and names start as string.Empty rather than null, so code that
            // reads them after this call gets an empty, non-null string.
            newItem.SHUMOKU_CD = string.Empty;
            newItem.KAMOKU_CD = string.Empty;
            newItem.KAMOKU_NM = string.Empty;
            newItem.SAIMOKU_CD = string.Empty;
            newItem.SAIMOKU_NM = string.Empty;
            // Each item group is cleared in the same order: AUTO_FLG off, then NM, the RT_F and
            // RT_T pair, KEI_KBN, and the five names TANI01_NM to TANI05_NM.
            newItem.SAIMOKU_01_AUTO_FLG = false;
            newItem.SAIMOKU_01_NM = string.Empty;
            newItem.SAIMOKU_01_RT_F = string.Empty;
            newItem.SAIMOKU_01_RT_T = string.Empty;
            // KEI_KBN is set to null rather than to an empty string, so it holds no value at all;
            // within a SAIMOKU group it is the only field cleared this way.
            newItem.SAIMOKU_01_KEI_KBN = null;
            newItem.SAIMOKU_01_TANI01_NM = string.Empty;
            newItem.SAIMOKU_01_TANI02_NM = string.Empty;
            newItem.SAIMOKU_01_TANI03_NM = string.Empty;
            newItem.SAIMOKU_01_TANI04_NM = string.Empty;
            newItem.SAIMOKU_01_TANI05_NM = string.Empty;
            // The second SAIMOKU group is cleared the same way as the first. Nothing here loops
            // over the groups, so a field added to the layout needs its own line in every group.
            newItem.SAIMOKU_02_AUTO_FLG = false;
            newItem.SAIMOKU_02_NM = string.Empty;
            newItem.SAIMOKU_02_RT_F = string.Empty;
            newItem.SAIMOKU_02_RT_T = string.Empty;
            newItem.SAIMOKU_02_KEI_KBN = null;
            newItem.SAIMOKU_02_TANI01_NM = string.Empty;
            newItem.SAIMOKU_02_TANI02_NM = string.Empty;
            newItem.SAIMOKU_02_TANI03_NM = string.Empty;
            newItem.SAIMOKU_02_TANI04_NM = string.Empty;
            newItem.SAIMOKU_02_TANI05_NM = string.Empty;
            // The third SAIMOKU group follows the same ten-field pattern.
            newItem.SAIMOKU_03_AUTO_FLG = false;
            newItem.SAIMOKU_03_NM = string.Empty;
            newItem.SAIMOKU_03_RT_F = string.Empty;
            newItem.SAIMOKU_03_RT_T = string.Empty;
            newItem.SAIMOKU_03_KEI_KBN = null;
            newItem.SAIMOKU_03_TANI01_NM = string.Empty;
            newItem.SAIMOKU_03_TANI02_NM = string.Empty;
            newItem.SAIMOKU_03_TANI03_NM = string.Empty;
            newItem.SAIMOKU_03_TANI04_NM = string.Empty;
            newItem.SAIMOKU_03_TANI05_NM = string.Empty;
            // The fourth and last SAIMOKU group; SAIMOKU numbering stops at 04.
            newItem.SAIMOKU_04_AUTO_FLG = false;
            newItem.SAIMOKU_04_NM = string.Empty;
            newItem.SAIMOKU_04_RT_F = string.Empty;
            newItem.SAIMOKU_04_RT_T = string.Empty;
            newItem.SAIMOKU_04_KEI_KBN = null;
            newItem.SAIMOKU_04_TANI01_NM = string.Empty;
            newItem.SAIMOKU_04_TANI02_NM = string.Empty;
            newItem.SAIMOKU_04_TANI03_NM = string.Empty;
            newItem.SAIMOKU_04_TANI04_NM = string.Empty;
            newItem.SAIMOKU_04_TANI05_NM = string.Empty;
            // The SYOSAI groups repeat the SAIMOKU pattern and add BUNDAI_KBN and BUNSYO_KBN at
            // the end of each group.
            newItem.SYOSAI_01_AUTO_FLG = false;
            newItem.SYOSAI_01_NM = string.Empty;
            newItem.SYOSAI_01_RT_F = string.Empty;
            newItem.SYOSAI_01_RT_T = string.Empty;
            newItem.SYOSAI_01_KEI_KBN = null;
            newItem.SYOSAI_01_TANI01_NM = string.Empty;
            newItem.SYOSAI_01_TANI02_NM = string.Empty;
            newItem.SYOSAI_01_TANI03_NM = string.Empty;
            newItem.SYOSAI_01_TANI04_NM = string.Empty;
            newItem.SYOSAI_01_TANI05_NM = string.Empty;
            // BUNDAI_KBN and BUNSYO_KBN are nulled like KEI_KBN, which brings each SYOSAI group to
            // twelve cleared fields against ten for a SAIMOKU group.
            newItem.SYOSAI_01_BUNDAI_KBN = null;
            newItem.SYOSAI_01_BUNSYO_KBN = null;
            newItem.SYOSAI_02_AUTO_FLG = false;
            newItem.SYOSAI_02_NM = string.Empty;
            newItem.SYOSAI_02_RT_F = string.Empty;
            newItem.SYOSAI_02_RT_T = string.Empty;
            newItem.SYOSAI_02_KEI_KBN = null;
            newItem.SYOSAI_02_TANI01_NM = string.Empty;
            newItem.SYOSAI_02_TANI02_NM = string.Empty;
            newItem.SYOSAI_02_TANI03_NM = string.Empty;
            newItem.SYOSAI_02_TANI04_NM = string.Empty;
            newItem.SYOSAI_02_TANI05_NM = string.Empty;
            newItem.SYOSAI_02_BUNDAI_KBN = null;
            newItem.SYOSAI_02_BUNSYO_KBN = null;
            // The third SYOSAI group uses the same twelve-field layout.
            newItem.SYOSAI_03_AUTO_FLG = false;
            newItem.SYOSAI_03_NM = string.Empty;
            newItem.SYOSAI_03_RT_F = string.Empty;
            newItem.SYOSAI_03_RT_T = string.Empty;
            newItem.SYOSAI_03_KEI_KBN = null;
            newItem.SYOSAI_03_TANI01_NM = string.Empty;
            newItem.SYOSAI_03_TANI02_NM = string.Empty;
            newItem.SYOSAI_03_TANI03_NM = string.Empty;
            newItem.SYOSAI_03_TANI04_NM = string.Empty;
            newItem.SYOSAI_03_TANI05_NM = string.Empty;
            newItem.SYOSAI_03_BUNDAI_KBN = null;
            newItem.SYOSAI_03_BUNSYO_KBN = null;
            // The fourth and last SYOSAI group.
            newItem.SYOSAI_04_AUTO_FLG = false;
            newItem.SYOSAI_04_NM = string.Empty;
            newItem.SYOSAI_04_RT_F = string.Empty;
            newItem.SYOSAI_04_RT_T = string.Empty;
            newItem.SYOSAI_04_KEI_KBN = null;
            newItem.SYOSAI_04_TANI01_NM = string.Empty;
            newItem.SYOSAI_04_TANI02_NM = string.Empty;
            newItem.SYOSAI_04_TANI03_NM = string.Empty;
            newItem.SYOSAI_04_TANI04_NM = string.Empty;
            newItem.SYOSAI_04_TANI05_NM = string.Empty;
            newItem.SYOSAI_04_BUNDAI_KBN = null;
            newItem.SYOSAI_04_BUNSYO_KBN = null;
            // The PARAM groups share the twelve-field SYOSAI layout, including the two extra KBN
            // fields, but there are five of them, PARAM_01 to PARAM_05.
            newItem.PARAM_01_AUTO_FLG = false;
            newItem.PARAM_01_NM = string.Empty;
            newItem.PARAM_01_RT_F = string.Empty;
            newItem.PARAM_01_RT_T = string.Empty;
            newItem.PARAM_01_KEI_KBN = null;
            newItem.PARAM_01_TANI01_NM = string.Empty;
            newItem.PARAM_01_TANI02_NM = string.Empty;
            newItem.PARAM_01_TANI03_NM = string.Empty;
            newItem.PARAM_01_TANI04_NM = string.Empty;
            newItem.PARAM_01_TANI05_NM = string.Empty;
            newItem.PARAM_01_BUNDAI_KBN = null;
            newItem.PARAM_01_BUNSYO_KBN = null;
            // The second PARAM group, cleared the same way as PARAM_01.
            newItem.PARAM_02_AUTO_FLG = false;
            newItem.PARAM_02_NM = string.Empty;
            newItem.PARAM_02_RT_F = string.Empty;
            newItem.PARAM_02_RT_T = string.Empty;
            newItem.PARAM_02_KEI_KBN = null;
            newItem.PARAM_02_TANI01_NM = string.Empty;
            newItem.PARAM_02_TANI02_NM = string.Empty;
            newItem.PARAM_02_TANI03_NM = string.Empty;
            newItem.PARAM_02_TANI04_NM = string.Empty;
            newItem.PARAM_02_TANI05_NM = string.Empty;
            newItem.PARAM_02_BUNDAI_KBN = null;
            newItem.PARAM_02_BUNSYO_KBN = null;
            // The third PARAM group.
            newItem.PARAM_03_AUTO_FLG = false;
            newItem.PARAM_03_NM = string.Empty;
            newItem.PARAM_03_RT_F = string.Empty;
            newItem.PARAM_03_RT_T = string.Empty;
            newItem.PARAM_03_KEI_KBN = null;
            newItem.PARAM_03_TANI01_NM = string.Empty;
            newItem.PARAM_03_TANI02_NM = string.Empty;
            newItem.PARAM_03_TANI03_NM = string.Empty;
            newItem.PARAM_03_TANI04_NM = string.Empty;
            newItem.PARAM_03_TANI05_NM = string.Empty;
            newItem.PARAM_03_BUNDAI_KBN = null;
            newItem.PARAM_03_BUNSYO_KBN = null;
            // The fourth PARAM group.
            newItem.PARAM_04_AUTO_FLG = false;
            newItem.PARAM_04_NM = string.Empty;
            newItem.PARAM_04_RT_F = string.Empty;
            newItem.PARAM_04_RT_T = string.Empty;
            newItem.PARAM_04_KEI_KBN = null;
            newItem.PARAM_04_TANI01_NM = string.Empty;
            newItem.PARAM_04_TANI02_NM = string.Empty;
            newItem.PARAM_04_TANI03_NM = string.Empty;
            newItem.PARAM_04_TANI04_NM = string.Empty;
            newItem.PARAM_04_TANI05_NM = string.Empty;
            newItem.PARAM_04_BUNDAI_KBN = null;
            newItem.PARAM_04_BUNSYO_KBN = null;
            // The fifth PARAM group is the last item group. Counting the header, the method writes
            // 5 + 4×10 + 4×12 + 5×12 = 153 field values before the event subscription.
            newItem.PARAM_05_AUTO_FLG = false;
            newItem.PARAM_05_NM = string.Empty;
            newItem.PARAM_05_RT_F = string.Empty;
            newItem.PARAM_05_RT_T = string.Empty;
            newItem.PARAM_05_KEI_KBN = null;
            newItem.PARAM_05_TANI01_NM = string.Empty;
            newItem.PARAM_05_TANI02_NM = string.Empty;
            newItem.PARAM_05_TANI03_NM = string.Empty;
            newItem.PARAM_05_TANI04_NM = string.Empty;
            newItem.PARAM_05_TANI05_NM = string.Empty;
            newItem.PARAM_05_BUNDAI_KBN = null;
            // This is the final reset. The PropertyChanged subscription comes after it, so none of
            // the assignments above is reported through the subscription this method adds, and
            // later edits to the record can reach mstBunseki_PropertyChanged.
            newItem.PARAM_05_BUNSYO_KBN = null;
            ((SYMETEC_COMMON_LIB.DataObject.Base.KViewModelBase)newItem).PropertyChanged +=
                mstBunseki_PropertyChanged;
        }
    }
}
