using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.DObject
{
    /// <summary>
    /// SetsubiExcelFileWork
    /// </summary>
    public partial class DObjSetsubiExcelFileWork
    {
        /// <summary>
        /// 備考
        /// </summary>
        public string Biko { get; set; }

        /// <summary>
        /// DefGu区分
        /// </summary>
        public string DefGuKbn { get; set; }

        /// <summary>
        /// 表示No
        /// </summary>
        public int DispNo { get; set; }

        /// <summary>
        /// GyoNo
        /// </summary>
        public int? GyoNo { get; set; }

        /// <summary>
        /// KaisoNo一覧
        /// </summary>
        public IEnumerable<int> KaisoNoList { get; set; }

        /// <summary>
        /// 科目
        /// </summary>
        public string Kamoku { get; set; }

        /// <summary>
        /// 規格
        /// </summary>
        public string Kikaku { get; set; }

        /// <summary>
        /// KinUchi区分
        /// </summary>
        public int KinUchiKbn { get; set; }

        /// <summary>
        /// 金額
        /// </summary>
        public decimal? Kingaku { get; set; }

        /// <summary>
        /// 明細No
        /// </summary>
        public long MeisaiNo { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string Meisho { get; set; }

        /// <summary>
        /// 親内訳No
        /// </summary>
        public long? OyaUchiwakeNo { get; set; }

        /// <summary>
        /// SheetNo
        /// </summary>
        public int SheetNo { get; set; }

        /// <summary>
        /// 種別区分
        /// </summary>
        public int ShubetsuKbn { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        public decimal? Suryo { get; set; }

        /// <summary>
        /// 単位
        /// </summary>
        public string Tani { get; set; }

        /// <summary>
        /// 単価
        /// </summary>
        public decimal? Tanka { get; set; }

        /// <summary>
        /// 摘要Gyoフラグ
        /// </summary>
        public bool TekiyoGyoFlg { get; set; }

        /// <summary>
        /// 内訳明細
        /// </summary>
        public int UchiwakeMeisai { get; set; }

        /// <summary>
        /// 内訳No
        /// </summary>
        public long? UchiwakeNo { get; set; }

        /// <summary>
        /// Zokusei区分
        /// </summary>
        public int ZokuseiKbn { get; set; }
    }
}
