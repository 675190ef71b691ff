namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 取込データ形式（取込設定の DATA_KEISHIKI）。
    /// コンパス 4、セルタビック 201、詳細品名集計形式 204 はデータ取込画面の判定どおり;
    /// C-NET 0 and BCS 1 / 205 as its version list reads them (setVirsionCombo: 0 C-NET CII/DAT, 1 and 205
    /// version 1), Excel 3 as the estimate's Excel import sets it (E010_MitsumoriPanel.MiExcelImportClick).
    /// ほかは no file shows their values: numbered beside them.
    /// </summary>
    public enum IMPORT_DATA_KEISHIKI : int
    {
        /// <summary>C-NET V1</summary>
        CINET_V1 = 0,
        /// <summary>BCS</summary>
        BCS = 1,
        /// <summary>RIBC</summary>
        RIBC = 2,
        /// <summary>コンパス</summary>
        COMPASSV2 = 4,
        /// <summary>Excel</summary>
        EXCEL = 3,
        /// <summary>BCS 工事</summary>
        BCS_KOJI = 205,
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
