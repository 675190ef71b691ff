/*
 * Declares the state and fixed settings of a file-export class derived from H000_FileExportBase:
 * two decimal totals, three maximum counts, several sequences of data rows, and constants for byte
 * widths, default file names and numeric formats used in fixed-width output.
 */
using BRATEFEN.DataObject;

using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using SYMETEC_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using Newtonsoft.Json;
using GrapeCity.Windows.SpreadGrid;


namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class H060_CompassFileExport : H000_FileExportBase
    {
        private int targetMeisaiCd { get; set; }

        private decimal uchiwakeKgTotal { get; set; }

        private decimal meisaiKgTotal { get; set; }

        private int nameVolumeMax { get; set; }

        private int summaryVolumeMax { get; set; }

        private int remarkVolumeMax { get; set; }

        private int gaibu_system_kbn { get; set; }

        private IEnumerable<UdtIOBukenSeteiDetail> dataTeikyoBukenSeteiDetail { get; set; }

        private IEnumerable<UdtDatateikyoKagamiRet> datateikyoKagamiRet { get; set; }

        private IEnumerable<UdtDatateikyoUchiwakeInfRet> datateikyoUchiwakeInfRet { get; set; }

        private IEnumerable<UdtDatateikyoUchiwakeDetailRet> datateikyoUchiwakeDetailRet { get; set; }

        private IEnumerable<UdtDatateikyoUchiwakeTekiyoRet> datateikyoUchiwakeTekiyoRet { get; set; }

        private const int maxTeishutsusakiSize = 40;

        /// <summary>
        /// A full-width label padded with trailing half-width spaces, so it fills a fixed-width
        /// field as it stands.
        /// </summary>
        private const string kaiso1HyogenMae = "　　総　　合　　計              ";

        private const string beshimeisai = "別紙明細                        ";

        /// <summary>
        /// Default output names: a .txt name and a .CSV name that share the same stem.
        /// </summary>
        private const string DEFAULT_FN = "CPSTDW7.txt";

        private const string DEFAULT_FN_CSV = "CPSTDW7.CSV";

        private const int KAISO_MAX = 16;

        private const int TEKIYO_KAISO = 16;

        private const int LENGTH_MEISHO_JOGEDAN = 2;

        private const int BYTE_FILE_NAME = 32;

        private const int BYTE_KOJI_NAME = 128;

        private const int BYTE_KIKAKE = 32;

        private const int BYTE_BIKO = 20;

        //補正が計数切り捨ての場合
        private const string HASU_CHOSEI_CD_SESU_KIRISUTE = "000";
        //補正が計数切り上げの場合
        private const string HASU_CHOSEI_CD_SESU_KIRIAGE = "001";
        //補正が計数四捨五入単価有の場合
        private const string HASU_CHOSEI_CD_SESU_SHISHAGONYU = "999";

        private const int SABUN_MOTO_TEI_GYOSHA = 99;
        /// <summary>
        /// FW7出力時の各桁数
        /// </summary>
        private const int BYTE_MEISHO = 32;
        private const int BYTE_RT = 6;
        private const int BYTE_TANI_CD = 2;
        private const int BYTE_TANI_MEISHO = 4;
        private const int BYTE_COMMENT = 40;

        /// <summary>
        /// 出力時のフォーマット定義
        /// </summary>
        private const string FORMAT_UID = "{0: 000000000}";
        /// <summary>
        /// Always gives three decimals and at least one integer digit, so 1.5 gives "1.500" and
        /// 0.25 gives "0.250".
        /// </summary>
        private const string FORMAT_RT = "{0:#0.000}";
        /// <summary>
        /// Pads to four digits, so 7 gives "0007", but wider values are not cut: 12345 gives
        /// "12345".
        /// </summary>
        private const string FORMAT_DISP_NO = "{0:0000}"; // 表示順序
        private const string FORMAT_SHITAKAISO_KBN = "{0:00}";
        /// <summary>
        /// The two sections keep the same width for both signs. Zero and positive values get a
        /// leading space, negative values a minus, so 12.5 gives " 0000012.5000" and -12.5 gives
        /// "-0000012.5000".
        /// </summary>
        private const string FORMAT_SURYO = "{0: 0000000.0000;-0000000.0000}"; // 数量
        private const string FORMAT_TANI_CD = "{0:00}"; // 単位コード
        /// <summary>
        /// Has no decimal places, so fractions are rounded; 1234 gives " 00000000001234", which is
        /// 15 characters.
        /// </summary>
        private const string FORMAT_TANKA = "{0: 00000000000000;-00000000000000}"; // 単価
        /// <summary>
        /// Uses the same sign scheme with 12 digits, so -500 gives "-000000000500".
        /// </summary>
        private const string FORMAT_KINGAKU = "{0: 000000000000;-000000000000}"; // 金額
        private string saveFilePath { get; set; }

        private const string SAIYO_FLG_SAIYO = "1"; // 採用フラグの文字列表現
        private const string SAIYO_FLG_NOT_SAIYO = "0"; // 不採用フラグの文字列表現
    }
}
