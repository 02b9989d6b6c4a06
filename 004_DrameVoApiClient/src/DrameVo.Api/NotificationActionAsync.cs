/*
 * An async callback that receives one SignalR notification and returns a Task to await.
 */
using DrameVo.Api.Shared;

namespace DrameVo.Api;

public delegate Task NotificationActionAsync(SignalRNotification arg);
