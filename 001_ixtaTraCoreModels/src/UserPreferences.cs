namespace ixtaTra.Core.Models
{
    /// <summary>
    /// User preferences.
    /// </summary>
    public class UserPreferences
    {
        #region User preferences

        /// <summary>
        /// Date format used on the web and mobile platforms (max length: 20 chars).
        /// </summary>
        public string DateFormat { get; set; }

        /// <summary>
        /// Time format used on the web and mobile platforms (max length: 20 chars).
        /// </summary>
        public string TimeFormat { get; set; }

        /// <summary>
        /// Time zone used on the web and mobile platforms (max length: 10 chars).
        /// </summary>
        public string TimeZone { get; set; }

        #endregion

        #region Platform language

        /// <summary>
        /// The language in which the platform's UI elements and commands should be displayed (required).
        /// </summary>
        public string PlatformLanguageCode { get; set; }

        /// <summary>
        /// The language navigational-property in which the platform's UI elements and commands should be displayed (required).
        /// </summary>
        public virtual PlatformLanguage PlatformLanguage { get; set; }

        #endregion

        #region Keyboard language

        /// <summary>
        /// Default language assigned to the keyboard.
        /// </summary>
        public string DisplayLanguageCode { get; set; }

        /// <summary>
        /// Default language navigational-property assigned to the keyboard.
        /// </summary>
        public virtual InputLanguage DisplayLanguage { get; set; }

        #endregion
    }
}
