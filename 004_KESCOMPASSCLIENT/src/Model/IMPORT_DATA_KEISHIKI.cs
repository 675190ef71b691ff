namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 取込データ形式（取込設定の DATA_KEISHIKI）。
    /// コンパス 4、セルタビック 201、詳細品名集計形式 204 はデータ取込画面の判定どおり。
    /// ほかは no file shows their values: numbered beside them (README, decisions for the owner).
    /// </summary>
    public enum IMPORT_DATA_KEISHIKI : int
    {
        /// <summary>C-NET V1</summary>
        CINET_V1 = 1,
        /// <summary>BCS</summary>
        BCS = 2,
        /// <summary>RIBC</summary>
        RIBC = 3,
        /// <summary>コンパス</summary>
        COMPASSV2 = 4,
        /// <summary>Excel</summary>
        EXCEL = 5,
        /// <summary>BCS 工事</summary>
        BCS_KOJI = 6,
        /// <summary>見積くん</summary>
        MITSUMORIKUN = 7,
        /// <summary>コンパス V3</summary>
        COMPASSV3 = 8,
        /// <summary>設備 Excel</summary>
        SETSUBIEXCEL = 9,
        /// <summary>セルタビック</summary>
        SELTAVIK = 201,
        /// <summary>Excel 取込（階層）</summary>
        EXCELTORIKOMI_KAISO_PRO = 202,
        /// <summary>設備 IFC</summary>
        SETSUBI_IFC = 203,
        /// <summary>詳細品名集計形式（Excel）</summary>
        NEXCEL = 204,
    }
}
