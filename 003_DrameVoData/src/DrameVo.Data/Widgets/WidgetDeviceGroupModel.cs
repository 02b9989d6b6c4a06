namespace DrameVo.Data
{
    /// <summary>
    /// Identifies a single device group within a topology widget definition
    /// </summary>
    public class WidgetDeviceGroupModel
    {
        /// <summary>
        /// The device group's identifier
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// The device group's full path
        /// </summary>
        public required string FullPath { get; set; }
    }
}
