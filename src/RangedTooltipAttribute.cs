/*
 * Property attribute holding tooltip text plus min and max floats, stored read-only as passed,
 * with no check that min is below max.
 */
using UnityEngine;

public class RangedTooltipAttribute : PropertyAttribute
{
    public readonly float max;
    public readonly float min;
    public readonly string text;

    public RangedTooltipAttribute(string text, float min, float max)
    {
        this.text = text;
        this.min = min;
        this.max = max;
    }
}
