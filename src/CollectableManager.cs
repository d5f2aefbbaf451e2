/*
 * Moves a collectable back and forth between two local positions and hides it when the player
 * touches it.
 */
using UnityEngine;

public class CollectableManager : MonoBehaviour
{
    public Vector3 startPosition;
    public Vector3 endPosition;
    public float speed;
    private Vector3 nextPosition;

    void Start()
    {
        // The first trip heads toward endPosition.
        nextPosition = endPosition;
    }

    // Update is called once per frame
    void Update()
    {
        MoveCollectable();
        // The 0.01 tolerance catches arrival, since the distance left may never reach exactly
        // zero.
        if (Vector3.Distance(transform.localPosition, nextPosition) <= 0.01f)
        {
            SwitchDestination();
        }
    }

    private void MoveCollectable()
    {
        transform.localPosition = Vector3.MoveTowards(transform.localPosition, nextPosition, speed * Time.deltaTime);
    }

    private void SwitchDestination()
    {
        // Alternates the target, so the object ping-pongs start to end to start.
        nextPosition = (nextPosition == startPosition) ? endPosition : startPosition;
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag == "Player")
        {
            // Deactivating stops the movement and hides the object from tag searches, which
            // DoorController relies on.
            gameObject.SetActive(false);
        }
    }

}
