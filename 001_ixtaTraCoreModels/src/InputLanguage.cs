namespace ixtaTra.Core.Models
{
    public class InputLanguage : AccountEntity<string>, ILanguage
    {
        public virtual Language Language { get; set; }
        public int Priority { get; set; }
        public string FlagCode { get; set; }
        public virtual Country Country { get; set; }

        /// <summary>
        /// Determines if a language is available for selection when adding new records in the database.
        /// </summary>
        public bool IsEnabled { get; set; }

        string ILanguage.Code
        {
            get { return this.Id; }
        }

        string ILanguage.Name
        {
            get { return this.Language.NativeName; }
        }
    }
}
