/*
 * Prepares the data export dialog when it is first shown. Three asynchronous loads run one after
 * another, and the first that fails shows an error box and closes the dialog with a false result.
 * After all three succeed, it builds the binding data and writes default export options into
 * DataExportInf: most are fixed values, one depends on the application's option code and two come
 * from saved user settings. It then sets up the version and print format controls and the GUI
 * state.
 */
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using System.Windows;
using Msg = K_ESCOMPASS_CLIENT.Resource.Message;
using Str = K_ESCOMPASS_CLIENT.Resource.Display;

namespace K_ESCOMPASS_CLIENT.View
{
	/// <summary>
	/// H000_010_DataExport.xaml の相互作用ロジック
	/// </summary>
	public partial class H000_010_DataExport : H000_FileExportBase
	{
		/// <summary>
		/// 初期表示
		/// </summary>
		private async void initDisplay()
		{
			var result = await setComboAsync();
			if (!result)
			{
				MessageBox.Show(Msg.EZ999_003,
				Str.DLG_LOAD_ERROR,
				MessageBoxButton.OK,
				MessageBoxImage.Error);

				// Result Not Success
				DialogResult = false;
				return;
			}

			// Runs only after the first combo load has succeeded.
			var result2 = await setComboHenkanMstVersionAsync();
			if (!result2)
			{
				MessageBox.Show(Msg.EZ999_003,
				Str.DLG_LOAD_ERROR,
				MessageBoxButton.OK,
				MessageBoxImage.Error);

				// Result Not Success
				DialogResult = false;
				return;
			}

			var result3 = await initDataAsync();
			if (!result3)
			{
				// Unlike the two load failures above, this one uses the general error title rather
				// than the load error title.
				MessageBox.Show(Msg.EZ999_003,
				Str.DLG_ERROR,
				MessageBoxButton.OK,
				MessageBoxImage.Error);

				// Result Not Success
				DialogResult = false;
				return;
			}

			setBukenNm();
			createBindingData();

			// [データ形成条件]初期化処理
			DataExportInf.ItemRange = false;      // 明細行のタイトル設定
			DataExportInf.DataOffer = false;      // データ貸与
			DataExportInf.SummaryExpressionTitle = true;      // 摘要一行記載ありを出力
			DataExportInf.OfferUnitPrice = true;  // 歩掛単価開示

			// The BH option code selects agency list 1, and every other code selects 0.
			if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.BH) // オプションコードによる切替
			{
				DataExportInf.SelectProvAgencyList = 1;
			}
			else
			{
				DataExportInf.SelectProvAgencyList = 0;
			}


			// [行編集]初期化処理
			DataExportInf.TotalRow = true;        // 合計行
			DataExportInf.TotalComment = true;    // 合計コメント
			DataExportInf.DetailRow1 = true;      // 摘要1
			DataExportInf.DetailRow2 = true;      // 摘要2
			DataExportInf.DetailComment = true;   // 明細コメント

			// [行編集]初期化処理
			DataExportInf.NameVolumeSpace = false;    // 名称・数量空行
			DataExportInf.NameVolumeNew = false;      // 名称・数量改行
			DataExportInf.NameVolumeMax = false;      // 名称・数量最小
			DataExportInf.SummarySpace = false;       // 摘要空行
			DataExportInf.SummaryNew = false;         // 摘要改行
			DataExportInf.SummaryMax = false;         // 摘要最小
			DataExportInf.RemarkSpace = false;        // 備考空行
			DataExportInf.RemarkNew = false;          // 備考改行
			DataExportInf.RemarkMax = false;          // 備考最小

			// [歩掛単価]初期化処理
			DataExportInf.CommentPGyoOutFlg = false;
			DataExportInf.ShitamitsumoriOutputFlg = false;
			// These two flags take the user's saved settings rather than a fixed default.
			DataExportInf.BuiMeishogedanOutputFlg = Settings.Default.BUI_MEISHO_GEDAN;
			DataExportInf.BcsShumokuKamokuSaimokuBuiCdOutPutFlg = Settings.Default.BCS_CD_OUTPUT;

			//[出力規制範囲選択]初期化
			setVersionComboBox();

			// [印字形式]初期化処理
			getMitsumoriInjiIshikiUchiwakeData();

			setGuiCondition();

			// The export format is set last, from gaibuSystemKbn.
			DataExportInf.SelectDataFormat = gaibuSystemKbn;    // 外部システム区分
		}
	}
}
