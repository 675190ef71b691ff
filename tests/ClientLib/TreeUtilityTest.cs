/*
 * Builds UCHIWAKE trees from flat rows with TreeUtility and checks sibling order, labels for
 * nameless rows, rebuilt paths, parent links and clearing. Rows hang under a parent by
 * OYA_UCHIWAKE_NO, or by OYA_MEISAI_NO for detail rows. Siblings follow DISP_NO, not input order.
 * An overload selects each build mode: a text label, a numeric flag, or a label with a
 * per-contractor flag.
 */
using System;
using System.Linq;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using Xunit;

namespace Tests.ClientLib
{
    public class TreeUtilityTest
    {
        [Fact]
        public void FlatRowsBecomeATreeInDisplayOrderWithNamelessRowsNamed()
        {
            // The input order differs from the display order: 設備 comes before 建築, and row 11
            // before row 10.
            var rows = new[]
            {
                new UdtReadUchiwakeTreeRet { UCHIWAKE_NO = 2, DISP_NO = 2, UCHIWAKE_NM = "設備", UCHIWAKE_NM_PATH = "/設備" },
                new UdtReadUchiwakeTreeRet { UCHIWAKE_NO = 1, DISP_NO = 1, UCHIWAKE_NM = "建築", UCHIWAKE_NM_PATH = "/建築" },
                new UdtReadUchiwakeTreeRet { UCHIWAKE_NO = 11, OYA_UCHIWAKE_NO = 1, DISP_NO = 2, UCHIWAKE_NM = "", UCHIWAKE_NM_PATH = "/建築/" },
                new UdtReadUchiwakeTreeRet { UCHIWAKE_NO = 10, OYA_UCHIWAKE_NO = 1, DISP_NO = 1, UCHIWAKE_NM = "躯体" + Environment.NewLine + "工事", UCHIWAKE_NM_PATH = "/建築/躯体" + Environment.NewLine + "工事" },
                new UdtReadUchiwakeTreeRet { KARI_UCHIWAKE_NO = 100, OYA_UCHIWAKE_NO = 10, DISP_NO = 1, UCHIWAKE_NM = null, UCHIWAKE_NM_PATH = "//躯体工事/" },
            };

            // The text argument is the label given to rows whose name is empty or null.
            var tree = TreeUtility.CreateUchiwakeTree(rows, "(名称なし)");

            Assert.Equal(new[] { "建築", "設備" }, tree.Select(n => n.Tree.UCHIWAKE_NM));
            // A node without children keeps Children null, not an empty list.
            Assert.Null(tree[1].Children);
            var kenchiku = tree[0].Children;
            Assert.Equal(new[] { "躯体工事", "(名称なし)" }, kenchiku.Select(n => n.Tree.UCHIWAKE_NM));
            // The stored path /建築/ gets the label in its empty last segment.
            Assert.Equal("/建築/(名称なし)", kenchiku[1].Tree.UCHIWAKE_NM_PATH);
            var leaf = kenchiku[0].Children.Single();
            // The stored path //躯体工事/ keeps its own segments, and each empty one, the first and
            // the last, takes the label.
            Assert.Equal("/(名称なし)/躯体工事/(名称なし)", leaf.Tree.UCHIWAKE_NM_PATH);
            // Nodes built in this mode get no Parent link.
            Assert.Null(leaf.Parent);

            // Cleaning clears the tree, leaving the top node's Children null.
            TreeUtility.Cleaning(tree);
            Assert.Null(tree[0].Children);
        }

        [Fact]
        public void ParentSettingModeLinksBackAndDoesNotSpreadChecks()
        {
            var rows = new[]
            {
                new UdtReadUchiwakeTreeRet { UCHIWAKE_NO = 1, DISP_NO = 1, UCHIWAKE_NM = "建築" },
                new UdtReadUchiwakeTreeRet { UCHIWAKE_NO = 10, OYA_UCHIWAKE_NO = 1, DISP_NO = 1, UCHIWAKE_NM = "躯体" },
            };

            // The numeric second argument selects the mode in which children link back to their
            // parent.
            var tree = TreeUtility.CreateUchiwakeTree(rows, 1);
            var child = tree[0].Children.Single();

            Assert.Same(tree[0], child.Parent.Single());
            // In this mode, checking a parent must not check its child.
            tree[0].IsChecked = true;
            Assert.False(child.IsChecked);
        }

        [Fact]
        public void BreakdownWithDetailsListsSubCategoriesBeforeDetails()
        {
            // Detail rows share UCHIWAKE_NO 1 with their category and carry MEISAI_NO. 明細A-1 sits
            // under 明細A through OYA_MEISAI_NO.
            var rows = new[]
            {
                new UdtReadBeshiOyaTreeRet { UCHIWAKE_NO = 1, DISP_NO = 1, UCHIWAKE_NM = "建築", UCHIWAKE_NM_PATH = "/建築" },
                new UdtReadBeshiOyaTreeRet { UCHIWAKE_NO = 1, MEISAI_NO = 5, DISP_NO = 1, UCHIWAKE_NM = "明細A", UCHIWAKE_NM_PATH = "/建築/明細A" },
                new UdtReadBeshiOyaTreeRet { UCHIWAKE_NO = 1, MEISAI_NO = 6, OYA_MEISAI_NO = 5, DISP_NO = 1, UCHIWAKE_NM = "明細A-1", UCHIWAKE_NM_PATH = "/建築/明細A/明細A-1" },
                new UdtReadBeshiOyaTreeRet { UCHIWAKE_NO = 10, OYA_UCHIWAKE_NO = 1, DISP_NO = 9, UCHIWAKE_NM = "", UCHIWAKE_NM_PATH = "/建築/" },
            };

            var tree = TreeUtility.CreateUchiwakeTree(rows, "(名称なし)");
            var children = tree.Single().Children;

            // Sub-categories come before details whatever their DISP_NO: the nameless row with
            // DISP_NO 9 precedes 明細A, which has DISP_NO 1.
            Assert.Equal(new[] { "(名称なし)", "明細A" }, children.Select(n => n.Tree.UCHIWAKE_NM));
            Assert.Equal("明細A-1", children[1].Children.Single().Tree.UCHIWAKE_NM);

            // Per contractor, nameless rows take the fixed label and the tree stops at the top.
            var gyosha = TreeUtility.CreateUchiwakeTree(new[] { new UdtReadBeshiOyaTreeRet { UCHIWAKE_NO = 1, UCHIWAKE_NM = null, UCHIWAKE_NM_PATH = "/" } }, "(名称なし)", 1);
            Assert.Equal("協力業者未登録", gyosha.Single().Tree.UCHIWAKE_NM);
        }

        [Fact]
        public void AnUnsavedDetailShowsOnlyUnderItsCategory()
        {
            // A detail row with KARI_MEISAI_NO and no MEISAI_NO must still appear, as the only
            // child of category 1.
            var rows = new[]
            {
                new UdtReadBeshiOyaTreeRet { UCHIWAKE_NO = 1, DISP_NO = 1, UCHIWAKE_NM = "建築", UCHIWAKE_NM_PATH = "/建築" },
                new UdtReadBeshiOyaTreeRet { UCHIWAKE_NO = 1, KARI_MEISAI_NO = 7, DISP_NO = 1, UCHIWAKE_NM = "明細B", UCHIWAKE_NM_PATH = "/建築/明細B" },
            };

            var tree = TreeUtility.CreateUchiwakeTree(rows, "(名称なし)");

            Assert.Equal("明細B", tree.Single().Children.Single().Tree.UCHIWAKE_NM);
        }
    }
}
