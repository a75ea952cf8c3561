//Sound that plays when the dog holding cone colliders with the ground

using UnityEngine;

public class COneSOund : MonoBehaviour
{
    public AudioSource aud;//Sonud
    private bool hitGround;//Lock
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(hitGround)
        {
            aud.Play();
            hitGround = false;
        }
    }

    public void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "Ground")//If it collider with ground
        {
            hitGround = true;//Unlock
        }
    }
}
