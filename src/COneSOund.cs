//Sound that plays when the dog holding cone colliders with the ground

using UnityEngine;

public class COneSOund : MonoBehaviour
{
    public AudioSource aud;//Sonud
    private bool x;//Lck
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(x)
        {
            aud.Play();
            x = false;
        }
    }

    public void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "Ground")//If it collider with ground
        {
            x = true;//Unlock
        }
    }
}
