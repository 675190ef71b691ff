using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using Xunit;

namespace Tests.ClientJobs
{
    public class SetsubiIfcFileImportTest
    {
        // Two pipe segments with the same name and spec (one with a ';' and a doubled quote in its
        // text), linked to their property sets, and one element given by the caller.
        private static string[] Ifc(string third)
        {
            return new[]
            {
                "ISO-10303-21;",
                "HEADER;",
                "FILE_SCHEMA(('IFC2X3'));",
                "ENDSEC;",
                "DATA;",
                "#10=IFCFLOWSEGMENT('1aA',#2,'配管',$,$,$,$,$);",
                "#11=IFCFLOWSEGMENT('1aB',#2,'配管',$,$,$,$,$);",
                third,
                "#20=IFCPROPERTYSINGLEVALUE('要素タイプ',$,IFCLABEL('Facility.Pipe.Pipe'),$);",
                "#21=IFCPROPERTYSINGLEVALUE('規格',$,IFCLABEL('20A;''X'''),$);",
                "#22=IFCPROPERTYSET('2aA',#2,'Pset_Rebro_PartsData',$,(#20,#21));",
                "#23=IFCRELDEFINESBYPROPERTIES('3aA',#2,$,$,(#10,#11),#22);",
                "#30=IFCPROPERTYSINGLEVALUE('connecting_point_1',$,IFCLABEL('(0,0,0)'),$);",
                "#31=IFCPROPERTYSINGLEVALUE('connecting_point_2',$,IFCLABEL('(3000,4000,0)'),$);",
                "#32=IFCPROPERTYSET('2aB',#2,'Pset_BE-Bridge_Common',$,(#30,#31));",
                "#33=IFCRELDEFINESBYPROPERTIES('3aB',#2,$,$,(#10),#32);",
                "#34=IFCPROPERTYSINGLEVALUE('connecting_point_2',$,IFCLABEL('(0,1500,0)'),$);",
                "#36=IFCPROPERTYSET('2aC',#2,'Pset_BE-Bridge_Common',$,(#30,#34));",
                "#37=IFCRELDEFINESBYPROPERTIES('3aC',#2,$,$,(#11),#36);",
                "ENDSEC;",
                "END-ISO-10303-21;",
            };
        }

        // ImportFile after the file dialog: readSetsubiIfcFile parses the file into the equipment rows.
        private static string Read(string[] lines, out IList<DObjSetsubiIfcFileWork> rows, out IList<VmImportErrorList> errors)
        {
            var path = Path.Combine(ClientJob.TempDir().FullName, "setsubi.ifc");
            File.WriteAllLines(path, lines, Encoding.GetEncoding("Shift_JIS"));
            var import = Activator.CreateInstance(ClientJob.Model("D120_SetsubiIfcFileImport"));
            ClientJob.Set(import, "torikomiSetei", new UdtDataTorikomiSeteiPrm { DIRECTORY_PATH = path });
            ClientJob.Set(import, "importErrorList", new List<VmImportErrorList>());
            var result = ClientJob.Call(import, "readSetsubiIfcFile");
            rows = (IList<DObjSetsubiIfcFileWork>)ClientJob.Get(import, "setsubiIfcWork");
            errors = (IList<VmImportErrorList>)ClientJob.Get(import, "importErrorList");
            return result.ToString();
        }

        [Fact]
        public void AnIfcFileIsReadIntoEquipmentRowsWithPipeLengths()
        {
            Assert.Equal("SUCCESS", Read(Ifc("#12=IFCFLOWFITTING('1aC',#2,'継手',$,$,$,$,$);"), out var rows, out var errors));

            Assert.Empty(errors);
            // the two pipes are one row: 5 m (0,0,0)-(3000,4000,0) and 1.5 m added, under the lower id
            var pipe = rows.Single(r => r.Meisho == "配管");
            Assert.Equal(10, pipe.IfcGrobalId);
            Assert.Equal("20A;'X'", pipe.Tekiyo);
            Assert.Equal(6.5m, pipe.Suryo);
            Assert.Equal("ｍ", pipe.Tani);
            // an element with no element type counts as one piece
            var fitting = rows.Single(r => r.Meisho == "継手");
            Assert.Equal(1m, fitting.Suryo);
            Assert.Equal("個", fitting.Tani);
        }

        // A flow terminal (a fixture) is read as an equipment row like the other elements.
        [Fact]
        public void AFlowTerminalIsReadIntoAnEquipmentRow()
        {
            Assert.Equal("SUCCESS", Read(Ifc("#12=IFCFLOWTERMINAL('1aC',#2,'洗面器',$,$,$,$,$);"), out var rows, out var errors));

            Assert.Empty(errors);
            var terminal = rows.Single(r => r.Meisho == "洗面器");
            Assert.Equal(12, terminal.IfcGrobalId);
            Assert.Equal(1m, terminal.Suryo);
        }

        // An element without a name stops the import, listed under its record number.
        [Fact]
        public void AnElementWithoutANameStopsTheImport()
        {
            Assert.Equal("ERR_DATA_FORMAT", Read(Ifc("#12=IFCFLOWFITTING('1aC',#2,$,$,$,$,$,$);"), out var rows, out var errors));

            Assert.Equal(12, errors.Single().RowNumber);
        }
    }
}
