/*
 * Each physics step pushes the player's rigidbody along world x and z with a force of 100 for each
 * held WASD key, so opposite keys cancel. Falling below y = -0.5 or hitting a collider tagged
 * "Enemy" ends the game through the scene's GameEngine.
 */
using UnityEngine;

public class PlayerMovement : MonoBehaviour
{
    public Rigidbody playerRigidBody;

    void FixedUpdate()
    {
        if (Input.GetKey("d"))
        {
            playerRigidBody.AddForce(100 * 1f, 0.0f, 0.0f);
        }

        if (Input.GetKey("a"))
        {
            playerRigidBody.AddForce(100 * -1f, 0.0f, 0.0f);
        }

        if (Input.GetKey("w"))
        {
            playerRigidBody.AddForce(0.0f, 0.0f, 100 * 1f);
        }

        if (Input.GetKey("s"))
        {
            playerRigidBody.AddForce(0.0f, 0.0f, 100 * -1f);
        }

        if (playerRigidBody.position.y < -0.5)
        {
            FindObjectOfType<GameEngine>().EndGame();
        }
    }

    public void OnCollisionEnter(Collision collision)
    {
        if (collision.collider.tag == "Enemy")
        {
            FindObjectOfType<GameEngine>().EndGame();
        }
    }
}
