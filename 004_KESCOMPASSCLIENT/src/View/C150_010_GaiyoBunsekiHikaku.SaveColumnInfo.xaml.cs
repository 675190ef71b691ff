/*
 * Persists the result grid's current column widths as user settings. The grid's name-to-width
 * pairs are merged into the shared userColumnWidthDicB dictionary. That dictionary is then split
 * into two parallel lists, one of names and one of widths, which are written to application
 * settings and saved.
 */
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

            // ToDictionary throws ArgumentException if two columns share a Name, so column names
            // in searchResult must be unique.
            updateColumnWidthDic = searchResult.Columns.ToDictionary(x => x.Name, x => x.Width);

            //フィルタリング
            foreach (var kvp in updateColumnWidthDic)
            {
                // Grid widths overwrite stored ones, and names missing from the grid keep their
                // earlier widths. For example, with stored {A:80, B:60} and grid {A:100, C:50},
                // the result is {A:100, B:60, C:50}.
                if (userColumnWidthDicB.ContainsKey(kvp.Key))
                    userColumnWidthDicB[kvp.Key] = kvp.Value;
                else
                    userColumnWidthDicB.Add(kvp);
            }

            //格納処理
            list_key = new ArrayList();
            list_value = new ArrayList();
            // Both lists are filled in one pass, so the name at index i always belongs to the
            // width at index i, and readers must keep that pairing.
            foreach (KeyValuePair<string, double> kvp in userColumnWidthDicB)
            {
                list_key.Add(kvp.Key);
                list_value.Add(kvp.Value);
            }

            //アプリケーション変数に格納して、SAVE
            Settings.Default.GAIYO_BUNSEKI_HIKAKU_SPREAD_COLUMN_NAME = list_key;
            Settings.Default.GAIYO_BUNSEKI_HIKAKU_SPREAD_COLUMN_WIDTH = list_value;
            // The settings only reach storage after Save runs, so both lists are assigned before
            // it is called.
            Settings.Default.Save();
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
