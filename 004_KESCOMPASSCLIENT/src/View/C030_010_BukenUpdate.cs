/*
 * Creates the property update window through two async factory methods. Each one builds the window
 * from a parent number, a child number and a kind, sets its read-only flag, then awaits setData
 * and stores the result in loadFlg. The window is returned only after setData has finished. The
 * first overload works out both numbers from a list entry, and the second takes them as given.
 */
using System;
using System.Windows.Threading;
using System.Resources;
using System.Windows;
using System.Windows.Controls;
using System.Threading.Tasks;
using Microsoft.Win32;
using IG_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using BRATEFEN;
using GrapeCity.Windows.SpreadGrid;
using Infragistics.Controls.Charts;
using K_ESCOMPASS_CLIENT_LIB;
using K_BH_COMMON_LIB;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C030_010_BukenUpdate.xaml の相互作用ロジック
    /// </summary>
    public partial class C030_010_BukenUpdate : KXamRibbonWindow
    {
        private static int? getDispNo(UdtHanyoNameRet s) => s.DISP_NO;

        private static string getBukenName(UdtIOProjectBukenInf x)
        {
            // String concatenation treats a null part as empty, so an entry with only BUKEN_NM_1
            // set yields that part alone.
            return x.BUKEN_NM_1 + x.BUKEN_NM_2;
        }

        /// <summary>
        ///  新規　修正用のデータ取得フラグ
        /// </summary>
        /// <param name="newFlg"></param>
        /// <param name="pkBk_List"></param>
        /// <returns></returns>
        public static async Task<C030_010_BukenUpdate> setViewAsync(NEW_FLG newFlg, UdtIOProjectBukenInf_List pkBk_List, PJ_BK_KBN kbn)
        {
            // For new entries, PROJECT_NO is used as the parent and the child stays null.
            int? tmp_pjNo = pkBk_List.PROJECT_NO;
            int? tmp_bkNo = null;

            C030_010_BukenUpdate bu;

            // 修正の場合、
            if (newFlg == NEW_FLG.UPDATE)
            {
                switch (kbn)
                {
                    case PJ_BK_KBN.PROJECT:
                        // A project being updated is treated as a child of its parent project.
                        tmp_pjNo = pkBk_List.OYA_PROJECT_NO;
                        tmp_bkNo = pkBk_List.PROJECT_NO;
                        break;

                    case PJ_BK_KBN.BUKEN:
                        // For a property, the parent stays PROJECT_NO and the property number
                        // becomes the child.
                        tmp_bkNo = pkBk_List.BUKEN_NO;
                        break;

                    default:
                        break;
                }
            }

            bu = new C030_010_BukenUpdate(newFlg, tmp_pjNo, tmp_bkNo, kbn);
            // A null READ_ONLY_FLG, or any value other than 1, leaves the window editable.
            bu.readOnlyFlg = pkBk_List.READ_ONLY_FLG.HasValue ? pkBk_List.READ_ONLY_FLG.Value == 1 : false;

            // viewに入力データを取得する
            bu.loadFlg = await bu.setData();

            return bu;
        }

        /// <summary>
        /// 新規　修正用のデータ取得フラグ
        /// </summary>
        /// <param name="newFlg"></param>
        /// <param name="parentNo"></param>
        /// <param name="childNo"></param>
        /// <param name="kbn"></param>
        /// <returns></returns>
        public static async Task<C030_010_BukenUpdate> setViewAsync(NEW_FLG newFlg, int? parentNo, int? childNo, PJ_BK_KBN kbn)
        {
            C030_010_BukenUpdate bu = new C030_010_BukenUpdate(newFlg, parentNo, childNo, kbn);
            // Windows opened through this overload are never read-only.
            bu.readOnlyFlg = false;

            // viewに入力データを取得する
            bu.loadFlg = await bu.setData();

            return bu;
        }
    }
}
