/*
 * Configures one data set within a connected system. It sets how the data set's items are queried,
 * filtered, ordered and matched against a state data set, how duplicates are handled, and which
 * create, update and delete operations may flow in and out. Mappings and Constants hang off it as
 * child collections. ConnectedSystemId and StateDataSetId tie it to its parent system and to the
 * internal state data set it maps to.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data;

public class SyncConnectedSystemDataSet : NamedItem
{
    // Whether this data set is enabled for synchronization
    [Comment("Whether this DataSet is actively synchronized as part of its parent Connected System")]
    public bool IsEnabled { get; set; }

    // Specifies which directions are permitted parameters for actions on this dataset (In, Out, Both or None)
    [Comment("Which direction(s) - In, Out, both, or none - create and delete operations are permitted to flow for this DataSet")]
    public SyncConnectedSystemDataSetCreateDeleteDirection CreateDeleteDirection { get; set; }
    /// <summary>
    /// This covers matches against the connected system. StateItemDuplicateHandling, further down,
    /// covers duplicates inside the internal state, so changing one rule does not change the other.
    /// </summary>
    [Comment("How duplicate matches between the Connected System and internal state are resolved for this DataSet (e.g. Remedy, Discard, RemoveFromConnectedSystem)")]
    public SyncConnectedSystemDataSetDuplicateHandling DuplicateHandling { get; set; }
    [Comment("The query mechanism/type used to communicate with the external system for this DataSet (e.g. SQL, REST)")]
    public string? QueryType { get; set; }
    /// <summary>
    /// The five query strings are independent nullable columns, and this class does not check them
    /// against QueryType or against each other.
    /// </summary>
    [Comment("The stored query expression used to retrieve all items of this DataSet from the Connected System")]
    public string? QueryGetAll { get; set; }
    [Comment("The stored query expression used to retrieve a single item of this DataSet from the Connected System by ID")]
    public string? QueryGetById { get; set; }
    [Comment("The stored query expression used to create a new item of this DataSet in the Connected System")]
    public string? QueryCreate { get; set; }
    [Comment("The stored query expression used to update an existing item of this DataSet in the Connected System")]
    public string? QueryUpdate { get; set; }
    [Comment("The stored query expression used to delete an item of this DataSet in the Connected System by ID")]
    public string? QueryDeleteById { get; set; }

    /// <summary>
    /// Both child collections are nullable and stay null until they are loaded or assigned.
    /// </summary>
    public virtual IEnumerable<SyncConnectedSystemDataSetMapping>? Mappings { get; set; }
    public virtual IEnumerable<SyncConnectedSystemDataSetConstant>? Constants { get; set; }

    // Foreign keys

    public virtual SyncConnectedSystem? ConnectedSystem { get; set; }
    /// <summary>
    /// A required foreign key, because it is a non-nullable int. By EF Core convention, a required
    /// relationship cascades deletes unless it is configured otherwise.
    /// </summary>
    [Comment("Foreign key reference to the SyncConnectedSystem that this DataSet configuration belongs to")]
    public int ConnectedSystemId { get; set; }

    public virtual SyncStateDataSet? StateDataSet { get; set; }
    /// <summary>
    /// Also required, so each data set maps to exactly one state data set.
    /// </summary>
    [Comment("Foreign key reference to the SyncStateDataSet (internal state entity type) that this Connected System DataSet is mapped to")]
    public int StateDataSetId { get; set; }
    /// <summary>
    /// These are the same flags as on SyncConnectedSystem, stored per data set. This class does not
    /// combine the two levels.
    /// </summary>
    [Comment("Whether the sync engine is permitted to write (create/update/delete) data to or from this DataSet at all")]
    public bool CanWrite { get; set; }
    [Comment("Whether items may be created in the internal Sync state from data read in (In direction) from this DataSet")]
    public bool CanCreateIn { get; set; }
    [Comment("Whether items may be updated in the internal Sync state from data read in (In direction) from this DataSet")]
    public bool CanUpdateIn { get; set; }
    [Comment("Whether items may be deleted from the internal Sync state as a result of data read in (In direction) from this DataSet")]
    public bool CanDeleteIn { get; set; }
    [Comment("Whether items may be created on the Connected System from the internal Sync state (Out direction) for this DataSet")]
    public bool CanCreateOut { get; set; }
    [Comment("Whether items may be updated on the Connected System from the internal Sync state (Out direction) for this DataSet")]
    public bool CanUpdateOut { get; set; }
    [Comment("Whether items may be deleted on the Connected System as a result of the internal Sync state (Out direction) for this DataSet")]
    public bool CanDeleteOut { get; set; }
    [Comment("An expression used to filter which items of this DataSet are included in the sync")]
    public string? Filter { get; set; }
    [Comment("Extra options string passed to the Connected System for this DataSet's query (imported from QueryConfig.Options)")]
    public string? QueryOptions { get; set; }
    [Comment("The name of the identity field on the Connected System item for this DataSet, if required (imported from QueryConfig.IdField)")]
    public string? QueryIdField { get; set; }
    [Comment("The order-by specification applied by the Connected System when querying this DataSet, if supported (imported from QueryConfig.OrderBy)")]
    public string? QueryOrderBy { get; set; }
    [Comment("The order-by applied in-process after results are returned for this DataSet (imported from QueryConfig.PostOrderBy)")]
    public string? QueryPostOrderBy { get; set; }
    /// <summary>
    /// A non-nullable enum, so an unset direction takes the enum's zero value, as do the other enum
    /// settings in this class.
    /// </summary>
    [Comment("The direction (Ascending or Descending) for the post-query order-by of this DataSet")]
    public SyncConnectedSystemDataSetPostOrderByDirection QueryPostOrderByDirection { get; set; }
    /// <summary>
    /// Like every bool here, this defaults to false, so a new data set starts with IsEnabled, every
    /// permission flag and OutputToWorkbook all off.
    /// </summary>
    [Comment("Whether the first data fetch for this DataSet is written out to a workbook (diagnostic aid, imported from OutputToWorkbook)")]
    public bool OutputToWorkbook { get; set; }
    [Comment("How duplicate matches within the internal Sync state are resolved for this DataSet (imported from StateItemDuplicateHandling)")]
    public SyncConnectedSystemDataSetStateItemDuplicateHandling StateItemDuplicateHandling { get; set; }
}
