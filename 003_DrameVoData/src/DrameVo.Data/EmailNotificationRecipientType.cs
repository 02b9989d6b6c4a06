/*
 * Places a notification recipient on the To, Cc or Bcc line; 0 is Unknown.
 */
namespace DrameVo.Data;

public enum EmailNotificationRecipientType
{
	Unknown = 0,
	To = 1,
	Cc = 2,
	Bcc = 3,
}
