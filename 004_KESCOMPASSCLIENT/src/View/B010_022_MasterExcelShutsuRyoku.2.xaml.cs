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
using System.Windows.Interactivity;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using K_ESCOMPASS_CLIENT_USER;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class B010_022_MasterExcelShutsuRyoku : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        #region 初期処理
        /// <summary>
		/// ロード時
		/// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void B010_022_MasterExcelShutsuRyoku_Loaded(object sender, RoutedEventArgs e)
		{
            // 設代に「設代マスタ出力候補マスタ」を設定
            if (await this.getSedaiList() is IEnumerable<UdtSedaiRet> sedaiList)
            {
                // Both masters are read once, before the loop, and are then searched for each
                // generation by SEDAI_NO. The detail rows are also filtered by MEISAIBUNRUICODE at
                // the first generation.
                IEnumerable<UdtMstSedaiKanri> masterInfs = await this.getSedaiKanriMaster();
                IEnumerable<UdtMstSedaiKanriDetail> masterDetailInfs = await this.getSedaiKanriDetailList();

                foreach (var sedai in sedaiList)
                {
                    // i is this generation's position in the list from getSedaiList, and it is
                    // used only to pick out the first generation. The query's row order therefore
                    // decides which generation supplies the labour-rate choice.
                    int i = sedaiList.ToList().IndexOf(sedai);
                    string sedaiNm = string.Empty;

                    UdtMstSedaiKanri masterInf = masterInfs
                        .Where(master => master.SEDAI_NO == sedai.SEDAI_NO)
                        .FirstOrDefault();

                    if (masterInf != null)
                    {
                        // A null or empty SEDAI_NM is turned into an empty string so that the
                        // label below falls back to "SEDAI_NO SEDAI_NM". For example, generation 3
                        // named "abc" with no management name is shown as "3 abc".
                        sedaiNm = string.IsNullOrEmpty(masterInf.SEDAI_NM) ? string.Empty : masterInf.SEDAI_NM;
                    }

                    // 設代名称が未設定なら設代No + 設代名を設定
                    Cmb_SedaiNo.Items.Add(new Item(
                        string.IsNullOrEmpty(sedaiNm) ? 
                            sedai.SEDAI_NO.ToString() + " " + sedai.SEDAI_NM :
                            sedaiNm,
                        sedai.SEDAI_NO));

                    // Only the first generation adds an entry to Cmb_RomuTanka, so that list holds
                    // at most one item. That item is the "other" labour-cost detail for the first
                    // generation.
                    if (i == 0)
                    {
                        //人件費「その他」
                        UdtMstSedaiKanriDetail masterDetailInf = masterDetailInfs
                        .Where(master => master.SEDAI_NO == sedai.SEDAI_NO && master.MEISAIBUNRUICODE == Convert.ToInt32(NumberKbn.Jinkenhi_Other))                        
                        .FirstOrDefault();
                        // The label comes from the detail row and the value from the header row's
                        // ROMU_TANKA, so both rows must exist. If the detail row is missing, or
                        // the generation has no management-master row, Cmb_RomuTanka stays empty.
                        if (masterDetailInf != null && masterInf != null)
                        {
                            Cmb_RomuTanka.Items.Add(new Item(masterDetailInf.MEISAIBUNRUICODENM, masterInf.ROMU_TANKA));
                        }

                    }

                }
                
                // An item with label 0 and value 0 is appended after every generation, so it is
                // always the last choice. It must be added before the copy loops below so that the
                // three grid columns also get it.
                Item sedaiItem = new Item(0, 0);
                Cmb_SedaiNo.Items.Add(sedaiItem);

                ((IG_CLIENT_CUSTOM.Controls.KGcTextBoxColumn)this.grd_Base.Columns["SEDAI_NO"]).Items.Clear();
                // The grid column choices are rebuilt from Cmb_SedaiNo, so they match its order,
                // including the trailing 0 item. The column is cleared first so the list is
                // replaced, not appended to. A new Item is made for each column rather than
                // sharing the combo's objects.
                foreach (Item item in this.Cmb_SedaiNo.Items)
                {
                    ((IG_CLIENT_CUSTOM.Controls.KGcTextBoxColumn)this.grd_Base.Columns["SEDAI_NO"]).Items.Add(new Item(item.Label, item.Value));
                }

                ((IG_CLIENT_CUSTOM.Controls.KGcTextBoxColumn)this.grd_Shosai.Columns["SEDAI_NO"]).Items.Clear();
                foreach (Item item in this.Cmb_SedaiNo.Items)
                {
                    ((IG_CLIENT_CUSTOM.Controls.KGcTextBoxColumn)this.grd_Shosai.Columns["SEDAI_NO"]).Items.Add(new Item(item.Label, item.Value));
                }

                ((IG_CLIENT_CUSTOM.Controls.KGcTextBoxColumn)this.grv_Sekisan_Detail.Columns["SEDAI_NO"]).Items.Clear();
                foreach (Item item in this.Cmb_SedaiNo.Items)
                {
                    ((IG_CLIENT_CUSTOM.Controls.KGcTextBoxColumn)this.grv_Sekisan_Detail.Columns["SEDAI_NO"]).Items.Add(new Item(item.Label, item.Value));
                }
                
            }

            // 表示順
            // 値は1～
            ((SYMETEC_CLIENT_CUSTOM.KComboBox)Cmb_BzMst1).ItemsSource =
            ((SYMETEC_CLIENT_CUSTOM.KComboBox)Cmb_BzMst2).ItemsSource =
            ((SYMETEC_CLIENT_CUSTOM.KComboBox)Cmb_BzMst3).ItemsSource =
            ((SYMETEC_CLIENT_CUSTOM.KComboBox)Cmb_BzMst4).ItemsSource =
            ((SYMETEC_CLIENT_CUSTOM.KComboBox)Cmb_BzMst5).ItemsSource =
            ((SYMETEC_CLIENT_CUSTOM.KComboBox)Cmb_TeiKakeMst).ItemsSource =
            ((SYMETEC_CLIENT_CUSTOM.KComboBox)Cmb_GrpMeiTa).ItemsSource =
            ((SYMETEC_CLIENT_CUSTOM.KComboBox)Cmb_BukenGaiMst).ItemsSource =
            ((SYMETEC_CLIENT_CUSTOM.KComboBox)Cmb_GentaniMst).ItemsSource =
            ((SYMETEC_CLIENT_CUSTOM.KComboBox)Cmb_YoSeKakeMst1).ItemsSource =
            ((SYMETEC_CLIENT_CUSTOM.KComboBox)Cmb_YoSeKakeMst2).ItemsSource =
            ((SYMETEC_CLIENT_CUSTOM.KComboBox)Cmb_Shu_Ka_Sai_Moku_Mst).ItemsSource =
            ((SYMETEC_CLIENT_CUSTOM.KComboBox)Cmb_RomuTnMst).ItemsSource =
            ((SYMETEC_CLIENT_CUSTOM.KComboBox)Cmb_YakanKbn).ItemsSource =
            ((SYMETEC_CLIENT_CUSTOM.KComboBox)Cmb_KingakuTaishogai).ItemsSource =
            ((SYMETEC_CLIENT_CUSTOM.KComboBox)Cmb_IshikiShuyaku).ItemsSource =
            ((SYMETEC_CLIENT_CUSTOM.KComboBox)Cmb_KaisoHasu).ItemsSource =
                Enumerable.Range(1, 99);
            // The display-order combos are filled with 1 to 99 above and then start disabled.
            // setSheetComboBox(true) must be called to let the user pick from them.
            this.setSheetComboBox(false);

            //番号は100からスタート
            ((SYMETEC_CLIENT_CUSTOM.KTextBox)tbx_Bango).SetInputErrorCondition(
                SYMETEC_CLIENT_CUSTOM.KTextBox.KInputConditions.IntegerMinMax, 100, 999);

            //既定値設定Start

            //人件費単価は0
            numtbx_RomuTanka.Value = 0;
            //数量は0
            ((SYMETEC_CLIENT_CUSTOM.KTextBox)tbx_Suryo).SetInputErrorCondition(
            SYMETEC_CLIENT_CUSTOM.KTextBox.KInputConditions.MinMax, "0", "99");
            


            // The value is set as the string "0", which matches the string bounds "0" to "99"
            // given just above. The default therefore sits on the lower limit.
            tbx_Suryo.Value = "0";
            //歩掛は0
            ((SYMETEC_CLIENT_CUSTOM.KTextBox)tbx_Buka).SetInputErrorCondition(
            SYMETEC_CLIENT_CUSTOM.KTextBox.KInputConditions.Decimal, 15, 8);
            // tbx_Buka defaults to "0" under the Decimal 15, 8 condition. The grid's YOSEKAKERITSU
            // column below is given the same condition.
            tbx_Buka.Value = "0" ;

            //既定値設定End

            ((SYMETEC_CLIENT_CUSTOM.KTextBox)grv_Sekisan_Detail.Columns["YOSEKAKERITSU"]).SetInputErrorCondition(
            SYMETEC_CLIENT_CUSTOM.KTextBox.KInputConditions.Decimal, 15, 8);


            //楽観的排他用
            udtMstShutsuryoku.LAST_UPDATE_DATETIME = DateTime.Now;

            //新規登録 B010_021_MasterShutsuRyoku からの呼出し
            if (this.fromWindow == "New")
            {
                // In new mode the number passed from the caller becomes BANGO, and the method
                // returns here. header_items is never read, so the number and exclusion labels
                // keep their designer state.
                udtMstShutsuryoku.BANGO = this.header_bango;
                this.FalseReadOnlyKoumoku();
                return;
            }

            //編集時 バインディング用クラス初期化
            if (0 < this.header_items.Count)
            {
                //抽出対象なし（削除済非表示フォルダで、人手による差込検索など）
                if (this.header_items[0].BANGO == 0)
                {
                    // A header whose BANGO is 0 means there is nothing to show. The method returns
                    // before FalseReadOnlyKoumoku, so the read-only state of the fields is left
                    // unchanged.
                    return;
                }
                this.lb_Bango.Content = this.header_items[0].BANGO;
                this.tbx_BangoNM.Text = this.header_items[0].BANGO_NM;

                // Only the value 1 shows "除外する". Any other value, including 0, shows "除外しない". The
                // same rule applies to the two labels below.
                this.subday_kojyo_kbn_label.Content = this.header_items[0].SUBDAY_KOJYO_KBN == 1 ? "除外する" : "除外しない";
                this.countday_kojyo_kbn_label.Content = this.header_items[0].COUNTDAY_KOJYO_KBN == 1 ? "除外する" : "除外しない";
                this.kosu_roumu_taisho_kbn_label.Content = this.header_items[0].KOSU_ROUMU_TAISHO_KBN == 1 ? "除外する" : "除外しない";
            }
            // This line is also reached when header_items is empty. In that case the fields are
            // unlocked, but no header values are shown.
            this.FalseReadOnlyKoumoku();
        }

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
