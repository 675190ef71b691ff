/*
 * Holds the window's constants and state, including the current project info object that both
 * GenbaInfo and SUB_DATA read and write. A Loaded handler turns off drag-and-drop on the
 * application's main window. An async helper calls the GetBukenInf service and maps a NO_DATA
 * status to null, otherwise deserializing the reply.
 */
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Presenters;
using Infragistics.Windows.Ribbon;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_CLIENT_CUSTOM;
using BRATEFEN.DataObject;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using Microsoft.Win32;
using Newtonsoft.Json;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO.Compression;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class C010_010_ProjectBuken : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        #region === 定数 ===

        // 大きい数のフォーマット
        private const string FMT_KG = "###,###,###,###,,,-,";

        // 一度で呼び出す履歴件数
        private const int RIREKI_MAX = 5;

        /// <summary>
        /// Holds two format placeholders, {0} and {1}, for building an output file name.
        /// </summary>
        private const string FILE_NAME_FORMAT_GENKA_SYSTEM_OUTPUT = "積算原価_{0}_{1}";

        // ダイアログメッセージ
        private const string DLG_MSG_EXCEL = "Excelファイル";

        // 履歴件数_SelectionChangedイベントで動作するlimit回数
        private const int RIREKI_SELECT_EVENT_CNT_LIMIT = 1;

        // 物件比較・物件一覧の履歴取得最大数
        private const int BUKEN_RIREKI_GET_MAX_COUNT = 9;

        #endregion

        #region === フィールド ===

        // dummyモードフラグ（ダミー起動の場合はtrue）
        private bool _isDummy = false;

        // 物件一覧履歴
        ObservableCollection<UdtBukenRirekiRet> bukenRireki;

        /// <summary>現場情報</summary>
        private UdtIOProjectBukenInf_List _BukenInf = new UdtIOProjectBukenInf_List();

        // 物件比較か？
        bool bukenHikaku = false;

        // API共通ファンクション用クラス
        K_ESCOMPASS_CLIENT_LIB.Utility.DALRIVO_common brinetro_com = new K_ESCOMPASS_CLIENT_LIB.Utility.DALRIVO_common();

        #endregion

        #region === データソースプロパティ ===

        /// <summary>非表示セルのグリッドは作成しない</summary>
        public IEnumerable<string> BkNotCreateGridExceptList { get; set; }

        /// <summary>現場</summary>
        public UdtIOProjectBukenInf_List GenbaInfo
        {
            get { return this._BukenInf; }
            // Replacing this object also changes what SUB_DATA reads and writes, since both go
            // through _BukenInf.
            set { this._BukenInf = value; }
        }

        #endregion

        #region === KXamRibbon_Loadedイベント ===

        private void KXamRibbon_Loaded(object sender, RoutedEventArgs e)
        {
            // ドラッグイベント(URL処理)を無効にする。
            var mainWnd = System.Windows.Application.Current.MainWindow as IG_CLIENT_CUSTOM.KXamRibbonWindow;
            // The as-cast yields null when the main window is not a KXamRibbonWindow, and
            // AllowDrop is then left unchanged.
            if (mainWnd != null)
            {
                mainWnd.AllowDrop = false;
            }
        }

        #endregion

        #region ZAIKO-1015 塗り仕上検査表出力ボタンが見当たらない件

        // サブデータ
        public string SUB_DATA
        {
            get
            {
                // Passes straight through to the current _BukenInf, so a value set here is also
                // visible through GenbaInfo.
                return this._BukenInf.SUB_DATA;
            }
            set
            {
                this._BukenInf.SUB_DATA = value;
            }
        }

        #endregion

        /// <summary>
        /// 物件テーブルのバージョンを取得するメソッドです。
        /// </summary>
        /// <param name="bukenNo">物件No</param>
        /// <returns>物件情報</returns>
        private async Task<UdtBukenInf> getBukenInfAsync(int? bukenNo)
        {
            // Sends bukenNo to the C030_BukenUpdate GetBukenInf service and awaits the HTTP
            // response.
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(
                this, "C030_BukenUpdate.svc/GetBukenInf", bukenNo);

            string status;
            // The status string is parsed into C030_GET_BUKEN_INF by name; Enum.Parse throws if it
            // names no member, so an unknown status surfaces as an exception rather than null.
            if (((ServiceStatusConstant.C030_GET_BUKEN_INF)Enum.Parse(
                    typeof(
                        ServiceStatusConstant.C030_GET_BUKEN_INF),
                    status = ServiceUtility.GetStatus(response))
                 == ServiceStatusConstant.C030_GET_BUKEN_INF.NO_DATA))
            {
                // 無し
                return null;
            }

            // Any status other than NO_DATA reaches this line, which deserializes the response
            // body into UdtBukenInf.
            return ServiceUtility.GetResponseObject<UdtBukenInf>(response);
        }
    }
}
