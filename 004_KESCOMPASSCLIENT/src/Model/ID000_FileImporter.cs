/*
 * Declares a file importer: a rounding setting (hasuKeisan) plus two operations, one that selects
 * import targets from a data-import settings parameter and one that imports a web-service import
 * data object, both reporting back as a D000_FileImportCommon.IMPORT_RESULT.
 */
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

namespace K_ESCOMPASS_CLIENT.Model
{
    public interface ID000_FileImporter
    {
        #region プロパティ
        /// <summary>
        /// 端数計算設定
        /// </summary>
        HasuKeisan hasuKeisan { get; set; }
        #endregion

        #region メソッド
        /// <summary>
        /// インポート対象選択処理を行います。
        /// </summary>
        /// <param name="torikomiSetei">インポート設定情報</param>
        /// <returns></returns>
        D000_FileImportCommon.IMPORT_RESULT SelectImportTarget(UdtDataTorikomiSeteiPrm torikomiSetei);

        /// <summary>
        /// ファイルをインポートして取込処理を行います。
        /// </summary>
        /// <param name="importData">インポートデータ</param>
        /// <returns></returns>
        D000_FileImportCommon.IMPORT_RESULT ImportFile(WsImportData importData);
        #endregion
    }

}
