namespace K_ESCOMPASS_COMMON_LIB.DataObject.DObject
{
    /// <summary>
    /// MitsumorikunKojikomokuWork
    /// </summary>
    public partial class DObjMitsumorikunKojikomokuWork
    {
        /// <summary>
        /// ConstructionKind1
        /// </summary>
        public string ConstructionKind1 { get; set; }

        /// <summary>
        /// ConstructionKind2
        /// </summary>
        public string ConstructionKind2 { get; set; }

        /// <summary>
        /// ConstructionKind3
        /// </summary>
        public string ConstructionKind3 { get; set; }

        /// <summary>
        /// 表示No
        /// </summary>
        public string DispNo { get; set; }

        /// <summary>
        /// ErrorSu
        /// </summary>
        public int Error_Su { get; set; }

        /// <summary>
        /// GyoNo
        /// </summary>
        public int? Gyo_No { get; set; }

        /// <summary>
        /// ID
        /// </summary>
        public long? ID { get; set; }

        /// <summary>
        /// KeiKbn
        /// </summary>
        public int? Kei_Kbn { get; set; }

        /// <summary>
        /// KinUchiKbn
        /// </summary>
        public int? Kin_Uchi_Kbn { get; set; }

        /// <summary>
        /// 金額
        /// </summary>
        public decimal? Kingaku { get; set; }

        /// <summary>
        /// レベル
        /// </summary>
        public int? Level { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// OrderNo
        /// </summary>
        public int? OrderNo { get; set; }

        /// <summary>
        /// ParentID
        /// </summary>
        public long? ParentID { get; set; }

        /// <summary>
        /// Quantity
        /// </summary>
        public decimal? Quantity { get; set; }

        /// <summary>
        /// QuantityUnit
        /// </summary>
        public string QuantityUnit { get; set; }

        /// <summary>
        /// ShubetsuKbn
        /// </summary>
        public int Shubetsu_Kbn { get; set; }

        /// <summary>
        /// SupplyRemoveコード
        /// </summary>
        public string SupplyRemoveCode { get; set; }

        /// <summary>
        /// SupplyRemove名称
        /// </summary>
        public string SupplyRemoveName { get; set; }

        /// <summary>
        /// 単価
        /// </summary>
        public decimal? Tanka { get; set; }

        /// <summary>
        /// UchiwakeMeisai
        /// </summary>
        public int Uchiwake_Meisai { get; set; }

        /// <summary>
        /// ZokuseiKbn
        /// </summary>
        public int Zokusei_Kbn { get; set; }
    }
}
