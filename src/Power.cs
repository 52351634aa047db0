using UnityEngine;
/// <summary>
/// Base class for pickups: when a Player-tagged collider enters, the subclass's ApplyEffect runs on
/// its BallController and the pickup is removed.
/// </summary>
public abstract class Power : MonoBehaviour
{
    void OnTriggerEnter2D(Collider2D other){
        if (other.CompareTag("Player"))
        {
            BallController ball = other.GetComponent<BallController>();
            ApplyEffect(ball);
            Destroy(gameObject);
        }
    }
    protected abstract void ApplyEffect(BallController ball);
}
