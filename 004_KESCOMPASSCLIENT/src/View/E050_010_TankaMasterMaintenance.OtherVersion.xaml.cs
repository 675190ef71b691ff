// Out of the build: E050_010_TankaMasterMaintenance members of other versions that repeat the program's own.
// With KMessageBoxWrapper/MessageTexts, another write client and another workbook reader, UpdateMasterData,
// writeMstData and ImportMasterDataMain repeat UpdateMasterData (.ImportMasterDataMain), writeMstData
// (.ImportMasterDataMain, E050_MstKenTankaMeisaiInf.svc/WriteMstMainteKenTanka) and ImportMasterDataMain (.ImportMasterDataMain).
// With LogicMst, InitMstTanka, setKenchikuSedaiNoAsync(Shiborikomi), getShumokuList,
// getKamokuList, getSedaiKanriDetailMaster and getMstTanka repeat InitMstTanka and getShumokuList (.InitMstTanka),
// getSedaiKanriDetailMaster (.DataSet) and getMstTanka (E050_010_TankaMasterMaintenance.xaml.cs, through GetData).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Resources;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Logic;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.CommonType;
using K_ESCOMPASS_COMMON_LIB.DataObject.DatabaseType;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.Utility;
using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Logic;
using SYMETEC_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E050_010_TankaMasterMaintenance
    {
        /// <summary>
        /// マスタ更新処理
        /// </summary>
        /// <returns></returns>
        public override async Task<bool> UpdateMasterData()
        {
            // retVal is never changed, so it is returned only from the catch; any exception in the
            // checks or the write reports failure to the caller with a trace entry and no message
            // box.
            var retVal = false;
            try
            {
                // 科目配下でキー重複チェック対象取得
                List<UdtMstKenTankaMeisaiInf> updateDataList;
                // primaryCheck returns a row of mstKenTankaEdit whose key is duplicated under a
                // subject, or null when there is none; its result is tested only after the delete
                // list below has been built.
                var checkData = this.primaryCheck(this.mstKenTankaEdit);

                /* スプレッドの中にtreeNodeと一致しないデータ以外を削除データにする */
                updateDataList = this.deleteMstDataShiborikomi().ToList();
                // A duplicate stops the save before anything is sent, so neither the deletions nor
                // the edits reach the server.
                if (checkData != null)
                {
                    // The retrieved message is used as a format string; its two arguments are the
                    // duplicated row's KEN_MEISAI_NO and the generation, category and subject
                    // code/name list that GetCodeAndNameList builds from that same row.
                    KMessageBoxWrapper.WarningBox(
                    string.Format(
                        MessageTexts.Instance.RetrieveText(
                        MessageTexts.Instance.MSG___SYMETEC_ERR___WARNING_KOUMOKU_JUUFUKU,
                        string.Empty, string.Empty),
                        checkData.KEN_MEISAI_NO,
                        KmErrorControlLabel.GetCodeAndNameList(
                        MstTableDefines.TankaMasterMaintenance,
                        checkData,
                        new[] { MstTableDefines.sedai, MstTableDefines.shumoku,
                            MstTableDefines.kamoku })));
                    // Returning here drops updateDataList unsent; the edit list is left as it is
                    // so the user can correct the duplicate and save again.
                    return false;
                }

                // 科目の数をチェック
                if (this.checkKeyKomoku() > 0)
                {
                    // checkKeyKomoku returns a count, and any value above zero is reported with
                    // the empty-item warning, passing "科目コード" as its argument.
                    KMessageBoxWrapper.WarningBox(MessageTexts.Instance.RetrieveText(MessageTexts.Instance.MSG___SYMETEC_ERR___WARNING_KOUMOKU_EMPTY), "科目コード");
                    return false;
                }

                /* Viewで追加した行のうち科目-検索で何も触ってない科目を削除リストに追加 */
                var enumerable = this.updateMstDataShiborikomi(this.mstKenTankaEdit);

                /* 最後に付け加える */
                updateDataList.AddRange(enumerable);

                // The list holds the deletion rows first and the added or edited rows from
                // updateMstDataShiborikomi after them, and writeMstData sends them in that order.
                var flg = await this.writeMstData(updateDataList);
                if (flg == false)
                {
                    // A false from writeMstData is shown with the MSG___ERR___LONG_DELETE_OVER
                    // text, while an exception thrown inside writeMstData is turned into false
                    // there and so also ends up here.
                    KMessageBoxWrapper.WarningBox(MessageTexts.Instance.RetrieveText(MessageTexts.Instance.MSG___ERR___LONG_DELETE_OVER, string.Empty));
                    return false;
                }

                // flg is always true at this point, because the false case has already returned.
                return flg;
            }
            catch (Exception ex)
            {
                // Only the exception message is traced; the stack and the failing step are lost,
                // and the method reports plain failure.
                System.Diagnostics.Trace.TraceError(ex.Message);
                return retVal;
            }
        }

        /// <summary>
        /// マスタデータをデータベースへ書き込み
        /// </summary>
        /// <param name="updateDataList">単価マスタ配列</param>
        /// <returns>true or false</returns>
        private async Task<bool> writeMstData(IEnumerable<UdtMstKenTankaMeisaiInf> updateDataList)
        {
            try
            {
                // Rows are sent one at a time, each awaited before the next, so rows sent before
                // an exception have already gone to the server and are not rolled back here.
                foreach (var TankaData in updateDataList)
                {
                    // The program id is appended to each row's PID list rather than assigned, so
                    // sending the same row object twice leaves it in the list twice.
                    TankaData.PID.Add(this.ComboSection.PROGRAM_ID);
                    // Each row goes to the Prm004_Tanka procedure with the company code and fiscal
                    // year from Settings; the returned value is not inspected, so success is
                    // decided only by whether a call throws.
                    var retVal2 = await DataAccess.Instance.WakuSendStoredProcedure<UdtMstKenTankaMeisaiInf>(
                            IWebConfig.IWebApi.Prm004_Tanka,
                            Settings.Default.HOJIN_CD,
                            Settings.Default.KAIKEI_YEAR,
                            TankaData);
                }

                // True means every row was sent without an exception.
                return true;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.TraceError(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Reads the CSV behind csvExport, checks its layout against the columns shown on screen,
        /// parses each line into a unit-price row marked as an import, appends the rows to
        /// mstKenTankaEdit and renumbers their display order.
        /// </summary>
        public override async Task<bool> ImportMasterDataMain()
        {
            try
            {
                // インポート処理
                var cls = new MasterImport();

                // 画面のラベルを取得(ファイルのlabel[0]をキー項目として取得するため)
                var masterIt = new List<MasterInput>();
                // x is the 1-based column position: the subject area always takes position 1, and
                // each screen label tagged MstKen_Tanka takes the next number in list order, so
                // three such labels get positions 2, 3 and 4.
                int x = 1;
                masterIt.Add(new MasterInput(DefinesShare.TableDefine.Kamoku, InputCategory.Mst, InputType.Area, x, 0, 0, InputLength.Short, OutputCategory.NotOutput));
                foreach (var it in this.SectionLabelList.Where(label => label.Label.Tag == DefinesShare.TableDefine.MstKen_Tanka))
                {
                    x++;
                    masterIt.Add(new MasterInput(it.Label.Content.ToString(), InputCategory.Csv, InputType.Text, x, 0, 0, InputLength.NA, OutputCategory.NotOutput));
                }

                // ImportCheck compares this expected layout with ImportIt; a false result is
                // reported as a bad CSV and nothing is read.
                var ret = cls.ImportCheck(masterIt, this.ImportIt);

                if (ret == false)
                {
                    KMessageBoxWrapper.ErrorOKBox(MessageTexts.Instance.RetrieveText(MessageTexts.Instance.MSG___SYMETEC_ERR___BAD_CSV));
                    return false;
                }

                // ファイルチェック
                ret = cls.ImportCsvData(this.csvExport, this.DetailBox.SelectedIndex + 2);
                // ImportCsvData receives the detail selection index plus 2, so the first entry
                // (index 0) passes 2; a false result is also reported as a bad CSV.
                if (ret == false)
                {
                    KMessageBoxWrapper.ErrorOKBox(MessageTexts.Instance.RetrieveText(MessageTexts.Instance.MSG___SYMETEC_ERR___BAD_CSV));
                    return false;
                }

                // Each string in CSV_DATAS becomes one new row.
                foreach (string csvRead in cls.CSV_DATAS)
                {
                    // The split is a plain comma split, so a quoted field that contains a comma is
                    // broken into extra fields and shifts every later column.
                    string[] csvRecords = csvRead.Split(',');
                    var Data = new UdtMstKenTankaMeisaiInf();
                    var zenkaku = new ImportMasterZenkaku();

                    // Each ImportIt entry names a column by its label, and its Rownum is 1-based,
                    // so Rownum 3 reads csvRecords[2]; a label that no case matches is skipped,
                    // and a line with too few fields throws and ends the whole import.
                    foreach (var im in this.ImportIt)
                    {
                        switch (im.Label.ToString())
                        {
                            case MasterDisplay.TXT_SEDAI:
                                // int.Parse throws on an empty or non-numeric cell, so a blank
                                // generation fails the import, unlike the price columns below.
                                Data.SEDAI_NO = int.Parse(csvRecords[im.Rownum - 1]);
                                break;

                            case MasterDisplay.TXT_SHUMOKU_CD:
                                Data.SHUMOKU_CD = csvRecords[im.Rownum - 1];
                                break;

                            case MasterDisplay.TXT_KAMOKU_CD:
                                Data.KAMOKU_CD = csvRecords[im.Rownum - 1];
                                break;

                            case MasterDisplay.TXT_KEN_MEISAI_NO:
                                Data.KEN_MEISAI_NO = long.Parse(csvRecords[im.Rownum - 1]);
                                break;

                            case MasterDisplay.TXT_DISP_NO:
                                Data.DISP_NO = int.Parse(csvRecords[im.Rownum - 1]);
                                break;

                            case MasterDisplay.TXT_BUI_CD:
                                Data.BUI_CD = csvRecords[im.Rownum - 1];
                                break;

                            case MasterDisplay.TXT_MEISHO_CD:
                                Data.MEISHO_CD = csvRecords[im.Rownum - 1];
                                break;

                            case MasterDisplay.TXT_TEKIYO_CD:
                                Data.TEKIYO_CD = csvRecords[im.Rownum - 1];
                                break;

                            case MasterDisplay.TXT_TANI_CD:
                                Data.TANI_CD = csvRecords[im.Rownum - 1];
                                break;

                            case MasterDisplay.TXT_BUI_NM:
                                // Name columns go through ConvertMasterModifyToDb before they are
                                // stored; code columns are copied exactly as read.
                                Data.BUI_NM = zenkaku.ConvertMasterModifyToDb(csvRecords[im.Rownum - 1]);
                                break;

                            case MasterDisplay.TXT_MEISAI_NM:
                                Data.MEISAI_NM = zenkaku.ConvertMasterModifyToDb(csvRecords[im.Rownum - 1]);
                                break;

                            case MasterDisplay.TXT_TEKIYO_NM:
                                Data.TEKIYO_NM = zenkaku.ConvertMasterModifyToDb(csvRecords[im.Rownum - 1]);
                                break;

                            case MasterDisplay.TXT_TANI_NM:
                                Data.TANI_NM = zenkaku.ConvertMasterModifyToDb(csvRecords[im.Rownum - 1]);
                                break;

                            case MasterDisplay.TXT_TANKA_A:
                                // An empty cell and "0" both give 0, and any other text must parse
                                // as a long: "1500" gives 1500, while "12.5" or "abc" throw.
                                Data.TANKA_A = long.Parse((string.IsNullOrEmpty(csvRecords[im.Rownum - 1]) || csvRecords[im.Rownum - 1] == "0") ? "0" : csvRecords[im.Rownum - 1]);
                                break;

                            case MasterDisplay.TXT_TANKA_B:
                                Data.TANKA_B = long.Parse((string.IsNullOrEmpty(csvRecords[im.Rownum - 1]) || csvRecords[im.Rownum - 1] == "0") ? "0" : csvRecords[im.Rownum - 1]);
                                break;

                            case MasterDisplay.TXT_TANKA_C:
                                Data.TANKA_C = long.Parse((string.IsNullOrEmpty(csvRecords[im.Rownum - 1]) || csvRecords[im.Rownum - 1] == "0") ? "0" : csvRecords[im.Rownum - 1]);
                                break;

                            case MasterDisplay.TXT_TANKA_D:
                                Data.TANKA_D = long.Parse((string.IsNullOrEmpty(csvRecords[im.Rownum - 1]) || csvRecords[im.Rownum - 1] == "0") ? "0" : csvRecords[im.Rownum - 1]);
                                break;

                            case MasterDisplay.TXT_TANKA_E:
                                Data.TANKA_E = long.Parse((string.IsNullOrEmpty(csvRecords[im.Rownum - 1]) || csvRecords[im.Rownum - 1] == "0") ? "0" : csvRecords[im.Rownum - 1]);
                                break;

                            case MasterDisplay.TXT_TANKA_F:
                                Data.TANKA_F = long.Parse((string.IsNullOrEmpty(csvRecords[im.Rownum - 1]) || csvRecords[im.Rownum - 1] == "0") ? "0" : csvRecords[im.Rownum - 1]);
                                break;

                            case MasterDisplay.TXT_TANKA_G:
                                Data.TANKA_G = long.Parse((string.IsNullOrEmpty(csvRecords[im.Rownum - 1]) || csvRecords[im.Rownum - 1] == "0") ? "0" : csvRecords[im.Rownum - 1]);
                                break;

                            case MasterDisplay.TXT_TANKA_H:
                                Data.TANKA_H = long.Parse((string.IsNullOrEmpty(csvRecords[im.Rownum - 1]) || csvRecords[im.Rownum - 1] == "0") ? "0" : csvRecords[im.Rownum - 1]);
                                break;

                            case MasterDisplay.TXT_TANKA_I:
                                Data.TANKA_I = long.Parse((string.IsNullOrEmpty(csvRecords[im.Rownum - 1]) || csvRecords[im.Rownum - 1] == "0") ? "0" : csvRecords[im.Rownum - 1]);
                                break;

                            case MasterDisplay.TXT_TANKA_J:
                                Data.TANKA_J = long.Parse((string.IsNullOrEmpty(csvRecords[im.Rownum - 1]) || csvRecords[im.Rownum - 1] == "0") ? "0" : csvRecords[im.Rownum - 1]);
                                break;

                            case MasterDisplay.TXT_CREATE_LOGIN_ID:
                                Data.CREATE_LOGIN_ID = csvRecords[im.Rownum - 1];
                                break;

                            case MasterDisplay.TXT_CREATE_DT:
                                // The date must be exactly fourteen digits in year, month, day,
                                // hour, minute, second order; anything else throws and stops the
                                // import.
                                Data.CREATE_DT = DateTime.ParseExact(csvRecords[im.Rownum - 1], "yyyyMMddHHmmss", CultureInfo.CurrentCulture);
                                break;

                            case MasterDisplay.TXT_CREATE_PG:
                                Data.CREATE_PG = csvRecords[im.Rownum - 1];
                                break;

                            case MasterDisplay.TXT_UPDATE_LOGIN_ID:
                                Data.UPDATE_LOGIN_ID = csvRecords[im.Rownum - 1];
                                break;

                            case MasterDisplay.TXT_UPDATE_DT:
                                Data.UPDATE_DT = DateTime.ParseExact(csvRecords[im.Rownum - 1], "yyyyMMddHHmmss", CultureInfo.CurrentCulture);
                                break;

                            case MasterDisplay.TXT_UPDATE_PG:
                                Data.UPDATE_PG = csvRecords[im.Rownum - 1];
                                break;
                        }
                    }

                    // Every imported row is marked with the Import update type, whatever values
                    // the file held.
                    Data.UPDATE_CD = KmModel.MasterUpdateType.Import;

                    // Rows are appended as soon as they are parsed, so an exception on a later
                    // line returns false but leaves the earlier rows in mstKenTankaEdit.
                    this.mstKenTankaEdit.Add(Data);
                }

                // Importはキー重複チェックは行わない
                this.setDispNo(this.mstKenTankaEdit);
                // Display numbers are set once, after all lines are in; as the comment above
                // notes, imported rows skip the key duplicate check.
                return true;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.TraceError(ex.Message);
                // The bad line or value is not reported to the user, only traced.
                return false;
            }
        }

        /// <summary>
        /// 単価マスタ初期化処理
        /// </summary>
        /// <returns></returns>
        public async Task<bool> InitMstTanka()
        {
            // 単価マスタ取得
            mstKenTankaList = await getMstTanka();
            // Only a null result stops initialisation; an empty list passes and initialisation
            // goes on.
            if (mstKenTankaList == null)
            {
                return false;
            }

            // UDTの世代を最大世代に
            if (windowMode == WindowMode.READ)
            {
                // READ mode only sets the generation number, while every other mode builds the
                // tree through maikingTree instead.
                await setKenchikuSedaiNoAsync();
            }
            else
            {
                maikingTree();
            }

            // True is returned even though setKenchikuSedaiNoAsync's own result is ignored.
            return true;
        }

        /// <summary>
        /// 世代を最新にする処理
        /// </summary>
        /// <returns></returns>
        private async Task<bool> setKenchikuSedaiNoAsync()
        {
            // InitMstTanka has no catch, so a failure in this read or in First below reaches its
            // caller.
            IEnumerable<UdtMstSedaiKanriDetail> sedaiKanriData = await getSedaiKanriDetailMaster();

            // First throws when no entry has the own-company destination code together with a null
            // construction branch code; when several entries match, the first in returned order
            // wins.
            var udtSedai = sedaiKanriData.First(s => s.SHIMUKE_SAKI_CD == ClientConstant.SHIMUKE_SAKI.MYCOMPANY && s.KENSETSU_SHISHO_CD == null);
            kenchikuSedaiNo = udtSedai.SEDAI_NO;

            return true;
        }

        /// <summary>
        /// Takes the generation from the already loaded shiborikomiList instead of reading the
        /// server; with no await it runs synchronously.
        /// </summary>
        private async Task<bool> setKenchikuSedaiNoAsyncShiborikomi()
        {

            kenchikuSedaiNo = shiborikomiList.kenchiku_sedaiList_FY.SEDAI_NO;

            return true;
        }

        /// <summary>
        /// 種目　科目List 取得処理
        /// </summary>
        /// <returns>工種　種目　科目　細目　ツリーデータ</returns>
        private async Task<IEnumerable<UdtMstShumoku>> getShumokuList()
        {
            // The lookup is keyed by shumokuKamokuSedaiNo, which this method reads but does not
            // set.
            IEnumerable<UdtMstShumoku> result = await LogicMst.getMstShumokuAsync(this, shumokuKamokuSedaiNo);

            return result;
        }

        /// <summary>
        /// 科目List 取得処理
        /// </summary>
        /// <returns>工種　種目　科目　細目　ツリーデータ</returns>
        private async Task<IEnumerable<UdtMstKamoku>> getKamokuList()
        {
            // The second argument is passed as null, and the same generation number as the
            // category lookup is used.
            IEnumerable<UdtMstKamoku> result = await LogicMst.getMstKamokuAsync(this, null, shumokuKamokuSedaiNo);

            return result;
        }

        /// <summary>
        /// 世代情報取得処理
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtMstSedaiKanriDetail>> getSedaiKanriDetailMaster()
        {
            UdtMstSedaiKanriDetail query = new UdtMstSedaiKanriDetail();
            // The query carries only the master type taken from windowSetting.maintenanceKBN;
            // every other field keeps its default.
            query.MASTER_SHUBETSU = windowSetting.maintenanceKBN;
            var result = await BRATEFEN.Logic.LogicMst.GetSedaiKanriDetailMaster(this, query, true);
            return result;
        }

        /// <summary>
        /// 単価マスタ取得処理
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtMstKenTankaMeisaiInf>> getMstTanka()
        {
            // A null result here makes InitMstTanka return false.
            var result = await LogicMst.getMstKenTankaMeisai(this);
            return result;
        }
    }
}
