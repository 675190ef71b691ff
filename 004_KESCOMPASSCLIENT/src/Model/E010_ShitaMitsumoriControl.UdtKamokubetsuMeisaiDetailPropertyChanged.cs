/*
 * Recalculates the subject-level estimate figures when a property of a detail row changes, and
 * pushes rate changes up and down the parent/child tree of estimate totals. The PropertyChanged
 * handler marks the row as changed. It then picks the branch for the edited field, recalculates
 * only the prices and amounts downstream of that field in a fixed order, and refreshes colouring
 * and bottom-row totals for the row's MOTO_TEI_KBN. IgnoreKamokuList is shared state that blocks
 * nested recalculation while those writes happen. updateJoiTanka walks upward from a total row to
 * its ancestors, and updateKaiRitsuTanka walks downward through its descendants; both match rows
 * in MeisaiInfList and GyoshaMeisaiDetailList by BUKEN_NO, MEISAI_NO and MOTO_TEI_KBN.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Collections.Generic;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 下見積の制御を行います。
    /// </summary>
    public partial class E010_ShitaMitsumoriControl
    {
        #region プライベート

        /// <summary>
        /// 科目別下見積明細にイベントを登録し、明細の値を各種変更した時に再計算させます。
        /// </summary>
        /// <param name="sender"></param>
        private void UdtKamokubetsuMeisaiDetail_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The sender is cast without a check, so this handler must only be attached to
            // UdtKamokubetsuShitaMitsumoriMeisaiDetailListRet rows; any other sender throws
            // InvalidCastException.
            var udtDetail = (UdtKamokubetsuShitaMitsumoriMeisaiDetailListRet)sender;

            // A change to UPDATE_CD itself does no work. The handler writes UPDATE_CD just below,
            // so if that write raises PropertyChanged, the nested call ends here at once.
            if (e.PropertyName == CommonUtility.GetPropertyName(() => udtDetail.UPDATE_CD))
            {
                return;
            }

            // A row that is not a new row is marked as updated. A new row stays marked as
            // inserted.
            if (udtDetail.UPDATE_CD != "I")
            {
                udtDetail.UPDATE_CD = "U";
            }
            else
            {
                udtDetail.UPDATE_CD = "I";
            }

            // Set on every change except UPDATE_CD, before the ignore check, so writes made during
            // a recalculation also flag the control as changed.
            this.IsUpdateFlg = true;
            
            // While a row is in IgnoreKamokuList, its recalculation is in progress. Property
            // writes made by the setters below re-enter this handler and stop here, so one edit
            // produces one recalculation pass rather than a cascade.
            if (IgnoreKamokuList.Contains(udtDetail))
            {
                return;
            }

            // Every setter below reads from the view entry selected by casting HikakuMototeiKbn to
            // an index into UdtIOMeisaiInf.
            VmShitaMitsumoriKamokuMeisaiView vmView = getKamokuMeisaiView(udtDetail);
            UdtKamokubetsuShitaMitsumoriMeisai kamokuMeisaiView = vmView.UdtIOMeisaiInf[(int)HikakuMototeiKbn];

            // 「業者単価」を変更した場合
            if (e.PropertyName == CommonUtility.GetPropertyName(() => udtDetail.GYOSHA_TN))
            {
                // Every branch follows one pattern. It adds the row to IgnoreKamokuList,
                // recalculates only what lies downstream of the edited field, and removes the row
                // in finally, so an exception cannot leave the row ignored for good. The price
                // chain runs from supplier price to expense-inclusive price, then scale price,
                // then assessed price, then assessed amount.
                try
                {
                    IgnoreKamokuList.Add(udtDetail);

                    // Order matters here. Each price step follows the one before it, so the
                    // expense-inclusive, scale and assessed prices are set in that order, and only
                    // then the assessed amount.
                    setKamokuKeihikomiTanka(kamokuMeisaiView, udtDetail);           // 「科目別経費込単価」
                    setKamokubetsuKiboTanka(kamokuMeisaiView, udtDetail);           // 「科目別規模別単価」
                    setKamokubetsuSateiTanka(kamokuMeisaiView, udtDetail);          // 「科目別査定単価」
                    setKamokubetsuSateiKingaku(kamokuMeisaiView, udtDetail);        // 「科目別査定金額」

                    // 下見積科目別（科目別）の表示行添字を取得する
                    var rowIdx = getKamokubetsuMainRowIdx(udtDetail);

                    // Colouring and the assessed-amount total run after
                    // setKamokubetsuSateiKingaku, so they see the amount just recalculated. Totals
                    // are computed for this row's MOTO_TEI_KBN only.
                    SetSaiyasuneColor(rowIdx); //「最安値色付け」
                    SetKamokubetsuSateiKingakuTotal(udtDetail.MOTO_TEI_KBN);        // 「科目別査定金額」最下行
                    // Only a supplier price edit recalculates the supplier arrangement amount and
                    // its bottom-row total; no other branch touches them.
                    setKamokubetsuGyoshaKingaku(kamokuMeisaiView, udtDetail);       // 「科目別業者手配額」
                    setKamokubetsuKeihikomiKingaku(kamokuMeisaiView, udtDetail);    // 「科目別経費込額」
                    setKamokuKiboKingaku(kamokuMeisaiView, udtDetail);              // 「科目別規模別額」

                    SetKamokubetsuGyoshaKingakuTotal(udtDetail.MOTO_TEI_KBN);        // 「科目別業者手配額」最下行
                    SetKamokubetsuKeihikomiKingakuTotal(udtDetail.MOTO_TEI_KBN);     // 「科目別経費込額」最下行
                    SetKamokubetsuKiboKingakuTotal(udtDetail.MOTO_TEI_KBN);          // 「科目別規模別額」最下行
                }
                finally
                {
                    IgnoreKamokuList.Remove(udtDetail);
                }
            }
            // 「経費率」を変更した場合
            else if (e.PropertyName == CommonUtility.GetPropertyName(() => udtDetail.KEIHI_RT))
            {
                // Runs the same steps as the supplier price branch, minus the supplier arrangement
                // amount and its total.
                try
                {
                    IgnoreKamokuList.Add(udtDetail);

                    setKamokuKeihikomiTanka(kamokuMeisaiView, udtDetail);           // 「科目別経費込単価」
                    setKamokubetsuKiboTanka(kamokuMeisaiView, udtDetail);           // 「科目別規模別単価」
                    setKamokubetsuSateiTanka(kamokuMeisaiView, udtDetail);          // 「科目別査定単価」
                    setKamokubetsuSateiKingaku(kamokuMeisaiView, udtDetail);        // 「科目別査定金額」

                    // 下見積科目別（科目別）の表示行添字を取得する
                    var rowIdx = getKamokubetsuMainRowIdx(udtDetail);

                    SetSaiyasuneColor(rowIdx); //「最安値色付け」
                    SetKamokubetsuSateiKingakuTotal(udtDetail.MOTO_TEI_KBN);        // 「科目別査定金額」最下行
                    setKamokubetsuKeihikomiKingaku(kamokuMeisaiView, udtDetail);    // 「科目別経費込額」
                    setKamokuKiboKingaku(kamokuMeisaiView, udtDetail);              // 「科目別規模別額」

                    SetKamokubetsuKeihikomiKingakuTotal(udtDetail.MOTO_TEI_KBN);     // 「科目別経費込額」最下行
                    SetKamokubetsuKiboKingakuTotal(udtDetail.MOTO_TEI_KBN);          // 「科目別規模別額」最下行
                }
                finally
                {
                    IgnoreKamokuList.Remove(udtDetail);
                }
            }
            // 「科目別経費込単価」を変更した場合
            else if (e.PropertyName == CommonUtility.GetPropertyName(() => udtDetail.KEIHIKOMI_TN))
            {
                try
                {
                    IgnoreKamokuList.Add(udtDetail);

                    // Unlike the two branches above, this one does not call
                    // setKamokuKeihikomiTanka. The edited price is kept, setKamokubetsuKeihiRt
                    // runs in its place, and the chain continues from the scale price.
                    setKamokubetsuKeihiRt(udtDetail);                               // 「科目別経費率」
                    setKamokubetsuKiboTanka(kamokuMeisaiView, udtDetail);           // 「科目別規模別単価」
                    setKamokubetsuSateiTanka(kamokuMeisaiView, udtDetail);          // 「科目別査定単価」
                    setKamokubetsuSateiKingaku(kamokuMeisaiView, udtDetail);        // 「科目別査定金額」

                    // 下見積科目別（科目別）の表示行添字を取得する
                    var rowIdx = getKamokubetsuMainRowIdx(udtDetail);

                    SetSaiyasuneColor(rowIdx); //「最安値色付け」
                    SetKamokubetsuSateiKingakuTotal(udtDetail.MOTO_TEI_KBN);        // 「科目別査定金額」最下行
                    setKamokubetsuKeihikomiKingaku(kamokuMeisaiView, udtDetail);    // 「科目別経費込額」
                    setKamokuKiboKingaku(kamokuMeisaiView, udtDetail);              // 「科目別規模別額」

                    SetKamokubetsuKeihikomiKingakuTotal(udtDetail.MOTO_TEI_KBN);     // 「科目別経費込額」最下行
                    SetKamokubetsuKiboKingakuTotal(udtDetail.MOTO_TEI_KBN);          // 「科目別規模別額」最下行
                }
                finally
                {
                    IgnoreKamokuList.Remove(udtDetail);
                }

            }
            // 「科目別規模別掛率」を変更した場合
            else if (e.PropertyName == CommonUtility.GetPropertyName(() => udtDetail.KIBO_KAKE_RT))
            {
                try
                {
                    IgnoreKamokuList.Add(udtDetail);

                    // A scale rate edit starts the chain at the scale price. The expense rate and
                    // the expense-inclusive price and amount are not recalculated.
                    setKamokubetsuKiboTanka(kamokuMeisaiView, udtDetail);           // 「科目別規模別単価」
                    setKamokubetsuSateiTanka(kamokuMeisaiView, udtDetail);          // 「科目別査定単価」
                    setKamokubetsuSateiKingaku(kamokuMeisaiView, udtDetail);        // 「科目別査定金額」

                    // 下見積科目別（科目別）の表示行添字を取得する
                    var rowIdx = getKamokubetsuMainRowIdx(udtDetail);
                    
                    SetSaiyasuneColor(rowIdx); //「最安値色付け」
                    SetKamokubetsuSateiKingakuTotal(udtDetail.MOTO_TEI_KBN);        // 「科目別査定金額」最下行
                    setKamokuKiboKingaku(kamokuMeisaiView, udtDetail);              // 「科目別規模別額」

                    SetKamokubetsuKiboKingakuTotal(udtDetail.MOTO_TEI_KBN);          // 「科目別規模別額」最下行
                }
                finally
                {
                    IgnoreKamokuList.Remove(udtDetail);
                }
            }
            // 「科目別規模別単価」を変更した場合
            else if (e.PropertyName == CommonUtility.GetPropertyName(() => udtDetail.KIBO_TN))
            {
                try
                {
                    IgnoreKamokuList.Add(udtDetail);

                    // Mirrors the KEIHIKOMI_TN branch one step further down:
                    // setKamokubetsuKiboKakeRt runs in place of the scale price step, and the
                    // chain resumes at the assessed price.
                    setKamokubetsuKiboKakeRt(udtDetail);                            // 「科目別規模別掛率」
                    setKamokubetsuSateiTanka(kamokuMeisaiView, udtDetail);          // 「科目別査定単価」
                    setKamokubetsuSateiKingaku(kamokuMeisaiView, udtDetail);        // 「科目別査定金額」

                    // 下見積科目別（科目別）の表示行添字を取得する
                    var rowIdx = getKamokubetsuMainRowIdx(udtDetail);

                    SetSaiyasuneColor(rowIdx); //「最安値色付け」
                    SetKamokubetsuSateiKingakuTotal(udtDetail.MOTO_TEI_KBN);        // 「科目別査定金額」最下行
                    setKamokuKiboKingaku(kamokuMeisaiView, udtDetail);              // 「科目別規模別額」

                    SetKamokubetsuKiboKingakuTotal(udtDetail.MOTO_TEI_KBN);          // 「科目別規模別額」最下行
                }
                finally
                {
                    IgnoreKamokuList.Remove(udtDetail);
                }

            }
            // 「科目別査定掛率」「科目別査定単価丸め調整」を変更した場合
            else if (e.PropertyName == CommonUtility.GetPropertyName(() => udtDetail.SATEI_KAKE_RT) || e.PropertyName == CommonUtility.GetPropertyName(() => udtDetail.SATEI_TN_HASU_CHOSEI_CD))
            {
                try
                {
                    IgnoreKamokuList.Add(udtDetail);

                    // Either of these two fields reaches only the assessed price and amount. So
                    // only those, the colouring and the assessed total are refreshed.
                    setKamokubetsuSateiTanka(kamokuMeisaiView, udtDetail);          // 「科目別査定単価」
                    setKamokubetsuSateiKingaku(kamokuMeisaiView, udtDetail);        // 「科目別査定金額」

                    // 下見積科目別（科目別）の表示行添字を取得する
                    var rowIdx = getKamokubetsuMainRowIdx(udtDetail);

                    SetSaiyasuneColor(rowIdx); //「最安値色付け」
                    SetKamokubetsuSateiKingakuTotal(udtDetail.MOTO_TEI_KBN);        // 「科目別査定金額」最下行
                }
                finally
                {
                    IgnoreKamokuList.Remove(udtDetail);
                }
            }
            // 「科目別査定単価」を変更した場合
            else if (e.PropertyName == CommonUtility.GetPropertyName(() => udtDetail.SATEI_TN))
            {
                try
                {
                    IgnoreKamokuList.Add(udtDetail);

                    // The last link of the chain. The assessed rate is recalculated with the
                    // entered price left in place, then the assessed amount, colouring and
                    // assessed total follow.
                    setKamokubetsuSateiKakeRt(udtDetail);                           // 「科目別査定掛率」
                    setKamokubetsuSateiKingaku(kamokuMeisaiView, udtDetail);        // 「科目別査定金額」

                    // 下見積科目別（科目別）の表示行添字を取得する
                    var rowIdx = getKamokubetsuMainRowIdx(udtDetail);

                    SetSaiyasuneColor(rowIdx); //「最安値色付け」
                    SetKamokubetsuSateiKingakuTotal(udtDetail.MOTO_TEI_KBN);        // 「科目別査定金額」最下行
                }
                finally
                {
                    IgnoreKamokuList.Remove(udtDetail);
                }
            }
        }
        /// <summary>
        /// 指定された下見積合計の親の下見積合計に対して、
        /// 同じ区分の下見積明細の単価・経費込・規模別・査定を再計算し、
        /// さらにその親へ順に反映します。
        /// </summary>
        /// <param name="udtInf">下見積合計情報</param>
        /// <param name="udtDetail">下見積明細情報</param>
        /// <param name="kbn">区分</param>
        private void updateJoiTanka(UdtIOMeisaiInf udtInf, UdtIOMeisaiDetail udtDetail, GYOSYA_KAKERITSU_KBN kbn)
        {
            // A row with no OYA_MEISAI_NO is a top-level total, and reaching one ends the upward
            // recursion.
            if (udtInf.OYA_MEISAI_NO == null)
            {
                return;
            }

            // 親の下見積合計（削除済み・新規の空行を除く）
            var updateInf =
                this.MeisaiInfList.Where(x =>
                    x.BUKEN_NO == udtInf.BUKEN_NO &&
                    x.MEISAI_NO == udtInf.OYA_MEISAI_NO &&
                    x.KARI_MEISAI_NO == udtInf.OYA_KARI_MEISAI_NO &&
                    x.UPDATE_CD != "D" &&
                    (
                        x.UPDATE_CD == "I" ? x.KARAGYO_FLG != true : true
                    )).ToArray();

            // Parents are matched on BUKEN_NO plus both the real and the provisional parent
            // numbers. Rows with UPDATE_CD "D" are skipped, and an "I" row is kept only when
            // KARAGYO_FLG is not true, so a null flag counts as not blank.
            if (updateInf.Any())
            {
                foreach (var inf in updateInf)
                {
                    // For each parent, only the first detail row with the same BUKEN_NO, MEISAI_NO
                    // and MOTO_TEI_KBN is recalculated. A parent with no such row is skipped,
                    // which also ends the climb on that path.
                    var updateItems =
                        this.GyoshaMeisaiDetailList.Where(x =>
                            x.BUKEN_NO == inf.BUKEN_NO &&
                            x.MEISAI_NO == inf.MEISAI_NO &&
                            x.MOTO_TEI_KBN == udtDetail.MOTO_TEI_KBN);

                    var item = updateItems.FirstOrDefault();

                    if (item != null)
                    {
                        // 値の更新
                        updateTankaKeihiKiboSatei(inf, item, kbn);
                        // Once recalculated, the parent is marked "U" and becomes the start of the
                        // next step up. Example: for a row under P2, where P2 sits under root P1,
                        // P2's detail is updated first, then P1's, and the call for P1 returns at
                        // the null check.
                        item.UPDATE_CD = "U";
                        
                        // 親に反映
                        updateJoiTanka(inf, item, kbn);
                    }
                }
            }
        }

        /// <summary>
        /// 指定された下見積合計の子の下見積明細に掛率を反映し、
        /// 指定された下見積明細の金額を区分に応じて再計算します。
        /// </summary>
        /// <param name="udtInf"></param>
        /// <param name="udtDetail"></param>
        /// <param name="kbn"></param>
        private void updateKaiRitsuTanka(UdtIOMeisaiInf udtInf, UdtIOMeisaiDetail udtDetail, GYOSYA_KAKERITSU_KBN kbn)
        {
            // The mirror of updateJoiTanka. Children are rows whose OYA_MEISAI_NO and
            // OYA_KARI_MEISAI_NO point at udtInf, filtered the same way for deleted and blank new
            // rows.
            var updateInf =
                this.MeisaiInfList.Where(x =>
                    x.BUKEN_NO == udtInf.BUKEN_NO &&
                    x.OYA_MEISAI_NO == udtInf.MEISAI_NO &&
                    x.OYA_KARI_MEISAI_NO == udtInf.KARI_MEISAI_NO &&
                    x.UPDATE_CD != "D" &&
                    (
                        x.UPDATE_CD == "I" ? x.KARAGYO_FLG != true : true
                    )).ToArray();

            if (updateInf.Any())
            {
                foreach (var inf in updateInf)
                {
                    var updateItems =
                        this.GyoshaMeisaiDetailList.Where(x =>
                            x.BUKEN_NO == inf.BUKEN_NO &&
                            x.MEISAI_NO == inf.MEISAI_NO &&
                            x.MOTO_TEI_KBN == udtDetail.MOTO_TEI_KBN);

                    var item = updateItems.FirstOrDefault();

                    if (item != null)
                    {
                        // Only the rate named by kbn is copied from the parent detail to the
                        // child; any other kbn value copies nothing. The recursive call then
                        // handles the child's own descendants and recalculates the child before
                        // the loop moves on.
                        switch (kbn)
                        {
                            case GYOSYA_KAKERITSU_KBN.KEIHI_RT_TN:
                                item.KEIHI_RT = udtDetail.KEIHI_RT;
                                break;
                            case GYOSYA_KAKERITSU_KBN.KIBO_KAKE_RT_TN:
                                item.KIBO_KAKE_RT = udtDetail.KIBO_KAKE_RT;
                                break;
                            case GYOSYA_KAKERITSU_KBN.SATEI_KAKE_RT_TN:
                                item.SATEI_KAKE_RT = udtDetail.SATEI_KAKE_RT;
                                break;
                        }
                        
                        // 値の更新
                        updateKaiRitsuTanka(inf, item, kbn);

                    }

                    // 値の更新
                    switch (kbn)
                    {
                        case GYOSYA_KAKERITSU_KBN.KEIHI_RT_TN:
                            updateKeihiKiboSatei(udtInf, udtDetail);

                            break;
                        case GYOSYA_KAKERITSU_KBN.KIBO_KAKE_RT_TN:
                            updateKibo(udtInf, udtDetail);
                            break;
                        case GYOSYA_KAKERITSU_KBN.SATEI_KAKE_RT_TN:
                            updateSatei(udtInf, udtDetail);
                            break;
                    }

                    // This block sits inside the loop, so the parent's own values are recalculated
                    // and marked "U" once for each child found, each time after that child's
                    // subtree is done.
                    udtDetail.UPDATE_CD = "U";
                }

                // After all children are done, updateTankaKeihiKiboSatei runs once on the parent.
                // Example with KEIHI_RT_TN and children B and C: B gets A's rate and, having no
                // children, runs updateKeihiKiboSatei itself. Then A runs updateKeihiKiboSatei. C
                // and A repeat this, and finally updateTankaKeihiKiboSatei runs on A.
                updateTankaKeihiKiboSatei(udtInf, udtDetail, kbn);
            }
            else
            {
                // 値の更新
                switch (kbn)
                {
                    // A node with no live children is recalculated from its own rate only. This
                    // path does not call updateTankaKeihiKiboSatei.
                    case GYOSYA_KAKERITSU_KBN.KEIHI_RT_TN:
                        updateKeihiKiboSatei(udtInf, udtDetail);

                        break;
                    case GYOSYA_KAKERITSU_KBN.KIBO_KAKE_RT_TN:
                        updateKibo(udtInf, udtDetail);
                        break;
                    case GYOSYA_KAKERITSU_KBN.SATEI_KAKE_RT_TN:
                        updateSatei(udtInf, udtDetail);
                        break;
                }

                udtDetail.UPDATE_CD = "U";
            }
        }

        #endregion
    }
}
