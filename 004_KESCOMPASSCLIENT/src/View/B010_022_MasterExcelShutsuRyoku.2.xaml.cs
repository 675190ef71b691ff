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
            // This uses the same client-code fallback as getSedaiList. It returns null only when
            // the resource text is empty.
            string sql = db.EscompassClient.GetStringQueryResource(
                "Get_SedaiKanriInf_Query.xml",
                new string[] { "data/Query"});

            // CLIENTテーブル用共通バインド項目
            Dictionary<string, object> parameters = new Dictionary<string, object>()
            {
                { "DAIHYO_CLIENT_CD", StringUtil.IsEmpty(Client.stat.登録企業) ? "4000" : Client.stat.登録企業 },
                { "CLIENT_CD", StringUtil.IsEmpty(Client.stat.使用企業) ? Client.stat.登録企業 : Client.stat.使用企業 },
            };

            if (StringUtil.IsNotEmpty(sql))
            {
                var ret = new List<UdtMstSedaiKanri>();
                await this.executeSelect(sql, parameters, ret);
                return ret;
            }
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
            // The detail rows returned here are filtered later by both SEDAI_NO and
            // MEISAIBUNRUICODE. The query itself applies only the client codes.
            string sql = db.EscompassClient.GetStringQueryResource(
                "Get_SedaiKanriDetailInf_Query.xml",
                new string[] { "data/Query"});

            // CLIENTテーブル用共通バインド項目
            Dictionary<string, object> parameters = new Dictionary<string, object>()
            {
                { "DAIHYO_CLIENT_CD", StringUtil.IsEmpty(Client.stat.登録企業) ? "4000" : Client.stat.登録企業 },
                { "CLIENT_CD", StringUtil.IsEmpty(Client.stat.使用企業) ? Client.stat.登録企業 : Client.stat.使用企業 },
            };

            if (StringUtil.IsNotEmpty(sql))
            {
                var ret = new List<UdtMstSedaiKanriDetail>();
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
            string sql = db.EscompassClient.GetStringQueryResource(
                "Get_ShutsuryokuBuzaiName_Query.xml",
                new string[] { "data/Query"});

            // CLIENTテーブル用共通バインド項目
            Dictionary<string, object> parameters = new Dictionary<string, object>()
            {
                { "DAIHYO_CLIENT_CD", StringUtil.IsEmpty(Client.stat.登録企業) ? "4000" : Client.stat.登録企業 },
                { "CLIENT_CD", StringUtil.IsEmpty(Client.stat.使用企業) ? Client.stat.登録企業 : Client.stat.使用企業 },
            };

            if (StringUtil.IsNotEmpty(sql))
            {
                var ret = new List<UdtMstShutsuryoku_Buzai>();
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
            string sql = db.EscompassClient.GetStringQueryResource(
                "Get_MstTeiKakeritsu_Query.xml",
                new string[] { "data/Query"});

            // CLIENTテーブル用共通バインド項目
            Dictionary<string, object> parameters = new Dictionary<string, object>()
            {
                { "DAIHYO_CLIENT_CD", StringUtil.IsEmpty(Client.stat.登録企業) ? "4000" : Client.stat.登録企業 },
                { "CLIENT_CD", StringUtil.IsEmpty(Client.stat.使用企業) ? Client.stat.登録企業 : Client.stat.使用企業 },
            };

            if (StringUtil.IsNotEmpty(sql))
            {
                var ret = new List<UdtMstTeiKakeritsuNew>();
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
            string sql = db.EscompassClient.GetStringQueryResource(
                "Get_HanyoName_Query.xml",
                new string[] { "data/Query"});

            // CLIENTテーブル用共通バインド項目
            Dictionary<string, object> parameters = new Dictionary<string, object>()
            {
                { "DAIHYO_CLIENT_CD", StringUtil.IsEmpty(Client.stat.登録企業) ? "4000" : Client.stat.登録企業 },
                { "CLIENT_CD", StringUtil.IsEmpty(Client.stat.使用企業) ? Client.stat.登録企業 : Client.stat.使用企業 },
            };

            if (StringUtil.IsNotEmpty(sql))
            {
                var ret = new List<SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet>();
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
            string sql = db.EscompassClient.GetStringQueryResource(
                "Get_GroupNameMst_Query.xml",
                new string[] { "data/Query"});

            // CLIENTテーブル用共通バインド項目
            Dictionary<string, object> parameters = new Dictionary<string, object>()
            {
                { "DAIHYO_CLIENT_CD", StringUtil.IsEmpty(Client.stat.登録企業) ? "4000" : Client.stat.登録企業 },
                { "CLIENT_CD", StringUtil.IsEmpty(Client.stat.使用企業) ? Client.stat.登録企業 : Client.stat.使用企業 },
            };

            if (StringUtil.IsNotEmpty(sql))
            {
                var ret = new List<SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet>();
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
            // Unlike the other getters, this query is looked up one element deeper, under
            // "GetGaiyoBunsekiInf". It binds only CLIENT_CD and BUKEN_NO, with no
            // DAIHYO_CLIENT_CD. calc_kbn is accepted but not used in building the query.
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

            if (StringUtil.IsNotEmpty(sql))
            {
                var ret = new List<UdtGaiyoBunsekiJoho>();
                // BUKEN_NO is bound as given, so a null bukenNo reaches the query as a null
                // parameter.
                await this.executeSelect(sql, parameters, ret);
                return ret;
            }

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
            string sql = db.EscompassClient.GetStringQueryResource(
                "Get_GentaniInf_Query.xml",
                new string[] { "data/Query"});

            // CLIENTテーブル用共通バインド項目
            Dictionary<string, object> parameters = new Dictionary<string, object>()
            {
                { "DAIHYO_CLIENT_CD", StringUtil.IsEmpty(Client.stat.登録企業) ? "4000" : Client.stat.登録企業 },
                { "CLIENT_CD", StringUtil.IsEmpty(Client.stat.使用企業) ? Client.stat.登録企業 : Client.stat.使用企業 },
            };

            if (StringUtil.IsNotEmpty(sql))
            {
                var ret = new List<UdtGentaniJoho>();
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
            string sql = db.EscompassClient.GetStringQueryResource(
                "Get_MstYoto_Query.xml",
                new string[] { "data/Query"});

            // CLIENTテーブル用共通バインド項目
            Dictionary<string, object> parameters = new Dictionary<string, object>()
            {
                { "DAIHYO_CLIENT_CD", StringUtil.IsEmpty(Client.stat.登録企業) ? "4000" : Client.stat.登録企業 },
                { "CLIENT_CD", StringUtil.IsEmpty(Client.stat.使用企業) ? Client.stat.登録企業 : Client.stat.使用企業 },
            };

            if (StringUtil.IsNotEmpty(sql))
            {
                var ret = new List<UdtMstYoto>();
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
            string sql = db.EscompassClient.GetStringQueryResource(
                "Get_MstSeko_Query.xml",
                new string[] { "data/Query"});

            // CLIENTテーブル用共通バインド項目
            Dictionary<string, object> parameters = new Dictionary<string, object>()
            {
                { "DAIHYO_CLIENT_CD", StringUtil.IsEmpty(Client.stat.登録企業) ? "4000" : Client.stat.登録企業 },
                { "CLIENT_CD", StringUtil.IsEmpty(Client.stat.使用企業) ? Client.stat.登録企業 : Client.stat.使用企業 },
            };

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
            string sql = db.EscompassClient.GetStringQueryResource(
                "Get_ShuYotoSekoFutanInf_Query.xml",
                new string[] { "data/Query"});

            // CLIENTテーブル用共通バインド項目
            Dictionary<string, object> parameters = new Dictionary<string, object>()
            {
                { "DAIHYO_CLIENT_CD", StringUtil.IsEmpty(Client.stat.登録企業) ? "4000" : Client.stat.登録企業 },
                { "CLIENT_CD", StringUtil.IsEmpty(Client.stat.使用企業) ? Client.stat.登録企業 : Client.stat.使用企業 },
            };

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
            string sql = db.EscompassClient.GetStringQueryResource(
                "Get_MstKosuShubetsu_Query.xml",
                new string[] { "data/Query"});

            // CLIENTテーブル用共通バインド項目
            Dictionary<string, object> parameters = new Dictionary<string, object>()
            {
                { "DAIHYO_CLIENT_CD", StringUtil.IsEmpty(Client.stat.登録企業) ? "4000" : Client.stat.登録企業 },
                { "CLIENT_CD", StringUtil.IsEmpty(Client.stat.使用企業) ? Client.stat.登録企業 : Client.stat.使用企業 },
            };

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
            // The item, detail and subject masters bind only SEDAI_NO and no client codes. A null
            // sedai_No is passed on unchanged as the parameter value.
            string sql = db.EscompassClient.GetStringQueryResource(
                "Get_MstShumoku_Query.xml",
                new string[] { "data/Query"});

            // CLIENTテーブル用共通バインド項目
            Dictionary<string, object> parameters = new Dictionary<string, object>()
            {
                // 設代No
                { "SEDAI_NO", sedai_No },
            };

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
            // This binds the same single SEDAI_NO parameter as getMstShumoku, so the two lists are
            // scoped to the same generation.
            string sql = db.EscompassClient.GetStringQueryResource(
                "Get_MstSaimoku_Query.xml",
                new string[] { "data/Query"});

            // CLIENTテーブル用共通バインド項目
            Dictionary<string, object> parameters = new Dictionary<string, object>()
            {
                // 設代No
                { "SEDAI_NO", sedai_No },
            };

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
            string sql = db.EscompassClient.GetStringQueryResource(
                "Get_MstKamoku_Query.xml",
                new string[] { "data/Query"});

            // CLIENTテーブル用共通バインド項目
            Dictionary<string, object> parameters = new Dictionary<string, object>()
            {
                // 設代No
                { "SEDAI_NO", sedai_No },
            };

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
            // The SQL comes from a library constant instead of an XML resource. The emptiness
            // check below then depends only on that constant.
            string sql = SYMETEC_COMMON_LIB.SQL.SQLConstants.SQL_SELECT_MST_TANI;

            // CLIENTテーブル用共通バインド項目
            Dictionary<string, object> parameters = new Dictionary<string, object>()
            {
                { "DAIHYO_CLIENT_CD", StringUtil.IsEmpty(Client.stat.登録企業) ? "4000" : Client.stat.登録企業 },
                { "CLIENT_CD", StringUtil.IsEmpty(Client.stat.使用企業) ? Client.stat.登録企業 : Client.stat.使用企業 },
            };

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
            string sql = db.EscompassClient.GetStringQueryResource(
                "Get_TaniHenkanInf_Query.xml",
                new string[] { "data/Query"});

            // CLIENTテーブル用共通バインド項目
            Dictionary<string, object> parameters = new Dictionary<string, object>()
            {
                { "DAIHYO_CLIENT_CD", StringUtil.IsEmpty(Client.stat.登録企業) ? "4000" : Client.stat.登録企業 },
                { "CLIENT_CD", StringUtil.IsEmpty(Client.stat.使用企業) ? Client.stat.登録企業 : Client.stat.使用企業 },
            };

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
            // The labour-rate master is scoped by SEDAI_NO alone. Calling it with a generation
            // value of 0, such as the trailing 0 choice, passes 0 to the query.
            string sql = db.EscompassClient.GetStringQueryResource(
                "Get_RomuTankaInf_Query.xml",
                new string[] { "data/Query"});

            // CLIENTテーブル用共通バインド項目
            Dictionary<string, object> parameters = new Dictionary<string, object>()
            {
                // 設代No
                { "SEDAI_NO", sedai_No },
            };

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
            // The night-work, amount-exclusion, lump-sum and forwarding masters below all share
            // this SEDAI_NO-only binding.
            string sql = db.EscompassClient.GetStringQueryResource(
                "Get_YakanKbnInf_Query.xml",
                new string[] { "data/Query"});

            // CLIENTテーブル用共通バインド項目
            Dictionary<string, object> parameters = new Dictionary<string, object>()
            {
                // 設代No
                { "SEDAI_NO", sedai_No },
            };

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
            string sql = db.EscompassClient.GetStringQueryResource(
                "Get_KigakuTaishogaiInf_Query.xml",
                new string[] { "data/Query"});

            // CLIENTテーブル用共通バインド項目
            Dictionary<string, object> parameters = new Dictionary<string, object>()
            {
                // 設代No
                { "SEDAI_NO", sedai_No },
            };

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
            string sql = db.EscompassClient.GetStringQueryResource(
                "Get_IshikiShuyakuInf_Query.xml",
                new string[] { "data/Query"});

            // CLIENTテーブル用共通バインド項目
            Dictionary<string, object> parameters = new Dictionary<string, object>()
            {
                // 設代No
                { "SEDAI_NO", sedai_No },
            };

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
            string sql = db.EscompassClient.GetStringQueryResource(
                "Get_MstKaisoHasu_Query.xml",
                new string[] { "data/Query"});

            // CLIENTテーブル用共通バインド項目
            Dictionary<string, object> parameters = new Dictionary<string, object>()
            {
                // 設代No
                { "SEDAI_NO", sedai_No },
            };

            if (StringUtil.IsNotEmpty(sql))
            {
                var ret = new List<UdtMstKaisoHasu>();
                await this.executeSelect(sql, parameters, ret);
                return ret;
            }

            return null;
        }
        #endregion
        
        /// <summary>
        /// 新規 / 編集モード制御
        /// </summary>
        private void setSheetComboBox(bool enabled)
        {
            // These are the same 17 combos that receive the 1 to 99 list in the Loaded handler. A
            // combo added to one place needs adding to the other so the two stay in step.
            this.Cmb_BzMst1.IsEnabled = enabled;
            this.Cmb_BzMst2.IsEnabled = enabled;
            this.Cmb_BzMst3.IsEnabled = enabled;
            this.Cmb_BzMst4.IsEnabled = enabled;
            this.Cmb_BzMst5.IsEnabled = enabled;
            this.Cmb_TeiKakeMst.IsEnabled = enabled;
            this.Cmb_GrpMeiTa.IsEnabled = enabled;
            this.Cmb_BukenGaiMst.IsEnabled = enabled;
            this.Cmb_GentaniMst.IsEnabled = enabled;
            this.Cmb_YoSeKakeMst1.IsEnabled = enabled;
            this.Cmb_YoSeKakeMst2.IsEnabled = enabled;
            this.Cmb_Shu_Ka_Sai_Moku_Mst.IsEnabled = enabled;
            this.Cmb_RomuTnMst.IsEnabled = enabled;
            this.Cmb_YakanKbn.IsEnabled = enabled;
            this.Cmb_KingakuTaishogai.IsEnabled = enabled;
            this.Cmb_IshikiShuyaku.IsEnabled = enabled;
            this.Cmb_KaisoHasu.IsEnabled = enabled;
        }
        #endregion
    }
}
