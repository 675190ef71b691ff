/*
 * Fills in default values on an estimate line (UdtIOMeisaiInf) and its per-kind edit records
 * (UdtIOMeisaiDetail). Defaults come from the property initial data, the property unit-price
 * settings, generic name and number lists, and the line's row in the spread grid. Most fields are
 * filled only when null, so values the caller already set are kept. SetDefaultMeisaiInf and
 * SetDefaultMeisaiDetail each run their required-field routine first, and the detail routine's
 * later steps depend on kind codes set there. Callers must load the estimate settings data before
 * calling.
 */
using GrapeCity.Windows.SpreadGrid;
using Infragistics.Windows.Ribbon;
using K_COLLECTION_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using BRATEFEN;
using SYMETEC_COMMON_LIB.Constant;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Windows.Documents;
using System.Data;
using SYMETEC_COMMON_LIB.DataObject;
using Microsoft.VisualBasic;
using System.Resources;
using System.Windows.Controls;
using System.Collections.Concurrent;
using System.Windows.Media.Animation;
using Microsoft.Win32;
using System.Net.Http;
using System.Net.Http.Headers;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積データ内容制御のクラスです
    /// </summary>
    public partial class E010_MitsumoriDataControl
    {
        #region メンバー変数

        /// <summary>
        /// 物件初期情報
        /// </summary>
        public WsBukenInitializeInf BukenInitData { get; set; }

        /// <summary>
        /// 物件単価情報
        /// ※物件単価初期化IDが引き継がれていない場合はパネルで保持している物件単価情報、
        /// 　物件単価初期化IDが引き継がれている場合は新たに作成（ほぼ使用しない）
        /// </summary>
        public UdtIOBukenSetei BukenSetei
        {
            // The getter picks which settings object to read names from. It uses the panel's
            // settings when no unit-price ID is held; otherwise it uses a newly built object.
            get
            {
                // This newly constructed instance is what the getter returns when BukenInitData
                // holds a non-zero unit-price ID, so its default field values are what callers
                // then read.
                var LnqBukenSetei = new List<UdtIOBukenSetei> { new UdtIOBukenSetei() };
                // Null and 0 both count as no ID. For example, an ID of 0 returns
                // this.Panel.BukenSetei, while an ID of 12 returns the new instance.
                if (BukenInitData.ID_BUKEN_TANKA == null || BukenInitData.ID_BUKEN_TANKA == 0)
                {
                    // IDを保持していない場合は最新のIDから取得
                    LnqBukenSetei = new List<UdtIOBukenSetei> { this.Panel.BukenSetei };
                }
                // Each read builds its list again, so with an ID held every access returns a
                // different fresh object. Two reads of BukenSetei in one call never share state.
                return LnqBukenSetei.First();
            }
        }

        #endregion
        
        #region メソッド

        #region 見積明細情報のデフォルトセット

        /// <summary>
        /// 見積明細情報のデフォルトセット
        /// ※見積設定データは必ず取得してからコールすること
        /// </summary>
        /// <returns></returns>
        public void SetDefaultMeisaiInf(UdtIOMeisaiInf udtInf)
        {
            // 見積明細情報の必須項目デフォルトセット
            SetDefaultMeisaiInfRequired(udtInf);

            // 見積設定データから内容をセット
            #region 積明細情報

            // 数量単位丸め端数数区分
            if (udtInf.MEISAI_SU_MARUME_SHOSU_KETA_KBN == null)
            {
                // Quantity rounding defaults are taken from the first entry of the property
                // settings list. They are only applied where the line has no value yet.
                udtInf.MEISAI_SU_MARUME_SHOSU_KETA_KBN = this.BukenInitData.BukenSetei.First().DEFAULT_SU_MARUME_SHOSU_KETA_KBN;
            }

            // 数量単位丸め端数区分
            if (udtInf.MEISAI_SU_MARUME_KBN == null)
            {
                // Fills the quantity rounding kind from the same first settings entry when the
                // line leaves it null.
                udtInf.MEISAI_SU_MARUME_KBN = this.BukenInitData.BukenSetei.First().DEFAULT_SU_MARUME_KBN;
            }

            // The try/finally ensures SuspendTankaSet is reset to false even when a lookup below
            // throws. The flag is only true while the rounding-adjustment fields are being
            // assigned.
            try
            {
                // 丸め設定を取るEXCEL閉じ用
                Panel.MitsumoriCalc.SuspendTankaSet = true;

                // The rounding-adjustment code is defaulted before its name so that the name
                // lookup below sees the defaulted code rather than null.
                if (udtInf.HASU_CHOSEI_CD == null)
                {
                    udtInf.HASU_CHOSEI_CD = this.BukenInitData.BukenSetei.First().DEFAULT_HASU_CHOSEI_CD;
                }
                if (udtInf.HASU_CHOSEI_NM == null)
                {
                    // Looks up the name by whatever code the line now holds, whether it came from
                    // the caller or from the default just applied.
                    udtInf.HASU_CHOSEI_NM = this.getHasuChoseiName(udtInf.HASU_CHOSEI_CD);
                }
                if (udtInf.KIN_HASU_CHOSEI_CD == null)
                {
                    // Fills the amount rounding-adjustment code separately from the quantity one,
                    // from its own default field in the first settings entry.
                    udtInf.KIN_HASU_CHOSEI_CD = this.BukenInitData.BukenSetei.First().DEFAULT_KIN_HASU_CHOSEI_CD;
                }
            }
            finally
            {
                // 丸め設定を取るEXCEL閉じ用
                Panel.MitsumoriCalc.SuspendTankaSet = false;
            }
            #endregion

            return;
        }

        #endregion
                
        #region 見積明細編集情報の必須項目デフォルトセット

        /// <summary>
        /// 見積明細編集情報の必須項目デフォルトセット
        /// ※見積設定データは必ず取得してからコールすること
        /// </summary>
        /// <returns></returns>
        public void SetDefaultMeisaiDetailRequired(UdtIOMeisaiInf udtInf, UdtIOMeisaiDetail udtDetail)
        {
            #region 見積明細編集情報の必須項目デフォルトセット

            // 削除フラグ
            if (udtDetail.HAIJO_FLG == null)
            {
                // This flag and the three below are set to false only when null, so an explicit
                // true or false already on the detail survives.
                udtDetail.HAIJO_FLG = false;
            }

            // 関計切フラグ
            if (udtDetail.KANKEIGIRI_FLG == null)
            {
                udtDetail.KANKEIGIRI_FLG = false;
            }

            // 単価変更選択フラグ
            if (udtDetail.TN_HENKO_SENTAKU_FLG == null)
            {
                udtDetail.TN_HENKO_SENTAKU_FLG = false;
            }

            // 数変更選択フラグ
            if (udtDetail.SU_HENKO_SENTAKU_FLG == null)
            {
                udtDetail.SU_HENKO_SENTAKU_FLG = false;
            }

            // 見積明細編集情報のみ
            var BukenSeteiDetail = this.BukenInitData.BukenSeteiDetail.Where(A => A.MOTO_TEI_KBN == udtDetail.MOTO_TEI_KBN).DefaultIfEmpty().First();
            
            // 数量算出元定区分
            if (BukenSeteiDetail != null)
            {
                // Both link-source kinds are filled only when the quantity one is null. A unit
                // link-source already set is then overwritten with the same default.
                if (udtDetail.MEISAI_SU_RENDO_MOTO_TEI_KBN == null)
                {
                    udtDetail.MEISAI_SU_RENDO_MOTO_TEI_KBN = BukenSeteiDetail.DEFAULT_SU_MOTO_TEI_KBN;
                    // The unit link-source kind follows the quantity default, so quantity and unit
                    // are fetched from the same source kind.
                    udtDetail.MEISAI_TANI_RENDO_MOTO_TEI_KBN = BukenSeteiDetail.DEFAULT_SU_MOTO_TEI_KBN;
                }
            }

            // 関数計算選択区分
            #region　見積明細編集情報のみ
            if (udtDetail.MEISAI_SU_UCHI_KBN == null)
            {
                // This relies on the link-source kind set just above. For example, with a kind set
                // and MEISAI_SU null the result is 1; with MEISAI_SU 5 it is 0; with no kind it is
                // 0 regardless of quantity.
                if(udtDetail.MEISAI_SU_RENDO_MOTO_TEI_KBN != null)
                {
                    // 数量が入っていない場合は「1：使用する」を、そうでなければ「0：使用しない」を入れる
                    if (udtDetail.MEISAI_SU == null)
                    {
                        udtDetail.MEISAI_SU_UCHI_KBN = 1;
                    }
                    else
                    {
                        udtDetail.MEISAI_SU_UCHI_KBN = 0;
                    }
                }
                else
                {
                    udtDetail.MEISAI_SU_UCHI_KBN = 0;
                }

                // The display name is looked up in HanyoNameList under category 2340 by the code
                // just chosen. It is refreshed only when the code itself was defaulted here.
                udtDetail.MEISAI_SU_UCHI_KBN_NM = E010_MitsumoriCommon.GetHanyoNameRecord(MitsumoriInitData.HanyoNameList, 2340, udtDetail.MEISAI_SU_UCHI_KBN).HANYO_NM;
            }
            #endregion

            // 単価表示元定区分
            #region　見積明細編集情報のみ
            if (BukenSeteiDetail != null)
            {
                // The price link-source kind is set before the amount-breakdown check below reads
                // it. A detail with a matching settings row therefore normally gets breakdown kind
                // 2.
                if (udtDetail.MEISAI_TN_RENDO_MOTO_TEI_KBN == null)
                {
                    udtDetail.MEISAI_TN_RENDO_MOTO_TEI_KBN = BukenSeteiDetail.DEFAULT_TN_MOTO_TEI_KBN;
                }
            }
            #endregion

            // 金内訳区分
            #region　見積明細編集情報のみ
            if (udtDetail.MEISAI_KIN_UCHI_KBN == null)
            {
                // Total-type lines (MEISAI_ZOKUSEI_KBN 3 or 4) skip the branch below and take the
                // else branch, so their breakdown kind is 0.
                if (udtInf.MEISAI_ZOKUSEI_KBN != 3 && udtInf.MEISAI_ZOKUSEI_KBN != 4)
                {
                    // For other line attributes, the breakdown kind is 2 when a price link-source
                    // kind is present and 0 when it is absent.
                    if (udtDetail.MEISAI_TN_RENDO_MOTO_TEI_KBN != null )
                    {
                        // 元定区分が入っている場合は「2：金内訳資料参照」を、そうでなければ「0：使用しない」を入れる
                        udtDetail.MEISAI_KIN_UCHI_KBN = 2;
                    }
                    else
                    {
                        udtDetail.MEISAI_KIN_UCHI_KBN = 0;
                    }
                }
                else
                {
                    udtDetail.MEISAI_KIN_UCHI_KBN = 0;
                }
            }

            // Unlike the quantity name, this name is filled whenever it is null, even when the
            // breakdown kind came from the caller rather than from the default above.
            if (udtDetail.MEISAI_KIN_UCHI_KBN_NM == null)
            {
                // Looks up the name in HanyoNameList under category 790 by the breakdown kind now
                // set on the detail.
                udtDetail.MEISAI_KIN_UCHI_KBN_NM = E010_MitsumoriCommon.GetHanyoNameRecord(MitsumoriInitData.HanyoNameList, 790, udtDetail.MEISAI_KIN_UCHI_KBN).HANYO_NM;
            }
            #endregion
                        
            #endregion

            return;
        }

        #endregion
                
        #region 見積明細編集情報のデフォルトセット

        /// <summary>
        /// 見積明細編集情報のデフォルトセット
        /// ※見積設定データは必ず取得してからコールすること
        /// </summary>
        /// <returns></returns>
        public void SetDefaultMeisaiDetail(UdtIOMeisaiInf udtInf, UdtIOMeisaiDetail udtDetail)
        {
            // 見積明細編集情報のデフォルトセット
            SetDefaultMeisaiDetailRequired(udtInf, udtDetail);

            #region 見積明細編集情報のデフォルトセット

            // 見積行情報取得
            var view = GetMainViewByKanriNo(this.Panel.Spread, udtInf.MEISAI_NO.HasValue ? udtInf.MEISAI_NO : udtInf.KARI_MEISAI_NO, true) as VmMeisaiView;
            // Stays null unless one of the cases below matches. A null name never overwrites the
            // detail name in the grid-row branch.
            string MeisaiName = null;

            // The row is found by MEISAI_NO, or by KARI_MEISAI_NO when no MEISAI_NO exists yet.
            // The "as" cast yields null when no row is found or the row has another type, and
            // control then takes the else branch.
            if (view != null)
            {
                // 歩掛系・数量系以外
                switch (udtInf.MEISAI_ZOKUSEI_KBN)
                {
                    case 3:
                    case 4:

                        // When the line has a grid row, the total-name choice depends on the row's
                        // MeisaiZokuseiKeiKbn and on the client option code.
                        var opt_code = App.Current.OptionCode;

                        // The two switches below differ only in that this option also maps kinds 9
                        // and 10 to the grand-total and meeting-total names.
                        if (opt_code == ClientConstant.OPT_CODE.ZENKOKU_CMOS_KYOUDOU_KAISHA_ver1)
                        {
                            switch (view.MeisaiZokuseiKeiKbn)
                            {
                                case 3:
                                    // Each name is passed through GetMaxByteString before use. The
                                    // grid-row branch does this; the no-row branch below does not.
                                    MeisaiName = GetMaxByteString(this.BukenSetei.SHOKEI_NM);
                                    break;
                                case 6:
                                    MeisaiName = GetMaxByteString(this.BukenSetei.CHUKEI_NM);
                                    break;
                                case 7:
                                    MeisaiName = GetMaxByteString(this.BukenSetei.DAIKEI_NM);
                                    break;
                                case 4:
                                    MeisaiName = GetMaxByteString(this.BukenSetei.NAIBUKEI_NM);
                                    break;
                                case 5:
                                    MeisaiName = GetMaxByteString(this.BukenSetei.GAIBUKEI_NM);
                                    break;
                                case 8:
                                    MeisaiName = GetMaxByteString(this.BukenSetei.SANKOUKEI_NM);
                                    break;
                                case 9:
                                    MeisaiName = GetMaxByteString(this.BukenSetei.GOKEI_NM);
                                    break;
                                case 10:
                                    MeisaiName = GetMaxByteString(this.BukenSetei.KAIKEI_NM);
                                    break;
                                // Other kinds, for example 1 or 2, leave MeisaiName null, so the
                                // detail name is left unchanged.
                                default:
                                    // デフォルト値をセットしない場合はここでブレイク→呼び出し元で見積明細のデフォルト値がセットされる
                                    break;
                            }
                        }
                        else
                        {
                            switch (view.MeisaiZokuseiKeiKbn)
                            {
                                case 3:
                                    MeisaiName = GetMaxByteString(this.BukenSetei.SHOKEI_NM);
                                    break;
                                case 6:
                                    MeisaiName = GetMaxByteString(this.BukenSetei.CHUKEI_NM);
                                    break;
                                case 7:
                                    MeisaiName = GetMaxByteString(this.BukenSetei.DAIKEI_NM);
                                    break;
                                case 4:
                                    MeisaiName = GetMaxByteString(this.BukenSetei.NAIBUKEI_NM);
                                    break;
                                case 5:
                                    MeisaiName = GetMaxByteString(this.BukenSetei.GAIBUKEI_NM);
                                    break;
                                case 8:
                                    MeisaiName = GetMaxByteString(this.BukenSetei.SANKOUKEI_NM);
                                    break;
                                default:
                                    // デフォルト値をセットしない場合はここでブレイク→呼び出し元で見積明細のデフォルト値がセットされる
                                    break;
                            }
                        }
                        // The name is set only when the detail has no name yet and a kind-based
                        // name was found. Both conditions must hold.
                        if (string.IsNullOrEmpty(udtDetail.MEISAI_NM))
                        {
                            // 明細名称が空白だったら区分に紐づいた名称をセットする
                            if (MeisaiName != null)
                            {
                                udtDetail.MEISAI_NM = MeisaiName;

                                // 見積明細Gridの中身ににもセット
                                if (view.MeisaiName != null && view.MeisaiName.Count > 0)
                                {
                                    // The grid's MeisaiName list is indexed by the detail's
                                    // MOTO_TEI_KBN value, so this detail's cell in the row is
                                    // updated to match MEISAI_NM.
                                    view.MeisaiName[udtDetail.MOTO_TEI_KBN.Value].SplitValue = MeisaiName;
                                }
                            }
                        }

                        break;
                    default:
                        // For non-total lines, a unit given only by name is resolved to its code
                        // through MitsumoriCalc.GetTaniByName. The code and name are then both
                        // taken from the found record.
                        if (udtDetail.TANI_NM != null && udtDetail.TANI_CD == null)
                        {
                            var TaniData = this.MitsumoriCalc.GetTaniByName(udtDetail.TANI_NM);
                            if (TaniData != null)
                            {
                                udtDetail.TANI_CD = TaniData.TANI_CD;
                                // The name is replaced with the stored one as well, so the detail
                                // carries the exact name that belongs to TANI_CD.
                                udtDetail.TANI_NM = TaniData.TANI_NM;
                            }
                        }
                        break;
                }
            }
            else
            {
                // 歩掛系・数量系以外
                switch (udtInf.MEISAI_ZOKUSEI_KBN)
                {
                    // Without a grid row, attribute 3 chooses the name by the line's KEI_KBN
                    // instead of the row's kind. The mapping depends on the option code.
                    case 3:
                        // 計区分を取得しその科目名をセット

                        var opt_code = ((App)(App.Current)).OptionCode;

                        // The same KEI_KBN maps to different names per option. For example, 2
                        // gives SHOKEI_NM under CMOS but CHUKEI_NM under ZENKOKU ver1.
                        switch (opt_code)
                        {
                            case ClientConstant.OPT_CODE.CMOS:
                                switch (udtInf.KEI_KBN)
                                {
                                    case 1:
                                        MeisaiName = this.BukenSetei.SHOSHOKEI_NM;
                                        break;
                                    case 2:
                                        MeisaiName = this.BukenSetei.SHOKEI_NM;
                                        break;
                                    case 3:
                                        MeisaiName = this.BukenSetei.KEI_NM;
                                        break;
                                    case 4:
                                        MeisaiName = this.BukenSetei.CHUKEI_NM;
                                        break;
                                    case 5:
                                        MeisaiName = this.BukenSetei.DAIKEI_NM;
                                        break;
                                    case 6:
                                        MeisaiName = this.BukenSetei.GOKEI_NM;
                                        break;
                                    case 7:
                                        MeisaiName = this.BukenSetei.KAIKEI_NM;
                                        break;
                                    case 8:
                                        MeisaiName = this.BukenSetei.SOKEI_NM;
                                        break;
                                }
                                break;
                            // This option uses a shorter five-value scale that starts at
                            // SHOKEI_NM. Values above 5 leave the name null.
                            case ClientConstant.OPT_CODE.ZENKOKU_CMOS_KYOUDOU_KAISHA_ver1:
                                switch (udtInf.KEI_KBN)
                                {
                                    case 1:
                                        MeisaiName = this.BukenSetei.SHOKEI_NM;
                                        break;
                                    case 2:
                                        MeisaiName = this.BukenSetei.CHUKEI_NM;
                                        break;
                                    case 3:
                                        MeisaiName = this.BukenSetei.DAIKEI_NM;
                                        break;
                                    case 4:
                                        MeisaiName = this.BukenSetei.GOKEI_NM;
                                        break;
                                    case 5:
                                        MeisaiName = this.BukenSetei.KAIKEI_NM;
                                        break;
                                }
                                break;
                            // This option extends the CMOS mapping with values 9 to 13 for the
                            // DAIDAIKEI5 to DAIDAIKEI9 names.
                            case ClientConstant.OPT_CODE.ZENKOKU_CMOS_KYOUDOU_KAISHA_ver2:
                                switch (udtInf.KEI_KBN)
                                {
                                    case 1:
                                        MeisaiName = this.BukenSetei.SHOSHOKEI_NM;
                                        break;
                                    case 2:
                                        MeisaiName = this.BukenSetei.SHOKEI_NM;
                                        break;
                                    case 3:
                                        MeisaiName = this.BukenSetei.KEI_NM;
                                        break;
                                    case 4:
                                        MeisaiName = this.BukenSetei.CHUKEI_NM;
                                        break;
                                    case 5:
                                        MeisaiName = this.BukenSetei.DAIKEI_NM;
                                        break;
                                    case 6:
                                        MeisaiName = this.BukenSetei.GOKEI_NM;
                                        break;
                                    case 7:
                                        MeisaiName = this.BukenSetei.KAIKEI_NM;
                                        break;
                                    case 8:
                                        MeisaiName = this.BukenSetei.SOKEI_NM;
                                        break;
                                    case 9:
                                        MeisaiName = this.BukenSetei.DAIDAIKEI5_NM;
                                        break;
                                    case 10:
                                        MeisaiName = this.BukenSetei.DAIDAIKEI6_NM;
                                        break;
                                    case 11:
                                        MeisaiName = this.BukenSetei.DAIDAIKEI7_NM;
                                        break;
                                    case 12:
                                        MeisaiName = this.BukenSetei.DAIDAIKEI8_NM;
                                        break;
                                    case 13:
                                        MeisaiName = this.BukenSetei.DAIDAIKEI9_NM;
                                        break;
                                }
                                break;
                            // Options not listed above use the same 1 to 8 mapping as CMOS.
                            default:
                                switch (udtInf.KEI_KBN)
                                {
                                    case 1:
                                        MeisaiName = this.BukenSetei.SHOSHOKEI_NM;
                                        break;
                                    case 2:
                                        MeisaiName = this.BukenSetei.SHOKEI_NM;
                                        break;
                                    case 3:
                                        MeisaiName = this.BukenSetei.KEI_NM;
                                        break;
                                    case 4:
                                        MeisaiName = this.BukenSetei.CHUKEI_NM;
                                        break;
                                    case 5:
                                        MeisaiName = this.BukenSetei.DAIKEI_NM;
                                        break;
                                    case 6:
                                        MeisaiName = this.BukenSetei.GOKEI_NM;
                                        break;
                                    case 7:
                                        MeisaiName = this.BukenSetei.KAIKEI_NM;
                                        break;
                                    case 8:
                                        MeisaiName = this.BukenSetei.SOKEI_NM;
                                        break;
                                    default:
                                        // デフォルト値をセットしない場合はここでブレイク→呼び出し元で見積明細のデフォルト値がセットされる
                                        break;
                                }
                                break;
                        }

                        // Unlike the grid-row branch, this assigns even when MeisaiName is still
                        // null, which leaves an empty name null.
                        if (string.IsNullOrEmpty(udtDetail.MEISAI_NM))
                        {
                            // 明細名称が空白だったら区分に紐づいた名称をセットする
                            udtDetail.MEISAI_NM = MeisaiName;
                        }
                        break;
                    // Attribute 4 without a grid row always takes SANKOUKEI_NM, whatever the
                    // KEI_KBN or option code.
                    case 4:
                        if (string.IsNullOrEmpty(udtDetail.MEISAI_NM))
                        {
                            // 明細名称が空白だったら区分に紐づいた名称をセットする
                            udtDetail.MEISAI_NM = BukenSetei.SANKOUKEI_NM;
                        }
                        break;
                    default:
                        // Applies the same unit name-to-code resolution as the grid-row branch,
                        // for lines without a row.
                        if (udtDetail.TANI_NM != null && udtDetail.TANI_CD == null)
                        {
                            var TaniData = this.MitsumoriCalc.GetTaniByName(udtDetail.TANI_NM);
                            if (TaniData != null)
                            {
                                udtDetail.TANI_CD = TaniData.TANI_CD;
                                udtDetail.TANI_NM = TaniData.TANI_NM;
                            }
                        }
                        break;
                }
            }

            // 適用開始区分
            if (udtDetail.TEKIYO_KAISHI_KBN == null)
            {
                // The application start kind defaults to 0 when null, after the name and unit
                // handling and regardless of the line attribute.
                udtDetail.TEKIYO_KAISHI_KBN = 0;
            }

            // 慣行オプションの場合は強制的に専用の消費税率をセット
            if (((App)(App.Current)).OptionCode == ClientConstant.OPT_CODE.BELDENIX_SUIDOUMOTO_KANKOU)
            {
                // Takes the first entry in HanyoSuchiList with category 100 and DEFAULT_FLG set to
                // true.
                var beldeNixSuiDouMotoKankou = MitsumoriInitData.HanyoSuchiList
                    .Where(A => A.CATEGORY_NO == 100 && A.DEFAULT_FLG == true)
                    .FirstOrDefault();

                // The tax-rate kind is overwritten unconditionally under this option, so a rate
                // the caller set on the detail is replaced.
                udtDetail.ZEIRITSU_KBN = beldeNixSuiDouMotoKankou.HANYO_SUCHI_KBN;

            }

            #endregion

            return;
        }

        #endregion
        #endregion
    }
}
