/*
 * Lists the components feedback can be filed under. Each member has a Description giving its
 * component name, mostly taken from ApplicationClassification constants, and a list of lowercase
 * phrases for auto-detection. The attribute is written both as ComponentKeywords and as
 * ComponentKeywordsAttribute, which C# treats as the same. JiraComponentHelper reads both
 * attributes once. DetectComponent scores each member by how many of its phrases occur as
 * substrings in the feedback text, and the highest count wins.
 */
using System.ComponentModel;

namespace DrameVo.Data;

/// <summary>
/// Jira project components for feedback/bug classification.
/// Add a <see cref="ComponentKeywordsAttribute"/> to any new member to enable auto-detection for it.
/// </summary>
public enum JiraComponent
{
    /// <summary>
    /// Each phrase found adds one to the score, so text mentioning "login" and "password reset"
    /// scores 2 here.
    /// </summary>
    [Description(ApplicationClassification.AdminMagic)]
    [ComponentKeywords(
        "admin", "profile", "customer", "user management", "tenant",
        "project", "file manager", "download", "database", "password reset",
        "multi-factor", "mfa", "sign in", "login", "authentication"
    )]
    Admin,

    [Description(ApplicationClassification.AuthenticMagic)]
    [ComponentKeywordsAttribute(
        "text authentication", "authentic magic", "transcription", "proofreading",
        "hyrox", "calibration", "transcript"
    )]
    AuthenticMagic,

    /// <summary>
    /// "thumbnail" is also an ImageMagic phrase, so on its own it adds one to both members.
    /// </summary>
    [Description(ApplicationClassification.BarcodeMagic)]
    [ComponentKeywords(
        "barcode", "barcode magic", "template", "watermark", "resize",
        "csv", "barcode type", "thumbnail"
    )]
    BarcodeMagic,

    /// <summary>
    /// "metadata" is shared with NumberMagic, so feedback about metadata scores for both.
    /// </summary>
    [Description(ApplicationClassification.CaseMagic)]
    [ComponentKeywords(
        "case magic", "settlement", "webinar", "deposition", "pleading",
        "discovery", "motion", "audio", "outline", "headline",
        "metadata", "search", "quote", "warning", "master clip",
        "max clip", "timestamps", "scroll"
    )]
    CaseMagic,

    [Description(ApplicationClassification.ContentMagic)]
    [ComponentKeywords(
        "content magic", "chapter", "snippet", "wildcard", "clause",
        "legalese", "goodreads", "frequent remote", "topical shot"
    )]
    ContentMagic,

    [Description(ApplicationClassification.FormatMagic)]
    [ComponentKeywordsAttribute(
        "format magic", "paragraph", "bullet", "caption", "table of authorities",
        "markup", "template style", "hierarchy", "spacing", "skeleton"
    )]
    FormatMagic,

    [Description(ApplicationClassification.FormulaMagic)]
    [ComponentKeywords(
        "formula magic", "formula", "sequence", "atomic install", "mapping",
        "docmetrix", "unique"
    )]
    FormulaMagic,

    /// <summary>
    /// Matching is by substring, so the word "subtitle" matches both "subtitle" and "title" and
    /// scores 2.
    /// </summary>
    [Description(ApplicationClassification.GraphMagic)]
    [ComponentKeywordsAttribute(
        "bar graph", "pie chart", "line graph", "table magic", "subtitle", "title"
    )]
    GraphMagic,

    [Description(ApplicationClassification.ImageMagic)]
    [ComponentKeywordsAttribute(
        "image magic", "thumbnail", "png", "jpg", "jpeg", "crop"
    )]
    ImageMagic,

    [Description(ApplicationClassification.LawMagic)]
    [ComponentKeywordsAttribute(
        "law magic", "case citation", "short form"
    )]
    LawMagic,

    [Description(ApplicationClassification.NumberMagic)]
    [ComponentKeywordsAttribute(
        "number magic", "metadata harvestor", "metadata", "qc", "quality control"
    )]
    NumberMagic,

    /// <summary>
    /// This name is a literal rather than an ApplicationClassification constant. The substring
    /// "api" also counts inside words such as "rapid".
    /// </summary>
    [Description("REST API")]
    [ComponentKeywords(
        "api", "rest", "endpoint", "webhook", "swagger", "openapi"
    )]
    Api,

    [Description(ApplicationClassification.DocMagic)]
    [ComponentKeywordsAttribute(
        "doc magic", "docx", "pdf", "word document", "text replacement"
    )]
    DocMagic,

    [Description(ApplicationClassification.EmailMagic)]
    [ComponentKeywordsAttribute(
        "email magic", "email", "mail magic", "label"
    )]
    EmailMagic,

    /// <summary>
    /// Short phrases such as "system", "config" and "settings" match many ordinary sentences.
    /// </summary>
    [Description("System Administration")]
    [ComponentKeywords(
        "system", "backup", "infrastructure", "server", "environment",
        "config", "settings", "deployment", "security", "ssl", "certificate"
    )]
    SystemAdmin,

    /// <summary>
    /// The text "pdf redaction" scores 3 here ("redaction", "pdf redaction", "redact") against 1
    /// for DocMagic ("pdf"), so Redactor wins.
    /// </summary>
    [Description("PDF Redaction")]
    [ComponentKeywords(
        "redaction", "redactor", "pdf redaction", "black box", "redact", "obscure"
    )]
    Redactor
}
