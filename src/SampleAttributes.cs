/*
 * Maps each SampleAttribute member's name text to the member once, in the static constructor;
 * GetValue then matches names exactly and case-sensitively, answering Undefined for any unknown
 * name.
 */
using System;
using System.Collections.Generic;

// ReSharper disable CheckNamespace

namespace EmissionCalculator {
    public static class SampleAttributes {
        private static Dictionary<String, SampleAttribute> _attributes;

        static SampleAttributes() {
            _attributes = new Dictionary<string, SampleAttribute>();
            foreach (var t in (SampleAttribute[])Enum.GetValues(typeof(SampleAttribute))) {
                _attributes[t.ToString()] = t;
            }
        }
        public static SampleAttribute GetValue(String keyName) {
            // A null keyName throws from TryGetValue.
            return !_attributes.TryGetValue(keyName, out var key)
                ? SampleAttribute.Undefined
                : key;
        }

    }
}
