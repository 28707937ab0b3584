namespace Beldazo.Helpers
{
    /// <summary>
    /// The extra information shown with a loaded entry, each with its English and German caption.
    /// </summary>
    public enum OptionTarget
    {
        [OptionTargetCptEn("Pressure range:")]
        [OptionTargetCptDe("Druckbereich:")]
        Range,
        [OptionTargetCptEn("Test point:")]
        [OptionTargetCptDe("Messstelle:")]
        TestPoint,
        [OptionTargetCptEn("User name:")]
        [OptionTargetCptDe("Benutzer:")]
        UserName,
        [OptionTargetCptEn("Test date:")]
        [OptionTargetCptDe("Messdatum:")]
        TestDate,
        [OptionTargetCptEn("Notes:")]
        [OptionTargetCptDe("Kommentar:")]
        Comment,
        [OptionTargetCptEn("Serial number:")]
        [OptionTargetCptDe("Seriennummer:")]
        SerialNumber
    }
}
