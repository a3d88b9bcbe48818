/*
 * Declares an internal struct that pairs an aspect array with a cookie field, and an interface
 * exposing three join point arrays.
 */
using Loom.Utilities;

namespace Loom.JoinPoints.Implementation
{
    internal struct MarkableAspectCollection
    {
        /// <summary>
        /// Static and not readonly, so it holds zero until some code assigns it, and every instance
        /// compares against this one shared value.
        /// </summary>
        public static int c_magiccookie; 
        /// <summary>
        /// should contain the value of c_magiccookie
        /// </summary>
        public int magiccookie; 
        public AspectAttribute[] aspects;
    }
    internal interface IEnumAspects
    {
        MethodInfoJoinPoint[] VTableJoinPoints { get; }
        ConstructorJoinPoint[] CtorJoinPoints { get; }
        InterfaceJoinPoints[] InterfaceJoinPoints { get; }
    }
}
