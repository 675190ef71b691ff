namespace K_ESCOMPASS_COMMON_LIB.DataObject.DObject
{
    /// <summary>
    /// MitsumorishoDaikaNo
    /// </summary>
    public partial class DObjMitsumorishoDaikaNo
    {

    }
}
