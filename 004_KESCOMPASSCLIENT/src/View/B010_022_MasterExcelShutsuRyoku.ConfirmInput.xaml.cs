/*
 * Drives the master-selection area of the Excel output window. The "select all" checkbox and the
 * 17 individual master checkboxes are kept in step by four event handlers that all funnel into
 * checkBoxSetting or set ChkBox_selectAll directly. confirm_Input checks that at least one master
 * is chosen and that each chosen master with a pull-down has a value. It returns an empty string
 * when the input passes, or the first problem's text when it fails. setExcelFileName supplies a
 * file name taken from the currently selected generation in Cmb_masterSedaiSentaku.
 */
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_CLIENT_CUSTOM;
using BRATEFEN;
using System;
using System.Linq;
using System.Windows;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// B010_022_MasterExcelShutsuRyoku.xaml の相互作用ロジック
    /// </summary>
    public partial class B010_022_MasterExcelShutsuRyoku : KXamRibbonWindow
    {
        /// <summary>
        /// マスタ選択処理
        /// </summary>
        /// <param name="checkedStatus">チェック／解除の状態</param>
        private void checkBoxSetting(bool checkedStatus)
        {
            // Writes the same value to the select-all box and to all 17 master boxes, so after a
            // call every box agrees with checkedStatus.
            ChkBox_selectAll.IsChecked = checkedStatus;
            ChkBox_BzMst.IsChecked = checkedStatus;
            ChkBox_TeiKakeMst.IsChecked = checkedStatus;
            ChkBox_GrpMeiTa.IsChecked = checkedStatus;
            ChkBox_BukenGaiMst.IsChecked = checkedStatus;
            ChkBox_GentaniMst.IsChecked = checkedStatus;
            ChkBox_YotoMst.IsChecked = checkedStatus;
            ChkBox_SekoMst.IsChecked = checkedStatus;
            ChkBox_YoSeKakeMst.IsChecked = checkedStatus;
            ChkBox_KosuShubetsu.IsChecked = checkedStatus;
            ChkBox_Shu_Ka_Sai_Moku_Mst.IsChecked = checkedStatus;
            ChkBox_TaniMst.IsChecked = checkedStatus;
            ChkBox_TaniHenkanMst.IsChecked = checkedStatus;
            ChkBox_RomuTnMst.IsChecked = checkedStatus;
            ChkBox_YakanKbn.IsChecked = checkedStatus;
            ChkBox_KingakuTaishogai.IsChecked = checkedStatus;

            ChkBox_IshikiShuyaku.IsChecked = checkedStatus;
            ChkBox_KaisoHasu.IsChecked = checkedStatus;
        }

        /// <summary>
        /// すべて選択のチェックボックスがチェック状態になったとき
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void changedToCheckedAll(object sender, RoutedEventArgs e)
        {
            // Ticking "select all" turns every master checkbox on.
            checkBoxSetting(true);
        }

        /// <summary>
        /// すべて選択のチェックボックスが未チェック状態になったとき
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void changedToUnCheckedAll(object sender, RoutedEventArgs e)
        {
            // Unticking "select all" turns every master checkbox off, so this must not run when
            // only one box is cleared; changedToUnchecked guards against that.
            checkBoxSetting(false);
        }

        /// <summary>
        /// 出力するマスタの選択チェックボックスがチェック状態になったとき
        /// </summary>
        private void changedToChecked(object sender, RoutedEventArgs e)
        {
            // IsChecked is bool?, so "== true" counts an indeterminate (null) box as not checked.
            // "Select all" is ticked only when all 17 individual boxes are checked; otherwise it
            // is left unchanged.
            if (ChkBox_BzMst.IsChecked == true
                && ChkBox_TeiKakeMst.IsChecked == true
                && ChkBox_GrpMeiTa.IsChecked == true
                && ChkBox_BukenGaiMst.IsChecked == true
                && ChkBox_GentaniMst.IsChecked == true
                && ChkBox_YotoMst.IsChecked == true
                && ChkBox_SekoMst.IsChecked == true
                && ChkBox_YoSeKakeMst.IsChecked == true
                && ChkBox_KosuShubetsu.IsChecked == true
                && ChkBox_Shu_Ka_Sai_Moku_Mst.IsChecked == true
                && ChkBox_TaniMst.IsChecked == true
                && ChkBox_TaniHenkanMst.IsChecked == true
                && ChkBox_RomuTnMst.IsChecked == true
                && ChkBox_YakanKbn.IsChecked == true
                && ChkBox_KingakuTaishogai.IsChecked == true
                && ChkBox_IshikiShuyaku.IsChecked == true
                && ChkBox_KaisoHasu.IsChecked == true)
            {
                ChkBox_selectAll.IsChecked = true;
            }
        }

        /// <summary>
        /// 出力するマスタの選択チェックボックスが未チェック状態になったとき
        /// </summary>
        private void changedToUnchecked(object sender, RoutedEventArgs e)
        {
            // The handler is detached first because setting "select all" to false would otherwise
            // raise Unchecked and run checkBoxSetting(false), clearing every box the user still
            // wants. Reattaching afterwards keeps the normal uncheck-all behaviour for later
            // clicks on "select all" itself.
            ChkBox_selectAll.Unchecked -= changedToUnCheckedAll;
            ChkBox_selectAll.IsChecked = false;
            ChkBox_selectAll.Unchecked += changedToUnCheckedAll;
        }

        /// <summary>
        /// 入力チェック
        /// </summary>
        private string confirm_Input()
        {
            // An empty string is the "input is valid" result; any non-empty return value is the
            // text describing the first failing item.
            string messageNo = string.Empty;
            // Every one of the 17 boxes being not-true (false or null) means nothing is chosen for
            // output, which is reported before any pull-down is examined.
            if (ChkBox_BzMst.IsChecked != true
                && ChkBox_TeiKakeMst.IsChecked != true
                && ChkBox_GrpMeiTa.IsChecked != true
                && ChkBox_BukenGaiMst.IsChecked != true
                && ChkBox_GentaniMst.IsChecked != true
                && ChkBox_YotoMst.IsChecked != true
                && ChkBox_SekoMst.IsChecked != true
                && ChkBox_YoSeKakeMst.IsChecked != true
                && ChkBox_KosuShubetsu.IsChecked != true
                && ChkBox_Shu_Ka_Sai_Moku_Mst.IsChecked != true
                && ChkBox_TaniMst.IsChecked != true
                && ChkBox_TaniHenkanMst.IsChecked != true
                && ChkBox_RomuTnMst.IsChecked != true
                && ChkBox_YakanKbn.IsChecked != true
                && ChkBox_KingakuTaishogai.IsChecked != true

                && ChkBox_KaisoHasu.IsChecked != true
                && ChkBox_IshikiShuyaku.IsChecked != true)
            {
                return NO_SELECTED_SHEET;
            }

            // マスタ部材
            if (ChkBox_BzMst.IsChecked == true)
            {
                // 樋種類コードの必須入力チェック
                if (Cmb_BzMst1.SelectedValue != null && Cmb_BzMst2.SelectedValue != null
                    && Cmb_BzMst3.SelectedValue != null && Cmb_BzMst4.SelectedValue != null
                    && Cmb_BzMst5.SelectedValue != null)
                {
                    messageNo = string.Empty;
                }
                else
                {
                    // The masters are checked in a fixed order and the method returns at the first
                    // failure. For example, if 部材 and 労務単価 are both ticked and only Cmb_BzMst3 is
                    // empty, TXT_BUZAI_MST is returned and the 労務単価 pull-down is never examined.
                    // This master needs all five pull-downs set.
                    return Display.TXT_BUZAI_MST;
                }
            }

            // 定掛率名称
            if (ChkBox_TeiKakeMst.IsChecked == true)
            {
                if (Cmb_TeiKakeMst.SelectedValue != null)
                {
                    messageNo = string.Empty;
                }
                else
                {
                    return Display.TXT_TEI_KAKERITSU_MEISHO;
                }
            }

            // グループtag
            if (ChkBox_GrpMeiTa.IsChecked == true)
            {
                if (Cmb_GrpMeiTa.SelectedValue != null)
                {
                    messageNo = string.Empty;
                }
                else
                {
                    return Display.TXT_GRP_MEI_TA;
                }
            }

            // 物件外分析
            if (ChkBox_BukenGaiMst.IsChecked == true)
            {
                if (Cmb_BukenGaiMst.SelectedValue != null)
                {
                    messageNo = string.Empty;
                }
                else
                {
                    // A missing 物件外分析 selection is accepted only when the application's OptionCode
                    // is IL_HOUSE; for any other option it is an error.
                    if (((App)Application.Current).OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.IL_HOUSE)
                    {
                        // IL・HOUSEの場合はスルーする
                        messageNo = string.Empty;
                    }
                    else
                    {
                        // The message text is built from a format string with the property caption
                        // from CaptionChangeUtility filled in, rather than returned as a fixed
                        // display text.
                        return string.Format(Display.TXT_BUKEN_GAIYO_BUNSEKI_MST, Utility.CaptionChangeUtility.PJ_BUKEN_txt_Buken);
                    }
                }
            }

            // 減耗
            if (ChkBox_GentaniMst.IsChecked == true)
            {
                if (Cmb_GentaniMst.SelectedValue != null)
                {
                    messageNo = string.Empty;
                }
                else
                {
                    return Display.TXT_GENTANI_MST;
                }
            }

            // 予定値/実績値分け掛け率
            if (ChkBox_YoSeKakeMst.IsChecked == true)
            {
                // 品名見積コードの必須入力チェック
                if (Cmb_YoSeKakeMst1.SelectedValue != null && Cmb_YoSeKakeMst2.SelectedValue != null)
                {
                    // This master requires both of its two pull-downs to be set; one alone fails
                    // the check.
                    messageNo = string.Empty;
                }
                else
                {
                    return Display.TXT_YOSE_BETSU_KAKE_MST;
                }
            }

            // 種別・科目・細目マスタ
            if (ChkBox_Shu_Ka_Sai_Moku_Mst.IsChecked == true)
            {
                if (Cmb_Shu_Ka_Sai_Moku_Mst.SelectedValue != null)
                {
                    messageNo = string.Empty;
                }
                else
                {
                    return Display.TXT_SHU_KA_SAI_MOKU_MST;
                }
            }

            // 労務単価
            if (ChkBox_RomuTnMst.IsChecked == true)
            {
                if (Cmb_RomuTnMst.SelectedValue != null)
                {
                    messageNo = string.Empty;
                }
                else
                {
                    return Display.TXT_ROMU_TN_MST;
                }
            }

            // 夜間区分一覧
            if (ChkBox_YakanKbn.IsChecked == true)
            {
                if (Cmb_YakanKbn.SelectedValue != null)
                {
                    messageNo = string.Empty;
                }
                else
                {
                    return Display.TXT_YAKAN_KBN_LIST;
                }
            }

            // 金額対象外一覧
            if (ChkBox_KingakuTaishogai.IsChecked == true)
            {
                if (Cmb_KingakuTaishogai.SelectedValue != null)
                {
                    messageNo = string.Empty;
                }
                else
                {
                    return Display.TXT_KG_TAISHOGAI_LIST;
                }
            }

            // 維持修繕区分一覧
            if (ChkBox_IshikiShuyaku.IsChecked == true)
            {
                if (Cmb_IshikiShuyaku.SelectedValue != null)
                {
                    messageNo = string.Empty;
                }
                else
                {
                    return Display.TXT_ISHIKISHUYAKU_LIST;
                }
            }

            // 階層端数 follows the same single-pull-down rule as the masters above it.
            if (ChkBox_KaisoHasu.IsChecked == true)
            {
                if (Cmb_KaisoHasu.SelectedValue != null)
                {
                    messageNo = string.Empty;
                }
                else
                {
                    return Display.TXT_KAISO_HASU_MST;
                }
            }

            // 未プルダウンマスタ
            if (ChkBox_YotoMst.IsChecked == true || ChkBox_SekoMst.IsChecked == true || ChkBox_KosuShubetsu.IsChecked == true
                || ChkBox_TaniMst.IsChecked == true || ChkBox_TaniHenkanMst.IsChecked == true)
            {
                // 用途, 施工, 工数種別, 単位 and 単位変換 have no pull-down to validate, so ticking them adds no
                // requirement.
                messageNo = string.Empty;

                return messageNo;
            }

            // どのマスタにも合致しないものを返す
            return messageNo;
        }

        // DATA_EXCEL_SHUTSURYOKU.xlsxが存在しないと処理が進まないため、無理やりファイル名だけ決定するために作成したメソッド
        /// <summary>
        /// excel出力時のファイル名
        /// </summary>
        /// <returns>ファイル名</returns>
        private string setExcelFileName(bool isDefaultFileName)
        {
            string fileName = string.Empty;

            UdtMstSedaiKanri dataSedaiKanri = null;

            // When isDefaultFileName is false the method returns an empty string.
            if (isDefaultFileName)
            {
                // 現在選択中の世代管理名称を取得
                dataSedaiKanri = (UdtMstSedaiKanri)Cmb_masterSedaiSentaku.SelectedItem;
                // The default file name is the generation name (SEDAI_KANRI_NM) of the item
                // selected in the generation combo box. The cast expects that combo's items to be
                // UdtMstSedaiKanri objects.
                fileName = dataSedaiKanri.SEDAI_KANRI_NM;
            }

            return fileName;
        }
    }
}
