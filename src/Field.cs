/*
 * Wraps a single string and hands it back unchanged from ToString, so a Field formats as its
 * parameter.
 */
using UnityEngine;

public class Field
{
    private readonly string parameter;

    public Field(string parameter)
    {
        this.parameter = parameter;
    }

    public override string ToString()
    {
        return this.parameter;
    }
}
