/*
 * Maps one source column to a target property, with an optional format and a hidden flag.
 */
using System.ComponentModel.DataAnnotations;

namespace ixtaTra.Core.Models
{
    public class ImportDataField
    {
        [Required]
        public string Source { get; set; }
        public string Target { get; set; }
        public string Format { get; set; }
        public bool Hidden { get; set; }
    }
}
