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
        /// <summary>
        /// Detaches the owner, so a late notification cannot reach a disposed MIndAxisStatus.
        /// </summary>
        public void Release()
        {
            owner = null;
        }

        public void OnIndAxisStatusChanged(int para)
        {
            owner.OnIndAxisStatusChanged(para);
        }
    }
}
