/*
 * Handles every non-player object that enters, touches or leaves this zone, and drops it from the
 * ManagerGame ObjectsList so the list stops tracking it. The isDestroyObject flag chooses between
 * destroying the object and only deactivating it, which keeps it alive for reuse. ManagerGame is
 * looked up once in Start by the "MG" tag, so that tagged object must exist before any contact.
 */
using System.Collections.Generic;
using UnityEngine;

public class DestroyZone : MonoBehaviour
{
    private ManagerGame _MG;
    /// <summary>
    /// When false, objects are only deactivated and stay in the scene for reuse.
    /// </summary>
    public bool isDestroyObject = true;

    void Start()
    {
        _MG = GameObject.FindGameObjectWithTag("MG").GetComponent<ManagerGame>();
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (!other.CompareTag("Player"))
        {
            if (isDestroyObject)
            {
                _MG.ObjectsList.Remove(other.gameObject);
                Destroy(other.gameObject);
            }
            else
            {
                other.gameObject.SetActive(false);
                _MG.ObjectsList.Remove(other.gameObject);
            }
        }
    }

    private void OnCollisionEnter2D(Collision2D coll)
    {
        if (!coll.gameObject.CompareTag("Player"))
        {
            if (isDestroyObject)
            {
                _MG.ObjectsList.Remove(coll.gameObject);
                Destroy(coll.gameObject);
            }
            else
            {
                coll.gameObject.SetActive(false);
                _MG.ObjectsList.Remove(coll.gameObject);
            }
        }
    }

    /// <summary>
    /// Exit events repeat the enter handling, so an object handled on enter can be handled again
    /// here; removing an item that is not in a List does nothing.
    /// </summary>
    private void OnTriggerExit2D(Collider2D other)
    {
        if (!other.CompareTag("Player"))
        {
            if (isDestroyObject)
            {
                _MG.ObjectsList.Remove(other.gameObject);
                Destroy(other.gameObject);
            }
            else
            {
                other.gameObject.SetActive(false);
                _MG.ObjectsList.Remove(other.gameObject);
            }
        }
    }

    private void OnCollisionExit2D(Collision2D coll)
    {
        if (!coll.gameObject.CompareTag("Player"))
        {
            if (isDestroyObject)
            {
                _MG.ObjectsList.Remove(coll.gameObject);
                Destroy(coll.gameObject);
            }
            else
            {
                coll.gameObject.SetActive(false);
                _MG.ObjectsList.Remove(coll.gameObject);
            }
        }
    }
}
