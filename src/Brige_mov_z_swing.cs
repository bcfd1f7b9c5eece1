/*
 * Pushes the object forward along world z while the shared gameplayStartBridgeMoving flag is
 * nonzero. Any collision sets the flag, and Start or the backspace key clears it.
 */
using UnityEngine;

[System.Serializable]
public class Brige_mov_z_swing : MonoBehaviour
{
    private bool one;
    private bool two;
    
    public float ForwardStartZ;
    public float ForwardEndZ;
    public float BackStartZ;
    public float BackEndZ;
    public float speed;
    private float wai;
    public float waittime;
    
    public Brige_mov_z_swing ()
    {
        one = true;
        speed = 1.5f;
    }

    public void Start ()
    {
        Blackbox.gameplayStartBridgeMoving = 0;
    }

    public void Update ()
    {
        if (Input.GetKeyDown("backspace")) {
            Blackbox.gameplayStartBridgeMoving = 0;
        }
        // The flag is static shared state, so every instance of this component moves once any one
        // of them is hit.
        if (Blackbox.gameplayStartBridgeMoving != 0) {
            var newZ = transform.position.z + Time.deltaTime * speed;
            var position = transform.position;
            position.z = newZ;
            transform.position = position;
        }
    }

    public void OnCollisionEnter (UnityEngine.Collision collision)
    {
        Blackbox.gameplayStartBridgeMoving = 1;
    }

}
