// Out of the build: the member create_upload_PDF, written for another product's
// simultaneous sales/purchase slip printing (CommonSQLClient, TableOutPutReqServ, GetWebServiceClient,
// C120_SeikyushoPrint); nothing in the program calls it. The program builds the estimate's Excel and PDF through
// CreateExcelFile (.CreateExcelFile), ExcelPreviewProc (.ExcelPreviewProc), PdfExport_Click and ExcelExport_Click
// (.ExportClick), which preview_Click, excecPdfClick and excel_Click (.ControlEvents) call.
using ExcelCreator;
using IG_CLIENT_CUSTOM;
using K_COLLECTION_COMMON_LIB.Constant;
using K_COLLECTION_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.CustomClass;
using K_ESCOMPASS_CLIENT_LIB.Common;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Service;
using K_ESCOMPASS_CLIENT_LIB.ServiceClient;
using K_ESCOMPASS_CLIENT_LIB.Utilitys;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.Helper;
using K_ESCOMPASS_COMMON_LIB.Service;
using K_ESCOMPASS_COMMON_LIB.Utilitys;
using KYOEI_CLIENT_CUSTOM;
using BRATEFEN.Utilitys;
using KYOEI_COMMON_LIB.Constant;
using KYOEI_COMMON_LIB.Helper;
using KYOEI_COMMON_LIB.Utility;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace K_ESCOMPASS_CLIENT.View
{
	/// <summary>
	/// G010_000_MitsuMorishoInsatsu.xaml の相互作用ロジック
	/// </summary>
	public partial class G010_000_MitsuMorishoInsatsu : KXamRibbonWindow
    {
        #region PDFおよびExcel作成メソッド（お客様部署情報)
        /// <summary>
        /// 作成処理_新様式提出用
        /// </summary>
        private async void create_upload_PDF(DirectoryInfo tmpDir, FileInfo excelFileInfo, FileInfo pdfFileInfo = null)
        {
            // The notice comes first, before the control check and any service call, so it appears
            // even when a later check returns early.
            KMsgBox.Message(null, "同時に{ファイル生成／ダウンロード}を行わないでください。", "サポートデスクへのお問い合わせ", KMsgBoxBtn.OK, KMsgBoxPic.Information);

            var bidCode = App.Current.loginUserInfo.BusyoGroupID;

            /* 排他チェック */
            if (new CommonSQLClient().GetSeigyo(SEIGYO_CODE.凡庸設定_部署設定) != "0")
            {

                // The server check runs only when the control value for SEIGYO_CODE.凡庸設定_部署設定 is
                // anything other than "0"; with "0" this block is skipped and generation goes
                // straight on.
                WsTableOutputRequest WS_param = new WsTableOutputRequest();
                WS_param.usrInfo = App.Current.loginUserInfo;
                WS_param.indJouKens = App.Current.WindowInfo.D170Test.Search_IndJouKens;
                WS_param.telNo = this.bukkenInfo.TEL;
                // permissionFlg simply mirrors DmKokyakuUp2: true when it is set, false otherwise.
                if (App.Current.WindowInfo.DmCommon.DmKokyakuUp2)
                {
                    WS_param.permissionFlg = true;
                }
                else
                {
                    WS_param.permissionFlg = false;
                }

                // 第２引数にモニタリングフラグの true を渡す。
                WS_param._trnRirekiInfo.IndJouKenCode = App.Current.WindowInfo.D170Test.IndJouKenCode;
                WS_param._trnRirekiInfo.IkkatsuJouKenCode = App.Current.WindowInfo.D170Test.IkkatsuJouKenCode;

                var WS_result = await App.Current.TableOutPutReqServ.MonitoringExclusionProcAsync(WS_param, true);

                // Each of the four outcomes below ends the method before any file is built: a null
                // result, invalid parameters, a failed CheckBid or a failed CheckEigyoTanto. The
                // last two first show WS_result.Message under the same title, through two
                // different message helpers.
                if (WS_result == null) return;

                if (!WS_result.isParameterValid)
                {
                    return;
                }

                if (!WS_result.CheckBid)
                {
                    K_ESCOMPASS_CLIENT_LIB.Common.KMessageBox.Msg_Dsp(WS_result.Message, "一括売上仕入帳票印刷");
                    return;
                }

                // 顧客テー　帳票反映フラグ対応
                if (!WS_result.CheckEigyoTanto)
                {
                    MessageBox.Show(WS_result.Message, "一括売上仕入帳票印刷", MessageBoxButton.OK);
                    return;
                }
            }

            // ToShortDateString drops the time and Parse turns the text back into a DateTime, so a
            // call at 14:35 yields 00:00 of the same day.
            DateTime base_date = DateTime.Parse(DateTime.Now.ToShortDateString()); //基準日

            #region 様式提出用印鑑画像取得
            var param = new WsBbsSearchShojiKeyData();

            param.SCREEN = ResorceScreenControl.同時印刷パネル.ToString();
            // The key is KOKYAKU_NO and SEIKYU_SAKI_CODE of the first search condition, joined
            // with no separator: "123" and "45" give "12345". Reading index 0 needs
            // Search_IndJouKens to hold at least one entry.
            param.PRIMARY_KEYS = App.Current.WindowInfo.S120.Search_IndJouKens[0].KOKYAKU_NO + App.Current.WindowInfo.S120.Search_IndJouKens[0].SEIKYU_SAKI_CODE;
            param.KOKYAKU_NO = App.Current.WindowInfo.S120.Search_IndJouKens[0].KOKYAKU_NO;
            param.SEIK_SAKI_CODE = App.Current.WindowInfo.S120.Search_IndJouKens[0].SEIKYU_SAKI_CODE;
            param.SYUBETSU_CODE = C120_SeikyushoPrint.SYUBETSU_SEIKYU;
            param.DATA_KBN = C120_SeikyushoPrint.DATAKBN_BUKKEN;
            param.KENGEN_KBN = ResorceContorolWriteKengenKbn.OPERATOR.ToString();

            param.scrOpeKBN = ScreenOperation.Search;
            param.HAKKO_TIMING_KBN = "0";

            GetWebServiceClient Sv1 = new GetWebServiceClient();
            // The stamp lookup is awaited before any Excel work because its file path goes into
            // the workbook request as inData.StampFilePath.
            var data = await Sv1.BbsSearchShojiKeyAsync(param);

            string filePath = string.Empty;

            //保存してあるフォルダがあればデータを削除し作成しなおす。
            if (Directory.Exists(System.IO.Path.GetTempPath() + DateTime.Now.ToString("yyyyMMdd") + "ユンボファイル_様式提出用印" + @"\"))
            {
                // The folder name is today's yyyyMMdd plus a fixed suffix, so there is one folder
                // per day. It is deleted with its contents on every run, so an image from an
                // earlier run is never picked up.
                Directory.Delete(@System.IO.Path.GetTempPath() + DateTime.Now.ToString("yyyyMMdd") + "ユンボファイル_様式提出用印" + @"\", true);
            }
            // The stamp file is written only when the result is non-null, BllCommon_IcworkNo is
            // positive and STAMP_FILE_DATA is non-null. Otherwise filePath stays string.Empty, and
            // that empty string reaches inData.StampFilePath.
            if (data != null && data.BllCommon_IcworkNo > 0)
            {
                //データがない時は処理を飛ばす
                byte[] temp = data.STAMP_FILE_DATA;   //取得データ 

                if (temp != null)
                {
                    var tempDirectory = Directory.CreateDirectory(System.IO.Path.GetTempPath() + DateTime.Now.ToString("yyyyMMdd") + "ユンボファイル_様式提出用印");

                    //ファイル名の設定
                    filePath = System.IO.Path.GetTempPath() + DateTime.Now.ToString("yyyyMMdd") + "ユンボファイル_様式提出用印" + @"\" + data.FILENAME.ToString();


                    PathSetting ps = new PathSetting();
                    if (ps.setFileReadAccess(filePath))
                    {
                        // OpenOrCreate does not truncate; the folder was just recreated, so the
                        // file holds only these bytes. When setFileReadAccess returns false, the
                        // write is skipped but filePath is still passed on.
                        System.IO.FileStream fs = new System.IO.FileStream(filePath, System.IO.FileMode.OpenOrCreate);
                        fs.Write(temp, 0, temp.Length);       //データをファイルに書き込む

                        //ファイルを閉じる
                        fs.Close();
                    }

                }

            }
            #endregion
    
            #region Excel作成

            #region Excel出力処理
            ExcelCreator.BookModel _bookModel;

            GetExcelWebServiceClient sv = new GetExcelWebServiceClient();

            var inData = App.Current.WindowInfo.A010;
            inData.Search_IndJouKens = App.Current.WindowInfo.S120.Search_IndJouKens;
            inData.StampFilePath = filePath;
            inData.SeikyushoIns = App.Current.WindowInfo.S120.SeikyushoInsatsu;

            // The request is the WindowInfo.A010 object, carrying the S120 search conditions, the
            // stamp path and the S120 print data set just above.
            _bookModel = await sv.SS_A_CreateExcelBookAsync(inData);

            var _shetModelColl = _bookModel.SheetCollection;

            foreach (var tmpText in _bookModel.TempGrapDirctTextList)
            {
                #region 画像の配置
                // Two text graphics are moved before they are added. "5-47" shifts its top-left X
                // by 5. "15-24" shifts LT.X by 5, LT.Y by 7 and RB.Y by −3, so LT (10,20) and RB
                // (50,60) become LT (15,27) and RB (50,57).
                if (tmpText.G_Id == "5-47")
                {
                    tmpText.LT.X += 5;
                }
                if (tmpText.G_Id == "15-24")
                {
                    tmpText.LT.X += 5;
                    tmpText.LT.Y += 7;
                    tmpText.RB.Y -= 3;
               }
                #endregion

                // テキストの追加
                this.SheetAdd(_shetModelColl, tmpText);
            }
             
            // 要注意枠
            foreach (var box in _bookModel.DrawingThisBoxList)
            {
                // 要注意枠の描画
                _shetModelColl.AddShape(box);
            }



            #endregion

            double work1, work2;
            // i numbers the subfolders and is increased after each CreateSubdirectory, so this
            // folder gets suffix 0 and the one made under tempDirectory gets 1.
            int i = 0;
            // These two daily folders are created only when missing, so runs on the same day share
            // them.
            if (!Directory.Exists(System.IO.Path.GetTempPath() + DateTime.Now.ToString("yyyyMMdd") + "ユンボファイル_お客様部署情報Excel用サブフォルダ"))
            {
                Directory.CreateDirectory(System.IO.Path.GetTempPath() + DateTime.Now.ToString("yyyyMMdd") + "ユンボファイル_お客様部署情報Excel用サブフォルダ");
            }

            var saveDirectory = new DirectoryInfo(Path.GetTempPath() + DateTime.Now.ToString("yyyyMMdd") + "ユンボファイル_お客様部署情報Excel用サブフォルダ");

            //Excel出力フォルダ生成
            if (!Directory.Exists(System.IO.Path.GetTempPath() + DateTime.Now.ToString("yyyyMMdd") + "ユンボファイルExcel出力"))
            {
                Directory.CreateDirectory(System.IO.Path.GetTempPath() + DateTime.Now.ToString("yyyyMMdd") + "ユンボファイルExcel出力");
            }


            // saveDirectory now points at the subfolder with suffix 0 under the daily folder, and
            // this subfolder is what Fileexists receives.
            saveDirectory = saveDirectory.CreateSubdirectory("請求印刷用サブフォルダ" + i.ToString());
            i++;

            //ファイル名に利用不可な文字を除去する
            var billingNoName = this.ChangeToUsableName(App.Current.WindowInfo.S120.SeikyushoInsatsu.BasicInfo.SEIKYUSHO_NO);
            // A null billing-destination name becomes an empty string before cleaning, so the file
            // name simply lacks that part.
            var seikyuSakiName = this.ChangeToUsableName(App.Current.WindowInfo.S120.SeikyushoInsatsu.BasicInfo.SEIK_SAKI_NM ?? "");

            //工事区分によってExcelファイル２行目の名称を変える
            if (App.Current.WindowInfo.S120.SeikyushoInsatsu.BasicInfo.KOUJI_KBN == "2:工事")
            {
                    // Only the exact text "2:工事" in KOUJI_KBN selects this fixed label; any other
                    // value, null included, takes the else branch with TANNI_NM.
                    this.excelDownSub(_shetModelColl, "通常工事一式");
            }
            else
            {
                this.excelDownSub(_shetModelColl, App.Current.WindowInfo.S120.SeikyushoInsatsu.BasicInfo.TANNI_NM);
            }

            //ファイルはtmpフォルダにコピー
            excelFileInfo = new FileInfo(System.IO.Path.GetTempPath() + DateTime.Now.ToString("yyyyMMdd") + "ユンボファイルExcel出力" + @"\" + "見積請求書　　（　" + workBID_NM + "　　" + (this.workSEIKYAKU_NO) + "通　）" + billingNoName + "" + seikyuSakiName + ".xlsx");

            // The path joins the daily Excel output folder, workBID_NM, workSEIKYAKU_NO, the
            // cleaned billing number and the cleaned destination name. Fileexists receives that
            // full name, the FileInfo, the sheets, the suffix-0 subfolder and 1.
            Fileexists(excelFileInfo.FullName, excelFileInfo, _shetModelColl, saveDirectory, 1);

            //字数要件に該当した場合
            //帳票名の末尾１文字を「－−」にし、Execl出力る
            if (work7 == 1)
            {
                // When work7 is 1 and the file exists, a copy named workBID_NM + "－−.xlsx" is made
                // in the same folder, and excelFileInfo switches to it for all later steps. CopyTo
                // without overwrite throws if that name already exists.
                if (excelFileInfo.Exists == true)
                {
                    var srcExcelFileInfo = excelFileInfo;

                    excelFileInfo = new FileInfo(System.IO.Path.GetDirectoryName(excelFileInfo.FullName) + @"\" + workBID_NM + "－−.xlsx");

                    srcExcelFileInfo.CopyTo(excelFileInfo.FullName);

                }


                // This clearing happens whenever work7 is 1, whether or not the copy above was
                // made.
                if (inData.MitsumoriPrintParam.IsContainedMitsumoriInbeiTuma == false)
                {
                    App.Current.WindowInfo.S120.SeikyushoInsatsu.MitsumoriInbeiTuma = null;
                }
            }

            //封筒ラベル枚数が入力されていた場合
            if ((excelFileInfo.Exists == true) && (App.Current.WindowInfo.S120.FubanCount <= 97))
            {

                // Labels are made only when the file exists, FubanCount is at most 97, workFUBAN
                // is positive, InFubanLabel is true and fubaChk is checked. The error below fires
                // only when the outer test fails: FubanCount 98 with fubaChk checked shows it, but
                // workFUBAN 0 with count 5 shows nothing.
                if (workFUBAN > 0 && SeikyushoInsatsu.InFubanLabel)
                {
                    if (fubaChk.IsChecked == true)
                    {
                        if (window7data.CreateFubanLabel(workSeikyuSaki, Convert.ToInt32(workFUBAN), szippLeft) != 0)
                        {
                        }

                        //ファイルの存在チェック
                        Fileexists(excelFileInfo.FullName, excelFileInfo, _shetModelColl, saveDirectory, 3);

                        //字数制限外ツマミ表紙クリア１
                        work7 = 3;

                        // タブレット専用に変更
                        var preV_saveDirectory = this.getTabletSubDir();

                        // work7 is set to 3 before this call, so ExtractPagesExecl receives 3. The
                        // later tests work7 != 3 then skip the stamp-sheet step and the finalize
                        // step.
                        workRes = Convert.ToString(window7data.ExtractPagesExecl(excelFileInfo.FullName, preV_saveDirectory.FullName, work7, SEIKYUSHO_KIND));
                    }
                }
            }
            else
            {
                if (fubaChk.IsChecked == true)
                {
                    KMsgBox.Message(null, "封筒ラベル枚数が入力されていない為、封筒ラベル作成に失敗しました。", "封筒ラベル", KMsgBoxBtn.OK, KMsgBoxPic.Error);
                }
            }

            //PDF変換を行う場合
            if (isPdf == true)
            {
                // The tmpDir passed in is deleted with its contents and the parameter is pointed
                // at a new folder named from the current time to the millisecond; the caller's own
                // variable is not changed.
                tmpDir.Delete(true);
                tmpDir = new DirectoryInfo(System.IO.Path.GetTempPath() + DateTime.Now.ToString("yyyyMMddhhmmssfff")); ;
                tmpDir.Create();

                //追加金額入力フォルダ生成
                if (!Directory.Exists(System.IO.Path.GetTempPath() + DateTime.Now.ToString("yyyyMMdd") + "ユンボファイル_追加金額入力フォーム"))
                {
                    Directory.CreateDirectory(System.IO.Path.GetTempPath() + DateTime.Now.ToString("yyyyMMdd") + "ユンボファイル_追加金額入力フォーム");
                }


                // This second numbered subfolder takes suffix 1, because i was increased once
                // above.
                var tanka_saveDirectory = tempDirectory.CreateSubdirectory("単価見積依頼書Excel用サブフォルダ" + i.ToString());
                i++;
                foreach (var s in _shetModelColl)
                {
                    work2 = window7data.SeikyushoIns.BBS_COMMON_IcworkNo;
                    if (work2 != 0)
                    {
                        if (window7data.SeikyushoIns.InKyoukaiTanka)
                        {
                            // The sheet named "Main単価見積依頼書" becomes visible only when
                            // BBS_COMMON_IcworkNo is nonzero and InKyoukaiTanka is true; the same
                            // test is repeated for every sheet.
                            if (s.Name == "Main単価見積依頼書")
                            {
                                s.Visible = true;
                            }

                        }

                    }

                }

                string name = App.Current.WindowInfo.S120.SeikyushoInsatsu.BasicInfo.SEIKYUSHO_NO;

                // work1 is 0 when workChkTenpu3 is checked; otherwise it is CreateAppendContent's
                // result. The xlsx is written into tmpDir only when work1 is 0, named
                // number_destination, so "B001" and 42 give "B001_42".
                work1 = workChkTenpu3.IsChecked == true ? 0 : window7data.CreateAppendContent(_shetModelColl, name);
                if (work1 == 0)
                {
                    fileMake_xlsx(tmpDir, name + "_" + workSeikyuSaki, _shetModelColl);
                }

                //追加金額入力フォルダ削除
                if (Directory.Exists(System.IO.Path.GetTempPath() + DateTime.Now.ToString("yyyyMMdd") + "ユンボファイル_お客様部署情報Excel用サブフォルダ" + "_" + Convert.ToString(workSeikyuSaki)))
                {
                    // The folder removed here is the daily subfolder name plus "_" and
                    // workSeikyuSaki, a different path from saveDirectory's parent, and only if it
                    // exists.
                    Directory.Delete(@System.IO.Path.GetTempPath() + DateTime.Now.ToString("yyyyMMdd") + "ユンボファイル_お客様部署情報Excel用サブフォルダ" + "_" + Convert.ToString(workSeikyuSaki), true);
                }

                {

                    var pageNoMeandelResult = xlsxFileSaebetu(work7, pdfFilePath, (List<xlsxFilenames>)lis_xlsxFilenames, pdfFileInfo);

                    //印刷EXCEL出力用
                    if (SeikyushoInsatsu != null)
                    {

                        var shoshikityoka = new Shoshiki_model_010();

                        var sqlerr = false;
                        while (true)
                        {
                            // The loop is left only when the settings call returns null or sets
                            // sqlerr through the ref argument.
                            var res = new Shoshiki_Client_010().GetSeikyuShojikiPrintSettei(App.Current.WindowInfo.S120.SeikyushoInsatsu.BasicInfo.BID_CODE, ref sqlerr);

                            if (res == null || sqlerr == true)
                            {
                                break; //処理未実行
                            }
                        }

                        // 適格請求書
                        if (App.Current.WindowInfo.S120.TekikakuSeikyushoFlg == "1")
                        {
                            // Both branches build the same request and run the same save, so
                            // TekikakuSeikyushoFlg does not change what is sent here.
                            WsCreateSeikyuRequest wsData = new WsCreateSeikyuRequest();
                            wsData.usrInfo = App.Current.loginUserInfo;
                            wsData.SeikyushoInsatsu = App.Current.WindowInfo.S120.SeikyushoInsatsu;
                            wsData.Mode = 7;
                            wsData.dataKbn = 1;
                            wsData.daibunFlg = false;
                            wsData.defPriorDays = App.Current.WindowInfo.DefaultPriorDays;
                            wsData.FubanCount = App.Current.WindowInfo.S120.FubanCount;
                            // 画面入力
                            wsData.LogInputItemList = new List<DealingsEditLogInputItem_WP>();
                            wsData.LogInputItemList = App.Current.WindowInfo.S120.LogInputItemList;
                            //
                            GetWebServiceClient Sv5 = new GetWebServiceClient();
                            WsCreateSeikyuResult result = await Sv5.RsCreateSeikyuAsyncS120(wsData);

                            var wksqlerr3 = false;
                            while (true)
                            {
                                // The loop body runs once. A false save ends the whole method,
                                // before ChkPrtFlg is set and before any preview or finalize step.
                                if (ShojikiPrintCommonCls.SaveSeikyushoListWp(App.Current.WindowInfo.S120.SeikyushoInsatsu) == true)
                                {
                                    wksqlerr3 = false;
                                    break; // 処理完了
                                }
                                else
                                {
                                    wksqlerr3 = true;
                                    break; //処理未実行
                                }
                            }
                            if (wksqlerr3 == true)
                            {
                                return;
                            }

                        }
                        else
                        {

                            WsCreateSeikyuRequest wsData = new WsCreateSeikyuRequest();
                            wsData.usrInfo = App.Current.loginUserInfo;
                            wsData.SeikyushoInsatsu = App.Current.WindowInfo.S120.SeikyushoInsatsu;
                            wsData.Mode = 7;
                            wsData.dataKbn = 1;
                            wsData.daibunFlg = false;
                            wsData.defPriorDays = App.Current.WindowInfo.DefaultPriorDays;
                            wsData.FubanCount = App.Current.WindowInfo.S120.FubanCount;
                            // 画面入力
                            wsData.LogInputItemList = new List<DealingsEditLogInputItem_WP>();
                            wsData.LogInputItemList = App.Current.WindowInfo.S120.LogInputItemList;
                            //

                            GetWebServiceClient Sv5 = new GetWebServiceClient();
                            WsCreateSeikyuResult result = await Sv5.RsCreateSeikyuAsyncS120(wsData);

                            var wksqlerr3 = false;
                            while (true)
                            {
                                if (ShojikiPrintCommonCls.SaveSeikyushoListWp(App.Current.WindowInfo.S120.SeikyushoInsatsu) == true)
                                {
                                    wksqlerr3 = false;
                                    break; // 処理完了
                                }
                                else
                                {
                                    wksqlerr3 = true;
                                    break; //処理未実行
                                }
                            }
                            if (wksqlerr3 == true)
                            {
                                return;
                            }
                        }
                    }
                }

                // ChkPrtFlg is reached when the save succeeded or when SeikyushoInsatsu is null.
                ChkPrtFlg = 1;

                {

                    if (isPdfPrint == true)
                    {
                        DirectoryInfo preV_saveDirectory = this.getTabletSubDir();

                        int workCntExecl = 0;
                        foreach (DirectoryInfo d in preV_saveDirectory.GetDirectories())
                        {
                            // workCntExecl ends as the number parsed from the last name
                            // GetDirectories returns. It stays 0 when there are no subfolders, and
                            // a non-numeric name makes int.Parse throw.
                            workCntExecl = int.Parse(d.Name, System.Globalization.NumberStyles.Number);
                        }

                        // With workCntExecl 2, the backup goes to the tablet folder's subfolder
                        // with suffix 2, under the current Excel file name. CopyTo overwrites any
                        // file already there.
                        FileInfo preV_excelFileInfo = new FileInfo(preV_saveDirectory.FullName + @"\" + "請求印刷用サブフォルダ" + workCntExecl.ToString() + @"\" + excelFileInfo.Name);

                        //出力ファイルのバックアップ
                        excelFileInfo.CopyTo(preV_excelFileInfo.FullName, true);

                        //プレビューさせるフォルダ作成。作った中にファイルを生成
                        DirectoryInfo preV_saveDirectorytmp = preV_saveDirectory.CreateSubdirectory("請求印刷用サブフォルダ" + workCntExecl.ToString());

                        foreach (var s in _shetModelColl)
                        {
                            work2 = window7data.SeikyushoIns.BLL_COMMON_IcworkNo;

                            if (work2 != 0)
                            {
                                if (work7 != 3)
                                {
                                    if (window7data.SeikyushoIns.InInbeiTuma)
                                    {
                                        // Sheets whose names contain "inbei_tuma" become visible
                                        // only when BLL_COMMON_IcworkNo is nonzero, work7 is not 3
                                        // and InInbeiTuma is true.
                                        if (s.Name.IndexOf("inbei_tuma") >= 0)
                                        {
                                            s.Visible = true;
                                        }

                                    }

                                }

                            }
                        }

                        //非表示の値抜く

                        ConvertExcelToPdf(preV_excelFileInfo, _shetModelColl, p_preview_Exited, tmpDir);
                        //プレビューさせるフォルダにPDFを生成
                        {
                            // The PDF is written with the fixed name
                            // CommonMitsumori.PDF_PRINT_FILENAME into the subfolder created above,
                            // after ConvertExcelToPdf is called.
                            fileMake_pdf(preV_saveDirectorytmp, CommonMitsumori.PDF_PRINT_FILENAME, _shetModelColl);
                        }
                    }

                    if (!(work7 == 3))
                    {
                        // This step runs after the print block whether or not a preview was made,
                        // but only when isPdf is true and work7 is not 3. FinalizeModel is used
                        // when InInbeiTuma is false or that control value for the user's
                        // BusyoGroupID is "1"; otherwise WakuChouFinalizeModel is used.
                        if (!(inData.SeikyushoIns.InInbeiTuma) || CommonMitsumori.GetSeigyo(App.Current.loginUserInfo.BusyoGroupID, SEIGYO_CODE.S120_インナーベースを窓内めくり表紙と返却書に変更v2) == "1")
                        {

                            window7data.FinalizeModel(_shetModelColl);

                        }
                        else
                        {
                            window7data.WakuChouFinalizeModel(_shetModelColl);
                        }
                    }

                }
            }
            #endregion
        }
        #endregion
    }
}
