/*
 * Spawns the meteor prefab at a fixed position at a set interval.
 */
using UnityEngine;

// Just drops a meteor once in a while
public class DropMeteors : MonoBehaviour
{
    public GameObject meteor;
    public Vector3 meteorPosition;
    public float frequency;
    private float frequencyCounter;
    void Update()
    {
        // The counter starts at 0 and the test is strict, so the first meteor appears on the
        // second frame.
        if (frequencyCounter < 0 )
        {
            Instantiate(meteor, meteorPosition, Quaternion.identity);
            frequencyCounter = frequency;
        }
        frequencyCounter -= Time.deltaTime;
    }
}
