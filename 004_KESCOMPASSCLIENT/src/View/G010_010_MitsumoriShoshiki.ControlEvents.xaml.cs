/*
 * Event handlers for the estimate print-format window turn control actions into changes on the
 * print-settings object `mstPrintSetei` and on the view-model collections behind its grids and
 * lists. Date-style changes rewrite the header date text in the new style, and image buttons load
 * or clear header and footer pictures. Footer-mode choices and the linked-date choice reconfigure
 * their dependent controls. Edits in the breakdown-symbol grid recompute each level's start
 * character through `setKaishimoji`. Remarks rows are reordered by drag and drop: mouse down
 * records `dragItem` and `dragStartPos`, mouse move starts the drag, and drop renumbers
 * `hyojijunNo` and rebinds the list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Editors;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT.Resource;
using SYMETEC_CLIENT_CUSTOM;
using BRATEFEN;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using BRATEFEN.Utility;
using KCOM = SYMETEC_CLIENT_CUSTOM;
using IGCUST = IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Utility;
using Microsoft.Win32;
using System.IO.Compression;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 見積書書式設定画面クラス
    /// </summary>

    public partial class G010_010_MitsumoriShoshiki : IGCUST.KXamRibbonWindow
    {
        #region コントロールイベント

        /// <summary>
        /// カレント日付欄使用プルダウン変更処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dateSet_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // An empty RemovedItems means there was no previous style to parse from, so the stored
            // header date text is left as it is.
            if (e.RemovedItems == null || e.RemovedItems.Count <= 0)
            {
                return;
            }

            //システムから日付を取得
            DateTime setDate = DateTime.Now;
            // Both values default to now, so when the stored text does not parse in the old style,
            // the new style shows the current date.
            DateTime baseDate = DateTime.Now;

            // The previous selection tells which format `HEADER_HIZUKE_NM` is in now, so that
            // format is used to parse it back into a DateTime.
            switch ((e.RemovedItems[0] as UdtHanyoNameRet).HANYO_MEISHO_KBN)
            {
                case (int)DateSetKbnStatic.NengoDate:
                    // A ja-JP culture with JapaneseCalendar lets TryParse read era-based text,
                    // matching the "ggyy年MM月dd日" output written by the era style below.
                    CultureInfo cJapanese = new CultureInfo("ja-JP", true);
                    cJapanese.DateTimeFormat.Calendar = new JapaneseCalendar();
                    // With the Japanese calendar, the year in the text counts within the era named
                    // in the text, not from the Gregorian epoch.
                    if (DateTime.TryParse(mstPrintSetei.HEADER_HIZUKE_NM, cJapanese, DateTimeStyles.AssumeLocal, out   baseDate))
                    {
                        setDate = baseDate;
                    }
                    break;
                case (int)DateSetKbnStatic.Seireki:
                    // The exact pattern means text in another layout, such as slash-separated,
                    // fails here and leaves setDate at now.
                    if (DateTime.TryParseExact(
                        mstPrintSetei.HEADER_HIZUKE_NM,
                        "yyyy年MM月dd日",
                        System.Globalization.DateTimeFormatInfo.InvariantInfo,
                        System.Globalization.DateTimeStyles.None,
                        out   baseDate))
                    {
                        setDate = baseDate;
                    }

                    break;
                case (int)DateSetKbnStatic.SlashSeireki:
                    // The invariant culture keeps "/" as a literal separator, whatever the
                    // machine's date separator is.
                    if (DateTime.TryParseExact(
                        mstPrintSetei.HEADER_HIZUKE_NM,
                        "yyyy/MM/dd",
                        System.Globalization.DateTimeFormatInfo.InvariantInfo,
                        System.Globalization.DateTimeStyles.None,
                        out   baseDate))
                    {
                        setDate = baseDate;
                    }

                    break;
            }

            //現在表示している書式の場合、再度書式照会を行う
            switch ((e.AddedItems[0] as UdtHanyoNameRet).HANYO_MEISHO_KBN)
            {
                // The new selection decides the output format, so text parsed from one style is
                // written back in the other. For example, a stored "yyyy/MM/dd" value becomes
                // "yyyy年MM月dd日" when switching from the slash style to the kanji Western style.
                case (int)DateSetKbnStatic.NengoDate:
                    CultureInfo cJapanese = new CultureInfo("ja-JP", true);
                    cJapanese.DateTimeFormat.Calendar = new JapaneseCalendar();
                    // "gg" writes the era name and "yy" the year within that era, both taken from
                    // the Japanese calendar on cJapanese.
                    mstPrintSetei.HEADER_HIZUKE_NM = setDate.ToString("ggyy年MM月dd日", cJapanese);
                    break;
                case (int)DateSetKbnStatic.Seireki:
                    mstPrintSetei.HEADER_HIZUKE_NM = setDate.ToString("yyyy年MM月dd日");
                    break;
                case (int)DateSetKbnStatic.SlashSeireki:
                    mstPrintSetei.HEADER_HIZUKE_NM = setDate.ToString("yyyy/MM/dd");
                    break;
            }
        }

        #region ロゴ・フッタ画像変更処理

        /// <summary>
        /// イメージファイル選択
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ImageSelect_Click(object sender, RoutedEventArgs e)
        {
            // One handler serves both the header-logo and footer-image select buttons; the clicked
            // button's Name decides which target is updated.
            OpenFileDialog ofd = new OpenFileDialog();

            // Filter entries come in description|pattern pairs; the combined picture entry and the
            // catch-all entry come after the single-format ones.
            string pictFilter = "ビットマップ ファイル(*.bmp)|*.bmp|" +
            "JPEG(*.JPG;*.JPEG;*.JPE;*.JFIF)|*.JPG;*.JPEG;*.JPE;*.JFIF|" +
            "GIF(*.GIF)|*.GIF|" +
            "TIFF(*.TIF;*.TIFF)|*.TIF;*.TIFF|" +
            "PNG(*.PNG)|*.PNG|" +
            "ICO(*.ICO)|*.ICO|" +
            "すべてのピクチャ ファイル|*.bmp;*.JPG;*.JPEG;*.JPE;*.JFIF;*.GIF;*.TIF;*.TIFF;*.PNG;*.ICO|" +
            "すべてのファイル|*.*";

            ofd.Filter = pictFilter;

            // ShowDialog returns a nullable bool, so comparing with false treats only an explicit
            // cancel as "no file chosen".
            if (ofd.ShowDialog() == false)
            {
                return;
            }

            try
            {
                // The whole file is read into memory, so the same bytes can feed both the preview
                // image and the value stored in the settings.
                byte[] fData = null;
                string file = ofd.FileName;
                using (var fs = System.IO.File.OpenRead(file))
                {
                    using (var br = new BinaryReader(fs))
                    {
                        // The cast to int limits files to int.MaxValue bytes.
                        fData = br.ReadBytes((int)fs.Length);
                    }
                }
                // The image is decoded from a copy in memory rather than from the file, so the
                // file handle is released before decoding.
                using (System.IO.Stream memStream = new System.IO.MemoryStream(fData))
                {
                    memStream.Seek(0, SeekOrigin.Begin);

                    //キャッシュオプションを指定して、BitmapImageを作ると
                    //読み取り終わった時点で、ファイルを閉じてくれる
                    BitmapImage bi = new BitmapImage();
                    bi.BeginInit();
                    // OnLoad decodes the whole image during EndInit, so the bitmap keeps no link
                    // to the memory stream once the using block disposes it.
                    bi.CacheOption = BitmapCacheOption.OnLoad;
                    bi.StreamSource = memStream;

                    bi.EndInit();
                    // Freezing makes the bitmap read-only and usable across threads once it is
                    // assigned as an Image source.
                    bi.Freeze();

                    KCOM.KButton clickSender = e.Source as KCOM.KButton;

                    if (clickSender.Name == "headImageSelect")
                    {
                        this.headImage.Source = bi;
                        mstPrintSetei.HEADER_IMAGE_BIN = fData;
                        // A null position ratio means no position was set before; 1.0 is written
                        // so a newly loaded image has a value, while an existing ratio is kept.
                        if (mstPrintSetei.HEADER_IMAGE_POS_RT == null)//値なしだったら、
                            mstPrintSetei.HEADER_IMAGE_POS_RT = 1.0M;//初期条件を上書き
                    }
                    else if (clickSender.Name == "footImageSelect")
                    {
                        this.footImage.Source = bi;
                        // The footer image follows the same rules as the header one: preview, raw
                        // bytes into the settings, and a default position of 1.0 only when none is
                        // set.
                        mstPrintSetei.UCHI_FOOTER_GAZO_BINARY = fData;
                        if (mstPrintSetei.UCHI_FOOTER_GAZO_ICHI == null)
                            mstPrintSetei.UCHI_FOOTER_GAZO_ICHI = 1.0M;
                    }
                }
            }
            catch (IOException)
            {
                // Only read failures reach this message box.
                MessageBox.Show(Message.EG010_101, string.Empty,
                    MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// イメージファイル削除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ImageKaijyo_Click(object sender, RoutedEventArgs e)
        {
            // Clearing drops both the preview and the stored bytes, but keeps the position value
            // that was already set.
            KCOM.KButton clickSender = e.Source as KCOM.KButton;

            if (clickSender.Name == "headImageKaijyo")
            {
                this.headImage.Source = null;
                mstPrintSetei.HEADER_IMAGE_BIN = null;
            }
            else if (clickSender.Name == "footImageKaijyo")
            {
                this.footImage.Source = null;
                mstPrintSetei.UCHI_FOOTER_GAZO_BINARY = null;
            }
        }

        #endregion

        #region 細目フッタ関係

        /// <summary>
        /// フッタペインプルダウン変更処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void footerCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Each footer-mode combo (left, middle, right) drives the matching detail combo,
            // chosen here by the sender's Name.
            KCOM.KComboBox currentCombo = null;
            KCOM.KComboBox inkCmb = e.Source as KCOM.KComboBox;
            switch (inkCmb.Name)
            {
                case "leftFooter":
                    currentCombo = this.leftShosaiFooter;
                    break;
                case "midFooter":
                    currentCombo = this.midShosaiFooter;
                    break;
                case "rightFooter":
                    currentCombo = this.rightShosaiFooter;
                    break;
            }

            // The selected item's HANYO_MEISHO_KBN decides what the detail combo offers and
            // whether the user may type into it.
            UdtHanyoNameRet inkItm = (UdtHanyoNameRet)inkCmb.SelectedItem;

            switch (inkItm.HANYO_MEISHO_KBN)
            {
                // A null code leaves the detail combo as it was.
                case null:
                    break;
                case (int)FooterModeStatic.HanyoPlane:
                    // Fixed-choice mode: read-only combo filled from the general-name list with
                    // code 2600.
                    currentCombo.IsEditable = false;
                    var fListP = HanyoNameUtility.GetHanyoNameList(this.udtHanyoNameRet, 2600);
                    // Setting ItemsSource to null before the new list makes the combo rebind, even
                    // when the new list is equal to the old one.
                    currentCombo.ItemsSource = null;
                    currentCombo.ItemsSource = fListP;
                    break;
                case (int)FooterModeStatic.HanyoMeisho:
                    // Editable mode: the list with code 2610 gets an empty UdtHanyoNameRet
                    // appended, giving a blank choice at the end besides the listed names.
                    currentCombo.IsEditable = true;
                    var fListL = HanyoNameUtility.GetHanyoNameList(this.udtHanyoNameRet, 2610);
                    List<UdtHanyoNameRet> makeEditLine = fListL.ToList();
                    makeEditLine.Add(new UdtHanyoNameRet());
                    fListL = makeEditLine;
                    currentCombo.ItemsSource = null;
                    currentCombo.ItemsSource = fListL;
                    break;
                case (int)FooterModeStatic.JigyoName:
                    // With no items, the combo works as a free-text box, pre-filled with the
                    // current text of syameiTxt.
                    currentCombo.IsEditable = true;
                    currentCombo.ItemsSource = null;
                    string sm = this.syameiTxt.Text;
                    currentCombo.Text = sm;
                    break;
                default:
                    // Any other mode gives an empty, editable combo for free input.
                    currentCombo.IsEditable = true;
                    currentCombo.ItemsSource = null;
                    break;
            }
        }
        #endregion

        /// <summary>
        /// 連動カレント日付変更時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rendoSelect_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A null selection, such as while the list is being rebound, changes nothing.
            if (rendoSelect.SelectedItem == null)
            {
                return;
            }

            UdtHanyoNameRet inkRendo = (UdtHanyoNameRet)rendoSelect.SelectedItem;

            switch (inkRendo.HANYO_MEISHO_KBN)
            {
                // The reference-count box and unit selector are editable only for the Setteien
                // choice; every other choice disables both.
                case (int)RendoSetKbnStatic.Setteien:
                    this.kijunSuTxt.IsEnabled = true;
                    this.tani.IsEnabled = true;
                    break;

                default:
                    this.kijunSuTxt.IsEnabled = false;
                    this.tani.IsEnabled = false;
                    break;
            }
        }

        #region 内訳記号

        /// <summary>
        /// 内訳記号表示印字OnがCheckされた時に行変更を有効にする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uchiwakeKigo_CheckChange(object sender, RoutedEventArgs e)
        {
            // The breakdown-symbol grid is editable only when uchiwakeKigoSetPrtOn is checked.
            // Checking either of the other two options makes it read-only again, so the grid's
            // state follows whichever radio button was changed last.
            if (this.uchiwakeKigoSetPrtOn.IsChecked == true)
            {
                this.uchiwakeKigoSp.IsEnabled = true;
            }
            if (this.uchiwakeKigoPrtOn.IsChecked == true || this.uchiwakeKigoPrtOff.IsChecked == true)
            {
                this.uchiwakeKigoSp.IsEnabled = false;
            }
        }



        /// <summary>
        /// 記号開始文字タイトル変更処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uchiwakeKigoSp_CellEditEnding(object sender, GrapeCity.Windows.SpreadGrid.SpreadCellEditEndingEventArgs e)
        {
            // inkCol is read so the active cell's inherited type can be checked; only combo-box
            // cells attached a handler.
            int inkRow = this.uchiwakeKigoSp.ActiveRowIndex;
            int inkCol = this.uchiwakeKigoSp.ActiveColumnIndex;

            if (this.uchiwakeKigoSp[inkRow, inkCol].InheritedCellType is GrapeCity.Windows.SpreadGrid.ComboBoxCellType)
            {
                ComboBoxEditElement swtTargetCmb = this.uchiwakeKigoSp.EditElement as ComboBoxEditElement;
                if (swtTargetCmb == null)
                    return;
                // Detaches the handler that EditElementShowing attached, so each combo edit
                // session has exactly one subscription.
                swtTargetCmb.SelectionChanged -= new SelectionChangedEventHandler(ComboEdit_SelectionChanged);
            }
        }

        /// <summary>
        /// 記号開始文字編集開始時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uchiwakeKigoSp_EditElementShowing(object sender, GrapeCity.Windows.SpreadGrid.EditElementShowingEventArgs e)
        {
            // Paired with CellEditEnding: the combo editor's SelectionChanged is hooked while the
            // editor is shown and unhooked when editing ends.
            int inkRow = this.uchiwakeKigoSp.ActiveRowIndex;
            int inkCol = this.uchiwakeKigoSp.ActiveColumnIndex;

            if (this.uchiwakeKigoSp[inkRow, inkCol].InheritedCellType is GrapeCity.Windows.SpreadGrid.ComboBoxCellType)
            {
                // EditElement can be null or a non-combo editor, so the cast is checked before
                // subscribing.
                ComboBoxEditElement swtTargetCmb = this.uchiwakeKigoSp.EditElement as ComboBoxEditElement;
                if (swtTargetCmb == null)
                    return;
                swtTargetCmb.SelectionChanged += new SelectionChangedEventHandler(ComboEdit_SelectionChanged);
            }
        }

        /// <summary>
        /// 記号開始文字タイトルセル移動時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uchiwakeKigoSp_CellEnter(object sender, SpreadCellEnterEventArgs e)
        {
            // On each move to a row, the start character is recomputed from that row's symbol type
            // (column 1) and start position (column 2).
            int inkRow = this.uchiwakeKigoSp.ActiveRowIndex;
            int inkCol = this.uchiwakeKigoSp.ActiveColumnIndex;

            // An empty grid has no row to read, so nothing is computed.
            if (this.uchiwakeKigoSp.Rows.Count < 1)
            {
                return;
            }

            string key = null;
            // Column 1 holds the symbol-type value, and column 2's display text holds the start
            // position as a number string; null cells pass null, and setKaishimoji treats that as
            // "no start character".
            if (this.uchiwakeKigoSp[inkRow, 1].Value != null)
            {
                key = this.uchiwakeKigoSp[inkRow, 1].Value.ToString();
            }

            string kakko = null;
            if (this.uchiwakeKigoSp[inkRow, 2].Text != null)
            {
                kakko = this.uchiwakeKigoSp[inkRow, 2].Text.ToString();
            }

            setKaishimoji(inkRow, key, kakko);
        }

        /// <summary>
        /// 記号開始文字欄数変更時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uchiwakeKigoSp_CellEditEnded(object sender, SpreadCellEditEndedEventArgs e)
        {
            int inkRow = this.uchiwakeKigoSp.ActiveRowIndex;
            int inkCol = this.uchiwakeKigoSp.ActiveColumnIndex;

            // Only edits to the start-position column (index 2) trigger recomputation; symbol-type
            // changes are caught through CellEnter.
            if (inkCol != 2)
            {
                return;
            }

            if (this.uchiwakeKigoSp[inkRow, inkCol].InheritedCellType is GrapeCity.Windows.SpreadGrid.TextCellType)
            {
                // Unlike CellEnter, a missing symbol type or position here skips the update, so
                // the level's existing start character stays as it was.
                if (this.uchiwakeKigoSp[inkRow, 1].Value == null)
                {
                    return;
                }

                string key = this.uchiwakeKigoSp[inkRow, 1].Value.ToString();

                if (this.uchiwakeKigoSp[inkRow, 2].Text == null)
                {
                    return;
                }

                string kakko = this.uchiwakeKigoSp[inkRow, 2].Text.ToString();
                setKaishimoji(inkRow, key, kakko);
            }
        }

        /// <summary>
        /// 記号開始文字更新処理
        /// </summary>
        /// <param name="actRow"></param>
        /// <param name="kigoKbn_pram"></param>
        /// <param name="kaisiIchi_pram"></param>
        private void setKaishimoji(int actRow, string kigoKbn_pram, string kaisiIchi_pram)
        {
            // Column 0 of the row holds the hierarchy level number as text; int.Parse throws if
            // that text is not numeric.
            int lvl = int.Parse(this.uchiwakeKigoSp[actRow, 0].Text.ToString());
            // Entries of the list built from mitsumoriKaisoInf that match the row's level have
            // their kaishimoji set or cleared below.
            List<VmMitsumoriKaisoInf> holder = this.mitsumoriKaisoInf.ToList();
            for (int i = 0; i < holder.Count; i++)
            {
                if (holder[i].kaisoLevelNo == lvl)
                {
                    // The value is cleared first, so every early return below leaves this level
                    // with no start character.
                    holder[i].kaishimoji = null;

                    // Each check below stops the whole method on a missing or non-numeric symbol
                    // type or position, so any later entry at the same level is not visited.
                    if (kigoKbn_pram == null || kigoKbn_pram == string.Empty)
                    {
                        return;
                    }

                    int kigoKbn_int = 0;
                    if (!int.TryParse(kigoKbn_pram, out kigoKbn_int))
                    {
                        return;
                    }

                    if (kaisiIchi_pram == null || kaisiIchi_pram == string.Empty)
                    {
                        return;
                    }

                    int kaisiIchi_int = 0;
                    if (!int.TryParse(kaisiIchi_pram, out kaisiIchi_int))
                    {
                        return;
                    }

                    // Positions below 1 are rejected; the user's position counts from 1.
                    if (kaisiIchi_int < 1 || kaisiIchi_int > int.MaxValue)
                    {
                        return;
                    }

                    // The symbol list is looked up by symbol type and zero-based display number.
                    // For example, type 2 with position "3" selects the entry where
                    // UCHIWAKE_KIGO_KBN is 2 and UCHIWAKE_KIGO_DISP_NO is 2.
                    string[] parseBuf = (from uchiwake in this.misumoriPrintSeteiData.kigoInfo
                                         where uchiwake.UCHIWAKE_KIGO_KBN == kigoKbn_int
                                         && uchiwake.UCHIWAKE_KIGO_DISP_NO == kaisiIchi_int - 1
                                         select uchiwake.UCHIWAKE_KIGO_NM).ToArray();
                    // No matching symbol leaves kaishimoji null.
                    if (parseBuf.Count() == 0)
                    {
                        return;
                    }

                    // If several symbols match, the first in kigoInfo order is used.
                    holder[i].kaishimoji = parseBuf.FirstOrDefault();
                }
            }
        }

        #endregion

        #region 備考印字設定欄

        /// <summary>
        /// クリアボタン処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void clearBtn_Click(object sender, RoutedEventArgs e)
        {
            // Resets every remarks row to "do not print" by finding each row's container and
            // checking the Off radio button in its data template.
            for (int i = 0; i < this.bikoSetsubi.Items.Count; i++)
            {
                // The row's container is needed because the radio buttons exist only inside the
                // generated item template, not on the bound data.
                ListBoxItem mkListBoxItem = (ListBoxItem)this.bikoSetsubi.ItemContainerGenerator.ContainerFromItem(this.bikoSetsubi.Items[i]);

                // FindVisualChild returns the ContentPresenter that hosts the row's DataTemplate,
                // and FindName needs it to locate named template parts.
                ContentPresenter lc_contentPresenter_GetObj = this.FindVisualChild<ContentPresenter>(mkListBoxItem);
                DataTemplate template = lc_contentPresenter_GetObj.ContentTemplate;
                KCOM.KRadioButton inkRadioOff = (KCOM.KRadioButton)template.FindName("bikoSetsubiItiOff", lc_contentPresenter_GetObj);
                inkRadioOff.IsChecked = true;
            }
        }

        #region ドラッグ&ドロップイベント処理

        /// <summary> 
        /// リストボックス内項目 プレビューマウスダウンイベント 
        /// </summary> 
        /// <param name="sender">送信元コントロール</param> 
        /// <param name="e">イベント引数</param> 
        private void listBoxItem_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The pressed row is recorded so that PreviewMouseMove starts a drag only from the
            // same row.
            dragItem = sender as ListBoxItem;
            if (dragItem == null) return;

            ContentPresenter lc_contentPresenter_TopButton = this.FindVisualChild<ContentPresenter>(dragItem);
            DataTemplate template = lc_contentPresenter_TopButton.ContentTemplate;
            // The three radio buttons (print high, print low, off) are looked up by name in the
            // row's template, so their bounds can be hit-tested against the click.
            KCOM.KRadioButton inkRadioTop = (KCOM.KRadioButton)template.FindName("bikoSetsubiItiHighOn", lc_contentPresenter_TopButton);
            KCOM.KRadioButton inkRadioUnder = (KCOM.KRadioButton)template.FindName("bikoSetsubiItiLowOn", lc_contentPresenter_TopButton);
            KCOM.KRadioButton inkRadioOff = (KCOM.KRadioButton)template.FindName("bikoSetsubiItiOff", lc_contentPresenter_TopButton);

            // Each button's top-left and bottom-right corners are taken through screen coordinates
            // into the row's own coordinate space, the space that e.GetPosition(dragItem) returns.
            Point topBtnMousePos = dragItem.PointFromScreen(inkRadioTop.PointToScreen(new Point(0, 0)));
            Point topBtnMousePosL = dragItem.PointFromScreen(inkRadioTop.PointToScreen(new Point(inkRadioTop.ActualWidth, inkRadioTop.ActualHeight)));

            Point underBtnMousePos = dragItem.PointFromScreen(inkRadioUnder.PointToScreen(new Point(0, 0)));
            Point underBtnMousePosL = dragItem.PointFromScreen(inkRadioUnder.PointToScreen(new Point(inkRadioUnder.ActualWidth, inkRadioUnder.ActualHeight)));

            Point offBtnMousePos = dragItem.PointFromScreen(inkRadioOff.PointToScreen(new Point(0, 0)));
            Point offBtnMousePosL = dragItem.PointFromScreen(inkRadioOff.PointToScreen(new Point(inkRadioOff.ActualWidth, inkRadioOff.ActualHeight)));

            Point clickpoint = e.GetPosition(dragItem);

            // A click inside a button's rectangle (edges included) checks that button and returns
            // before dragStartPos is set.
            if (clickpoint.Y >= topBtnMousePos.Y && clickpoint.Y <= topBtnMousePosL.Y
                && clickpoint.X >= topBtnMousePos.X && clickpoint.X <= topBtnMousePosL.X)
            {
                inkRadioTop.IsChecked = true;
                return;
            }
            else if (clickpoint.Y >= underBtnMousePos.Y && clickpoint.Y <= underBtnMousePosL.Y
                && clickpoint.X >= underBtnMousePos.X && clickpoint.X <= underBtnMousePosL.X)
            {
                inkRadioUnder.IsChecked = true;
                return;
            }
            else if (clickpoint.Y >= offBtnMousePos.Y && clickpoint.Y <= offBtnMousePosL.Y
                && clickpoint.X >= offBtnMousePos.X && clickpoint.X <= offBtnMousePosL.X)
            {
                inkRadioOff.IsChecked = true;
                return;
            }
            // The drag origin is stored only when the press lands outside all three buttons.
            dragStartPos = this.PointToScreen(e.GetPosition(this));
        }

        /// <summary> 
        /// リストボックス内項目 プレビューマウス移動イベント 
        /// </summary> 
        /// <param name="sender">送信元コントロール</param> 
        /// <param name="e">イベント引数</param> 
        private void listBoxItem_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            ListBoxItem mouseOverItem = sender as ListBoxItem;

            // A drag needs the left button held down and the pointer over the same row that was
            // pressed.
            if (e.LeftButton == MouseButtonState.Pressed && dragItem == mouseOverItem)
            {
                Point p = e.GetPosition(mouseOverItem);
                // The gesture counts as a drag only once the offset from dragStartPos passes the
                // system's minimum drag distance on either axis.
                if (
                (Math.Abs(p.X - dragStartPos.X) > SystemParameters.MinimumHorizontalDragDistance) ||
                (Math.Abs(p.Y - dragStartPos.Y) > SystemParameters.MinimumVerticalDragDistance))
                {
                    // DoDragDrop returns only when the drop finishes or is cancelled; the row
                    // container itself is the drag payload, which PreviewDrop reads back.
                    DragDrop.DoDragDrop(mouseOverItem,
                        mouseOverItem, DragDropEffects.Move);
                    // Clearing dragItem keeps later mouse moves from starting a second drag until
                    // the next button press.
                    dragItem = null;
                    return;
                }
            }
        }

        /// <summary> 
        /// リストボックス内項目 プレビュードロップイベント 
        /// </summary> 
        /// <param name="sender">送信元コントロール</param> 
        /// <param name="e">プレビュードロップイベント引数</param> 
        private void listBoxItem_PreviewDrop(object sender, DragEventArgs e)
        {
            // Display numbers are given again from 1 in row order, with the dragged row inserted
            // before the row it is dropped on.
            int hyojiJun = 1;

            // The payload is the ListBoxItem container passed to DoDragDrop, not the bound data
            // item.
            ListBoxItem draggedItem = e.Data.GetData(typeof(ListBoxItem)) as ListBoxItem;
            for (int i = 0; i < this.bikoSetsubi.Items.Count; i++)
            {
                // The dragged row is skipped in the loop and is numbered only when the loop
                // reaches the row under the pointer.
                if ((this.bikoSetsubi.ItemContainerGenerator.ContainerFromIndex(i) as ListBoxItem) != draggedItem)
                {
                    Point mousePointTop = e.GetPosition(this.bikoSetsubi);
                    ListBoxItem listBoxItem = this.bikoSetsubi.ItemContainerGenerator.ContainerFromIndex(i) as ListBoxItem;
                    Point upperPoint = this.bikoSetsubi.PointFromScreen(listBoxItem.PointToScreen(new Point(0, 0)));
                    Point underPoint = this.bikoSetsubi.PointFromScreen(listBoxItem.PointToScreen(new Point(0, listBoxItem.ActualHeight)));

                    // When the pointer's Y lies inside this row's vertical bounds, the dragged row
                    // takes the next number before this row does. For example, dropping C on A in
                    // rows A, B, C gives C=1, A=2, B=3.
                    if (mousePointTop.Y >= upperPoint.Y && mousePointTop.Y <= underPoint.Y)
                    {
                        ContentPresenter lc_contentPresenter_TopButton = this.FindVisualChild<ContentPresenter>(draggedItem);
                        DataTemplate template = lc_contentPresenter_TopButton.ContentTemplate;
                        KCOM.KTextBlock yokoPagePrtShitei_item = (KCOM.KTextBlock)template.FindName("bikoSetsubiInji", lc_contentPresenter_TopButton);
                        // The view-model entry is found by matching its injinaiyo to the text
                        // shown in the row, so the first entry with that text gets the number.
                        VmMitsumoriSetsubiBikoInf inkInf = this.mitsumoriSetsubiBikoInf.Where(x => x.injinaiyo == yokoPagePrtShitei_item.Text)
                        .FirstOrDefault();
                        inkInf.hyojijunNo = hyojiJun;
                        hyojiJun += 1;


                    }
                    // Selecting index i makes SelectedItem that row, and its container, template
                    // text and view-model entry are then found the same way; the selection is left
                    // on the last row visited.
                    this.bikoSetsubi.SelectedIndex = i;
                    ListBoxItem mkListBoxItem = (ListBoxItem)this.bikoSetsubi.ItemContainerGenerator.ContainerFromItem(this.bikoSetsubi.SelectedItem);
                    ContentPresenter lc_contentPresenter = this.FindVisualChild<ContentPresenter>(mkListBoxItem);
                    DataTemplate template2 = lc_contentPresenter.ContentTemplate;
                    KCOM.KTextBlock yokoPagePrtShitei_item2 = (KCOM.KTextBlock)template2.FindName("bikoSetsubiInji", lc_contentPresenter);
                    VmMitsumoriSetsubiBikoInf inkInf2 = this.mitsumoriSetsubiBikoInf.Where(x => x.injinaiyo == yokoPagePrtShitei_item2.Text)
                        .FirstOrDefault();
                    inkInf2.hyojijunNo = hyojiJun;
                    hyojiJun += 1;

                }
            }

            // Sorting by the new numbers and resetting ItemsSource redraws the list in the dropped
            // order.
            this.mitsumoriSetsubiBikoInf = this.mitsumoriSetsubiBikoInf.OrderBy(x => x.hyojijunNo);
            this.bikoSetsubi.ItemsSource = this.mitsumoriSetsubiBikoInf;


        }
        #endregion

        #endregion

        #endregion


    }
}
