using System;
using System.Linq;
using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data
{
    /// <summary>
    /// Represents a notification to a user within a tenant, which may be delivered by email or popup.
    /// </summary>
    public class UserNotification : IdentifiedItem
    {
        /// <summary>
        /// Foreign key reference to the Person this in-app notification should be delivered to
        /// </summary>
        [Comment("Foreign key reference to the Person this in-app notification should be delivered to")]
        public int PersonId { get; set; }

        /// <summary>
        /// The notification subject line, used when the notification is delivered as an email or shown as a pop-up title
        /// </summary>
        [Comment("The notification subject line, used when the notification is delivered as an email or shown as a pop-up title")]
        public string? Subject { get; set; }

        /// <summary>
        /// The body content of the notification
        /// </summary>
        [Comment("The body content of the notification")]
        public string? Message { get; set; }

        /// <summary>
        /// The display name or address shown as the sender of this notification
        /// </summary>
        [Comment("The display name or address shown as the sender of this notification")]
        public string? FromDisplayText { get; set; }

        /// <summary>
        /// Whether this notification has already been delivered to the recipient
        /// </summary>
        [Comment("Whether this notification has already been delivered to the recipient")]
        public bool IsDelivered { get; set; }

        /// <summary>
        /// Whether delivery is restricted to administrators only, used to suppress delivery if the recipient Person is later downgraded from admin
        /// </summary>
        [Comment("Whether delivery is restricted to administrators only, used to suppress delivery if the recipient Person is later downgraded from admin")]
        public bool AdminsOnly { get; set; }

        /// <summary>
        /// Number of days after the notification's created date during which it remains valid for delivery
        /// </summary>
        [Comment("Number of days after the notification's created date during which it remains valid for delivery")]
        public int ValidForDays { get; set; }

        /// <summary>
        /// The mechanism used to deliver this notification, such as email or in-app pop-up
        /// </summary>
        [Comment("The mechanism used to deliver this notification, such as email or in-app pop-up")]
        public UserNotificationDeliveryType DeliveryType { get; set; }

        /// <summary>
        /// The category of notification, such as NewVersion, General, or Announcement
        /// </summary>
        [Comment("The category of notification, such as NewVersion, General, or Announcement")]
        public UserNotificationType Type { get; set; }

        /// <summary>
        /// Returns whether the notification has not yet been delivered and is still within its valid window
        /// </summary>
        /// <returns>True if the notification is pending delivery and has not expired, otherwise false</returns>
        public bool IsActivePending() => !IsDelivered && DateTime.UtcNow <= CreatedDateTimeUtc.AddDays(ValidForDays).Date;
    }
}
