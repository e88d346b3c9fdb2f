/*
 * Plays footstep clips through the object's AudioSource, choosing a new random pitch after each
 * end-of-step sound.
 */
using UnityEngine;

public class Imp : MonoBehaviour
{
    public AudioClip endStep; // setup in inspector
    public AudioClip step; // setup in inspector

    public void EndStep()
    {
        GetComponent<AudioSource>().PlayOneShot(endStep);
        // Step never sets pitch, so it reuses whichever value EndStep last picked.
        GetComponent<AudioSource>().pitch = Random.Range(0.85f, 1.15f);
    }

    public void Step()
    {
        GetComponent<AudioSource>().PlayOneShot(step);
    }
}
