/*
 * Exercises the model helpers one area per Fact: order status flags, invoice numbering, carts and
 * bookings, weights, totals, variant ids, payment names and settings, addresses, names, culture
 * context, passwords, translations, trees, site, report and import helpers, and stored files. Each
 * test builds objects in memory and asserts the exact value a helper returns, so the literals here
 * pin behaviour a change must keep. OrderView and StoredFile are the concrete types the tests
 * need. SetPrivate, imported from TradeTests, fills members that initializers can't set. Tests
 * that change CultureInfo.CurrentCulture restore it in a finally block so other tests see the
 * culture they started with.
 */
using System.Globalization;
using System.IO;
using ixtaTra.Core.Models;
using Xunit;
using static Tests.Models.TradeTests;

namespace Tests.Models;

/// <summary>
/// Plain settable implementation so GetStatus can be fed any mix of amounts and dates.
/// </summary>
public class OrderView : IOrderView
{
    public decimal TotalPrice { get; set; }
    public decimal TotalFees { get; set; }
    public decimal TotalPaid { get; set; }
    public DateTime? DispatchedOn { get; set; }
    public DateTime? DeliveredOn { get; set; }
    public DateTime? CancelledOn { get; set; }
}

/// <summary>
/// Exposes both DbFile constructors so M32 can check that bytes and a stream of the same bytes give
/// the same Id.
/// </summary>
public class StoredFile : DbFile
{
    public StoredFile(byte[] data, string type) : base(data, type) { }
    public StoredFile(Stream stream, string type) : base(stream, type) { }
}

public class ModelTests
{
    [Fact]
    public void M10_OrderStatusFlags()
    {
        // Price 10 plus fees 2 makes 12 due, so 11 paid is short and the status stays Created.
        Assert.Equal(SalesOrderStatus.Created, new OrderView { TotalPrice = 10m, TotalFees = 2m, TotalPaid = 11m }.GetStatus());
        // Paying exactly 12 adds Paid, and a dispatch date adds Dispatched; the expected value is
        // exactly these two flags.
        Assert.Equal(SalesOrderStatus.Paid | SalesOrderStatus.Dispatched,
            new OrderView { TotalPrice = 10m, TotalFees = 2m, TotalPaid = 12m, DispatchedOn = DateTime.UtcNow }.GetStatus());
        // Dispatched is expected to be absent even though DispatchedOn is set, because delivery
        // takes its place; Cancelled is kept alongside it.
        Assert.Equal(SalesOrderStatus.Delivered | SalesOrderStatus.Cancelled,
            new OrderView { TotalPrice = 10m, CancelledOn = DateTime.UtcNow, DispatchedOn = DateTime.UtcNow, DeliveredOn = DateTime.UtcNow }.GetStatus());
    }

    /// <summary>
    /// The Country's language is "el", so an invoice in "el" gets NativeName and any other language
    /// gets InternationalName.
    /// </summary>
    private static CountryInvoiceType InvoiceType()
    {
        var type = new CountryInvoiceType();
        SetPrivate(type, nameof(CountryInvoiceType.Prefix), "INV");
        SetPrivate(type, nameof(CountryInvoiceType.NativeName), "Τιμολόγιο");
        SetPrivate(type, nameof(CountryInvoiceType.InternationalName), "Invoice");
        var country = new Country();
        SetPrivate(country, nameof(Country.LanguageCode), "el");
        SetPrivate(type, nameof(CountryInvoiceType.Country), country);
        return type;
    }

    [Fact]
    public void M11_InvoiceNumbersAndNames()
    {
        var invoice = new SalesInvoice { SeriesCode = "A", SerialNumber = 42, InvoiceType = InvoiceType(), LanguageCode = "el" };
        // The serial number is padded to ten digits and joined to the series with a hyphen: 42
        // becomes "A-0000000042".
        Assert.Equal("A-0000000042", invoice.GetDocumentNumber());
        Assert.Equal("INV-A-0000000042", invoice.GetFullNumber());
        Assert.Equal("Τιμολόγιο", invoice.GetInvoiceTypeName());
        invoice.LanguageCode = "en";
        // A whitespace series is dropped entirely, so the number has no leading " -".
        invoice.SeriesCode = " ";
        Assert.Equal("Invoice", invoice.GetInvoiceTypeName());
        Assert.Equal("0000000042", invoice.GetDocumentNumber());
        // A purchase invoice uses its DocumentNumber as given, with no padding, behind the type's
        // prefix.
        Assert.Equal("INV-77", new PurchaseInvoice { InvoiceType = InvoiceType(), DocumentNumber = "77" }.GetFullNumber());
    }

    private static CartItem Item(long productId, ProductType type) =>
        new CartItem { ProductId = productId, Product = new Product { Type = type } };

    [Fact]
    public void M12_InspectACart()
    {
        var cart = new Cart { Items = { Item(1, ProductType.Service), Item(2, ProductType.VehicleBooking) } };
        // Service and vehicle booking lines need no shipping; adding a Merchandise line below
        // makes HasShipping true.
        Assert.False(cart.HasShipping);
        Assert.True(cart.Items.HasBooking());
        Assert.Equal(BookingType.VehicleBooking, cart.Items.GetBookingType());
        cart.Items.Add(Item(3, ProductType.TransferBooking));
        cart.Items.Add(Item(4, ProductType.Merchandise));
        Assert.True(cart.HasShipping);
        Assert.Equal(BookingType.VehicleBooking | BookingType.TransferBooking, cart.Items.GetBookingType());
        // A null sequence yields None instead of throwing.
        Assert.Equal(BookingType.None, ((IEnumerable<ICartItem>)null).GetBookingType());
        // A cart holding only a transfer booking is not counted by HasBooking, though
        // GetBookingType still reports TransferBooking for it.
        Assert.False(new[] { Item(5, ProductType.TransferBooking) }.HasBooking());

        // Same product ids and types as cart, so the hash keys match; changing one line's
        // VariantId must change the key.
        var same = new Cart { Items = { Item(1, ProductType.Service), Item(2, ProductType.VehicleBooking), Item(3, ProductType.Merchandise), Item(4, ProductType.Merchandise) } };
        Assert.Equal(cart.GetHashKey(), same.GetHashKey());
        same.Items.First().VariantId = 8;
        Assert.NotEqual(cart.GetHashKey(), same.GetHashKey());

        // Only booking types contribute flags; Service adds nothing and a null set gives None.
        Assert.Equal(BookingType.PropertyBooking | BookingType.TransferBooking,
            new HashSet<ProductType> { ProductType.PropertyBooking, ProductType.TransferBooking, ProductType.Service }.GetBookingType());
        Assert.Equal(BookingType.None, ((HashSet<ProductType>)null).GetBookingType());
        Assert.Equal(BookingType.PropertyBooking, ProductType.PropertyBooking.GetBookingType());
        // BookingAddon is neither a booking type nor IsBooking, yet IsBookingOrAddon accepts it; a
        // null nullable type is rejected.
        Assert.Equal(BookingType.None, ProductType.BookingAddon.GetBookingType());
        Assert.True(ProductType.VehicleBooking.IsBooking());
        Assert.False(ProductType.BookingAddon.IsBooking());
        Assert.True(((ProductType?)ProductType.BookingAddon).IsBookingOrAddon());
        Assert.False(((ProductType?)null).IsBookingOrAddon());
        // Barcodes starts as a usable collection, so adding to a new Product must not throw.
        new Product().Barcodes.Add(new ProductBarcode());
    }

    [Fact]
    public void M13_WeightsAndDimensions()
    {
        var weight = new ProductWeight { Value = 1.5m, Unit = WeightUnit.Kilograms };
        Assert.True(weight.HasValue());
        Assert.False(new ProductWeight().HasValue());
        Assert.Equal("1.5 kg", weight.ToString());
        Assert.Null(new ProductWeight().ToString());
        // Arithmetic scales Value and keeps the unit: 1.5 × 3 = 4.5 and 1.5 ÷ 3 = 0.5; a null
        // Value stays null and dividing by zero throws.
        Assert.Equal(4.5m, (weight * 3m).Value);
        Assert.Equal(0.5m, (weight / 3m).Value);
        Assert.Null((new ProductWeight() * 2m).Value);
        Assert.Throws<DivideByZeroException>(() => weight / 0m);
        // The absolute value is independent of the unit, so converting it back with Grams gives
        // 1500 g; a null weight counts as 0.
        Assert.Equal(1_500_000_000_000m, weight.GetAbsoluteValue());
        Assert.Equal(0m, ((ProductWeight)null).GetAbsoluteValue());
        var grams = WeightUnit.Grams.GetProductWeight(weight.GetAbsoluteValue());
        Assert.Equal((1500m, WeightUnit.Grams), (grams.Value, grams.Unit));

        var box = new ProductDimensions { Length = 10m, Width = 20.5m, Height = 30m };
        Assert.True(box.HasValue());
        // The spacing in this format is pinned exactly as written; a zero length makes the box
        // count as having no value.
        Assert.Equal("L: 10 x W:20.5 x H:30cm", box.ToString());
        Assert.False(new ProductDimensions { Length = 0m }.HasValue());
        Assert.Null(new ProductDimensions().ToString());
    }

    [Fact]
    public void M14_AggregateNumbersByATotalMethod()
    {
        // Count and CountDistinct skip the zero (3 and 2), while Min (0) and Average (10 ÷ 4 =
        // 2.5) include it; an empty input gives 0 for Max.
        var values = new[] { 2m, 0m, 4m, 4m };
        Assert.Equal(10m, values.GetTotal(TotalMethod.Sum));
        Assert.Equal(3m, values.GetTotal(TotalMethod.Count));
        Assert.Equal(2m, values.GetTotal(TotalMethod.CountDistinct));
        Assert.Equal(0m, values.GetTotal(TotalMethod.Min));
        Assert.Equal(4m, values.GetTotal(TotalMethod.Max));
        Assert.Equal(2.5m, values.GetTotal(TotalMethod.Average));
        Assert.Equal(0m, new decimal[0].GetTotal(TotalMethod.Max));
    }

    [Fact]
    public void M15_DeriveAVariantIdFromAttributeValues()
    {
        var a = new[] { new ProductVariantAttribute { AttributeId = 1, Value = "Red" }, new ProductVariantAttribute { AttributeId = 2, Value = "XL" } };
        var b = new[] { new ProductVariantAttribute { AttributeId = 2, Value = "XL" }, new ProductVariantAttribute { AttributeId = 1, Value = "Red" }, new ProductVariantAttribute { AttributeId = 3, Value = " " } };
        Assert.NotNull(a.GetVariantId());
        // The id ignores attribute order and whitespace values, so b matches a; dropping a real
        // attribute changes it, and only empty values or null input give null.
        Assert.Equal(a.GetVariantId(), b.GetVariantId());
        Assert.NotEqual(a.GetVariantId(), a.Take(1).GetVariantId());
        Assert.Null(new[] { new ProductVariantAttribute { AttributeId = 1, Value = "" } }.GetVariantId());
        Assert.Null(((IEnumerable<IProductAttribute>)null).GetVariantId());
    }

    [Fact]
    public void M16_DisplayNamesOfPaymentMeans()
    {
        var store = new Store { Name = "Centre" };
        // GetName joins the store name and the means' own label with " - ", or returns the label
        // alone when there is no store.
        Assert.Equal("Centre - Front desk", new Cashier { Store = store, Position = "Front desk" }.GetName());
        Assert.Equal("Front desk", new Cashier { Position = "Front desk" }.GetName());
        Assert.Equal("Alpha - GR16", new BankAccount { BankName = "Alpha", IBAN = "GR16" }.GetName());
        Assert.Equal("Alpha - Visa", new CreditCard { BankName = "Alpha", Description = "Visa" }.GetName());
        Assert.Equal("Centre - POS 1", new PaymentTerminal { Store = store, Name = "POS 1" }.GetName());
        // Calling through the base type still yields the terminal's own name.
        PaymentMethodEntity terminal = new PaymentTerminal { Name = "POS 2" };
        Assert.Equal("POS 2", terminal.GetName());
    }

    [Fact]
    public void M17_PaymentProviderSettingsWithAChangeHash()
    {
        // The dictionary interface is used on purpose, so Add, the indexer, Count, Remove and
        // ContainsKey are all checked on the settings class.
        IDictionary<string, string> settings = new PaymentProviderSettings();
        settings.Add("ApiKey", "a");
        settings["Mode"] = "test";
        Assert.Equal(2, settings.Count);
        var hash = ((PaymentProviderSettings)settings).GetMd5Hash();
        // The hash depends only on the key-value pairs, so the same pairs built through the
        // constructor give the same hash, and changing Mode changes it.
        Assert.Equal(hash, new PaymentProviderSettings(new Dictionary<string, string> { { "ApiKey", "a" }, { "Mode", "test" } }).GetMd5Hash());
        settings["Mode"] = "live";
        Assert.NotEqual(hash, ((PaymentProviderSettings)settings).GetMd5Hash());
        Assert.True(settings.Remove("Mode"));
        Assert.False(settings.ContainsKey("Mode"));
    }

    [Fact]
    public void M18_StepThroughAPaymentProcessesPages()
    {
        var process = new PaymentProcess();
        // Pages are added out of order (3, 1, 2) and each refers to its process, so Next must
        // follow PageId order, not insertion, and return null after the last.
        foreach (short id in new short[] { 3, 1, 2 })
            process.Pages.Add(new PaymentPage { PageId = id, Process = process });
        var first = process.Pages.Single(p => p.PageId == 1);
        Assert.Equal(2, first.Next().PageId);
        Assert.Equal(3, first.Next().Next().PageId);
        Assert.Null(first.Next().Next().Next());
    }

    [Fact]
    public void M22_Addresses()
    {
        var address = new Contact { Street = "Main 1", PostalCode = "10431", City = "Athens", CountryCode = "GR",
            Region = new Region { Name = "Attica" }, Country = new Country { Name = "Greece" } };
        // Present parts are joined with ", " in the order street, postal code, city, region,
        // country; a whitespace District is skipped.
        Assert.Equal("Main 1, 10431, Athens, Attica, Greece", address.GetAddressDescription());
        Assert.Equal("Main 1, Athens, Greece", new AddressView { Street = "Main 1", City = "Athens", District = " ", CountryName = "Greece" }.GetAddressDescription());

        var spaced = new Contact { Street = " Main 1 ", PostalCode = "10431 ", City = " Athens", CountryCode = "GR" };
        // The hash trims surrounding spaces, so the spaced copy matches until the city really
        // changes.
        Assert.Equal(address.GetAddressHash(), spaced.GetAddressHash());
        spaced.City = "Patras";
        Assert.NotEqual(address.GetAddressHash(), spaced.GetAddressHash());

        var source = new CustomerShippingAddress { FirstName = "Ann", FloorNumber = 2, City = "Athens", CountryCode = "GR" };
        var target = new ShippingAddressView { LastName = "Old" };
        // SetAddress copies every field, so the target's LastName is overwritten with the source's
        // null; a null source clears City.
        target.SetAddress(source);
        Assert.Equal(("Athens", "GR", "Ann", null, (short?)2), (target.City, target.CountryCode, target.FirstName, target.LastName, target.FloorNumber));
        var plain = new InvoiceShippingInfo { City = "X" };
        plain.SetAddress(null);
        Assert.Null(plain.City);

        var location = address.GetCountryPostalCode();
        Assert.Equal(("GR", "10431"), (location.CountryCode, location.PostalCode));
        // No country means no result; a missing postal code comes back as an empty string, not
        // null.
        Assert.Null(new Contact().GetCountryPostalCode());
        Assert.Null(((IAddress)null).GetCountryPostalCode());
        Assert.Equal("", new Contact { CountryCode = "GR" }.GetCountryPostalCode().PostalCode);
    }

    [Fact]
    public void M23_PersonDisplayName()
    {
        var name = new BillingSettings { FirstName = "John", MiddleName = "Michael", LastName = "Smith" };
        // The middle name is shortened to its initial with a dot, and LastNameFirst swaps only the
        // first and last names; without a middle name no extra space is left.
        Assert.Equal("John M. Smith", name.GetPersonName(NameOrder.FirstNameFirst));
        Assert.Equal("Smith M. John", name.GetPersonName(NameOrder.LastNameFirst));
        name.MiddleName = null;
        Assert.Equal("John Smith", name.GetPersonName(NameOrder.FirstNameFirst));
    }

    [Fact]
    public void M24_RequestCultureAndSiteContext()
    {
        var context = new ApplicationContext
        {
            DisplayLanguageCode = "en-US",
            DateFormat = "dd/MM/yyyy",
            BaseCurrency = new CurrencyInfo { Id = "EUR", Symbol = "€", Decimals = 2 },
            ValidPathLanguageCode = "el"
        };
        // The culture is built from DisplayLanguageCode with DateFormat as its short date pattern;
        // pattern 2 puts a space between symbol and number.
        Assert.Equal("dd/MM/yyyy", context.Culture.DateTimeFormat.ShortDatePattern);
        Assert.Equal(2, context.Culture.NumberFormat.CurrencyPositivePattern);
        // Culture is expected to return one instance each time it is read.
        Assert.Same(context.Culture, context.Culture);
        // The prefix comes from ValidPathLanguageCode and becomes null once BindingLanguageCode is
        // set to the same language.
        Assert.Equal("/el", context.PathPrefix);
        Assert.False(context.HasDifferentCurrency);
        context.UserCurrency = new CurrencyInfo { Id = "JPY", Symbol = "¥", Decimals = 0 };
        Assert.True(context.HasDifferentCurrency);
        context.BindingLanguageCode = "el";
        Assert.Null(context.PathPrefix);

        // ApplyCulture changes the thread's current cultures, so both are saved here and restored
        // in finally.
        var previous = (CultureInfo.CurrentCulture, CultureInfo.CurrentUICulture);
        try
        {
            context.ApplyCulture();
            Assert.Same(context.Culture, CultureInfo.CurrentCulture);
            // The user currency is applied: with zero decimals, 1234.5 rounds to 1,235, shown as
            // "¥ 1,235" through pattern 2.
            Assert.Equal("¥ 1,235", 1234.5m.ToString("C"));
        }
        finally
        {
            (CultureInfo.CurrentCulture, CultureInfo.CurrentUICulture) = previous;
        }

        var culture = new ApplicationContext { DisplayLanguageCode = "en-US" }.GetCultureInfo();
        Assert.Throws<ArgumentNullException>(() => culture.ApplyCurrency(null));
        Assert.Throws<ArgumentNullException>(() => ((CultureInfo)null).ApplyCurrency(new CurrencyInfo()));
    }

    [Fact]
    public void M25_UsersAndPasswordRules()
    {
        // A key is valid only when it is set and its expiry is still ahead; a missing key fails
        // even with a future expiry.
        Assert.True(new User { ActivationKey = Guid.NewGuid(), ActivationKeyExpiresOn = DateTime.UtcNow.AddHours(1) }.HasValidActivationKey());
        Assert.False(new User { ActivationKey = Guid.NewGuid(), ActivationKeyExpiresOn = DateTime.UtcNow.AddHours(-1) }.HasValidActivationKey());
        Assert.False(new User { ActivationKeyExpiresOn = DateTime.UtcNow.AddHours(1) }.HasValidActivationKey());

        var today = DateTime.UtcNow.Date;
        // Ranges are built from the UTC date and end exclusively: Today runs to tomorrow,
        // Last7Days ends at today and Next30Days starts tomorrow; an unknown value throws
        // NotSupportedException.
        Assert.Equal((today, today.AddDays(1)), DashboardPeriod.Today.GetDateRange());
        Assert.Equal((today.AddDays(-7), today), DashboardPeriod.Last7Days.GetDateRange());
        Assert.Equal((today.AddDays(1), today.AddDays(31)), DashboardPeriod.Next30Days.GetDateRange());
        Assert.Throws<NotSupportedException>(() => ((DashboardPeriod)99).GetDateRange());

        var policy = new PasswordPolicy();
        // Under the default policy eight characters pass and seven fail, and dropping any of lower
        // case, upper case, digit or symbol fails.
        Assert.True(policy.IsValidPassword("Abcdef1!"));
        Assert.False(policy.IsValidPassword("Abcde1!"));
        Assert.False(policy.IsValidPassword("Abcdefg1"));
        Assert.False(policy.IsValidPassword("abcdef1!"));
        Assert.False(policy.IsValidPassword("ABCDEF1!"));
        Assert.False(policy.IsValidPassword("Abcdefg!"));
        Assert.False(policy.IsValidPassword(" "));
        var relaxed = new PasswordPolicy { IncludesSymbols = false, MinimumLength = 4, UseDefault = false };
        Assert.True(relaxed.IsValidPassword("Abc1"));
        // MapTo copies the relaxed rules, UseDefault included, and MapFrom of a new policy brings
        // the stricter defaults back.
        relaxed.MapTo(policy);
        Assert.True(policy.IsValidPassword("Abc1"));
        Assert.False(policy.UseDefault);
        policy.MapFrom(new PasswordPolicy());
        Assert.False(policy.IsValidPassword("Abc1"));
    }

    private class TitleForm : TranslationForm
    {
        public string Title { get; set; }
        /// <summary>
        /// Unlike the example app's form, this one uses the string HasValue extension; M26 relies
        /// on "" counting as no value.
        /// </summary>
        public override bool HasValue() => Title.HasValue();
    }

    [Fact]
    public void M26_Translations()
    {
        var languages = new[] { new InputLanguage { Id = "el", Priority = 2 }, new InputLanguage { Id = "en", Priority = 1 } };
        var existing = new List<ProductTranslation> { new ProductTranslation { LanguageCode = "el", Title = "Τίτλος" } };

        // One entry per input language, ordered by Priority (en = 1 before el = 2); el reuses the
        // existing instance and en is a new blank one.
        var list = existing.ToList(languages);
        Assert.Equal(new[] { "en", "el" }, list.Select(t => t.LanguageCode));
        Assert.Same(existing[0], list[1]);
        Assert.Null(list[0].Title);

        // The factory sets only Title, yet each form comes back with its LanguageCode set.
        var forms = existing.ToList<ProductTranslation, TitleForm>(languages, t => new TitleForm { Title = t.Title });
        Assert.Equal(new[] { ("en", (string)null), ("el", "Τίτλος") }, forms.Select(f => (f.LanguageCode, f.Title)));
        // A translation with no language code still gives exactly one form per input language.
        Assert.Equal(2, new[] { new ProductTranslation() }.ToList<ProductTranslation, TitleForm>(languages, t => new TitleForm()).Count);

        forms[0].Title = "Title";
        forms[1].Title = "";
        // Merge adds en, whose form has a title, through the callback and removes el, whose form
        // title is empty.
        existing.Merge(forms, (e, f) => e.Title = f.Title);
        Assert.Equal(new[] { ("en", "Title") }, existing.Select(t => (t.LanguageCode, t.Title)));

        var translations = new List<FeeTranslation>();
        // A whitespace value adds nothing and returns null; a real value creates the entry and
        // returns it.
        Assert.Null(translations.SetValue(t => t.Title, "el", " "));
        Assert.Empty(translations);
        var added = translations.SetValue(t => t.Title, "el", "Μεταφορικά");
        Assert.Equal(("el", "Μεταφορικά"), (Assert.Single(translations).LanguageCode, added.Title));
        // A null value falls back to the given default function's result.
        translations.SetValue(t => t.Title, "el", null, t => "default");
        Assert.Equal("default", translations[0].Title);
    }

    [Fact]
    public void M27_TreeNavigation()
    {
        var root = new ProductsCategory { Name = "Root" };
        var child = new ProductsCategory { Name = "Child", Parent = root };
        var leaf = new ProductsCategory { Name = "Leaf", Parent = child };
        root.Subcategories.Add(child);
        child.Subcategories.Add(leaf);
        // GetPath walks Parent up and lists the names from the root down.
        Assert.Equal(new[] { "Root", "Child", "Leaf" }, leaf.GetPath(c => c.Name));
        Assert.Equal(new[] { "Root" }, root.GetPath(c => c.Name));
        // Descendants come back in order, child before leaf, without the node itself.
        Assert.Equal(new[] { child, leaf }, root.GetAllChildren());
        Assert.Empty(leaf.GetAllChildren());
    }

    [Fact]
    public void M28_SiteHelpers()
    {
        // The special page type depends on Id relative to SiteId: offset 2 maps to PrivacyPolicy,
        // while offset 3, Ids below SiteId and Ids far above it give null.
        Assert.Equal(SpecialPageType.PrivacyPolicy, new SitePage { SiteId = 1000, Id = 1002 }.GetSpecialPageType());
        Assert.Null(new SitePage { SiteId = 1000, Id = 1003 }.GetSpecialPageType());
        Assert.Null(new SitePage { SiteId = 1000, Id = 900 }.GetSpecialPageType());
        Assert.Null(new SitePage { SiteId = 1000, Id = 2000 }.GetSpecialPageType());

        var checkout = new CheckoutSettings { DownpaymentForPaymentOnDelivery = 30m, DownpaymentForPaymentAtTheProperty = 50m };
        // Only delivery and at-the-property payment have a down payment; every other method,
        // including an undefined value, gives 0.
        Assert.Equal(30m, checkout.GetDownPaymentFor(CheckoutMethod.PaymentOnDelivery));
        Assert.Equal(50m, checkout.GetDownPaymentFor(CheckoutMethod.PaymentAtTheProperty));
        Assert.Equal(0m, checkout.GetDownPaymentFor(CheckoutMethod.PaymentUponPickup));
        Assert.Equal(0m, checkout.GetDownPaymentFor((CheckoutMethod)255));

        var domains = new[] { new Domain { DomainName = "old.example", RedirectToDomainId = 2 }, new Domain { DomainName = "shop.example" } };
        // The preferred domain is the one with no redirect; if every domain redirects there is
        // none.
        Assert.Equal("shop.example", domains.GetPreferredDomainName());
        Assert.Null(domains.Take(1).GetPreferredDomainName());

        var row = new SitePageRow();
        row.Sections.Add(new SitePageSection { PageId = 5 });
        // The derived row's Sections must be the same collection seen through the base type; the
        // same holds for Report's Filters.
        Assert.Single(((SiteAreaRow)row).Sections);
        var report = new Report();
        report.Filters.Add(new ReportFilter { Property = "Total" });
        Assert.Equal("Total", Assert.Single(((ChartRequest)report).Filters).Property);
    }

    [Fact]
    public void M29_DisplayHelpers()
    {
        var previous = CultureInfo.CurrentCulture;
        // Invariant culture fixes the output as MM/dd/yyyy; time is kept only when the input has
        // one, and text that doesn't parse is returned as is.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        try
        {
            Assert.Equal("05/01/2024 10:30", FieldType.Date.GetFormattedValue("2024-05-01 10:30", null));
            Assert.Equal("05/01/2024", FieldType.Date.GetFormattedValue("2024-05-01", null));
            Assert.Equal("soon", FieldType.Date.GetFormattedValue("soon", null));
        }
        finally
        {
            CultureInfo.CurrentCulture = previous;
        }
        // A DropDown shows its display text whenever it is not null, even when empty; an unknown
        // field type always shows the raw value.
        Assert.Equal("Large", FieldType.DropDown.GetFormattedValue("L", "Large"));
        Assert.Equal("L", FieldType.DropDown.GetFormattedValue("L", null));
        Assert.Equal("", FieldType.DropDown.GetFormattedValue("L", ""));
        Assert.Equal("L", ((FieldType)0).GetFormattedValue("L", "Large"));

        Assert.True(new ContactPhoneView { Type = PhoneType.Fax }.IsFax());
        Assert.False(new ContactPhoneView().IsFax());
        // The native name is added in parentheses only when it differs from Name.
        Assert.Equal("Greek (Ελληνικά)", new InputLanguageView { Name = "Greek", NativeName = "Ελληνικά" }.GetFullName());
        Assert.Equal("English", new InputLanguageView { Name = "English", NativeName = "English" }.GetFullName());
        Assert.Equal(("", "p-0"), (BootstrapPadding.Default.GetDescription(), BootstrapPadding.Zero.GetDescription()));
    }

    [Fact]
    public void M30_ReportChartData()
    {
        var data = new[]
        {
            new ReportDataItem<string> { Group = "A", DateKey = 2024 * 12 + 1, Value = 5m },
            new ReportDataItem<string> { Group = "B", DateKey = 2024 * 12 + 3, Value = 9m },
            new ReportDataItem<string> { Group = null, DateKey = 2024 * 12 + 2, Value = 1m }
        };
        // Labels are formatted while the ReportData is built, so only construction runs under the
        // invariant culture.
        var previous = CultureInfo.CurrentCulture;
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        ReportData report;
        try { report = new ReportData(data, TimeGroup.Month); }
        finally { CultureInfo.CurrentCulture = previous; }
        Assert.Equal(new[] { "Jan 2024", "Feb 2024", "Mar 2024" }, report.Labels);
        // Groups are expected in order B (9), A (5), then the null group as "", and each series
        // holds one value per label with 0 where a group has no data.
        Assert.Equal(new[] { "B", "A", "" }, report.Groups.Keys);
        Assert.Equal(new[] { 0m, 0m, 9m }, report.Groups["B"]);
        Assert.Equal(new[] { 5m, 0m, 0m }, report.Groups["A"]);

        var quarters = new ReportData(new[] { new ReportDataItem<int> { Group = 1, DateKey = 2024 * 4 + 2, Value = 1m } }, TimeGroup.Quarter);
        Assert.Equal(new[] { "2024-Q2" }, quarters.Labels);
        // Without a time group there is one empty label, and no data means no labels.
        Assert.Equal(new[] { "" }, new ReportData(data, null).Labels);
        Assert.Empty(new ReportData(new ReportDataItem<string>[0], TimeGroup.Year).Labels);

        // A DataSource is required; Count needs no TotalProperty, but Sum does.
        Assert.True(new ChartRequest { DataSource = "Sales", TotalMethod = TotalMethod.Count }.IsValid());
        Assert.False(new ChartRequest { DataSource = "Sales", TotalMethod = TotalMethod.Sum }.IsValid());
        Assert.True(new ChartRequest { DataSource = "Sales", TotalMethod = TotalMethod.Sum, TotalProperty = "Total" }.IsValid());
        Assert.False(new ChartRequest { TotalMethod = TotalMethod.Count }.IsValid());
    }

    [Fact]
    public void M31_ImportBookkeeping()
    {
        // The JSON strings are read into the Values and Errors dictionaries; a null warnings
        // string gives an empty collection.
        var entry = new ImportDataEntry(4, "{\"Price\":\"1.5\"}", "{\"Price\":\"Too low\"}", null);
        Assert.Equal(4, entry.EntryId);
        Assert.Equal("1.5", entry.Values["Price"]);
        Assert.Equal("Too low", entry.Errors["Price"]);
        Assert.Empty(entry.Warnings);

        // CultureCode is read from the source setting named "Culture"; TargetModelType resolves
        // TargetModel's type name and is null while it is unset.
        var file = new ImportOperationFile { SourceSettings = { new ImportOperationSourceSetting { Name = "Culture", Value = "el-GR" } } };
        Assert.Equal("el-GR", file.CultureCode);
        Assert.Null(file.TargetModelType);
        file.TargetModel = typeof(Product).AssemblyQualifiedName;
        Assert.Equal(typeof(Product), file.TargetModelType);
        Assert.Null(new ImportOperationFile().CultureCode);
    }

    [Fact]
    public void M32_StoredFiles()
    {
        var data = new byte[] { 1, 2, 3 };
        // The Id is derived from the file content and the Name from Id plus the lower-cased
        // extension; the content type follows the extension, and an unknown one falls back to
        // application/octet-stream.
        var file = new StoredFile(data, ".PNG");
        Assert.Equal(new Guid("73df8952-f57d-2673-fcdd-22597afb1fac"), file.Id);
        Assert.Equal("73df8952-f57d-2673-fcdd-22597afb1fac.png", file.Name);
        Assert.Equal(("png", 3L, "image/png"), (file.Type, file.Size, file.ContentType));
        var other = new StoredFile(new MemoryStream(data), "bin");
        Assert.Equal(file.Id, other.Id);
        Assert.Equal("application/octet-stream", other.ContentType);
        Assert.Equal("image/jpeg", new StoredFile(data, "JPG").ContentType);

        var id = Guid.NewGuid();
        Assert.Equal(id + ".webp", new ImageView { Id = id, Format = "webp" }.Name);
    }

    [Fact]
    public void M33_SmallHelpers()
    {
        var products = new[] { new Product { Id = 4 }, new Product { Id = 9 } };
        Assert.True(products.ContainsKey(9L));
        Assert.False(products.ContainsKey(5L));
        Assert.False(new VatNumberCheck().HasExpired());
        // A check expires once the latest of its creation and update is more than 30 days old; a
        // recent update keeps an old check valid.
        Assert.True(new VatNumberCheck { CreatedOn = DateTime.UtcNow.AddDays(-31) }.HasExpired());
        Assert.False(new VatNumberCheck { CreatedOn = DateTime.UtcNow.AddDays(-90), UpdatedOn = DateTime.UtcNow.AddDays(-1) }.HasExpired());
        // IntKey is the parsed number, or null when the key is not numeric.
        Assert.Equal(("12", (int?)12), (new PluginKey("12").StrKey, new PluginKey("12").IntKey));
        Assert.Null(new PluginKey("abc").IntKey);
    }
}
