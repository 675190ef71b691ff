/*
 * Keeps the per-row split values of estimate fields in step with the detail data behind them.
 * setSplitvalForMultiLine spreads CRLF-separated comment, remark and biko text across the rows of
 * a view list and attaches VmSplit_PropertyChanged to each biko split object. When a split value
 * changes, that handler routes by view type and item name to the single-line tekiyo path or to the
 * multi-line and biko handlers, then refreshes the spread. The single-line path recalculates the
 * detail from the new text and rewrites the shown tekiyo through RenewViewTekiyoBySingle. Each
 * object it rewrites goes into vmSplitCancelList, so the handler drops that echo instead of
 * recalculating again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class E010_MitsumoriDataControl
    {

        /// <summary>
        /// Chooses the branch of VmSpiltActionBySingle: UCHIWAKE recalculates an uchiwake detail
        /// and MEISAI a meisai detail; any other value leaves a tekiyo edit unprocessed.
        /// </summary>
        public E010_MitsumoriCommon.DATA_KBN DataKbn { get; set; }

        /// <summary>
        /// In view types 2 and 3, true makes VmSplit_PropertyChanged return after the multi-line or
        /// biko handler, skipping the spread refresh.
        /// </summary>
        public bool IsPasteOrClear { get; set; }

        /// <summary>
        /// Passed unchanged to RebuildUchiwakeTekiyo and RebuildMeisaiTekiyo.
        /// </summary>
        public bool IsPaste { get; set; }

        /// <summary>
        /// Passed unchanged to RebuildUchiwakeTekiyo and RebuildMeisaiTekiyo, after IsPaste.
        /// </summary>
        public bool IsSpreadDataPaste { get; set; }

        /// <summary>
        /// Split objects whose next SplitValue notification is to be ignored; the handler removes
        /// an entry when it drops that notification, so each Add cancels one notification. Contains
        /// is called on it in every SplitValue notification, so it must be set before any handler
        /// runs.
        /// </summary>
        private List<VmSplitValue> vmSplitCancelList { get; set; }

        /// <summary>
        /// UI更新無効判定
        /// </summary>
        private bool isAsyncCreateRow { get; set; }

        /// <summary>
        /// Biko column keys. Each value must be non-null, a key of the udtDetailList passed in, and
        /// a key of every row's MeisaiBiko. It may appear only once, because Dictionary.Add throws
        /// on a duplicate key.
        /// </summary>
        public IEnumerable<int?> BikoMototeiList { get; set; }

        #region メソッド

        /// <summary>
        /// 見積明細条件情報を分割用項目に設定する
        /// </summary>
        /// <param name="vmVliewList">画面用ViewModelリスト</param>
        /// <param name="udtInf">見積明細条件情報</param>
        /// <param name="udtDetailList">見積明細情報Collection</param>
        /// <param name="meisaiDALRIVOBiko">見積明細FJT備考情報</param>
        private void setSplitvalForMultiLine(IEnumerable<VmMeisaiView> vmVliewList
                                           , UdtIOMeisaiInf udtInf
                                           , Dictionary<int, UdtIOMeisaiDetail> udtDetailList
                                           , UdtIOMeisaiDALRIVOBiko meisaiDALRIVOBiko = null)
        {
            // Set when a field has exactly one line; that line goes only to the summary row and
            // the per-row loop skips the field.
            bool IsSetSplitMeisaiCmt = false;
            bool IsSetSplitMeisaiCmt2 = false;
            bool IsSetSplitMeiDALRIVOKoujiBiko = false;

            // The second row serves as the summary row, so the list needs at least two rows or
            // ElementAt throws.
            VmMeisaiView vmTortalView = vmVliewList.ElementAt(1);

            var splitMeisaiCmt = E010_MitsumoriCommon.SplitByCrlf(udtInf.MEISAI_COMMENT);
            var splitMeisaiCmt2 = E010_MitsumoriCommon.SplitByCrlf(udtInf.MEISAI_COMMENT_2);
            // Without the biko record this stays empty, so the per-row loop never writes
            // MeisaiSekisanBiko.
            var splitMeisaiDALRIVOKoujiBiko = new String[0];
            if (meisaiDALRIVOBiko != null)
            {
                splitMeisaiDALRIVOKoujiBiko = E010_MitsumoriCommon.SplitByCrlf(meisaiDALRIVOBiko.SEKISAN_BIKO);
            }

            var dicSplitMeisaiBiko = new Dictionary<int?, string[]>();
            UdtIOMeisaiDetail udtIODetail;
            // Each biko is split once up front. The key is the detail's MOTO_TEI_KBN, but the
            // lookup in the row loop uses the list value, so the two must match.
            foreach (var motoTeiKbn in BikoMototeiList)
            {
                udtIODetail = udtDetailList[motoTeiKbn.Value];
                dicSplitMeisaiBiko.Add(udtIODetail.MOTO_TEI_KBN, E010_MitsumoriCommon.SplitByCrlf(udtIODetail.MEISAI_BIKO));
            }

            // 見積概要：明細コメント設定
            if(splitMeisaiCmt.Count() == 1)
            {
                vmTortalView.MeisaiComment = splitMeisaiCmt[0];
                IsSetSplitMeisaiCmt = true;
            }

            // 見積概要：明細コメント2設定
            if (splitMeisaiCmt2.Count() == 1)
            {
                vmTortalView.MeisaiComment2 = splitMeisaiCmt2[0];
                IsSetSplitMeisaiCmt2 = true;
            }

            // 見積概要：積算備考設定
            if (splitMeisaiDALRIVOKoujiBiko.Count() == 1)
            {
                vmTortalView.MeisaiSekisanBiko = splitMeisaiDALRIVOKoujiBiko[0];
                IsSetSplitMeiDALRIVOKoujiBiko = true;
            }

            // Row n receives line n. Lines past the row count are dropped, and rows past the line
            // count are not assigned. Example: a 3-line comment over 5 rows fills rows 0 to 2 and
            // leaves rows 3 and 4 unchanged.
            var index = 0;
            foreach (var vmMeisai in vmVliewList)
            {
                // 該当項目が複数行の場合は、各行へ分割して設定する
                if (!IsSetSplitMeisaiCmt && splitMeisaiCmt.Count() > index)
                {
                    vmMeisai.MeisaiComment = splitMeisaiCmt[index];
                }

                // 該当項目が複数行の場合は、各行へ分割して設定する
                if (!IsSetSplitMeisaiCmt2 && splitMeisaiCmt2.Count() > index)
                {
                    vmMeisai.MeisaiComment2 = splitMeisaiCmt2[index];
                }

                // 該当項目が複数行の場合は、各行へ分割して設定する
                if (!IsSetSplitMeiDALRIVOKoujiBiko && splitMeisaiDALRIVOKoujiBiko.Count() > index)
                {
                    vmMeisai.MeisaiSekisanBiko = splitMeisaiDALRIVOKoujiBiko[index];
                }

                foreach (var motoTeiKbn in BikoMototeiList)
                {
                    var splitBiko = dicSplitMeisaiBiko[motoTeiKbn];
                    // No, KariNo, MotoTeiKbn and ItemName are set on every row's biko object, even
                    // rows that get no text; the handlers use them to find the detail.
                    var vmSplit = vmMeisai.MeisaiBiko[motoTeiKbn.Value];
                    vmSplit.No = udtInf.MEISAI_NO;
                    vmSplit.KariNo = udtInf.KARI_MEISAI_NO;
                    vmSplit.MotoTeiKbn = motoTeiKbn;
                    vmSplit.ItemName = "MEISAI_BIKO";

                    // 該当項目が1行のみの場合は、見積概要の表示項目へそのまま設定する
                    if (splitBiko.Count() > index)
                    {
                        if (splitBiko.Count() == 1)
                        {
                            vmVliewList.ElementAt(1).MeisaiBiko[motoTeiKbn.Value].SplitValue = splitBiko[0];
                        }
                        else
                        {
                            vmSplit.SplitValue = splitBiko[index];
                        }
                    }

                    // Removing before adding keeps a single subscription when this method runs
                    // again on the same objects.
                    vmSplit.PropertyChanged -= VmSplit_PropertyChanged;
                    vmSplit.PropertyChanged += VmSplit_PropertyChanged;
                }

                index++;
            }
        }

        private void VmSplit_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var vmSplit = ((VmSplitValue)sender);

            // SplitValue値以外の変更通知は無視する
            if (e.PropertyName != CommonUtility.GetPropertyName(() => vmSplit.SplitValue))
            {
                return;
            }

            // Drops the echo of a value written by RenewViewTekiyoBySingle, so rebuilding the
            // shown text does not start another recalculation.
            if (vmSplitCancelList.Contains(sender))
            {
                this.vmSplitCancelList.Remove((VmSplitValue)sender);
                return;
            }

            // Types other than 0, 2 and 3 return with no update or refresh. In type 0 every item
            // name goes to VmSpiltActionBySingle, which acts only on TEKIYO_NM.
            switch (ViewModel.ViewType)
            {
                case 0:  // 更新モード
                    VmSpiltActionBySingle((VmSplitValue)sender);
                    break;
                case 2:   // 変更モード
                case 3:   // 再国際モード
                    if (vmSplit.ItemName == "UCHIWAKE_NM"
                     || vmSplit.ItemName == "MEISAI_NM")
                    {
                        VmSpiltActionByMulti(vmSplit);
                    }
                    else if (vmSplit.ItemName == "UCHIWAKE_BIKO"
                          || vmSplit.ItemName == "MEISAI_BIKO")
                    {
                        VmSpiltActionBiko(vmSplit);
                    }

                    if (IsPasteOrClear)
                    {
                        return;
                    }
                    break;
                default:
                    return;
            }

            // The spread refresh is skipped while rows are being created asynchronously.
            if (!isAsyncCreateRow)
            {
                Panel.Spread.RefreshCellValue();
            }
        }

        #region VmSpiltActionBySingle(単一行による統合)

        /// <summary>
        /// 単一行による貼付・統合
        /// 見積概要:摘要
        /// </summary>
        /// <param name="vmSplit">設定対象SplitObject</param>
        private void VmSpiltActionBySingle(VmSplitValue vmSplit)
        {
            VmUchiwakeView vmUchiwake = null;
            VmMeisaiView vmMeisai = null;

            UdtIOUchiwakeDetail udtUchiwake = null;
            UdtIOMeisaiDetail udtMeisai = null;

            // The number falls back to KariNo when No is null; the row lookups below take either.
            var no = (vmSplit.No.HasValue) ? vmSplit.No : vmSplit.KariNo;

            switch (vmSplit.ItemName)
            {
                case "TEKIYO_NM": // 摘要
                    switch (this.DataKbn)
                    {
                        case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                            // 見積概要:摘要
                            vmUchiwake = GetUchiwakeViewMainRowByNo(no, true);

                            // 空行チェック
                            if( vmUchiwake.UchiwakeKihon.KARAGYO_FLG == true)
                            {
                                vmUchiwake.UchiwakeKihon.KARAGYO_FLG = false;

                                var args = new E010_ChangeKaragyoEventArgs(Panel.IsUchiwakeAutoKaragyoAdding);
                                args.UdtKihon = vmUchiwake.UchiwakeKihon;
                                args.No = vmUchiwake.UchiwakeKihon.UCHIWAKE_NO;
                                args.KARI_NO = vmUchiwake.UchiwakeKihon.KARI_UCHIWAKE_NO;
                                args.SourceObject = vmSplit;
                                args.PropertyName = CommonUtility.GetPropertyName(() => vmUchiwake.UchiwakeKihon.KARAGYO_FLG);
                                this.OnChangeKaragyo(args);

                                return;
                            }

                            // MotoTeiKbn must be non-null and a key of UchiwakeDetail.
                            udtUchiwake = vmUchiwake.UchiwakeDetail[vmSplit.MotoTeiKbn.Value];

                            // （見積概要：採用金額、定価合、値引額、重量、節点数、人数、見積根拠の更新）
                            this.MitsumoriCalc.RebuildUchiwakeTekiyo(udtUchiwake, vmSplit.SplitValue,
                                                                     this.IsPaste, this.IsSpreadDataPaste);
                            // Rebuilds the shown tekiyo of every column of this uchiwake from the
                            // recalculated data.
                            RenewViewTekiyoBySingle(udtUchiwake);
                            break;
                        case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                            // 見積概要:摘要
                            vmMeisai = GetMeisaiViewMainRowByNo(no, true);

                            // 空行チェック
                            if (vmMeisai.MeisaiKihon.KARAGYO_FLG == true)
                            {
                                vmMeisai.MeisaiKihon.KARAGYO_FLG = false;

                                var args = new E010_ChangeKaragyoEventArgs(Panel.IsUchiwakeAutoKaragyoAdding);
                                args.UdtKihon = vmMeisai.MeisaiKihon;
                                args.No = vmMeisai.MeisaiKihon.MEISAI_NO;
                                args.KARI_NO = vmMeisai.MeisaiKihon.KARI_MEISAI_NO;
                                args.SourceObject = vmSplit;
                                args.PropertyName = CommonUtility.GetPropertyName(() => vmMeisai.MeisaiKihon.KARAGYO_FLG);
                                this.OnChangeKaragyo(args);

                                return;
                            }

                            udtMeisai = vmMeisai.MeisaiDetail[vmSplit.MotoTeiKbn.Value];

                            // （見積概要：販売金額、売上げ、粗利益、質量、節点数、制御方式、見積根拠の更新）
                            this.MitsumoriCalc.RebuildMeisaiTekiyo(udtMeisai, vmSplit.SplitValue,
                                                                   this.IsPaste, this.IsSpreadDataPaste);
                            RenewViewTekiyoBySingle(udtMeisai);

                            //手配備考行かどうかの判定
                            if ((udtMeisai.MOTO_TEI_KBN == 0) || (udtMeisai.MOTO_TEI_KBN == 90))
                            {
                                // システム区分取得(1:制御、2:機械)
                                if (App.Current.SystemType == 1)
                                {
                                    //制御システムの場合、行と色を変更する
                                    var bindRowIndex = Panel.getBindRowIdxByDetail(udtMeisai);
                                    if (bindRowIndex != null)
                                    {
                                        Panel.SetSpreadStyleMeisai(bindRowIndex, 1);
                                    }
                                }
                            }

                        // Closes the MEISAI case; DataKbn values other than UCHIWAKE and MEISAI
                        // fall through doing nothing.
                        break;
                    }

                    break;
                default:
                    return;
            }
        }

        /// <summary>
        /// 内訳詳細：摘要の単一行による変更を行う。
        /// </summary>
        public void RenewViewTekiyoBySingle(UdtIOUchiwakeDetail udtDetail)
        {
            var no = (udtDetail.UCHIWAKE_NO.HasValue) ? udtDetail.UCHIWAKE_NO : udtDetail.KARI_UCHIWAKE_NO;
            var vmUchiwake = GetUchiwakeViewMainRowByNo(no, true);
            // All details sharing this uchiwake's number pair are taken, so every MOTO_TEI_KBN
            // column is rebuilt, not only the edited one. Two null numbers compare equal here.
            var tekiyoDetailList = UchiwakeData.UchiwakeDetailList.Where(A => A.UCHIWAKE_NO == udtDetail.UCHIWAKE_NO && A.KARI_UCHIWAKE_NO == udtDetail.KARI_UCHIWAKE_NO).ToList();
            IEnumerable<UdtIOUchiwakeTekiyo> udtUchiwakeTekiyoList = null;
            StringBuilder tekiyoNmStringBuilder = null;
            VmSplitValue vmSplit;
            string splitValue;
            foreach (var detail in tekiyoDetailList)
            {
                // The tekiyo lines of one column are joined in DISP_NO order.
                udtUchiwakeTekiyoList = UchiwakeData.UchiwakeTekiyoList.Where(A => A.UCHIWAKE_NO == detail.UCHIWAKE_NO && A.KARI_UCHIWAKE_NO == detail.KARI_UCHIWAKE_NO && A.MOTO_TEI_KBN == detail.MOTO_TEI_KBN).OrderBy(A => A.DISP_NO).ToList();
                tekiyoNmStringBuilder = new StringBuilder();

                foreach (var udtTekiyo in udtUchiwakeTekiyoList)
                {
                    tekiyoNmStringBuilder.AppendLine(udtTekiyo.TEKIYO_NM);
                }

                vmSplit = vmUchiwake.Tekiyo[detail.MOTO_TEI_KBN.Value];
                if (udtUchiwakeTekiyoList.Count() > 0)
                {
                    splitValue = tekiyoNmStringBuilder.ToString();
                    // AppendLine adds a newline after each name, and removing two characters drops
                    // the last CRLF. Example: "A" and "B" give "A\r\nB\r\n", which becomes
                    // "A\r\nB".
                    splitValue = splitValue.Remove(splitValue.Length - 2);

                    // The object is registered only when the text changes, so unchanged columns
                    // leave no entry to cancel a later real edit.
                    if (vmSplit.SplitValue != splitValue)
                    {
                        this.vmSplitCancelList.Add(vmSplit);
                    }
                    vmSplit.SplitValue = splitValue;
                }
                else
                {
                    if (vmSplit.SplitValue != null)
                    {
                        this.vmSplitCancelList.Add(vmSplit);
                    }
                    // A column with no tekiyo rows is cleared to null, and is registered only if
                    // it held a value.
                    vmSplit.SplitValue = null;
                }
            }
        }

        /// <summary>
        /// 明細詳細：摘要の単一行による変更を行う。
        /// </summary>
        public void RenewViewTekiyoBySingle(UdtIOMeisaiDetail udtDetail)
        {
            var no = (udtDetail.MEISAI_NO.HasValue) ? udtDetail.MEISAI_NO : udtDetail.KARI_MEISAI_NO;
            var vmMeisai = GetMeisaiViewMainRowByNo(no, true);
            // Mirrors the uchiwake overload over MeisaiData: every column of the meisai is rebuilt
            // and each changed object is registered in vmSplitCancelList.
            var tekiyoDetailList = MeisaiData.MeisaiDetailList.Where(A => A.MEISAI_NO == udtDetail.MEISAI_NO && A.KARI_MEISAI_NO == udtDetail.KARI_MEISAI_NO).ToList();
            IEnumerable<UdtIOMeisaiTekiyo> udtMeisaiTekiyoList = null;
            StringBuilder tekiyoNmStringBuilder = null;
            VmSplitValue vmSplit;
            string splitValue;
            foreach (var detail in tekiyoDetailList)
            {
                udtMeisaiTekiyoList = MeisaiData.MeisaiTekiyoList.Where(A => A.MEISAI_NO == detail.MEISAI_NO && A.KARI_MEISAI_NO == detail.KARI_MEISAI_NO && A.MOTO_TEI_KBN == detail.MOTO_TEI_KBN).OrderBy(A => A.DISP_NO).ToList();
                tekiyoNmStringBuilder = new StringBuilder();

                foreach (var udtTekiyo in udtMeisaiTekiyoList)
                {
                    tekiyoNmStringBuilder.AppendLine(udtTekiyo.TEKIYO_NM);
                }

                vmSplit = vmMeisai.Tekiyo[detail.MOTO_TEI_KBN.Value];
                if (udtMeisaiTekiyoList.Count() > 0)
                {
                    splitValue = tekiyoNmStringBuilder.ToString();
                    // Drops the CRLF that the final AppendLine added, as in the uchiwake overload.
                    splitValue = splitValue.Remove(splitValue.Length - 2);

                    if (vmSplit.SplitValue != splitValue)
                    {
                        this.vmSplitCancelList.Add(vmSplit);
                    }
                    vmSplit.SplitValue = splitValue;
                }
                else
                {
                    if (vmSplit.SplitValue != null)
                    {
                        this.vmSplitCancelList.Add(vmSplit);
                    }
                    vmSplit.SplitValue = null;
                }
            }
        }
        #endregion

        #endregion
    }
}
