using JalvoRia.ExcelCreator;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.Helper;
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
        /// Runs whenever a range option changes. The blocks below run in order and later ones
        /// override earlier ones, so the option-code switch at the end always has the final say on
        /// kagamiPrt and yokoPrt.
        /// </summary>
        private void kobetsuHani_CheckChanged(object sender, RoutedEventArgs e)
        {
            // When printing everything or a page range, every section is forced on and locked,
            // because the sections can only be chosen one by one in the chosen-sections mode.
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
                // Only re-enables the sections here; their check state is left as the user last
                // set it.
                this.kagamiPrt.IsEnabled = true;
                this.yokoPrt.IsEnabled = true;
                this.oUchiwake.IsEnabled = true;
                this.uchiwake.IsEnabled = true;

                this.meisai.IsEnabled = true;
                this.bessiMeisai.IsEnabled = true;
            }
            // For internal management formats under 営業支援, the cover is always checked, but it can
            // only be unchecked again in the chosen-sections mode.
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
            // For internal management formats under any other option code, the cover and landscape
            // sections are forced off and locked, overriding the earlier blocks.
            if (this.mstPrintSetei.SHANAI_KANRI_CHOHYO_FLG.GetValueOrDefault() && ((App)Application.Current).OptionCode != ClientConstant.OPT_CODE.営業支援)
            {
                this.kagamiPrt.IsChecked = false;
                this.kagamiPrt.IsEnabled = false;
                this.yokoPrt.IsChecked = false;
                this.yokoPrt.IsEnabled = false;
            }
            // Page-range settings are editable only in page-range mode. The landscape-layout
            // choices stay available in all three range modes.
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

            // Checked last so these option codes win over every rule above. 光ＣＸ never has cover or
            // landscape output, and 光ＣＸ追補版 never has a cover.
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
        /// The page-change text box takes input only when the change layout is selected. With
        /// neither radio checked, its state is left unchanged.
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
                // Set only after loading, so the initial binding of the radio buttons is not
                // counted as a user change.
                this.hasChanged = true;
            }
        }

        /// <summary>
        /// With all-landscape selected, every per-item checkbox is checked and locked. With
        /// chosen-landscape selected, they are unlocked so the user can pick.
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
				// Each item is selected, laid out and scrolled into view first, because
				// ContainerFromItem only returns a container for an item that has been realized.
				// Skipping these steps could leave targetListBoxItem null for items that are off
				// screen.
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
                    // The checkbox lives inside the item's DataTemplate, so it must be found by
                    // name through the template and its presenter; it cannot be reached as a field
                    // of the window.
                    var targetCheckbox = (SYMETEC_CLIENT_CUSTOM.KCheckBox)targetResource.FindName("yokoPagePrtShitei", presenter);
					//値変更
					targetCheckbox.IsEnabled = bolean;
					// When the boxes are unlocked they keep their current check state in this
					// path.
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
        /// Deferred form of yokoPrt_CheckChanged, for when the list had not generated its
        /// containers yet. It waits for a state that is generated and has at least one item, then
        /// detaches itself so it runs only once.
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
					// Unlike the direct path, this path also sets the initial picks when the boxes
					// are unlocked, depending on the option code.
					if (!bolean)
					{
						targetCheckbox.IsChecked = true;
					}
					else
					{
						if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.営業支援)
						{
							// Under 営業支援, only the first item starts checked. For example, with
							// three items the first is checked and the second and third are
							// unchecked.
							if (i == 0)
							{
								targetCheckbox.IsChecked = true;
							}
							else
							{
								targetCheckbox.IsChecked = false;
							}
						}
						// Under HOYA佐東, every item starts unchecked, so the user has to pick
						// explicitly.
						if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.HOYA佐東)
						{
							targetCheckbox.IsChecked = false;
						}
					}
				}

			}
		}

		/// <summary>
		/// Depth-first search of the visual tree. It returns the first descendant of type T,
		/// checking each child before that child's own children, or null when nothing matches.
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
            // The current selection is saved before the format dialog opens, so it can be restored
            // after the dialog changes the settings.
            this.Keep_SentakuMitsumoriNo();

            var window = new G010_010_MitsumoriShoshiki(this.ioBukenSeteiDetail, this.mitsumoriPrintSeteiData, this.mitsumoriPrintSeteiData_Hikaku);
            window.Owner = this;
            window.ShowDialog();

            // 印刷情報を積む。
            this.mitsumoriPrintSeteiData = new WsMitsumoriPrintSeteiData();

            // On OK, both the working copy and the comparison copy take the dialog's result. On
            // cancel, the working copy goes back to the dialog's comparison copy. Deep copies keep
            // this window's data separate from the dialog's.
            if (window.Result)
            {
                this.mitsumoriPrintSeteiData = CommonUtility.DeepCopy(window.misumoriPrintSeteiData);
                this.mitsumoriPrintSeteiData_Hikaku = CommonUtility.DeepCopy(window.misumoriPrintSeteiData);
            }
            else
            {
                this.mitsumoriPrintSeteiData = CommonUtility.DeepCopy(window.misumoriPrintSeteiData_Hikaku);
            }
            // Clears the selected format so the default below is used.
            this.choiceShoshikiNo = null;

            // 書式選択のソース元を追加。
            UdtMstPrintSetei defaultPrintSettei = (from x in this.mitsumoriPrintSeteiData.printsetei
                                                   where x.SENTAKU_FLG.GetValueOrDefault() == true
                                                   select x).FirstOrDefault();

            // Under 営業支援, only formats 8 and 9 are offered in the format list.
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
            // Selects the format whose SENTAKU_FLG is set, which is the first match found.
            this.syosikiSentaku.SelectedValue = defaultPrintSettei.SHOSHIKI_NO;
        }

        /// <summary>
        /// Applies only to formats whose name contains 縦. For those, the cover and landscape
        /// sections start unchecked.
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
            CreateMitsumoriInfoNewCls cls = new CreateMitsumoriInfoNewCls();
            // Preview, PDF, Excel and print all go through the same builder and differ only in the
            // print kind passed.
            await cls.CreateMitsumoriInfo(printKind.プレビュー);
        }


        /// <summary>
        /// Called when the external viewer process exits, to remove the temporary folders. Any
        /// exception is swallowed, so a folder that is still locked is simply left in place.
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
                    // The list is replaced only after its folders are deleted, so folders that
                    // failed to delete are not retried on the next exit.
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
            CreateMitsumoriInfoNewCls cls = new CreateMitsumoriInfoNewCls();
            await cls.CreateMitsumoriInfo(printKind.ＰＤＦ作成);

            return true;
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
            CreateMitsumoriInfoNewCls cls = new CreateMitsumoriInfoNewCls();
            await cls.CreateMitsumoriInfo(printKind.Excel作成);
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
            CreateMitsumoriInfoNewCls cls = new CreateMitsumoriInfoNewCls();
            await cls.CreateMitsumoriInfo(printKind.印刷);
        }
        #endregion

        #region PDFおよびExcel作成メソッド（お客様部署情報)
        /// <summary>
        /// 作成処理_新様式提出用
        /// </summary>
        private async void create_upload_PDF(DirectoryInfo tmpDir, FileInfo excelFileInfo, FileInfo pdfFileInfo = null)
        {
            // The warning is shown before any work starts, because generations running side by
            // side share the same date-named temporary folders.
            KMsgBox.Message(null, "同時に{ファイル生成／ダウンロード}を行わないでください。", "サポートデスクへのお問い合わせ", KMsgBoxBtn.OK, KMsgBoxPic.Information);

            var bidCode = ((App)App.Current).loginUserInfo.BusyoGroupID;

            /* 排他チェック */
            if (new CommonSQLClient().GetSeigyo(SEIGYO_CODE.凡庸設定_部署設定) != "0")
            {

                WsTableOutputRequest WS_param = new WsTableOutputRequest();
                WS_param.usrInfo = ((App)App.Current).loginUserInfo;
                WS_param.indJouKens = ((App)App.Current).WindowInfo.D170Test.Search_IndJouKens;
                WS_param.telNo = this.bukkenInfo.TEL;
                if (((App)App.Current).WindowInfo.DmCommon.DmKokyakuUp2)
                {
                    WS_param.permissionFlg = true;
                }
                else
                {
                    WS_param.permissionFlg = false;
                }

                // 第２引数にモニタリングフラグの true を渡す。
                WS_param._trnRirekiInfo.IndJouKenCode = ((App)App.Current).WindowInfo.D170Test.IndJouKenCode;
                WS_param._trnRirekiInfo.IkkatsuJouKenCode = ((App)App.Current).WindowInfo.D170Test.IkkatsuJouKenCode;

                // The second argument, true, turns on monitoring for this exclusion check.
                var WS_result = await ((App)App.Current).TableOutPutReqServ.MonitoringExclusionProcAsync(WS_param, true);

                if (WS_result == null) return;

                if (!WS_result.isParameterValid)
                {
                    return;
                }

                if (!WS_result.CheckBid)
                {
                    K_ESCOMPASS_CLIENT_LIB.Common.KMessageBox.Msg_Dsp(WS_result.Message, "一括売上仕入帳票印刷");
                    return;
                }

                // 顧客テー　帳票反映フラグ対応
                if (!WS_result.CheckEigyoTanto)
                {
                    MessageBox.Show(WS_result.Message, "一括売上仕入帳票印刷", MessageBoxButton.OK);
                    return;
                }
            }

            DateTime base_date = DateTime.Parse(DateTime.Now.ToShortDateString()); //基準日

            #region 様式提出用印鑑画像取得
            var param = new WsBbsSearchShojiKeyData();

            param.SCREEN = ResorceScreenControl.同時印刷パネル.ToString();
            // The primary key is the customer number followed directly by the billing-destination
            // code, taken from the first search condition only.
            param.PRIMARY_KEYS = ((App)App.Current).WindowInfo.S120.Search_IndJouKens[0].KOKYAKU_NO + ((App)App.Current).WindowInfo.S120.Search_IndJouKens[0].SEIKYU_SAKI_CODE;
            param.KOKYAKU_NO = ((App)App.Current).WindowInfo.S120.Search_IndJouKens[0].KOKYAKU_NO;
            param.SEIK_SAKI_CODE = ((App)App.Current).WindowInfo.S120.Search_IndJouKens[0].SEIKYU_SAKI_CODE;
            param.SYUBETSU_CODE = C120_SeikyushoPrint.SYUBETSU_SEIKYU;
            param.DATA_KBN = C120_SeikyushoPrint.DATAKBN_BUKKEN;
            param.KENGEN_KBN = ResorceContorolWriteKengenKbn.OPERATOR.ToString();

            param.scrOpeKBN = ScreenOperation.Search;
            param.HAKKO_TIMING_KBN = "0";

            GetWebServiceClient Sv1 = new GetWebServiceClient();
            var data = await Sv1.BbsSearchShojiKeyAsync(param);

            string filePath = string.Empty;

            //保存してあるフォルダがあればデータを削除し作成しなおす。
            if (Directory.Exists(System.IO.Path.GetTempPath() + DateTime.Now.ToString("yyyyMMdd") + "ユンボファイル_様式提出用印" + @"\"))
            {
                Directory.Delete(@System.IO.Path.GetTempPath() + DateTime.Now.ToString("yyyyMMdd") + "ユンボファイル_様式提出用印" + @"\", true);
            }
            // The stamp file is written only when the server returned a work number above zero and
            // stamp data is present. Otherwise filePath stays empty and the workbook is built
            // without a stamp.
            if (data != null && data.BllCommon_IcworkNo > 0)
            {
                //データがない時は処理を飛ばす
                byte[] temp = data.STAMP_FILE_DATA;   //取得データ 

                if (temp != null)
                {
                    var tempDirectory = Directory.CreateDirectory(System.IO.Path.GetTempPath() + DateTime.Now.ToString("yyyyMMdd") + "ユンボファイル_様式提出用印");

                    //ファイル名の設定
                    filePath = System.IO.Path.GetTempPath() + DateTime.Now.ToString("yyyyMMdd") + "ユンボファイル_様式提出用印" + @"\" + data.FILENAME.ToString();


                    PathSetting ps = new PathSetting();
                    if (ps.setFileReadAccess(filePath))
                    {
                        // OpenOrCreate does not shorten an existing file. The folder is recreated
                        // just above, though, so the file starts empty.
                        System.IO.FileStream fs = new System.IO.FileStream(filePath, System.IO.FileMode.OpenOrCreate);
                        fs.Write(temp, 0, temp.Length);       //データをファイルに書き込む

                        //ファイルを閉じる
                        fs.Close();
                    }

                }

            }
            #endregion
    
            #region Excel作成

            #region Excel出力処理
            ExcelCreator.BookModel _bookModel;

            GetExcelWebServiceClient sv = new GetExcelWebServiceClient();

            var inData = ((App)App.Current).WindowInfo.A010;
            inData.Search_IndJouKens = ((App)App.Current).WindowInfo.S120.Search_IndJouKens;
            inData.StampFilePath = filePath;
            inData.SeikyushoIns = ((App)App.Current).WindowInfo.S120.SeikyushoInsatsu;

            _bookModel = await sv.SS_A_CreateExcelBookAsync(inData);

            var _shetModelColl = _bookModel.SheetCollection;

            foreach (var tmpText in _bookModel.TempGrapDirctTextList)
            {
                #region 画像の配置
                // Fixed position corrections for two graphic IDs. For example, for 15-24 the box
                // moves 5 right and 7 down, and its bottom edge moves up by 3.
                if (tmpText.G_Id == "5-47")
                {
                    tmpText.LT.X += 5;
                }
                if (tmpText.G_Id == "15-24")
                {
                    tmpText.LT.X += 5;
                    tmpText.LT.Y += 7;
                    tmpText.RB.Y -= 3;
               }
                #endregion

                // テキストの追加
                this.SheetAdd(_shetModelColl, tmpText);
            }
             
            // 要注意枠
            foreach (var box in _bookModel.DrawingThisBoxList)
            {
                // 要注意枠の描画
                _shetModelColl.AddShape(box);
            }



            #endregion

            double work1, work2;
            int i = 0;
            if (!Directory.Exists(System.IO.Path.GetTempPath() + DateTime.Now.ToString("yyyyMMdd") + "ユンボファイル_お客様部署情報Excel用サブフォルダ"))
            {
                Directory.CreateDirectory(System.IO.Path.GetTempPath() + DateTime.Now.ToString("yyyyMMdd") + "ユンボファイル_お客様部署情報Excel用サブフォルダ");
            }

            var saveDirectory = new DirectoryInfo(Path.GetTempPath() + DateTime.Now.ToString("yyyyMMdd") + "ユンボファイル_お客様部署情報Excel用サブフォルダ");

            //Excel出力フォルダ生成
            if (!Directory.Exists(System.IO.Path.GetTempPath() + DateTime.Now.ToString("yyyyMMdd") + "ユンボファイルExcel出力"))
            {
                Directory.CreateDirectory(System.IO.Path.GetTempPath() + DateTime.Now.ToString("yyyyMMdd") + "ユンボファイルExcel出力");
            }


            // The counter starts at 0, so this folder ends in 0 and the unit-price folder created
            // later ends in 1.
            saveDirectory = saveDirectory.CreateSubdirectory("請求印刷用サブフォルダ" + i.ToString());
            i++;

            //ファイル名に利用不可な文字を除去する
            var billingNoName = this.ChangeToUsableName(((App)App.Current).WindowInfo.S120.SeikyushoInsatsu.BasicInfo.SEIKYUSHO_NO);
            var seikyuSakiName = this.ChangeToUsableName(((App)App.Current).WindowInfo.S120.SeikyushoInsatsu.BasicInfo.SEIK_SAKI_NM ?? "");

            //工事区分によってExcelファイル２行目の名称を変える
            if (((App)App.Current).WindowInfo.S120.SeikyushoInsatsu.BasicInfo.KOUJI_KBN == "2:工事")
            {
                    this.excelDownSub(_shetModelColl, "通常工事一式");
            }
            else
            {
                this.excelDownSub(_shetModelColl, ((App)App.Current).WindowInfo.S120.SeikyushoInsatsu.BasicInfo.TANNI_NM);
            }

            //ファイルはtmpフォルダにコピー
            excelFileInfo = new FileInfo(System.IO.Path.GetTempPath() + DateTime.Now.ToString("yyyyMMdd") + "ユンボファイルExcel出力" + @"\" + "見積請求書　　（　" + workBID_NM + "　　" + (this.workSEIKYAKU_NO) + "通　）" + billingNoName + "" + seikyuSakiName + ".xlsx");

            Fileexists(excelFileInfo.FullName, excelFileInfo, _shetModelColl, saveDirectory, 1);

            //字数要件に該当した場合
            //帳票名の末尾１文字を「－−」にし、Execl出力る
            if (work7 == 1)
            {
                if (excelFileInfo.Exists == true)
                {
                    var srcExcelFileInfo = excelFileInfo;

                    excelFileInfo = new FileInfo(System.IO.Path.GetDirectoryName(excelFileInfo.FullName) + @"\" + workBID_NM + "－−.xlsx");

                    srcExcelFileInfo.CopyTo(excelFileInfo.FullName);

                }


                if (inData.MitsumoriPrintParam.IsContainedMitsumoriInbeiTuma == false)
                {
                    ((App)App.Current).WindowInfo.S120.SeikyushoInsatsu.MitsumoriInbeiTuma = null;
                }
            }

            //封筒ラベル枚数が入力されていた場合
            if ((excelFileInfo.Exists == true) && (((App)App.Current).WindowInfo.S120.FubanCount <= 97))
            {

                if (workFUBAN > 0 && SeikyushoInsatsu.InFubanLabel)
                {
                    if (fubaChk.IsChecked == true)
                    {
                        if (window7data.CreateFubanLabel(workSeikyuSaki, Convert.ToInt32(workFUBAN), szippLeft) != 0)
                        {
                        }

                        //ファイルの存在チェック
                        Fileexists(excelFileInfo.FullName, excelFileInfo, _shetModelColl, saveDirectory, 3);

                        //字数制限外ツマミ表紙クリア１
                        work7 = 3;

                        // タブレット専用に変更
                        var preV_saveDirectory = this.getTabletSubDir();

                        workRes = Convert.ToString(window7data.ExtractPagesExecl(excelFileInfo.FullName, preV_saveDirectory.FullName, work7, SEIKYUSHO_KIND));
                    }
                }
            }
            else
            {
                if (fubaChk.IsChecked == true)
                {
                    KMsgBox.Message(null, "封筒ラベル枚数が入力されていない為、封筒ラベル作成に失敗しました。", "封筒ラベル", KMsgBoxBtn.OK, KMsgBoxPic.Error);
                }
            }

            //PDF変換を行う場合
            if (isPdf == true)
            {
                // The temporary folder is replaced by a new one named to the millisecond, so files
                // from earlier steps are not mixed into the PDF.
                tmpDir.Delete(true);
                tmpDir = new DirectoryInfo(System.IO.Path.GetTempPath() + DateTime.Now.ToString("yyyyMMddhhmmssfff")); ;
                tmpDir.Create();

                //追加金額入力フォルダ生成
                if (!Directory.Exists(System.IO.Path.GetTempPath() + DateTime.Now.ToString("yyyyMMdd") + "ユンボファイル_追加金額入力フォーム"))
                {
                    Directory.CreateDirectory(System.IO.Path.GetTempPath() + DateTime.Now.ToString("yyyyMMdd") + "ユンボファイル_追加金額入力フォーム");
                }


                var tanka_saveDirectory = tempDirectory.CreateSubdirectory("単価見積依頼書Excel用サブフォルダ" + i.ToString());
                i++;
                foreach (var s in _shetModelColl)
                {
                    work2 = window7data.SeikyushoIns.BBS_COMMON_IcworkNo;
                    if (work2 != 0)
                    {
                        if (window7data.SeikyushoIns.InKyoukaiTanka)
                        {
                            if (s.Name == "Main単価見積依頼書")
                            {
                                s.Visible = true;
                            }

                        }

                    }

                }

                string name = ((App)App.Current).WindowInfo.S120.SeikyushoInsatsu.BasicInfo.SEIKYUSHO_NO;

                // With workChkTenpu3 checked, attachments are skipped and work1 is 0, so the xlsx
                // is always written. Otherwise the xlsx is written only when CreateAppendContent
                // returns 0.
                work1 = workChkTenpu3.IsChecked == true ? 0 : window7data.CreateAppendContent(_shetModelColl, name);
                if (work1 == 0)
                {
                    fileMake_xlsx(tmpDir, name + "_" + workSeikyuSaki, _shetModelColl);
                }

                //追加金額入力フォルダ削除
                if (Directory.Exists(System.IO.Path.GetTempPath() + DateTime.Now.ToString("yyyyMMdd") + "ユンボファイル_お客様部署情報Excel用サブフォルダ" + "_" + Convert.ToString(workSeikyuSaki)))
                {
                    Directory.Delete(@System.IO.Path.GetTempPath() + DateTime.Now.ToString("yyyyMMdd") + "ユンボファイル_お客様部署情報Excel用サブフォルダ" + "_" + Convert.ToString(workSeikyuSaki), true);
                }

                {

                    var pageNoMeandelResult = xlsxFileSaebetu(work7, pdfFilePath, (List<xlsxFilenames>)lis_xlsxFilenames, pdfFileInfo);

                    //印刷EXCEL出力用
                    if (SeikyushoInsatsu != null)
                    {

                        var shoshikityoka = new Shoshiki_model_010();

                        var sqlerr = false;
                        while (true)
                        {
                            var res = new Shoshiki_Client_010().GetSeikyuShojikiPrintSettei(((App)App.Current).WindowInfo.S120.SeikyushoInsatsu.BasicInfo.BID_CODE, ref sqlerr);

                            if (res == null || sqlerr == true)
                            {
                                break; //処理未実行
                            }
                        }

                        // 適格請求書
                        if (((App)App.Current).WindowInfo.S120.TekikakuSeikyushoFlg == "1")
                        {
                            WsCreateSeikyuRequest wsData = new WsCreateSeikyuRequest();
                            wsData.usrInfo = ((App)App.Current).loginUserInfo;
                            wsData.SeikyushoInsatsu = ((App)App.Current).WindowInfo.S120.SeikyushoInsatsu;
                            wsData.Mode = 7;
                            wsData.dataKbn = 1;
                            wsData.daibunFlg = false;
                            wsData.defPriorDays = ((App)App.Current).WindowInfo.DefaultPriorDays;
                            wsData.FubanCount = ((App)App.Current).WindowInfo.S120.FubanCount;
                            // 画面入力
                            wsData.LogInputItemList = new List<DealingsEditLogInputItem_WP>();
                            wsData.LogInputItemList = ((App)App.Current).WindowInfo.S120.LogInputItemList;
                            //
                            GetWebServiceClient Sv5 = new GetWebServiceClient();
                            WsCreateSeikyuResult result = await Sv5.RsCreateSeikyuAsyncS120(wsData);

                            var wksqlerr3 = false;
                            while (true)
                            {
                                if (ShojikiPrintCommonCls.SaveSeikyushoListWp(((App)App.Current).WindowInfo.S120.SeikyushoInsatsu) == true)
                                {
                                    wksqlerr3 = false;
                                    break; // 処理完了
                                }
                                else
                                {
                                    wksqlerr3 = true;
                                    break; //処理未実行
                                }
                            }
                            if (wksqlerr3 == true)
                            {
                                return;
                            }

                        }
                        else
                        {

                            WsCreateSeikyuRequest wsData = new WsCreateSeikyuRequest();
                            wsData.usrInfo = ((App)App.Current).loginUserInfo;
                            wsData.SeikyushoInsatsu = ((App)App.Current).WindowInfo.S120.SeikyushoInsatsu;
                            wsData.Mode = 7;
                            wsData.dataKbn = 1;
                            wsData.daibunFlg = false;
                            wsData.defPriorDays = ((App)App.Current).WindowInfo.DefaultPriorDays;
                            wsData.FubanCount = ((App)App.Current).WindowInfo.S120.FubanCount;
                            // 画面入力
                            wsData.LogInputItemList = new List<DealingsEditLogInputItem_WP>();
                            wsData.LogInputItemList = ((App)App.Current).WindowInfo.S120.LogInputItemList;
                            //

                            GetWebServiceClient Sv5 = new GetWebServiceClient();
                            WsCreateSeikyuResult result = await Sv5.RsCreateSeikyuAsyncS120(wsData);

                            var wksqlerr3 = false;
                            while (true)
                            {
                                if (ShojikiPrintCommonCls.SaveSeikyushoListWp(((App)App.Current).WindowInfo.S120.SeikyushoInsatsu) == true)
                                {
                                    wksqlerr3 = false;
                                    break; // 処理完了
                                }
                                else
                                {
                                    wksqlerr3 = true;
                                    break; //処理未実行
                                }
                            }
                            if (wksqlerr3 == true)
                            {
                                return;
                            }
                        }
                    }
                }

                // Set only after the billing data has been saved, because both failure paths above
                // return before this line.
                ChkPrtFlg = 1;

                {

                    if (isPdfPrint == true)
                    {
                        DirectoryInfo preV_saveDirectory = this.getTabletSubDir();

                        int workCntExecl = 0;
                        foreach (DirectoryInfo d in preV_saveDirectory.GetDirectories())
                        {
                            // Each subfolder name must parse as a number, or int.Parse throws. The
                            // last folder listed wins, and the count stays 0 when there are no
                            // subfolders.
                            workCntExecl = int.Parse(d.Name, System.Globalization.NumberStyles.Number);
                        }

                        FileInfo preV_excelFileInfo = new FileInfo(preV_saveDirectory.FullName + @"\" + "請求印刷用サブフォルダ" + workCntExecl.ToString() + @"\" + excelFileInfo.Name);

                        //出力ファイルのバックアップ
                        excelFileInfo.CopyTo(preV_excelFileInfo.FullName, true);

                        //プレビューさせるフォルダ作成。作った中にファイルを生成
                        DirectoryInfo preV_saveDirectorytmp = preV_saveDirectory.CreateSubdirectory("請求印刷用サブフォルダ" + workCntExecl.ToString());

                        foreach (var s in _shetModelColl)
                        {
                            work2 = window7data.SeikyushoIns.BLL_COMMON_IcworkNo;

                            if (work2 != 0)
                            {
                                if (work7 != 3)
                                {
                                    if (window7data.SeikyushoIns.InInbeiTuma)
                                    {
                                        if (s.Name.IndexOf("inbei_tuma") >= 0)
                                        {
                                            s.Visible = true;
                                        }

                                    }

                                }

                            }
                        }

                        //非表示の値抜く

                        ConvertExcelToPdf(preV_excelFileInfo, _shetModelColl, p_preview_Exited, tmpDir);
                        //プレビューさせるフォルダにPDFを生成
                        {
                            fileMake_pdf(preV_saveDirectorytmp, CommonMitsumori.PDF_PRINT_FILENAME, _shetModelColl);
                        }
                    }

                    // Finalizing is skipped after labels were made (work7 is 3). Otherwise the
                    // frame-style finalize is used only when the cover option is on and the 窓内めくり
                    // setting is not "1".
                    if (!(work7 == 3))
                    {
                        if (!(inData.SeikyushoIns.InInbeiTuma) || CommonMitsumori.GetSeigyo(((App)App.Current).loginUserInfo.BusyoGroupID, SEIGYO_CODE.S120_インナーベースを窓内めくり表紙と返却書に変更v2) == "1")
                        {

                            window7data.FinalizeModel(_shetModelColl);

                        }
                        else
                        {
                            window7data.WakuChouFinalizeModel(_shetModelColl);
                        }
                    }

                }
            }
            #endregion
        }
        #endregion

        private bool canClosing { get; set; }

        /// <summary>
        /// Only sets the flag. Closing itself depends on where canClosing is read.
        /// </summary>
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            this.canClosing = true;
        }

        #region 同時売請作成メソッド
        private async Task<bool> UpdateProc()
        {
            CreateSeikyushoUInfoNewCls cls = new CreateSeikyushoUInfoNewCls();
            // Builds the simultaneous sales and billing output as an Excel file; the second
            // argument is false. The method always returns true once the build finishes.
            await cls.CreateSeikyushoUInfo(printKind.Excel作成 ,false);


            return true;

        }
        #endregion

    }
}
