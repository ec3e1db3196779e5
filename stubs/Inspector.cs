/*
 * Stand-ins for editor and store add-ons the scripts name: SeparatorAttribute (an inspector decoration)
 * and namespace Stores (billing, only imported; nothing in it is called).
 */
using System;

public class SeparatorAttribute : Attribute
{
    public SeparatorAttribute(string title) { }
}

namespace Stores
{
    // An empty namespace is not seen from another assembly; this type only makes it exist.
    internal class Unused { }
}
