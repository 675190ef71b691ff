using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

#if INF_CLIENT
using GrapeCity.Win.CalcEngine;
#else
#endif
#if SIN_CLIENT
using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_CLIENT_LIB.DataObject;
using EB.Utility;
#endif


namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 積算計算クラス　
    /// </summary>
    public partial class E010_MitsumoriCalculate:INotifyPropertyChanged
    {
        #region 情報取得

        /// <summary>
        /// 内訳情報取得
        /// </summary>
        /// <param name="udtInf">内訳情報</param>
        /// <returns>内訳情報</returns>
        public DObjUchiwakeRec GetUchiwakeRec(UdtIOUchiwakeInf udtInf)
        {
            return new DObjUchiwakeRec()
            {
                UchiwakeInf = udtInf,
                UchiwakeDALRIVOBiko = this.getUchiwakeDALRIVOBiko(udtInf.UCHIWAKE_NO, udtInf.KARI_UCHIWAKE_NO),
                UchiwakeDetail = this.getUchiwakeDetailList(udtInf.UCHIWAKE_NO, udtInf.KARI_UCHIWAKE_NO),
                UchiwakeTekiyo = this.UchiwakeCalc.UchiwakeTekiyoList.Where(A => ((A.UCHIWAKE_NO == udtInf.UCHIWAKE_NO) && (A.KARI_UCHIWAKE_NO == udtInf.KARI_UCHIWAKE_NO))).ToArray(),
                UchiwakeKeihiInf = this.UchiwakeCalc.UchiwakeKeihiList.Where(A => ((A.UCHIWAKE_NO == udtInf.UCHIWAKE_NO) && (A.KARI_UCHIWAKE_NO == udtInf.KARI_UCHIWAKE_NO))).ToArray(),
                UchiwakeRomuInf = this.UchiwakeCalc.UchiwakeRomuList.Where(A => ((A.UCHIWAKE_NO == udtInf.UCHIWAKE_NO) && (A.KARI_UCHIWAKE_NO == udtInf.KARI_UCHIWAKE_NO))).ToArray()
            };
        }

        /// <summary>
        /// 明細情報取得
        /// </summary>
        /// <param name="udtInf">明細情報</param>
        /// <returns>明細情報</returns>
        public DObjMeisaiRec GetMeisaiRec(UdtIOMeisaiInf udtInf)
        {
            return new DObjMeisaiRec()
            {
                MeisaiDALRIVOBiko = this.getMeisaiDALRIVOBiko(udtInf.MEISAI_NO, udtInf.KARI_MEISAI_NO),
                MeisaiInf = udtInf,
                MeisaiDetail = this.getMeisaiDetailList(udtInf.MEISAI_NO,udtInf.KARI_MEISAI_NO),
                MeisaiTekiyo = this.MeisaiCalc.MeisaiTekiyoList.Where(A => ((A.MEISAI_NO == udtInf.MEISAI_NO) && (A.KARI_MEISAI_NO == udtInf.KARI_MEISAI_NO))).ToArray(),
                IshikiDetail = this.MeisaiCalc.IshikiDetailList.Where(A => ((A.MEISAI_NO == udtInf.MEISAI_NO) && (A.KARI_MEISAI_NO == udtInf.KARI_MEISAI_NO))).ToArray(),
                KohiDetail = this.MeisaiCalc.KohiDetailList.Where(A => ((A.MEISAI_NO == udtInf.MEISAI_NO) && (A.KARI_MEISAI_NO == udtInf.KARI_MEISAI_NO))).ToArray()
            };
        }

        #endregion 情報取得

        #region 情報削除

        /// <summary>
        /// 物理削除
        /// </summary>
        /// <param name="delRec">内訳情報</param>
        /// <param name="isAll">工数除く全て削除フラグ</param>
        public void DelUchiwakeDataByPhysical(DObjUchiwakeRec delRec,bool isAll)
        {
            this.UchiwakeCalc.UchiwakeList.Remove(delRec.UchiwakeInf);
            foreach (UdtIOUchiwakeDetail det in delRec.UchiwakeDetail)
            {
                this.UchiwakeCalc.UchiwakeDetailList.Remove(det);
            }
            if (delRec.UchiwakeTekiyo != null)
            {
                foreach (UdtIOUchiwakeTekiyo ttk in delRec.UchiwakeTekiyo)
                {
                   this.UchiwakeCalc.UchiwakeTekiyoList.Remove(ttk);
                }
            }

            if (isAll)
            {
                foreach (UdtIOUchiwakeKeihiInf keihi in delRec.UchiwakeKeihiInf)
                {
                    this.UchiwakeCalc.UchiwakeKeihiList.Remove(keihi);
                }
                foreach (UdtIOUchiwakeRomuInf romu in delRec.UchiwakeRomuInf)
                {
                    this.UchiwakeCalc.UchiwakeRomuList.Remove(romu);
                }
            }
        }

        /// <summary>
        /// 明細情報物理削除
        /// </summary>
        /// <param name="delRec">明細情報</param>
        /// <param name="isAll">工数除く全て削除フラグ</param>
        public void DelMeisaiDataByPhysical(DObjMeisaiRec delRec, bool isAll)
        {
            this.MeisaiCalc.MeisaiList.Remove(delRec.MeisaiInf);
            foreach (UdtIOMeisaiDetail det in delRec.MeisaiDetail)
            {
                this.MeisaiCalc.MeisaiDetailList.Remove(det);
            }
            if (delRec.MeisaiTekiyo != null)
            {
                foreach (UdtIOMeisaiTekiyo ttk in delRec.MeisaiTekiyo)
                {
                   this.MeisaiCalc.MeisaiTekiyoList.Remove(ttk);
                }
            }

            if (isAll)
            {
                foreach (UdtIOKohiDetail det in delRec.KohiDetail)
                {
                    this.MeisaiCalc.KohiDetailList.Remove(det);
                }
                foreach (UdtIOIshikiDetail det in delRec.IshikiDetail)
                {
                    this.MeisaiCalc.IshikiDetailList.Remove(det);
                }
            }
        }


        #endregion 情報削除

        #region 生産型

        /// <summary>
        /// 生産型の値設定
        /// </summary>
        /// <param name="udtObj">UDTオブジェクト</param>
        /// <param name="newVal">新規にセットする値</param>
        /// <param name="propName">対象のプロパティ名</param>
        public void SetCodeValue(object udtObj, object newVal, string propName)
        {
            // 元の値を保持しておき、名称を生産型に置き換える。
            Type objtype = udtObj.GetType();
            object val;

            //property名で分岐

            //諸回特除、内外を生産型で
            val = objtype.GetProperty(propName).GetValue(udtObj);
            if (propName == "YAKAN_WARIMASHI_RT" || propName == "NAIGAI_KBN")
            {
                //変更がある場合のみ見積無効フラグ設定対象外のリストに追加
                if (!object.Equals(val, newVal))
                {
                    if (udtObj is UdtIOUchiwakeInf)
                    {
                        //見積無効フラグを設定しない
                    }
                    else if(udtObj is UdtIOUchiwakeDetail)
                    {
                        ignoreObjectList.Add(udtObj);
                    }
                    else if (udtObj is UdtIOMeisaiInf)
                    {
                        //見積無効フラグを設定しない
                    }
                    else if (udtObj is UdtIOMeisaiDetail)
                    {
                        ignoreObjectList.Add(udtObj);
                    }
                }
            }
            else
            {
                //変更がある場合のみ見積無効フラグ設定対象外のリストに追加
                if ((string)val != (string)newVal)
                {
                    if (udtObj is UdtIOUchiwakeInf)
                    {
                        //見積無効フラグを設定しない
                    }
                    else if(udtObj is UdtIOUchiwakeDetail)
                    {
                        ignoreObjectList.Add(udtObj);
                    }
                    else if (udtObj is UdtIOMeisaiInf)
                    {
                        //見積無効フラグを設定しない
                    }
                    else if (udtObj is UdtIOMeisaiDetail)
                    {
                        ignoreObjectList.Add(udtObj);
                    }
                }
            }
            //プロパティ設定
            objtype.GetProperty(propName).SetValue(udtObj, newVal);
        }



        #endregion 生産型

        #region 回メソッド

        /// <summary>
        /// 回判定情報から子の情報を削除
        /// </summary>
        /// <param name="udtInf">親の明細情報</param>
        private void delWithChild(UdtIOMeisaiInf udtInf)
        {
            //子の情報を取得する
            IEnumerable<UdtIOMeisaiInf> childInfs = this.MeisaiCalc.MeisaiList.Where(A => (A.OYA_MEISAI_NO == udtInf.MEISAI_NO) && (A.OYA_KARI_MEISAI_NO == udtInf.KARI_MEISAI_NO) && (A.UPDATE_CD != "D")).ToArray();

            //削除を行う
            DObjMeisaiRec delRec = null;
            foreach (UdtIOMeisaiInf record in childInfs)
            {
                if (record.UPDATE_CD == "I") record.UPDATE_CD = "D";
                delRec = this.GetMeisaiRec(record);
                this.DelMeisaiData(delRec);
            }
        }

        /// <summary>
        /// 回定対象判定
        /// </summary>
        /// <param name="udtInf">内訳情報</param>
        /// <returns>回定対象(true:回定,false:通常)</returns>
        public bool HasKaiUchiwake(UdtIOUchiwakeInf udtInf)
        {
            //値によっては正当の歪でも満たしてしまうため別に判定。
            switch (udtInf.UPDATE_CD)
            {
                case "I":
                case "D":
                    return false;
                default:
                    break;
            }

            UdtUchiwakemeisaiKaiJugde records = this.KaiList
                .Where(A => 
                    ((A.UCHIWAKE_NO == udtInf.UCHIWAKE_NO)
                    && (A.MEISAI_NO == null)
                    && A.KAIHANTEI_FLG == true)
                ).DefaultIfEmpty(null).First();
            if (records == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 回定対象判定
        /// </summary>
        /// <param name="udtInf">明細情報</param>
        /// <returns>回定対象(true:回定,false:通常)</returns>
        public bool HasKaiMeisai(UdtIOMeisaiInf udtInf)
        {
            //値によっては正当の歪でも満たしてしまうため別に判定。
            switch (udtInf.UPDATE_CD)
            {
                case "D":
                    //物理削除か参照で見ていく
                    return false;
                default:
                    break;
            }
            var childInf = this.MeisaiCalc.MeisaiList.Where(A => A.OYA_MEISAI_NO == udtInf.MEISAI_NO && A.OYA_KARI_MEISAI_NO == udtInf.KARI_MEISAI_NO).ToArray();
            //子が存在するか判定
            if (childInf.Count() > 0)
            {
                //子が存在する場合は削除か参照で見ていく
                var count = childInf.Where(A => A.UPDATE_CD != "D").Count();
                if (count > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                //子が存在しない場合(工事親)
                switch (udtInf.UPDATE_CD)
                {
                    //新規(標準工事親)の場合は回対象外
                    case "I":
                        return false;
                    default:
                        break;
                }
                //工事親でないか判定
                UdtUchiwakemeisaiKaiJugde records = this.KaiList
                .Where(A =>
                    ((A.UCHIWAKE_NO == udtInf.UCHIWAKE_NO)
                    && (A.MEISAI_NO == udtInf.MEISAI_NO)
                    && A.KAIHANTEI_FLG == true)
                ).DefaultIfEmpty(null).First();
                if (records == null)
                {
                    //工事親でない場合、回対象外
                    return false;
                }
                else
                {
                    return true;
                }
            }
            
        }

        /// <summary>
        /// 回定対象判定
        /// </summary>
        /// <param name="records">内訳情報</param>
        /// <returns>回定対象(true:回定,false:通常)</returns>
        public bool HasKaiUchiwake(IEnumerable<DObjUchiwakeRec> records)
        {
            foreach (DObjUchiwakeRec rec in records)
            {
                if (HasKaiUchiwake(rec.UchiwakeInf))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 回定対象判定
        /// </summary>
        /// <param name="records">明細情報</param>
        /// <returns>回定対象(true:回定,false:通常)</returns>
        public bool HasKaiMeisai(IEnumerable<DObjMeisaiRec> records)
        {
            foreach (DObjMeisaiRec rec in records)
            {
                if (HasKaiMeisai(rec.MeisaiInf))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 回内訳情報判定
        /// </summary>
        /// <param name="uchiwakeNo">内訳NO</param>
        /// <param name="kariUchiwakeNo">仮内訳NO</param>
        /// <returns>回内訳情報(true:回内訳情報あり,false:回内訳情報なし)</returns>
        public bool HasKaiUchiwake(long? uchiwakeNo, long? kariUchiwakeNo)
        {
            UdtIOUchiwakeInf udtInf = this.getUchiwakeInf(uchiwakeNo, kariUchiwakeNo);
            if (udtInf == null)
            {
                return false;
            }
            return this.HasKaiUchiwake(udtInf);
        }

        /// <summary>
        /// 回明細情報判定
        /// </summary>
        /// <param name="meisaiNo">明細NO</param>
        /// <param name="kariMeisaiNo">仮明細NO</param>
        /// <returns>回内訳情報(true:回明細情報あり,false:回明細情報なし)</returns>
        public bool HasKaiMeisai(long? meisaiNo, long? kariMeisaiNo)
        {
            UdtIOMeisaiInf udtInf = this.getMeisaiInf(meisaiNo, kariMeisaiNo);
            if (udtInf == null)
            {
                return false;
            }
            return this.HasKaiMeisai(udtInf);
        }

        /// <summary>
        /// 回内訳情報判定
        /// </summary>
        /// <param name="kanriNo">管理NO</param>
        /// <returns>回内訳情報(true:回内訳情報あり,false:回内訳情報なし)</returns>
        public bool HasKaiUchiwake(long? kanriNo)
        {
            UdtIOUchiwakeInf udtInf = this.getUchiwakeInf(kanriNo);
            if (udtInf == null)
            {
                return false;
            }
            return this.HasKaiUchiwake(udtInf);
        }


        /// <summary>
        /// 回明細情報判定
        /// </summary>
        /// <param name="kanriNo">管理NO</param>
        /// <returns>回内訳情報(true:回明細情報あり,false:回明細情報なし)</returns>
        public bool HasKaiMeisai(long? kanriNo)
        {
            UdtIOMeisaiInf udtInf = this.getMeisaiInf(kanriNo);
            if (udtInf == null)
            {
                return false;
            }
            return this.HasKaiMeisai(udtInf);
        }
        #endregion 回メソッド

        #region 小数点取得制御

        /// <summary>
        /// decimal変換(未設定時は0)
        /// </summary>
        /// <param name="decValue">計算値</param>
        /// <returns>変換後の計算値</returns>
        public decimal CnvDec(decimal? decValue)
        {
            if (decValue == null)
            {
                return 0;
            }
            return (decimal)decValue;
        }

        /// <summary>
        /// 小数点桁数取得(未設定時は4)
        /// </summary>
        /// <param name="intValue"></param>
        /// <returns></returns>
        private int cnvShosuKeta(int? intValue)
        {
            if (intValue == null)
            {
                return 4;
            }
            return (int)intValue;
        }

        #endregion 小数点取得制御

        #region 不正値
        /// <summary>
        /// 不正値追加
        /// </summary>
        /// <param name="udtObject">追加したいオブジェクト</param>
        public void AddInvalidProperties(object udtObject, string propName)
        {
            if (udtObject is UdtIOUchiwakeDetail)
            {
                DObjInvalidProperty invalidProp = this.InvalidProperties.Where(
                        A => (A.MeisaiObject == null
                            && A.UchiwakeObject.Equals(udtObject)
                            && A.PropertyName == propName)).DefaultIfEmpty(null).First();
                if (invalidProp == null)
                {
                    this.InvalidProperties.Add(new DObjInvalidProperty()
                    {
                        UchiwakeObject = udtObject as UdtIOUchiwakeDetail,
                        PropertyName = propName
                    });
                }
            }
            else if (udtObject is UdtIOMeisaiDetail)
            {
                DObjInvalidProperty invalidProp = this.InvalidProperties.Where(
                        A => (A.UchiwakeObject == null
                            && A.MeisaiObject.Equals(udtObject)
                            && A.PropertyName == propName)).DefaultIfEmpty(null).First();
                if (invalidProp == null)
                {
                    this.InvalidProperties.Add(new DObjInvalidProperty()
                    {
                        MeisaiObject = udtObject as UdtIOMeisaiDetail,
                        PropertyName = propName
                    });
                }

            }
        }

        #endregion 不正値

    }
}
