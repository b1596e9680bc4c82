/*
 * A section within a site area row, keyed by account, row and section id. It carries a section
 * type, optional JSON data and a Guid.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace ixtaTra.Core.Models {
	/// <summary>
	/// Child of the site header; parent of a series of SiteSectionColumn.
	/// </summary>
	public abstract class SiteSection {
        #region Primary key

        /// <summary>
        /// The application supplies this key part; the database does not generate it.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int AccountId { get; set; }

        /// <summary>
        /// Matches the RowId of the parent SiteAreaRow.
        /// </summary>
        public short RowId { get; set; }

        /// <summary>
        /// Zero by default and often there won't be more than one section
        /// placed in a container.
        /// </summary>
        public short SectionId { get; set; }
        #endregion

        #region Scalar properties

        public SectionType Type { get; set; }
        public string? JsonData { get; set; }
        /// <summary>
        /// Separate from the composite key made of AccountId, RowId and SectionId.
        /// </summary>
        public Guid Guid { get; set; }

        #endregion
    }
}
