/*
 * Builds, from the shared selectedDetail collection, the column lists behind this window's
 * uchiwake and meisai grids, and switches between those two sides. Each list is a new filter over
 * selectedDetail, keyed by COL_1_ID group and COL_HIDDEN_FLG. The keisanColNm names split the
 * results: display lists drop those names, and the total-info lists keep only them. Under the
 * CCT_ALRELIN option an extra group joins each used and display list, and the USER_CODE2_TXT
 * header is relabelled. refreshSettingSpread validates a grid, saves its edits back, then rebuilds
 * the matching used list and reloads the grid through SetOperatingSpread.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Threading.Tasks;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using Microsoft.Win32;
using System.IO.Compression;
using Newtonsoft.Json;
using GC_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.View;
using SYMETEC_CLIENT_CUSTOM;
using BRATEFEN;
using BRATEFEN.DataObject;
using K_ESCOMPASS_CLIENT_LIB;
using IG_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// X030_011_DispColPattern.xaml の相互作用ロジック
    /// </summary>
    public partial class X030_011_DispColPattern : KXamRibbonWindow
    {
        /// <summary>
        /// Reads a UTF-8 XML file holding a serialized List of the generic parameter, which is
        /// named Type and so hides System.Type inside this method. It returns that list as a
        /// sequence, or null when the root object cannot be cast to it.
        /// </summary>
        private IEnumerable<Type> readFile<Type>(FileInfo xmlFile)
        {
            // The serializer is built for List<Type>, so the file's root element must match what
            // XmlSerializer writes for that list type; any other root makes Deserialize throw.
            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(List<Type>));
            // A missing or unreadable file throws here, and the exception reaches the caller.
            using (var reader = new StreamReader(xmlFile.FullName, Encoding.UTF8))
            {
                // Deserialize reads the whole list before returning, so the result is still usable
                // after the using block disposes the reader.
                return (serializer.Deserialize(reader) as IEnumerable<Type>);
            }
        }

        /// <summary>
        /// Makes exactly one side editable: the chosen side's grid and its left and right buttons
        /// are enabled, the other side's are disabled, that tab is shown and its grid gets focus.
        /// </summary>
        private void ChangeUchiMeiSwitch(UCHI_MEI_KBN value)
        {
            switch (value)
            {
                // Only UCHIWAKE enables the uchiwake side; every other value goes to the meisai
                // branch below.
                case UCHI_MEI_KBN.UCHIWAKE:
                    this.uchiwakeSettingSpread.IsEnabled = true;
                    this.uchiwakeLeft.IsEnabled = true;
                    this.uchiwakeRight.IsEnabled = true;
                    this.meisaiSettingSpread.IsEnabled = false;
                    this.meisaiLeft.IsEnabled = false;
                    this.meisaiRight.IsEnabled = false;
                    // The tab index is the enum's numeric value, so the tab order in ListTab must
                    // follow the UCHI_MEI_KBN order.
                    this.ListTab.SelectedIndex = (int)value;
                    this.uchiwakeSettingSpread.Focus();
                    break;
                case UCHI_MEI_KBN.MEISAI:
                // Any value other than UCHIWAKE lands here, including undefined ones; such a value
                // still sets SelectedIndex to its own number.
                default:
                    this.uchiwakeSettingSpread.IsEnabled = false;
                    this.uchiwakeLeft.IsEnabled = false;
                    this.uchiwakeRight.IsEnabled = false;
                    this.meisaiSettingSpread.IsEnabled = true;
                    this.meisaiLeft.IsEnabled = true;
                    // Two statements share this line; the tab selection runs after all three
                    // meisai controls are enabled, as in the uchiwake branch.
                    this.meisaiRight.IsEnabled = true; this.ListTab.SelectedIndex = (int)value;
                    this.meisaiSettingSpread.Focus();
                    break;
            }
        }

        /// <summary>
        /// 「内訳使用設定」スプレッドの初期化情報を設定する。
        /// </summary>
        private void setUchiwakeSelectedDetail()
        {
            // Under the CCT_ALRELIN option the breakdown list also takes the UdtIOUchiwakeDALRIVOBiko
            // group, and the USER_CODE2_TXT header is relabelled. The early return keeps the
            // general filter below from overwriting that list.
            if (((App)Application.Current).OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.CCT_ALRELIN)
            {
                // 内訳使用設定
                uchiwakeSelectedDetail = new ObservableCollection<UdtIOColumnPatternDetail>(
                                                selectedDetail.Where(data => (data.COL_1_ID == typeof(UdtIOUchiwakeInf).Name
                                                || data.COL_1_ID == typeof(UdtIOUchiwakeDetail).Name
                                                || data.COL_1_ID == typeof(UdtIOUchiwakeTekiyo).Name
                                                || data.COL_1_ID == typeof(UdtIOUchiwakeDALRIVOBiko).Name) && data.COL_HIDDEN_FLG == false)
                                                .OrderBy(data => data.DISP_NO)
                                                .ToList()
                                                );
                // 棟コード(TB_DENDEN_MJ_USER_CODE_2)
                uchiwakeSelectedDetail.Where(x => x.COL_1_ID == "UdtIOUchiwakeInf" && x.COL_2_ID == "USER_CODE2_TXT").ToList().ForEach(x => x.COL_HEADER_NM = "棟コード");
                return;
            }

            // 内訳使用設定
            uchiwakeSelectedDetail = new ObservableCollection<UdtIOColumnPatternDetail>(
                                            selectedDetail.Where(data => (data.COL_1_ID == typeof(UdtIOUchiwakeInf).Name
                                            || data.COL_1_ID == typeof(UdtIOUchiwakeDetail).Name
                                            || data.COL_1_ID == typeof(UdtIOUchiwakeTekiyo).Name) && data.COL_HIDDEN_FLG == false)
                                            .OrderBy(data => data.DISP_NO)
                                            .ToList()
                                            );
        }

        /// <summary>
        /// 「明細使用設定」スプレッドの初期化情報を設定する。
        /// </summary>
        private void setMeisaiSelectedDetail()
        {
            // Under the CCT_ALRELIN option the line-item list also takes the UdtIOMeisaiDALRIVOBiko
            // group, and the USER_CODE2_TXT header is relabelled. The early return keeps the
            // general filter below from overwriting that list.
            if (((App)Application.Current).OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.CCT_ALRELIN)
            {
                // 明細使用設定
                meisaiSelectedDetail = new ObservableCollection<UdtIOColumnPatternDetail>(
                                                selectedDetail.Where(data => (data.COL_1_ID == typeof(UdtIOMeisaiInf).Name
                    || data.COL_1_ID == typeof(UdtIOMeisaiDetail).Name
                    || data.COL_1_ID == typeof(UdtIOMeisaiTekiyo).Name
                    || data.COL_1_ID == typeof(UdtMeisaiFuzokuDetail).Name
                    || data.COL_1_ID == typeof(UdtIOMeisaiDALRIVOBiko).Name) && data.COL_HIDDEN_FLG == false)
                                                .OrderBy(data => data.DISP_NO)
                                                .ToList()
                                                );
                // 棟コード(TB_HINMEI_MJ_USER_CODE_2)
                meisaiSelectedDetail.Where(x => x.COL_1_ID == "UdtIOMeisaiInf" && x.COL_2_ID == "USER_CODE2_TXT").ToList().ForEach(x => x.COL_HEADER_NM = "棟コード");
                return;
            }

            // 明細使用設定
            meisaiSelectedDetail = new ObservableCollection<UdtIOColumnPatternDetail>(
                                            selectedDetail.Where(data => (data.COL_1_ID == typeof(UdtIOMeisaiInf).Name
                || data.COL_1_ID == typeof(UdtIOMeisaiDetail).Name
                || data.COL_1_ID == typeof(UdtIOMeisaiTekiyo).Name
                || data.COL_1_ID == typeof(UdtMeisaiFuzokuDetail).Name) && data.COL_HIDDEN_FLG == false)
                                            .OrderBy(data => data.DISP_NO)
                                            .ToList()
                                            );
        }

        /// <summary>
        ///  「内訳列設定」スプレッドを再表示する。
        /// </summary>
        private async Task<bool> refreshSettingSpread(KSpreadGrid kSpread, ObservableCollection<UdtIOColumnPatternDetail> selectedDetail)
        {
            // スプレッドと入力内容の整合チェック
            string columnNo = await CommonLogic.ValidationCheck.CheckInconsistencySpreadInputAsync(this, kSpread);

            // A non-empty result names the first column whose input does not match the grid, as a
            // 1-based number. For example, "3" moves the cursor to column index 2 in the current
            // row. A value that is not numeric makes Convert.ToInt32 throw.
            if (string.IsNullOrEmpty(columnNo) == false)
            {
                // 列番のカーソル移動
                kSpread.ShowCell(kSpread.ActiveSheet.ActiveCell.RowIndex, Convert.ToInt32(columnNo) - 1);
                // Only the column changes here: the row stays the active row, so the user lands on
                // the bad cell in the row they were editing.
                kSpread.ActiveSheet.SetActiveCell(kSpread.ActiveSheet.ActiveCell.RowIndex, Convert.ToInt32(columnNo) - 1);
                // On this path nothing is saved and the grid is left as it was.
                return false;
            }

            //　引渡し情報確保
            kSpread.SaveObjData();
            //　フォーカス移動
            // (a grid not yet built, or of fewer than three columns, has no cell [0, 2] to move to)
            if (kSpread.ColumnCount > 2) { kSpread.ActiveSheet.ActiveCell = kSpread.ActiveSheet.Cells[0, 2]; }
            // Grids are matched by Name, so any grid other than uchiwakeSettingSpread is treated
            // as the meisai grid.
            if (kSpread.Name == uchiwakeSettingSpread.Name)
            {
                this.setUchiwakeSelectedDetail();
                // The grid is rebuilt only after SaveObjData, so grid edits are committed before
                // the list is rebuilt from selectedDetail: one column per detail, its one row the
                // check boxes (a bound list would make a row per detail instead).
                await this.SetOperatingSpread(kSpread, uchiwakeSelectedDetail);
            }
            else
            {
                // Same step for the meisai side: rebuild meisaiSelectedDetail from the just-saved
                // selectedDetail, then reload the grid from it.
                this.setMeisaiSelectedDetail();
                await this.SetOperatingSpread(kSpread, meisaiSelectedDetail);
            }
            // True tells the caller that the edits were saved and the grid was rebuilt.
            return true;
        }

        /// <summary>
        ///  「内訳表示列一覧」スプレッドの情報を設定する。
        /// </summary>
        private void setUchiwakeDispColumnDetail()
        {
            // Unlike the used lists, the display lists have no OrderBy, so their items keep the
            // order they have in selectedDetail and do not follow DISP_NO.
            if (((App)Application.Current).OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.CCT_ALRELIN)
            {
                // 内訳表示列一覧
                uchiwakeDispColumnDetail = new ObservableCollection<UdtIOColumnPatternDetail>(
                                                selectedDetail.Where(data => (data.COL_1_ID == typeof(UdtIOUchiwakeInf).Name
                                                        || data.COL_1_ID == typeof(UdtIOUchiwakeDetail).Name
                                                        || data.COL_1_ID == typeof(UdtIOUchiwakeTekiyo).Name
                                                        || data.COL_1_ID == typeof(UdtIOUchiwakeDALRIVOBiko).Name) && data.COL_HIDDEN_FLG == false && !keisanColNm.Contains(data.COL_2_ID) // 未在明細出力可能列
                                                        ).ToList()
                                                );
                // 棟コード(TB_DENDEN_MJ_USER_CODE_2)
                uchiwakeDispColumnDetail.Where(x => x.COL_1_ID == "UdtIOUchiwakeInf" && x.COL_2_ID == "USER_CODE2_TXT").ToList().ForEach(x => x.COL_HEADER_NM = "棟コード");
                // Returning here keeps the general filter below from replacing the list that
                // includes the UdtIOUchiwakeDALRIVOBiko group and the relabelled header.
                return;
            }

            // 内訳表示列一覧
            uchiwakeDispColumnDetail = new ObservableCollection<UdtIOColumnPatternDetail>(
                                                selectedDetail.Where(data => (data.COL_1_ID == typeof(UdtIOUchiwakeInf).Name
                                                        || data.COL_1_ID == typeof(UdtIOUchiwakeDetail).Name
                                                        || data.COL_1_ID == typeof(UdtIOUchiwakeTekiyo).Name) && data.COL_HIDDEN_FLG == false && !keisanColNm.Contains(data.COL_2_ID) // 未在明細出力可能列
                                                        ).ToList()
                                                );
        }

        /// <summary>
        ///  「明細表示列一覧」スプレッドの情報を設定する。
        /// </summary>
        private void setMeisaiDispColumnDetail()
        {
            // Same rule as the uchiwake display list: visible rows of the meisai groups,
            // UdtMeisaiFuzokuDetail included, minus the keisanColNm names, with
            // UdtIOMeisaiDALRIVOBiko added only under CCT_ALRELIN.
            if (((App)Application.Current).OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.CCT_ALRELIN)
            {
                // 明細表示列一覧
                meisaiDispColumnDetail = new ObservableCollection<UdtIOColumnPatternDetail>(
                                                selectedDetail.Where(data => (data.COL_1_ID == typeof(UdtIOMeisaiInf).Name
                                                        || data.COL_1_ID == typeof(UdtIOMeisaiDetail).Name
                                                        || data.COL_1_ID == typeof(UdtIOMeisaiTekiyo).Name
                                                        || data.COL_1_ID == typeof(UdtMeisaiFuzokuDetail).Name
                                                        || data.COL_1_ID == typeof(UdtIOMeisaiDALRIVOBiko).Name) && data.COL_HIDDEN_FLG == false && !keisanColNm.Contains(data.COL_2_ID) // 未在明細出力可能列
                                                        ).ToList()
                                                );
                // 棟コード(TB_HINMEI_MJ_USER_CODE_2)
                meisaiDispColumnDetail.Where(x => x.COL_1_ID == "UdtIOMeisaiInf" && x.COL_2_ID == "USER_CODE2_TXT").ToList().ForEach(x => x.COL_HEADER_NM = "棟コード");
                // Returning here keeps the general filter below from replacing this list. The two
                // total-info lists that follow have no option branch and no COL_HIDDEN_FLG test,
                // so a hidden keisanColNm column of the Inf group still appears there.
                return;
            }

            // 明細表示列一覧
            meisaiDispColumnDetail = new ObservableCollection<UdtIOColumnPatternDetail>(
                                                selectedDetail.Where(data => (data.COL_1_ID == typeof(UdtIOMeisaiInf).Name
                                                        || data.COL_1_ID == typeof(UdtIOMeisaiDetail).Name
                                                        || data.COL_1_ID == typeof(UdtIOMeisaiTekiyo).Name
                                                        || data.COL_1_ID == typeof(UdtMeisaiFuzokuDetail).Name) && data.COL_HIDDEN_FLG == false && !keisanColNm.Contains(data.COL_2_ID) // 未在明細出力可能列
                                                        ).ToList()
                                                );
        }

        /// <summary>
        ///  「内訳合計情報設定」スプレッドの情報を設定する。
        /// </summary>
        private void setUchiwakeCulcColumnInf()
        {
            // 内訳合計情報設定
            uchiwakeCulcColumnInfList = new ObservableCollection<UdtIOColumnPatternDetail>(
                                                selectedDetail.Where(A => A.COL_1_ID == typeof(UdtIOUchiwakeInf).Name
                                                            && keisanColNm.Contains(A.COL_2_ID) // 未在明細出力可能列
                                                        ).ToList()
                                                );
        }

        /// <summary>
        ///  「明細合計情報設定」スプレッドの情報を設定する。
        /// </summary>
        private void setMeisaiCulcColumnInf()
        {
            // 明細合計情報設定
            meisaiCulcColumnInfList = new ObservableCollection<UdtIOColumnPatternDetail>(
                                                selectedDetail.Where(A => A.COL_1_ID == typeof(UdtIOMeisaiInf).Name
                                                        && keisanColNm.Contains(A.COL_2_ID) // 未在明細出力可能列
                                                        ).ToList()
                                                );
        }
    }
}
