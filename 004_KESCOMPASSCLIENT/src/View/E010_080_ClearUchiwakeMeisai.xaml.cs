/*
 * Shows a dialog for choosing which list entries and which fields to clear in bulk on an estimate
 * panel, and builds a request object from those choices. The constructor turns the passed
 * mototeiList into a sorted check list on a VmClearIkatsu view model, which serves as both
 * DataContext and list source. ok_Click checks that at least one list entry and one field box are
 * chosen and asks for confirmation. It then calls createWsClearIkatsuInfo with the window
 * disabled. That method gathers row keys from the panel's spread, the checked list entries and the
 * field flags into one WsClearIkatsu.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Infragistics.Windows.Ribbon;
using IG_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Utility;
using BRATEFEN;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// Interaction logic for E010_080_ClearUchiwakeMeisai.xaml
    /// </summary>
    public partial class E010_080_ClearUchiwakeMeisai : KXamRibbonWindow
    {
        /// <summary>
        ///  一括クリア内訳（明細）情報
        /// </summary>
        private VmClearIkatsu clearIkatsuInfo = new VmClearIkatsu();
        /// <summary>
        ///  一括クリア指定先画面を保持する変数
        /// </summary>
        private E010_MitsumoriPanel mitPanel { get; set; }
        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="mototeiList">元提区分リスト</param>
        /// <param name="panel">一括クリア指定先画面情報</param>
        public E010_080_ClearUchiwakeMeisai(IEnumerable<UdtHanyoNameRet> mototeiList,E010_MitsumoriPanel panel)
        {
            // Must run first, because the named controls used below and in setWindowText, such as
            // targetList, exist only after the XAML is loaded.
            InitializeComponent();

            // 一括クリア内訳（明細）情報生成
            this.createClearIkatsuInfo(mototeiList);
           
            // 画面のデータ初期化
            this.DataContext = this.clearIkatsuInfo;
            // createClearIkatsuInfo must have run before this line so that CheckList exists. The
            // list control and the view model then share the same VmCheckList objects, and
            // createWsClearIkatsuInfo later reads their IsSelected values.
            this.targetList.ItemsSource = clearIkatsuInfo.CheckList; //CheckBix

            // 画面パラメータ格納
            this.mitPanel = panel;
        }

        /// <summary>
        /// 画面文言設定
        /// </summary>
        /// <remarks>
        /// 表示文言をリソースファイルから読み込み、画面に設定する。
        /// </remarks>
        public override void setWindowText()
        {
            this.Title = K_ESCOMPASS_CLIENT.Resource.Display.WIN_E010_080;
            this.description.Content            = K_ESCOMPASS_CLIENT.Resource.Display.TXT_E010_080_DESCRIPTION;
            this.targetGroup.Header             = K_ESCOMPASS_CLIENT.Resource.Display.TXT_TARGET_SPECIFICATION;
            this.allTarget.Content              = K_ESCOMPASS_CLIENT.Resource.Display.TXT_ALL;
            this.suryo.Content                  = K_ESCOMPASS_CLIENT.Resource.Display.TXT_NUM;
            this.tanka.Content                  = K_ESCOMPASS_CLIENT.Resource.Display.TXT_UNIT_PRICE;
            // The caption for the rate box comes from CaptionChangeUtility rather than directly
            // from the resource file. The two numeric arguments are passed through as given.
            this.teikaRate.Content              = CaptionChangeUtility.CaptionChange(
                                                    8650,
                                                    11,
                                                    K_ESCOMPASS_CLIENT.Resource.Display.TXT_NOMINAL_COST_RATE);
            this.remarks.Content                = K_ESCOMPASS_CLIENT.Resource.Display.TXT_REMARKS;
            this.makerName.Content              = K_ESCOMPASS_CLIENT.Resource.Display.TXT_MAKER_NAME;
            this.koumokuGroup.Header            = K_ESCOMPASS_CLIENT.Resource.Display.TXT_KOUMOKU_SPECIFICATION;
            this.allKoumoku.Content             = K_ESCOMPASS_CLIENT.Resource.Display.TXT_ALL;
            this.teika.Content                  = K_ESCOMPASS_CLIENT.Resource.Display.TXT_NOMINAL_COST;
            this.uchiwakeComment.Content        = K_ESCOMPASS_CLIENT.Resource.Display.TXT_ITEM_COMMENT;
            this.meisaiComment.Content          = K_ESCOMPASS_CLIENT.Resource.Display.TXT_DETAIL_COMMENT;
            this.uchiwakeShiwake.Content        = K_ESCOMPASS_CLIENT.Resource.Display.TXT_ITEM_SHIWAKE;
            this.meisaiShiwake.Content          = K_ESCOMPASS_CLIENT.Resource.Display.TXT_DETAIL_SHIWAKE;
            this.ok.Content                     = K_ESCOMPASS_CLIENT.Resource.Display.BTN_OK;
            this.cancel.Content                 = K_ESCOMPASS_CLIENT.Resource.Display.BTN_CANCEL;
        }

        /// <summary>
        /// ＯＫボタンクリックイベント
        /// </summary>
        /// <remarks>実行しますか？という問い合わせを表示</remarks>
        private void ok_Click(object sender, RoutedEventArgs e)
        {
            // This check uses the list control's SelectedItems. createWsClearIkatsuInfo instead
            // reads each VmCheckList.IsSelected, so the two only agree if the XAML keeps them in
            // step.
            if (this.targetList.SelectedItems.Count == 0)
            {
                MessageBox.Show(Resource.Message.IE010_022,
                Resource.Display.DLG_MESSAGE,
                MessageBoxButton.OK,
                MessageBoxImage.Asterisk);
                return;
            }

            // IsChecked is a nullable bool, so a box in the indeterminate (null) state is not
            // equal to false and counts as chosen here. These checks read the controls directly,
            // not the view-model flags.
            if (this.allTarget.IsChecked == false &&
               this.suryo.IsChecked == false &&
               this.tanka.IsChecked == false &&
               this.teikaRate.IsChecked == false &&
               this.remarks.IsChecked == false &&
               this.makerName.IsChecked == false &&
               this.allKoumoku.IsChecked == false &&
               this.uchiwakeComment.IsChecked == false &&
               this.meisaiComment.IsChecked == false &&
               this.teika.IsChecked == false &&
               this.uchiwakeShiwake.IsChecked == false &&
               this.meisaiShiwake.IsChecked == false)
            {
                MessageBox.Show(Resource.Message.IE010_023,
                Resource.Display.DLG_MESSAGE,
                MessageBoxButton.OK,
                MessageBoxImage.Asterisk);
                return;

            }
            // 確認メッセージ
            MessageBoxResult reslt = MessageBox.Show(
                Resource.Message.QE010_006,
                Resource.Display.DLG_MESSAGE,
                MessageBoxButton.YesNo,
                MessageBoxImage.Question,
                MessageBoxResult.Yes);
            // Any answer other than Yes aborts, including closing the dialog. Yes is only the
            // default button.
            if (reslt != MessageBoxResult.Yes)
            {
                return;
            }

            // 一括クリア指定欄の画面情報作成
            try
            {
                // The window is disabled while the request is built. The finally block re-enables
                // it even if building throws, so the dialog cannot stay locked.
                this.IsEnabled = false;
                createWsClearIkatsuInfo();
            }
            finally
            {
                this.IsEnabled = true;
            }
        }

        /// <summary>
        /// キャンセルボタンクリックイベント
        /// </summary>
        /// <remarks>一括クリア内訳（明細）削除画面を閉じる</remarks>
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            // In WPF, setting DialogResult on a window opened with ShowDialog closes it and
            // returns false to the caller.
            this.DialogResult = false;
        }

        /// <summary>
        /// 一括クリア内訳（明細）情報の初期化
        /// </summary>
        /// <remarks>一括クリア内訳（明細）情報を初期化する</remarks>
        private void createClearIkatsuInfo(IEnumerable<UdtHanyoNameRet> mototeiList)
        {
            // ----チェックボックスリスト
            ObservableCollection<VmCheckList> checkList = 
                new ObservableCollection<VmCheckList>(mototeiList.OrderBy(item => item.DISP_NO).Select(item => new VmCheckList
            {
                HanyoName = item.HANYO_NM,
                HanyoMeishoKbn = item.HANYO_MEISHO_KBN,
                IsSelected = false
            }));
            // Entries are ordered by DISP_NO before mapping. For example, entries with DISP_NO 2
            // and 1 appear as 1 then 2. Every entry starts unchecked, and an empty mototeiList
            // gives an empty check list.
            this.clearIkatsuInfo.CheckList = checkList;

            // ----一括クリア内訳明細オブジェクト
            // 一括指定欄
            this.clearIkatsuInfo.AllTarget = false;     //選択中（要素：すべて）
            // Every field flag starts false, so a freshly opened dialog has nothing selected and
            // ok_Click's validation rejects it until the user checks something.
            this.clearIkatsuInfo.SuryoTarget = false;   //選択中（要素：数量）
            this.clearIkatsuInfo.TeikaRitsuTarget = false;  //選択中（要素：定価率）
            this.clearIkatsuInfo.MakerNmTarget = false; //選択中（要素：メーカー名）
            this.clearIkatsuInfo.TankaTarget = false;   //選択中（要素：単価）
            this.clearIkatsuInfo.BikoTarget = false;    //選択中（要素：備考）

            // 項目指定欄
            this.clearIkatsuInfo.AllKomoku = false;     //選択中（要素：すべて)
            this.clearIkatsuInfo.UchiCommentKomoku = false; //選択中（要素：内訳コメント）
            this.clearIkatsuInfo.MeiCommentKomoku = false;  //選択中（要素：明細コメント）
            this.clearIkatsuInfo.TeikaKomoku = false;   //選択中（要素：定価）
            this.clearIkatsuInfo.UchiShiwakeKomoku = false; //選択中（要素：内訳仕訳）
            this.clearIkatsuInfo.MeiShiwakeKomoku = false;  //選択中（要素：明細仕訳）
        }

        /// <summary>一括クリア指定欄情報作成</summary>
        /// ビューモデル情報から一括クリア指定欄を作成。
        /// <returns>クリア一括画面情報</returns>
        private WsClearIkatsu createWsClearIkatsuInfo()
        {
            // 画面表示範囲の部品IDリスト作成
            IList<UdtKeyBukenUchiwakeMeisaiPrm> bukenUchiwakeMeisaiKeyList = new List<UdtKeyBukenUchiwakeMeisaiPrm>();  //生成
            // This first instance is never added. Each loop pass below creates a new one, so the
            // list entries never share a single object.
            UdtKeyBukenUchiwakeMeisaiPrm bukenUchiwakeMeisaiKeyListItem = new UdtKeyBukenUchiwakeMeisaiPrm();
            int startRange = 0;
            // The range covers every spread row. With 10 rows, 0 and 9 are passed to the
            // view-range lookups; with zero rows, the end argument becomes -1.
            int endRange = mitPanel.Spread.Rows.Count;

            // The switch has no default branch, so any other DataKbn value leaves the key list
            // empty.
            switch (mitPanel.DataKbn)
            {
                //内訳の場合
                case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                    {
                       
                        // One key per returned row, pairing BUKEN_NO with UCHIWAKE_NO.
                        IEnumerable<UdtIOUchiwakeInf> uchiwakeKihon = mitPanel.DataControl.GetUchiwakeKihonByViewRange(startRange, endRange - 1, false);
                        foreach (UdtIOUchiwakeInf item in uchiwakeKihon)
                        {
                            bukenUchiwakeMeisaiKeyListItem = new UdtKeyBukenUchiwakeMeisaiPrm();
                            bukenUchiwakeMeisaiKeyListItem.BUKEN_NO = item.BUKEN_NO;
                            bukenUchiwakeMeisaiKeyListItem.UCHIWAKE_NO = item.UCHIWAKE_NO;
                            //表示されているすべての内訳の内訳の部品ID
                            bukenUchiwakeMeisaiKeyList.Add(bukenUchiwakeMeisaiKeyListItem);
                        }
                        break;
                    }
                //明細の場合
                case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                    {
                        // In this branch, each row's MEISAI_NO is stored in the key's UCHIWAKE_NO
                        // field, paired with BUKEN_NO.
                        IEnumerable<UdtIOMeisaiInf> meisaiKihon = mitPanel.DataControl.GetMeisaiKihonByViewRange(startRange, endRange - 1, false);
                        foreach (UdtIOMeisaiInf ietm in meisaiKihon)
                        {
                            bukenUchiwakeMeisaiKeyListItem = new UdtKeyBukenUchiwakeMeisaiPrm();
                            bukenUchiwakeMeisaiKeyListItem.BUKEN_NO = ietm.BUKEN_NO;
                            bukenUchiwakeMeisaiKeyListItem.UCHIWAKE_NO = ietm.MEISAI_NO;
                            //表示されているすべての明細の明細の部品ID
                            bukenUchiwakeMeisaiKeyList.Add(bukenUchiwakeMeisaiKeyListItem);
                        }
                        break;
                    }
            }

            // 元提Noのチェックボックス情報リスト作成
            IList<UdtMotoTeiKbnPrm> motoTeiKbnPrmList = new List<UdtMotoTeiKbnPrm>();
            // Only checked entries become UdtMotoTeiKbnPrm items, each built from HanyoMeishoKbn.
            // If nothing is checked, the list is empty.
            foreach (VmCheckList item in clearIkatsuInfo.CheckList)
            {
                if (item.IsSelected)
                {
                    UdtMotoTeiKbnPrm motoTeiKbnPrmListItem = new UdtMotoTeiKbnPrm(item.HanyoMeishoKbn);
                    motoTeiKbnPrmList.Add(motoTeiKbnPrmListItem);
                }
            }

            // クリア情報リスト作成
            IList<UdtClearInfPrm> clearInfPrmList = new List<UdtClearInfPrm>();
            // One UdtClearInfPrm carries all field flags, so clearInfPrmList always holds exactly
            // one entry.
            UdtClearInfPrm clearInfPrmItem = new UdtClearInfPrm();

            //一括指定欄
            //すべて
            if (clearIkatsuInfo.AllTarget == true)
            {
                // AllTarget overrides the individual boxes and sets all five flags true. Otherwise
                // each flag copies its own box. For example, AllTarget false, SuryoTarget true and
                // TankaTarget false give SU true and TN false.
                clearInfPrmItem.SU_UPDATE_FLG = true;
                clearInfPrmItem.TN_UPDATE_FLG = true;
                clearInfPrmItem.TEIKA_RT_UPDATE_FLG = true;
                clearInfPrmItem.BIKO_UPDATE_FLG = true;
                clearInfPrmItem.MAKER_NM_UPDATE_FLG = true;
            }
            else
            {
                clearInfPrmItem.SU_UPDATE_FLG = clearIkatsuInfo.SuryoTarget;
                clearInfPrmItem.TN_UPDATE_FLG = clearIkatsuInfo.TankaTarget;
                clearInfPrmItem.TEIKA_RT_UPDATE_FLG = clearIkatsuInfo.TeikaRitsuTarget;
                clearInfPrmItem.BIKO_UPDATE_FLG = clearIkatsuInfo.BikoTarget;
                clearInfPrmItem.MAKER_NM_UPDATE_FLG = clearIkatsuInfo.MakerNmTarget;
            }

            //項目指定欄
            //すべて
            if (clearIkatsuInfo.AllKomoku == true)
            {
                // This group is handled independently of the first one. AllKomoku forces its five
                // flags true, and otherwise each copies its own item box.
                clearInfPrmItem.UCHIWAKE_COMMENT_UPDATE_FLG = true;
                clearInfPrmItem.MEISAI_COMMENT_UPDATE_FLG = true;
                clearInfPrmItem.TEIKA_UPDATE_FLG = true;
                clearInfPrmItem.UCHIWAKE_SHIWAKE_UPDATE_FLG = true;
                clearInfPrmItem.MEISAI_SHIWAKE_UPDATE_FLG = true;
            }
            else
            {
                clearInfPrmItem.UCHIWAKE_COMMENT_UPDATE_FLG = clearIkatsuInfo.UchiCommentKomoku;
                clearInfPrmItem.MEISAI_COMMENT_UPDATE_FLG = clearIkatsuInfo.MeiCommentKomoku;
                clearInfPrmItem.TEIKA_UPDATE_FLG = clearIkatsuInfo.TeikaKomoku;
                clearInfPrmItem.UCHIWAKE_SHIWAKE_UPDATE_FLG = clearIkatsuInfo.UchiShiwakeKomoku;
                clearInfPrmItem.MEISAI_SHIWAKE_UPDATE_FLG = clearIkatsuInfo.MeiShiwakeKomoku;
            }
            clearInfPrmList.Add(clearInfPrmItem);

            // Bundles the row keys, the chosen list entries and the single flag set into one
            // request object for the caller.
            return new WsClearIkatsu()
            {
                BukenUchiwakeMeisaiKeyList = bukenUchiwakeMeisaiKeyList,
                MotoTeiKbnPrmList = motoTeiKbnPrmList,
                ClearInfPrmList = clearInfPrmList
            }; 
        }
    }
}
