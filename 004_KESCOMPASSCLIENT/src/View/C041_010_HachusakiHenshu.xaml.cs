/*
 * Modal dialog that shows one order-destination record and sends it back to the server when the
 * user confirms. The constructor puts the passed record into the view model. On load, the window
 * fetches the building records tied to that record's HACHUSAKI_CD, joins their names newest first
 * into one display string, and only then binds the view model as DataContext. The OK button posts
 * the view model's record to the update service and closes with DialogResult true only on success.
 * Cancel closes with false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using IG_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using BRATEFEN.Utility;
using System.Threading.Tasks;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C041_010_HachusakiHenshu.xaml の相互作用ロジック
    /// </summary>
    public partial class C041_010_HachusakiHenshu : KXamRibbonWindow
    {
        /// <summary>
        /// 発注先編集
        /// </summary>
        private VmHachusakiHenshu vmHachusakiHenshu { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="selectHacusaki">選択された発注先</param>
        public C041_010_HachusakiHenshu(UdtHachusaki selectHacusaki)
        {
            InitializeComponent();


            // The view model must exist before Loaded fires, because the load handler reads
            // Hachusaki.HACHUSAKI_CD from it.
            vmHachusakiHenshu = new VmHachusakiHenshu();
            vmHachusakiHenshu.Hachusaki = CommonUtility.DeepCopy<UdtHachusaki>(selectHacusaki);
        }

        /// <summary>
        /// 画面表示文字列設定
        /// </summary>
        public override void setWindowText()
        {
            //Window表示名
            this.Title = Display.WIN_041_010;

            // 　ラベル表示
            //発注先
            this.hachusaki.Content = Display.TXT_HACHUSAKI;
            //業種
            this.gyoshu.Content = Display.TXT_GYOSHU;
            //事業地域
            this.jigyochiiki.Content = Display.TXT_JIGYOCHIIKI;

            //施工実績物件
            this.sekoJisekiBuken.Content = Display.TXT_SEKO_JISEKI_BUKEN;

            // ボタン表示
            //編集
            this.edit.Content = Display.BTN_OK;
            //取消
            this.cancel.Content = Display.BTN_CANCEL;
        }

        /// <summary>
        /// 画面ロード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void C041_010_Loaded(object sender, RoutedEventArgs e)
        {
            // A failed fetch shows an error and closes the dialog with false. An empty result
            // counts as success and leaves the text blank.
            if ((await this.setSekoJisekiBukenListAsync()) == false) {
                MessageBox.Show(Message.EZ999_003, Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                this.DialogResult = false;
            }

            // DataContextにデータをセット
            this.DataContext = this.vmHachusakiHenshu;
        }

        /// <summary>
        /// 施工実績物件取得処理
        /// </summary>
        /// <returns></returns>
        private async Task<bool> setSekoJisekiBukenListAsync()
        {
            // A null list means the service reported Error. An empty list means the request
            // succeeded but found no buildings.
            var list = await this.getSekoJisekiBukenListAsync(this.vmHachusakiHenshu.Hachusaki.HACHUSAKI_CD);

            if (list == null) {
                this.vmHachusakiHenshu.SekoJisekiBuken = "";
                return false;
            }
            //リストの件数が0の場合は、空文字をセット
            if (list.Count() == 0) {
                this.vmHachusakiHenshu.SekoJisekiBuken = "";
                return true;
            }

            // Sorting by URIAGE_DT descending puts the newest sale first. For example, A dated
            // later than B gives "A、B".
            var sortList = list.OrderByDescending(x => x.URIAGE_DT).ToList();
            var sekoJisekiBuken = sortList.First().TATEMONO_NM;

            // The loop starts at 1 because element 0 already seeded the string, so the separator
            // only goes between names and never leads or trails.
            for (int i = 1; i < sortList.Count(); i++) {
                sekoJisekiBuken += "、" + sortList[i].TATEMONO_NM;
            }

            this.vmHachusakiHenshu.SekoJisekiBuken = sekoJisekiBuken;

            return true;
        }

        /// <summary>
        /// 施工実績物件情報を取得する
        /// </summary>
        private async Task<IEnumerable<UdtSekoJisekiTatemono>> getSekoJisekiBukenListAsync(string HachusakiCd)
        {
            var client = EsHttpClient.Instance;

            // The hachusaki code is the whole request payload for the read.
            var responseMessage = await client.SendRequestAsync(this, "C030_BukenUpdate.svc/ReadMstTatemonoSekoJiseki", HachusakiCd);

            var status_str = ServiceUtility.GetStatus(responseMessage);

            // Enum.Parse throws if the status string matches no member of the enum, so an
            // unexpected status surfaces as an exception rather than a null return.
            if ((ServiceStatusConstant.C030_READ_SEKO_JISEKI_BUKEN)Enum.Parse(typeof(ServiceStatusConstant.C030_READ_SEKO_JISEKI_BUKEN), status_str) == ServiceStatusConstant.C030_READ_SEKO_JISEKI_BUKEN.Error) {
                return null;
            }

            // Any status other than Error is treated as success, and the body is deserialized as
            // the building list.
            return ServiceUtility.GetResponseObject<IEnumerable<UdtSekoJisekiTatemono>>(responseMessage);
        }

        /// <summary>
        /// 編集ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void edit_Click(object sender, RoutedEventArgs e)
        {
            // The dialog stays open after a failed update, so the user can retry or cancel.
            if ((await this.updateHachusaki()) == false)
            {
                MessageBox.Show("発注先の編集に失敗しました。", "発注先編集", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            else
            {
                MessageBox.Show("発注先の編集が完了しました。", "発注先編集", MessageBoxButton.OK, MessageBoxImage.Information);
            }


            // DialogResult is set only after the success message is dismissed, which closes the
            // window and tells the caller the record was saved.
            this.DialogResult = true;
        }

        private async Task<bool> updateHachusaki()
        {
            var client = EsHttpClient.Instance;

            // The whole record held by the view model is sent, including any edits made through
            // the bindings.
            var responseMessage = await client.SendRequestAsync(this, "C030_BukenUpdate.svc/UpdateMstHachusaki", this.vmHachusakiHenshu.Hachusaki);

            var status_str = ServiceUtility.GetStatus(responseMessage);

            // As with the read, only the Error member counts as failure, and an unparsable status
            // throws.
            if ((ServiceStatusConstant.C030_UPDATE_HACHUSAKI)Enum.Parse(typeof(ServiceStatusConstant.C030_UPDATE_HACHUSAKI), status_str) == ServiceStatusConstant.C030_UPDATE_HACHUSAKI.Error)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 取消ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            // Closes without calling the update service, so nothing is sent to the server.
            this.DialogResult = false;
        }
    }
}
