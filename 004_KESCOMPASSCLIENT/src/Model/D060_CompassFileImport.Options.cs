/*
 * Adds a flag for comparison imports and a constructor that first runs the parameterless
 * constructor, then stores the three caller flags on the instance.
 */
namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class D060_CompassFileImport
    {
        /// <summary>
        /// 比較取込で画面を表示しないか
        /// </summary>
        bool noDispHikakuFLg { get; set; }

        /// <summary>
        /// コンストラクタ(データ取込準備画面からの取込)
        /// </summary>
        /// <param name="noDispFlg">業務部が非表示か</param>
        /// <param name="bizFlg">業務部フラグ</param>
        /// <param name="noDispHikaku">比較取込で画面を表示しないか</param>
        public D060_CompassFileImport(bool noDispFlg, bool bizFlg, bool noDispHikaku) : this()
        {
            this.noDispFLg = noDispFlg;
            // bizFLg later changes how unit codes and detail codes are built for breakdown rows.
            this.bizFLg = bizFlg;
            this.noDispHikakuFLg = noDispHikaku;
        }
    }
}
