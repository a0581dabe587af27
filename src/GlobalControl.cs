/*
 * Holds the game state in one persistent singleton and advances it in frame-count ticks while
 * Scene_Lock is off. Each tick raises the four pollution indicators by rates driven by the factory
 * and city counts, adds gold, drains HP and updates Score. Other scripts read these fields for
 * display and write the building counts and lock flags. When HP reaches 0 it loads the Fail scene
 * once.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GlobalControl : MonoBehaviour
{
    public static GlobalControl Instance;

    public float Temp;
    public float Air;
    public float Water;
    public float Land;

    public bool Scene_Lock = true;
    private bool Load_Lock = false;
    public bool Not_Enough_Gold = false;

    public float HP = 100;
    public float year = 2019f;
    public float Total_Gold = 0;
    public float Gold = 0;
    public float Score = 0;

    public int forest = 0;
    public int water = 0;
    public int degrade = 0;
    public int research = 0;
    public int coop = 0;
    public int policy = 0;
    public int factory = 0;
    public int city = 0;

    public float Temp_rate = 0.002f;
    public float Air_rate = 0.002f;
    public float Water_rate = 0.002f;
    public float Land_rate = 0.002f;

    public int count = 0;


    // Start is called before the first frame update
    void Start()
    {

    }

    private void Awake()
    {
        // The first copy survives scene loads, and any later copy is destroyed, so Instance stays
        // unique.
        if (Instance == null)
        {
            DontDestroyOnLoad(gameObject);
            Instance = this;
        }
        else if (Instance != null)
        {
            Destroy(gameObject);
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Load_Lock stops the Fail scene being reloaded every frame, and it is never reset here.
        if (HP  <= 0 && !Load_Lock)
        {
            Scene_Lock = true;
            Load_Lock = true;
            SceneManager.LoadScene("Fail");
        }

        // count rises even while locked, so a tick can fire on the first unlocked frame, and ticks
        // follow the frame count rather than elapsed time.
        count += 1; 
        if (!Scene_Lock && count >= 30)
        {
            count = 0;
            year += 0.5f;
            // Example: factory 1 and city 2 give 0.002 × 1.28 = 0.00256 per tick and 39 gold.
            Temp_rate = 0.002f * (1 + 0.2f * factory + 0.04f * city);
            Air_rate = 0.002f * (1 + 0.2f * factory + 0.04f * city);
            Water_rate = 0.002f * (1 + 0.2f * factory + 0.04f * city);
            Land_rate = 0.002f* (1 + 0.5f * city) ;
            Total_Gold += 10 * (1 + 0.5f * factory + 1.2f* city) ;
            Gold += 10 * (1 + 0.5f * factory + 1.2f * city);

            // Each indicator is capped at 1.
            if (Temp + Temp_rate >= 1)
            {
                Temp = 1;
            }
            else { Temp += Temp_rate; }
            if (Air + Air_rate >= 1)
            {
                Air = 1;
            }
            else { Air += Air_rate; }
            if (Water + Water_rate >= 1)
            {
                Water = 1;
            }
            else { Water += Water_rate; }
            if (Land + Land_rate >= 1)
            {
                Land = 1;
            }
            else { Land += Land_rate; }

            float Temp_deminish = 10 * Temp * ((0.5f - 1 / (forest + 2)) * 0.25f  - (0.5f - 1 / (research + 2)) * 0.1f);
             
            float Air_deminish = 10 * Air * ((0.5f - 1 / (forest + 2)) * 0.25f - (0.5f - 1 / (research + 2)) * 0.1f);
            float Water_deminsih = 15 * Water * (( 0.5f - 1 / (water + 2)) * 0.25f - (0.5f - 1 / (research + 2)) * 0.1f);
            float Land_deminish = 5 * Land * ((0.5f - 1 / (water + 2)) * 0.25f - (0.5f - 1 / (research + 2)) * 0.1f);


            HP -= Temp_deminish + Air_deminish + Water_deminsih + Land_deminish;
            Score = year - 2019 + Gold * 0.001f;
        }   
    }
}
