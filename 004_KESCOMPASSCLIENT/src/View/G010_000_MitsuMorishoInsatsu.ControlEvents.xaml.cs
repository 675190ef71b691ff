/*
 * Radio-button changes here enable, disable and check the kagamiPrt, yokoPrt, oUchiwake, uchiwake,
 * meisai and bessiMeisai checkboxes. The outcome depends on the chosen range, the mstPrintSetei
 * flag and the application's OptionCode. yokoPrt choices are pushed into a checkbox inside each
 * yokoPagePrt list item by walking its visual tree, and that work waits for the generator's
 * StatusChanged event until the item containers exist. The format button opens
 * G010_010_MitsumoriShoshiki and rebuilds the syosikiSentaku source from the settings it returns.
 * Preview, PDF, Excel and print buttons hand off to other methods of the class, and p_Exited
 * deletes the temporary directories left behind.
 */
using JalvoRia.ExcelCreator;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.Utility;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace K_ESCOMPASS_CLIENT.View
{
	/// <summary>
	/// G010_000_MitsuMorishoInsatsu.xaml の相互作用ロジック
	/// </summary>
	public partial class G010_000_MitsuMorishoInsatsu : KXamRibbonWindow
    {
        /// <summary>
        /// The blocks run in order and later ones override earlier ones: the range choice sets
        /// defaults, then the SHANAI_KANRI_CHOHYO_FLG rules apply, then the page-range controls,
        /// and last the OptionCode switch, which has the final say on kagamiPrt and yokoPrt.
        /// </summary>
        private void kobetsuHani_CheckChanged(object sender, RoutedEventArgs e)
        {
            // Whole range or page range forces every output part on and locks it, so the user
            // cannot drop parts from the printout.
            if (this.kobetsuHaniAll.IsChecked.GetValueOrDefault() || this.pageHaniSitei.IsChecked.GetValueOrDefault())
            {
                this.kagamiPrt.IsChecked = true;
                this.kagamiPrt.IsEnabled = false;
                this.yokoPrt.IsChecked = true;
                this.yokoPrt.IsEnabled = false;
                this.oUchiwake.IsChecked = true;
                this.oUchiwake.IsEnabled = false;
                this.uchiwake.IsChecked = true;
                this.uchiwake.IsEnabled = false;
                this.meisai.IsChecked = true;
                this.meisai.IsEnabled = false;
                this.bessiMeisai.IsChecked = true;
                this.bessiMeisai.IsEnabled = false;
            }
            else if (this.kobetsuHaniSitei.IsChecked.GetValueOrDefault())
            {
                // Individual range only unlocks the checkboxes and keeps whatever checked states
                // they already had.
                this.kagamiPrt.IsEnabled = true;
                this.yokoPrt.IsEnabled = true;
                this.oUchiwake.IsEnabled = true;
                this.uchiwake.IsEnabled = true;

                this.meisai.IsEnabled = true;
                this.bessiMeisai.IsEnabled = true;
            }
            // With the flag set under 営業支援, kagamiPrt is always checked and is editable only under
            // kobetsuHaniSitei; for example, kobetsuHaniAll selected leaves it checked and locked.
            if (this.mstPrintSetei.SHANAI_KANRI_CHOHYO_FLG.GetValueOrDefault() && ((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.営業支援)
            {
                this.kagamiPrt.IsChecked = true;
                if (this.kobetsuHaniSitei.IsChecked.GetValueOrDefault())
                {
                    this.kagamiPrt.IsEnabled = true;
                }
                else
                {
                    this.kagamiPrt.IsEnabled = false;
                }                
            }
            // With the flag set and any other option code, kagamiPrt and yokoPrt are both cleared
            // and locked, undoing the forced check from the first block.
            if (this.mstPrintSetei.SHANAI_KANRI_CHOHYO_FLG.GetValueOrDefault() && ((App)Application.Current).OptionCode != ClientConstant.OPT_CODE.営業支援)
            {
                this.kagamiPrt.IsChecked = false;
                this.kagamiPrt.IsEnabled = false;
                this.yokoPrt.IsChecked = false;
                this.yokoPrt.IsEnabled = false;
            }
            // prtPageSetG is usable only for page range, while the yokoPage radios stay enabled in
            // every range case; if no range radio is checked, none of these three controls is
            // touched.
            if (this.pageHaniSitei.IsChecked.GetValueOrDefault())
            {
                this.prtPageSetG.IsEnabled = true;
                this.yokoPageTrue.IsEnabled = true;
                this.yokoPageChange.IsEnabled = true;
            }
            else if (this.kobetsuHaniAll.IsChecked.GetValueOrDefault() || this.kobetsuHaniSitei.IsChecked.GetValueOrDefault())
            {
                this.prtPageSetG.IsEnabled = false;
                this.yokoPageTrue.IsEnabled = true;
                this.yokoPageChange.IsEnabled = true;
            }

            // 光ＣＸ clears and locks both kagamiPrt and yokoPrt, 光ＣＸ追補版 does this for kagamiPrt
            // only, and every other code keeps the states set above.
            switch (((App)Application.Current).OptionCode)
            {
                case ClientConstant.OPT_CODE.光ＣＸ:
                    this.kagamiPrt.IsChecked = false;
                    this.kagamiPrt.IsEnabled = false;
                    this.yokoPrt.IsChecked = false;
                    this.yokoPrt.IsEnabled = false;
                    break;
                case ClientConstant.OPT_CODE.光ＣＸ追補版:
                    this.kagamiPrt.IsChecked = false;
                    this.kagamiPrt.IsEnabled = false;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// pageChangeTxt is editable only while yokoPageChange is chosen; if neither radio is
        /// checked, its state is left as it is.
        /// </summary>
        private void yokoPage_CheckChanged(object sender, RoutedEventArgs e)
        {
            if (this.yokoPageTrue.IsChecked.GetValueOrDefault())
            {
                this.pageChangeTxt.IsEnabled = false;
            }
            else if (this.yokoPageChange.IsChecked.GetValueOrDefault())
            {
                this.pageChangeTxt.IsEnabled = true;
            }
        }

        /// <summary>
        ///  横書き総掛/通常飛び石で「ページあたりの出力数」が変わった場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void yokoPageTsuTobi_Checked(object sender, RoutedEventArgs e)
        {
            //「ページあたりの出力数」が変わったら
            if (this.isLoaded)
            {
                // Only changes made after isLoaded mark the window as changed, so radio states set
                // while loading do not count as edits.
                this.hasChanged = true;
            }
        }

        /// <summary>
        /// bolean becomes the enabled state of each item's yokoPagePrtShitei checkbox: yokoPrtAll
        /// locks and checks them all, and yokoPrtShitei unlocks them with their checks kept. If
        /// neither radio is checked, bolean stays false and every item is locked and checked.
        /// </summary>
        private void yokoPrt_CheckChanged(object sender, RoutedEventArgs e)
		{
            bool bolean = false;
			//「チェックあり」ラジオボタンであればtrue
			if (yokoPrtAll.IsChecked.GetValueOrDefault())
			{
				bolean = false;
			}
			else if (yokoPrtShitei.IsChecked.GetValueOrDefault())
			{
				bolean = true;
			}
			//ロードされていたら
			if (this.yokoPagePrt.ItemContainerGenerator.Status == System.Windows.Controls.Primitives.GeneratorStatus.ContainersGenerated)
			{
				for (int i = 0; i < this.yokoPagePrt.Items.Count; i++)
				{
                    //Selectionを変更
					this.yokoPagePrt.SelectedIndex = i;
					this.yokoPagePrt.UpdateLayout();
					this.yokoPagePrt.ScrollIntoView(this.yokoPagePrt.Items[i]);
					//対象のItemを取得
					var targetListBoxItem = (ListBoxItem)this.yokoPagePrt.ItemContainerGenerator.ContainerFromItem(this.yokoPagePrt.SelectedItem);
					//取得したItem内部から名前を取得
					var presenter = this.FindVisualChild<ContentPresenter>(targetListBoxItem);
					var targetResource = presenter.ContentTemplate;
                    // FindName on the item's template, scoped to that item's presenter, returns
                    // the named checkbox belonging to that one item.
                    var targetCheckbox = (SYMETEC_CLIENT_CUSTOM.KCheckBox)targetResource.FindName("yokoPagePrtShitei", presenter);
					//値変更
					targetCheckbox.IsEnabled = bolean;
					if (!bolean)
					{
						targetCheckbox.IsChecked = true;
					}
				}

			}
			else
			{
				//Listboxがロード終わるまで、Listboxがロード完了するStatusChangedに処理を渡す
                this.yokoPagePrt.ItemContainerGenerator.StatusChanged += yokoPagePrt_ItemContainerGenerator_StatusChanged;
			}
		}

        /// <summary>
        /// Repeats the yokoPrt_CheckChanged loop once generation has finished. It also waits for at
        /// least one item, so with an empty list the handler stays attached.
        /// </summary>
        private void yokoPagePrt_ItemContainerGenerator_StatusChanged(object sender, EventArgs e)
		{
            var generator = (ItemContainerGenerator)sender;
			//ロード完了した事を確認したら元の処理を実行する
			if (generator.Status == System.Windows.Controls.Primitives.GeneratorStatus.ContainersGenerated && this.yokoPagePrt.Items.Count > 0)
			{
                //一回したら用済みなので、元の処理を外す
                this.yokoPagePrt.ItemContainerGenerator.StatusChanged -= yokoPagePrt_ItemContainerGenerator_StatusChanged;

                //yokoPrt_CheckChangedの中の処理
                bool bolean = false;
				//「チェックあり」ラジオボタンであればtrue
				if (yokoPrtAll.IsChecked.GetValueOrDefault())
				{
					bolean = false;
				}
				else if (yokoPrtShitei.IsChecked.GetValueOrDefault())
				{
					bolean = true;
				}

				for (int i = 0; i < this.yokoPagePrt.Items.Count; i++)
				{
					//Selectionを変更
					this.yokoPagePrt.SelectedIndex = i;
					this.yokoPagePrt.UpdateLayout();
					this.yokoPagePrt.ScrollIntoView(this.yokoPagePrt.Items[i]);
					//対象のItemを取得
					var targetListBoxItem = (ListBoxItem)this.yokoPagePrt.ItemContainerGenerator.ContainerFromItem(this.yokoPagePrt.SelectedItem);
					//取得したItem内部から名前を取得
					var presenter = this.FindVisualChild<ContentPresenter>(targetListBoxItem);
					var targetResource = presenter.ContentTemplate;
					var targetCheckbox = (SYMETEC_CLIENT_CUSTOM.KCheckBox)targetResource.FindName("yokoPagePrtShitei", presenter);
					//値変更
					targetCheckbox.IsEnabled = bolean;
					if (!bolean)
					{
						targetCheckbox.IsChecked = true;
					}
					else
					{
						// Unlike the direct path, yokoPrtShitei here also presets checks: under
						// 営業支援 only the first item (i == 0) is checked, under HOYA佐東 none are, and
						// other codes keep their states.
						if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.営業支援)
						{
							if (i == 0)
							{
								targetCheckbox.IsChecked = true;
							}
							else
							{
								targetCheckbox.IsChecked = false;
							}
						}
						if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.HOYA佐東)
						{
							targetCheckbox.IsChecked = false;
						}
					}
				}

			}
		}

		/// <summary>
		/// Depth-first search that tests each child before descending into it and returns the first
		/// descendant of type T, or null when there is none.
		/// </summary>
		private T FindVisualChild<T>(DependencyObject obj) where T : DependencyObject
		{
			for (int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
			{
				DependencyObject child = VisualTreeHelper.GetChild(obj, i);
				if (child != null && child is T)
				{
					return (T)child;
				}
				else
				{
					T childOfChild = FindVisualChild<T>(child);
					if (childOfChild != null)
						return childOfChild;
				}
			}
			return null;
		}

        private void syosiki_Click(object sender, RoutedEventArgs e)
        {
            this.Keep_SentakuMitsumoriNo();

            // The dialog receives both the current settings and the _Hikaku copy, which the code
            // below uses to restore the earlier state on cancel.
            var window = new G010_010_MitsumoriShoshiki(this.ioBukenSeteiDetail, this.mitsumoriPrintSeteiData, this.mitsumoriPrintSeteiData_Hikaku);
            window.Owner = this;
            window.ShowDialog();

            // 印刷情報を積む。
            this.mitsumoriPrintSeteiData = new WsMitsumoriPrintSeteiData();

            // On OK, the returned settings become both the current settings and the _Hikaku
            // baseline; on cancel, the current settings are restored from the dialog's _Hikaku
            // copy and this window's baseline is kept.
            if (window.Result)
            {
                this.mitsumoriPrintSeteiData = CommonUtility.DeepCopy(window.misumoriPrintSeteiData);
                this.mitsumoriPrintSeteiData_Hikaku = CommonUtility.DeepCopy(window.misumoriPrintSeteiData);
            }
            else
            {
                this.mitsumoriPrintSeteiData = CommonUtility.DeepCopy(window.misumoriPrintSeteiData_Hikaku);
            }
            this.choiceShoshikiNo = null;

            // 書式選択のソース元を追加。
            UdtMstPrintSetei defaultPrintSettei = (from x in this.mitsumoriPrintSeteiData.printsetei
                                                   where x.SENTAKU_FLG.GetValueOrDefault() == true
                                                   select x).FirstOrDefault();

            // Under 営業支援 the dropdown offers only formats whose SHOSHIKI_NO is 8 or 9; every other
            // code lists all formats.
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.営業支援)
            {
                List<UdtMstPrintSetei> printsetei = new List<UdtMstPrintSetei>();

                foreach (var setei in this.mitsumoriPrintSeteiData.printsetei)
                {
                    if (setei.SHOSHIKI_NO == 8 || setei.SHOSHIKI_NO == 9)
                    {
                        printsetei.Add(setei);
                    }
                }
                this.syosikiSentaku.ItemsSource = printsetei;
            }
            else
            {
                this.syosikiSentaku.ItemsSource = this.mitsumoriPrintSeteiData.printsetei;
            }
            this.syosikiSentaku.SelectedValue = defaultPrintSettei.SHOSHIKI_NO;
        }

        /// <summary>
        /// Clears kagamiPrt and yokoPrt only when SHOSHIKI_NM contains 縦; any other format name
        /// leaves both unchanged.
        /// </summary>
        private void setKagamiYokosho_elleza()
        {
            if (this.mstPrintSetei.SHOSHIKI_NM.IndexOf("縦") < 0)
            {
                return;
            }

            this.kagamiPrt.IsChecked = false;
            this.yokoPrt.IsChecked = false;
        }
        #region PDFプレビュー
        private async void preview_Click(object sender, RoutedEventArgs e)
        {
            this.ExcelPreviewProc();
        }


        /// <summary>
        /// Runs when the preview process exits. It deletes each existing directory in
        /// tempDirectoryList, then tempDirectory and tempDirectoryKagamiYokoSho. Any exception,
        /// such as a file still in use, is swallowed, so closing the viewer never raises an error
        /// here.
        /// </summary>
        private void p_Exited(object sender, EventArgs e)
        {
            try
            {
                if (tempDirectoryList.Count > 0)
                {

                    for (int i = 0; i < tempDirectoryList.Count; i++)
                    {
                        if (tempDirectoryList[i].Exists)
                        {
                            tempDirectoryList[i].Delete(true);
                        }
                    }
                    // The list is replaced so that the next preview starts without stale entries.
                    tempDirectoryList = new List<DirectoryInfo>();
                }
                this.tempDirectory.Delete(true);
                if (this.tempDirectoryKagamiYokoSho != null)
                {
                    this.tempDirectoryKagamiYokoSho.Delete(true);
                }

            }
            catch (Exception)
            {
            }
        }
        #endregion
        #region PDF出力
        /// <summary>
        /// PDF作成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void pdf_Click(object sender, RoutedEventArgs e)
        {
            await excecPdfClick();
        }

        /// <summary>
        /// PDFの出力
        /// </summary>
        private async Task<bool> excecPdfClick()
        {
            return await this.PdfExport_Click(null, null);
        }

        #endregion
        #region Excel作成
        /// <summary>
        /// Excel作成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void excel_Click(object sender, RoutedEventArgs e)
        {
            this.ExcelExport_Click(sender, e);
        }

        #endregion
        #region 印刷
        /// <summary>
        /// 印刷
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void print_Click(object sender, RoutedEventArgs e)
        {
            this.excelPrintAsync();
        }
        #endregion

        private bool canClosing { get; set; }

        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            // Only sets the flag; the window is not closed here.
            this.canClosing = true;
        }

        #region 同時売請作成メソッド
        /// <summary>
        /// Returns the result of regist_PrtSetData unchanged.
        /// </summary>
        private async Task<bool> UpdateProc()
        {
            // The print settings are registered before any output is built from them.
            return await this.regist_PrtSetData();

        }
        #endregion

    }
}
