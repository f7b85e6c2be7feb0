/*
 * When this trigger touches another Opponent and the child objects of both cars are active, it
 * calls changePosition twice on the Opponent_AI found on its parent.
 */
using UnityEngine;

public class checkCollision : MonoBehaviour {

    Opponent_AI OppAI;

    OpponentSpeedChanger OSC;

    void Start()
    {
        OppAI = gameObject.GetComponentInParent<Opponent_AI>();

        OSC = gameObject.GetComponentInParent<OpponentSpeedChanger>();
    }

    void OnTriggerEnter(Collider other)
    {
        GameObject hitObject = other.gameObject;

        // The other object must carry Opponent_AI itself, not on a parent; otherwise GetComponent
        // returns null and this line throws.
        if (hitObject.CompareTag("Opponent") && OppAI.child.activeSelf && hitObject.GetComponent<Opponent_AI>().child.activeSelf)
        {
            OppAI.changePosition();
            OppAI.changePosition();
        }
    }
}
