using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Infragistics.Windows.Controls;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using System.IO.Compression;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 工事価格鏡画面
    /// </summary>
    public partial class C031_010_HyoShiKagami : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>
        /// 金額算出・テーブルアダプタから取得した金額算出結果情報
        /// 『表紙のみ：工事行数無し』と『表紙のみ：工事行数有り』の鏡
        /// に設定する値はほぼ同一であるため、二度も呼び出しを行わない
        /// ように変更を行った。
        /// </summary>
        /// <param name="isLoading"></param>
        private void setKingaku(bool isLoading)
        {
            //工事価格(本体のみ)取得


            var kagamiKingaku = this.kagamiKingakuRet.Where(K => K.MOTO_TEI_KBN == (int?)this.selectMotoTeiKbn.SelectedValue);


            //持込見積で本体のみの場合は諸経費が簡易設定のみ。このため、从属機器設定を反映した本体値段が反映されない。このため、下記の処理にて、从属機器設定を反映した本体値段をセットする
            if (App.Current.OptionCode == ClientConstant.OPT_CODE.E_OPT_MOTI_K)
            {
                // For the carry-in option, the value selected in selectMotoTeiKbn_priroza replaces
                // the earlier filter. The comment above gives the reason: only the simple overhead
                // setting is kept, so the body price that reflects the subordinate equipment
                // settings has to come from this selection instead.
                kagamiKingaku = this.kagamiKingakuRet.Where(K => K.MOTO_TEI_KBN == (int?)this.selectMotoTeiKbn_priroza.SelectedValue);
            }

            // KOJI_KG is copied only when exactly one row matches. With zero rows or with
            // duplicate rows, mstKagami keeps its previous value.
            if (kagamiKingaku.Count() == 1)
            {
                this.mstKagami.KOJI_KG = kagamiKingaku.First().KOJI_KG;
            }

            //表紙のみ登録画面コンストラクタから見積書発行呼び出しの場合、同額を算出しているので処理を飛ばす
            if (!isLoading)
            {
                // 消費税をセットする
                this.calcTax();
            }


            //見積金額をセットする
            calcMitsumori();

            // 機器別(前払/引渡)の消費税設定が登録だけされていないので、呼び水野中の消費税金額と比較して、同じ金額だったら機器別の消費税もないとみなす。
            switch (App.Current.OptionCode)
            {
                case ClientConstant.OPT_CODE.E_OPT_MITSUMORI:

                    if (!isLoading)
                    {
                        // The tax option is set from the amounts only on the estimate option, and
                        // only when the screen is not loading.
                        setShohizei_ASG(((int?)this.selectMotoTeiKbn.SelectedValue), kagamiKingaku);
                    }
                    break;
                case ClientConstant.OPT_CODE.E_OPT_EkMITSUMORI:
                    this.biko_jigyoMakeText();
                    break;
            }
        }

        /// <summary>
        /// 消費税アリナシの指定
        /// </summary>
        /// <param name="MotoTeiKbn"></param>
        /// <param name="kagamiKingaku"></param>
        private void setShohizei_ASG(int? MotoTeiKbn, IEnumerable<UdtKagamiKingakuRet> kagamiKingaku)
        {
            if (!(MotoTeiKbn.HasValue)) { return; }

            // If no amount row exists, the option falls back to "no tax".
            if (kagamiKingaku == null || kagamiKingaku.Count() < 1)
            {
                this.shohizeinashi.IsChecked = true;
                return;
            }

            // The first row decides the option. When the construction amount equals the grand
            // total, no tax was added, so "no tax" is checked; otherwise "tax" is checked.
            if (((kagamiKingaku.FirstOrDefault().KOJI_KG) - (kagamiKingaku.FirstOrDefault().SOGOKEI_KG)) == 0)
            {
                this.shohizeinashi.IsChecked = true;
            }
            else
            {
                this.shohizeiari.IsChecked = true;
            }
        }

        /// <summary>
        /// 受注者選択
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void selectUkeoiSha_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            UdtMstUkeoisha mstUkeoisha = (UdtMstUkeoisha)this.selectUkeoiSha.SelectedItem;

            // mstUkeoisha is used without a null check, so the code assumes the combo box always
            // has an item selected when this event fires. Entries whose UKEOISHA_NM is null leave
            // the current contractor lines untouched.
            if (mstUkeoisha.UKEOISHA_NM != null)
            {
                this.mstKagami.UKEOISHA_1 = mstUkeoisha.UKEOISHA_1;
                this.mstKagami.UKEOISHA_2 = mstUkeoisha.UKEOISHA_2;
                this.mstKagami.UKEOISHA_3 = mstUkeoisha.UKEOISHA_3;
                this.mstKagami.UKEOISHA_4 = mstUkeoisha.UKEOISHA_4;
                this.mstKagami.UKEOISHA_5 = mstUkeoisha.UKEOISHA_5;
            }
        }

        /// <summary>
        /// mstKagamiセッター
        /// </summary>
        /// <param name="imstKagami"></param>
        internal void setmstKagami(UdtMstKagami imstKagami)
        {
            mstKagami = imstKagami;
        }

        /// <summary>
        /// mstJokenshoセッター
        /// </summary>
        /// <param name="imstJoken"></param>
        /// <param name="imstDatJokenDetail"></param>
        internal void setmstJokensho(UdtDatJoken imstJoken, IEnumerable<UdtDatJokenDetail> imstDatJokenDetail)
        {
            mstUdtDatJoken = imstJoken;
            mstUdtDatJokenDetail = imstDatJokenDetail;
        }

        /// <summary>
        /// エクセルを出力する処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void excelPrint_Click(object sender, RoutedEventArgs e)
        {
            //Excel出力処理
            this.printClick();
        }

        /// <summary>
        /// 印刷サーバと通信できて、印刷設定が確立されている前提で、エクセルを印刷する処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void print_Click(object sender, RoutedEventArgs e)
        {
            //印刷処理
            this.ExcelPrint();
        }

        /// <summary>
        /// プレビュー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void preview_Click(object sender, RoutedEventArgs e)
        {
            //プレビュー表示処理
            this.PreviewClick();
        }

        /// <summary>
        /// 印刷アプリ終了時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void process_Exited(object sender, EventArgs e)
        {
            //テンポラリ削除
            deleteTempDirectory();

            //印刷アプリ終了イベント解除
            Process process = sender as Process;
            process.Exited -= new EventHandler(process_Exited);
        }

        private void deleteTempDirectory()
        {
            try
            {
                this.tmpDir.Delete(true);
            }
            catch
            {
                return;
            }
        }



        /// <summary>
        /// 印刷サーバと通信できて、印刷設定が確立されている前提で、PDFを印刷する処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void pdfPrint_Click(object sender, RoutedEventArgs e)
        {
            //PDF保存処理
            this.PdfOutputClick();
        }

        /// <summary>
        /// エクセル出力処理
        /// </summary>
        /// <returns></returns>
        private async System.Threading.Tasks.Task<bool> outputExcelAsync()
        {
            // 帳票作成用のテンプレートから印刷用Excelを作成する
            return await this.createPrintExcelAsync();
        }
    }
}
