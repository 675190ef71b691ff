namespace K_ESCOMPASS_CLIENT.View;
/// <summary>
/// E010_010_InputMitsumori.xaml の相互作用ロジック
/// </summary>
public partial class E010_010_InputMitsumori : IG_CLIENT_CUSTOM.KXamRibbonWindow
{
}
