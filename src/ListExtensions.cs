/*
 * Removes null, empty or whitespace-only strings and duplicates from a list in place, refilling
 * the same list object so every holder of it sees the result.
 */
using System.Collections.Generic;
using System.Linq;

namespace EmissionCalculator
{
    public static class ListExtensions
    {
        public static void RemoveEmptyItemsAndDuplicates(this List<string> list)
        {
            var newList = list.Where(s => !string.IsNullOrWhiteSpace(s)).Distinct().ToList();
            list.Clear();
            list.AddRange(newList);
        }
    }
}
