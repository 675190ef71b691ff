namespace K_ESCOMPASS_CLIENT.Properties
{
    /// <summary>
    /// 物件情報CSV取込が出す文 (文は Resource/Message.resx にある)
    /// </summary>
    internal partial class Resources
    {
        internal static string G_WCOM_ERR_D06035 => Resource.Message.ResourceManager.GetString(nameof(G_WCOM_ERR_D06035));
    }
}
