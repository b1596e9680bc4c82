/*
 * Tests the helpers that turn lambdas into member info, path text and new lambdas, and that turn
 * path text back into lambdas. Person, Place and Summary provide a nested property path, a list,
 * an array and a public field to try. Model is an empty Person whose type fixes the type parameter
 * when it is the receiver of the extension methods.
 */
using System.Linq.Expressions;
using System.Reflection;
using Xunit;

namespace Tests.System;

public class Summary
{
    public string Name { get; set; }
    public string City { get; set; }
}

public class ExpressionTests
{
    private static readonly Person Model = new Person();

    [Fact]
    public void S31_TheMemberBehindALambda()
    {
        Expression<Func<Person, object>> boxed = e => e.Age;
        // GetMemberInfo looks through the boxing conversion to object and still finds Age.
        Assert.Equal("Age", boxed.GetMemberInfo().Name);
        Assert.Equal(typeof(int), boxed.GetPropertyInfo().PropertyType);
        Expression<Func<Person, string>> field = e => e.Nickname;
        // A field has no PropertyInfo, and a method call at the top of the body has no member at
        // all.
        Assert.Null(field.GetPropertyInfo());
        Expression<Func<Person, string>> call = e => e.Name.Trim();
        Assert.Null(call.GetMemberInfo());

        var member = Model.GetMemberExpression(e => e.Address.City);
        Assert.Equal("City", member.Member.Name);
        // Unlike GetMemberInfo, GetMemberExpression rejects a body that is a conversion.
        Assert.Throws<ArgumentException>(() => Model.GetMemberExpression(e => (object)e.Age));
        // OriginatesFrom holds for the type of any object along the chain: City is read from a
        // Place, which is read from a Person.
        Assert.True(member.OriginatesFrom<Place>());
        Assert.True(member.OriginatesFrom<Person>());
        Assert.False(member.OriginatesFrom<Summary>());
        // FindParameter walks down to the root parameter, through an as-cast too, and gives null
        // for null.
        Assert.Equal("e", member.FindParameter().Name);
        Assert.Null(((MemberExpression)null).FindParameter());
        Expression<Func<Person, string>> cast = e => (e.Address as Place).City;
        Assert.Equal("e", ((MemberExpression)cast.Body).FindParameter().Name);
        // The two-lambda form returns one MemberExpression per lambda.
        var (items, city) = Model.GetMemberExpression(e => e.Items, (Place p) => p.City);
        Assert.Equal(("Items", "City"), (items.Member.Name, city.Member.Name));
    }

    [Fact]
    public void S32_LambdaToPathText()
    {
        Expression<Func<Person, string>> path = e => e.Address.City;
        // A boxing conversion is looked through, but a field path throws ArgumentException, and an
        // as-cast inside the chain leaves no trace in the text.
        Assert.Equal("Address.City", path.GetMemberExpressionText());
        Expression<Func<Person, object>> boxed = e => e.Age;
        Assert.Equal("Age", boxed.GetMemberExpressionText());
        Expression<Func<Person, string>> field = e => e.Nickname;
        Assert.Throws<ArgumentException>(() => field.GetMemberExpressionText());
        Expression<Func<Person, string>> cast = e => (e.Address as Place).City;
        Assert.Equal("Address.City", ((MemberExpression)cast.Body).GetMemberExpressionText());
        Assert.Equal("Address.City", Model.GetStringExpression(e => e.Address.City));

        Expression<Func<Person, string>> indexed = m => m.Items[2].City;
        // Index arguments that are constants or captured variables are evaluated, so with i = 3
        // the text reads Items[3].
        Assert.Equal("Items[2].City", indexed.GetExpressionText());
        var i = 3;
        Expression<Func<Person, string>> captured = m => m.Items[i].City;
        Assert.Equal("Items[3].City", captured.GetExpressionText());
        Expression<Func<Person, string>> array = m => m.Codes[1];
        Assert.Equal("Codes[1]", array.GetExpressionText());
        Expression<Func<Person, string>> first = m => m.Items.First().City;
        // A method call cuts the path, so only the part after First() remains.
        Assert.Equal("City", first.GetExpressionText());
        Expression<Func<Person, string>> selfIndexed = m => m.Items[m.Age].City;
        // An index that depends on the lambda's own parameter can't be evaluated ahead of time, so
        // it throws InvalidOperationException.
        Assert.Throws<InvalidOperationException>(() => selfIndexed.GetExpressionText());

        Expression<Func<Person, string>> other = x => x.Address.City;
        // Is compares member paths, not parameter names: e and x both give Address.City.
        Assert.True(path.Is(other));
        Assert.False(path.Is(x => x.Address.Street));
    }

    [Fact]
    public void S33_PathTextToLambda()
    {
        var byName = Model.GetExpression("Name");
        // GetExpression takes a single property name; a dotted path throws.
        Assert.Equal("e => e.Name", byName.ToString());
        Assert.Throws<ArgumentException>(() => Model.GetExpression("Address.City"));
        Assert.Equal("e => e.Age", typeof(Person).CreateLambda("Age").ToString());

        var lambda = typeof(Person).GetLambdaExpressionFromPropertyPath<Func<Person, string>>("Address.City").Compile();
        // The lambda built from a path returns null when an object along the way is null, instead
        // of throwing.
        Assert.Null(lambda(new Person()));
        Assert.Equal("Athens", lambda(new Person { Address = new Place { City = "Athens" } }));
        var untyped = typeof(Person).GetLambdaExpressionFromPropertyPath("Age");
        Assert.Equal(typeof(int), untyped.ReturnType);
        // Unknown names throw ArgumentException, and a null path or null type throws
        // ArgumentNullException.
        Assert.Throws<ArgumentException>(() => typeof(Person).GetLambdaExpressionFromPropertyPath("Nope"));
        Assert.Throws<ArgumentNullException>(() => Expression.Parameter(typeof(Person)).GetExpressionFromPropertyPath(null));
        Assert.Throws<ArgumentNullException>(() => ((Type)null).GetLambdaExpressionFromPropertyPath("Age"));

        Expression<Func<Person, string>> nested = e => e.Address.City;
        // The compiled delegate gives null when Address is null and the usual value otherwise; a
        // one-level lambda runs as written.
        var compiled = nested.CompileWithNullHandling();
        Assert.Null(compiled(new Person()));
        Assert.Equal("Volos", compiled(new Person { Address = new Place { City = "Volos" } }));
        Expression<Func<Person, string>> flat = e => e.Name;
        Assert.Equal("Ann", flat.CompileWithNullHandling()(new Person { Name = "Ann" }));
    }

    [Fact]
    public void S34_RewriteOrComposeLambdas()
    {
        Expression<Func<Place, string>> city = a => a.City;
        Expression<Func<Person, Place>> address = e => e.Address;
        // The body of address takes the place of city's parameter, yielding one lambda over
        // Person.
        var composed = city.ReplaceParameter(address);
        Assert.Equal("e => e.Address.City", composed.ToString());
        var manager = Expression.Parameter(typeof(Manager), "m");
        Expression<Func<Person, string>> name = e => e.Name;
        // Given a bare parameter, the lambda is rebound to it, and a Manager parameter works
        // because Name is declared on Person. A lambda with two parameters throws
        // InvalidOperationException.
        Assert.Equal("m => m.Name", name.ReplaceParameter(manager).ToString());
        Expression<Func<Person, string, bool>> two = (e, s) => e.Name == s;
        Assert.Throws<InvalidOperationException>(() => two.ReplaceParameter(manager));

        Expression<Func<Person, string>> path = e => e.Address.City;
        // ChangeParameter rebuilds the member chain on the new root and keeps any as-cast in
        // place.
        var moved = ((MemberExpression)path.Body).ChangeParameter(Expression.Parameter(typeof(Person), "p"));
        Assert.Equal("p.Address.City", moved.ToString());
        Expression<Func<Person, string>> cast = e => (e.Address as Place).City;
        Assert.Equal("(p.Address As Place).City", ((MemberExpression)cast.Body).ChangeParameter(Expression.Parameter(typeof(Person), "p")).ToString());
        Assert.Null(((MemberExpression)null).ChangeParameter(manager));

        Expression<Func<Place, string>> child = c => c.City;
        // The child member is grafted onto the parent path, while a field as the child throws
        // ArgumentException.
        Assert.Equal("e.Address.City", Model.GetMemberExpression(e => e.Address, (MemberExpression)child.Body).ToString());
        Expression<Func<Person, string>> field = c => c.Nickname;
        Assert.Throws<ArgumentException>(() => Model.GetMemberExpression(e => e, (MemberExpression)field.Body));

        var parameter = Expression.Parameter(typeof(int), "x");
        var body = Expression.Add(parameter, parameter);
        // Every use of the parameter is replaced, so x + x becomes 5 + 5.
        Assert.Equal("(5 + 5)", new ParameterExpressionReplacer(parameter, Expression.Constant(5)).Visit(body).ToString());
        // The visitor's function replaces the outermost member access, so the whole Address.City
        // chain becomes the constant.
        var swapped = new MemberExpressionVisitor(m => Expression.Constant("fixed")).Visit(path.Body);
        Assert.Equal("\"fixed\"", swapped.ToString());
        Assert.Throws<ArgumentNullException>(() => new MemberExpressionVisitor(null));
    }

    [Fact]
    public void S35_ListItemLambdas()
    {
        var person = new Person { Codes = new[] { "x", "y" }, Items = { new Place { City = "A" }, new Place { City = "B" } } };

        var code = person.GetListItemExpression(x => x.Codes, 0);
        // The item index is built into the lambda as a constant, as its text shows; arrays and
        // lists both work.
        Assert.Equal("x => x.Codes[0]", code.ToString());
        Assert.Equal("x", code.Compile()(person));

        var item = person.GetListItemExpression<Person, Place>(x => x.Items, 1);
        Assert.Same(person.Items[1], item.Compile()(person));
        Assert.Equal("Items[1]", item.GetExpressionText());

        // The property lambda is applied to the item taken at the index, giving "B" and the text
        // Items[1].City.
        var itemCity = person.GetListItemPropertyExpression<Person, Place, string>(x => x.Items, 1, p => p.City);
        Assert.Equal("B", itemCity.Compile()(person));
        Assert.Equal("Items[1].City", itemCity.GetExpressionText());

        var places = new List<Place> { new Place { City = "C" }, new Place { City = "D" } };
        // Without a parent lambda, the list itself is the lambda's parameter.
        var ownCity = places.GetListItemPropertyExpression(1, (Place p) => p.City);
        Assert.Equal("D", ownCity.Compile()(places));
    }

    [Fact]
    public void S36_ProjectionLambdas()
    {
        // Each AddBinding pairs a target property with a source lambda, which may read a nested
        // path. BuildLambda joins them into one lambda that returns a Summary with every bound
        // property set.
        var builder = new MemberInitBuilder<Person, Summary>();
        builder.AddBinding(s => s.Name, p => p.Name);
        builder.AddBinding(s => s.City, x => x.Address.City);
        var project = builder.BuildLambda().Compile();
        var summary = project(new Person { Name = "Ann", Address = new Place { City = "Athens" } });
        Assert.Equal(("Ann", "Athens"), (summary.Name, summary.City));
        Assert.Equal(2, builder.Bindings.Count);
    }
}
