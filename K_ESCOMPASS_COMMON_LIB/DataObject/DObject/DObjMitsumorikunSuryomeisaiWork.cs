namespace K_ESCOMPASS_COMMON_LIB.DataObject.DObject
{
    /// <summary>
    /// MitsumorikunSuryomeisaiWork
    /// </summary>
    [System.Serializable]
    public partial class DObjMitsumorikunSuryomeisaiWork
    {
        /// <summary>
        /// AttachmentRate
        /// </summary>
        public string AttachmentRate { get; set; }

        /// <summary>
        /// BaiSuu
        /// </summary>
        public string BaiSuu { get; set; }

        /// <summary>
        /// CableCount
        /// </summary>
        public int? CableCount { get; set; }

        /// <summary>
        /// Category1
        /// </summary>
        public string Category1 { get; set; }

        /// <summary>
        /// Category2
        /// </summary>
        public string Category2 { get; set; }

        /// <summary>
        /// Category3
        /// </summary>
        public string Category3 { get; set; }

        /// <summary>
        /// Comment
        /// </summary>
        public string Comment { get; set; }

        /// <summary>
        /// ConstructionID
        /// </summary>
        public long? ConstructionID { get; set; }

        /// <summary>
        /// CostPrice
        /// </summary>
        public decimal? CostPrice { get; set; }

        /// <summary>
        /// CostRate
        /// </summary>
        public string CostRate { get; set; }

        /// <summary>
        /// EquipmentCapability
        /// </summary>
        public string EquipmentCapability { get; set; }

        /// <summary>
        /// EquipmentNo
        /// </summary>
        public string EquipmentNo { get; set; }

        /// <summary>
        /// ErrorSu
        /// </summary>
        public int Error_Su { get; set; }

        /// <summary>
        /// FixedLength
        /// </summary>
        public string FixedLength { get; set; }

        /// <summary>
        /// FixedPrice
        /// </summary>
        public string FixedPrice { get; set; }

        /// <summary>
        /// Fluidコード
        /// </summary>
        public string FluidCode { get; set; }

        /// <summary>
        /// Fluid名称
        /// </summary>
        public string FluidName { get; set; }

        /// <summary>
        /// グループID
        /// </summary>
        public string GroupID { get; set; }

        /// <summary>
        /// GyoNo
        /// </summary>
        public int? Gyo_No { get; set; }

        /// <summary>
        /// Hanreiコード
        /// </summary>
        public string HanreiCode { get; set; }

        /// <summary>
        /// HanreiSetNo
        /// </summary>
        public string HanreiSetNo { get; set; }

        /// <summary>
        /// ID
        /// </summary>
        public long? ID { get; set; }

        /// <summary>
        /// InputSize1
        /// </summary>
        public string InputSize1 { get; set; }

        /// <summary>
        /// InputSize2
        /// </summary>
        public string InputSize2 { get; set; }

        /// <summary>
        /// InputSize3
        /// </summary>
        public string InputSize3 { get; set; }

        /// <summary>
        /// Maker名称
        /// </summary>
        public string MakerName { get; set; }

        /// <summary>
        /// Materialコード
        /// </summary>
        public string MaterialCode { get; set; }

        /// <summary>
        /// Material名称1
        /// </summary>
        public string MaterialName1 { get; set; }

        /// <summary>
        /// Material名称2
        /// </summary>
        public string MaterialName2 { get; set; }

        /// <summary>
        /// Material名称3
        /// </summary>
        public string MaterialName3 { get; set; }

        /// <summary>
        /// MaterialSize1
        /// </summary>
        public string MaterialSize1 { get; set; }

        /// <summary>
        /// MaterialSize2
        /// </summary>
        public string MaterialSize2 { get; set; }

        /// <summary>
        /// MaterialSize3
        /// </summary>
        public string MaterialSize3 { get; set; }

        /// <summary>
        /// OrderNo
        /// </summary>
        public int? OrderNo { get; set; }

        /// <summary>
        /// ParentUncNum
        /// </summary>
        public int? Parent_UncNum { get; set; }

        /// <summary>
        /// PipeCementRate
        /// </summary>
        public string PipeCementRate { get; set; }

        /// <summary>
        /// PipeJointRate
        /// </summary>
        public string PipeJointRate { get; set; }

        /// <summary>
        /// PipeStayRate
        /// </summary>
        public string PipeStayRate { get; set; }

        /// <summary>
        /// PriceUnit
        /// </summary>
        public string PriceUnit { get; set; }

        /// <summary>
        /// Quantity
        /// </summary>
        public decimal? Quantity { get; set; }

        /// <summary>
        /// QuantityRate
        /// </summary>
        public string QuantityRate { get; set; }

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
        /// UchiwakeMeisai
        /// </summary>
        public int Uchiwake_Meisai { get; set; }

        /// <summary>
        /// UnitArea
        /// </summary>
        public string UnitArea { get; set; }

        /// <summary>
        /// Weight
        /// </summary>
        public string Weight { get; set; }

        /// <summary>
        /// WorkPlaceコード
        /// </summary>
        public string WorkPlaceCode { get; set; }

        /// <summary>
        /// WorkPlace名称
        /// </summary>
        public string WorkPlaceName { get; set; }

        /// <summary>
        /// WorkerPrice1コード
        /// </summary>
        public string WorkerPrice1Code { get; set; }

        /// <summary>
        /// WorkerPrice1名称
        /// </summary>
        public string WorkerPrice1Name { get; set; }

        /// <summary>
        /// WorkerPrice2コード
        /// </summary>
        public string WorkerPrice2Code { get; set; }

        /// <summary>
        /// WorkerPrice2名称
        /// </summary>
        public string WorkerPrice2Name { get; set; }

        /// <summary>
        /// WorkerPrice3コード
        /// </summary>
        public string WorkerPrice3Code { get; set; }

        /// <summary>
        /// WorkerPrice3名称
        /// </summary>
        public string WorkerPrice3Name { get; set; }

        /// <summary>
        /// WorkerPrice4コード
        /// </summary>
        public string WorkerPrice4Code { get; set; }

        /// <summary>
        /// WorkerPrice4名称
        /// </summary>
        public string WorkerPrice4Name { get; set; }

        /// <summary>
        /// WorkerRate1
        /// </summary>
        public string WorkerRate1 { get; set; }

        /// <summary>
        /// WorkerRate2
        /// </summary>
        public string WorkerRate2 { get; set; }

        /// <summary>
        /// WorkerRate3
        /// </summary>
        public string WorkerRate3 { get; set; }

        /// <summary>
        /// WorkerRate4
        /// </summary>
        public string WorkerRate4 { get; set; }

        /// <summary>
        /// ZokuseiKbn
        /// </summary>
        public int Zokusei_Kbn { get; set; }
    }
}
