/*
 * Supports comparing a COMPASS CP buken with an ES buken from the project-buken list. Table
 * definitions and key classes describe where CP data is read. Each server call is wrapped into a
 * WsBaseResponse by toResponse: ResultsCode is RESULTS_NG when nothing was read and RESULTS_OK
 * otherwise, with the read value as the only ReturnValues entry. Several readers act on the row
 * selected in bukenSpread, and messages and logs go through MessageBox and Trace. SynomexExcelOut
 * writes the interior-contractor list to a workbook at a path the user picks.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using BRATEFEN.Utility;
using JalvoRia.ExcelCreator;
using JalvoRia.ExcelCreator.Xlsx;
using K_BH_COMMON_LIB.DataObject.WebService;
using K_COLLECTION_COMMON_LIB.DataObject.WebService.COMPASS.Revision2_0_1;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 案件物件一覧: COMPASS の CP 物件と ES 物件の比較
    /// </summary>
    public partial class C010_010_ProjectBuken : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>
        /// CP 物件の取得結果の印
        /// </summary>
        private static class project
        {
            /// <summary>CP 物件が見つからなかったときの案件番号</summary>
            public const string NOT_FOUND = "NOT_FOUND";
        }

        /// <summary>
        /// CP 物件の読込みに使う表の名前と列
        /// </summary>
        private class TableDef
        {
            /// <summary>
            /// Column and Key default to empty arrays, so a definition that sets only Table, like
            /// the client table below, still has non-null arrays.
            /// </summary>
            public string Table { get; set; }
            public string[] Column { get; set; } = new string[0];
            public string[] Key { get; set; } = new string[0];
        }

        /// <summary>
        /// CP 物件の読込みのキー列と値
        /// </summary>
        private class KeyColumn
        {
            /// <summary>キー列</summary>
            public string[] Columns { get; set; }

            /// <summary>キー列の値</summary>
            public string[] Values { get; set; }

            /// <summary>
            /// Lets a string array be assigned where a KeyColumn is expected; the result has
            /// Columns set and Values null.
            /// </summary>
            public static implicit operator KeyColumn(string[] columns)
            {
                return new KeyColumn { Columns = columns };
            }
        }

        /// <summary>
        /// CP 物件の読込み条件
        /// </summary>
        private class G010_010_ProjectBukenGetInput
        {
            /// <summary>
            /// createG010_010ProjectBukenGetInput fills only the project and buken key values and
            /// keySelectColumn, so the other properties stay null.
            /// </summary>
            public string projectKihonTableName { get; set; }
            public string[] projectKihonColumn { get; set; }
            public KeyColumn projectKihonKeyColumn { get; set; }
            public string bukenKihonTableName { get; set; }
            public string[] bukenKihonColumn { get; set; }
            public KeyColumn bukenKihonKeyColumn { get; set; }
            public string chuKouTableName { get; set; }
            public string[] chuKouColumn { get; set; }
            public KeyColumn chuKouKeyColumn { get; set; }
            public string bukkenTableName { get; set; }
            public string[] bukkenColumn { get; set; }
            public KeyColumn bukkenKeyColumn { get; set; }
            public string bukenBrinetroTableName { get; set; }
            public string[] bukenBrinetroColumn { get; set; }
            public KeyColumn bukenBrinetroKeyColumn { get; set; }
            public string clientTableName { get; set; }
            public string[] clientColumn { get; set; }
            public KeyColumn clientKeyColumn { get; set; }
            public string chousaTableName { get; set; }
            public string[] chousaColumn { get; set; }
            public KeyColumn chousaKeyColumn { get; set; }
            public string hinmokuTableName { get; set; }
            public string[] hinmokuColumn { get; set; }
            public KeyColumn hinmokuKeyColumn { get; set; }
            public string chinTaiTableName { get; set; }
            public string[] chinTaiColumn { get; set; }
            public KeyColumn chinTaiKeyColumn { get; set; }
            public string unitPriceTableName { get; set; }
            public string[] unitPriceColumn { get; set; }
            public KeyColumn unitPriceKeyColumn { get; set; }

            /// <summary>選んだ CP 物件</summary>
            public WsCompassBuken keySelectColumn { get; set; }
        }

        /// <summary>
        /// Each definition pairs a table name with its key column names, such as PROJECT_NO and
        /// BUKEN_NO for the buken-level tables.
        /// </summary>
        private static readonly TableDef Def_M_COMPASS_BRINETRO_PROJECT = new TableDef { Table = "M_COMPASS_BRINETRO_PROJECT", Key = new[] { "PROJECT_NO" } };
        private static readonly TableDef Def_M_COMPASS_BRINETRO_BUKEN = new TableDef { Table = "M_COMPASS_BRINETRO_BUKEN", Key = new[] { "PROJECT_NO", "BUKEN_NO" } };
        private static readonly TableDef Def_M_COMPASS_BRINETRO_CHU_KOU = new TableDef { Table = "M_COMPASS_BRINETRO_CHU_KOU", Key = new[] { "PROJECT_NO", "BUKEN_NO" } };
        private static readonly TableDef Def_M_COMPASS_BRINETRO_BUKKEN = new TableDef { Table = "M_COMPASS_BRINETRO_BUKKEN", Key = new[] { "PROJECT_NO", "BUKEN_NO" } };
        private static readonly TableDef Def_M_COMPASS_BRINETRO_BUKEN_BRINETRO = new TableDef { Table = "M_COMPASS_BRINETRO_BUKEN_BRINETRO", Key = new[] { "PROJECT_NO", "BUKEN_NO" } };
        /// <summary>
        /// The client table has no key columns, so its Key is the empty default.
        /// </summary>
        private static readonly TableDef Def_M_COMPASS_BRINETRO_CLIENT = new TableDef { Table = "M_COMPASS_BRINETRO_CLIENT" };
        private static readonly TableDef Def_M_COMPASS_BRINETRO_CHOUSA = new TableDef { Table = "M_COMPASS_BRINETRO_CHOUSA", Key = new[] { "BUKEN_NO", "CHOUSA_CD", "CHOUSA_EDA" } };
        private static readonly TableDef Def_M_COMPASS_BRINETRO_HINMOKU = new TableDef { Table = "M_COMPASS_BRINETRO_HINMOKU", Key = new[] { "HINMOKU_CD" } };
        private static readonly TableDef Def_M_COMPASS_BRINETRO_CHIN_TAI = new TableDef { Table = "M_COMPASS_BRINETRO_CHIN_TAI", Key = new[] { "CHIN_TAI_CD" } };
        private static readonly TableDef Def_M_COMPASS_BRINETRO_UNIT_PRICE = new TableDef { Table = "M_COMPASS_BRINETRO_UNIT_PRICE", Key = new[] { "UNIT_PRICE_CD" } };

        /// <summary>
        /// CP 物件と選んだ物件の照合
        /// </summary>
        private class Lib
        {
            /// <summary>更新フラグ: 更新しない</summary>
            public const string updateFlgOff = "0";

            /// <summary>
            /// CP データと選んだ物件がそろっているとき true
            /// </summary>
            public bool CallCPHikakuData(WsCPCollection cpData, WsCompassBuken selected)
            {
                // Short-circuit order matters here: cpData is checked for null before
                // WsCpData.Count is read, and an empty WsCpData returns false as well.
                return cpData != null && cpData.WsCpData.Count > 0 && selected != null;
            }
        }

        /// <summary>CP 物件の建物コード (新規作成の知らせに出す)</summary>
        private string buscd;

        /// <summary>排他情報を検索するサービスの名前</summary>
        private string DBServiceName
        {
            // Returns the same fixed service name on every read.
            get { return "C010_ProjectBuken"; }
        }

        /// <summary>
        /// 問い合わせを出す
        /// </summary>
        /// <param name="title">見出し</param>
        /// <param name="message">文</param>
        /// <param name="style">種類 (Error / Warning / Information)</param>
        /// <param name="options">見出し・文・ボタン名</param>
        private void C08_003_editCancelDlgShow(string title, string message, string style, object[] options)
        {
            // Styles are compared with resource strings: the error style gives Error, the warning
            // style gives Warning, and any other value, including null, gives Information.
            MessageBoxImage image = style == Properties.Resources.StyleError ? MessageBoxImage.Error
                : style == Properties.Resources.StyleWarning ? MessageBoxImage.Warning : MessageBoxImage.Information;
            // The dialog always has a single OK button, whatever the style.
            MessageBox.Show(this, message, title, MessageBoxButton.OK, image);
        }

        /// <summary>
        /// 中断した処理を記録する
        /// </summary>
        private void WarningReturn(string warningId)
        {
            Trace.WriteLine("C010_010_ProjectBuken: " + warningId);
        }

        /// <summary>
        /// CP 物件が選んだ物件と合わなかったことを記録する
        /// </summary>
        private void Breakpoint(WsCompassBuken selected)
        {
            // selected may be null; the ?. operators then add empty text instead of throwing.
            Trace.WriteLine("C010_010_ProjectBuken: CP hikaku NG " + selected?.projectNo + " " + selected?.bukenNo);
        }

        /// <summary>
        /// 例外を記録する
        /// </summary>
        private void CreateErrorLog(string message)
        {
            Trace.WriteLine("C010_010_ProjectBuken: " + message);
        }

        /// <summary>
        /// 建物名 (名称 1 と名称 2 をつなぎ前後の空白を除く)
        /// </summary>
        private string _FixBuildName(UdtBukenInf bukenInfo)
        {
            // Null parts count as empty, so " Tower " and null give "Tower".
            return ((bukenInfo.BUKEN_NM_1 ?? string.Empty) + (bukenInfo.BUKEN_NM_2 ?? string.Empty)).Trim();
        }

        /// <summary>
        /// 選んでいる物件を他のユーザーが編集しているとき -1、していないとき 0
        /// </summary>
        private async Task<int> getRecordIsNotEditable()
        {
            var buken = this.bukenSpread.SelectedItem as UdtIOProjectBukenInf_List;
            // With no row selected, the buken counts as editable and 0 is returned.
            if (buken == null)
            {
                return 0;
            }
            // Only the EDITING state gives -1; every other state returns 0.
            return await this.getEditingState(buken.BUKEN_NO) == ServiceStatusConstant.C010_GET_EDITING_STATE.EDITING ? -1 : 0;
        }

        /// <summary>
        /// 読込み結果を応答の形にする (null は失敗)
        /// </summary>
        private static WsBaseResponse toResponse(object value)
        {
            // Any non-null value counts as success, so an empty list still gives RESULTS_OK.
            var response = new WsBaseResponse { ResultsCode = value == null ? WsConst.RESULTS_NG : WsConst.RESULTS_OK };
            if (value != null)
            {
                // The value is added as one entry of ReturnValues, not spread out.
                response.ReturnValues.Add(value);
            }
            return response;
        }

        /// <summary>
        /// 選んでいる物件の CP 収集データを読む (C000_ReadBukenDataRecord と同じサービス、読めないときは NG)
        /// </summary>
        private async Task<WsBaseResponse> getCpCollectionFromServer()
        {
            // bukenNo is null when no row is selected, and the null is sent as is.
            int? bukenNo = (this.bukenSpread.SelectedItem as UdtIOProjectBukenInf_List)?.BUKEN_NO;
            var response = await EsHttpClient.Instance.SendRequestAsync(this, ServiceConstant.C000_COMMON_GET_BUKEN_FOR_COLLECT, bukenNo);
            // With the BRINETRO_BUKEN_RECORD option, the first response is discarded and replaced
            // by the Brinetro service's response; both calls are still made.
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.BRINETRO_BUKEN_RECORD)
            {
                response = await EsHttpClient.Instance.SendRequestAsync(this, ServiceConstant.C000_COMMON_GET_BUKEN_FOR_COLLECT_Brinetro, bukenNo);
            }
            // The status is parsed with the C130 export enum. Only FAIL gives NG here, and a
            // missing collection object also gives NG through toResponse.
            if ((ServiceStatusConstant.C130_SYSTEM_MST_EXPORT)Enum.Parse(typeof(ServiceStatusConstant.C130_SYSTEM_MST_EXPORT), ServiceUtility.GetStatus(response)) == ServiceStatusConstant.C130_SYSTEM_MST_EXPORT.FAIL)
            {
                return toResponse(null);
            }
            return toResponse(ServiceUtility.GetResponseObject<WsCPCollection>(response));
        }

        /// <summary>
        /// 建物情報リスト (利用者リスト) を読む。setUserInfList が読めなかったときは NG。
        /// </summary>
        private async Task<WsBaseResponse> getKentikuData()
        {
            WsUserInfList userInfList = await this.setUserInfList();
            // Success needs MstUserInf to be non-null, and the whole list object, not just
            // MstUserInf, becomes the return value.
            return toResponse(userInfList.MstUserInf == null ? null : userInfList);
        }

        /// <summary>
        /// PJ 番号・建物番号・建物名・部品コードの重複をサーバーで確かめる (C030_BukenUpdate.svc/CheckDuplicateBukenNm)。
        /// 重複があるとき RESULTS_OK_1、ないとき RESULTS_OK、サーバーが NG のとき RESULTS_NG。
        /// </summary>
        private async Task<WsBaseResponse> getCheckedProjectBukenNoWithServer(int? projectNo, int? bukenNo, string buildName, string costBuhinCode)
        {
            // Sends one UdtBukenInf in an array, with the building name in BUKEN_NM_1 and the
            // parts code in COST_BUHIN_CODE.
            var response = await EsHttpClient.Instance.SendRequestAsync(this, ServiceConstant.C030_BUKENUPDATE_CHECK_DUPLICATE_BUKEN_NM, new UdtBukenInf[]
            {
                new UdtBukenInf { PROJECT_NO = projectNo, BUKEN_NO = bukenNo, BUKEN_NM_1 = buildName, COST_BUHIN_CODE = costBuhinCode }
            });
            if ((ServiceStatusConstant.C030_CHECK_DUPLICATE_BUKEN_NM)Enum.Parse(typeof(ServiceStatusConstant.C030_CHECK_DUPLICATE_BUKEN_NM), ServiceUtility.GetStatus(response)) == ServiceStatusConstant.C030_CHECK_DUPLICATE_BUKEN_NM.NG)
            {
                return new WsBaseResponse { ResultsCode = WsConst.RESULTS_NG };
            }
            var duplicates = ServiceUtility.GetResponseObject<IEnumerable<UdtIOProjectBukenInf>>(response);
            // A null or empty duplicate list both give RESULTS_OK.
            return new WsBaseResponse { ResultsCode = duplicates != null && duplicates.Any() ? WsConst.RESULTS_OK_1 : WsConst.RESULTS_OK };
        }

        /// <summary>
        /// コピー元の CP 物件を読む (読めないときは retVal false)
        /// </summary>
        private async Task<WsCompassBuken> getCopyCompassProjectBuken(WsCompassBuken buken)
        {
            WsCompassBuken result = await this.getConpassBukenAsync(buken);
            if (result == null)
            {
                // When nothing is read, a marker object with PROJECT_NO NOT_FOUND and an empty
                // BUKEN_NO is returned instead of null; retVal is true in both branches.
                return new WsCompassBuken { PROJECT_NO = project.NOT_FOUND, BUKEN_NO = string.Empty, retVal = true };
            }
            result.retVal = true;
            return result;
        }

        /// <summary>
        /// 読込み条件から CP 物件の読込み条件を作る
        /// </summary>
        private G010_010_ProjectBukenGetInput createG010_010ProjectBukenGetInput(WsCompassBuken buken)
        {
            // The project key carries projectNo, and the buken key carries projectNo then bukenNo.
            // Columns stay null, and the other tables are not filled.
            return new G010_010_ProjectBukenGetInput
            {
                projectKihonKeyColumn = new KeyColumn { Values = new[] { buken.projectNo } },
                bukenKihonKeyColumn = new KeyColumn { Values = new[] { buken.projectNo, buken.bukenNo } },
                keySelectColumn = buken
            };
        }

        /// <summary>
        /// CP 物件を読む
        /// </summary>
        private async Task<WsBaseResponse> getCompassDataFromWebService(G010_010_ProjectBukenGetInput input)
        {
            // Only keySelectColumn is used; it is passed to getConpassBukenAsync, and the result
            // goes through toResponse.
            return toResponse(await this.getConpassBukenAsync(input.keySelectColumn));
        }

        /// <summary>
        /// 編集中の CP 物件を読む
        /// </summary>
        private async Task<WsBaseResponse> getEditCompassDataFromWebService(G010_010_ProjectBukenGetInput input)
        {
            // Reads exactly as getCompassDataFromWebService does, through the same call with the
            // same key.
            return toResponse(await this.getConpassBukenAsync(input.keySelectColumn));
        }

        /// <summary>
        /// 内装業者の出力データを読む
        /// </summary>
        private async Task<WsBaseResponse> getSynomexWhereFromServer(WsCompassBuken buken)
        {
            var response = await EsHttpClient.Instance.SendRequestAsync(this, ServiceConstant.H040_OUTEXCEL_SYNOMEX, buken);
            // Any status other than SUCCESS gives NG. On SUCCESS a missing list becomes an empty
            // list, so the response is still OK.
            if ((ServiceStatusConstant.H040_EXCEL_FILE_TEIKYO)Enum.Parse(typeof(ServiceStatusConstant.H040_EXCEL_FILE_TEIKYO), ServiceUtility.GetStatus(response)) != ServiceStatusConstant.H040_EXCEL_FILE_TEIKYO.SUCCESS)
            {
                return toResponse(null);
            }
            return toResponse(ServiceUtility.GetResponseObject<List<WsCompassBuken>>(response) ?? new List<WsCompassBuken>());
        }

        /// <summary>
        /// 内装業者の出力データを Excel に書く (保存先を選ばせる)
        /// </summary>
        private void SynomexExcelOut(List<WsCompassBuken> listItem, string buhinCode, string projectNo, string bukenNo)
        {
            // The suggested file name joins project, buken and parts code with underscores, so
            // "12", "3" and "A1" give "12_3_A1".
            var dialog = new Microsoft.Win32.SaveFileDialog
            {
                FileName = projectNo + "_" + bukenNo + "_" + buhinCode,
                DefaultExt = ".xlsx",
                Filter = "Excel|*.xlsx"
            };
            // ShowDialog returns a nullable bool, and both cancel and close end the method without
            // writing.
            if (dialog.ShowDialog(this) != true)
            {
                return;
            }
            XlsxCreator excel = new XlsxCreator();
            // On any creation error the method returns before writing a cell.
            if (excel.CreateBook(dialog.FileName, 1, xlsxVersion.ver2007) != ErrorNo.NoError)
            {
                return;
            }
            // Writes one row per item, starting at row 0 with no header, with five columns in the
            // order of values below.
            int row = 0;
            foreach (WsCompassBuken item in listItem)
            {
                object[] values = { item.PROJECT_NO, item.BUKEN_NO, item.BUHIN_COST_CODE, item.TOU_CD, item.TO_NM };
                for (int col = 0; col < values.Length; col++)
                {
                    excel.Pos(col, row).Value = values[col];
                }
                row++;
            }
            // boSave: true writes the book to the chosen file as it closes.
            excel.CloseBook(boSave: true);
        }

        /// <summary>
        /// 物件比較一覧から呼ぶ CP 物件の取得 (サーバーの KCP 物件建物情報_最終)
        /// </summary>
        private Task<WsCompassBuken> getCpBukenFast()
        {
            // Both entry points delegate to getCompassSaiProjectBuken and return its task
            // unchanged.
            return getCompassSaiProjectBuken();
        }

        /// <summary>
        /// 物件比較一覧の COMPASS メニューから呼ぶ CP 物件の取得 (サーバーの KCP 物件建物情報_最終)
        /// </summary>
        private Task<WsCompassBuken> callByCompassMenuselected()
        {
            return getCompassSaiProjectBuken();
        }
    }
}
