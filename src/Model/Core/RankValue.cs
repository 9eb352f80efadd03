namespace ValneTix.Model.Core
{
    /// <summary>
    /// A fencer's rank (or points) in one weapon on a point list, owned by the list. The person
    /// is the one of the people database, shared by every tournament; a value of 0 is no rank.
    /// </summary>
    public class RankValue
    {
        public RankValue()
        {
        }

        public RankValue(Person fencer, Weapon weapon, PointList list, float value)
        {
            Fencer = fencer;
            Weapon = weapon;
            PointList = list;
            Value = value;
        }

        public long ID { get; set; }
        public PointList PointList { get; set; }
        public Person Fencer { get; set; }
        public Weapon Weapon { get; set; }
        public float Value { get; set; }
    }
}
