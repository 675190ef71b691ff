/*
 * Handles the OK button of the import detail window. It checks the row and column settings, then
 * either passes an UdtExcelKakoInfo to the owner window or runs one of five mode branches while a
 * progress window is shown. Each branch starts a fresh work list, reads the file into it, and runs
 * its flag, parent-child, rounding and unit price steps in a fixed order. It may then set
 * flgReCalc and registers the data. After each read, judgeReadResult uses importResult and
 * importErrorList, which are reset before the switch, to decide whether to go on, and shows the
 * error list when needed. setKeiKbnDic rebuilds keiLevelDictionary from twenty kei level settings
 * before the COMPASSV3, KAISO and REUPTAKE reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using SYMETEC_COMMON_LIB.Utility;
using System.Windows.Input;
using K_ESCOMPASS_CLIENT.Model;
using BRATEFEN;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using System.Data;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using IG_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class D040_010_ExcelImportDetail : KXamRibbonWindow, ID000_FileImporter
    {
        #region "ボタン押下"

        /// <summary>
        /// OKボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ok_Click(object sender, RoutedEventArgs e)
        {
            // 明朝体1区画（錠剤等）入力API
            if (mode == MODE.SETSUBI)
            {
                //  文字列量チェック
                var daiIchiKaiso = this.inputDaiIchiKaiso.Text;
                // For SETSUBI only, CommonUtility.CheckStrLenB measures inputDaiIchiKaiso against
                // BYTE_COUNT_MEISHO_JOGEDAN, and a negative return counts as too long. Answering
                // Yes lets the import go on with the long text.
                if (CommonUtility.CheckStrLenB(daiIchiKaiso, BYTE_COUNT_MEISHO_JOGEDAN) < 0)
                {
                    // 文字数オーバーの場合はユーザに確認
                    var ret = MessageBox.Show(Message.QD040_006, Display.DLG_INPUT_CHECK, MessageBoxButton.YesNo, MessageBoxImage.Question);
                    // Answering No puts focus back on the field and stops before any setting check
                    // or file read.
                    if (ret == MessageBoxResult.No)
                    {
                        // 明朝体1区画（錠剤等）
                        this.inputDaiIchiKaiso.Focus();
                        return;
                    }
                }
            }


            // チェック
            if (!this.checkGyoSetei())
            {
                // Row settings are checked before column settings. If either check fails, the
                // click ends with nothing read and without closing this window.
                return;
            }
            if (!this.checkRetsuSetei())
            {
                return;
            }

            // 取込
            if (mode == MODE.EXCEL_KAKO)
            {
                // EXCEL加工ならば
                var info = new UdtExcelKakoInfo()
                {
                    SELECT_FILE_INFO = this.selectFileInfo,                             // ファイル情報
                    DOWNLOAD_FILE_PATH = this.torikomiSetei.DIRECTORY_PATH,             // ダウンロードファイルパス
                    SELECT_SHEET_LIST = this.getTargetSheetList(),                      // 選択シートリスト
                    SELECT_COLUMN_LIST = this.makeTargetColumnListExcelKako(),          // 選択列リスト
                    SELECT_COLUMN_KAISO_LIST = this.makeTargetColumnListExcelKakokaiso(), // 選択列リスト
                    START_ROW = this.selectedExcelTorikomiSetei.MEISAI_KAISHI_GYO,      // 開始行
                    MEISHO_MOJISU_KBN = meishoMojisuKubun,                              // 明照体区画
                    TEKIYO_MOJISU_KBN = tekiyoMojisuKubun                               // 摘要文字数
                };

                // EXCEL_KAKO opens no progress window and reads nothing here. It puts the sheet,
                // column and start row choices into info, hides this window, hands info to the
                // owner with DialogResult.OK, then closes. ParamDelivary is bound late through
                // dynamic, so an owner without a matching method fails only at run time with a
                // binder exception.
                this.Hide();
                ((dynamic)this.Owner).ParamDelivary(info, System.Windows.Forms.DialogResult.OK); // X060_011_ExcelKakoShori or its New
                this.Close();
            }
            else
            {
                // 取り込みを実行する前にprogressWindowを表示して、走査前・走査後の値の進捗を更新
                Z090_010_ProgressWindow progress = new Z090_010_ProgressWindow(this.Title);
                // REUPTAKE leaves the progress window without an owner and centers it on the
                // screen. Every other mode makes this window its owner. judgeReadResult makes the
                // same split for the error list.
                if (mode != MODE.REUPTAKE)
                {
                    progress.Owner = this;
                }
                else
                {
                    progress.WindowStartupLocation = WindowStartupLocation.CenterScreen;

                }

                // The finally block runs on every exit, including the early returns inside the
                // switch and any exception. It closes the progress window, resets the cursor and
                // re-enables this window.
                try
                {
                    // The wait cursor and IsEnabled = false block further input while the import
                    // runs synchronously inside this click handler.
                    Mouse.OverrideCursor = Cursors.Wait;
                    this.IsEnabled = false;

                    progress.Show();


                    // These two fields are reset so that judgeReadResult judges only this run.
                    // Otherwise a WARNING or ERR result left from an earlier click would still be
                    // in importResult.
                    this.importErrorList = new List<VmImportErrorList>();
                    this.importResult = Model.D000_FileImportCommon.IMPORT_RESULT.SUCCESS;
                    switch (mode)
                    {
                        case MODE.NORMAL: // 主出来高限定
                                          // 建設機械積算機能限定
                        case MODE.KENCHIKU_SEKISAN:
                            {
                                // 積上げ設定についてExcelデータを取得
                                this.workForImport = new List<DObjExcelFileWork>();
                                // NORMAL and KENCHIKU_SEKISAN share this branch. A fresh
                                // workForImport is created first, so rows from an earlier run are
                                // dropped, and then getExcelData(true) fills it.
                                bool readResult = this.getExcelData(true);

                                // On false the branch returns. The finally block still runs, and
                                // DialogResult is set only if judgeReadResult set it.
                                if (!judgeReadResult(readResult, progress))
                                {
                                    return;
                                }

                                // These three steps run in this order on workForImport, before the
                                // filter below that reads Uchiwake_Meisai and
                                // Kari_Oya_Uchiwake_No.
                                this.setUchiwakeMeisaiAttribute();    //内訳、明細フラグをセット
                                this.setParentChildrenReference();    //親子間の参照情報設定
                                this.setTanka();                      //単価入力設定

                                // Selects the rows whose Uchiwake_Meisai is 0 and that have no
                                // Kari_Oya_Uchiwake_No value. Only those rows go to
                                // checkKingakuIchiUchiwake.
                                var listGaisuUchiwake = this.workForImport.Where(item => item.Uchiwake_Meisai == 0 && !item.Kari_Oya_Uchiwake_No.HasValue).ToArray();
                                // When the check fails, the user is asked with QD000_008. Yes sets
                                // flgReCalc. No leaves flgReCalc at whatever value it already had,
                                // because nothing in this method sets it to false.
                                if (!checkKingakuIchiUchiwake(listGaisuUchiwake))
                                {
                                    var ret = System.Windows.MessageBox.Show(Message.QD000_008, Display.DLG_QUESTION, MessageBoxButton.YesNo, MessageBoxImage.Question);
                                    if (ret == MessageBoxResult.Yes)
                                    {
                                        this.flgReCalc = true;
                                    }
                                }

                                // ファイル情報を登録
                                this.setDataUchiwake();

                                // 自販Narrowの機能を利用する場合
                                if (((App)Application.Current).SystemType == 1
                                    && ((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.SHIHANKI_FUNC_NARROW)
                                {
                                    // The unit conversion runs after registration and only when
                                    // SystemType is 1 and OptionCode is SHIHANKI_FUNC_NARROW. The
                                    // same condition guards the conversion in the COMPASSV3, KAISO
                                    // and REUPTAKE branches.
                                    this.setTaniNarrowConvert();
                                }
                                break;
                            }
                        // Compass3取り込み限定機能
                        case MODE.COMPASSV3:
                            {

                                //keiLevelDictionary　に経カテゴリと経レベルのデータを格納する
                                this.keiLevelDictionary = new Dictionary<string, int?>();
                                // keiLevelDictionary is rebuilt from selectedExcelTorikomiSetei
                                // before the read. This call throws if two settings give the same
                                // key (see addKeiKbnPair).
                                setKeiKbnDic(keiLevelDictionary, this.selectedExcelTorikomiSetei);

                                // cp3FileWorkに関するデータを格納する
                                this.cp3FileWork = new List<DObjCp3ExcelFileWork>();
                                bool readResult = this.getCP3ExcelData();

                                if (!judgeReadResult(readResult, progress))
                                {
                                    return;
                                }

                                // COMPASSV3 works on cp3FileWork. Unlike NORMAL, it runs
                                // doMarumeTankaKingaku between the flag step and setTankaCp3, and
                                // it calls no parent-child step here.
                                this.setUchiwakeMeisaiAttributeCp3();    //内訳、明細フラグをセット
                                this.doMarumeTankaKingaku();             //丸め単価金額
                                this.setTankaCp3(this.mode);             //単価入力設定

                                // Uses the same selection and question as the NORMAL branch,
                                // applied to cp3FileWork through UchiwakeMeisai and OyaUchiwakeNo.
                                var listGaisuUchiwake = this.cp3FileWork.Where(item => item.UchiwakeMeisai == 0 && !item.OyaUchiwakeNo.HasValue).ToArray();
                                if (!checkKingakuIchiUchiwakeCp3(listGaisuUchiwake))
                                {
                                    // Confirm
                                    var ret = System.Windows.MessageBox.Show(Message.QD000_008, Display.DLG_QUESTION, MessageBoxButton.YesNo, MessageBoxImage.Question);
                                    if (ret == MessageBoxResult.Yes)
                                    {
                                        this.flgReCalc = true;
                                    }
                                }

                                // ファイル情報を登録
                                this.setDataUchiwakeCp3();  //データの登録

                                // 自販Narrowの機能を利用する場合
                                if (((App)Application.Current).SystemType == 1
                                    && ((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.SHIHANKI_FUNC_NARROW)
                                {
                                    this.setTaniNarrowConvertCp3();
                                }

                                break;
                            }
                        // 改装改修工事見積書限定機能
                        case MODE.KAISO:


                            //keiLevelDictionary　に経カテゴリと経レベルのデータを格納する
                            this.keiLevelDictionary = new Dictionary<string, int?>();
                            setKeiKbnDic(keiLevelDictionary, this.selectedExcelTorikomiSetei);

                            // cp3FileWorkに関するデータを格納する
                            this.cp3FileWork = new List<DObjCp3ExcelFileWork>();
                            // This case has no braces, so its locals are in the switch block's
                            // scope and need names distinct from the other cases. KAISO shares
                            // cp3FileWork, doMarumeTankaKingaku, setTankaCp3 and the amount check
                            // with COMPASSV3. isFileCSV chooses between the CSV reader and the
                            // Excel reader.
                            var readResultKaiso = false;

                            // 取込対象ファイル改修データのEXCELデータ読み込みかCSVデータ読み込みか
                            if (!isFileCSV)
                            {
                                // 取込対象ファイルがExcelの場合
                                readResultKaiso = this.getExcelKaisoData();
                            }
                            else
                            {
                                // 取込対象ファイルがCSVの場合
                                readResultKaiso = this.getCSVKaisoData();
                            }


                            // Failure handling after the read is the same whichever of the two
                            // readers ran.
                            if (!judgeReadResult(readResultKaiso, progress))
                            {
                                return;
                            }

                            this.setUchiwakeMeisaiAttributeKaiso();    //内訳、明細フラグをセット
                            this.doMarumeTankaKingaku();               //丸め単価金額
                            this.setTankaCp3(this.mode);               //単価入力設

                            var listGaisuUchiwakeKaiso = this.cp3FileWork.Where(item => item.UchiwakeMeisai == 0 && !item.OyaUchiwakeNo.HasValue).ToArray();


                            if (!checkKingakuIchiUchiwakeCp3(listGaisuUchiwakeKaiso))
                            {
                                // Confirm
                                var ret = System.Windows.MessageBox.Show(Message.QD000_008, Display.DLG_QUESTION, MessageBoxButton.YesNo, MessageBoxImage.Question);
                                if (ret == MessageBoxResult.Yes)
                                {
                                    this.flgReCalc = true;
                                }
                            }

                            // ファイル情報を登録
                            this.setDataUchiwakeKaiso();  //データの登録

                            // 自販Narrowの機能を利用する場合
                            if (((App)Application.Current).SystemType == 1
                                && ((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.SHIHANKI_FUNC_NARROW)
                            {
                                this.setTaniNarrowConvertKaiso();
                            }

                            break;
                        // 設備資料限定機能
                        case MODE.SETSUBI:
                            {
                                // SETSUBI has no amount check and no question. It reads into
                                // setsubiFileWork, runs editRecord, links parents and children,
                                // sets flgReCalc and registers.
                                this.setsubiFileWork = new List<DObjSetsubiExcelFileWork>();

                                // 積上げ設定についてExcelデータを取得
                                bool readResult = this.getSetsubiExcelData();
                                if (!judgeReadResult(readResult, progress))
                                {
                                    return;
                                }
                                // 明朝体スタイルの編集
                                editRecord();

                                // 親子関係取得
                                if (!this.setParentChildrenReferenceSetsubi())
                                {
                                    // If linking fails, the progress window is hidden and left for
                                    // the finally block to close, and the wait cursor is cleared.
                                    // Then the error list is shown modally without setting this
                                    // window as its owner.
                                    progress.Hide();
                                    Mouse.OverrideCursor = null;

                                    var window = new D000_002_ErrorListWindow(importErrorList, importResult, mode == MODE.REUPTAKE);
                                    window.ShowDialog();
                                    // Returns without setting DialogResult, so this window stays
                                    // open after the error list is closed.
                                    return;
                                }

                                var outiuwake = this.setsubiFileWork.Where(item => item.UchiwakeMeisai == 0 && !item.OyaUchiwakeNo.HasValue).ToArray();

                                // flgReCalc is set without asking, unlike the NORMAL, COMPASSV3
                                // and KAISO branches.
                                this.flgReCalc = true;

                                // 登録処理　
                                this.setDataUchiwakeSetsubi();
                                break;
                            }
                        // CP3限定機能
                        case MODE.REUPTAKE:
                            {


                                //keiLevelDictionary　に経カテゴリと経レベルのデータを格納する
                                this.keiLevelDictionary = new Dictionary<string, int?>();
                                setKeiKbnDic(keiLevelDictionary, this.selectedExcelTorikomiSetei);

                                // reuptakeExcelFileWorkに関するデータを格納する
                                this.reuptakeExcelFileWork = new List<DObjReuptakeExcelFileWork>();
                                var readResultReuptake = false;
                                // REUPTAKE reads through getExcelReuptakeData into
                                // reuptakeExcelFileWork and then uses its own flag, rounding and
                                // unit price steps.
                                readResultReuptake = this.getExcelReuptakeData();

                                if (!judgeReadResult(readResultReuptake, progress))
                                {
                                    return;
                                }

                                this.setUchiwakeMeisaiAttributeReuptake();    //内訳、明細フラグをセット
                                this.doMarumeTankaKingakuReuptake();          //丸め単価金額
                                this.setTankaReuptake();                      //単価入力設定

                                var listGaisuUcuwake = this.reuptakeExcelFileWork.Where(item => item.UchiwakeMeisai == 0 && !item.OyaUchiwakeNo.HasValue).ToArray();

                                // As in SETSUBI, flgReCalc is set without any amount check or
                                // question.
                                this.flgReCalc = true;

                                // ファイル情報を登録
                                this.setDataUchiwakeReuptake();  //データの登録

                                // 自販Narrowの機能を利用する場合
                                if (((App)Application.Current).SystemType == 1
                                    && ((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.SHIHANKI_FUNC_NARROW)
                                {
                                    this.setTaniNarrowConvertReuptake();
                                }

                                break;
                            }
                    }
                }
                finally
                {
                    // ClosedByCSCode is set before Close. After Close, the owner link and the
                    // reference are cleared, and then the cursor and IsEnabled are put back as
                    // they were before the try.
                    progress.ClosedByCSCode = true;
                    progress.Close();
                    progress.Owner = null;
                    progress = null;

                    Mouse.OverrideCursor = null;
                    this.IsEnabled = true;
                }

                // Only a run that reaches this point sets DialogResult, because the early returns
                // skip it. Every mode except REUPTAKE sets it to true, which closes a window
                // opened with ShowDialog. REUPTAKE leaves this window open.
                if (mode != MODE.REUPTAKE)
                {
                    this.DialogResult = true;
                }
            }
        }

        #endregion

        #region "メソッド"
        /// <summary>
        /// Excel取り込み結果判定
        /// </summary>
        /// <param name="readResult">読み込み結果</param>
        /// <param name="progress">進捗ウィンドウ</param>
        private bool judgeReadResult(bool readResult, Z090_010_ProgressWindow progress)
        {
            // 読み込みに失敗していたら
            if (!readResult)
            {
                // Excelファイルの読み込みに失敗しました。
                switch (this.importResult)
                {
                    // A failed read whose importResult is still SUCCESS stops the import without
                    // this method showing anything.
                    case Model.D000_FileImportCommon.IMPORT_RESULT.SUCCESS:
                        return false;
                    // For ERR_DATA_FORMAT, the progress window is hidden rather than closed
                    // because ok_Click's finally closes it. The wait cursor is cleared so the
                    // modal error list can be used.
                    case Model.D000_FileImportCommon.IMPORT_RESULT.ERR_DATA_FORMAT:
                        // エラーリストを表示して処理を終了する。
                        progress.Hide();
                        Mouse.OverrideCursor = null;

                        // REUPTAKE centers the list on the screen with no owner, matching its
                        // ownerless progress window. Other modes make this window the owner and
                        // center the list on it.
                        var window1 = new D000_002_ErrorListWindow(importErrorList, importResult, mode == MODE.REUPTAKE);
                        if (mode == MODE.REUPTAKE)
                        {
                            window1.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                        }
                        else
                        {
                            window1.Owner = (this);
                            window1.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                        }
                        window1.ShowDialog();

                        return false;

                    // Any other result after a failed read sets DialogResult to true, which closes
                    // this window, and still returns false. ok_Click then returns before any flag
                    // step or registration.
                    default:
                        this.DialogResult = true;
                        return false;
                }
            }
            else if (importResult == Model.D000_FileImportCommon.IMPORT_RESULT.WARNING_DATA_FORMAT)
            {
                // A read that succeeded but recorded WARNING_DATA_FORMAT shows the list and lets
                // the user decide whether to go on.
                progress.Hide();
                Mouse.OverrideCursor = null;

                var window = new D000_002_ErrorListWindow(importErrorList, importResult, mode == MODE.REUPTAKE);
                var result = window.ShowDialog();
                // ShowDialog returns bool?, and only an explicit false stops the import. True or
                // null resets importResult to SUCCESS and continues.
                if (result == false)
                {
                    return false;
                }
                else
                {
                    importResult = Model.D000_FileImportCommon.IMPORT_RESULT.SUCCESS;
                }
            }
            // Reached after a successful read with no warning, or after a warning the user
            // accepted.
            return true;
        }

        /// <summary>
        /// keilevelディクショナリを生成し経レベル項目から経区分項目に置換する準備をする
        /// </summary>
        /// <param name="dic">経レベルと経カテゴリのディクショナリ</param>
        /// <param name="setei">1行の中の経区分レベルのついた要素群</param>
        private void setKeiKbnDic(IDictionary<string, int?> dic, UdtExcelTorikomi setei)
        {
            // Pairs KEI_LEVEL_KBN_n with KEI_LEVEL_HANTEIMOJI_n for n from 1 to 20, in order.
            // Settings with empty strings are skipped by addKeiKbnPair.
            this.addKeiKbnPair(dic, setei.KEI_LEVEL_KBN_1, setei.KEI_LEVEL_HANTEIMOJI_1);
            this.addKeiKbnPair(dic, setei.KEI_LEVEL_KBN_2, setei.KEI_LEVEL_HANTEIMOJI_2);
            this.addKeiKbnPair(dic, setei.KEI_LEVEL_KBN_3, setei.KEI_LEVEL_HANTEIMOJI_3);
            this.addKeiKbnPair(dic, setei.KEI_LEVEL_KBN_4, setei.KEI_LEVEL_HANTEIMOJI_4);
            this.addKeiKbnPair(dic, setei.KEI_LEVEL_KBN_5, setei.KEI_LEVEL_HANTEIMOJI_5);
            this.addKeiKbnPair(dic, setei.KEI_LEVEL_KBN_6, setei.KEI_LEVEL_HANTEIMOJI_6);
            this.addKeiKbnPair(dic, setei.KEI_LEVEL_KBN_7, setei.KEI_LEVEL_HANTEIMOJI_7);
            this.addKeiKbnPair(dic, setei.KEI_LEVEL_KBN_8, setei.KEI_LEVEL_HANTEIMOJI_8);
            this.addKeiKbnPair(dic, setei.KEI_LEVEL_KBN_9, setei.KEI_LEVEL_HANTEIMOJI_9);
            this.addKeiKbnPair(dic, setei.KEI_LEVEL_KBN_10, setei.KEI_LEVEL_HANTEIMOJI_10);
            this.addKeiKbnPair(dic, setei.KEI_LEVEL_KBN_11, setei.KEI_LEVEL_HANTEIMOJI_11);
            this.addKeiKbnPair(dic, setei.KEI_LEVEL_KBN_12, setei.KEI_LEVEL_HANTEIMOJI_12);
            this.addKeiKbnPair(dic, setei.KEI_LEVEL_KBN_13, setei.KEI_LEVEL_HANTEIMOJI_13);
            this.addKeiKbnPair(dic, setei.KEI_LEVEL_KBN_14, setei.KEI_LEVEL_HANTEIMOJI_14);
            this.addKeiKbnPair(dic, setei.KEI_LEVEL_KBN_15, setei.KEI_LEVEL_HANTEIMOJI_15);
            this.addKeiKbnPair(dic, setei.KEI_LEVEL_KBN_16, setei.KEI_LEVEL_HANTEIMOJI_16);
            this.addKeiKbnPair(dic, setei.KEI_LEVEL_KBN_17, setei.KEI_LEVEL_HANTEIMOJI_17);
            this.addKeiKbnPair(dic, setei.KEI_LEVEL_KBN_18, setei.KEI_LEVEL_HANTEIMOJI_18);
            this.addKeiKbnPair(dic, setei.KEI_LEVEL_KBN_19, setei.KEI_LEVEL_HANTEIMOJI_19);
            this.addKeiKbnPair(dic, setei.KEI_LEVEL_KBN_20, setei.KEI_LEVEL_HANTEIMOJI_20);
        }

        /// <summary>
        /// キーがhantei文字列　バリューが経区分カテゴリのペアを格納
        /// </summary>
        /// <param name="dic">keilevelディクショナリ</param>
        /// <param name="cd">対応する経区分の値</param>
        /// <param name="str">hantei文字列</param>
        private void addKeiKbnPair(IDictionary<string, int?> dic, int? cd, string str)
        {
            // Null or empty strings add nothing, so the dictionary can hold fewer than twenty
            // entries. A null cd is stored as is.
            if (!string.IsNullOrEmpty(str))
            {
                // Every Display.TXT_SPACE_MULTI and then every Display.TXT_SPACE is removed, so
                // strings that differ only in those characters produce the same key.
                var chisouhoNo = str.Replace(Display.TXT_SPACE_MULTI, string.Empty).Replace(Display.TXT_SPACE, string.Empty);
                // Add throws ArgumentException on a duplicate key, for example when HANTEIMOJI_2
                // equals HANTEIMOJI_1 after removal. The exception leaves ok_Click through its
                // finally block, so nothing is registered.
                dic.Add(new KeyValuePair<string, int?>(chisouhoNo, cd));
            }
        }
        #endregion
    }
}
