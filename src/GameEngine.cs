/*
 * Spawns an enemy prefab at (0, 1, 0) every respawnTime seconds and counts the spawns and the
 * seconds survived in two UI texts. EndGame shows the end screen and reloads the active scene
 * three seconds later.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameEngine : MonoBehaviour
{
    public float respawnTime;

    public GameObject enemy, endGameUI;

    public Transform playerTransform;

    public Text enemyNumberText, surviveDurationText;

    // Start is called before the first frame update
    void Start()
    {
        // Both repeats start at once, so the first enemy and the first counter tick come before
        // the first frame.
        InvokeRepeating("SpawnEnemy", 0.0f, respawnTime);

        InvokeRepeating("UpdateSurviveTime", 0.0f, 1.0f);
    }

    // Update is called once per frame
    public void Update()
    {
    }

    public void SpawnEnemy()
    {
        Instantiate(enemy, new Vector3(0, 1, 0), enemy.transform.rotation);

        UpdatePoints();
    }

    void UpdatePoints()
    {
        // The number must be the second space-separated word, so "Enemies: 4" becomes "Enemies:
        // 5"; a text with no space, or a non-number there, throws.
        string[] splittedText = enemyNumberText.text.Split(' ');
        splittedText[1] = (Int32.Parse(splittedText[1]) + 1).ToString();

        enemyNumberText.text = String.Join(" ", splittedText);
    }

    public void EndGame()
    {
        endGameUI.SetActive(true);
        Invoke("RestartGame", 3.0f);
    }

    public void RestartGame()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }

    public void UpdateSurviveTime()
    {
        string[] splittedText = surviveDurationText.text.Split(' ');
        splittedText[1] = (Int32.Parse(splittedText[1]) + 1).ToString();

        surviveDurationText.text = String.Join(" ", splittedText);
    }
}
