/*
 * Models barcodes for products, variants and scale labels, and the movement of stock between
 * inventory locations. A movement records where and when goods left, optionally when they arrived,
 * the vehicle and driver used, and product or variant lines with quantities. StockTotal holds a
 * per-store, per-location summary from old stock through purchases, sales, consumption, production
 * and moves to new stock.
 */
using System;
using System.Collections.Generic;

namespace ixtaTra.Core.Models
{
    /// <summary>
    /// Unlike the other barcode types, a scale barcode has its own Id and an optional variant.
    /// </summary>
    public class ScaleBarcode : AccountEntity<long>
    {
        public string Barcode { get; set; }
        
        public long ProductId { get; set; }

        public virtual Product Product { get; set; }
        
        public long? VariantId { get; set; }

        public virtual ProductWeight Weight { get; set; }
    }

    public class ProductBarcode : IAccountEntity
    {
        public int AccountId { get; set; }

        public long ProductId { get; set; }

        public virtual Product Product { get; set; }

        public string Barcode { get; set; }

        public virtual ProductWeight Weight { get; set; }
    }

    /// <summary>
    /// Carries both ProductId and VariantId, so a variant barcode names its product as well.
    /// </summary>
    public class ProductVariantBarcode : IAccountEntity
    {
        public int AccountId { get; set; }

        public long ProductId { get; set; }

        public long VariantId { get; set; }

        public virtual ProductVariant Variant { get; set; }

        public string Barcode { get; set; }

        public virtual ProductWeight Weight { get; set; }
    }

    public class StockMovement : AccountEntity<long>
    {
        public string Comments { get; set; }
                
        public long? VehicleId { get; set; }

        public virtual Vehicle Vehicle { get; set; }
        
        public long? DriverId { get; set; }

        public virtual Driver Driver { get; set; }

        public long ExportLocationId { get; set; }

        public virtual InventoryLocation ExportLocation { get; set; }

        public DateTime ExportTimestamp { get; set; }

        public long ImportLocationId { get; set; }

        public virtual InventoryLocation ImportLocation { get; set; }

        /// <summary>
        /// Nullable while ExportTimestamp always holds a value, so a movement can be recorded
        /// before any import time is known.
        /// </summary>
        public DateTime? ImportTimestamp { get; set; }

        public virtual ICollection<StockMovementItem> Items { get; set; } = new List<StockMovementItem>();
    }
    
    public class StockMovementItem : IAccountEntity
    {
        public int AccountId { get; set; }

        public long MovementId { get; set; }

        public virtual StockMovement Movement { get; set; }

        /// <summary>
        /// Stored as a short, so it cannot exceed 32767.
        /// </summary>
        public short ItemId { get; set; }
        
        public long ProductId { get; set; }

        public virtual Product Product { get; set; }
        
        public long? VariantId { get; set; }

        public virtual ProductVariant Variant { get; set; }
        
        public string Description { get; set; }

        /// <summary>
        /// Decimal, so fractional quantities are allowed.
        /// </summary>
        public decimal Quantity { get; set; }
    }

    /// <summary>
    /// No arithmetic links these fields here; OldStock and NewStock are stored values, not computed
    /// from the quantities.
    /// </summary>
    public class StockTotal
    {
        public long StoreId { get; set; }

        public long InventoryLocationId { get; set; }

        public long ProductId { get; set; }

        public long? VariantId { get; set; }

        public decimal OldStock { get; set; }

        public decimal QuantityPurchased { get; set; }

        public decimal QuantitySold { get; set; }

        public decimal QuantityConsumed { get; set; }

        public decimal QuantityProduced { get; set; }

        public decimal QuantityMoved { get; set; }

        public decimal NewStock { get; set; }
    }
}
