using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using ClosedXML.Excel;
using Xunit;

namespace Tests.ClientJobs
{
    public class TemplateOutputTest
    {
        /// <summary>The shipped template, in the client's sources.</summary>
        private static string Template(string name)
        {
            for (var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); dir != null; dir = dir.Parent)
            {
                var file = Path.Combine(dir.FullName, "004_KESCOMPASSCLIENT", "src", "Excel", name);
                if (File.Exists(file))
                {
                    return file;
                }
            }
            throw new FileNotFoundException(name);
        }

        /// <summary>
        /// Runs <paramref name="job"/> in a domain whose entry assembly stands in <paramref name="exeDir"/>, as the
        /// program's exe does (the test host has none, and the outputs find their templates beside the entry exe).
        /// </summary>
        private static void RunBesideExe(DirectoryInfo exeDir, CrossAppDomainDelegate job, string output)
        {
            var name = new AssemblyName("entry");
            var builder = AppDomain.CurrentDomain.DefineDynamicAssembly(name, AssemblyBuilderAccess.Save, exeDir.FullName);
            var main = builder.DefineDynamicModule("entry", "entry.exe").DefineType("Entry").DefineMethod("Main", MethodAttributes.Public | MethodAttributes.Static, typeof(void), Type.EmptyTypes);
            main.GetILGenerator().Emit(OpCodes.Ret);
            ((TypeBuilder)main.DeclaringType).CreateType();
            builder.SetEntryPoint(main);
            builder.Save("entry.exe");

            var domain = AppDomain.CreateDomain("client", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                domain.ExecuteAssembly(Path.Combine(exeDir.FullName, "entry.exe"));
                domain.SetData("output", output);
                domain.DoCallBack(job);
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        /// <summary>An instance of <paramref name="type"/> with the properties named in <paramref name="values"/> set.</summary>
        private static object New(Type type, object values)
        {
            var item = Activator.CreateInstance(type);
            foreach (var value in values.GetType().GetProperties())
            {
                type.GetProperty(value.Name).SetValue(item, value.GetValue(values));
            }
            return item;
        }

        private static void WriteBunsekiGaiyo()
        {
            // The data classes as the program binds them (this domain may hold a second copy of their library).
            var job = ClientJob.Model("G011_BunsekiGaiyoExcel").GetConstructors().Single();
            var types = job.GetParameters().Select(p => p.ParameterType).ToArray();
            var itemType = types[2].GetGenericArguments()[0];
            var items = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(itemType));
            items.Add(New(itemType, new { KAMOKU_KBN = 0, KOMOKU_NO = 2, KOMOKU_NM = "外壁", KG_SU = 12.6m, KG_SU_TANI_NM = "m2" }));
            items.Add(New(itemType, new { KAMOKU_KBN = 0, KOMOKU_NO = 1, KOMOKU_NM = "屋根", KG_SU = 3m }));
            items.Add(New(itemType, new { KAMOKU_KBN = 2, KOMOKU_NO = 1, KOMOKU_NM = "給水", KG_SU = 5m }));
            var buken = New(types[0], new { SHITEN_NM = "東京支店", NOBEYUKA_MENSEKI = 1234.5m, MOTO_KG = 9000000m });
            job.Invoke(new[] { buken, AppDomain.CurrentDomain.GetData("output"), items, "定価" });
        }

        // The analysis-information output (G011): a copy of Excel\分析情報テンプレート.xlsx beside the
        // exe gets the project's basic data and the overall items (kind 0) on its first sheet, the
        // equipment items (kinds 1-3) on its second, each from row 17 in item-number order, and is
        // copied to the chosen path.
        [Fact]
        public void AnalysisInformationIsWrittenIntoTheTemplatesSheets()
        {
            var dir = ClientJob.TempDir();
            var output = Path.Combine(dir.FullName, "分析情報.xlsx");
            try
            {
                var excel = dir.CreateSubdirectory("Excel");
                File.Copy(Template("分析情報テンプレート.xlsx"), Path.Combine(excel.FullName, "分析情報テンプレート.xlsx"));
                RunBesideExe(dir, WriteBunsekiGaiyo, output);

                using (var book = new XLWorkbook(output))
                {
                    Assert.Equal(new[] { "Sheet1", "Sheet2" }, book.Worksheets.Select(s => s.Name));
                    var all = book.Worksheet(1);
                    Assert.Equal("支店", all.Cell("B5").GetString());
                    Assert.Equal("東京支店", all.Cell("C5").GetString());
                    Assert.Equal(1234.5, all.Cell("C10").GetDouble());
                    Assert.Equal("定価", all.Cell("J15").GetString());
                    Assert.Equal(new[] { "屋根", "外壁", "" }, new[] { "B17", "B18", "B19" }.Select(a => all.Cell(a).GetString()));
                    Assert.Equal(13, all.Cell("C18").GetDouble());
                    Assert.Equal("m2", all.Cell("D18").GetString());
                    var setsubi = book.Worksheet(2);
                    Assert.Equal("東京支店", setsubi.Cell("C5").GetString());
                    Assert.Equal(new[] { "給水", "" }, new[] { "B17", "B18" }.Select(a => setsubi.Cell(a).GetString()));
                }
            }
            finally
            {
                dir.Delete(true);
            }
        }
    }
}
