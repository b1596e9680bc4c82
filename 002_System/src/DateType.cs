/*
 * Five values ordered from Older (-2) through Today (0) to Newer (2).
 */
using System.Diagnostics.CodeAnalysis;

namespace System;

public enum DateType
{
    Older = -2,
    Yesterday = -1,
    Today,
    Tomorrow,
    Newer
}
