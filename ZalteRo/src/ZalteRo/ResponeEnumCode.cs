namespace ValdaRix.MessageEntity
{
    /// <summary>
    /// Reply codes of the monitoring server: ResponeMessage.ReplyCode holds one of these names.
    /// </summary>
    public enum ResponeEnumCode
    {
        /// <summary>
        /// A device of the uploaded function list bears a name the project already has.
        /// </summary>
        XHDL_Water_Device_NameCongfict,
    }
}
