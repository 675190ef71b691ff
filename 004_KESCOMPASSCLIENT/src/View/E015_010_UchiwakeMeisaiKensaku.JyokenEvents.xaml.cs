/*
 * Handles the input events of the detail-search condition area of the
 * E015_010_UchiwakeMeisaiKensaku window. Most handlers copy the user's choice into shared
 * condition state and then set JokenChangeFlg. That state includes kamokuSaimokuJyoken, the
 * jyokenCheck, sonotaJyoken and ikatsuJyokenCheck lists, searchMojiInputList and taishoKaisoKbn.
 * Double-clicks on the result grids pass the selected uchiwake row to MitPanel.ShowSearchResult.
 * checkReplaceString sets the active record from the stored grid mouse arguments, then calls
 * searchCheck, and only calls Search when searchCheck returns true.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GrapeCity.Windows.SpreadGrid;
using GC_CLIENT_CUSTOM;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
  /// <summary>
  /// E015_010_UchiwakeMeisaiKensaku.xaml の相互作用ロジック
  /// </summary>
  public partial class E015_010_UchiwakeMeisaiKensaku : K_ESCOMPASS_CLIENT.Model.E000_MitWindow
  {
    /// <summary>
    /// 付箋色クリアボタン
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void fusenClear_Click(object sender, RoutedEventArgs e)
    {
      // Each of the twelve sticky-note colour controls has its bound UdtCommentColor reset. new
      // int?() stores a null value, not a colour code of 0.
      var udc1 = this.fusen1Color.DataContext as UdtCommentColor;
      udc1.COMMENT_COLOR = new int?();

      var udc2 = this.fusen2Color.DataContext as UdtCommentColor;
      udc2.COMMENT_COLOR = new int?();

      var udc3 = this.fusen3Color.DataContext as UdtCommentColor;
      udc3.COMMENT_COLOR = new int?();

      var udc4 = this.fusen4Color.DataContext as UdtCommentColor;
      udc4.COMMENT_COLOR = new int?();

      var udc5 = this.fusen5Color.DataContext as UdtCommentColor;
      udc5.COMMENT_COLOR = new int?();

      var udc6 = this.fusen6Color.DataContext as UdtCommentColor;
      udc6.COMMENT_COLOR = new int?();

      var udc7 = this.fusen7Color.DataContext as UdtCommentColor;
      udc7.COMMENT_COLOR = new int?();

      var udc8 = this.fusen8Color.DataContext as UdtCommentColor;
      udc8.COMMENT_COLOR = new int?();

      var udc9 = this.fusen9Color.DataContext as UdtCommentColor;
      udc9.COMMENT_COLOR = new int?();

      var udc10 = this.fusen10Color.DataContext as UdtCommentColor;
      udc10.COMMENT_COLOR = new int?();

      var udc11 = this.fusen11Color.DataContext as UdtCommentColor;
      udc11.COMMENT_COLOR = new int?();

      var udc12 = this.fusen12Color.DataContext as UdtCommentColor;
      udc12.COMMENT_COLOR = new int?();

      // The conditions count as changed after the colours are cleared, even if every colour was
      // already null.
      JokenChangeFlg = true;
    }

    /// <summary>
    /// Kamoku1ComboSelectionChanged
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void kamokuList1_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      // A null SelectedItem takes the else branch, so the casts of SelectedItem below only run
      // when an item is chosen.
      if (kamokuList1.SelectedItem != null)
      {
        // The sub-item choice belongs to the previous kamoku, so it is dropped before the combo is
        // given a new ItemsSource.
        saimokuList1.SelectedIndex = -1;

        // UdtShumokuKamokuSaimokuPrm
        UdtShumokuKamokuSaimokuPrm UdtJyoken = kamokuList1.DataContext as UdtShumokuKamokuSaimokuPrm;
        // Only SHUMOKU_CD is copied from the chosen UdtReadKamokuListRet into the bound condition
        // object. SHUMOKU_CD and KAMOKU_CD are both passed to shiborikomiSaimokuData to narrow the
        // saimoku list.
        UdtJyoken.SHUMOKU_CD = (kamokuList1.SelectedItem as UdtReadKamokuListRet).SHUMOKU_CD;

        ////細目ComboList作成
        saimokuList1.ItemsSource = shiborikomiSaimokuData((kamokuList1.SelectedItem as UdtReadKamokuListRet).SHUMOKU_CD, (kamokuList1.SelectedItem as UdtReadKamokuListRet).KAMOKU_CD);
        saimokuList1.IsEnabled = true;

        // リストに存在しているかどうか
        if (kamokuSaimokuJyoken.Contains(UdtJyoken))
        {
          // Removing before adding keeps the bound condition object from appearing twice in
          // kamokuSaimokuJyoken and places it at the end.
          kamokuSaimokuJyoken.Remove(UdtJyoken);
        }

        kamokuSaimokuJyoken.Add(UdtJyoken);

        JokenChangeFlg = true;
      }
      else
      {
        // When the kamoku selection is cleared, the saimoku choice is reset but the combo stays
        // enabled. The entry already in kamokuSaimokuJyoken is left as it is, and JokenChangeFlg
        // is not set.
        saimokuList1.SelectedIndex = -1;
        saimokuList1.IsEnabled = true;
      }
    }

    /// <summary>
    /// Kamoku2ComboSelectionChanged
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void kamokuList2_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      // Same steps as kamokuList1_SelectionChanged, applied to the second kamoku/saimoku pair and
      // its own bound condition object.
      if (kamokuList2.SelectedItem != null)
      {
        saimokuList2.SelectedIndex = -1;

        // UdtShumokuKamokuSaimokuPrm
        UdtShumokuKamokuSaimokuPrm UdtJyoken = kamokuList2.DataContext as UdtShumokuKamokuSaimokuPrm;
        UdtJyoken.SHUMOKU_CD = (kamokuList2.SelectedItem as UdtReadKamokuListRet).SHUMOKU_CD;
        
        ////細目ComboList作成
        saimokuList2.ItemsSource = shiborikomiSaimokuData((kamokuList2.SelectedItem as UdtReadKamokuListRet).SHUMOKU_CD, (kamokuList2.SelectedItem as UdtReadKamokuListRet).KAMOKU_CD);
        saimokuList2.IsEnabled = true;

        // リストに存在しているかどうか
        if (kamokuSaimokuJyoken.Contains(UdtJyoken))
        {
          kamokuSaimokuJyoken.Remove(UdtJyoken);
        }

        kamokuSaimokuJyoken.Add(UdtJyoken);

        JokenChangeFlg = true;
      }
      else
      {
        saimokuList2.SelectedIndex = -1;
        saimokuList2.IsEnabled = true;
      }
    }

    /// <summary>
    /// Kamoku3ComboSelectionChanged
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void kamokuList3_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      // Same steps as kamokuList1_SelectionChanged, applied to the third kamoku/saimoku pair.
      if (kamokuList3.SelectedItem != null)
      {
        saimokuList3.SelectedIndex = -1;

        // UdtShumokuKamokuSaimokuPrm
        UdtShumokuKamokuSaimokuPrm UdtJyoken = kamokuList3.DataContext as UdtShumokuKamokuSaimokuPrm;
        UdtJyoken.SHUMOKU_CD = (kamokuList3.SelectedItem as UdtReadKamokuListRet).SHUMOKU_CD;

        ////細目ComboList作成
        saimokuList3.ItemsSource = shiborikomiSaimokuData((kamokuList3.SelectedItem as UdtReadKamokuListRet).SHUMOKU_CD, (kamokuList3.SelectedItem as UdtReadKamokuListRet).KAMOKU_CD);
        saimokuList3.IsEnabled = true;

        // リストに存在しているかどうか
        if (kamokuSaimokuJyoken.Contains(UdtJyoken))
        {
          kamokuSaimokuJyoken.Remove(UdtJyoken);
        }

        kamokuSaimokuJyoken.Add(UdtJyoken);

        JokenChangeFlg = true;
      }
      else
      {
        saimokuList3.SelectedIndex = -1;
        saimokuList3.IsEnabled = true;
      }
    }

    /// <summary>
    /// Kamoku4ComboSelectionChanged
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void kamokuList4_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      // Same steps as kamokuList1_SelectionChanged, applied to the fourth kamoku/saimoku pair.
      if (kamokuList4.SelectedItem != null)
      {
        saimokuList4.SelectedIndex = -1;

        // UdtShumokuKamokuSaimokuPrm
        UdtShumokuKamokuSaimokuPrm UdtJyoken = kamokuList4.DataContext as UdtShumokuKamokuSaimokuPrm;
        UdtJyoken.SHUMOKU_CD = (kamokuList4.SelectedItem as UdtReadKamokuListRet).SHUMOKU_CD;

        ////細目ComboList作成
        saimokuList4.ItemsSource = shiborikomiSaimokuData((kamokuList4.SelectedItem as UdtReadKamokuListRet).SHUMOKU_CD, (kamokuList4.SelectedItem as UdtReadKamokuListRet).KAMOKU_CD);
        saimokuList4.IsEnabled = true;

        // リストに存在しているかどうか
        if (kamokuSaimokuJyoken.Contains(UdtJyoken))
        {
          kamokuSaimokuJyoken.Remove(UdtJyoken);
        }

        kamokuSaimokuJyoken.Add(UdtJyoken);

        JokenChangeFlg = true;
      }
      else
      {
        saimokuList4.SelectedIndex = -1;
        saimokuList4.IsEnabled = true;
      }
    }

    /// <summary>
    /// Kamoku5ComboSelectionChanged
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void kamokuList5_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      // Same steps as kamokuList1_SelectionChanged, applied to the fifth kamoku/saimoku pair.
      if (kamokuList5.SelectedItem != null)
      {
        saimokuList5.SelectedIndex = -1;

        // UdtShumokuKamokuSaimokuPrm
        UdtShumokuKamokuSaimokuPrm UdtJyoken = kamokuList5.DataContext as UdtShumokuKamokuSaimokuPrm;
        UdtJyoken.SHUMOKU_CD = (kamokuList5.SelectedItem as UdtReadKamokuListRet).SHUMOKU_CD;

        ////細目ComboList作成
        saimokuList5.ItemsSource = shiborikomiSaimokuData((kamokuList5.SelectedItem as UdtReadKamokuListRet).SHUMOKU_CD, (kamokuList5.SelectedItem as UdtReadKamokuListRet).KAMOKU_CD);
        saimokuList5.IsEnabled = true;

        // リストに存在しているかどうか
        if (kamokuSaimokuJyoken.Contains(UdtJyoken))
        {
          kamokuSaimokuJyoken.Remove(UdtJyoken);
        }

        kamokuSaimokuJyoken.Add(UdtJyoken);

        JokenChangeFlg = true;
      }
      else
      {
        saimokuList5.SelectedIndex = -1;
        saimokuList5.IsEnabled = true;
      }
    }

    /// <summary>
    /// Kamoku6ComboSelectionChanged
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void kamokuList6_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      // Same steps as kamokuList1_SelectionChanged, applied to the sixth kamoku/saimoku pair.
      if (kamokuList6.SelectedItem != null)
      {
        saimokuList6.SelectedIndex = -1;

        // UdtShumokuKamokuSaimokuPrm
        UdtShumokuKamokuSaimokuPrm UdtJyoken = kamokuList6.DataContext as UdtShumokuKamokuSaimokuPrm;
        UdtJyoken.SHUMOKU_CD = (kamokuList6.SelectedItem as UdtReadKamokuListRet).SHUMOKU_CD;

        ////細目ComboList作成
        saimokuList6.ItemsSource = shiborikomiSaimokuData((kamokuList6.SelectedItem as UdtReadKamokuListRet).SHUMOKU_CD, (kamokuList6.SelectedItem as UdtReadKamokuListRet).KAMOKU_CD);
        saimokuList6.IsEnabled = true;

        // リストに存在しているかどうか
        if (kamokuSaimokuJyoken.Contains(UdtJyoken))
        {
          kamokuSaimokuJyoken.Remove(UdtJyoken);
        }

        kamokuSaimokuJyoken.Add(UdtJyoken);

        JokenChangeFlg = true;
      }
      else
      {
        saimokuList6.SelectedIndex = -1;
        saimokuList6.IsEnabled = true;
      }
    }
    
    /// <summary>
    /// 内訳データ列のダブルクリック
    /// </summary>
    private void uchiwakeData_MouseDoubleClick(object sender, MouseButtonEventArgs e)
    {
      // SpreadUtility.checkSpreadArea decides whether the double-click counts. When it does, the
      // explicit cast requires the selected row to be a UdtUchiwakeSearchRet or null, and that row
      // is stored in searchRetUchiwakeData and handed to MitPanel.ShowSearchResult.
      if(SpreadUtility.checkSpreadArea((KSpreadGrid)sender, e)){
        this.searchRetUchiwakeData = (UdtUchiwakeSearchRet)this.uchiwakeData.SelectedItem;
        this.MitPanel.ShowSearchResult(this.searchRetUchiwakeData);
      }
    }

    /// <summary>
    /// 明細データ列のダブルクリック
    /// </summary>
    private async void meisaiData_MouseDoubleClick(object sender, MouseButtonEventArgs e)
    {
      // Only a SpreadMouseEventArgs carries a cell position. For any other MouseButtonEventArgs
      // the as cast yields null and the handler returns.
      SpreadMouseEventArgs spreadargs = e as SpreadMouseEventArgs;

      if (spreadargs == null)
        return;

      //明細見積検索
      if (spreadargs.GetCellPosition().Row >= 0)
      {
        // 入力チェックを追記
        if (true == await searchCheck(false))
        {
          // searchCheck(false) only returns false when ResMsgFlg is true, so every double-click on
          // a row index of 0 or more reaches this line. An unselected taishoTeijiKbnSelect then
          // only adds to the status messages.
          this.searchRetUchiwakeData = (UdtUchiwakeSearchRet)this.uchiwakeData.SelectedItem; // 確認情報を親画面にリターンするために検索データを取得
          this.MitPanel.ShowSearchResult(this.searchRetUchiwakeData);
        }
      }

    }

    /// <summary>
    /// processInputClear
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void inputClear_Click(object sender, RoutedEventArgs e)
    {
      // Clearing is done entirely by clearInput.
      clearInput();
    }

    /// <summary>
    /// Combo_SelectionChanged
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void hikaku1_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      // If both comparison combos now point at the same index, hikaku1 is handed the item that was
      // selected before this change. For example, with hikaku2 at index 3, choosing index 3 in
      // hikaku1 triggers this.
      if (this.hikaku1.SelectedIndex == this.hikaku2.SelectedIndex)
      {
        hikaku1.SelectedCancelItem(e.RemovedItems[0]);
      }
    }

    /// <summary>
    /// 比較指定比較項目コンボ
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void hikaku2_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      // Mirror of hikaku1_SelectionChanged: a choice equal to hikaku1's index is handed back via
      // hikaku2's previously selected item.
      if (this.hikaku1.SelectedIndex == this.hikaku2.SelectedIndex)
      {
        hikaku2.SelectedCancelItem(e.RemovedItems[0]);
      }
    }

    /// <summary>
    /// 対象取引頻度項目チェックボックス
    /// </summary>
    private void jyoken_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      // e.PropertyName is not checked, so any property change on the item re-runs this step.
      // TaishoFlg true adds the item to jyokenCheck and false removes it. The separate comparisons
      // leave the list untouched if TaishoFlg holds null.
      VmUchiMeiKensakuJyoken Vm = sender as VmUchiMeiKensakuJyoken;
      if(Vm.TaishoFlg == true)
      {
        // listに存在してない場合、listにAddします。
        jyokenCheck.Add(Vm);
      }
      else if(Vm.TaishoFlg == false)
      {
        // listに存在してる場合、listにRemoveします。
        jyokenCheck.Remove(Vm);
      }

      // Any property change of a frequency condition item marks the conditions as changed.
      JokenChangeFlg = true;
    }

    /// <summary>
    /// 金額検索指定項目チェックボックス
    /// </summary>
    private void sonotaJyoken_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      VmUchiMeiKensakuJyoken Vm = sender as VmUchiMeiKensakuJyoken;
      // The first branch handles a change of the tick box itself; the else branch handles changes
      // to the item's other properties, such as its input value.
      if (e.PropertyName == CommonUtility.GetPropertyName(()=>Vm.TaishoFlg))
      {
        // A ticked item joins sonotaJyoken only once and only when JokenShiteiInput is non-null.
        // For example, ticking with an empty input adds nothing here.
        if(Vm.TaishoFlg == true)
        {
          // listに存在してない場合、listにAddします。
          if (!sonotaJyoken.Contains(Vm)
            && Vm.JokenShiteiInput != null)
          {
            sonotaJyoken.Add(Vm);
          }
        }
        else if (Vm.TaishoFlg == false)
        {
          // listに存在してる場合、listにRemoveします。
          sonotaJyoken.Remove(Vm);
        }
      }
      else
      {
        // This branch completes the earlier example. Once the ticked item's input gets a non-null
        // value, it is added to sonotaJyoken. An item already in the list is not touched.
        if(Vm.TaishoFlg == true)
        {
          // listに存在してない場合、listにAddします。
          if (!sonotaJyoken.Contains(Vm))
          {
            if(Vm.JokenShiteiInput == null)
            {
              sonotaJyoken.Remove(Vm);
            }
            else
            {
              sonotaJyoken.Add(Vm);
            }
          }
        }
      }
      // Reached for every property change, whichever branch ran.
      JokenChangeFlg = true;
    }

    /// <summary>
    /// 取引先一括絞込み項目チェックボックス
    /// </summary>
    private void jyokenIkatsu_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      // Same add/remove rule as jyoken_PropertyChanged, applied to ikatsuJyokenCheck for the
      // bulk-narrowing items.
      VmUchiMeiKensakuJyoken Vm = sender as VmUchiMeiKensakuJyoken;
      if (Vm.TaishoFlg == true)
      {
        // listに存在してない場合、listにAddします。
        ikatsuJyokenCheck.Add(Vm);
      }
      else if (Vm.TaishoFlg == false)
      {
        // listに存在してる場合、listにRemoveします。
        ikatsuJyokenCheck.Remove(Vm);
      }
      JokenChangeFlg = true;
    }
    /// <summary>
    /// RetsuList_SelectionChanged
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void taishoRetsuList_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      // The selected columns are not copied here; only the change flag is set.
      JokenChangeFlg = true;
    }

    /// <summary>
    /// 文字キーワード項目変更処理
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void moji1_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      // The AND_OR value of the changed keyword is copied to every entry in searchMojiInputList,
      // so all keywords share one combination mode. Any value other than AND becomes OR for all of
      // them.
      UdtUchiwakeMeisaiSearchMoji MojiSearch = sender as UdtUchiwakeMeisaiSearchMoji;
      if (MojiSearch.AND_OR == AND)
      {
        foreach(UdtUchiwakeMeisaiSearchMoji moji in searchMojiInputList)
        {
          moji.AND_OR = AND;
        }
      }
      else
      {
        foreach (UdtUchiwakeMeisaiSearchMoji moji in searchMojiInputList)
        {
          moji.AND_OR = OR;
        }
      }

      //半全初期化
      if (!MojiSearch.HAN_ZEN_KUBETSU.HasValue)
      {
        // Only the changed keyword's width-distinction setting is defaulted, from null to 0.
        MojiSearch.HAN_ZEN_KUBETSU = 0;
      }

      //大小初期化
      if (!MojiSearch.DAI_SHO_KUBETSU.HasValue)
      {
        // Likewise, a null case-distinction setting on the changed keyword becomes 0.
        MojiSearch.DAI_SHO_KUBETSU = 0;
      }

      JokenChangeFlg = true;
    }

    /// <summary>
    /// 詳細チェックBON
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void taisho_Checked(object sender, RoutedEventArgs e)
    {
      // taishoKaisoKbn is derived from the two check boxes. meisai unchecked gives 0, meisai
      // checked alone gives 1, and meisai plus nijiMeisai gives 2. JokenChangeFlg is only set when
      // the value actually changes.
      if (this.meisai.IsChecked == true)
      {
        // While nijiMeisai is null, checking meisai leaves taishoKaisoKbn as it was.
        if (this.nijiMeisai != null)
        {
          if (this.nijiMeisai.IsChecked == true)
          {
            if (taishoKaisoKbn != 2)
            {
              JokenChangeFlg = true;
              taishoKaisoKbn = 2;
            }
          }
          else
          {
            if (taishoKaisoKbn != 1)
            {
              JokenChangeFlg = true;
              taishoKaisoKbn = 1;
            }
          }
        }
      }
      else
      {
        if (taishoKaisoKbn != 0)
        {
          JokenChangeFlg = true;
          taishoKaisoKbn = 0;
        }

        // チェックボックスを外したときは、内訳のコード表示のチェックをクリアする（コード表示項目は明細化する場合のみ使用するため）
        bui.IsChecked = false;
        // These code-display check boxes are cleared together with bui whenever meisai is
        // unchecked.
        buiCode.IsChecked = false;
        meishoCode.IsChecked = false;
        tekiyoCode.IsChecked = false;
      }
    }
    /// <summary>
    /// 詳細エリアラジオボタンUnchecked
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void RadioButton_Unchecked(object sender, RoutedEventArgs e)
    {
      // Unchecking a radio button in the detail area only marks the conditions as changed.
      JokenChangeFlg = true;
    }

    /// <summary>
    /// 登録者コンボボックス選択
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void motoTei_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      // The active record is read again from MitPanel and handed to ChangeMitsumoriData. The two
      // unit-price spreads, uchiwake first and then meisai, are refreshed only after that.
      // JokenChangeFlg is not set here.
      Object record = this.MitPanel.GetActiveRecord();
      ChangeMitsumoriData(record);

      refreshSpreadToitsu(tankaToitsuUchiwake);
      refreshSpreadToitsu(tankaToitsuMeisai);
    }

    /// <summary>
    /// searchCheck
    /// </summary>
    /// <returns></returns>
    private async Task<bool> searchCheck(bool ResMsgFlg)
    {
      // 入力チェックを追記
      bool invalidFlg = false;

      // 単価統一額区分指定が未選択の場合、検索できない
      if (this.taishoTeijiKbnSelect.SelectedIndex == -1)
      {
        // The only check is whether taishoTeijiKbnSelect has a selection; SelectedIndex -1 means
        // none.
        invalidFlg = true;

        // 対象定時区分指定
        if (this.MitPanel.GetOutputExcelFlg() == false)
        {
          // The required-input message is only added when MitPanel reports that Excel output is
          // off.
          addErrmessage(Consts.MessageManager.INPUT_REQUIRED, "対象定時区分指定");
        }
      }

      // The status area is refreshed with invalidMessages whenever the check fails, whatever
      // ResMsgFlg is.
      if (true == invalidFlg)
      {
        // 画面に情報表示用のメッセージを表示
        this.MitPanel.RefreshStatusMessage(this.invalidMessages);

        // Only callers passing true get false back; with false the method falls through to true.
        if (true == ResMsgFlg)
        {
          if (this.MitPanel.GetOutputExcelFlg() == false)
          {
            // execMessages is emptied before ERR_INPUT_01 is added, again only when Excel output
            // is off.
            this.execMessages.Clear();
            addErrmessage(Consts.MessageManager.ERR_INPUT_01);
          }

          // エラーメッセージ →bool変更
          return false;
        }
      }

      // Trace: no selection with ResMsgFlg true returns false; every other combination returns
      // true.
      return true;
    }

    /// <summary>
    /// Validationで設定した例外条件で、メッセージに文字列置換を行います。
    /// エラーパラメータがない場合はそのままメッセージを処理します。 
    /// </summary>
    /// <param name="replaceData">置換する文字列情報を格納したUserDataType</param>
    /// <returns>メッセージ種別。メッセージがなければnullを返します。</returns>
    private async Task<int> checkReplaceString(object replaceData)
    {
      // 複数レコードの検索を許容しました
      SpreadMouseEventArgs spreadargs = (SpreadMouseEventArgs)this.uchiwakeData.GetValue(SpreadUtility.MOUSE_ARGS);

      // The grid keeps its last mouse arguments under SpreadUtility.MOUSE_ARGS. When present, the
      // record at that cell becomes MitPanel's active record before validation and search.
      if (null != spreadargs)
      {
        var record = this.MitPanel.GetRecord(spreadargs.GetCellPosition());
        this.MitPanel.SetActiveRecord(record);
      }

      // 入力項目チェック
      if (true == await searchCheck(true))
      {
        //検索 
        return await Search(replaceData);
      }
      else
      {
        // A failed input check returns the ASTERISKS constant instead of calling Search.
        return ASTERISKS;
      }
    }
  }
}
