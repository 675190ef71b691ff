/*
 * Routes the base screen's load, save and import calls to this screen's own methods. It also calls
 * the services that fill the list combos and the data that the import relies on. getShitenList,
 * getHanyoName and getSedaiList each return false when their data cannot be read. They fill
 * shitenCellType, masterKbnCellType, mitsumorikiKbnCellType and the allSedaiList field.
 * writeMstData sends the assembled table and turns the service status into a bool.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// [K0B0_002] 世代管理マスタ：取得・保存・取込の入口と、一覧のコンボに入れる支店・マスタ区分・見積区分・世代（プログラムのサービス）
    /// </summary>
    public partial class K0B0_002_SedaiKanriMasterMaintenance
    {
        /// <summary>
        /// 更新区分の値
        /// </summary>
        private static class Consts
        {
            /// <summary>追加</summary>
            public const string UPDATE_CD_INSERT = "I";
            /// <summary>削除</summary>
            public const string UPDATE_CD_DELETE = "D";
        }

        /// <summary>
        /// 明細一覧の列位置（マスタ区分、世代）
        /// </summary>
        private enum ColMasterDetail
        {
            /// <summary>マスタ区分</summary>
            MASTER_KBN = 0,
            /// <summary>世代</summary>
            SEDAI_NAME = 1,
        }

        /// <summary>
        /// マスタ区分の汎用名称区分（no file shows it: numbered after the highest known category 8980）
        /// </summary>
        private const int HANYO_CATEGORY_MASTER_KBN = 8990;

        /// <summary>
        /// 見積区分の汎用名称区分（no file shows it: numbered after the master kind's）
        /// </summary>
        private const int HANYO_CATEGORY_MITSUMORIKI_KBN = 8991;

        /// <summary>
        /// マスタデータを取得（画面の読込処理）
        /// </summary>
        public override void GetMasterData()
        {
            // Loading is done by calling the window's Loaded handler directly, so a reload repeats
            // the same steps as opening the screen.
            this.appMain_Loaded(this, new RoutedEventArgs());
        }

        /// <summary>
        /// 更新処理（入力・重複チェックの後に書込む）
        /// </summary>
        public override async Task<bool> UpdateMasterData()
        {
            return await this.updateData();
        }

        /// <summary>
        /// 一括インポート処理
        /// </summary>
        public override async Task<bool> ImportMasterDataMain()
        {
            return await this.importSedaiKanri();
        }

        /// <summary>
        /// 世代管理マスタ書込みサービスの呼出し
        /// </summary>
        private async Task<bool> writeMstData(WsMstMainteSedaiKanri updateDataList)
        {
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(this, ServiceConstant.K0B0_MST_SEDAI_KANRI_WRITE_SEDAI_KANRI, updateDataList);
            string status = ServiceUtility.GetStatus(response);
            // true comes only from a non-empty status equal to K0B0_MST_SEDAI_KANRI_OK. A status
            // that is not a member of the enum makes Enum.Parse throw instead of returning false.
            return !string.IsNullOrEmpty(status)
                && (ServiceStatusConstant.K0B0_MST_SEDAI_KANRI)Enum.Parse(typeof(ServiceStatusConstant.K0B0_MST_SEDAI_KANRI), status) == ServiceStatusConstant.K0B0_MST_SEDAI_KANRI.K0B0_MST_SEDAI_KANRI_OK;
        }

        /// <summary>
        /// 支店一覧を取得し、拠点のコンボに入れる
        /// </summary>
        private async Task<bool> getShitenList()
        {
            // A null body shows the error, returns false and leaves the combo's previous items in
            // place.
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(this, "Z010_Shiten.svc/GetShitenList");
            IEnumerable<UdtReadShitenListRet> shitenList = ServiceUtility.GetResponseObject<IEnumerable<UdtReadShitenListRet>>(response);
            if (shitenList == null)
            {
                MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            this.shitenCellType.ItemsSource = shitenList.ToArray();
            return true;
        }

        /// <summary>
        /// マスタ区分・見積区分の汎用名称を取得し、それぞれのコンボに入れる
        /// </summary>
        private async Task<bool> getHanyoName()
        {
            // Both categories are asked for in one request. The result is split by CATEGORY_NO, so
            // an empty category gives an empty combo rather than a failure.
            IEnumerable<UdtHanyoNameRet> hanyoNames = await this.getHanyoNameListAsync(new List<UdtHanyoNamePrm>()
            {
                new UdtHanyoNamePrm(HANYO_CATEGORY_MASTER_KBN),
                new UdtHanyoNamePrm(HANYO_CATEGORY_MITSUMORIKI_KBN),
            });
            if (hanyoNames == null)
            {
                return false;
            }
            // masterKbnList is also kept as a field apart from the combo source.
            this.masterKbnList = hanyoNames.Where(h => h.CATEGORY_NO == HANYO_CATEGORY_MASTER_KBN).ToArray();
            this.masterKbnCellType.ItemsSource = this.masterKbnList;
            this.mitsumorikiKbnCellType.ItemsSource = hanyoNames.Where(h => h.CATEGORY_NO == HANYO_CATEGORY_MITSUMORIKI_KBN).ToArray();
            return true;
        }

        /// <summary>
        /// 世代一覧を取得（明細の世代コンボに入れる世代）
        /// </summary>
        private async Task<bool> getSedaiList()
        {
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(this, ServiceConstant.K0A0_MST_SEDAI_GET_SEDAI_LIST);
            IEnumerable<UdtSedaiRet> sedaiList = ServiceUtility.GetResponseObject<IEnumerable<UdtSedaiRet>>(response);
            if (sedaiList == null)
            {
                MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            // The array is stored as allSedaiList, which the import's name lookup by MASTER_KBN
            // and SEDAI_NM searches.
            this.allSedaiList = sedaiList.ToArray();
            return true;
        }
    }
}
