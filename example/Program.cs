// The start: builds the scene, then plays a second for each line typed, holding the keys it names.
using UnityEngine;
using UnityEngine.SceneManagement;

SceneManager.sceneBuilder = () =>
{
    // Rigidbody.AddForce divides by mass, so a mass of 25 makes each push change velocity a
    // twenty-fifth as much as the default mass of 1 would.
    var body = new Rigidbody { mass = 25 };
    var player = new GameObject(new Transform { position = new(0, 0.5f, -5) }, body,
        new PlayerMovement { playerRigidBody = body });
    Component.sceneObjects.AddRange([player, new(new Transform(), new GameEngine
    {
        respawnTime = 2, endGameUI = new(new Transform()) { activeSelf = false }, playerTransform = player.transform,
        enemyNumberText = new() { text = "Enemies 0" }, surviveDurationText = new() { text = "Survived 0" },
        enemy = new(new Transform(), new Rigidbody(), new Collider(),
            new EnemyMove { playerTransform = player.transform, timeToIncreaseSpeed = 10 }) { tag = "Enemy" }
    })]);
};
// LoadScene clears the scene object list and pending invokes before running sceneBuilder, so the
// builder has to be assigned before this call.
SceneManager.LoadScene("Game");
for (string line; (line = Console.ReadLine()) != null;)
{
    Input.keys = line;
    // Time.deltaTime is 1/64, so each typed line runs exactly 64 steps, one simulated second, with
    // that line's keys held throughout.
    for (float end = Time.time + 1; Time.time < end;)
    {
        MonoBehaviour.Step();
    }
    var game = Component.FindObjectOfType<GameEngine>();
    Console.WriteLine($"{game.playerTransform.position} {game.enemyNumberText.text} {game.surviveDurationText.text}"
        + (game.endGameUI.activeSelf ? " game over" : ""));
}
