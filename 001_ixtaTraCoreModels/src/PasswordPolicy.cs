/*
 * Holds password rules and checks a candidate password against them. IsValidPassword tests
 * emptiness and length first, then each enabled character-class rule, and returns false at the
 * first failure. It does not read UseDefault. The private Map copies all six settings, and MapTo
 * and MapFrom call it in opposite directions.
 */
using System.Linq;

namespace ixtaTra.Core.Models
{
    public class PasswordPolicy
    {
        public bool UseDefault { get; set; } = true;

        /// <summary>
        /// A byte, so the length limit can range from 0 to 255.
        /// </summary>
        public byte MinimumLength { get; set; } = 8;

        public bool IncludesSymbols { get; set; } = true;

        public bool IncludesNumbers { get; set; } = true;

        public bool IncludesLowercaseCharacters { get; set; } = true;

        public bool IncludesUppercaseCharacters { get; set; } = true;

        public bool IsValidPassword(string password)
        {
            // Null, empty or whitespace-only input fails before any other rule, even when
            // MinimumLength is 0.
            if (string.IsNullOrWhiteSpace(password))
            {
                return false;
            }

            // Length counts UTF-16 chars, so with the default of 8, "Abc1!xyz" passes at exactly
            // 8.
            if (password.Length < MinimumLength)
            {
                return false;
            }

            if (IncludesNumbers && !password.Any(c => char.IsDigit(c)))
            {
                return false;
            }

            // char.IsLower and char.IsUpper use Unicode categories, so letters such as 'é' count,
            // and letters without case satisfy neither rule.
            if (IncludesLowercaseCharacters && !password.Any(c => char.IsLower(c)))
            {
                return false;
            }

            if (IncludesUppercaseCharacters && !password.Any(c => char.IsUpper(c)))
            {
                return false;
            }

            // Any char that is neither a letter nor a digit counts as a symbol, inner spaces
            // included, so "Abc 1defg" satisfies this rule.
            if (IncludesSymbols && (!password.Any(c => !char.IsLetterOrDigit(c))))
            {
                return false;
            }

            return true;
        }

        #region Maps

        /// <summary>
        /// Copies values property by property, so target keeps its own reference.
        /// </summary>
        private static void Map(PasswordPolicy source, PasswordPolicy target)
        {
            target.UseDefault = source.UseDefault;

            target.MinimumLength = source.MinimumLength;

            target.IncludesSymbols = source.IncludesSymbols;
            target.IncludesNumbers = source.IncludesNumbers;
            target.IncludesLowercaseCharacters = source.IncludesLowercaseCharacters;
            target.IncludesUppercaseCharacters = source.IncludesUppercaseCharacters;
        }

        public void MapTo(PasswordPolicy target)
        {
            PasswordPolicy.Map(this, target);
        }

        public void MapFrom(PasswordPolicy source)
        {
            PasswordPolicy.Map(source, this);
        }

        #endregion
    }
}
