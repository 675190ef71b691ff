/*
 * Declares the row kinds that row copy can put in the copy buffer, and exposes the message shown
 * when no copyable row is selected, which is read from resources on every access.
 */
namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class E010_MitsumoriCommon
    {
        /// <summary>
        /// 行コピーで扱う行の種類（コピーバッファの区分）
        /// </summary>
        public enum COPY_RANGE : int
        {
            /// <summary>コピーしない行</summary>
            NONE = 0,
            /// <summary>内訳のデフォルト行</summary>
            UCHIWAKE_DEFAULT = 1,
            /// <summary>見積明細の計算式行</summary>
            MEISAI_KEISANSHIKI = 2,
        }

        /// <summary>
        /// コピーできる行が選ばれていない時のお知らせ
        /// </summary>
        public static string E010_INFO_COPYERR
        {
            get { return Resource.Message.E010_INFO_COPYERR; }
        }
    }
}
