namespace ValneTix.Model.Core
{
    /// <summary>
    /// The kind of team event; each pair of names the callers use for one kind shares its value.
    /// </summary>
    public enum TeamType
    {
        None = 0,
        Standard = 1,
        ABC = 2,
        ABCfixed = ABC,
        ABCrotating = 3,
        Dual = 4,
        DualMeet = Dual,
        CetruloSchoolsChallenge = 5,
        SanCet = CetruloSchoolsChallenge,
        Squads = 6,
        SWISS = 7,
        AllNation = 8,
        Boys = 9,
        Girls = 10,
        MixedNRT = 11,
        EntireCompany = 12,
        Club = 13,
        Pool = 14,
        Relay = 15,
        RelayTeam = Relay,
        NationalTeam = 16,
        USFA = 17
    }
}
