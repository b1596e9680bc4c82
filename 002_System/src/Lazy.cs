/*
 * Creates a Lazy<T>, with T inferred from the factory's return type.
 */
namespace System
{
  public static class Lazy
  {
    public static Lazy<T> Create<T>(Func<T> valueFactory)
    {
      return new Lazy<T>(valueFactory);
    }
  }
}
