/*
 * Runs the breakdown detail dialog opened from the estimate panel. It fills every caption from the
 * Display resources, and its buttons write the edited breakdown back to the panel and move the
 * panel's selected row up or down. When updateChkFlg is set, moving, updating or confirming a
 * close first runs updateDetail and passes uchiwakeRec to MitPanel.SetUchiwakeRecord.
 * refreshUpdateCd and any row move follow only when that call returns true. A close is turned into
 * a hide unless MitWinCloseFlg is set, so one instance can be shown again. Changing the group-1
 * selection reloads the detail controls and the tekiyo text for the chosen MOTO_TEI_KBN.
 */
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.View;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E013_010_UchiwakeShousai.xaml の相互作用ロジック
    /// </summary>
    public partial class E013_010_UchiwakeShousai : E000_MitWindow
    {

        #region プロパティ

        private ObservableCollection<VmUchiwakeShosai> uchiwakeShosai { get; set; }

        /// <summary>
        /// Edit後Close時に、VMのチェック状態を保持していくプロバティ
        /// </summary>
        public bool updateChkFlg { get; set; }
        #endregion



        #region プライベート変数
        /// <summary>
        /// 更新用内訳レコードを保持するデータオブジェクト
        /// </summary>
        private DObjUchiwakeRec uchiwakeRec { get; set; }

        /// <summary>
        /// 見積設計の見積計算から呼ばれた場合に、
        /// 数量数式計算を行うためのインスタンス
        /// </summary>
        private VmUchiwakeCalc kesanClass { get; set; }
        private E010_MitsumoriCalculate mitsumoriCalc { get; set; }

        /// <summary>
        /// 画面起動時に一度だけ取得する労務情報のコピー
        /// </summary>
        private ObservableCollection<UdtIOUchiwakeRomuInf> uchiwakeRomuCopyMoto { get; set; }

        /// <summary>
        /// 画面起動時に取得した労務情報を編集するプロパティ
        /// </summary>
        private ObservableCollection<UdtIOUchiwakeRomuInf> uchiwakeRomuListEdit { get; set; }

        /// <summary>
        /// 画面起動時に一度だけ取得する(Editを加えない)労務情報のリスト
        /// </summary>
        private ObservableCollection<VmUchiwakeRomuInf> VmRomuList { get; set; }

        /// <summary>
        /// 画面起動時に一度だけ取得する(Editを加えない)雇用管理者区分のリスト
        /// </summary>
        private IList<UdtMstKosuShubetsu> kosuShubetsuList { get; set; }
        #endregion

        #region 親ウィンドウ保持用
        /// <summary>
        /// Holds the estimate panel passed to the constructor, the same object that is handed on to
        /// the base window.
        /// </summary>
        private E010_MitsumoriPanel mPanel { get; set; }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mWindow">ダイアログ起動元(見積設計パネル画面場合)</param>
        public E013_010_UchiwakeShousai(E010_MitsumoriPanel mWindow)
            : base(mWindow)
        {
            // Builds the named XAML controls; setWindowText and every handler below read or write
            // them, so this must run before anything touches a control.
            InitializeComponent();

            //※VMチェックフラグの初期化
            updateChkFlg = false;

            //※Romu情報を乗せるコレクションのnew定義
            VmRomuList = new ObservableCollection<VmUchiwakeRomuInf>();

            mPanel = mWindow;
        }

        /// <summary>
        /// ウィンドウのテキストに言語設定データを紐付ける処理
        /// </summary>
        #region

        public override void setWindowText()
        {
            //コントロールの値セット
            this.Title = Display.WIN_E013_010;
            // Every caption comes from the Display resource class, so the screen's language
            // follows those resources; names ending in 1 belong to the left detail column and
            // names ending in 2 to the right one.
            baseUchiwakeNM.Content = Display.TXT_UCHIWAKE_MEISHO;
            zenpan.Header = Display.TXT_ZENPAN;
            uchiwakeShubetsu.Content = Display.TXT_UCHIWAKE_SHUBETSU;
            keiLevel.Content = Display.TXT_KEI_KBN;

            //<内訳詳細>
            //左右共通
            shumoku1.Content = Display.TXT_SHUMOKU;
            Kamoku1.Content = Display.TXT_KAMOKU;
            Saimoku1.Content = Display.TXT_SAIMOKU;
            uchiwakeZokusei.Content = Display.TXT_ZOKUSEI;
            uchiwakeKigo1.Content = Display.TXT_SIGN;
            haijyoUmu1.Content = Display.TXT_HAIJOUMU;
            haijyo1.Content = Display.TXT_IT_HIRA;
            notHaijyo1.Content = Display.TXT_NOTHING;
            uchiwakeNM1.Content = Display.TXT_NAME;
            uchiwakeTekiyo1.Content = Display.TXT_TEKIYO;
            uchiwakeBiko1.Content = Display.TXT_REMARKS;

            // Controls given a Header are headered containers such as group boxes or tabs; all
            // other controls take their caption through Content.
            taniSuryo1.Header = Display.TXT_TANI_SURYO;
            tani1.Content = Display.TXT_UNIT;
            suryo1.Content = Display.TXT_NUM;
            // keisanSuHanei and keisanKgHanei show the same BTN_HANEI caption; only their
            // placement in the quantity or the unit-price group tells them apart.
            keisanSuHanei.Content = Display.BTN_HANEI;
            uchiwakeSuryoKbn1.Content = Display.TXT_KUBUN;
            suryoKakeru1.Content = Display.TXT_SIGN_MULTIPICATION;
            suryoPercent1.Content = Display.TXT_PERCENT;

            tankaKingakuGroup1.Header = Display.TXT_TANKA_KINGAKU;
            tanka1.Content = Display.TXT_TANKA;
            kingaku1.Content = Display.TXT_KINGAKU;
            keisanKgHanei.Content = Display.BTN_HANEI;
            kingakuUchiwake1.Content = Display.TXT_KUBUN;
            kingakuKakeru1.Content = Display.TXT_SIGN_MULTIPICATION;
            kingakuPercent1.Content = Display.TXT_PERCENT;

            //右側
            uchiwakeKigo2.Content = Display.TXT_SIGN;
            // The right column repeats the left column's captions one for one, so a caption change
            // on one side usually needs the matching change on the other.
            haijoUmu2.Content = Display.TXT_HAIJOUMU;
            haijyo2.Content = Display.TXT_IT_HIRA;
            notHaijyo2.Content = Display.TXT_NOTHING;
            uchiwakeNM2.Content = Display.TXT_NAME;
            uchiwakeTekiyo2.Content = Display.TXT_TEKIYO;
            uchiwakeBiko2.Content = Display.TXT_REMARKS;
            taniSuryo2.Header = Display.TXT_TANI_SURYO;
            tani2.Content = Display.TXT_UNIT;
            suryo2.Content = Display.TXT_NUM;
            keisanSuHanei2.Content = Display.BTN_HANEI;
            uchiwakeSuryoKbn2.Content = Display.TXT_KUBUN;
            suryoKakeru2.Content = Display.TXT_SIGN_MULTIPICATION;
            suryoPercent2.Content = Display.TXT_PERCENT;
            tankaKingaku2.Header = Display.TXT_TANKA_KINGAKU;
            tanka2.Content = Display.TXT_TANKA;
            kingaku2.Content = Display.TXT_KINGAKU;
            keisanKgHanei2.Content = Display.BTN_HANEI;
            kingakuUchiwake2.Content = Display.TXT_KUBUN;
            kingakuKakeru2.Content = Display.TXT_SIGN_MULTIPICATION;
            kingakuPercent2.Content = Display.TXT_PERCENT;

            //<その他>
            //左上
            suryoKetasu.Header = Display.TXT_SURYO_KETA;
            seisu.Content = Display.TXT_SEISU;
            shosu1.Content = Display.TXT_SHOSU_IKA_1;
            shosu2.Content = Display.TXT_SHOSU_IKA_2;
            sekisanKijyun.Content = Display.TXT_SEKISAN_KIJUN;

            //右側
            hokyuritsu.Header = Display.TXT_HOKYURITSU_UMU;
            hokyuritsuAri.Content = Display.TXT_IT_HIRA;
            hokyuritsuNashi.Content = Display.TXT_NOTHING;

            //左下
            ishikimono.Header = Display.TXT_ISHIKIMONO_SHOSAI;
            shumoku2.Content = Display.TXT_SHUMOKU;
            kamoku2.Content = Display.TXT_KAMOKU;
            saimoku2.Content = Display.TXT_SAIMOKU;
            gaichuShori.Content = Display.TXT_GAICHU_SHORI_UMU;
            sleeb.Content = Display.TXT_SLEEB_INSERT;
            kamoku.Header = Display.TXT_KAMOKU;
            kosuShubetsu.Header = Display.TXT_KOSU_SHUBETSU_1;
            romuTanka.Content = Display.TXT_ROMUTANKA_WARIMASHIRITSU;
            romuTn.Header = Display.TXT_ROMUTANKA_1;
            romuPercent.Content = Display.TXT_PERCENT;
            ikatsuNM.Content = Display.TXT_IKATSUSHORI_MEISHO;
            ikatsuKbn.Content = Display.TXT_IKATSUSHORI_HYOJI_KUBUN;
            ishikiKakeritu.Content = Display.TXT_RATE;
            autoKeisanDate.Content = Display.TXT_AUTO_KEISAN_DATE;

            //右下
            commentEtc.Header = Display.TXT_COMMENT_ETC;
            uchiwakeComment.Header = Display.TXT_UCHIWAKE_COMENT;
            uchiwakeShiwake.Content = Display.TXT_UCHIWAKE_SHIWAKE;
            suchi.Header = Display.TXT_SUCHI;
            suchi1.Content = Display.TXT_SUCHI_1;
            suchi2.Content = Display.TXT_SUCHI_2;
            suchi3.Content = Display.TXT_SUCHI_3;
            suchi4.Content = Display.TXT_SUCHI_4;
            suchi5.Content = Display.TXT_SUCHI_5;
            comment1Color.Content = Display.TXT_SPACE;
            comment1.Content = Display.TXT_COMMENT1;
            comment1Clear.Content = Display.BTN_CLEAR;
            comment2Color.Content = Display.TXT_SPACE;
            comment2.Content = Display.TXT_COMMENT2;
            comment2Clear.Content = Display.BTN_CLEAR;

            kijunSuryoTanka.Header = Display.TXT_KIJUN_SURYO_TANKA;
            kijunSuryoCheck.Content = Display.TXT_KIJUN_SURYO_TANKA_HYOJI;

            kijunSuryo.Content = Display.TXT_KIJUNSURYO;
            kijunTani.Content = Display.TXT_TANI;
            kijunSuryoKeisan.Content = Display.TXT_KIJUN_SURYO_KEISAN_SHIKI;

            //同時に表示する項目を一纏めに
            //CD一覧部分
            readCD.Header = Display.TXT_CODE_ICHIRAN;
            readUchiwakeCD.Content = Display.TXT_UCHIWAKE_MEISHO_CD;
            mototeiTaniCD.Content = Display.TXT_MOTO_TANI_CD;
            readShumoku.Content = Display.TXT_SHUMOKU;
            teiTaniCD.Content = Display.TXT_TEI_TANI_CD;
            readKamoku.Content = Display.TXT_KAMOKU;
            setsubiKbn.Content = Display.TXT_SETSUBI_KUBUN;
            readSaimoku.Content = Display.TXT_SAIMOKU;

            //備考
            updateDT.Content = Display.TXT_FINAL_UPDATE_TIME;

            //ボタン
            maeUchiwake.Content = Display.BTN_UCHIWAKE_BACK;
            tsugiUchiwake.Content = Display.BTN_UCHIWAKE_NEXT;
            updateUchiwake.Content = Display.BTN_UPDATE;
            uchiwakeOK.Content = Display.BTN_OK;
            close.Content = Display.BTN_CLOSE;
        }
        #endregion

        #region 表示
        /// <summary>
        /// With the error flag set to true, any call that binds to this parameterless Show fails to
        /// compile, so callers of this type must use Show(uchiwakeCalc, uchiwakeInfo); because it
        /// is declared with new, a call made through a base-class reference still reaches the base
        /// Show.
        /// </summary>
        [Obsolete("呼出はdatabackを伴った「Show(VmUchiwakeCalc uchiwakeCalc, UdtIOUchiwakeInf uchiwakeInfo) 」を使用して下さい。", true)]
        #region
        /// <summary>
        /// データバック無しでこの画面を開いた際に、コンパイルエラーを発生させるShowメソッド
        /// </summary>
        public new void Show()
        {

        }
        #endregion

        /// <summary>
        /// Same compile-time block as the parameterless Show, applied to ShowDialog so the dialog
        /// cannot be opened modally without its data.
        /// </summary>
        [Obsolete("呼出はdatabackを伴った「Show(VmUchiwakeCalc uchiwakeCalc, UdtIOUchiwakeInf uchiwakeInfo) 」を使用して下さい。", true)]
        #region
        /// <summary>
        /// データバック無しでこの画面を開いた際に、コンパイルエラーを発生させるShowDialogメソッド
        /// </summary>
        public new bool? ShowDialog()
        {
            return false;
        }
        #endregion

        #region
        /// <summary>
        /// 画面起動用のShowメソッド
        /// </summary>
        /// <param name="uchiwakeCalc">内訳情報と見積計算クラスオブジェクトを保持しているインスタンス</param>
        /// <param name="uchiwakeInfo">内訳情報インスタンス</param>
        public void Show(VmUchiwakeCalc uchiwakeCalc, UdtIOUchiwakeInf uchiwakeInfo)
        {
            // The screen loads the breakdown and shows itself (UchiwakeShousai_Loaded, .Loaded).
            this.UchiwakeShousai_Loaded(uchiwakeCalc, uchiwakeInfo);
        }
        #endregion

        #region クリックイベント処理

        //内訳移動ボタン(前内訳)
        private void maeUchiwake_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // updateChkFlg decides whether the edits are saved before the move; if
            // SetUchiwakeRecord returns false, neither refreshUpdateCd nor MoveRow runs, so the
            // dialog stays on the current breakdown.
            if (updateChkFlg)
            {
                //更新フラグが立っていた場合、前内訳に戻る際に、データの更新が行われる

                updateDetail();

                // updateDetail runs before the record is handed over, so the panel receives
                // uchiwakeRec only after the update step.
                if (MitPanel.SetUchiwakeRecord(uchiwakeRec))
                {
                    // Only after the panel accepts the record are the read-only code texts
                    // refreshed; MoveRow is then asked to move the panel's selection upward.
                    refreshUpdateCd();
                    MitPanel.MoveRow(E010_MitsumoriCommon.CONTROL_KBN.UP, true);
                }
            }
            else
            {
                //更新フラグが立っていない場合は何もせず
                MitPanel.MoveRow(E010_MitsumoriCommon.CONTROL_KBN.UP, true);
            }
        }

        //内訳移動ボタン(次内訳)
        private void tsugiUchiwake_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Mirrors maeUchiwake_Click with CONTROL_KBN.DOWN, and a false return from
            // SetUchiwakeRecord likewise blocks the move.
            if (updateChkFlg)
            {
                //更新フラグが立っていた場合、次内訳に移る際に、データの更新が行われる
                updateDetail();

                if (MitPanel.SetUchiwakeRecord(uchiwakeRec))
                {
                    refreshUpdateCd();
                    MitPanel.MoveRow(E010_MitsumoriCommon.CONTROL_KBN.DOWN, true);
                }
            }
            else
            {
                //更新フラグが立っていない場合は何もせず
                MitPanel.MoveRow(E010_MitsumoriCommon.CONTROL_KBN.DOWN, true);
            }
        }

        //内訳移動ボタン(更新)
        private void updateUchiwake_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            //更新処理
            updateDetail();

            //選択行最新化(E010画面のオブジェクトがリレーションしている内訳を変更で同期させる)
            if (MitPanel.SetUchiwakeRecord(uchiwakeRec))
            {
                //次回も使用する可能性があるため、読取テキスト部分のみ更新
                refreshUpdateCd();
            }
        }

        //「OK」ボタン＝内訳詳細画面を終了して前画面に戻る
        #region
        private void uchiwakeOK_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Close raises Closing, so E000_MitWindow_Closing still asks about flagged edits and,
            // unless MitWinCloseFlg is set, turns the close into a hide.
            this.Close();
        }
        #endregion

        //「閉じる」ボタン
        #region
        private void close_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Hide does not raise Closing, so this button skips the save prompt in
            // E000_MitWindow_Closing.
            this.Hide();
        }
        #endregion
        #endregion

        /// <summary>
        /// 「×」ボタンをクリックした際の動作
        /// 表示されているときは終了せずに非表示に遷移
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void E000_MitWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The prompt appears only when edits are flagged and the window is actually visible;
            // closing an already hidden instance goes straight to the MitWinCloseFlg check.
            if (updateChkFlg &&
                this.Visibility == System.Windows.Visibility.Visible)
            {
                //更新フラグが立つ && 表示状態
                MessageBoxResult dialogCloseRet = System.Windows.MessageBox.Show(Message.QE013_001,
                       Display.DLG_UCHIWAKE_DETAIL_CHECK,
                       System.Windows.MessageBoxButton.YesNoCancel,
                       System.Windows.MessageBoxImage.Question);

                // Yes saves and syncs, then falls through to the hide-or-close step; No, or any
                // result other than Yes and Cancel, skips the save and falls through the same way.
                switch (dialogCloseRet)
                {
                    case MessageBoxResult.Yes:
                        //「はい」が押されたら、更新してから画面を閉じる

                        //更新処理
                        updateDetail();

                        //選択行最新化(E010画面のオブジェクトがリレーションしている内訳を変更で同期させる)
                        if (MitPanel.SetUchiwakeRecord(uchiwakeRec))
                        {
                            //次回も使用する可能性があるため、読取テキスト部分のみ更新
                            refreshUpdateCd();
                        }

                        //画面終了(戻る)処理
                        break;

                    // Cancel is the only result that keeps the window open and visible.
                    case MessageBoxResult.Cancel:
                        //「キャンセル」が押されたら、画面を終了（戻る）しない
                        e.Cancel = true;
                        // Returning here skips the MitWinCloseFlg check as well, so nothing is
                        // hidden.
                        return;

                    default:
                        //「いいえ」が押されたら、更新せずにそのまま画面を閉じる
                        //画面終了(戻る)処理
                        break;
                }
            }

            // Unless the owner has set MitWinCloseFlg, the close is cancelled and the window is
            // hidden, which keeps this instance and its state for the next Show call.
            if (!MitWinCloseFlg)
            {
                e.Cancel = true;
                this.Hide();
            }
        }



        /// <summary>
        /// 「選択内訳欄」のＧ1に内訳項目がセットされた際の動作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uchiwakeGroup1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Property-change handling is switched off while the selection is checked and the
            // details reload, and both exit paths switch it back on with
            // settingPropertyChange(true).
            settingPropertyChange(false);

            //※Ｇ１とＧ２が同一選択を防止
            if (uchiwakeGroup1.SelectedIndex == uchiwakeGroup2.SelectedIndex
                || uchiwakeGroup1.SelectedIndex == mototei1.SelectedIndex
                || uchiwakeGroup1.SelectedIndex == mototeikingaku1.SelectedIndex)
            {
                //値のキャンセル
                uchiwakeGroup1.SelectedCancelItem(e.RemovedItems[0]);

                //nullを入れて戻り地をcancelにしたらfalse
                settingPropertyChange(true);

                // Example: if group 1 moves to index 2 while group 2 already sits at index 2, the
                // previous item from RemovedItems is restored and the method returns before any
                // detail is reloaded.
                return;
            }

            //更新情報がある場合で、内訳Viewの初回処理以外の場合
            if (updateChkFlg && MitWinFirstFlg)
            {
                //※変更前の内訳名称マスタの値(変更して値も持って居なくなるので)
                var beforeItem = (UdtHanyoNameRet)e.RemovedItems[0];

                //摘要部を再生成して内訳詳細クラスを更新
                makingTekiyoRecord(beforeItem.HANYO_MEISHO_KBN, ((TextBox)writeUchiwakeTekiyo1).Text);
            }

            //※変更後の内訳情報
            UdtIOUchiwakeDetail uchiwakeDt = new UdtIOUchiwakeDetail();
            // Before this lookup, when edits are flagged and MitWinFirstFlg is set, the current
            // tekiyo text has already been saved under the previous item's HANYO_MEISHO_KBN,
            // because the text box is overwritten below. The lookup then takes the first detail
            // record whose MOTO_TEI_KBN equals the selected value; if none matches, FirstOrDefault
            // yields null.
            uchiwakeDt = System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.Where(uchiwakeDetailListEdit,
                                (UdtIOUchiwakeDetail uchiwakeDetail)
                                  =>
                                    {
                                        // SelectedValue is unboxed straight to int, so the combo
                                        // box must hold an int value whenever this predicate runs.
                                        return (int)uchiwakeGroup1.SelectedValue == uchiwakeDetail.MOTO_TEI_KBN;
                                    }));
            // Every tekiyo row with the same MOTO_TEI_KBN is kept, in list order, and
            // makingTekiyoText turns that list into the text shown in writeUchiwakeTekiyo1.
            IList<UdtIOUchiwakeTekiyo> uchiwakeTekiComp = System.Linq.Enumerable.ToList(System.Linq.Enumerable.Where(uchiwakeTekiyoListEdit,
                                ((UdtIOUchiwakeTekiyo uchiwakeTekiyo)
                                  =>
                                    {
                                        return (int)uchiwakeGroup1.SelectedValue == uchiwakeTekiyo.MOTO_TEI_KBN;
                                    })));
            // Setting DataContext rebinds the group-1 detail controls to the chosen record, or to
            // null when no record matched. TextChanged is detached around the text assignment so
            // that writeUchiwakeTekiyo1_TextChanged does not fire for it. Removing it with a new
            // delegate works because delegates compare equal when their method and target match.
            selectMeisaiGroup1.DataContext = uchiwakeDt;

            //ここでテキストボックスの値を更新するので、TextChangedイベントを消す
            writeUchiwakeTekiyo1.TextChanged -= new TextChangedEventHandler(writeUchiwakeTekiyo1_TextChanged);

            ((TextBox)writeUchiwakeTekiyo1).Text = makingTekiyoText(uchiwakeTekiComp);

            // Re-enabled before the handler is reattached, so the text assignment above ran with
            // property-change handling off and without the TextChanged handler.
            settingPropertyChange(true);

            //最後にイベントを戻す
            writeUchiwakeTekiyo1.TextChanged += new TextChangedEventHandler(writeUchiwakeTekiyo1_TextChanged);
        }
    }
    #endregion
}
