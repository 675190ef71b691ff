using System.ComponentModel;

namespace K_ESCOMPASS_CLIENT.Themes
{
    /// <summary>
    /// 変更通知を行うモデルの基底クラスです。
    /// </summary>
    public abstract class ObservableModel : INotifyPropertyChanged
    {
        /// <summary>
        /// プロパティ値の変更を通知します。
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
