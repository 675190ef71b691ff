using System.Collections.Generic;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積計算: 背景読込で追加する工程・明細詳細・改訂・換算工程の計算データ
    /// </summary>
    public partial class E010_MitsumoriCalculate
    {
        /// <summary>工程の計算データ</summary>
        public class KoteiCalcData
        {
            /// <summary>工程一覧</summary>
            public List<object> KoteiList { get; } = new List<object>();
            /// <summary>マスタ設定</summary>
            public M_CONFIG MasterConfig { get; set; }
        }

        /// <summary>明細詳細の計算データ</summary>
        public class MeisaiDetailCalcData
        {
            /// <summary>明細詳細一覧</summary>
            public List<UdtIOMeisaiDetail> MeisaiDetailList { get; } = new List<UdtIOMeisaiDetail>();
        }

        /// <summary>明細改訂の計算データ</summary>
        public class MeisaiRevisionCalcData
        {
            /// <summary>明細改訂一覧</summary>
            public List<object> MeisaiRevisionList { get; } = new List<object>();
            /// <summary>戻し用のマスタ設定</summary>
            public M_CONFIG ConfigModoshi { get; set; }
        }

        /// <summary>明細換算工程の計算データ</summary>
        public class MeisaiCnvKoteiCalcData
        {
            /// <summary>明細換算工程一覧</summary>
            public List<object> MeisaiCnvKoteiList { get; } = new List<object>();
            /// <summary>マスタ設定</summary>
            public M_CONFIG MasterConfig { get; set; }
        }

        /// <summary>工程の計算データ</summary>
        public KoteiCalcData KoteiCalc { get; } = new KoteiCalcData();

        /// <summary>明細詳細の計算データ</summary>
        public MeisaiDetailCalcData MeisaiDetailCalc { get; } = new MeisaiDetailCalcData();

        /// <summary>明細改訂の計算データ</summary>
        public MeisaiRevisionCalcData MeisaiRevisionCalc { get; } = new MeisaiRevisionCalcData();

        /// <summary>明細換算工程の計算データ</summary>
        public MeisaiCnvKoteiCalcData MeisaiCnvKoteiCalc { get; } = new MeisaiCnvKoteiCalcData();
    }
}
