// Uses the library as an application would: prices a sale line, totals the document, describes a
// delivery address, works out a subscription's next billing date and merges submitted translations.
using ixtaTra.Core.Models;

var line = new SaleItem { Description = "Coffee beans 1 kg", Quantity = 3m, CurrencyDecimals = 2 };
// Current and original prices are given with VAT included, and the net, VAT and discount totals
// printed below all come from this one call; the errors are only counted here.
line.SetPrice(currentPrice: 12.40m, originalPrice: 15.50m, productVatRate: 0.24m, currentVatRate: 0.24m, vatIncluded: true);
Console.WriteLine($"{line.Description}: {line.Quantity} x {line.UnitGrossPrice} = {line.TotalGrossPrice} " +
                  $"(net {line.TotalNetPrice}, VAT {line.TotalVatAmount}, discount {line.TotalDiscount}, errors {line.GetErrors().Count()})");

// The shipping charge sits next to the line, so the order total and the VAT totals include it.
var order = new Order { CurrencyCode = "EUR", Lines = { line }, Charges = { new TradeFeeView { Description = "Shipping", NetAmount = 4m, VatRate = 0.24m, VatAmount = 0.96m, GrossAmount = 4.96m } } };
// Keys are VAT rates, so P0 prints 0.24 as a whole percentage.
Console.WriteLine($"Order total: {order.GetTotalGrossPrice()} {order.CurrencyCode}, VAT by rate: " +
                  string.Join(", ", order.GetVatRateTotals().Select(e => $"{e.Key:P0} {e.Value}")));

var address = new AddressView { Street = "Ermou 10", PostalCode = "10563", City = "Athens", RegionName = "Attica", CountryName = "Greece" };
Console.WriteLine($"Deliver to: {address.GetAddressDescription()}");

var cycle = new BillingCycle(1, TimeInterval.Months);
// A start on a 31st shows how adding one month handles a shorter next month.
var start = new DateTime(2024, 1, 31);
Console.WriteLine($"Billed every {cycle.Value} {cycle.GetUnitName()}: {start:yyyy-MM-dd} -> {start.Add(cycle):yyyy-MM-dd}");

var translations = new List<ProductTranslation> { new ProductTranslation { LanguageCode = "el", Title = "Καφές" } };
var forms = new[] { new TitleForm { LanguageCode = "el", Title = "Καφές σε κόκκους" }, new TitleForm { LanguageCode = "en", Title = "Coffee beans" } };
// The existing el entry is updated by the callback, and the en form, which has no existing entry
// but has a title, is added.
translations.Merge(forms, (translation, form) => translation.Title = form.Title);
Console.WriteLine("Translations: " + string.Join(", ", translations.Select(t => $"{t.LanguageCode}={t.Title}")));

/// <summary>
/// Exposes its lines and charges through the ITrade views that the totals read.
/// </summary>
class Order : ITrade
{
    public string CurrencyCode { get; set; }
    public List<SaleItem> Lines { get; } = new List<SaleItem>();
    public List<TradeFeeView> Charges { get; } = new List<TradeFeeView>();
    public IEnumerable<ITradeItem> Items => Lines;
    public IEnumerable<ITradeFee> Fees => Charges;
}

class TitleForm : TranslationForm
{
    public string Title { get; set; }
    /// <summary>
    /// Merge uses this to decide whether a language keeps an entry; a blank title counts as no
    /// value.
    /// </summary>
    public override bool HasValue() => !string.IsNullOrWhiteSpace(Title);
}
