/*************************************************************************************************************************/

#pragma warning disable IDE0028 // コレクションを簡潔に初期化します

/*************************************************************************************************************************/

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using K_ESCOMPASS_CLIENT.Properties;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C010_010_ProjectBuken.xaml の相互作用ロジック
    /// </summary>
    public partial class C010_010_ProjectBuken
    {
        #region TMP

        /// <summary>
        /// BKS Evolution v1.0
        /// 階層No付与メソッド(内訳明細Ver)
        /// </summary>

        private IEnumerable<UdtReadMeisaiBrinetro> kaisoNo_uchiwake(IEnumerable<UdtReadMeisaiBrinetro> data, int prefix, bool isAddCnt)
        {
            var count = prefix;
            int numbering = 1;
            // Holds the parent UCHIWAKE_NO of the last numbered row, so numbering restarts at 1
            // under each new parent; this only works when siblings sharing a parent sit next to
            // each other in data.
            long? bfr_oya_uchiwake_no = null;
            int local_num = 1;
            // When isAddCnt is true, the first child row with a non-zero MEISAI_KIN_UCHI_KBN_0
            // takes a number one higher (for example "1.2" instead of "1.1"), and its later
            // siblings carry on from there.
            bool skipPending = isAddCnt;

            //1階層ずつカウントアップ XAMLのTreeViewと一致させる必要あり
            foreach (var item in data)
            {
                // Each pass numbers only rows at the current tree level that are not detail rows
                // (MEISAI_NO is null).
                if (item.TREE_LEVEL == count && item.MEISAI_NO == null)
                {
                    if (item.OYA_UCHIWAKE_NO != null)
                    {
                        if (bfr_oya_uchiwake_no != item.OYA_UCHIWAKE_NO)
                        {
                            numbering = 1;
                            bfr_oya_uchiwake_no = item.OYA_UCHIWAKE_NO;
                        }

                        if (skipPending && item.MEISAI_KIN_UCHI_KBN_0 != 0)
                        {
                            numbering++;
                            skipPending = false;
                        }

                        var table = data;
                        // Looks up the parent's KAISO, which an earlier, shallower pass has
                        // already set; if no parent is found, FirstOrDefault gives null and the
                        // result starts with ".".
                        var generate = from x in table
                                       where x.UCHIWAKE_NO == item.OYA_UCHIWAKE_NO
                                       select x.KAISO;

                        var local_pattern = generate.FirstOrDefault();
                        // For example, a parent numbered "2" and a numbering of 3 give "2.3".
                        item.KAISO = local_pattern + "." + numbering.ToString();

                    }
                    else
                    {
                        // Rows without a parent are top-level and are numbered "1", "2", "3" in
                        // order of appearance.
                        item.KAISO = local_num.ToString();
                        local_num++;
                    }

                    numbering++;
                }
            }

            //再帰呼び
            #region 次の階層が存在するか
            if (data.Any(d => d.KAISO == null && d.IS_MEISAI_FLG == false))
            {
                count++;
                // The recursive result is ignored because items are updated in place; skipPending carries
                // over so the one-time extra increment is not applied again at deeper levels.
                kaisoNo_uchiwake(data, count, skipPending);
            }
            #endregion

            // Results are written into each item's KAISO, so data must yield the same objects on
            // every enumeration, as a list does; the returned sequence is the same data.
            return data;
        }

        /// <summary>
        /// Numbers detail rows (MEISAI_NO set) under their owning row, so it relies on
        /// kaisoNo_uchiwake having filled KAISO for non-detail rows first.
        /// </summary>
        private IEnumerable<UdtReadMeisaiBrinetro> kaisoNo_meisai(IEnumerable<UdtReadMeisaiBrinetro> data, int prefix, bool isAddCnt)
        {
            var count = prefix;
            int numbering = 1;
            long? bfr_uchiwake_no = null;
            bool skipPending = isAddCnt;

            //1階層ずつカウントアップ XAMLのTreeViewと一致させる必要あり
            foreach (var item in data)
            {
                if (item.TREE_LEVEL == count && item.MEISAI_NO != null)
                {
                    if (bfr_uchiwake_no != item.UCHIWAKE_NO)
                    {
                        numbering = 1;
                        bfr_uchiwake_no = item.UCHIWAKE_NO;
                    }

                    // Unlike the non-detail pass, the one-time extra increment here applies to the
                    // first detail row reached, whatever its MEISAI_KIN_UCHI_KBN_0.
                    if (skipPending)
                    {
                        numbering++;
                        skipPending = false;
                    }

                    var table = data;
                    // The owner is the non-detail row with the same UCHIWAKE_NO; for example, an
                    // owner "1.2" gives its details "1.2.1", "1.2.2".
                    var generate = from x in table
                                   where (x.UCHIWAKE_NO == item.UCHIWAKE_NO) && (x.IS_MEISAI_FLG == false)
                                   select x.KAISO;

                    var local_pattern = generate.FirstOrDefault();
                    item.KAISO = local_pattern + "." + numbering.ToString();


                    numbering++;
                }
            }

            //再帰呼び
            #region 次の階層が存在するか
            if (data.Any(d => d.KAISO == null && d.IS_MEISAI_FLG == true))
            {
                count++;
                // Goes one level deeper while unnumbered detail rows remain, passing on whether
                // the extra increment is still pending.
                kaisoNo_meisai(data, count, skipPending);
            }
            #endregion

            return data;
        }

        /// <summary>
        /// バックアップ時のフォルダ作成
        /// </summary>
        private string createFolder()
        {
            string desktop = Settings.Default.BACKUP_FOLDER_PATH;
            var backup = Path.Combine(desktop, "backup");

            var folderKakunin = Path.Combine(backup, "クラサバ");
            var folderStandAlone = Path.Combine(backup, "スタンドアロン");

            #region 存在チェック

            // Both subfolders are created on every call, whichever mode is active, so each one
            // always exists afterwards.
            if (!Directory.Exists(folderKakunin))
            {
                Directory.CreateDirectory(folderKakunin);
            }

            if (!Directory.Exists(folderStandAlone))
            {
                Directory.CreateDirectory(folderStandAlone);
            }
            #endregion

            // SelectMode 0 selects the standalone folder; any other value selects the
            // client-server folder.
            if (((App)Application.Current).ServerConnecionInf.SelectMode == 0)
            {
                return folderStandAlone;
            }
            return folderKakunin;
        }

        /// <summary>
        /// ユーザー一覧取得
        /// </summary>
        private async System.Threading.Tasks.Task<IEnumerable<UdtReadUserListRet>> getUserListAsync()
        {
            EsHttpClient client = EsHttpClient.Instance;
            var response = await client.SendRequestAsync(this, "C000_Common.svc/GetUserMstList");
            string status = ServiceUtility.GetStatus(response);
            // Enum.Parse throws if the status string is not a member name of the enum, so an
            // unexpected status surfaces as an exception rather than as null.
            if ((ServiceStatusConstant.C000_GET_USERMST_LIST)Enum.Parse(typeof(ServiceStatusConstant.C000_GET_USERMST_LIST), status)
                          == ServiceStatusConstant.C000_GET_USERMST_LIST.異常)
            {
                // Callers must handle null, which signals that the service reported the 異常 status.
                return null;
            }
            return ServiceUtility.GetResponseObject<IEnumerable<UdtReadUserListRet>>(response);
        }

        #endregion
    }
}
