namespace K_ESCOMPASS_COMMON_LIB.DataObject.DObject
{
    /// <summary>
    /// 見積View
    /// </summary>
    public partial class DObjMitsumoriView
    {

    }
}
