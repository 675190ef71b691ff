using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using BRATEFEN.Utility;
using GrapeCity.Windows.SpreadGrid.Editors;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using UdtHanyoNameRet = SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// G010_010_MitsumoriShoshiki: the members its pieces use that no piece holds
    /// </summary>
    public partial class G010_010_MitsumoriShoshiki : KXamRibbonWindow
    {
        #region 列挙型定義

        /// <summary>
        /// 日付設定区分（dateSet の汎用名称区分）
        /// </summary>
        private enum DateSetKbnStatic
        {
            /// <summary>和暦（年号）</summary>
            NengoDate = 1,
            /// <summary>西暦（yyyy年MM月dd日）</summary>
            Seireki = 2,
            /// <summary>西暦（yyyy/MM/dd）</summary>
            SlashSeireki = 3,
        }

        /// <summary>
        /// フッタ表示モード（leftFooter/midFooter/rightFooter の汎用名称区分）
        /// </summary>
        private enum FooterModeStatic
        {
            /// <summary>固定の名称リストから選択</summary>
            HanyoPlane = 1,
            /// <summary>名称リストから選択または入力</summary>
            HanyoMeisho = 2,
            /// <summary>事業者名</summary>
            JigyoName = 3,
        }

        /// <summary>
        /// 連動設定区分（rendoSelect の汎用名称区分）
        /// </summary>
        private enum RendoSetKbnStatic
        {
            /// <summary>設定値で連動</summary>
            Setteien = 1,
        }

        #endregion

        /// <summary>
        /// 一括変更フラグ（updateProc が設定し、UpdateMitsumoriPrintSeteiData が読む）
        /// </summary>
        private bool ikatsu { get; set; }

        /// <summary>
        /// tab切替フラグ（updateProc が設定し、UpdateMitsumoriPrintSeteiData が読む）
        /// </summary>
        private bool selectionChanged { get; set; }

        /// <summary>
        /// 見積書式を選択し、その書式の社内管理帳票・階層記号・備考・意匠の表示リストを作り直す
        /// </summary>
        /// <param name="shoshikiNo">選択する書式番号</param>
        private void choiceShosikiSettei(int? shoshikiNo)
        {
            this.choiceShoshikiNo = shoshikiNo;
            foreach (UdtMstPrintSetei item in this.misumoriPrintSeteiData.printsetei ?? Enumerable.Empty<UdtMstPrintSetei>())
            {
                item.SENTAKU_FLG = item.SHOSHIKI_NO == shoshikiNo;
            }
            this.mstPrintSetei = (this.misumoriPrintSeteiData.printsetei ?? Enumerable.Empty<UdtMstPrintSetei>())
                .FirstOrDefault(x => x.SHOSHIKI_NO == shoshikiNo) ?? new UdtMstPrintSetei();

            // 社内管理帳票（元定区分: 汎用名称 1）
            this.mitsumoriShanaiInf = new ObservableCollection<VmMitsumoriShanaiInf>(
                HanyoNameUtility.GetHanyoNameList(this.udtHanyoNameRet, 1, false)
                    .GroupJoin(this.misumoriPrintSeteiData.printSeteiDatail ?? Enumerable.Empty<UdtMstPrintSeteiDetail>(),
                        GetMotoTeiKbnKey, GetPrintSeteiDetailKey, CreateMotoTeiKbnGroup)
                    .SelectMany(GetPrintSeteiDetailOrDefault, CreateShanaiInf)
                    .OrderBy(GetShanaiInfDispNo));

            // 階層ごとの内訳記号
            this.mitsumoriKaisoInf = (this.misumoriPrintSeteiData.printKaisoSetei ?? Enumerable.Empty<UdtMstPrintKaisoSetei>())
                .GroupJoin(this.misumoriPrintSeteiData.kigoInfo ?? Enumerable.Empty<UdtUchiwakeKigoListRet>(),
                    GetKaisoSeteiKey, GetUchiwakeKigoKey, CreateKaisoSeteiGroup)
                .Where(IsChoiceKaisoSetei)
                .SelectMany(GetUchiwakeKigoOrDefault, CreateKaisoInf)
                .ToList();

            // 備考欄印字内容（汎用名称 2760）
            this.mitsumoriSetsubiBikoInf = HanyoNameUtility.GetHanyoNameList(this.udtHanyoNameRet, 2760, false)
                .GroupJoin(this.misumoriPrintSeteiData.printBikoSetei ?? Enumerable.Empty<UdtMstPrintBikoSetei>(),
                    GetBikoHanyoKey1, GetBikoSeteiKey1, CreateBikoGroup1)
                .SelectMany(GetBikoSeteiOrDefault1, CreateBikoRow1)
                .OrderBy(GetBikoRowDispNo1).ThenBy(GetBikoRowHanyoKbn1)
                .Select(CreateSetsubiBikoInf1)
                .ToList();

            // 意匠内訳印字（汎用名称 2750）
            this.mitsumoriIshikiUchiInjiInf = HanyoNameUtility.GetHanyoNameList(this.udtHanyoNameRet, 2750, false)
                .GroupJoin(this.misumoriPrintSeteiData.printIshikiSetei ?? Enumerable.Empty<UdtMstPrintIshikiSetei>(),
                    GetIshikiHanyoKey, GetIshikiSeteiKey, CreateIshikiGroup)
                .SelectMany(GetIshikiSeteiOrDefault, CreateIshikiRow)
                .OrderBy(GetIshikiRowDispNo)
                .Select(CreateIshikiUchiInjiInf)
                .ToList();

            this.shanaiKanriChohyoS.ItemsSource = this.mitsumoriShanaiInf;
            this.uchiwakeKigoSp.ItemsSource = this.mitsumoriKaisoInf;
            this.bikoSetsubi.ItemsSource = this.mitsumoriSetsubiBikoInf;
            // The chosen format's boxes, footers and range choice are shown with its lists.
            this.showPtrSetteiChanged(this.mstPrintSetei);
        }

        /// <summary>
        /// 選択した書式の印刷設定を画面に表示する
        /// </summary>
        /// <param name="mstPrintSeteiTag">表示する書式の印刷設定</param>
        private void showPtrSetteiChanged(UdtMstPrintSetei mstPrintSeteiTag)
        {
            // The date style combo follows the format shown; only a style the user picks converts its header date.
            this.dateSet.SelectionChanged -= this.dateSet_SelectionChanged;
            this.DataContext = mstPrintSeteiTag;
            this.dateSet.SelectionChanged += this.dateSet_SelectionChanged;
            // The footer mode combos have now refilled the detail lists; the detail kind, or the
            // text when there is none, is shown from the format.
            this.leftShosaiFooter.SelectedValue = mstPrintSeteiTag.UCHI_FOOTER_LEFT_DETAIL_KBN;
            this.midShosaiFooter.SelectedValue = mstPrintSeteiTag.UCHI_FOOTER_CENTER_DETAIL_KBN;
            this.rightShosaiFooter.SelectedValue = mstPrintSeteiTag.UCHI_FOOTER_RIGHT_DETAIL_KBN;
            if (mstPrintSeteiTag.UCHI_FOOTER_LEFT_DETAIL_KBN == null) this.leftShosaiFooter.Text = mstPrintSeteiTag.UCHI_FOOTER_LEFT_MONGON;
            if (mstPrintSeteiTag.UCHI_FOOTER_CENTER_DETAIL_KBN == null) this.midShosaiFooter.Text = mstPrintSeteiTag.UCHI_FOOTER_CENTER_MONGON;
            if (mstPrintSeteiTag.UCHI_FOOTER_RIGHT_DETAIL_KBN == null) this.rightShosaiFooter.Text = mstPrintSeteiTag.UCHI_FOOTER_RIGHT_MONGON;
            this.setGroupPrintControl();
        }

        /// <summary>
        /// 表示中の書式へフッタ詳細の区分を書き戻し、区分がなければ入力された文言を書き戻す
        /// </summary>
        private void keepFooterShosai()
        {
            UdtMstPrintSetei shown = this.DataContext as UdtMstPrintSetei;
            if (shown == null)
            {
                return;
            }
            shown.UCHI_FOOTER_LEFT_DETAIL_KBN = (int?)this.leftShosaiFooter.SelectedValue;
            shown.UCHI_FOOTER_CENTER_DETAIL_KBN = (int?)this.midShosaiFooter.SelectedValue;
            shown.UCHI_FOOTER_RIGHT_DETAIL_KBN = (int?)this.rightShosaiFooter.SelectedValue;
            if (shown.UCHI_FOOTER_LEFT_DETAIL_KBN == null && this.leftShosaiFooter.Text != (shown.UCHI_FOOTER_LEFT_MONGON ?? string.Empty)) shown.UCHI_FOOTER_LEFT_MONGON = this.leftShosaiFooter.Text;
            if (shown.UCHI_FOOTER_CENTER_DETAIL_KBN == null && this.midShosaiFooter.Text != (shown.UCHI_FOOTER_CENTER_MONGON ?? string.Empty)) shown.UCHI_FOOTER_CENTER_MONGON = this.midShosaiFooter.Text;
            if (shown.UCHI_FOOTER_RIGHT_DETAIL_KBN == null && this.rightShosaiFooter.Text != (shown.UCHI_FOOTER_RIGHT_MONGON ?? string.Empty)) shown.UCHI_FOOTER_RIGHT_MONGON = this.rightShosaiFooter.Text;
        }

        /// <summary>
        /// 個別範囲指定（KOBETSU_HANISHITEI_KBN 0:全て 1:個別範囲 2:ページ範囲）を画面のラジオに反映し、帳票構成のチェックを切り替える
        /// </summary>
        private void setGroupPrintControl()
        {
            if (this.mstPrintSetei == null)
            {
                return;
            }
            this.kobetsuHaniAll.IsChecked = this.mstPrintSetei.KOBETSU_HANISHITEI_KBN == 0;
            this.kobetsuHaniSitei.IsChecked = this.mstPrintSetei.KOBETSU_HANISHITEI_KBN == 1;
            this.pageHaniSitei.IsChecked = this.mstPrintSetei.KOBETSU_HANISHITEI_KBN == 2;
            this.kobetsuHaniSitei_CheckChanged(null, null);
        }

        /// <summary>
        /// 画面の個別範囲指定を選択中の書式の印刷設定に戻す
        /// </summary>
        private void saveGroupPrintControl()
        {
            if (this.mstPrintSetei == null)
            {
                return;
            }
            if (this.kobetsuHaniSitei.IsChecked == true)
            {
                this.mstPrintSetei.KOBETSU_HANISHITEI_KBN = 1;
            }
            else if (this.pageHaniSitei.IsChecked == true)
            {
                this.mstPrintSetei.KOBETSU_HANISHITEI_KBN = 2;
            }
            else
            {
                this.mstPrintSetei.KOBETSU_HANISHITEI_KBN = 0;
            }
        }

        /// <summary>
        /// 社内管理帳票の併記: 書式の明細行があればその選択フラグ、なければ元定区分の既定
        /// </summary>
        private bool getSelectFlg(UdtHanyoNameRet motoTeiKbn, UdtMstPrintSeteiDetail printSeteiDetail)
        {
            if (printSeteiDetail != null)
            {
                return printSeteiDetail.SELECT_FLG == true;
            }
            return this.getSelectFlg(motoTeiKbn.HANYO_MEISHO_KBN);
        }

        /// <summary>
        /// 記号区分のコンボで選択が変わったら、その行の記号開始文字を更新する
        /// </summary>
        private void ComboEdit_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBoxEditElement cmb = sender as ComboBoxEditElement;
            if (cmb == null || cmb.SelectedValue == null)
            {
                return;
            }
            int inkRow = this.uchiwakeKigoSp.ActiveRowIndex;
            this.setKaishimoji(inkRow, cmb.SelectedValue.ToString(), this.uchiwakeKigoSp[inkRow, 2].Text);
        }

        /// <summary>
        /// ビジュアルツリーから指定した型の最初の子要素を探す
        /// </summary>
        private T FindVisualChild<T>(DependencyObject obj) where T : DependencyObject
        {
            if (obj == null)
            {
                return null;
            }
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(obj, i);
                if (child is T found)
                {
                    return found;
                }
                T childOfChild = this.FindVisualChild<T>(child);
                if (childOfChild != null)
                {
                    return childOfChild;
                }
            }
            return null;
        }
    }
}
