namespace ValneTix.Model.Core
{
    /// <summary>
    /// The rating level of a USA Fencing event; E_Under and I/IA/II/III name the same levels as EAndUnder and DivisionI/IA/II/III.
    /// </summary>
    public enum UsfaEventLevel
    {
        Open = 0,
        Unrated = 1,
        EAndUnder = 2,
        DivisionIII = 3,
        DivisionII = 4,
        DivisionI = 5,
        DivisionIA = 6,
        NoDivisions = 7,
        E_Under = EAndUnder,
        III = DivisionIII,
        II = DivisionII,
        I = DivisionI,
        IA = DivisionIA
    }
}
