/*
 * Marks native callback methods; the given delegate type is not stored.
 */
using System;

public sealed class MonoPInvokeCallbackAttribute : Attribute
{
    // Attribute can be constructed providing a delegate type.
    public MonoPInvokeCallbackAttribute(Type type) { }
}
