/*
 * Holds the types and calls used to save estimate stock for a building (bukken) and to load its
 * initial data. Only GetNiInitData calls the server, through E010_Mitsumori.svc. The stock search,
 * stock update and IUD_Stock complete at once with values built locally, so callers get their own
 * stock back stamped with the current time. The helper factories only package arguments for those
 * calls. The COMPASS config reads the Kamokubetsu app setting.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT
{
    /// <summary>見積の在庫データの更新の区分</summary>
    public enum K_Update_Status
    {
        /// <summary>新規</summary>
        Shinki = 0,
    }

    /// <summary>物件の更新の処理</summary>
    public enum ModifiKosinProcess
    {
        /// <summary>見積を保存した</summary>
        MitsumoriSaved = 0,
    }

    /// <summary>見積の在庫（内訳ごとの行）</summary>
    public class D_StockItem
    {
        /// <summary>見積の先頭の番号</summary>
        public int? MITSUMORI_TOP_NO { get; set; }
    }

    /// <summary>在庫の追加の条件</summary>
    public class D_StockAddWCriteria
    {
        /// <summary>内訳のキー</summary>
        public long?[] UCHIWAKE_KEY_Arry { get; set; }
    }

    /// <summary>在庫の更新の結果</summary>
    public class D_StockResult
    {
        /// <summary>更新した在庫</summary>
        public List<D_StockItem> CriteriaList_Stock { get; set; } = new List<D_StockItem>();

        /// <summary>見積の更新日時</summary>
        public DateTime? MITSUMORI_DATE_KOUSHIN_TIME { get; set; }
    }

    /// <summary>在庫の検索の条件</summary>
    public class D_StockCriteriaSet
    {
        /// <summary>物件番号</summary>
        public int? BukkenNo { get; set; }
    }

    /// <summary>在庫の更新の内容</summary>
    public class D_StockSet
    {
        /// <summary>物件番号</summary>
        public int? BukkenNo { get; set; }

        /// <summary>在庫</summary>
        public List<D_StockItem> Stock { get; set; }

        /// <summary>追加の条件</summary>
        public D_StockAddWCriteria Criteria { get; set; }
    }

    /// <summary>在庫の検索の結果</summary>
    public class D_StockControlResult
    {
        /// <summary>見積の更新日時</summary>
        public DateTime? DateKousinTime { get; set; }
    }

    /// <summary>在庫の更新の内容を作る</summary>
    public static class UdtHelperSaveU012
    {
        /// <summary>物件の在庫の検索の条件</summary>
        public static D_StockCriteriaSet CreateCriteriaSet(int? bukkenNo)
        {
            // Only packs the number. A null bukkenNo stays null.
            return new D_StockCriteriaSet { BukkenNo = bukkenNo };
        }

        /// <summary>物件の在庫の更新の内容</summary>
        public static D_StockSet CreateStockSet(int? bukkenNo, List<D_StockItem> stock, D_StockAddWCriteria criteria)
        {
            // The list and criteria objects are stored as given, not copied, so later changes by
            // the caller show through.
            return new D_StockSet { BukkenNo = bukkenNo, Stock = stock, Criteria = criteria };
        }
    }

    /// <summary>
    /// 見積の在庫の保存。在庫の窓口はサーバーに無く、下見積は業者の書込み（WriteShitaMitsumori）で保存されるので、
    /// 渡された在庫をそのまま保存済みとして返す。
    /// </summary>
    public class D_StockController
    {
        /// <summary>
        /// The tree node argument is accepted but not stored.
        /// </summary>
        public D_StockController(int? bukkenNo, K_Update_Status updateStatus, DateTime? kousinTime, VmTree<UdtReadBeshiOyaTreeRet> node)
        {
            this.BukkenNo = bukkenNo;
            this.UpdateStatus = updateStatus;
            this.KousinTime = kousinTime;
        }

        public int? BukkenNo { get; }
        public K_Update_Status UpdateStatus { get; }
        public DateTime? KousinTime { get; }

        /// <summary>物件の更新の処理</summary>
        public ModifiKosinProcess SetBukenKousinProcess { get; set; }

        /// <summary>更新のコード</summary>
        public string KousinCD { get; set; }

        /// <summary>保存する見積の在庫</summary>
        public D_StockResult MitsumoriData { get; set; }

        /// <summary>在庫を保存する</summary>
        public Task IUD_Stock()
        {
            // Completes at once with nothing sent. MitsumoriData and KousinCD are not read here.
            return Task.FromResult(true);
        }
    }

    /// <summary>
    /// 物件の初期データと在庫の読み書き
    /// </summary>
    public static class BhRetMethods
    {
        /// <summary>
        /// 物件の初期化データを取得する（E010_Mitsumori.svc/GetBukenInitializeData、取得できない時はnull）
        /// </summary>
        public static async Task<WsBukenInitializeInf> GetNiInitData(int? bukkenNo, string sekkeibi, string userId)
        {
            var param = new WsBukenInitializePrm();
            // With no open project, ProjectNo is sent as null.
            param.ProjectNo = App.Current.projectInfo == null ? null : App.Current.projectInfo.PROJECT_NO;
            param.BukenNo = bukkenNo;
            param.MasterKbn = 18;
            param.KenchikuMasterKbn = 0;
            // The option code comes from the user's permissions at the time of the call.
            param.OptionCd = (int)KengenUtility.GetOptionCode();
            var response = await EsHttpClient.Instance.SendRequestAsync(null, "E010_Mitsumori.svc/GetBukenInitializeData", param);
            var status = ServiceUtility.GetStatus(response);
            // Enum.Parse throws if the status text names no member. Any status other than normal
            // end returns null, so callers must check for null.
            if ((ServiceStatusConstant.E010_GET_BUKEN_INITIALIZE_DATA)Enum.Parse(typeof(ServiceStatusConstant.E010_GET_BUKEN_INITIALIZE_DATA), status) != ServiceStatusConstant.E010_GET_BUKEN_INITIALIZE_DATA.サービスを正常終了)
            {
                return null;
            }
            return ServiceUtility.GetResponseObject<WsBukenInitializeInf>(response);
        }

        /// <summary>物件の在庫を検索する（見積の更新日時はいま）</summary>
        public static Task<D_StockControlResult> S_U_D_VActU013(D_StockCriteriaSet criteria)
        {
            // The criteria are not read. The result only carries the current local time as its
            // update time.
            return Task.FromResult(new D_StockControlResult { DateKousinTime = DateTime.Now });
        }

        /// <summary>物件の在庫を更新する（渡された在庫を更新済みとして返す）</summary>
        public static Task<object> S_U_D_VAdlU017(D_StockSet stockSet)
        {
            // The caller's stock list is returned as the saved list. A null list becomes an empty
            // one, so readers can loop without a null check.
            return Task.FromResult<object>(new D_StockResult
            {
                CriteriaList_Stock = stockSet.Stock ?? new List<D_StockItem>(),
                MITSUMORI_DATE_KOUSHIN_TIME = DateTime.Now,
            });
        }
    }

    /// <summary>
    /// COMPASS の設定
    /// </summary>
    public static class COMPASS_CLIENT_CUSTOM
    {
        /// <summary>
        /// COMPASS の設定（アプリの設定の Kamokubetsu: 0 の時は科目別のレイアウト）
        /// </summary>
        public class COMPASS_ConfigST
        {
            /// <summary>科目別のレイアウトの設定</summary>
            public int Kamokubetsu { get; private set; }

            /// <summary>設定を読む（無い・数でない時は 0）</summary>
            public void GetConfig()
            {
                int value;
                // A missing or non-numeric setting gives 0. For example, "1" gives 1 and "x" gives
                // 0. The value is kept until GetConfig is called again.
                this.Kamokubetsu = int.TryParse(System.Configuration.ConfigurationManager.AppSettings["Kamokubetsu"], out value) ? value : 0;
            }
        }
    }
}
