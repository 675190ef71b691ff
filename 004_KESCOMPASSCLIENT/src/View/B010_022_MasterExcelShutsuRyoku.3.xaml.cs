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
            // Select-all is written as well, so it always matches the state pushed to the
            // individual boxes.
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
            checkBoxSetting(true);
        }

        /// <summary>
        /// すべて選択のチェックボックスが未チェック状態になったとき
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void changedToUnCheckedAll(object sender, RoutedEventArgs e)
        {
            checkBoxSetting(false);
        }

        /// <summary>
        /// 出力するマスタの選択チェックボックスがチェック状態になったとき
        /// </summary>
        private void changedToChecked(object sender, RoutedEventArgs e)
        {
            if (ChkBox_BzMst.IsChecked == true
                && ChkBox_TeiKakeMst.IsChecked == true
                && ChkBox_GrpMeiTa.IsChecked == true
                && ChkBox_BukenGaiMst.IsChecked == true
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
                // Ticking select-all raises changedToCheckedAll, which sets every box to true
                // again. All of them are already ticked here, so nothing visible changes.
                ChkBox_selectAll.IsChecked = true;
            }
        }

        /// <summary>
        /// 出力するマスタの選択チェックボックスが未チェック状態になったとき
        /// </summary>
        private void changedToUnchecked(object sender, RoutedEventArgs e)
        {
            // Detach the select-all Unchecked handler before clearing the box. Otherwise
            // changedToUnCheckedAll would run and clear every other table box when the user
            // unticks only one.
            ChkBox_selectAll.Unchecked -= changedToUnCheckedAll;
            ChkBox_selectAll.IsChecked = false;
            // Reattach right away so that unticking select-all by hand still clears every table.
            ChkBox_selectAll.Unchecked += changedToUnCheckedAll;
        }

        /// <summary>
        /// 入力チェック
        /// </summary>
        private string confirm_Input()
        {
            // An empty string means the input is valid. Any other return value is the message or
            // caption for the first table that fails.
            string messageNo = string.Empty;
            // This test runs before the per-table checks, so having nothing selected is reported
            // ahead of any missing option.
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
                    // Checks run in a fixed order and stop at the first failure, so only one table
                    // is reported per attempt.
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
                    // Under the IL_HOUSE option code, this table may be exported with no option
                    // chosen.
                    if (((App)Application.Current).OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.IL_HOUSE)
                    {
                        // IL・HOUSEの場合はスルーする
                        messageNo = string.Empty;
                    }
                    else
                    {
                        // The message is formatted with the project-specific caption, so its
                        // wording follows the current caption setting.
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
                // These tables have no option combo box, so ticking them needs no further input.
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
            // Stays empty unless the default-name path is taken.
            string fileName = string.Empty;

            UdtMstSedaiKanri dataSedaiKanri = null;

            // A name is taken from the generation combo only when the selected generation matched
            // the system default. In every other case an empty name is returned.
            if (isDefaultFileName)
            {
                // 現在選択中の世代管理名称を取得
                dataSedaiKanri = (UdtMstSedaiKanri)Cmb_masterSedaiSentaku.SelectedItem;
                // SelectedItem is cast and dereferenced with no null test, so a generation must be
                // selected before this runs.
                fileName = dataSedaiKanri.SEDAI_KANRI_NM;
            }

            return fileName;
        }

        /// <summary>
        /// マスタデータ取得処理
        /// </summary>
        /// <returns></returns>
        private async System.Threading.Tasks.Task<bool> getMasterData()
        {
            // サービス DC
            var servicedcMmMaster = new B010_022DC();

            var reqparams = servicedcMmMaster.GetReqParameter();
            // 画面条件
            var setuzokugumistatus = ChkBox_BzMst.IsChecked.Value ? 1 : 0;
            var settokuryomasterstatus = ChkBox_TeiKakeMst.IsChecked.Value ? 1 : 0;
            var setgroupmaststatus = ChkBox_GrpMeiTa.IsChecked.Value ? 1 : 0;
            var setDet_itemstatus = ChkBox_BukenGaiMst.IsChecked.Value ? 1 : 0;
            var setyotomaststatus = ChkBox_YotoMst.IsChecked.Value ? 1 : 0;
            var setnestsettingmststatus = ChkBox_SekoMst.IsChecked.Value ? 1 : 0;
            var setsecondarymaterialstatus = ChkBox_YoSeKakeMst.IsChecked.Value ? 1 : 0;
            var setsuryoshubetsustatus = ChkBox_KosuShubetsu.IsChecked.Value ? 1 : 0;
            var setshu_ka_sai_moku_mststatus = ChkBox_Shu_Ka_Sai_Moku_Mst.IsChecked.Value ? 1 : 0;
            var settaniststatus = ChkBox_TaniMst.IsChecked.Value ? 1 : 0;
            var settanihenkanstatus = ChkBox_TaniHenkanMst.IsChecked.Value ? 1 : 0;
            var setgentanistatus = ChkBox_GentaniMst.IsChecked.Value ? 1 : 0;
            var setromutanstatus = ChkBox_RomuTnMst.IsChecked.Value ? 1 : 0;
            var setyakanstatus = ChkBox_YakanKbn.IsChecked.Value ? 1 : 0;
            var setkingakustatus = ChkBox_KingakuTaishogai.IsChecked.Value ? 1 : 0;
            var setishikishuyakustatus = ChkBox_IshikiShuyaku.IsChecked.Value ? 1 : 0;
            var dcKaisoStatus = ChkBox_KaisoHasu.IsChecked.Value ? 1 : 0;

            // 世代管理
            var settingmst = string.IsNullOrEmpty(Convert.ToString(Cmb_masterSedaiSentaku.SelectedValue)) ? 0 : Int32.Parse(Convert.ToString(Cmb_masterSedaiSentaku.SelectedValue));

            // 樋種類コード
            var setpipekind1 = string.IsNullOrWhiteSpace(Convert.ToString(Cmb_BzMst1.SelectedValue)) ? string.Empty : Convert.ToString(Cmb_BzMst1.SelectedValue);
            var setpipekind2 = string.IsNullOrWhiteSpace(Convert.ToString(Cmb_BzMst2.SelectedValue)) ? string.Empty : Convert.ToString(Cmb_BzMst2.SelectedValue);
            var setpipekind3 = string.IsNullOrWhiteSpace(Convert.ToString(Cmb_BzMst3.SelectedValue)) ? string.Empty : Convert.ToString(Cmb_BzMst3.SelectedValue);
            var setpipekind4 = string.IsNullOrWhiteSpace(Convert.ToString(Cmb_BzMst4.SelectedValue)) ? string.Empty : Convert.ToString(Cmb_BzMst4.SelectedValue);
            var setpipekind5 = string.IsNullOrWhiteSpace(Convert.ToString(Cmb_BzMst5.SelectedValue)) ? string.Empty : Convert.ToString(Cmb_BzMst5.SelectedValue);

            // 品名見積コード
            var setcostcode1 = string.IsNullOrWhiteSpace(Convert.ToString(Cmb_YoSeKakeMst1.SelectedValue)) ? string.Empty : Convert.ToString(Cmb_YoSeKakeMst1.SelectedValue);
            var setcostcode2 = string.IsNullOrWhiteSpace(Convert.ToString(Cmb_YoSeKakeMst2.SelectedValue)) ? string.Empty : Convert.ToString(Cmb_YoSeKakeMst2.SelectedValue);

            // 種・科・細目
            var dcShubetsu = string.IsNullOrWhiteSpace(Convert.ToString(Cmb_Shu_Ka_Sai_Moku_Mst.SelectedValue)) ? "ALL" : Convert.ToString(Cmb_Shu_Ka_Sai_Moku_Mst.SelectedValue);

            // Set only for this part of building the request. It is overwritten further down
            // before the request is sent.
            reqparams.ExcelOutputType = "ShuKaSaiMoku";
            // "（すべて）" is the combo's "all" entry. It sets MasterKbn to 1, and any other value sets
            // it to 0.
            reqparams.MasterKbn = Convert.ToString(Cmb_Shu_Ka_Sai_Moku_Mst.SelectedValue) == "（すべて）" ? 1 : 0;

            // Sends "ALL" for the all entry. Otherwise the selected value, or the "ALL" fallback,
            // is sent as is.
            reqparams.ValueStr1 = Convert.ToString(Cmb_Shu_Ka_Sai_Moku_Mst.SelectedValue) == "（すべて）" ? "ALL" : dcShubetsu;

            // ValueStr2 is filled only for a concrete selection. For none or "all" it keeps
            // whatever GetReqParameter returned.
            if (Cmb_Shu_Ka_Sai_Moku_Mst.SelectedValue != null && Convert.ToString(Cmb_Shu_Ka_Sai_Moku_Mst.SelectedValue) != "（すべて）")
            {
                // Everything before the last underscore is kept. Example: "A_B_C" gives "A_B", and
                // "10_3" gives "10".
                int shubetsuLastUnderScoreIndex = dcShubetsu.LastIndexOf("_");
                reqparams.ValueStr2 = dcShubetsu.Substring(0, shubetsuLastUnderScoreIndex);
            }

            // 画面項目(ExcelOutputType ="status")
            reqparams.T_KJ_BM = setuzokugumistatus;
            reqparams.T_TEI_KAKE = settokuryomasterstatus;
            reqparams.TBL_GROUPMST = setgroupmaststatus;
            reqparams.Det_item = setDet_itemstatus;
            reqparams.MM_YOTO = setyotomaststatus;
            reqparams.SEKO_SETTING = setnestsettingmststatus;
            reqparams.HINMEI_KAKE = setsecondarymaterialstatus;
            reqparams.K_SURYO_SHUBETSU = setsuryoshubetsustatus;
            reqparams.SHUKASAI = setshu_ka_sai_moku_mststatus;
            reqparams.K_TANI = settaniststatus;
            reqparams.K_TANI_KANSAN = settanihenkanstatus;
            reqparams.TBL_GENTANI = setgentanistatus;

            reqparams.ROMU_TN = setromutanstatus;
            reqparams.YAKAN_KBN = setyakanstatus;
            reqparams.KINGAKU_TAISHOGAI = setkingakustatus;
            reqparams.ISHIKI_SHUYAKU = setishikishuyakustatus;


            // 対象世代管理名称ID
            reqparams.SedaiKanriNmId = settingmst;

            reqparams.KAISO_HASU = dcKaisoStatus;

            //樋種類コード
            if (
                    string.IsNullOrEmpty(reqparams.ValueStr1)
                    && string.IsNullOrEmpty(reqparams.ValueStr2)
                    && string.IsNullOrEmpty(reqparams.ValueStr3)
                    && string.IsNullOrEmpty(reqparams.ValueStr4)
                    && string.IsNullOrEmpty(reqparams.ValueStr5)
             )
            {

                reqparams.P_HIGAIKIND1 = setpipekind1;
                reqparams.P_HIGAIKIND2 = setpipekind2;
                reqparams.P_HIGAIKIND3 = setpipekind3;
                reqparams.P_HIGAIKIND4 = setpipekind4;
                reqparams.P_HIGAIKIND5 = setpipekind5;

            }
            else
            {
                reqparams.P_HIGAIKIND1 = reqparams.ValueStr1;
                reqparams.P_HIGAIKIND2 = reqparams.ValueStr2;
                reqparams.P_HIGAIKIND3 = reqparams.ValueStr3;
                reqparams.P_HIGAIKIND4 = reqparams.ValueStr4;
                reqparams.P_HIGAIKIND5 = reqparams.ValueStr5;

            }

            //品名見積コード
            reqparams.P_COSTCODE1 = setcostcode1;
            reqparams.P_COSTCODE2 = setcostcode2;

            // ExcelOutputTypeを上書き
            reqparams.ExcelOutputType = "Yotoidou";

            // 移動表ID
            reqparams.IdoId = 0;

            // The call depends on the whole request being filled in first. Every assignment above
            // must stay before it.
            var masterTable = await servicedcMmMaster.B010_022GetMasterDataAsync(App.loginInfo.PjId, reqparams);

            // Stored on the instance because fileOutput and the Excel builder read it after this
            // method returns.
            this.masterTable = masterTable;
            // Reset on every call so a flag from an earlier generation cannot carry over.
            this.settingMstFlag = false;

            // 選択した世代管理がシステムデフォルトの場合と同じかを判定するフラグ
            var result = false;

            // Only the first row is read. With no column or no rows the result stays false and
            // settingMstFlag stays false.
            if (masterTable.Columns.Contains("DEFAULT_FLG"))
            {
                // データがない場合、画面の主入力部を制御
                if (masterTable.Rows.Count > 0)
                {
                    // The cell is unboxed straight to int, so the column has to hold Int32 values.
                    // Any other type would throw InvalidCastException.
                    if (((int)masterTable.Rows[0]["DEFAULT_FLG"]) == 1)
                    {
                        // 世代管理がシステムデフォルトかを判定
                        result = true;
                    }

                    if (masterTable.Columns.Contains("SEDAI_KANRI_SETTING_FLG"))
                    {
                        // Checked only when DEFAULT_FLG exists and rows are present, and it is
                        // evaluated whether or not the generation is the default.
                        if ((int)masterTable.Rows[0]["SEDAI_KANRI_SETTING_FLG"] == 1)
                        {
                            // 世代管理過去分かを判定
                            this.settingMstFlag = true;
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// excel出力処理
        /// </summary>
        /// <returns></returns>
        private async System.Threading.Tasks.Task<bool> fileOutput()
        {
            // Must run first: it fills masterTable and decides whether the default file name is
            // used.
            var isDefaultSedai = await getMasterData();

            // マスタ
            string templateDirectory = Utility.ConstantUtilityClass.GetTemplateDirectoryName();

            // 次回起動時に表示するディレクトリ名
            saveDirectory = BRATEFEN.Common.GetPath.getAppPath(Utility.ConstantUtilityClass.GetSaveExcelDirectoryName());

            // 世代管理によるExcelファイル名変更対応
            string outFileName = setExcelFileName(isDefaultSedai);

            // Passed by ref below, so os_comment_confirm can replace it.
            string renderTemplateFile = CT_FILENAME_FORMAT;

            Common.ExcelDataType exceldata;
            exceldata = new Common.ExcelDataType();
            exceldata.TEMPLATE_DIR = templateDirectory;
            // Temporary value. It is overwritten once os_comment_confirm has had the chance to
            // change the template name.
            exceldata.TEMPLATE_FILE = Utility.ConstantUtilityClass.GetExcelFileMstTempName();

            exceldata.TEMPLATE_SHEET = YKAN_SHEETNAME;
            exceldata.OUTPUT_FILE_NAME = outFileName;
            // Must run before the template file is assigned, because it may rewrite
            // renderTemplateFile through the ref parameter.
            exceldata.EXCEL_SHEETNAME = os_comment_confirm(exceldata, masterTable, ref renderTemplateFile);
            exceldata.TEMPLATE_FILE = renderTemplateFile;

            // Uses the same prefix rule as the request, everything before the last underscore, so
            // the file name and the data agree.
            if (Cmb_Shu_Ka_Sai_Moku_Mst.SelectedValue != null && Convert.ToString(Cmb_Shu_Ka_Sai_Moku_Mst.SelectedValue) != "（すべて）")
            {
                int shubetsuLastUnderScoreIndex = Convert.ToString(Cmb_Shu_Ka_Sai_Moku_Mst.SelectedValue).LastIndexOf("_");
                string shubetsu = Convert.ToString(Cmb_Shu_Ka_Sai_Moku_Mst.SelectedValue).Substring(0,shubetsuLastUnderScoreIndex);
                
                // Appends a line break and the prefix to the base name. Example: base "X" with
                // selection "A_B_C" gives "X", a line break, then "A_B".
                exceldata.OUTPUT_FILE_NAME = outFileName + _CRLF + shubetsu;
            }


            // The result returned to the caller is whatever CommonProcess.ExcelCreator reports.
            return CommonProcess.ExcelCreator(exceldata, masterTable);
        }
    }
}
