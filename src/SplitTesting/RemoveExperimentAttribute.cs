/*
 * Marker attribute usable on any code element; its constructor accepts a type but keeps nothing.
 */
using System;

namespace SplitTesting
{
    [AttributeUsage(AttributeTargets.All)]
    public sealed class RemoveExperimentAttribute : Attribute
    {
        public RemoveExperimentAttribute(Type t) { }
    }
}
