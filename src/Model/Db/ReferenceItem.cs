namespace ValneTix.Model.Db
{
    /// <summary>
    /// One entry of a ReferenceItemList: the mapped object it stands for.
    /// </summary>
    internal class ReferenceItem<T> where T : class
    {
        public T Target { get; set; }
    }
}
