using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// 表紙作成 (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmHyoshiSakusei : KViewModelBase
    {
        private string _redoCommand;
        private string _undoCommand;

        /// <summary>
        /// RedoCommand
        /// </summary>
        [DataMember]
        public string RedoCommand
        {
            get { return this._redoCommand; }
            set { this._redoCommand = value; this.OnPropertyChanged(nameof(RedoCommand)); }
        }

        /// <summary>
        /// UndoCommand
        /// </summary>
        [DataMember]
        public string UndoCommand
        {
            get { return this._undoCommand; }
            set { this._undoCommand = value; this.OnPropertyChanged(nameof(UndoCommand)); }
        }
    }
}
