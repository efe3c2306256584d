/*
 * Maps each CompoundAttribute member name back to its enum value, so a string key can be turned
 * into an attribute without throwing.
 */
using System;
using System.Collections.Generic;

// ReSharper disable CheckNamespace

namespace EmissionCalculator {
    public static class CompoundAttributes {
        private static Dictionary<String, CompoundAttribute> _attributes;

        static CompoundAttributes() {
            _attributes = new Dictionary<string, CompoundAttribute>();
            foreach (var t in (CompoundAttribute[])Enum.GetValues(typeof(CompoundAttribute))) {
                _attributes[t.ToString()] = t;
            }
        }
        /// <summary>
        /// Lookup is by exact, case-sensitive member name. An unknown name yields Undefined.
        /// </summary>
        public static CompoundAttribute GetValue(String keyName) {
            return !_attributes.TryGetValue(keyName, out var key)
                ? CompoundAttribute.Undefined
                : key;
        }

    }
}
