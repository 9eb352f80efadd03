using System.Globalization;

namespace ValneTix.Model.Core
{
    /// <summary>
    /// A competitor's seed in a round: its place in the round's seeding, 1 for the first; 0 for
    /// a competitor the round doesn't seed (scratched).
    /// </summary>
    public class Seed
    {
        public Seed(int value)
        {
            Value = value;
        }

        public int Value { get; private set; }

        /// <summary>
        /// The place as printed ("" when not seeded).
        /// </summary>
        public override string ToString()
        {
            return Value > 0 ? Value.ToString(CultureInfo.CurrentCulture) : "";
        }
    }
}
