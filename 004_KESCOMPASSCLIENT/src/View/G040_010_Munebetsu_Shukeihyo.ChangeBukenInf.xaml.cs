/*
 * Handles picking a project property (物件) on the per-building summary screen and reloading its
 * totals. A click opens the project-property picker as a modal dialog, stores the chosen property
 * in ioProjectBukenInf and awaits changeBukenInf. That method posts the property to the
 * GetMunebetsuShukei service, keeps the returned item and result collections, and rebuilds the
 * per-category totals dictionary. It also clears the per-building columns and state. The click
 * handler then rebinds both grids, sorts the totals and sets number formats on their amount
 * columns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Automation.Peers;
using System.Windows.Interactivity;
using IG_CLIENT_CUSTOM;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using System.Windows.Markup;
using System.Net.Http;
using System.Threading.Tasks;
using K_ESCOMPASS_CLIENT.Resource;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using GrapeCity.Windows.SpreadGrid;
namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 棟別集計表画面
    /// </summary>
    public partial class G040_010_Munebetsu_Shukeihyo : KXamRibbonWindow
    {
        /// <summary>
        /// 棟別集計表_プロジェクト物件の値を取得する。
        /// </summary>
        private async void BukenKaikoShukeiListClick(object sender, RoutedEventArgs e)
        {
            C010_010_ProjectBuken popupWindowC010_010_ProjectBuken = new C010_010_ProjectBuken(C010_010_ProjectBuken.EDIT_FLG.SELECT, false);
            popupWindowC010_010_ProjectBuken.Owner = this;
            // ShowDialog blocks until the picker closes; only an explicit true result reloads, so
            // cancel (false) or a null result leaves the screen as it was.
            bool? dialogResult = popupWindowC010_010_ProjectBuken.ShowDialog();
            if (dialogResult == true)
            {
                ioProjectBukenInf = popupWindowC010_010_ProjectBuken.BukenInf;

                bool resultFlag = await changeBukenInf();

                // A false result means the service reported Error; the grids are left untouched
                // and only the load-error message is shown.
                if (!resultFlag) 
                {
                    MessageBox.Show(Message.EZ999_003, Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                //グリッドを更新
                //データをクリア
                shukeiList.ItemsSource = null;
                // Setting ItemsSource to null first and then back to the collection makes the grid
                // rebind even if the same collection instance is assigned again.
                shukeiList.ItemsSource = munebetsuShukeihyoBindData.KojiKomokuInf;
                munebetsuTotal.ItemsSource = null;

                // Sorts by the category's display number, then its code, then the type's display
                // number, then the detail code, so rows group by category before their details.
                munebetsuShukeihyoBindData.KbnbetsuTotal =
                    munebetsuShukeihyoBindData.KbnbetsuTotal.OrderBy(x => x.KamokuDispNo)
                    .ThenBy(x => x.KamokuCd)
                    .ThenBy(x => x.ShumokuDispNo)
                    .ThenBy(x => x.SaimokuCd);

                munebetsuTotal.ItemsSource = munebetsuShukeihyoBindData.KbnbetsuTotal;

                // 初期化   
                NumberCellType ncType1 = new NumberCellType();
                ncType1.SpinButtonVisibility = GrapeCity.Windows.SpreadGrid.CellButtonVisibility.None;
                ncType1.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet(NumberFormat1);

                // 初期化   
                NumberCellType ncType2 = new NumberCellType();
                ncType2.SpinButtonVisibility = GrapeCity.Windows.SpreadGrid.CellButtonVisibility.None;
                ncType2.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet(NumberFormat2);

                // The same ncType1 instance formats the quantity, unit price and amount columns
                // here and the total and per-tsubo price columns below, so all five share
                // NumberFormat1.
                shukeiList.Columns[SHUKEI_LIST_SURYO].CellType = ncType1;
                shukeiList.Columns[SHUKEI_LIST_TANKA].CellType = ncType1;
                shukeiList.Columns[SHUKEI_LIST_KINGAKU].CellType = ncType1;

                munebetsuTotal.Columns[MUNEBETSU_TOTAL_TOTAL_KG].CellType = ncType1;
                munebetsuTotal.Columns[MUNEBETSU_TOTAL_TSUBO_TN].CellType = ncType1;
            }
        }
   
        /// <summary>
        /// 物件情報を設定する。
        /// </summary>
        private async Task<bool> changeBukenInf()
        {
            // With no property chosen there is nothing to load, and true is returned so the caller
            // does not show an error.
            if (ioProjectBukenInf == null) 
            {
                return true;
            }

            // The display name is the two name parts joined with no separator, e.g. "A" and "B"
            // give "AB".
            munebetsuShukeihyoBindData.BukenNm = ioProjectBukenInf.BUKEN_NM_1 + ioProjectBukenInf.BUKEN_NM_2;
            
            //WCF呼出
            var esHttpClient = EsHttpClient.Instance;
            HttpResponseMessage httpResDto = await esHttpClient.SendRequestAsync<UdtIOProjectBukenInf>(this, "G040_MunebetsuShukeiHyo.svc/GetMunebetsuShukei", ioProjectBukenInf);

            //戻り値ステータスの確認
            //ステータスチェック
            String status = ServiceUtility.GetStatus(httpResDto);
            // The status string is parsed into the service's status enum, and only the Error value
            // counts as failure.
            if ((ServiceStatusConstant.G040_GET_MUNEBETSU_SHUKEI)Enum.Parse(typeof(ServiceStatusConstant.G040_GET_MUNEBETSU_SHUKEI), status) == ServiceStatusConstant.G040_GET_MUNEBETSU_SHUKEI.Error)
            {
                return false;
            }

            //レスポンスデーターを戻り値型に変換して取得
            WsMunebetsuShukei wsMunebetsuShukeiRet = (WsMunebetsuShukei)ServiceUtility.GetResponseObject<WsMunebetsuShukei>(httpResDto);
            munebetsuShukeihyoKojiKomokuRet = wsMunebetsuShukeiRet.KojiKomokuCol;
            munebetsuShukeiListRet = wsMunebetsuShukeiRet.KensakuKekaCol;

            //モジュールビューを初期化
            dicMotoTeiKbnbetsuKamokuSaimoku.Clear();

            //区分別合計を区分ごとに集約させる
            foreach (UdtHanyoNameRet hanyoName in motoTeiKbnHanyoNameRet)
            {
                // Keeps the result rows whose MOTO_TEI_KBN matches this general-name entry's
                // category code; categories with no rows get no dictionary entry.
                var dataList = munebetsuShukeiListRet.Where(mList => mList.MOTO_TEI_KBN == hanyoName.HANYO_MEISHO_KBN);
                if (dataList.Count() != 0)
                {
                    //区分ごとは合計と科目細目
                    var kbnbetsuTotalData = createKbnbetsuTotalData(dataList);

                    //坪単価の計算
                    tsuboTankaUpdate(ioProjectBukenInf.NOBEYUKA_MENSEKI, kbnbetsuTotalData, null);

                    //データーの登録
                    dicMotoTeiKbnbetsuKamokuSaimoku.Add(dataList.First().MOTO_TEI_KBN.Value, kbnbetsuTotalData);
                }
            }

            //棟別のクリア
            if (dicMuneNoBetsuKojiKomokuInfKbn.Count > 0)
            {
                // Each building added earlier occupies RETSUSU_SPREAD_MUNE1BUN columns starting at
                // RETSUSU_SPREAD_TOTAL_ALLSHUKEI; with 3 buildings and 2 columns each, 6 columns
                // are removed. This must run before the dictionary is cleared below, since its
                // count gives the width.
                munebetsuTotal.Columns.Remove(RETSUSU_SPREAD_TOTAL_ALLSHUKEI,RETSUSU_SPREAD_MUNE1BUN * dicMuneNoBetsuKojiKomokuInfKbn.Count);
            }

            //内訳リストの状態を通常に戻す
            uchiwakeListSpreadStatusClear();

            //Dicクリア
            dicMuneNoBetsuKojiKomokuInfKbn.Clear();

            //元データの状態を集計リストとあわせる
            if (munebetsuShukeihyoBindData.MotoTeiKbn != 0)
            {
                // When the category is already 0, the else branch calls updateAtMotoTeiKbnChange
                // directly; otherwise only the value is reset to 0 here.
                munebetsuShukeihyoBindData.MotoTeiKbn = 0;
            }
            else 
            {
                updateAtMotoTeiKbnChange();
            }

            return true;
        }
    }
}
