/*
 * Extends List<T> with case-insensitive text search over item properties read by reflection. The
 * first two overloads test every property except Uri-typed ones, while the last two find one named
 * property by its index in the first item's property array and compare only that value. Results
 * come back as a new List<T> typed as object, but the early exits return this list itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace WpfElraRiaDemo.DataObjects.Primitives
{
    internal class ArcticList<T> : List<T>
    {
        /// <summary>
        /// Keeps items where any non-Uri property, lowercased, contains the lowercased term; "ice"
        /// matches a property "Arctic Ice Boom". Non-Uri properties are cast to string.
        /// </summary>
        public object Search(string value)
        {
            var res = this
                .Where(obj => obj.GetType().GetProperties()
                                 .Select(prop => prop.PropertyType == typeof(Uri)
                                                     ? string.Empty
                                                     : (string) prop.GetValue(obj, null))
                                 .Any(checkValue => checkValue.ToLower().Contains(value.ToLower())))
                .Select(obj => obj);
            return res.ToList();
        }

        /// <summary>
        /// Each item is paired with each term, so an item appears once per term it matches: terms
        /// ["pump","oil"] against "Oil Pump" return that item twice.
        /// </summary>
        public object Search(List<string> value)
        {
            var res = this
                .SelectMany(obj => value, (obj, val) => new {obj, val})
                .Where(e => e.obj.GetType().GetProperties()
                             .Select(prop => prop.PropertyType == typeof(Uri)
                                                 ? string.Empty
                                                 : (string) prop.GetValue(e.obj, null))
                             .Any(checkValue => checkValue.ToLower().Contains(e.val.ToLower())))
                .Select(e => e.obj);
            return res.ToList();
        }

        /// <summary>
        /// Exact match under the current culture, ignoring case, on one property; an item is kept
        /// once for every term equal to that property's string value.
        /// </summary>
        public object Search(List<string> value, string fldName)
        {
            if (value.Count < 1)
            {
                return this;
            }
            if (Count == 0)
            {
                return this;
            }
            // The index found here is reused on every item, so all items must list their
            // properties in the same order.
            var tmp = this[0];
            var i = 0;
            var found = false;
            foreach (var prop in tmp.GetType().GetProperties())
            {
                if (prop.Name == fldName)
                {
                    found = true;
                    break;
                }
                i++;
            }
            if (!found)
            {
                return this;
            }
            var res = this
                .Select(obj => new { obj, fldVal = obj.GetType().GetProperties()[i].GetValue(obj, null).ToString()})
                .SelectMany(e => value, (e, val) => new {e, val})
                .Where(e => string.Equals(e.e.fldVal, e.val, StringComparison.CurrentCultureIgnoreCase))
                .Select(e => e.e.obj);
            return res.ToList();
        }

        /// <summary>
        /// Lowercases the property value and each term before Contains; Distinct keeps an item once
        /// even when several terms match it.
        /// </summary>
        public object Search(List<string> value, string fldName, bool contains)
        {
            if (value.Count < 1)
            {
                return this;
            }
            if (Count == 0)
            {
                return this;
            }
            var tmp = this[0];
            var i = 0;
            var found = false;
            foreach (var prop in tmp.GetType().GetProperties())
            {
                if (prop.Name == fldName)
                {
                    found = true;
                    break;
                }
                i++;
            }
            if (!found)
            {
                return this;
            }
            var res = this
                .Select(obj => new { obj, fldVal = obj.GetType().GetProperties()[i].GetValue(obj, null).ToString().ToLower() })
                .SelectMany(e => value, (e, val) => new { e, val })
                .Where(e => e.e.fldVal.Contains(e.val.ToLower()))
                .Select(e => e.e.obj)
                .Distinct();
            return res.ToList();
        }
    }
}
