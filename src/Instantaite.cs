/*
 * Every frame, spawns ten copies of cube and ten of sphere at objpos, all unrotated.
 */
using UnityEngine;

public class Instantaite : MonoBehaviour
{
    public GameObject sphere;
    public GameObject cube;
    public Transform objpos;

	void Update () {
       
        // Twenty new objects are added each frame, all at the same point.
        for (int i = 0; i < 10; i++)
        {
            Instantiate(cube, objpos.position, Quaternion.identity);
            Instantiate(sphere, objpos.position, Quaternion.identity);
        }
	}
}
