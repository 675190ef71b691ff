namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    public partial class VmMitsumoriTemplateInput
    {
        /// <summary>
        /// 項目のテンプレート（見積入力のテンプレート設定ごとに一つ）
        /// </summary>
        public class ITEM_TEMPLATE
        {
        }
    }
}
