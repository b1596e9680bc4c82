namespace System.Collections.Generic;

/// <summary>
/// Strict dictionary of String Keys and string values so you cannot accidently concatenate it with something else
/// </summary>
public class StringDictionary : Dictionary<string, string> 
{

}
