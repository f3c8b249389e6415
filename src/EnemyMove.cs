using UnityEngine;

public class EnemyMove : MonoBehaviour
{
    public Transform playerTransform;
    public float speed;
    public float timeToIncreaseSpeed;

    // Start is called before the first frame update
    void Start()
    {
        // The first speed-up fires at once, so speed gains 3.2 before the first frame; an
        // interval of zero or less makes InvokeRepeating throw.
        InvokeRepeating("IncreaseSpeed", 0.0f, timeToIncreaseSpeed);
    }

    // Update is called once per frame
    void Update()
    {
        if (transform.position != playerTransform.position)
        {
            Vector3 nextPosition = Vector3.MoveTowards(transform.position, playerTransform.position,
                speed * Time.deltaTime);

            gameObject.GetComponent<Rigidbody>().MovePosition(nextPosition);
        }
    }

    public void IncreaseSpeed()
    {
        speed += 3.2f;
    }
}
