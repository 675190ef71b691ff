using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    public partial class VmMitsumoriInput
    {
        /// <summary>
        /// 伝票情報
        /// </summary>
        [DataContract]
        public class DenpyouInf
        {
            /// <summary>
            /// 伝票区分
            /// </summary>
            [DataMember]
            public string DENPYOU_KBN { get; set; }
        }

        /// <summary>
        /// 選択階層情報
        /// </summary>
        [DataContract]
        public class KaisouInf
        {
            /// <summary>
            /// 営業フラグ
            /// </summary>
            [DataMember]
            public string eigyo_flg { get; set; }
        }

        /// <summary>
        /// 見積スプレッド種類
        /// </summary>
        public class MitsumoriSpread
        {
            /// <summary>
            /// 種類の値
            /// </summary>
            public string value { get; }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="value">種類の値</param>
            public MitsumoriSpread(string value)
            {
                this.value = value;
            }
        }

        /// <summary>
        /// 見積Spreads
        /// </summary>
        public static class MitsumoriSpreads
        {
            /// <summary>
            /// 明細スプレッド
            /// </summary>
            public static readonly MitsumoriSpread MEISAI = new MitsumoriSpread("MEISAI");

            /// <summary>
            /// 基準スプレッド
            /// </summary>
            public static readonly MitsumoriSpread KIJUN = new MitsumoriSpread("KIJUN");
        }
    }
}
