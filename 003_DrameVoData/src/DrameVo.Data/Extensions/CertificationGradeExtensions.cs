/*
 * Maps each certification grade to CSS class names for its icon and text colour, so views can
 * style a grade from one place.
 */
namespace DrameVo.Data.Extensions;

public static class CertificationGradeExtensions
{
    /// <summary>
    /// Any grade without its own case, such as Unknown, gets the question-circle icon.
    /// </summary>
    public static string GetIconCss(this CertificationGrade grade) => grade switch
    {
        CertificationGrade.Passed => "fa-check-circle",
        CertificationGrade.Failed => "fa-times-circle",
        CertificationGrade.Abandoned => "fa-ban",
        _ => "fa-question-circle" // Unknown
    };

    /// <summary>
    /// Unlisted grades return an empty string, so no colour class is added.
    /// </summary>
    public static string GetCss(this CertificationGrade grade) => grade switch
    {
        CertificationGrade.Passed => "text-success",
        CertificationGrade.Failed => "text-danger",
        CertificationGrade.Abandoned => "text-secondary",
        _ => ""
    };
}
