namespace ValneTix.Model.Core
{
    /// <summary>
    /// The weapon of an event, a rating or a match; the *Weapon names are the same values under the names some callers use.
    /// </summary>
    public enum Weapon
    {
        Unknown = 0,
        Foil = 1,
        Epee = 2,
        Saber = 3,
        FoilWeapon = Foil,
        EpeeWeapon = Epee,
        SaberWeapon = Saber
    }
}
