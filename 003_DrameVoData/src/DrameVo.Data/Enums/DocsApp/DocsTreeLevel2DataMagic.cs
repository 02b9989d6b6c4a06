/*
 * Declares the second level of a documentation tree as an enum whose members hold no data beyond
 * their integer values and their attributes: a BloggerInfo page reference, a Description display
 * text, a parent node in DocsTreeLevel1DataMagic, a Font Awesome TreeIcon class and, on two
 * members, a DocsPathSegment. Members 0 to 22 share one level-one parent, and members 23 and 24
 * sit under Admin. Any code that builds the tree, labels nodes or finds pages has to read these
 * attributes, so the tree's shape comes from the attributes and not from member order.
 */
using System.ComponentModel;
using DrameVo.Data.Attributes;

namespace DrameVo.Data.Enums.DocsApp;

/// <summary>
/// Every member has an explicit value running from 0 to 24, so inserting a member does not shift
/// the others, but changing a number changes which member that integer maps to.
/// </summary>
public enum DocsTreeLevel2DataMagic
{
    /// <summary>
    /// Each member carries the same set of attributes; the generic DocsTreeLevel1 attribute takes
    /// the level-one enum as its type argument, so the parent must be a DocsTreeLevel1DataMagic
    /// member.
    /// </summary>
    [BloggerInfo("7344255036719358881", BloggerType.Page)]
    [Description("Administrators")]
    [DocsTreeLevel1<DocsTreeLevel1DataMagic>(DocsTreeLevel1DataMagic.MerakiEstate)]
    [TreeIcon("fa-regular fa-user-secret")]
    Administrators = 0,

    [BloggerInfo("69893784449497638", BloggerType.Page)]
    [Description("AP SSIDs")]
    [DocsTreeLevel1<DocsTreeLevel1DataMagic>(DocsTreeLevel1DataMagic.MerakiEstate)]
    [TreeIcon("fa-regular fa-hard-drive")]
    ApSsids = 1,

    /// <summary>
    /// Icons are not unique: fa-chart-network appears here and on VpnPeers, and other icons are
    /// shared in the same way, so a node cannot be identified from its icon.
    /// </summary>
    [BloggerInfo("8575219434562633320", BloggerType.Page)]
    [Description("Appliance VLANs")]
    [DocsTreeLevel1<DocsTreeLevel1DataMagic>(DocsTreeLevel1DataMagic.MerakiEstate)]
    [TreeIcon("fa-regular fa-chart-network")]
    ApplianceVlans = 2,

    [BloggerInfo("2535847529589714510", BloggerType.Page)]
    [Description("Change History")]
    [DocsTreeLevel1<DocsTreeLevel1DataMagic>(DocsTreeLevel1DataMagic.MerakiEstate)]
    [TreeIcon("fa-regular fa-rectangle-history")]
    ChangeHistory = 3,

    [BloggerInfo("5774340196825649025", BloggerType.Page)]
    [Description("Client History")]
    [DocsTreeLevel1<DocsTreeLevel1DataMagic>(DocsTreeLevel1DataMagic.MerakiEstate)]
    [TreeIcon("fa-regular fa-bar-chart")]
    ClientHistory = 4,

    [BloggerInfo("6013512110241058159", BloggerType.Page)]
    [Description("Clients")]
    [DocsTreeLevel1<DocsTreeLevel1DataMagic>(DocsTreeLevel1DataMagic.MerakiEstate)]
    [TreeIcon("fa-regular fa-computer")]
    Clients = 5,

    [BloggerInfo("5345653468812135697", BloggerType.Page)]
    [Description("Config Templates")]
    [DocsTreeLevel1<DocsTreeLevel1DataMagic>(DocsTreeLevel1DataMagic.MerakiEstate)]
    [TreeIcon("fa-regular fa-gear")]
    ConfigTemplates = 6,

    /// <summary>
    /// The label shown comes from Description and not from the member name: CotermLicensing is
    /// shown as "Licensing (Co-Term)", which keeps it apart from the plain "Licensing" at value 11.
    /// </summary>
    [BloggerInfo("52972819630812723", BloggerType.Page)]
    [Description("Licensing (Co-Term)")]
    [DocsTreeLevel1<DocsTreeLevel1DataMagic>(DocsTreeLevel1DataMagic.MerakiEstate)]
    [TreeIcon("fa-regular fa-id-card")]
    CotermLicensing = 7,

    [BloggerInfo("5489468314215889322", BloggerType.Page)]
    [Description("Device History")]
    [DocsTreeLevel1<DocsTreeLevel1DataMagic>(DocsTreeLevel1DataMagic.MerakiEstate)]
    [TreeIcon("fa-regular fa-rectangle-history")]
    DeviceHistory = 8,

    [BloggerInfo("7586318134932275471", BloggerType.Page)]
    [Description("Devices")]
    [DocsTreeLevel1<DocsTreeLevel1DataMagic>(DocsTreeLevel1DataMagic.MerakiEstate)]
    [TreeIcon("fa-regular fa-server")]
    Devices = 9,

    [BloggerInfo("7767167123148145933", BloggerType.Page)]
    [Description("Floor Plans")]
    [DocsTreeLevel1<DocsTreeLevel1DataMagic>(DocsTreeLevel1DataMagic.MerakiEstate)]
    [TreeIcon("fa-regular fa-chart-tree-map")]
    FloorPlans = 10,

    [BloggerInfo("1407445086125304585", BloggerType.Page)]
    [Description("Licensing")]
    [DocsTreeLevel1<DocsTreeLevel1DataMagic>(DocsTreeLevel1DataMagic.MerakiEstate)]
    [TreeIcon("fa-regular fa-id-card")]
    Licensing = 11,

    [BloggerInfo("4472339652045026400", BloggerType.Page)]
    [Description("Networks")]
    [DocsTreeLevel1<DocsTreeLevel1DataMagic>(DocsTreeLevel1DataMagic.MerakiEstate)]
    [TreeIcon("fa-regular fa-network-wired")]
    Networks = 12,

    [BloggerInfo("2884206056886395801", BloggerType.Page)]
    [Description("Network Events")]
    [DocsTreeLevel1<DocsTreeLevel1DataMagic>(DocsTreeLevel1DataMagic.MerakiEstate)]
    [TreeIcon("fa-regular fa-face-surprise")]
    NetworkEvents = 13,

    /// <summary>
    /// The member name differs from its label, and DocsPathSegment gives it the segment
    /// "Organizations"; AdminOrganizations has the same Description and segment, so the two are
    /// only told apart by their level-one parent.
    /// </summary>
    [BloggerInfo("4039061887963952897", BloggerType.Page)]
    [Description("Organizations")]
    [DocsTreeLevel1<DocsTreeLevel1DataMagic>(DocsTreeLevel1DataMagic.MerakiEstate)]
    [DocsPathSegment("Organizations")]
    [TreeIcon("fa-regular fa-buildings")]
    EstateOrganizations = 14,

    [BloggerInfo("6037621295811672236", BloggerType.Page)]
    [Description("Ports")]
    [DocsTreeLevel1<DocsTreeLevel1DataMagic>(DocsTreeLevel1DataMagic.MerakiEstate)]
    [TreeIcon("fa-regular fa-ethernet")]
    Ports = 15,

    [BloggerInfo("7095533924064139462", BloggerType.Page)]
    [Description("Sensor Data")]
    [DocsTreeLevel1<DocsTreeLevel1DataMagic>(DocsTreeLevel1DataMagic.MerakiEstate)]
    [TreeIcon("fa-regular fa-sensor-on")]
    SensorData = 16,

    [BloggerInfo("2669995334222956510", BloggerType.Page)]
    [Description("Subscriptions")]
    [DocsTreeLevel1<DocsTreeLevel1DataMagic>(DocsTreeLevel1DataMagic.MerakiEstate)]
    [TreeIcon("fa-regular fa-receipt")]
    Subscriptions = 17,

    [BloggerInfo("446438352983414877", BloggerType.Page)]
    [Description("VPN Peers")]
    [DocsTreeLevel1<DocsTreeLevel1DataMagic>(DocsTreeLevel1DataMagic.MerakiEstate)]
    [TreeIcon("fa-regular fa-chart-network")]
    VpnPeers = 18,

    [BloggerInfo("8822587037872209530", BloggerType.Page)]
    [Description("WAN Usage")]
    [DocsTreeLevel1<DocsTreeLevel1DataMagic>(DocsTreeLevel1DataMagic.MerakiEstate)]
    [TreeIcon("fa-regular fa-ethernet")]
    WanUsage = 19,

    [BloggerInfo("4687967512767908349", BloggerType.Page)]
    [Description("Wireless Failures")]
    [DocsTreeLevel1<DocsTreeLevel1DataMagic>(DocsTreeLevel1DataMagic.MerakiEstate)]
    [TreeIcon("fa-regular fa-wifi-slash")]
    WirelessFailures = 20,

    [BloggerInfo("8838283803772279307", BloggerType.Page)]
    [Description("Wireless Health")]
    [DocsTreeLevel1<DocsTreeLevel1DataMagic>(DocsTreeLevel1DataMagic.MerakiEstate)]
    [TreeIcon("fa-regular fa-heart-pulse")]
    WirelessHealth = 21,

    [BloggerInfo("7869869680100141120", BloggerType.Page)]
    [Description("Wireless Health Overview")]
    [DocsTreeLevel1<DocsTreeLevel1DataMagic>(DocsTreeLevel1DataMagic.MerakiEstate)]
    [TreeIcon("fa-regular fa-heart-pulse")]
    WirelessHealthOverview = 22,

    /// <summary>
    /// From here on, the parent switches from the first level-one node to Admin.
    /// </summary>
    [BloggerInfo("8491984077173023556", BloggerType.Page)]
    [Description("Mac Vendors")]
    [DocsTreeLevel1<DocsTreeLevel1DataMagic>(DocsTreeLevel1DataMagic.Admin)]
    [TreeIcon("fa-regular fa-building-magnifying-glass")]
    MacVendors = 23,

    /// <summary>
    /// This is the last member and has no trailing comma; a new member would take value 25. Its
    /// label and path segment match EstateOrganizations at 14, so a lookup by Description or
    /// segment alone returns two candidates.
    /// </summary>
    [BloggerInfo("7526368575478127721", BloggerType.Page)]
    [Description("Organizations")]
    [DocsPathSegment("Organizations")]
    [DocsTreeLevel1<DocsTreeLevel1DataMagic>(DocsTreeLevel1DataMagic.Admin)]
    [TreeIcon("fa-regular fa-buildings")]
    AdminOrganizations = 24
}
