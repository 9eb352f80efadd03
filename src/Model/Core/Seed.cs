using System.Globalization;

namespace ValneTix.Model.Core
{
    /// <summary>
    /// A competitor's seed in a round: its place in the round's seeding, 1 for the first; 0 for
    /// a competitor the round doesn't seed (scratched). A place shared with others is a tie; a
    /// competitor out of the round without a place did not finish ("DNF").
    /// </summary>
    public class Seed
    {
        private const string kDidNotFinish = "DNF";

        public Seed(int value)
        {
            Value = value;
        }

        public Seed(int value, bool tie)
        {
            Value = value;
            Tie = tie;
        }

        /// <summary>
        /// A seed without a place: "DNF" makes a did-not-finish seed.
        /// </summary>
        public Seed(string text)
        {
            DidNotFinish = text == kDidNotFinish;
        }

        public int Value { get; private set; }

        public bool Tie { get; private set; }

        public bool DidNotFinish { get; private set; }

        /// <summary>
        /// The place as printed ("" when not seeded), with a T when it is shared.
        /// </summary>
        public override string ToString()
        {
            if (DidNotFinish)
                return kDidNotFinish;
            if (Value <= 0)
                return "";
            return Value.ToString(CultureInfo.CurrentCulture) + (Tie ? "T" : "");
        }
    }
}
