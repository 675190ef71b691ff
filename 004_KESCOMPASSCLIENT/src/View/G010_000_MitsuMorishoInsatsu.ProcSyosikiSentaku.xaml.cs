/*
 * Switches the print dialog to the estimate format chosen by number. The old format's row loses
 * its selected flag, and the matching row from mitsumoriPrintSeteiData.printsetei becomes
 * mstPrintSetei, is marked selected, and drives the rest of the window. When that row is an
 * in-house management form, the columns in ioBukenSeteiDetail are left-joined with the format's
 * saved print details to build the mitsumoriShanaiInf grid rows, and getSelectFlg supplies each
 * row's checked state; otherwise the grid gets an empty collection. The method then rebinds the
 * option groups to the new row and applies output-flag defaults by range kind. App.OptionCode can
 * then override flags, list sources and which controls are enabled or visible.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;

using K_ESCOMPASS_COMMON_LIB.Utility;

using IG_CLIENT_CUSTOM;
using SYMETEC_CLIENT_CUSTOM;
using GC_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

using OPT_CODE = K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// G010_000_MitsuMorishoInsatsu.xaml の相互作用ロジック
    /// </summary>
    public partial class G010_000_MitsuMorishoInsatsu : KXamRibbonWindow
    {

        #region プロパティ

        /// <summary>
        /// 現在選択している見積書情報
        /// </summary>
        private int? choiceShoshikiNo { get; set; }

        #endregion


        #region  見積書選択イベント

        /// <summary>
        /// 見積書選択処理
        /// </summary>
        private void Proc_syosikiSentaku(int? mitsumoriNo)
        {
            // Clears the flag on the row chosen before this call; on the first call
            // choiceShoshikiNo is still null, so mstPrintSetei is not touched.
            if (choiceShoshikiNo != null) this.mstPrintSetei.SENTAKU_FLG = false;

            // Runs while choiceShoshikiNo and mstPrintSetei still refer to the previous format, so
            // it must stay ahead of the reassignment below.
            Keep_SentakuMitsumoriNo();

            this.choiceShoshikiNo = mitsumoriNo;
            // Looks the format up by SHOSHIKI_NO; the next line dereferences the result, so
            // printsetei must hold a row for every number passed in.
            this.mstPrintSetei = this.mitsumoriPrintSeteiData.printsetei
                .Where(x => this.choiceShoshikiNo == x.SHOSHIKI_NO)
                .FirstOrDefault();

            // The new row's flag is set after the old one's is cleared, so choosing the same
            // number again clears and then sets the flag on the same object, leaving it set.
            this.mstPrintSetei.SENTAKU_FLG = true;

            
            //社内管理帳票設定で保存している見積列設定をグリッドに表示
            if (this.mstPrintSetei.SHANAI_KANRI_CHOHYO_FLG == true)
            {
                //見積部位設定マスタリストを参照する。
                HanyoNameUtility.GetHanyoNameList(this.udtHanyoNameRet, 1);

                // Left outer join: every ioBukenSeteiDetail column yields a row, matched to saved
                // details with the same MOTO_TEI_KBN under the chosen format, and printSeteiDetail
                // is null when none is saved. A column with nothing saved uses its own name as the
                // title and its MOTO_TEI_KBN as DispNo, so MOTO_TEI_KBN 3 sorts as 3, with heiki
                // taken from getSelectFlg. Two saved details for one column give two rows, and
                // MOTO_TEI_KBN.Value requires the column number to be set.
                this.mitsumoriShanaiInf = new ObservableCollection<VmMitsumoriShanaiInf>((
                     from bukenSeteiDetail in this.ioBukenSeteiDetail
                     join printSeteiDetail in this.mitsumoriPrintSeteiData.printSeteiDatail on
                   new { f1 = bukenSeteiDetail.MOTO_TEI_KBN, f2 = this.choiceShoshikiNo } equals
                     new { f1 = printSeteiDetail.MOTO_TEI_KBN, f2 = printSeteiDetail.SHOSHIKI_NO } into gj
                     from printSeteiDetail in gj.DefaultIfEmpty()
                     select new VmMitsumoriShanaiInf {
                         //select別
                         heiki = getSelectFlg(bukenSeteiDetail.MOTO_TEI_KBN, printSeteiDetail),
                         //元データ
                         mototeiName = bukenSeteiDetail.HYOJIYO_RETSU_MEISHO,
                         //タイトル
                         title = printSeteiDetail?.SHANAIKANRI_CHOHYO_TITLE
                            ?? (((App)Application.Current).OptionCode == OPT_CODE.tellador
                                ? (bukenSeteiDetail.HYOJI_TANKA_KAKUNIN_MEISHO ?? bukenSeteiDetail.HYOJIYO_RETSU_MEISHO) : bukenSeteiDetail.HYOJIYO_RETSU_MEISHO),
                         //印刷設定番号
                         mototeiKbn = bukenSeteiDetail.MOTO_TEI_KBN.Value,
                         //見積書式番号
                         mitsumorishoshikiNo = this.choiceShoshikiNo,
                         DispNo = printSeteiDetail != null ? printSeteiDetail.DISP_NO : bukenSeteiDetail.MOTO_TEI_KBN.Value,
                     }).OrderBy(x => x.DispNo).ToArray());
            }
            else
            {
                // A format that is not in-house gets an empty grid instead of keeping the previous
                // format's rows.
                VmMitsumoriShanaiInf[] tmpStatus = new VmMitsumoriShanaiInf[0];
                this.mitsumoriShanaiInf = new ObservableCollection<VmMitsumoriShanaiInf>(tmpStatus);
            }

            // Setting DataContext to null first makes WPF see a change even when the same object
            // is assigned again, so the bindings re-read the current values.
            this.mitsumoriShoshiki.DataContext = null;
            this.mitsumoriShoshiki.DataContext = this.mstPrintSetei;
            this.kagamiType.DataContext = null;
            this.kagamiType.DataContext = this.mstPrintSetei;

            // 許可番号印刷変更対応
            if (((App)Application.Current).OptionCode == OPT_CODE.teldalix)
            {
                // Under teldalix, a negative SelectedIndex means no format is chosen in the combo
                // box, so index 1 is used as the default; otherwise the saved DAI1_BUKEN_NM_KBN
                // gives the index and must have a value.
                if (this.syosikiSentaku.SelectedIndex < 0)
                {
                    // 見積書が存在しない新規の場合、初期値の表記内容:部位名称を設定する
                    this.kagamiType.SelectedIndex = 1;
                }
                else
                {
                    // 表紙印刷指定名称のコンボボックス選択を反映する
                    this.kagamiType.SelectedIndex = this.mitsumoriPrintSeteiData.printsetei.Where(x => x.SHOSHIKI_NO == this.choiceShoshikiNo).FirstOrDefault().DAI1_BUKEN_NM_KBN.Value;
                }
            }
            

            this.hyoshiSelect.DataContext = null;
            this.hyoshiSelect.DataContext = this.mstPrintSetei;
            this.kagamiFont.DataContext = null;
            this.kagamiFont.DataContext = this.mstPrintSetei;
            this.YokoFont.DataContext = null;
            this.YokoFont.DataContext = this.mstPrintSetei;
            this.injiSiteiG.DataContext = null;
            this.injiSiteiG.DataContext = this.mstPrintSetei; //■イベント 20200316 ADD
            // This group binds to the property settings in ioBukenSetei, not to the chosen print
            // row.
            this.AmikakeCommentinji.DataContext = this.ioBukenSetei; // ■見積もり印刷指定_編みかけ項目の表示設定対応_20121127_Upd_Start
            this.daiichikaisoKojiName.DataContext = this.mstPrintSetei;

            // 表紙印刷指定範囲印刷設定を表紙のみにチェック状態をデフォルトにチェックを追加
            if (this.mstPrintSetei.KOBETSU_HANISHITEI_KBN == 0 ||
                this.mstPrintSetei.KOBETSU_HANISHITEI_KBN == 2)
            {
                // Range kinds 0 and 2 turn on all seven output parts; the in-house check and the
                // option switch below run later and can turn cover or side output back off.
                this.mstPrintSetei.KAGAMI_OUTPUT_FLG = true;
                this.mstPrintSetei.YOKOSHO_OUTPUT_FLG = true;
                this.mstPrintSetei.OUCHIWAKE_OUTPUT_FLG = true;
                this.mstPrintSetei.UCHIWAKE_OUTPUT_FLG = true;
                this.mstPrintSetei.MEISAI_OUTPUT_FLG = true;
                this.mstPrintSetei.KAIMEISAI_OUTPUT_FLG = true;
                this.mstPrintSetei.NIJISANJIMEISAI_OUTPUT_FLG = true;
            }

            //■ 個別範囲指定を社内管理帳票で指定の場合、表紙デフォルトチェック解除
            if (this.mstPrintSetei.SHANAI_KANRI_CHOHYO_FLG == true)
            {
                // Runs after the range defaults, so an in-house form starts with cover output off
                // even for range kind 0 or 2.
                this.mstPrintSetei.KAGAMI_OUTPUT_FLG = false;
            }

            // Rebound after the flags above change, so the range group shows the defaults just
            // applied.
            this.kobetsuHaniG.DataContext = null;
            this.kobetsuHaniG.DataContext = this.mstPrintSetei;
            this.pageseteiG.DataContext = this.mstPrintSetei;
            this.prtPageSetG.DataContext = this.mstPrintSetei;
            this.yokoPrtSetG.DataContext = this.mstPrintSetei;
            this.uchiwakePrtHani.DataContext = null;
            this.uchiwakePrtHani.DataContext = this.mstPrintSetei;

            // 除外明細設定
            if (((App)Application.Current).OptionCode == OPT_CODE.norrovik)
            {
                // Only norrovik has the excluded-details grid, so it is rebound only for that
                // option.
                this.haijo_grid.DataContext = null;
                this.haijo_grid.DataContext = this.mstPrintSetei;
            }

            switch (((App)Application.Current).OptionCode)
            {
                // 林建設実行予算 turns off cover and side-sheet output after the defaults above and fills
                // the four list boxes from name lists 2680 and 2710; ItemsSource is set before
                // DataContext so the bound values can match an item.
                case OPT_CODE.林建設実行予算:

                    // These overrides run after the range defaults, so for this option cover and
                    // side output start off whatever the range kind is.
                    this.mstPrintSetei.KAGAMI_OUTPUT_FLG = false;
                    this.mstPrintSetei.YOKOSHO_OUTPUT_FLG = false;

                    this.mDojoName.ItemsSource = HanyoNameUtility.GetHanyoNameList(this.udtHanyoNameRet, 2680);
                    this.mDojoTekiyo.ItemsSource = HanyoNameUtility.GetHanyoNameList(this.udtHanyoNameRet, 2680);
                    this.mDojoBui.ItemsSource = HanyoNameUtility.GetHanyoNameList(this.udtHanyoNameRet, 2710);
                    this.mDojoTani.ItemsSource = HanyoNameUtility.GetHanyoNameList(this.udtHanyoNameRet, 2680);

                    this.titleSetG.DataContext = this.mstPrintSetei;
                    this.mDojoName.DataContext = this.mstPrintSetei;
                    this.mDojoTekiyo.DataContext = this.mstPrintSetei;
                    this.mDojoBui.DataContext = this.mstPrintSetei;
                    this.mDojoTani.DataContext = this.mstPrintSetei;
                    break;

                // belsavex keeps cover output off no matter what the range kind set earlier; the
                // else branch further down also keeps kagamiPrt disabled for it.
                case OPT_CODE.belsavex:
                    this.mstPrintSetei.KAGAMI_OUTPUT_FLG = false;
                    break;

                case OPT_CODE.norrovik:
                    // FirstOrDefault gives null when no excel entry has this number, and reading
                    // SHEET_BUNKATSU_FLG then throws, so norrovik needs an excelTeikyo entry for
                    // every format number.
                    var excelTeikyo = this.mitsumoriPrintSeteiData.excelTeikyo.Where(x => x.EXCEL_TEIKYO_NO == this.choiceShoshikiNo).FirstOrDefault();
                    // The split-sheet choice is set on the two radio buttons directly rather than
                    // through a binding; a null flag counts as off and selects bunkatsu_OFF.
                    if (excelTeikyo.SHEET_BUNKATSU_FLG == true)
                    {
                        this.bunkatsu_ON.IsChecked = true;
                        this.bunkatsu_OFF.IsChecked = false;
                    }
                    else
                    {
                        this.bunkatsu_ON.IsChecked = false;
                        this.bunkatsu_OFF.IsChecked = true;
                    }
                    break;

                default:
                    break;
            }

            // Writes the three range checkbox states joined together, such as TrueFalseFalse, to
            // the console; a null IsChecked adds nothing to the text.
            System.Console.Write(this.kobetsuHaniAll.IsChecked.ToString() + this.kobetsuHaniSitei.IsChecked.ToString() + this.pageHaniSitei.IsChecked.ToString());

            // ■ 社内管理帳票bind
            this.shanaiKanriChohyoS.ItemsSource = mitsumoriShanaiInf;

            // ■ 社内管理帳票設定フラグがONの場合は社内管理帳票設定の項目を表示　見積書式を非活性にする
            if (this.mstPrintSetei.SHANAI_KANRI_CHOHYO_FLG == true)
            {
                // In-house forms are edited through their own group, so the format group is
                // locked, and for norrovik the excluded-details grid is locked as well.
                this.mitsumoriShoshikiG.IsEnabled = false;
                this.shanaiKanriChohyoG.IsEnabled = true;
                if (((App)Application.Current).OptionCode == OPT_CODE.norrovik)
                {
                    this.haijo_grid.IsEnabled = false;
                }
                switch (((App)Application.Current).OptionCode)
                {
                    // Under teldalix, cover and side output are checked by default but can only be
                    // edited while the individual range option is checked; every other option code
                    // unchecks and locks both.
                    case OPT_CODE.teldalix:
                        //設定の初期値は鏡のみ出力と横のみ出力にチェックを入れる。
                        this.kagamiPrt.IsChecked = true;
                        this.yokoPrt.IsChecked = true;
                        if (this.kobetsuHaniSitei.IsChecked == true)
                        {
                            // オプションが6の場合は、社内管理帳票設定の鏡と横を使用できるようにする 
                            this.kagamiPrt.IsEnabled = true;
                            this.yokoPrt.IsEnabled = true;
                        }
                        else
                        {
                            this.kagamiPrt.IsEnabled = false;
                            this.yokoPrt.IsEnabled = false;
                        }
                        break;
                    default:
                        this.kagamiPrt.IsChecked = false;
                        this.kagamiPrt.IsEnabled = false;
                        this.yokoPrt.IsChecked = false;
                        this.yokoPrt.IsEnabled = false;
                        break;
                }
            }
            else
            {
                // Reverse of the in-house case: the format group becomes editable and the in-house
                // group is locked.
                this.mitsumoriShoshikiG.IsEnabled = true;
                this.shanaiKanriChohyoG.IsEnabled = false;
                if (((App)Application.Current).OptionCode == OPT_CODE.norrovik)
                {
                    this.haijo_grid.IsEnabled = true;
                }
                // With individual range checked, the six part checkboxes are made editable; when
                // it is unchecked, their enabled state is left as it was.
                if (this.kobetsuHaniSitei.IsChecked == true)
                {
                    this.kagamiPrt.IsEnabled = true;
                    this.meisai.IsEnabled = true;
                    this.yokoPrt.IsEnabled = true;
                    this.bessiMeisai.IsEnabled = true;
                    this.oUchiwake.IsEnabled = true;
                    this.uchiwake.IsEnabled = true;
                }
                //オプションが12の場合、鏡の設定を変更できないようにする
                if (((App)Application.Current).OptionCode == OPT_CODE.belsavex)
                {
                    // Runs after the enabling above, so belsavex's cover checkbox stays locked
                    // even when individual range is checked.
                    this.kagamiPrt.IsEnabled = false;
                }
            }

            // garretia shows the vertical remarks group only for format number 10 and refreshes it
            // through changeShanaiKanriTateBiko; Hidden keeps its layout space for the other
            // formats.
            if (((App)Application.Current).OptionCode == OPT_CODE.garretia)
            {
                // 書式番号10のテンプレートの場合
                if (choiceShoshikiNo == 10)
                {
                    this.shanaiKanriChohyoTateBikoG.Visibility = Visibility.Visible;
                    this.changeShanaiKanriTateBiko();
                }
                else
                {
                    this.shanaiKanriChohyoTateBikoG.Visibility = Visibility.Hidden;
                }
            }
        }

        /// <summary>
        /// 選択フラグの判定
        /// </summary>
        /// <param name="motoTeiKbn">元底区分</param>
        /// <param name="printSeteiDetail">見積印刷設定明細</param>
        /// <returns>判定結果</returns>
        private bool getSelectFlg(int? motoTeiKbn, UdtMstPrintSeteiDetail printSeteiDetail)
        {
            // A saved detail decides on its own, and SELECT_FLG.Value requires the saved flag to
            // be set.
            if (printSeteiDetail != null)
            {
                return printSeteiDetail.SELECT_FLG.Value;
            }

            // Defaults when no detail is saved: MOTO_TEI_KBN 1 is selected, 0 is selected except
            // under tellador, and any other value, including null, is not selected.
            if (motoTeiKbn == 0)
            {
                if (((App)Application.Current).OptionCode == OPT_CODE.tellador)
                {
                    return false;
                }
                return true;
            }
            else if (motoTeiKbn == 1)
            {
                return true;
            }
            else
            {
                return false;
            }

        }
        #endregion
    }
}
