/*
 * Serializable data contract, derived from RcWsBase, that carries one name string and two matching
 * sets of eight boolean flags: an In set and a Del set, listing the same categories in the same
 * order.
 */
using System.Runtime.Serialization;

namespace QUARIDOR.DataObject.WebService
{
/// <summary>
/// Under DataContract, only members marked DataMember are serialized, so a new property needs that
/// attribute to cross the service boundary.
/// </summary>
[DataContract]
public class WsFusezuTorikomi : RcWsBase
{
    [DataMember]
    public string FusezuName { get; set; }

    [DataMember]
    public bool InKiso { get; set; }

    [DataMember]
    public bool InHashira { get; set; }
    
    [DataMember]
    public bool InHari { get; set; }

    [DataMember]
    public bool InYuka { get; set; }

    [DataMember]
    public bool InKabe { get; set; }

    [DataMember]
    public bool InKaidan { get; set; }

    [DataMember]
    public bool InParapet { get; set; }

    [DataMember]
    public bool InZatsu { get; set; }

    /// <summary>
    /// Each Del flag pairs with the In flag of the same suffix; an unset flag defaults to false.
    /// </summary>
    [DataMember]
    public bool DelKiso { get; set; }

    [DataMember]
    public bool DelHashira { get; set; }

    [DataMember]
    public bool DelHari { get; set; }

    [DataMember]
    public bool DelYuka { get; set; }

    [DataMember]
    public bool DelKabe { get; set; }

    [DataMember]
    public bool DelKaidan { get; set; }

    [DataMember]
    public bool DelParapet { get; set; }

    [DataMember]
    public bool DelZatsu { get; set; }
}
}
