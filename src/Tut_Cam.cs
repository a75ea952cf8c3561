using UnityEngine;

/// <summary>
/// Steps the tutorial forward on each down input, at most once every 50 frames. Each step shows
/// only the matching text and turns on its `aux` object, and the camera glides toward
/// `Positions[i]`. After step 9 it loads "Menu".
/// </summary>
public class Tut_Cam : MonoBehaviour {
    public float speed, limit;
    int i, Delay;
    public Transform[] Positions;
    public GameObject [] Texts, aux;
    public void Start()
    {
        
    }

    void Update()
    {
        if (Input.GetAxisRaw("Menu") < 0 && Delay > 50)
        {
            Delay = 0;
            i++;
            foreach (GameObject o in Texts)
            {
                o.SetActive(false);
            }
            // The `aux` objects are never turned off, so earlier ones stay visible.
            Texts[i].SetActive(true);
            aux[i].SetActive(true);
        }
        Delay++;
        if(i > 9)
        {
            Application.LoadLevel("Menu");
        }
        // MoveTowards moves at a constant `speed` per second, while the rotation Lerp slows as it
        // nears the target.
        transform.position = Vector3.MoveTowards(transform.position, Positions[i].position, speed * Time.deltaTime);
        transform.rotation = Quaternion.Lerp(transform.rotation, Positions[i].rotation, speed * Time.deltaTime);
    }
}
