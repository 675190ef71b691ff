using System;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 見積パネル: 画面・モデル・コマンドが参照する状態とウィンドウへの参照
    /// </summary>
    public partial class E010_MitsumoriPanel
    {
        /// <summary>パネルのエラーを知らせるイベントの処理</summary>
        public delegate void PanelErrorHandler(object sender, E010_PanelErrorEventArgs e);

        /// <summary>明細の表示形式（ViewModel.ViewType の値）</summary>
        public enum ViewType
        {
            /// <summary>摘要書（1行）</summary>
            TekiyoSho = 0,
            /// <summary>摘要欄3段</summary>
            TekiyoColumn3Row = 1,
            /// <summary>複数見積明細</summary>
            MultiMitsumori = 2,
        }

        /// <summary>数量・金額の計算区分（元・提の列）</summary>
        public enum E_SuryoKinkKeisanKbn
        {
            /// <summary>元（0 の列）</summary>
            Haba_H = 0,
            /// <summary>提（1 の列）</summary>
            Check_C1 = 1,
        }

        /// <summary>明細の金額の内訳区分</summary>
        public enum E_KingakuUchiwakeKbn
        {
            /// <summary>内訳ネット連動</summary>
            UchiNetRendo = 1,
        }

        /// <summary>明細の数量の内訳区分</summary>
        public enum E_SuryoUchiwakeKbn
        {
            /// <summary>内訳ネット連動</summary>
            UchiNetRendo = 1,
        }

        /// <summary>列パターンの行とその列定義の組</summary>
        private class cps<TDetail, TDefine>
        {
            public cps(TDetail detail, TDefine define)
            {
                this.Detail = detail;
                this.Define = define;
            }

            /// <summary>列パターンの行</summary>
            public TDetail Detail { get; }

            /// <summary>列定義</summary>
            public TDefine Define { get; }
        }

        #region ウィンドウ
        /// <summary>パネルを持つ見積入力画面</summary>
        public E010_010_InputMitsumori parentWindow
        {
            get { return this.Win; }
        }

        /// <summary>パネルを表示しているウィンドウ</summary>
        public Window mainWindow
        {
            get { return Window.GetWindow(this); }
        }

        /// <summary>見積入力画面でアクティブな見積パネル</summary>
        public E010_MitsumoriPanel ActivePanel
        {
            get { return this.Win == null ? null : this.Win.ActivePanel; }
        }
        #endregion

        #region データ
        /// <summary>科目別集計の表データ</summary>
        public DataTable dt;

        /// <summary>計算に使うヘッダー（元・提の1段目／2段目）</summary>
        public E010_MitsumoriHeader headObj { get; set; }

        /// <summary>業者別割掛の設定行</summary>
        public DataRow WarikakeSetDataRow { get; set; }

        /// <summary>貼付時の列ヘッダー情報</summary>
        public DObjMitsumoriColumnHeader attrItem { get; set; }
        #endregion

        #region 状態
        /// <summary>編集中か</summary>
        public bool IsEditing { get; set; }

        /// <summary>パネルを閉じている途中か</summary>
        public bool IsClosing { get; set; }

        /// <summary>明細スプレッドへの貼付中か</summary>
        public bool isMeisaiSpreadPaste { get; set; }

        /// <summary>明細で Delete キーが押されたか</summary>
        public bool isDelPressed { get; set; }

        /// <summary>セルを直接編集しているか</summary>
        public bool isCellEdit { get; set; }

        /// <summary>提掛率の貼付中か</summary>
        public bool isTeiKakePaste { get; set; }

        /// <summary>明細操作の元に戻す／やり直しが使えるか</summary>
        public bool isMeisaiUndoRedoEnable { get; set; } = true;

        /// <summary>見積書の読込中か</summary>
        public bool loadMitumoriFlg { get; set; }

        /// <summary>初回の見積成形が済んだか</summary>
        public bool firstMitSeikei { get; set; }

        /// <summary>範囲選択の処理を飛ばすか</summary>
        public bool SkipRangeSelect { get; set; }

        /// <summary>範囲指定入力ウィンドウの表示中か</summary>
        public bool SelectState { get; set; }

        /// <summary>部材挿入が ON か</summary>
        public bool IsBuzaiInsertOnOff { get; set; }

        /// <summary>部材上書きモード</summary>
        public int SelectedUwagakiMode { get; set; }

        /// <summary>貼付した明細行の数</summary>
        public int pasteMeisaiIdxCnt { get; set; }

        /// <summary>スプレッドの現在の行</summary>
        public int CurrentRowIndex
        {
            get { return this.spread.ActiveRowIndex; }
        }

        /// <summary>名称検索のページ番号</summary>
        public int indexPageMeisho { get; set; }

        /// <summary>明細列の位置（ない時は -1）</summary>
        public int MeisaiIndex { get; set; } = -1;

        /// <summary>表示前に保持する表示率（1～4）</summary>
        public decimal KHyojiRt1 { get; set; }
        public decimal KHyojiRt2 { get; set; }
        public decimal KHyojiRt3 { get; set; }
        public decimal KHyojiRt4 { get; set; }

        /// <summary>作業設定の対象にする内訳詳細（元・提）の区分</summary>
        private int sagyoSetIndex;

        /// <summary>一度に取得する明細の最大件数（データコントロールと同じ）</summary>
        private const int MEISAI_MAX_COUNT = 35000;

        /// <summary>切り取り貼り付け（移動）か</summary>
        private bool isCutAndPaste;

        /// <summary>全列フィルターが ON か</summary>
        private bool zenretsuOn;

        /// <summary>ツリー表示前の初期の並べ替え状態</summary>
        private bool initialSortStat;

        /// <summary>単位選択ダイアログを閉じた直後か（自動の単位行を作らない）</summary>
        private bool WardialogClosedTani { get; set; }

        /// <summary>現在のセルを閉じたか</summary>
        private bool IsClosedCurrentCell { get; set; }

        /// <summary>現在行</summary>
        private int CurrentRow { get; set; }

        /// <summary>消費税のパターンか</summary>
        private bool isShouhizei;

        /// <summary>調査票の作成中か</summary>
        private bool TyousahyouMode { get; set; }

        /// <summary>物件番号</summary>
        private int? BukkenNo
        {
            get { return this.BukenInfo == null ? null : this.BukenInfo.BUKEN_NO; }
        }

        /// <summary>科目別集計の上限科目の SEQ_NO</summary>
        public int? masterLimitKamokuSeqNo { get; set; }
        #endregion

        #region 科目別集計の条件
        /// <summary>見積キー</summary>
        public string MitsumoriKey { get; set; }
        /// <summary>見積テーブル</summary>
        public string TblMitsumori { get; set; }
        /// <summary>見積名称テーブル</summary>
        public string TblMitsumoriNm { get; set; }
        /// <summary>見積セテーブル</summary>
        public string TblMitsumoriSe { get; set; }
        /// <summary>見積セ名称テーブル</summary>
        public string TblMitsumoriSeNm { get; set; }
        /// <summary>取引先科目テーブル</summary>
        public string TblTorihikisaki { get; set; }
        /// <summary>取引先科目名称テーブル</summary>
        public string TblTorihikisakiNm { get; set; }
        /// <summary>取引先科目項目テーブル</summary>
        public string TblTorihikisakiItem { get; set; }
        /// <summary>取引先科目項目名称テーブル</summary>
        public string TblTorihikisakiItemNm { get; set; }
        /// <summary>取引先科目セテーブル</summary>
        public string TblTorihikisakiSede { get; set; }
        /// <summary>取引先科目セ名称テーブル</summary>
        public string TblTorihikisakiSedeNm { get; set; }
        #endregion

        #region 画面
        /// <summary>協力会社選択画面</summary>
        public E031_010_KyoryokugaishaSelect WinKyoryokugaishaSelect { get; set; }

        /// <summary>業者別Excel出力画面</summary>
        public E032_010_OutputGyoushabetsuExcel WinOutputGyoushabetsuExcel { get; set; }

        /// <summary>分析パラメータ画面</summary>
        public G090_050_BunsekiParameter WinG090_050_BunsekiParameter { get; set; }
        #endregion
    }
}
