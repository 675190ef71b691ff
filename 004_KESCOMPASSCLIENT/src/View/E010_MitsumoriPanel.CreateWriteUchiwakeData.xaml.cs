/*
 * Builds the request object for bulk registration of the estimate's breakdown (uchiwake) rows from
 * the panel's current state. Parent rows are picked by their UPDATE_CD flags and by a DISP_NO
 * cutoff taken from the rows still shown. Child lists (slips, expenses, labour) are joined to
 * those parents on UCHIWAKE_NO and KARI_UCHIWAKE_NO. Copy rows beyond the cutoff are marked as
 * deleted in place, so the panel's own UchiwakeList is changed by this call. When any row is
 * deleted, display numbers are rebuilt so they run from 1 with no gaps.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Dynamic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using GrapeCity.Windows.SpreadGrid;
using Infragistics.Windows.Controls;
using SymetecSystem.Framework.Windows;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.DataObject;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View {
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged {

        /// <summary>
        /// 内訳一括登録:パラメータ作成
        /// </summary>
        /// <returns></returns>
        private WsWriteMitsumoriPrm createWriteUchiwakeData() {
            // パラメータ初期化
            WsWriteMitsumoriPrm prm = new WsWriteMitsumoriPrm();
            // 物件№
            prm.BukenNo = this.BukenInfo.BUKEN_NO;
            // 物件情報
            prm.BukenInf = this.BukenInfo;
            // 物件設定マスタ
            if (!string.IsNullOrEmpty(this.BukenSetei.UPDATE_CD)) {
                // The settings master is sent only when it carries an update code; otherwise the
                // parameter's BukenSetei keeps the value it got from the constructor.
                prm.BukenSetei = this.BukenSetei;
            }
            // Only settings detail rows flagged as updated (FLG_UPDATECD_U) are sent.
            prm.BukenSeteiDetail = this.BukenInitData.BukenSeteiDetail
                                   .Where(A => A.UPDATE_CD == CommonConstClient.FLG_UPDATECD_U).ToList();
            // 画面で使用する row.DISP_NO の最大値
            int? maxDispNo = this.UchiwakeData.UchiwakeList
                             .Where(A => A.UPDATE_CD != CommonConstClient.FLG_UPDATECD_D
                                    && A.UPDATE_CD != CommonConstClient.FLG_UPDATECD_GD
                                    && !(A.KARAGYO_FLG ?? false))
                             .Select(A => A.DISP_NO)
                             .Max();

            // 内訳情報
            prm.UchiwakeInf = this.UchiwakeData.UchiwakeList
                .Where(A => (A.UPDATE_CD == CommonConstClient.FLG_UPDATECD_I
                             && A.DISP_NO <= maxDispNo)
                            || A.UPDATE_CD == CommonConstClient.FLG_UPDATECD_D // 削除した内訳行情報（ 全行 ）
                            || A.UPDATE_CD == CommonConstClient.FLG_UPDATECD_U)
                .ToList();
            // These remark rows are passed through as they are, with no flag or DISP_NO filter.
            prm.UchiwakeDALRIVOBikoList = this.UchiwakeData.UchiwakeDALRIVOBiko;

            // コピー作成されたデータは削除する
            var uchiwakeDelCopyDataList = this.UchiwakeData.UchiwakeList
                .Where(A => A.DISP_NO > maxDispNo
                        && A.UCHIWAKE_NO.HasValue
                        && (A.UPDATE_CD == null || A.UPDATE_CD == CommonConstClient.FLG_UPDATECD_U)
                        && A.KARAGYO_FLG == true).ToList();
            // These are the same row objects held in UchiwakeData.UchiwakeList, so setting the
            // flag here also changes the panel's data. Any of these objects already placed in
            // prm.UchiwakeInf show the new flag too.
            foreach (var row in uchiwakeDelCopyDataList) {
                row.UPDATE_CD = CommonConstClient.FLG_UPDATECD_D;
            }
            // The copy rows, now flagged for deletion, are appended after the rows chosen above,
            // so the server receives them as deletions.
            prm.UchiwakeInf = prm.UchiwakeInf.Concat(uchiwakeDelCopyDataList).ToArray();

            // 内訳に親のデータを登録させる※内訳連動のため
            prm.UchiwakeInf = prm.UchiwakeInf.Concat(UchiwakeData.OyaUchiwakeList.Where(A => A.UPDATE_CD != null)).ToList();

            // 内訳明細（伝票情報）
            prm.UchiwakeDetail = this.UchiwakeData.UchiwakeDetailList
                .Join(this.UchiwakeData.UchiwakeList,
                      A => new { A.UCHIWAKE_NO, A.KARI_UCHIWAKE_NO },
                      B => new { B.UCHIWAKE_NO, B.KARI_UCHIWAKE_NO },
                      (A, B) => new { A, B })
                .Where(a => a.A.UPDATE_CD != null
                        && a.B.UPDATE_CD != CommonConstClient.FLG_UPDATECD_D
                        && a.B.UPDATE_CD != CommonConstClient.FLG_UPDATECD_GD
                        && a.B.DISP_NO <= maxDispNo)
                .Select(a => a.A)
                .ToList();

            // 親行明細
            var dataOyaRow = this.UchiwakeData.OyaUchiwakeList.DefaultIfEmpty(null).First();
            // OyaUchiwakeList.DefaultIfEmpty(null).First() gives the first parent row, or null
            // when the list is empty. Parent detail rows are sent only when a parent row exists
            // and is not flagged for deletion.
            if (dataOyaRow != null && dataOyaRow.UPDATE_CD != CommonConstClient.FLG_UPDATECD_D) {
                // Only parent detail rows flagged FLG_UPDATECD_U are appended after the breakdown
                // detail rows.
                prm.UchiwakeDetail = prm.UchiwakeDetail
                    .Concat(this.UchiwakeData.OyaUchiwakeDetailList
                        .Where(A => A.UPDATE_CD == CommonConstClient.FLG_UPDATECD_U)).ToList();
            }

            // 内訳摘要
            // 明細摘要を反映する場合は、摘要情報を画面から取得する
            if (this.MitsumoriCalc.TekiyoUpdateFlg) {
                // The remarks sent are whatever diffUchiwakeTekiyo returns from the screen; this
                // happens only when the calculation's TekiyoUpdateFlg is set.
                prm.UchiwakeTekiyo = diffUchiwakeTekiyo();
            } else {
                // An empty list rather than null is sent when remarks are not being applied.
                prm.UchiwakeTekiyo = new List<UdtIOUchiwakeTekiyo>();
            }

            // 経費内訳情報
            prm.UchiwakeKeihiInf = this.UchiwakeData.UchiwakeKeihiList
                .Join(this.UchiwakeData.UchiwakeList,
                      A => new { A.UCHIWAKE_NO, A.KARI_UCHIWAKE_NO },
                      B => new { B.UCHIWAKE_NO, B.KARI_UCHIWAKE_NO },
                      (A, B) => new { A, B })
                .Where(a => a.A.UPDATE_CD != null
                        && a.B.UPDATE_CD != CommonConstClient.FLG_UPDATECD_D
                        && a.B.UPDATE_CD != CommonConstClient.FLG_UPDATECD_GD
                        && a.B.DISP_NO <= maxDispNo)
                .Select(a => a.A)
                .ToList();

            // 労務内訳情報
            prm.UchiwakeRomuInf = this.UchiwakeData.UchiwakeRomuList
                .Join(this.UchiwakeData.UchiwakeList,
                      A => new { A.UCHIWAKE_NO, A.KARI_UCHIWAKE_NO },
                      B => new { B.UCHIWAKE_NO, B.KARI_UCHIWAKE_NO },
                      (A, B) => new { A, B })
                .Where(a => a.A.UPDATE_CD != null
                        && a.B.UPDATE_CD != CommonConstClient.FLG_UPDATECD_D
                        && a.B.UPDATE_CD != CommonConstClient.FLG_UPDATECD_GD
                        && a.B.DISP_NO <= maxDispNo)
                .Select(a => a.A)
                .ToList();

            // 呼出し：内訳（GD行）紐づく伝票・労務・経費・摘要を削除するためのキー情報
            prm.KeyBukenUchiwakePrm = this.UchiwakeData.UchiwakeList
                .Where(A => A.UPDATE_CD == CommonConstClient.FLG_UPDATECD_GD)
                .Select(A => new UdtKeyBukenUchiwakePrm() {
                    BUKEN_NO = A.BUKEN_NO,
                    UCHIWAKE_NO = A.UCHIWAKE_NO
                }).ToList();

            // 呼出し：内訳（I,D行）紐づく伝票・労務・経費・摘要を削除するためのキー情報
            // ※何かあったとき用の項目作成のみ、見積書作成のI,D行は無いため、空データを格納
            prm.ChildDelUchiwakeInfOnUchiwake = new List<UdtIOUchiwakeInf>();
            // Both child-delete lists are always sent empty.
            prm.ChildDelUchiwakeInfOnMeisai = new List<UdtIOUchiwakeInf>();

            // 内訳表示NO情報
            if (this.UchiwakeData.UchiwakeList.Where(A => A.UPDATE_CD == CommonConstClient.FLG_UPDATECD_D
                                                          || A.UPDATE_CD == CommonConstClient.FLG_UPDATECD_GD).Count() > 0) {
                // Renumbering runs only when at least one row is flagged D or GD. The kept rows
                // are those not deleted and not past maxDispNo, sorted by DISP_NO. If maxDispNo is
                // null, the DISP_NO <= maxDispNo test is false for every row, so nothing is kept.
                var uchiwakeDispWk = this.UchiwakeData.UchiwakeList.Where(A => A.UPDATE_CD != CommonConstClient.FLG_UPDATECD_D
                                                                               && A.UPDATE_CD != CommonConstClient.FLG_UPDATECD_GD
                                                                               && A.DISP_NO <= maxDispNo)
                                                    .OrderBy(A => A.DISP_NO).ToList();
                // Each entry pairs both keys (UCHIWAKE_NO and KARI_UCHIWAKE_NO), so rows not yet
                // given a real number can still be matched by their temporary key.
                List<UdtUchiwakeDispNo> uchiwakeDispDatList = new List<UdtUchiwakeDispNo>();
                UdtUchiwakeDispNo uchiwakeDispData = null;
                UdtIOUchiwakeInf uchiwakeData = null;
                for (int i = 0; i < uchiwakeDispWk.Count(); i++) {
                    uchiwakeData = uchiwakeDispWk.ElementAt(i);
                    uchiwakeDispData = new UdtUchiwakeDispNo();
                    uchiwakeDispData.BUKEN_NO = this.BukenInfo.BUKEN_NO;
                    uchiwakeDispData.UCHIWAKE_NO = uchiwakeData.UCHIWAKE_NO;
                    uchiwakeDispData.KARI_UCHIWAKE_NO = uchiwakeData.KARI_UCHIWAKE_NO;
                    // Numbers come from the sorted position, not the old DISP_NO. For example,
                    // kept rows with DISP_NO 1, 3 and 4 are sent as 1, 2 and 3.
                    uchiwakeDispData.DISP_NO = i + 1;
                    uchiwakeDispDatList.Add(uchiwakeDispData);
                }
                prm.UchiwakeDispNo = uchiwakeDispDatList;
            } else {
                // With no deletions, the existing DISP_NO values are left alone and an empty list
                // is sent.
                prm.UchiwakeDispNo = new List<UdtUchiwakeDispNo>();
            }

            // Nothing here calls the service; the caller must send this parameter. The flag
            // changes made above stay on the panel's rows even if the send fails.
            return prm;

        }
    }
}
