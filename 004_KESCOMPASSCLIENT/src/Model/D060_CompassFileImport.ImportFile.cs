/*
 * Imports a Compass text file through the file-import interface. SelectImportTarget fixes the file
 * to read, either by showing a text-file dialog or by keeping the path already in the settings.
 * ImportFile does the work in order: it copies settings from importData onto instance fields,
 * reads the file into the header, detail and error containers, and reshapes the detail rows
 * depending on App.Current.OptionCode. It then stores quantities, computes unit prices, checks
 * amounts, writes the detail-level rows to Meisai.bin, and builds the breakdown lists it hands
 * back on importData. ImportFile reads torikomiSetei.DIRECTORY_PATH in the SEKO_HJY branch, so
 * SelectImportTarget is expected to run first on the same instance.
 */
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class D060_CompassFileImport : ID000_FileImporter
    {
        public HasuKeisan hasuKeisan { get; set; }

        /// <summary>
        /// Compass取込対象選択
        /// </summary>
        /// <returns></returns>
        public D000_FileImportCommon.IMPORT_RESULT SelectImportTarget(UdtDataTorikomiSeteiPrm torikomiSetei)
        {

            // The settings are kept on the instance because ImportFile later compares
            // torikomiSetei.DIRECTORY_PATH with the path of the bundled initial-detail file.
            this.torikomiSetei = torikomiSetei;

            // The dialog is skipped only when both conditions hold. If dispSelectFileBrowser is
            // true, the dialog is shown whatever noDispFLg says. On the skip path DIRECTORY_PATH
            // keeps whatever value the caller passed in.
            if (!dispSelectFileBrowser && noDispFLg)
            {
                return D000_FileImportCommon.IMPORT_RESULT.SUCCESS;
            }

            //ファイルダイアログ表示
            OpenFileDialog ofd = new OpenFileDialog();
            // The filter has a single entry, so the dialog lists only .txt files and offers no
            // "all files" choice.
            ofd.Filter = "TEXT files (*.txt)|*.txt";
            // ShowDialog returns bool?, and comparing it with true treats both false and null as a
            // cancel.
            if (ofd.ShowDialog() == true)
            {
                //選択したファイルをデフォルト設定に反映させる
                this.torikomiSetei.DIRECTORY_PATH = ofd.FileName;
                // DIRECTORY_PATH now holds the full path of the chosen file, not a folder, and
                // that is the value ImportFile compares against later.
                return D000_FileImportCommon.IMPORT_RESULT.SUCCESS;
            }
            // On cancel, DIRECTORY_PATH keeps its previous value.
            return D000_FileImportCommon.IMPORT_RESULT.CANCEL;
        }

        /// <summary>
        /// ファイル取込
        /// </summary>
        /// <returns></returns>
        public D000_FileImportCommon.IMPORT_RESULT ImportFile(WsImportData importData)
        {


            // These values are copied onto instance fields rather than passed along, because the
            // helper steps below (readTextFile, numberTemporarily, setTanka and the rest) are
            // called without arguments.
            this.torikomisaki = importData.CompassTorikomisaki;
            this.defaultHasuChoseiCd = importData.BukenSetei.DEFAULT_HASU_CHOSEI_CD;
            this.defaultKinHasuChoseiCd = importData.BukenSetei.DEFAULT_KIN_HASU_CHOSEI_CD;

            // ret holds the result of the most recent file read. The QUICK branch returns it
            // unchanged at the end, so a WARNING_DATA_FORMAT from reading reaches the caller on
            // that path.
            D000_FileImportCommon.IMPORT_RESULT ret;

            //消費税率
            shohizeiRt = importData.BukenSetei.SHOHIZEI_RT ?? 0;
            //取込単位のみの出力
            isTekiyoSeperateGyo = importData.isTekiyoSeperateGyo;
            //数量マルメ
            suryoMarume = (D000_FileImportCommon.SURYO_EFFECTIVE_TYPE)Enum.ToObject(typeof(D000_FileImportCommon.SURYO_EFFECTIVE_TYPE), importData.SuryoShosu1ketaMarume);
            //名称・規格に下値を設定する
            isMeishoKikakuSetLower = importData.MeishoKikakuSetLowerFlg;

            // Maps the consumption-tax rounding code to a rounding type: 2 means round, 1 means
            // round up, 0 means round down. Any other value falls to the default and leaves
            // effectiveType null.
            switch (importData.BukenSetei.SHOHIZEI_MARUME_KBN)
            {
                case 2:  //四捨五入
                    effectiveType = CommonUtility.EFFECTIVE_TYPE.ROUND;
                    break;
                case 1: //切り上げ
                    effectiveType = CommonUtility.EFFECTIVE_TYPE.UP;
                    break;
                case 0: //切り捨て
                    effectiveType = CommonUtility.EFFECTIVE_TYPE.DOWN;
                    break;
                default:
                    // null here means no rounding type was chosen for the tax, and it stays null
                    // for every step that follows in this call.
                    effectiveType = null;
                    break;
            }

            // All working containers are created fresh on every call, so rows and errors from an
            // earlier import on the same instance are not carried over.
            compassWorkHD = new DObjCompassFileWorkHD();
            compassWorkDT = new List<DObjCompassFileWorkDT>();
            importErrorList = new List<VmImportErrorList>();
            // compassWorkInitMeisai starts empty. It is only filled in the SEKO_HJY branch, when
            // the chosen file is itself the bundled initial-detail file.
            compassWorkInitMeisai = new List<DObjCompassFileWorkDT>();

            //テキストファイル読み込み
            ret = readTextFile();
            // Both SUCCESS and WARNING_DATA_FORMAT let the import go on. Any other result returns
            // at once, with the errors gathered so far attached to importData.
            if (ret != D000_FileImportCommon.IMPORT_RESULT.SUCCESS && ret != D000_FileImportCommon.IMPORT_RESULT.WARNING_DATA_FORMAT)
            {
                importData.TorikomiErrorList = importErrorList;
                return ret;
            }
            //明細移行
            if (App.Current.OptionCode == ClientConstant.OPT_CODE.SEKO_HJY)
            {
                //土木工事代価作成の場合は特定のファイルを読み込む
                ret = D000_FileImportCommon.IMPORT_RESULT.SUCCESS;
                // 土木工事代価作成のCompass取込用のCSVが読み込まれていない場合のみ読み込む
                string FilePath = System.IO.Path.Combine(
                    System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location),
                    Files.HJY_INIT_MEISAI);
                // If the chosen file is not the bundled initial-detail file, that file is read
                // too. If it is the same file, the rows already read are moved to
                // compassWorkInitMeisai and compassWorkDT is reset to an empty list.
                if (this.torikomiSetei.DIRECTORY_PATH != FilePath)
                {
                    // ret is overwritten by this second read, so a warning from the first read is
                    // replaced by whatever this read returns.
                    ret = readTextFile(FilePath);
                }
                else
                {

                    //Copy the read information to the temporary management place.
                    //一時管理場所に読み込んだ情報をコピーします。
                    compassWorkInitMeisai = compassWorkDT;
                    //本来読み取るべきファイル（明細取込で加工前）を読取るために初期化しておく
                    compassWorkDT = new List<DObjCompassFileWorkDT>();
                }
                // Same rule as after the first read: only SUCCESS or WARNING_DATA_FORMAT continue,
                // and anything else returns with the current error list.
                if (ret != D000_FileImportCommon.IMPORT_RESULT.SUCCESS && ret != D000_FileImportCommon.IMPORT_RESULT.WARNING_DATA_FORMAT)
                {
                    importData.TorikomiErrorList = importErrorList;
                    return ret;
                }

                // For every row whose DATASHUBETSU is not "S", the price column chosen by
                // TargetTanka is moved into column 1 and columns 2 to 4 are cleared. For example,
                // with TargetTanka 3, SURYO_3 becomes SURYO_1 and SURYO_2, SURYO_3 and SURYO_4
                // become 0. Rows marked "S" are left as read.
                foreach (var item in compassWorkDT.Where(x => x.DATASHUBETSU != "S"))
                {
                    // The locals start as null or false. When TargetTanka is outside 1 to 4, no
                    // case matches and these defaults are what gets written into column 1.
                    decimal? SURYO = null;
                    string TANI = null;
                    decimal? TANKA = null;
                    decimal? KINGAKU = null;
                    int? SHOSUHYOGEN = null;
                    int? TANI_CD = null;
                    string TANSHUMOKU = null;
                    string TANKAMOKU = null;
                    string TANBUI = null;
                    string TANZAIRYO = null;
                    string TANKIKAKU = null;
                    int? SAIYOTANKUBUN = null;
                    string TANKA_UE = null;
                    string KG_UE = null;
                    decimal? MEBIKI = null;
                    string BIKO_UE = null;
                    string BIKO_SHITA = null;
                    string SUKEISANSHIKI = null;
                    string TANKAKEISANSHIKI = null;
                    decimal? MOKUHYO_KG = null;
                    string BUNRUI_NM = null;
                    string GYOSHA_NM = null;
                    decimal? KAKE_RT = null;
                    decimal? MITSUMORI_TANKA = null;
                    string COMMENT = null;
                    decimal? SHIYO_KIKAN = null;
                    string SHIYO_KIKAN_TANI = null;
                    decimal? HOJO_SU = null;
                    string HOJO_SU_TANI = null;
                    int? KANKEIDUKE = null;
                    bool KANKEIGIRI_FLG = false;

                    // TargetTanka picks which of the four parallel column sets (suffix _1 to _4)
                    // supplies the values; each case copies the same 31 fields.
                    switch (importData.TargetTanka)
                    {
                        case 1:
                            {
                                SURYO = item.SURYO_1;
                                TANI = item.TANI_1;
                                TANKA = item.TANKA_1;
                                KINGAKU = item.KINGAKU_1;
                                SHOSUHYOGEN = item.SHOSUHYOGEN_1;
                                TANI_CD = item.TANI_CD_1;
                                TANSHUMOKU = item.TANSHUMOKU_1;
                                TANKAMOKU = item.TANKAMOKU_1;
                                TANBUI = item.TANBUI_1;
                                TANZAIRYO = item.TANZAIRYO_1;
                                TANKIKAKU = item.TANKIKAKU_1;
                                SAIYOTANKUBUN = item.SAIYOTANKUBUN_1;
                                TANKA_UE = item.TANKA_UE_1;
                                KG_UE = item.KG_UE_1;
                                MEBIKI = item.MEBIKI_1;
                                BIKO_UE = item.BIKO_UE_1;
                                BIKO_SHITA = item.BIKO_SHITA_1;
                                SUKEISANSHIKI = item.SUKEISANSHIKI_1;
                                TANKAKEISANSHIKI = item.TANKAKEISANSHIKI_1;
                                MOKUHYO_KG = item.MOKUHYO_KG_1;
                                BUNRUI_NM = item.BUNRUI_NM_1;
                                GYOSHA_NM = item.GYOSHA_NM_1;
                                KAKE_RT = item.KAKE_RT_1;
                                MITSUMORI_TANKA = item.MITSUMORI_TANKA_1;
                                COMMENT = item.COMMENT_1;
                                SHIYO_KIKAN = item.SHIYO_KIKAN_1;
                                SHIYO_KIKAN_TANI = item.SHIYO_KIKAN_TANI_1;
                                HOJO_SU = item.HOJO_SU_1;
                                HOJO_SU_TANI = item.HOJO_SU_TANI_1;
                                KANKEIDUKE = item.KANKEIDUKE_1;
                                KANKEIGIRI_FLG = item.Kankeigiri_Flg_1;

                                break;
                            }
                        case 2:
                            {
                                SURYO = item.SURYO_2;
                                TANI = item.TANI_2;
                                TANKA = item.TANKA_2;
                                KINGAKU = item.KINGAKU_2;
                                SHOSUHYOGEN = item.SHOSUHYOGEN_2;
                                TANI_CD = item.TANI_CD_2;
                                TANSHUMOKU = item.TANSHUMOKU_2;
                                TANKAMOKU = item.TANKAMOKU_2;
                                TANBUI = item.TANBUI_2;
                                TANZAIRYO = item.TANZAIRYO_2;
                                TANKIKAKU = item.TANKIKAKU_2;
                                SAIYOTANKUBUN = item.SAIYOTANKUBUN_2;
                                TANKA_UE = item.TANKA_UE_2;
                                KG_UE = item.KG_UE_2;
                                MEBIKI = item.MEBIKI_2;
                                BIKO_UE = item.BIKO_UE_2;
                                BIKO_SHITA = item.BIKO_SHITA_2;
                                SUKEISANSHIKI = item.SUKEISANSHIKI_2;
                                TANKAKEISANSHIKI = item.TANKAKEISANSHIKI_2;
                                MOKUHYO_KG = item.MOKUHYO_KG_2;
                                BUNRUI_NM = item.BUNRUI_NM_2;
                                GYOSHA_NM = item.GYOSHA_NM_2;
                                KAKE_RT = item.KAKE_RT_2;
                                MITSUMORI_TANKA = item.MITSUMORI_TANKA_2;
                                COMMENT = item.COMMENT_2;
                                SHIYO_KIKAN = item.SHIYO_KIKAN_2;
                                SHIYO_KIKAN_TANI = item.SHIYO_KIKAN_TANI_2;
                                HOJO_SU = item.HOJO_SU_2;
                                HOJO_SU_TANI = item.HOJO_SU_TANI_2;
                                KANKEIDUKE = item.KANKEIDUKE_2;
                                KANKEIGIRI_FLG = item.Kankeigiri_Flg_2;

                                break;
                            }
                        case 3:
                            {
                                SURYO = item.SURYO_3;
                                TANI = item.TANI_3;
                                TANKA = item.TANKA_3;
                                KINGAKU = item.KINGAKU_3;
                                SHOSUHYOGEN = item.SHOSUHYOGEN_3;
                                TANI_CD = item.TANI_CD_3;
                                TANSHUMOKU = item.TANSHUMOKU_3;
                                TANKAMOKU = item.TANKAMOKU_3;
                                TANBUI = item.TANBUI_3;
                                TANZAIRYO = item.TANZAIRYO_3;
                                TANKIKAKU = item.TANKIKAKU_3;
                                SAIYOTANKUBUN = item.SAIYOTANKUBUN_3;
                                TANKA_UE = item.TANKA_UE_3;
                                KG_UE = item.KG_UE_3;
                                MEBIKI = item.MEBIKI_3;
                                BIKO_UE = item.BIKO_UE_3;
                                BIKO_SHITA = item.BIKO_SHITA_3;
                                SUKEISANSHIKI = item.SUKEISANSHIKI_3;
                                TANKAKEISANSHIKI = item.TANKAKEISANSHIKI_3;
                                MOKUHYO_KG = item.MOKUHYO_KG_3;
                                BUNRUI_NM = item.BUNRUI_NM_3;
                                GYOSHA_NM = item.GYOSHA_NM_3;
                                KAKE_RT = item.KAKE_RT_3;
                                MITSUMORI_TANKA = item.MITSUMORI_TANKA_3;
                                COMMENT = item.COMMENT_3;
                                SHIYO_KIKAN = item.SHIYO_KIKAN_3;
                                SHIYO_KIKAN_TANI = item.SHIYO_KIKAN_TANI_3;
                                HOJO_SU = item.HOJO_SU_3;
                                HOJO_SU_TANI = item.HOJO_SU_TANI_3;
                                KANKEIDUKE = item.KANKEIDUKE_3;
                                KANKEIGIRI_FLG = item.Kankeigiri_Flg_3;

                                break;
                            }
                        case 4:
                            {
                                SURYO = item.SURYO_4;
                                TANI = item.TANI_4;
                                TANKA = item.TANKA_4;
                                KINGAKU = item.KINGAKU_4;
                                SHOSUHYOGEN = item.SHOSUHYOGEN_4;
                                TANI_CD = item.TANI_CD_4;
                                TANSHUMOKU = item.TANSHUMOKU_4;
                                TANKAMOKU = item.TANKAMOKU_4;
                                TANBUI = item.TANBUI_4;
                                TANZAIRYO = item.TANZAIRYO_4;
                                TANKIKAKU = item.TANKIKAKU_4;
                                SAIYOTANKUBUN = item.SAIYOTANKUBUN_4;
                                TANKA_UE = item.TANKA_UE_4;
                                KG_UE = item.KG_UE_4;
                                MEBIKI = item.MEBIKI_4;
                                BIKO_UE = item.BIKO_UE_4;
                                BIKO_SHITA = item.BIKO_SHITA_4;
                                SUKEISANSHIKI = item.SUKEISANSHIKI_4;
                                TANKAKEISANSHIKI = item.TANKAKEISANSHIKI_4;
                                MOKUHYO_KG = item.MOKUHYO_KG_4;
                                BUNRUI_NM = item.BUNRUI_NM_4;
                                GYOSHA_NM = item.GYOSHA_NM_4;
                                KAKE_RT = item.KAKE_RT_4;
                                MITSUMORI_TANKA = item.MITSUMORI_TANKA_4;
                                COMMENT = item.COMMENT_4;
                                SHIYO_KIKAN = item.SHIYO_KIKAN_4;
                                SHIYO_KIKAN_TANI = item.SHIYO_KIKAN_TANI_4;
                                HOJO_SU = item.HOJO_SU_4;
                                HOJO_SU_TANI = item.HOJO_SU_TANI_4;
                                KANKEIDUKE = item.KANKEIDUKE_4;
                                KANKEIGIRI_FLG = item.Kankeigiri_Flg_4;

                                break;
                            }
                    }

                    //取出した1行の明細を置換する
                    item.SURYO_1 = SURYO;
                    // Column 1 is overwritten with the selected set. With TargetTanka 1 this
                    // writes the same values back, and the only effect on that row is the clearing
                    // of columns 2 to 4.
                    item.TANI_1 = TANI;
                    item.TANKA_1 = TANKA;
                    item.KINGAKU_1 = KINGAKU;
                    item.SHOSUHYOGEN_1 = SHOSUHYOGEN;
                    item.TANI_CD_1 = TANI_CD;
                    item.TANSHUMOKU_1 = TANSHUMOKU;
                    item.TANKAMOKU_1 = TANKAMOKU;
                    item.TANBUI_1 = TANBUI;
                    item.TANZAIRYO_1 = TANZAIRYO;
                    item.TANKIKAKU_1 = TANKIKAKU;
                    item.SAIYOTANKUBUN_1 = SAIYOTANKUBUN;
                    item.TANKA_UE_1 = TANKA_UE;
                    item.KG_UE_1 = KG_UE;
                    item.MEBIKI_1 = MEBIKI;
                    item.BIKO_UE_1 = BIKO_UE;
                    item.BIKO_SHITA_1 = BIKO_SHITA;
                    item.SUKEISANSHIKI_1 = SUKEISANSHIKI;
                    item.TANKAKEISANSHIKI_1 = TANKAKEISANSHIKI;
                    item.MOKUHYO_KG_1 = MOKUHYO_KG;
                    item.BUNRUI_NM_1 = BUNRUI_NM;
                    item.GYOSHA_NM_1 = GYOSHA_NM;
                    item.KAKE_RT_1 = KAKE_RT;
                    item.MITSUMORI_TANKA_1 = MITSUMORI_TANKA;
                    item.COMMENT_1 = COMMENT;
                    item.SHIYO_KIKAN_1 = SHIYO_KIKAN;
                    item.SHIYO_KIKAN_TANI_1 = SHIYO_KIKAN_TANI;
                    item.HOJO_SU_1 = HOJO_SU;
                    item.HOJO_SU_TANI_1 = HOJO_SU_TANI;
                    item.KANKEIDUKE_1 = KANKEIDUKE;
                    item.Kankeigiri_Flg_1 = KANKEIGIRI_FLG;

                    // Columns 2 to 4 are reset the same way: numeric fields become 0 rather than
                    // null, strings become null, and the relation-cut flags become false. Later
                    // steps therefore find zeros, not missing values, in these columns.
                    item.SURYO_2 = 0;
                    item.TANI_2 = null;
                    item.TANKA_2 = 0;
                    item.KINGAKU_2 = 0;
                    item.SHOSUHYOGEN_2 = 0;
                    item.TANI_CD_2 = 0;
                    item.TANSHUMOKU_2 = null;
                    item.TANKAMOKU_2 = null;
                    item.TANBUI_2 = null;
                    item.TANZAIRYO_2 = null;
                    item.TANKIKAKU_2 = null;
                    item.SAIYOTANKUBUN_2 = 0;
                    item.TANKA_UE_2 = null;
                    item.KG_UE_2 = null;
                    item.MEBIKI_2 = 0;
                    item.BIKO_UE_2 = null;
                    item.BIKO_SHITA_2 = null;
                    item.SUKEISANSHIKI_2 = null;
                    item.TANKAKEISANSHIKI_2 = null;
                    item.MOKUHYO_KG_2 = 0;
                    item.BUNRUI_NM_2 = null;
                    item.GYOSHA_NM_2 = null;
                    item.KAKE_RT_2 = 0;
                    item.MITSUMORI_TANKA_2 = 0;
                    item.COMMENT_2 = null;
                    item.SHIYO_KIKAN_2 = 0;
                    item.SHIYO_KIKAN_TANI_2 = null;
                    item.HOJO_SU_2 = 0;
                    item.HOJO_SU_TANI_2 = null;
                    item.KANKEIDUKE_2 = 0;
                    item.Kankeigiri_Flg_2 = false;

                    item.SURYO_3 = 0;
                    item.TANI_3 = null;
                    item.TANKA_3 = 0;
                    item.KINGAKU_3 = 0;
                    item.SHOSUHYOGEN_3 = 0;
                    item.TANI_CD_3 = 0;
                    item.TANSHUMOKU_3 = null;
                    item.TANKAMOKU_3 = null;
                    item.TANBUI_3 = null;
                    item.TANZAIRYO_3 = null;
                    item.TANKIKAKU_3 = null;
                    item.SAIYOTANKUBUN_3 = 0;
                    item.TANKA_UE_3 = null;
                    item.KG_UE_3 = null;
                    item.MEBIKI_3 = 0;
                    item.BIKO_UE_3 = null;
                    item.BIKO_SHITA_3 = null;
                    item.SUKEISANSHIKI_3 = null;
                    item.TANKAKEISANSHIKI_3 = null;
                    item.MOKUHYO_KG_3 = 0;
                    item.BUNRUI_NM_3 = null;
                    item.GYOSHA_NM_3 = null;
                    item.KAKE_RT_3 = 0;
                    item.MITSUMORI_TANKA_3 = 0;
                    item.COMMENT_3 = null;
                    item.SHIYO_KIKAN_3 = 0;
                    item.SHIYO_KIKAN_TANI_3 = null;
                    item.HOJO_SU_3 = 0;
                    item.HOJO_SU_TANI_3 = null;
                    item.KANKEIDUKE_3 = 0;
                    item.Kankeigiri_Flg_3 = false;

                    item.SURYO_4 = 0;
                    item.TANI_4 = null;
                    item.TANKA_4 = 0;
                    item.KINGAKU_4 = 0;
                    item.SHOSUHYOGEN_4 = 0;
                    item.TANI_CD_4 = 0;
                    item.TANSHUMOKU_4 = null;
                    item.TANKAMOKU_4 = null;
                    item.TANBUI_4 = null;
                    item.TANZAIRYO_4 = null;
                    item.TANKIKAKU_4 = null;
                    item.SAIYOTANKUBUN_4 = 0;
                    item.TANKA_UE_4 = null;
                    item.KG_UE_4 = null;
                    item.MEBIKI_4 = 0;
                    item.BIKO_UE_4 = null;
                    item.BIKO_SHITA_4 = null;
                    item.SUKEISANSHIKI_4 = null;
                    item.TANKAKEISANSHIKI_4 = null;
                    item.MOKUHYO_KG_4 = 0;
                    item.BUNRUI_NM_4 = null;
                    item.GYOSHA_NM_4 = null;
                    item.KAKE_RT_4 = 0;
                    item.MITSUMORI_TANKA_4 = 0;
                    item.COMMENT_4 = null;
                    item.SHIYO_KIKAN_4 = 0;
                    item.SHIYO_KIKAN_TANI_4 = null;
                    item.HOJO_SU_4 = 0;
                    item.HOJO_SU_TANI_4 = null;
                    item.KANKEIDUKE_4 = 0;
                    item.Kankeigiri_Flg_4 = false;

                }
                //科目変換,工程階層,予算科目登録
                this.yosoTenkai(importData.KamokuHenkanList, importData.KoteiKaisoList, importData.YosanKomokuList);

            }
            else if (App.Current.OptionCode == ClientConstant.OPT_CODE.QUICK)
            {
                // Only the QUICK option keeps the unit master and the general name master lists on
                // the instance; the SEKO_HJY branch does not set them.
                mstTani = importData.MstTaniList;
                mstHanyoNmList = importData.MstHanyoNameList;
            }
            //数量単価の一時保管
            numberTemporarily();
            //単価計算
            setTanka();

            // Selects the top-level rows: Uchiwake_Meisai 0, Zokusei_Kbn 0 and no provisional
            // parent number. The selection runs after setTanka, so the amount check sees the
            // computed prices.
            var target = compassWorkDT.Where(item =>
                item.Uchiwake_Meisai == 0 && item.Zokusei_Kbn == 0 && item.Kari_Oya_Uchiwake_No == null
           ).ToArray();

            // When the amount check returns false, the user is asked a Yes/No question. Yes sets
            // FlgReCalc, while No leaves the flag as it was because it is not set to false here.
            // The import continues either way.
            if (!this.checkKingakuIchiUchiwake(target))
            {
                // The dialog is modal, so the import waits on the user's answer before writing any
                // output.
                if (MessageBox.Show(Message.QD000_008, Display.DLG_QUESTION, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    importData.FlgReCalc = true;
                }  
            }

            #region ★
            // This formatter is used only for Meisai.bin below. BinaryFormatter.Serialize throws
            // if the row type is not marked serializable.
            BinaryFormatter formatter = new BinaryFormatter();

            #region 再生産システム用処理

            // The unit narrowing conversion runs only when SystemType is 1 and the option is
            // BH_STANDARD. It runs before the detail rows are taken out, so any changes it makes
            // to compassWorkDT are included in Meisai.bin.
            if (App.Current.SystemType == 1 &&
                App.Current.OptionCode == ClientConstant.OPT_CODE.BH_STANDARD)
            {
                // 単位圧縮変換
                this.setTaniNarrowConvert();
            }
            #endregion

            //明細明細フラグ ✺明細明細フラグ✺
            var target_Meisai = compassWorkDT.Where(item => item.Uchiwake_Meisai == 1).ToArray();

            // Meisai.bin is written into the caller-supplied data directory under a fixed name.
            var path = System.IO.Path.Combine(importData.DataDirectory.FullName , "Meisai.bin");
            // File.OpenWrite creates the file if it does not exist, or otherwise opens the
            // existing one for writing from its start.
            using (var stream = System.IO.File.OpenWrite(path))
            {
                // Writes the rows with Uchiwake_Meisai equal to 1 as an array. When no row
                // qualifies, an empty array is still serialized.
                formatter.Serialize(stream, target_Meisai);
            }

            #endregion

            // Both breakdown lists start empty before setDataUchiwake and getBukenSeteiDetail run.
            // After those steps they are handed to importData.
            torikomiUchiwakeDetail = new List<UdtDataTorikomiUchiwakeDetail>();
            torikomiUchiwakeTekiyo = new List<UdtDataTorikomiUchiwakeTekiyo>();

            //モジュール層に格納
            this.setDataUchiwake();

            //取込工事に設定
            this.getBukenSeteiDetail(importData);

            // The result lists are handed to the caller by reference. The error list holds every
            // error collected in this call, from reading onward.
            importData.TorikomiUchiwakeDetail = torikomiUchiwakeDetail;
            importData.TorikomiUchiwakeTekiyo = torikomiUchiwakeTekiyo;
            importData.TorikomiErrorList = importErrorList;

            //明細データの変数破棄
            compassWorkHD = null;
            // The working rows are dropped after the results are copied out. The next ImportFile
            // call creates new containers, so nothing depends on them afterwards.
            compassWorkDT = null;

            // SEKO_HJY always returns SUCCESS, even when importErrorList has entries or a read
            // returned a warning. The errors still travel on importData.TorikomiErrorList.
            if (App.Current.OptionCode == ClientConstant.OPT_CODE.SEKO_HJY)
            {
                //空行は別で除外するのでここでは除かない。
                return D000_FileImportCommon.IMPORT_RESULT.SUCCESS;
            }
            else if (App.Current.OptionCode == ClientConstant.OPT_CODE.QUICK)
            {
                // For QUICK with bizFLg set, the caller receives null instead of the error list,
                // even though importErrorList itself is kept.
                if (bizFLg)
                {
                    //簡易ビズ案件
                    //空行は別で除外するのでここでは除かない。
                    importData.TorikomiErrorList = null;
                }
                // QUICK returns the last read result, SUCCESS or WARNING_DATA_FORMAT, without
                // looking at how many errors were collected.
                return ret;
            }

            // For all other options the outcome depends only on the error count. One collected
            // error gives WARNING_DATA_FORMAT even after a clean read, and zero errors give
            // SUCCESS even if the read returned WARNING_DATA_FORMAT.
            if (0 < importErrorList.Count)
            {
                return D000_FileImportCommon.IMPORT_RESULT.WARNING_DATA_FORMAT;
            }
            else
            {
                return D000_FileImportCommon.IMPORT_RESULT.SUCCESS;
            }
        }
    }
}
