/*
 * Registers as a target for pointer enter, exit and drop events; its handlers take no action on
 * them.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class drop : MonoBehaviour, IDropHandler, IPointerEnterHandler, IPointerExitHandler
{

    public void OnPointerEnter(PointerEventData eventdata)
    {
    }
    public void OnPointerExit(PointerEventData eventdata)
    {
    }
    public void OnDrop(PointerEventData eventdata)
    {
    }
}
