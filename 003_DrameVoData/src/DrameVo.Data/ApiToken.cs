/*
 * A named API token owned by one person. Key holds the generated shared secret, which is marked
 * RedactAuditing and has a display name and description for the UI.
 */
using System.ComponentModel.DataAnnotations;
using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data;
public class ApiToken : NamedItem
{
    [Comment("Foreign key reference to the person who owns this API token")]
    public int PersonId { get; set; }

    public virtual Person Person { get; set; } = default!;

    [Comment("Auto-generated shared secret key for API authentication")]
    [Display(Name = "Key", Description = "The auto-generated shared secret (key)")]
    [Attributes.RedactAuditing]
    public string Key { get; set; } = default!;
}
