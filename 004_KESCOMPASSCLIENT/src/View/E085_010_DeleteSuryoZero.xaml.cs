/*
 * A dialog that lists the entries with CATEGORY_NO 1 as pre-checked options and, on OK, builds a
 * request and passes it to the owning estimate panel's DeleteSuryoZeroAsync. The constructor
 * builds the check list from the given entries, binds it to targetList and keeps the panel.
 * ok_Click requires a list selection, then calls createDeleteJoken. That method collects row keys
 * from the panel's spread and the codes of the checked options. The awaited result decides the
 * DialogResult.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT.Common;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using IG_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View
{
	/// <summary>
	/// E085_010_DeleteSuryoZero.xaml の相互作用ロジック
	/// </summary>
    public partial class E085_010_DeleteSuryoZero : KXamRibbonWindow
	{
        #region 変数
        /// <summary>
        /// The panel supplies DataKbn, the spread, its data control and the delete call. It is
        /// assigned last in the constructor and first read when OK is clicked.
        /// </summary>
        private E010_MitsumoriPanel mitPanel { get; set; }
        /// <summary>
        /// This initial empty collection is replaced by createCheckList before binding.
        /// </summary>
        private ObservableCollection<VmCheckList> checkList = new ObservableCollection<VmCheckList>();
        #endregion

        #region コンストラクタ
        /// <summary>
        /// 一括削除画面の初期化
        /// </summary>
        /// <param name="mototeiList">元定区分リスト</param>
        /// <param name="panel">見積パネル</param>
        public E085_010_DeleteSuryoZero(IEnumerable<UdtHanyoNameRet> mototeiList, E010_MitsumoriPanel panel)
        {
            InitializeComponent();
            this.createCheckList(mototeiList);
            // Binding must follow createCheckList, because that method assigns a new collection.
            // Binding earlier would show the discarded empty one.
            this.targetList.ItemsSource = checkList;
            mitPanel = panel;
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 画面の固定テキスト設定
        /// </summary>
        public override void setWindowText()
        {
            this.Title = Resource.Display.WIN_E085_010;
            this.description.Text = Resource.Display.TXT_E085_010_DESCRIPTION;
            this.targetGroup.Header = Resource.Display.TXT_DELETE_JOKEN;
            this.ok.Content = Resource.Display.BTN_OK;
            this.cancel.Content = Resource.Display.BTN_CANCEL;
        }

        /// <summary>
        ///  checkListを作成する
        /// </summary>
        /// <param name="mototeiList">元定区分リスト</param>
        private void createCheckList(IEnumerable<UdtHanyoNameRet> mototeiList)
        {
            // Keeps only entries with CATEGORY_NO 1, sorted by DISP_NO, all starting checked. For
            // example, entries with (CATEGORY_NO, DISP_NO) of (1,3), (2,1) and (1,1) give two
            // rows, with the DISP_NO 1 entry first.
            this.checkList = new ObservableCollection<VmCheckList>(
                from item in mototeiList
                where item.CATEGORY_NO == 1
                orderby item.DISP_NO
                select new VmCheckList
                {
                    HanyoName = item.HANYO_NM,
                    HanyoMeishoKbn = item.HANYO_MEISHO_KBN,
                    IsSelected = true

                });
        }
        #endregion

        #region イベント

        /// <summary>
        /// 確定ボタン処理
        /// </summary>
        private async void ok_Click(object sender, RoutedEventArgs e)
        {
            // This checks the list's selected items, while createDeleteJoken reads each item's
            // IsSelected flag.
            if (targetList.SelectedItems.Count == 0)
            {
                MessageBox.Show((Resource.Message.IE085_001), Resource.Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }

            // The dialog stays open while the panel runs the deletion with the built request.
            var result = await this.mitPanel.DeleteSuryoZeroAsync(this.createDeleteJoken(), this);
            // On a false result an error is shown and the dialog closes with DialogResult false.
            // On success it closes with true.
            if (!result)
            {
                MessageBox.Show((Resource.Message.EZ999_006), Resource.Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Error);
                this.DialogResult = false;
                return;
            }

            this.DialogResult = true;
        }

        /// <summary>
        /// 中止ボタン処理
        /// </summary>
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            // Closes the dialog without building a request or calling the panel.
            this.DialogResult = false;
        }

        /// <summary>
        /// 引数作成処理
        /// </summary>
        private WsDeleteSuryoZeroIkatsu createDeleteJoken()
        {
            IList<UdtKeyBukenUchiwakeMeisaiPrm> bukenNoZeroList = new List<UdtKeyBukenUchiwakeMeisaiPrm>();
            UdtKeyBukenUchiwakeMeisaiPrm bukenNoZeroData = null;
            IEnumerable<VmUchiwakeView> uchiwakeSelectList;
            IEnumerable<VmMeisaiView> meisaiSelectList;
            IList<UdtHanyoNameRet> hanyoKeyList;

            // Only the UCHIWAKE and MEISAI kinds add keys. Any other DataKbn sends an empty key
            // list.
            switch (this.mitPanel.DataKbn)
            {
                case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                    // Needs at least one selected range in the spread. The first range is stored
                    // on the panel as NewRowRange before the rows are read.
                    this.mitPanel.NewRowRange = this.mitPanel.Spread.SelectedRanges[0];
                    // 更新対象の情報を取得する
                    uchiwakeSelectList = this.mitPanel.DataControl.GetUMainViewByAllRange(this.mitPanel.Spread, false);

                    foreach (var item in uchiwakeSelectList)
                    {
                        bukenNoZeroData = new UdtKeyBukenUchiwakeMeisaiPrm();

                        // Rows of this kind are keyed by BUKEN_NO and UCHIWAKE_NO only, leaving
                        // MEISAI_NO unset.
                        bukenNoZeroData.BUKEN_NO = item.UchiwakeKihon.BUKEN_NO;
                        bukenNoZeroData.UCHIWAKE_NO = item.UchiwakeKihon.UCHIWAKE_NO;

                        bukenNoZeroList.Add(bukenNoZeroData);
                    }

                    break;
                case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                    this.mitPanel.NewRowRange = this.mitPanel.Spread.SelectedRanges[0];
                    // 更新対象の情報を取得する
                    meisaiSelectList = this.mitPanel.DataControl.GetMMainViewByAllRange(this.mitPanel.Spread, false);

                    foreach (var item in meisaiSelectList)
                    {
                        bukenNoZeroData = new UdtKeyBukenUchiwakeMeisaiPrm();

                        bukenNoZeroData.BUKEN_NO = item.MeisaiKihon.BUKEN_NO;
                        bukenNoZeroData.UCHIWAKE_NO = item.MeisaiKihon.UCHIWAKE_NO;
                        // Rows of this kind add MEISAI_NO, so each key names one row under its
                        // BUKEN_NO and UCHIWAKE_NO.
                        bukenNoZeroData.MEISAI_NO = item.MeisaiKihon.MEISAI_NO;

                        bukenNoZeroList.Add(bukenNoZeroData);
                    }

                    break;
            }

            // チェックボックスの選択
            hanyoKeyList = new List<UdtHanyoNameRet>();
            // Only HANYO_MEISHO_KBN is copied into each condition; the other fields of the new
            // objects stay at their defaults.
            hanyoKeyList = (from cData in checkList
                        where cData.IsSelected == true
                        select new UdtHanyoNameRet
                        {
                            HANYO_MEISHO_KBN = cData.HanyoMeishoKbn
                        }).ToList();

            // The request pairs the row keys with the checked option codes. Either list may be
            // empty.
            var returnList = new WsDeleteSuryoZeroIkatsu
            {
                BukenUchiwakeMeisaiKeyList = bukenNoZeroList,
                MotoTeiKbnPrmList = hanyoKeyList
            };

            return returnList;
        }
        #endregion
    }
}
