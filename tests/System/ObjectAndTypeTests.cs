/*
 * Tests reflection helpers: reading and writing values by path text or lambda, flattening objects
 * into key–value pairs, inspecting types and assemblies, and reading enum flags and descriptions.
 * Place and Person are the models this file and the expression tests share. Sample builds a Person
 * with an address and two list items, and each test takes a fresh one.
 */
using System.ComponentModel;
using System.Data;
using System.Reflection;
using ixtaTra.Core.Models;
using Newtonsoft.Json;
using Xunit;

namespace Tests.System;

public class Place
{
    public string City { get; set; }
    public string Street { get; set; }
}

public class Person
{
    public string Name { get; set; }
    public int Age { get; set; }
    public Place Address { get; set; }
    /// <summary>
    /// Items starts as an empty list, so the collection initializers in Sample and the tests add to
    /// it.
    /// </summary>
    public List<Place> Items { get; set; } = new List<Place>();
    public string[] Codes { get; set; }
    /// <summary>
    /// A public field sits beside the properties so tests can check how path helpers treat fields.
    /// </summary>
    public string Nickname;
}

public class ObjectAndTypeTests
{
    private static Person Sample() => new Person
    {
        Name = "Ann",
        Age = 30,
        Address = new Place { City = "Athens" },
        Items = { new Place { City = "Patras" }, new Place { City = "Volos" } }
    };

    [Fact]
    public void S6_ReadAndWritePropertiesByPathOrLambda()
    {
        var person = Sample();
        Assert.Equal("Athens", person.GetValueFor<string>("Address.City"));
        // Paths can include list indexes: "Items[1]" is the second item.
        Assert.Equal("Volos", person.GetValueFor<string>("Items[1].City"));
        var i = 1;
        Assert.Equal("Volos", person.GetValueFor(m => m.Items[i].City));
        var j = 0;
        Assert.Equal("Patras", person.GetValueFor(m => m.Items[j].City));
        i = 0;
        // The captured index is read on each call, so after i becomes 0 the same lambda shape
        // reads Patras.
        Assert.Equal("Patras", person.GetValueFor(m => m.Items[i].City));
        person.SetValue(m => m.Address.City, "Sparta");
        Assert.Equal("Sparta", person.GetNestedPropertyValue("Address.City"));
        // A null object along the path yields null instead of throwing.
        Assert.Null(new Person().GetValueWithNullHandlingFor(m => m.Address.City));
        Assert.True(typeof(Person).IsValidPropertyPath("Address.City"));
        Assert.False(typeof(Person).IsValidPropertyPath("Address.Nope"));
        // An empty path is not valid.
        Assert.False(typeof(Person).IsValidPropertyPath(""));
        Assert.Equal(new[] { "Address", "City" }, typeof(Person).GetPropertiesFromPath("Address.City").Select(p => p.Name));
    }

    [Fact]
    public void S6_NullModelsAndBadPaths()
    {
        // A null model gives null, as does a null object in the middle of the path.
        Assert.Null(((object)null).GetValueFor<string>("Name"));
        Assert.Null(new Person().GetNestedPropertyValue("Address.City"));
        // ToList makes the sequence get walked inside Assert.Throws.
        Assert.Throws<ArgumentException>(() => typeof(Person).GetPropertiesFromPath("Nope").ToList());
    }

    [Fact]
    public void S7_FlattenObjectsIntoKeyValuePairs()
    {
        // Keys are dotted paths with list indexes in brackets and values are text, while null
        // properties such as Street get no key.
        var pairs = Sample().ToKeyValue(JsonSerializer.CreateDefault());
        Assert.Equal("Ann", pairs["Name"]);
        Assert.Equal("30", pairs["Age"]);
        Assert.Equal("Athens", pairs["Address.City"]);
        Assert.Equal("Volos", pairs["Items[1].City"]);
        Assert.False(pairs.ContainsKey("Address.Street"));
        // Dates come out in the round-trip ISO form.
        Assert.Equal("2024-05-01T10:00:00.0000000",
            new { On = new DateTime(2024, 5, 1, 10, 0, 0) }.ToKeyValue(JsonSerializer.CreateDefault())["On"]);

        // Arrays here are keyed by dotted index (c.0, c.1), and integers come back as long.
        var flat = JsonHelper.DeserializeAndFlatten("{\"a\":{\"b\":1},\"c\":[true,\"x\"]}");
        Assert.Equal(1L, flat["a.b"]);
        Assert.Equal(true, flat["c.0"]);
        Assert.Equal("x", flat["c.1"]);

        // Keys are camel case and dotted by nesting.
        var keys = new Person { Address = new Place() }.GetJsonProperties().ToList();
        Assert.Contains("name", keys);
        Assert.Contains("address.city", keys);
    }

    [Fact]
    public void S8_InspectTypesAndAssemblies()
    {
        Assert.True(typeof(int?).IsNullable());
        Assert.True(typeof(Color?).IsNullableEnum());
        Assert.False(typeof(Color).IsNullableEnum());
        Assert.True(typeof(decimal?).IsNumericType());
        Assert.True(typeof(DateTime).IsNumericType());
        Assert.False(typeof(string).IsNumericType());
        Assert.True(typeof(List<int>).IsCollection());
        // IsCollection holds for List<int> but not for the IEnumerable<int> interface.
        Assert.False(typeof(IEnumerable<int>).IsCollection());
        Assert.Equal(0, typeof(int).GetDefault());
        Assert.Null(typeof(string).GetDefault());
        // The name is the type and its assembly joined by a comma with no space.
        Assert.Equal("System.String,System.Private.CoreLib", typeof(string).GetFullName());
        Assert.Equal(new[] { typeof(ICollection<int>) }, typeof(List<int>).GetCollectionTypes());
        Assert.Equal(new[] { typeof(IEnumerable<int>) }, typeof(List<int>).GetGenericInterfaces(typeof(IEnumerable<>)));
        // Nullable types map as their underlying type, while object has no mapping and throws.
        Assert.Equal(SqlDbType.Int, typeof(int?).ToSqlDbType());
        Assert.Equal(SqlDbType.UniqueIdentifier, typeof(Guid).ToSqlDbType());
        Assert.Equal(SqlDbType.Decimal, typeof(decimal).ToSqlDbType());
        Assert.Throws<ArgumentException>(() => typeof(object).ToSqlDbType());
        Assert.Equal(typeof(string), typeof(Person).GetProperty("Name").GetReturnType());
        Assert.Equal(typeof(string), typeof(Person).GetField("Nickname").GetReturnType());
        // Properties and fields have a return type, but a constructor throws ArgumentException.
        Assert.Throws<ArgumentException>(() => typeof(Person).GetConstructor(Type.EmptyTypes).GetReturnType());
        Assert.True(typeof(WeightUnit).GetField("Grams").HasAttribute<DescriptionAttribute>());
        Assert.False(typeof(Person).HasAttribute<ObsoleteAttribute>());

        // Concrete derived types are listed, but the base type itself is not.
        var types = typeof(PaymentMethodEntity).Assembly.GetExportedConcreteTypes<PaymentMethodEntity>().ToList();
        Assert.Contains(typeof(BankAccount), types);
        Assert.Contains(typeof(Cashier), types);
        Assert.DoesNotContain(typeof(PaymentMethodEntity), types);
        Assert.Equal("hello resource", typeof(ObjectAndTypeTests).Assembly.GetManifestResourceText("resource.txt").Trim());
        // A missing resource gives null.
        Assert.Null(typeof(ObjectAndTypeTests).Assembly.GetManifestResourceText("missing.txt"));
    }

    [Fact]
    public void S9_Enums()
    {
        var both = BookingType.VehicleBooking | BookingType.TransferBooking;
        // The set flags come back as separate values, and None gives none. The short overload
        // splits 5 into 1 and 4, lowest first.
        Assert.Equal(new[] { BookingType.VehicleBooking, BookingType.TransferBooking }, both.GetFlags());
        Assert.Empty(BookingType.None.GetFlags());
        Assert.Equal(both, new[] { BookingType.VehicleBooking, BookingType.TransferBooking }.ToFlags());
        Assert.Equal(new short[] { 1, 4 }, ((short)5).GetFlags());
        Assert.Equal(5, both.ToInt32());
        // A combined flag value, or a member without a Description attribute, gives null.
        Assert.Null(both.GetDescription());
        Assert.Equal("kg", WeightUnit.Kilograms.GetDescription());
        Assert.Equal("g", WeightUnit.Grams.GetAttribute<DescriptionAttribute>().Description);
        Assert.Null(Color.Red.GetDescription());
    }
}
