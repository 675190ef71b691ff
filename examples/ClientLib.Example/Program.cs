/*
 * Console program for K_ESCOMPASS_CLIENT_LIB that rounds sample amounts using a three-range
 * rounding table and prints a breakdown tree built from flat rows. It then sends one row through
 * XML and back and escapes an access-key string. Each step prints its result so it can be checked
 * by eye.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;

namespace ClientLib.Example
{
    /// <summary>
    /// K_ESCOMPASS_CLIENT_LIB: rounding by the rounding master, the breakdown tree and XML.
    /// </summary>
    internal static class Program
    {
        private static void Main()
        {
            var hasu = new HasuKeisan();
            // The three ranges of code "K1" share their boundaries, 10000 and 1000000, and each
            // range has its own digit count and rounding kind.
            hasu.Initialize(new List<UdtMstHasuKbnDetail>
            {
                new UdtMstHasuKbnDetail { HASU_CHOSEI_CD = "K1", DISP_NO = 1, HANI_MIN = 0m, HANI_MAX = 10000m, YUKO_KETA_NUM = 2, MARUME_KBN = 2 },
                new UdtMstHasuKbnDetail { HASU_CHOSEI_CD = "K1", DISP_NO = 2, HANI_MIN = 10000m, HANI_MAX = 1000000m, YUKO_KETA_NUM = 4, MARUME_KBN = 1 },
                new UdtMstHasuKbnDetail { HASU_CHOSEI_CD = "K1", DISP_NO = 3, HANI_MIN = 1000000m, HANI_MAX = 999999999999m, YUKO_KETA_NUM = 5, MARUME_KBN = 0 },
            });
            // There is one amount in each range, plus a negative amount, to show how the sign is
            // handled.
            foreach (decimal amount in new[] { 1235m, 123999m, -123999m, 1230001m })
            {
                Console.WriteLine("AdjustNumeric({0}, K1) = {1}", amount, hasu.AdjustNumeric(amount, "K1"));
            }

            // Under parent 1 the rows are given out of DISP_NO order (11 before 10), and row 11
            // has an empty name, which "(名称なし)" is passed to cover.
            var rows = new[]
            {
                new UdtReadUchiwakeTreeRet { UCHIWAKE_NO = 1, DISP_NO = 1, UCHIWAKE_NM = "建築", UCHIWAKE_NM_PATH = "/建築" },
                new UdtReadUchiwakeTreeRet { UCHIWAKE_NO = 11, OYA_UCHIWAKE_NO = 1, DISP_NO = 2, UCHIWAKE_NM = "", UCHIWAKE_NM_PATH = "/建築/" },
                new UdtReadUchiwakeTreeRet { UCHIWAKE_NO = 10, OYA_UCHIWAKE_NO = 1, DISP_NO = 1, UCHIWAKE_NM = "躯体工事", UCHIWAKE_NM_PATH = "/建築/躯体工事" },
                new UdtReadUchiwakeTreeRet { UCHIWAKE_NO = 2, DISP_NO = 2, UCHIWAKE_NM = "設備", UCHIWAKE_NM_PATH = "/設備" },
            };
            print(TreeUtility.CreateUchiwakeTree(rows, "(名称なし)"), 0);

            // Row 11 is used because of its empty name; the path printed after reading the XML
            // back shows whether the value survived.
            string xml = XmlSerializerUtility.InstanceToString(rows[1]);
            Console.WriteLine(xml);
            Console.WriteLine("back: " + XmlSerializerUtility.StringToInstance<UdtReadUchiwakeTreeRet>(xml).UCHIWAKE_NM_PATH);
            Console.WriteLine("EscapeAccessKey(\"_1 開く\") = " + EsClientUtility.EscapeAccessKey("_1 開く"));
        }

        /// <summary>
        /// Indents two spaces per level and recurses into Children; a null list is treated as
        /// empty, so leaf nodes need no check.
        /// </summary>
        private static void print(IEnumerable<VmTree<UdtReadUchiwakeTreeRet>> nodes, int depth)
        {
            foreach (var node in nodes ?? Enumerable.Empty<VmTree<UdtReadUchiwakeTreeRet>>())
            {
                Console.WriteLine(new string(' ', depth * 2) + node.Tree.UCHIWAKE_NM + "  " + node.Tree.UCHIWAKE_NM_PATH);
                print(node.Children, depth + 1);
            }
        }
    }
}
