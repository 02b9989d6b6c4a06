/*
 * Records a badge that a person earned for an achievement. It stores an optional award time, the
 * achievement count, the award level, and PersonId as the foreign key behind the Person navigation
 * property.
 */
using System;
using DrameVo.Data.Attributes;
using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data;
/// <summary>
/// The badge model.
/// </summary>
[DisableAuditing]
public class Badge : IdentifiedItem
{
    [Comment("UTC timestamp when the badge was awarded to the person")]
    public DateTime? AwardedOnDateTimeUtc { get; set; }

    [Comment("Type of achievement that triggered this badge award")]
    public Achievement Achievement { get; set; }

    [Comment("Number of times the achievement has been completed")]
    public int AchievementCount { get; set; }

    [Comment("Level or tier of the awarded badge")]
    public int AwardLevel { get; set; }

    public Person Person { get; set; } = default!;

    [Comment("Foreign key reference to the person who earned this badge")]
    public int PersonId { get; set; }
}
