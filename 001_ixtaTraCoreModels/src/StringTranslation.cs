/*
 * A single translated string value tagged with its language code.
 */
namespace ixtaTra.Core.Models
{
    public class StringTranslation : ITranslation
    {
        public string LanguageCode { get; set; }
        public string Value { get; set; }
    }
}
