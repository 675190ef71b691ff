/*
 * Keeps PropertyChanged subscriptions in step with the items of several detail collections and
 * sends each item edit to its matching calc method. The collection handlers set the shared update
 * flags and attach or detach the per-item handler as items are added or removed. The per-item
 * handlers for the main rows, detail rows and tekiyo rows first stamp USER_LAST_TS for property
 * names that IsIgnoreProperty does not accept, and some of them clear KARAGYO_FLG and raise
 * OnChangeKaragyo. They then call calcMeisaiInf, calcMeisaiDetail, calcMeisaiTekiyo and the
 * others. DataUpdateFlg, TekiyoUpdateFlg, IsUpdateByOneOperation and IsValueChanged are the state
 * these methods write.
 */
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject;
using SYMETEC_COMMON_LIB.DataObject.Base;
using SYMETEC_COMMON_LIB.Utility;
using Microsoft.CSharp;
using Newtonsoft.Json;
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積入力：計算処理
    /// </summary>
    public partial class E010_MitsumoriCalculate : INotifyPropertyChanged
    {
        #region 工程表　親イベント

        /// <summary>
        /// F工程表　備考　明細内内訳情報が変更された場合に、明細内内訳情報をチェックする。
        /// </summary>
        /// <param name="sender">イベント引数</param>
        /// <param name="e">コレクション変更引数</param>
        private void meisaiDALRIVOBiko_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // While MeisaiAddingFlg is true, a collection change does not mark the data as
            // updated, but the subscriptions below are still added or removed.
            if (!MeisaiAddingFlg)
            {
                DataUpdateFlg = true;
                IsUpdateByOneOperation = true;
            }
            // Only Add and Remove are handled, so items that arrive through Replace or Reset get
            // no handler from this method.
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    // The foreach cast throws InvalidCastException if the collection raises an
                    // item of any other type.
                    foreach (UdtIOMeisaiDALRIVOBiko udtMeisai in e.NewItems)
                    {
                        // Removing the handler before adding it keeps one subscription per item,
                        // so an item added again does not fire meisaiDALRIVOBiko_PropertyChanged twice
                        // for one edit.
                        udtMeisai.PropertyChanged -= this.meisaiDALRIVOBiko_PropertyChanged;
                        udtMeisai.PropertyChanged += this.meisaiDALRIVOBiko_PropertyChanged;
                    }
                    break;
                case NotifyCollectionChangedAction.Remove:
                    foreach (UdtIOMeisaiDALRIVOBiko udtMeisai in e.OldItems)
                    {
                        // Once the handler is detached, a removed item no longer drives
                        // calcMeisaiDALRIVOBiko on this instance.
                        udtMeisai.PropertyChanged -= this.meisaiDALRIVOBiko_PropertyChanged;
                    }
                    break;
            }
        }

        #endregion

        #region 明細情報　親イベント

        /// <summary>
        /// 明細情報が変更された場合に、明細情報、工区情報をチェックする。
        /// </summary>
        /// <param name="sender">イベント引数</param>
        /// <param name="e">プロパティ変更引数</param>
        private void meisaiInf_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The handler must be attached only to UdtIOMeisaiInf items, or this cast throws.
            UdtIOMeisaiInf udtMeisai = (UdtIOMeisaiInf)sender;

            // The timestamp and the KARAGYO_FLG handling are skipped for names that
            // IsIgnoreProperty accepts, but calcMeisaiInf below still runs for every property
            // name.
            if (!IsIgnoreProperty(e.PropertyName))
            {
                udtMeisai.USER_LAST_TS = DateTime.Now;

                // The flag is cleared before OnChangeKaragyo is raised, so one edit sends one
                // notification. Later edits on the same row skip this block until something sets
                // the flag to true again.
                if (udtMeisai.KARAGYO_FLG == true)
                {
                    udtMeisai.KARAGYO_FLG = false;

                    // The event args carry the row itself, its MEISAI_NO and KARI_MEISAI_NO, the
                    // sender and the changed property name. Panel.IsUchiwakeAutoKaragyoAdding is
                    // passed to the constructor.
                    E010_ChangeKaragyoEventArgs eventArgs = new E010_ChangeKaragyoEventArgs(Panel.IsUchiwakeAutoKaragyoAdding);
                    eventArgs.UdtKihon = udtMeisai;
                    eventArgs.No = udtMeisai.MEISAI_NO;
                    eventArgs.KARI_NO = udtMeisai.KARI_MEISAI_NO;
                    eventArgs.SourceObject = sender;
                    eventArgs.PropertyName = e.PropertyName;
                    OnChangeKaragyo(eventArgs);
                }
            }

            // This runs outside the ignore check, so calcMeisaiInf also receives ignored names
            // such as the ones set by code.
            calcMeisaiInf(udtMeisai, e.PropertyName);
        }

        #endregion

        #region 定番情報　親イベント

        /// <summary>
        /// 明細情報が変更された場合に、明細情報、工区情報をチェックする。
        /// </summary>
        /// <param name="sender">イベント引数</param>
        /// <param name="e">コレクション変更引数</param>
        private void meisaiDetail_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // This uses the same MeisaiAddingFlg rule as the tekkotei biko handler: bulk adds keep
            // the flags as they were.
            if (!MeisaiAddingFlg)
            {
                DataUpdateFlg = true;
                IsUpdateByOneOperation = true;
            }
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    foreach (UdtIOMeisaiDetail udtKihon in e.NewItems)
                    {
                        udtKihon.PropertyChanged -= this.meisaiDetail_PropertyChanged;
                        udtKihon.PropertyChanged += this.meisaiDetail_PropertyChanged;
                    }
                    break;
                case NotifyCollectionChangedAction.Remove:
                    foreach (UdtIOMeisaiDetail udtKihon in e.OldItems)
                    {
                        udtKihon.PropertyChanged -= this.meisaiDetail_PropertyChanged;
                    }
                    break;
            }
        }

        /// <summary>
        /// 定番情報が変更された場合に、定番情報、明細情報をチェックする。
        /// </summary>
        /// <param name="sender">イベント引数</param>
        /// <param name="e">プロパティ変更引数</param>
        private void meisaiDetail_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The handler must be attached only to UdtIOMeisaiDetail items, or this cast throws.
            UdtIOMeisaiDetail udtKihon = (UdtIOMeisaiDetail)sender;

            //最終更新日時の編集
            if (!IsIgnoreProperty(e.PropertyName))
            {
                udtKihon.USER_LAST_TS = DateTime.Now;

                // KARAGYO_FLG lives on the parent row, which is found by the detail row's
                // MEISAI_NO and KARI_MEISAI_NO. An edit to a detail row therefore clears the
                // parent's flag and reports the parent in the event args.
                var meisaiInf = getMeisaiInf(udtKihon.MEISAI_NO, udtKihon.KARI_MEISAI_NO);
                if (meisaiInf.KARAGYO_FLG == true)
                {
                    meisaiInf.KARAGYO_FLG = false;

                    E010_ChangeKaragyoEventArgs eventArgs = new E010_ChangeKaragyoEventArgs(Panel.IsUchiwakeAutoKaragyoAdding);
                    eventArgs.UdtKihon = meisaiInf;
                    eventArgs.No = meisaiInf.MEISAI_NO;
                    eventArgs.KARI_NO = meisaiInf.KARI_MEISAI_NO;
                    eventArgs.SourceObject = sender;
                    eventArgs.PropertyName = e.PropertyName;
                    OnChangeKaragyo(eventArgs);
                }
            }

            //チェック対象外
            switch (e.PropertyName)
            {
                // Both cases fall through to return, so a change to USER_LAST_TS or SHITA_SUM_KG
                // never reaches calcMeisaiDetail. SHITA_SUM_KG still gets the timestamp above if
                // IsIgnoreProperty does not accept it.
                case "USER_LAST_TS":
                //WebService時同時更新チェック対象
                case "SHITA_SUM_KG":
                    return;
            }

            //計算
            calcMeisaiDetail(udtKihon, e.PropertyName);
        }

        #endregion

        #region 摘要情報　親イベント

        /// <summary>
        /// 摘要情報が変更された場合に、摘要情報をチェックする。
        /// </summary>
        /// <param name="sender">イベント引数</param>
        /// <param name="e">コレクション変更引数</param>
        private void meisaiTekiyo_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Tekiyo changes set TekiyoUpdateFlg instead of DataUpdateFlg, and they ignore
            // MeisaiAddingFlg, so bulk adds mark them as updated too.
            TekiyoUpdateFlg = true;
            IsUpdateByOneOperation = true;
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    foreach (UdtIOMeisaiTekiyo udtMeisai in e.NewItems)
                    {
                        udtMeisai.PropertyChanged -= this.meisaiTekiyo_PropertyChanged;
                        udtMeisai.PropertyChanged += this.meisaiTekiyo_PropertyChanged;
                    }
                    break;
                case NotifyCollectionChangedAction.Remove:
                    foreach (UdtIOMeisaiTekiyo udtMeisai in e.OldItems)
                    {
                        udtMeisai.PropertyChanged -= this.meisaiTekiyo_PropertyChanged;
                    }
                    break;
            }
        }

        /// <summary>
        /// 摘要情報が変更された場合に、摘要情報をチェックする。
        /// </summary>
        /// <param name="sender">イベント引数</param>
        /// <param name="e">プロパティ変更引数</param>
        private void meisaiTekiyo_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UdtIOMeisaiTekiyo udtMeisai = (UdtIOMeisaiTekiyo)sender;

            if (!IsIgnoreProperty(e.PropertyName))
            {
                udtMeisai.USER_LAST_TS = DateTime.Now;
                // Unlike the main-row handler, calcMeisaiTekiyo runs only for names that
                // IsIgnoreProperty does not accept.
                calcMeisaiTekiyo(udtMeisai, e.PropertyName);
            }
        }

        #endregion

        #region 諸経費情報　親イベント

        /// <summary>
        /// 諸経費情報が変更された場合に、諸経費情報をチェックする。
        /// </summary>
        /// <param name="sender">イベント引数</param>
        /// <param name="e">コレクション変更引数</param>
        private void meisaiKohi_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // The flags are set on every change, with no MeisaiAddingFlg check, so even adds made
            // by code mark the data as updated.
            DataUpdateFlg = true;
            IsUpdateByOneOperation = true;
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    foreach (UdtIOKohiDetail udtMeisai in e.NewItems)
                    {
                        udtMeisai.PropertyChanged -= this.meisaiKohi_PropertyChanged;
                        udtMeisai.PropertyChanged += this.meisaiKohi_PropertyChanged;
                    }
                    break;
                case NotifyCollectionChangedAction.Remove:
                    foreach (UdtIOKohiDetail udtMeisai in e.OldItems)
                    {
                        udtMeisai.PropertyChanged -= this.meisaiKohi_PropertyChanged;
                    }
                    break;
            }
        }

        /// <summary>
        /// 諸経費情報が変更された場合に、諸経費情報をチェックする。
        /// </summary>
        /// <param name="sender">イベント引数</param>
        /// <param name="e">プロパティ変更引数</param>
        private void meisaiKohi_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UdtIOKohiDetail udtKohi = (UdtIOKohiDetail)sender;

            // No timestamp and no ignore filter are used here, so every property name on a kohi
            // row goes straight to calcMeisaiKohi.
            calcMeisaiKohi(udtKohi, e.PropertyName);
        }

        #endregion

        #region 意識情報　親イベント

        /// <summary>
        /// 明細内意識情報が変更された場合に、明細内意識情報をチェックする。
        /// </summary>
        /// <param name="sender">イベント引数</param>
        /// <param name="e">コレクション変更引数</param>
        private void meisaiIshiki_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            DataUpdateFlg = true;
            IsUpdateByOneOperation = true;
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    foreach (UdtIOIshikiDetail udtMeisai in e.NewItems)
                    {
                        udtMeisai.PropertyChanged -= this.meisaiIshiki_PropertyChanged;
                        udtMeisai.PropertyChanged += this.meisaiIshiki_PropertyChanged;
                    }
                    break;
                case NotifyCollectionChangedAction.Remove:
                    foreach (UdtIOIshikiDetail udtMeisai in e.OldItems)
                    {
                        udtMeisai.PropertyChanged -= this.meisaiIshiki_PropertyChanged;
                    }
                    break;
            }
        }

        /// <summary>
        /// 明細内意識情報が変更された場合に、明細内意識情報をチェックする。
        /// </summary>
        /// <param name="sender">イベント引数</param>
        /// <param name="e">プロパティ変更引数</param>
        private void meisaiIshiki_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UdtIOIshikiDetail udtMeisaiDetail = (UdtIOIshikiDetail)sender;

            // Like the kohi handler, this passes every property name to calcMeisaiIshiki without
            // stamping USER_LAST_TS.
            calcMeisaiIshiki(udtMeisaiDetail, e.PropertyName);
        }
        #endregion

        #region 工程表　備考情報　親イベント

        /// <summary>
        /// F工程表　備考　明細内内訳情報が変更された場合に、明細内内訳情報をチェックする。
        /// </summary>
        /// <param name="sender">イベント引数</param>
        /// <param name="e">プロパティ変更引数</param>
        private void meisaiDALRIVOBiko_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UdtIOMeisaiDALRIVOBiko udtMeisaiDALRIVOBiko = (UdtIOMeisaiDALRIVOBiko)sender;

            // Every property change on a biko row, including ones made by code, is sent to
            // calcMeisaiDALRIVOBiko with no filter.
            calcMeisaiDALRIVOBiko(udtMeisaiDALRIVOBiko, e.PropertyName);
        }

        #endregion


        #region 工程表情報　子イベント
        /// <summary>
        /// 工程表備考情報内容計算
        /// </summary>
        /// <param name="udtDALRIVOBiko">工程表広域情報</param>
        /// <param name="name">プロパティ名称</param>
        private void calcUchiwakeDALRIVOBiko(UdtIOUchiwakeDALRIVOBiko udtDALRIVOBiko, string name)
        {
            //データ更新状態
            DataUpdateFlg = true;
            // Any call to this method marks the data as changed by one operation, whichever
            // property changed.
            IsUpdateByOneOperation = true;


            //工区情報内容の取得
            UdtIOUchiwakeInf udtKihon = getUchiwakeInf(udtDALRIVOBiko.UCHIWAKE_NO, udtDALRIVOBiko.KARI_UCHIWAKE_NO);
            //内訳情報系更新区分対象プロパティ名
            string udtKihonPropName = CommonUtility.GetPropertyName(() => udtKihon.UPDATE_CD);
            // A parent with no UPDATE_CD gets "U" before setUpdateCd runs. A parent that already
            // has a code keeps it and passes it to setUpdateCd as it is.
            if (udtKihon.UPDATE_CD == null)
            {
                udtKihon.UPDATE_CD = "U";
            }

            //親の更新区分を更新
            setUpdateCd(udtKihon, udtKihonPropName);

            //計上パターンの自動計算対象のProperty一覧に含まれていたら以下を呼び出し
            if (KeisanTarget.Contains(name))
            {
                // The value-change event fires only when the property name is listed in
                // KeisanTarget. For any other name the parent still gets its update code, but no
                // event is raised.
                createOnChangeValueEvent(udtKihon, name, E010_ChangeValueEventArgs.VALUE_TYPE.KEISAN_PATTERN_ITEM);
            }

            // This is set last, after any event, on every call, so it is true even when no
            // KeisanTarget event was raised.
            IsValueChanged = true; // 画面上の値が変更された

        }
        #endregion
    }
}
