/*
 * Lets each raycaster instance set its own sort-order priority through the public priority field.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIGraphicRaycaster : GraphicRaycaster
{
    public int priority;

    public override int sortOrderPriority
    {
        get
        {
            return priority;
        }
    }
}
