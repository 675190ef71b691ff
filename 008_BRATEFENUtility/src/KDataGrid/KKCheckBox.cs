using System.Windows.Controls;

namespace BRATEFEN.KDataGrid
{
    /// <summary>
    /// KKCheckBox CheckBox継承（一覧の絞り込み切替に使うチェックボックス）
    /// </summary>
    public class KKCheckBox : CheckBox
    {
    }
}
