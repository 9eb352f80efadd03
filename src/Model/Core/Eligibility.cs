namespace ValneTix.Model.Core
{
    /// <summary>
    /// Why a fencer may not fence in an event (Eligible when nothing stands against it).
    /// </summary>
    public enum Eligibility
    {
        Eligible = 0,
        WrongGender,
        BirthDateUnknown,
        TooYoung,
        TooOld,
        RatingTooHigh,
        RatingTooLow,
        RatingFormatInvalid,
        ForeignFencer,
        NoDivision
    }
}
