using System.Collections.Generic;
using System.Reflection.Emit;

namespace System.Linq.Expressions.Util
{
	/// <summary>
	/// Represents a function which will return a value and store constants in a
	/// List.
	/// </summary>
	/// <param name="model">
	/// The dynamic value that will be used in the dynamically regenerated
	/// method.
	/// </param>
	/// <param name="capturedConstants">
	/// When the dynamically regenerated method is expecting arguments that are
	/// Constant values of a certain type, they must be added to a List to be
	/// passed as arguments.
	/// </param>
	/// <returns>A value of the specified type TValue.</returns>
	internal delegate TValue Hoisted<TModel, TValue>(
		TModel model,
		List<object> capturedConstants
	);
}
