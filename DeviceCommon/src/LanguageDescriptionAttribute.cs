using System;

namespace DeviceCommon
{
    /// <summary>
    /// Marks an enum value with the key of its text in the language INI file
    /// (CsConst.mstrINIDefault), e.g. [LanguageDescriptionAttribute("2126")].
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class LanguageDescriptionAttribute : Attribute
    {
        public LanguageDescriptionAttribute(string key)
        {
            Key = key;
        }

        public string Key { get; }
    }
}
