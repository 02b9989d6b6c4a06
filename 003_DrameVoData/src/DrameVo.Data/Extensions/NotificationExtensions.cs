/*
 * Adapts a Notification for sending through System.Net.Mail. It builds Attachment objects, checks
 * attachment size, picks body and subject text, turns recipient records into MailAddress objects
 * and fills a blank sender from an SMTP connection's settings. GetAttachments is the only part
 * that changes the notification's attachments, replacing their data and name when zipping
 * succeeds. Recipient addresses go through IsValid and then MailAddress.TryCreate, so unusable
 * entries are dropped instead of throwing.
 */
using System.IO.Compression;
using System.Net.Mail;
using System.Net.Mime;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using NotificationAttachment = DrameVo.Data.NotificationAttachment;

namespace DrameVo.Data.Extensions;

public static class NotificationExtensions
{
    /// <summary>
    /// Case-insensitive property names and enums read as strings, used to read an SMTP connection's
    /// JSON configuration.
    /// </summary>
    private static readonly JsonSerializerOptions _jsonSerializerOptions = new JsonSerializerOptions
    {
        PropertyNameCaseInsensitive = true,
        Converters = { new JsonStringEnumConverter() },
    };

    /// <summary>
    /// A null notification passes. Size is counted in whole megabytes rounded down, so 11,000,000
    /// bytes (about 10.49 MB) counts as 10 and passes a limit of 10.
    /// </summary>
    public static bool AttachmentsSizeIsValid(this Notification notification, int maxSizeMb)
    {
        return notification == null || !(notification.GetAttachmentsSizeInMb() > maxSizeMb);
    }

    public static List<Attachment> GetAttachments(this Notification notification)
    {
        var attachments = new List<Attachment>();

        var notificationAttachments = notification.NotificationAttachments ?? new List<NotificationAttachment>();

        foreach (var notificationAttachment in notificationAttachments)
        {
            // Attachments with no name, null data or a DataLength of 0 are left out silently.
            if (string.IsNullOrWhiteSpace(notificationAttachment.Name) || notificationAttachment.Data == null || notificationAttachment.DataLength == 0)
            {
                continue;
            }

            // The media type comes from the file extension. Only .pdf and .zip get a specific
            // type; Office files, .html and anything else go out as application/octet-stream.
            var contentType = new ContentType
            {
                Name = notificationAttachment.Name,
                MediaType = Path.GetExtension(notificationAttachment.Name) switch
                {
                    ".docx" or ".pptx" or ".xlsx" or ".html" => "application/octet-stream",
                    ".pdf" => "application/pdf",
                    ".zip" => "application/zip",
                    _ => "application/octet-stream"
                }
            };

            if (notificationAttachment.SendAsZipFile)
            {
                // On success the notification attachment itself is changed: Data becomes the zip
                // bytes, and a ".zip" suffix is added unless already present, so "report.pdf"
                // becomes "report.pdf.zip". The entry inside the archive keeps the original name.
                var compressed = notificationAttachment.Data.CompressToZip(notificationAttachment.Name);
                if (compressed != null)
                {
                    notificationAttachment.Data = compressed;
                    if (!notificationAttachment.Name.EndsWith(".zip", StringComparison.OrdinalIgnoreCase))
                    {
                        notificationAttachment.Name = $"{notificationAttachment.Name}.zip";
                        contentType.Name = notificationAttachment.Name;
                    }

                    contentType.MediaType = "application/zip";
                    attachments.Add(new Attachment(new MemoryStream(compressed), contentType));
                    continue;
                }

                // If compression failed, fall through to send the original as-is
                notificationAttachment.SendAsZipFile = false;
            }

            // The MemoryStream wraps the byte array and is owned by the Attachment, so disposing
            // the attachment releases it.
            attachments.Add(new Attachment(new MemoryStream(notificationAttachment.Data), contentType));
        }

        return attachments;
    }

    public static int GetAttachmentsSizeInMb(this Notification notification)
    {
        if (notification == null)
        {
            return 0;
        }

        // Sums the raw data of every attachment, including ones GetAttachments would skip, and
        // before any zipping.
        int totalByteSize = notification.NotificationAttachments?.Sum(attachment => attachment.Data?.Length ?? 0) ?? 0;

        if (totalByteSize == 0)
        {
            return 0;
        }

        // The result is truncated toward zero, so anything under 1,048,576 bytes reports 0.
        return (int)(totalByteSize / 1024.0 / 1024.0);
    }

    public static string GetBody(this Notification notification)
    {
        // Null-coalescing only skips null, so an empty TextMessage still wins over a non-empty
        // HtmlMessage.
        return notification.TextMessage ?? notification.HtmlMessage ?? string.Empty;
    }

    public static string GetBodyWithSizeExceededText(this Notification notification)
    {
        // Appends the notification's own size warning, or the default one, after ". "; a null
        // notification throws here.
        var body = GetBody(notification);

        if (!string.IsNullOrWhiteSpace(notification.FileSizeTooBigText))
        {
            return $"{body}. {notification.FileSizeTooBigText}";
        }

        return $"{body}. The attachments exceed the maximum allowed file size, and so may have been omitted.";
    }

    public static string GetSubject(this Notification notification)
    {
        return notification.Subject ?? string.Empty;
    }

    public static List<MailAddress>? GetRecipientMailAddressesOfType(this Notification notification, EmailNotificationRecipientType recipientType)
    {
        // Returns null when the notification has no recipient collection, and otherwise a possibly
        // empty list. Recipients of other types, and those whose address fails validation or
        // parsing, are left out.
        var recipients = notification.NotificationRecipients?
            .Where(r => r != null && r.EmailNotificationRecipientType == recipientType && r.GetToMailAddress() != null)
            .Select(r => r.GetToMailAddress())
            .ToList();

        return recipients;
    }

    public static MailAddress? GetFromMailAddress(this Notification notification)
    {
        if (notification == null || string.IsNullOrWhiteSpace(notification.FromAddress))
        {
            return null;
        }

        // Unlike recipients, the sender is built with the constructor, so a malformed FromAddress
        // throws FormatException instead of returning null.
        return new MailAddress(notification.FromAddress, notification.FromDisplayName, Encoding.UTF8);
    }

    public static NotificationRecipient? ToNotificationRecipient(this MailAddress? mailAddress, EmailNotificationRecipientType recipientType = EmailNotificationRecipientType.To)
    {
        if (mailAddress == null)
        {
            return null;
        }

        // The discriminator string marks the record as an email recipient.
        return new NotificationRecipient
        {
            Discriminator = "EmailNotificationRecipient",
            DisplayName = mailAddress.DisplayName,
            EmailAddress = mailAddress.Address,
            EmailNotificationRecipientType = recipientType,
        };
    }

    public static void UpdateEmptyFromAddressFromConnection(this Notification notification, SmtpConnectionConfiguration configuration)
    {
        if (notification == null || configuration == null)
        {
            return;
        }

        // Each field is filled independently, only when the notification's value is blank and the
        // configuration's is not; existing values are never overwritten.
        if (string.IsNullOrWhiteSpace(notification.FromAddress) && !string.IsNullOrWhiteSpace(configuration.FromAddress))
        {
            notification.FromAddress = configuration.FromAddress;
        }

        if (string.IsNullOrWhiteSpace(notification.FromDisplayName) && !string.IsNullOrWhiteSpace(configuration.FromDisplayName))
        {
            notification.FromDisplayName = configuration.FromDisplayName;
        }
    }

    public static void UpdateEmptyFromAddressFromConnection(this Notification notification, Connection? connection)
    {
        if (notification == null || connection == null)
        {
            return;
        }

        SmtpConnectionConfiguration? smtpConnectionConfiguration = null;

        try
        {
            // Only SMTP connections with a non-blank configuration are read. Any deserialization
            // error is swallowed and the notification is left unchanged.
            if (connection.ConnectionType == ConnectionType.Smtp
                && !string.IsNullOrWhiteSpace(connection.Configuration))
            {
                smtpConnectionConfiguration = JsonSerializer.Deserialize<SmtpConnectionConfiguration>(connection.Configuration, _jsonSerializerOptions);
            }

            if (smtpConnectionConfiguration != null)
            {
                notification.UpdateEmptyFromAddressFromConnection(smtpConnectionConfiguration);
            }
        }
        catch
        {
        }
    }

    /// <summary>Pack attachment bytes into a single-entry .zip archive with Deflate compression. Returns null on any failure so the caller can fall back to sending the original bytes.</summary>
    private static byte[]? CompressToZip(this byte[]? data, string attachmentName)
    {
        try
        {
            if (data == null || data.Length == 0)
            {
                return null;
            }

            using var memoryStream = new MemoryStream();
            // leaveOpen keeps memoryStream usable after the archive is disposed. The archive must
            // be disposed first so the zip's closing records are written before ToArray copies the
            // bytes.
            using (var archive = new ZipArchive(memoryStream, ZipArchiveMode.Create, leaveOpen: true))
            {
                var entry = archive.CreateEntry(attachmentName, CompressionLevel.Optimal);
                using (var entryStream = entry.Open())
                {
                    entryStream.Write(data, 0, data.Length);
                }
            }

            memoryStream.Seek(0, SeekOrigin.Begin);
            return memoryStream.ToArray();
        }
        catch
        {
            return null;
        }
    }

    private static MailAddress? GetToMailAddress(this NotificationRecipient notificationRecipient)
    {
        // A recipient with only a phone number passes IsValid but fails the email check. Only
        // recipients with an address that TryCreate accepts produce a MailAddress.
        if (notificationRecipient == null || !notificationRecipient.IsValid())
        {
            return null;
        }

        if (string.IsNullOrWhiteSpace(notificationRecipient.EmailAddress))
        {
            return null;
        }

        return MailAddress.TryCreate(notificationRecipient.EmailAddress, notificationRecipient.DisplayName, Encoding.UTF8, out var mailAddress) ? mailAddress : null;
    }

    /// <summary>
    /// True when the recipient has a non-blank email address or phone number.
    /// </summary>
    private static bool IsValid(this NotificationRecipient notificationRecipient)
    {
        if (notificationRecipient == null)
        {
            return false;
        }

        if (string.IsNullOrWhiteSpace(notificationRecipient.EmailAddress) && string.IsNullOrWhiteSpace(notificationRecipient.PhoneNumber))
        {
            return false;
        }

        return true;
    }
}
