using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace DrameVo.Data.Extensions;

public static class EnumerableExtensions
{
    /// <summary>
    /// Determines whether all the elements in an <see cref="IEnumerable{T}" /> are numeric.
    /// </summary>
    /// <typeparam name="T">The element type</typeparam>
    /// <param name="subjects">The collection to inspect.</param>
    /// <returns>
    /// <c>true</c> if all the elements in the collection are numeric; otherwise, <c>false</c>.
    /// </returns>
    public static bool AllAreNumeric<T>(this IEnumerable<T> subjects)
    {
        return AllAreNumeric(subjects, EqualityComparer<T>.Default);
    }

    /// <summary>
    /// Determines whether all the elements in an <see cref="IEnumerable{T}" /> are numeric.
    /// </summary>
    /// <typeparam name="T">The element type</typeparam>
    /// <param name="subjects">The collection to inspect.</param>
    /// <param name="comparer">The equality comparer.</param>
    /// <returns>
    /// <c>true</c> if all the elements in the collection are numeric; otherwise, <c>false</c>.
    /// </returns>
    public static bool AllAreNumeric<T>(this IEnumerable<T> subjects, IEqualityComparer<T> comparer)
    {
        ArgumentNullException.ThrowIfNull(subjects);
        ArgumentNullException.ThrowIfNull(comparer);
        // A null element gives a null string, which never parses, so any null makes the result
        // false. An empty sequence returns true. Parsing uses the current culture, so whether
        // "1,5" counts as numeric depends on it.
        return subjects.All(subject => double.TryParse(subject?.ToString(), out var _));
    }

    /// <summary>
    /// Determines whether an <see cref="IEnumerable{T}" /> collection has duplicates.
    /// </summary>
    /// <typeparam name="T">The type of the objects in the sequence.</typeparam>
    /// <param name="subjects">The sequence to inspect.</param>
    /// <returns>
    /// <c>true</c> if <paramref name="subjects" /> has duplicates; otherwise, <c>false</c>.
    /// </returns>
    /// <remarks>This method uses the default equality comparer for <typeparamref name="T" />.
    /// This is made to utilize a hashset so that the comparison is done in O(n) rather than O(n^2) on a list</remarks>
    public static bool HasDuplicates<T>(this IEnumerable<T> subjects)
    {
        return subjects.HasDuplicates(EqualityComparer<T>.Default);
    }

    /// <summary>
    /// Determines whether an <see cref="IEnumerable{T}" /> collection has duplicates using a specified <see cref="IEqualityComparer{T}" />.
    /// </summary>
    /// <typeparam name="T">The type of the objects in the sequence.</typeparam>
    /// <param name="subjects">The sequence to inspect.</param>
    /// <param name="comparer">An equality comparer to use on each element of the <paramref name="subjects" />.</param>
    /// <returns>
    /// <c>true</c> if <paramref name="subjects" /> has duplicates; otherwise, <c>false</c>.
    /// </returns>
    /// <remarks>This is made to utilize a hashset so that the comparison is done in O(n) rather than O(n^2) on a list</remarks>
    public static bool HasDuplicates<T>(this IEnumerable<T> subjects, IEqualityComparer<T> comparer)
    {
        ArgumentNullException.ThrowIfNull(subjects);
        ArgumentNullException.ThrowIfNull(comparer);
        var seenSet = new HashSet<T>(comparer);
        foreach (var t in subjects)
        {
            // Stops at the first repeat, so only the part of the sequence up to that element is
            // enumerated. An empty sequence gives false, and two nulls count as a duplicate.
            if (!seenSet.Add(t))
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Returns a list of the duplicate values found in <see cref="IEnumerable{T}" /> collection
    /// </summary>
    /// <typeparam name="T">The type of the objects in the sequence.</typeparam>
    /// <param name="subjects">The sequence to inspect.</param>
    /// <returns>A list of the values of type <typeparamref name="T" /> that are duplicated in the sequence <paramref name="subjects" /></returns>
    /// <remarks>This method uses the default equality comparer for <typeparamref name="T" />.
    /// This is made to utilize a hashset so that the comparison is done in O(n) rather than O(n^2) on a list</remarks>
    public static List<T> GetDuplicates<T>(this IEnumerable<T> subjects)
    {
        return subjects.GetDuplicates(EqualityComparer<T>.Default);
    }

    /// <summary>
    /// Returns a list of the duplicate values found in <see cref="IEnumerable{T}" /> collection using a specified <see cref="IEqualityComparer{T}" />.
    /// </summary>
    /// <typeparam name="T">The type of the objects in the sequence.</typeparam>
    /// <param name="subjects">The sequence to inspect.</param>
    /// <param name="comparer">An equality comparer to use on each element of the <paramref name="subjects" />.</param>
    /// <returns>A list of the values of type <typeparamref name="T" /> that are duplicated in the sequence <paramref name="subjects" /></returns>
    /// <remarks>This is made to utilize a hashset so that the comparison is done in O(n) rather than O(n^2) on a list</remarks>
    public static List<T> GetDuplicates<T>(this IEnumerable<T> subjects, IEqualityComparer<T> comparer)
    {
        var duplicates = new List<T>();
        ArgumentNullException.ThrowIfNull(subjects);
        ArgumentNullException.ThrowIfNull(comparer);
        var seenSet = new HashSet<T>(comparer);
        foreach (var t in subjects)
        {
            // Every occurrence after the first is added, so a value seen n times appears n - 1
            // times. For example, [1, 2, 1, 1, 3, 2] gives [1, 1, 2], in the order the repeats are
            // met.
            if (!seenSet.Add(t))
            {
                duplicates.Add(t);
            }
        }

        return duplicates;
    }

    /// <summary>
    /// This is not an extension method. It removes every item equal to the key's name, ignoring
    /// case, and appends the names from secondList at the end rather than where the key stood. For
    /// example, ["A", "Group", "b"] with key Group and [X, Y] gives ["A", "b", "X", "Y"].
    /// </summary>
    public static ReadOnlyCollection<string> ReplaceWithContents<T>(
        ReadOnlyCollection<string> firstList,
        ReadOnlyCollection<T> secondList,
        T key)
        where T : struct, System.Enum
    {
        // Check if the first list contains the key (case-insensitive)
        if (firstList.Any(item => item.Equals(key.ToString(), System.StringComparison.OrdinalIgnoreCase)))
        {
            // Create a new list from the first list, excluding the key
            var combinedList = firstList.Where(item => !item.Equals(key.ToString(), System.StringComparison.OrdinalIgnoreCase)).ToList();

            // Add all members of the second list
            foreach (var item in secondList)
            {
                // Names are appended without checking firstList, so a name already present there
                // can end up in the result twice.
                combinedList.Add(item.ToString());
            }

            return combinedList.AsReadOnly();
        }

        // When the key is absent, the same firstList instance is returned rather than a copy.
        return firstList;
    }
}
