/*
 * Models a user account as a database entity: login name, role flags, approval, tenant link, and
 * navigation collections for tokens, roles, badges and ticket records. To check a candidate
 * password, PasswordIs sends it with the stored Salt through GenerateSaltedHash and compares the
 * SHA-256 result byte for byte with SaltedPasswordHashBytes. Both stored values must be set before
 * any password check. The constructor creates most collections empty, so a new instance can be
 * filled before it is saved.
 */
using DrameVo.Data.Attributes;
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace DrameVo.Data;

public class Person : NamedItem
{
    /// <summary>
    /// Starts seven of the navigation collections as empty lists, so callers can add to them on a
    /// new instance without a null check. RoleMemberships and Badges are not set here and stay null
    /// until they are assigned or loaded.
    /// </summary>
    public Person()
    {
        ApiTokens = new List<ApiToken>();
        AssignedTickets = new List<Ticket>();
        ReportedTickets = new List<Ticket>();
        AuthoredTicketNotes = new List<TicketNote>();
        UploadedTicketFiles = new List<TicketFile>();
        DefaultTicketProjects = new List<TicketProject>();
        TicketAssignmentRules = new List<TicketProjectTicketAssignmentRule>();
    }

    [Comment("Username for system authentication, typically an email address")]
    [Required]
	[Display(Name = "User Name", Description = "The user name (email address)")]
	public string UserName
	{
		get;
		set;
	} = string.Empty;

	/// <summary>
	/// PasswordIs reads this as the second half of the hashed input. Changing it without
	/// recomputing SaltedPasswordHashBytes makes every later password check fail.
	/// </summary>
	[Comment("Cryptographic salt value used for secure password hashing")]
	public string? Salt { get; set; }

    [Comment("Indicates whether the user has super administrator privileges")]
    [Display(Name = "Super Admin", Description = "Whether the user is a Super Admin. Can only be changed by Uber Admins")]
    public bool IsSuperAdmin { get; set; }

    [Comment("Salted and hashed password for user authentication")]
	public string? SaltedPasswordHash { get; set; }

	/// <summary>
	/// PasswordIs compares against this byte form only. It must hold the 32-byte SHA-256 output of
	/// GenerateSaltedHash for the current Salt.
	/// </summary>
	[Comment("Binary representation of the salted password hash")]
	public byte[]? SaltedPasswordHashBytes { get; set; }

	[Comment("Indicates whether the user account is approved for system access")]
	public bool IsApproved { get; set; }

	[Comment("UTC timestamp of the user's most recent login")]
	[Display(Name = "Last Logged In", Description = "When the user last logged in or used any DrameVo app")]
	[DisableAuditing]
	public DateTime? LastLoginDateTimeUtc { get; set; }

	[Comment("Indicates whether the user has tenant administrator privileges")]
	[Display(Name = "Tenant Admin", Description = "Whether the user is a Tenant Admin")]
	public bool IsTenantAdministrator { get; set; }

	[Comment("Foreign key reference to the user's currently active tenant")]
	public int? CurrentTenantId { get; set; }

	[Comment("Version of ReportMagic application last used by this person")]
	[Display(Name = "Last Version Used", Description = "The version of ReportMagic last used by the user")]
	[DisableAuditing]
	public string? LastObservedVersion { get; set; }

    [Comment("Indicates whether the user has uber administrator privileges (highest level)")]
    [Display(Name = "Uber Admin", Description = "Whether the user is an Uber Admin. Can only be changed by Uber Admins")]
    public bool IsUberAdmin { get; set; }
    /// <summary>
    /// Defaults to an empty JSON array, so a new person starts with a value that parses as a list
    /// with no entries.
    /// </summary>
    [Comment("JSON array of recently opened files for quick access in Report Studio")]
    public string RecentlyOpenedFiles { get; set; } = "[]";

    #region Navigational Properties

    public virtual Tenant? CurrentTenant { get; set; }

    [Comment("Collection of API tokens issued to this person for system integration")]
    public virtual ICollection<ApiToken> ApiTokens { get; set; }

    [Comment("Collection of role memberships defining this person's permissions")]
    public virtual ICollection<RoleMembership> RoleMemberships { get; set; }

    [Comment("Collection of badges earned or assigned to this person")]
    public virtual ICollection<Badge> Badges { get; set; }

    [Comment("Collection of CaseMagic tickets where this person is the assignee")]
    public virtual ICollection<Ticket> AssignedTickets { get; set; }

    [Comment("Collection of CaseMagic tickets reported or created by this person")]
    public virtual ICollection<Ticket> ReportedTickets { get; set; }

    [Comment("Collection of ticket notes and comments authored by this person")]
    public virtual ICollection<TicketNote> AuthoredTicketNotes { get; set; }

    [Comment("Collection of files uploaded by this person to CaseMagic tickets")]
    public virtual ICollection<TicketFile> UploadedTicketFiles { get; set; }

    [Comment("Collection of CaseMagic projects where this person is the default assignee")]
    public virtual ICollection<TicketProject> DefaultTicketProjects { get; set; }

    [Comment("Collection of automatic ticket assignment rules that assign tickets to this person")]
    public virtual ICollection<TicketProjectTicketAssignmentRule> TicketAssignmentRules { get; set; }

	#endregion Navigational Properties
	/// <summary>
	/// Generates salted hash bytes from the given plaintext using the given salt
	/// </summary>
	/// <param name="plainText">plain text to hash</param>
	/// <param name="salt">salt to use</param>
	/// <returns>the hashed byte array</returns>
	private static byte[] GenerateSaltedHash(string plainText, string salt)
    {
        // Encodes both strings as UTF-8 and joins them as plaintext, then salt. For plaintext
        // "abc" and salt "xy", the hashed input is the five bytes of "abcxy".
        byte[] plainTextBytes = new UTF8Encoding().GetBytes(plainText);
        byte[] saltBytes = new UTF8Encoding().GetBytes(salt);

        byte[] plainTextWithSaltBytes =
          new byte[plainTextBytes.Length + saltBytes.Length];

        // The order is part of the stored format. Putting the salt first would give a different
        // digest, and no stored hash would match.
        for (int i = 0; i < plainTextBytes.Length; i++)
            plainTextWithSaltBytes[i] = plainTextBytes[i];
        for (int i = 0; i < saltBytes.Length; i++)
            plainTextWithSaltBytes[plainTextBytes.Length + i] = saltBytes[i];

        // SHA-256 always returns 32 bytes whatever the input length, even when both the password
        // and the salt are empty.
        return SHA256.HashData(plainTextWithSaltBytes);
    }
    /// <summary>
    /// Throws InvalidDataException, rather than returning false, when either stored value is
    /// missing, so callers must handle an account without a hash or salt on their own. Otherwise it
    /// rehashes the candidate with the stored salt, and SequenceEqual requires equal length and
    /// equal bytes.
    /// </summary>
    public bool PasswordIs(string password)
    {
        if (SaltedPasswordHashBytes == null || Salt == null)
            throw new InvalidDataException("Cannot verify password: SaltedPasswordHashBytes or Salt is null");

        return GenerateSaltedHash(password, Salt).SequenceEqual(SaltedPasswordHashBytes);
    }

	public static readonly string WorkerName = "_internal_workers_";
}
