using UnityEngine;
using UnityEngine.UI;

public class Score : MonoBehaviour
{
    /// <summary>
    /// Static score survives scene reloads and is never reset here.
    /// </summary>
    public static int i;
    public Transform player;
    public Text txt, collcount;

   void Update ()
   {
        txt.text = i.ToString();
        collcount.text = script.count.ToString();
   }
}
