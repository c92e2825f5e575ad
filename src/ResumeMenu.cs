/*
 * Each button loads a fixed build index: 1 to resume play, 0 to quit, 2 for the pause scene, which
 * Escape in script also loads.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class ResumeMenu : MonoBehaviour {

	public void resume()
    {
        SceneManager.LoadScene(1);
    }
    public void quit()
    {
        SceneManager.LoadScene(0);
    }
    public void pause()
    {
        SceneManager.LoadScene(2);
    }
}
