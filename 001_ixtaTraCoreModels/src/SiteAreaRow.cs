/*
 * A row of sections within an account, keyed by account and row id. The generic subclass exposes
 * the same sections as a typed collection.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace ixtaTra.Core.Models {
    /// <summary>
    /// We defined this class so that EntityFramework can define the relationship 
    /// between SiteSections and APageBody. SiteSection holds one foreign key to SiteAreaRow. 
    /// </summary>
    public abstract class SiteAreaRow : RowStyle, IAccountEntity {
        #region Primary key

        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int AccountId { get; set; }

        /// <summary>
        /// Together with AccountId, this forms the row's key.
        /// </summary>
        public short RowId { get; set; }

        #endregion

        #region Structural properties

        /// <summary>
        /// Set to null! here; the generic subclass below replaces it with a list in its
        /// constructor.
        /// </summary>
        public IEnumerable<SiteSection> Sections { get; set; } = null!;

        #endregion
    }

    public abstract class SiteAreaRow<TSection> : SiteAreaRow where TSection : SiteSection {
        /// <summary>
        /// Assigns a List&lt;TSection&gt; through the base property, so both views share one
        /// collection.
        /// </summary>
        public SiteAreaRow() : base() {
            Sections = new List<TSection>();
        }

        public virtual new ICollection<TSection> Sections {
            // The base value must be an ICollection<TSection>; anything else set through the base
            // property makes this cast throw InvalidCastException.
            get => (ICollection<TSection>)(base.Sections);
            set => base.Sections = value;
        }
    }
}
