using UnityEngine;

public class GameManager : MonoBehaviour
{
   /// <summary>
   /// Only logs; nothing in the shown code calls it.
   /// </summary>
   public void Endgame()
    {
        Debug.Log("Game Over!");
    }
}
