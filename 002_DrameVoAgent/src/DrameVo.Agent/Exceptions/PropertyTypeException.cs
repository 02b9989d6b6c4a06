/*
 * Raised when a property exists but has the wrong type; the message gives the actual
 * NodePropertyType and the required type's short name.
 */
using DrameVo.Data;
using System;

namespace DrameVo.Agent.Exceptions
{
    public class PropertyTypeException<TRequired> : Exception
    {
        public PropertyTypeException(string propertyName, NodePropertyType actualType) 
            : base($"Property found for '{propertyName}' was of type {actualType}, when {typeof(TRequired).Name} was required.")
        {
        }

    }
}
