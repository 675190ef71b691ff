using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using System.Data;
using Infragistics.Windows.DockManager;
using Infragistics.Windows.DockManager.Events;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using UdtHanyoNameRet = SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet;
using CommonUtility = SYMETEC_COMMON_LIB.Utility.CommonUtility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_CLIENT.Model;
using SYMETEC_CLIENT_CUSTOM;
using BRATEFEN.Utility;
using GrapeCity.Windows.SpreadGrid;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using System.Xml.Serialization;
using System.Xml.Schema;
using Infragistics.Windows.Controls;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class E010_KamokubetsuControl
    {
        /// <summary>
        /// 科目別見積書詳細(科目)データ取得
        /// </summary>
        /// <param name="kamoku"></param>
        /// <param name="shumoku"></param>
        /// <returns></returns>
        public async Task<bool> getKamokubetsuShitaDataAsync(string kamoku, string shumoku)
        {
            var prm = new WsKamokubetsuMeisaiListPrm();
            prm.MitsumoriKey = Panel.MitsumoriKey;
            prm.TblMtsmr = Panel.TblMitsumori;
            prm.TblMtsmrNm = Panel.TblMitsumoriNm;
            prm.TblMtsmrSe = Panel.TblMitsumoriSe;
            prm.TblMtsmrSeNm = Panel.TblMitsumoriSeNm;
            prm.TblToriKamoku = Panel.TblTorihikisaki;
            prm.TblToriKamokuNm = Panel.TblTorihikisakiNm;
            prm.TblToriKamokuItem = Panel.TblTorihikisakiItem;
            prm.TblToriKamokuItemNm = Panel.TblTorihikisakiItemNm;
            prm.TblToriKamokuSede = Panel.TblTorihikisakiSede;
            prm.TblToriKamokuSedeNm = Panel.TblTorihikisakiSedeNm;
            prm.KamokuCd = kamoku;
            prm.ShumokuCd = shumoku;
            prm.UserCd = Panel.ParamData.USER_ID;
            prm.CanInputTankaDegit = Panel.CanInputTankaDegit;

            // 科目別見積書詳細科目検索 
            prm.TankaKeisanKbn = Convert.ToInt32(K_ESCOMPASS_COMMON_LIB.Define.TankaKeisanKbn.KAMOKU);

            try
            {
                //科目別科目明細設定
                IEnumerable<UdtKamokubetsuShitaMitsumoriMeisai> data = await getKamokubetsuShitaDataAsync(prm);
                // On an empty result the method returns success without replacing Panel.dt, so the
                // grid keeps its previous rows.
                if (data == null ||  data.ToList().Count == 0)
                {
                    return true;
                }
                #region 表示データ作る
                // The two combos are given fresh single-item sources on each load. Their
                // HANYO_MEISHO_KBN values are what setHeaderValue matches against MOTO_TEI_KBN.
                Panel.SelKamokuKbn_1.UcomboDic.Source = new[] { new UdtHanyoNameRet() { HANYO_MEISHO_KBN = 62, HANYO_NM = "正", CATEGORY_NO = 509 } };
                Panel.SelKamokuKbn_1.UcomboDic.ValueMemberPath = "HANYO_MEISHO_KBN";
                Panel.SelKamokuKbn_1.UcomboDic.DisplayMemberPath = "HANYO_MEISHO_NM";
                Panel.SelKamokuKbn_2.UcomboDic.Source = new[] { new UdtHanyoNameRet() { HANYO_MEISHO_KBN = 63, HANYO_NM = "負", CATEGORY_NO = 509 } };
                Panel.SelKamokuKbn_2.UcomboDic.ValueMemberPath = "HANYO_MEISHO_KBN";
                Panel.SelKamokuKbn_2.UcomboDic.DisplayMemberPath = "HANYO_MEISHO_NM";

                // The table is rebuilt from scratch, so its column set always matches what this
                // grid expects.
                Panel.dt = new System.Data.DataTable();
                Panel.dt.Columns.Add("shori_flg");

                Panel.dt.Columns.Add("mitsumori_rec_no1");
                Panel.dt.Columns.Add("mitsumori_rec_no2");
                Panel.dt.Columns.Add("mitsumori_rec_no3");
                Panel.dt.Columns.Add("mitsumori_rec_no4");
                Panel.dt.Columns.Add("torihikisaki_kamoku_cd");
                Panel.dt.Columns.Add("torihikisaki_kamoku_nm");
                Panel.dt.Columns.Add("torihikisaki_item_cd");
                Panel.dt.Columns.Add("torihikisaki_item_nm");
                Panel.dt.Columns.Add("torihikisaki_sede_cd");
                Panel.dt.Columns.Add("torihikisaki_sede_nm");
                Panel.dt.Columns.Add("row_id");
                Panel.dt.Columns.Add("formula");
                Panel.dt.Columns.Add("item");
                Panel.dt.Columns.Add("sekisan_record_no");
                Panel.dt.Columns.Add("hyoji_kamoku_cd");
                Panel.dt.Columns.Add("hyoji_kamoku_nm");
                Panel.dt.Columns.Add("mitsumori_tan");
                Panel.dt.Columns.Add("kagen_mitsumori_tan");
                Panel.dt.Columns.Add("shoyo_suryo");
                Panel.dt.Columns.Add("mitsumori_tanka");
                Panel.dt.Columns.Add("mitsumori_kingaku");
                Panel.dt.Columns.Add("mitsumori_tanka_hoho_taishogai");
                Panel.dt.Columns.Add("shiyo_unit_tani");
                Panel.dt.Columns.Add("suryo");
                Panel.dt.Columns.Add("tanka1");
                Panel.dt.Columns.Add("kingaku1");
                Panel.dt.Columns.Add("HYOJISHO_DENSHU_BUN");
                Panel.dt.Columns.Add("JOKEN_LIST");
                Panel.dt.Columns.Add("KENSAKU_JOKEN");
                Panel.dt.Columns.Add("DATA_SHUTOKU_HOHO_KBN");

                Panel.dt.Columns.Add("meisai_su");
                Panel.dt.Columns.Add("shiyo_unit");
                Panel.dt.Columns.Add("tanka");
                Panel.dt.Columns.Add("kingaku");

                Panel.dt.Columns.Add("shiyo_unit2");

                foreach (UdtKamokubetsuShitaMitsumoriMeisai item in data)
                {
                    DataRow row = Panel.dt.NewRow();

                    row["mitsumori_rec_no1"] = item.MITSUMORI_REC_NO1;
                    row["mitsumori_rec_no2"] = item.MITSUMORI_REC_NO2;
                    row["mitsumori_rec_no3"] = item.MITSUMORI_REC_NO3;
                    row["mitsumori_rec_no4"] = item.MITSUMORI_REC_NO4;
                    row["torihikisaki_kamoku_cd"] = item.TORIHIKISAKI_KAMOKU_CD;
                    row["torihikisaki_kamoku_nm"] = item.TORIHIKISAKI_KAMOKU_NM;
                    row["torihikisaki_item_cd"] = item.TORIHIKISAKI_ITEM_CD;
                    row["torihikisaki_item_nm"] = item.TORIHIKISAKI_ITEM_NM;
                    row["torihikisaki_sede_cd"] = item.TORIHIKISAKI_SEDE_CD;
                    row["torihikisaki_sede_nm"] = item.TORIHIKISAKI_SEDE_NM;
                    row["row_id"] = item.ROW_ID;
                    row["formula"] = item.FORMULA;
                    row["item"] = item.ITEM;
                    row["sekisan_record_no"] = item.SEKISAN_RECORD_NO;
                    row["hyoji_kamoku_cd"] = item.HYOJISHO_KAMOKU_CD;
                    row["hyoji_kamoku_nm"] = item.HYOJISHO_KAMOKU_NM;
                    // Values are passed as strings to the converters, which format them to the
                    // unit-price, quantity or amount precision.
                    row["mitsumori_tan"] = Panel.MitsumoriCalc.CnvTankaDecimal(item.MITSUMORI_TAN.ToString());
                    row["kagen_mitsumori_tan"] = Panel.MitsumoriCalc.CnvTankaDecimal(item.KAGEN_MITSUMORI_TAN.ToString());
                    row["shoyo_suryo"] = Panel.MitsumoriCalc.CnvSuryoDecimal(item.SHOYO_SURYO.ToString());
                    row["mitsumori_tanka"] = Panel.MitsumoriCalc.CnvTankaDecimal(item.MITSUMORI_TANKA.ToString());
                    row["mitsumori_kingaku"] = Panel.MitsumoriCalc.CnvKingakuDecimal(item.MITSUMORI_KINGAKU.ToString());
                    row["mitsumori_tanka_hoho_taishogai"] = item.MITSUMORI_TANKA_HOHO_TAISHOGAI;
                    row["shiyo_unit_tani"] = item.SHIYO_UNIT_TANI;
                    row["suryo"] = Panel.MitsumoriCalc.CnvSuryoDecimal(item.SURYO.ToString());
                    row["tanka1"] = Panel.MitsumoriCalc.CnvTankaDecimal(item.TANKA1.ToString());
                    row["kingaku1"] = Panel.MitsumoriCalc.CnvKingakuDecimal(item.KINGAKU1.ToString());
                    row["HYOJISHO_DENSHU_BUN"] = item.HYOJISHO_DENSHU_BUN;
                    row["JOKEN_LIST"] = item.JOKEN_LIST;
                    row["KENSAKU_JOKEN"] = item.KENSAKU_JOKEN;
                    row["DATA_SHUTOKU_HOHO_KBN"] = item.DATA_SHUTOKU_HOHO_KBN;

                    row["meisai_su"] = item.MEISAI_SU;
                    row["shiyo_unit"] = item.SHIYO_UNIT;
                    row["tanka"] = Panel.MitsumoriCalc.CnvTankaDecimal(item.TANKA.ToString());
                    row["kingaku"] = Panel.MitsumoriCalc.CnvKingakuDecimal(item.KINGAKU.ToString());
                    // Here shiyo_unit2 repeats SHIYO_UNIT, whereas the other loads fill it from
                    // SHIYO_UNIT_SEIKYU.
                    row["shiyo_unit2"] = item.SHIYO_UNIT;

                    // 赤牛区分を正で判定する
                    String cowLayout1;
                    // Only an AKA_GYU_KBN of 0 picks the first layout; every other value picks the
                    // second.
                    if (item.AKA_GYU_KBN == 0)
                    {
                        cowLayout1 = "A008D009";
                    }
                    else
                    {
                        cowLayout1 = "A009D009";
                    }
                    int cowKbn1 = -1;
                    // 登録されていなかった時0を設定する。
                    if (item.COW_KBN == null)
                    {
                        // A missing COW_KBN is passed as 0 so that the cast below never sees null.
                        cowKbn1 = 0;
                    }
                    else
                    {
                        cowKbn1 = (int)item.COW_KBN;
                    }

                    row["shori_flg"] = SQLite3DataControl.SQLite3ColumSetting(cowLayout1, Convert.ToDateTime(item.TEI_DATE), cowKbn1);

                    //見積登録
                    item.KINGAKU_CALC = row["kingaku"];
                    item.KANSAN_JOKEN_LIST = row["JOKEN_LIST"];
                    item.KINGAKU_KENSAKU_JOKEN = row["KENSAKU_JOKEN"];
                    item.TANKA_KENSAKU_JOKEN = row["KENSAKU_JOKEN"];
                    item.MEISAI_CALC = row["meisai_su"];
                    item.SHIYO_UNIT_TANI_CALC = row["shiyo_unit_tani"];
                    item.SHIYO_UNIT_CALC = row["shiyo_unit"];
                    item.TANKA_CALC = row["tanka"];

                    MitsumoriCalcForMeisai forMeisai = new MitsumoriCalcForMeisai();
                    // forMeisai shares Panel.MitsumoriCalc, so the settings made below change the
                    // panel's calculator and carry over to later rows.
                    forMeisai.MitsumoriCalc = Panel.MitsumoriCalc;

                    if (item.TEI_DATE != null)
                    {
                        // This is set only when a date is present; otherwise the date from an
                        // earlier row stays in the shared calculator.
                        forMeisai.MitsumoriCalc.SaikeisanTeiDate = Convert.ToDateTime(item.TEI_DATE);
                    }

                    if (item.TANKA_CALC != null)
                    {
                        forMeisai.MitsumoriCalc.KanzanJoken = item.KANSAN_JOKEN_LIST;

                        // The unit-price search condition is applied only when the excluded-method
                        // flag equals 1.
                        if (item.MITSUMORI_TANKA_HOHO_TAISHOGAI.Equals(1))
                        {
                            forMeisai.MitsumoriCalc.TankaSanshutsu = item.TANKA_KENSAKU_JOKEN;
                        }
                    }

                    Panel.dt.Rows.Add(row);
                }
                Panel.G_KamokuSitaView.PopulateData(Panel.dt);
                #endregion

            }
            catch (Exception e)
            {
                String msg = "MsgE1006";

                // A failed load shows the error message with the tab's window as owner and returns
                // false, which stops the caller.
                KmessageDialog dialog = new KmessageDialog
                {
                    KmessageDialogButton = GMSG.BTN_OK,
                    KmessageDialogIcon = UserControls.UcKmessageDialog.Icon_Type.ERROR,
                    Owner = (Panel.Header as KTabItem).Owner as Window,
                    Message = msg,
                };
                dialog.ShowDialog();
                return false;
            }
            return true;
        }
        /// <summary>
        /// 科目別見積書詳細(科目・摘要情報)データ取得
        /// </summary>
        /// <param name="kamokuCd"></param>
        /// <returns></returns>
        public async Task<IEnumerable<UdtIOMeisaiTekiyo>> getKamokubetsuMeisaiTekiyoList(string kamokuCd)
        {
            IEnumerable<UdtIOMeisaiTekiyo> ret
                = await Panel.WsAccessMitsumori.GetKamokubetsuMeisaiTekiyoListAsync(kamokuCd,Panel.CanInputTankaDegit);

            return ret;
        }

        /// <summary>
        /// 科目別見積書詳細科目データ取得
        /// </summary>
        /// <param name="kamoku">科目</param>
        /// <param name="shumoku">種目</param>
        /// <returns></returns>
        private async Task<bool> getKamokubetsuDataAsync(string shumoku, string kamoku)
        {
            var prm = new WsKamokubetsuMeisaiListPrm();
            prm.MitsumoriKey = Panel.MitsumoriKey;
            prm.TblMtsmr = Panel.TblMitsumori;
            prm.TblMtsmrNm = Panel.TblMitsumoriNm;
            prm.TblMtsmrSe = Panel.TblMitsumoriSe;
            prm.TblMtsmrSeNm = Panel.TblMitsumoriSeNm;
            prm.TblToriKamoku = Panel.TblTorihikisaki;
            prm.TblToriKamokuNm = Panel.TblTorihikisakiNm;
            prm.TblToriKamokuItem = Panel.TblTorihikisakiItem;
            prm.TblToriKamokuItemNm = Panel.TblTorihikisakiItemNm;
            prm.TblToriKamokuSede = Panel.TblTorihikisakiSede;
            prm.TblToriKamokuSedeNm = Panel.TblTorihikisakiSedeNm;
            prm.ShumokuCd = shumoku;
            prm.KamokuCd = kamoku;
            prm.UserCd = Panel.ParamData.USER_ID;
            prm.CanInputTankaDegit = Panel.CanInputTankaDegit;

            try
            {
                //科目別科目明細データ
                IEnumerable<UdtKamokubetsuMeisaiListRet> data = await Panel.WsAccessMitsumori.GetKamokubetsuMeisaiListAsync(prm);
                // Empty data counts as success, and the grid and sogokei keep their previous
                // contents.
                if (data == null || data.ToList().Count == 0)
                {
                    return true;
                }
                #region 表示データ作る
                // The combo sources are rebuilt the same way as in the other loads, so both combos
                // offer the same two values.
                Panel.SelKamokuKbn_1.UcomboDic.Source = new[] { new UdtHanyoNameRet() { HANYO_MEISHO_KBN = 62, HANYO_NM = "正", CATEGORY_NO = 509 } };
                Panel.SelKamokuKbn_1.UcomboDic.ValueMemberPath = "HANYO_MEISHO_KBN";
                Panel.SelKamokuKbn_1.UcomboDic.DisplayMemberPath = "HANYO_MEISHO_NM";
                Panel.SelKamokuKbn_2.UcomboDic.Source = new[] { new UdtHanyoNameRet() { HANYO_MEISHO_KBN = 63, HANYO_NM = "負", CATEGORY_NO = 509 } };
                Panel.SelKamokuKbn_2.UcomboDic.ValueMemberPath = "HANYO_MEISHO_KBN";
                Panel.SelKamokuKbn_2.UcomboDic.DisplayMemberPath = "HANYO_MEISHO_NM";

                Panel.dt = new System.Data.DataTable();
                Panel.dt.Columns.Add("shori_flg");

                Panel.dt.Columns.Add("mitsumori_rec_no1");
                Panel.dt.Columns.Add("mitsumori_rec_no2");
                Panel.dt.Columns.Add("mitsumori_rec_no3");
                Panel.dt.Columns.Add("mitsumori_rec_no4");
                Panel.dt.Columns.Add("torihikisaki_kamoku_cd");
                Panel.dt.Columns.Add("torihikisaki_kamoku_nm");
                Panel.dt.Columns.Add("torihikisaki_item_cd");
                Panel.dt.Columns.Add("torihikisaki_item_nm");
                Panel.dt.Columns.Add("torihikisaki_sede_cd");
                Panel.dt.Columns.Add("torihikisaki_sede_nm");
                Panel.dt.Columns.Add("row_id");
                Panel.dt.Columns.Add("formula");
                Panel.dt.Columns.Add("item");
                Panel.dt.Columns.Add("sekisan_record_no");
                Panel.dt.Columns.Add("seikyu_record_no");
                Panel.dt.Columns.Add("hyoji_kamoku_cd");
                Panel.dt.Columns.Add("hyoji_kamoku_nm");
                Panel.dt.Columns.Add("mitsumori_tanka");
                Panel.dt.Columns.Add("mitsumori_kingaku");
                Panel.dt.Columns.Add("shiyo_unit_tani");
                Panel.dt.Columns.Add("suryo");
                Panel.dt.Columns.Add("tanka1");
                Panel.dt.Columns.Add("kingaku1");
                Panel.dt.Columns.Add("HYOJISHO_DENSHU_BUN");
                Panel.dt.Columns.Add("becbk_nichi_kamoku_kbn");
                Panel.dt.Columns.Add("becbk_nichi_item_kbn");
                Panel.dt.Columns.Add("becbk_nichi_sede_kbn");
                Panel.dt.Columns.Add("becbk_yago_kbn");
                Panel.dt.Columns.Add("yosan_unit_kbn");
                Panel.dt.Columns.Add("joken_list");
                Panel.dt.Columns.Add("teiseki_shutoku_joken");
                Panel.dt.Columns.Add("kyodokubun_kbn");
                Panel.dt.Columns.Add("CTRL_TANKA_KINGAKU");
                Panel.dt.Columns.Add("COW_KBN");

                Panel.dt.Columns.Add("shiyo_unit");
                Panel.dt.Columns.Add("tanka");
                Panel.dt.Columns.Add("shiyo_unit2");

                // データのsogokei作っておく
                sogokei = new Dictionary<int?, decimal?>();

                foreach (UdtKamokubetsuMeisaiListRet item in data)
                {
                    DataRow row = Panel.dt.NewRow();

                    row["mitsumori_rec_no1"] = item.MITSUMORI_REC_NO1;
                    row["mitsumori_rec_no2"] = item.MITSUMORI_REC_NO2;
                    row["mitsumori_rec_no3"] = item.MITSUMORI_REC_NO3;
                    row["mitsumori_rec_no4"] = item.MITSUMORI_REC_NO4;
                    row["torihikisaki_kamoku_cd"] = item.TORIHIKISAKI_KAMOKU_CD;
                    row["torihikisaki_kamoku_nm"] = item.TORIHIKISAKI_KAMOKU_NM;
                    row["torihikisaki_item_cd"] = item.TORIHIKISAKI_ITEM_CD;
                    row["torihikisaki_item_nm"] = item.TORIHIKISAKI_ITEM_NM;
                    row["torihikisaki_sede_cd"] = item.TORIHIKISAKI_SEDE_CD;
                    row["torihikisaki_sede_nm"] = item.TORIHIKISAKI_SEDE_NM;
                    row["row_id"] = item.ROW_ID;
                    row["formula"] = item.FORMULA;
                    row["becbk_nichi_kamoku_kbn"] = item.BECBK_NICHI_KAMOKU_KBN;
                    row["becbk_nichi_item_kbn"] = item.BECBK_NICHI_ITEM_KBN;
                    row["becbk_nichi_sede_kbn"] = item.BECBK_NICHI_SEDE_KBN;
                    row["becbk_yago_kbn"] = item.BECBK_YAGO_KBN;
                    row["yosan_unit_kbn"] = item.YOSAN_UNIT_KBN;
                    row["joken_list"] = item.JOKEN_LIST;
                    row["teiseki_shutoku_joken"] = item.TEISEKI_SHUTOKU_JOKEN;
                    row["kyodokubun_kbn"] = item.KYODOKUBUN_KBN;
                    row["CTRL_TANKA_KINGAKU"] = item.CTRL_TANKA_KINGAKU;

                    // ITEM_KANSAN_FLG "1" shows the usage unit in the item column and any other
                    // value shows BUKKEN_NO. The same flag picks KAKIN_KBN when detail rows are
                    // requested.
                    if (item.ITEM_KANSAN_FLG == "1")
                    {
                      row["item"] = item.ITEM_SHIYO_UNIT;
                    }
                    else
                    {
                      row["item"] = item.BUKKEN_NO;
                    }
                    
                    row["sekisan_record_no"] = item.SEKISAN_RECORD_NO;
                    row["seikyu_record_no"] = item.SEIKYU_RECORD_NO;
                    row["hyoji_kamoku_cd"] = item.HYOJISHO_KAMOKU_CD;
                    row["hyoji_kamoku_nm"] = item.HYOJISHO_KAMOKU_NM;
                    row["mitsumori_tanka"] = Panel.MitsumoriCalc.CnvTankaDecimal(item.MITSUMORI_TANKA.ToString());
                    row["mitsumori_kingaku"] = Panel.MitsumoriCalc.CnvKingakuDecimal(item.MITSUMORI_KINGAKU.ToString());
                    row["shiyo_unit_tani"] = item.SHIYO_UNIT_TANI;
                    row["suryo"] = Panel.MitsumoriCalc.CnvSuryoDecimal(item.SURYO_KAKUTEI.ToString());
                    row["tanka1"] = Panel.MitsumoriCalc.CnvTankaDecimal(item.TANKA_KAKUTEI.ToString());
                    row["kingaku1"] = Panel.MitsumoriCalc.CnvKingakuDecimal(item.KINGAKU_KAKUTEI.ToString());
                    row["HYOJISHO_DENSHU_BUN"] = item.HYOJISHO_DENSHU_BUN;

                    row["shiyo_unit"] = item.SHIYO_UNIT;
                    row["COW_KBN"] = item.COW_KBN;

                    // sogokei keeps one running total per MOTO_TEI_KBN. Each row adds suryo ×
                    // tanka1 truncated to a whole number. For example, 2.5 × 101 = 252.5 adds 252.
                    // The billed-amount override of kingaku1 further down comes after this and
                    // does not change the total.
                    if (sogokei.ContainsKey(item.MOTO_TEI_KBN))
                    {
                        sogokei[item.MOTO_TEI_KBN] = sogokei[item.MOTO_TEI_KBN]
                        + Panel.MitsumoriCalc.CnvDec(new UtilMitsumoriCalc().EffectiveDigit(
                         Panel.MitsumoriCalc.CnvDec(row["suryo"]) * Panel.MitsumoriCalc.CnvDec(row["tanka1"]), 0
                        , UtilMitsumoriCalc.EFFECTIVE_TYPE.ROUND_DOWN));
                    }
                    else
                    {
                        // The first row of a category starts its total instead of adding to a
                        // missing key.
                        sogokei[item.MOTO_TEI_KBN] = Panel.MitsumoriCalc.CnvDec(new UtilMitsumoriCalc().EffectiveDigit(
                            Panel.MitsumoriCalc.CnvDec(row["suryo"]) * Panel.MitsumoriCalc.CnvDec(row["tanka1"]), 0
                            , UtilMitsumoriCalc.EFFECTIVE_TYPE.ROUND_DOWN));
                    }

                    // 赤牛区分を正で判定する
                    String cowLayout1;
                    if (item.AKA_GYU_KBN == 0)
                    {
                        cowLayout1 = "A008D009";
                    }
                    else
                    {
                        cowLayout1 = "A009D009";
                    }

                    int cowKbn1 = -1;
                    // 登録されていなかった時0を設定する。
                    if (item.COW_KBN == null)
                    {
                        cowKbn1 = 0;
                    }
                    else
                    {
                        cowKbn1 = (int)item.COW_KBN;
                    }
                    row["shori_flg"] = SQLite3DataControl.SQLite3ColumSetting(cowLayout1, Convert.ToDateTime(item.TEI_DATE), cowKbn1);


                    // 金額に精算額が入ってたら、そっちを設定する
                    if (CalcUtility.CNV_VALID_DEC(item.KINGAKU_SEIKYU) != (decimal?)0)
                    {
                        row["kingaku1"] = new UtilMitsumoriCalc().CnvKingakuDecimal(item.KINGAKU_SEIKYU.ToString());
                    }


                    row["shiyo_unit2"] = item.SHIYO_UNIT_SEIKYU;

                    //見積登録
                    row["becbk_nichi_kamoku_kbn"] = item.BECBK_NICHI_KAMOKU_KBN;
                    row["becbk_nichi_item_kbn"] = item.BECBK_NICHI_ITEM_KBN;
                    row["becbk_nichi_sede_kbn"] = item.BECBK_NICHI_SEDE_KBN;
                    row["becbk_yago_kbn"] = item.BECBK_YAGO_KBN;
                    row["yosan_unit_kbn"] = item.YOSAN_UNIT_KBN;
                    // This reads kingaku1 after the billed-amount override, so the calculation
                    // uses the billed amount when there is one.
                    item.KINGAKU_CALC = row["kingaku1"];
                    item.KANSAN_JOKEN_LIST = row["joken_list"];
                    item.KINGAKU_KENSAKU_JOKEN = row["kyodokubun_kbn"];
                    item.TANKA_KENSAKU_JOKEN = row["teiseki_shutoku_joken"];
                    item.MEISAI_CALC = item.MEISAI_SU;
                    item.SHIYO_UNIT_TANI_CALC = row["shiyo_unit_tani"];
                    item.SHIYO_UNIT_CALC = row["shiyo_unit"];
                    item.TANKA_CALC = item.BEFORE_MEISAI_TN;

                    // 見積の表示から呼ばれたとき
                   if (SYMETEC_COMMON_LIB.Define.CommonConst.MITSU_PANEL_SRC_CLASS == "D002E010_MitsumoriPanel")
                    {
                        item.KINGAKU_CALC = item.KINGAKU;
                        item.KANSAN_JOKEN_LIST = null;
                        item.KINGAKU_KENSAKU_JOKEN = null;
                        item.TANKA_KENSAKU_JOKEN = null;
                        item.MEISAI_CALC = item.MEISAI_SU;
                        item.SHIYO_UNIT_TANI_CALC = null;
                        item.SHIYO_UNIT_CALC = null;
                    }

                    // 見積区分の処理Start
                    MitsumoriCalcForMeisai forMeisai = new MitsumoriCalcForMeisai();
                    forMeisai.MitsumoriCalc = Panel.MitsumoriCalc;

                    if (item.TANKA_CALC != null)
                    {
                        forMeisai.MitsumoriCalc.KanzanJoken = item.KANSAN_JOKEN_LIST;

                        // The unit-price search condition is applied only for rows whose COW_KBN
                        // is 2.
                        if (CalcUtility.CNV_DOUBLE_FROM_OBJECT(row["COW_KBN"]) == 2)
                        {
                            forMeisai.MitsumoriCalc.TankaSanshutsu = item.TANKA_KENSAKU_JOKEN;
                        }
                    }
                    // 見積区分の処理End
                    Panel.dt.Rows.Add(row);
                }

                Panel.G_KamokuKanjoView.PopulateData(Panel.dt);
                #endregion
            }
            catch (Exception e)
            {
                String msg = "MsgE1006";

                // A failed load shows the error message with the tab's window as owner and returns
                // false, which stops the caller.
                KmessageDialog dialog = new KmessageDialog
                {
                    KmessageDialogButton = GMSG.BTN_OK,
                    KmessageDialogIcon = UserControls.UcKmessageDialog.Icon_Type.ERROR,
                    Owner = (Panel.Header as KTabItem).Owner as Window,
                    Message = msg,
                };
                dialog.ShowDialog();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 科目別見積書詳細科目データ書き込み確認
        /// </summary>
        /// <returns></returns>
        public async Task<bool> WriteKamokubetsuDataAsync()
        {
            var prm = new WsWriteKamokubetsuMeisaiPrm();
            prm.MitsumoriKey = Panel.MitsumoriKey;

            prm.TblMtsmr = Panel.TblMitsumori;
            prm.TblMtsmrNm = Panel.TblMitsumoriNm;
            prm.TblMtsmrSe = Panel.TblMitsumoriSe;
            prm.TblMtsmrSeNm = Panel.TblMitsumoriSeNm;
            prm.TblToriKamoku = Panel.TblTorihikisaki;
            prm.TblToriKamokuNm = Panel.TblTorihikisakiNm;
            prm.TblToriKamokuItem = Panel.TblTorihikisakiItem;
            prm.TblToriKamokuItemNm = Panel.TblTorihikisakiItemNm;
            prm.TblToriKamokuSede = Panel.TblTorihikisakiSede;
            prm.TblToriKamokuSedeNm = Panel.TblTorihikisakiSedeNm;
            return false;
        }


        private async Task<IEnumerable<UdtReadKamokubetsuMeisaiDetailListRet>> getKamokubetsuSelectedMeisaiListAsync(IList<UdtKamokubetsuShukeiListRet> selectShukeiIndexs, IList<UdtKamokubetsuMeisaiListRet> selectMeisaiIndexs)
        {

			// There is one slot per selected row, summary rows first and then detail rows, so the
			// response order follows that layout.
			WsParamGetMeisaiDetailList[] listPrm = new WsParamGetMeisaiDetailList[selectShukeiIndexs.Count + selectMeisaiIndexs.Count];
            int i = 0;

			foreach (UdtKamokubetsuShukeiListRet key in selectShukeiIndexs)
            {
				WsParamGetMeisaiDetailList prm = new WsParamGetMeisaiDetailList();
                prm.KAKIN_KBN = 1;
				prm.MITSUMORI_REC_NO1 = key.MITSUMORI_REC_NO1;
				prm.MITSUMORI_REC_NO2 = key.MITSUMORI_REC_NO2;
				prm.MITSUMORI_REC_NO3 = key.MITSUMORI_REC_NO3;
				prm.MITSUMORI_REC_NO4 = key.MITSUMORI_REC_NO4;
				prm.TORIHIKISAKI_KAMOKU_CD = key.TORIHIKISAKI_KAMOKU_CD;
				prm.TORIHIKISAKI_ITEM_CD = key.TORIHIKISAKI_ITEM_CD;
				prm.TORIHIKISAKI_SEDE_CD = key.TORIHIKISAKI_SEDE_CD;
				listPrm[i] = prm;
                i++;
            }
            foreach (UdtKamokubetsuMeisaiListRet key in selectMeisaiIndexs)
            {
				WsParamGetMeisaiDetailList prm = new WsParamGetMeisaiDetailList();
                // A flag of "1" requests KAKIN_KBN 1 and anything else requests 2, matching how
                // the item column was filled.
                if (key.ITEM_KANSAN_FLG == "1")
                {
                    prm.KAKIN_KBN = 1;
                }
                else
                {
                    prm.KAKIN_KBN = 2;
                }

                prm.MITSUMORI_REC_NO1 = key.MITSUMORI_REC_NO1;
                prm.MITSUMORI_REC_NO2 = key.MITSUMORI_REC_NO2;
                prm.MITSUMORI_REC_NO3 = key.MITSUMORI_REC_NO3;
                prm.MITSUMORI_REC_NO4 = key.MITSUMORI_REC_NO4;
                prm.TORIHIKISAKI_KAMOKU_CD = key.TORIHIKISAKI_KAMOKU_CD;
                prm.TORIHIKISAKI_ITEM_CD = key.TORIHIKISAKI_ITEM_CD;
                prm.TORIHIKISAKI_SEDE_CD = key.TORIHIKISAKI_SEDE_CD;
				listPrm[i] = prm;
                i++;
            }

            IEnumerable<UdtReadKamokubetsuMeisaiDetailListRet> ret = await Panel.WsAccessMitsumori.GetKamokubetsuMeisaiDetailListAsync(listPrm);
            return ret;
        }

        /// <summary>
        /// 科目別見積書詳細種目科目データ取得
        /// </summary>
        /// <returns></returns>
        public async Task<bool> getShukeiShitaDataAsync()
        {
            var prm = new WsKamokubetsuShukeiListPrm();
            prm.MitsumoriKey = Panel.MitsumoriKey;
            prm.TblMtsmr = Panel.TblMitsumori;
            prm.TblMtsmrNm = Panel.TblMitsumoriNm;
            prm.TblMtsmrSe = Panel.TblMitsumoriSe;
            prm.TblMtsmrSeNm = Panel.TblMitsumoriSeNm;
            prm.TblToriKamoku = Panel.TblTorihikisaki;
            prm.TblToriKamokuNm = Panel.TblTorihikisakiNm;
            prm.TblToriKamokuItem = Panel.TblTorihikisakiItem;
            prm.TblToriKamokuItemNm = Panel.TblTorihikisakiItemNm;
            prm.TblToriKamokuSede = Panel.TblTorihikisakiSede;
            prm.TblToriKamokuSedeNm = Panel.TblTorihikisakiSedeNm;
            prm.KojNo = Panel.ParamData.KOJI_NO;
            prm.KojKaisoKbn = Panel.ParamData.KOJI_KAISO_KBN;
            prm.UserCd = Panel.ParamData.USER_ID;
            //科目別サマリ抽出データ取得
            prm.TankaKeisanKbn = Convert.ToInt32(K_ESCOMPASS_COMMON_LIB.Define.TankaKeisanKbn.SHUMOKU);
            prm.CanInputTankaDegit = Panel.CanInputTankaDegit;

            try
            {
                // 科目別種目科目設定
                IEnumerable<UdtKamokubetsuShukeiListRet> data = await getShitaShukeiDataAsync(prm);

                #region 表示データ作る(行全部消してから再表示)
                // The combo sources are rebuilt the same way as in the other loads.
                Panel.SelKamokuKbn_1.UcomboDic.Source = new[] { new UdtHanyoNameRet() { HANYO_MEISHO_KBN = 62, HANYO_NM = "正", CATEGORY_NO = 509 } };
                Panel.SelKamokuKbn_1.UcomboDic.ValueMemberPath = "HANYO_MEISHO_KBN";
                Panel.SelKamokuKbn_1.UcomboDic.DisplayMemberPath = "HANYO_MEISHO_NM";
                Panel.SelKamokuKbn_2.UcomboDic.Source = new[] { new UdtHanyoNameRet() { HANYO_MEISHO_KBN = 63, HANYO_NM = "負", CATEGORY_NO = 509 } };
                Panel.SelKamokuKbn_2.UcomboDic.ValueMemberPath = "HANYO_MEISHO_KBN";
                Panel.SelKamokuKbn_2.UcomboDic.DisplayMemberPath = "HANYO_MEISHO_NM";

                Panel.dt = new System.Data.DataTable();
                Panel.dt.Columns.Add("shori_flg");

                Panel.dt.Columns.Add("mitsumori_rec_no1");
                Panel.dt.Columns.Add("mitsumori_rec_no2");
                Panel.dt.Columns.Add("mitsumori_rec_no3");
                Panel.dt.Columns.Add("mitsumori_rec_no4");
                Panel.dt.Columns.Add("torihikisaki_kamoku_cd");
                Panel.dt.Columns.Add("torihikisaki_kamoku_nm");
                Panel.dt.Columns.Add("torihikisaki_item_cd");
                Panel.dt.Columns.Add("torihikisaki_item_nm");
                Panel.dt.Columns.Add("torihikisaki_sede_cd");
                Panel.dt.Columns.Add("torihikisaki_sede_nm");
                Panel.dt.Columns.Add("row_id");
                Panel.dt.Columns.Add("formula");
                Panel.dt.Columns.Add("item");
                Panel.dt.Columns.Add("sekisan_record_no");
                Panel.dt.Columns.Add("hyoji_kamoku_cd");
                Panel.dt.Columns.Add("hyoji_kamoku_nm");
                Panel.dt.Columns.Add("mitsumori_tanka");
                Panel.dt.Columns.Add("mitsumori_kingaku");
                Panel.dt.Columns.Add("shiyo_unit_tani");
                Panel.dt.Columns.Add("suryo");
                Panel.dt.Columns.Add("tanka1");
                Panel.dt.Columns.Add("kingaku1");
                Panel.dt.Columns.Add("HYOJISHO_DENSHU_BUN");
                Panel.dt.Columns.Add("CTRL_TANKA_KINGAKU");
                Panel.dt.Columns.Add("COW_KBN");
                Panel.dt.Columns.Add("shiyo_unit");
                Panel.dt.Columns.Add("tanka");
                Panel.dt.Columns.Add("shiyo_unit2");

                // データのsogokei作っておく
                sogokei = new Dictionary<int?, decimal?>();

                foreach (UdtKamokubetsuShukeiListRet item in data)
                {
                    DataRow row = Panel.dt.NewRow();

                    row["mitsumori_rec_no1"] = item.MITSUMORI_REC_NO1;
                    row["mitsumori_rec_no2"] = item.MITSUMORI_REC_NO2;
                    row["mitsumori_rec_no3"] = item.MITSUMORI_REC_NO3;
                    row["mitsumori_rec_no4"] = item.MITSUMORI_REC_NO4;
                    row["torihikisaki_kamoku_cd"] = item.TORIHIKISAKI_KAMOKU_CD;
                    row["torihikisaki_kamoku_nm"] = item.TORIHIKISAKI_KAMOKU_NM;
                    row["torihikisaki_item_cd"] = item.TORIHIKISAKI_ITEM_CD;
                    row["torihikisaki_item_nm"] = item.TORIHIKISAKI_ITEM_NM;
                    row["torihikisaki_sede_cd"] = item.TORIHIKISAKI_SEDE_CD;
                    row["torihikisaki_sede_nm"] = item.TORIHIKISAKI_SEDE_NM;
                    row["row_id"] = item.ROW_ID;
                    row["formula"] = item.FORMULA;
                    row["item"] = item.ITEM;
                    row["sekisan_record_no"] = item.SEKISAN_RECORD_NO;
                    row["hyoji_kamoku_cd"] = item.HYOJISHO_KAMOKU_CD;
                    row["hyoji_kamoku_nm"] = item.HYOJISHO_KAMOKU_NM;

                    row["mitsumori_tanka"] = Panel.MitsumoriCalc.CnvTankaDecimal(item.MITSUMORI_TANKA.ToString());
                    row["mitsumori_kingaku"] = Panel.MitsumoriCalc.CnvKingakuDecimal(item.MITSUMORI_KINGAKU.ToString());
                    row["shiyo_unit_tani"] = item.SHIYO_UNIT_TANI;
                    row["suryo"] = Panel.MitsumoriCalc.CnvSuryoDecimal(item.SURYO.ToString());
                    row["tanka1"] = Panel.MitsumoriCalc.CnvTankaDecimal(item.TANKA.ToString()); ;
                    row["kingaku1"] = Panel.MitsumoriCalc.CnvKingakuDecimal(item.KINGAKU.ToString()); ;
                    row["HYOJISHO_DENSHU_BUN"] = item.HYOJISHO_DENSHU_BUN;
                    row["CTRL_TANKA_KINGAKU"] = item.CTRL_TANKA_KINGAKU;
                    row["COW_KBN"] = item.COW_KBN;
                    row["shiyo_unit"] = item.SHIYO_UNIT;

                    // This is the same per-category accumulation as the detail load: suryo ×
                    // tanka1, truncated to a whole number per row, then summed under MOTO_TEI_KBN.
                    if (sogokei.ContainsKey(item.MOTO_TEI_KBN))
                    {
                        sogokei[item.MOTO_TEI_KBN] = sogokei[item.MOTO_TEI_KBN]
                          + Panel.MitsumoriCalc.CnvDec(new UtilMitsumoriCalc().EffectiveDigit(
                           Panel.MitsumoriCalc.CnvDec(row["suryo"]) * Panel.MitsumoriCalc.CnvDec(row["tanka1"]), 0
                          , UtilMitsumoriCalc.EFFECTIVE_TYPE.ROUND_DOWN));
                    }
                    else
                    {
                        sogokei[item.MOTO_TEI_KBN] = Panel.MitsumoriCalc.CnvDec(new UtilMitsumoriCalc().EffectiveDigit(
                             Panel.MitsumoriCalc.CnvDec(row["suryo"]) * Panel.MitsumoriCalc.CnvDec(row["tanka1"]), 0
                             , UtilMitsumoriCalc.EFFECTIVE_TYPE.ROUND_DOWN));
                    }

                    //赤牛情報
                    // 赤牛区分を正で判定する
                    String cowLayout;
                    if (item.AKA_GYU_KBN == 0)
                    {
                        cowLayout = "A008D009";
                    }
                    else
                    {
                        cowLayout = "A009D009";
                    }

                    int cowKbn = -1;
                    // 登録されていなかった時0を設定する。
                    if (item.COW_KBN == null)
                    {
                        cowKbn = 0;
                    }
                    else
                    {
                        cowKbn = (int)item.COW_KBN;
                    }

                    row["shori_flg"] = SQLite3DataControl.SQLite3ColumSetting(cowLayout, Convert.ToDateTime(item.TEI_DATE), cowKbn);

                    row["shiyo_unit2"] = item.SHIYO_UNIT_SEIKYU;

                    Panel.dt.Rows.Add(row);
                }

                Panel.G_shukeiKamokuView.PopulateData(Panel.dt);

                #endregion

            }
            catch (Exception e)
            {
                String msg = "MsgE1006";

                // A failed load shows the error message with the tab's window as owner and returns
                // false, which stops the caller.
                KmessageDialog dialog = new KmessageDialog
                {
                    KmessageDialogButton = GMSG.BTN_OK,
                    KmessageDialogIcon = UserControls.UcKmessageDialog.Icon_Type.ERROR,
                    Owner = (Panel.Header as KTabItem).Owner as Window,
                    Message = msg,
                };
                dialog.ShowDialog();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 科目別見積書詳細種目科目データ取得
        /// </summary>
        /// <param name="selectShukeiIndexs"></param>
        /// <param name="selectMeisaiIndexs"></param>
        /// <returns></returns>
        private async Task<IEnumerable<UdtKamokubetsuShitaMitsumoriMeisaiDetailListRet>> getShitaKamokubetsuSelectedMeisaiListAsync(IList<UdtKamokubetsuShukeiListRet> selectShukeiIndexs, IList<UdtKamokubetsuMeisaiListRet> selectMeisaiIndexs)
        {

			// The summary selections fill the array first and the detail selections follow.
			WsParamGetMeisaiDetailList[] listPrm = new WsParamGetMeisaiDetailList[selectShukeiIndexs.Count + selectMeisaiIndexs.Count];
            int i = 0;
			foreach (UdtKamokubetsuShukeiListRet key in selectShukeiIndexs)
            {
				WsParamGetMeisaiDetailList prm = new WsParamGetMeisaiDetailList();
                prm.KAKIN_KBN = 1;
				prm.MITSUMORI_REC_NO1 = key.MITSUMORI_REC_NO1;
				prm.MITSUMORI_REC_NO2 = key.MITSUMORI_REC_NO2;
				prm.MITSUMORI_REC_NO3 = key.MITSUMORI_REC_NO3;
				prm.MITSUMORI_REC_NO4 = key.MITSUMORI_REC_NO4;
				prm.TORIHIKISAKI_KAMOKU_CD = key.TORIHIKISAKI_KAMOKU_CD;
				prm.TORIHIKISAKI_ITEM_CD = key.TORIHIKISAKI_ITEM_CD;
				prm.TORIHIKISAKI_SEDE_CD = key.TORIHIKISAKI_SEDE_CD;
				listPrm[i] = prm;
                i++;
            }
            foreach (UdtKamokubetsuMeisaiListRet key in selectMeisaiIndexs)
            {
				WsParamGetMeisaiDetailList prm = new WsParamGetMeisaiDetailList();
                // Unlike the other detail request, every detail row here requests KAKIN_KBN 1
                // whatever its flag.
                prm.KAKIN_KBN = 1;
                prm.MITSUMORI_REC_NO1 = key.MITSUMORI_REC_NO1;
                prm.MITSUMORI_REC_NO2 = key.MITSUMORI_REC_NO2;
                prm.MITSUMORI_REC_NO3 = key.MITSUMORI_REC_NO3;
                prm.MITSUMORI_REC_NO4 = key.MITSUMORI_REC_NO4;
                prm.TORIHIKISAKI_KAMOKU_CD = key.TORIHIKISAKI_KAMOKU_CD;
                prm.TORIHIKISAKI_ITEM_CD = key.TORIHIKISAKI_ITEM_CD;
                prm.TORIHIKISAKI_SEDE_CD = key.TORIHIKISAKI_SEDE_CD;
				listPrm[i] = prm;
                i++;
            }

            IEnumerable<UdtKamokubetsuShitaMitsumoriMeisaiDetailListRet> ret =
                await Panel.WsAccessMitsumori.GetShitaKamokubetsuMitsumoriMeisaiDetailListAsync(listPrm);
            return ret;
        }

        /// <summary>
        /// 科目別見積書詳細科目 取引先業者詳細データ取得
        /// </summary>
        /// <param name="KamokuMeisaiDetail"></param>
        /// <returns></returns>
        public async Task<IEnumerable<UdtShitamitsumoriGyoshaInf>> GetShitaKamokuGyoshaDetail(IEnumerable<UdtKamokubetsuShitaMitsumoriMeisaiDetailListRet> KamokuMeisaiDetail)
        {
            IEnumerable<UdtShitamitsumoriGyoshaInf> ret = 
                await Panel.WsAccessMitsumori.GetShitaKamokuGyoshaDetail(KamokuMeisaiDetail, 1);

            return ret;
        }
        /// <summary>
        /// KComboBox SelectionChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelKamokuKbn_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            KComboBox kCombo = (KComboBox)sender;
            // The two combos must not show the same category. The change is rolled back to the
            // removed item, or cleared when there was none, before the header is refreshed.
            if (Panel.SelKamokuKbn_1.SelectedItem == Panel.SelKamokuKbn_2.SelectedItem)
            {
                if (e.RemovedItems.Count == 0)
                {
                    kCombo.SelectedCancelItem(null);
                }
                else
                {
                    kCombo.SelectedCancelItem(e.RemovedItems[0]);
                }
            }
            // The header is refreshed even after a rollback, so it always matches what the combo
            // now shows.
            setHeaderValue(kCombo);
        }
        /// <summary>
        /// Headerに値を設定
        /// </summary>
        /// <param name="kCombo"></param>
        private void setHeaderValue(KComboBox kCombo)
        {
            // A cleared combo leaves its header boxes as they are.
            if (kCombo.SelectedItem == null)
            {
                return;
            }

            int? mototeiKbn = ((UdtHanyoNameRet)kCombo.SelectedItem).HANYO_MEISHO_KBN;
            KNumTextBox txtAlter = null;
            KNumTextBox txt = null;
            // Combo 1 drives the _1 boxes and combo 2 drives the _2 boxes; any other sender is
            // ignored.
            if (Panel.SelKamokuKbn_1.Equals(kCombo))
            {
                txtAlter = Panel.ValKamokuSogokei_1;
                txt = Panel.ValKamokuKaisoKei_1;
            }
            else if (Panel.SelKamokuKbn_2.Equals(kCombo))
            {
                txtAlter = Panel.ValKamokuSogokei_2;
                txt = Panel.ValKamokuKaisoKei_2;
            }
            else
            {
                return;
            }

            // Before any load has built sogokei there is nothing to show.
            if (sogokei == null)
            {
                return;
            }

            decimal a = 0;
            decimal b = 0;

            // A node with children is totalled from the summary data, and a leaf node from the
            // detail data.
            if (CurrentNode.Children != null)
            {
                // 子どもが存在する場合は、科目別種目科目を利用する。
                if (ShukeiData == null)
                {
                    // 値がない場合は終了
                    return;
                }
                a = ShukeiData.Where(A => A.MOTO_TEI_KBN == mototeiKbn).Select(A => Panel.MitsumoriCalc.CnvDec(A.SHUKEI_KG)).Sum();
                // Summary rows carry no before/after split, so a - b is 0 and the total is shown
                // unchanged next to the summary sum.
                b = a; // 摘要分のカウントは、0にしておく
            }
            else
            {
                // 子どもが存在しない場合は、科目別明細を利用する
                a = MeisaiData.Where(A => A.MOTO_TEI_KBN == mototeiKbn).Select
                    (A => Panel.MitsumoriCalc.CnvDec((CommonUtility.EffectiveDigit
                        (Panel.MitsumoriCalc.CnvDec(A.MEISAI_SU) * Panel.MitsumoriCalc.CnvDec(Panel.CanInputTankaDegit ? A.BEFORE_MEISAI_TN : CommonUtility.EffectiveDigit(A.BEFORE_MEISAI_TN, 0, CommonUtility.EFFECTIVE_TYPE.ROUND_DOWN)), 0
                        , CommonUtility.EFFECTIVE_TYPE.ROUND_DOWN).Value))).Sum();
                // This uses the same per-row truncation as a, but on the after-change unit price,
                // so a - b compares like-rounded amounts.
                b = MeisaiData.Where(A => A.MOTO_TEI_KBN == mototeiKbn).Select
                    (A => Panel.MitsumoriCalc.CnvDec((CommonUtility.EffectiveDigit
                        (Panel.MitsumoriCalc.CnvDec(A.MEISAI_SU) * Panel.MitsumoriCalc.CnvDec(Panel.CanInputTankaDegit ? A.AFTER_MEISAI_TN : CommonUtility.EffectiveDigit(A.AFTER_MEISAI_TN, 0, CommonUtility.EFFECTIVE_TYPE.ROUND_DOWN)), 0
                        , CommonUtility.EFFECTIVE_TYPE.ROUND_DOWN).Value))).Sum();
            }
            // The totals are computed first, but when the category has no entry in sogokei, both
            // header boxes keep their previous text.
            if (!sogokei.ContainsKey(mototeiKbn))
            {
                return;
            }
            decimal c = Panel.MitsumoriCalc.CnvDec(sogokei[mototeiKbn]);

            // The header total is the category total minus the amount the unit-price change
            // removes. For example, a total of 10,000 with a before-amount of 3,000 and an
            // after-amount of 2,500 shows 10,000 - (3,000 - 2,500) = 9,500.
            c -= a - b;
            // Group separators are used and up to four decimals are shown; zero shows as "0".
            txtAlter.Text = c.ToString("###,###,###,##0.####");
            txt.Text = b.ToString("###,###,###,##0.####");
        }
        /// <summary>
        /// Headerの値をクリア
        /// </summary>
        private void clearHeaderValue()
        {
            // Setting the text to null empties all four header boxes.
            Panel.ValKamokuSogokei_1.Text = null;
            Panel.ValKamokuKaisoKei_1.Text = null;
            Panel.ValKamokuSogokei_2.Text = null;
            Panel.ValKamokuKaisoKei_2.Text = null;
        }

        /// <summary>
        ///科目別見積書詳細 資材科目 treeView SelectedItemChangedEvent
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void KamokubetsuTree_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // データがnull=表示データなし,e.NewValueと一致=再取得不要,e.OldValue==null=初回呼出し
            if (((TreeView)(e.OriginalSource)).SelectedItem == null
                || e.NewValue == ((TreeView)(e.OriginalSource)).SelectedItem
                || e.OldValue == null)
            {
                // This skips the event when nothing is selected, when the selection did not really
                // change, or on the first call, where OldValue is null.
                return;
            }

            var newNode = e.NewValue as VmTree<UdtKamokubetsuMeisaiTreeRet>;
            var oldNode = e.OldValue as VmTree<UdtKamokubetsuMeisaiTreeRet>;

            // CurrentNode moves only after the data loads successfully, so a failed load leaves
            // the header logic on the old node.
            if (!await this.treeChangeActionAsync(newNode, oldNode))
            {
                return;
            }

            // 選択ノードの設定を変更
            this.CurrentNode = newNode;
        }

        /// <summary>
        /// ツリーノード変更アクション
        /// </summary>
        /// <param name="newNode"></param>
        /// <param name="oldNode"></param>
        /// <returns></returns>
        private async Task<bool> treeChangeActionAsync(VmTree<UdtKamokubetsuMeisaiTreeRet> newNode, VmTree<UdtKamokubetsuMeisaiTreeRet> oldNode)
        {

            if (!await showKamokubetsuData(newNode.Tree))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// ツリーノード変更アクション（シミュレーション用）
        /// </summary>
        /// <param name="newNode"></param>
        /// <param name="oldNode"></param>
        /// <returns></returns>
        private async Task<bool> simTreeChangeActionAsync(VmTree<UdtKamokubetsuMeisaiTreeRet> newNode, VmTree<UdtKamokubetsuMeisaiTreeRet> oldNode)
        {

            if (!await showSimKamokubetsuData(newNode.Tree))
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// ツリーノード変更アクション
        /// </summary>
        /// <param name="newNode"></param>
        /// <param name="oldNode"></param>
        /// <returns></returns>
        private async Task<bool> shitaTreeChangeActionAsync(VmTree<UdtKamokubetsuMeisaiTreeRet> newNode, VmTree<UdtKamokubetsuMeisaiTreeRet> oldNode)
        {

            if (!await showKamokubetsuData(newNode.Tree))
            {
                return false;
            }

            return true;
        }



        /// <summary>
        /// 科目別見積書詳細種目科目種目データ表示
        /// </summary>
        /// <returns></returns>
        public async Task<bool> showShukeiDataAsync()
        {
            // 種目
            if (await getShukeiShitaDataAsync() == false)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 科目別見積書詳細種目科目科目データ表示
        /// </summary>
        /// <param name="udtTree"></param>
        /// <returns></returns>
        public async Task<bool> showKamokubetsuData(UdtKamokubetsuMeisaiTreeRet udtTree)
        {
            // 科目
            if (await getKamokubetsuDataAsync(udtTree.SHUMOKU_CD, udtTree.TORIHIKISAKI_DENTYPE == 2 ? udtTree.TORIHIKISAKI_KAMOKU_CD
                                            : udtTree.HYOJISHO_KAMOKU_CD) == false)
            {
                return false;
            }
            // The first row is selected only when the grid has rows, so an empty grid is never
            // indexed.
            if(Panel.G_KamokuKanjoView.Items.Count > 0)
            {
                Panel.G_KamokuKanjoView.SelectedIndex = 0;
            }

            return true;
        }

        /// <summary>
        /// 科目別見積書詳細種目科目種目データ表示
        /// </summary>
        /// <returns></returns>
        public async Task<bool> showSimShukeiDataAsync()
        {
            // 種目
            if (await getShukeiShitaDataAsync() == false)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 科目別見積書詳細種目科目科目データ表示(シミュレーション用)
        /// </summary>
        /// <param name="udtTree"></param>
        /// <returns></returns>
        public async Task<bool> showSimKamokubetsuData(UdtKamokubetsuMeisaiTreeRet udtTree)
        {
            // 科目
            if (await getKamokubetsuDataAsync(udtTree.SHUMOKU_CD, udtTree.TORIHIKISAKI_DENTYPE == 2 ? udtTree.TORIHIKISAKI_KAMOKU_CD
                                            : udtTree.HYOJISHO_KAMOKU_CD) == false)
            {
                return false;
            }
            // The first row is selected only when the grid has rows.
            if(Panel.G_KamokuKanjoView.Items.Count > 0)
            {
                Panel.G_KamokuKanjoView.SelectedIndex = 0;
            }
            return true;
        }
        /// <summary>
        /// 科目別見積書詳細種目科目種目データ表示
        /// </summary>
        /// <returns></returns>
        public async Task<bool> showShitaShukeiDataAsync()
        {
            // 種目
            if (await getShitaShukeiDataAsync() == false)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// 科目別見積書詳細種目科目科目データ表示
        /// </summary>
        /// <param name="udtTree"></param>
        /// <returns></returns>
        public async Task<bool> showShitaKamokubetsuData(UdtKamokubetsuMeisaiTreeRet udtTree)
        {
            // 科目
            if (await getKamokubetsuDataAsync(udtTree.SHUMOKU_CD, udtTree.TORIHIKISAKI_DENTYPE == 2 ? udtTree.TORIHIKISAKI_KAMOKU_CD
                                            : udtTree.HYOJISHO_KAMOKU_CD) == false)
            {
                return false;
            }
            // When the grid has rows and nothing is selected yet, the whole first row is selected
            // across every column of the summary view.
            if (Panel.G_KamokuSanshutu.MaxRows > 0)
            {

                if (Panel.SM_SanshutuKamoku.SelectedIndexes.Count == 0)
                {
                    Panel.SM_SanshutuKamoku.SetSelection(0, 0, 1, Panel.G_shukeiKamokuView.MaxColumns - 1);
                }
            }
            return true;
        }
    }
}
