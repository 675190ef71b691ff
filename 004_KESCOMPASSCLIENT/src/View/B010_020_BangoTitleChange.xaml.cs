/*
 * A dialog for editing a list of number types, each with a type code and a title, kept in one
 * observable list that the grid shows. When no property number is given, it reads and writes the
 * shared master list; otherwise it reads and writes the list for that property. Loading fetches
 * the list, appends blank rows and binds it. Closing validates the list, strips blank rows,
 * renumbers the display order, cancels the close and starts an asynchronous write. When the write
 * finishes, the window closes itself, and the writeCompleted flag lets that second close through.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using BRATEFEN.Utility;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.Constant;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// B010_020_BangoTitleChange.xaml の相互作用ロジック
    /// </summary>
    public partial class B010_020_BangoTitleChange : KXamRibbonWindow
    {
        /// <summary>
        /// 空行追加行数
        /// </summary>
        private const int addBlankNum = 20;

        #region プロパティ

        /// <summary>
        /// 物件No
        /// </summary>
        private int? bukenNo { get; set; }
                
        /// <summary>
        /// 番号マスタ設定フラグ
        /// </summary>
        private bool mstSeteiFlg { get; set; }

        /// <summary>
        /// 番号情報マスタ(表示用)
        /// </summary>
        private ObservableCollection<UdtMstBangoType> mstBangoTypeDisp { get; set; }

        /// <summary>
        /// 書込終了フラグ
        /// </summary>
        private bool writeCompleted;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="bukenNo_param">物件No</param>
        public B010_020_BangoTitleChange(int? bukenNo_param)
        {
            InitializeComponent();

            bukenNo = bukenNo_param;

            // 物件No未指定時は番号マスタを設定する
            if (!bukenNo_param.HasValue)
            {
                // A missing property number selects the master endpoints in getBangoData and
                // writeBangoData, and makes editBangoData leave BUKEN_NO untouched.
                mstSeteiFlg = true;
                return;
            }

            mstSeteiFlg = false;
        }

        #endregion

        #region イベント

        #region B010_020_Loaded

        /// <summary>
        /// B010_020読込完了イベント
        /// </summary>
        /// <param name="sender">発生元オブジェクト</param>
        /// <param name="e">ルーティッドイベントアーギュメント</param>
        private async void B010_020_Loaded(object sender, RoutedEventArgs e)
        {
            //B010_020_BangoTitleChange画面の初期設定
            var result = await InitializeSettings();

            // A failed fetch leaves mstBangoTypeDisp null, so the Closing handler triggered by the
            // Close below returns early and writes nothing.
            if (!result)
            {
                MessageBox.Show(Resource.Message.EZ999_003, string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);
                DialogResult = false;
                Close();
            }
        }

        #endregion

        #region 表示テキスト設定

        /// <summary>
        /// 表示テキストを設定する
        /// </summary>
        public override void setWindowText()
        {
            this.Title = Resource.Display.TXT_BANGO_TYPE_TITLE;
            this.bango_col.Header = Resource.Display.TXT_BANGO_TYPE;
            this.bangoNm_col.Header = Resource.Display.TXT_BANGO_TYPE_NAME;
            this.spdAppendLine.Header = Resource.Display.TXT_LINE_APPEND;
        }

        #endregion

        #region 番号タイトル初期化処理

        /// <summary>
        /// 番号タイトルマスタ情報の取得
        /// </summary>
        private async Task<bool> InitializeSettings()
        {
            //確定番号マスタ情報を取得
            var result = await getBangoData();

            // The list is not bound when the fetch fails, so the caller can close without showing
            // a half-built grid.
            if (!result)
            {
                return false;
            }

            //ComboBoxのデータソースを取得できた物だけに設定
            bangoTitle.ItemsSource = mstBangoTypeDisp;

            return true;
        }

        #region 取得処理

        /// <summary>
        /// 番号情報マスタの取得
        /// </summary>
        private async Task<bool> getBangoData()
        {
            // The same shared client instance is used later for the write in writeBangoData.
            var esBango = EsHttpClient.Instance;

            System.Net.Http.HttpResponseMessage responseMessage;
            var dataList = null as IEnumerable<UdtMstBangoType>;
            string status;

            // 確定予定番号マスタの取得の場合
            if (mstSeteiFlg)
            {
                // 番号情報マスタの取得
                responseMessage = await esBango.SendRequestAsync(this, "B010_BangoMasterMaintenance.svc/GetBangoTypeMstData");

                status = ServiceUtility.GetStatus(responseMessage);
                // Enum.Parse throws if the status text names no member of the enum. So only a
                // parsed ERROR value returns false here, and an unparsable status raises an
                // exception instead.
                if ((ServiceStatusConstant.B010_GET_BANGO_TYPE_MST_DATA)Enum.Parse(typeof(ServiceStatusConstant.B010_GET_BANGO_TYPE_MST_DATA), status) == ServiceStatusConstant.B010_GET_BANGO_TYPE_MST_DATA.ERROR)
                {
                    return false;
                }

                //物件１番号情報マスタレスポンスオブジェクト取得
                dataList = ServiceUtility.GetResponseObject<ObservableCollection<UdtMstBangoType>>(responseMessage);
            }
            else
            {
                // 番号情報マスタの取得
                responseMessage = await esBango.SendRequestAsync(this, "B010_BangoMasterMaintenance.svc/GetBangoTypeData", bukenNo);

                status = ServiceUtility.GetStatus(responseMessage);
                // This is the same status check as the master branch, using the status enum of the
                // per-property call.
                if ((ServiceStatusConstant.B010_GET_BANGO_TYPE_DATA)Enum.Parse(typeof(ServiceStatusConstant.B010_GET_BANGO_TYPE_DATA), status) == ServiceStatusConstant.B010_GET_BANGO_TYPE_DATA.ERROR)
                {
                    return false;
                }

                //物件１番号情報マスタレスポンスオブジェクト取得
                dataList = ServiceUtility.GetResponseObject<ObservableCollection<UdtMstBangoType>>(responseMessage);
            }

            // The response is copied into a fresh collection, so the blank rows and edits below
            // change only this display list. A null response object makes this constructor throw.
            mstBangoTypeDisp = new ObservableCollection<UdtMstBangoType>(dataList);

            // 行追加
            addBlank();

            return true;
        }

        #endregion

        #endregion

        #region 番号情報マスタ編集処理

        /// <summary>
        /// 番号情報マスタ情報のチェック
        /// </summary>
        private bool checkBangoData()
        {
            // 番号区分＆番号が空の情報がないかチェック
            if (mstBangoTypeDisp.Where(x => x.BANGO_TYPE_KBN == null && !string.IsNullOrEmpty(x.BANGO_TITLE_NM)).Select(x => x.BANGO_TYPE_KBN).Count() > 0)
            {
                // This catches a row with a title but no type code. For example, a code of null
                // with the title "X" triggers this warning. A row where both are empty is exempt,
                // because editBangoData drops it later.
                MessageBox.Show(Resource.Message.WB010_003, string.Empty, MessageBoxButton.OK, MessageBoxImage.Warning);
                this.DialogResult = false;
                return false;
            }

            // 番号区分情報の件数のチェック
            if (mstBangoTypeDisp.Where(x => x.BANGO_TYPE_KBN != null).Select(x => x.BANGO_TYPE_KBN).Count() != mstBangoTypeDisp.Where(x => x.BANGO_TYPE_KBN != null).Select(x => x.BANGO_TYPE_KBN).Distinct().Count())
            {
                // Only rows with a code are compared, so the blank rows don't count as duplicates.
                // For example, codes 1, 2 and 2 give a count of 3 but a distinct count of 2, which
                // triggers this warning.
                MessageBox.Show(Resource.Message.WB010_002, string.Empty, MessageBoxButton.OK, MessageBoxImage.Warning);
                this.DialogResult = false;
                return false;
            }
            return true;
        }

        /// <summary>
        /// 番号情報マスタ情報の編集
        /// </summary>
        private void editBangoData()
        {
            //入力のない行を削除
            for (int i = mstBangoTypeDisp.Count - 1; i >= 0; i--)
            {
                // The loop runs backwards so that removing index i doesn't shift the rows still
                // waiting to be checked. A row with a code but an empty title is kept.
                if (mstBangoTypeDisp[i].BANGO_TYPE_KBN == null && string.IsNullOrEmpty(mstBangoTypeDisp[i].BANGO_TITLE_NM))
                {
                    mstBangoTypeDisp.Remove(mstBangoTypeDisp[i]);
                }
            }

            //表示順の設定を行う
            var count = 0;
            // Display order follows the current list order and starts at 0. For example, three
            // remaining rows get DISP_NO 0, 1 and 2.
            foreach (var item in mstBangoTypeDisp)
            {
                // 確定予定番号マスタの取得の場合
                if (!mstSeteiFlg)
                {
                    //物件No未設定時はnullになるのでここでも代入しておく
                    item.BUKEN_NO = bukenNo;
                }

                //表示順の値を変更
                item.DISP_NO = count;
                count++;
            }
        }

        #endregion

        #region 空行追加処理

        /// <summary>
        /// 大項目の空行追加
        /// </summary>
        private void addBlank()
        {
            // Rows are always appended at the end, and the load and the add command both call this
            // method. So each press of the add command adds 20 more empty rows.
            for (int i = 0; i < addBlankNum; i++)
            {
                var newBangoTitle = new UdtMstBangoType()
                {
                    //初期値代入
                    BANGO_TYPE_KBN = null,
                    BANGO_TITLE_NM = string.Empty,
                    CREATE_LOGIN_ID = string.Empty,
                    CREATE_DT = DateTime.Now,
                    CREATE_PG = string.Empty,
                    UPDATE_LOGIN_ID = string.Empty,
                    UPDATE_DT = DateTime.Now,
                    UPDATE_PG = string.Empty,
                };

                // This method assumes mstBangoTypeDisp is already created. It is only non-null
                // after a successful fetch.
                mstBangoTypeDisp.Add(newBangoTitle);
            }
        }

        #endregion

        #region 番号情報マスタ書込処理

        /// <summary>
        /// 番号情報マスタの書込
        /// </summary>
        private async void writeBangoData()
        {
            var esBango = EsHttpClient.Instance;
            HttpResponseMessage responseMessage;

            // The try wraps both requests, so that a thrown exception still reaches the finally
            // block and closes the window.
            try
            {
            // 確定予定番号マスタの取得の場合
            if (mstSeteiFlg)
            {
                // 番号情報マスタの設定
                responseMessage = await esBango.SendRequestAsync(this, "B010_BangoMasterMaintenance.svc/WriteBangoTypeMstData", mstBangoTypeDisp);
            }
            else
            {
                // 物件１番号情報WebServiceデータタイプにデータを設定
                var postParam = new WsBangoType()
                {
                    bukenNo = bukenNo,
                    mstBangoType = mstBangoTypeDisp
                };

                // 番号情報マスタの設定
                responseMessage = await esBango.SendRequestAsync(this, "B010_BangoMasterMaintenance.svc/WriteBangoTypeData", postParam);
            }

            // 書込に失敗した場合はメッセージを表示する（例外はアプリケーションのハンドラが表示する）
            if (responseMessage == null || !responseMessage.IsSuccessStatusCode)
            {
                // Only a null or non-success response shows this message. The window still closes
                // afterwards, and the list is not sent again.
                MessageBox.Show(Resource.Message.EZ999_003, string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);
            }
            }
            finally
            {
                // 書込の成否にかかわらず、書込の終了後に閉じる
                writeCompleted = true;
                // Calling Close raises Closing again. Because writeCompleted is now true, the
                // handler returns at once, and the close goes through without a second check or
                // write.
                Close();
            }
        }

        #endregion

        #region 閉じるボタン処理

        /// <summary>
        /// 閉じるボタンを押した時のイベント
        /// </summary>
        private void B010_020_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // 取得に失敗した場合、または書込終了後は何もしない
            if (mstBangoTypeDisp == null || writeCompleted)
            {
                // Without this early return, the Close issued after a write would validate and
                // write again, and would cancel the close forever.
                return;
            }

            // チェック処理
            if (!checkBangoData())
            {
                // Cancelling keeps the dialog open, so the user can fix the rows that the warning
                // reported.
                e.Cancel = true;
                return;
            }

            //番号情報マスタの編集
            editBangoData();

            //番号情報マスタの書き込み（書込終了後に閉じる）
            e.Cancel = true;
            // writeBangoData is async void and returns at its first await. So the close is
            // cancelled up front, and the window is closed later from the write's finally block.
            writeBangoData();
        }

        #endregion
        #endregion
        #region MenuItem Event
        #region コマンドボタン処理

        /// <summary>
        /// 要素の追加(イベント実装メソッド)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CellAddExecute(object sender, ExecutedRoutedEventArgs e)
        {
            // The command simply reuses the same 20-row append as the initial load.
            this.addBlank();
        }
        /// <summary>
        /// 要素の挿入(指定)(コマンド実装側)
        /// </summary>
        public static readonly RoutedCommand CellAdd =
            new RoutedCommand("CellAdd", typeof(B010_019_BangoMasterMaintenance));
        #endregion
        #endregion
    }
}
