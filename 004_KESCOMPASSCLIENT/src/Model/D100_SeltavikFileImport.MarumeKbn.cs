/*
 * Declares the rounding kinds that getMarumeKbn and readCsvFileM store as plain ints in MarumeKbnU
 * and MarumeKbnD, so the stored number equals the file's digit only because the values stay 0, 1
 * and 2.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Common.Utility;
using BRATEFEN.Utility;
using static K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant;
using Newtonsoft.Json;
using K_ESCOMPASS_CLIENT.Resource;
using System.Windows;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class D100_SeltavikFileImport : ID000_FileImporter
    {
        /// <summary>
        /// 丸め区分（Seltavikファイルの丸め区分の文字 0/1/2 の順）
        /// </summary>
        private enum MARUME_KBN
        {
            端数のみ切捨てる = 0,
            まるめる = 1,
            まるめない = 2,
        }
    }
}
