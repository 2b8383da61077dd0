/*
 * Wraps one loosely typed value such as a number, string, bool, nested list or map, and converts
 * it on read; ValueMap and ValueVector are the string-keyed map and list of these wrappers that
 * build tree-shaped data like stage records.
 */
using System;
using System.Collections.Generic;

namespace ObviVia
{
    public class Value
    {
        public Value(int iValue)
        {
            value = iValue;
        }
        public Value(string sValue)
        {
            value = sValue;
        }
        public Value(float fValue)
        {
            value = fValue;
        }
        public Value(bool bValue)
        {
            value = bValue;
        }
        /// <summary>
        /// Catch-all for any other object; the more specific overloads are chosen first for ints,
        /// strings, floats, bools, vectors and maps.
        /// </summary>
        public Value(System.Object obj)
        {
            value = obj;
        }
        public Value(ValueVector vv)
        {
            value = vv;
        }
        public Value(ValueMap vm)
        {
            value = vm;
        }
        /// <summary>
        /// Only int and string convert implicitly, so map entries can be assigned from them
        /// directly.
        /// </summary>
        public static implicit operator Value(int iValue) { return new Value(iValue); }
        public static implicit operator Value(string sValue) { return new Value(sValue); }
        public string AsString()
        {
            return value.ToString();
        }
        public int AsInt()
        {
            // Goes through Convert, so a stored float 2.5 becomes 2 by rounding to even and a
            // numeric string is parsed.
            return Convert.ToInt32(value);
        }
        public double AsDouble()
        {
            return Convert.ToDouble(value);
        }

        public bool AsBool()
        {
            return Convert.ToBoolean(value);
        }

        public Object AsObject()
        {
            return value;
        }
        public ValueVector AsValueVector()
        {
            return value as ValueVector;
        }
        public ValueMap AsValueMap()
        {
            // Returns null instead of throwing when the wrapped object is not a ValueMap.
            return value as ValueMap;
        }
        System.Object value;
    }
    public class ValueMap : Dictionary<string, Value>
    {
    }
    public class ValueVector : List<Value>
    {
    }
}
