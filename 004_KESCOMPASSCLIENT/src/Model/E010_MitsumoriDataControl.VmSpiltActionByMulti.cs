/*
 * Keeps an estimate's split cells, remark columns and summary records in step with the data
 * records behind the grid. For a name column, an edit to one of the two view rows that share a
 * management number is copied into that row's linked columns. The two rows' cell texts are then
 * joined with a CRLF and written by reflection into the second row's detail record, under the
 * property named by the item. Remark columns are joined the same way from every row with that
 * number. Summary records get their keys and one PropertyChanged subscription in initUdtTekiyo,
 * and the handler then either refreshes and propagates the summary or, for a row flagged empty,
 * clears the flag and raises a change event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.Utility;
using SYMETEC_COMMON_LIB;
using SYMETEC_COMMON_LIB.DataObject.Base;
using K_ESCOMPASS_COMMON_LIB.Definition;
using SYMETEC_KBL_LIB;
using GC_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class E010_MitsumoriDataControl
    {

        #region メソッド

        #region VmSplit Event

        /// <summary>
        /// マルチスプリット操作の処理
        /// </summary>
        /// <param name="vmSplit"></param>
        private void VmSpiltActionByMulti(VmSplitValue vmSplit)
        {

            // Prefers the confirmed number and falls back to the provisional one, so a row that
            // has no confirmed number yet is still found.
            long? kyNo = vmSplit.No == null ? vmSplit.KariNo : vmSplit.No; //管理No

            string itemName = vmSplit.ItemName;  //設定した部分を特定する
            VmUchiwakeView[] vwUchiwake = null;
            VmMeisaiView[] vwMeisai = null;
            //主部と下部の入院代等の列を取得する
            switch (DataKbn)
            {
                case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                    vwUchiwake = GetUchiwakeViewByNo(kyNo, true);
                    // The lookup must return exactly two views, the upper and lower part of one
                    // record; any other count ends the method with nothing changed.
                    if (vwUchiwake == null || vwUchiwake.Count() != 2)
                    {
                        return;
                    }
                    break;
                case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                    vwMeisai = GetMeisaiViewByNo(kyNo, true);
                    if (vwMeisai == null || vwMeisai.Count() != 2)
                    {
                        return;
                    }
                    break;

            }
            // obj receives the joined text, while vmSplit1 and vmSplit2 are the first and second
            // view's cells in the edited column.
            object obj = null;                 //連動したVmSplitのインスタンス参照用
            int mototeiKbn = 0;                       //連動元から設定した元定区分
            VmSplitValue vmSplit1 = null;      //上部分のスプリットセル用
            VmSplitValue vmSplit2 = null;      //下部分のスプリットセル用
            IEnumerable<int> rendoKey = null; //連動に設定したkeyを一時保存しておく
            IEnumerable<int> inputKey = null;    //出力に設定した保存しておく

            switch (itemName)
            {

                case "UCHIWAKE_NM"://内訳名

                    // MotoTeiKbn is the column key and indexes both the name cells and the detail
                    // dictionary.
                    mototeiKbn = vmSplit.MotoTeiKbn.Value;
                    // The joined text is always stored on the second view's detail record,
                    // whichever of the two cells was edited.
                    obj = vwUchiwake[1].UchiwakeDetail[mototeiKbn];
                    vmSplit1 = vwUchiwake[0].UchiwakeName[mototeiKbn];
                    vmSplit2 = vwUchiwake[1].UchiwakeName[mototeiKbn];

                    VmUchiwakeView vwLowerView = null;
                    // Picks the view that holds the edited cell: a match with the first view's
                    // cell by Equals selects the first view, anything else the second. All copying
                    // below stays within that one view.
                    if (((object)vmSplit1).Equals(vmSplit))
                    {
                        vwLowerView = vwUchiwake[0];
                    }
                    else
                    {
                        vwLowerView = vwUchiwake[1];
                    }
                    // Linked columns are the keys whose link source in the second view's details
                    // equals the edited column. For example, editing column 0 while columns 3 and
                    // 5 name 0 as their source copies the text into columns 3 and 5.
                    rendoKey = vwUchiwake[1].UchiwakeDetail
                        .Where(A => A.Value.UCHIWAKE_NM_RENDO_MOTO_TEI_KBN == mototeiKbn && A.Value.UCHIWAKE_NM_RENDO_MOTO_TEI_KBN != null)
                        .Select(A => A.Key).ToList();

                    if (rendoKey.Count() != 0)
                    {
                        foreach (int key in rendoKey)
                        {
                            vwLowerView.UchiwakeName[key].SplitValue = vmSplit.SplitValue;
                        }
                    }
                    else
                    {
                        // With nothing linked to this column, the text is copied only if no column
                        // has any link source. If even one column is linked elsewhere, nothing is
                        // copied.
                        inputKey = vwUchiwake[1].UchiwakeDetail
                            .Where(A => A.Value.UCHIWAKE_NM_RENDO_MOTO_TEI_KBN == null)
                            .Select(A => A.Key).ToList();
                        if (inputKey.Count() == vwLowerView.UchiwakeDetail.Count())
                        {
                            foreach (int key in inputKey)
                            {
                                // Keys 90 to 93 are always left out of this copy.
                                if (key != 90 && key != 91 && key != 92 && key != 93)
                                {
                                    vwLowerView.UchiwakeName[key].SplitValue = vmSplit.SplitValue;
                                }
                            }
                        }
                    }

                    break;

                // Same steps as the UCHIWAKE_NM case, using the MEISAI_NM link settings of the
                // detail records.
                case "MEISAI_NM"://明細名

                    mototeiKbn = vmSplit.MotoTeiKbn.Value;
                    obj = vwMeisai[1].MeisaiDetail[mototeiKbn];
                    vmSplit1 = vwMeisai[0].MeisaiName[mototeiKbn];
                    vmSplit2 = vwMeisai[1].MeisaiName[mototeiKbn];

                    VmMeisaiView vwLowerMeisai = null;
                    if (((object)vmSplit1).Equals(vmSplit))
                    {
                        vwLowerMeisai = vwMeisai[0];
                    }
                    else
                    {
                        vwLowerMeisai = vwMeisai[1];
                    }

                    rendoKey = vwMeisai[1].MeisaiDetail
                        .Where(A => A.Value.MEISAI_NM_RENDO_MOTO_TEI_KBN == mototeiKbn && A.Value.MEISAI_NM_RENDO_MOTO_TEI_KBN != null)
                        .Select(A => A.Key).ToList();

                    if (rendoKey.Count() != 0)
                    {
                        foreach (int key in rendoKey)
                        {
                            vwLowerMeisai.MeisaiName[key].SplitValue = vmSplit.SplitValue;
                        }
                    }
                    else
                    {
                        inputKey = vwMeisai[1].MeisaiDetail
                            .Where(A => A.Value.MEISAI_NM_RENDO_MOTO_TEI_KBN == null)
                            .Select(A => A.Key).ToList();
                        if (inputKey.Count() == vwLowerMeisai.MeisaiDetail.Count())
                        {
                            foreach (int key in inputKey)
                            {
                                if (key != 90 && key != 91 && key != 92 && key != 93)
                                {
                                    vwLowerMeisai.MeisaiName[key].SplitValue = vmSplit.SplitValue;
                                }
                            }
                        }

                    }

                    break;

                // Any other item name leaves every cell and record unchanged.
                default:
                    return;
            }

            // Both cells are read after the copying above, and null is read as empty so that the
            // branches below test for text only.
            string strUpper = vmSplit1.SplitValue == null ? string.Empty : vmSplit1.SplitValue;
            string strLower = vmSplit2.SplitValue == null ? string.Empty : vmSplit2.SplitValue;
            if (!string.IsNullOrEmpty(strUpper) && !string.IsNullOrEmpty(strLower))
            {
                // The stored text keeps the separator whenever the upper part has text. "A" and
                // "B" give "A" + CRLF + "B", "A" and empty give "A" + CRLF, empty and "B" give
                // only "B", and two empty parts store null rather than an empty string.
                obj.GetType().GetProperty(itemName).SetValue(obj, strUpper + E010_MitsumoriCommon.CRLF + strLower);
            }
            else if (!string.IsNullOrEmpty(strUpper) && string.IsNullOrEmpty(strLower))
            {
                obj.GetType().GetProperty(itemName).SetValue(obj, strUpper + E010_MitsumoriCommon.CRLF);
            }
            else if (string.IsNullOrEmpty(strUpper) && !string.IsNullOrEmpty(strLower))
            {
                obj.GetType().GetProperty(itemName).SetValue(obj, strLower);
            }
            else
            {
                obj.GetType().GetProperty(itemName).SetValue(obj, null);
            }

        }

        /// <summary>
        /// 備考列のスプリット処理 
        /// </summary>
        /// <param name="vmSplit"></param>
        private void VmSpiltActionBiko(VmSplitValue vmSplit)
        {

            KSpreadGrid sp = Panel.Spread;                  //画面スプレッド
            long? kyNo = vmSplit.No == null ? vmSplit.KariNo : vmSplit.No; //管理No
            int mototei = vmSplit.MotoTeiKbn.Value;                   //連動元
            IEnumerable<string> strList = null;                      //上下連動列の編集した値を取得する
            UdtIOUchiwakeDetail udtUchiwakeInf = null;               //出力する場合の内訳更新情報
            UdtIOMeisaiDetail udtMeisaiInf = null;                   //出力する場合の明細更新情報
            IEnumerable<VmUchiwakeView> uViewList = null;           //上下連動内訳用の画面情報群
            IEnumerable<VmMeisaiView> mViewList = null;             //上下連動明細用の画面情報群
            string strValue = string.Empty;                      //編集した値を文字列に変換

            switch (vmSplit.ItemName)
            {
                case "UCHIWAKE_BIKO": //内訳備考

                    // Collects every view row with this management number from the grid. Unlike
                    // the name columns, more than two rows are accepted here.
                    uViewList = GetUViewListByKanriNo(sp, kyNo);                 //現在画面している情報取得
                    // ToArray fixes the values once, so the count check and the join both see the
                    // same list.
                    strList = uViewList.Select(A => A.UchiwakeBiko[mototei].SplitValue).ToArray();
                    // With fewer than two rows there is no second row to write to, so the method
                    // ends.
                    if (strList.Count() < 2)
                    {
                        return;
                    }
                    // The joined text goes to the second row's detail record in the edited column.
                    udtUchiwakeInf = uViewList.ElementAt(1).UchiwakeDetail[mototei]; //更新用の下連動の情報を取得する

                    break;

                case "MEISAI_BIKO"://明細備考

                    mViewList = GetMViewListByKanriNo(sp, kyNo);
                    strList = mViewList.Select(A => A.MeisaiBiko[mototei].SplitValue).ToArray();
                    if (strList.Count() < 2)
                    {
                        return;
                    }
                    udtMeisaiInf = mViewList.ElementAt(1).MeisaiDetail[mototei]; //更新用の下連動の情報を取得する

                    break;
                default:
                    return;
            }

            // Only one of the two records is set by the switch above, so only one of the writes
            // below runs.
            strValue = concatStringValue(strList); //上下連動部分の文字列取得
            if (udtUchiwakeInf != null)//内訳の場合
            {
                // The write goes by reflection to the property named like the item, so the item
                // name must match a property of the detail type.
                udtUchiwakeInf.GetType().GetProperty(vmSplit.ItemName).SetValue(udtUchiwakeInf, strValue);
            }
            else if (udtMeisaiInf != null)//明細の場合
            {
                udtMeisaiInf.GetType().GetProperty(vmSplit.ItemName).SetValue(udtMeisaiInf, strValue);
            }

        }
        #endregion

        /// <summary>
        /// 上部分と下部分を連結する 
        /// </summary>
        /// <param name="strUpper">上の文字列</param>
        /// <param name="strLower">下の文字列</param>
        /// <returns>返り値：連結した文字列</returns>
        public string ConcatString(string strUpper, string strLower)
        {
            // Only null counts as a missing part. An empty string still gets the separator, so
            // ("", "B") returns CRLF + "B" and ("", "") returns CRLF.
            if ((strUpper != null) && (strLower != null))
            {
                return strUpper + E010_MitsumoriCommon.CRLF + strLower;
            }
            else if ((strUpper != null) && (strLower == null))
            {
                // ("A", null) returns "A" + CRLF, so the separator follows an upper part that has
                // text.
                return strUpper + E010_MitsumoriCommon.CRLF;
            }
            else if ((strUpper == null) && (strLower != null))
            {
                // (null, "B") returns just "B", with no leading separator.
                return strLower;
            }
            // Both parts null returns null. Unlike VmSpiltActionByMulti, this method counts only
            // null as missing, not an empty string.
            return null;
        }

        /// <summary>
        /// 摘要変更時の初期化処理です。
        /// （内訳）
        /// </summary>
        /// <param name="udtKihon"></param>
        /// <param name="udtTekiyo"></param>
        private void initUdtTekiyo(UdtIOUchiwakeInf udtKihon, UdtIOUchiwakeTekiyo udtTekiyo)
        {
            //どちらかが更新用で、外部キーに主キーが設定処理
            if (udtTekiyo.UPDATE_CD == "N")
            {
                // Only a new record ("N") takes BUKEN_NO and both the confirmed and provisional
                // numbers from the basic record, so later lookups can use either number.
                udtTekiyo.BUKEN_NO = udtKihon.BUKEN_NO;
                udtTekiyo.UCHIWAKE_NO = udtKihon.UCHIWAKE_NO;
                udtTekiyo.KARI_UCHIWAKE_NO = udtKihon.KARI_UCHIWAKE_NO;
            }

            // Removing the handler before adding it keeps exactly one subscription however often
            // this runs. Removing a handler that is not attached does nothing.
            udtTekiyo.PropertyChanged -= UdtTekiyo_PropertyChanged;
            udtTekiyo.PropertyChanged += UdtTekiyo_PropertyChanged;
        }

        /// <summary>
        /// 摘要変更時の初期化処理です。
        /// （明細）
        /// </summary>
        /// <param name="udtKihon"></param>
        /// <param name="udtTekiyo"></param>
        private void initUdtTekiyo(UdtIOMeisaiInf udtKihon, UdtIOMeisaiTekiyo udtTekiyo)
        {
            //どちらかが更新用で、外部キーに主キーが設定処理
            if (udtTekiyo.UPDATE_CD == "N")
            {
                udtTekiyo.BUKEN_NO = udtKihon.BUKEN_NO;
                udtTekiyo.MEISAI_NO = udtKihon.MEISAI_NO;
                udtTekiyo.KARI_MEISAI_NO = udtKihon.KARI_MEISAI_NO;
                // A new record also has its name cleared. Any resulting change is ignored by the
                // handler, which skips a record marked "N" whose name is empty.
                udtTekiyo.TEKIYO_NM = string.Empty;
            }

            udtTekiyo.PropertyChanged -= UdtTekiyo_PropertyChanged;
            udtTekiyo.PropertyChanged += UdtTekiyo_PropertyChanged;
        }



        /// <summary>
        /// 摘要プロパティの変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UdtTekiyo_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // While TekiyoPropertyChangeCancel is true, every change is ignored.
            if (TekiyoPropertyChangeCancel == true) return;

            if (e.PropertyName != "TEKIYO_NM") return;

            // Each entry in tekEventCancelList pairs a property name with a record, and it
            // suppresses the next change of that record. All matching entries are removed at once,
            // so duplicate entries are used up by a single event.
            KeyValuePair<string, object>[] pairs = tekEventCancelList.Where(A => A.Key == e.PropertyName && A.Value.Equals(sender)).ToArray();
            if (pairs.Count() > 0)
            {
                //タグデリゲイドだった場合は、リストから削除して終了
                foreach (KeyValuePair<string, object> pair in pairs)
                {
                    tekEventCancelList.Remove(pair);
                }
                return;
            }

            UdtIOUchiwakeTekiyo udtUTekiyo = null;    //内訳摘要情報
            UdtIOMeisaiTekiyo udtMTekiyo = null;      //明細摘要情報
            if (sender is UdtIOUchiwakeTekiyo)
            {
                udtUTekiyo = (UdtIOUchiwakeTekiyo)sender;
                // A new record whose name is still empty is ignored, so setting up blank rows does
                // not start any linking.
                if ((udtUTekiyo.UPDATE_CD == "N") && string.IsNullOrEmpty(udtUTekiyo.TEKIYO_NM))
                {
                    return;
                }
            }
            else if (sender is UdtIOMeisaiTekiyo)
            {
                udtMTekiyo = (UdtIOMeisaiTekiyo)sender;
                if ((udtMTekiyo.UPDATE_CD == "N") && string.IsNullOrEmpty(udtMTekiyo.TEKIYO_NM))
                {
                    return;
                }
            }
            int? viewType = ViewModel.ViewType;

            long? kyNo = null;
            switch (viewType)
            {
                // In view types 2 and 3, a change made during a paste or clear is dropped here.
                // Other view types carry on even while pasting.
                case 2:
                case 3:
                    //単数参照以外では、飛ばしてIF文を通る
                    if (IsPasteOrClear)
                    {
                        return;
                    }
                    break;
            }

            if (udtUTekiyo != null)
            {
                // Uses the same confirmed-or-provisional choice to find the row's main view.
                kyNo = udtUTekiyo.UCHIWAKE_NO == null ? udtUTekiyo.KARI_UCHIWAKE_NO : udtUTekiyo.UCHIWAKE_NO;
                VmUchiwakeView uView = GetUchiwakeViewMainRowByNo(kyNo, true);
                UdtIOUchiwakeInf udtKihon = uView.UchiwakeKihon;
                // A null flag is handled like false, meaning the row is not flagged as empty.
                if (udtKihon.KARAGYO_FLG == false || udtKihon.KARAGYO_FLG == null)
                {
                    //空行連動
                    RenewUchiwakeTekiyo(udtUTekiyo);

                    //明細連動
                    RendoUchiwakeTekiyo(udtUTekiyo);
                }
                else
                {
                    // The flag is cleared before the event is raised, so listeners already see the
                    // row as not empty. The renew and link steps are skipped in this branch.
                    udtKihon.KARAGYO_FLG = false;
                    E010_ChangeKaragyoEventArgs arg =new E010_ChangeKaragyoEventArgs(Panel.IsUchiwakeAutoKaragyoAdding);
                    arg.UdtKihon = udtKihon;
                    arg.No = udtKihon.UCHIWAKE_NO;
                    arg.KARI_NO = udtKihon.KARI_UCHIWAKE_NO;
                    // The sender and property name go with the event, so a listener can tell which
                    // record and field changed.
                    arg.SourceObject = sender;
                    arg.PropertyName = e.PropertyName;
                    OnChangeKaragyo(arg);

                }
            }
            else if (udtMTekiyo != null)
            {
                kyNo = udtMTekiyo.MEISAI_NO == null ? udtMTekiyo.KARI_MEISAI_NO : udtMTekiyo.MEISAI_NO;
                VmMeisaiView mView = GetMeisaiViewMainRowByNo(kyNo, true);
                UdtIOMeisaiInf udtKihon = mView.MeisaiKihon;
                if (udtKihon.KARAGYO_FLG == false || udtKihon.KARAGYO_FLG == null)
                {
                    //空行連動
                    RenewMeisaiTekiyo(udtMTekiyo);

                    //明細連動
                    RendoMeisaiTekiyo(udtMTekiyo);

                    //スプレッドのスタイル変更
                    if (udtMTekiyo.MOTO_TEI_KBN == 0 && App.Current.SystemType == 1)
                    {
                        // Restyles the grid row only for column key 0 when SystemType is 1. The
                        // row index comes from the grid binding of the basic record.
                        Panel.SetSpreadStyleMeisai(Panel.getBindRowIdxByDetail(udtKihon), 1);
                    }

                }
                else
                {
                    // Follows the uchiwake branch: the flag is cleared first, then the change
                    // event is raised with the meisai numbers.
                    udtKihon.KARAGYO_FLG = false;
                    E010_ChangeKaragyoEventArgs arg = new E010_ChangeKaragyoEventArgs(Panel.IsUchiwakeAutoKaragyoAdding);
                    arg.UdtKihon = udtKihon;
                    arg.No = udtKihon.MEISAI_NO;
                    arg.KARI_NO = udtKihon.KARI_MEISAI_NO;
                    arg.SourceObject = sender;
                    arg.PropertyName = e.PropertyName;
                    OnChangeKaragyo(arg);
                }
            }
        }


        /// <summary>
        /// 内訳の空行グリッドにて対象列とグリッドデータ同期を行う
        /// </summary>
        /// <param name="udtTekiyo">内訳摘要情報</param>
        public void RenewUchiwakeTekiyo(UdtIOUchiwakeTekiyo udtTekiyo)
        {
            //空行の場合
            if (udtTekiyo.UPDATE_CD == "N")
            {
                // Only new records ("N") are synced. View types other than 1, 2 and 3, including
                // null, do nothing.
                int? viewType = ViewModel.ViewType;
                switch (viewType)
                {
                    case 1://単数
                        RenewUchiwakeTekiyoByTekiyo(udtTekiyo);
                        break;
                    case 2://複数（入力）
                    case 3://複数（一覧）
                        RenewUchiwakeTekiyoByMulti(udtTekiyo);
                        break;
                }
            }
        }
        #endregion

       
    }
}
