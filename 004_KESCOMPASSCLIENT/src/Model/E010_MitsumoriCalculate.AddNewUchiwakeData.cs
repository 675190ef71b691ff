/*
 * Handles edits to detail-row objects and moves breakdown and detail records into the calculation
 * lists held by UchiwakeCalc and MeisaiCalc. The calc methods react to a property change on a
 * tekiyo, kohi or ishiki row. They raise update flags, put "U" in UPDATE_CD when it is empty, and
 * sometimes start linked processing. The createOnChangeValueEvent overloads wrap a changed object
 * with its number pair and pass it to OnChangeValue unless events are suspended. The Add and Del
 * methods fill or empty the shared lists. They mark rows "I" or "D" where needed, and only then
 * run the recalculation calls, so those calls see the finished lists.
 */
#region Using

using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.Utility;
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

#endregion

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class E010_MitsumoriCalculate : INotifyPropertyChanged
    {
        #region Method

        #region 明細金額計算

        /// <summary>
        /// 明細摘要計算
        /// </summary>
        /// <param name="udtTekiyo"></param> 
        private void calcMeisaiTekiyo(UdtIOMeisaiTekiyo udtTekiyo, string name)
        {
            // When TekiyoRendoCancelFlg is set, the method returns before any flag is raised, so
            // the change neither marks data as updated nor starts linkage.
            if (TekiyoRendoCancelFlg)
                return;

            // These flags are set before the key-property check below, so a change to UPDATE_CD or
            // either number still marks the tekiyo data as updated.
            TekiyoUpdateFlg = true;
            IsUpdateByOneOperation = true;
            // Changes to the update code or to the saved or temporary number stop here. Because of
            // this, writing UPDATE_CD never goes on to stamp it again or to run linkage.
            if (name == nameof(UdtIOMeisaiTekiyo.UPDATE_CD)
                || name == nameof(UdtIOMeisaiTekiyo.MEISAI_NO)
                || name == nameof(UdtIOMeisaiTekiyo.KARI_MEISAI_NO))
                return;

            // The property name comes from the expression, so it follows a rename of UPDATE_CD.
            // setUpdateCd writes "U" only when the current value is null or empty, so a row
            // already holding "I" or "D" keeps it.
            string updateCdPropName = CommonUtility.GetPropertyName(() => udtTekiyo.UPDATE_CD);
            //明細更新コードをUに設する
            if (name != updateCdPropName)
                setUpdateCd(udtTekiyo, updateCdPropName);

            // The row key is MEISAI_NO when it has a value and KARI_MEISAI_NO otherwise. For
            // example, a saved row with MEISAI_NO 12 records 12, while an unsaved row with a null
            // MEISAI_NO and KARI_MEISAI_NO 3 records 3. Each key is added to the list at most
            // once.
            var tmpNo = udtTekiyo.MEISAI_NO.HasValue ? udtTekiyo.MEISAI_NO : udtTekiyo.KARI_MEISAI_NO;
            if (!TekiyoUpdateNoList.Contains(tmpNo))
                TekiyoUpdateNoList.Add(tmpNo);

            // The detail row is looked up by both numbers together with MOTO_TEI_KBN, so a tekiyo
            // row links only to the detail row of its own MOTO_TEI_KBN.
            var tmpMeisai = getMeisaiDetail(udtTekiyo.MEISAI_NO, udtTekiyo.KARI_MEISAI_NO, udtTekiyo.MOTO_TEI_KBN);

            // Per-row tekiyo linkage runs only when RendoAll returns false for this detail row and
            // property name.
            if (!RendoAll(tmpMeisai, name))
            {
                //明細行摘要連動処理
                rendoAllTekiyoObj(tmpMeisai, udtTekiyo);
            }

            // IsValueChanged is reached only by changes that pass every early return above.
            IsValueChanged = true;
        }

        /// <summary>
        /// 明細行工費計算
        /// </summary>
        /// <param name="udtKohi"></param>
        /// <param name="name"></param>
        private void calcMeisaiKohi(UdtIOKohiDetail udtKohi, string name)
        {
            // Unlike calcMeisaiTekiyo, this method has no cancel-flag check and raises
            // DataUpdateFlg instead of TekiyoUpdateFlg.
            DataUpdateFlg = true;
            IsUpdateByOneOperation = true;
            if (name == nameof(UdtIOKohiDetail.UPDATE_CD)
                || name == nameof(UdtIOKohiDetail.MEISAI_NO)
                || name == nameof(UdtIOKohiDetail.KARI_MEISAI_NO))
                return;

            string updateCdPropName = CommonUtility.GetPropertyName(() => udtKohi.UPDATE_CD);
            //明細更新コードをUに設する
            if (name != updateCdPropName)
                setUpdateCd(udtKohi, updateCdPropName);

            //工種コードの変更
            if (name == CommonUtility.GetPropertyName(() => udtKohi.KOSU_SHUBETSU_CD))
            {
                // Only a change to KOSU_SHUBETSU_CD starts extra processing. Any other kohi
                // property only gets the update flags and the "U" stamp.
                changeKosuShubetsuCodeAction(udtKohi);
            }
        }

        /// <summary>
        /// 明細行意識計算
        /// </summary>
        /// <param name="udtIshiki"></param>
        /// <param name="name"></param>
        private void calcMeisaiIshiki(UdtIOIshikiDetail udtIshiki, string name)
        {
            // Ishiki rows get the same flags and update-code stamp as kohi rows and nothing more.
            DataUpdateFlg = true;
            IsUpdateByOneOperation = true;
            if (name == nameof(UdtIOIshikiDetail.UPDATE_CD)
                || name == nameof(UdtIOIshikiDetail.MEISAI_NO)
                || name == nameof(UdtIOIshikiDetail.KARI_MEISAI_NO))
                return;

            string updateCdPropName = CommonUtility.GetPropertyName(() => udtIshiki.UPDATE_CD);
            //明細更新コードをUに設する
            if (name != updateCdPropName)
                setUpdateCd(udtIshiki, updateCdPropName);

        }


        #endregion

        #region Create Event
        /// <summary>
        /// 値の変更イベント作成（欄情報）
        /// </summary>
        /// <param name="udtObj"></param>
        /// <param name="name"></param>
        /// <param name="valueType"></param>
        private void createOnChangeValueEventByObj(object udtObj, string name, E010_ChangeValueEventArgs.VALUE_TYPE valueType)
        {
            // The call is dispatched on the runtime type to the matching overload. Objects of any
            // other type, including both DALRIVOBiko types, raise no event here, so those
            // overloads must be called directly.
            if (udtObj is UdtIOUchiwakeInf)
            {
                createOnChangeValueEvent((UdtIOUchiwakeInf)udtObj, name, valueType);
            }
            else if (udtObj is UdtIOUchiwakeDetail)
            {
                createOnChangeValueEvent((UdtIOUchiwakeDetail)udtObj, name, valueType);
            }
            else if (udtObj is UdtIOMeisaiInf)
            {
                createOnChangeValueEvent((UdtIOMeisaiInf)udtObj, name, valueType);
            }
            else if (udtObj is UdtIOMeisaiDetail)
            {
                createOnChangeValueEvent((UdtIOMeisaiDetail)udtObj, name, valueType);
            }
        }

        /// <summary>
        /// 値の変更イベント作成（欄情報）
        /// </summary>
        /// <param name="udtKihon"></param>
        /// <param name="name"></param>
        /// <param name="valueType"></param>
        private void createOnChangeValueEvent(UdtIOUchiwakeInf udtKihon, string name, E010_ChangeValueEventArgs.VALUE_TYPE valueType)
        {
            // While SuspendChangeValueEvent is true, no argument object is built and OnChangeValue
            // is not called.
            if (SuspendChangeValueEvent)
                return;

            // The event carries this calculator, the saved and temporary breakdown numbers, the
            // changed object itself, the value type and the property name, so a handler can find
            // the row again and see what changed.
            E010_ChangeValueEventArgs arg = new E010_ChangeValueEventArgs();
            arg.MitsumoriCalc = this;
            arg.No = udtKihon.UCHIWAKE_NO;
            arg.KariNo = udtKihon.KARI_UCHIWAKE_NO;
            arg.SourceObject = udtKihon;
            arg.ValueType = valueType;
            arg.PropertyName = name;

            OnChangeValue(arg);
        }

        /// <summary>
        /// 値の変更イベント作成（明細情報）
        /// </summary>
        /// <param name="udtDetail"></param>
        /// <param name="name"></param>
        /// <param name="valueType"></param>
        private void createOnChangeValueEvent(UdtIOUchiwakeDetail udtDetail, string name, E010_ChangeValueEventArgs.VALUE_TYPE valueType)
        {
            if (SuspendChangeValueEvent)
                return;

            E010_ChangeValueEventArgs arg = new E010_ChangeValueEventArgs();
            arg.MitsumoriCalc = this;
            // The numbers come from the same UCHIWAKE_NO and KARI_UCHIWAKE_NO pair used by the
            // breakdown-info overload. A handler can only tell the two apart by SourceObject or
            // ValueType.
            arg.No = udtDetail.UCHIWAKE_NO;
            arg.KariNo = udtDetail.KARI_UCHIWAKE_NO;
            arg.SourceObject = udtDetail;
            arg.ValueType = valueType;
            arg.PropertyName = name;

            OnChangeValue(arg);
        }

        /// <summary>
        /// 値の変更イベント作成（積増有姿情報）
        /// </summary>
        /// <param name="udtKihon"></param>
        /// <param name="name"></param>
        /// <param name="valueType"></param>
        private void createOnChangeValueEvent(UdtIOUchiwakeDALRIVOBiko udtKihon, string name, E010_ChangeValueEventArgs.VALUE_TYPE valueType)
        {
            if (SuspendChangeValueEvent)
                return;

            E010_ChangeValueEventArgs arg = new E010_ChangeValueEventArgs();
            arg.MitsumoriCalc = this;
            // The DALRIVOBiko row is keyed by the breakdown number pair, the same key
            // AddNewUchiwakeData uses to find it.
            arg.No = udtKihon.UCHIWAKE_NO;
            arg.KariNo = udtKihon.KARI_UCHIWAKE_NO;
            arg.SourceObject = udtKihon;
            arg.ValueType = valueType;
            arg.PropertyName = name;

            OnChangeValue(arg);
        }

        /// <summary>
        /// 値の変更イベント作成（積増有姿情報）
        /// </summary>
        /// <param name="udtKihon"></param>
        /// <param name="name"></param>
        /// <param name="valueType"></param>
        private void createOnChangeValueEvent(UdtIOMeisaiDALRIVOBiko udtKihon, string name, E010_ChangeValueEventArgs.VALUE_TYPE valueType)
        {
            if (SuspendChangeValueEvent)
                return;

            E010_ChangeValueEventArgs arg = new E010_ChangeValueEventArgs();
            arg.MitsumoriCalc = this;
            // The detail-side overloads fill No and KariNo from MEISAI_NO and KARI_MEISAI_NO
            // instead of the breakdown numbers.
            arg.No = udtKihon.MEISAI_NO;
            arg.KariNo = udtKihon.KARI_MEISAI_NO;
            arg.SourceObject = udtKihon;
            arg.ValueType = valueType;
            arg.PropertyName = name;

            OnChangeValue(arg);
        }

        /// <summary>
        /// 値の変更イベント作成（欄情報）
        /// </summary>
        /// <param name="udtKihon"></param>
        /// <param name="name"></param>
        /// <param name="valueType"></param>
        private void createOnChangeValueEvent(UdtIOMeisaiInf udtKihon, string name, E010_ChangeValueEventArgs.VALUE_TYPE valueType)
        {
            if (SuspendChangeValueEvent)
                return;

            E010_ChangeValueEventArgs arg = new E010_ChangeValueEventArgs();
            arg.MitsumoriCalc = this;
            arg.No = udtKihon.MEISAI_NO;
            arg.KariNo = udtKihon.KARI_MEISAI_NO;
            arg.SourceObject = udtKihon;
            arg.ValueType = valueType;
            arg.PropertyName = name;

            OnChangeValue(arg);
        }

        /// <summary>
        /// 値の変更イベント作成（明細情報）
        /// </summary>
        /// <param name="udtDetail"></param>
        /// <param name="name"></param>
        /// <param name="valueType"></param>
        private void createOnChangeValueEvent(UdtIOMeisaiDetail udtDetail, string name, E010_ChangeValueEventArgs.VALUE_TYPE valueType)
        {
            if (SuspendChangeValueEvent)
                return;

            E010_ChangeValueEventArgs arg = new E010_ChangeValueEventArgs();
            arg.MitsumoriCalc = this;
            arg.No = udtDetail.MEISAI_NO;
            arg.KariNo = udtDetail.KARI_MEISAI_NO;
            arg.SourceObject = udtDetail;
            arg.ValueType = valueType;
            arg.PropertyName = name;

            OnChangeValue(arg);
        }

        #endregion

        /// <summary>
        /// 属性区分包む時の見積書かどうか
        /// </summary>
        /// <param name="udtDetail"></param>
        /// <returns></returns>
        private bool isZokuseiUchiwake(UdtIOUchiwakeDetail udtDetail)
        {
            // 属性区分：0=包括の時
            var udtUchiwake = getUchiwakeInf(udtDetail.UCHIWAKE_NO, udtDetail.KARI_UCHIWAKE_NO);
            // The parent breakdown is found by its saved and temporary numbers. The result is true
            // only when UCHIWAKE_ZOKUSEI_KBN is exactly 0. Any other value, including a non-zero
            // code, gives false.
            if (udtUchiwake.UCHIWAKE_ZOKUSEI_KBN == 0)
            {
                return true;
            }

            return false;

        }

        /// <summary>
        /// 属性区分包む時の見積書かどうか
        /// </summary>
        /// <param name="udtDetail"></param>
        /// <returns></returns>
        private bool isZokuseiMeisai(UdtIOMeisaiDetail udtDetail)
        {
            // 属性区分：0=包括の時
            var udtUchiwake = getMeisaiInf(udtDetail.MEISAI_NO, udtDetail.KARI_MEISAI_NO);
            // Same rule as isZokuseiUchiwake, applied to the parent detail info found by MEISAI_NO
            // and KARI_MEISAI_NO and its MEISAI_ZOKUSEI_KBN.
            if (udtUchiwake.MEISAI_ZOKUSEI_KBN == 0)
            {
                return true;
            }

            return false;

        }

        /// <summary>
        /// 更新者のインサート
        /// </summary>
        /// <param name="udtObj"></param>
        private void setUpdateCd(object udtObj, string updPropName)
        {
            //更新者のインサート
            System.Reflection.PropertyInfo propInfo = udtObj.GetType().GetProperty(updPropName);

            // The property is looked up by name through reflection, so an object without a
            // property of that name is left unchanged.
            if (propInfo == null)
                return;

            // Only a null or empty value is replaced by "U". This keeps the "I" given to new rows
            // and the "D" given to deleted rows from being overwritten by a later edit.
            var val = propInfo.GetValue(udtObj) as string;

            ///更新区分が入力されていない場合は自動設定
            if (string.IsNullOrEmpty(val))
                propInfo.SetValue(udtObj, "U");
        }

        /// <summary>
        /// 指定単価がリストに存在チェック
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public bool IsIgnoreProperty(string name)
        {
            // Returns true when the name appears in ignoreList at least once, using exact ordinal
            // string equality. Duplicate entries give the same result.
            if (ignoreList.Where(A => A == name).Count() > 0)
                return true;

            return false;
        }
        #endregion

        #region Public Method
        /// <summary>
        /// DBから取得した内訳データを明細計算に追加
        /// </summary>
        /// <param name="rec"></param>
        public void AddUchiwakeData(DObjUchiwakeRec rec)
        {
            //内訳情報データを追加
            UchiwakeCalc.UchiwakeList.Add(rec.UchiwakeInf);

            //内訳明細データを追加
            foreach (var udtDetail in rec.UchiwakeDetail)
            {
                // Rows loaded from the database are added as they are. UPDATE_CD is not touched
                // and no recalculation runs. UchiwakeDetail is enumerated without a null check, so
                // it must not be null, while the other three collections may be.
                UchiwakeCalc.UchiwakeDetailList.Add(udtDetail);
            }

            //内訳摘要データを追加
            if(rec.UchiwakeTekiyo != null)
            {
                foreach (var udtTekiyo in rec.UchiwakeTekiyo)
                {
                    UchiwakeCalc.UchiwakeTekiyoList.Add(udtTekiyo);
                }
            }

            //内訳計算経費データを追加
            if(rec.UchiwakeKeihiInf != null)
            {
                foreach (var udtKeihi in rec.UchiwakeKeihiInf)
                {
                    UchiwakeCalc.UchiwakeKeihiList.Add(udtKeihi);
                }
            }

            //内訳労務費データを追加
            if(rec.UchiwakeRomuInf != null)
            {
                foreach (var udtRomu in rec.UchiwakeRomuInf)
                {
                    UchiwakeCalc.UchiwakeRomuList.Add(udtRomu);
                }
            }
        }

        /// <summary>
        /// 新規内訳データを内訳計算に追加
        /// </summary>
        /// <param name="rec"></param>
        public void AddNewUchiwakeData(DObjUchiwakeRec rec,bool isTateKeisan, bool AddKaragyoAsKaragyoFlgON = false)
        {

            //内訳更新区分：DB_INSERT
            rec.UchiwakeInf.UPDATE_CD = "I";

            //内訳情報データを追加
            UchiwakeCalc.UchiwakeList.Add(rec.UchiwakeInf);
            // Existing DALRIVOBiko entries with the same saved and temporary number pair are
            // collected into a separate list first, so removing them does not change the
            // collection being scanned. After this step, the only entry for this key is the one
            // added below.
            var list = UchiwakeCalc.UchiwakeDALRIVOBiko.Where(A => A.UCHIWAKE_NO == rec.UchiwakeInf.UCHIWAKE_NO && A.KARI_UCHIWAKE_NO == rec.UchiwakeInf.KARI_UCHIWAKE_NO).ToList();
            if (list.Count() != 0)
            {
                foreach (var udtDetail in list)
                {
                    UchiwakeCalc.UchiwakeDALRIVOBiko.Remove(udtDetail);
                }
            }
            // When the record has no DALRIVOBiko row, a blank one is created carrying the
            // breakdown's numbers and BUKEN_NO. This ensures each new breakdown has one.
            if(rec.UchiwakeDALRIVOBiko == null)
            {
                rec.UchiwakeDALRIVOBiko = new UdtIOUchiwakeDALRIVOBiko();
                rec.UchiwakeDALRIVOBiko.UCHIWAKE_NO = rec.UchiwakeInf.UCHIWAKE_NO;
                rec.UchiwakeDALRIVOBiko.KARI_UCHIWAKE_NO = rec.UchiwakeInf.KARI_UCHIWAKE_NO;
                rec.UchiwakeDALRIVOBiko.BUKEN_NO = rec.UchiwakeInf.BUKEN_NO;
            }
            UchiwakeCalc.UchiwakeDALRIVOBiko.Add(rec.UchiwakeDALRIVOBiko);

            //内訳明細データを追加
            foreach (var udtDetail in rec.UchiwakeDetail)
            {
                // Every child row is marked "I" in the same way as the breakdown info, so the new
                // rows are saved as inserts.
                udtDetail.UPDATE_CD = "I";

                UchiwakeCalc.UchiwakeDetailList.Add(udtDetail);
            }

            //内訳摘要データを追加
            if (rec.UchiwakeTekiyo != null)
            {
                foreach (var udtTekiyo in rec.UchiwakeTekiyo)
                {
                    udtTekiyo.UPDATE_CD = "I";
                    UchiwakeCalc.UchiwakeTekiyoList.Add(udtTekiyo);
                }
            }

            //内訳計算経費データを追加
            if (rec.UchiwakeKeihiInf != null)
            {
                foreach (var udtKeihi in rec.UchiwakeKeihiInf)
                {
                    udtKeihi.UPDATE_CD = "I";
                    UchiwakeCalc.UchiwakeKeihiList.Add(udtKeihi);
                }
            }

            //内訳労務費データを追加
            if (rec.UchiwakeRomuInf != null)
            {
                foreach (var udtRomu in rec.UchiwakeRomuInf)
                {
                    udtRomu.UPDATE_CD = "I";
                    UchiwakeCalc.UchiwakeRomuList.Add(udtRomu);
                }
            }

            // The three calculations run only after every list has been filled, and each is passed
            // the new breakdown with true. Calling them earlier would leave out the rows added
            // above.
            shohizeiKeisan(rec.UchiwakeInf, true);
            //原価管理表集計マスタで 初期化
            genbaKanriKeisan(rec.UchiwakeInf, true);

            // 2号物件の場合即時計算を行う
            shokeihiKeisan(rec.UchiwakeInf, true);

            // When isTateKeisan is false, no vertical calculation runs for the added rows, and a
            // caller must run it itself.
            if (isTateKeisan)
            {
                //明細に追加した行の縦計算行を処理
                tateKeisanOnRowChange(rec.UchiwakeDetail);
            }

            // The option code is read from the running App instance. Only the one option below
            // changes the result, and every other code falls through with no effect.
            switch (((App)System.Windows.Application.Current).OptionCode)
            {
                //内訳追加　空行にするを見積登録
                case ClientConstant.OPT_CODE.OPT_CODE_TPE_PL_TAKA:

                    if (AddKaragyoAsKaragyoFlgON)
                    {
                        // KARAGYO_FLG is set after the calculations above, so they ran with the
                        // flag as it was before. It is set only when the caller asks for it and
                        // the option matches.
                        rec.UchiwakeInf.KARAGYO_FLG = true;
                    }

                    break;
            }

        }

        /// <summary>
        /// 新規内訳データをWebserviceから取得しデータを内訳計算に追加
        /// </summary>
        /// <param name="wsData"></param>
        public void AddNewUchiwakeData(WsUchiwakeData wsData)
        {

            #region 更新
            //内訳情報データを追加
            if(wsData.UchiwakeList != null)
            {
                // Web service data is added as it is, with no UPDATE_CD marking. Unlike the record
                // overload, it also does no removal of existing DALRIVOBiko entries with the same
                // key. Each list may be null and is then skipped.
                foreach (var udtUchiwake in wsData.UchiwakeList)
                {
                    UchiwakeCalc.UchiwakeList.Add(udtUchiwake);
                }
            }

            //内訳積増情報データを追加
            if(wsData.UchiwakeDALRIVOBikoList != null)
            {
                foreach (var udtDALRIVOBiko in wsData.UchiwakeDALRIVOBikoList)
                {
                    // Entries are appended even if entries with the same breakdown numbers already
                    // exist in the list.
                    UchiwakeCalc.UchiwakeDALRIVOBiko.Add(udtDALRIVOBiko);
                }
            }
            
            //内訳明細データを追加
            if(wsData.UchiwakeDetailList != null)
            {
                foreach (var udtDetail in wsData.UchiwakeDetailList)
                {
                    UchiwakeCalc.UchiwakeDetailList.Add(udtDetail);
                }
            }

            //内訳摘要データを追加
            if (wsData.UchiwakeTekiyoList != null)
            {
                foreach (var udtTekiyo in wsData.UchiwakeTekiyoList)
                {
                    UchiwakeCalc.UchiwakeTekiyoList.Add(udtTekiyo);
                }
            }

            //内訳計算経費データを追加
            if (wsData.UchiwakeKeihiList != null)
            {
                foreach (var udtKeihi in wsData.UchiwakeKeihiList)
                {
                    UchiwakeCalc.UchiwakeKeihiList.Add(udtKeihi);
                }
            }

            //内訳労務費データを追加
            if(wsData.UchiwakeRomuList != null)
            {
                foreach (var udtRomu in wsData.UchiwakeRomuList)
                {
                    // When all lists are filled, TateKeisanAllUchiwake runs over every breakdown,
                    // not just the rows added here.
                    UchiwakeCalc.UchiwakeRomuList.Add(udtRomu);
                }
            }
            #endregion

            //縦計算処理
            TateKeisanAllUchiwake();
        }

        /// <summary>
        /// 内訳の削除処理
        /// </summary>
        /// <param name="rec"></param>
        public void DelUchiwakeData(DObjUchiwakeRec rec)
        {
            // A breakdown with no UCHIWAKE_NO has never been saved. Its rows are taken out of the
            // calculation lists by reference. A saved breakdown is kept in the lists and marked
            // "D" so the delete can be written later.
            if (!rec.UchiwakeInf.UCHIWAKE_NO.HasValue)
            {
                // 新規データの場合
                UchiwakeCalc.UchiwakeList.Remove(rec.UchiwakeInf);
                // The DALRIVOBiko row is removed only in this unsaved case. The saved branch
                // leaves it unchanged.
                UchiwakeCalc.UchiwakeDALRIVOBiko.Remove(rec.UchiwakeDALRIVOBiko);

                //内訳明細データを削除
                foreach (var udtDetail in rec.UchiwakeDetail.ToList())
                {
                    // Each loop runs over a snapshot copy of the record's collection. This keeps
                    // the enumeration valid while items are being removed from a calc list.
                    UchiwakeCalc.UchiwakeDetailList.Remove(udtDetail);
                }

                //内訳摘要データを削除
                if(rec.UchiwakeTekiyo != null)
                {
                    foreach (var udtTekiyo in rec.UchiwakeTekiyo.ToList())
                    {
                        UchiwakeCalc.UchiwakeTekiyoList.Remove(udtTekiyo);
                    }
                }

                //内訳計算経費データを削除
                if (rec.UchiwakeKeihiInf != null)
                {
                    foreach (var udtKeihi in rec.UchiwakeKeihiInf.ToList())
                    {
                        UchiwakeCalc.UchiwakeKeihiList.Remove(udtKeihi);
                    }
                }

                //内訳労務費データを削除
                if(rec.UchiwakeRomuInf != null)
                {
                    foreach (var udtRomu in rec.UchiwakeRomuInf.ToList())
                    {
                        UchiwakeCalc.UchiwakeRomuList.Remove(udtRomu);
                    }
                }
            }
            else
            {
                //内訳更新区分：DB_DELETE
                rec.UchiwakeInf.UPDATE_CD = "D";

                //内訳明細更新区分：DB_DELETE
                foreach (var udtDetail in rec.UchiwakeDetail.ToList())
                {
                    // 見積一覧でDBから直接取り直すため削除しない
                    udtDetail.UPDATE_CD = "D";
                }

                //内訳摘要データを削除
                if (rec.UchiwakeTekiyo != null)
                {
                    // Tekiyo rows of a saved breakdown are removed outright, not marked "D", while
                    // its detail, keihi and romu rows stay and carry "D".
                    foreach (var udtTekiyo in rec.UchiwakeTekiyo.ToList())
                    {
                        UchiwakeCalc.UchiwakeTekiyoList.Remove(udtTekiyo);
                    }
                }

                //内訳計算経費更新区分：DB_DELETE
                if (rec.UchiwakeKeihiInf != null)
                {
                    foreach (var udtKeihi in rec.UchiwakeKeihiInf.ToList())
                    {
                        // Rows marked "D" stay in UchiwakeKeihiList and UchiwakeRomuList, so code
                        // that reads those lists still sees them unless it filters on UPDATE_CD.
                        udtKeihi.UPDATE_CD = "D";
                    }
                }

                //内訳労務費更新区分：DB_DELETE
                if(rec.UchiwakeRomuInf != null)
                {
                    foreach (var udtRomu in rec.UchiwakeRomuInf.ToList())
                    {
                        udtRomu.UPDATE_CD = "D";
                    }
                }
            }


            // Both branches end with shohizeiKeisan on the breakdown. The other calculations run
            // on add are not repeated on delete.
            shohizeiKeisan(rec.UchiwakeInf, true);
        }

        /// <summary>
        /// DBから取得した明細データを明細計算に追加
        /// </summary>
        /// <param name="rec"></param>
        public void AddMeisaiData(DObjMeisaiRec rec)
        {
            //明細情報データを追加
            MeisaiCalc.MeisaiList.Add(rec.MeisaiInf);

            // The DALRIVOBiko handling for detail info runs only under the STUDIO_US option code.
            // It follows the same pattern as the breakdown version: remove entries with the same
            // number pair, create a blank one if needed, then add one back.
            if(((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE.OPT_CODE_STUDIO_US)
            {
                var list = MeisaiCalc.MeisaiDALRIVOBiko.Where(A => A.MEISAI_NO == rec.MeisaiInf.MEISAI_NO && A.KARI_MEISAI_NO == rec.MeisaiInf.KARI_MEISAI_NO).ToList();
                if (list.Count() != 0)
                {
                    foreach (var udtDetail in list)
                    {
                        MeisaiCalc.MeisaiDALRIVOBiko.Remove(udtDetail);
                    }
                }
                if(rec.MeisaiDALRIVOBiko == null)
                {
                    rec.MeisaiDALRIVOBiko = new UdtIOMeisaiDALRIVOBiko();
                    rec.MeisaiDALRIVOBiko.MEISAI_NO = rec.MeisaiInf.MEISAI_NO;
                    rec.MeisaiDALRIVOBiko.KARI_MEISAI_NO = rec.MeisaiInf.KARI_MEISAI_NO;
                    rec.MeisaiDALRIVOBiko.BUKEN_NO = rec.MeisaiInf.BUKEN_NO;
                }
                MeisaiCalc.MeisaiDALRIVOBiko.Add(rec.MeisaiDALRIVOBiko);
            }

            //明細明細データを追加
            foreach (var udtMeisai in rec.MeisaiDetail)
            {
                // 同じ元訂区分の工費データから歩掛と工数種別を引き継ぐ
                var udtKohi = rec.KohiDetail?.FirstOrDefault(x => x.MOTO_TEI_KBN == udtMeisai.MOTO_TEI_KBN);
                // A detail row copies BUGAKARI and the KOSU_SHUBETSU code and name from the first
                // kohi row with the same MOTO_TEI_KBN. For example, a detail row with MOTO_TEI_KBN
                // 1 takes its values from the first kohi row that also has 1. When KohiDetail is
                // null or has no match, the row keeps its own values.
                if (udtKohi != null)
                {
                    udtMeisai.BUGAKARI = udtKohi.BUGAKARI;
                    udtMeisai.KOSU_SHUBETSU_CD = udtKohi.KOSU_SHUBETSU_CD;
                    udtMeisai.KOSU_SHUBETSU_NM = udtKohi.KOSU_SHUBETSU_NM;
                }

                MeisaiCalc.MeisaiDetailList.Add(udtMeisai);
            }

            //明細摘要データを追加
            if (rec.MeisaiTekiyo != null)
            {
                foreach (var udtTekiyo in rec.MeisaiTekiyo)
                {
                    MeisaiCalc.MeisaiTekiyoList.Add(udtTekiyo);
                }
            }

            //明細計算工費データを追加
            if (rec.KohiDetail != null)
            {
                foreach (var udtKohi in rec.KohiDetail)
                {
                    // Kohi rows are added to KohiDetailList after the detail rows have already
                    // copied values from them. The copying reads the record, not the calc lists,
                    // so this order does not matter.
                    MeisaiCalc.KohiDetailList.Add(udtKohi);
                }
            }

            //明細計算意識データを追加
            if (rec.IshikiDetail != null)
            {
                // This is the last list to be filled. After it, autoCalc runs on the detail info
                // and then tateKeisanOnRowChange runs on the added detail rows, so both see every
                // row of this record.
                foreach (var udtIshiki in rec.IshikiDetail)
                {
                    MeisaiCalc.IshikiDetailList.Add(udtIshiki);
                }
            }

            // 明細に自動導入を追加
            autoCalc(rec.MeisaiInf);

            //明細に追加した行の縦計算行を処理
            tateKeisanOnRowChange(rec.MeisaiDetail);
        }
        #endregion
    }
}
