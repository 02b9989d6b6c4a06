using System;
using System.Collections.Generic;

namespace DrameVo.Data
{
    /// <summary>
    /// Provides validation criteria including case sensitivity, min/max bounds, option lists, and a validation action for items of the specified type.
    /// </summary>
    /// <typeparam name="T">The type of value being validated.</typeparam>
    public class Validation<T> : ValidationBase
    {
        /// <summary>
        /// Assigned only in the constructors and exposed through MinimumValue. It holds meaning
        /// only when ConsiderMinMax is true.
        /// </summary>
        private readonly T? _minimumValue;

        /// <summary>
        /// Assigned only in the constructors and exposed through MaximumValue. It holds meaning
        /// only when ConsiderMinMax is true.
        /// </summary>
        private readonly T? _maximumValue;

        /// <summary>
        /// Gets whether the minimum and maximum validation bounds are considered.
        /// </summary>
        public bool ConsiderMinMax { get; }

        /// <summary>
        /// Gets or sets the validation action.
        /// </summary>
        /// <value>
        /// The validation action.
        /// This is optional.
        /// Examples are checking whether an alert input has already been configured when creating a new alert instance, or lookup for a specific datasource, if something specific is required.
        /// </value>
        public Action<T, string[]>? ValidationAction { get; set; }

        /// <summary>
        /// Initializes a new instance of the Validation class with optional case sensitivity and validation action.
        /// </summary>
        /// <param name="areCaseSensitive">True to enable case-sensitive validation; otherwise, false.</param>
        /// <param name="validationAction">An optional delegate to perform additional validation; may be null.</param>
        public Validation(bool areCaseSensitive = true, Action<T, string[]>? validationAction = null)
        {
            // With no bounds, ToString returns an empty string and Range stays null.
            ConsiderMinMax = false;
            Options = null;
            AreCaseSensitive = areCaseSensitive;
            ValidationAction = validationAction;

            // Set to default(T), for example 0 for int or null for a reference type. Callers must
            // check ConsiderMinMax rather than reading these values as real limits.
            _minimumValue = default(T);
            _maximumValue = default(T);
        }

        /// <summary>
        /// Initializes a new instance of the Validation class with a collection of allowed options, case sensitivity, and an optional validation action.
        /// </summary>
        /// <param name="options">A collection of valid option values to validate against.</param>
        /// <param name="areCaseSensitive">True to enable case-sensitive validation; otherwise, false.</param>
        /// <param name="validationAction">An optional action to perform additional validation; may be null.</param>
        public Validation(IEnumerable<T> options, bool areCaseSensitive = true, Action<T, string[]>? validationAction = null)
        {
            ConsiderMinMax = false;
            // Options is an untyped IEnumerable on the base class, so it stores this sequence as
            // given. It is not copied, so later changes to the source are visible here.
            Options = options;
            AreCaseSensitive = areCaseSensitive;
            ValidationAction = validationAction;

            _minimumValue = default(T);
            _maximumValue = default(T);
        }

        /// <summary>
        ///  Initializes a new instance of the Validation class with a list of valid options and optional case sensitivity and validation action.
        /// </summary>
        /// <param name="options">A list of allowed option values to validate against.</param>
        /// <param name="areCaseSensitive">True to enable case-sensitive validation; otherwise, false.</param>
        /// <param name="validationAction">An optional delegate to perform custom validation; may be null.</param>
        public Validation(List<string> options, bool areCaseSensitive = true, Action<T, string[]>? validationAction = null)
        {
            ConsiderMinMax = false;
            // The string list is stored as-is whatever T is, and its items are not converted to T.
            // For Validation<string>, a List<string> argument selects this overload over the
            // IEnumerable<T> one.
            Options = options;
            AreCaseSensitive = areCaseSensitive;
            ValidationAction = validationAction;

            _minimumValue = default(T);
            _maximumValue = default(T);
        }

        /// <summary>
        /// Initializes a new instance of the Validation class with specified minimum and maximum values, an optional options collection, case sensitivity, and a validation action.
        /// </summary>
        /// <param name="minimumValue">The minimum value to validate.</param>
        /// <param name="maximumValue">The maximum value to validate.</param>
        /// <param name="options">An optional collection of valid values to compare against; may be null.</param>
        /// <param name="areCaseSensitive">True to perform case-sensitive comparisons; otherwise, false.</param>
        /// <param name="validationAction">An optional delegate to perform additional validation; may be null.</param>
        public Validation(T? minimumValue, T? maximumValue, IEnumerable<T>? options = null, bool areCaseSensitive = true, Action<T, string[]>? validationAction = null)
        {
            // Set even when both bounds are null. In that case Range is null and ToString returns
            // an empty string.
            ConsiderMinMax = true;
            _minimumValue = minimumValue;
            _maximumValue = maximumValue;
            Options = options;
            AreCaseSensitive = areCaseSensitive;
            ValidationAction = validationAction;
            // For example, 1 and 10 give "From 1 to 10", a minimum of 5 alone gives "From 5", a
            // maximum of 10 alone gives "Up to 10", and neither gives null. For a non-nullable
            // value type such as int, both bounds always count as present, so the first form is
            // used.
            Range = minimumValue != null && maximumValue != null ? $"From {minimumValue} to {maximumValue}" : minimumValue != null ? $"From {minimumValue}" : maximumValue != null ? $"Up to {maximumValue}" : null;
        }

        /// <summary>
        /// Represents the minimum value of the validated range.
        /// </summary>
        public T? MinimumValue => _minimumValue;

        /// <summary>
        /// Represents the maximum value of the validated range.
        /// </summary>
        public T? MaximumValue => _maximumValue;

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString()
        {
            // Each part begins with a space. Bounds of 1 and 10 give " Minimum:1 Maximum:10", and
            // the result is empty when ConsiderMinMax is false.
            return (ConsiderMinMax && MinimumValue != null ? $" Minimum:{MinimumValue}" : string.Empty) +
                (ConsiderMinMax && MaximumValue != null ? $" Maximum:{MaximumValue}" : string.Empty);
        }
    }
}
