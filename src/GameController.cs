  /*
   * Runs a level and the saved player stats: health, trajectory points, highest unlocked level and
   * a first-run flag. These are read from PlayerPrefs in Start and written back when they change.
   * Each frame, Update clamps CurrentLevel to 0..MaxLevel and refreshes the Ball_s list. While
   * Shoot has no points left, Update also schedules GoShootDead, which calls Dead three seconds
   * later if the shot still failed. Dead costs health or shows a game-over panel. NewSlot advances
   * Level and can unlock a new MaxLevel.
   */
  using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GameController : MonoBehaviour {
	public GameObject WyN;
	public GameObject WyN_lvl1;
	
	public GameObject DEAD;
	public GameObject DEAD_h1;
	
	public GameObject DEAD_lvl1;
	public GameObject DEAD_h1_lvl1;
	public GameObject TOPDead;
	
	public BallScript BallScript;
	
	public bool Win;
	/// <summary>
	/// Set once GoShootDead reports a failed shot. Update stops scheduling new checks while it is
	/// true.
	/// </summary>
	public bool DeadController;
	/// <summary>
	/// Guards Dead, so only one outcome applies while it stays true.
	/// </summary>
	public bool DeadStat;
	
	/// <summary>
	/// This is static, so it is shared by every instance and kept across scene loads.
	/// </summary>
	public static int Level;
	public int TrajectoryPoints;
	public int CurrentLevel;
	public int MaxLevel;
	public int Health;
	public Text TrajectoryText;
	public Text LevelText;
	public Text HealthText;
	public GameObject ARM;
	public Shoot Shoot;
	
	public GameObject[] Camers;
	
	  public GameObject[] Slots;
	  public GameObject[] Ball_s;

	   /// <summary>
	   /// A static death count that goes back to 0 once it reaches 3.
	   /// </summary>
	   public static int Dead_Point_s;
	   
	   /// <summary>
	   /// The first-run flag, which is 0 until Start grants the starting bonus and then saved as 1.
	   /// </summary>
	   int Prim_Whod;

	void Start () {
		Time.timeScale = 1f;
		Health = PlayerPrefs.GetInt ("Health", 0);
		Prim_Whod = PlayerPrefs.GetInt ("Prim_Whod", 0);
		MaxLevel = PlayerPrefs.GetInt ("MaxLevel", 0);
		TrajectoryPoints = PlayerPrefs.GetInt ("TrajectoryPoints", 0);
		
		NewCamera();
	  // Play resumes at the highest unlocked level, because Level and CurrentLevel both take
	  // MaxLevel.
	  Level = MaxLevel;
	  Win = false;
	  if (CurrentLevel != Level){
        CurrentLevel = Level;
	}
	
	// Only on the first run, this grants 2 health and 2 spare balls and then saves the flag so it
	// happens once.
	if (Prim_Whod == 0) {
	Prim_Whod = 1;
		Add_2_Health();
		BallScript.SendMessage ("Add_2_Ball_s");
		PlayerPrefs.SetInt ("Prim_Whod", Prim_Whod);
	}
	
	}
	
    /// <summary>
    /// Advances Level by one and clears leftover balls. When the new Level passes MaxLevel and
    /// still indexes Slots, it becomes the saved MaxLevel and WyN_lvl1 shows. Otherwise WyN shows.
    /// For example, MaxLevel 2 and Level 2 with 5 slots give Level 3 and MaxLevel 3.
    /// </summary>
    void NewSlot()
    {
		Level++;
		DestroyBall_s();
		
		// Only one win panel is switched on: WyN_lvl1 when a further slot is unlocked, else WyN.
		if (CurrentLevel == MaxLevel-1) {
			WyN.active = true;
		}

       		if (Level > MaxLevel && Level < Slots.Length) {
				
				MaxLevel = Level;
				         PlayerPrefs.SetInt ("MaxLevel", MaxLevel);
						 
			WyN_lvl1.active = true;	 
			
			
	}
		else {
        WyN.active = true;
  }
        
	}
	
	/// <summary>
	/// CurrentLevel must index Slots. Update clamps it to 0..MaxLevel, and NewSlot only raises
	/// MaxLevel to values below Slots.Length.
	/// </summary>
	public void LoadedLevel()
    {
		Level = CurrentLevel;
			Slots[Level].active = true;
	}
	
	/// <summary>
	/// Applies a failed shot, unless the level is won. Each branch sets DeadStat, so only the first
	/// match runs. With health left, DamageHealth takes one point. With no health, DEAD shows,
	/// except when Level equals MaxLevel and is 1 or more. In that case DEAD_lvl1 shows and
	/// MaxLevel drops by one and is saved, so MaxLevel 4 becomes 3. While DeadStat stays true,
	/// later calls only clear balls.
	/// </summary>
	public void Dead()
    {
		DestroyBall_s ();

		if (Win == false && Level >= 1 && DeadStat == false){
			Dead_Point_s ++;
			
			
			if(Health < 1 && Level != MaxLevel && DeadStat == false && Win == false)
			{
				DeadStat = true;

				DEAD.active = true;
			}
			
			if(Health >= 1 && Level != MaxLevel && DeadStat == false && Win == false)
			{
				DeadStat = true;
				DamageHealth ();
			}
			
			if(Health < 1 && Level == MaxLevel && DeadStat == false && Win == false )
			{
				DeadStat = true;
				DEAD_lvl1.active = true;
				MaxLevel--;
				PlayerPrefs.SetInt ("MaxLevel", MaxLevel);
			}
			
			if(Health >= 1 && Level == MaxLevel && DeadStat == false && Win == false)
			{
				DeadStat = true;
				DamageHealth();
			}
	     }
		
		
		if (Win == false && Level < 1 && DeadStat == false) {
			Dead_Point_s ++;
			
			if(Health >= 1 && Win == false && DeadStat == false)
			{
				DeadStat = true;
				DamageHealth ();
			}
			
			if(Health < 1 && Win == false && DeadStat == false)
			{
				DeadStat = true;
				DEAD.active = true;
			}
			
		}
	
		       // The counter wraps on the third death, going 2 to 3 to 0.
		       if (Dead_Point_s >= 3){
	      Dead_Point_s = 0;
	     }
	}
	
    /// <summary>
    /// Trades one health for five trajectory points, so 3 health and 2 points become 2 and 7. It
    /// does nothing at zero health.
    /// </summary>
    void AddTrajectoryPoints()
    {
        if (Health > 0) {
            Health --;
            TrajectoryPoints += 5;
            PlayerPrefs.SetInt("Health", Health);
            PlayerPrefs.SetInt("TrajectoryPoints", TrajectoryPoints);
        }
    }
    
	        /// <summary>
	        /// Stops at zero, so the count never goes negative.
	        /// </summary>
	        void RemoveTrajectoryPoints()
    {
        if (TrajectoryPoints > 0) {
            TrajectoryPoints --;
            PlayerPrefs.SetInt ("TrajectoryPoints", TrajectoryPoints);
        }
    }
	
    /// <summary>
    /// Grants one health and five trajectory points, and saves both.
    /// </summary>
    void PerviyZahod()
    {
        AddHealth
        ();
        TrajectoryPoints += 5;
        PlayerPrefs.SetInt("TrajectoryPoints", TrajectoryPoints);
    }
	
	       /// <summary>
	       /// After 3 scaled seconds, the shot counts as failed only if DeadSeconds has run out,
	       /// the level is not won and Shoot still has no points.
	       /// </summary>
	       IEnumerator GoShootDead()
    {
        yield return new WaitForSeconds(3F);
		
		if (Shoot.DeadSeconds <= 0 && Win == false && Shoot.ShootingPoints <= 0) {
        DeadController = true;
        gameObject.SendMessage ("Dead");
        }

    }
	
	   /// <summary>
	   /// Destroys the balls found by the last Update, because Ball_s is refilled from the Ball tag
	   /// each frame.
	   /// </summary>
	   void DestroyBall_s()
    {
        foreach(GameObject Ball in Ball_s)
        {
            if(Ball_s != null)
            {
                Destroy(Ball); 
            }
        }
    }

    /// <summary>
    /// Shows the DEAD_h1 panel and takes one saved health point, unless the level is already won.
    /// </summary>
    void DamageHealth()
    {
      if (Win == false) {
	      DEAD_h1.active = true;	  
        Health --;
        PlayerPrefs.SetInt("Health", Health);}
 }
	
    void AddHealth()
    {
        Health++;
        PlayerPrefs.SetInt("Health", Health);
    }
	 void Add_2_Health()
    {
        Health += 2;
        PlayerPrefs.SetInt("Health", Health);
    }
    	 void Add_3_Health()
    {
        Health += 3;
        PlayerPrefs.SetInt("Health", Health);
    }
	 /// <summary>
	 /// Sets health to exactly 5, the same cap that Update enforces.
	 /// </summary>
	 void Add_5_Health()
    {
        Health = 5;
        PlayerPrefs.SetInt("Health", Health);
    }
	

    void RemoveHealth_1() {
        Health--;
        PlayerPrefs.SetInt("Health", Health);
    }

	
	/// <summary>
	/// An empty Camers array is harmless, because the loop body never runs and the picked index is
	/// never used.
	/// </summary>
	void NewCamera () {
		
	// One random pick is made for all cameras, so exactly one camera stays active.
	int randomCam = Random.Range (0, Camers.Length);
	foreach (GameObject Camer in Camers) {
		Camer.active = Camer == Camers[randomCam];
	}
}
	
	/// <summary>
	/// Restores the normal time scale 0.1 scaled seconds later. BallScript sends this after setting
	/// the scale to 0.9.
	/// </summary>
	public 	   IEnumerator GoTimeScoale()
    {
        yield return new WaitForSeconds(0.1F);
		Time.timeScale = 1f;
    }
	
	void Update ()
    {
		// The cap of 5 applies in memory only. The next health change saves the capped value, so a
		// saved 7 followed by damage becomes 4.
		if (Health > 5) {
			Health = 5;
		}
	if (Shoot != null) {
		// A new GoShootDead starts every frame until one of them sets DeadController, so several
		// checks can overlap.
		if (Shoot.ShootingPoints <= 0 && DeadController == false){
		 StartCoroutine (GoShootDead());}
	}
	
	if (CurrentLevel <= 0) {
		CurrentLevel = 0;
	}
	if (CurrentLevel >= MaxLevel) {
		CurrentLevel = MaxLevel;
	}
	
			                Ball_s = GameObject.FindGameObjectsWithTag("Ball");
		
        TrajectoryText.text = "" + TrajectoryPoints;
        LevelText.text = "lvl : " +CurrentLevel;
        HealthText.text = "" + Health;
		
    }
}
