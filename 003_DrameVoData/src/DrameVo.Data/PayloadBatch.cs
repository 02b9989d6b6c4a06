/*
 * Wraps a list of payload entries serialized under the name BatchEntries; the list starts empty
 * when the object is constructed.
 */
using System.Text.Json.Serialization;
using System.Runtime.Serialization;

namespace DrameVo.Data;

[DataContract]
public class PayloadBatch
{
    [DataMember(Name = "BatchEntries")]
    [JsonPropertyName("BatchEntries")]
    public IList<PayloadBatchEntry> BatchEntries { get; set; } = [];
}
