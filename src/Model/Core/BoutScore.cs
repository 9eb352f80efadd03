using System.Globalization;

namespace ValneTix.Model.Core
{
    /// <summary>
    /// One side's score in a bout: the touches scored and whether that side won. A score not
    /// yet entered is undetermined.
    /// </summary>
    public class BoutScore
    {
        /// <summary>
        /// An undetermined score (the bout has not been fenced).
        /// </summary>
        public BoutScore()
        {
            Undetermined = true;
        }

        public BoutScore(int score, bool victory)
        {
            Score = score;
            Victory = victory;
        }

        public int Score { get; private set; }

        public bool Victory { get; private set; }

        public bool Undetermined { get; private set; }

        /// <summary>
        /// The score as pool sheets show it: "V" and the touches for a victory, "D" and the
        /// touches for a defeat; "" when undetermined.
        /// </summary>
        public string VDScore
        {
            get
            {
                if (Undetermined)
                    return "";
                return (Victory ? "V" : "D") + Score.ToString(CultureInfo.CurrentCulture);
            }
        }

        /// <summary>
        /// The touches scored ("" when undetermined).
        /// </summary>
        public override string ToString()
        {
            return Undetermined ? "" : Score.ToString(CultureInfo.CurrentCulture);
        }
    }
}
