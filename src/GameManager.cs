using UnityEngine;

public class GameManager : MonoBehaviour
{
   /// <summary>
   /// Only logs.
   /// </summary>
   public void Endgame()
    {
        Debug.Log("Game Over!");
    }
}
