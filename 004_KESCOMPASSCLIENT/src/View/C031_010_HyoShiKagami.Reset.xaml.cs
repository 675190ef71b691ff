/*
 * Runs the window's asynchronous startup sequence. It raises the loading flag and loads combo
 * items, the mirror and horizontal IO data and the print settings. When a project record is
 * present it also loads name combos, construction price amounts and calculation settings, and
 * takes the exclusive check. It then binds the results to the controls and adjusts the layout for
 * the option code. Each required load reports failure as false or null, which shows an error
 * dialog and closes the window; the price amounts and the property info are not checked that way.
 * The ioProjectBukenInf field selects project mode or the mode without a project, and
 * App.Current.OptionCode adds layout work, mostly for teldalix, which swaps standard fields for
 * _OPCD6 copies and locks many of them.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

using IG_CLIENT_CUSTOM;

using BRATEFEN.Utility;

using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Utility;

using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.Utility;

using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_CLIENT.Utility;
using System.Data.SqlTypes;



namespace K_ESCOMPASS_CLIENT.View
{
	/// <summary>
	/// C031_010_HyoShiKagami.xaml の相互作用ロジック
	/// </summary>
	public partial class C031_010_HyoShiKagami : KXamRibbonWindow
	{
		#region ロジック
		#region reset
		/// <summary>
		/// 起動時の初期化
		/// </summary>
		public async Task reset()
		{
			// Raised for the whole startup and cleared only by the last statement, so each early
			// return below leaves it set while the window closes.
			this.IsLoadingFlg = true;

			//オプションコードが3の場合は画面表示状態を設定する
			if (App.Current.OptionCode == ClientConstant.OPT_CODE.ralvimex)
			{
				// Runs before any data is loaded, so the ralvimex display state is applied even
				// when a later load fails and the window closes.
				this.setDispState_JALVOTRO();
			}

			//起動時点で物件番号を取得しているかのチェック
			if (ioProjectBukenInf != null)
			{
				// A project record that exists but carries no number is treated as a load error; a
				// null ioProjectBukenInf skips this check and the window runs without a project.
				long? id_no = ioProjectBukenInf.BUKEN_NO;

				if (id_no == null)
				{
					MessageBox.Show(this, K_ESCOMPASS_CLIENT.Resource.Message.EZ999_003, K_ESCOMPASS_CLIENT.Resource.Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
					// Close is followed by return, so no later load is awaited for a window that
					// is closing.
					this.Close();
					return;
				}
			}

			//請負書コンボボックス項目の作成
			bool ukeoishoResult = await setUkeoishoComboAsync();
			// Combo items come first; if they fail, neither the IO data nor the print settings are
			// requested.
			if (ukeoishoResult == false)
			{
				MessageBox.Show(this, K_ESCOMPASS_CLIENT.Resource.Message.EZ999_003, K_ESCOMPASS_CLIENT.Resource.Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
				this.Close();
				return;
			}

			//見積鏡・見積鏡_横書IOファイルデータ
			bool kagamiResult = await getKagamiYokoInfoAsync();
			// Reached only after the combo load succeeded; a false result here stops before the
			// print settings are read.
			if (kagamiResult == false)
			{
				MessageBox.Show(this, K_ESCOMPASS_CLIENT.Resource.Message.EZ999_003, K_ESCOMPASS_CLIENT.Resource.Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
				this.Close();
				return;
			}

			//見積書印刷設定データ
			bool mitsumoriPrintResult = await getMitsumoriPrintSeteiData();
			// Last load that applies in both modes; the project-only steps follow.
			if(mitsumoriPrintResult == false)
			{
				MessageBox.Show(this, K_ESCOMPASS_CLIENT.Resource.Message.EZ999_003, K_ESCOMPASS_CLIENT.Resource.Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
				this.Close();
				return;
			}

			// Project-only steps: without a project record the name combos, price amounts,
			// calculation settings and the exclusive check are skipped, and ioBukenSetei is not
			// assigned here.
			if (ioProjectBukenInf != null)
			{
				//汎用名称コンボボックス項目の作成
				bool hanyoNameResult = await setHanyoNameComboAsync();
				// Name combos are loaded only for a project, and their failure is fatal like the
				// shared loads above.
				if (hanyoNameResult == false)
				{
					MessageBox.Show(this, K_ESCOMPASS_CLIENT.Resource.Message.EZ999_003, K_ESCOMPASS_CLIENT.Resource.Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
					this.Close();
					return;
				}

				//工事価格(型金額)
				IEnumerable<UdtKagamiKingakuRet> kingakuRet = await getKojiKakakuAsync();
				// Unlike the other loads, a null price result does not close the window: it shows
				// its own message and startup goes on.
				if (kingakuRet == null)
				{
					MessageBox.Show(this, K_ESCOMPASS_CLIENT.Resource.Message.EC031_001, K_ESCOMPASS_CLIENT.Resource.Display.DLG_KAGAMI_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
					// An empty array instead of null lets later code enumerate kagamiKingakuRet
					// without a null check.
					this.kagamiKingakuRet = new UdtKagamiKingakuRet[0];
				}
				else
				{
					this.kagamiKingakuRet = kingakuRet;
				}

				//見積計算設定
				UdtIOBukenSetei bukenSetei = await getBukenSeteiAsync();
				// Missing calculation settings are fatal; the message inserts the property caption
				// from CaptionChangeUtility, and the window closes before ioBukenSetei is
				// assigned.
				if (bukenSetei == null)
				{
					MessageBox.Show(this, string.Format(K_ESCOMPASS_CLIENT.Resource.Message.EC000_002, CaptionChangeUtility.PJ_BUKEN_txt_Buken), K_ESCOMPASS_CLIENT.Resource.Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
					this.Close();
					return;
				}
				// Assigned only after the null check, so this path never sets ioBukenSetei to
				// null.
				this.ioBukenSetei = bukenSetei;
			}

			//物件情報
			this.bukenInf = await getBukenInfAsync(this.ioProjectBukenInf);

			//オプションコードが3の場合は消費税の入力有無を設定する
			if (App.Current.OptionCode == ClientConstant.OPT_CODE.ralvimex)
			{
				// Exactly one of the two radio buttons is checked; a false flag, or any value
				// other than true, selects shohizeinashi.
				if (this.mstKagami.SHOHIZEI_TENYURYOKU_FLG == true)
				{
					this.shohizeiari.IsChecked = true;
				}
				else
				{
					this.shohizeinashi.IsChecked = true;
				}
			}

			// Both copies of the mirror form use mstKagami as their binding source, so both bind
			// to the same object.
			this.kagami.DataContext = this.mstKagami;
			this.kagami_priroza.DataContext = this.mstKagami;
			// The title grid lists the mstYoko rows directly.
			this.yokoshoTitle.ItemsSource = this.mstYoko;

			//消費税率
			if (this.ioBukenSetei != null)
			{
				if (this.ioBukenSetei.SHOHIZEI_RT.HasValue)
				{
					// The stored rate is scaled to a percent and formatted with "#", which shows
					// no decimals: 0.1 becomes "10", and a rate of 0 gives empty text. The
					// HasValue check above ensures .Value does not throw.
					this.writeShohiZeiRitsu.Text = (this.ioBukenSetei.SHOHIZEI_RT * 100).Value.ToString("#");
					// The _priroza copy gets the same text, so both layouts show one rate.
					this.writeShohiZeiRitsu_priroza.Text = (this.ioBukenSetei.SHOHIZEI_RT * 100).Value.ToString("#");
				}
			}

			// Runs after the bindings and tax text are set, and before the exclusive check can
			// disable controls.
			this.setDispState();

			if (ioProjectBukenInf != null)
			{
				// 物件排他チェック
				bool stHaitaResult = await SetHaitaAsync(ioProjectBukenInf.BUKEN_NO);
				// A false result from the exclusive check keeps the window open in reference mode,
				// with editing turned off and the OK button hidden.
				if (stHaitaResult == false)
				{
					//参照モードの場合は部分的に入力不可に設定
					this.kagami.IsEnabled = false;                 // 見積鏡
					// Row adding is turned off and both grid sections are locked, in addition to
					// disabling the whole kagami form.
					this.yokoshoTitle.CanUserAddRows = false;      // スプレッド初期状態
					this.yokoshoTitle.Locked = true;               // スプレッド(タイトル)
					this.yokoshoHonbun.Locked = true;              // スプレッド(本文)
					// Hidden rather than collapsed, so the button keeps its layout space.
					this.ok.Visibility = Visibility.Hidden;

					// 排他情報ウィンドウ呼び出し
					Z010_010_HaitaInfo child = new Z010_010_HaitaInfo(this.usingList);
					// Owner plus CenterOwner centers the info dialog over this window; ShowDialog
					// blocks until the dialog closes, and the option-code layout below still runs
					// afterward.
					child.Owner = this;
					child.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
					child.ShowDialog();
				}
			}

			//オプションコードが6の場合は画面レイアウトを変更する
			if (App.Current.OptionCode == ClientConstant.OPT_CODE.teldalix)
			{
				// 注記/「※がついている項目は必須入力項目です」に切り替える
				this.chuigaki_OPCD6.Visibility = Visibility.Visible;
				// This hard-coded text replaces whatever content the label had before.
				this.chuigaki_OPCD6.Content = "※がついている項目は必須入力項目です";
				//見積依頼者
				this.srcSakuseishaBtn.Visibility = Visibility.Visible;
				//物件ではない場合
				if (ioProjectBukenInf == null)
				{
					//非活性
					this.srcSakuseishaBtn.IsEnabled = false;
					// Without a project record both the search and approval request buttons are
					// disabled; they are still made visible regardless of mode.
					this.mitShoninIraiBtn_POCD6.IsEnabled = false;
				}
				//コンテンツ名を変更する
				this.srcSakuseishaBtn.Content = "検索";

				//活性化する
				this.mitShoninIraiBtn_POCD6.Visibility = Visibility.Visible;
				//コンテンツ名を変更する
				this.mitShoninIraiBtn_POCD6.Content = "見積承認依頼";

				// In the swaps below, each standard field is hidden and its _OPCD6 counterpart is
				// shown. Both _priroza copies of each field stay hidden.
				this.writeTeishutsuSaki1.Visibility = Visibility.Hidden;
				// kojiGaiyo2 through kojiGaiyo6 and koki1 through koki3 are hidden here; of these,
				// only kojiGaiyo2 and kojiGaiyo3 get _OPCD6 replacements shown further down.
				this.kojiGaiyo2.Visibility = Visibility.Hidden;
				this.kojiGaiyo3.Visibility = Visibility.Hidden;
				this.kojiGaiyo4.Visibility = Visibility.Hidden;
				this.kojiGaiyo5.Visibility = Visibility.Hidden;
				this.kojiGaiyo6.Visibility = Visibility.Hidden;
				this.koki1.Visibility = Visibility.Hidden;
				this.koki2.Visibility = Visibility.Hidden;
				this.koki3.Visibility = Visibility.Hidden;
				this.motoTeiKbn.Visibility = Visibility.Hidden;
				this.writeKagamiTitle.Visibility = Visibility.Hidden;
				this.writeKagamiTitle_OPCD6.Visibility = Visibility.Visible; //見積鏡_OPCD6TextBox
				this.writeTeishutsuHizuke.Visibility = Visibility.Hidden;
				this.writeTeishutsuHizuke_OPCD6.Visibility = Visibility.Visible;
				this.writeTeishutsuHizuke_priroza.Visibility = Visibility.Hidden;
				this.writeTeishutsuHizuke_OPCD6_priroza.Visibility = Visibility.Hidden;
				this.writeTeishutsuSakiDono.Visibility = Visibility.Hidden;
				this.writeTeishutsuSakiDono_OPDE6.Visibility = Visibility.Visible;
				this.writeTeishutsuSakiDono_priroza.Visibility = Visibility.Hidden;
				this.writeTeishutsuSakiDono_OPDE6_priroza.Visibility = Visibility.Hidden;
				this.writeYukoKikanName.Visibility = Visibility.Hidden;
				this.writeYukoKikanName_OPCD6.Visibility = Visibility.Visible;
				this.writeYukoKikanName_priroza.Visibility = Visibility.Hidden;
				this.writeYukoKikanName_OPCD6_priroza.Visibility = Visibility.Hidden;
				this.kojiName1.Visibility = Visibility.Hidden;
				this.kojiName1_OPCD6.Visibility = Visibility.Visible;
				this.kojiName1_priroza.Visibility = Visibility.Hidden;
				this.kojiName1_OPCD6_priroza.Visibility = Visibility.Hidden;
				this.kojiName3.Visibility = Visibility.Hidden;
				this.kojiName3_OPCD6.Visibility = Visibility.Visible;
				this.kojiName3_priroza.Visibility = Visibility.Hidden;
				this.kojiName3_OPCD6_priroza.Visibility = Visibility.Hidden;
				this.shiharaiJoken1.Visibility = Visibility.Hidden;
				this.shiharaiJoken1_OPCD6.Visibility = Visibility.Visible;
				this.shiharaiJoken1_priroza.Visibility = Visibility.Hidden;
				this.shiharaiJoken1_OPCD6_priroza.Visibility = Visibility.Hidden;
				this.kojiGaiyo2_OPCD6.Visibility = Visibility.Visible;
				this.kojiGaiyo2_OPCD6_priroza.Visibility = Visibility.Hidden;
				this.kojiGaiyo3_OPCD6.Visibility = Visibility.Visible;
				this.kojiGaiyo3_OPCD6_priroza.Visibility = Visibility.Hidden;
				this.koki4.Visibility = Visibility.Hidden;
				this.koki4_OPCD6.Visibility = Visibility.Visible;
				this.koki4_priroza.Visibility = Visibility.Hidden;
				this.koki4_OPCD6_priroza.Visibility = Visibility.Hidden;
				this.keiyaku1.Visibility = Visibility.Hidden;
				this.keiyaku1_OPCD6.Visibility = Visibility.Visible;
				this.keiyaku1_priroza.Visibility = Visibility.Hidden;
				this.keiyaku1_OPCD6_priroza.Visibility = Visibility.Hidden;
				this.keiyaku2.Visibility = Visibility.Hidden;
				this.keiyaku2_OPCD6.Visibility = Visibility.Visible;
				this.keiyaku2_priroza.Visibility = Visibility.Hidden;
				this.keiyaku2_OPCD6_priroza.Visibility = Visibility.Hidden;
				this.keiyaku3.Visibility = Visibility.Hidden;
				this.keiyaku3_OPCD6.Visibility = Visibility.Visible;
				this.keiyaku3_priroza.Visibility = Visibility.Hidden;
				this.keiyaku3_OPCD6_priroza.Visibility = Visibility.Hidden;
				this.keiyaku4.Visibility = Visibility.Hidden;
				this.keiyaku4_OPCD6.Visibility = Visibility.Visible;
				this.keiyaku4_priroza.Visibility = Visibility.Hidden;
				this.keiyaku4_OPCD6_priroza.Visibility = Visibility.Hidden;
				this.mitsumoriJoken4.Visibility = Visibility.Hidden;
				this.mitsumoriJoken4_OPCD6.Visibility = Visibility.Visible;
				this.mitsumoriJoken4_priroza.Visibility = Visibility.Hidden;
				this.mitsumoriJoken4_OPCD6_priroza.Visibility = Visibility.Hidden;
				this.mitsumoriJoken6.Visibility = Visibility.Hidden;
				this.mitsumoriJoken6_OPCD6.Visibility = Visibility.Visible;
				this.mitsumoriJoken6_priroza.Visibility = Visibility.Hidden;
				this.mitsumoriJoken6_OPCD6_priroza.Visibility = Visibility.Hidden;
				this.mitsumoriJoken8.Visibility = Visibility.Hidden;
				this.mitsumoriJoken8_OPCD6.Visibility = Visibility.Visible;
				this.mitsumoriJoken8_priroza.Visibility = Visibility.Hidden;
				this.mitsumoriJoken8_OPCD6_priroza.Visibility = Visibility.Hidden;
				this.mitsumoriJoken8.Visibility = Visibility.Hidden;
				this.mitsumoriJoken8_OPCD6.Visibility = Visibility.Visible;
				this.mitsumoriJoken8_priroza.Visibility = Visibility.Hidden;
				this.mitsumoriJoken8_OPCD6_priroza.Visibility = Visibility.Hidden;
				this.mitsumoriJoken10.Visibility = Visibility.Hidden;
				this.mitsumoriJoken10_OPCD6.Visibility = Visibility.Visible;
				this.mitsumoriJoken10_priroza.Visibility = Visibility.Hidden;
				this.mitsumoriJoken10_OPCD6_priroza.Visibility = Visibility.Hidden;
				this.ukeoiSha1.Visibility = Visibility.Hidden;
				this.ukeoiSha1_OPCD6.Visibility = Visibility.Visible;
				this.ukeoiSha1_priroza.Visibility = Visibility.Hidden;
				this.ukeoiSha1_OPCD6_priroza.Visibility = Visibility.Hidden;


				//背景色
				Brush brushGray = new SolidColorBrush(Colors.LightGray);
				// A default SolidColorBrush with Opacity 0 paints nothing, so controls given it
				// appear without a background of their own; this one instance is shared by every
				// locked control below.
				Brush brushSyohizeiClear = new SolidColorBrush();
				brushSyohizeiClear.Opacity = 0;

				//消費税コントロール含め非表示にする
				this.shohiZeiRitsu.Content = "税区分";
				// The tax rate box keeps its text but can no longer be edited and loses its
				// background; the compute and clear buttons are hidden in both layouts.
				this.writeShohiZeiRitsu.IsEnabled = false;
				this.writeShohiZeiRitsu_priroza.IsEnabled = false;
				this.writeShohiZeiRitsu.Background = brushSyohizeiClear;
				this.writeShohiZeiRitsu_priroza.Background = brushSyohizeiClear;
				this.zeiKeisan.Visibility = Visibility.Hidden;
				this.zeiClear.Visibility = Visibility.Hidden;
				this.zeiKeisan_priroza.Visibility = Visibility.Hidden;
				this.zeiClear_priroza.Visibility = Visibility.Hidden;

				// OPTION6差込用見積鏡
				this.shohiZeiRitsu_priroza.Content = "税区分";
				this.writeShohiZeiRitsu.IsEnabled = false;
				this.writeShohiZeiRitsu_priroza.IsEnabled = false;
				this.writeShohiZeiRitsu.Background = brushSyohizeiClear;
				this.writeShohiZeiRitsu_priroza.Background = brushSyohizeiClear;
				this.zeiKeisan.Visibility = Visibility.Hidden;
				this.zeiClear.Visibility = Visibility.Hidden;
				this.zeiKeisan_priroza.Visibility = Visibility.Hidden;
				this.zeiClear_priroza.Visibility = Visibility.Hidden;

				//物件ではない場合
				if (ioProjectBukenInf == null)
				{
					// Outside project mode the ukeoiSha4 field is also locked in both layouts.
					this.ukeoiSha4.Background = brushSyohizeiClear;
					this.ukeoiSha4.IsEnabled = false;
					this.ukeoiSha4_priroza.Background = brushSyohizeiClear;
					this.ukeoiSha4_priroza.IsEnabled = false;
				}

				//提出年月日
				this.teishutsuDate_OPCD6.Visibility = Visibility.Visible;
				//有効期間
				this.writeYukoKikanName.Background = brushSyohizeiClear;
				// In each pair below, a field and its _priroza copy are locked together with the
				// clear background so both layouts stay consistent.
				this.writeYukoKikanName.IsEnabled = false;
				this.writeYukoKikanName_priroza.Background = brushSyohizeiClear;
				this.writeYukoKikanName_priroza.IsEnabled = false;
				//打合件名
				this.kojiName1.Background = brushSyohizeiClear;
				this.kojiName1.IsEnabled = false;
				this.kojiName1_priroza.Background = brushSyohizeiClear;
				this.kojiName1_priroza.IsEnabled = false;
				//支払条件　支払回数
				this.kojiName3.Background = brushSyohizeiClear;
				this.kojiName3.IsEnabled = false;
				this.kojiName3_priroza.Background = brushSyohizeiClear;
				this.kojiName3_priroza.IsEnabled = false;
				//御見積金額
				this.kojiGaiyo1.Background = brushSyohizeiClear;
				this.kojiGaiyo1.IsEnabled = false;
				this.kojiGaiyo1_priroza.Background = brushSyohizeiClear;
				this.kojiGaiyo1_priroza.IsEnabled = false;
				//支払条件　請求締日
				this.kojiGaiyo3_OPCD6.Background = brushSyohizeiClear;
				this.kojiGaiyo3_OPCD6.IsEnabled = false;
				this.kojiGaiyo3_OPCD6_priroza.Background = brushSyohizeiClear;
				this.kojiGaiyo3_OPCD6_priroza.IsEnabled = false;
				//支払条件　納入先
				this.koki4.Background = brushSyohizeiClear;
				this.koki4.IsEnabled = false;
				this.koki4_priroza.Background = brushSyohizeiClear;
				this.koki4_priroza.IsEnabled = false;
				//納入先課所
				this.keiyaku1.Background = brushSyohizeiClear;
				this.keiyaku1.IsEnabled = false;
				this.keiyaku1_priroza.Background = brushSyohizeiClear;
				this.keiyaku1_priroza.IsEnabled = false;
				//納入先の場所
				this.keiyaku4.Background = brushSyohizeiClear;
				this.keiyaku4.IsEnabled = false;
				this.keiyaku4_priroza.Background = brushSyohizeiClear;
				this.keiyaku4_priroza.IsEnabled = false;
				//御見積金額　宛先
				this.ukeoiSha1.Background = brushSyohizeiClear;
				this.ukeoiSha1.IsEnabled = false;
				this.ukeoiSha1_priroza.Background = brushSyohizeiClear;
				this.ukeoiSha1_priroza.IsEnabled = false;
				//備考特記　支払条件 
				this.shiharaiJoken1.Background = brushSyohizeiClear;
				this.shiharaiJoken1.IsEnabled = false;
				this.shiharaiJoken1_priroza.Background = brushSyohizeiClear;
				this.shiharaiJoken1_priroza.IsEnabled = false;
				//見積条項２
				this.mitsumoriJoken4.Background = brushSyohizeiClear;
				this.mitsumoriJoken4.IsEnabled = false;
				this.mitsumoriJoken4_priroza.Background = brushSyohizeiClear;
				this.mitsumoriJoken4_priroza.IsEnabled = false;
				//見積条項３
				this.mitsumoriJoken6.Background = brushSyohizeiClear;
				this.mitsumoriJoken6.IsEnabled = false;
				this.mitsumoriJoken6_priroza.Background = brushSyohizeiClear;
				this.mitsumoriJoken6_priroza.IsEnabled = false;
				//見積条項５
				this.mitsumoriJoken8.Background = brushSyohizeiClear;
				this.mitsumoriJoken8.IsEnabled = false;
				this.mitsumoriJoken8_priroza.Background = brushSyohizeiClear;
				this.mitsumoriJoken8_priroza.IsEnabled = false;
				//見積条項６
				this.mitsumoriJoken10.Background = brushSyohizeiClear;
				this.mitsumoriJoken10.IsEnabled = false;
				this.mitsumoriJoken10_priroza.Background = brushSyohizeiClear;
				this.mitsumoriJoken10_priroza.IsEnabled = false;


				//見積書番号を非表示
				this.mitsumoriNo.Visibility = Visibility.Hidden;
				this.writeMitsumoriNo.Visibility = Visibility.Hidden;
				//見積書番号を表示
				this.mitsumoriNo_OPCD6.Visibility = Visibility.Visible;
				//見積書番号を表示
				this.notWriteMitsumoriNo_OPCD6.Visibility = Visibility.Visible;
				// The _OPCD6 number fields are display only: they are made visible, then disabled
				// with the clear brush.
				this.notWriteMitsumoriNo_OPCD6.Background = brushSyohizeiClear;
				this.notWriteMitsumoriNo_OPCD6.IsEnabled = false;
				//枝番表示
				this.writeEdaban_OPCD6.Visibility = Visibility.Visible;
				// The branch number starts locked; the workflow lock setting at the end can open
				// it for input again.
				this.writeEdaban_OPCD6.Background = brushSyohizeiClear;
				this.writeEdaban_OPCD6.IsEnabled = false;

				//見積書番号を非表示
				this.mitsumoriNo_priroza.Visibility = Visibility.Hidden;
				this.writeMitsumoriNo_priroza.Visibility = Visibility.Hidden;
				//見積書番号を表示
				this.mitsumoriNo_OPCD6_priroza.Visibility = Visibility.Visible;
				//見積書番号を表示
				this.notWriteMitsumoriNo_OPCD6_priroza.Visibility = Visibility.Visible;
				// The same number and branch fields are set up for the _priroza layout, matching
				// the standard one.
				this.notWriteMitsumoriNo_OPCD6_priroza.Background = brushSyohizeiClear;
				this.notWriteMitsumoriNo_OPCD6_priroza.IsEnabled = false;
				//枝番表示
				this.writeEdaban_OPCD6_priroza.Visibility = Visibility.Visible;
				this.writeEdaban_OPCD6_priroza.Background = brushSyohizeiClear;
				this.writeEdaban_OPCD6_priroza.IsEnabled = false;

				//支払条件
				//支払条件２
				this.shiharaiJoken2.Visibility = Visibility.Hidden;
				//支払条件３
				this.shiharaiJoken3.Visibility = Visibility.Hidden;
				//備考特記(枠外上側)
				//見積条項１
				this.mitsumoriJoken1.Visibility = Visibility.Hidden;
				//見積条項２
				this.mitsumoriJoken2.Visibility = Visibility.Hidden;
				//見積条項３
				this.mitsumoriJoken3.Visibility = Visibility.Hidden;

				//備考特記(枠外下側)
				//備考
				this.biko.Visibility = Visibility.Visible;
				//備考
				this.biko_jigyo.Visibility = Visibility.Visible;
				// biko is simply shown, while biko_jigyo is shown but locked; biko_jigyoMakeText
				// fills its text once both layouts are set up.
				this.biko_jigyo.Background = brushSyohizeiClear;
				this.biko_jigyo.IsEnabled = false;

				//支払条件２
				this.shiharaiJoken2_priroza.Visibility = Visibility.Hidden;
				//支払条件３
				this.shiharaiJoken3_priroza.Visibility = Visibility.Hidden;
				//備考特記(枠外上側)
				//見積条項１
				this.mitsumoriJoken1_priroza.Visibility = Visibility.Hidden;
				//見積条項２
				this.mitsumoriJoken2_priroza.Visibility = Visibility.Hidden;
				//見積条項３
				this.mitsumoriJoken3_priroza.Visibility = Visibility.Hidden;

				//備考特記(枠外下側)
				//備考
				this.biko_priroza.Visibility = Visibility.Visible;
				//備考
				this.biko_jigyo_priroza.Visibility = Visibility.Visible;
				this.biko_jigyo_priroza.Background = brushSyohizeiClear;
				this.biko_jigyo_priroza.IsEnabled = false;

				// Called only after biko_jigyo and biko_jigyo_priroza have been made visible and
				// locked.
				this.biko_jigyoMakeText();

				//コンボボックスの表示
				//有効期間
				this.yukoKikanCombo.Visibility = System.Windows.Visibility.Visible;
				//確度
				this.kakudoCombo.Visibility = System.Windows.Visibility.Visible;
				//見積用途区分
				this.mitsumoriYotoKbnCombo.Visibility = System.Windows.Visibility.Visible;
				//工事種別
				this.kojiShubetsuCombo.Visibility = System.Windows.Visibility.Visible;
				//受注区分
				this.jutyuKbnCombo.Visibility = System.Windows.Visibility.Visible;

				//表紙印字部
				this.writeKagamiTitle.Background = brushSyohizeiClear; //表紙印字部
				// The cover print area, the lower submission line, the honorific and clause 9 are
				// locked in the standard layout, even though the title and honorific were hidden
				// earlier in favor of their _OPCD6 copies.
				this.writeKagamiTitle.IsEnabled = false; //表紙印字部
				this.writeTeishutsuSaki2.Background = brushSyohizeiClear; //提出先（下段）
				this.writeTeishutsuSaki2.IsEnabled = false; //提出先（下段）
				this.writeTeishutsuSakiDono.Background = brushSyohizeiClear; //提出先（敬称）
				this.writeTeishutsuSakiDono.IsEnabled = false; //提出先（敬称）
				this.mitsumoriJoken9.Background = brushSyohizeiClear; //見積条項９
				this.mitsumoriJoken9.IsEnabled = false; //見積条項９
				
				//参照モード用の入力不可設定
				this.changeModeRef_OPCD6(brushSyohizeiClear);

				//ワークフローロックモードの場合
				if (K_ESCOMPASS_CLIENT.Properties.Settings.Default.WF_LOCK_MODE_OPCD6)
				{ 
					//見積承認依頼ボタン非表示
					this.mitShoninIraiBtn_POCD6.Visibility = Visibility.Hidden;

					//背景色（白）
					Brush brushColorChange = new SolidColorBrush(Colors.White);

					//枝番を入力可能にする
					this.writeEdaban_OPCD6.IsEnabled = true;
					// Runs after changeModeRef_OPCD6, so in workflow lock mode the branch number
					// ends up editable with a white background, whatever that call set; the
					// approval request button is hidden in this mode.
					this.writeEdaban_OPCD6.IsReadOnly = false;
					this.writeEdaban_OPCD6.Background = brushColorChange;
				}
			}
			// Reached only when every required load succeeded and, in project mode, after any
			// exclusive-check dialog has closed.
			this.IsLoadingFlg = false;
		}
		#endregion
		#endregion
	}
}
