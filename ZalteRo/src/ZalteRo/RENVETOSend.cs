namespace ZalteRo
{
    /// <summary>
    /// Adds no members, so every behaviour comes from HDLUDP.
    /// </summary>
    class RENVETOSend : HDLUDP
    {
        /// <summary>
        /// Only forwards to the base constructor; all setup happens there.
        /// </summary>
        public RENVETOSend() : base()
        {
        }
    }
}
