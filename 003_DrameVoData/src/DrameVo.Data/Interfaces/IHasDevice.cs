/*
 * Exposes a read-only integer device identifier for implementing types.
 */
namespace DrameVo.Data.Interfaces;

public interface IHasDevice
{
    int DeviceId { get; }
}
