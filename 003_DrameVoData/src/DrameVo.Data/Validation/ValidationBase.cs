using System.Collections;

namespace DrameVo.Data
{
    /// <summary>
    /// Represents the base for validation structures (e.g. Wizard Input etc.)
    /// </summary>
    public abstract class ValidationBase
    {
        /// <summary>
        /// Gets whether the textual input is case-sensitive.
        /// </summary>
        /// <value>
        /// The are case sensitive.
        /// </value>
        public bool AreCaseSensitive { get; protected set; }

        /// <summary>
        /// Gets the options, which are used for the validation.
        /// </summary>
        /// <example>The options are -1, -0.25, 1, 0.25 for a IWizardInput&lt;double&gt; instance.</example>
        public IEnumerable? Options { get; protected set; }

        /// <summary>
        /// Gets the range.
        /// </summary>
        /// <value>
        /// The range.
        /// </value>
        public string? Range { get; protected set; }
    }
}
