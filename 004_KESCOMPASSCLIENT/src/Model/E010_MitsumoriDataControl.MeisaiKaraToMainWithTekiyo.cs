/*
 * Moves detail (明細) records edited on a sub-screen back into the main estimate data, deletes or
 * replaces breakdown (内訳) and detail records through MitsumoriCalc, and spreads multi-line text
 * over split view cells. MeisaiKaraToMainWithTekiyo either updates a record already held in
 * MeisaiData or builds a new record from the grid rows, and in both cases adds description (摘要)
 * records split at the CRLF separator. The Reflect methods look up the current record by its
 * number key, remove it physically, then add the replacement. The setSplitVal overloads and
 * setSplitvalForMultiLine copy stored text into VmSplitValue cells, set their keys and re-attach
 * VmSplit_PropertyChanged so that later edits reach the shared handler.
 */
using GC_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Documents;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// E0101: 見積画面：明細データデータコントロールクラス
    /// </summary>
    public partial class E010_MitsumoriDataControl
    {
        #region メソッド

        /// <summary>
        /// 明細画面のデータからデータオブジェクトを生成
        /// </summary>
        /// <param name="udtKihon">明細基本データ</param>
        /// <param name="srcMototei">摘要の元となる元提区分</param>
        /// <param name="strTekiyo">摘要文</param>
        /// <returns>自動登録データがあればtrue</returns>
        public bool MeisaiKaraToMainWithTekiyo(UdtIOMeisaiInf udtKihon, int? srcMototei, string strTekiyo)
        {
            // Returns false when udtKihon is already in MeisaiList, because that record is updated
            // in place, and true when a new record is built from the grid rows. Each description
            // line gets a freshly created udtTekiyo, so the records added to the lists are
            // separate objects.
            UdtIOMeisaiTekiyo udtTekiyo = null;
            //変更後データであるか
            if (MeisaiData.MeisaiList.Contains(udtKihon))
            {
                // この明細情報から一度変換する
                DObjMeisaiRec newRec = GetMeisaiRec(udtKihon);
                #region 摘要テキストに対応する処理
                if (!string.IsNullOrEmpty(strTekiyo))
                {
                    // Picks the detail whose MOTO_TEI_KBN equals srcMototei, or null when none
                    // matches. When there is no match, the start setting and description records
                    // below are skipped.
                    UdtIOMeisaiDetail srcDetail = newRec.MeisaiDetail.Where(A => A.MOTO_TEI_KBN == srcMototei).DefaultIfEmpty(null).First();
                    // These are the siblings of the source detail: the same MEISAI_NO and
                    // KARI_MEISAI_NO but a different MOTO_TEI_KBN. The srcDetail != null test
                    // inside the filter leaves the array empty when no source was found, so the
                    // loop below never reads srcDetail while it is null.
                    var setDetails = newRec.MeisaiDetail
                        .Where(A => srcDetail != null && A.MEISAI_NO == srcDetail.MEISAI_NO
                        && A.KARI_MEISAI_NO == srcDetail.KARI_MEISAI_NO
                        && A.MOTO_TEI_KBN != srcDetail.MOTO_TEI_KBN).ToArray();
                    foreach (UdtIOMeisaiDetail setDetail in setDetails)
                    {
                        setDetail.TEKIYO_KAISHI_KBN = srcDetail.TEKIYO_KAISHI_KBN;
                    }

                    // Separate description records are written only when ViewType is 0 and a
                    // source detail was found. In other view types only the start setting is copied across.
                    if (ViewModel.ViewType == 0 && srcDetail != null)
                    {
                        // StringSplitOptions.None keeps empty lines, so a blank line still becomes
                        // its own record. "a" + CRLF + CRLF + "b" gives three records with DISP_NO
                        // 1, 2 and 3, and JUZOKU_GYOSU becomes 3.
                        string[] tekiyoArr = strTekiyo.Split(new[] { E010_MitsumoriCommon.CRLF }, StringSplitOptions.None);
                        // Description lines are numbered from 1 in split order, one number per
                        // line.
                        int dispNo = 1;
                        foreach (var tekiyo in tekiyoArr)
                        {
                            udtTekiyo = new UdtIOMeisaiTekiyo();
                            udtTekiyo.BUKEN_NO = srcDetail.BUKEN_NO;
                            udtTekiyo.MEISAI_NO = srcDetail.MEISAI_NO;
                            udtTekiyo.KARI_MEISAI_NO = srcDetail.KARI_MEISAI_NO;
                            udtTekiyo.MOTO_TEI_KBN = srcDetail.MOTO_TEI_KBN;
                            udtTekiyo.DISP_NO = dispNo;
                            udtTekiyo.TEKIYO_NM = tekiyo;

                            // In this branch the records go straight into the shared
                            // MeisaiData.MeisaiTekiyoList. The other branch collects them into the
                            // new record instead.
                            MeisaiData.MeisaiTekiyoList.Add(udtTekiyo);

                            dispNo++;
                        }
                        // 分類行の付属行数に入力件数を設定する
                        srcDetail.JUZOKU_GYOSU = tekiyoArr.Count();
                        // srcDetail already carries the new JUZOKU_GYOSU when it is passed to
                        // RendoAll with the item name TEKIYO_NM.
                        MitsumoriCalc.RendoAll(srcDetail, "TEKIYO_NM");
                    }
                }
                #endregion
                // 開始区分をデフォルト化
                SetKaraToMainDefault(newRec);
                // The key is MEISAI_NO when it has a value and KARI_MEISAI_NO otherwise. For
                // example, MEISAI_NO null and KARI_MEISAI_NO 7 matches rows whose KanriNo is 7.
                // Each matched row is marked "D" with row type "M", and the row colour is
                // refreshed once per row using the same keys.
                var views = MeisaiView.Where(A => A.KanriNo == (udtKihon.MEISAI_NO.HasValue ? udtKihon.MEISAI_NO : udtKihon.KARI_MEISAI_NO)).ToList();
                foreach (var view in views)
                {
                    view.KanriRowState = "D";
                    view.KanriRowType = "M";
                    Panel.RowColorRefresh(udtKihon.MEISAI_NO, udtKihon.KARI_MEISAI_NO);
                }
                return false;
            }
            //変更前データである場合
            else
            {
                KSpreadGrid grid = Panel.Spread;
                long? spKanriNo = udtKihon.MEISAI_NO.HasValue ? udtKihon.MEISAI_NO : udtKihon.KARI_MEISAI_NO;
                // Every grid row for this key is marked "D" before one of them is reused as the
                // source for the new record.
                IEnumerable<KeyValuePair<int, VmMeisaiView>> views = GetMMainViewListByKanriNo(grid, spKanriNo, true, true);
                foreach (KeyValuePair<int, VmMeisaiView> viewRow in views)
                {
                    // 削除
                    viewRow.Value.KanriRowState = "D";
                }

                // First throws if no row matched the key. In view types 2 and 3, ElementAt(1) also
                // needs at least two rows, because the row after the one carrying the item holds
                // the data.
                KeyValuePair<int, VmMeisaiView> dispNoGetView = views.First();
                // 事項付属行がある場合、付属行が2行あるので、
                // 表示行順は項目付き行の次へ
                switch (ViewModel.ViewType)
                {
                    case 3:
                    case 2:
                        dispNoGetView = views.ElementAt(1);
                        break;
                    default:
                        break;
                }
                // Places the record after all non-deleted records under the same parent. With four
                // such records the new DISP_NO is 5.
                dispNoGetView.Value.MeisaiKihon.DISP_NO = MeisaiData.MeisaiList.Where(A => A.UPDATE_CD != "D"
                                                                                        && A.OYA_MEISAI_NO == OyaMeisaiNo
                                                                                        && A.OYA_KARI_MEISAI_NO == OyaKariMeisaiNo).Count() + 1;
                DObjMeisaiRec newRec = new DObjMeisaiRec();

                newRec.MeisaiInf = dispNoGetView.Value.MeisaiKihon;
                newRec.MeisaiDALRIVOBiko = dispNoGetView.Value.MeisaiDALRIVOBiko;

                foreach (KeyValuePair<int, UdtIOMeisaiDetail> detail in dispNoGetView.Value.MeisaiDetail)
                {
                    // The dictionary key is written into MOTO_TEI_KBN before the srcDetail lookup
                    // below, because that lookup matches srcMototei against MOTO_TEI_KBN.
                    detail.Value.MOTO_TEI_KBN = detail.Key;
                }

                UdtIOMeisaiDetail srcDetail = null;
                // 摘要文字列が存在する場合
                if (!string.IsNullOrEmpty(strTekiyo))
                {
                    srcDetail = dispNoGetView.Value.MeisaiDetail.Values.Where(A => A.MOTO_TEI_KBN == srcMototei).DefaultIfEmpty(null).First();
                }

                List<UdtIOMeisaiDetail> newDetails = new List<UdtIOMeisaiDetail>();
                List<UdtIOMeisaiTekiyo> newTekiyos = new List<UdtIOMeisaiTekiyo>();
                foreach (KeyValuePair<int, UdtIOMeisaiDetail> detail in dispNoGetView.Value.MeisaiDetail)
                {
                    detail.Value.MOTO_TEI_KBN = detail.Key;
                    newDetails.Add(detail.Value);
                    if (!string.IsNullOrEmpty(strTekiyo))
                    {

                        // srcDetail is null when no key equals srcMototei. In that case
                        // TEKIYO_KAISHI_KBN is left as is, but the description records are still
                        // created.
                        if (srcDetail != null)
                        {
                            detail.Value.TEKIYO_KAISHI_KBN = srcDetail.TEKIYO_KAISHI_KBN;
                        }
                        // Unlike the other branch, this runs for every detail and whatever the
                        // ViewType. Three details and a two-line text give six records, with
                        // DISP_NO 1 and 2 under each MOTO_TEI_KBN.
                        string[] tekiyoArr = strTekiyo.Split(new[] { E010_MitsumoriCommon.CRLF }, StringSplitOptions.None);
                        int dispNo = 1;
                        foreach (var tekiyo in tekiyoArr)
                        {
                            udtTekiyo = new UdtIOMeisaiTekiyo();
                            // The record numbers come from the header (MeisaiInf), and only
                            // MOTO_TEI_KBN comes from the detail key.
                            udtTekiyo.BUKEN_NO = newRec.MeisaiInf.BUKEN_NO;
                            udtTekiyo.MEISAI_NO = newRec.MeisaiInf.MEISAI_NO;
                            udtTekiyo.KARI_MEISAI_NO = newRec.MeisaiInf.KARI_MEISAI_NO;
                            udtTekiyo.MOTO_TEI_KBN = detail.Key;
                            udtTekiyo.DISP_NO = dispNo;
                            udtTekiyo.TEKIYO_NM = tekiyo;

                            newTekiyos.Add(udtTekiyo);

                            dispNo++;
                        }
                        // 分類行の付属行数に入力件数を設定する
                        detail.Value.JUZOKU_GYOSU = tekiyoArr.Count();
                    }
                }
                newRec.MeisaiDetail = newDetails;
                newRec.MeisaiTekiyo = newTekiyos;
                // The new record is registered first, then its start setting is reset to the
                // default and a fresh input row is added. The method then returns true to report
                // that data was added automatically.
                MitsumoriCalc.AddNewMeisaiData(newRec, true);
                SetKaraToMainDefault(newRec);
                AddMeisaiInputRow();
                return true;
            }
        }

        /// <summary>
        /// ウチ訳のデータを削除する
        /// </summary>
        /// <param name="no">対象Noキー</param>
        /// <returns>自動削除があればtrue</returns>
        public bool DelUchiwakeData(long? no)
        {
            // The cast throws InvalidOperationException when no is null. False means that no
            // breakdown record exists for the key.
            UdtIOUchiwakeInf udtKi = getUchiwakeKihon((long)no);
            if (udtKi == null)
            {
                return false;
            }
            DObjUchiwakeRec delRec = GetUchiwakeRec(udtKi);
            MitsumoriCalc.DelUchiwakeData(delRec);
            return true;
        }

        /// <summary>
        /// メーサイ行のデータを削除する
        /// </summary>
        /// <param name="no">対象Noキー</param>
        /// <returns>自動削除があればtrue</returns>
        public bool DelMeisaiData(long? no)
        {
            // no must have a value because of the cast. False means that no detail record exists
            // for the key.
            UdtIOMeisaiInf udtKi = getMeisaiKihon((long)no);
            if (udtKi == null)
            {
                return false;
            }
            DObjMeisaiRec delRec = GetMeisaiRec(udtKi);
            MitsumoriCalc.DelMeisaiData(delRec);
            return true;
        }


        /// <summary>
        /// ウチ訳データを反映する
        /// </summary>
        /// <param name="newRec">反映オブジェクト</param>
        public void ReflectUchiwakeData(DObjUchiwakeRec newRec)
        {
            // The existing record with the same key (UCHIWAKE_NO, or KARI_UCHIWAKE_NO when that is
            // null) is removed physically before newRec is added.
            long? no = newRec.UchiwakeInf.UCHIWAKE_NO.HasValue ? newRec.UchiwakeInf.UCHIWAKE_NO : newRec.UchiwakeInf.KARI_UCHIWAKE_NO;
            UdtIOUchiwakeInf udtKi = getUchiwakeKihon((long)no);
            DObjUchiwakeRec delRec = GetUchiwakeRec(udtKi);
            MitsumoriCalc.DelUchiwakeDataByPhysical(delRec, true);
            MitsumoriCalc.AddUchiwakeData(newRec);
        }
        /// <summary>
        /// 明細データを反映する
        /// </summary>
        /// <param name="newRec">反映オブジェクト</param>
        public void ReflectMeisaiData(DObjMeisaiRec newRec)
        {
            // Same delete-then-add order as the breakdown case, keyed by MEISAI_NO or else
            // KARI_MEISAI_NO.
            long? no = newRec.MeisaiInf.MEISAI_NO.HasValue ? newRec.MeisaiInf.MEISAI_NO : newRec.MeisaiInf.KARI_MEISAI_NO;
            UdtIOMeisaiInf udtKi = getMeisaiKihon((long)no);
            DObjMeisaiRec delRec = GetMeisaiRec(udtKi);
            MitsumoriCalc.DelMeisaiDataByPhysical(delRec, true);
            MitsumoriCalc.AddMeisaiData(newRec);
        }

        /// <summary>
        /// The property is read by name through reflection. propName must name a public property,
        /// otherwise GetProperty returns null and GetValue throws. A non-string value becomes null
        /// through as, so neither SplitValue is changed.
        /// </summary>
        private void setSplitVal(VmSplitValue vmUpper, VmSplitValue vmLower, UdtIOUchiwakeDetail udtDetail, string propName)
        {
            long? no = udtDetail.UCHIWAKE_NO;
            long? kariNo = udtDetail.KARI_UCHIWAKE_NO;
            string val = udtDetail.GetType().GetProperty(propName).GetValue(udtDetail) as string;
            setSplitVal(vmUpper, vmLower, no, kariNo, propName, val);
        }

        /// <summary>
        /// Same as the breakdown overload, but the keys come from MEISAI_NO and KARI_MEISAI_NO of
        /// the detail header.
        /// </summary>
        private void setSplitVal(VmSplitValue vmUpper, VmSplitValue vmLower, UdtIOMeisaiInf udtKihon, string propName)
        {
            long? no = udtKihon.MEISAI_NO;
            long? kariNo = udtKihon.KARI_MEISAI_NO;
            string val = udtKihon.GetType().GetProperty(propName).GetValue(udtKihon) as string;
            setSplitVal(vmUpper, vmLower, no, kariNo, propName, val);
        }

        private void setSplitVal(VmSplitValue vmUpper, VmSplitValue vmLower, UdtIOMeisaiDetail udtDetail, string propName)
        {
            long? no = udtDetail.MEISAI_NO;
            long? kariNo = udtDetail.KARI_MEISAI_NO;
            string val = udtDetail.GetType().GetProperty(propName).GetValue(udtDetail) as string;
            setSplitVal(vmUpper, vmLower, no, kariNo, propName, val);
        }

        private void setSplitVal(VmSplitValue vmUpper, VmSplitValue vmLower, UdtIOMeisaiDALRIVOBiko udtDetail, string propName)
        {
            long? no = udtDetail.MEISAI_NO;
            long? kariNo = udtDetail.KARI_MEISAI_NO;
            string val = udtDetail.GetType().GetProperty(propName).GetValue(udtDetail) as string;
            setSplitVal(vmUpper, vmLower, no, kariNo, propName, val);
        }

        private void setSplitVal(VmSplitValue vmUpper, VmSplitValue vmLower, long? no, long? kariNo, string propName, string val)
        {
            // An empty or null val leaves both SplitValue properties as they were, but the keys
            // and handlers below are still set.
            if (!string.IsNullOrEmpty(val))
            {
                // "A" CRLF "B" CRLF "C" puts A in the upper cell and B in the lower cell. Lines
                // after the second are not placed anywhere.
                string[] vals = val.Split(new string[] { E010_MitsumoriCommon.CRLF }, StringSplitOptions.None);
                if (vals.Count() > 1)
                {
                    vmUpper.SplitValue = vals[0];
                    vmLower.SplitValue = vals[1];
                }
                else
                {
                    // A single line goes to the lower cell only, and the upper cell keeps its
                    // previous value.
                    vmLower.SplitValue = val;
                }
            }
            vmUpper.No = no;
            vmUpper.KariNo = kariNo;
            vmUpper.ItemName = propName;
            // Removing the handler before adding it means repeated calls on the same object leave
            // it subscribed once, so one edit does not raise the handler several times.
            vmUpper.PropertyChanged -= VmSplit_PropertyChanged;
            vmUpper.PropertyChanged += VmSplit_PropertyChanged;
            vmLower.No = no;
            vmLower.KariNo = kariNo;
            vmLower.ItemName = propName;
            vmLower.PropertyChanged -= VmSplit_PropertyChanged;
            vmLower.PropertyChanged += VmSplit_PropertyChanged;
        }

        private void setSplitvalForMultiLine(IEnumerable<VmUchiwakeView> vmVliewList, UdtIOUchiwakeInf udtInf, Dictionary<int, UdtIOUchiwakeDetail> udtDetailList, UdtIOUchiwakeDALRIVOBiko uchiwakeDALRIVOBiko = null)
        {
            //ウチ訳コメント行
            bool blnUchiwakeCommentSet = false;
            //ウチ訳コメント2行
            bool blnUchiwakeCommentSet2 = false;
            //ウチ訳積算備考行
            bool sekisanBikoSet = false;
            // The second row receives every value that has only one line, so vmVliewList must hold
            // at least two rows.
            VmUchiwakeView uchiwakeView = vmVliewList.ElementAt(1);
            string[] uchiwakeCommentArr = E010_MitsumoriCommon.SplitByCrlf(udtInf.UCHIWAKE_COMMENT);
            string[] uchiwakeComment2Arr = E010_MitsumoriCommon.SplitByCrlf(udtInf.UCHIWAKE_COMMENT_2);
            string[] uchiwakeSekisanBikoArr = new string[0];
            if (uchiwakeDALRIVOBiko != null)
            {
                uchiwakeSekisanBikoArr = E010_MitsumoriCommon.SplitByCrlf(uchiwakeDALRIVOBiko.SEKISAN_BIKO);
            }
            // Split remark lines are keyed by the detail's MOTO_TEI_KBN, and the loop below reads
            // them back by the BikoMototeiList entry. Add throws if two details share a
            // MOTO_TEI_KBN.
            Dictionary<int?, string[]> bikoDic = new Dictionary<int?, string[]>();
            foreach (var item in BikoMototeiList)
            {
                UdtIOUchiwakeDetail udtBiko = udtDetailList[item.Value];
                bikoDic.Add(udtBiko.MOTO_TEI_KBN, E010_MitsumoriCommon.SplitByCrlf(udtBiko.UCHIWAKE_BIKO));
            }

            // A one-line value is set on row 1 only. The flag stops the row loop from also writing
            // it to row 0.
            if (uchiwakeCommentArr.Count() == 1)
            {
                uchiwakeView.UchiwakeComment = uchiwakeCommentArr[0];
                blnUchiwakeCommentSet = true;
            }
            if (uchiwakeComment2Arr.Count() == 1)
            {
                uchiwakeView.UchiwakeComment2 = uchiwakeComment2Arr[0];
                blnUchiwakeCommentSet2 = true;
            }
            if (uchiwakeSekisanBikoArr.Count() == 1)
            {
                uchiwakeView.UchiwakeSekisanBiko = uchiwakeSekisanBikoArr[0];
                sekisanBikoSet = true;
            }
            int rowIndex = 0;
            foreach (VmUchiwakeView row in vmVliewList)
            {
                // Multi-line values fill rows from row 0 on, one line per row. Three lines over
                // four rows fill rows 0 to 2 and leave row 3 unchanged, and lines beyond the row
                // count are dropped.
                if (!blnUchiwakeCommentSet && uchiwakeCommentArr.Count() > rowIndex)
                {
                    row.UchiwakeComment = uchiwakeCommentArr[rowIndex];
                }
                if (!blnUchiwakeCommentSet2 && uchiwakeComment2Arr.Count() > rowIndex)
                {
                    row.UchiwakeComment2 = uchiwakeComment2Arr[rowIndex];
                }
                if (!sekisanBikoSet && uchiwakeSekisanBikoArr.Count() > rowIndex)
                {
                    row.UchiwakeSekisanBiko = uchiwakeSekisanBikoArr[rowIndex];
                }

                foreach (var mototei in BikoMototeiList)
                {
                    string[] strArr = bikoDic[mototei];
                    // Each row's remark cell for this key receives the record's numbers and item
                    // name even when no text is written to it.
                    VmSplitValue vmBiko = row.UchiwakeBiko[mototei.Value];
                    vmBiko.No = udtInf.UCHIWAKE_NO;
                    vmBiko.KariNo = udtInf.KARI_UCHIWAKE_NO;
                    vmBiko.MotoTeiKbn = mototei;

                    vmBiko.ItemName = "UCHIWAKE_BIKO";


                    if (strArr.Count() > rowIndex)
                    {
                        // 複数行のデータを捩じ込む
                        // 行の入力値 * 最大行数
                        if (strArr.Count() == 1)
                        {
                            vmVliewList.ElementAt(1).UchiwakeBiko[mototei.Value].SplitValue = strArr[0];
                        }
                        else
                        {
                            vmBiko.SplitValue = strArr[rowIndex];
                        }
                    }
                    // The handler is re-attached in the same remove-then-add way on every row's
                    // remark cell, so each cell stays subscribed once.
                    vmBiko.PropertyChanged -= VmSplit_PropertyChanged;
                    vmBiko.PropertyChanged += VmSplit_PropertyChanged;
                }
                rowIndex++;
            }
        }

        #endregion
    }
}
