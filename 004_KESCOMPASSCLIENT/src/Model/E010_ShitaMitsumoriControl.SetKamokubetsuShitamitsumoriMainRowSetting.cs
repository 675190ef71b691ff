/*
 * Formats one row of the subcontract estimate grid for the active detail view model, and writes
 * per-vendor totals into column headers. The row method finds the view model's position in
 * KamokuMeisaiView. It then picks each GyoshaList vendor's cells by the suffix "__" plus that
 * vendor's MOTO_TEI_KBN, bolds the adopted vendor's assessment cells and locks or unlocks input
 * cells. Last, it colors the row by its detail kind and greys columns whose TabIndex is -1. Each
 * total method loops over ShitaMitsumoriKbn and sums one amount per vendor code into the header of
 * a band named by a fixed prefix plus that code.
 */
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data;
using System;
using System.Linq;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_CLIENT.Properties;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Windows.Media;
using System.Windows;
using GC_CLIENT_CUSTOM;
using System.Windows.Controls;
using BRATEFEN;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class E010_ShitaMitsumoriControl
    {
        //****************************************************
        //Method
        //****************************************************
        /// <summary>
        /// 科目別下見積明細画面の表示処理です。
        /// </summary>
        /// <param name="vmView">アクティブ行のビューモデルです。</param>
        public void SetKamokubetsuShitamitsumoriMainRowSetting(VmShitaMitsumoriKamokuMeisaiView vmView)
        {
            
            GcSpreadGrid spd = Panel.ShitaSpread;
            // 比較用原定区分のみを取得
            UdtKamokubetsuShitaMitsumoriMeisai FocusHikakuMototeidInf = vmView.UdtIOMeisaiInf[(int)HikakuMototeiKbn];
            // The grid row index is the view model's position in KamokuMeisaiView, found by an
            // Equals match. First throws InvalidOperationException when vmView is not in that
            // collection, so the caller must pass an item of that list.
            int index_Main = KamokuMeisaiView.Select((Valu, index) => new { index, Valu }).//見積明細情報からindexを取得
                Where(A => A.Valu.Equals(vmView)).Select(A => A.index).First();
            // Total rows (KanriRowType "T") and rows whose comparison entry has KARAGYO_FLG set
            // get the whole row locked. No row is unlocked here, so a row locked earlier stays
            // locked.
            if (vmView.KanriRowType == "T" || vmView.UdtIOMeisaiInf[(int)HikakuMototeiKbn].KARAGYO_FLG == true)//集計行又は空行
            {
                spd.Rows[index_Main].Locked = true;
            }
            
            // Lock value for the unit-price columns of a quoted but non-adopted vendor. Nothing in
            // this method changes it, so those columns end unlocked.
            bool keishanSateiLocked = false;
            // 業者情報の件数分
            GetGyoshaInfList(true);
            string mototei = null;
            string SateiKakeRt = null;
            string SateiTn = null;
            string SateiKingaku = null;
            // Set once any quoted vendor matches SAIYOGYOSHA_KBN. The switch below uses it to
            // choose between the two TORIKOMIGAI colors.
            bool hikakuMotokakuteiFlg = false;
            foreach (UdtShitamitsumoriGyoshaInf gyoshaInf in GyoshaList)
            {
                // Every per-vendor column name ends with this suffix. For MOTO_TEI_KBN 3 the
                // suffix is "__3", so the assessed unit-price column ends with "__SATEI_TN__3".
                mototei = "__" + gyoshaInf.MOTO_TEI_KBN;
                // Only vendors with a CREATE_DT have their rate, unit-price and amount cells
                // restyled; the font weight of other vendors' cells is left as it was.
                if (gyoshaInf.CREATE_DT != null)
                //見積を取得した場合、業者情報をセル設定
                {
                    SateiKakeRt = "__SATEI_KAKE_RT" + mototei;
                    SateiTn = "__SATEI_TN" + mototei;
                    SateiKingaku = "__SATEI_KINGAKU" + mototei;
                    var rowCells = spd.Rows[index_Main].Cells.Where(A => A.Position.ColumnName.EndsWith(SateiKakeRt)
                        || A.Position.ColumnName.EndsWith(SateiTn)
                        || A.Position.ColumnName.EndsWith(SateiKingaku))
                        .ToList();
                    // Bold marks the adopted vendor. Setting every other quoted vendor back to
                    // Normal clears bold left on this row by an earlier call.
                    if (gyoshaInf.MOTO_TEI_KBN == FocusHikakuMototeidInf.SAIYOGYOSHA_KBN)
                    //業者区分と採用業者区分どうし同じ場合、原定行文字を太字にする
                    { 
                        foreach (Cell cell in rowCells)
                        {
                            cell.FontWeight = FontWeights.Bold;
                        }
                        hikakuMotokakuteiFlg = true;
                    }
                    else
                    {
                        foreach (Cell cell in rowCells)
                        {
                            cell.FontWeight = FontWeights.Normal;
                        }
                    }
                }
                // Input cells are the vendor's columns minus the listed names. The SATEI_KINGAKU
                // test also drops SATEI_KINGAKU_TOTAL and the assessed-amount column, so amount,
                // total, name and placeholder columns are not touched by the locking below.
                var InputCells = spd.Rows[index_Main].Cells.Where(A => A.Position.ColumnName.EndsWith(mototei))
                    .Where(A => A.Position.ColumnName.Contains("NOT_INPUT_1") ==
                        false && A.Position.ColumnName.Contains("NOT_INPUT_2") == false &&
                        A.Position.ColumnName.Contains("SATEI_KINGAKU_TOTAL") == false &&
                        A.Position.ColumnName.Contains("GYOSHA_NAME") == false &&
                        A.Position.ColumnName.Contains("NOT_INPUT_3") == false && 
                        A.Position.ColumnName.Contains("NOT_INPUT_4") == false &&
                        A.Position.ColumnName.Contains("NOT_INPUT_5") == false &&
                        A.Position.ColumnName.Contains("GYOSHA_KG") == false &&
                        A.Position.ColumnName.Contains("KEIHIKOMI_KG") == false &&
                        A.Position.ColumnName.Contains("KIBO_KG") == false &&
                        A.Position.ColumnName.Contains("SATEI_KINGAKU") == false)
                .ToList();
                // True locks the vendor's input cells. A vendor without CREATE_DT is locked, a
                // quoted vendor is locked only when it is the adopted one, and a quoted
                // non-adopted vendor stays false.
                bool gyoshaKeshanFlg = false;
                if (gyoshaInf.CREATE_DT != null)
                {
                    if (gyoshaInf.CREATE_DT != null)
                    {
                        if (gyoshaInf.MOTO_TEI_KBN == FocusHikakuMototeidInf.SAIYOGYOSHA_KBN)
                        {
                            gyoshaKeshanFlg = true;
                        }
                        else
                        {
                            gyoshaKeshanFlg = false;
                        }
                    }
                }
                else if (gyoshaInf.CREATE_DT == null)
                {
                    gyoshaKeshanFlg = true;
                }
                string GyoshaTn = "__GYOSHA_TN" + mototei;
                string KeihiTn = "__KEIHIKOMI_TN" + mototei;
                string Kibo = "__KIBO_TN" + mototei;
                string Sateitn = "__SATEI_TN" + mototei;
                // For an editable vendor, the four unit-price columns take keishanSateiLocked and
                // skip the general assignment. Every other input cell takes gyoshaKeshanFlg
                // directly.
                foreach (Cell cell in InputCells)
                {
                    if (gyoshaKeshanFlg == false)
                    {
                        if (cell.Position.ColumnName.EndsWith(GyoshaTn) ||
                            cell.Position.ColumnName.EndsWith(KeihiTn) ||
                            cell.Position.ColumnName.EndsWith(Kibo) ||
                            cell.Position.ColumnName.EndsWith(Sateitn))
                        {
                            cell.Locked = keishanSateiLocked;
                            continue;
                        }
                    }
                    cell.Locked = gyoshaKeshanFlg;
                }
            }
            // The row color follows the comparison entry's detail kind, and kinds other than these
            // three get no color call. For TORIKOMIGAI the adopted variant is used when a quoted
            // vendor matched SAIYOGYOSHA_KBN.
            switch (FocusHikakuMototeidInf.SHITAMI_MEISAI_KBN)
            {
                case (int)UdtKamokubetsuShitaMitsumoriMeisai.SHITAMI_MEISAI_KBN_ENUM.HOTEI:
                    SetHoteiColor(index_Main);
                    break;
                case (int)UdtKamokubetsuShitaMitsumoriMeisai.SHITAMI_MEISAI_KBN_ENUM.KEIHI:
                    SetKeihiColor(index_Main);
                    break;
                case (int)UdtKamokubetsuShitaMitsumoriMeisai.SHITAMI_MEISAI_KBN_ENUM.TORIKOMIGAI:
                    if (hikakuMotokakuteiFlg)
                        SetShitamiTorikomiSaiyoColor(index_Main);
                    else
                        SetShitamiTorikomiColor(index_Main);
                    break;
            }
            //操作不可色
            SolidColorBrush backgroundColor = new SolidColorBrush(CommonUtility.Int2Color(Settings.Default.UNENABLE_COLOR));
            foreach (var cell in spd.Rows[index_Main].Cells)
            {
                if (spd.Columns[cell.Position.Column].TabIndex == -1)
                {
                    cell.Background = backgroundColor;
                }
            }
        }

                /// <summary>
        /// 項目別下見積書明細画面の集計行セット処理です。
        /// </summary>
        public void SetSateiKingakuTotalAll()
        {
            // Writes one header total per vendor code in ShitaMitsumoriKbn; codes that
            // GetGyoshaInf returns null for are skipped inside the per-code call.
            foreach(UdtHanyoNameRet Mototei in ShitaMitsumoriKbn)
            {
                SetSateiKingakuTotal(Mototei.HANYO_MEISHO_KBN);
            }
        }
        /// <summary>
        /// Sets the assessed-amount total header for one vendor code; for code 2 the band is
        /// "UdtIOMeisaiDetail__SATEI_KINGAKU_TOTAL__2". A null GetGyoshaInf leaves the header
        /// untouched, and a vendor without CREATE_DT gets a single space, which blanks it.
        /// </summary>
        public void SetSateiKingakuTotal(int? mototeiKbn)
        {
            string bandName = "UdtIOMeisaiDetail__SATEI_KINGAKU_TOTAL__" + mototeiKbn;
            UdtShitamitsumoriGyoshaInf gyoshaInf = GetGyoshaInf(mototeiKbn);
            if (gyoshaInf == null)//非表示業者区分を取得した場合、早期リターン
            {
                return;
            }
            
            GcSpreadGrid spd = Panel.ShitaSpread;
            if (gyoshaInf.CREATE_DT != null)
            {
                // Sums only detail rows (KanriRowType "M") whose comparison entry has the KEISAN
                // attribute, indexing each amount by the vendor code and converting it with
                // CnvDec. The format "#,###0.####" groups thousands and keeps up to four decimals,
                // so 1234567.5 becomes "1,234,567.5" and an empty row set gives "0".
                var KingakuTotal = MeisaiView.Where(A => A.KanriRowType == "M"
                    && A.HikakuMotoInf.MEISAI_ZOKUSEI_KBN == (int)UdtKamokubetsuShitaMitsumoriMeisai.MEISAI_ZOKUSEI_KBN_ENUM.KEISAN)
                    .Sum(A => CnvDec(A.SateiKingaku[(int)mototeiKbn].DecimalValue));
                spd.Columns[bandName].Header = KingakuTotal.ToString("#,###0.####");
                return;
            }
            spd.Columns[bandName].Header = " ";
        }
        /// <summary>
        /// 項目別下見積書明細画面の集計行セット処理です。
        /// </summary>
        public void SetGyoshaKingakuTotalAll()
        {
            // Loops the vendor codes in the same way as SetSateiKingakuTotalAll, for the
            // vendor-amount band.
            foreach (UdtHanyoNameRet Mototei in ShitaMitsumoriKbn)
            {
                SetGyoshaKingakuTotal(Mototei.HANYO_MEISHO_KBN);
            }
        }
        /// <summary>
        /// Same steps as SetSateiKingakuTotal, but sums GyoshaKg into the GYOSHA_KINGAKU_TOTAL band
        /// for the code.
        /// </summary>
        public void SetGyoshaKingakuTotal(int? mototeiKbn)
        {
            string bandName = "UdtIOMeisaiDetail__GYOSHA_KINGAKU_TOTAL__" + mototeiKbn;
            UdtShitamitsumoriGyoshaInf gyoshaInf = GetGyoshaInf(mototeiKbn);
            if (gyoshaInf == null)//非表示業者区分を取得した場合、早期リターン
            {
                return;
            }
            
            GcSpreadGrid spd = Panel.shitaSpread;
            if (gyoshaInf.CREATE_DT != null)
            {
                var KingakuTotal = MeisaiView.Where(A => A.KanriRowType == "M"
                    && A.HikakuMotoInf.MEISAI_ZOKUSEI_KBN == (int)UdtKamokubetsuShitaMitsumoriMeisai.MEISAI_ZOKUSEI_KBN_ENUM.KEISAN)
                    .Sum(A => CnvDec(A.GyoshaKg[(int)mototeiKbn].DecimalValue));
                spd.Columns[bandName].Header = KingakuTotal.ToString("#,###0.####");
                return;
            }
            spd.Columns[bandName].Header = " ";
        }
                /// <summary>
        /// 項目別下見積書明細画面の集計行セット処理です。
        /// </summary>
        public void SetKeihikomiKingakuTotalAll()
        {
            // Loops the vendor codes for the expense-included amount band.
            foreach (UdtHanyoNameRet Mototei in ShitaMitsumoriKbn)
            {
                SetKeihikomiKingakuTotal(Mototei.HANYO_MEISHO_KBN);
            }
        }
        /// <summary>
        /// Same steps as SetSateiKingakuTotal, but sums KeihikomiKg into the
        /// KEIHIKOMI_KINGAKU_TOTAL band for the code.
        /// </summary>
        public void SetKeihikomiKingakuTotal(int? mototeiKbn)
        {
            string bandName = "UdtIOMeisaiDetail__KEIHIKOMI_KINGAKU_TOTAL__" + mototeiKbn;
            UdtShitamitsumoriGyoshaInf gyoshaInf = GetGyoshaInf(mototeiKbn);
            if (gyoshaInf == null)//非表示業者区分を取得した場合、早期リターン
            {
                return;
            }
            
            GcSpreadGrid spd = Panel.shitaSpread;
            if (gyoshaInf.CREATE_DT != null)
            {
                var KingakuTotal = MeisaiView.Where(A => A.KanriRowType == "M"
                    && A.HikakuMotoInf.MEISAI_ZOKUSEI_KBN == (int)UdtKamokubetsuShitaMitsumoriMeisai.MEISAI_ZOKUSEI_KBN_ENUM.KEISAN)
                    .Sum(A => CnvDec(A.KeihikomiKg[(int)mototeiKbn].DecimalValue));
                spd.Columns[bandName].Header = KingakuTotal.ToString("#,###0.####");
                return;
            }
            spd.Columns[bandName].Header = " ";
        }
                /// <summary>
        /// 項目別下見積書明細画面の集計行セット処理です。
        /// </summary>
        public void SetKiboKingakuTotalAll()
        {
            // Loops the vendor codes for the KIBO amount band.
            foreach (UdtHanyoNameRet Mototei in ShitaMitsumoriKbn)
            {
                SetKiboKingakuTotal(Mototei.HANYO_MEISHO_KBN);
            }
        }
        /// <summary>
        /// Same steps as SetSateiKingakuTotal, but sums KiboKg into the KIBO_KINGAKU_TOTAL band for
        /// the code.
        /// </summary>
        public void SetKiboKingakuTotal(int? mototeiKbn)
        {
            string bandName = "UdtIOMeisaiDetail__KIBO_KINGAKU_TOTAL__" + mototeiKbn;
            UdtShitamitsumoriGyoshaInf gyoshaInf = GetGyoshaInf(mototeiKbn);
            if (gyoshaInf == null)//非表示業者区分を取得した場合、早期リターン
            {
                return;
            }
            
            GcSpreadGrid spd = Panel.shitaSpread;
            if (gyoshaInf.CREATE_DT != null)
            {
                var KingakuTotal = MeisaiView.Where(A => A.KanriRowType == "M"
                    && A.HikakuMotoInf.MEISAI_ZOKUSEI_KBN == (int)UdtKamokubetsuShitaMitsumoriMeisai.MEISAI_ZOKUSEI_KBN_ENUM.KEISAN)
                    .Sum(A => CnvDec(A.KiboKg[(int)mototeiKbn].DecimalValue));
                spd.Columns[bandName].Header = KingakuTotal.ToString("#,###0.####");
                return;
            }
            spd.Columns[bandName].Header = " ";
        }
                /// <summary>
        /// 科目別下見積書明細画面の集計行セット処理です。
        /// </summary>
        public void SetKamokubetsuSateiKingakuTotalAll()
        {
            // Loops the vendor codes for the subject-based assessed total.
            foreach (UdtHanyoNameRet Mototei in ShitaMitsumoriKbn)
            {
                SetKamokubetsuSateiKingakuTotal(Mototei.HANYO_MEISHO_KBN);
            }
        }
        /// <summary>
        /// Writes to the same band name as SetSateiKingakuTotal, so whichever runs last sets the
        /// header.
        /// </summary>
        public void SetKamokubetsuSateiKingakuTotal(int? mototeiKbn)
        {
            string bandName = "UdtIOMeisaiDetail__SATEI_KINGAKU_TOTAL__" + mototeiKbn;
            UdtShitamitsumoriGyoshaInf gyoshaInf = GetGyoshaInf(mototeiKbn);
            if (gyoshaInf == null)//非表示業者区分を取得した場合、早期リターン
            {
                return;
            }
            
            GcSpreadGrid spd = Panel.ShitaSpread;
            if (gyoshaInf.CREATE_DT != null)
            {
                // Unlike the other totals, this sums KamokuMeisaiView and filters only on
                // KanriRowType "M", with no attribute check; the formatting and blanking rules are
                // the same.
                var KingakuTotal = KamokuMeisaiView.Where(A => A.KanriRowType == "M")
                    .Sum(A => CnvDec(A.SateiKingaku[(int)mototeiKbn].DecimalValue));
                spd.Columns[bandName].Header = KingakuTotal.ToString("#,###0.####");
                return;
            }
            spd.Columns[bandName].Header = " ";
        }
    }
}
