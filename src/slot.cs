/*
 * Treats its first child as its item; on a drop it destroys that child, if any, and reparents
 * objectdrag.itemBeingDragged under itself, keeping its world position by default.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class slot : MonoBehaviour, IDropHandler
{

    public GameObject item
    {
        get
        {
            if (transform.childCount > 0)
            {
                return transform.GetChild(0).gameObject;
            }
            return null;
        }
    }

    #region IDropHandler implementation
    public void OnDrop(PointerEventData eventData)
    {

        if (item)
        {
            Destroy(item);
        }
        objectdrag.itemBeingDragged.transform.SetParent(transform);
    }

    #endregion

}
