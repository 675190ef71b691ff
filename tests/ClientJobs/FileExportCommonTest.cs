using System;
using System.Collections.Generic;
using System.Linq;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using Xunit;

namespace Tests.ClientJobs
{
    public class FileExportCommonTest
    {
        private static UdtDatateikyoMeisaiInfRet Inf(long no, int dispNo, int kaiso = 1, int zokusei = 0)
        {
            return new UdtDatateikyoMeisaiInfRet { MEISAI_NO = no, UCHIWAKE_NO = 1, DISP_NO = dispNo, MEISAI_KAISO = kaiso, MEISAI_ZOKUSEI_KBN = zokusei, MEISHO_CD = "M1", SEKEI_SU = 1 };
        }

        private static UdtDatateikyoMeisaiDetailRet Detail(long no, string name, decimal su, int? kinUchiKbn = 0)
        {
            return new UdtDatateikyoMeisaiDetailRet { MEISAI_NO = no, MOTO_TEI_KBN = 0, MEISAI_NM = name, TANI_NM = "m", MEISAI_TN = 100, MEISAI_SU = su, MEISAI_KG = su * 100, MEISAI_KIN_UCHI_KBN = kinUchiKbn };
        }

        // The file exports' summed detail (ShukeiMeisaiInfAndDetail, as the RIBC/BCS exports call
        // it when the data is given in summed form): neighbouring lines alike in name, unit, price
        // and remarks become one line carrying the summed quantity and amount; a line of another
        // name stays, a line marked out of summing (金額内訳区分 3) stays, lines of kind 2/4 and
        // lines below the chosen level are left out.
        [Fact]
        public void AlikeDetailLinesAreSummedIntoOneForTheExport()
        {
            var inf = new[] { Inf(1, 1), Inf(2, 2), Inf(3, 3), Inf(4, 4), Inf(5, 5), Inf(6, 6, zokusei: 2), Inf(7, 7, kaiso: 2) };
            var detail = new[] { Detail(1, "配管", 2), Detail(2, "配管", 3), Detail(3, "電線", 4), Detail(4, "電線", 5, 3), Detail(5, "電線", 6), Detail(6, "配管", 7), Detail(7, "配管", 8) };
            var tekiyo = new List<UdtDatateikyoMeisaiTekiyoRet>();
            var kohi = new List<UdtDatateikyoKohiDetailRet>();

            var result = (Tuple<IEnumerable<UdtDatateikyoMeisaiInfRet>, IEnumerable<UdtDatateikyoMeisaiDetailRet>>)ClientJob.Model("H000_FileExportCommon")
                .GetMethod("ShukeiMeisaiInfAndDetail").Invoke(null, new object[] { inf, detail, tekiyo, kohi, (int?)1 });

            Assert.Equal(new long?[] { 2, 3, 4, 5 }, result.Item1.Select(i => i.MEISAI_NO));
            Assert.Equal(new decimal?[] { 2, 1, 1, 1 }, result.Item1.Select(i => i.SEKEI_SU));
            Assert.Equal(new long?[] { 2, 3, 4, 5 }, result.Item2.Select(d => d.MEISAI_NO));
            Assert.Equal(new decimal?[] { 5, 4, 5, 6 }, result.Item2.Select(d => d.MEISAI_SU));
            Assert.Equal(new decimal?[] { 500, 400, 500, 600 }, result.Item2.Select(d => d.MEISAI_KG));
        }

        // Each line's piece count (個数) is the sum of its own public-cost rows; summed lines
        // carry the sum of their members' counts.
        [Fact]
        public void EachLineCarriesItsOwnPieceCount()
        {
            var inf = new[] { Inf(1, 1), Inf(2, 2), Inf(3, 3) };
            var detail = new[] { Detail(1, "配管", 2), Detail(2, "配管", 3), Detail(3, "電線", 4) };
            var tekiyo = new List<UdtDatateikyoMeisaiTekiyoRet>();
            var kohi = new List<UdtDatateikyoKohiDetailRet>
            {
                new UdtDatateikyoKohiDetailRet { MEISAI_NO = 1, KOSU = 2 },
                new UdtDatateikyoKohiDetailRet { MEISAI_NO = 2, KOSU = 3 },
                new UdtDatateikyoKohiDetailRet { MEISAI_NO = 3, KOSU = 4 },
            };

            var result = (Tuple<IEnumerable<UdtDatateikyoMeisaiInfRet>, IEnumerable<UdtDatateikyoMeisaiDetailRet>>)ClientJob.Model("H000_FileExportCommon")
                .GetMethod("ShukeiMeisaiInfAndDetail").Invoke(null, new object[] { inf, detail, tekiyo, kohi, (int?)1 });

            Assert.Equal(new long?[] { 2, 3 }, result.Item2.Select(d => d.MEISAI_NO));
            Assert.Equal(new decimal?[] { 5, 4 }, result.Item2.Select(d => d.KOSU));
        }
    }
}
