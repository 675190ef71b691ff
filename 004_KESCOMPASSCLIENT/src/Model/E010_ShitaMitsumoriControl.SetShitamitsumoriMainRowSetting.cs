/*
 * Sets up one grid row for a given view-model row: it locks cells, bolds the adopted vendor's
 * assessment columns, applies row colors by detail category, and greys out cells in columns with
 * TabIndex -1. It finds the row by matching vmView in MeisaiView, then gathers every descendant
 * detail record from MeisaiInfList. It then walks GyoshaList, reloaded by GetGyoshaInfList(true),
 * to decide font and lock state vendor by vendor. Cells are picked by column names that end with
 * "__" plus the vendor's MOTO_TEI_KBN.
 */
namespace K_ESCOMPASS_CLIENT.Model {
    using GC_CLIENT_CUSTOM;
    using GrapeCity.Windows.SpreadGrid;
    using K_ESCOMPASS_CLIENT.View;
    using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
    using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
    using K_ESCOMPASS_CLIENT.Properties;
    using SYMETEC_COMMON_LIB.Utility;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Media;
    using System.Windows.Threading;

    public partial class E010_ShitaMitsumoriControl {
        public void SetShitamitsumoriMainRowSetting(VmShitaMitsumoriMeisaiView vmView) {
            var spread = this.Panel.ShitaSpread;
            var meisai = vmView.HikakuMotoInf;
            // The grid row index is taken as vmView's position in MeisaiView, compared with
            // Equals, so grid rows must follow MeisaiView's order; First throws if vmView is
            // absent.
            var rowIndex = this.MeisaiView.Select((n, index) => new { n, index }).Where(A => A.n.Equals(vmView)).Select(n => n.index).First();

            // Rows of type "T" or with KARAGYO_FLG set are locked as a whole, but the per-cell
            // Locked assignments below still run on this row.
            if (vmView.KanriRowType == "T" || vmView.HikakuMotoInf.KARAGYO_FLG == true) {
                spread.Rows[rowIndex].Locked = true;
            }

            var isBoadsSetFlg = false;

            var meisaiList = new List<UdtIOMeisaiInf>();

            {
                // This is a level-by-level walk: each pass collects records in the same BUKEN_NO
                // whose OYA_MEISAI_NO equals a parent's MEISAI_NO, and stops when a level finds no
                // children. meisaiList ends up holding all descendants, but not vmView's own
                // record.
                var query = new List<UdtIOMeisaiInf>();
                query.Add(vmView.HikakuMotoInf);
                for (var tempList = query; tempList.Any(); tempList = query) {
                    query = new List<UdtIOMeisaiInf>();
                    foreach (var parent in tempList) {
                        foreach (var m in MeisaiInfList.Where(x => x.BUKEN_NO == parent.BUKEN_NO && x.OYA_MEISAI_NO == parent.MEISAI_NO)) {
                            query.Add(m);
                            meisaiList.Add(m);
                        }
                    }
                }
            }

            // meisaiList is never null here, so the flag simply means the row has at least one
            // child.
            if (meisaiList != null && meisaiList.Any()) {
                isBoadsSetFlg = true;
            }

            this.GetGyoshaInfList(true);
            string mototei = null;
            string satei_kakeRt = null;
            string satei_tn = null;
            string satei_kingaku = null;
            bool isMinojiFlg = false;
            foreach (var udtGyosha in this.GyoshaList) {
                // For example, MOTO_TEI_KBN "1" gives the suffix "__1", which matches columns such
                // as "__SATEI_TN__1".
                mototei = "__" + udtGyosha.MOTO_TEI_KBN;
                // Only vendors with a CREATE_DT get a font weight. The adopted vendor, whose code
                // matches SAIYOGYOSHA_KBN, is bolded and sets isMinojiFlg, which chooses the color
                // in case 3 below.
                if (udtGyosha.CREATE_DT != null) {
                    satei_kakeRt = "__SATEI_KAKE_RT" + mototei;
                    satei_tn = "__SATEI_TN" + mototei;
                    satei_kingaku = "__SATEI_KINGAKU" + mototei;

                    var minojiControlList = spread.Rows[rowIndex].Cells.Where(A => A.Position.ColumnName.EndsWith(satei_kakeRt) || A.Position.ColumnName.EndsWith(satei_tn) || A.Position.ColumnName.EndsWith(satei_kingaku)).ToList();
                    if (udtGyosha.MOTO_TEI_KBN == vmView.HikakuMotoInf.SAIYOGYOSHA_KBN) {
                        foreach (var item in minojiControlList) {
                            item.FontWeight = FontWeights.Bold;
                        }
                        isMinojiFlg = true;
                    }
                    else {
                        foreach (var item in minojiControlList) {
                            item.FontWeight = FontWeights.Normal;
                        }
                    }
                }

                // This keeps the vendor's cells that are not display or total columns. The
                // "SATEI_KINGAKU" exclusion also covers SATEI_KINGAKU_TOTAL.
                var controlList = spread.Rows[rowIndex].Cells.Where(A => A.Position.ColumnName.EndsWith(mototei)
                    && !A.Position.ColumnName.Contains("NOT_INPUT_1")
                    && !A.Position.ColumnName.Contains("NOT_INPUT_2")
                    && !A.Position.ColumnName.Contains("SATEI_KINGAKU_TOTAL")
                    && !A.Position.ColumnName.Contains("GYOSHA_NAME")
                    && !A.Position.ColumnName.Contains("NOT_INPUT_3")
                    && !A.Position.ColumnName.Contains("NOT_INPUT_4")
                    && !A.Position.ColumnName.Contains("NOT_INPUT_5")
                    && !A.Position.ColumnName.Contains("GYOSHA_KG")
                    && !A.Position.ColumnName.Contains("KEIHIKOMI_KG")
                    && !A.Position.ColumnName.Contains("KIBO_KG")
                    && !A.Position.ColumnName.Contains("SATEI_KINGAKU")).ToList();

                bool isSaiyoDataFlg = false;

                // A vendor's cells lock when the vendor has no CREATE_DT, is this row's adopted
                // vendor, or is adopted by any descendant record.
                if (udtGyosha.CREATE_DT == null || udtGyosha.MOTO_TEI_KBN == vmView.HikakuMotoInf.SAIYOGYOSHA_KBN) {
                    isSaiyoDataFlg = true;
                }
                else if (meisaiList.Any()) {
                    if (meisaiList.Any(x => x.SAIYOGYOSHA_KBN == udtGyosha.MOTO_TEI_KBN)) {
                        isSaiyoDataFlg = true;
                    }
                }

                string gyosha_tn = "__GYOSHA_TN" + mototei;
                string keihikomi_tn = "__KEIHIKOMI_TN" + mototei;
                string kibo_tn = "__KIBO_TN" + mototei;
                string satei_tn1 = "__SATEI_TN" + mototei;
                foreach (var control in controlList) {
                    // For a vendor that is not adopted, the four unit-price columns lock only if
                    // the row has children, and its other cells unlock. For example, vendor "2" on
                    // a parent row: GYOSHA_TN__2 locks, while other __2 cells stay editable.
                    if ((isSaiyoDataFlg == false) && (control.Position.ColumnName.EndsWith(gyosha_tn) || control.Position.ColumnName.EndsWith(keihikomi_tn) || control.Position.ColumnName.EndsWith(kibo_tn) || control.Position.ColumnName.EndsWith(satei_tn1))) {
                        control.Locked = isBoadsSetFlg;
                    }
                    else {
                        control.Locked = isSaiyoDataFlg;
                    }
                }
            }

            // Category 3 uses the adopted-vendor color only when some vendor was bolded above; 1
            // and 2 have fixed colors; other values leave the row as it is.
            switch (meisai.SHITAMI_MEISAI_KBN) {
                case 3:
                    if (isMinojiFlg == true) {
                        this.SetShitamiTorikomiSaiyoColor(rowIndex);
                    }
                    else {
                        this.SetShitamiTorikomiColor(rowIndex);
                    }
                    break;
                case 1:
                    this.SetKeihiColor(rowIndex);
                    break;
                case 2:
                    this.SetHoteiColor(rowIndex);
                    break;
                default:
                    break;
            }
            UdtIOMeisaiDetail udtIOMeisaiDetail = vmView.HikakuMotoDetail;
            // Kinds 3 and 10 through 14 get a separate color, applied after the category color.
            if (udtIOMeisaiDetail != null) {
                switch (udtIOMeisaiDetail.MEISAI_KIN_UCHI_KBN) {
                    case 3:
                    case 10:
                    case 11:
                    case 12:
                    case 13:
                    case 14:
                        this.SetBeshiMeisaiColor(rowIndex);
                        break;
                }
            }

            // This runs after all the color calls, so cells in columns with TabIndex -1 end with
            // UNENABLE_COLOR as their last background.
            SolidColorBrush targetBrush = new SolidColorBrush(CommonUtility.Int2Color(Settings.Default.UNENABLE_COLOR));
            foreach (Cell item in spread.Rows[rowIndex].Cells) {
                if (spread.Columns[item.Position.Column].TabIndex == -1) {
                    item.Background = targetBrush;
                }
            }
        }
    }
}
