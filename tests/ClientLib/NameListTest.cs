/*
 * Covers reading name and master lists from XML, searching a VmTree level by level, and the
 * numeric text that enum categories are sent as.
 */
using System.Collections.Generic;
using System.Linq;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using Xunit;

namespace Tests.ClientLib
{
    public class NameListTest
    {
        [Fact]
        public void NameListAnswerIsReadAndAnEmptyAnswerGivesNoNames()
        {
            var sent = new[] { new UdtHanyoNameRet { CATEGORY_NO = 780, HANYO_MEISHO_KBN = 3, HANYO_NM = "合計" } };
            string xml;
            using (var sw = new System.IO.StringWriter())
            {
                using (var xw = System.Xml.XmlWriter.Create(sw))
                {
                    // The XML is written by DataContractSerializer, so the reader is checked
                    // against that format.
                    new System.Runtime.Serialization.DataContractSerializer(typeof(UdtHanyoNameRet[])).WriteObject(xw, sent);
                }
                xml = sw.ToString();
            }

            var read = CommonUtility.DeserializeXmlNotNull<UdtHanyoNameRet[]>(xml);
            Assert.Equal("合計", read.Single().HANYO_NM);
            Assert.Equal(3, read.Single().HANYO_MEISHO_KBN);
            // An empty string must give an empty array, not null, so callers can enumerate the
            // result without a check.
            Assert.Empty(CommonUtility.DeserializeXmlNotNull<UdtHanyoNameRet[]>(""));
        }

        [Fact]
        public void MasterFileListIsReadAsTheListTheCallerAsksFor()
        {
            // The root element is named as a list of UdtHanyoSuchiRet, while the caller asks for
            // an IEnumerable.
            var xml = "<?xml version=\"1.0\"?><ArrayOfUdtHanyoSuchiRet><UdtHanyoSuchiRet><CATEGORY_NO>100</CATEGORY_NO><DEFAULT_FLG>true</DEFAULT_FLG></UdtHanyoSuchiRet></ArrayOfUdtHanyoSuchiRet>";
            IEnumerable<UdtHanyoSuchiRet> list = CommonUtility.convertXmlToObject<IEnumerable<UdtHanyoSuchiRet>>(xml);
            Assert.True(list.Single(x => x.CATEGORY_NO == 100).DEFAULT_FLG);
        }

        [Fact]
        public void TreeSearchFindsTheNearestMatchLevelByLevel()
        {
            // Only the root gets a second constructor argument. The node named deep sits two
            // levels down, under left.
            var root = new VmTree<UdtHanyoNameRet>(new UdtHanyoNameRet { HANYO_NM = "Top" }, "Top");
            var deep = new VmTree<UdtHanyoNameRet>(new UdtHanyoNameRet { HANYO_NM = "a", DISP_NO = 1 });
            var left = new VmTree<UdtHanyoNameRet>(new UdtHanyoNameRet { HANYO_NM = "left" });
            left.SetChildren(new[] { deep });
            var right = new VmTree<UdtHanyoNameRet>(new UdtHanyoNameRet { HANYO_NM = "a", DISP_NO = 2 });
            root.SetChildren(new[] { left, right });

            // Both deep and right match, but right is one level nearer the root, so the
            // level-by-level search returns it.
            Assert.Same(right, root.BreadthFirstSearchEx(n => n.Tree.HANYO_NM == "a"));
            // Parent is a sequence; after SetChildren it holds the single node the child was
            // attached to.
            Assert.Same(left, deep.Parent.Single());
            // Depth counts from 0 at the root, so deep, under left, is 2.
            Assert.Equal(2, deep.Depth);
            // No match gives null rather than an exception.
            Assert.Null(root.BreadthFirstSearchEx(n => n.Tree.HANYO_NM == "none"));
        }

        [Fact]
        public void NameCategoryIsSentAsTheNumberItsNameCarries()
        {
            // The text is the number in the enum member's name with its leading zeros dropped:
            // HK024 gives 24, and MM123 gives 123.
            Assert.Equal("24", ClientConstant.HANYO_KBN_ENUM.HK024__SEDAI.ToValueString());
            Assert.Equal("123", ClientConstant.MST_KBN_ENUM.MM123_SEDAI_MST.ToValueString());
        }
    }
}
