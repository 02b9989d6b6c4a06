/*
 * Records a current branch name plus lists of branches and tags, each defaulting to empty rather
 * than null.
 */
namespace DrameVo.Data.Models;

using System.Collections.Generic;

public class GitConnectionStats
{
    public string Branch { get; set; } = string.Empty;
    public List<string> Branches { get; set; } = new List<string>();
    public List<string> Tags { get; set; } = new List<string>();
}
