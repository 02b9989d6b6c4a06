/*
 * The level-one entries of the NCalc 101 docs tree, with values 0 to 6. Each entry has a
 * Description label, a TreeIcon and a BloggerInfo page.
 */
using System.ComponentModel;
using DrameVo.Data.Attributes;

namespace DrameVo.Data.Enums.DocsApp;

public enum DocsTreeLevel1NCalc101
{
    [Description("Quick Start")]
    [TreeIcon("fa-regular fa-rocket-launch")]
    [BloggerInfo("7010033594839739822", BloggerType.Page)]
    QuickStart = 0,
    
    [Description("Workspaces")]
    [TreeIcon("fa-regular fa-table-layout")]
    [BloggerInfo("6698949061503882149", BloggerType.Page)]
    Workspaces = 1,
    
    [Description("Expressions")]
    [TreeIcon("fa-regular fa-equals")]
    [BloggerInfo("2920141228431033323", BloggerType.Page)]
    Expressions = 2,
    
    [Description("Variables")]
    [TreeIcon("fa-regular fa-circle")]
    [BloggerInfo("6819234262194729212", BloggerType.Page)]
    Variables = 3,
    
    /// <summary>
    /// The member is named Output, but its label is Output and Results.
    /// </summary>
    [Description("Output and Results")]
    [TreeIcon("fa-regular fa-square-poll-vertical")]
    [BloggerInfo("127855088605208242", BloggerType.Page)]
    Output = 4,
    
    [Description("Examples")]
    [TreeIcon("fa-regular fa-lightbulb-on")]
    [BloggerInfo("6529620500108957907", BloggerType.Page)]
    Examples = 5,
    
    /// <summary>
    /// FAQ is all capitals here, while DocsTreeLevel1DataMagic spells its matching member Faq. A
    /// case-sensitive match on member names will treat the two differently.
    /// </summary>
    [Description("FAQ")]
    [TreeIcon("fa-regular fa-comment-question")]
    [BloggerInfo("2686407490470727455", BloggerType.Page)]
    FAQ = 6
}
