/*
 * Implements a dialog for exporting analysis tables, with ten rows that each pair a company name
 * with a count. On load it fetches the company master from a service. It keeps the full result in
 * allKaishaList and the entries for the division passed to the constructor in kaishaList, and
 * offers that filtered set as suggestions in all ten company boxes. On output it gathers the rows,
 * asks for a folder, warns about existing 分析表_<name>.xlsx files, and builds a G010_Bunsekihyo per
 * named row. Names not found in kaishaList are registered as new master entries, and the master is
 * then reloaded. Output depends on the load having filled both lists, because matching and
 * numbering read them.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Linq;
using K_ESCOMPASS_CLIENT.Model;
using BRATEFEN.Utility;
using System.Net.Http;
using Ong = K_ESCOMPASS_CLIENT.Resource.Message;
using ConstantValueOng = K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant;
using DispOng = K_ESCOMPASS_CLIENT.Resource.Display;
using Microsoft.VisualBasic.FileIO;
using System.IO;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Threading.Tasks;
using Com = K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using System.Text.RegularExpressions;
using K_ESCOMPASS_CLIENT.Resource;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// G060_011_BunsekiHyoKaisha.xaml の相互作用ロジック
    /// </summary>
    public partial class G060_011_BunsekiHyoKaisha : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        #region 変数

        /// <summary>
        /// 物件番号
        /// </summary>
        private int? bukenBangou { get; set; }
        /// <summary>
        /// Division value from the constructor; it filters the master on load and is stamped on
        /// every new master entry created on output.
        /// </summary>
        private int setsubiKbn = 0;
        #endregion
        /// <summary>
        /// 分析表情報のリスト
        /// </summary>
        private List<UdtBunsekihyo> list { get; set; }

        /// <summary>
        /// 登録会社コードマスタのデータリスト
        /// </summary>
        private IEnumerable<UdtMstMeisaiGakushuKaisha> kaishaList = new List<UdtMstMeisaiGakushuKaisha>();

        /// <summary>
        /// 登録会社コードマスタのデータリスト
        /// </summary>
        private IEnumerable<UdtMstMeisaiGakushuKaisha> allKaishaList = new List<UdtMstMeisaiGakushuKaisha>();

        /// <summary>
        /// The caller supplies the analysis rows, which are passed unchanged to each
        /// G010_Bunsekihyo, and the division that scopes the company master.
        /// </summary>
        public G060_011_BunsekiHyoKaisha(List<UdtBunsekihyo> list, int setsubi_kbn)
        {
            InitializeComponent();
            this.list = list;
            this.setsubiKbn = setsubi_kbn;

        }    

        #region 標準メソッド

        /// <summary>
        /// テキスト変換
        /// </summary>
        public override void setWindowText()
        {
            this.Title = DispOng.WIN_G060_011;
            lblBunsekiKaisha.Content = DispOng.TXT_G060_011_DESCRIPTION;
            kaishaLbl1.Content = DispOng.TXT_KAISHA1;
            kaishaLbl2.Content = DispOng.TXT_KAISHA2;
            kaishaLbl3.Content = DispOng.TXT_KAISHA3;
            kaishaLbl4.Content = DispOng.TXT_KAISHA4;
            kaishaLbl5.Content = DispOng.TXT_KAISHA5;
            kaishaLbl6.Content = DispOng.TXT_KAISHA6;
            kaishaLbl7.Content = DispOng.TXT_KAISHA7;
            kaishaLbl8.Content = DispOng.TXT_KAISHA8;
            kaishaLbl9.Content = DispOng.TXT_KAISHA9;
            kaishaLbl10.Content = DispOng.TXT_KAISHA10;
            kaisu1.Content = DispOng.TXT_KAISU1;
            kaisu2.Content = DispOng.TXT_KAISU2;
            kaisu3.Content = DispOng.TXT_KAISU3;
            kaisu4.Content = DispOng.TXT_KAISU4;
            kaisu5.Content = DispOng.TXT_KAISU5;
            kaisu6.Content = DispOng.TXT_KAISU6;
            kaisu7.Content = DispOng.TXT_KAISU7;
            kaisu8.Content = DispOng.TXT_KAISU8;
            kaisu9.Content = DispOng.TXT_KAISU9;
            kaisu10.Content = DispOng.TXT_KAISU10;
            output.Content = DispOng.BTN_OUTPUT;
            cancel.Content = DispOng.BTN_CANCEL;
        }
        #endregion

        #region メソッド

        /// <summary>
        /// ロード時の処理
        /// </summary>
        async private void KWindow_Loaded(object sender, RoutedEventArgs e)
        {
            Title = DispOng.WIN_G060_011;
            // Awaited before focusing so the suggestion lists are bound first; if the fetch fails,
            // both lists keep their initial empty values.
            await getMeisaiGakushuKaishaList();
            kaishaTxtBox1.Focus();
        }

        /// <summary>
        /// Excel出力ボタンクリック時の処理
        /// </summary>
        async private void output_Click(object sender, RoutedEventArgs e)
        {
            // All ten rows are collected even when blank, so dList always has ten items; blank
            // rows are skipped later by checking kaishaNm.
            var dList = new List<DObjBunsekihyoWork>();
            var dObj1 = new DObjBunsekihyoWork();
            dObj1.kaishaNm = kaishaTxtBox1.Text;
            dObj1.times = kaisuTxtBox1.Text;
            dList.Add(dObj1);

            var dObj2 = new DObjBunsekihyoWork();
            dObj2.kaishaNm = kaishaTxtBox2.Text;
            dObj2.times = kaisuTxtBox2.Text;
            dList.Add(dObj2);

            var dObj3 = new DObjBunsekihyoWork();
            dObj3.kaishaNm = kaishaTxtBox3.Text;
            dObj3.times = kaisuTxtBox3.Text;
            dList.Add(dObj3);

            var dObj4 = new DObjBunsekihyoWork();
            dObj4.kaishaNm = kaishaTxtBox4.Text;
            dObj4.times = kaisuTxtBox4.Text;
            dList.Add(dObj4);

            var dObj5 = new DObjBunsekihyoWork();
            dObj5.kaishaNm = kaishaTxtBox5.Text;
            dObj5.times = kaisuTxtBox5.Text;
            dList.Add(dObj5);

            var dObj6 = new DObjBunsekihyoWork();
            dObj6.kaishaNm = kaishaTxtBox6.Text;
            dObj6.times = kaisuTxtBox6.Text;
            dList.Add(dObj6);

            var dObj7 = new DObjBunsekihyoWork();
            dObj7.kaishaNm = kaishaTxtBox7.Text;
            dObj7.times = kaisuTxtBox7.Text;
            dList.Add(dObj7);

            var dObj8 = new DObjBunsekihyoWork();
            dObj8.kaishaNm = kaishaTxtBox8.Text;
            dObj8.times = kaisuTxtBox8.Text;
            dList.Add(dObj8);

            var dObj9 = new DObjBunsekihyoWork();
            dObj9.kaishaNm = kaishaTxtBox9.Text;
            dObj9.times = kaisuTxtBox9.Text;
            dList.Add(dObj9);

            var dObj10 = new DObjBunsekihyoWork();
            dObj10.kaishaNm = kaishaTxtBox10.Text;
            dObj10.times = kaisuTxtBox10.Text;
            dList.Add(dObj10);

            // Cancelling the folder dialog returns before any file check, model construction or
            // master write, leaving the dialog open with its input intact.
            var dlg = new System.Windows.Forms.FolderBrowserDialog();
            dlg.ShowNewFolderButton = false;
            if (dlg.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }

            // Builds one "・name" line per named row whose target file already exists in the chosen
            // folder; rows with no name are never checked.
            string existFile = "";
            // 会社名が設定されている場合
            foreach(var dObj in dList)
            {
                if (!string.IsNullOrEmpty(dObj.kaishaNm))
                {
                    string fileName = "分析表_" + dObj.kaishaNm + ".xlsx";
                    if (System.IO.File.Exists(System.IO.Path.Combine(dlg.SelectedPath, fileName)))
                    {
                        existFile = existFile + "・" + dObj.kaishaNm + "\n";
                    }
                }
            }

            if(existFile != "")
            {
                // The collected names are formatted into the warning text; answering No aborts the
                // whole output with nothing registered.
                var result  = System.Windows.MessageBox.Show(string.Format(Message.IZ999_005, existFile), 
                    DispOng.DLG_CODECHECK_SAVE_CHECK, MessageBoxButton.YesNo, MessageBoxImage.Warning);
                if (result == MessageBoxResult.No)
                {
                    return;
                }
            }

            var updateMstDataList = new List<UdtMstMeisaiGakushuKaisha>();
            int noKaishaCount = 0;
            bool hantei = false;

            // Max over int? yields null for an empty sequence, so an empty master starts numbering
            // at 1; with existing numbers 3 and 7 the first new entry gets 8. Numbering uses the
            // full master, not only the current division.
            int? maxNo = allKaishaList.Select(k => k.TOROKU_KAISHA_NO).Max();
            if (!maxNo.HasValue)
            {
                maxNo = 1;
            }
            else
            {
                maxNo = maxNo + 1;
            }
            foreach (var dObj in dList)
            {
                if (string.IsNullOrEmpty(dObj.kaishaNm))
                {
                    noKaishaCount++;
                    continue;
                }
                // A model is constructed for each named row with its count text, the caller's
                // analysis list and the chosen folder, before the master check.
                var model = new G010_Bunsekihyo(dObj.kaishaNm, dObj.times, list, dlg.SelectedPath);

                hantei = false;
                // Matching is exact string equality against the division-filtered list only, so a
                // name registered solely under another division is queued as a new entry.
                foreach (var kaisha in kaishaList)
                {
                    if (kaisha.TOROKU_KAISHA_NM == dObj.kaishaNm)
                    {
                        hantei = true;
                        break;
                    }
                }
                if (!hantei)
                {

                    UdtMstMeisaiGakushuKaisha updateMstData = new UdtMstMeisaiGakushuKaisha();
                    updateMstData.TOROKU_KAISHA_NO = maxNo;
                    updateMstData.TOROKU_KAISHA_NM = dObj.kaishaNm;
                    updateMstData.SHITEN_CD = string.Empty;
                    updateMstData.KENCHIKU_SETSUBI_KBN = setsubiKbn;
                    updateMstData.UPDATE_CD = "I";
                    updateMstDataList.Add(updateMstData);

                    // Advances after each queued entry so names added in one click get consecutive
                    // numbers, e.g. 8 then 9.
                    maxNo = maxNo + 1;
                }
            }

            // Reached only when all ten names are blank; it returns after the folder was chosen,
            // showing no message and keeping the dialog open.
            if (noKaishaCount == dList.Count)
            {
                return;
            }

            if (updateMstDataList.Count > 0)
            {
                /// マスタの更新
                await writeMstData(updateMstDataList);

                await getMeisaiGakushuKaishaList();
            }
            else
            {
                // Clears the boxes here so both branches leave the rows empty before the window
                // closes.
                clearText();
            }

            // Shows the completion message, then setting DialogResult to true ends the modal
            // dialog.
            System.Windows.MessageBox.Show(Message.IZ999_004, DispOng.DLG_SAVE_EXCEL_FILE, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);
            this.DialogResult = true;
            this.Close();
        }

        /// <summary>
        /// キャンセルボタンクリック時の処理
        /// </summary>
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            // Reports false to the caller; no files or master data are touched.
            this.DialogResult = false;
            this.Close();
        }

        #endregion

        private void kaisu_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
        }

        /// <summary>
        /// 明細年表_会社コードマスタから項目を取得する。
        /// </summary>
        async private Task<bool> getMeisaiGakushuKaishaList()
        {
            var client = EsHttpClient.Instance;
            // Requests the whole company master with no request body.
            var response = await client.SendRequestAsync(this, "K0A0_MstMeisaiGakushu.svc/GetMeisaiGakushuKaishaList");
            var status = ServiceUtility.GetStatus(response);

            // The status string is parsed into the service's enum; an NG status or a missing
            // payload shows an error and returns false, leaving the previous lists and bindings in
            // place.
            if ((ConstantValueOng.K0A0_GET_MEISAI_GAKUSHU_KAISHA_LIST)Enum.Parse(typeof(ConstantValueOng.K0A0_GET_MEISAI_GAKUSHU_KAISHA_LIST), status) == ConstantValueOng.K0A0_GET_MEISAI_GAKUSHU_KAISHA_LIST.NG
                || ServiceUtility.GetResponseObject<IEnumerable<UdtMstMeisaiGakushuKaisha>>(response) == null)
            {
                System.Windows.MessageBox.Show(MstMessage.EK0A0_005,
                    DispOng.DLG_GET_MASTER_ERROR, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                return false;
            }

            // The payload is read again from the same response to obtain the list for binding.
            var list = ServiceUtility.GetResponseObject<IEnumerable<UdtMstMeisaiGakushuKaisha>>(response);
            // Where is deferred, so targetList is a lazy query over list and is re-evaluated each
            // time a box or the output loop enumerates it.
            IEnumerable<UdtMstMeisaiGakushuKaisha>  targetList = list.Where(k => k.KENCHIKU_SETSUBI_KBN == setsubiKbn);
            kaishaTxtBox1.ItemsSource = targetList;
            kaishaTxtBox2.ItemsSource = targetList;
            kaishaTxtBox3.ItemsSource = targetList;
            kaishaTxtBox4.ItemsSource = targetList;
            kaishaTxtBox5.ItemsSource = targetList;
            kaishaTxtBox6.ItemsSource = targetList;
            kaishaTxtBox7.ItemsSource = targetList;
            kaishaTxtBox8.ItemsSource = targetList;
            kaishaTxtBox9.ItemsSource = targetList;
            kaishaTxtBox10.ItemsSource = targetList;
            // Clears all rows after rebinding, which also runs after each successful master write.
            clearText();
            // kaishaList holds only this division's entries for name matching, while allKaishaList
            // keeps every division for numbering new entries.
            kaishaList = targetList;
            allKaishaList = list;
            return true;
        }

        /// <summary>
        /// 明細年表_会社コードマスタに項目を更新する。
        /// </summary>
        async private Task<bool> writeMstData(IEnumerable<UdtMstMeisaiGakushuKaisha> updateMstDataList)
        {
            /// 明細年表_会社コードマスタ更新処理を実行
            var client = EsHttpClient.Instance;
            // Sends the queued entries as the request body to the write endpoint.
            var response = await client.SendRequestAsync<IEnumerable<UdtMstMeisaiGakushuKaisha>>(this, "K0A0_MstMeisaiGakushu.svc/WriteMeisaiGakushuKaishaList", updateMstDataList);
            var status = ServiceUtility.GetStatus(response);

            // The empty check comes before the status is parsed, so an empty status returns false
            // without reaching Enum.Parse.
            if (string.IsNullOrEmpty(status)
                || (ConstantValueOng.K0A0_MST_MOJININSHIKI)Enum.Parse(typeof(ConstantValueOng.K0A0_MST_MOJININSHIKI), status) == ConstantValueOng.K0A0_MST_MOJININSHIKI.NG)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// テキストボックスを空する。
        /// </summary>
        private void clearText()
        {
            // Empties all ten name boxes and all ten count boxes.
            kaishaTxtBox1.Text = string.Empty;
            kaishaTxtBox2.Text = string.Empty;
            kaishaTxtBox3.Text = string.Empty;
            kaishaTxtBox4.Text = string.Empty;
            kaishaTxtBox5.Text = string.Empty;
            kaishaTxtBox6.Text = string.Empty;
            kaishaTxtBox7.Text = string.Empty;
            kaishaTxtBox8.Text = string.Empty;
            kaishaTxtBox9.Text = string.Empty;
            kaishaTxtBox10.Text = string.Empty;
            kaisuTxtBox1.Text = string.Empty;
            kaisuTxtBox2.Text = string.Empty;
            kaisuTxtBox3.Text = string.Empty;
            kaisuTxtBox4.Text = string.Empty;
            kaisuTxtBox5.Text = string.Empty;
            kaisuTxtBox6.Text = string.Empty;
            kaisuTxtBox7.Text = string.Empty;
            kaisuTxtBox8.Text = string.Empty;
            kaisuTxtBox9.Text = string.Empty;
            kaisuTxtBox10.Text = string.Empty;
        }

        /// <summary>
        /// 数値制限
        /// </summary>
        private void InputCheck(object sender, TextCompositionEventArgs e)
        {
            // 入力を受け付けない文字の正規表現
            Regex regex = new Regex(@"[^0-9]+");
            // 入力された文字が正規表現に当てはまるか調べます
            // 当てはまる場合はtrue、当てはまらない場合はfalse
            e.Handled = regex.IsMatch(e.Text);
        }
    }
}
