/*
 * Menu button handlers: one loads the scene named "Game", and the other logs a message and quits
 * the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MainMenu : MonoBehaviour
{
    public void PlayGame()
    {
        SceneManager.LoadScene("Game");

    }
    public void exitGame()
    {
        Debug.Log("app closed");
        Application.Quit();
    }

}
