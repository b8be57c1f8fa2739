/*
 * Makes sure the PlayerPrefs key "Last_level" exists, defaulting it to level_index (1), and loads
 * the scene with that build index asynchronously. LoadLevel wraps indices of 16 or more back to 1,
 * then starts the coroutine, which shows the loading screen.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
public class Playloader : MonoBehaviour
{
    public GameObject PlayLoadingScreen;
    int level_index = 1;
    // Use this for initialization
    public void Start()
    {
        if (PlayerPrefs.HasKey("Last_level"))
            PlayerPrefs.GetInt("Last_level"); 
        else
            PlayerPrefs.SetInt("Last_level", level_index);

    }
    public void LoadLevel()
    {
        // A stored 16 becomes 1 before loading, while 15 still loads scene 15.
        if (PlayerPrefs.GetInt("Last_level") >= 16)
        {
            PlayerPrefs.SetInt("Last_level", level_index);
        }
        StartCoroutine(LoadAsynchronously(PlayerPrefs.GetInt("Last_level")));
    }
    IEnumerator LoadAsynchronously(int sceneIndex)
    {
        AsyncOperation Operation = SceneManager.LoadSceneAsync(PlayerPrefs.GetInt("Last_level"));
        PlayLoadingScreen.SetActive(true);
        // Yielding null once per frame keeps the coroutine alive until the scene load completes.
        while (!Operation.isDone)

        {
            yield return null;
        }
    }
}
