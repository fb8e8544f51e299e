namespace MelraLia
{
    /// <summary>
    /// Passes independent-axis status changes on to the owning MIndAxisStatus.
    /// </summary>
    internal class MIndAxisStatusEvents
    {
        private MIndAxisStatus owner;

        public MIndAxisStatusEvents()
        {
            owner = null;
        }

        public MIndAxisStatus Owner
        {
            get { return owner; }
            set { owner = value; }
        }

        /// <summary>
        /// Owner must be set before this is called. It starts as null, and a null owner makes this
        /// call throw NullReferenceException.
        /// </summary>
        public void OnIndAxisStatusChanged(int para)
        {
            owner.OnIndAxisStatusChanged(para);
        }
    }
}
