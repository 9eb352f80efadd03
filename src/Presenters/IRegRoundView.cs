using System;
using System.Collections.Generic;
using ValneTix.Model.Core;
using ValneTix.Model.Repository;

namespace ValneTix.Presenters
{
    /// <summary>
    /// The registration round's view (RegRoundControl): the event's settings as the operator
    /// set them, and the dialogs that change the seeding and the format.
    /// </summary>
    public interface IRegRoundView : IRoundView
    {
        void ShowIneligibleFencers(Dictionary<Person, Eligibility> badList);

        /// <summary>
        /// Tells that a mixed event can't be seeded from an event of one gender.
        /// </summary>
        void ShowQualGenderError();

        UsfaEventLevel GetUsfaEventLevel();

        /// <summary>
        /// The age limit chosen, null for none.
        /// </summary>
        AgeLimit GetEventAgeLimit();

        bool GetChampionship();

        GenderMix GetEventGender();

        /// <summary>
        /// The day chosen (its time of day is not used).
        /// </summary>
        DateTime GetEventDate();

        /// <summary>
        /// The time of day chosen (its day is not used).
        /// </summary>
        DateTime GetEventTime();

        TimeSpan GetRegDuration();

        float GetEventFee();

        /// <summary>
        /// Lets the operator choose a seeding strategy; null when cancelled.
        /// </summary>
        SeedStrategy GetSeedStrategy(IUnitOfWork uow, FencingEvent ev);

        /// <summary>
        /// Lets the operator choose a format; bCancel when cancelled.
        /// </summary>
        string GetEventFormat(string curFormatID, out bool bCancel);

        bool GetAutoFormat();

        /// <summary>
        /// The qualification rule chosen, null for none.
        /// </summary>
        QualificationRule GetQualRule();

        bool GetYouthEvent();
    }
}
