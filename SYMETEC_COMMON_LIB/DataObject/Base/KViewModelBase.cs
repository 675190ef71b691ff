/*
 * Base class for bindable view-model and data classes: derived setters call OnPropertyChanged with
 * their property name. The event's backing field is excluded from binary serialization, so
 * subscribers are not written out with the object.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace SYMETEC_COMMON_LIB.DataObject.Base
{
    /// <summary>
    /// ViewModelの基底クラス（プロパティ変更通知）
    /// </summary>
    [DataContract]
    [System.Serializable]
    public class KViewModelBase : INotifyPropertyChanged
    {
        /// <summary>
        /// プロパティ変更通知
        /// </summary>
        [field: System.NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// プロパティ変更を通知します。
        /// </summary>
        /// <param name="propertyName">プロパティ名</param>
        public virtual void OnPropertyChanged(string propertyName)
        {
            // With no subscribers the call does nothing.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
