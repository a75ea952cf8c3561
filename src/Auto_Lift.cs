//The biggest and most complex script in the project.
//This is the Autonomous mode lift and uses a system that uses the Nav Mesh Invisible ground to apply different speed and make a different 
//gap between the lift blocks. The system was intended to have one to one relationship with the ground but wasnt possible due to time.
//I have left it with 3 level of difficulty.
//This script also has a infinite loop system included and runs autonomusly if the ground blocks are not enough and if the buttonsare not used at all.


using UnityEngine;
using UnityEngine.AI;

public class Auto_Lift : MonoBehaviour
{
    public GameObject[] junc = new GameObject[17];//Junctions array
    public GameObject[] halfs = new GameObject[2];
    public Transform Target1;//Target lift positions
    public Transform Target2;
    public Transform Target3;
    public Transform Target4;
    public Transform Claw1;
    public NavMeshAgent agent;
    public int dificulty = 1;//Automne dificulty
    public int rand;
    public int rand2;//rand 2 for junc, rand for End position
    public bool red;//Red and blue lift
    public bool blue;
    private bool blues;
    public GameObject Rotate;//For lift rotation
    public float rotspeed;//Lift rotation speed
    public float Speed = 5f;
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
    public float DURATION = .5f;//Time for normal dog to cone intervals
    private GameObject Con;
    private Rigidbody rb;
    private int counter = 1;
    public int j;
    public int[] list;
    private bool IsLoaded;
    private Quaternion initialRotation;
    private Quaternion targetRotation;
    private float timer;

    // Start is called before the first frame update
    void Start()
    {
        dificulty = (int)PlayerPrefs.GetFloat("Dif");//Getting dificulty from menu
        col = new Color(1f, 1f, 1f);//RGB sensor set

        if (dificulty == 1)//Setting dificulty-----------------------------------------------------------
        {
            agent.speed = 0.7f;
            DURATION = .4f;
        }
        else if (dificulty == 2)
        {
            agent.speed = 1.0f;
            DURATION = .1f;
        }
        else if (dificulty == 3)
        {
            agent.speed = 1.2f;
            DURATION = .05f;
        }
        timer = DURATION;//Getting DURATION from dificulty
    }

    // Update is called once per frame
    void Update()
    {
        initialRotation = Quaternion.Euler(Rotate.transform.localRotation.eulerAngles);//Setting limits for valid rotation
        if (!IsLoaded)//When lift is not loaded
        {
            if (timer > 0)//Lock for DURATION interval test
            {
                timer -= Time.deltaTime;
            }
            else
            {
                //Lift up, small box up action
                this.transform.position = Vector3.MoveTowards(transform.position, Target1.position, Speed * Time.deltaTime);
                S1.transform.position = Vector3.MoveTowards(S1.transform.position, Target1.position, Speed * Time.deltaTime);
                S2.transform.position = Vector3.MoveTowards(S2.transform.position, Target1.position, Speed * Time.deltaTime);
                S3.transform.position = Vector3.MoveTowards(S3.transform.position, Target1.position, Speed * Time.deltaTime);
                //Setting big box active
                halfs[0].SetActive(true);
                halfs[1].SetActive(false);
                //Setting agent destination through the cone junction
                agent.SetDestination(junc[0].transform.position);
                //Rotating lift components so it always faces the cone junction
                Vector3 targetDirection = junc[0].transform.position - Rotate.transform.position;
                targetDirection.y = 0;
                Quaternion toRotation = Quaternion.LookRotation(targetDirection);
                Rotate.transform.rotation = Quaternion.Lerp(Rotate.transform.rotation, toRotation, rotspeed * Time.deltaTime);

            }
        }
        if (IsLoaded)//When lift is loaded
        {

            //This is the infinite loop if the ground blocks are not enough or if the player doesnt use the correct movement
                agent.SetDestination(junc[rand2].transform.position);

                Vector3 targetDirection = junc[rand2].transform.position - Rotate.transform.position;
                targetDirection.y = 0;
                Quaternion toRotation = Quaternion.LookRotation(targetDirection);
                Rotate.transform.rotation = Quaternion.Lerp(Rotate.transform.rotation, toRotation, rotspeed* Time.deltaTime);

                if (rand2 > 0 && rand2 <= 4)
                {
                    rand = 3;
                }
                else if (rand2 > 4 && rand2 <= 8)
                {
                    rand = 2;
                }
                else if (rand2 > 8 && rand2 <= 16)
                {
                    rand = 1;
                }
                else
                {
                    rand = 0;
                }

                halfs[0].SetActive(false);
                halfs[1].SetActive(true);
                S1.transform.rotation = Target1.transform.rotation;
                S2.transform.rotation = Target1.transform.rotation;
                S3.transform.rotation = Target1.transform.rotation;

                if (rand == 1)
                {
                    this.transform.position = Vector3.MoveTowards(transform.position, Target2.position, Speed * Time.deltaTime);

                    S1.transform.position = Vector3.MoveTowards(S1.transform.position, new Vector3(Target2.position.x, Target2.position.y / 2f, Target2.position.z), Speed * Time.deltaTime);
                    S2.transform.position = Vector3.MoveTowards(S2.transform.position, new Vector3(Target2.position.x, Target2.position.y / 1.5f, Target2.position.z), Speed * Time.deltaTime);
                    S3.transform.position = Vector3.MoveTowards(S3.transform.position, new Vector3(Target2.position.x, Target2.position.y / 4f, Target2.position.z), Speed * Time.deltaTime);
                }
                else if (rand == 2)
                {
                    this.transform.position = Vector3.MoveTowards(transform.position, Target3.position, Speed * Time.deltaTime);

                    S1.transform.position = Vector3.MoveTowards(S1.transform.position, new Vector3(Target3.position.x, Target3.position.y / 2f, Target3.position.z), Speed * Time.deltaTime);
                    S2.transform.position = Vector3.MoveTowards(S2.transform.position, new Vector3(Target3.position.x, Target3.position.y / 1.5f, Target3.position.z), Speed * Time.deltaTime);
                    S3.transform.position = Vector3.MoveTowards(S3.transform.position, new Vector3(Target3.position.x, Target3.position.y / 4f, Target3.position.z), Speed * Time.deltaTime);
                }
                else if (rand == 3)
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
            Con = Instantiate(Cone, Claw1.position, Claw1.rotation);
            rand2 = Random.Range(1, 17);//Random agent destination
        }
        if (other.gameObject.tag == "SSB" && IsLoaded == false && blue == true)
        {
            IsLoaded = true;
            Con = Instantiate(Cone1, Claw1.position, Claw1.rotation);
            blues = true;

            if (dificulty == 2 || dificulty == 1)//Setting rand2 depending on dificulty
            {
                rand2 = Random.Range(1, 17);//Random agent destination
            }
            else if (j < 7)//randoming on a preset list
            {
                rand2 = list[j];
                j++;
            }
            else//totaly normal junction pattern setting
            {
                rand2 = counter;
                counter++;
                if (counter == 14) { counter = 1; }

                for (int i = 0; i < junc.Length; i++)//Special dog to destination patthern
                {
                    if (junc[i].tag == "HPR" || junc[i].tag == "MPR" )
                    {
                        rand2 = i;//Optimum agent destination detection
                        break;
                    }
                }
            }
        }


        //-----------LowGoal-----------
        if (other.gameObject.tag == "LP" || other.gameObject.tag == "LPR" || other.gameObject.tag == "LPB")
        {
            if (IsLoaded == true && rand == 1)//If lift is loaded and if box is lowgoal
            {
                if (blues == true)
                {
                    Instantiate(Fall1, Con.transform.position, Con.transform.rotation);//Dog to flat animation is spawn
                    blues = false;                                                      //Rigidbody and disable component for dog to flat
                }
                else
                {
                    Instantiate(Fall, Con.transform.position, Con.transform.rotation);
                }
                Destroy(Con);//Destro cone and turn off IsLoaded
                IsLoaded = false;
                timer = DURATION;
            }
        }

        //-----------MidGoal-----------
        if (other.gameObject.tag == "MP" || other.gameObject.tag == "MPR" || other.gameObject.tag == "MPB")
        {
            if (IsLoaded == true && rand == 2)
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
                timer = DURATION;
            }
        }

        //-----------HighGoal----------
        if (other.gameObject.tag == "HP" || other.gameObject.tag == "HPR" || other.gameObject.tag == "HPB")
        {
            if (IsLoaded == true && rand == 3)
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
                timer = DURATION;
            }
        }
    }

    public void OnTriggerExit(Collider other)//Resetting sensor color on trigger exit
    {
        Box.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f);
    }
}
