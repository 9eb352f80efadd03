namespace ValneTix.Common
{
    /// <summary>
    /// Where the model layer gets its texts: the provider the application sets at start.
    /// </summary>
    public static class StringRepository
    {
        private static IStringProvider s_provider;

        public static void SetProvider(IStringProvider provider)
        {
            s_provider = provider;
        }

        /// <summary>
        /// The text for a code, or the code's name when no provider is set.
        /// </summary>
        public static string GetString(StringCode code)
        {
            return s_provider != null ? s_provider.GetString(code) : code.ToString();
        }
    }
}
