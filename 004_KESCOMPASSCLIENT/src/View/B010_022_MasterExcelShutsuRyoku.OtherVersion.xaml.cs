/*
 * Loads master tables from the database and builds an Excel export of them for a ribbon window.
 * Each fetcher makes a new KE19000EscompassClient, loads query text from an XML resource (or a SQL
 * constant), binds client codes or a SEDAI_NO, and returns the list that executeSelect filled, or
 * null when the query text is empty. getMasterData turns the checkbox and combo state into a
 * request for B010_022DC and stores the returned table in masterTable and settingMstFlag.
 * fileOutput must run getMasterData first, then passes that table to CommonProcess.ExcelCreator.
 * The button handlers copy combo selections into defaultMasterVal, show them in the display
 * fields, and write sheets through excelCreator.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

using IG_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB;
using K_BH_CLIENT;
using K_BH_COMMON_LIB;
using SYMETEC_COMMON_LIB.DataObject;
using System.Windows.Interop;
using K_ESCOMPASS_CLIENT;
using Newtonsoft.Json;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_CLIENT_CUSTOM;
using GC_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_CLIENT_CUSTOM;
using SYMETEC_KBL_LIB;
using BRATEFEN;
using BRATEFEN.DataObject;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class B010_022_MasterExcelShutsuRyoku : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        #region 初期処理

        #region マスタ取得

        /// <summary>
        /// 設代管理マスタを取得します
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtMstSedaiKanri>> getSedaiKanriMaster()
        {
            // 検索処理
            KE19000EscompassClient db = new KE19000EscompassClient();
            // The query text is read from the data/Query node of the resource. DAIHYO_CLIENT_CD
            // binds Client.stat.登録企業, or the literal "4000" when that is empty. CLIENT_CD binds
            // 使用企業, or 登録企業 when 使用企業 is empty. For example, with 使用企業 empty and 登録企業 "A", both
            // parameters become "A".
            string sql = db.EscompassClient.GetStringQueryResource(
                "Get_SedaiKanriInf_Query.xml",
                new string[] { "data/Query"});

            // CLIENTテーブル用共通バインド項目
            Dictionary<string, object> parameters = new Dictionary<string, object>()
            {
                { "DAIHYO_CLIENT_CD", StringUtil.IsEmpty(Client.stat.登録企業) ? "4000" : Client.stat.登録企業 },
                { "CLIENT_CD", StringUtil.IsEmpty(Client.stat.使用企業) ? Client.stat.登録企業 : Client.stat.使用企業 },
            };

            // An empty query string skips the database entirely and the method returns null, so
            // callers must handle both null and an empty list.
            if (StringUtil.IsNotEmpty(sql))
            {
                // A fresh list is handed to executeSelect, which is relied on to add the rows. The
                // method never reads the list before the await finishes.
                var ret = new List<UdtMstSedaiKanri>();
                // Awaiting here means the list is returned only after executeSelect has completed,
                // so no caller sees it half filled.
                await this.executeSelect(sql, parameters, ret);
                return ret;
            }
            // This is reached only when the resource produced empty query text.
            return null;
        }

        /// <summary>
        /// 設代管理マスタ明細を取得します
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtMstSedaiKanriDetail>> getSedaiKanriDetailList()
        {
            // 検索処理
            KE19000EscompassClient db = new KE19000EscompassClient();
            // Same pattern as the generation-management fetch, but it reads the detail query
            // resource with the same two client-code bindings.
            string sql = db.EscompassClient.GetStringQueryResource(
                "Get_SedaiKanriDetailInf_Query.xml",
                new string[] { "data/Query"});

            // CLIENTテーブル用共通バインド項目
            Dictionary<string, object> parameters = new Dictionary<string, object>()
            {
                { "DAIHYO_CLIENT_CD", StringUtil.IsEmpty(Client.stat.登録企業) ? "4000" : Client.stat.登録企業 },
                { "CLIENT_CD", StringUtil.IsEmpty(Client.stat.使用企業) ? Client.stat.登録企業 : Client.stat.使用企業 },
            };

            // If the detail query text is empty, the method returns null instead of running
            // executeSelect.
            if (StringUtil.IsNotEmpty(sql))
            {
                var ret = new List<UdtMstSedaiKanriDetail>();
                // The rows land in the local list, which is returned as the IEnumerable result.
                await this.executeSelect(sql, parameters, ret);
                return ret;
            }
            return null;
        }

        /// <summary>
        /// 資材マスタを取得しデータストアに格納します
        /// </summary> 
        /// <returns></returns>
        private async Task<IEnumerable<UdtMstShutsuryoku_Buzai>> getBuzaiMaster()
        {
            // 検索処理
            KE19000EscompassClient db = new KE19000EscompassClient();
            // It reads the output-material name query, again bound by the representative and using
            // client codes.
            string sql = db.EscompassClient.GetStringQueryResource(
                "Get_ShutsuryokuBuzaiName_Query.xml",
                new string[] { "data/Query"});

            // CLIENTテーブル用共通バインド項目
            Dictionary<string, object> parameters = new Dictionary<string, object>()
            {
                { "DAIHYO_CLIENT_CD", StringUtil.IsEmpty(Client.stat.登録企業) ? "4000" : Client.stat.登録企業 },
                { "CLIENT_CD", StringUtil.IsEmpty(Client.stat.使用企業) ? Client.stat.登録企業 : Client.stat.使用企業 },
            };

            // Null is returned when the material query text is empty.
            if (StringUtil.IsNotEmpty(sql))
            {
                var ret = new List<UdtMstShutsuryoku_Buzai>();
                // The await keeps the list from being returned before executeSelect has finished
                // adding rows.
                await this.executeSelect(sql, parameters, ret);
                return ret;
            }
            return null;
        }

        /// <summary>
        /// 逓掛率マスタを取得しデータストアに格納します
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtMstTeiKakeritsuNew>> getTeiKakeritsuMaster()
        {
            // 検索処理
            KE19000EscompassClient db = new KE19000EscompassClient();
            // It reads the rate master query under data/Query, using the shared client-code
            // fallbacks.
            string sql = db.EscompassClient.GetStringQueryResource(
                "Get_MstTeiKakeritsu_Query.xml",
                new string[] { "data/Query"});

            // CLIENTテーブル用共通バインド項目
            Dictionary<string, object> parameters = new Dictionary<string, object>()
            {
                { "DAIHYO_CLIENT_CD", StringUtil.IsEmpty(Client.stat.登録企業) ? "4000" : Client.stat.登録企業 },
                { "CLIENT_CD", StringUtil.IsEmpty(Client.stat.使用企業) ? Client.stat.登録企業 : Client.stat.使用企業 },
            };

            // Empty rate query text leads to a null result rather than an empty list.
            if (StringUtil.IsNotEmpty(sql))
            {
                var ret = new List<UdtMstTeiKakeritsuNew>();
                // The list passed by reference to executeSelect becomes the method's result.
                await this.executeSelect(sql, parameters, ret);
                return ret;
            }
            return null;
        }

        /// <summary>
        /// 汎用名取得処理
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet>> getHanyoNameListAsync()
        {
            // 検索処理
            KE19000EscompassClient db = new KE19000EscompassClient();
            // It reads the generic-name query. The result type is the common-library
            // UdtHanyoNameRet, which the group-name fetch below shares.
            string sql = db.EscompassClient.GetStringQueryResource(
                "Get_HanyoName_Query.xml",
                new string[] { "data/Query"});

            // CLIENTテーブル用共通バインド項目
            Dictionary<string, object> parameters = new Dictionary<string, object>()
            {
                { "DAIHYO_CLIENT_CD", StringUtil.IsEmpty(Client.stat.登録企業) ? "4000" : Client.stat.登録企業 },
                { "CLIENT_CD", StringUtil.IsEmpty(Client.stat.使用企業) ? Client.stat.登録企業 : Client.stat.使用企業 },
            };

            // Null is returned when the generic-name query text is empty.
            if (StringUtil.IsNotEmpty(sql))
            {
                var ret = new List<SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet>();
                // The rows are collected into a list of UdtHanyoNameRet.
                await this.executeSelect(sql, parameters, ret);
                return ret;
            }
            return null;
        }

        /// <summary>
        /// グループ名取得処理
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet>> getGroupNameMst()
        {
            // 検索処理
            KE19000EscompassClient db = new KE19000EscompassClient();
            // It reads the group-name query but returns the same UdtHanyoNameRet row type as the
            // generic-name fetch.
            string sql = db.EscompassClient.GetStringQueryResource(
                "Get_GroupNameMst_Query.xml",
                new string[] { "data/Query"});

            // CLIENTテーブル用共通バインド項目
            Dictionary<string, object> parameters = new Dictionary<string, object>()
            {
                { "DAIHYO_CLIENT_CD", StringUtil.IsEmpty(Client.stat.登録企業) ? "4000" : Client.stat.登録企業 },
                { "CLIENT_CD", StringUtil.IsEmpty(Client.stat.使用企業) ? Client.stat.登録企業 : Client.stat.使用企業 },
            };

            // Null is returned when the group-name query text is empty.
            if (StringUtil.IsNotEmpty(sql))
            {
                var ret = new List<SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet>();
                // executeSelect fills the list typed as UdtHanyoNameRet.
                await this.executeSelect(sql, parameters, ret);
                return ret;
            }
            return null;
        }

        /// <summary>
        /// 概要分析情報を取得しデータストアに格納します
        /// </summary>
        /// <param name="bukenNo"></param>
        /// <param name="calc_kbn"></param>
        /// <returns></returns>
        private async Task<IEnumerable<UdtGaiyoBunsekiJoho>> getGaiyoBunsekiInf(int? bukenNo, int calc_kbn)
        {
            // 検索処理
            KE19000EscompassClient db = new KE19000EscompassClient();
            // sql starts as an empty string, so the emptiness check below still works if the
            // resource lookup returns empty.
            string sql = "";

                //地区概要積算情報取得クエリ
                sql = db.EscompassClient.GetStringQueryResource(
                "Get_GaiyoBunsekiInf_Query.xml",
                new string[] { "data/Query", "GetGaiyoBunsekiInf" });

            // CLIENTテーブル用共通バインド項目
            Dictionary<string, object> parameters = new Dictionary<string, object>()
            {
                { "CLIENT_CD", StringUtil.IsEmpty(Client.stat.使用企業) ? Client.stat.登録企業 : Client.stat.使用企業 },
                { "BUKEN_NO", bukenNo },
            };

            // Unlike the master fetches, this query binds only CLIENT_CD and BUKEN_NO, with no
            // DAIHYO_CLIENT_CD. The resource path has a second element, GetGaiyoBunsekiInf, which
            // selects a named node inside the file. A null bukenNo is bound as a null value.
            if (StringUtil.IsNotEmpty(sql))
            {
                var ret = new List<UdtGaiyoBunsekiJoho>();
                // The analysis rows are read into a new list for the given BUKEN_NO.
                await this.executeSelect(sql, parameters, ret);
                return ret;
            }

            // Null is returned when the named query node yields empty text.
            return null;
        }

        /// <summary>
        /// 原単位マスタを取得しデータストアに格納します
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtGentaniJoho>> getGentaniMaster()
        {
            // 検索処理
            KE19000EscompassClient db = new KE19000EscompassClient();
            // It reads the base-unit query under data/Query with both client-code bindings.
            string sql = db.EscompassClient.GetStringQueryResource(
                "Get_GentaniInf_Query.xml",
                new string[] { "data/Query"});

            // CLIENTテーブル用共通バインド項目
            Dictionary<string, object> parameters = new Dictionary<string, object>()
            {
                { "DAIHYO_CLIENT_CD", StringUtil.IsEmpty(Client.stat.登録企業) ? "4000" : Client.stat.登録企業 },
                { "CLIENT_CD", StringUtil.IsEmpty(Client.stat.使用企業) ? Client.stat.登録企業 : Client.stat.使用企業 },
            };

            // Null is returned when the base-unit query text is empty.
            if (StringUtil.IsNotEmpty(sql))
            {
                var ret = new List<UdtGentaniJoho>();
                // The await ensures the list holds all rows from executeSelect before it is
                // returned.
                await this.executeSelect(sql, parameters, ret);
                return ret;
            }

            return null;
        }
        
        /// <summary>
        /// 用途マスタを取得しデータストアに格納します
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtMstYoto>> getYotoMaster()
        {
            // 検索処理
            KE19000EscompassClient db = new KE19000EscompassClient();
            // It reads the use master query, bound by the representative and using client codes.
            string sql = db.EscompassClient.GetStringQueryResource(
                "Get_MstYoto_Query.xml",
                new string[] { "data/Query"});

            // CLIENTテーブル用共通バインド項目
            Dictionary<string, object> parameters = new Dictionary<string, object>()
            {
                { "DAIHYO_CLIENT_CD", StringUtil.IsEmpty(Client.stat.登録企業) ? "4000" : Client.stat.登録企業 },
                { "CLIENT_CD", StringUtil.IsEmpty(Client.stat.使用企業) ? Client.stat.登録企業 : Client.stat.使用企業 },
            };

            // Null is returned when the use query text is empty.
            if (StringUtil.IsNotEmpty(sql))
            {
                var ret = new List<UdtMstYoto>();
                // The rows are collected into a List of UdtMstYoto.
                await this.executeSelect(sql, parameters, ret);
                return ret;
            }

            return null;
        }

        /// <summary>
        /// 施工マスタを取得しデータストアに格納します
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtMstSeko>> getSekoMaster()
        {
            // 検索処理
            KE19000EscompassClient db = new KE19000EscompassClient();
            // It reads the construction master query with the shared client-code fallbacks.
            string sql = db.EscompassClient.GetStringQueryResource(
                "Get_MstSeko_Query.xml",
                new string[] { "data/Query"});

            // CLIENTテーブル用共通バインド項目
            Dictionary<string, object> parameters = new Dictionary<string, object>()
            {
                { "DAIHYO_CLIENT_CD", StringUtil.IsEmpty(Client.stat.登録企業) ? "4000" : Client.stat.登録企業 },
                { "CLIENT_CD", StringUtil.IsEmpty(Client.stat.使用企業) ? Client.stat.登録企業 : Client.stat.使用企業 },
            };

            // Null is returned when the construction query text is empty.
            if (StringUtil.IsNotEmpty(sql))
            {
                var ret = new List<UdtMstSeko>();
                await this.executeSelect(sql, parameters, ret);
                return ret;
            }

            return null;
        }

        /// <summary>
        /// 出力用与施工別負担マスタを取得しデータストアに格納します
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtMstShutsuryokuYotoSekoBugakari>> getYotoSekoBetsuMaster()
        {
            // 検索処理
            KE19000EscompassClient db = new KE19000EscompassClient();
            // It reads the use and construction burden query resource, which has a name different
            // from the method name, under data/Query.
            string sql = db.EscompassClient.GetStringQueryResource(
                "Get_ShuYotoSekoFutanInf_Query.xml",
                new string[] { "data/Query"});

            // CLIENTテーブル用共通バインド項目
            Dictionary<string, object> parameters = new Dictionary<string, object>()
            {
                { "DAIHYO_CLIENT_CD", StringUtil.IsEmpty(Client.stat.登録企業) ? "4000" : Client.stat.登録企業 },
                { "CLIENT_CD", StringUtil.IsEmpty(Client.stat.使用企業) ? Client.stat.登録企業 : Client.stat.使用企業 },
            };

            // Null is returned when the burden query text is empty.
            if (StringUtil.IsNotEmpty(sql))
            {
                var ret = new List<UdtMstShutsuryokuYotoSekoBugakari>();
                await this.executeSelect(sql, parameters, ret);
                return ret;
            }

            return null;
        }

        /// <summary>
        /// 工数種別マスタを取得しデータストアに格納します
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtMstKosuShubetsu>> getKosuShubetsuMaster()
        {
            // 検索処理
            KE19000EscompassClient db = new KE19000EscompassClient();
            // It reads the man-hour kind query with the shared client-code fallbacks.
            string sql = db.EscompassClient.GetStringQueryResource(
                "Get_MstKosuShubetsu_Query.xml",
                new string[] { "data/Query"});

            // CLIENTテーブル用共通バインド項目
            Dictionary<string, object> parameters = new Dictionary<string, object>()
            {
                { "DAIHYO_CLIENT_CD", StringUtil.IsEmpty(Client.stat.登録企業) ? "4000" : Client.stat.登録企業 },
                { "CLIENT_CD", StringUtil.IsEmpty(Client.stat.使用企業) ? Client.stat.登録企業 : Client.stat.使用企業 },
            };

            // Null is returned when the man-hour kind query text is empty.
            if (StringUtil.IsNotEmpty(sql))
            {
                var ret = new List<UdtMstKosuShubetsu>();
                await this.executeSelect(sql, parameters, ret);
                return ret;
            }

            return null;
        }

        /// <summary>
        /// 種目マスタを取得
        /// </summary>
        /// <param name="sedai_No"></param>
        /// <returns></returns>
        private async Task<IEnumerable<UdtMstShumoku>> getMstShumoku(int? sedai_No)
        {
            // 検索処理
            KE19000EscompassClient db = new KE19000EscompassClient();
            // Only SEDAI_NO is bound here, so rows are filtered by generation and not by client
            // code. A null sedai_No is passed through as a null value.
            string sql = db.EscompassClient.GetStringQueryResource(
                "Get_MstShumoku_Query.xml",
                new string[] { "data/Query"});

            // CLIENTテーブル用共通バインド項目
            Dictionary<string, object> parameters = new Dictionary<string, object>()
            {
                // 設代No
                { "SEDAI_NO", sedai_No },
            };

            // Null is returned when the query text is empty.
            if (StringUtil.IsNotEmpty(sql))
            {
                var ret = new List<UdtMstShumoku>();
                await this.executeSelect(sql, parameters, ret);
                return ret;
            }
            return null;
        }

        /// <summary>
        /// 細目マスタを取得
        /// </summary>
        /// <param name="sedai_No"></param>
        /// <returns></returns>
        private async Task<IEnumerable<UdtMstSaimoku>> getMstSaimoku(int? sedai_No)
        {
            // 検索処理
            KE19000EscompassClient db = new KE19000EscompassClient();
            // Like the other generation-scoped fetches, this binds only SEDAI_NO.
            string sql = db.EscompassClient.GetStringQueryResource(
                "Get_MstSaimoku_Query.xml",
                new string[] { "data/Query"});

            // CLIENTテーブル用共通バインド項目
            Dictionary<string, object> parameters = new Dictionary<string, object>()
            {
                // 設代No
                { "SEDAI_NO", sedai_No },
            };

            // Null is returned when the query text is empty.
            if (StringUtil.IsNotEmpty(sql))
            {
                var ret = new List<UdtMstSaimoku>();
                await this.executeSelect(sql, parameters, ret);
                return ret;
            }
            return null;
        }
        
        /// <summary>
        /// 科目マスタを取得
        /// </summary>
        /// <param name="sedai_No"></param>
        /// <returns></returns>
        private async Task<IEnumerable<UdtMstKamoku>> getMstKamoku(int? sedai_No)
        {
            // 検索処理
            KE19000EscompassClient db = new KE19000EscompassClient();
            // Another generation-scoped fetch that binds only SEDAI_NO.
            string sql = db.EscompassClient.GetStringQueryResource(
                "Get_MstKamoku_Query.xml",
                new string[] { "data/Query"});

            // CLIENTテーブル用共通バインド項目
            Dictionary<string, object> parameters = new Dictionary<string, object>()
            {
                // 設代No
                { "SEDAI_NO", sedai_No },
            };

            // Null is returned when the query text is empty.
            if (StringUtil.IsNotEmpty(sql))
            {
                var ret = new List<UdtMstKamoku>();
                await this.executeSelect(sql, parameters, ret);
                return ret;
            }
            return null;
        }

        /// <summary>
        /// 単位マスタを取得します
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtMstTani>> getMstTaniAsync()
        {
            // The SQL comes from the library constant SQL_SELECT_MST_TANI rather than an XML
            // resource. The emptiness check below therefore depends on that constant's value.
            string sql = SYMETEC_COMMON_LIB.SQL.SQLConstants.SQL_SELECT_MST_TANI;

            // CLIENTテーブル用共通バインド項目
            Dictionary<string, object> parameters = new Dictionary<string, object>()
            {
                { "DAIHYO_CLIENT_CD", StringUtil.IsEmpty(Client.stat.登録企業) ? "4000" : Client.stat.登録企業 },
                { "CLIENT_CD", StringUtil.IsEmpty(Client.stat.使用企業) ? Client.stat.登録企業 : Client.stat.使用企業 },
            };

            // Null is returned if the constant is empty.
            if (StringUtil.IsNotEmpty(sql))
            {
                var ret = new List<UdtMstTani>();
                await this.executeSelect(sql, parameters, ret);
                return ret;
            }
            return null;
        }
        
        /// <summary>
        /// 単位変換マスタを取得
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtMstTaniHenkan>> getTaniHenkanMaster()
        {
            // 検索処理
            KE19000EscompassClient db = new KE19000EscompassClient();
            // It reads the unit-conversion query with the shared client-code fallbacks.
            string sql = db.EscompassClient.GetStringQueryResource(
                "Get_TaniHenkanInf_Query.xml",
                new string[] { "data/Query"});

            // CLIENTテーブル用共通バインド項目
            Dictionary<string, object> parameters = new Dictionary<string, object>()
            {
                { "DAIHYO_CLIENT_CD", StringUtil.IsEmpty(Client.stat.登録企業) ? "4000" : Client.stat.登録企業 },
                { "CLIENT_CD", StringUtil.IsEmpty(Client.stat.使用企業) ? Client.stat.登録企業 : Client.stat.使用企業 },
            };

            // Null is returned when the unit-conversion query text is empty.
            if (StringUtil.IsNotEmpty(sql))
            {
                var ret = new List<UdtMstTaniHenkan>();
                await this.executeSelect(sql, parameters, ret);
                return ret;
            }

            return null;
        }

        /// <summary>
        /// 労務単価マスタを取得
        /// </summary>
        /// <param name="sedai_No"></param>
        /// <returns></returns>
        private async Task<IEnumerable<UdtMstRomuTanka>> getRomuTankaMaster(int? sedai_No)
        {
            // 検索処理
            KE19000EscompassClient db = new KE19000EscompassClient();
            // This is a generation-scoped fetch, so only SEDAI_NO is bound and no client code is
            // used.
            string sql = db.EscompassClient.GetStringQueryResource(
                "Get_RomuTankaInf_Query.xml",
                new string[] { "data/Query"});

            // CLIENTテーブル用共通バインド項目
            Dictionary<string, object> parameters = new Dictionary<string, object>()
            {
                // 設代No
                { "SEDAI_NO", sedai_No },
            };

            // Null is returned when the labor rate query text is empty.
            if (StringUtil.IsNotEmpty(sql))
            {
                var ret = new List<UdtMstRomuTanka>();
                await this.executeSelect(sql, parameters, ret);
                return ret;
            }

            return null;
        }

        /// <summary>
        /// 夜間区分マスタを取得
        /// </summary>
        /// <param name="sedai_No"></param>
        /// <returns></returns>
        private async Task<IEnumerable<UdtMstYakanKbn>> getYakanKbnList(int? sedai_No)
        {
            // 検索処理
            KE19000EscompassClient db = new KE19000EscompassClient();
            // This is a generation-scoped fetch, so only SEDAI_NO is bound.
            string sql = db.EscompassClient.GetStringQueryResource(
                "Get_YakanKbnInf_Query.xml",
                new string[] { "data/Query"});

            // CLIENTテーブル用共通バインド項目
            Dictionary<string, object> parameters = new Dictionary<string, object>()
            {
                // 設代No
                { "SEDAI_NO", sedai_No },
            };

            // Null is returned when the query text is empty.
            if (StringUtil.IsNotEmpty(sql))
            {
                var ret = new List<UdtMstYakanKbn>();
                await this.executeSelect(sql, parameters, ret);
                return ret;
            }
            return null;
        }

        /// <summary>
        /// 金額対象外マスタを取得
        /// </summary>
        /// <param name="sedai_No"></param>
        /// <returns></returns>
        private async Task<IEnumerable<UdtMstKigakuTaishogai>> getKingakuTaishogaiList(int? sedai_No)
        {
            // 検索処理
            KE19000EscompassClient db = new KE19000EscompassClient();
            // The query resource is named Get_KigakuTaishogaiInf, while the method name is
            // getKingakuTaishogaiList. Only SEDAI_NO is bound.
            string sql = db.EscompassClient.GetStringQueryResource(
                "Get_KigakuTaishogaiInf_Query.xml",
                new string[] { "data/Query"});

            // CLIENTテーブル用共通バインド項目
            Dictionary<string, object> parameters = new Dictionary<string, object>()
            {
                // 設代No
                { "SEDAI_NO", sedai_No },
            };

            // Null is returned when the query text is empty.
            if (StringUtil.IsNotEmpty(sql))
            {
                var ret = new List<UdtMstKigakuTaishogai>();
                await this.executeSelect(sql, parameters, ret);
                return ret;
            }
            return null;
        }

        /// <summary>
        /// 一式集約マスタを取得
        /// </summary>
        /// <param name="sedai_No"></param>
        /// <returns></returns>
        private async Task<IEnumerable<UdtMstIshikiShuyaku>> getIshikiShuyakuList(int? sedai_No)
        {
            // 検索処理
            KE19000EscompassClient db = new KE19000EscompassClient();
            // This is a generation-scoped fetch that binds only SEDAI_NO.
            string sql = db.EscompassClient.GetStringQueryResource(
                "Get_IshikiShuyakuInf_Query.xml",
                new string[] { "data/Query"});

            // CLIENTテーブル用共通バインド項目
            Dictionary<string, object> parameters = new Dictionary<string, object>()
            {
                // 設代No
                { "SEDAI_NO", sedai_No },
            };

            // Null is returned when the query text is empty.
            if (StringUtil.IsNotEmpty(sql))
            {
                var ret = new List<UdtMstIshikiShuyaku>();
                await this.executeSelect(sql, parameters, ret);
                return ret;
            }
            return null;
        }
        
        /// <summary>
        /// 回送配賀マスタを取得
        /// </summary>
        /// <param name="sedai_No"></param>
        /// <returns></returns>
        private async Task<IEnumerable<UdtMstKaisoHasu>> getKaisoHasuMst(int? sedai_No)
        {
            // 検索処理
            KE19000EscompassClient db = new KE19000EscompassClient();
            // This is a generation-scoped fetch that binds only SEDAI_NO.
            string sql = db.EscompassClient.GetStringQueryResource(
                "Get_MstKaisoHasu_Query.xml",
                new string[] { "data/Query"});

            // CLIENTテーブル用共通バインド項目
            Dictionary<string, object> parameters = new Dictionary<string, object>()
            {
                // 設代No
                { "SEDAI_NO", sedai_No },
            };

            // Null is returned when the query text is empty.
            if (StringUtil.IsNotEmpty(sql))
            {
                var ret = new List<UdtMstKaisoHasu>();
                await this.executeSelect(sql, parameters, ret);
                return ret;
            }

            // This is the last of the per-master fetchers. Each returns null only for empty query
            // text.
            return null;
        }
        #endregion
        
        #endregion

        /// <summary>
        /// マスタデータ取得処理
        /// </summary>
        /// <returns></returns>
        private async System.Threading.Tasks.Task<bool> getMasterData()
        {
            // サービス DC
            var servicedcMmMaster = new B010_022DC();

            // The request object comes from the service DC. Every field set below is copied from
            // the current screen state.
            var reqparams = servicedcMmMaster.GetReqParameter();
            // 画面条件
            var setuzokugumistatus = ChkBox_BzMst.IsChecked.Value ? 1 : 0;
            // Each checkbox becomes 1 when checked and 0 otherwise. IsChecked is a nullable bool,
            // so .Value throws InvalidOperationException if a box is left in the indeterminate
            // state.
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
            // dcKaisoStatus follows the same 1 or 0 rule and is sent later as KAISO_HASU.
            var dcKaisoStatus = ChkBox_KaisoHasu.IsChecked.Value ? 1 : 0;

            // 世代管理
            var settingmst = string.IsNullOrEmpty(Convert.ToString(Cmb_masterSedaiSentaku.SelectedValue)) ? 0 : Int32.Parse(Convert.ToString(Cmb_masterSedaiSentaku.SelectedValue));

            // 樋種類コード
            var setpipekind1 = string.IsNullOrWhiteSpace(Convert.ToString(Cmb_BzMst1.SelectedValue)) ? string.Empty : Convert.ToString(Cmb_BzMst1.SelectedValue);
            // A blank or whitespace-only SelectedValue becomes string.Empty, and anything else is
            // sent as its string form.
            var setpipekind2 = string.IsNullOrWhiteSpace(Convert.ToString(Cmb_BzMst2.SelectedValue)) ? string.Empty : Convert.ToString(Cmb_BzMst2.SelectedValue);
            var setpipekind3 = string.IsNullOrWhiteSpace(Convert.ToString(Cmb_BzMst3.SelectedValue)) ? string.Empty : Convert.ToString(Cmb_BzMst3.SelectedValue);
            var setpipekind4 = string.IsNullOrWhiteSpace(Convert.ToString(Cmb_BzMst4.SelectedValue)) ? string.Empty : Convert.ToString(Cmb_BzMst4.SelectedValue);
            var setpipekind5 = string.IsNullOrWhiteSpace(Convert.ToString(Cmb_BzMst5.SelectedValue)) ? string.Empty : Convert.ToString(Cmb_BzMst5.SelectedValue);

            // 品名見積コード
            var setcostcode1 = string.IsNullOrWhiteSpace(Convert.ToString(Cmb_YoSeKakeMst1.SelectedValue)) ? string.Empty : Convert.ToString(Cmb_YoSeKakeMst1.SelectedValue);
            // The two cost-code combos follow the same blank-to-empty rule.
            var setcostcode2 = string.IsNullOrWhiteSpace(Convert.ToString(Cmb_YoSeKakeMst2.SelectedValue)) ? string.Empty : Convert.ToString(Cmb_YoSeKakeMst2.SelectedValue);

            // 種・科・細目
            var dcShubetsu = string.IsNullOrWhiteSpace(Convert.ToString(Cmb_Shu_Ka_Sai_Moku_Mst.SelectedValue)) ? "ALL" : Convert.ToString(Cmb_Shu_Ka_Sai_Moku_Mst.SelectedValue);

            // This output type is overwritten with "Yotoidou" before the request is sent, so the
            // service sees only the later value.
            reqparams.ExcelOutputType = "ShuKaSaiMoku";
            // MasterKbn is 1 only when the selected value's string equals "（すべて）". A null
            // selection gives 0.
            reqparams.MasterKbn = Convert.ToString(Cmb_Shu_Ka_Sai_Moku_Mst.SelectedValue) == "（すべて）" ? 1 : 0;

            // ValueStr1 is "ALL" for "（すべて）". Otherwise it is dcShubetsu, which is already "ALL"
            // for a blank selection, or the selected value itself. For example, "ABC_01" gives
            // "ABC_01".
            reqparams.ValueStr1 = Convert.ToString(Cmb_Shu_Ka_Sai_Moku_Mst.SelectedValue) == "（すべて）" ? "ALL" : dcShubetsu;

            // ValueStr2 is set only for a non-null selection that is not "（すべて）". Otherwise it
            // keeps whatever GetReqParameter gave it.
            if (Cmb_Shu_Ka_Sai_Moku_Mst.SelectedValue != null && Convert.ToString(Cmb_Shu_Ka_Sai_Moku_Mst.SelectedValue) != "（すべて）")
            {
                // Continuing the example, "ABC_01" has its last underscore at index 3.
                int shubetsuLastUnderScoreIndex = dcShubetsu.LastIndexOf("_");
                // Substring(0, 3) gives ValueStr2 = "ABC". A selection with no underscore makes
                // LastIndexOf return -1, and Substring then throws ArgumentOutOfRangeException.
                reqparams.ValueStr2 = dcShubetsu.Substring(0, shubetsuLastUnderScoreIndex);
            }

            // 画面項目(ExcelOutputType ="status")
            reqparams.T_KJ_BM = setuzokugumistatus;
            // The remaining checkbox flags are copied one to one into the request fields.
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

            // These four flags come from the second group of checkboxes and are assigned the same
            // way.
            reqparams.ROMU_TN = setromutanstatus;
            reqparams.YAKAN_KBN = setyakanstatus;
            reqparams.KINGAKU_TAISHOGAI = setkingakustatus;
            reqparams.ISHIKI_SHUYAKU = setishikishuyakustatus;


            // 対象世代管理名称ID
            reqparams.SedaiKanriNmId = settingmst;

            // This is assigned after SedaiKanriNmId but is otherwise independent of it.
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

                // The five combo-derived values are used only when every ValueStr field in the
                // request is null or empty.
                reqparams.P_HIGAIKIND1 = setpipekind1;
                reqparams.P_HIGAIKIND2 = setpipekind2;
                reqparams.P_HIGAIKIND3 = setpipekind3;
                reqparams.P_HIGAIKIND4 = setpipekind4;
                reqparams.P_HIGAIKIND5 = setpipekind5;

            }
            else
            {
                // Otherwise ValueStr1 through ValueStr5 are forwarded in order into P_HIGAIKIND1
                // through P_HIGAIKIND5.
                reqparams.P_HIGAIKIND1 = reqparams.ValueStr1;
                reqparams.P_HIGAIKIND2 = reqparams.ValueStr2;
                reqparams.P_HIGAIKIND3 = reqparams.ValueStr3;
                reqparams.P_HIGAIKIND4 = reqparams.ValueStr4;
                reqparams.P_HIGAIKIND5 = reqparams.ValueStr5;

            }

            //品名見積コード
            reqparams.P_COSTCODE1 = setcostcode1;
            // Both cost codes are sent whichever branch above ran.
            reqparams.P_COSTCODE2 = setcostcode2;

            // ExcelOutputTypeを上書き
            reqparams.ExcelOutputType = "Yotoidou";

            // 移動表ID
            reqparams.IdoId = 0;

            // The service call is keyed by App.loginInfo.PjId. It returns a table that is checked
            // by column name below.
            var masterTable = await servicedcMmMaster.B010_022GetMasterDataAsync(App.loginInfo.PjId, reqparams);

            // The table is kept on the instance because fileOutput reads masterTable after this
            // method returns.
            this.masterTable = masterTable;
            // The flag is reset before the checks so that a true value from an earlier call does
            // not carry over.
            this.settingMstFlag = false;

            // 選択した世代管理がシステムデフォルトの場合と同じかを判定するフラグ
            var result = false;

            // Both flags are read from the first row only. If the DEFAULT_FLG column is missing or
            // the table is empty, both stay false.
            if (masterTable.Columns.Contains("DEFAULT_FLG"))
            {
                // データがない場合、画面の主入力部を制御
                if (masterTable.Rows.Count > 0)
                {
                    // The cast requires the cell to hold a boxed int. A DBNull or another numeric
                    // type throws InvalidCastException.
                    if (((int)masterTable.Rows[0]["DEFAULT_FLG"]) == 1)
                    {
                        // 世代管理がシステムデフォルトかを判定
                        result = true;
                    }

                    // SEDAI_KANRI_SETTING_FLG is checked only when DEFAULT_FLG exists and at least
                    // one row came back.
                    if (masterTable.Columns.Contains("SEDAI_KANRI_SETTING_FLG"))
                    {
                        // A value of 1 sets settingMstFlag. Any other value leaves it false from
                        // the reset above.
                        if ((int)masterTable.Rows[0]["SEDAI_KANRI_SETTING_FLG"] == 1)
                        {
                            // 世代管理過去分かを判定
                            this.settingMstFlag = true;
                        }
                    }
                }
            }

            // The result is true only when DEFAULT_FLG exists, there is at least one row, and the
            // first row's value is 1.
            return result;
        }

        /// <summary>
        /// excel出力処理
        /// </summary>
        /// <returns></returns>
        private async System.Threading.Tasks.Task<bool> fileOutput()
        {
            // This must run first because it refreshes masterTable, which the sheet name and the
            // final Excel call both use. Its result decides the file name.
            var isDefaultSedai = await getMasterData();

            // マスタ
            string templateDirectory = Utility.ConstantUtilityClass.GetTemplateDirectoryName();

            // 次回起動時に表示するディレクトリ名
            saveDirectory = BRATEFEN.Common.GetPath.getAppPath(Utility.ConstantUtilityClass.GetSaveExcelDirectoryName());

            // 世代管理によるExcelファイル名変更対応
            string outFileName = setExcelFileName(isDefaultSedai);

            // The template name starts as CT_FILENAME_FORMAT and is passed by ref, so
            // os_comment_confirm may replace it.
            string renderTemplateFile = CT_FILENAME_FORMAT;

            Common.ExcelDataType exceldata;
            // A fresh ExcelDataType is built on every export, so no settings carry over from an
            // earlier run.
            exceldata = new Common.ExcelDataType();
            exceldata.TEMPLATE_DIR = templateDirectory;
            // This template file is set before os_comment_confirm runs, which can read it. It is
            // then overwritten from renderTemplateFile.
            exceldata.TEMPLATE_FILE = Utility.ConstantUtilityClass.GetExcelFileMstTempName();

            // The template sheet name is set before os_comment_confirm receives the object.
            exceldata.TEMPLATE_SHEET = YKAN_SHEETNAME;
            // The output name is the one setExcelFileName chose from the default-generation
            // result. It may be extended below.
            exceldata.OUTPUT_FILE_NAME = outFileName;
            // os_comment_confirm receives the data object, the refreshed table and the template
            // name by ref. It returns the sheet name.
            exceldata.EXCEL_SHEETNAME = os_comment_confirm(exceldata, masterTable, ref renderTemplateFile);
            // The ref-updated template name replaces the one assigned earlier, so the value
            // os_comment_confirm left wins.
            exceldata.TEMPLATE_FILE = renderTemplateFile;

            // This uses the same selection test as getMasterData, so the name suffix matches the
            // ValueStr2 sent to the service.
            if (Cmb_Shu_Ka_Sai_Moku_Mst.SelectedValue != null && Convert.ToString(Cmb_Shu_Ka_Sai_Moku_Mst.SelectedValue) != "（すべて）")
            {
                // This finds the last underscore in the selected value. The same no-underscore
                // exception applies here as in getMasterData.
                int shubetsuLastUnderScoreIndex = Convert.ToString(Cmb_Shu_Ka_Sai_Moku_Mst.SelectedValue).LastIndexOf("_");
                // This takes the part before the last underscore, for example "ABC" from "ABC_01".
                string shubetsu = Convert.ToString(Cmb_Shu_Ka_Sai_Moku_Mst.SelectedValue).Substring(0,shubetsuLastUnderScoreIndex);
                
                // _CRLF is inserted between the base name and the prefix. With base "X", the name
                // becomes "X" + _CRLF + "ABC".
                exceldata.OUTPUT_FILE_NAME = outFileName + _CRLF + shubetsu;
            }


            // The Boolean from ExcelCreator is returned as this method's result.
            return CommonProcess.ExcelCreator(exceldata, masterTable);
        }

        /// <summary>
        /// マスタを全て取り込む
        /// </summary>
        private async Task<bool> setComboBoxValue()
        {
            // 面積算定法の取り込み
            this.Cmb_YakanKbn.SelectedValue = this.defaultMasterVal.YA_KEI_KBN;

            // 対象外金額の取り込み
            this.Cmb_KingakuTaishogai.SelectedValue = this.defaultMasterVal.KINGAKU_TAISHO_GAI;

            // 計算対象外金額式の取り込み
            this.Cmb_IshikiShuyaku.SelectedValue = this.defaultMasterVal.ISHIKI_SHU_YAKU;

            // 階層数と端数取り扱い法の取り込み
            this.Cmb_KaisoHasu.SelectedValue = this.defaultMasterVal.KAISO_HASU;
            // This always reports true. The four assignments above need defaultMasterVal to be
            // non-null, because a null reference throws before this line.
            return true;
        }

        /// <summary>
        /// マスタ全埋めボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void setToAllComboBox_Click(object sender, RoutedEventArgs e)
        {
            //マスタ全埋めボタンを押すと現在コンボボックスに入っている値がデフォルト設定のマスタに割り当てられます。
            //よろしいですか？
            if (KMessageBoxCtrl.ErrorInfoStaticShow(207).ShowDialog() == MessageBoxResult.No)
            {
                // Answering No to message 207 leaves defaultMasterVal and every field unchanged.
                return;
            }

            if (this.defaultMasterVal == null)
            {
                // A blank UdtBzRei is created when none exists, so the comparisons below read its
                // default field values.
                this.defaultMasterVal = new UdtBzRei();
            }

            // ①　単位
            // 単位マスタリスト.構成定義が「年号＋yy」形式の場合
            if (this.defaultMasterVal.BZ_MST_1 == (int)AccordStructMstCode.NgYy)
            {
                // The first unit code is replaced only while it equals NgYy, and any other stored
                // code is kept. The (int) cast needs SelectedValue to be a boxed int, and a null
                // value throws.
                this.defaultMasterVal.BZ_MST_1 =
                    (int)this.Cmb_BzMst1.SelectedValue;
            }

            // ②　単位
            if (this.defaultMasterVal.BZ_MST_2 == (int)AccordStructMstCode.NgYy)
            {
                // The second unit slot uses the same NgYy replacement rule.
                this.defaultMasterVal.BZ_MST_2 =
                    (int)this.Cmb_BzMst2.SelectedValue;
            }

            // ③　単位
            if (this.defaultMasterVal.BZ_MST_3 == (int)AccordStructMstCode.NgYy)
            {
                // The third unit slot uses the same NgYy replacement rule.
                this.defaultMasterVal.BZ_MST_3 =
                    (int)this.Cmb_BzMst3.SelectedValue;
            }

            // ④　単位
            // 定額掛率単位の単位マスタリストがない場合
            if (this.checkTaniExists(this.defaultMasterVal.TEI_KAKE_MST) == false)
            {
                // Here the rule is different: the code is replaced when checkTaniExists reports it
                // missing, not by comparison with NgYy.
                this.defaultMasterVal.TEI_KAKE_MST =
                        (int)this.Cmb_BzMst4.SelectedValue;
            }

            // ⑤　単位
            // 単位量当り単価単位の単位マスタリストがない場合
            if (this.checkTaniExists(this.defaultMasterVal.TANI_RYO_TAN) == false)
            {
                // This slot uses the checkTaniExists rule, like slot four.
                this.defaultMasterVal.TANI_RYO_TAN =
                    (int)this.Cmb_BzMst5.SelectedValue;
            }

            // ⑥　端数処理法
            this.defaultMasterVal.HASU_KEI_SAN =
                (int)this.Cmb_TeiKakeMst.SelectedValue;

            // ⑦　端数処理法
            this.defaultMasterVal.HASU_JUCHU_KEI_SAN =
                (int)this.Cmb_GrpMeiTa.SelectedValue;

            // ⑧　端数処理法
            this.defaultMasterVal.HASU_NITTEI =
                (int)this.Cmb_BukenGaiMst.SelectedValue;

            // ⑨　端数処理法
            this.defaultMasterVal.HASU_GENBA_KEISAN =
                            (int)this.Cmb_GentaniMst.SelectedValue;

            // ⑩　要請掛率
            this.defaultMasterVal.YO_SE_KAKE_MST_1 =
                (int)this.Cmb_YoSeKakeMst1.SelectedValue;

            // ⑪　要請掛率
            this.defaultMasterVal.YO_SE_KAKE_MST_2 =
                (int)this.Cmb_YoSeKakeMst2.SelectedValue;

            // ⑫　種科細目
            //　種科名は未設定です
            this.defaultMasterVal.SHU_KA_SAI_MOKU_MST =
                (int)this.Cmb_Shu_Ka_Sai_Moku_Mst.SelectedValue;

            // ⑬　労務単価
            this.defaultMasterVal.ROMU_TN_MST =
                (int)this.Cmb_RomuTnMst.SelectedValue;

            // 屋根比率区分
            this.defaultMasterVal.YA_KEI_KBN = (int)this.Cmb_YakanKbn.SelectedValue;

            // 金額対象外区分
            this.defaultMasterVal.KINGAKU_TAISHO_GAI = (int)this.Cmb_KingakuTaishogai.SelectedValue;

            // 端数計算区分
            this.defaultMasterVal.HASU_KEISHIKI = (int)this.Cmb_IshikiShuyaku.SelectedValue;

            // 階層数と端数取扱法
            this.defaultMasterVal.KAISO_HASU = (int)this.Cmb_KaisoHasu.SelectedValue;

            #region 登録画面へ値を転送する
            #region 単位を設定する

            // 単位① ↓
            if (this.defaultMasterVal.BZ_MST_1 != (int)AccordStructMstCode.NgYy)
            {
                // This runs for any code other than NgYy. For example, a stored NgYy replaced by
                // combo value 5 now shows unit "5". The button's DataCd is set to match.
                this.TaniMst1 = this.convTaniCdToName(this.defaultMasterVal.BZ_MST_1.ToString());
                ((IG_LIB.KButtonChooseWin)this.TaniMst1_Button).DataCd = this.defaultMasterVal.BZ_MST_1.ToString();
            }

            // 単位② ↓
            if (this.defaultMasterVal.BZ_MST_2 != (int)AccordStructMstCode.NgYy)
            {
                // The second unit's display name and button code follow the same test.
                this.TaniMst2 = this.convTaniCdToName(this.defaultMasterVal.BZ_MST_2.ToString());
                ((IG_LIB.KButtonChooseWin)this.TaniMst2_Button).DataCd = this.defaultMasterVal.BZ_MST_2.ToString();
            }

            // 単位③ ↓
            if (this.defaultMasterVal.BZ_MST_3 != (int)AccordStructMstCode.NgYy)
            {
                // The third unit's display name and button code follow the same test.
                this.TaniMst3 = this.convTaniCdToName(this.defaultMasterVal.BZ_MST_3.ToString());
                ((IG_LIB.KButtonChooseWin)this.TaniMst3_Button).DataCd = this.defaultMasterVal.BZ_MST_3.ToString();
            }

            // 単位④ ↓
            if (this.checkTaniExists(this.defaultMasterVal.TEI_KAKE_MST) == false)
            {
                // checkTaniExists is evaluated again on the possibly replaced code, so the display
                // is updated only if that code is still reported missing.
                this.TaniMst4 = this.convTaniCdToName(this.defaultMasterVal.TEI_KAKE_MST.ToString());
                ((IG_LIB.KButtonChooseWin)this.TaniMst4_Button).DataCd = this.defaultMasterVal.TEI_KAKE_MST.ToString();
            }

            // 単位量当り単価単位
            if (this.checkTaniExists(this.defaultMasterVal.TANI_RYO_TAN) == false)
            {
                // This slot uses the same re-evaluated existence test as slot four.
                this.TaniMst5 = this.convTaniCdToName(this.defaultMasterVal.TANI_RYO_TAN.ToString());
                ((IG_LIB.KButtonChooseWin)this.TaniMst5_Button).DataCd = this.defaultMasterVal.TANI_RYO_TAN.ToString();
            }

            #endregion

            #region 端数処理を設定する
            #region 算出
            // 定額掛率
            if (this.defaultMasterVal.HASU_KEI_SAN != 0)
            {
                // Zero is treated as not set and leaves the display untouched. Nonzero rounding
                // codes are also shown through convTaniCdToName.
                this.TaniHTeiKakeMst = this.convTaniCdToName(this.defaultMasterVal.HASU_KEI_SAN.ToString());
                ((IG_LIB.KButtonChooseWin)this.TaniHTeiKakeMst_Button).DataCd = this.defaultMasterVal.HASU_KEI_SAN.ToString();
            }

            // 合計・複数混在
            if (this.defaultMasterVal.HASU_JUCHU_KEI_SAN != 0)
            {
                // This applies the same zero-skip rule to the order-calculation rounding code.
                this.TaniHGrpMeiTa = this.convTaniCdToName(this.defaultMasterVal.HASU_JUCHU_KEI_SAN.ToString());
                ((IG_LIB.KButtonChooseWin)this.TaniHGrpMeiTa_Button).DataCd = this.defaultMasterVal.HASU_JUCHU_KEI_SAN.ToString();
            }

            // 在来部建
            if (this.defaultMasterVal.HASU_NITTEI != 0)
            {
                // This applies the same zero-skip rule to the HASU_NITTEI code.
                this.TaniHBukenGaiMst = this.convTaniCdToName(this.defaultMasterVal.HASU_NITTEI.ToString());
                ((IG_LIB.KButtonChooseWin)this.TaniHBukenGaiMst_Button).DataCd = this.defaultMasterVal.HASU_NITTEI.ToString();
            }

            // 現場
            if (this.defaultMasterVal.HASU_GENBA_KEISAN != 0)
            {
                // This applies the same zero-skip rule to the on-site rounding code.
                this.TaniHGentaniMst = this.convTaniCdToName(this.defaultMasterVal.HASU_GENBA_KEISAN.ToString());
                ((IG_LIB.KButtonChooseWin)this.TaniHGentaniMst_Button).DataCd = this.defaultMasterVal.HASU_GENBA_KEISAN.ToString();
            }
            #endregion
            #region 要請掛率
            // 要請掛率①
            if (this.defaultMasterVal.YO_SE_KAKE_MST_1 != 0)
            {
                // The first requested rate is displayed only when it is nonzero.
                this.TaniKYKeisu1 = this.convTaniCdToName(this.defaultMasterVal.YO_SE_KAKE_MST_1.ToString());
                ((IG_LIB.KButtonChooseWin)this.TaniKYKeisu1_Button).DataCd = this.defaultMasterVal.YO_SE_KAKE_MST_1.ToString();
            }

            // 要請掛率②
            if (this.defaultMasterVal.YO_SE_KAKE_MST_2 != 0)
            {
                // The second requested rate is displayed only when it is nonzero.
                this.TaniKYKeisu2 = this.convTaniCdToName(this.defaultMasterVal.YO_SE_KAKE_MST_2.ToString());
                ((IG_LIB.KButtonChooseWin)this.TaniKYKeisu2_Button).DataCd = this.defaultMasterVal.YO_SE_KAKE_MST_2.ToString();
            }
            #endregion
            #endregion

            #region 種科細目
            //　種科と細目は表示の対象外です
            #endregion

            #region 労務単価         
            ((IG_LIB.KButtonChooseWin)this.TaniRoMuTanka_Button).DataCd = this.defaultMasterVal.ROMU_TN_MST.ToString();
            // DataCd must be assigned first, because the name is read back from the button's
            // DataNm after the code changes.
            this.TextRoMuTankaName = ((IG_LIB.KButtonChooseWin)this.TaniRoMuTanka_Button).DataNm;
            #endregion

            #region 屋根比率区分
            //屋根比率区分
            this.Cmb_YakanKbn.SelectedValue = this.defaultMasterVal.YA_KEI_KBN;
            #endregion

            #region 金額対象外区分
            // This writes back the value just read from the same combo, which leaves the selection
            // as it was.
            this.Cmb_KingakuTaishogai.SelectedValue = this.defaultMasterVal.KINGAKU_TAISHO_GAI;
            #endregion

            #region 端数計算区分
            // The combo is refilled from HASU_KEISHIKI, the field that was just written from it.
            // setComboBoxValue instead uses ISHIKI_SHU_YAKU for this combo.
            this.Cmb_IshikiShuyaku.SelectedValue = this.defaultMasterVal.HASU_KEISHIKI;

            #endregion

            #region 階層数と端数取扱法

            // 階層数と端数取扱法
            KControlUtility.SetSelectWithTag(this.Cmb_KaisoHasu, this.defaultMasterVal.KAISO_HASU.ToString() + StaticConstants.TAB_CD + this.Cmb_KaisoHasu.Text);

            #endregion
            #endregion
        }

        /// <summary>
        /// 出力ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void output_Click(object sender, RoutedEventArgs e)
        {
            // ファイルの保存ダイアログを表示する
            var saveDialog = new SaveFileDialog();

            // デフォルトのファイル名を指定する
            saveDialog.FileName = StaticClientLogic.SelectedEigyoshoInfo.DaShisakuShishutsuFileName;

            // タイトルを指定する
            saveDialog.Title = "マスタExcel出力";

            // デフォルトのフィルタを指定する
            // [ファイルの種類]に表示される選択肢を指定する
            saveDialog.Filter = "エクセル(*.xlsx)|*.xlsx";

            // デフォルトのフォルダを指定する
            saveDialog.InitialDirectory = StaticClientLogic.SelectedEigyoshoInfo.DaShisakuShishutsuPathName;

            // ダイアログを表示する
            var result = saveDialog.ShowDialog();

            // 保存ボタンがクリックされたとき
            // 「保存」ボタンがクリックされたら、Resultプロパティが OK になる
            if (result != true)
            {
                // Any result other than true ends the handler before the workbook is opened or
                // written.
                return;
            }

            // comboBoxToggleSet runs before setComboBoxValue, so it sees the combo state from
            // before defaultMasterVal is applied.
            this.comboBoxToggleSet();

            // エクセルの各マスタの取り込み
            this.setComboBoxValue();

            // The template path is built from the process's current working directory, so changing
            // the working directory changes which file is opened.
            this.excelCreator.ReadXlsxFile(System.IO.Directory.GetCurrentDirectory() + @"\Excel\Master_v02.xlsx");

            // Sheet names are captured before any output or deletion takes place, so the list
            // reflects the template as opened.
            this.sheetNameList = this.excelCreator.SheetNames().ToArray();

            // シート名からシート番号を取得する
            this.excelCreator.SheetNo = this.excelCreator.SheetNo2("単位マスタ");

            // 単位のマスタ出力をする
            this.outputTani_MstData();

            // This runs after the unit output, against the same open workbook.
            this.outputTaniHenkan_MstData();

            // This is the third of the writers, called on the same excelCreator instance.
            this.outputRomuTanka_MstData();

            // 出力対象外シートを削除する
            this.deleteNonTargetSheet();

            // The workbook is saved to the full path chosen in the dialog, after non-target sheets
            // have been removed.
            this.excelCreator.WriteXlsxFile(saveDialog.FileName);

            // The workbook is closed only after the write. An exception in any earlier step skips
            // this close.
            this.excelCreator.ReadFileClose();
        }


        /// <summary>
        /// 世代選択コンボ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Cmb_masterSedaiSentaku_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // 1回目：初期化中
            // 2回目：画面の情報を登録処理　開始
            // 3回目：画面の情報を登録処理　終了
            // 4回目：画面の情報を新規取得　開始
            // 5回目：画面の情報を新規取得　終了
            // 設定時、以降も複数回呼出される可能性がある

            this.defaultMasterVal = this.Dao.GetbzMst();
            //defaultMasterには正規値を設定（重複の考慮しない条件で設定する）

            this.setComboBoxValue();

        }
    }
}
