using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using JalvoRia.ExcelCreator.Xlsx;
using K_ESCOMPASS_CLIENT.Common.Converter;
using K_ESCOMPASS_CLIENT.Model;
using static K_ESCOMPASS_CLIENT.Model.D000_FileImportCommon;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.Utility;
using System.Linq;
using BRATEFEN.Common;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using IG_CLIENT_CUSTOM;
using System.Threading.Tasks;
using K_BH_COMMON_LIB.LogicClass;
using System.Windows.Input;
using Common = K_BH_COMMON_LIB.LogicClass.Common;
using OPT_CODE = K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE;

namespace K_ESCOMPASS_CLIENT.View
{
	/// <summary>
	/// D040_010_ExcelImportDetail.xaml の相互作用ロジック
	/// </summary>
    public partial class D040_010_ExcelImportDetail : KXamRibbonWindow, ID000_FileImporter
    {
        #region FileWorkパス

        public IMPORT_RESULT SelectImportTarget(UdtDataTorikomiSeteiPrm torikomiSetei, VmUploadFile selectFileInfo, int? meishoMojisuKubun, int? tekiyoMojisuKubun)
        {
            this.torikomiSetei = torikomiSetei;
            this.selectFileInfo = selectFileInfo;
            this.meishoMojisuKubun = meishoMojisuKubun;
            this.tekiyoMojisuKubun = tekiyoMojisuKubun;

            return IMPORT_RESULT.SUCCESS;
        }

        #region

        ///<summary>
        ///事前チェック
        ///</summary>
        public async Task<IMPORT_RESULT> preImportFile(WsImportData importData, List<UdtUchiwakeMeisaiGyoIdNo> gyoIdList)
        {
            //明細を取り込む
            if (mode == MODE.NORMAL ||
                mode == MODE.COMPASSV3 ||
                mode == MODE.SETSUBI ||
                mode == MODE.EXCEL_KAKO ||
                mode == MODE.KAISO ||
                mode == MODE.KENCHIKU_SEKISAN
                )
            {
                GumpExcelData gumpExceldata = new GumpExcelData();
                VmExcelKakoTorikomiSetei VmExceldata = new VmExcelKakoTorikomiSetei();

                //ギャップデータ
                UdtDataTorikomiUchiwakeMaster udtData = new UdtDataTorikomiUchiwakeMaster()
                {
                    DAI_ICHI_KAISO_NM = btnDaiIchiKaisoNm.Text,
                    UCHIWAKE_MEISAI_KAISHI_GYO = (int)detailStartRow.Text.BigIntOrDefault(),
                    KAMOKU_KUBUN = kamokuCell.Text,
                    MEISHO_KUBUN = meishoCell.Text,
                    KIKAKU_KUBUN = kikakuCell.Text,
                    SURYO_KUBUN = suryoCell.Text,
                    TANI_KUBUN = tanniCell.Text,
                    TANKA_KUBUN = tankaCell.Text,
                    KINGAKU_KUBUN = kingakuCell.Text,
                    BIKO_KUBUN = bikoCell.Text,
                    LOCATION_COL = locationCell.Text,
                    PARENT_GYO = parentGyo.Text,
                    SECTION_GYO = sectionGyo.Text,
                    INDIRECT_GYO = indirectGyo.Text,
                    KATAMEI_KYOTSU_KUBUN = katameiKyotsu.Text,
                    SHOSU_SHORI_KBN = shosuKbn.Text,
                    SECTION_DIV = sectionDivCell.Text,
                    PARENT_DIV = parentDivCell.Text,
                    INDIRECT_DIV = indirectDivCell.Text
                };

                #region validation

                if (App.Current.OptionCode == OPT_CODE.E40000005)
                {
                    if (string.IsNullOrEmpty(mojisuhenkanKbn.Text))
                    {
                        udtData.MOJISUHENKAN_KBN = 1; //未入力時は1
                        mojisuhenkanCell.Text = "1";
                    }
                    else
                    {
                        udtData.MOJISUHENKAN_KBN = Int32.Parse(mojisuhenkanKbn.Text);
                    }
                }
                else if (App.Current.OptionCode == OPT_CODE.E40000006 &&
                         (mode != MODE.KENCHIKU_SEKISAN)
                         )
                {
                    if (string.IsNullOrEmpty(mojisuhenkanKbn.Text))
                    {
                        udtData.MOJISUHENKAN_KBN = 0; //未入力時は0
                        mojisuhenkanCell.Text = "0";
                    }
                    else
                    {
                        udtData.MOJISUHENKAN_KBN = Int32.Parse(mojisuhenkanKbn.Text);
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(mojisuhenkanKbn.Text))
                    {
                        udtData.MOJISUHENKAN_KBN = 2; //未入力時は2
                        mojisuhenkanCell.Text = "2";
                    }
                    else
                    {
                        udtData.MOJISUHENKAN_KBN = Int32.Parse(mojisuhenkanKbn.Text);
                    }
                }

                if (mode == MODE.NORMAL || (App.Current.OptionCode == OPT_CODE.E40000007 && mode == MODE.KENCHIKU_SEKISAN))//明細
                {
                    if ((btnExcelToMeisai.IsChecked == false && btnExcelToJinkenhi.IsChecked == false) ||
                        (!string.IsNullOrEmpty(suuryouTaniHojokamoku.Text) && string.IsNullOrEmpty(taniCell.Text)) ||
                        (!string.IsNullOrEmpty(taniCell.Text) && string.IsNullOrEmpty(suuryouTaniHojokamoku.Text))
                        )
                    {
                        System.Windows.MessageBox.Show(Resource.Message.EK000_022, Resource.Display.DLG_CONFIRM, MessageBoxButton.OK, MessageBoxImage.Information);
                        return IMPORT_RESULT.CANCEL;
                    }
                }
                else//原価一括
                {
                    if (!string.IsNullOrEmpty(suuryouTaniHojokamoku.Text) && string.IsNullOrEmpty(taniCell.Text) ||
                        !string.IsNullOrEmpty(taniCell.Text) && string.IsNullOrEmpty(suuryouTaniHojokamoku.Text))
                    {
                        System.Windows.MessageBox.Show(Resource.Message.EK000_022, Resource.Display.DLG_CONFIRM, MessageBoxButton.OK, MessageBoxImage.Information);
                        return IMPORT_RESULT.CANCEL;
                    }
                }
                #endregion


                if ((mode == MODE.NORMAL || (App.Current.OptionCode == OPT_CODE.E40000007 && mode == MODE.KENCHIKU_SEKISAN))//明細
                     && workForImport.Count == 0)
                {
                    System.Windows.MessageBox.Show(Resource.Message.EK040_010, Resource.Display.DLG_INPUT_ERROR, MessageBoxButton.OK, MessageBoxImage.Information);
                    return IMPORT_RESULT.CANCEL;
                }
                else if (mode == MODE.KAISO && cp3FileWork.Count == 0)
                {
                    System.Windows.MessageBox.Show(Resource.Message.EK040_010, Resource.Display.DLG_INPUT_ERROR, MessageBoxButton.OK, MessageBoxImage.Information);
                    return IMPORT_RESULT.CANCEL;
                }

                string messageTxt;
                int retVal = 0;
                MsgBoxResult boxResult = MsgBoxResult.Cancel;


                //排他事前チェック
                if (!await CheckHaita(true))
                {
                    return IMPORT_RESULT.CANCEL;
                }


                #region FileWork判別

                #region ギャップ情報を取得
                udtData.EXCEL_SHEET_NM = takeInFileSheetList.Text;//着手シート名
                udtData.FILE_NM_EXCEL = queForm.ImportFile.SafeFileName;//Excelファイル名

                UdtUchiwakeMaster masterData = new UdtUchiwakeMaster();//内訳情報
                masterData.KOJI_NO = queForm.ParentForm.KojiNo;//工事番号
                masterData.URIKESAKI_CD = queForm.ParentForm.UrikesakiCd;//売計先コード
                masterData.TEKIYO_SHIYO_KYOTSU_KUBUN = 1;//摘要のときに利用

                //工種のみ、または工種+種別を着手する場合
                {
                    defguCell.Text = SearchUchiwakeMaster(
                        1,
                        defguDaiKaisoCell,
                        defguChuKaisoCell,
                        defguShoKaisoCell,
                        defguDaiIchiKaisoCell,
                        defguDaiNiKaisoCell,
                        defguDaiSanKaisoCell,
                        new UdtDataTorikomiUchiwakeMaster()
                        {
                            DaiIchiKaisoNm = udtData.DAI_ICHI_KAISO_NM,
                            DaiNiKaisoNm = udtData.DAI_NI_KAISO_NM,
                            DaiSanKaisoNm = udtData.DAI_SAN_KAISO_NM,
                            DAI_ICHI_KAISO_NM = btnDaiIchiKaisoNm.Text,
                            DAI_NI_KAISO_NM = btnDaiNiKaisoNm.Text,
                            DAI_SAN_KAISO_NM = btnDaiSanKaisoNm.Text,
                            DefGuKbn = defgukbnCell.Text,
                            EXCEL_SHEET_NM = takeInFileSheetList.Text,
                            DefaultGuKbnNm = btnDefaultGuKbnNm.Text,
                            DefGuNm = btnDefGuNm.Text
                        },
                        masterData
                    );
                }
                #endregion
                switch (workForImport[0].FileState)
                {
                    case DObjExcelFileWork.FILE_STATES.EXCEL_MEISHO_SAMESHEETNO:
                        if (App.Current.OptionCode == OPT_CODE.E40000006 &&
                            (mode == MODE.KENCHIKU_SEKISAN ||
                                mode == MODE.NORMAL)
                            )
                        {
                            MessageBoxResult boxResult2 = System.Windows.MessageBox.Show(
                                            string.Format("{0}でここに{1}が記載されていますが、取り込んでよろしいですか？",
                                                takeInFileSheetList.Text, workForImport[0].SameSheetNoMeisho),
                                                (mode == MODE.NORMAL || mode == MODE.KENCHIKU_SEKISAN) ? Resource.Display.DLG_INPUT_ERROR : Resource.Display.DLG_ERROR, MessageBoxButton.YesNo, MessageBoxImage.Question);

                            if (boxResult2 == MessageBoxResult.Yes)
                            {
                                gumpExceldata.シート番号 = (int)shitCell.Text.BigIntOrDefault();//シート番号
                                gumpExceldata.工種1階層目 = btnDaiIchiKaisoNm.Text;//工種1階層目
                                gumpExceldata.工種2階層目 = btnDaiNiKaisoNm.Text;//工種2階層目
                                gumpExceldata.工種3階層目 = btnDaiSanKaisoNm.Text;//工種3階層目
                                gumpExceldata.開始行 = (int)detailStartRow.Text.BigIntOrDefault();//開始行
                                gumpExceldata.取込シート名 = takeInFileSheetList.Text;//シート名
                                gumpExceldata.取込方法 = BRATEFEN.Common.Utility.ConvertBool2String(
                                                        (App.Current.OptionCode == OPT_CODE.E40000005 ||
                                                         App.Current.OptionCode == OPT_CODE.E40000006) && (bool)btnMousiawaseFile.IsChecked,
                                                                                    "INSERT",
                                                                                    "UPDATE");//取込方法
                                gumpExceldata.Excel着手パターン登録 = btnKishuPatternRegistration.IsChecked.BoolOrDefault();

                                VmExceldata.SheetNo = shitCell.Text.BigIntOrDefault();
                                VmExceldata.DaiIchiKaisoNm = btnDaiIchiKaisoNm.Text;
                                VmExceldata.DaiNiKaisoNm = btnDaiNiKaisoNm.Text;
                                VmExceldata.DaiSanKaisoNm = btnDaiSanKaisoNm.Text;
                                VmExceldata.MeisaiKaishiGyo = (int)detailStartRow.Text.BigIntOrDefault();
                                VmExceldata.SheetNm = takeInFileSheetList.Text;
                                VmExceldata.TORIKOMI_KOSHIN_KBN = ((bool)btnMousiawaseFile.IsChecked ? "1" : "2").BigIntOrDefault();
                                VmExceldata.ExcelKishuPatternUmu = btnKishuPatternRegistration.IsChecked.BoolOrDefault();
                            }
                            else
                            {
                                return IMPORT_RESULT.CANCEL;

                            }
                        }
                        else
                        {
                            System.Windows.MessageBox.Show(
                              this,
                              string.Format("シート番号{0}の{1}行目と{2}行目のの内訳番号が同じです。",
                                            workForImport[0].SheetNo, workForImport[0].GyoNo, workForImport[0].SameSheetNoMeisho),
                              Resource.Display.DLG_ERROR,
                              MessageBoxButton.OK, MessageBoxImage.Information);

                            return IMPORT_RESULT.ERR_DATA_FORMAT;
                        }
                        break;

                    case DObjExcelFileWork.FILE_STATES.EXCEL_REFMEISHO_OVERTABLE:
                        {
                            gumpExceldata.シート番号 = (int)shitCell.Text.BigIntOrDefault();//シート番号
                            gumpExceldata.工種1階層目 = btnDaiIchiKaisoNm.Text;//工種1階層目
                            gumpExceldata.工種2階層目 = btnDaiNiKaisoNm.Text;//工種2階層目
                            gumpExceldata.工種3階層目 = btnDaiSanKaisoNm.Text;//工種3階層目
                            gumpExceldata.開始行 = (int)detailStartRow.Text.BigIntOrDefault();//開始行
                            gumpExceldata.取込シート名 = takeInFileSheetList.Text;//シート名
                            gumpExceldata.取込方法 = BRATEFEN.Common.Utility.ConvertBool2String(
                                                                (App.Current.OptionCode == OPT_CODE.E40000005 ||
                                                                App.Current.OptionCode == OPT_CODE.E40000006) && (bool)btnMousiawaseFile.IsChecked,
                                                                                    "INSERT",
                                                                                    "UPDATE");//取込方法
                            gumpExceldata.Excel着手パターン登録 = btnKishuPatternRegistration.IsChecked.BoolOrDefault();

                            VmExceldata.SheetNo = shitCell.Text.BigIntOrDefault();
                            VmExceldata.DaiIchiKaisoNm = btnDaiIchiKaisoNm.Text;
                            VmExceldata.DaiNiKaisoNm = btnDaiNiKaisoNm.Text;
                            VmExceldata.DaiSanKaisoNm = btnDaiSanKaisoNm.Text;
                            VmExceldata.MeisaiKaishiGyo = (int)detailStartRow.Text.BigIntOrDefault();
                            VmExceldata.SheetNm = takeInFileSheetList.Text;
                            VmExceldata.TORIKOMI_KOSHIN_KBN = ((bool)btnMousiawaseFile.IsChecked ? "1" : "2").BigIntOrDefault();
                            VmExceldata.ExcelKishuPatternUmu = btnKishuPatternRegistration.IsChecked.BoolOrDefault();
                        }
                        break;

                    default:
                        gumpExceldata.シート番号 = (int)shitCell.Text.BigIntOrDefault();//シート番号
                        gumpExceldata.工種1階層目 = btnDaiIchiKaisoNm.Text;//工種1階層目
                        gumpExceldata.工種2階層目 = btnDaiNiKaisoNm.Text;//工種2階層目
                        gumpExceldata.工種3階層目 = btnDaiSanKaisoNm.Text;//工種3階層目
                        gumpExceldata.開始行 = (int)detailStartRow.Text.BigIntOrDefault();//開始行
                        gumpExceldata.取込シート名 = takeInFileSheetList.Text;//シート名
                        gumpExceldata.取込方法 = BRATEFEN.Common.Utility.ConvertBool2String(
                                (App.Current.OptionCode == OPT_CODE.E40000005 ||
                                 App.Current.OptionCode == OPT_CODE.E40000006) && (bool)btnMousiawaseFile.IsChecked,
                                                                                    "INSERT",
                                                                                    "UPDATE");//取込方法
                        gumpExceldata.Excel着手パターン登録 = btnKishuPatternRegistration.IsChecked.BoolOrDefault();

                        VmExceldata.SheetNo = shitCell.Text.BigIntOrDefault();
                        VmExceldata.DaiIchiKaisoNm = btnDaiIchiKaisoNm.Text;
                        VmExceldata.DaiNiKaisoNm = btnDaiNiKaisoNm.Text;
                        VmExceldata.DaiSanKaisoNm = btnDaiSanKaisoNm.Text;
                        VmExceldata.MeisaiKaishiGyo = (int)detailStartRow.Text.BigIntOrDefault();
                        VmExceldata.SheetNm = takeInFileSheetList.Text;
                        VmExceldata.TORIKOMI_KOSHIN_KBN = ((bool)btnMousiawaseFile.IsChecked ? "1" : "2").BigIntOrDefault();
                        VmExceldata.ExcelKishuPatternUmu = btnKishuPatternRegistration.IsChecked.BoolOrDefault();
                        break;
                }
                #endregion

                #region 内訳マスタを検索

                if (!SearchUtil.CheckErrorMessage(queForm.SearchUchiwakeMaster(masterData), out messageTxt))
                {
                    System.Windows.MessageBox.Show(messageTxt, Resource.Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    return IMPORT_RESULT.ERR_EXCEPTION;
                }

                if (queForm.resUchiwakeMaster.listurc.Count == 1)
                {//既存データがあれば排他あり
                    kyotsuTekiyoKbn = queForm.resUchiwakeMaster.listurc[0].TEKIYO_KYOTSU_MIMEI_KBN;//摘要

                    boxResult = K_BH_COMMON_LIB.LogicClass.Common.ShowMessage(
                        K_ESCOMPASS_CLIENT.Resource.Message.EK040_033,
                        "外部データ取込",
                        MessageBoxButton.YesNoCancel
                    );

                    switch (boxResult)
                    {
                        //新規
                        case MsgBoxResult.Yes:
                            if (gumpExceldata.取込方法 == "INSERT")
                            {
                                gumpExceldata.Excel着手パターン登録 = btnKishuPatternRegistration.IsChecked.BoolOrDefault();

                                VmExceldata.ExcelKishuPatternUmu = btnKishuPatternRegistration.IsChecked.BoolOrDefault();
                                queForm.svcTorikomiGump(VmExceldata);


                                retVal = queForm.resTorikomiGump.RESULT;//返値   
                                messageTxt = queForm.resTorikomiGump.MESSAGE;//messageTxt
                                if (retVal < 0)
                                {
                                    System.Windows.MessageBox.Show(messageTxt, Resource.Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                                    return IMPORT_RESULT.ERR_EXCEPTION;
                                }
                                queForm.ParentForm.KyotsuTekiyoKbn = queForm.resUchiwakeMaster.listurc[0].TEKIYO_KYOTSU_MIMEI_KBN;
                            }
                            else
                            {
                                gumpExceldata.Excel着手パターン登録 = btnKishuPatternRegistration.IsChecked.BoolOrDefault();
                                VmExceldata.ExcelKishuPatternUmu = btnKishuPatternRegistration.IsChecked.BoolOrDefault();
                                queForm.svcTorikomiGumpUpdate(VmExceldata);
                                retVal = queForm.resTorikomiGumpUpdate.RESULT;//返値  
                                messageTxt = queForm.resTorikomiGumpUpdate.MESSAGE;//messageTxt  
                                if (retVal < 0)
                                {
                                    System.Windows.MessageBox.Show(messageTxt, Resource.Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                                    return IMPORT_RESULT.ERR_EXCEPTION;
                                }
                                queForm.ParentForm.KyotsuTekiyoKbn = queForm.resUchiwakeMaster.listurc[0].TEKIYO_KYOTSU_MIMEI_KBN;
                            }

                            break;

                        //変更（CP工程）　暫定対応（10.10.5 機能追加専用に作成）
                        case MsgBoxResult.No:
                            if (gumpExceldata.取込方法 == "INSERT")
                            {
                                MessageBoxResult iket1 = MessageBox.Show(Resource.Message.EK000_064, Resource.Display.DLG_INFORMATION, MessageBoxButton.OKCancel, MessageBoxImage.Asterisk);
                                if (iket1 == MessageBoxResult.OK)
                                {
                                    gumpExceldata.Excel着手パターン登録 = btnKishuPatternRegistration.IsChecked.BoolOrDefault();

                                    VmExceldata.ExcelKishuPatternUmu = btnKishuPatternRegistration.IsChecked.BoolOrDefault();
                                    queForm.svcTorikomiGump(VmExceldata);


                                    retVal = queForm.resTorikomiGump.RESULT;//返値   
                                    messageTxt = queForm.resTorikomiGump.MESSAGE;//messageTxt
                                    if (retVal < 0)
                                    {
                                        System.Windows.MessageBox.Show(messageTxt, Resource.Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                                        return IMPORT_RESULT.ERR_EXCEPTION;
                                    }
                                    queForm.ParentForm.KyotsuTekiyoKbn = queForm.resUchiwakeMaster.listurc[0].TEKIYO_KYOTSU_MIMEI_KBN;
                                }
                                else
                                {
                                    return IMPORT_RESULT.CANCEL;
                                }
                            }
                            else
                            {
                                gumpExceldata.Excel着手パターン登録 = btnKishuPatternRegistration.IsChecked.BoolOrDefault();
                                VmExceldata.ExcelKishuPatternUmu = btnKishuPatternRegistration.IsChecked.BoolOrDefault();
                                queForm.svcTorikomiGumpUpdate(VmExceldata);
                                retVal = queForm.resTorikomiGumpUpdate.RESULT;//返値
                                messageTxt = queForm.resTorikomiGumpUpdate.MESSAGE;//メッセージ
                                if (retVal < 0)
                                {
                                    System.Windows.MessageBox.Show(messageTxt, Resource.Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                                    return IMPORT_RESULT.ERR_EXCEPTION;
                                }
                                queForm.ParentForm.KyotsuTekiyoKbn = queForm.resUchiwakeMaster.listurc[0].TEKIYO_KYOTSU_MIMEI_KBN;
                            }
                            break;

                        default:
                            return IMPORT_RESULT.CANCEL;
                    }
                }
                else
                {//新規登録
                    gumpExceldata.Excel着手パターン登録 = btnKishuPatternRegistration.IsChecked.BoolOrDefault();

                    VmExceldata.ExcelKishuPatternUmu = btnKishuPatternRegistration.IsChecked.BoolOrDefault();
                    queForm.svcTorikomiGump(VmExceldata);


                    retVal = queForm.resTorikomiGump.RESULT;//返値   
                    messageTxt = queForm.resTorikomiGump.MESSAGE;//messageTxt
                    if (retVal < 0)
                    {
                        System.Windows.MessageBox.Show(messageTxt, Resource.Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                        return IMPORT_RESULT.ERR_EXCEPTION;
                    }
                    queForm.ParentForm.KyotsuTekiyoKbn = queForm.resTorikomiGump.KyotsuTekiyoKbn;//キープ
                }
                #endregion

                importData.TorikomiUchiwakeDetail = torikomiUchiwakeDetail;
                importData.TorikomiUchiwakeTekiyo = torikomiUchiwakeTekiyo;
                importData.TorikomiErrorList = importErrorList;
                importData.FlgReCalc = flgReCalc;

                if (App.Current.OptionCode == OPT_CODE.E40000007)
                {
                    importData.TorikomiUchiwakeDalrivoBiko = torikomiUchiwakeDalrivoBiko;
                }
            }

            //Excel着手の場合
            if (chkKishu.IsChecked.HasValue && (bool)chkKishu.IsChecked)
            {
                //workパスのファイル情報を読み込む
                string workPath1 = System.IO.Path.Combine(importData.DataDirectory.FullName, "Meisai.bin");

                BinaryFormatter bf = new BinaryFormatter();

                using (Stream strm = System.IO.File.OpenWrite(workPath1))
                {
                    switch (mode)
                    {
                        case MODE.NORMAL:
                        case MODE.KENCHIKU_SEKISAN:
                            {
                                DObjExcelFileWork[] temp = null;
                                if (App.Current.OptionCode == OPT_CODE.E40000005 ||
                                     App.Current.OptionCode == OPT_CODE.E40000007)
                                {
                                    if (repeatsukip.IsChecked == true)
                                    {
                                        temp = workForImport.Where(s => s.DefGuKbn != "工種" && s.DefGuKbn != "種別" && s.BukkenCd != null).ToArray();
                                    }
                                    else
                                    {
                                        temp = workForImport.Where(s => s.DefGuKbn != "工種" && s.DefGuKbn != "種別").ToArray();
                                    }
                                }
                                else
                                {
                                    temp = workForImport.Where(s => s.DefGuKbn != "工種" && s.DefGuKbn != "種別").ToArray();
                                }
                                bf.Serialize(strm, temp);
                                break;
                            }
                        case MODE.COMPASSV3:
                        case MODE.KAISO:
                            bf.Serialize(strm, cp3FileWork.Where(x => x.DefGuKbn != "工種" && x.DefGuKbn != "種別").ToArray());
                            break;

                        case MODE.REUPTAKE:
                            bf.Serialize(strm, reuptakeExcelFileWork.Where(x => x.DefGuKbn != "工種" && x.DefGuKbn != "種別").ToArray());
                            break;

                        case MODE.SETSUBI:
                            bf.Serialize(strm, setsubiFileWork.Where(x => x.DefGuKbn != "工種" && x.DefGuKbn != "種別").ToArray());
                            break;
                    }
                }
            }

            return IMPORT_RESULT.SUCCESS;
        }
        #endregion

        public IMPORT_RESULT ImportFile(WsImportData importData)
        {
            torikomisakiList = importData.TorikomiCheckList;//取込前排他チェック
            //明細を取り込む
            if (mode == MODE.NORMAL
                || mode == MODE.COMPASSV3
                || mode == MODE.SETSUBI
                || mode == MODE.EXCEL_KAKO
                || mode == MODE.KAISO
                || mode == MODE.KENCHIKU_SEKISAN
                )
            {
                base.ShowDialog();
            }
            if (DialogResult == false && mode != MODE.REUPTAKE)
            {
                return IMPORT_RESULT.CANCEL;
            }

            if (mode == MODE.EXCEL_KAKO)
            {
                this.Close();
                return importResult;
            }
            importData.TorikomiSeteiPrm = torikomiSetei;
            importData.TorikomiUchiwakeDetail = torikomiUchiwakeDetail;
            importData.TorikomiUchiwakeTekiyo = torikomiUchiwakeTekiyo;
            importData.TorikomiErrorList = importErrorList;
            importData.FlgReCalc = flgReCalc;

            if (App.Current.OptionCode == OPT_CODE.E40000007)
            {
                importData.TorikomiUchiwakeDalrivoBiko = torikomiUchiwakeDalrivoBiko;
            }

            switch (importResult)
            {
                case IMPORT_RESULT.SUCCESS:
                case IMPORT_RESULT.WARNING_DATA_FORMAT:
                    #region FileWork

                    //workパスのファイル情報を読み込む
                    string workPath1 = System.IO.Path.Combine(importData.DataDirectory.FullName, "Meisai.bin");

                    BinaryFormatter bf = new BinaryFormatter();

                    using (Stream strm = System.IO.File.OpenWrite(workPath1))
                    {
                        switch (mode)
                        {
                            case MODE.NORMAL:
                            case MODE.KENCHIKU_SEKISAN:
                                DObjExcelFileWork[] temp1 = null;
                                if (App.Current.OptionCode == OPT_CODE.E40000007)
                                {
                                    if (repeatsukip.IsChecked == true)
                                    {
                                        temp1 = workForImport.Where(
                                                s => s.DefGuKbn != "工種" && s.DefGuKbn != "種別" && s.BukkenCd != null).ToArray();
                                    }
                                    else
                                    {
                                        temp1 = workForImport.Where(s => s.DefGuKbn != "工種" && s.DefGuKbn != "種別").ToArray();
                                    }
                                }
                                else
                                {
                                    temp1 = workForImport.Where(s => s.DefGuKbn != "工種" && s.DefGuKbn != "種別").ToArray();
                                }
                                bf.Serialize(strm, temp1);
                                break;

                            case MODE.COMPASSV3:
                            case MODE.KAISO:
                                bf.Serialize(strm, cp3FileWork.Where(x => x.DefGuKbn != "工種" && x.DefGuKbn != "種別").ToArray());
                                break;

                            case MODE.REUPTAKE:
                                bf.Serialize(strm, reuptakeExcelFileWork.Where(x => x.DefGuKbn != "工種" && x.DefGuKbn != "種別").ToArray());
                                break;

                            case MODE.SETSUBI:
                                bf.Serialize(strm, setsubiFileWork.Where(x => x.DefGuKbn != "工種" && x.DefGuKbn != "種別").ToArray());
                                break;
                        }
                    }

                    #endregion

                    return IMPORT_RESULT.SUCCESS;
                case IMPORT_RESULT.ERR_DATA_FORMAT:
                case IMPORT_RESULT.ERR_EXTENSION_XLS:
                case IMPORT_RESULT.ERR_FILE_FORMAT:
                case IMPORT_RESULT.ERR_FILE_OPEN:
                case IMPORT_RESULT.ERR_FILE_READ:
                    return importResult;
                default:
                    return IMPORT_RESULT.SUCCESS;
            }
        }

        #region DoialogResult用

        [Obsolete("", true)]
        public new void Show()
        {

        }

        [Obsolete("", true)]
        public new bool? ShowDialog()
        {
            return null;
        }

        #endregion

        #endregion

        #region Load

        /// <summary>
        /// ロード時処理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private async void D040_010_Loaded(object sender, RoutedEventArgs e)
        {
            bool result = await execLoaded();
            if (result == true)
            {
#if DEBUG
                System.Diagnostics.Debug.WriteLine("■D040_010 Loaded 完了");
#endif
            }
        }

        private void setBoolReverseRadioButtonBinding(BindingMode bindingMode)
        {
            BoolReverseConverter boolReverseConveter = new BoolReverseConverter();
            //必要かどうかわからないけどとりまこう。
            UdtExcelTorikomi dummyExcelTorikomi = new UdtExcelTorikomi();

            //計算書ペインの明細行数/計算書
            PropertyPath prop1 = new PropertyPath(CommonUtility.GetPropertyName(() => dummyExcelTorikomi.MEISAI_GYOSU_FLG));

            Binding result = new Binding()
            {
                Path = prop1,
                Mode = bindingMode,
                Converter = boolReverseConveter,
                ConverterParameter = "False"
            };
            oneMark.SetBinding(ToggleButton.IsCheckedProperty, result);

            result = new Binding()
            {
                Path = prop1,
                Mode = bindingMode,
                Converter = boolReverseConveter,
                ConverterParameter = "True"
            };
            twoMark.SetBinding(ToggleButton.IsCheckedProperty, result);


            //一覧ペインの明細行数/一覧
            PropertyPath prop2 = new PropertyPath(CommonUtility.GetPropertyName(() => dummyExcelTorikomi.MEISAI_KEISHIKI_FLG));
            result = new Binding()
            {
                Path = prop2,
                Mode = bindingMode,
                Converter = boolReverseConveter,
                ConverterParameter = "False"
            };
            repeatDetail.SetBinding(ToggleButton.IsCheckedProperty, result);

            result = new Binding()
            {
                Path = prop2,
                Mode = bindingMode,
                Converter = boolReverseConveter,
                ConverterParameter = "True"
            };
            repeatPage.SetBinding(ToggleButton.IsCheckedProperty, result);
        }

        /// <summary>
        /// 画面の初期化を行うメソッドです。
        /// </summary>
        /// <returns>初期化完了を表す非同期タスク。</returns>
        private async Task<bool> initializeAsync()
        {
            #region 途中で設定する。

            //着手シート名のコンボボックスにシート名を入力
            takeInFileSheetList.ItemsSource = allSheetNames;

            //着手シート名選択時の明細開始行変更
            takeInFileSheetList.SelectionChanged += takeInFileSheetList_SelectionChanged;

            //ファイルによって幅が変わるので自動（GridControlの幅に応じて調整される)にする。
            grid.Columns[(int)おおよそのIndex.D].Width = new ColumnWidth(0, false);
            grid.Columns[(int)おおよそのIndex.E].Width = new ColumnWidth(0, false);

            grid.Columns[(int)おおよそのIndex.AZ].Width = new ColumnWidth(0, false);

            #endregion
            #region バインド等の別処理

            //単価フラグの初期値
            flgDoNotUpdateTanka = false;

            //内訳取込モード
            uchiwakeMode = UchiwakeModeState.ExcelMode;


            #region 着手方法

            #region ロード
            //iniからコンボボックスの値をセットする
            this.KIME_HAJIME.SelectedValue = Properties.Settings.Default.KIME_HAJIME;


            //iniからチェックボックスの値をセットする
            if (Properties.Settings.Default.KIME_HAJIME == "Symbol")
            {
                //出力項目チェックボックスの初期値の設定
                //文書番号
                cb現場説明書番号出力.IsChecked = Properties.Settings.Default.IsMendoubiPrint;

                //コメント項目チェックボックスの初期値の設定
                //コメント：顧客名
                cb顧客名コメント.IsChecked = Properties.Settings.Default.IsKokyakumeiComment;
                //コメント：工事名
                cb工事名コメント.IsChecked = Properties.Settings.Default.IsKojimeiComment;
                //コメント：現場住所
                cb現場住所コメント.IsChecked = Properties.Settings.Default.IsGenbaJushoComment;
                //コメント：渉外担当者
                cb渉外担当者コメント.IsChecked = Properties.Settings.Default.IsShogaiTantoshaComment;
                //コメント：現調日
                cb現調日コメント.IsChecked = Properties.Settings.Default.IsGenchonichiComment;
                //コメント：着手場所
                cb着手場所コメント.IsChecked = Properties.Settings.Default.IsTeshobashoComment;
                //コメント：内訳名称
                cbUchiwakeMeishoComment.IsChecked = Properties.Settings.Default.IsUchiwakeMeishoComment;
                //コメント：現調ノート
                cb現調ノートコメント.IsChecked = Properties.Settings.Default.IsGenchonoteComment;
            }
            #endregion
            #endregion
            #endregion

            //===========================e-COM01-02===========================
            #region 定義/設定

            #region 排他
            //初期：排他を使用にするかどうか
            cbHaita.IsChecked = Properties.Settings.Default.IsHaita;
            #endregion
            #region 最終設定日時から経過
            //初期：最終設定日時以前のxlsxファイルを無視するかどうか
            cbIsIgnoreLastUpdateBeforeFile.IsChecked = Properties.Settings.Default.IsIgnoreLastUpdateBeforeFile;

            //初期テキスト：ファイル更新日時がこの日以前のデータを無視する
            textBoxFileLastAccessBefore.Text = Properties.Settings.Default.FileLastAccessBefore;
            //初期値：カレンダー選択時の日付
            calendarIgnoreLastAccessFile.SelectedDate = DateTime.Parse(Properties.Settings.Default.FileLastAccessBefore);
            #endregion
            #endregion

            #region ファイルの取得
            //D040_010_Loaded → execLoaded → initializeAsync → getExcelSeteiListAsync → Excelプリセットを取得し、コンボボックスに反映
            bool flgExcelTorikomiOK = await this.getExcelSeteiListAsync();
            if (flgExcelTorikomiOK == false)
            {
                return false;
            }

            #region 選択ファイルのシートを開く。

            getSetsubiExcelSettings();
            getExcelKakoSetting();

            allSheetNames = new List<string>();

            // 初回のプログラムの画面初期設定処理（CSV はシートを読まない、表示項目・プレビュー・物件設定）
            if (this.isFileCSV)
            {
                this.CSVHyojiSettei();
            }
            else if (!this.getExcelSheetData())
            {
                return false;
            }
            this.initializeDisplayItems();
            this.initializeExcelDataToDisplay();
            await getBukenSeteiAsync();

            #endregion
            #endregion

            #region コントロールの初期値の設定(最後にやれよ…って感じするな)
            isLoad = true;
            #endregion

            return true;
        }

        private async Task<bool> getExcelSeteiListAsync()
        {
            try
            {
                bool temp = await this.getExcelTorikomiList();

                //Excelプリセット
                if (temp)
                {
                    preset.DataContext = excelTorikomiSeteiList;

                    //明細ビューワのコンボボックスの表示状態に関わらずコントロールリストに加え、未選択状態で選択時の処理をプリセットで行う
                    this.AddComboBoxIndexChangedEvent(ref searchControlList, (ComboBox)preset);
                    this.AddComboBoxIndexChangedEvent(ref searchControlList, (ComboBox)KIME_HAJIME);

                    //Excelプリセットの取り込みに成功した場合の処理
                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(
                    ex.InnerException != null ? ex.InnerException.Message : ex.Message,
                    ex.GetType().Name, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
        }

        private void getSetsubiExcelSettings()
        {
            setsubiTorikomiSetei = new VmSetsubiExcelTorikomiSetei()
            {
                DaiIchiKaisoNm = K_ESCOMPASS_CLIENT.Properties.Settings.Default.SETSUBI_EXCEL_DAI_ICHI_KAISO_NM,
                SHOSU_SHORI_KBN = K_ESCOMPASS_CLIENT.Properties.Settings.Default.SETSUBI_EXCEL_SHOSU_SHORI_KBN,
                MeisaiKaishiGyo = K_ESCOMPASS_CLIENT.Properties.Settings.Default.SETSUBI_EXCEL_MEISAI_KAISHI_GYO,
                Kamoku = K_ESCOMPASS_CLIENT.Properties.Settings.Default.SETSUBI_EXCEL_KAMOKU,
                Meisho = K_ESCOMPASS_CLIENT.Properties.Settings.Default.SETSUBI_EXCEL_MEISHO,
                Kikaku = K_ESCOMPASS_CLIENT.Properties.Settings.Default.SETSUBI_EXCEL_KIKAKU,
                Suryo = K_ESCOMPASS_CLIENT.Properties.Settings.Default.SETSUBI_EXCEL_SURYO,
                Tani = K_ESCOMPASS_CLIENT.Properties.Settings.Default.SETSUBI_EXCEL_TANI,
                Tanka = K_ESCOMPASS_CLIENT.Properties.Settings.Default.SETSUBI_EXCEL_TANKA,
                Kingaku = K_ESCOMPASS_CLIENT.Properties.Settings.Default.SETSUBI_EXCEL_KINGAKU,
                Biko = K_ESCOMPASS_CLIENT.Properties.Settings.Default.SETSUBI_EXCEL_BIKO,
            };
        }

        private void getExcelKakoSetting()
        {

            excelKakoTorikomiSetei = new VmExcelKakoTorikomiSetei()
            {
                MeisaiKaishiGyo = 1,
            };
        }

        private bool getExcelSheetData()
        {
            XlsxCreator xlsxBook = new XlsxCreator();
            xlsxBook.Keyword = "YOUR_EXCELCREATOR_KEYWORD";
            xlsxBook.OpenBook(torikomiSetei.DIRECTORY_PATH, string.Empty);
            if (xlsxBook.ErrorNo != 0) return false;

            allSheetNames = new List<string>();

            for (int i = 0; i < xlsxBook.SheetCount; i++)
            {
                xlsxBook.SheetNo = i;

                if (App.Current.OptionCode == OPT_CODE.E40000007 &&
                    mode == MODE.KENCHIKU_SEKISAN)

                {
                    //★のシートは除外
                    if (!xlsxBook.SheetName.Contains("★"))
                    {
                        //全シート名をリストに入れる
                        allSheetNames.Add(xlsxBook.SheetName);
                    }
                }
                else
                {
                    //全シート名をリストに入れる
                    allSheetNames.Add(xlsxBook.SheetName);
                }
            }
            xlsxBook.CloseBook(false);

            //コンボボックスに全シート名を入れる
            takeInFileSheetList.ItemsSource = allSheetNames;

            //一枚目のシートを選択状態にしておくと、なんとなく選択してるように見えて良いと思う。
            this.takeInFileSheetList.SelectedIndex = 0;

            return true;
        }

        /// <summary>
        /// 選択された設定を画面に反映
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">RoutedEventArgs</param>
        private void preset_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            //選択中のコンボボックスアイテムから取り出した値
            var t = excelTorikomiSeteiList.Where(item => item.EXCEL_TORIKOMI_NO == (int?)this.preset.SelectedValue).FirstOrDefault();

            //選択前のExcel取込情報
            UdtExcelTorikomi oldExcelTorikomiSetei = null;

            //RemoveItem(＝選択前である前回の記述子要素)があるなら、入れてあげる（空なら初期状態でRemoveItemが無いだけなので入れない。）
            if (e.RemovedItems.Count != 0)
            {
                oldExcelTorikomiSetei = (UdtExcelTorikomi)e.RemovedItems[(int)Index.First];
            }

            #region selectedExcelTorikomiSetei操作ブロック

            if (preset.SelectedValue != null)
            {
                selectedExcelTorikomiSetei = CommonUtility.DeepCopy(t);
            }
            else
            {
                selectedExcelTorikomiSetei = CommonUtility.DeepCopy(oldExcelTorikomiSetei);

                if (selectedExcelTorikomiSetei != null)
                {
                    selectedExcelTorikomiSetei.EXCEL_TORIKOMI_NO = null;
                }
            }

            //まず選択した状態を未選択状態にする的な処理（IsCheckedがAnd条件なのに直前に選択していたものが1なとき、2に選択を移すと両方Trueを返してしまう）
            setBoolReverseRadioButtonBinding(BindingMode.OneWay);
            this.oneMark.Checked -= this.oneMarkOrTwoMark_Checked;
            this.twoMark.Checked -= this.oneMarkOrTwoMark_Checked;
            childGrid.DataContext = selectedExcelTorikomiSetei;
            setBoolReverseRadioButtonBinding(BindingMode.Default);
            this.oneMark.Checked += this.oneMarkOrTwoMark_Checked;
            this.twoMark.Checked += this.oneMarkOrTwoMark_Checked;

            #endregion

            #region excelTorikomiSeteiForCompare操作ブロック

            //項目、Excel取込情報、を比較する直前に記録しておく必要がある。
            excelTorikomiSeteiForCompare = CommonUtility.DeepCopy(t);

            #endregion
        }

        private void oneMarkOrTwoMark_Checked(object sender, RoutedEventArgs e)
        {
            this.setDetailPageRowNum();
        }

        private void detailAllRowNum_LostFocus(object sender, RoutedEventArgs e)
        {
            this.setDetailPageRowNum();
        }

        private void setDetailPageRowNum()
        {
            int pageRow;

            //明細計算書取込時
            switch (mode)
            {

                case MODE.COMPASSV3:
                    return;

                default:
                    if (!string.IsNullOrEmpty(detailAllRowNum.Text) && int.TryParse(detailAllRowNum.Text, out pageRow))
                    {
                        if (twoMark.IsChecked == true)
                        {
                            selectedExcelTorikomiSetei.UCHIWAKEMEISAI_GYOSU = (pageRow + 1) / 2;
                        }
                        else
                        {
                            selectedExcelTorikomiSetei.UCHIWAKEMEISAI_GYOSU = pageRow;
                        }
                    }
                    else
                    {
                        selectedExcelTorikomiSetei.UCHIWAKEMEISAI_GYOSU = null;
                    }
                    break;
            }
        }

        private void repeatRadioButton_Checked(object sender, RoutedEventArgs e)
        {
            controlExcelRowPreset();
        }

        private void controlExcelRowPreset()
        {
            if (repeatDetail.IsChecked == true)
            {
                pageStartRow.IsEnabled = false;
                pageMaxRowNum.IsEnabled = false;
                detailAllRowNum.IsEnabled = false;

            }
            else if (repeatPage.IsChecked == true)
            {
                pageStartRow.IsEnabled = true;
                pageMaxRowNum.IsEnabled = true;
                detailAllRowNum.IsEnabled = true;
            }
        }
        #endregion
        #region Save

        /// <summary>
        /// ※通常Excelプリセットと違い、設定リストから登録する際も排他などでエラーメッセージを表示しません。
        /// （見積計算書は採用プリセットをそのまま出し帰る機能のため、編集する目的がなく、あくまでも登録してあるプリセットから
        /// 出力する位置を楽に指定することが用途）
        /// （Excel取込の場合は、Excel取込プリセットから出力する位置を楽に指定する機能ではあるが、排他が存在しないため）
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">RoutedEventArgs</param>
        private async void save_Click(object sender, RoutedEventArgs e)
        {
            //プリセットが空なら一旦終了
            if (!checkName())
            {
                return;
            }

            //保存処理。キャンセルされていた場合は一旦終了
            bool isSaved = await this.savePresetAsync(true);
            if (isSaved == false)
            {
                return;
            }
            {
                //プリセットの取り込みが終わったのでこの時点で画面を閉じる
                this.DialogResult = true;

                this.Close();
            }
        }

        /// <summary>
        /// 選択されたExcelプリセットの名前が入力されているかを調べます。
        /// </summary>
        /// <returns>true：入力されている、false：入力されていない</returns>
        private bool checkName()
        {
            //プリセットの名前が入力されていない場合
            if (string.IsNullOrEmpty(this.preset.Text))
            {
                MessageBox.Show(string.Format(K_ESCOMPASS_CLIENT.Resource.Message.EH040_010,
                                                K_ESCOMPASS_CLIENT.Resource.Display.TXT_PRESET), Resource.Display.DLG_INPUT_ERROR, MessageBoxButton.OK, MessageBoxImage.Warning);

                this.preset.Focus();
                return false;
            }
            return true;

        }

        #endregion
    }
}
