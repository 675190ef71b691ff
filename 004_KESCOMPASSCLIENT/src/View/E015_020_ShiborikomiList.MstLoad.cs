using System.Collections.Generic;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E015_020_ShiborikomiList が読み込み済みのマスタ（単価マスタ作成画面が参照する）
    /// </summary>
    public partial class E015_020_ShiborikomiList
    {
        /// <summary>
        /// マスタの読み込み完了フラグ
        /// </summary>
        public class MstLoadComplete
        {
            /// <summary>単価マスタを読み込み済み</summary>
            public bool getTanka { get; set; }
        }

        /// <summary>
        /// マスタの読み込み完了フラグ
        /// </summary>
        public MstLoadComplete mstLoadCompleteFlg { get; } = new MstLoadComplete();

        /// <summary>
        /// 読み込み済みの単価マスタ（mstLoadCompleteFlg.getTanka の時に有効）
        /// </summary>
        public IEnumerable<UdtMstKenTankaMeisaiInf> tankaMstList { get; set; }
    }
}
