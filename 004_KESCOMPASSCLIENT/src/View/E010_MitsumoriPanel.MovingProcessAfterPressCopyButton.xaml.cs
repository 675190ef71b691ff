/*
 * Moves the selected detail rows. Each row is copied into the current section at the chosen insert
 * point and its original is marked deleted, and all of this goes to the server in one copy
 * request. The panel showing the rows' source project is disabled while the work runs. If the rows
 * come from a section other than the one that panel shows, that section is locked first. If the
 * lock or the copy fails, each source row gets back its previous mark and the panel is re-enabled;
 * on success the lock is released and both panels are refreshed.
 */
using Infragistics.Windows.Controls.Events;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.ComponentModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Windows.Controls.Primitives;
using Infragistics.Windows.Controls;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : System.Windows.Controls.UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Returns true only when the copy succeeds and this panel's refresh reports success.
        /// records must be non-empty because First() is read on it. It is enumerated several times
        /// and must yield the same rows in the same order each time, or the mark restore would pair
        /// marks with the wrong rows.
        /// </summary>
        private async Task<bool> MovingProcessAfterPressCopyButton(int insIdx, IEnumerable<DObjUchiwakeRec> records)
        {
            int? srcBukenNo = records.First().UchiwakeInf.BUKEN_NO;
            long? parentNodeUchiwakeNo = records.First().UchiwakeInf.OYA_UCHIWAKE_NO;

            // 移動相手の画面情報を用意しておく.
            var destCc = this.Win.PanelList
                            .Where(A => A.BukenNo == srcBukenNo)
                            .Select(A => A.Panel as E010_MitsumoriPanel)
                            .DefaultIfEmpty(null)
                            .First();
            // insIdx becomes the display number that the first copy takes. Each later copy takes
            // the next number.
            int? insDispNo = this.DataControl.GetUchiwakeDispNoByActiveRow(insIdx);

            #region 情報更新


            #region 今表示している内訳明細の情報を特定

            // Rows already marked "D" are skipped, and each remaining row at or after the insert
            // point moves down by the number of moved rows. Example: inserting two records at 3
            // turns display numbers 1,2,3,4 into 1,2,5,6, and the copies take 3 and 4. A null
            // insert number compares false, so nothing shifts.
            List<UdtUchiwakeDispNo> uchiwakeDispNos = this.UchiwakeData.UchiwakeList
                .Where(A => A.UPDATE_CD != "D")
                .OrderBy(A => A.DISP_NO)
                .Select(A => new UdtUchiwakeDispNo()
                {
                    BUKEN_NO = A.BUKEN_NO,
                    UCHIWAKE_NO = A.UCHIWAKE_NO,
                    KARI_UCHIWAKE_NO = A.KARI_UCHIWAKE_NO,
                    DISP_NO = A.DISP_NO >= insDispNo ? A.DISP_NO + records.Count() : A.DISP_NO
                })
                .ToList();
            UdtUchiwakeDispNo uchiwakeDispNo = null;

            var copyPrm = new WsCopyUchiwakeMeisai();
            copyPrm.BukenNo = this.BukenInfo.BUKEN_NO;
            copyPrm.IsMinusCopy = false;

            List<UdtCopyUchiwakeMeisaiPrm> copyUchiwakeMeisaiPrm = new List<UdtCopyUchiwakeMeisaiPrm>();
            UdtCopyUchiwakeMeisaiPrm cuMeisaiPrm = null;

            // The marks are captured before the loop overwrites them, so a failed lock or copy can
            // put them back by position.
            var orgUpdateCds = records.Select(A => A.UchiwakeInf.UPDATE_CD).ToList();
            Action restoreUpdateCds = () =>
            {
                int i = 0;
                foreach (var r in records) r.UchiwakeInf.UPDATE_CD = orgUpdateCds[i++];
            };

            foreach (var record in records)
            {
                cuMeisaiPrm = new UdtCopyUchiwakeMeisaiPrm();
                cuMeisaiPrm.IN_BUKEN_NO = record.UchiwakeInf.BUKEN_NO;
                cuMeisaiPrm.IN_UCHIWAKE_NO = record.UchiwakeInf.UCHIWAKE_NO;
                cuMeisaiPrm.OUT_OYA_UCHIWAKE_NO = this.CurrentNode.Tree.UCHIWAKE_NO;
                // The temporary sequence number equals the new row's display number, which ties
                // each copy parameter to its display entry below.
                cuMeisaiPrm.KARI_SEQ_NO = insDispNo;

                copyUchiwakeMeisaiPrm.Add(cuMeisaiPrm);

                // コピーされた明細の内訳番号を取得
                uchiwakeDispNo = new UdtUchiwakeDispNo();
                uchiwakeDispNo.BUKEN_NO = this.BukenInfo.BUKEN_NO;
                uchiwakeDispNo.KARI_UCHIWAKE_NO = insDispNo;
                uchiwakeDispNo.DISP_NO = insDispNo;
                uchiwakeDispNos.Add(uchiwakeDispNo);

                insDispNo++;

                // Marking the original as deleted is what turns the copy into a move.
                record.UchiwakeInf.UPDATE_CD = "D";
                // 明細は削除する必要は無い.（内訳削除時に紐づいて子明細を削除するので。）
            }

            copyPrm.CopyUchiwakeMeisaiPrm = copyUchiwakeMeisaiPrm;
            copyPrm.UchiwakeDispNo = uchiwakeDispNos;

            #endregion

            #region 後更新で使用する情報

            var afterWsParam = createWriteData();

            WsWriteMitsumoriPrm orderAfterWsParam;
            orderAfterWsParam = new WsWriteMitsumoriPrm();
            orderAfterWsParam.BukenNo = srcBukenNo;
            // These source rows, now carrying the "D" mark, are written against the source project
            // after the copy.
            orderAfterWsParam.UchiwakeInf = records.Select(A => A.UchiwakeInf).ToList();
            
            copyPrm.AfterWriteMitsumoriPrm = orderAfterWsParam;

            copyPrm.WsWriteMitsumoriPrm = afterWsParam;

            #endregion

            #endregion

            #region チェック処理

            // 更新中のデータを操作させないようにする.
            destCc.IsEnabled = false;
            destCc.Tree.IsEnabled = false;

            #region 内訳クリアチェック

            // A lock is taken only when the rows come from a section other than the one the source
            // panel currently shows.
            if (parentNodeUchiwakeNo != destCc.CurrentNode.Tree.UCHIWAKE_NO)
            {
                // 移動前のノードから、移動対象の情報を削除する.
                var prm = new UdtKeyBukenUchiwakePrm();
                prm.BUKEN_NO = srcBukenNo;
                prm.UCHIWAKE_NO = parentNodeUchiwakeNo;
                List<UdtKeyBukenUchiwakePrm> deleteTarget = new List<UdtKeyBukenUchiwakePrm>();
                deleteTarget.Add(prm);

                // A failed lock means the section is in use; the panel is re-enabled and nothing
                // is saved, and the source rows get back their previous mark.
                if (!await destCc.AddUchiwakeHaitaAsync(deleteTarget))
                {
                    MessageBox.Show(this.Win,
                                    Message.IE010_011,
                                    Display.DLG_MESSAGE,
                                    MessageBoxButton.OK,
                                    MessageBoxImage.Information);
                    restoreUpdateCds();
                    destCc.Tree.IsEnabled = true;
                    destCc.IsEnabled = true;
                    return false;
                }
            }
            #endregion

            #region コピーしてよいかチェック
            
            // One server call carries the copies, the new display order, this panel's write data
            // and the source deletions.
            if (!await this.copyMitsumoriDataAsync(copyPrm))
            {
                MessageBox.Show(this.Win,
                                Message.EZ999_006,
                                Display.DLG_UPDATE_ERROR,
                                MessageBoxButton.OK,
                                MessageBoxImage.Error);
                restoreUpdateCds();
                destCc.Tree.IsEnabled = true;
                destCc.IsEnabled = true;
                return false;
            }
            #endregion

            #endregion

            #region 移動容認した場合

            #region View再描画

            if (parentNodeUchiwakeNo != destCc.CurrentNode.Tree.UCHIWAKE_NO)
            {
                // The lock taken above is released only after the copy has succeeded, and the
                // result of the release is ignored.
                if (!await destCc.DelHaitaAsync(parentNodeUchiwakeNo)) { };
            }

            // 改訂価格更新
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.garretia)
            {
                // The source panel's refresh is started without being awaited, so only this
                // panel's refresh result is returned.
                destCc.RefreshMitsumori_OP5(true, false);
                bool result = await this.RefreshMitsumori_OP5(true, false);
                return result;
            }
            else
            {
                destCc.RefreshMitsumori(true);

                return await this.RefreshMitsumori(true);
            }

            #endregion
            #endregion
        }
    }
}
