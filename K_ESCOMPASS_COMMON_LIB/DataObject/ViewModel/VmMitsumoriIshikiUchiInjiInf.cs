/*
 * Holds the 一式 uchi-inji values for a mitsumori as a view model. Each property stores its value in
 * a private field and then calls OnPropertyChanged from KViewModelBase with the property's own
 * name. All seven properties are DataMembers of a DataContract class, so DataContract
 * serialization names them after the properties and goes through their setters. Serializable also
 * marks the type for field-based serializers. An instance is either built empty or filled from any
 * object by the second constructor, which hands the copy to DataObjectProperty.CopyProperties.
 */
using System;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// 見積一式UchiInjiInf (ビューモデル)
    /// </summary>
    [DataContract]
    [Serializable]
    public partial class VmMitsumoriIshikiUchiInjiInf : KViewModelBase
    {
        private bool _ishiki;
        /// <summary>
        /// Unlike ishikishubetsuKbn on the next line, this field is nullable. Null here means no
        /// value was given, whereas an int field left unassigned reads 0 and cannot be told apart
        /// from an explicit 0.
        /// </summary>
        private int? _ishikiinjiKbn;
        private int _ishikishubetsuKbn;
        private string _ishikiuchiwakeinji;
        private bool _masterMotozumori;
        private bool _masterTeikyo;
        private int? _mitsumorishoshikiNo;

        /// <summary>
        /// 一式
        /// </summary>
        [DataMember]
        public bool ishiki
        {
            get { return this._ishiki; }
            // The setter calls OnPropertyChanged on every assignment, even one that repeats the
            // current value, because no comparison is made first.
            set { this._ishiki = value; this.OnPropertyChanged(nameof(ishiki)); }
        }

        /// <summary>
        /// ishikiinji区分
        /// </summary>
        [DataMember]
        public int? ishikiinjiKbn
        {
            get { return this._ishikiinjiKbn; }
            set { this._ishikiinjiKbn = value; this.OnPropertyChanged(nameof(ishikiinjiKbn)); }
        }

        /// <summary>
        /// ishikishubetsu区分
        /// </summary>
        [DataMember]
        public int ishikishubetsuKbn
        {
            get { return this._ishikishubetsuKbn; }
            set { this._ishikishubetsuKbn = value; this.OnPropertyChanged(nameof(ishikishubetsuKbn)); }
        }

        /// <summary>
        /// ishikiuchiwakeinji
        /// </summary>
        [DataMember]
        public string ishikiuchiwakeinji
        {
            get { return this._ishikiuchiwakeinji; }
            set { this._ishikiuchiwakeinji = value; this.OnPropertyChanged(nameof(ishikiuchiwakeinji)); }
        }

        /// <summary>
        /// masterMotozumori
        /// </summary>
        [DataMember]
        public bool masterMotozumori
        {
            get { return this._masterMotozumori; }
            set { this._masterMotozumori = value; this.OnPropertyChanged(nameof(masterMotozumori)); }
        }

        /// <summary>
        /// masterTeikyo
        /// </summary>
        [DataMember]
        public bool masterTeikyo
        {
            get { return this._masterTeikyo; }
            set { this._masterTeikyo = value; this.OnPropertyChanged(nameof(masterTeikyo)); }
        }

        /// <summary>
        /// mitsumorishoshikiNo
        /// </summary>
        [DataMember]
        public int? mitsumorishoshikiNo
        {
            get { return this._mitsumorishoshikiNo; }
            set { this._mitsumorishoshikiNo = value; this.OnPropertyChanged(nameof(mitsumorishoshikiNo)); }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public VmMitsumoriIshikiUchiInjiInf()
        {
        }

        /// <summary>
        /// 同名の項目をコピー元から写すコンストラクタ
        /// </summary>
        /// <param name="source">コピー元</param>
        public VmMitsumoriIshikiUchiInjiInf(object source)
        {
            // A null source is ignored, so every field keeps its default: false for the three
            // bools, 0 for ishikishubetsuKbn, and null for the string and the two nullable ints.
            if (source != null)
            {
                DataObjectProperty.CopyProperties(source, this);
            }
        }
    }
}
