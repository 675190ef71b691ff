/*
 * Keeps the summary (tekiyo) rows of linked detail rows in step, on both the uchiwake side
 * (UchiwakeCalc) and the meisai side (MeisaiCalc). A detail whose rendo-source kbn is set gets its
 * rows from another detail. That source detail has the same numbers and a MOTO_TEI_KBN equal to
 * the kbn. The From methods pull rows into one detail. The To methods push a source's rows to
 * every detail linked to it and recurse down the chain. rendoAllTekiyoObj pushes one edited row
 * name, matched by DISP_NO. All row copies go through copyUchiwakeTekiyo or copyMeisaiTekiyo,
 * which replace the target's rows and reset JUZOKU_GYOSU.
 */
using System.ComponentModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Linq;
using SYMETEC_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.Model {
    public partial class E010_MitsumoriCalculate : INotifyPropertyChanged
    {

        /// <summary>
        /// 読み込んだ明細: 見積パネルの計算では、置き換える時、編集を計算する行・一覧のイベントを前の明細から外し、新しい明細に付ける
        /// </summary>
        public VmMeisaiCalc MeisaiCalc
        {
            get { return this._meisaiCalc; }
            set
            {
                // Assigning the same instance changes no handlers and raises no notification.
                if (value == this._meisaiCalc) { return; }
                // Handlers are detached only when Panel is set, matching the attach condition
                // below, so a swap made while Panel is null neither detaches nor attaches
                // anything.
                if (this.Panel != null && this._meisaiCalc != null) { this.deleteMeisaiPropertyChanged(); this.deleteMeisaiCollectionChanged(); }
                this._meisaiCalc = value;
                if (this.Panel != null && value != null) { this.addMeisaiPropertyChanged(); this.addMeisaiCollectionChanged(); }
                this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(MeisaiCalc)));
            }
        }
        private VmMeisaiCalc _meisaiCalc;
      
        private void rendoUchiwakeTekiyoFrom(UdtIOUchiwakeDetail udtDetail)
        {
            // A detail with no rendo-source kbn keeps its own rows untouched.
            if(udtDetail.UCHIWAKE_TEKI_RENDO_MOTO_TEI_KBN == null)
            {
                return;
            }

            // 該当明細分の摘要情報を取得
            var tekiyoList = UchiwakeCalc.UchiwakeTekiyoList.Where(A =>
                    A.UCHIWAKE_NO == udtDetail.UCHIWAKE_NO && A.KARI_UCHIWAKE_NO == udtDetail.KARI_UCHIWAKE_NO &&
                    A.MOTO_TEI_KBN == udtDetail.UCHIWAKE_TEKI_RENDO_MOTO_TEI_KBN)
                .OrderBy(A => A.DISP_NO).ToList();

            // Example: a detail with MOTO_TEI_KBN A and rendo-source kbn B gets copies of the B
            // rows under the same UCHIWAKE_NO and KARI_UCHIWAKE_NO, in DISP_NO order, rekeyed to
            // A.
            copyUchiwakeTekiyo(udtDetail, tekiyoList);
        }
        private void rendoMeisaiTekiyoFrom(UdtIOMeisaiDetail udtDetail)
        {
            // Same pull as the uchiwake version, but against the MeisaiCalc lists, keyed by
            // MEISAI_NO and KARI_MEISAI_NO.
            if (udtDetail.MEISAI_TEKI_RENDO_MOTO_TEI_KBN == null)
            {
                return;
            }

            // 該当明細分の摘要情報を取得
            var tekiyoList = MeisaiCalc.MeisaiTekiyoList.Where(A =>
                    A.MEISAI_NO == udtDetail.MEISAI_NO && A.KARI_MEISAI_NO == udtDetail.KARI_MEISAI_NO &&
                    A.MOTO_TEI_KBN == udtDetail.MEISAI_TEKI_RENDO_MOTO_TEI_KBN)
                .OrderBy(A => A.DISP_NO).ToList();

            copyMeisaiTekiyo(udtDetail, tekiyoList);
        }
        /// <summary>
        /// 連動明細の摘要情報を設定する。
        /// </summary>
        public bool RendoUchiwakeTekiyoTo(UdtIOUchiwakeDetail udtDetail)
        {
            // 該当明細分の摘要情報を取得
            var tekiyoList = UchiwakeCalc.UchiwakeTekiyoList.Where(A =>
                    A.UCHIWAKE_NO == udtDetail.UCHIWAKE_NO && A.KARI_UCHIWAKE_NO == udtDetail.KARI_UCHIWAKE_NO &&
                    A.MOTO_TEI_KBN == udtDetail.MOTO_TEI_KBN)
                .OrderBy(A => A.DISP_NO).ToList();

            // Targets are the details under the same numbers whose rendo-source kbn equals this
            // detail's MOTO_TEI_KBN. Both queries are materialized with ToList, so rows that
            // copyUchiwakeTekiyo adds later do not change what is iterated.
            var list = UchiwakeCalc.UchiwakeDetailList.Where(A => A.UCHIWAKE_NO == udtDetail.UCHIWAKE_NO &&
                                                                  A.KARI_UCHIWAKE_NO == udtDetail.KARI_UCHIWAKE_NO && 
                                                                  A.UCHIWAKE_TEKI_RENDO_MOTO_TEI_KBN == udtDetail.MOTO_TEI_KBN).ToList();
            foreach (var item in list)
            {
                item.TEKIYO_KAISHI_KBN = udtDetail.TEKIYO_KAISHI_KBN;
                copyUchiwakeTekiyo(item, tekiyoList);
                // The recursion makes each target the source for details linked to it. If A links
                // to B and C links to A, pushing B reaches A, then C receives A's fresh copies.
                RendoUchiwakeTekiyoTo(item);
            }

            // Returns false only when no detail links to this one; the return values of the
            // recursive calls are ignored.
            if (list.Count() == 0)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// 連動明細の摘要情報を設定する。
        /// </summary>
        public bool RendoMeisaiTekiyoTo(UdtIOMeisaiDetail udtDetail)
        {
            // 該当明細分の摘要情報を取得
            var tekiyoList = MeisaiCalc.MeisaiTekiyoList.Where(A =>
                    A.MEISAI_NO == udtDetail.MEISAI_NO && A.KARI_MEISAI_NO == udtDetail.KARI_MEISAI_NO &&
                    A.MOTO_TEI_KBN == udtDetail.MOTO_TEI_KBN)
                .OrderBy(A => A.DISP_NO).ToList();

            // Meisai counterpart of the uchiwake push, with the same recursion and return value.
            var list = MeisaiCalc.MeisaiDetailList.Where(A => A.MEISAI_NO == udtDetail.MEISAI_NO &&
                                                                  A.KARI_MEISAI_NO == udtDetail.KARI_MEISAI_NO &&
                                                                  A.MEISAI_TEKI_RENDO_MOTO_TEI_KBN == udtDetail.MOTO_TEI_KBN).ToList();
            foreach (var item in list)
            {
                item.TEKIYO_KAISHI_KBN = udtDetail.TEKIYO_KAISHI_KBN;
                copyMeisaiTekiyo(item, tekiyoList);
                RendoMeisaiTekiyoTo(item);
            }

            if (list.Count() == 0)
            {
                return false;
            }

            return true;
        }
        private void copyUchiwakeTekiyo(UdtIOUchiwakeDetail udtDetail, IEnumerable<UdtIOUchiwakeTekiyo> tekiyoList)
        {
            // The rows are deep-copied first, so the rows added to the target are new objects and
            // the source detail's own rows are not shared or changed.
            tekiyoList = CommonUtility.DeepCopy(tekiyoList);

            // 明細の摘要行を削除する。
            delUchiwakeTekiyoRec(udtDetail);

            // 明細の摘要行を新規追加する。
            foreach (var item in tekiyoList)
            {
                // Every caller passes rows with the same numbers as the target, so in effect
                // MOTO_TEI_KBN is what moves the copies under the target detail.
                item.UCHIWAKE_NO = udtDetail.UCHIWAKE_NO;
                item.KARI_UCHIWAKE_NO = udtDetail.KARI_UCHIWAKE_NO;
                item.MOTO_TEI_KBN = udtDetail.MOTO_TEI_KBN;
                UchiwakeCalc.UchiwakeTekiyoList.Add(item);
            }

            // JUZOKU_GYOSU becomes the number of copied rows; an empty source leaves the target
            // with no rows and 0.
            udtDetail.JUZOKU_GYOSU = tekiyoList.Count();
        }
        private void copyMeisaiTekiyo(UdtIOMeisaiDetail udtDetail, IEnumerable<UdtIOMeisaiTekiyo> tekiyoList)
        {
            // Same deep copy, delete and rekey as copyUchiwakeTekiyo, applied to the MeisaiCalc
            // lists.
            tekiyoList = CommonUtility.DeepCopy(tekiyoList);

            // 明細の摘要行を削除する。
            delMeisaiTekiyoRec(udtDetail);

            // 明細の摘要行を新規追加する。
            foreach (var item in tekiyoList)
            {
                item.MEISAI_NO = udtDetail.MEISAI_NO;
                item.KARI_MEISAI_NO = udtDetail.KARI_MEISAI_NO;
                item.MOTO_TEI_KBN = udtDetail.MOTO_TEI_KBN;
                MeisaiCalc.MeisaiTekiyoList.Add(item);
            }

            udtDetail.JUZOKU_GYOSU = tekiyoList.Count();
        }

        /// <summary>
        /// 摘要表示欄が連動している全てのオブジェクトを更新する
        /// </summary>
        private void rendoAllTekiyoObj(UdtIOUchiwakeDetail frmDetail, UdtIOUchiwakeTekiyo frmTekiyo)
        {
            // 連動対象がセットされているdetailIndexのListを取得
            var detailList =
                 UchiwakeCalc.UchiwakeDetailList.Where(
                    A => A.UCHIWAKE_NO == frmDetail.UCHIWAKE_NO && A.KARI_UCHIWAKE_NO == frmDetail.KARI_UCHIWAKE_NO && A.UCHIWAKE_TEKI_RENDO_MOTO_TEI_KBN == frmDetail.MOTO_TEI_KBN)
                    .ToList();

            // 連動対象にセットされたDetailのdetailIndexに該当する連動対象表示欄のデータを再設定する
            foreach (var udtDetail in detailList)
            {
                // Only the direct links of frmDetail are updated, with no recursion. Each linked
                // detail gets TEKIYO_KAISHI_KBN whether or not it has a matching row.
                udtDetail.TEKIYO_KAISHI_KBN = frmDetail.TEKIYO_KAISHI_KBN;

                // 該当明細分の摘要情報を取得
                var tekiyoList = UchiwakeCalc.UchiwakeTekiyoList;
                // The row is matched by frmTekiyo's DISP_NO. DefaultIfEmpty(null).First() yields
                // null when there is none, so rows are never added or removed here; only a name
                // changes.
                var tekiyo = tekiyoList.Where(A =>
                    A.UCHIWAKE_NO == udtDetail.UCHIWAKE_NO && A.KARI_UCHIWAKE_NO == udtDetail.KARI_UCHIWAKE_NO &&
                    A.MOTO_TEI_KBN == udtDetail.MOTO_TEI_KBN && A.DISP_NO == frmTekiyo.DISP_NO)
                    .DefaultIfEmpty(null).First();

                if (tekiyo != null)
                {
                    tekiyo.TEKIYO_NM = frmTekiyo.TEKIYO_NM;
                }
            }
        }

        /// <summary>
        /// Linked details are chosen by frmTekiyo's MEISAI_NO, KARI_MEISAI_NO and MOTO_TEI_KBN,
        /// rather than by frmDetail's values as on the uchiwake side.
        /// </summary>
        private void rendoAllTekiyoObj(UdtIOMeisaiDetail frmDetail, UdtIOMeisaiTekiyo frmTekiyo)
        {
            // 連動対象がセットされているdetailIndexのListを取得
            var detailList =
                 MeisaiCalc.MeisaiDetailList.Where(
                    A => A.MEISAI_NO == frmTekiyo.MEISAI_NO && A.KARI_MEISAI_NO == frmTekiyo.KARI_MEISAI_NO && A.MEISAI_TEKI_RENDO_MOTO_TEI_KBN == frmTekiyo.MOTO_TEI_KBN)
                    .ToList();

            // 連動対象にセットされたDetailのdetailIndexに該当する連動対象表示欄のデータを再設定する
            foreach (var udtDetail in detailList)
            {
                // 該当明細分の摘要情報を取得
                var tekiyoList = MeisaiCalc.MeisaiTekiyoList;
                var tekiyo = tekiyoList.Where(A =>
                    A.MEISAI_NO == udtDetail.MEISAI_NO && A.KARI_MEISAI_NO == udtDetail.KARI_MEISAI_NO &&
                    A.MOTO_TEI_KBN == udtDetail.MOTO_TEI_KBN && A.DISP_NO == frmTekiyo.DISP_NO)
                    .DefaultIfEmpty(null).First();

                if (tekiyo != null)
                {
                    // Unlike the uchiwake version, TEKIYO_KAISHI_KBN is copied only to details
                    // that have a row at that DISP_NO.
                    udtDetail.TEKIYO_KAISHI_KBN = frmDetail.TEKIYO_KAISHI_KBN;
                    tekiyo.TEKIYO_NM = frmTekiyo.TEKIYO_NM;
                }
            }
        }
    }
}
