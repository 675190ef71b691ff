/*
 * Carries the redo and undo commands for VmHyoshiSakusei as bindable properties. Each setter
 * stores the ICommand and calls OnPropertyChanged, so a view bound to RedoCommand or UndoCommand
 * picks up a replaced command.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;
using System.Windows.Input;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// 表紙作成 (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmHyoshiSakusei : KViewModelBase
    {
        /// <summary>
        /// Both commands are null until a caller assigns them. Nothing here runs them or decides
        /// whether they can execute.
        /// </summary>
        private ICommand _redoCommand;
        private ICommand _undoCommand;

        /// <summary>
        /// RedoCommand
        /// </summary>
        [DataMember]
        public ICommand RedoCommand
        {
            get { return this._redoCommand; }
            set { this._redoCommand = value; this.OnPropertyChanged(nameof(RedoCommand)); }
        }

        /// <summary>
        /// UndoCommand
        /// </summary>
        [DataMember]
        public ICommand UndoCommand
        {
            get { return this._undoCommand; }
            set { this._undoCommand = value; this.OnPropertyChanged(nameof(UndoCommand)); }
        }
    }
}
