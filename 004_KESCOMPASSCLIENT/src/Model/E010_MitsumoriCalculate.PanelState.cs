using System.Collections.Generic;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積計算クラス（画面から受け取る状態）
    /// </summary>
    public partial class E010_MitsumoriCalculate
    {
        /// <summary>
        /// 閉じる際に変更ありの確認で「はい」が押下されたか（Web遷移フラグ）
        /// </summary>
        public bool WebTransitionFlag { get; private set; }

        /// <summary>
        /// 閉じる際に押下したことを記録する
        /// </summary>
        public void UpdateWebTransitionFlag()
        {
            this.WebTransitionFlag = true;
        }

        /// <summary>
        /// 仮行自動生成中か（画面の内訳仮行自動追加中フラグ）
        /// </summary>
        public bool AutoKaragyoFlg
        {
            get { return Panel != null && Panel.IsUchiwakeAutoKaragyoAdding; }
        }

        /// <summary>
        /// 見積ID
        /// </summary>
        public string MitsumoriId { get; set; }

        /// <summary>
        /// 社員選択対象
        /// </summary>
        public string ShainSelTaishou { get; set; }

        /// <summary>
        /// 償還期間リスト
        /// </summary>
        public string ShokanKikanList { get; set; }

        /// <summary>
        /// 元の内訳基本情報
        /// </summary>
        public IEnumerable<UdtIOUchiwakeInf> OriginalUchiwakeKihon { get; set; }

        /// <summary>
        /// 元の内訳詳細情報
        /// </summary>
        public IEnumerable<UdtIOUchiwakeDetail> OriginalUchiwakeDetail { get; set; }
    }
}
