/*
 * Keeps the estimate calculations in step with user edits by attaching handlers to the rows and
 * lists held by UchiwakeCalc and MeisaiCalc, and passing each change on to a matching calc method.
 * Paired add and delete methods attach or detach per-row PropertyChanged handlers and per-list
 * CollectionChanged handlers. The collection handlers then wire rows added later and unwire
 * removed ones, so the lists must be subscribed for new rows to be covered. Collection handlers
 * set DataUpdateFlg or TekiyoUpdateFlg together with IsUpdateByOneOperation. Row handlers clear a
 * parent row's KARAGYO_FLG on its first counted edit and raise OnChangeKaragyo before calculating.
 * DALRIVO note rows are wired only when the application's OptionCode is DALRIVO, so each add and
 * its matching delete must run under the same option.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using SYMETEC_CLIENT_CUSTOM;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.Base;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT_LIB.Constant;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積計算に関する処理
    /// </summary>
    public partial class E010_MitsumoriCalculate : INotifyPropertyChanged
    {
        /// <summary>
        /// 内訳編集用イベント追加 (deleteUchiwakePropertyChanged の対)
        /// </summary>
        private void addUchiwakePropertyChanged()
        {
            // Attaches one handler to each row already in the Uchiwake lists. Each += adds another
            // invocation even when the same handler is already attached, so this must not run
            // again before deleteUchiwakePropertyChanged. Otherwise every edit would run its
            // calculation twice.
            foreach(var udtIOUchiwakeInf in UchiwakeCalc.UchiwakeList)
            {
                udtIOUchiwakeInf.PropertyChanged += uchiwakeInf_PropertyChanged;
            }

            // OptionCode is read again on every call, so the DALRIVO test here and in the delete
            // method must give the same answer for the note handlers to be removed.
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.DALRIVO)
            {
                foreach(var udtIOUchiwakeDALRIVOBiko in UchiwakeCalc.UchiwakeDALRIVOBiko)
                {
                    // Wrapping the method in a new PropertyChangedEventHandler has the same effect
                    // as the method-group form used for the other lists.
                    udtIOUchiwakeDALRIVOBiko.PropertyChanged += new PropertyChangedEventHandler(uchiwakeDALRIVOBiko_PropertyChanged);
                }
            }

            // Each remaining list gets its own handler, and that handler passes the changed row to
            // the calc method for its kind.
            foreach (K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOUchiwakeDetail udtUchiwakedetail in UchiwakeCalc.UchiwakeDetailList)
            {
                udtUchiwakedetail.PropertyChanged += uchiwakeDetail_PropertyChanged;
            }
            foreach (K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOUchiwakeTekiyo udtUchiwakeTekiyo in UchiwakeCalc.UchiwakeTekiyoList)
            {
                udtUchiwakeTekiyo.PropertyChanged += uchiwakeTekiyo_PropertyChanged;
            }
            foreach (K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOUchiwakeKeihiInf udtUchiwakeKeihi in UchiwakeCalc.UchiwakeKeihiList)
            {
                udtUchiwakeKeihi.PropertyChanged += uchiwakeKeihi_PropertyChanged;
            }
            foreach (K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOUchiwakeRomuInf udtUchiwakeRomu in UchiwakeCalc.UchiwakeRomuList)
            {
                udtUchiwakeRomu.PropertyChanged += uchiwakeRomu_PropertyChanged;
            }
        }

        /// <summary>
        /// 内訳編集用イベント削除
        /// </summary>
        private void deleteUchiwakePropertyChanged()
        {
            // Mirrors addUchiwakePropertyChanged list for list. Removing a handler that is not
            // attached does nothing, so calling this when nothing is wired is harmless. Only rows
            // in the lists at this moment are unwired.
            foreach(var udtIOUchiwakeInf in UchiwakeCalc.UchiwakeList)
            {
                udtIOUchiwakeInf.PropertyChanged -= uchiwakeInf_PropertyChanged;
            }

            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.DALRIVO)
            {
                foreach(var udtIOUchiwakeDALRIVOBiko in UchiwakeCalc.UchiwakeDALRIVOBiko)
                {
                    // A freshly built delegate still removes the one added earlier, because
                    // delegate removal matches by target instance and method, not by object
                    // identity.
                    udtIOUchiwakeDALRIVOBiko.PropertyChanged -= new PropertyChangedEventHandler(uchiwakeDALRIVOBiko_PropertyChanged);
                }
            }

            foreach (K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOUchiwakeDetail udtUchiwakedetail in UchiwakeCalc.UchiwakeDetailList)
            {
                udtUchiwakedetail.PropertyChanged -= uchiwakeDetail_PropertyChanged;
            }
            foreach (K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOUchiwakeTekiyo udtUchiwakeTekiyo in UchiwakeCalc.UchiwakeTekiyoList)
            {
                udtUchiwakeTekiyo.PropertyChanged -= uchiwakeTekiyo_PropertyChanged;
            }
            foreach (K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOUchiwakeKeihiInf udtUchiwakeKeihi in UchiwakeCalc.UchiwakeKeihiList)
            {
                udtUchiwakeKeihi.PropertyChanged -= uchiwakeKeihi_PropertyChanged;
            }
            foreach (K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOUchiwakeRomuInf udtUchiwakeRomu in UchiwakeCalc.UchiwakeRomuList)
            {
                udtUchiwakeRomu.PropertyChanged -= uchiwakeRomu_PropertyChanged;
            }
        }

        /// <summary>
        /// 明細編集用イベント追加
        /// </summary>
        private void addMeisaiPropertyChanged()
        {
            // Same pattern for the Meisai lists: one handler per existing row, with KohiDetailList
            // and IshikiDetailList feeding the meisaiKohi and meisaiIshiki handlers. Running it
            // twice without deleteMeisaiPropertyChanged in between doubles every handler.
            foreach (K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOMeisaiInf udtMeisai in MeisaiCalc.MeisaiList)
            {
                udtMeisai.PropertyChanged += meisaiInf_PropertyChanged;
            }

            // The DALRIVO note rows of the Meisai side follow the same option test as the Uchiwake
            // side.
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.DALRIVO)
            {
                foreach (var udtMeisaiDALRIVOBiko in MeisaiCalc.MeisaiDALRIVOBiko)
                {
                    udtMeisaiDALRIVOBiko.PropertyChanged += new PropertyChangedEventHandler(meisaiDALRIVOBiko_PropertyChanged);
                }
            }

            foreach (K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOMeisaiDetail udtMeisaidetail in MeisaiCalc.MeisaiDetailList)
            {
                udtMeisaidetail.PropertyChanged += meisaiDetail_PropertyChanged;
            }
            foreach (K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOMeisaiTekiyo udtMeisaiTekiyo in MeisaiCalc.MeisaiTekiyoList)
            {
                udtMeisaiTekiyo.PropertyChanged += meisaiTekiyo_PropertyChanged;
            }
            foreach (K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOKohiDetail udtKohiDetail in MeisaiCalc.KohiDetailList)
            {
                udtKohiDetail.PropertyChanged += meisaiKohi_PropertyChanged;
            }
            foreach (K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOIshikiDetail udtIshikiDetail in MeisaiCalc.IshikiDetailList)
            {
                udtIshikiDetail.PropertyChanged += meisaiIshiki_PropertyChanged;
            }
        }

        /// <summary>
        /// 明細編集用イベント削除
        /// </summary>
        private void deleteMeisaiPropertyChanged()
        {
            // Undoes addMeisaiPropertyChanged for the rows present now. Rows added after the add
            // call were wired by meisaiInf_CollectionChanged and similar handlers, and they are
            // unwired here too if they are still in the lists.
            foreach (K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOMeisaiInf udtMeisai in MeisaiCalc.MeisaiList)
            {
                udtMeisai.PropertyChanged -= meisaiInf_PropertyChanged;
            }

            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.DALRIVO)
            {
                foreach (var udtMeisaiDALRIVOBiko in MeisaiCalc.MeisaiDALRIVOBiko)
                {
                    // Removes the handler even though a new delegate is built, for the same
                    // equality reason as on the Uchiwake side.
                    udtMeisaiDALRIVOBiko.PropertyChanged -= new PropertyChangedEventHandler(meisaiDALRIVOBiko_PropertyChanged);
                }
            }

            foreach (K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOMeisaiDetail udtMeisaidetail in MeisaiCalc.MeisaiDetailList)
            {
                udtMeisaidetail.PropertyChanged -= meisaiDetail_PropertyChanged;
            }
            foreach (K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOMeisaiTekiyo udtMeisaiTekiyo in MeisaiCalc.MeisaiTekiyoList)
            {
                udtMeisaiTekiyo.PropertyChanged -= meisaiTekiyo_PropertyChanged;
            }
            foreach (K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOKohiDetail udtKohiDetail in MeisaiCalc.KohiDetailList)
            {
                udtKohiDetail.PropertyChanged -= meisaiKohi_PropertyChanged;
            }
            foreach (K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOIshikiDetail udtIshikiDetail in MeisaiCalc.IshikiDetailList)
            {
                udtIshikiDetail.PropertyChanged -= meisaiIshiki_PropertyChanged;
            }
        }

        /// <summary>
        /// 内訳編集用イベント追加
        /// </summary>
        private void addUchiwakeCollectionChanged()
        {
            // Subscribes to the lists themselves, so rows added or removed later are wired or
            // unwired by the CollectionChanged handlers below. The row-level add methods cover
            // only the rows present when they run. No CollectionChanged handler is attached here
            // for UchiwakeDALRIVOBiko, so note rows added to that list later are not wired by this
            // file.
            UchiwakeCalc.UchiwakeList.CollectionChanged += uchiwakeInf_CollectionChanged;            
            UchiwakeCalc.UchiwakeDetailList.CollectionChanged += uchiwakeDetail_CollectionChanged;
            UchiwakeCalc.UchiwakeTekiyoList.CollectionChanged += uchiwakeTekiyo_CollectionChanged;
            UchiwakeCalc.UchiwakeKeihiList.CollectionChanged += uchiwakeKeihi_CollectionChanged;
            UchiwakeCalc.UchiwakeRomuList.CollectionChanged += uchiwakeRomu_CollectionChanged;
        }

        /// <summary>
        /// 内訳編集用イベント削除
        /// </summary>
        private void deleteUchiwakeCollectionChanged()
        {
            // Each -= matches a += in addUchiwakeCollectionChanged. Calling this twice has no
            // further effect.
            UchiwakeCalc.UchiwakeList.CollectionChanged -= uchiwakeInf_CollectionChanged;
            UchiwakeCalc.UchiwakeDetailList.CollectionChanged -= uchiwakeDetail_CollectionChanged;
            UchiwakeCalc.UchiwakeTekiyoList.CollectionChanged -= uchiwakeTekiyo_CollectionChanged;
            UchiwakeCalc.UchiwakeKeihiList.CollectionChanged -= uchiwakeKeihi_CollectionChanged;
            UchiwakeCalc.UchiwakeRomuList.CollectionChanged -= uchiwakeRomu_CollectionChanged;
        }

        /// <summary>
        /// 明細編集用イベント追加
        /// </summary>
        private void addMeisaiCollectionChanged()
        {
            // Meisai counterpart of addUchiwakeCollectionChanged. Calling it twice without
            // deleteMeisaiCollectionChanged in between makes each list change run its handler
            // twice.
            MeisaiCalc.MeisaiList.CollectionChanged += meisaiInf_CollectionChanged;
            MeisaiCalc.MeisaiDetailList.CollectionChanged += meisaiDetail_CollectionChanged;
            MeisaiCalc.MeisaiTekiyoList.CollectionChanged += meisaiTekiyo_CollectionChanged;
            MeisaiCalc.KohiDetailList.CollectionChanged += meisaiKohi_CollectionChanged;
            MeisaiCalc.IshikiDetailList.CollectionChanged += meisaiIshiki_CollectionChanged;

            // The DALRIVO note list is watched only when that option is active, and the delete
            // method uses the same test.
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.DALRIVO)
            {
                 MeisaiCalc.MeisaiDALRIVOBiko.CollectionChanged += new NotifyCollectionChangedEventHandler(meisaiDALRIVOBiko_CollectionChanged);
            }
        }

        /// <summary>
        /// 明細編集用イベント削除
        /// </summary>
        private void deleteMeisaiCollectionChanged()
        {
            // Reverses addMeisaiCollectionChanged. The DALRIVO list is detached only under the
            // same option test that attached it.
            MeisaiCalc.MeisaiList.CollectionChanged -= meisaiInf_CollectionChanged;            
            MeisaiCalc.MeisaiDetailList.CollectionChanged -= meisaiDetail_CollectionChanged;
            MeisaiCalc.MeisaiTekiyoList.CollectionChanged -= meisaiTekiyo_CollectionChanged;
            MeisaiCalc.KohiDetailList.CollectionChanged -= meisaiKohi_CollectionChanged;
            MeisaiCalc.IshikiDetailList.CollectionChanged -= meisaiIshiki_CollectionChanged;

            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.DALRIVO)
            {
                MeisaiCalc.MeisaiDALRIVOBiko.CollectionChanged -= new NotifyCollectionChangedEventHandler(meisaiDALRIVOBiko_CollectionChanged);
            }
        }

        /// <summary>
        /// 親内訳の編集時イベント
        /// </summary>
        /// <param name="sender">引数</param>
        /// <param name="e">PropertyChangedEventArgs</param>
        private void oyaKihon_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The cast assumes the sender is a UdtIOUchiwakeInf; any other sender throws
            // InvalidCastException.
            var udtKihon = (K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOUchiwakeInf)sender;

            //// 変更項目名
            var changedPropertyName = e.PropertyName;

            //// 内訳.更新CDのプロパティ名を取得
            string udtKihonUpdateCdPropertyName = CommonUtility.GetPropertyName(() => udtKihon.UPDATE_CD);

            // Only rows carrying an UCHIWAKE_NO or a KARI_UCHIWAKE_NO count as edits. A row with
            // both null leaves UPDATE_CD and the flags untouched.
            if (udtKihon.UCHIWAKE_NO != null || udtKihon.KARI_UCHIWAKE_NO != null)
            {
                //// 内訳.更新CD以外変更時には、更新し更新CDを確定に更新する
                if (changedPropertyName != udtKihonUpdateCdPropertyName)
                {
                    // setUpdateCd is skipped when UPDATE_CD itself changed, so a notification
                    // caused by writing UPDATE_CD does not call it again.
                    setUpdateCd(udtKihon, udtKihonUpdateCdPropertyName);
                }
                // Both flags are set for any change to a numbered row, including a change to
                // UPDATE_CD itself.
                DataUpdateFlg = true;
                IsUpdateByOneOperation = true;
            }
        }

        /// <summary>
        /// 親内訳の明細編集時
        /// </summary>
        /// <param name="sender">引数</param>
        /// <param name="e">PropertyChangedEventArgs</param>
        private void oyaDetail_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The cast assumes the sender is a UdtIOUchiwakeDetail.
            var udtDetail = (K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOUchiwakeDetail)sender;

            // 変更項目名
            var changedPropertyName = e.PropertyName;

            // 見積番号：修正時の場合
            if ((udtDetail.UCHIWAKE_NO != null && udtDetail.KARI_UCHIWAKE_NO == null) || (udtDetail.KARI_UCHIWAKE_NO != null))
            {
                // 内訳明細.更新CDのプロパティ名を取得
                var propertyName = CommonUtility.GetPropertyName(() => udtDetail.UPDATE_CD);
                // 内訳明細.更新CD以外変更時には、更新し更新CDを確定に更新する
                if (changedPropertyName != propertyName)
                {
                    // The test above reduces to "UCHIWAKE_NO or KARI_UCHIWAKE_NO is set". For
                    // example, UCHIWAKE_NO set and KARI_UCHIWAKE_NO null passes the first half,
                    // KARI_UCHIWAKE_NO set passes the second, and both null skips UPDATE_CD and
                    // the flags.
                    setUpdateCd(udtDetail, propertyName);
                }
                DataUpdateFlg = true;
                IsUpdateByOneOperation = true;
            }
            // The switch runs for every change, numbered row or not. Its cases compare against
            // literal strings, so renaming NEBIKI_KG or UCHIWAKE_TN means changing these labels
            // too; any other property name does nothing more.
            switch (changedPropertyName)
            {
                // 値引き率が変更された場合
                case "NEBIKI_KG":
                    // calcOyaTankaByNebiki receives the edited detail row.
                    this.calcOyaTankaByNebiki(udtDetail);
                    break;
                // 内訳単価
                case "UCHIWAKE_TN":
                    // 内訳金額更新
                    calcUchwakeKingaku(OyaUchiwakeKihon, udtDetail);
                    // 単価連動元の明細を更新
                    IEnumerable<UdtIOUchiwakeDetail> sameDetailList = OyaUchiwakeDetail
                        .Where(A => A.UCHIWAKE_KIN_UCHI_KBN == 2 &&
                                    A.UCHIWAKE_TN_RENDO_MOTO_TEI_KBN == udtDetail.MOTO_TEI_KBN)
                                .OrderBy(A => A.MOTO_TEI_KBN).ToList();
                    // The query takes parent detail rows whose UCHIWAKE_KIN_UCHI_KBN is 2 and
                    // whose UCHIWAKE_TN_RENDO_MOTO_TEI_KBN equals the edited row's MOTO_TEI_KBN.
                    // ToList fixes that set before the loop writes to it. For example, editing a
                    // row with MOTO_TEI_KBN 3 copies its UCHIWAKE_TN to every such row linked to
                    // 3. The amount is recalculated before the copy is made.
                    foreach (var udtIOUchiwakeDetail in sameDetailList)
                    {
                        // The edited row is in this set only if its own KIN_UCHI_KBN is 2 and its
                        // link field equals its own MOTO_TEI_KBN; in that case it is given its own
                        // value back.
                        udtIOUchiwakeDetail.UCHIWAKE_TN = udtDetail.UCHIWAKE_TN;
                    }
                    // The change event is raised last, after the amount and the linked prices have
                    // been updated, and carries VALUE_TYPE.UCHIWAKE_KINGAKU.
                    this.createOnChangeValueEvent(udtDetail,changedPropertyName,E010_ChangeValueEventArgs.VALUE_TYPE.UCHIWAKE_KINGAKU);
                    break;
            }
        }

        #region 内訳編集時イベント

        /// <summary>
        /// 内訳編集時イベント
        /// </summary>
        /// <param name="sender">引数</param>
        /// <param name="e">NotifyCollectionChangedEventArgs</param>
        void uchiwakeInf_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Any list change marks the data as updated before the action is examined. Replace,
            // Move and Reset set only these flags and wire or unwire no rows.
            DataUpdateFlg = true;
            IsUpdateByOneOperation = true;
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    // NewItems holds the added rows; the loop's cast assumes each one is a
                    // UdtIOUchiwakeInf.
                    foreach (K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOUchiwakeInf udtBuken in e.NewItems)
                    {
                        //二重に呼ばれないようにするためのおまじない
                        udtBuken.PropertyChanged -= this.uchiwakeInf_PropertyChanged;
                        // Removing the handler before adding it leaves exactly one subscription,
                        // even if addUchiwakePropertyChanged already wired this row, because -= on
                        // a handler that is not attached does nothing.
                        udtBuken.PropertyChanged += this.uchiwakeInf_PropertyChanged;
                    }

                    break;
                case NotifyCollectionChangedAction.Remove:
                    foreach (K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOUchiwakeInf udtBuken in e.OldItems)
                    {
                        // Removed rows are unwired, so later edits to them no longer reach
                        // calcUchiwakeInf.
                        udtBuken.PropertyChanged -= this.uchiwakeInf_PropertyChanged;
                    }

                    break;
            }
        }

        /// <summary>
        /// 内訳編集時イベント
        /// </summary>
        /// <param name="sender">引数</param>
        /// <param name="e">PropertyChangedEventArgs</param>
        void uchiwakeDALRIVOBiko_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // No flags are set here; the row and the changed property name go straight to
            // calcUchiwakeDALRIVOBiko.
            var row = (UdtIOUchiwakeDALRIVOBiko)sender;
            this.calcUchiwakeDALRIVOBiko(row, e.PropertyName);
        }

        /// <summary>
        /// 内訳編集時イベント
        /// </summary>
        /// <param name="sender">引数</param>
        /// <param name="e">PropertyChangedEventArgs</param>
        void uchiwakeInf_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var udtKihon = (K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOUchiwakeInf)sender;

            // The KARAGYO handling applies only to properties that IsIgnoreProperty does not
            // exclude. calcUchiwakeInf below runs for every property.
            if (!IsIgnoreProperty(e.PropertyName))
            {
                if (udtKihon.KARAGYO_FLG == true)
                {
                    // KARAGYO_FLG is cleared before the event is raised, so the notice fires once
                    // per row: the next edit sees false and skips this block.
                    udtKihon.KARAGYO_FLG = false;

                    // The args carry Panel.IsUchiwakeAutoKaragyoAdding, the row, both of its
                    // numbers, the sender and the property that triggered the notice.
                    var args = new E010_ChangeKaragyoEventArgs(Panel.IsUchiwakeAutoKaragyoAdding);
                    args.UdtKihon = udtKihon;
                    args.No = udtKihon.UCHIWAKE_NO;
                    args.KARI_NO = udtKihon.KARI_UCHIWAKE_NO;
                    args.SourceObject = sender;
                    args.PropertyName = e.PropertyName;
                    OnChangeKaragyo(args);
                }
            } // if (!IsIgnoreProperty(e.PropertyName)) 

            // The calculation runs after any KARAGYO notice, so OnChangeKaragyo is handled first.
            this.calcUchiwakeInf(udtKihon, e.PropertyName);

        }

        /// <summary>
        /// 内訳編集時イベント
        /// </summary>
        /// <param name="sender">引数</param>
        /// <param name="e">NotifyCollectionChangedEventArgs</param>
        void uchiwakeDetail_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // As with the Uchiwake list, every action sets the flags, but only Add and Remove
            // change the wiring.
            DataUpdateFlg = true;
            IsUpdateByOneOperation = true;
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    foreach (K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOUchiwakeDetail udtBuken in e.NewItems)
                    {
                        //二重に呼ばれないようにするためのおまじない
                        udtBuken.PropertyChanged -= this.uchiwakeDetail_PropertyChanged;
                        // The same remove-then-add guard keeps a detail row at one subscription.
                        udtBuken.PropertyChanged += this.uchiwakeDetail_PropertyChanged;
                    }

                    break;
                case NotifyCollectionChangedAction.Remove:
                    foreach (K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOUchiwakeDetail udtBuken in e.OldItems)
                    {
                        // Unwiring removed details stops their edits from reaching
                        // calcUchiwakeDetail.
                        udtBuken.PropertyChanged -= this.uchiwakeDetail_PropertyChanged;
                    }

                    break;
            }
        }


        /// <summary>
        /// 内訳編集時イベント
        /// </summary>
        /// <param name="sender">引数</param>
        /// <param name="e">PropertyChangedEventArgs</param>
        void uchiwakeDetail_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var udtUchiwakeDetail = (K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOUchiwakeDetail)sender;

            if (!IsIgnoreProperty(e.PropertyName))
            {
                // The flag checked is the parent row's, which is found by the detail's UCHIWAKE_NO
                // and KARI_UCHIWAKE_NO. The result is read without a null check, so each detail
                // must match a parent row.
                var udtKihon = this.getUchiwakeInf(udtUchiwakeDetail.UCHIWAKE_NO, udtUchiwakeDetail.KARI_UCHIWAKE_NO);

                if (udtKihon.KARAGYO_FLG == true)
                {
                    udtKihon.KARAGYO_FLG = false;

                    // These args have the same shape as in uchiwakeInf_PropertyChanged, but
                    // UdtKihon is the parent row and SourceObject is the detail.
                    var args = new E010_ChangeKaragyoEventArgs(Panel.IsUchiwakeAutoKaragyoAdding);
                    args.UdtKihon = udtKihon;
                    args.No = udtKihon.UCHIWAKE_NO;
                    args.KARI_NO = udtKihon.KARI_UCHIWAKE_NO;
                    args.SourceObject = sender;
                    args.PropertyName = e.PropertyName;
                    OnChangeKaragyo(args);
                }
            } // if (!IsIgnoreProperty(e.PropertyName)) 

            // calcUchiwakeDetail runs for every property, ignored or not, after any KARAGYO
            // notice.
            this.calcUchiwakeDetail(udtUchiwakeDetail, e.PropertyName);
        }

        /// <summary>
        /// 内訳摘要編集時イベント
        /// </summary>
        /// <param name="sender">引数</param>
        /// <param name="e">NotifyCollectionChangedEventArgs</param>
        void uchiwakeTekiyo_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Changes to this list set TekiyoUpdateFlg instead of DataUpdateFlg, so they are
            // tracked apart from other edits.
            TekiyoUpdateFlg = true;
            IsUpdateByOneOperation = true;
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    foreach (K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOUchiwakeTekiyo udtUchiwakeTekiyo in e.NewItems)
                    {
                        udtUchiwakeTekiyo.PropertyChanged -= this.uchiwakeTekiyo_PropertyChanged;
                        // The remove-then-add pair keeps each Tekiyo row at one subscription.
                        udtUchiwakeTekiyo.PropertyChanged += this.uchiwakeTekiyo_PropertyChanged;

                        // Unlike the other lists, adding a Tekiyo row counts as an edit to its
                        // parent: the parent is looked up for each added row and its KARAGYO_FLG
                        // is checked. The lookup result is used without a null check.
                        K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOUchiwakeInf udtKihon = this.getUchiwakeInf(udtUchiwakeTekiyo.UCHIWAKE_NO, udtUchiwakeTekiyo.KARI_UCHIWAKE_NO);

                        if (udtKihon.KARAGYO_FLG == true)
                        {
                            udtKihon.KARAGYO_FLG = false;

                            var args = new E010_ChangeKaragyoEventArgs(Panel.IsUchiwakeAutoKaragyoAdding);
                            args.UdtKihon = udtKihon;
                            args.No = udtKihon.UCHIWAKE_NO;
                            args.KARI_NO = udtKihon.KARI_UCHIWAKE_NO;
                            args.SourceObject = sender;
                            // PropertyName is null because a row was added rather than a property
                            // changed. SourceObject here is the list that raised the event, not
                            // the row.
                            args.PropertyName = null;
                            OnChangeKaragyo(args);
                        }
                    }

                    break;

                case NotifyCollectionChangedAction.Remove:
                    foreach (K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOUchiwakeTekiyo udtUchiwakeTekiyo in e.OldItems)
                    {
                        // Only the handler is detached on removal; no KARAGYO check is made.
                        udtUchiwakeTekiyo.PropertyChanged -= this.uchiwakeTekiyo_PropertyChanged;
                    }

                    break;
            }
        }

        /// <summary>
        /// 内訳摘要編集時イベント
        /// </summary>
        /// <param name="sender">引数</param>
        /// <param name="e">PropertyChangedEventArgs</param>
        void uchiwakeTekiyo_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var udtUchiwakeTekiyo = (K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOUchiwakeTekiyo)sender;
            // No flag is set here; calcUchiwakeTekiyo receives the row and the changed property.
            this.calcUchiwakeTekiyo(udtUchiwakeTekiyo, e.PropertyName);
        }

        /// <summary>
        /// 内訳編集時イベント
        /// </summary>
        /// <param name="sender">引数</param>
        /// <param name="e">NotifyCollectionChangedEventArgs</param>
        void uchiwakeKeihi_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Keihi list changes set the same flags as the Uchiwake and detail lists.
            DataUpdateFlg = true;
            IsUpdateByOneOperation = true;
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    foreach (K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOUchiwakeKeihiInf udtMeisaiKeihi in e.NewItems)
                    {
                        //二重に呼ばれないようにするためのおまじない
                        udtMeisaiKeihi.PropertyChanged -= this.uchiwakeKeihi_PropertyChanged;
                        // The remove-then-add guard again leaves one handler per Keihi row.
                        udtMeisaiKeihi.PropertyChanged += this.uchiwakeKeihi_PropertyChanged;
                    }

                    break;
                case NotifyCollectionChangedAction.Remove:
                    foreach (K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOUchiwakeKeihiInf udtMeisaiKeihi in e.OldItems)
                    {
                        // Removed Keihi rows are unwired so calcUchiwakeKeihi no longer sees their
                        // edits.
                        udtMeisaiKeihi.PropertyChanged -= this.uchiwakeKeihi_PropertyChanged;
                    }

                    break;
            }
        }

        /// <summary>
        /// 内訳編集時イベント
        /// </summary>
        /// <param name="sender">引数</param>
        /// <param name="e">PropertyChangedEventArgs</param>
        void uchiwakeKeihi_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var udtUchiwakeKeihi = (K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOUchiwakeKeihiInf)sender;

            // Keihi edits are not filtered or flagged here; all of that is left to
            // calcUchiwakeKeihi.
            this.calcUchiwakeKeihi(udtUchiwakeKeihi, e.PropertyName);
        }

        /// <summary>
        /// 内訳編集時イベント
        /// </summary>
        /// <param name="sender">引数</param>
        /// <param name="e">NotifyCollectionChangedEventArgs</param>
        void uchiwakeRomu_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Romu list changes mark the data as updated, like the Keihi list.
            DataUpdateFlg = true;
            IsUpdateByOneOperation = true;
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    foreach (K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOUchiwakeRomuInf udtMeisaiKeihi in e.NewItems)
                    {
                        //二重に呼ばれないようにするためのおまじない
                        udtMeisaiKeihi.PropertyChanged -= this.uchiwakeRomu_PropertyChanged;
                        // The remove-then-add guard keeps each Romu row at one subscription.
                        udtMeisaiKeihi.PropertyChanged += this.uchiwakeRomu_PropertyChanged;
                    }

                    break;
                case NotifyCollectionChangedAction.Remove:
                    foreach (K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOUchiwakeRomuInf udtMeisaiKeihi in e.OldItems)
                    {
                        // Removed Romu rows are unwired from calcUchiwakeRomu.
                        udtMeisaiKeihi.PropertyChanged -= this.uchiwakeRomu_PropertyChanged;
                    }

                    break;
            }
        }

        /// <summary>
        /// 内訳編集時イベント
        /// </summary>
        /// <param name="sender">引数</param>
        /// <param name="e">PropertyChangedEventArgs</param>
        void uchiwakeRomu_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var udtUchiwakeRomu = (K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOUchiwakeRomuInf)sender;
            // calcUchiwakeRomu receives every property change from a Romu row.
            this.calcUchiwakeRomu(udtUchiwakeRomu, e.PropertyName);
        }
        #endregion

        #region 明細編集時イベント

        /// <summary>
        /// 明細編集時イベント
        /// </summary>
        /// <param name="sender">引数</param>
        /// <param name="e">NotifyCollectionChangedEventArgs</param>
        void meisaiInf_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // While MeisaiAddingFlg is set, list changes do not mark the data as updated. Rows are
            // still wired below, so their later edits are handled.
            if (!MeisaiAddingFlg)
            {
                DataUpdateFlg = true;
                IsUpdateByOneOperation = true;
            }
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    foreach (K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOMeisaiInf udtMeisai in e.NewItems)
                    {
                        //二重に呼ばれないようにするためのおまじない
                        udtMeisai.PropertyChanged -= this.meisaiInf_PropertyChanged;
                        // The remove-then-add guard leaves one meisaiInf_PropertyChanged
                        // subscription per row, even if addMeisaiPropertyChanged already wired it.
                        udtMeisai.PropertyChanged += this.meisaiInf_PropertyChanged;
                    }

                    break;
                case NotifyCollectionChangedAction.Remove:
                    foreach (K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOMeisaiInf udtMeisai in e.OldItems)
                    {
                        // Removed Meisai rows are unwired; this happens whatever the state of
                        // MeisaiAddingFlg.
                        udtMeisai.PropertyChanged -= this.meisaiInf_PropertyChanged;
                    }

                    break;
            }
        }
#endregion
    }
}
