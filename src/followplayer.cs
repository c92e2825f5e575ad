using UnityEngine;

public class followplayer : MonoBehaviour
{
    public Transform player;
    public Vector3 offset;
    // Update is called once per frame
    void Update()
    {
        // Copies position only, so the camera ignores the player's rotation.
        transform.position = player.position + offset;
    }
}
