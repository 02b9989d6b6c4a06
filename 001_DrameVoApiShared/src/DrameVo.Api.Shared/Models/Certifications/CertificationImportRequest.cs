/*
 * Describes a certification import as a tree: the request holds topics, each topic holds
 * questions, and each question holds answer options. The data-annotation attributes set the
 * limits, and they take effect only when an object is run through validation. An object that is
 * never validated keeps whatever values it was given.
 */
using System.ComponentModel.DataAnnotations;

namespace DrameVo.Api.Shared.Certifications;

/// <summary>
/// Server-format contract for bulk-uploading a certification to a tenant.
/// </summary>
public class CertificationImportRequest
{
    /// <summary>
    /// The tenant to import into.
    /// </summary>
    public int? TenantId { get; set; }

    /// <summary>
    /// Cross-tenant share key.
    /// </summary>
    public Guid? GlobalId { get; set; }

    /// <summary>
    /// Name must be 1 to 200 characters, and Required also rejects null or whitespace-only strings
    /// by default.
    /// </summary>
    [Required]
    [StringLength(200, MinimumLength = 1)]
    public required string Name { get; set; }

    public string? Description { get; set; }

    public string? DescriptionHtml { get; set; }

    // ------------------------------------------------------------------
    // New session window
    // ------------------------------------------------------------------

    [Required]
    public DateTime NewSessionValidFromUtc { get; set; }

    [Required]
    public DateTime NewSessionValidToUtc { get; set; }

    // ------------------------------------------------------------------
    // Per-session settings
    // ------------------------------------------------------------------

    [Range(1, 1440)]
    public int PermittedTimeMinutes { get; set; } = 60;

    /// <summary>
    /// Pass mark from 1 to 100 percent, defaulting to 80.
    /// </summary>
    [Range(1, 100)]
    public int PassPercentage { get; set; } = 80;

    /// <summary>
    /// Zero is allowed, the maximum is 365 and the default is 7 days.
    /// </summary>
    [Range(0, 365)]
    public int CooldownDays { get; set; } = 7;

    /// <summary>
    /// Both null and an empty list pass, because no attribute requires topics.
    /// </summary>
    public List<CertificationTopicImport>? Topics { get; set; }
}

/// <summary>
/// One topic in the import, holding its own questions.
/// </summary>
public class CertificationTopicImport
{
    /// <summary>See <see cref="CertificationImportRequest.GlobalId"/>.</summary>
    public Guid? GlobalId { get; set; }

    [Required]
    [StringLength(200, MinimumLength = 1)]
    public required string Name { get; set; }

    public string? Description { get; set; }

    public string? DescriptionHtml { get; set; }

    /// <summary>
    /// Allowed from 1 to 1000 with a default of 1; no attribute ties this value to the length of
    /// Questions.
    /// </summary>
    [Range(1, 1000)]
    public int QuestionCount { get; set; } = 1;

    /// <summary>
    /// Has no range or uniqueness check.
    /// </summary>
    public int Position { get; set; }

    public List<CertificationQuestionImport>? Questions { get; set; }
}

/// <summary>
/// One question; the question type is given as a string, and validation requires at least two
/// answer options.
/// </summary>
public class CertificationQuestionImport
{
    /// <summary>See <see cref="CertificationImportRequest.GlobalId"/>.</summary>
    public Guid? GlobalId { get; set; }

    [Required]
    [StringLength(200, MinimumLength = 1)]
    public required string Name { get; set; }

    public string? Description { get; set; }

    public string? DescriptionHtml { get; set; }

    /// <summary>
    /// String form of the question type.
    /// </summary>
    [Required]
    public required string QuestionType { get; set; }

    public string? HelpUrl { get; set; }

    /// <summary>Must contain at least two options.</summary>
    [Required]
    [MinLength(2)]
    public required List<CertificationAnswerOptionImport> AnswerOptions { get; set; }
}

/// <summary>
/// Answer option with optional HTML text and a correctness flag but no name.
/// </summary>
public class CertificationAnswerOptionImport
{
    /// <summary>See <see cref="CertificationImportRequest.GlobalId"/>.</summary>
    public Guid? GlobalId { get; set; }

    public string? DescriptionHtml { get; set; }

    /// <summary>
    /// No attribute requires that any option, or only one, be marked correct.
    /// </summary>
    public bool IsCorrect { get; set; }
}
