using System.Windows.Controls;

namespace SymetecSystem.Framework.Windows.Controls
{
    /// <summary>
    /// 見積入力画面の見積タブ（内容は見積パネルを並べたタブコントロール）
    /// </summary>
    public class E010MitsumoriTabItem : TabItem
    {
    }
}
