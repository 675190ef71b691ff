/*
 * Lets the user pick a project building to import, fetch its data and build user and registration
 * data for the window. The picker is a second instance of this window, opened modally in SELECT
 * mode. Under the BRINETRO edition, a second dialog then asks for a building section, with a "全体"
 * (whole) entry offered first. The choice is packed into a WsCompassBuken request and sent to the
 * matching fetch method. If either dialog is cancelled, or nothing is chosen, the method returns
 * null.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using IG_CLIENT_CUSTOM;
using K_BH_COMMON_LIB.DataObject.UserDataType;
using K_BH_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C010_010_ProjectBuken.xaml の相互作用ロジック
    /// </summary>
    public partial class C010_010_ProjectBuken : KXamRibbonWindow
    {
        private async Task<WsCompassBuken> selectTorikomiProjectBuken()
        {
            C010_010_ProjectBuken bukenWindow = new C010_010_ProjectBuken(C010_010_ProjectBuken.EDIT_FLG.SELECT, true, true, true);
            bukenWindow.ShowDialog();
            if (bukenWindow.DialogResult == false)
            {
                return null;
            }
            if (bukenWindow.SelectBuken == null)
            {
                return null;
            }

            // Only the BRINETRO option edition asks for a building section; every other edition
            // imports the whole project directly.
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.BRINETRO)
            {
                // The section list is keyed by the building number chosen in the first dialog.
                IEnumerable<UdtMstTou> touList = await getSentakuTouInf(bukenWindow.SelectBuken.BUKEN_NO);
                // A null result from the service becomes an empty list, so the whole-building
                // entry below can still be offered.
                List<UdtMstTou> touInfList = touList == null ? new List<UdtMstTou>() : touList.ToList();

                // This entry has an empty TOU_CD and DISP_NO -1, and it is inserted at index 0 so
                // it heads the list. Choosing it sends an empty TOU_CD with the name "全体".
                UdtMstTou zentai = new UdtMstTou();
                zentai.BUKEN_NO = bukenWindow.SelectBuken.BUKEN_NO;
                zentai.TOU_CD = string.Empty;
                zentai.TOU_NM = "全体";
                zentai.DISP_NO = -1;
                touInfList.Insert(0, zentai);

                C010_210_SelectToKbn selectToKbn = new C010_210_SelectToKbn(touInfList);
                selectToKbn.ShowDialog();
                if (selectToKbn.DialogResult == false)
                {
                    return null;
                }
                if (selectToKbn.returnValue == null)
                {
                    return null;
                }

                // Besides the building and project numbers, this request carries the chosen
                // section's name and code.
                WsCompassBuken touBuken = new WsCompassBuken();
                touBuken.TORIKOMI_BUKEN_NO = bukenWindow.SelectBuken.BUKEN_NO;
                touBuken.TORIKOMI_PROJECT_NO = bukenWindow.SelectBuken.PROJECT_NO;
                touBuken.TO_NM = selectToKbn.returnValue.TOU_NM;
                touBuken.TOU_CD = selectToKbn.returnValue.TOU_CD;
                return await getCompassProjectBuken_Brinetro(touBuken);
            }

            // Outside BRINETRO, the request carries only the building and project numbers.
            WsCompassBuken torikomiBuken = new WsCompassBuken();
            torikomiBuken.TORIKOMI_BUKEN_NO = bukenWindow.SelectBuken.BUKEN_NO;
            torikomiBuken.TORIKOMI_PROJECT_NO = bukenWindow.SelectBuken.PROJECT_NO;
            return await getCompassProjectBuken(torikomiBuken);
        }

        private async Task<WsCompassBuken> saiyomikomiProjectBuken()
        {
            // Re-reads through the BRINETRO path using the saiyomikomiCPBuken value held by the
            // window.
            return await getCompassProjectBuken_Brinetro(saiyomikomiCPBuken);
        }

        /// <summary>
        /// When the user list is null, MstUserInf is left unset on the returned object. Otherwise,
        /// only the password, name and login ID are copied for each user.
        /// </summary>
        public virtual async Task<WsUserInfList> setUserInfList()
        {
            WsUserInfList userInfList = new WsUserInfList();
            IEnumerable<UdtReadUserListRet> userList = await getUserListAsync();
            if (userList != null)
            {
                List<UdtReadUserListRet_DALRIVO> mstUserInf = new List<UdtReadUserListRet_DALRIVO>();
                foreach (UdtReadUserListRet user in userList)
                {
                    UdtReadUserListRet_DALRIVO userInf = new UdtReadUserListRet_DALRIVO();
                    userInf.USER_PASS = user.USER_PASS;
                    userInf.USER_NM = user.USER_NM;
                    userInf.LOGIN_ID = user.LOGIN_ID;
                    mstUserInf.Add(userInf);
                }
                userInfList.MstUserInf = mstUserInf;
            }
            return userInfList;
        }

        /// <summary>
        /// Shares getCpTxtTorikomiKyotsu with setGcBukenKyotsuRegistInf and differs only by passing
        /// true.
        /// </summary>
        public virtual async Task<WsCompassBuken> setCpBukenKyotsuRegistInf()
        {
            return await getCpTxtTorikomiKyotsu(true);
        }

        /// <summary>
        /// Same helper as setCpBukenKyotsuRegistInf, called with false.
        /// </summary>
        public virtual async Task<WsCompassBuken> setGcBukenKyotsuRegistInf()
        {
            return await getCpTxtTorikomiKyotsu(false);
        }
    }
}
