namespace K_ESCOMPASS_COMMON_LIB.DataObject.DObject
{
    /// <summary>
    /// 端数調整コード（取込ファイルの丸め指定から決まる値）
    /// </summary>
    public enum Tm_2219_HasuChoseiCd
    {
        /// <summary>ToX0</summary>
        ToX0 = 101,
        /// <summary>X0XX</summary>
        X0XX = 102,
        /// <summary>X0XX10</summary>
        X0XX10 = 103,
        /// <summary>X0XX100</summary>
        X0XX100 = 104,
        /// <summary>X0XX1000</summary>
        X0XX1000 = 105,
        /// <summary>ToX1</summary>
        ToX1 = 111,
        /// <summary>X1XX</summary>
        X1XX = 112,
        /// <summary>X1XX10</summary>
        X1XX10 = 113,
        /// <summary>X1XX100</summary>
        X1XX100 = 114,
        /// <summary>X1XX1000</summary>
        X1XX1000 = 115,
        /// <summary>ToX0X1</summary>
        ToX0X1 = 121,
        /// <summary>X0XX1</summary>
        X0XX1 = 122,
        /// <summary>X0X1XX10</summary>
        X0X1XX10 = 123,
        /// <summary>X0X1XX100</summary>
        X0X1XX100 = 124,
        /// <summary>X0X1XX1000</summary>
        X0X1XX1000 = 125,
    }
}
