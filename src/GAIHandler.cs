/*
 * Class with only an empty constructor; its instances hold no state or behavior.
 */
using UnityEngine;

public class GAIHandler
{
    public GAIHandler()
    {
    }
}
