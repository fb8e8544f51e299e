namespace MelraLia
{
    /// <summary>The result codes of the controller library's calls.</summary>
    public static class ErrorNumber
    {
        /// <summary>The call succeeded (the library's calls return 0 on success).</summary>
        public const int MLIB_RESULT_OK = 0;
    }
}
