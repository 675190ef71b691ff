/*
 * Sends one of two batch requests for the estimate being edited: a unit-price call (TANKA) or a
 * quantity call (SURYO), chosen by getChangeIkatsuKbn. callIkatsuFunc builds the request, then
 * hands it to the setter for the current _jokenSeteiFunc, which fills it in by ref. It then awaits
 * ChangeTankaIkatsu or ChangeSuryoIkatsu and passes that call's bool back. When nothing is sent,
 * it returns true: the kind is NONE, the setter declines, or the function has no case.
 */
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using K_ESCOMPASS_CLIENT_LIB.Constant;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 割掛条件設定
    /// </summary>
    public partial class E010_WarikakeJokenSetei : KXamRibbonWindow
    {
        /// <summary>
        /// 実行する機能
        /// </summary>
        private enum ChangeIkatsuKbn
        {
            /// <summary>
            /// そのまま
            /// </summary>
            NONE,

            /// <summary>
            /// 単価一括呼出
            /// </summary>
            TANKA,

            /// <summary>
            /// 数量一括呼出
            /// </summary>
            SURYO,
        }

        // No file shows the values of the three kinds below: numbered in order.
        /// <summary>
        /// 単価呼出モード区分
        /// </summary>
        private enum MODEKBN
        {
            /// <summary>建築</summary>
            KENCHIKU = 0,
            /// <summary>住宅</summary>
            JUTAKU = 1,
            /// <summary>DALRIVO改修</summary>
            DALRIVO_ALTERATION = 2,
        }

        /// <summary>
        /// 区分値（偽/真）
        /// </summary>
        private enum KBN
        {
            /// <summary>
            /// Compared as an int against OUT_MOTO_TEI_KBN of the first allocation row when the
            /// mode is chosen.
            /// </summary>
            FALSE = 0,
            TRUE = 1,
        }

        /// <summary>
        /// 対象条件
        /// </summary>
        private enum TAISHO_JOUKEN
        {
            /// <summary>明細全体</summary>
            ENTIRE_MEISAI = 0,
        }

        /// <summary>
        /// 各機能で行う一括単価呼出し/数量呼出し処理を分けるような処理
        /// </summary>
        private async Task<bool> callIkatsuFunc()
        {
            // The unit-price branch returns on every path, so the quantity check below runs only
            // when the kind is not TANKA.
            if (getChangeIkatsuKbn == ChangeIkatsuKbn.TANKA)
            {
                // The target condition is always the whole detail, whichever function follows.
                WsChangeTankaIkatsuPrm changeTankaIkatsuPrm = new WsChangeTankaIkatsuPrm
                {
                    TAISHO_JOUKEN = (int)TAISHO_JOUKEN.ENTIRE_MEISAI,
                };
                // Picks the default mode from the application's option code: with OPTCODE_JUTAKU,
                // ModeKbn becomes 1 (JUTAKU); any other code gives 0 (KENCHIKU).
                if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.OPTCODE_JUTAKU)
                {
                    changeTankaIkatsuPrm.ModeKbn = (int)MODEKBN.JUTAKU;
                }
                else
                {
                    changeTankaIkatsuPrm.ModeKbn = (int)MODEKBN.KENCHIKU;
                }

                // The setter for the function fills the rest of the request, including
                // UdtChangeWarikakePrmList, which the mode check below reads.
                switch (_jokenSeteiFunc)
                {
                    case E010_MitsumoriCommon.JOKEN_SETEI_FUNC.SIMULATION:
                        // Passed by ref, so the setter can replace the request object as well as
                        // fill it.
                        bool simulationResult = setChangeTankaIkatsuPrmForSimulation(ref changeTankaIkatsuPrm);
                        if (!simulationResult)
                        {
                            // A false from the setter ends the call with true and sends no
                            // request.
                            return true;
                        }

                        // The OPTCODE_BRINETRO option may replace the mode set above with
                        // DALRIVO_ALTERATION. For an ordinary estimate number this happens when
                        // the first allocation row has OUT_MOTO_TEI_KBN FALSE; for a dedicated
                        // number, when it is TRUE.
                        if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.BRINETRO)
                        {
                            //オプションコードが「DALRIVO」
                            DALRIVO_common dalrivo = new DALRIVO_common();
                            //専用の見積書番号でなければ
                            if (!dalrivo.IsTeiBuken_DALRIVO(Panel.BukenInfo.MITSUMORICODE_TXT))
                            {
                                //ツール内で登録した通常工事なら
                                if (changeTankaIkatsuPrm.UdtChangeWarikakePrmList.FirstOrDefault().OUT_MOTO_TEI_KBN == (int)KBN.FALSE)
                                {
                                    //各単価呼出にて使用するモードを変更
                                    changeTankaIkatsuPrm.ModeKbn = (int)MODEKBN.DALRIVO_ALTERATION;
                                }
                            }
                            //専用の見積書番号なら
                            else
                            {
                                // Example: option BRINETRO, a dedicated number and a first row
                                // with OUT_MOTO_TEI_KBN 1 give ModeKbn 2, replacing the 0 or 1 set
                                // above.
                                if (changeTankaIkatsuPrm.UdtChangeWarikakePrmList.FirstOrDefault().OUT_MOTO_TEI_KBN == (int)KBN.TRUE)
                                {
                                    //各単価呼出にて使用するモードを変更
                                    changeTankaIkatsuPrm.ModeKbn = (int)MODEKBN.DALRIVO_ALTERATION;
                                }
                            }
                        }
                        // The request is sent after the switch.
                        break;
                    case E010_MitsumoriCommon.JOKEN_SETEI_FUNC.WARIKAKE:
                    // Allocation and subject-allocation share one setter and the same mode rules.
                    case E010_MitsumoriCommon.JOKEN_SETEI_FUNC.KAMOKU_WARIKAKE:
                        bool warikakeResult = setChangeTankaIkatsuPrmForWarikake(ref changeTankaIkatsuPrm);
                        if (!warikakeResult)
                        {
                            // Same as the simulation case: no request, result true.
                            return true;
                        }

                        // Repeats the simulation case's mode check, except that the estimate code
                        // comes from BukenInfo on this window, not Panel.BukenInfo.
                        if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.BRINETRO)
                        {
                            //オプションコードが「DALRIVO」
                            DALRIVO_common dalrivo = new DALRIVO_common();
                            //専用の見積書番号でなければ
                            if (!dalrivo.IsTeiBuken_DALRIVO(BukenInfo.MITSUMORICODE_TXT))
                            {
                                //ツール内で登録した通常工事なら
                                if (changeTankaIkatsuPrm.UdtChangeWarikakePrmList.FirstOrDefault().OUT_MOTO_TEI_KBN == (int)KBN.FALSE)
                                {
                                    //各単価呼出にて使用するモードを変更
                                    changeTankaIkatsuPrm.ModeKbn = (int)MODEKBN.DALRIVO_ALTERATION;
                                }
                            }
                            //専用の見積書番号なら
                            else
                            {
                                // Only the first row of UdtChangeWarikakePrmList decides the mode
                                // for the whole request.
                                if (changeTankaIkatsuPrm.UdtChangeWarikakePrmList.FirstOrDefault().OUT_MOTO_TEI_KBN == (int)KBN.TRUE)
                                {
                                    //各単価呼出にて使用するモードを変更
                                    changeTankaIkatsuPrm.ModeKbn = (int)MODEKBN.DALRIVO_ALTERATION;
                                }
                            }
                        }
                        break;
                    default:
                        // Any other function sends no unit-price request and reports true.
                        return true;
                }

                // The mode is final at this point; the awaited result becomes the method's result.
                bool result = await ChangeTankaIkatsu(changeTankaIkatsuPrm);
                return result;
            }

            if (getChangeIkatsuKbn == ChangeIkatsuKbn.SURYO)
            {
                // The quantity request has no mode or target condition; only the setters fill it.
                var changeSuryoIkatsuPrm = new WsChangeSuryoIkatsuPrm();
                switch (_jokenSeteiFunc)
                {
                    // Unlike the unit-price branch, the quantity branch has no case for
                    // KAMOKU_WARIKAKE, so that function falls to the default.
                    case E010_MitsumoriCommon.JOKEN_SETEI_FUNC.SIMULATION:
                        if (!setChangeSuryoIkatsuPrmForSimulation(ref changeSuryoIkatsuPrm))
                        {
                            // The setter declined, so nothing is sent and the result is true.
                            return true;
                        }
                        break;
                    case E010_MitsumoriCommon.JOKEN_SETEI_FUNC.WARIKAKE:
                        // Passed by ref, like the simulation setter.
                        if (!setChangeSuryoIkatsuPrmForWarikake(ref changeSuryoIkatsuPrm))
                        {
                            return true;
                        }
                        break;
                    default:
                        // Covers KAMOKU_WARIKAKE and any other function: no quantity request,
                        // result true.
                        return true;
                }
                // Sent only when the setter returned true; its bool is the method's result.
                bool result = await ChangeSuryoIkatsu(changeSuryoIkatsuPrm);
                return result;
            }

            // Reached only for NONE or another kind, which sends nothing.
            return true;
        }
    }
}
