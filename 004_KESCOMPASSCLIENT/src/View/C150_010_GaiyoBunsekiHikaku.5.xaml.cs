using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB;
using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_COLLECTION_COMMON_LIB.DataObject.WebService;
using K_COLLECTION_COMMON_LIB.DataObject;
using SYMETEC_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C150_010_GaiyoBunsekiHikaku.xaml の相互作用ロジック
    /// </summary>
    public partial class C150_010_GaiyoBunsekiHikaku : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        #region SpreadGridに関するイベント

        #region 入力Sheetの更新用ColumnWidthEvent

        //Widthが変更されていない場合は元の値を保持する
        //変更されていた場合はStackにDicを反映する
        private void saveColumnInfo()
        {
            //更新用のディクショナリー
            IDictionary<string, double> updateColumnWidthDic = null;

            //格納用配列
            ArrayList list_key = new ArrayList();
            ArrayList list_value = new ArrayList();

            // ToDictionary throws if two columns share the same Name. An empty grid gives an empty
            // dictionary, and then the stored widths are saved back unchanged.
            updateColumnWidthDic = searchResult.Columns.ToDictionary(x => x.Name, x => x.Width);

            //フィルタリング
            foreach (var kvp in updateColumnWidthDic)
            {
                // Grid widths overwrite the saved entries by column name. Saved columns that are
                // not in the grid keep their old width, so widths for columns hidden in this
                // session are not lost.
                if (userColumnWidthDicB.ContainsKey(kvp.Key))
                    userColumnWidthDicB[kvp.Key] = kvp.Value;
                else
                    userColumnWidthDicB.Add(kvp);
            }

            //格納処理
            list_key = new ArrayList();
            list_value = new ArrayList();
            // Names and widths are added in the same enumeration order, so entry i of the name
            // list pairs with entry i of the width list. Whatever reads these settings back must
            // pair them by index.
            foreach (KeyValuePair<string, double> kvp in userColumnWidthDicB)
            {
                list_key.Add(kvp.Key);
                list_value.Add(kvp.Value);
            }

            //アプリケーション変数に格納して、SAVE
            Settings.Default.GAIYO_BUNSEKI_HIKAKU_SPREAD_COLUMN_NAME = list_key;
            // Both lists are assigned before Save so the two stored settings always have the same
            // length.
            Settings.Default.GAIYO_BUNSEKI_HIKAKU_SPREAD_COLUMN_WIDTH = list_value;
            Settings.Default.Save();
        }
        #endregion

        #region 面積分けSpread

        //初期化引数
        //戻り値あり
        private async Task<WsGaiyoBunsekiHikaku> getInitData(WsRequestGaiyoBunsekiHikaku prm)
        {

            //データ取得・戻り値用変数
            WsGaiyoBunsekiHikaku returnVal = null;

            //プログレスバー&擬似プログレスのコルーチン等を準備
            //他クラスLIBに記載してあるダイアログを使用する
            //クラス名：KExtensionProgressDialog
            using (KExtensionProgressDialog dlg = KExtensionProgressDialog.show(this, "概要比較画面を初期化しています"))
            {
                //プログレスバー（通常)
                await dlg.startLoading();

                //擬似プログレス.Start()
                dlg.startPseudo(20);

                //通常プログレスバー
                await Task.Run(() =>
                {

                    // The web call is synchronous inside Task.Run. returnVal is set before the
                    // task completes, and the client is disposed only after the call returns.
                    using (HttpClient client = new HttpClient())
                    {
                        //Web API操作用クラスをインスタンス化
                        WebAccessC010 apiAccess = new WebAccessC010(client);

                        //Web APIでWCFにアクセスします。
                        returnVal = apiAccess.GetGaiyoBunsekiHikaku(prm);
                    }
                });

                //擬似プログレス.Stop
                dlg.stopPseudo();

                //プログレスバーストップ
                await dlg.stopLoading();
            }

            // The dialog has already been stopped and disposed here. The value is whatever the
            // service returned, and it stays null if the call gave nothing back.
            return returnVal;
        }

        //物件取得
        //戻り値あり
        private async Task<WsIOProjectBuken> searchProjectBukenAsync(WsSearchProjectBuken searchJoken)
        {

            //データ取得・戻り値用変数
            WsIOProjectBuken returnVal = null;

            //プログレスバー&擬似プログレスのコルーチン等を準備
            //他クラスLIBに記載してあるダイアログを使用する
            //クラス名：KExtensionProgressDialog
            using (KExtensionProgressDialog dlg = KExtensionProgressDialog.show(this, "物件を読み込んでいます"))
            {
                //プログレスバー（通常)
                await dlg.startLoading();

                //擬似プログレス.Start()
                dlg.startPseudo(20);

                //通常プログレスバー
                await Task.Run(() =>
                {

                    // Same pattern as the initialisation load: a blocking call on a worker thread
                    // keeps the window responsive while the dialog shows progress.
                    using (HttpClient client = new HttpClient())
                    {
                        //Web API操作用クラスをインスタンス化
                        WebAccessC010 apiAccess = new WebAccessC010(client);

                        //Web APIでWCFにアクセスします。
                        returnVal = apiAccess.searchProjectBuken(searchJoken);
                    }
                });

                //擬似プログレス.Stop
                dlg.stopPseudo();

                //プログレスバーストップ
                await dlg.stopLoading();
            }

            // The dialog is closed before the caller sees the result, so the caller can show its
            // own messages without overlapping the progress dialog.
            return returnVal;
        }


        #endregion

        #region 概要比較統計

        //概要比較分析
        //戻り値あり
        private async Task<IEnumerable<UdtGaiyoBunsekiJoho>> getGyoshaBunseki()
        {

            //API用のインスタンスを生成
            using (var WebAccess = new WebAccessC010())
            {
                // The await sits inside the using, so WebAccess is disposed only after the request
                // has finished, not when the task is handed back.
                return await WebAccess.GetGyoshaBunseki(
                );
            }

        }

        #endregion

        #region 共通（計算書）

        //ヘッダー
        //戻り値あり
        private async Task<IEnumerable<UdtMstGaiyoBunsekiJoho>> getParameterHeader(
            int? bukenNo,
            int? teikakeSedaiNo)
        {

            //API用のインスタンスを生成
            using (var WebAccess = new WebAccessC010())
            {
                // The header is requested for one project and generation. Either key may be null
                // and is passed through as is.
                return await WebAccess.GetGaiyoBunsekiHeader(
                    bukenNo,
                    teikakeSedaiNo
                );
            }

        }

        //全体
        //戻り値あり
        private async Task<IEnumerable<UdtGaiyoBunsekiJoho>> getParameterAll()
        {

            //API用のインスタンスを生成
            using (var WebAccess = new WebAccessC010())
            {
                // The same rule applies here: the access object lives until the awaited call
                // completes.
                return await WebAccess.GetGaiyoBunsekiAll(
                );
            }
        }
        #endregion

        #region 概要算出（最適化について：内訳単位の情報参照テーブル）

        //ヘッダー
        //戻り値あり
        private async Task<IEnumerable<UdtReadSaimokuListRet>> getChukomokuHeader()
        {

            //API用のインスタンスを生成
            using (var WebAccess = new WebAccessC010())
            {
                // The sub-item header and detail lists are fetched by separate calls. Callers that
                // combine them must await both.
                return await WebAccess.GetChukomokuHeader(
                );
            }

        }

        //全体
        //戻り値あり
        private async Task<IEnumerable<UdtUchiwakeDetail>> getChukomokuAll()
        {

            //API用のインスタンスを生成
            using (var WebAccess = new WebAccessC010())
            {
                return await WebAccess.GetChukomokuAll(
                );
            }
        }
        #endregion

        #region 減歩率(換地)

        //ヘッダー
        //戻り値あり
        private async Task<IEnumerable<UdtMstGentani>> getGentaniHeader(
            int? bukenNo,
            int? teikakeSedaiNo)
        {

            //API用のインスタンスを生成
            using (var WebAccess = new WebAccessC010())
            {
                // The land-reduction header takes the same two nullable keys as the analysis
                // header.
                return await WebAccess.GetGentaniHeader(
                    bukenNo,
                    teikakeSedaiNo
                );
            }

        }

        //全体
        //戻り値あり
        private async Task<IEnumerable<UdtGentaniJoho>> getGentaniAll()
        {

            //API用のインスタンスを生成
            using (var WebAccess = new WebAccessC010())
            {
                return await WebAccess.GetGentaniAll(
                );
            }
        }

        #endregion

        #region 括弧内情報計算

        private async void setTsuboTanka(IEnumerable<UdtIOProjectBukenInf> pjBukenList)
        {
        }

        private async void setTsuboTankaGraph(IEnumerable<VmOutputGraph> pjBukenList)
        {
        }

        #endregion

        #endregion

        private void selectedBuken_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {

        }

        private void selectedBuken_CellEnter(object sender, SpreadCellEnterEventArgs e)
        {

        }

    }
}
