/*
 * Declares empty internal marker types in the Loom and Loom.JoinPoints namespaces.
 */
using System;

namespace Loom.Utilities
{
}

namespace Loom
{
    internal class AspectAttribute : Attribute
    {
    }
}

namespace Loom.JoinPoints
{
    internal class MethodInfoJoinPoint
    {
    }
    internal class ConstructorJoinPoint
    {
    }
    internal class InterfaceJoinPoints
    {
    }
}
