//LiftStage script both user lift for testing+Practice and all the sensor code for colours and falling checking
//All the main game elements, code and mechanics are included. Auto_Lift reuses the same lift mechanics

using UnityEngine;

public class LiftStage : MonoBehaviour
{
    public GameObject[] halfs = new GameObject[2];
    public Transform Target1;//Target lift positions
    public Transform Target2;
    public Transform Target3;
    public Transform Target4;
    public Transform Claw;
    public int rand;
    public bool red;//Red and blue lift
    public bool blue;
    private bool blues;
    public float Speed = 5f;
    private Rigidbody rb;
    public Behaviour Rigid;//For gravity
    private Color col;//RGB changer
    public GameObject Cone;
    public GameObject Cone1;
    public GameObject Fall;//For dog fall animation
    public GameObject Fall1;
    public GameObject Box;//Sensor
    public GameObject Sensor;
    public GameObject S1;//Small boxes animated
    public GameObject S2;
    public GameObject S3;
    public float ClawSpeed;
    private GameObject Con;
    private bool IsLoaded;

    // Start is called before the first frame update
    void Start()
    {
        col = new Color(1f, 1f, 1f);//RGB sensor set
    }

    // Update is called once per frame
    void Update()
    {
        Sensor.GetComponent<Renderer>().material.color = col;//On sensor RGB is material color
        if (Input.GetButton("Low"))//--FOR TESTING ONLY-- LowButton pressed
        {
            rand = 1;
            col = new Color(1f, 1f, 0f);//RGB sensor set to yellow
        }
        else if (Input.GetButton("Mid"))//--FOR TESTING ONLY-- MidButton pressed
        {
            rand = 2;
            col = new Color(1f, 0f, 1f);//RGB sensor set to pink
        }
        else if (Input.GetButton("Hig"))//--FOR TESTING ONLY-- HighButton pressed
        {
            rand = 3;
            col = new Color(0f, 1f, 1f);//RGB sensor set to cyan
        }
        if (IsLoaded == false)//When lift is not loaded
        {
            //Lift up, small box up action
            this.transform.position = Vector3.MoveTowards(transform.position, Target1.position, Speed * Time.deltaTime);
            S1.transform.position = Vector3.MoveTowards(S1.transform.position, Target1.position, Speed * Time.deltaTime);
            S2.transform.position = Vector3.MoveTowards(S2.transform.position, Target1.position, Speed * Time.deltaTime);
            S3.transform.position = Vector3.MoveTowards(S3.transform.position, Target1.position, Speed * Time.deltaTime);
            //Setting big box active
            halfs[0].SetActive(true);
            halfs[1].SetActive(false);
        }
        if (IsLoaded == true)//When lift is loaded
        {
            halfs[0].SetActive(false);
            halfs[1].SetActive(true);
            S1.transform.rotation = Target1.transform.rotation;
            S2.transform.rotation = Target1.transform.rotation;
            S3.transform.rotation = Target1.transform.rotation;

            if (rand == 1)//Low position box animation, lift animation
            {
                this.transform.position = Vector3.MoveTowards(transform.position, Target2.position, Speed * Time.deltaTime);

                S1.transform.position = Vector3.MoveTowards(S1.transform.position, new Vector3(Target2.position.x, Target2.position.y / 2f, Target2.position.z), Speed * Time.deltaTime);
                S2.transform.position = Vector3.MoveTowards(S2.transform.position, new Vector3(Target2.position.x, Target2.position.y / 1.5f, Target2.position.z), Speed * Time.deltaTime);
                S3.transform.position = Vector3.MoveTowards(S3.transform.position, new Vector3(Target2.position.x, Target2.position.y / 4f, Target2.position.z), Speed * Time.deltaTime);
            }
            else if (rand == 2)//Mid position box animation, lift animation
            {
                this.transform.position = Vector3.MoveTowards(transform.position, Target3.position, Speed * Time.deltaTime);

                S1.transform.position = Vector3.MoveTowards(S1.transform.position, new Vector3(Target3.position.x, Target3.position.y / 2f, Target3.position.z), Speed * Time.deltaTime);
                S2.transform.position = Vector3.MoveTowards(S2.transform.position, new Vector3(Target3.position.x, Target3.position.y / 1.5f, Target3.position.z), Speed * Time.deltaTime);
                S3.transform.position = Vector3.MoveTowards(S3.transform.position, new Vector3(Target3.position.x, Target3.position.y / 4f, Target3.position.z), Speed * Time.deltaTime);
            }
            else if (rand == 3)//High position box animation, lift animation
            {
                this.transform.position = Vector3.MoveTowards(transform.position, Target4.position, Speed * Time.deltaTime);

                S1.transform.position = Vector3.MoveTowards(S1.transform.position, new Vector3(Target4.position.x, Target4.position.y / 2f, Target4.position.z), Speed * Time.deltaTime);
                S2.transform.position = Vector3.MoveTowards(S2.transform.position, new Vector3(Target4.position.x, Target4.position.y / 1.5f, Target4.position.z), Speed * Time.deltaTime);
                S3.transform.position = Vector3.MoveTowards(S3.transform.position, new Vector3(Target4.position.x, Target4.position.y / 4f, Target4.position.z), Speed * Time.deltaTime);
            }

        }
    }

    public void OnTriggerStay(Collider other)//Colliders for others objects
    {
        if (other.gameObject.tag == "SSR" && IsLoaded == false && red == true)
        {
            IsLoaded = true; blues = false;
            Con = Instantiate(Cone, Claw.position, Claw.rotation);
        }
        if (other.gameObject.tag == "SSB" && IsLoaded == false && blue == true)
        {
            IsLoaded = true;
            Con = Instantiate(Cone1, Claw.position, Claw.rotation);
            blues = true;
        }


        //-----------LowGoal-----------
        if (other.gameObject.tag == "LP" || other.gameObject.tag == "LPR" || other.gameObject.tag == "LPB")
        {
            if (IsLoaded == true && rand == 1)//If lift is loaded and if box is lowgoal
            {
                Box.GetComponent<Renderer>().material.color = new Color(0.19551472f, 1f, 0f);//Sensor color
                if (Input.GetButton("Rel"))
                {
                    if (blues == true)
                    {
                        Instantiate(Fall1, Con.transform.position, Con.transform.rotation);      //DtoF      //Dog to flat animation is spawn
                        blues = false;                                                      //Rigidbody and disable component for dog to flat

                    }
                    else
                    {
                        Instantiate(Fall, Con.transform.position, Con.transform.rotation);
                    }
                    Destroy(Con);//Destro cone and turn off IsLoaded
                    IsLoaded = false;
                }
                return;
            }
        }

        //-----------MidGoal-----------
        if (other.gameObject.tag == "MP" || other.gameObject.tag == "MPR" || other.gameObject.tag == "MPB")
        {
            if (IsLoaded == true && rand == 2)
            {
                Box.GetComponent<Renderer>().material.color = new Color(0.19551472f, 1f, 0f);//Sensor color
                if (Input.GetButton("Rel"))
                {
                    if (blues == true)
                    {
                        Instantiate(Fall1, Con.transform.position, Con.transform.rotation);                    //DtoF
                        blues = false;
                    }
                    else
                    {
                        Instantiate(Fall, Con.transform.position, Con.transform.rotation);
                    }
                    Destroy(Con);
                    IsLoaded = false;
                }
                return;
            }
        }

        //-----------HighGoal----------
        if (other.gameObject.tag == "HP" || other.gameObject.tag == "HPR" || other.gameObject.tag == "HPB")
        {
            if (IsLoaded == true && rand == 3)
            {
                Box.GetComponent<Renderer>().material.color = new Color(0.19551472f, 1f, 0f);//Sensor color
                if (Input.GetButton("Rel"))
                {
                    if (blues == true)
                    {
                        Instantiate(Fall1, Con.transform.position, Con.transform.rotation);                    //DtoF
                        blues = false;
                    }
                    else
                    {
                        Instantiate(Fall, Con.transform.position, Con.transform.rotation);
                    }
                    Destroy(Con);
                    IsLoaded = false;
                }
                return;
            }
        }

        Box.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f);//Sensor color default
    }

    public void OnTriggerExit(Collider other)//Resetting sensor color on trigger exit
    {
        Box.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f);
    }

}
