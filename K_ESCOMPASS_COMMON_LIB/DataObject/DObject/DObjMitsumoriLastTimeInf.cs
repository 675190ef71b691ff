namespace K_ESCOMPASS_COMMON_LIB.DataObject.DObject
{
    /// <summary>
    /// 見積LastTimeInf
    /// </summary>
    public partial class DObjMitsumoriLastTimeInf
    {

    }
}
