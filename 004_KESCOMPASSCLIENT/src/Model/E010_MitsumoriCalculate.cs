using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using System.Windows;
using BRATEFEN.Common;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System.ComponentModel;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積計算
    /// </summary>
    public partial class E010_MitsumoriCalculate : INotifyPropertyChanged
    {
        #region const
        /// <summary>
        /// 一括処理実行番号:1101　データ取得（見積）
        /// </summary>
        private const int IKATSU_SHORI_NO_1101 = 1101;
        /// <summary>
        /// 一括処理実行番号:1103　数量変更
        /// </summary>
        private const int IKATSU_SHORI_NO_1103 = 1103;
        /// <summary>
        /// 一括処理実行番号:1104　単価変更
        /// </summary>
        private const int IKATSU_SHORI_NO_1104 = 1104;
        /// <summary>
        /// 一括処理実行番号:1105　粗利変更・粗利率変更
        /// </summary>
        private const int IKATSU_SHORI_NO_1105 = 1105;
        /// <summary>
        /// 一括処理実行番号:1107　工程変更
        /// </summary>
        private const int IKATSU_SHORI_NO_1107 = 1107;
        /// <summary>
        /// 一括処理実行番号:1110　経費率変更
        /// </summary>
        private const int IKATSU_SHORI_NO_1110 = 1110;
        /// <summary>
        /// 一括処理実行番号:1111　歩掛率変更
        /// </summary>
        private const int IKATSU_SHORI_NO_1111 = 1111;
        /// <summary>
        /// 一括処理実行番号:1112　掛率変更
        /// </summary>
        private const int IKATSU_SHORI_NO_1112 = 1112;
        /// <summary>
        /// 一括処理実行番号:1113　手間単価変更
        /// </summary>
        private const int IKATSU_SHORI_NO_1113 = 1113;
        /// <summary>
        /// 一括処理実行番号:1114　掛率項目を使用して単価を作成
        /// </summary>
        private const int IKATSU_SHORI_NO_1114 = 1114;
        /// <summary>
        /// 一括処理実行番号:1121　採用単価変更
        /// </summary>
        private const int IKATSU_SHORI_NO_1121 = 1121;

        /// <summary>
        /// ゼロ（全角）
        /// </summary>
        private const string ZENKAKU_0 = "０";
        /// <summary>
        /// １（全角）
        /// </summary>
        private const string ZENKAKU_1 = "１";
        /// <summary>
        /// ２（全角）
        /// </summary>
        private const string ZENKAKU_2 = "２";
        /// <summary>
        /// ３（全角）
        /// </summary>
        private const string ZENKAKU_3 = "３";
        /// <summary>
        /// ４（全角）
        /// </summary>
        private const string ZENKAKU_4 = "４";
        /// <summary>
        /// ５（全角）
        /// </summary>
        private const string ZENKAKU_5 = "５";
        /// <summary>
        /// ６（全角）
        /// </summary>
        private const string ZENKAKU_6 = "６";
        /// <summary>
        /// ７（全角）
        /// </summary>
        private const string ZENKAKU_7 = "７";
        /// <summary>
        /// ８（全角）
        /// </summary>
        private const string ZENKAKU_8 = "８";
        /// <summary>
        /// ９（全角）
        /// </summary>
        private const string ZENKAKU_9 = "９";

        #endregion const

        #region　フィールド

        /// <summary>
        /// Flag for remarks calculation. It starts false for every new instance, so any step that
        /// depends on it is skipped until code in this class sets it. Because it is private, only
        /// members of this partial class, in any of its files, can read or change it. It is an
        /// instance field, so each calculation object keeps its own value. Setting it does not
        /// raise PropertyChanged, so nothing bound to this class is told when it changes.
        /// </summary>
        private bool DALRIVOBikoCalcFlg = false;

        #endregion

        #region　イベントハンドラ

        /// <summary>
        /// チェンジハンドラ（外注費）
        /// </summary>
        public event ChangeKaragyoHandler ChangeKaragyo;

        /// <summary>
        /// チェンジハンドラ（値）
        /// </summary>
        public event ChangeValueHandler ChangeValue;

        #endregion

        #region プロパティ

        /// <summary>
        /// プロパティ変更イベント
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
    }
}
