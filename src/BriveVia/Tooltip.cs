/*
 * Attribute holding an editor tooltip string, derived from Unity's PropertyAttribute so it can
 * mark serialized fields.
 */
using UnityEngine;

namespace BriveVia
{
    public class Tooltip : PropertyAttribute
    {
        public string EditorTooltip;

        public Tooltip(string EditorTooltip)
        {
            this.EditorTooltip = EditorTooltip;
        }
    }
}
