namespace ValneTix.Presenters
{
    /// <summary>
    /// The pages of the seeding wizard.
    /// </summary>
    public enum SeedingWizardState
    {
        SelectType,
        SelectTeamType,
        StandardRule,
        CustomRule,
        PointsAndProtect,
        SecondaryPoints,
        RanksOnlyLists,
        UsfaTeamPointList,
        Summary
    }
}
