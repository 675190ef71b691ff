/*
 * Loads the analysis rows for the current record into two pairs of spread grids, and handles the
 * buttons that save and then open the project or record update window. getGaiyoBunsekiInf and
 * getGentaniInf follow the same steps. They set the columns, fetch the rows by bukenInf.BUKEN_NO,
 * fill the cost text box from kgDisp, split the rows into two lists, then bind the lists and apply
 * borders and colours. EditComment_Click saves first and only goes on when the save succeeds. It
 * then opens the update window and closes this window with a result that depends on that dialog
 * and on newFlg.
 */
using System;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using SYMETEC_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT_CUSTOM;
using System.Collections.ObjectModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Windows.Controls;
using GC_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C030_010_BukenUpdate.xaml の相互作用ロジック
    /// </summary>
    public partial class C030_010_BukenUpdate : KXamRibbonWindow
    {
        /// <summary>
        /// 工事案件詳細情報を取得します
        /// </summary>
        private async void getGaiyoBunsekiInf()
        {
            // Columns are defined before ItemsSource is assigned below.
            SetColumn(spread);
            SetColumn(spread2);

            ObservableCollection<UdtGaiyoBunsekiJoho> bunsekijohomaster = await getGaiyoBunsekiProc(bukenInf.BUKEN_NO, 0);

            //snプロパティで取得している 設計部門から取得した値を利用して入力する。
            if (kgDisp != null)
            {
                // The "n0" format rounds to no decimals and adds group separators, so 1234567.6
                // shows as "1,234,568" under a comma-grouping culture.
                this.ioSetsbuGenka.Text = string.Format("{0:n0}", kgDisp);
            }

            //入力、返信データのスプレッドリストを生成
            denSpreadList = new ObservableCollection<UdtGaiyoBunsekiJoho>((bunsekijohomaster.Where(i => i.KAMOKU_KBN == 0)).OrderBy(i => i.KOMOKU_NO));
            // Rows with KAMOKU_KBN 0 go to the first grid, and rows with 1, 2 or 3 go to the
            // second, each sorted by KOMOKU_NO. For rows with KAMOKU_KBN 0, 2 and 4, the first
            // grid gets one row, the second gets one, and the row with 4 appears in neither.
            kiSpreadList = new ObservableCollection<UdtGaiyoBunsekiJoho>((bunsekijohomaster.Where(i => i.KAMOKU_KBN == 1 || i.KAMOKU_KBN == 2 || i.KAMOKU_KBN == 3)).OrderBy(i => i.KOMOKU_NO));              
            
            //表示用スプレッド
            spread.ItemsSource = denSpreadList;
            spread2.ItemsSource = kiSpreadList;
            setBorder(spread);
            setBorder(spread2);
            // Colouring receives the bound list, so it runs after ItemsSource is set.
            setSpreadColor(spread, denSpreadList);
            setSpreadColor(spread2, kiSpreadList);
        }

        /// <summary>
        /// 件工事案件詳細情報を取得します
        /// </summary>
        private async void getGentaniInf()
        {
            genSetColumn(genspread);
            genSetColumn(genspread2);

            ObservableCollection<UdtGentaniJoho> bunsekijohomaster = await getGentaniBunsekiProc(bukenInf.BUKEN_NO, 0);

            //snプロパティで取得している 設計部門から取得した値を利用して入力する。
            if (kgDisp != null)
            {
                this.genioSetsbuGenka.Text = string.Format("{0:n0}", kgDisp);
            }

            //入力、返信データのスプレッドリストを生成
            genDenSpreadList = new ObservableCollection<UdtGentaniJoho>((bunsekijohomaster.Where(i => i.KAMOKU_KBN == 0)).OrderBy(i => i.KOMOKU_NO));
            // Uses the same KAMOKU_KBN split as the summary grids: 0 goes to the first grid, and 1
            // to 3 go to the second.
            genKiSpreadList = new ObservableCollection<UdtGentaniJoho>((bunsekijohomaster.Where(i => i.KAMOKU_KBN == 1 || i.KAMOKU_KBN == 2 || i.KAMOKU_KBN == 3)).OrderBy(i => i.KOMOKU_NO));

            //表示用スプレッド
            genspread.ItemsSource = genDenSpreadList;
            genspread2.ItemsSource = genKiSpreadList;
            setBorder(genspread);
            setBorder(genspread2);
            genSetSpreadColor(genspread, genDenSpreadList);
            genSetSpreadColor(genspread2, genKiSpreadList);
        }


        #region ボタンイベント
        private async void EditComment_Click(object sender, RoutedEventArgs e)
        {
            // A failed save stops the flow before any window opens.
            if (!await SaveBukenAction(sender))
            {
                return;
            }

            UdtProjectInf projectInf = null;

            // A project fetches by childNo, and a record fetches by its parent number.
            switch (pjBkKbn)
            {
                case PJ_BK_KBN.PROJECT:

                    projectInf = await getProjectInfAsync(childNo);
                    break;

                case PJ_BK_KBN.BUKEN:

                    projectInf = await getProjectInfAsync(parentNo);
                    break;
            }

            //工事案件概要登録ウインドウを開く時のデフォルトデータを設定
            if (pjBkKbn == PJ_BK_KBN.PROJECT && newFlg == 0)
            {
                // For an existing project, the fetched data is replaced by projectInfGaiyo.
                projectInf = projectInfGaiyo;
            }

            // Always fetched by childNo, but replaced by bukenInfGaiyo for an existing record.
            UdtBukenInf bukenInf = await getBukenInfAsync(childNo);
            if (pjBkKbn == PJ_BK_KBN.BUKEN && newFlg == 0)
            {
                bukenInf = bukenInfGaiyo;
            }

            //選択行の工事案件登録・更新ウインドウを開く
            C030_010_BukenUpdateN C030_010 = null;
            switch (pjBkKbn)
            {
                case PJ_BK_KBN.PROJECT:

                    C030_010 = await C030_010_BukenUpdateN.GetInstance(C030_010_BukenUpdateN.NEW_FLG.UPDATE, projectInf.OYA_PROJECT_NO, projectInf.PROJECT_NO, C030_010_BukenUpdateN.PJ_BK_KBN.PROJECT);

                    break;
                case PJ_BK_KBN.BUKEN:

                    C030_010 = await C030_010_BukenUpdateN.GetInstance(C030_010_BukenUpdateN.NEW_FLG.UPDATE, bukenInf.PROJECT_NO, bukenInf.BUKEN_NO, C030_010_BukenUpdateN.PJ_BK_KBN.BUKEN);

                    break;
            }
            // The dialog opens only when an instance was created and reports loadFlg as true.
            if (C030_010 != null && C030_010.loadFlg)
            {
                C030_010.Owner = this;
                bool? result = C030_010.ShowDialog();

                if (result.Value)
                {
                    //選択工事案件更新ウインドウOK押下時の戻り値で判定しDialogResultに代入して閉じる
                    DialogResult = true;
                }
                else if (newFlg == 0)
                {
                    // For an existing record (newFlg 0), cancelling the child dialog still returns
                    // true to this window's caller.
                    DialogResult = true;
                }
                else
                {
                    DialogResult = false;
                }
                // This window closes after the child dialog whatever its result.
                this.Close();
            }

            return;
        }

        private async void Toroku_Click(object sender, RoutedEventArgs e)
        {
            // The save result is ignored here.
            await SaveBukenAction(sender);
        }
        #endregion
    }
}
