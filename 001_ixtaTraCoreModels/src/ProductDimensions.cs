/*
 * Holds a product's length, width and height in one unit, centimetres by default, and formats them
 * as text.
 */
namespace ixtaTra.Core.Models
{
        public class ProductDimensions
        {
                /// <summary>
                /// Length (x)
                /// </summary>        
                public decimal? Length { get; set; }

                /// <summary>
                /// Width (y)
                /// </summary>        
                public decimal? Width { get; set; }

                /// <summary>
                /// Height (z)
                /// </summary>        
                public decimal? Height { get; set; }

                public LengthUnit Unit { get; set; } = LengthUnit.Centimeters;

                /// <summary>
                /// A dimension counts only when it is set and non-zero, so all three at 0 or null
                /// gives false.
                /// </summary>
                public bool HasValue() => (Length != null && Length != 0) || (Width != null && Width != 0) || (Height != null && Height != 0);

                public override string ToString()
                {
                        // With no non-zero dimension the result is null, not an empty string.
                        if (!HasValue())
                        {
                                return null;
                        }

                        string text = null;

                        // These checks test only for null, so a zero dimension still prints once
                        // another one is non-zero: Length 0 and Width 2 gives "L: 0 x W:2".
                        if (Length != null)
                        {
                                // "0.###" keeps at most three decimals and uses the current
                                // culture's separator: 1.23456 prints as "1.235".
                                text += $"L: {Length.Value.ToString("0.###")} x ";
                        }
                        if (Width != null)
                        {
                                text += $"W:{Width.Value.ToString("0.###")} x ";
                        }
                        if (Height != null)
                        {
                                text += $"H:{Height.Value.ToString("0.###")}";
                        }

                        // Trailing spaces and 'x' characters are trimmed, then the unit
                        // description is appended with no space: Length 10, Width 5.5 and no
                        // Height gives "L: 10 x W:5.5" followed by the description.
                        text = text.TrimEnd(' ', 'x') + Unit.GetDescription();

                        return text;
                }
        }
}
