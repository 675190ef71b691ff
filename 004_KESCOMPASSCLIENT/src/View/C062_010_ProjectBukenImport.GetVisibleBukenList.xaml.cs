/*
 * Checks imported property rows for duplicate property names and lets the user cancel the import.
 * checkBuken sends the rows that have a BUKEN_NO to the CheckDuplicateBukenNm service and also
 * groups them locally by joined name. When either check finds duplicates, the server's hits are
 * filtered through getVisibleBukenList and all names are listed in an OK/Cancel warning.
 * getVisibleBukenList walks the project tree and drops hits that sit under another branch's
 * project.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using IG_CLIENT_CUSTOM;
using Infragistics.Windows.Controls;
using Infragistics.Windows.Ribbon;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using BRATEFEN.Utility;
using Microsoft.Win32;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Documents;
using System.Windows.Threading;

using System.Windows.Media.Animation;
using System.Net.Http;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class C062_010_ProjectBukenImport : KXamRibbonWindow
    {
        /// <summary>
        /// Returns true only when duplicates were shown and the user picked anything but OK. Every
        /// other path returns false, including an NG server status.
        /// </summary>
        async Task<Boolean> checkBuken(IEnumerable<UdtIOProjectBukenInf> projectBuken)
        {
            // Each copy has BUKEN_NO cleared. The query is lazy, so the request and the local
            // grouping each enumerate it again.
            var bukenList = projectBuken.Where(x => x.BUKEN_NO != null).Select(x => new UdtBukenInf(x)
            {
                BUKEN_NO = null
            });
            //▼DBに重複が無いかチェック
            EsHttpClient esClient = EsHttpClient.Instance;
            var clientResHttp = await esClient.SendRequestAsync<IEnumerable<UdtBukenInf>>(this, "C030_BukenUpdate.svc/CheckDuplicateBukenNm", bukenList);

            var clientResStr = ServiceUtility.GetStatus(clientResHttp);
            var clientResJson = ServiceUtility.GetResponseObject<IEnumerable<UdtIOProjectBukenInf>>(clientResHttp);

            // Enum.Parse throws if the status text is not a member name of
            // C030_CHECK_DUPLICATE_BUKEN_NM.
            var serverStatus = (ServiceStatusConstant.C030_CHECK_DUPLICATE_BUKEN_NM)Enum.Parse(typeof(ServiceStatusConstant.C030_CHECK_DUPLICATE_BUKEN_NM), clientResStr);
            if (serverStatus == ServiceStatusConstant.C030_CHECK_DUPLICATE_BUKEN_NM.NG) return false;
            //▲DBに重複が無いかチェック

            //▼EXELで重複が無いかチェック
            var wrkBukenListGroup = bukenList.GroupBy(x => new { Name = x.BUKEN_NM_1 + x.BUKEN_NM_2 }).Where(x => x.Count() > 1);
            // Takes every member of each group whose joined name (BUKEN_NM_1 "X" plus BUKEN_NM_2
            // "Y" gives "XY") occurs more than once in the file.
            var checkData = wrkBukenListGroup.SelectMany(x => x).Select(x => new UdtIOProjectBukenInf(x));
            if ((clientResJson != null && clientResJson.Any()) || (checkData != null && checkData.Any()))
            {
                var flg = false;
                String messageCnt = System.Environment.NewLine + System.Environment.NewLine;

                // Only server hits pass the visibility filter, and a null server result counts as
                // empty.
                var visibleBukenList = checkData.Concat(await getVisibleBukenList(clientResJson ?? Enumerable.Empty<UdtIOProjectBukenInf>()));
                // Grouping lists each name once, so three rows named "XY" add a single line to the
                // message.
                var gl = visibleBukenList.GroupBy(x => new { Name = x.BUKEN_NM_1 + x.BUKEN_NM_2 });
                foreach (var g in gl)
                {
                    messageCnt += g.Key.Name + Environment.NewLine;
                    flg = true;
                }
                if (flg)
                {
                    var result = MessageBox.Show(string.Format(Message.IC030_009, CaptionChangeUtility.PJ_BUKEN_txt_Buken) + messageCnt,
                        Display.DLG_QUESTION, MessageBoxButton.OKCancel, MessageBoxImage.Warning);
                    if (result != MessageBoxResult.OK) return true;
                }
            }
            //▲EXELで重複が無いかチェック

            return false;
        }

        async Task<IEnumerable<UdtIOProjectBukenInf>> getVisibleBukenList(IEnumerable<UdtIOProjectBukenInf> bukenList)
        {
            var projectList = await getProjectBukenList();
            var shiten = ((App)Application.Current).loginInfo.shitenCode;
            // With no branch code on the login, every hit stays visible.
            if (string.IsNullOrEmpty(shiten))
            {
                return bukenList;
            }
            // Removals go to this copy so the foreach over bukenList is not altered while it runs.
            var wrkBukenList = bukenList.ToList();
            foreach (var wrk in bukenList)
            {
                UdtIOProjectBukenInf treeProject = null;
                var canView = false;

                // Gathers the rows that are hidden together if this hit turns out to sit under
                // another branch.
                var wrkBukenList2 = new List<UdtIOProjectBukenInf>();
                if (wrk.BUKEN_NO != null)
                {
                    var parentPj = projectList.FirstOrDefault(x => x.PROJECT_NO == wrk.PROJECT_NO);
                    treeProject = projectList.FirstOrDefault(x => x.PROJECT_NO == parentPj.OYA_PROJECT_NO);
                    wrkBukenList2.Add(wrk);
                    wrkBukenList2.Add(bukenList.FirstOrDefault(x => x.PROJECT_NO == wrk.PROJECT_NO));
                }
                if (wrk.OYA_BUKEN_FLG == true)
                {
                    wrkBukenList2.Add(wrk);
                    treeProject = projectList.FirstOrDefault(x => x.PROJECT_NO == wrk.OYA_PROJECT_NO);
                }
                // ?? true also matches null. When the flag is true, both blocks run and this one
                // sets the last value, so the walk starts at the row's own project.
                if (wrk.OYA_BUKEN_FLG ?? true)
                {
                    wrkBukenList2.Add(wrk);
                    treeProject = projectList.FirstOrDefault(x => x.PROJECT_NO == wrk.PROJECT_NO);
                }

                // Climbs through OYA_PROJECT_NO. Projects with no SHITEN_CD are passed, the
                // login's branch stops the walk, and any other branch marks the chain. Example: P3
                // (no code) → P2 ("B") → P1 ("A") with login "A": P3 is passed, P2 sets canView,
                // and P1 breaks.
                while (treeProject != null)
                {
                    if (string.IsNullOrEmpty(treeProject.SHITEN_CD))
                    {
                        wrkBukenList2.Add(bukenList.FirstOrDefault(x => x.PROJECT_NO == treeProject.PROJECT_NO));
                        treeProject = projectList.FirstOrDefault(x => x.PROJECT_NO == treeProject.OYA_PROJECT_NO);
                        continue;
                    }
                    else if (shiten == treeProject.SHITEN_CD)
                    {
                        break;
                    }
                    else
                    {   //対象外
                        canView = true;
                        wrkBukenList2.Add(bukenList.FirstOrDefault(x => x.PROJECT_NO == treeProject.PROJECT_NO));
                        treeProject = projectList.FirstOrDefault(x => x.PROJECT_NO == treeProject.OYA_PROJECT_NO);
                    }
                }

                // Here canView being true means another branch was met, so the collected rows are
                // removed. List.Remove drops one occurrence per call.
                if (canView)
                {
                    foreach (var item in wrkBukenList2)
                    {
                        wrkBukenList.Remove(item);
                    }
                }
            }

            return wrkBukenList;

        }
    }
}
