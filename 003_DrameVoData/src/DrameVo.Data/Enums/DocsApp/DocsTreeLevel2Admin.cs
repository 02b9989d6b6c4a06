/*
 * Declares the second tier of the admin documentation tree as an enum that holds no code, only
 * metadata in attributes. Each member gets a display name through DescriptionAttribute, an icon
 * class string through TreeIcon, its parent DocsTreeLevel1Admin value through the generic
 * DocsTreeLevel1 attribute, and a BloggerInfo id of type Page. Connection pages also carry old
 * path strings through DocsLegacyPath, and SuperAdmin pages carry the SuperAdminOnlyHelp marker.
 * Members are laid out by parent in the order ReportMagic, DataMagic, Connections, SuperAdmin.
 * Since the enum has no logic, these attributes can only be reached through reflection on each
 * member.
 */
using System.ComponentModel;
using DrameVo.Data.Attributes;

namespace DrameVo.Data.Enums.DocsApp
{
    /// <summary>
    /// No member sets an explicit value, so each one's int value is its position, starting at
    /// CachedValues = 0. Inserting or reordering members changes the number behind every later
    /// member, which matters to anything that stores or compares these as integers.
    /// </summary>
    public enum DocsTreeLevel2Admin
    {
        // Report Magic
        [Description("Cached Values")]
            [TreeIcon($"fa-regular fa-tally")]
        [DocsTreeLevel1<DocsTreeLevel1Admin>(DocsTreeLevel1Admin.ReportMagic)]
        [BloggerInfo("8748184632929349032", BloggerType.Page)]
        CachedValues,
        
        /// <summary>
        /// Shares the ReportMagic parent with CachedValues. Neither ReportMagic nor DataMagic pages
        /// have a DocsLegacyPath; only the Connections entries carry old path strings.
        /// </summary>
        [Description("Macro Defaults")]
            [TreeIcon($"fa-regular fa-sliders")]
        [DocsTreeLevel1<DocsTreeLevel1Admin>(DocsTreeLevel1Admin.ReportMagic)]
        [BloggerInfo("4690839480901266043", BloggerType.Page)]
        MacroDefaults,

        // Data Magic
        [Description("Syncs")]
            [TreeIcon($"fa-regular fa-rotate")]
        [DocsTreeLevel1<DocsTreeLevel1Admin>(DocsTreeLevel1Admin.DataMagic)]
        [BloggerInfo("5286649447453815386", BloggerType.Page)]
        Syncs,
        
        /// <summary>
        /// Placed beside Syncs under DataMagic. The parent comes only from the DocsTreeLevel1
        /// argument, not from the comment heading above the group, so moving a page to another
        /// group means changing that argument.
        /// </summary>
        [Description("Sync Executions")]
            [TreeIcon($"fa-regular fa-rotate-exclamation")]
        [DocsTreeLevel1<DocsTreeLevel1Admin>(DocsTreeLevel1Admin.DataMagic)]
        [BloggerInfo("5348533884009205741", BloggerType.Page)]
        SyncExecutions,

        // Connections
        [Description("Connection Role Security")]
            [TreeIcon($"fa-regular fa-shield-check")]
        [DocsTreeLevel1<DocsTreeLevel1Admin>(DocsTreeLevel1Admin.Connections)]
        [DocsLegacyPath("help/Connection_Role_Security")]
        [BloggerInfo("6710104469763340161", BloggerType.Page)]
        ConnectionRoleSecurity,
        
        /// <summary>
        /// Like ConnectionRoleSecurity and LogicMonitorDataMagicConfiguration, this member does not
        /// follow the ...Connections naming. The Description string supplies the shown text, so
        /// member names and display names can differ freely.
        /// </summary>
        [Description("Agent Connections (In-House Systems)")]
            [TreeIcon($"fa-regular fa-plug")]
        [DocsTreeLevel1<DocsTreeLevel1Admin>(DocsTreeLevel1Admin.Connections)]
        [DocsLegacyPath("help/agents")]
        [BloggerInfo("7655554382526554661", BloggerType.Page)]
        Agents,
        
        /// <summary>
        /// From here the TreeIcon strings drop the $ prefix used above. A $ string with no
        /// placeholders is the same constant, so both forms give identical attribute values. Most
        /// connection pages from here reuse this plug icon.
        /// </summary>
        [Description("AutoTask Connections")]
            [TreeIcon("fa-regular fa-plug")]
        [DocsTreeLevel1<DocsTreeLevel1Admin>(DocsTreeLevel1Admin.Connections)]
        [DocsLegacyPath("help/Connecting_AutoTask")]
        [BloggerInfo("5217116889305025480", BloggerType.Page)]
        AutoTaskConnections,
        
        [Description("Azure Blob Storage Connections")]
            [TreeIcon("fa-regular fa-plug")]
        [DocsTreeLevel1<DocsTreeLevel1Admin>(DocsTreeLevel1Admin.Connections)]
        [DocsLegacyPath("help/Connecting_AzureBlobStorage")]
        [BloggerInfo("4521542993645694799", BloggerType.Page)]
        AzureBlobStorageConnections,
        
        [Description("Certify Connections")]
            [TreeIcon("fa-regular fa-plug")]
        [DocsTreeLevel1<DocsTreeLevel1Admin>(DocsTreeLevel1Admin.Connections)]
        [DocsLegacyPath("help/Connecting_Certify")]
        [BloggerInfo("5217178740601385565", BloggerType.Page)]
        CertifyConnections,
        
        [Description("Cherwell Connections")]
            [TreeIcon("fa-regular fa-plug")]
        [DocsTreeLevel1<DocsTreeLevel1Admin>(DocsTreeLevel1Admin.Connections)]
        [DocsLegacyPath("help/Connecting_Cherwell")]
        [BloggerInfo("423655971937567291", BloggerType.Page)]
        CherwellConnections,
        
        [Description("Cisco Connections")]
            [TreeIcon("fa-regular fa-plug")]
        [DocsTreeLevel1<DocsTreeLevel1Admin>(DocsTreeLevel1Admin.Connections)]
        [DocsLegacyPath("help/Connecting_Cisco")]
        [BloggerInfo("8169187291856417271", BloggerType.Page)]
        CiscoConnections,
        
        [Description("CloudHealth Connections")]
            [TreeIcon("fa-regular fa-plug")]
        [DocsTreeLevel1<DocsTreeLevel1Admin>(DocsTreeLevel1Admin.Connections)]
        [DocsLegacyPath("help/Connecting_CloudHealth")]
        [BloggerInfo("895239582897711001", BloggerType.Page)]
        CloudHealthConnections,
        
        [Description("Codacy Connections")]
            [TreeIcon("fa-regular fa-plug")]
        [DocsTreeLevel1<DocsTreeLevel1Admin>(DocsTreeLevel1Admin.Connections)]
        [DocsLegacyPath("help/Connecting_Codacy")]
        [BloggerInfo("6962143478534932627", BloggerType.Page)]
        CodacyConnections,
        
        [Description("ConnectWise Manage Connections")]
            [TreeIcon("fa-regular fa-plug")]
        [DocsTreeLevel1<DocsTreeLevel1Admin>(DocsTreeLevel1Admin.Connections)]
        [DocsLegacyPath("help/Connecting_ConnectWiseManage")]
        [BloggerInfo("7036389243749594683", BloggerType.Page)]
        ConnectWiseManageConnections,
        
        /// <summary>
        /// Takes the database icon instead of the shared plug. Each member's icon is just the
        /// string given here, so repeating or changing it affects only this entry.
        /// </summary>
        [Description("Database Connections")]
            [TreeIcon("fa-regular fa-database")]
        [DocsTreeLevel1<DocsTreeLevel1Admin>(DocsTreeLevel1Admin.Connections)]
        [DocsLegacyPath("help/Connecting_Database")]
        [BloggerInfo("1289302474616547481", BloggerType.Page)]
        DatabaseConnections,

        /// <summary>
        /// Uses the fa-brands family instead of fa-regular. The whole string, family word included,
        /// is the icon value, so switching family means editing both words.
        /// </summary>
        [Description("Git / GitHub Connections")]
            [TreeIcon("fa-brands fa-github")]
        [DocsTreeLevel1<DocsTreeLevel1Admin>(DocsTreeLevel1Admin.Connections)]
        [DocsLegacyPath("help/Connecting_Git")]
        [BloggerInfo("4167270185118459834", BloggerType.Page)]
        GitConnections,
        
        [Description("Halo PSA Connections")]
            [TreeIcon("fa-regular fa-plug")]
        [DocsTreeLevel1<DocsTreeLevel1Admin>(DocsTreeLevel1Admin.Connections)]
        [DocsLegacyPath("help/Connecting_HaloPsa")]
        [BloggerInfo("2669150621199451588", BloggerType.Page)]
        HaloPsaConnections,
        
        [Description("Highlight Connections")]
            [TreeIcon("fa-regular fa-plug")]
        [DocsTreeLevel1<DocsTreeLevel1Admin>(DocsTreeLevel1Admin.Connections)]
        [DocsLegacyPath("help/Connecting_Highlight")]
        [BloggerInfo("5253496204071414140", BloggerType.Page)]
        HighlightConnections,
        
        [Description("HubSpot Connections")]
            [TreeIcon("fa-regular fa-plug")]
        [DocsTreeLevel1<DocsTreeLevel1Admin>(DocsTreeLevel1Admin.Connections)]
        [DocsLegacyPath("help/Connecting_HubSpot")]
        [BloggerInfo("3815739157182557700", BloggerType.Page)]
        HubSpotConnections,
        
        [Description("IMAP Connections")]
            [TreeIcon("fa-regular fa-circle-envelope")]
        [DocsTreeLevel1<DocsTreeLevel1Admin>(DocsTreeLevel1Admin.Connections)]
        [DocsLegacyPath("help/Connecting_Imap")]
        [BloggerInfo("843899588811084576", BloggerType.Page)]
        ImapConnections,
        
        [Description("Jira Connections")]
            [TreeIcon("fa-brands fa-jira")]
        [DocsTreeLevel1<DocsTreeLevel1Admin>(DocsTreeLevel1Admin.Connections)]
        [DocsLegacyPath("help/Connecting_Jira")]
        [BloggerInfo("3013416593989331564", BloggerType.Page)]
        JiraConnections,
        
        [Description("Kubernetes Connections")]
            [TreeIcon("fa-regular fa-dharmachakra")]
        [DocsTreeLevel1<DocsTreeLevel1Admin>(DocsTreeLevel1Admin.Connections)]
        [DocsLegacyPath("help/Connecting_Kubernetes")]
        [BloggerInfo("4633761162640835458", BloggerType.Page)]
        KubernetesConnections,
        
        [Description("LogicMonitor Connections")]
            [TreeIcon("fa-regular fa-plug")]
        [DocsTreeLevel1<DocsTreeLevel1Admin>(DocsTreeLevel1Admin.Connections)]
        [DocsLegacyPath("help/Connecting_logicmonitor")]
        [BloggerInfo("5449558292867936772", BloggerType.Page)]
        LogicMonitorConnections,
        
        /// <summary>
        /// This is a configuration page rather than a connection type, yet it is filed under
        /// Connections purely through its DocsTreeLevel1 argument. It has a legacy path of its own,
        /// separate from LogicMonitorConnections above.
        /// </summary>
        [Description("LogicMonitor DataMagic Configuration")]
            [TreeIcon("fa-regular fa-plug")]
        [DocsTreeLevel1<DocsTreeLevel1Admin>(DocsTreeLevel1Admin.Connections)]
        [DocsLegacyPath("help/LogicMonitor_DataMagic_Configuration")]
        [BloggerInfo("4073773768684708323", BloggerType.Page)]
        LogicMonitorDataMagicConfiguration,
        
        /// <summary>
        /// The display text and member name say DrameVo, while the legacy path string reads
        /// Connecting_ReportMagic. The three values are set separately and need not match.
        /// </summary>
        [Description("DrameVo Connections")]
            [TreeIcon("fa-regular fa-plug")]
        [DocsTreeLevel1<DocsTreeLevel1Admin>(DocsTreeLevel1Admin.Connections)]
        [DocsLegacyPath("help/Connecting_ReportMagic")]
        [BloggerInfo("3532196655618645037", BloggerType.Page)]
        DrameVoConnections,
        
        /// <summary>
        /// Meraki is the one member with two DocsLegacyPath attributes. Applying the same attribute
        /// twice compiles only when that attribute allows multiple uses, so code reading it can get
        /// more than one path per member.
        /// </summary>
        [Description("Meraki Connections")]
            [TreeIcon("fa-regular fa-plug")]
        [DocsTreeLevel1<DocsTreeLevel1Admin>(DocsTreeLevel1Admin.Connections)]
        [DocsLegacyPath("help/Connecting_Meraki")]
        [DocsLegacyPath("connectionsandagents/merakiconnections")]
        [BloggerInfo("3248670074942921872", BloggerType.Page)]
        MerakiConnections,
        
        /// <summary>
        /// The member name drops the Microsoft prefix found in the display text, as
        /// DataverseConnections below also does; only the Description string decides what is shown.
        /// </summary>
        [Description("Microsoft Azure Connections")]
            [TreeIcon("fa-regular fa-plug")]
        [DocsTreeLevel1<DocsTreeLevel1Admin>(DocsTreeLevel1Admin.Connections)]
        [DocsLegacyPath("help/Connecting_Azure")]
        [BloggerInfo("3289627567709584065", BloggerType.Page)]
        AzureConnections,
        
        [Description("Microsoft Dataverse Connections")]
            [TreeIcon("fa-regular fa-plug")]
        [DocsTreeLevel1<DocsTreeLevel1Admin>(DocsTreeLevel1Admin.Connections)]
        [DocsLegacyPath("help/Connecting_Dataverse")]
        [BloggerInfo("5015746750708281450", BloggerType.Page)]
        DataverseConnections,
        
        [Description("Salesforce Connections")]
            [TreeIcon("fa-brands fa-salesforce")]
        [DocsTreeLevel1<DocsTreeLevel1Admin>(DocsTreeLevel1Admin.Connections)]
        [DocsLegacyPath("help/Connecting_Salesforce")]
        [BloggerInfo("3029405858994856169", BloggerType.Page)]
        SalesforceConnections,
        
        [Description("ServiceNow Connections")]
            [TreeIcon("fa-regular fa-plug")]
        [DocsTreeLevel1<DocsTreeLevel1Admin>(DocsTreeLevel1Admin.Connections)]
        [DocsLegacyPath("help/Connecting_ServiceNow")]
        [BloggerInfo("5906637367210576088", BloggerType.Page)]
        ServiceNowConnections,
        
        [Description("SharePoint Connections")]
            [TreeIcon("fa-regular fa-plug")]
        [DocsTreeLevel1<DocsTreeLevel1Admin>(DocsTreeLevel1Admin.Connections)]
        [DocsLegacyPath("help/Connecting_SharePoint")]
        [BloggerInfo("7957914904156765410", BloggerType.Page)]
        SharePointConnections,

        [Description("SFTP Connections")]
            [TreeIcon("fa-regular fa-plug")]
        [DocsTreeLevel1<DocsTreeLevel1Admin>(DocsTreeLevel1Admin.Connections)]
        [DocsLegacyPath("help/Connecting_Sftp")]
        [BloggerInfo("5665550405111809747", BloggerType.Page)]
        SftpConnections,

        /// <summary>
        /// SMTP shares the envelope icon with IMAP rather than using the plug. Icons are not
        /// required to be unique, and several entries here repeat one.
        /// </summary>
        [Description("SMTP Connections")]
            [TreeIcon("fa-regular fa-circle-envelope")]
        [DocsTreeLevel1<DocsTreeLevel1Admin>(DocsTreeLevel1Admin.Connections)]
        [DocsLegacyPath("help/Connecting_Smtp")]
        [BloggerInfo("9220869632150343495", BloggerType.Page)]
        SmtpConnections,

        /// <summary>
        /// Here DocsLegacyPath is written before DocsTreeLevel1, unlike its neighbours. The order
        /// in which attributes are written does not change which attributes the member has.
        /// </summary>
        [Description("Toggl Connections")]
            [TreeIcon("fa-regular fa-plug")]
        [DocsLegacyPath("help/Connecting_Toggl")]
        [DocsTreeLevel1<DocsTreeLevel1Admin>(DocsTreeLevel1Admin.Connections)]
        [BloggerInfo("1985114406932384997", BloggerType.Page)]
        TogglConnections,
        
        [Description("Web Connections")]
            [TreeIcon("fa-regular fa-globe")]
        [DocsTreeLevel1<DocsTreeLevel1Admin>(DocsTreeLevel1Admin.Connections)]
        [DocsLegacyPath("help/Connecting_Web")]
        [BloggerInfo("3560536063991458587", BloggerType.Page)]
        WebConnections,
        
        [Description("WordPress Connections")]
            [TreeIcon("fa-brands fa-wordpress")]
        [DocsTreeLevel1<DocsTreeLevel1Admin>(DocsTreeLevel1Admin.Connections)]
        [DocsLegacyPath("help/Connecting_WordPress")]
        [BloggerInfo("2179605299335915423", BloggerType.Page)]
        WordPressConnections,

        // Super Admin-only pages
            
        [Description("Ageing Events")]
            [TreeIcon("fa-regular fa-skull-crossbones")]
        [DocsTreeLevel1<DocsTreeLevel1Admin>(DocsTreeLevel1Admin.SuperAdmin)]
        [SuperAdminOnlyHelp]
        [BloggerInfo("6708186671502558879", BloggerType.Page)]
        Ageing,
        /// <summary>
        /// Like every entry in this SuperAdmin group, this one adds the argument-less
        /// SuperAdminOnlyHelp marker and has no legacy path; its presence is all the marker
        /// conveys. The marker and the SuperAdmin parent are set independently, so a new page here
        /// needs both attributes.
        /// </summary>
        [Description("API Tokens")]
            [TreeIcon("fa-regular fa-ticket-perforated")]
        [DocsTreeLevel1<DocsTreeLevel1Admin>(DocsTreeLevel1Admin.SuperAdmin)]
        [SuperAdminOnlyHelp]
        [BloggerInfo("339712823231529130", BloggerType.Page)]
        ApiTokens,
        /// <summary>
        /// Audit Logs reuses the database icon of Database Connections; nothing in the enum
        /// enforces distinct icons across parents.
        /// </summary>
        [Description("Audit Logs")]
            [TreeIcon("fa-regular fa-database")]
        [DocsTreeLevel1<DocsTreeLevel1Admin>(DocsTreeLevel1Admin.SuperAdmin)]
        [SuperAdminOnlyHelp]
        [BloggerInfo("8869014928023549198", BloggerType.Page)]
        AuditLogs,
        [Description("Feedback")]
            [TreeIcon("fa-regular fa-ticket-alt")]
        [DocsTreeLevel1<DocsTreeLevel1Admin>(DocsTreeLevel1Admin.SuperAdmin)]
        [SuperAdminOnlyHelp]
        [BloggerInfo("8488315992644762539", BloggerType.Page)]
        Feedback,
        [Description("Global Settings")]
            [TreeIcon("fa-regular fa-gear")]
        [DocsTreeLevel1<DocsTreeLevel1Admin>(DocsTreeLevel1Admin.SuperAdmin)]
        [SuperAdminOnlyHelp]
        [BloggerInfo("8824434597877163973", BloggerType.Page)]
        GlobalSettings,
        [Description("Jobs")]
            [TreeIcon("fa-regular fa-gift")]
        [DocsTreeLevel1<DocsTreeLevel1Admin>(DocsTreeLevel1Admin.SuperAdmin)]
        [SuperAdminOnlyHelp]
        [BloggerInfo("4249873319212661151", BloggerType.Page)]
        Jobs,
        [Description("Messaging")]
            [TreeIcon("fa-regular fa-bullhorn")]
        [DocsTreeLevel1<DocsTreeLevel1Admin>(DocsTreeLevel1Admin.SuperAdmin)]
        [SuperAdminOnlyHelp]
        [BloggerInfo("886270199562322016", BloggerType.Page)]
        Messaging,   
        [Description("Notifications")]
            [TreeIcon("fa-regular fa-paper-plane")]
        [DocsTreeLevel1<DocsTreeLevel1Admin>(DocsTreeLevel1Admin.SuperAdmin)]
        [SuperAdminOnlyHelp]
        [BloggerInfo("4268435783521256096", BloggerType.Page)]
        Notifications,
        [Description("Projects")]
            [TreeIcon("fa-regular fa-rectangle-vertical-history")]
        [DocsTreeLevel1<DocsTreeLevel1Admin>(DocsTreeLevel1Admin.SuperAdmin)]
        [SuperAdminOnlyHelp]
        [BloggerInfo("2164275328232223666", BloggerType.Page)]
        Projects,
        /// <summary>
        /// The display text matches the member name exactly here. For SignalR, Description still
        /// supplies the shown name independently of the identifier.
        /// </summary>
        [Description("SignalR")]
            [TreeIcon("fa-regular fa-signal-stream")]
        [DocsTreeLevel1<DocsTreeLevel1Admin>(DocsTreeLevel1Admin.SuperAdmin)]
        [SuperAdminOnlyHelp]
        [BloggerInfo("4995384096235860227", BloggerType.Page)]
        SignalR,
        [Description("Subscriptions")]
            [TreeIcon("fa-regular fa-credit-card")]
        [DocsTreeLevel1<DocsTreeLevel1Admin>(DocsTreeLevel1Admin.SuperAdmin)]
        [SuperAdminOnlyHelp]
        [BloggerInfo("2244865823477333105", BloggerType.Page)]
        Subscriptions,
        [Description("Tenants")]
            [TreeIcon("fa-regular fa-buildings")]
        [DocsTreeLevel1<DocsTreeLevel1Admin>(DocsTreeLevel1Admin.SuperAdmin)]
        [SuperAdminOnlyHelp]
        [BloggerInfo("1902312170873658643", BloggerType.Page)]
        Tenants,
        [Description("Users")]
            [TreeIcon("fa-regular fa-users")]
        [DocsTreeLevel1<DocsTreeLevel1Admin>(DocsTreeLevel1Admin.SuperAdmin)]
        [SuperAdminOnlyHelp]
        [BloggerInfo("6938497628599386541", BloggerType.Page)]
        Users,
        /// <summary>
        /// Workers is the last member, so it holds the highest implicit int value. Appending new
        /// pages after it leaves every existing member's value unchanged, whereas inserting earlier
        /// would shift them.
        /// </summary>
        [Description("Workers")]
            [TreeIcon("fa-regular fa-hammer")]
        [DocsTreeLevel1<DocsTreeLevel1Admin>(DocsTreeLevel1Admin.SuperAdmin)]
        [SuperAdminOnlyHelp]
        [BloggerInfo("1952353885141945669", BloggerType.Page)]
        Workers,
    }
}
