namespace K_ESCOMPASS_COMMON_LIB.DataObject.DObject
{
    /// <summary>
    /// Base
    /// </summary>
    public partial class DObjBase
    {

    }
}
