/*
 * Records one production run at a timestamp, with comments. The consumed items are taken at one
 * inventory location and the produced items come out at another, and both locations are required
 * ids. Each item row points back to the run through ProcessId and carries its own short ItemId.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using ixtaTra.Core.Models;
namespace ixtaTra.Core.Models;

public class ProductionProcess : AccountEntity<long>
{
    public DateTime Timestamp { get; set; }

    public string Comments { get; set; }

    /// <summary>
    /// Location where materials were consumed 
    /// </summary>
    public long ConsumedAtLocationId { get; set; }
    public virtual InventoryLocation ConsumedAtLocation { get; set; }

    /// <summary>
    /// Location where resulting good was produced 
    /// </summary>
    public long ProducedAtLocationId { get; set; }
    public virtual InventoryLocation ProducedAtLocation { get; set; }

    /// <summary>
    /// Both item collections start empty, so a new run can have items added without a null check.
    /// </summary>
    public virtual ICollection<ProductionProcessConsumedItem> ConsumedItems { get; set; } = new List<ProductionProcessConsumedItem>();

    public virtual ICollection<ProductionProcessProducedItem> ProducedItems { get; set; } = new List<ProductionProcessProducedItem>();
}
