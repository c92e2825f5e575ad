/*
 * Main menu buttons load the next scene or scene 1, quit, and keep a saved volume in step with the
 * slider and both static audio sources.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MainMenu : MonoBehaviour
{
    public Slider volumeslider;

    /// <summary>
    /// Lowercase start is not Unity's Start hook, so it runs only when called; on first run it
    /// saves volume 1 before loading.
    /// </summary>
    public void start()
    {
        if (PlayerPrefs.HasKey("volume") == false)
        {
            PlayerPrefs.SetFloat("volume", 1f);
            Load();
        }
        else
        {
            Load();
        }
    }
    public void playgame()
    {
        // Loads the next scene in build order; active index 0 loads 1.
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    }
    public void quitgame()
    {
        Application.Quit();
    }
    public void volumecontrol()
    {
        // The static sources are set in Audio and Audio2 Start, which must run first.
        Audio.red.volume = volumeslider.value;
        Audio2.green.volume = volumeslider.value;
        Save();
    }
   void Load()
    {
        volumeslider.value = PlayerPrefs.GetFloat("volume");
    }
    void Save()
    {
        PlayerPrefs.SetFloat("volume", volumeslider.value);
    }

    public void Continue()
    {
        SceneManager.LoadScene(1);
    }
}
