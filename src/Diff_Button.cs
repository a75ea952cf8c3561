//Diferent difficulty option buttons

using UnityEngine;

public class Diff_Button : MonoBehaviour
{
    public int Difficulty = 1;
    public GameObject[] Obj = new GameObject[2];
    public string Name;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetButtonDown("Rel"))
        {
            Obj[0].SetActive(true);
            Obj[1].SetActive(false);
            PlayerPrefs.SetFloat(Name, Difficulty);//Saving dificulty for autonome mode
        }
    }
}
