/*
 * Three enums list the first-level sections of documentation trees, one enum per tree, with each
 * member's data held in attributes rather than code. Every member has a System.ComponentModel
 * Description for its display title, a BloggerInfo holding a numeric id string and the Page kind,
 * and a TreeIcon holding a Font Awesome "fa-regular" class pair. A few members add further
 * markers: legacy paths, a path segment that differs from the member name, an admin restriction or
 * an exclusion. Member order sets the implicit integer values, starting at zero in each enum.
 */
using System.ComponentModel;
using DrameVo.Data.Attributes;

namespace DrameVo.Data.Enums.DocsApp;

/// <summary>
/// Nine members, QuickStart through Macros, so their implicit values run 0 to 8; inserting a member
/// anywhere but the end shifts the value of every member after it.
/// </summary>
public enum DocsTreeLevel1ReportMagic
{
	/// <summary>
	/// QuickStart adds one DocsLegacyPath to the three attributes that every member in this file
	/// carries.
	/// </summary>
	[DocsLegacyPath("help/quickstart")]
    [Description( "Quick Start" )]
    [BloggerInfo( "6433398047626161590", BloggerType.Page )]
    [TreeIcon( "fa-regular fa-rocket-launch" )]
    QuickStart,
    [Description("The ReportMagic Menu")]
    [BloggerInfo( "3232164450458205161", BloggerType.Page )]
    [TreeIcon( "fa-regular fa-bars" )]
    Menu,
    [Description("Getting Started")]
    [BloggerInfo( "107275133718651653", BloggerType.Page )]
    [TreeIcon( "fa-regular fa-circle-info" )]
    GettingStarted,
    /// <summary>
    /// Connections is the only member in this file with DocsPathSegment, and that segment differs
    /// from both the member name and its Description text.
    /// </summary>
    [Description("Connections and Agents")]
    [BloggerInfo( "2440427113868394658", BloggerType.Page )]
    [TreeIcon( "fa-regular fa-plug-circle-check" )]
    [DocsPathSegment("ConnectionsAndAgents")]
    Connections,
    [Description("Writing Reports")]
    [BloggerInfo( "4241701965007522091", BloggerType.Page )]
    [TreeIcon( "fa-regular fa-file-pen" )]
    Reports,
    [Description("API Access")]
    [BloggerInfo( "6566993474553134281", BloggerType.Page )]
    [TreeIcon( "fa-regular fa-robot" )]
    Api,
    [Description("Advanced")]
    [BloggerInfo( "673877297759778690", BloggerType.Page )]
    [TreeIcon( "fa-regular fa-graduation-cap" )]
    Advanced,
    [Description("Miscellaneous")]
    [BloggerInfo( "8999092673059230813", BloggerType.Page )]
    [TreeIcon( "fa-regular fa-puzzle-piece" )]
    Miscellaneous,
    /// <summary>
    /// Macros is the only member in this file marked ExcludeEnum, and it applies DocsLegacyPath
    /// twice, which compiles only because that attribute allows multiple uses; the second path is
    /// the first plus a fragment.
    /// </summary>
    [Description("Macros")]
    [ExcludeEnum]
    [BloggerInfo( "", BloggerType.Page )]
    [TreeIcon( "fa-regular fa-square-code" )]
    [DocsLegacyPath("help/Macros")]
    [DocsLegacyPath("help/Macros#coremacros")]
    Macros
}

/// <summary>
/// All fifteen members carry the same four attributes in the same order, SuperAdminOnlyHelp
/// included, and their implicit values run 0 to 14.
/// </summary>
public enum DocsTreeLevel1OpsDashboard
{
    [Description( "Overview" )]
    [BloggerInfo( "5698877383399911631", BloggerType.Page )]
    [SuperAdminOnlyHelp]
    [TreeIcon( "fa-regular fa-circle-info" )]
    Overview,
    [Description( "Builds" )]
    [BloggerInfo( "383347143654079952", BloggerType.Page )]
    [SuperAdminOnlyHelp]
    [TreeIcon( "fa-regular fa-hammer" )]
    Builds,
    [Description( "CNPG" )]
    [BloggerInfo( "1649458661791038815", BloggerType.Page )]
    [SuperAdminOnlyHelp]
    [TreeIcon( "fa-regular fa-database" )]
    Cnpg,
    [Description( "ConnectMagic" )]
    [BloggerInfo( "1585516875140673397", BloggerType.Page )]
    [SuperAdminOnlyHelp]
    [TreeIcon( "fa-regular fa-plug" )]
    ConnectMagic,
    [Description( "DocMagic" )]
    [BloggerInfo( "1925042403691534288", BloggerType.Page )]
    [SuperAdminOnlyHelp]
    [TreeIcon( "fa-regular fa-file-lines" )]
    DocMagic,
    [Description( "Elasticsearch" )]
    [BloggerInfo( "4449172678887375602", BloggerType.Page )]
    [SuperAdminOnlyHelp]
    [TreeIcon( "fa-regular fa-magnifying-glass" )]
    Elasticsearch,
    [Description( "HA Proxy" )]
    [BloggerInfo( "6214639939419767555", BloggerType.Page )]
    [SuperAdminOnlyHelp]
    [TreeIcon( "fa-regular fa-network-wired" )]
    HaProxy,
    [Description( "Harbor" )]
    [BloggerInfo( "2342708717866839649", BloggerType.Page )]
    [SuperAdminOnlyHelp]
    [TreeIcon( "fa-regular fa-ship" )]
    Harbor,
    [Description( "Jira" )]
    [BloggerInfo( "569273472947473030", BloggerType.Page )]
    [SuperAdminOnlyHelp]
    [TreeIcon( "fa-regular fa-ticket" )]
    Jira,
    [Description( "DrameVo" )]
    [BloggerInfo( "4724359343493038879", BloggerType.Page )]
    [SuperAdminOnlyHelp]
    [TreeIcon( "fa-regular fa-wand-magic-sparkles" )]
    DrameVo,
    [Description( "Nodes" )]
    [BloggerInfo( "9207893545896124792", BloggerType.Page )]
    [SuperAdminOnlyHelp]
    [TreeIcon( "fa-regular fa-server" )]
    Nodes,
    [Description( "NuGet Checks Reference" )]
    [BloggerInfo( "6582982369023894194", BloggerType.Page )]
    [SuperAdminOnlyHelp]
    [TreeIcon( "fa-regular fa-box-open" )]
    NuGetChecksReference,
    [Description( "RM Regression" )]
    [BloggerInfo( "5548234066601667339", BloggerType.Page )]
    [SuperAdminOnlyHelp]
    [TreeIcon( "fa-regular fa-chart-line" )]
    ReportRegression,
    [Description( "VPN" )]
    [BloggerInfo( "6711972664153389106", BloggerType.Page )]
    [SuperAdminOnlyHelp]
    [TreeIcon( "fa-regular fa-shield-halved" )]
    Vpn,
    [Description( "Web Services" )]
    [BloggerInfo( "4998737450755584046", BloggerType.Page )]
    [SuperAdminOnlyHelp]
    [TreeIcon( "fa-regular fa-globe" )]
    WebServices
}

/// <summary>
/// The smallest tree, with three members valued 0 to 2 and no markers beyond the three attributes
/// that every member in this file carries.
/// </summary>
public enum DocsTreeLevel1ProMagic
{
    [Description("Quick Start")]
    [BloggerInfo( "1452882343508325423", BloggerType.Page )]
    [TreeIcon( "fa-regular fa-rocket-launch" )]	
    QuickStart,
    [Description("Projects")]
    [BloggerInfo( "2164275328232223666", BloggerType.Page )]
    [TreeIcon( "fa-regular fa-rectangle-vertical-history" )]
    Projects,
    [Description("Issues")]
    [BloggerInfo( "2134872117123730475", BloggerType.Page )]
    [TreeIcon( "fa-regular fa-rectangle-list" )]
    Issues
}
