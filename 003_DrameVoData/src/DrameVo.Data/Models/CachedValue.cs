/*
 * Stores one named value as a string, together with the type it must parse as, an optional owning
 * report schedule or tenant, and an expiry time. Data-annotation validation calls Validate through
 * IValidatableObject, and Validate uses the CanParseAs extension to check that Value parses as
 * ValueType. A null Value passes; only a non-null value that fails to parse produces an error.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using DrameVo.Data.Extensions;
using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data
{
    public class CachedValue : NamedItem, IValidatableObject
    {
        #region Properties

        [Comment("The stored value, held as the string representation of its ValueType")]
        [Display(Name = "Value", Description = "The stored value, held as the string representation of its Type")]
        public string Value { get; set; }

        [Comment("The type the Value was stored as and is returned as by Cache.Get; the Value must be parseable as this type")]
        [Display(Name = "Type", Description = "The type the value was stored as and is returned as by Cache.Get. The Value must be parseable as this type.")]
        public CachedValueType ValueType { get; set; }

        [Comment("Foreign key reference to the Report Schedule that can see this Cached Value (local scope); mutually exclusive with TenantId")]
        [Display(Name = "Schedule", Description = "The Schedule that can see this Cached Value (local scope). If not set, the value is visible to all Schedules (global scope).")]
        public int? ReportScheduleId { get; set; }

        [Comment("Foreign key reference to the Tenant that owns this Cached Value; mutually exclusive with ReportScheduleId")]
        public int? TenantId { get; set; }

        [Comment("The UTC date and time at which the cached value expires and can no longer be retrieved")]
        [Display(Name = "Expires UTC", Description = "The UTC date and time at which the cached value expires and can no longer be retrieved")]
        public DateTime ExpiryDateTimeUtc { get; set; }

        #endregion Properties

        #region Relationships

        public virtual ReportSchedule ReportSchedule { get; set; }
        public virtual Tenant Tenant { get; set; }

        #endregion Relationships

        /// <summary>
        /// The method returns a lazy iterator, so the check runs only when the caller enumerates
        /// the results.
        /// </summary>
        public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            // yield break ends the iterator with no results, so a valid object yields an empty
            // sequence rather than null.
            if (Value == null || Value.CanParseAs(ValueType)) yield break;

            // Putting Value in the member names lets validation UIs attach the message to that
            // field rather than to the whole object.
            yield return new ValidationResult($"The Value cannot be parsed as type '{ValueType}'.", new[] { nameof(Value) });
        }
    }
}
