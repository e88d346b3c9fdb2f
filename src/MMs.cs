using UnityEngine;
using UnityEngine.AI;

/// <summary>
/// Re-targets the agent every frame so it keeps following pp as it moves.
/// </summary>
public class MMs : MonoBehaviour
{
    public GameObject pp;
    public NavMeshAgent agent;
    public float dist;
    public int type;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        agent.SetDestination(pp.transform.position);
    }
}
