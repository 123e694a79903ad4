using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Lets a syllable piece be dragged; a slot that takes it becomes its parent, otherwise it goes back
/// to where it started.
/// </summary>
public class objectdrag : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
{
    public static GameObject itemBeingDragged;

    Vector3 startPosition;
    Transform startParent;

    public void OnBeginDrag(PointerEventData eventData)
    {
        itemBeingDragged = gameObject;
        startPosition = transform.position;
        startParent = transform.parent;
    }

    public void OnDrag(PointerEventData eventData)
    {
        transform.position = eventData.position;
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        itemBeingDragged = null;
        if (transform.parent == startParent)
        {
            transform.position = startPosition;
        }
    }
}
