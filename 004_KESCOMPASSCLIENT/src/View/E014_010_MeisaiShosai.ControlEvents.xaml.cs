/*
 * Event handlers and loaders for a detail-editing window, all working on shared form state:
 * meisaiListEdit receives picked codes, names and comment colours, meisaiCalcData supplies the
 * rows that getDanNetsuToso and getKohiDetail read, and MitWinFirstFlg with updateChkFlg gates the
 * update and ok buttons. The four formula buttons pass a formula box's text to calcSuryoTanka and
 * write the returned string into a quantity or unit-price box. Changing the meisaiGroup3 selection
 * filters VmkohiList and meisaiDetailListEdit by MOTO_TEI_KBN, then rebinds kohiSpread and
 * hukugotanitsuTankaTxt. Three dialog buttons copy a code and name pair from
 * E014_011_MeisaiShosaiSelect, each opened in its own SELECTMODE.
 */
#region using
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data;
using SYMETEC_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Resource;
using System.Threading.Tasks;
using System.Collections.ObjectModel;

#endregion
namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E014_010_MeisaiShosai.xaml の相互作用ロジック
    /// </summary>
    public partial class E014_010_MeisaiShosai : E000_MitWindow
    {
        #region イベント

        #region 数量単価計算ボタン

        /// <summary>
        /// 数量単価計算ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void suKeisanHanei1_Click(object sender, RoutedEventArgs e)
        {
            // Left unassigned on declaration; the compiler accepts the later read because the
            // empty-text branch returns before reaching it.
            string keisanRet;
            // An empty or null formula skips evaluation and shows IE010_034 instead;
            // whitespace-only text is not empty, so it still goes to calcSuryoTanka.
            if (!string.IsNullOrEmpty(((TextBox)writeSuryoKeisanshiki1).Text))
            {
                //計算式文字列チェック
                keisanRet = calcSuryoTanka(((TextBox)writeSuryoKeisanshiki1).Text);
                // A null result from calcSuryoTanka is what triggers the IE010_016 message.
                if (keisanRet == null)
                {
                    MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.IE010_016, K_ESCOMPASS_CLIENT.Resource.Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
            }
            else
            {
                // Passing this as owner ties the message box to this window; the return leaves the
                // quantity box untouched when no formula was entered.
                MessageBox.Show(this, K_ESCOMPASS_CLIENT.Resource.Message.IE010_034, K_ESCOMPASS_CLIENT.Resource.Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }

            //入力数量へ反映
            writeSuryo1.Text = keisanRet;
            // The result box is focused first and then the formula box, so focus ends on the
            // formula box and the result box gains and loses focus within this one click.
            writeSuryo1.Focus();

            //計算式のテキストボックスにフォーカスを当てる
            writeSuryoKeisanshiki1.Focus();
        }

        #endregion

        #region 重量単価計算ボタン

        /// <summary>
        /// 重量単価計算ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kgKeisanHanei1_Click(object sender, RoutedEventArgs e)
        {
            // Same flow as suKeisanHanei1_Click, but the formula comes from writeKgKeisanshiki1
            // and the result goes to the unit-price box writeTanka1; calcSuryoTanka evaluates this
            // formula too.
            string keisanRet;
            if (!string.IsNullOrEmpty(((TextBox)writeKgKeisanshiki1).Text))
            {
                //計算式文字列チェック
                keisanRet = calcSuryoTanka(((TextBox)writeKgKeisanshiki1).Text);
                if (keisanRet == null)
                {
                    MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.IE010_016, K_ESCOMPASS_CLIENT.Resource.Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
            }
            else
            {
                MessageBox.Show(this, K_ESCOMPASS_CLIENT.Resource.Message.IE010_034, K_ESCOMPASS_CLIENT.Resource.Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }

            //入力単価へ反映
            writeTanka1.Text = keisanRet;
            writeTanka1.Focus();

            //計算式のテキストボックスにフォーカスを当てる
            writeKgKeisanshiki1.Focus();
        }

        /// <summary>
        /// 数量単価計算ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void suKeisanHanei2_Click(object sender, RoutedEventArgs e)
        {
            // Second-row counterpart of suKeisanHanei1_Click: formula from writeSuryoKeisanshiki2,
            // result into writeSuryo2.
            string keisanRet;
            if (!string.IsNullOrEmpty(((TextBox)writeSuryoKeisanshiki2).Text))
            {
                //計算式文字列チェック
                keisanRet = calcSuryoTanka(((TextBox)writeSuryoKeisanshiki2).Text);
                if (keisanRet == null)
                {
                    MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.IE010_016, K_ESCOMPASS_CLIENT.Resource.Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
            }
            else
            {
                MessageBox.Show(this, K_ESCOMPASS_CLIENT.Resource.Message.IE010_034, K_ESCOMPASS_CLIENT.Resource.Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }

            //入力数量へ反映
            writeSuryo2.Text = keisanRet;
            writeSuryo2.Focus();

            //計算式のテキストボックスにフォーカスを当てる
            writeSuryoKeisanshiki2.Focus();
        }

        /// <summary>
        /// 重量単価計算ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kgKeisanHanei2_Click(object sender, RoutedEventArgs e)
        {
            // Second-row counterpart of kgKeisanHanei1_Click: formula from writeKgKeisanshiki2,
            // result into writeTanka2.
            string keisanRet;
            if (!string.IsNullOrEmpty(((TextBox)writeKgKeisanshiki2).Text))
            {
                //計算式文字列チェック
                keisanRet = calcSuryoTanka(((TextBox)writeKgKeisanshiki2).Text);
                if (keisanRet == null)
                {
                    MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.IE010_016, K_ESCOMPASS_CLIENT.Resource.Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
            }
            else
            {
                MessageBox.Show(this, K_ESCOMPASS_CLIENT.Resource.Message.IE010_034, K_ESCOMPASS_CLIENT.Resource.Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }

            //入力単価へ反映
            writeTanka2.Text = keisanRet;
            writeTanka2.Focus();

            //計算式のテキストボックスにフォーカスを当てる
            writeKgKeisanshiki2.Focus();
        }

        #endregion

        #region コメントボタン

        /// <summary>
        /// コメント色ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comment1_Click(object sender, RoutedEventArgs e)
        {
            // KColorDialog.ShowDialog returns a System.Windows.Forms.DialogResult rather than the
            // nullable bool of WPF dialogs, so the result is compared with DialogResult.OK.
            KColorDialog colorDialog = new KColorDialog();
            var result = colorDialog.ShowDialog();

            //OKを押された場合以外は実行しない
            if (result != System.Windows.Forms.DialogResult.OK)
                return;

            // ColorARGB is stored in MEISAI_COMMENT_COLOR; cancelling returns above and leaves the
            // earlier colour in place.
            meisaiListEdit.MEISAI_COMMENT_COLOR = colorDialog.ColorARGB;
        }
        /// <summary>
        /// コメント色ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comment2_Click(object sender, RoutedEventArgs e)
        {
            KColorDialog colorDialog = new KColorDialog();
            var result = colorDialog.ShowDialog();

            //OKを押された場合以外は実行しない
            if (result != System.Windows.Forms.DialogResult.OK)
                return;

            // Same as comment1_Click, but the colour is stored in MEISAI_COMMENT_COLOR_2 for the
            // second comment.
            meisaiListEdit.MEISAI_COMMENT_COLOR_2 = colorDialog.ColorARGB;
        }

        /// <summary>
        /// コメント色クリアボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comment1Clear_Click(object sender, RoutedEventArgs e)
        {
            // Clearing nulls both the colour and the comment text MEISAI_COMMENT, not just the
            // colour, and then removes the displayed background of comment1.
            meisaiListEdit.MEISAI_COMMENT_COLOR = null;
            meisaiListEdit.MEISAI_COMMENT = null;

            //画面クリア
            comment1.Background = null;
        }

        /// <summary>
        /// コメント色クリアボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comment2Clear_Click(object sender, RoutedEventArgs e)
        {
            // Second-comment counterpart: nulls MEISAI_COMMENT_COLOR_2 and MEISAI_COMMENT_2, then
            // removes comment2's background.
            meisaiListEdit.MEISAI_COMMENT_COLOR_2 = null;
            meisaiListEdit.MEISAI_COMMENT_2 = null;

            //画面クリア
            comment2.Background = null;
        }
        #endregion

        #region 費目グループ変更時
        /// <summary>
        /// 費目グループ変更時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void meisaiGroup3_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            //Vmのビューコレクションを用いて表示の更新を行うと
            //Spreadの描画が隠れる事象が起こっている為
            //明細行から表示時にDetailから値を取得しなおして明細費目Listへ割り当てるように変更。

            //Detailにない入力行はVmから取得するようにする
            IList<VmKohiDetail> kohiViewList = null;

            // Unboxing SelectedValue to int throws when nothing is selected, so a selection is a
            // precondition. Only VmkohiList rows with the same MOTO_TEI_KBN are kept; selecting
            // value 2 keeps just the rows whose MOTO_TEI_KBN is 2.
            kohiViewList = VmkohiList.Where(kohiDetail =>
                                            kohiDetail.MOTO_TEI_KBN == (int)meisaiGroup3.SelectedValue)
                                            .ToList();

            //個数計算
            foreach (var item in kohiViewList)
            {
                // calcKosu runs on each filtered row first; calcKohiKinSum is then called once,
                // after the whole loop.
                calcKosu(item);
            }

            calcKohiKinSum();

            //費目Spredに値を割り当て
            kohiSpread.ItemsSource = kohiViewList;

            //意匠動的列作成
            makingDispIshiki((int)meisaiGroup3.SelectedValue);

            //合わせ単位をデータコンテキストに割り当てる
            var hukugoTanitsuTanka = meisaiDetailListEdit.Where(
                                                                meisaiDetail =>
                                                                    meisaiDetail.MOTO_TEI_KBN == (int)meisaiGroup3.SelectedValue).FirstOrDefault();
            // FirstOrDefault yields null when no row in meisaiDetailListEdit has the selected
            // MOTO_TEI_KBN, leaving the text box with a null DataContext; otherwise the first
            // matching row is bound.
            hukugotanitsuTankaTxt.DataContext = hukugoTanitsuTanka;

        }
        #endregion

        #region 名称.分類選択ボタン
        /// <summary>
        /// 名称.分類選択ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void meishoBunruiSelect_Click(object sender, RoutedEventArgs e)
        {
            // The dialog receives MitPanel and a SELECTMODE; MEISHOBUNRUI mode means its
            // SelectMeishoBunrui is read afterwards.
            var f = new E014_011_MeisaiShosaiSelect(this.MitPanel, E014_011_MeisaiShosaiSelect.SELECTMODE.MEISHOBUNRUI);

            // ShowDialog returns a nullable bool, and only an explicit true copies values, so
            // closing or cancelling leaves meisaiListEdit unchanged.
            if (f.ShowDialog() == true)
            {
                    // Code and name are copied together so the pair on meisaiListEdit comes from
                    // one selection.
                    meisaiListEdit.MEISHO_BUNRUI_CD = f.SelectMeishoBunrui.MEISHO_BUNRUI_CD;
                    meisaiListEdit.MEISHO_BUNRUI_NM = f.SelectMeishoBunrui.MEISHO_BUNRUI_NM;
            }
        }
        #endregion

        #region 調達分類選択ボタン
        /// <summary>
        /// 調達分類選択ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChotatsuSelect_Click(object sender, RoutedEventArgs e)
        {
            // CHOTATSUBUNRUI mode; the picked pair is read from SelectChotastuBunrui.
            var f = new E014_011_MeisaiShosaiSelect(this.MitPanel, E014_011_MeisaiShosaiSelect.SELECTMODE.CHOTATSUBUNRUI);

            if (f.ShowDialog() == true)
            {
                meisaiListEdit.CHOTATSU_BUNRUI_CD = f.SelectChotastuBunrui.CHOTATSU_BUNRUI_CD;
                    meisaiListEdit.CHOTATSU_BUNRUI_NM = f.SelectChotastuBunrui.CHOTATSU_BUNRUI_NM;
            }
        }
        #endregion

        #region 定出掛率選択ボタン
        /// <summary>
        /// 定出掛率選択ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void teishutsuSelect_Click(object sender, RoutedEventArgs e)
        {
            // TEISHUTSUKAKERITSU mode; TEI_KAKERITSU_CD and TEI_KAKERITSU_NM are read from
            // SelectTeiKakeristu.
            var f = new E014_011_MeisaiShosaiSelect(this.MitPanel, E014_011_MeisaiShosaiSelect.SELECTMODE.TEISHUTSUKAKERITSU);

            if (f.ShowDialog() == true)
            {
                meisaiListEdit.TEI_KAKERITSU_CD = f.SelectTeiKakeristu.TEI_KAKERITSU_CD;
                    meisaiListEdit.TEI_KAKERITSU_NM = f.SelectTeiKakeristu.TEI_KAKERITSU_NM;
            }
        }
        #endregion

        #region 画面処理

        /// <summary>
        /// 明細とデータが変更された場合の画面制御
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void writeTekiyo1_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Changes are ignored until MitWinFirstFlg is true. The first change after that sets
            // updateChkFlg and enables update and ok; later changes do nothing because this
            // handler never clears the flag or disables the buttons.
            if (MitWinFirstFlg)
            {
                if (!updateChkFlg)
                {
                    updateChkFlg = true;
                    update.IsEnabled = true;
                    ok.IsEnabled = true;
                }
            }
        }
        #endregion

        /// <summary>
        /// 複合単位単価のテキストボックスの値が変わった時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hukugotanitsuTankaTxt_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Each of the three boxes is parsed on its own, and text that fails Decimal.TryParse,
            // such as empty text, counts as 0 instead of stopping the sum.
            decimal tankaSum;
            if (!Decimal.TryParse(hukugotanitsuTankaTxt.Text, out tankaSum))
            {
                tankaSum = 0;
            }

            decimal kohiSum;
            if (!Decimal.TryParse(hukugokohiSumTxt.Text, out kohiSum))
            {
                kohiSum = 0;
            }

            decimal setubiSum;
            if (!Decimal.TryParse(hukugosetsubiSumTxt.Text, out setubiSum))
            {
                setubiSum = 0;
            }

            // The format groups digits with commas and shows up to four decimals without trailing
            // zeros: tanka 1,200.5, kohi 300 and an empty setubi box give 1,500.5, and a total of
            // 0 prints 0 because the last integer digit is 0.
            hukugoTeishutsuTxt.Text = (tankaSum + kohiSum + setubiSum).ToString("###,###,###,##0.####");
        }
        #endregion

        /// <summary>
        /// CommitCellEdit(true) is called on every combo box cell selection change, ending the edit
        /// at that moment rather than when the user leaves the cell.
        /// </summary>
        private void kohiSpread_ComboBoxCellSelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            this.kohiSpread.CommitCellEdit(true);
        }

        #region データ取得処理

        #region コンボボックス作成処理(複合単位単価)

        #endregion

        #region コンボボックス作成処理(汎用名称マスタ取得)
        #endregion

        /// <summary>
        /// 団熱送等データ取得処理
        /// </summary>
        private void getDanNetsuToso()
        {
            // Only rows with KAI_SHUBETSU_KBN 1 or 2 are kept; 1 fills the danNetsu boxes and the
            // other kept value, 2, fills the toso boxes. When several rows share a value, later
            // ones overwrite what earlier ones wrote.
            var meisaiInfoList = meisaiCalcData.MeisaiList.Where(da => da.KAI_SHUBETSU_KBN == 1 || da.KAI_SHUBETSU_KBN == 2).ToList();

            //明細情報に数量以降の詳細情報と単価備考用文言があればそれをテキストボックスへ表示する
            foreach (UdtIOMeisaiInf meisaiInfo in meisaiInfoList)
            {
                //団熱費
                if (meisaiInfo.KAI_SHUBETSU_KBN == 1)
                {
                    // The detail row is the first with the same MEISAI_NO and MOTO_TEI_KBN 0; its
                    // fields are read directly below, so a matching row must exist.
                    UdtIOMeisaiDetail meisaiDetail = meisaiCalcData.MeisaiDetailList.Where(
                        da => da.MEISAI_NO == meisaiInfo.MEISAI_NO
                        && da.MOTO_TEI_KBN == 0).FirstOrDefault();

                    this.danNetsuTxt1.Text = meisaiDetail.MEISAI_NM;       //表示項目
                    // The unit list binds to the whole detail row through DataContext, while the
                    // name and price are copied in as text.
                    this.danNetsuTaniList.DataContext = meisaiDetail;      //単位
                    this.danNetsuTankaTxt.Text = meisaiDetail.MEISAI_TN.ToString(); //単価

                    // Remarks come from MeisaiTekiyoList rows with the same MEISAI_NO and
                    // MOTO_TEI_KBN 0, ordered by DISP_NO.
                    var meisaiTekiyoList = meisaiCalcData.MeisaiTekiyoList.Where(
                        da => da.MEISAI_NO == meisaiInfo.MEISAI_NO
                        && da.MOTO_TEI_KBN == 0).OrderBy(da => da.DISP_NO).ToList();

                    string str = string.Empty;

                    foreach (var tekiyo in meisaiTekiyoList)
                    {
                        // Pieces are joined with no separator: DISP_NO 1 and 2 with TEKIYO_NM A
                        // and B give AB, and no matching rows leave the box empty.
                        str += tekiyo.TEKIYO_NM;
                    }
                    this.danNetsuTxt2.Text = str;   //備考
                }
                else
                {
                    // Same lookups as the branch above, but the results go to the toso boxes.
                    UdtIOMeisaiDetail meisaiDetail = meisaiCalcData.MeisaiDetailList.Where(
                        da => da.MEISAI_NO == meisaiInfo.MEISAI_NO
                        && da.MOTO_TEI_KBN == 0).FirstOrDefault();

                    this.tosoTxt1.Text = meisaiDetail.MEISAI_NM;       //表示項目
                    this.tosoTaniList.DataContext = meisaiDetail;      //単位
                    this.tosoTankaTxt.Text = meisaiDetail.MEISAI_TN.ToString(); //単価

                    var meisaiTekiyoList = meisaiCalcData.MeisaiTekiyoList.Where(
                        da => da.MEISAI_NO == meisaiInfo.MEISAI_NO
                        && da.MOTO_TEI_KBN == 0).OrderBy(da => da.DISP_NO).ToList();

                    string str = string.Empty;

                    foreach (var tekiyo in meisaiTekiyoList)
                    {
                        str += tekiyo.TEKIYO_NM;
                    }
                    this.tosoTxt2.Text = str;   //備考
                }
            }
        }

        #region 費目情報データ取得処理(複合単位)
        #endregion
        #region 意匠情報データ取得処理(複合単位)
        #endregion

        #region 費目情報データ取得処理
        /// <summary>
        /// 費目情報データ取得処理
        /// </summary>
        /// <returns></returns>
        async private Task<IEnumerable<UdtIOKohiDetail>> getKohiDetail()
        {
            // Keeps KohiList entries whose MOTO_TEI_KBN is 1; .Value reads the nullable directly,
            // so an entry with no value throws InvalidOperationException instead of being skipped.
            var selectHinKomoku = meisaiCalcData.KohiList.Where(kohi => kohi.MOTO_TEI_KBN.Value == 1).ToList();

            // Filtering already ran on the calling thread before the await; Task.Run only copies
            // the list with ToList, so the caller gets a new list separate from selectHinKomoku.
            return await Task.Run(() => selectHinKomoku.ToList());
        }
        #endregion

        #endregion
    }
}
