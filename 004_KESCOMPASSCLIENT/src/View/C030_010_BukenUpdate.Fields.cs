/*
 * Holds the state the item edit window shares across its partial files, and the constructor that
 * records how it was opened. The private constructor builds the controls with InitializeComponent
 * and then only stores the new/update flag, the parent and own numbers and the project-or-item
 * kind; nothing is loaded there. Loading happens later in setData, which runs
 * initializeInformationAsync first and runs initDispAsync only if that succeeded, returning false
 * at the first step that fails.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 物件情報編集画面のフィールドとコンストラクタ
    /// </summary>
    public partial class C030_010_BukenUpdate : KXamRibbonWindow
    {
        /// <summary>
        /// 概要分析・原単位スプレッドの列 (SetColumn が見出しを付ける順)
        /// </summary>
        public enum SpreadGridCol
        {
            /// <summary>
            /// Values run 0 to 9 in this order and serve as sheet column indexes: KOMOKU_NM is 0,
            /// SAIYO_SUTI is 3 and SHUKEI1_TO is 9. Inserting a member shifts every later index,
            /// including the Col and GenCol values built on SAIYO_SUTI.
            /// </summary>
            KOMOKU_NM,
            KG_SU,
            KG_SU_TANI_NM,
            SAIYO_SUTI,
            SAIYO_TANI_NM,
            SANSHUTSU_SUTI,
            SANSHUTSU_TANI_NM,
            JIDO_SHUDO_KBN_NM,
            SHUKEI1_FROM,
            SHUKEI1_TO,
        }

        /// <summary>新規フラグ</summary>
        private NEW_FLG newFlg;

        /// <summary>プロジェクト・物件区分</summary>
        private PJ_BK_KBN pjBkKbn;

        /// <summary>親の案件番号</summary>
        private int? parentNo;

        /// <summary>編集する案件・物件の番号 (新規は null)</summary>
        private int? childNo;

        /// <summary>親案件情報</summary>
        private UdtProjectInf oyaProjectInf;

        /// <summary>編集する案件情報</summary>
        private UdtProjectInf projectInf;

        /// <summary>編集する物件情報</summary>
        internal UdtBukenInf bukenInf;

        /// <summary>親案件情報 (DALRIVO)</summary>
        private UdtProjectDALRIVOInf oyaProjectDALRIVOInf;

        /// <summary>編集する案件情報 (DALRIVO)</summary>
        private UdtProjectDALRIVOInf projectDALRIVOInf;

        /// <summary>編集する物件情報 (DALRIVO)</summary>
        private UdtBukenDALRIVOInf bukenDALRIVOInf;

        /// <summary>読み込んだ時点の写し (変更の有無を比べる)</summary>
        private UdtProjectInf projectInfDeepCopy;
        /// <summary>
        /// The other three copies play the same role for the item, project DALRIVO and item DALRIVO
        /// records.
        /// </summary>
        private UdtBukenInf bukenInfDeepCopy;
        private UdtProjectDALRIVOInf projectDALRIVOInfDeepCopy;
        private UdtBukenDALRIVOInf bukenDALRIVOInfDeepCopy;

        /// <summary>概要分析・原単位の更新後に読み直した情報</summary>
        private UdtProjectInf projectInfGaiyo;
        /// <summary>
        /// Like projectInfGaiyo, these hold the item and item DALRIVO records as read back after
        /// the analysis and unit-cost update.
        /// </summary>
        private UdtBukenInf bukenInfGaiyo;
        private UdtBukenDALRIVOInf bukenDALRIVOInfGaiyo;

        /// <summary>参照のみで開く時 true</summary>
        internal bool readOnlyFlg;

        /// <summary>表示前の読み込みができた時 true</summary>
        internal bool loadFlg;

        /// <summary>初期表示が済んだ時 true (以後の変更を編集として扱う)</summary>
        private bool dispFlg;

        /// <summary>他のユーザーが使用中の時 true</summary>
        private bool IsHaitaOn;

        /// <summary>使用中のユーザー</summary>
        private IEnumerable<UdtUchiwakeHaitaRet> haitaUserList;

        /// <summary>他支店の許可ユーザー</summary>
        private IEnumerable<UdtPermitedUserList> permitedUsers;
        /// <summary>
        /// permitedUsers_View is what the first tab's list shows; getPermitedTashitenUser points it
        /// at permitedUsers after a successful fetch. permitedUsers_Regist is a separate field from
        /// both.
        /// </summary>
        private IEnumerable<UdtPermitedUserList> permitedUsers_View;
        private IEnumerable<UdtPermitedUserList> permitedUsers_Regist;

        /// <summary>概要分析情報 (電気 / 機械)</summary>
        private ObservableCollection<UdtGaiyoBunsekiJoho> denSpreadList;
        private ObservableCollection<UdtGaiyoBunsekiJoho> kiSpreadList;

        /// <summary>原単位情報 (電気 / 機械)</summary>
        private ObservableCollection<UdtGentaniJoho> genDenSpreadList;
        private ObservableCollection<UdtGentaniJoho> genKiSpreadList;

        /// <summary>内訳明細データのチェック結果</summary>
        private UdtUchiwakeMeisaiDataCheck checkResult;

        /// <summary>支店一覧</summary>
        private IEnumerable<UdtReadShitenListRet> shitenAll;

        /// <summary>担当者一覧</summary>
        private IEnumerable<UdtReadUserListRet> userList;

        /// <summary>見積期一覧</summary>
        private List<UdtHanyoNameRet> mitsumorikiList;

        /// <summary>提出掛率の呼び名</summary>
        private string teiKakeYoso;

        /// <summary>担当者検索で選んだ担当者</summary>
        private string tantoLoginId;
        private string tantoName;

        /// <summary>物件コード (6桁の本番と2桁の枝番)</summary>
        private string bukenCd6;
        private string bukenCd2;

        /// <summary>入力チェックのエラー文</summary>
        private string errorCd;

        /// <summary>コピーした案件に引き継ぐ支店コード (案件物件一覧が渡す)</summary>
        public string shitencode;

        /// <summary>修正前の作業状況区分 (親案件 / 物件)</summary>
        private (int? oyaBukenKbn, int? oldBukenKbn) _oldSagyoJokyoKbn;

        /// <summary>設備原価 (案件物件一覧の元KG)</summary>
        public decimal? kgDisp;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="newFlg">新規フラグ</param>
        /// <param name="parentNo">親の案件番号</param>
        /// <param name="childNo">編集する案件・物件の番号</param>
        /// <param name="kbn">プロジェクト・物件区分</param>
        private C030_010_BukenUpdate(NEW_FLG newFlg, int? parentNo, int? childNo, PJ_BK_KBN kbn)
        {
            // InitializeComponent runs first so every control exists and is wired before the
            // fields are set; it must stay the only call to it, because a second call would add
            // the controls again.
            InitializeComponent();
            this.newFlg = newFlg;
            this.parentNo = parentNo;
            this.childNo = childNo;
            // pjBkKbn later decides which DALRIVO record brinetroControlBind binds and whether
            // IsChkInput checks the generation combo and the update time.
            this.pjBkKbn = kbn;
        }

        /// <summary>
        /// 表示前の読み込み: 親案件と編集する情報、画面の初期状態
        /// </summary>
        /// <returns>読み込めた時 true</returns>
        private async Task<bool> setData()
        {
            // Stops before initDispAsync when loading the information fails, so the screen is not
            // set up on partial data and the caller sees false.
            if (!await initializeInformationAsync())
            {
                return false;
            }
            // The result of the screen setup becomes the result of the whole load.
            return await initDispAsync();
        }
    }
}
