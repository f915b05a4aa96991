using System.Xml.Serialization;

namespace Evade_jadro.Tridy
{
    /// <summary>
    /// Base of the two kinds of player; XmlInclude lets a saved game store either under this type.
    /// </summary>
    [XmlInclude(typeof(HracLidsky))]
    [XmlInclude(typeof(HracPocitacovy))]
    public abstract class Hrac
    {
    }
}
