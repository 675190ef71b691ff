/*
 * Handles a double-click on a list item by asking a Yes/No/Cancel question and then leaving the
 * screen. On Yes, print settings are saved through updateProc, whose first argument follows the
 * dialog's checkbox, and the window closes if that succeeds. On No, it closes at once. The shared
 * canClosing field carries the update result into the final step, which reloads the settings and
 * restores the flagged format.
 */
using System;
using System.Data;
using System.Linq;
using System.Net.Http.Headers;
using System.Runtime.Serialization.Json;
using System.Windows;
using System.Windows.Controls;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB.Constant;

using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using Infragistics.Windows.Controls;
using K_ESCOMPASS_CLIENT.Model;



namespace K_ESCOMPASS_CLIENT.View
{
	/// <summary>
	/// G010_010_MitsumoriShoshiki.xaml の相互作用ロジック
	/// </summary>
	public partial class G010_010_MitsumoriShoshiki : KXamRibbonWindow
	{
		private async void ListBoxItem_MouseDoubleClick(object sender, RoutedEventArgs e)
		{
			canClosing = false;

			// Stays true for every option except KBL; it is passed to the checkbox dialog's
			// constructor.
			bool isErrorState = true;

			ClientConstant.OPT_CODE optCode = ((App)Application.Current).OptionCode;
			if (optCode == ClientConstant.OPT_CODE.KBL)//KBLオプションの場合、設定情報がない場合も制御する。
			{
				isErrorState = false;
			}

			//Z080_010_CheckMessageBoxを利用するとMessageBox側で選択されたボタン(_dialogResult)をコールバックできないので、
			//MessageBoxを利用する

			Z080_010_CheckMessageBox messageBox =
				new Z080_010_CheckMessageBox(this, Message.QG010_101, isErrorState, Display.TXT_IKATSU_SETTING,
												MessageBoxButton.YesNoCancel, MessageBoxImage.Question);

			MessageBoxResult _dialogResult;
			// For KBL a plain MessageBox is shown instead, but messageBox is still built because
			// its CheckResult chooses between the two Yes branches below.
			ClientConstant.OPT_CODE optCode2 = ((App)Application.Current).OptionCode;
			if (optCode2 == ClientConstant.OPT_CODE.KBL)
			{
				_dialogResult = MessageBox.Show(this, Message.QG010_101, string.Empty, MessageBoxButton.YesNoCancel, MessageBoxImage.Question);
			}
			else
			{
				// 印刷設定情報を一括指定しているとき
				_dialogResult = messageBox.checkShowDialog();
			}

			// Cleared again after the dialog, so only a successful updateProc below can set it to
			// true.
			canClosing = false;
			if (messageBox.CheckResult && _dialogResult == MessageBoxResult.Yes)
			{
				// 「一括指定を保持して帳票選択画面に戻る」

				e.Handled = true;

				// 帳票印刷設定情報更新
				var _result = await updateProc(true, false);
				// 応答OKなら画面を閉じる
				this.canClosing = _result;
				// If the update fails, the window stays open and execution falls through to the
				// check below with canClosing false.
				if (canClosing)
				{
					this.Close();
					return;
				}
			}
			else if (!messageBox.CheckResult && _dialogResult == MessageBoxResult.Yes)
			{
				// 「印刷設定情報を元に戻して戻る」

				e.Handled = true;

				// 帳票印刷設定情報更新
				var _result = await updateProc(false, false);
				// 応答OKなら画面を閉じる
				this.canClosing = _result;
				if (canClosing)
				{
					this.Close();
					return;
				}
			}
			else if (_dialogResult == MessageBoxResult.No)
			{
				// 「帳票選択画面に戻る」

				this.Close();
				return;
			}

			if (canClosing)
			{
				// 帳票設定画面表示
				var result = await getPrintSeteiData(true);
				if (result)
				{
					// 印刷設定の書式をリセット
					choiceShoshikiNo = null;
					// Takes the SHOSHIKI_NO of the first entry whose SENTAKU_FLG is true, or the
					// default value when no entry is flagged.
					var resetIndex =
						misumoriPrintSeteiData.printsetei
						.Where(x => x.SENTAKU_FLG == true)
						.Select(x => x.SHOSHIKI_NO)
						.FirstOrDefault();

					// 印刷設定する前の書式をセット

					choiceShosikiSettei(resetIndex);

					// Result is set to true only on this path, after getPrintSeteiData(true) has
					// succeeded.
					Result = true;
					this.Close();
				}
			}
		}
	}
}
