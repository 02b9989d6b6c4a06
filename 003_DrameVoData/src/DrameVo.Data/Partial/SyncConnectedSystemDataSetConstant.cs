/*
 * A named fixed value attached to one connected-system data set. ConnectedSystemDataSetId is a
 * non-nullable int, so by EF Core convention each constant requires its parent data set.
 */
using DrameVo.Data;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data;

public class SyncConnectedSystemDataSetConstant : NamedItem
{
    [Comment("The fixed value substituted wherever this constant is referenced in the DataSet's mapping expressions")]
    public string? Value { get; set; }

    public virtual SyncConnectedSystemDataSet? ConnectedSystemDataSet { get; set; }

    [Comment("Foreign key reference to the SyncConnectedSystemDataSet that this constant applies to")]
    public int ConnectedSystemDataSetId { get; set; }
}
