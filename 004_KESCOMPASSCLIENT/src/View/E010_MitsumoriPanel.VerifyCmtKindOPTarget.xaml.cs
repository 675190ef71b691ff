/*
 * Builds estimate-category check requests from breakdown rows or detail rows, sends them to
 * checkMitsumoriKai in one batch and returns its verdicts. A null result from checkMitsumoriKai is
 * reported in an error dialog and passed on to the caller as null. The detail overload settles
 * some rows locally without the check and appends them after the checked results.
 */
using Disp = K_ESCOMPASS_CLIENT.Resource.Display;
using Mes = K_ESCOMPASS_CLIENT.Resource.Message;

using iobj = K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using iUdt = K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

using System.Collections.Generic;
using System.Windows.Documents;
using System;

using System.Windows.Markup;

using System.Collections;
using System.Dynamic;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using System.Runtime.CompilerServices;
using Infragistics.Controls.Charts;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 見積りパネル
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
 
        #region "看板見積区分チェック"

        /// <summary>
        /// 見積区分が操作対象種目なら対象として検索する
        /// </summary>
        /// <param name="infList"></param>
        /// <returns></returns>
        private async Task<IEnumerable<iUdt.UdtUchiwakemeisaiKaiJugde>> 
            verifyCmtKindOPTarget(IEnumerable<iUdt.UdtIOUchiwakeInf> infList)
        {
            List<iUdt.UdtUchiwakemeisaiKaiJugde> records = new List<iUdt.UdtUchiwakemeisaiKaiJugde>();
            iUdt.UdtUchiwakemeisaiKaiJugde searchUdt = null;

            // 内訳ループ
            foreach (var inf in infList)
            {
                // Rows without a breakdown number get no request and therefore no entry in the
                // result.
                if (inf.UCHIWAKE_NO == null) { continue; }  // 内容取得できなければスキップ

                searchUdt = new iUdt.UdtUchiwakemeisaiKaiJugde();
                searchUdt.BUKEN_NO = inf.BUKEN_NO;
                searchUdt.UCHIWAKE_NO = inf.UCHIWAKE_NO;
                records.Add(searchUdt);
            }

            // Unlike the detail overload, this call runs even when records is empty.
            IEnumerable<iUdt.UdtUchiwakemeisaiKaiJugde> ret = await checkMitsumoriKai(records);

            if (ret == null)
            {
                MessageBox.Show(Win, Mes.EZ999_011, Disp.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return null;
            }

            return ret;
        }

        /// <summary>
        /// 見積区分が操作対象種目なら対象として検索する(明細)
        /// </summary>
        /// <param name="infList"></param>
        /// <returns></returns>
        private async Task<IEnumerable<iUdt.UdtUchiwakemeisaiKaiJugde>> 
            verifyCmtKindOPTarget(IEnumerable<iUdt.UdtIOMeisaiInf> infList)
        {
            List<iUdt.UdtUchiwakemeisaiKaiJugde> records = new List<iUdt.UdtUchiwakemeisaiKaiJugde>();
            List<iUdt.UdtUchiwakemeisaiKaiJugde> recordsDel = new List<iUdt.UdtUchiwakemeisaiKaiJugde>();
            iUdt.UdtUchiwakemeisaiKaiJugde searchUdt = null;

            // 明細ループ
            foreach (var udtInf in infList)
            {
                searchUdt = new iUdt.UdtUchiwakemeisaiKaiJugde();
                searchUdt.BUKEN_NO = udtInf.BUKEN_NO;
                searchUdt.UCHIWAKE_NO = udtInf.UCHIWAKE_NO;
                // Rows added on screen have no MEISAI_NO, so the provisional number becomes the
                // key. For example, MEISAI_NO null and KARI_MEISAI_NO "K1" gives "K1".
                searchUdt.MEISAI_NO = (udtInf.MEISAI_NO != null) ? udtInf.MEISAI_NO : udtInf.KARI_MEISAI_NO;
            
                // Counts live children of this row already held in MeisaiData. A child must match
                // both the parent detail number and the parent provisional number, and rows marked
                // "D" are ignored.
                int intCnt = MeisaiData.MeisaiList.Where(A =>
                    A.OYA_MEISAI_NO == udtInf.MEISAI_NO &&
                    A.OYA_KARI_MEISAI_NO == udtInf.KARI_MEISAI_NO &&
                    A.UPDATE_CD != "D").Count();

                // Adds live children found in the incoming batch itself, so a parent and child
                // arriving together are also detected. For example, one stored child plus one in
                // the batch gives a count of 2.
                int intCnt2 = infList.Where(A =>
                    A.OYA_MEISAI_NO == udtInf.MEISAI_NO &&
                    A.OYA_KARI_MEISAI_NO == udtInf.KARI_MEISAI_NO &&
                    A.UPDATE_CD != "D").Count();

                intCnt = intCnt + intCnt2;

                if (intCnt > 0)
                {
                    // A row with any child is flagged true directly and is not sent to the server
                    // check.
                    searchUdt.KAIHANTEI_FLG = true;
                    recordsDel.Add(searchUdt);
                    continue;
                }

                // 追加した明細なら開発番号チェックは必要ないので外す
                if (udtInf.MEISAI_NO == null)
                {
                    // A newly added detail is flagged false and kept out of the check.
                    searchUdt.KAIHANTEI_FLG = false;
                    recordsDel.Add(searchUdt);
                    continue;
                }

                records.Add(searchUdt);
            }
            // Starts as an empty list, so when every row was settled locally the result is just
            // recordsDel.
            IEnumerable<iUdt.UdtUchiwakemeisaiKaiJugde> rets = new List<iUdt.UdtUchiwakemeisaiKaiJugde>();
            // 対象データがあるなら見積区分チェック
            if (records.Count > 0)
            {
                rets = await checkMitsumoriKai(records);

                if (rets == null)
                {
                    MessageBox.Show(Win, Mes.EZ999_011, Disp.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    return null;
                }
            }

            // Checked results come first and locally settled rows follow, so the output order
            // differs from infList.
            return rets.Concat(recordsDel).ToArray();
        }
        #endregion
    }
}
