using System;

namespace Beldazo.Helpers
{
    /// <summary>
    /// Attribut-Klasse "OptionTargetCpt". Enthält eine Zeichenkette
    /// </summary>
    public class OptionTargetCpt : Attribute
    {
        /// <summary>
        /// Holds the caption text attached to an option target; no null check is made.
        /// </summary>
        private string _cpt;

        /// <summary>
        /// Konstruktor der Klasse OptionTargetCpt. Setzt die Zeichenkette.
        /// </summary>
        /// <param name="spezCpt">Text der im Attribut gespeichert werden soll</param>
        public OptionTargetCpt(string spezCpt)
        {
            _cpt = spezCpt;
        }

        /// <summary>
        /// Gibt im Attributnamen gespeicherten Text zurück
        /// </summary>
        public string Caption
        {
            get { return _cpt; }
        }
    }

    /// <summary>
    /// Separate subclasses let one member carry an English and a German caption at once, told apart
    /// by attribute type.
    /// </summary>
    public class OptionTargetCptEn : OptionTargetCpt
    {
        public OptionTargetCptEn(string spezCpt)
            : base(spezCpt)
        {
        }
    }

    public class OptionTargetCptDe : OptionTargetCpt
    {
        public OptionTargetCptDe(string spezCpt)
            : base(spezCpt)
        {
        }
    }
}
