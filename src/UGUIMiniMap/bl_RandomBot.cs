using UnityEngine;
using UnityEngine.AI;

namespace UGUIMiniMap
{
    public class bl_RandomBot : MonoBehaviour
    {

        //PRIVATE
        private NavMeshAgent m_Agent;

        //PUBLIC
        [SerializeField]
        private float Radius = 50;

        private void FixedUpdate()
        {
            //check if the bot agent is not trying to move to anywhere 
            if (!Agent.hasPath)
            {
                //make a iddle point
                RandomBot();
            }
        }

        //make a iddle point
        private void RandomBot()
        {
            //generate a random radius position
            Vector3 randomDirection = Random.insideUnitSphere * Radius;//radius of bot
            //add to our actual position
            randomDirection += transform.position;
            NavMeshHit hit;
            //check if that radius position is in the navmesh layer
            NavMesh.SamplePosition(randomDirection, out hit, 75f, 1);
            Vector3 finalPosition = hit.position;
            //move function
            Agent.SetDestination(finalPosition);
        }

        /// <summary>
        /// Agent reference
        /// </summary>
        private NavMeshAgent Agent
        {
            get
            {
                // Looked up on first use and cached; the object needs a NavMeshAgent.
                if (m_Agent == null)
                {
                    m_Agent = GetComponent<NavMeshAgent>();
                }
                return m_Agent;
            }
        }

    }
}
