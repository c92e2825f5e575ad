/*
 * Copies the static points total and script's static collision count into two text fields every
 * frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class Score : MonoBehaviour
{
    public static int points;
    public Transform player;
    public Text txt, collcount;

   void Update ()
   {
        txt.text = points.ToString();
        collcount.text = script.count.ToString();
   }
}
