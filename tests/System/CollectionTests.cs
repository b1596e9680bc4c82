/*
 * Exercises collection, dictionary and cache helpers through xUnit facts. Each fact is a group of
 * assertions that pin down how a helper handles indexes, empty or null input, duplicates and
 * in-place edits. Row's int and short keys drive the merge facts. Line's Position is renumbered by
 * the indexed list. Manager derives from Person so the list wrappers can be tried in both
 * directions. No fact shares state with another; each builds its own data.
 */
using System.Collections.Concurrent;
using Xunit;

namespace Tests.System;

public class Row
{
    public int Position { get; set; }
    public short Index { get; set; }
    public string Value { get; set; }
}

/// <summary>
/// Line exposes an int Position through IListItem&lt;int&gt;, which Int32IndexedList writes as
/// items move.
/// </summary>
public class Line : IListItem<int>
{
    public string Name { get; set; }
    public int Position { get; set; }
}

public class Manager : Person
{
    public string Title { get; set; }
}

public class CollectionTests
{
    [Fact]
    public async Task S18_LoopWithARunningIndex()
    {
        var seen = new List<string>();
        // A start index of 5 numbers the items 5, 6, 7, while the overload without one starts at
        // 1, as the a1, b2 assertion shows.
        new[] { "a", "b", "c" }.Each(5, (x, i) => seen.Add(x + i));
        Assert.Equal(new[] { "a5", "b6", "c7" }, seen);
        Assert.Equal(new[] { "a1", "b2" }, new[] { "a", "b" }.Each((x, i) => x + i));
        var list = new List<string> { "x", "y" };
        // The action overload returns the very same list instance, so further calls can chain on
        // it.
        Assert.Same(list, list.Each((x, i) => seen.Add(x + i)));
        // The first three entries are a5, b6, c7 from the earlier loop, so skipping them leaves
        // only what the list loop added.
        Assert.Equal(new[] { "x1", "y2" }, seen.Skip(3));
        ((IEnumerable<string>)null).Each(x => seen.Add(x));
        // EachAsync with a result-producing function awaits each call and collects the results in
        // source order, numbered from 1.
        Assert.Equal(new[] { "a1", "b2" }, await new[] { "a", "b" }.EachAsync((x, i) => Task.FromResult(x + i)));
        var order = new List<short>();
        // A short start index of 0 gives the async loop 0-based short counters.
        await new[] { "a", "b" }.EachAsync(0, (x, i) => { order.Add(i); return Task.CompletedTask; });
        Assert.Equal(new short[] { 0, 1 }, order);
        // Select on the non-generic IEnumerable hands each item over as object.
        Assert.Equal(new[] { "1", "2" }, ((global::System.Collections.IEnumerable)new[] { 1, 2 }).Select(o => o.ToString()));

        var rows = new[] { new Row { Position = 1 }, new Row { Position = 2 } };
        // Update pairs source items with update items by the match function, applies the action to
        // each pair and returns only the matched source items: rows[1] gains "new" while rows[0]
        // keeps its null Value.
        var updated = rows.Update(new[] { new Row { Position = 2, Value = "new" } }, (a, b) => a.Position == b.Position, (a, b) => a.Value = b.Value).ToList();
        Assert.Same(rows[1], Assert.Single(updated));
        Assert.Equal("new", rows[1].Value);
        Assert.Null(rows[0].Value);
    }

    [Fact]
    public void S19_MinAndMaxThatDontThrowOnEmptyInput()
    {
        var none = new int[0];
        // On empty input the OrDefault forms give the type's default, 0, and the OrNull forms give
        // null, where plain Min and Max would throw.
        Assert.Equal(0, none.MinOrDefault());
        Assert.Equal(0, none.MaxOrDefault());
        Assert.Null(none.MinOrNull());
        Assert.Null(none.MaxOrNull());
        Assert.Equal(1, new[] { 3, 1 }.MinOrDefault());
        Assert.Equal(3, new[] { 3, 1 }.MaxOrNull());
        Assert.Equal(0, none.MinOrDefault(x => x * 2));
        Assert.Null(none.MaxOrDefault(x => x * 2));
        Assert.Equal(6, new[] { 3, 1 }.MaxOrDefault(x => x * 2));
        // Null elements are skipped: all nulls give null, and { null, 2 } gives 2.
        Assert.Null(new int?[] { null, null }.MaxOrNull());
        Assert.Equal(2, new int?[] { null, 2 }.MaxOrNull());
        var rows = new[] { new Row { Value = "b" }, new Row { Value = null } };
        // The selector yields 1 for "b" and null for the null Value; the null is skipped, so the
        // minimum is 1.
        Assert.Equal(1, rows.MinOrNull(r => r.Value?.Length));
        Assert.Null(new Row[0].MaxOrNull(r => r.Position));
    }

    [Fact]
    public void S20_JoinValuesToText()
    {
        Assert.Equal("1, 2", new[] { 1, 2 }.Join(", "));
        // A null source yields null rather than an empty string.
        Assert.Null(((IEnumerable<int>)null).Join(", "));
        // JoinNonEmpty drops null and whitespace-only entries before joining, so four inputs give
        // "a; b".
        Assert.Equal("a; b", new[] { "a", " ", null, "b" }.JoinNonEmpty("; "));
        Assert.Null(((IEnumerable<string>)null).JoinNonEmpty("; "));
    }

    [Fact]
    public void S21_BuildSetsIndexesAndDictionaries()
    {
        var rows = new[] { new Row { Value = "a" }, new Row { Value = "b" }, new Row { Value = "a" } };
        // The duplicate "a" from the selector collapses into one entry.
        var set = rows.ToHashSet(r => r.Value);
        Assert.Equal(new[] { "a", "b" }, set.OrderBy(x => x));
        // AddUnique leaves "b" alone because it is already present, so after "c" and "d" the set
        // holds a, b, c, d: four items.
        set.AddUnique("b", "c");
        set.AddUnique(new[] { "d" });
        Assert.Equal(4, set.Count);
        Assert.True(set.ContainsAny("x", "c"));
        // With no candidates ContainsAny is false.
        Assert.False(set.ContainsAny());
        // ToIndex keys items by position, counting from the given number, 1 here.
        Assert.Equal(new Dictionary<int, string> { { 1, "a" }, { 2, "b" } }, new[] { "a", "b" }.ToIndex(1));
        // Repeated keys keep all their values in input order instead of throwing, so "a" maps to 1
        // and 3.
        var grouped = new[] { KeyValuePair.Create("a", 1), KeyValuePair.Create("b", 2), KeyValuePair.Create("a", 3) }.ToDictionaryWithDuplicates();
        Assert.Equal(new[] { 1, 3 }, grouped["a"]);
        Assert.Equal(new[] { 2 }, grouped["b"]);
        Assert.True(new List<int> { 1 }.IsValidIndex(0));
        Assert.False(new List<int> { 1 }.IsValidIndex(1));
        Assert.False(new List<int>().IsValidIndex(0));
    }

    [Fact]
    public void S22_EditAListInPlace()
    {
        var list = new List<string> { "a", "b", "c" };
        // MovePrev swaps the item at the index with the one before it. At index 0 nothing comes
        // before it, so the call returns false and leaves the list unchanged.
        Assert.True(list.MovePrev(1));
        Assert.Equal(new[] { "b", "a", "c" }, list);
        Assert.False(list.MovePrev(0));
        // MoveNext swaps forward, turning b, a, c into b, c, a. The last index and any index past
        // the end return false.
        Assert.True(list.MoveNext(1));
        Assert.Equal(new[] { "b", "c", "a" }, list);
        Assert.False(list.MoveNext(2));
        Assert.False(list.MoveNext(5));

        ICollection<string> items = new List<string>();
        // Add with several arguments and AddRange work on any ICollection, not only List.
        items.Add("a", "b", "c");
        items.AddRange(new[] { "d" });
        // A null item is not added and the call reports false.
        Assert.False(items.AddIfNotNull(null));
        Assert.True(items.AddIfNotNull("e"));
        // Both Remove forms return the items they took out.
        Assert.Equal(new[] { "b", "c" }, items.Remove("b", "c"));
        Assert.Equal(new[] { "a" }, items.Remove(x => x == "a"));
        Assert.Equal(new[] { "d", "e" }, items);
        // IndexOf counts in enumeration order and gives -1 when nothing matches.
        Assert.Equal(1, items.IndexOf(x => x == "e"));
        Assert.Equal(-1, items.IndexOf(x => x == "z"));
        // RemoveAll returns every removed item and leaves the collection empty.
        Assert.Equal(new[] { "d", "e" }, items.RemoveAll());
        Assert.Empty(items);

        var rows = new List<Row> { new Row() };
        // InsertNew and AddNew create a row, place it at the index or at the end and return it, so
        // the row that was already there ends up in the middle.
        var inserted = rows.InsertNew(0);
        var added = rows.AddNew();
        Assert.Equal(new[] { inserted, rows[1], added }, rows);
        var set = new HashSet<int> { 1 };
        // The HashSet overload skips the duplicate 1, so the count is 2.
        set.AddRange(new[] { 1, 2 });
        Assert.Equal(2, set.Count);
    }

    [Fact]
    public void S23_ReadByIndexWithoutThrowing()
    {
        var names = new[] { "a", "b" };
        // Reads past the end, at a negative index or on a null array yield null, or the supplied
        // fallback, instead of throwing.
        Assert.Equal("b", names.GetOrDefault(1));
        Assert.Null(names.GetOrDefault(2));
        Assert.Null(names.Get(-1));
        Assert.Null(((string[])null).Get(0));
        Assert.Equal("x", names.Get(5, "x"));
        // For value types TryGet returns a nullable, so a miss is null rather than 0.
        Assert.Equal(2, new[] { 1, 2 }.TryGet(1));
        Assert.Null(new[] { 1, 2 }.TryGet(2));
    }

    [Fact]
    public void S24_TypedDictionaryReadsAndWrites()
    {
        var text = new Dictionary<string, string> { { "on", "true" }, { "color", "Green" } };
        // Get returns null for a missing key and for a null key, where Dictionary's own indexer
        // would throw in both cases.
        Assert.Equal("true", text.Get("on"));
        Assert.Null(text.Get("off"));
        Assert.Null(text.Get((string)null));
        Assert.True(text.GetBool("on"));
        // Text that doesn't parse as a bool reads as false, and text that names no enum member
        // reads as the enum's default.
        Assert.False(text.GetBool("color"));
        Assert.Equal(Color.Green, text.GetEnum<Color>("color"));
        Assert.Equal(default(Color), text.GetEnum<Color>("on"));
        var byId = new Dictionary<int, string> { { 1, "Red" }, { 2, "true" } };
        // The nullable-key overloads return null when the key itself is null.
        Assert.Equal("Red", byId.Get((int?)1));
        Assert.Null(byId.Get((int?)null));
        Assert.Equal(Color.Red, byId.GetEnumOrNull<int, Color>(1));
        // GetEnumOrNull gives null where GetEnum would give the default.
        Assert.Null(byId.GetEnumOrNull<int, Color>(2));
        Assert.True(byId.GetBool((int?)2));

        var numbers = new Dictionary<string, int> { { "a", 1 } };
        Assert.Equal(1, numbers.TryGet("a"));
        Assert.Null(numbers.TryGet("b"));
        // TryGet gives null for a missing key, while GetOrDefault gives 0.
        Assert.Equal(0, numbers.GetOrDefault("b"));
        // Increment adds to an existing value (1 + 2 = 3) and starts a missing key from 0 (0 + 5 =
        // 5).
        Assert.Equal(3, numbers.Increment("a", 2));
        Assert.Equal(5, numbers.Increment("c", 5));
        // Set returns the dictionary so calls chain; here it overwrites "a" with 9 and adds "d".
        numbers.Set("a", 9).Set("d", 4);
        Assert.True(numbers.Contains("a", 9));
        Assert.False(numbers.Contains("a", 1));
        // AddNew returns the value it stored.
        Assert.Equal(7, numbers.AddNew("e", 7));
        // Keys that are absent, such as "zz", are ignored. Removing "a" and "c" leaves d and e,
        // which ToJson writes as a compact object; an empty dictionary gives null.
        numbers.RemoveMany(new[] { "a", "c", "zz" });
        Assert.Equal("{\"d\":4,\"e\":7}", numbers.ToJson());
        Assert.Null(new Dictionary<string, int>().ToJson());
        Assert.Equal("x", text.With("color", "x")["color"]);
        var nested = new Dictionary<int, Dictionary<int, string>> { { 1, new Dictionary<int, string> { { 2, "v" } } } };
        // The two-key Get looks up the outer key and then the inner one, and gives null when the
        // inner key is missing.
        Assert.Equal("v", nested.Get((int?)1, (int?)2));
        Assert.Null(nested.Get((int?)1, (int?)3));
    }

    [Fact]
    public async Task S25_TypedCacheWithExpiry()
    {
        var cache = new ConcurrentDictionary<string, object>();
        var calls = 0;
        // The factory runs only for a missing key. The second call gets the stored 5 without
        // running its factory, so calls stays 1.
        Assert.Equal(5, cache.GetOrAdd<int>("n", () => { calls++; return 5; }));
        Assert.Equal(5, cache.GetOrAdd<int>("n", () => { calls++; return 6; }));
        Assert.Equal(1, calls);
        Assert.True(cache.TryGetValue("n", out int n));
        Assert.Equal(5, n);
        // The typed TryGetValue fails both when the stored object has another type and when the
        // key is missing.
        Assert.False(cache.TryGetValue("n", out string _));
        Assert.False(cache.TryGetValue("missing", out int _));
        Assert.Equal("a", await cache.GetOrAddAsync("s", () => Task.FromResult("a")));
        // The async form behaves the same way: the second factory's "b" never replaces "a".
        Assert.Equal("a", await cache.GetOrAddAsync("s", () => Task.FromResult("b")));

        // A span counts from now, so a negative span is already expired; the DateTime form takes
        // an absolute UTC time.
        Assert.True(new Expirable<string>("x", TimeSpan.FromMinutes(-1)).HasExpired);
        Assert.False(new Expirable<string>("x", TimeSpan.FromMinutes(5)).HasExpired);
        Assert.False(new Expirable<string>("x", DateTime.UtcNow.AddMinutes(5)).HasExpired);
    }

    [Fact]
    public void S26_SyncAChildCollectionWithSubmittedForms()
    {
        var rows = new List<Row> { new Row { Position = 1 }, new Row { Position = 2 }, new Row { Position = 3 } };
        // With a key selector, form i (counting from 1) goes to the row whose key is i. Rows 1 and
        // 2 get "a" and "b", and row 3 has no form, so it is reported deleted and taken out of the
        // list.
        var result = rows.Merge(new[] { "a", "b" }, r => r.Position, (r, f) => r.Value = f);
        Assert.Equal(new[] { "a", "b" }, rows.Select(r => r.Value));
        Assert.Equal(3, Assert.Single(result.Deleted).Position);
        Assert.Equal(2, result.Updated.Count);
        Assert.Empty(result.Inserted);

        // Three forms against two rows: the extra form becomes a new row whose key is set to its
        // position, 3.
        result = rows.Merge(new[] { "x", "y", "z" }, r => r.Position, (r, f) => r.Value = f);
        var inserted = Assert.Single(result.Inserted);
        Assert.Equal((3, "z"), (inserted.Position, inserted.Value));
        // Shifted keys (2, 3, 4) don't line up with forms 1 to n, and Merge throws
        // ArgumentException.
        Assert.Throws<ArgumentException>(() => rows.Merge(new[] { "a" }, r => r.Position + 1, (r, f) => { }));

        var shortRows = new List<Row> { new Row { Index = 1, Value = "old" } };
        // The short-keyed overload works the same way: row 1 is updated to "p" and a new row with
        // key 2 holds "q".
        var shortResult = shortRows.Merge(new[] { "p", "q" }, r => r.Index, (r, f) => r.Value = f);
        Assert.Equal(new[] { ((short)1, "p"), ((short)2, "q") }, shortRows.Select(r => (r.Index, r.Value)));
        Assert.Single(shortResult.Inserted);
    }

    [Fact]
    public void S26_MergeByMatchAndByKeys()
    {
        var rows = new List<Row> { new Row { Position = 1, Value = "a" }, new Row { Position = 2, Value = "b" } };
        var forms = new[] { new Row { Position = 2, Value = "B" }, new Row { Position = 0, Value = "new" } };
        // Rows the match predicate pairs with a form are updated, forms the second predicate marks
        // new are inserted, and unmatched rows are deleted. Row 1 ("a") goes, row 2 becomes "B",
        // and "new" is appended.
        var result = rows.Merge(forms, (r, f) => r.Position == f.Position, f => f.Position == 0, (r, f) => r.Value = f.Value);
        Assert.Equal(new[] { "B", "new" }, rows.Select(r => r.Value));
        Assert.Equal("a", Assert.Single(result.Deleted).Value);
        Assert.Equal("new", Assert.Single(result.Inserted).Value);

        // The overload with a factory uses it to create the inserted rows, so the new row carries
        // Position 9.
        var created = rows.Merge(forms, (r, f) => r.Position == f.Position, f => f.Position == 0, () => new Row { Position = 9 }, (r, f) => r.Value = f.Value);
        Assert.Equal(9, Assert.Single(created.Inserted).Position);

        var byKey = new List<Row> { new Row { Position = 1, Value = "a" }, new Row { Position = 2, Value = "b" } };
        // Keyed merge pairs rows and forms by equal keys: key 2 is updated, key 3 is inserted and
        // key 1 is deleted.
        var keyed = byKey.Merge(new[] { new Row { Position = 2, Value = "B" }, new Row { Position = 3, Value = "C" } },
            r => r.Position, f => f.Position, (r, f) => { r.Position = f.Position; r.Value = f.Value; });
        Assert.Equal(new[] { "B", "C" }, byKey.Select(r => r.Value));
        Assert.Equal("a", Assert.Single(keyed.Deleted).Value);

        var indexed = new List<Row> { new Row { Position = 1, Value = "a" } };
        // The index-aware overload passes each form's 1-based position. "x" at 1 matches the
        // existing row and "y" at 2 is new, giving one update and one insert.
        var byIndex = indexed.Merge(new[] { "x", "y" }, (r, f, i) => r.Position == i, (f, i) => i > 1, (r, f, i) => { r.Position = i; r.Value = f; });
        Assert.Equal(new[] { (1, "x"), (2, "y") }, indexed.Select(r => (r.Position, r.Value)));
        Assert.Single(byIndex.Updated);
    }

    [Fact]
    public void S27_TrackChangesInADictionary()
    {
        var dictionary = new TrackableDictionary<string, int>();
        var events = 0;
        dictionary.Changed += (s, e) => events++;
        Assert.False(dictionary.HasChanges());
        dictionary.Add("a", 1);
        Assert.True(dictionary.HasChanges());
        dictionary.ClearChanges();
        // Writing the value already stored, or removing a missing key, records no change.
        dictionary["a"] = 1;
        Assert.False(dictionary.Remove("missing"));
        Assert.False(dictionary.HasChanges());
        dictionary["a"] = 2;
        Assert.True(dictionary.HasChanges());
        dictionary.ClearChanges();
        dictionary.Clear();
        Assert.True(dictionary.HasChanges());
        // Three events fit Add, the write of 2 and Clear; ClearChanges resets the change flag, not
        // this counter.
        Assert.Equal(3, events);
    }

    [Fact]
    public void S28_ViewAListAsItsBaseOrDerivedType()
    {
        var managers = new List<Manager> { new Manager { Name = "A" } };
        // InnerListWrapper shows a List<Manager> as IList<Person>. Writes reach the wrapped list,
        // and adding a Person that isn't a Manager throws InvalidCastException.
        IList<Person> people = new InnerListWrapper<Manager, Person>(managers);
        people.Add(new Manager { Name = "B" });
        Assert.Equal(2, managers.Count);
        Assert.Throws<InvalidCastException>(() => people.Add(new Person()));

        var mixed = new List<Person> { new Manager { Name = "M" } };
        // OuterListWrapper works the other way, showing a List<Person> as IList<Manager> and
        // casting on read, so an element that is only a Person throws when read.
        IList<Manager> asManagers = new OuterListWrapper<Manager, Person>(mixed);
        Assert.Equal("M", asManagers[0].Name);
        mixed.Add(new Person());
        Assert.Throws<InvalidCastException>(() => asManagers[1]);

        ICollection<Person> collection = new InnerCollectionWrapper<Manager, Person>(managers);
        // managers held A and B; removing A through the wrapper leaves one.
        Assert.True(collection.Remove(managers[0]));
        Assert.Single(managers);
        ICollection<Manager> derived = new OuterCollectionWrapper<Manager, Person>(mixed);
        derived.Add(new Manager());
        // mixed held the Manager and the plain Person, and the added Manager makes three.
        Assert.Equal(3, mixed.Count);
    }

    [Fact]
    public void S29_KeepItemPositionsNumbered()
    {
        // The constructor argument is the first position number, and Add and Insert renumber so
        // positions run 1, 2, 3 in list order.
        var list = new Int32IndexedList<Line>(1);
        var a = new Line { Name = "a" };
        var b = new Line { Name = "b" };
        var c = new Line { Name = "c" };
        list.Add(a);
        list.Add(b);
        Assert.Equal((1, 2), (a.Position, b.Position));
        list.Insert(0, c);
        Assert.Equal(new[] { (c, 1), (a, 2), (b, 3) }, list.Select(x => (x, x.Position)));
        // IndexOf is 0-based while Position starts from 1: b sits at index 2 with Position 3.
        Assert.Equal(2, list.IndexOf(b));
        Assert.True(list.Remove(c));
        Assert.DoesNotContain(c, list);
        Assert.Equal(-1, list.IndexOf(c));
        // Removing c shifts a and b back to positions 1 and 2.
        Assert.Equal((1, 2), (a.Position, b.Position));
        Assert.Equal(1, list.IndexOf(b));
        Assert.Same(b, list[1]);
    }

    [Fact]
    public void S30_PagingArithmetic()
    {
        // The results fit the third argument divided by the second, rounded up: 103 over 10 gives
        // 11 and 100 over 10 gives 10. An item count of 0 gives no pages, and a size of 0 gives
        // one page.
        Assert.Equal(11, ((IPagingInfo)new PagingInfo(1, 10, 103)).TotalPages);
        Assert.Equal(10, ((IPagingInfo)new PagingInfo(1, 10, 100)).TotalPages);
        Assert.Equal(0, ((IPagingInfo)new PagingInfo(1, 10, 0)).TotalPages);
        Assert.Equal(1, ((IPagingInfo)new PagingInfo(1, 0, 5)).TotalPages);
    }
}
