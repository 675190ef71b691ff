/*
 * Part of a grid-based master maintenance screen that rebuilds the KAMOKU and SAIMOKU dropdown
 * cells of masterSpread from the lists cached in shiborikomiKamokuList and shiborikomiSaimokuList,
 * filtered by the node held in selectedTree. GetMasterData refreshes those caches through
 * getShumokuList, getKamokuList and GetMstSaimokuList only while ComboChengeFlg is set, then
 * reloads the grid rows and clears the flag. When a grid row edit ends, the dropdowns are rebuilt
 * before CommitMstData runs. The two fetch methods post the selected SEDAI_NO to the web service,
 * and they close the screen when the status is ERROR or no object can be read from the response.
 */
using GrapeCity.Windows.SpreadGrid;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.Constant;
using System.Windows;
using K_ESCOMPASS_CLIENT.Common.Utility;
using System.Windows.Controls;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using System.Threading.Tasks;
using SYMETEC_COMMON_LIB.Utility;
using BRATEFEN.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class K0E0_002_KamokuKensakuMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {
      /// <summary>
      /// コンボボックスの値変更時処理
      /// </summary>
      private void shumokuKamokuShiborikomi()
      {
        // コンボボックスの値選択時のイベント
        if (string.IsNullOrEmpty(selectedTree.Tree.SHUMOKU_CD))
        {
          // ドロップリストの値を更新するため
          var shumokuCdlength = mstKamokuKensakuEdit.Count();

          // DBに保存されている行のコンボボックスを更新する
          for (int i = 0; i < shumokuCdlength; i++)
          {
            //新規行にはコンボボックで「種目を選んでください」を表示
            if (masterSpread.NewRowIndex - 1 == i)
            {
              // 種目コンボを列の1番目(1)に定義
              var shumokuCombo = new ComboBoxCellType();
              // 新規追加行をロック
              masterSpread.Cells[masterSpread.NewRowIndex, 1].Locked = true;
              // The new-row cell gets a dropdown with no ItemsSource, so that locked cell offers
              // no KAMOKU choices.
              masterSpread.Cells[masterSpread.NewRowIndex, 1].CellType = shumokuCombo;
            }

            // 各行で使用する科目コンセットを取得
            var targetRecord = mstKamokuKensakuEdit.ElementAt(i);

            // 勘定科目リストで種目が選択された種目と一致するデータのみ抽出する
            IEnumerable<UdtMstKamoku> kamokuList = from s in shiborikomiKamokuList
                                    where s.SHUMOKU_CD == targetRecord.SHUMOKU_CD // ・・・①
                                    select s;

            // コンボボックスのデータが代入された変数
            var kamoku = new UdtMstKamoku();

            // コンボボックス設定
            var kamokuCombo = new ComboBoxCellType();
            // Each row's list is filtered by that row's own SHUMOKU_CD, so rows with different
            // SHUMOKU_CD get different KAMOKU choices; the LINQ query is deferred and reads
            // shiborikomiKamokuList only when the combo enumerates it.
            kamokuCombo.ItemsSource = kamokuList;
            // kamoku exists only so the lambdas can name KAMOKU_NM and KAMOKU_CD; the combo
            // displays the name and stores the code.
            kamokuCombo.ContentPath = CommonUtility.GetPropertyName<string>(() => kamoku.KAMOKU_NM);
            kamokuCombo.SelectedValuePath = CommonUtility.GetPropertyName<string>(() => kamoku.KAMOKU_CD);
            kamokuCombo.ValueType = ComboBoxValueType.StringDisplayMember;
            // The cell type is set per cell rather than per column because each row's list
            // differs, which relies on grid row i matching element i of mstKamokuKensakuEdit.
            masterSpread[i, 1].CellType = kamokuCombo;
          }
        }
        else
        {
          // 勘定科目リストで種目>>科目が選択された種目と一致するデータのみ抽出する
          IEnumerable<UdtMstKamoku> kamokuList = from s in shiborikomiKamokuList
                                  where s.SHUMOKU_CD == selectedTree.Tree.SHUMOKU_CD // ・・・①
                                  select s;

          // コンボボックスのデータが代入された変数
          var kamoku = new UdtMstKamoku();

          // コンボボックス設定
          var kamokuCombo = new ComboBoxCellType();
          kamokuCombo.ItemsSource = kamokuList;
          kamokuCombo.ContentPath = CommonUtility.GetPropertyName<string>(() => kamoku.KAMOKU_NM);
          kamokuCombo.SelectedValuePath = CommonUtility.GetPropertyName<string>(() => kamoku.KAMOKU_CD);
          kamokuCombo.ValueType = ComboBoxValueType.StringDisplayMember;
          // With a SHUMOKU chosen in the tree, every row shares one filtered list, so column 1
          // gets a single cell type for all rows.
          masterSpread.Columns[1].CellType = kamokuCombo;

          // 細目リストで科目が選択された科目と一致するデータのみ抽出する
          IEnumerable<UdtMstSaimoku> saimokuList = from s in shiborikomiSaimokuList
                                  where s.KAMOKU_CD == selectedTree.Tree.KAMOKU_CD // ・・・①
                                  select s;

          // コンボボックスのデータが代入された変数
          var saimoku = new UdtMstSaimoku();

          // コンボボックス設定
          var saimokuCombo = new ComboBoxCellType();
          // SAIMOKU choices follow the tree's KAMOKU_CD, not each row's own KAMOKU, and apply to
          // every row of column 2.
          saimokuCombo.ItemsSource = saimokuList;
          saimokuCombo.ContentPath = CommonUtility.GetPropertyName<string>(() => saimoku.SAIMOKU_NM);
          saimokuCombo.SelectedValuePath = CommonUtility.GetPropertyName<string>(() => saimoku.SAIMOKU_CD);
          saimokuCombo.ValueType = ComboBoxValueType.StringDisplayMember;
          masterSpread.Columns[2].CellType = saimokuCombo;

        }
      }

      /// <summary>
      /// データ更新時処理
      /// </summary>
      private void masterSpread_RowEditEnded(object sender, SpreadRowEditEndedEventArgs e)
      {
        // The dropdowns are rebuilt before CommitMstData, so the edited row's KAMOKU cell is
        // filtered by the SHUMOKU_CD it now holds.
        shumokuKamokuShiborikomi();

        this.CommitMstData();
      }
      /// <summary>
      /// データ更新イベントに対して、マスタデータ取得を行います
      /// </summary>
      public override async void GetMasterData()
      {
        // フォーカスをスプレッドから移動し、コンテンツ外を選択した後編集中の値が確定できるよう考慮
        masterSpread.Focus();

        // データリストクリア
        this.importMstKamokuKensakuList.Clear();
        // データリストクリア
        this.importMstSaimokuKensakuList.Clear();

        // 年度コンボボックスにデータが未設定か判断
        if (sedaiList.ItemsSource == null)
        {
          // The SEDAI combo is filled only once, and it must be filled before the fetch methods
          // below run, because they cast sedaiList.SelectedValue to int.
          await this.settingSedaiCombo();
        }

        // 種目データ再セット
        if (this.ComboChengeFlg)
        {
          // On a service error these fetch methods show a message, close the screen and return
          // null.
          this.shumokuCombo.ItemsSource = await this.getShumokuList();

          // The KAMOKU list is stored in shiborikomiKamokuList as well as bound to the combo,
          // because shumokuKamokuShiborikomi filters that field for each row.
          this.shiborikomiKamokuList = await this.getKamokuList();
          this.kamokuCombo.ItemsSource = this.shiborikomiKamokuList;

          // The SAIMOKU list is cached the same way, for the column 2 filter in
          // shumokuKamokuShiborikomi.
          this.shiborikomiSaimokuList = await this.GetMstSaimokuList();
          this.saimokuCombo.ItemsSource = this.shiborikomiSaimokuList;

        }

        // マスタ情報を取得
        this.mstKamokuKensakuList = await this.GetMstKamokuKensakuList();


        // マスタメンテナナンスTreeデータ取得
        if (this.ComboChengeFlg)
        {
          // The tree is reloaded only with the combo lists, so that both come from the same SEDAI
          // selection.
          await this.getMasterMainteTree();
        }

        // コンボボックスを再描画
        shiborikomiMstData();
        this.shumokuCombo.UpdateProperties();

        // コンボ切り替えフラグを初期化
        refreshMasterFlg();

        // The flag is cleared last, so later calls reuse the cached lists and tree until the flag
        // is set again.
        this.ComboChengeFlg = false;
      }

      /// <summary>
      /// 種目データ取得処理
      /// </summary>
      /// <returns>種目データ</returns>
      private async Task<IEnumerable<UdtMstShumoku>> getShumokuList()
      {
        // HttpClient生成
        var httpClient = EsHttpClient.Instance;

        // The request key is the selected SEDAI_NO plus one parameter entry whose three codes are
        // all null.
        WsMstShumokuKamokuSaimokuKey parameterPicker = new WsMstShumokuKamokuSaimokuKey();
        parameterPicker.SEDAI_NO = (int)sedaiList.SelectedValue;

        UdtShumokuKamokuSaimokuPrm shumokuKamoku = new UdtShumokuKamokuSaimokuPrm()
        {
          SHUMOKU_CD = null,
          KAMOKU_CD = null,
          SAIMOKU_CD = null,
        };

        parameterPicker.ShumokuKamokuSaimokuPrm = new List<UdtShumokuKamokuSaimokuPrm>() { shumokuKamoku };

        HttpResponseMessage response;

        // The status text taken from the response is parsed below into the enum that matches this
        // endpoint.
        response = await httpClient.SendRequestAsync(this, "K0E0_MstShumokuKamokuSaimoku.svc/GetMstShumokuList", parameterPicker);

        // 取得した応答ステータスを文字列に変換
        string status = ServiceUtility.GetStatus(response);

        // Enum.Parse throws if the status text names no member of K0E0_GET_MST_SHUMOKU_LIST;
        // either an ERROR status or a response with no readable object takes the error path.
        if ((K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.K0E0_GET_MST_SHUMOKU_LIST)Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.K0E0_GET_MST_SHUMOKU_LIST), status) ==
            K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.K0E0_GET_MST_SHUMOKU_LIST.ERROR ||
            ServiceUtility.GetResponseObject<IEnumerable<UdtMstShumoku>>(response) == null)
        {
          // 取得エラー発生
          MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.EZ999_003,
                          K_ESCOMPASS_CLIENT.Resource.Display.DLG_GET_MASTER_ERROR,
                          MessageBoxButton.OK,
                          MessageBoxImage.Error);

          // 画面を閉じる
          this.Close();
          // Callers receive null after the screen has been closed.
          return null;
        }

        // The response object is read a second time here so it can be returned.
        return ServiceUtility.GetResponseObject<IEnumerable<UdtMstShumoku>>(response);
      }

      /// <summary>
      /// 科目データ取得処理
      /// </summary>
      /// <returns>科目データ</returns>
      private async Task<IEnumerable<UdtMstKamoku>> getKamokuList()
      {
        // HttpClient生成
        var httpClient = EsHttpClient.Instance;

        // This builds the same request shape as getShumokuList, but posts it to GetMstKamokuList
        // and checks the result against K0E0_GET_MST_KAMOKU_LIST.
        WsMstShumokuKamokuSaimokuKey parameterPicker = new WsMstShumokuKamokuSaimokuKey();
        parameterPicker.SEDAI_NO = (int)sedaiList.SelectedValue;

        UdtShumokuKamokuSaimokuPrm shumokuKamoku = new UdtShumokuKamokuSaimokuPrm()
        {
          SHUMOKU_CD = null,
          KAMOKU_CD = null,
          SAIMOKU_CD = null,
        };

        parameterPicker.ShumokuKamokuSaimokuPrm = new List<UdtShumokuKamokuSaimokuPrm>() { shumokuKamoku };

        HttpResponseMessage response;

        response = await httpClient.SendRequestAsync(this, "K0E0_MstShumokuKamokuSaimoku.svc/GetMstKamokuList", parameterPicker);

        // 取得した応答ステータスを文字列に変換
        string status = ServiceUtility.GetStatus(response);

        // As with SHUMOKU, a status text that is not a member of K0E0_GET_MST_KAMOKU_LIST makes
        // Enum.Parse throw instead of taking this branch.
        if ((K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.K0E0_GET_MST_KAMOKU_LIST)Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.K0E0_GET_MST_KAMOKU_LIST), status) ==
            K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.K0E0_GET_MST_KAMOKU_LIST.ERROR ||
            ServiceUtility.GetResponseObject<IEnumerable<UdtMstKamoku>>(response) == null)
        {
          // 取得エラー発生
          MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.EZ999_003,
                          K_ESCOMPASS_CLIENT.Resource.Display.DLG_GET_MASTER_ERROR,
                          MessageBoxButton.OK,
                          MessageBoxImage.Error);

          // 画面を閉じる
          this.Close();
          return null;
        }

        // The returned sequence becomes both the KAMOKU combo source and the list that
        // shumokuKamokuShiborikomi filters by SHUMOKU_CD.
        return ServiceUtility.GetResponseObject<IEnumerable<UdtMstKamoku>>(response);
      }
    }
}
