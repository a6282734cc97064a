/*
 * Switches the player between walking and driving. While the player's trigger overlaps a collider
 * tagged "Vehicle", a prompt object is shown, chosen by the saved PlayerPrefs "mode" (1 shows
 * Control_Switch, 2 or 4 shows Jeep_Switch), and leaving the trigger hides both. Control_Shift
 * toggles on the Is_Player_Or_Vehicle flag: entering hides the characters and third-person object,
 * enables the vehicles and records the vehicle kind in the static VehicleNo, while leaving
 * reverses this. The first entry calls MapON_Off, which reads the level flags of a scene
 * Levels_Objectives and passes an index to Arrow_Object_On_Off so at most one guide arrow stays
 * visible.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class Vehicle_Shift : MonoBehaviour
{ private   string Name_Value;
    public GameObject Control_Switch;
    public   GameObject Player_Switch_;
    public GameObject Jeep_Switch;
    /// <summary>
    /// Static, so every Vehicle_Shift shares it; Control_Shift sets 0 on the tractor path and 1 on
    /// the jeep path, and MapON_Off reads it to pick the arrow range.
    /// </summary>
    public static int VehicleNo;
    public GameObject level_manger;
    public GameObject[] Vehicle_Object;
    public GameObject[] charcter_object;
    /// <summary>
    /// False while on foot and true while driving; Control_Shift reads it to decide whether a call
    /// enters or leaves the vehicle.
    /// </summary>
    public bool Is_Player_Or_Vehicle = false;
    public  GameObject Vehicle_;
    public GameObject ThirdPerson_;
    public GameObject Red_;
    public GameObject Blue_;
    public GameObject Bus_;
    /// <summary>
    /// Guide arrows indexed by MapON_Off: 0–4 for tractor levels 1–5 and 5–9 for jeep levels 1–5,
    /// so the array needs ten entries for jeep level 5's arrow to show.
    /// </summary>
    public GameObject[] Arrow_Object;

   /// <summary>
   /// Last index passed to Arrow_Object_On_Off, hidden from the Inspector.
   /// </summary>
   [HideInInspector]
    public int active_Index;
    Levels_Objectives levels_objectives_obj;
    public Text Objective_Text;
    /// <summary>
    /// Starts true and is cleared after the first entry, so MapON_Off runs once per component
    /// lifetime rather than on every re-entry.
    /// </summary>
    private bool map_activeness = true;
    bool getIn=true;

    
    void Awake()
    {
       
    }

    void Start()
    {
        
    }
    /// <summary>
    /// Runs every physics step while overlapping; modes other than 1, 2 or 4 show no prompt, though
    /// the log line still prints.
    /// </summary>
    private void OnTriggerStay(Collider other)
    {
        if (other.gameObject.CompareTag("Vehicle") && getIn == true)
        {
            if (PlayerPrefs.GetInt("mode") == 1)
            {
                Control_Switch.SetActive(true);
            }
            else if (PlayerPrefs.GetInt("mode") == 2 || PlayerPrefs.GetInt("mode") == 4)
            {
                Jeep_Switch.SetActive(true);
            }
            
            Debug.Log("Go head1");
            
        }
    }
    /// <summary>
    /// Hides both prompts regardless of mode, so whichever one OnTriggerStay showed is cleared.
    /// </summary>
    private void OnTriggerExit(Collider other)
    {
        
        if (other.gameObject.CompareTag("Vehicle"))
        {
            Control_Switch.SetActive(false);
            Jeep_Switch.SetActive(false);
        }
    }
     void OnCollisionStay(Collision Stay)
    {
    if (Stay.gameObject.CompareTag("Vehicle") && getIn == true)
        {
        }
    }
   /// <summary>
   /// Each call reads the saved mode again, so the mode in effect at exit decides which child gets
   /// reparented below.
   /// </summary>
   public void Control_Shift()
    {
        // Mode 1 maps to "Tractor" and 2 or 4 to "Jeep"; any other mode leaves Name_Value as it
        // was, and if it was never set no case below matches and the flag stays false.
        if (PlayerPrefs.GetInt("mode") == 1)
        {
            Name_Value = "Tractor";
        }
        else if(PlayerPrefs.GetInt("mode") == 2 || PlayerPrefs.GetInt("mode") == 4)
        {
            Name_Value = "Jeep";
        }
        if (Is_Player_Or_Vehicle == false)
        {           
            switch (Name_Value)
            {
                case "Tractor":
                    // Entering hides the prompt and shows Player_Switch_, which the exit branch
                    // hides again.
                    VehicleNo = 0;
                    Control_Switch.SetActive(false);
                    Player_Switch_.SetActive(true);
                    ThirdPerson_.SetActive(false);
                    foreach (GameObject character in charcter_object)
                    {
                        character.SetActive(false);
                    }
                    foreach (GameObject vehilce in Vehicle_Object)
                    {
                        vehilce.SetActive(true);
                    }
                    Is_Player_Or_Vehicle = true;
                    
                    // Only the first entry refreshes the arrows; later entries keep whatever arrow
                    // is already active.
                    if(map_activeness == true)
                    {
                        MapON_Off();
                        map_activeness = false;
                    }
                    else
                    {

                    }
                    Debug.Log("Vehicel selection"); 
                    break;
                case "Jeep":
                    // Example: mode 4 gives Name_Value "Jeep", so VehicleNo becomes 1 and, on
                    // first entry, MapON_Off chooses among arrows 5–9.
                    VehicleNo = 1;
                    Jeep_Switch.SetActive(false);
                    Player_Switch_.SetActive(true);
                    ThirdPerson_.SetActive(false);
                    foreach (GameObject character in charcter_object)
                    {
                        character.SetActive(false);
                    }
                    foreach (GameObject vehilce in Vehicle_Object)
                    {
                        vehilce.SetActive(true);
                    }
                    Is_Player_Or_Vehicle = true;
                    if (map_activeness == true)
                    {
                        MapON_Off();
                        map_activeness = false;
                    }
                    else
                    {

                    }
                    Debug.Log("Vehicel selection"); 
                    break;
                case "Bus":
                    VehicleNo = 2;
                    Control_Switch.SetActive(false);
                    Player_Switch_.SetActive(true);
                    ThirdPerson_.SetActive(false);
                    foreach (GameObject character in charcter_object)
                    {
                        character.SetActive(false);
                    }
                    foreach (GameObject vehilce in Vehicle_Object)
                    {
                        vehilce.SetActive(true);
                    }

                    Is_Player_Or_Vehicle = true;
                    foreach (Transform child in Vehicle_.transform)
                    {
                        if (child.gameObject.name.Equals(Name_Value))
                        {
                            ThirdPerson_.transform.parent = Bus_.gameObject.transform;
                            ThirdPerson_.transform.position=Bus_.gameObject.transform.GetChild(0).transform.position;
                            ThirdPerson_.transform.localRotation = Bus_.gameObject.transform.localRotation;
                        }
                    }
                    if (map_activeness == true)
                    {
                        MapON_Off();
                        map_activeness = false;
                    }
                    else
                    {

                    }
                        break;
               
            }            
        }
        else
        {
            foreach (Transform child in Vehicle_.transform)
            {
                if (child.gameObject.name.Equals(Name_Value))
                {                     
                }
            }
            // Leaving restores the third-person object and characters and disables every entry of
            // Vehicle_Object, mirroring the entry steps.
            ThirdPerson_.SetActive(true);
            foreach (GameObject character in charcter_object)
            {
                character.SetActive(true);
            }
            foreach (GameObject vehilce in Vehicle_Object)
            {
                vehilce.SetActive(false);
            }
            Is_Player_Or_Vehicle = false;
            Player_Switch_.SetActive(false);
            Debug.Log("Vehicel No selection"); 
            if (PlayerPrefs.GetInt("mode") == 1)
            {
                // Moves the last child of Vehicle_'s first child directly under Vehicle_; for
                // example, with three children under GetChild(0), the one at index 2 moves.
                // GetChild throws if Vehicle_ or that child has no children.
                Vehicle_.transform.GetChild(0).transform.GetChild(Vehicle_.transform.GetChild(0).transform.childCount - 1).parent =  Vehicle_.transform;
            }
            else if (PlayerPrefs.GetInt("mode") == 2 || PlayerPrefs.GetInt("mode") == 4)
            {
                // Same move for the jeep modes, using Vehicle_'s second child instead.
                Vehicle_.transform.GetChild(1).transform.GetChild(Vehicle_.transform.GetChild(1).transform.childCount - 1).parent =  Vehicle_.transform;
            }
        }
    }
    /// <summary>
    /// Looks Levels_Objectives up on each call; if none is found, the reference cached by an
    /// earlier call is reused.
    /// </summary>
    public void MapON_Off()
    {
        if (FindObjectOfType<Levels_Objectives>())
        { 
            levels_objectives_obj = FindObjectOfType<Levels_Objectives>(); 
        }
        Debug.Log(levels_objectives_obj+".........");
        Debug.Log(VehicleNo + "......");
        // Flags are checked in order and each true one calls Arrow_Object_On_Off, so the last true
        // flag wins; with jeep levels 2 and 4 both set, only arrow 8 stays active.
        if (VehicleNo == 1)
        {
            if (levels_objectives_obj.Is_Jeep_Level1)
            {
                Arrow_Object_On_Off(5);
                Objective_Text.GetComponent<Text>().text = "Go To Destination In Time!";
                Debug.Log("Jeep Level1 objective");
            }
            if (levels_objectives_obj.Is_Jeep_Level2)
            {
                Debug.Log("Entering");
                Arrow_Object_On_Off(6);
                Objective_Text.GetComponent<Text>().text = "Go To Destination In Time!";
                Debug.Log("Jeep Level2 objective");
            }
            if (levels_objectives_obj.Is_Jeep_Level3)
            {
                Arrow_Object_On_Off(7);
                Objective_Text.GetComponent<Text>().text = "Go To Destination In Time!";
                Debug.Log("Jeep Level3 objective");
            }
            if (levels_objectives_obj.Is_Jeep_Level4)
            {
                Arrow_Object_On_Off(8);
                Objective_Text.GetComponent<Text>().text = "Go To Destination In Time!";
                Debug.Log("Jeep Level4 objective");
            }
            if (levels_objectives_obj.Is_Jeep_Level5)
            {
                Arrow_Object_On_Off(9);
                Objective_Text.GetComponent<Text>().text = "Go To Destination In Time!";
                Debug.Log("Jeep Level5 objective");
            }
            
        }
        // Tractor levels 1–5 map to arrows 0–4; a VehicleNo other than 0 or 1 changes nothing.
        if (VehicleNo == 0)
        {
            if (levels_objectives_obj.Is_Tractor_Level1)
            {
                Arrow_Object_On_Off(0);
                Objective_Text.GetComponent<Text>().text = "Go To Destination In Time!";
                Debug.Log("Tractor Level1 objective");
            }
            if (levels_objectives_obj.Is_Tractor_Level2)
            {
                Arrow_Object_On_Off(1);
                Objective_Text.GetComponent<Text>().text = "Go To Destination In Time!";
                Debug.Log("Tractor Level2 objective");
            }
            if (levels_objectives_obj.Is_Tractor_Level3)
            {
                Arrow_Object_On_Off(2);
                Objective_Text.GetComponent<Text>().text = "Go To Destination In Time!";
                Debug.Log("Tractor Level3 objective");
            }
            if (levels_objectives_obj.Is_Tractor_Level4)
            {
                Arrow_Object_On_Off(3);
                Objective_Text.GetComponent<Text>().text = "Go To Destination In Time!";
                Debug.Log("Tractor Level4 objective");
            }
            if (levels_objectives_obj.Is_Tractor_Level5)
            {
                Arrow_Object_On_Off(4);
                Objective_Text.GetComponent<Text>().text = "Go To Destination In Time!";
                Debug.Log("Tractor Level5 objective");
            }

        }
    }
    /// <summary>
    /// Stores the index, then activates only the arrow at that position and deactivates the rest;
    /// an index outside the array leaves every arrow off without error.
    /// </summary>
    public  void  Arrow_Object_On_Off(int index)
    {
        active_Index = index;
        for(int i = 0;i< Arrow_Object.Length;i++)
        {
            Arrow_Object[i].SetActive(i == active_Index);
        }

    }
    /// <summary>
    /// Picks arrows from the given Levels_Objectives: every tractor level and jeep level 1 select
    /// arrow 0, jeep levels 3–5 select arrow 1, and later true flags override earlier ones.
    /// </summary>
    public void Level_Targets(Levels_Objectives levels_Objects_Shifting)
    {
        if (levels_Objects_Shifting.Is_Tractor_Level1)
        {
            Debug.Log("WOW Level1 tractor");
            Arrow_Object_On_Off(0);
        }
        if (levels_Objects_Shifting.Is_Tractor_Level2)
        {
            Debug.Log("WOW Level2 tractor");
            Arrow_Object_On_Off(0);
        }
        if (levels_Objects_Shifting.Is_Tractor_Level3)
        {
            Debug.Log("WOW Level3 tractor");
            Arrow_Object_On_Off(0);

        }
        if (levels_Objects_Shifting.Is_Tractor_Level4)
        {
            Debug.Log("WOW Level4 tractor");
            Arrow_Object_On_Off(0);
        }
        if (levels_Objects_Shifting.Is_Tractor_Level5)
        {
            Debug.Log("WOW Level5 tractor");
            Arrow_Object_On_Off(0);
        }
        if (levels_Objects_Shifting.Is_Jeep_Level1)
        {
            Debug.Log("WOW Level1 jeeb2");
            Arrow_Object_On_Off(0);

        }
        // Jeep level 2 only logs, keeping whichever arrow was selected before.
        if (levels_Objects_Shifting.Is_Jeep_Level2)
        {
            Debug.Log("WOW Level7 jeeb2");
        }
        if (levels_Objects_Shifting.Is_Jeep_Level3)
        {
            Debug.Log("WOW Level8 jeeb2");
            Arrow_Object_On_Off(1);

        }
        if (levels_Objects_Shifting.Is_Jeep_Level4)
        {
            Debug.Log("WOW Level9 jeeb2");
            Arrow_Object_On_Off(1);
        }
        if (levels_Objects_Shifting.Is_Jeep_Level5)
        {
            Debug.Log("WOW Level10 jeeb2");
            Arrow_Object_On_Off(1);
        }
    }
}
