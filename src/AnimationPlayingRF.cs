/*
 * Drives the player rider's animation in a bike combat race: leaning from device tilt, random
 * strikes at rivals riding alongside, and knocking those rivals down. Awake reads the level number
 * from the scene name. Start resets the shared static flags, sets up the lean layers and, after an
 * optional help screen, sets Constant_InitRF.gameState to 0, which FixedUpdate waits for before
 * playing the ride clip. On each physics step FixedUpdate takes one branch: it ends the game,
 * starts a strike coroutine, or sets the lean pose. A strike that lands runs makeEnemyFall and
 * then rideAnimation, which scores the hit and clears animComplete so another strike can begin;
 * SetTargetColor colours the four rivals for the mode where only one colour may be knocked down.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class AnimationPlayingRF : MonoBehaviour
{
    AnimationState leanLeft;
    AnimationState leanRight;
    public float inputSteer;
    /// <summary>
    /// Smoothed lean pose; only its x is used, and it is written into the normalized times of the
    /// two lean clips.
    /// </summary>
    public Vector3 tempPos;
    bool gameStarted;
    public bool gameEnd;
    public bool playerDone;
    public string enemyNames;
    public AnimationControllerRF[] animationControllerScripts;
    public Transform[] enemy;
    public PunchHitRF punchHitScriptLeft;
    public PunchHitRF punchHitScriptRight;
    public Crash1RF crash1Script;
    public static bool showLabel = false;
    public AKLabel label11;
    public Transform timePopUpLabel;
    public float fontSize = 12;
    public static bool displayEndScreen =false;
    public bool respawnPlayer;
    public static bool gameOver =false;
    public static bool timeEnd = false;
    public static bool restartTime = false;
    public static bool pause = false;
    public static bool stopAnim = false;
    public static float LRValue;
    public static bool hitRight;
    public static bool hitLeft;
    public static int score = 0;
    public static int hit = 0;
    int rand;
    public bool straight;
    /// <summary>
    /// Strike lock: set when a strike starts and cleared either after a miss or in rideAnimation,
    /// so only one strike runs at a time.
    /// </summary>
    public bool animComplete;
    public Transform Player;
    public bool addForce;
    public float playerSpeed;
    public static bool enable_hit = false;
    public static bool showThisAgain = true;
    public GameObject[] RightWeapons;
    public GameObject[] LeftWeapons;
    /// <summary>
    /// Exclusive upper bound for the strike roll, so 3 gives only kicks and punches (1–2), and
    /// values from 4 up to 7 add the weapon strikes 3–6.
    /// </summary>
    public int setingRandom_No = 3;
    public static bool blink = false;
    /// <summary>
    /// Shared by the strike coroutines and rideAnimation to know which weapon object to hide
    /// afterwards.
    /// </summary>
    int weaponIndex;
    public bool slowSpeed;
    public static bool fov = false;
    public static float hmult = 0;
    public static float wmult = 0;
    public GUITexture helpTexture;
    int adFlag = 0;
	public static bool rewind = false;
    public static bool isTouching;
    public bool reduceScore = false;
    public static int countDeadEnemy;
    public static bool arrowFlag = true;
    public static float timeTaken;
    /// <summary>
    /// One slot per colour 1–4; a 1 marks that colour as already given to a rival.
    /// </summary>
    int[] colorValue;
    public static bool killOnlyColorOpponent;
    public static int targetColorOpponent;
    public static int levelNumber;
    [HideInInspector]
    public bool killedWrongOpponent;
    public void Awake()
    {
        timeTaken=0;
        killedWrongOpponent=false;
        Application.targetFrameRate = 60;
        string originalString = Application.loadedLevelName;
        // Every non-digit is removed and the digits left are joined, so "Level12" gives "12" and
        // then 12; a name without digits leaves nothing for int.Parse and it throws.
        string result = System.Text.RegularExpressions.Regex.Replace(originalString, "[^0-9]", "");
        levelNumber = int.Parse(result);
       
    }


    
    
    
    
    /// <summary>
    /// Gives each of the four rival controllers a colour that has not been drawn yet, and sets the
    /// matching rider and vehicle textures and the colorName enum.
    /// </summary>
    public IEnumerator SetTargetColor()
    {
       
        // Waits 0.2 s before any colour is drawn.
        yield return new WaitForSeconds(0.2f);
        int countColorEnm = 0;
        colorValue=new int[4];
        int randomValue = Random.Range(1, 5);
        int assigned = 0;
        
        for (int i = 1; i <= 4; i++)
        {
            // Redraws until an unused colour comes up; each try, hit or miss, waits one frame, so
            // the last rival can take several frames.
            while (true)
            {
                assigned=0;
                // Random.Range with ints excludes the upper bound, so this yields 1 to 4, and
                // randomValue-1 indexes the texture arrays.
                randomValue = Random.Range(1, 5);
                if (colorValue[randomValue-1] == 0)
                {
                    colorValue[randomValue-1] =1;
                    print("***cn " + randomValue);
                    if (killOnlyColorOpponent)
                    { 
                        // In target-colour mode a rival that draws the target shows the indicator;
                        // the first rival that draws any other colour is switched to the target
                        // colour and also shows it, and countColorEnm keeps that switch to once
                        // per run.
                        if(targetColorOpponent-1== randomValue-1)
                            animationControllerScripts[i-1].targerIndicator.gameObject.SetActive(true);
                        else if (targetColorOpponent - 1 != randomValue - 1 && countColorEnm==0)
                        {
                            animationControllerScripts[i-1].targerIndicator.gameObject.SetActive(true);
                            countColorEnm = 1;
                            randomValue = targetColorOpponent;
                        }
                    }
                    animationControllerScripts[i-1].colorName = (OppoentColorName)randomValue;
                    for (int q = 0; q < animationControllerScripts[i - 1].oponentRenderer.Length; q++)
                        animationControllerScripts[i-1].oponentRenderer[q].material.mainTexture = animationControllerScripts[i - 1].opponentTextures[randomValue-1];
                    for (int q = 0; q < animationControllerScripts[i - 1].vehicleRenderer.Length; q++)
                        animationControllerScripts[i-1].vehicleRenderer[q].material.mainTexture = animationControllerScripts[i - 1].vehicleTextures[randomValue-1];
                  
                    assigned = 1;
                }
                yield return null;
                if (assigned == 1)
                {
                    break;
                }
            }
        }
       
    }
    
    
    /// <summary>
    /// Runs as a coroutine so the help screen can delay the start: levels 1–2 wait 5 s, then every
    /// level waits 1 s before gameState becomes 0.
    /// </summary>
    public  IEnumerator Start()
    {
        StartCoroutine(SetTargetColor());
        AudioControllingScriptRF.audioControlling.ControllingAudio(ConstantScriptRF.BIKESTART);
        leanLeft = animation["LEFT"];
		leanRight = animation["RIGHT"];
	
		// The lean clips sit on their own layer with full weight and are never played; FixedUpdate
		// poses them by setting normalizedTime each step, and ClampForever holds the pose at the
		// clip ends.
		leanLeft.layer = 10;
		leanRight.layer = 10;
		leanLeft.blendMode = AnimationBlendMode.Blend;
		leanRight.blendMode = AnimationBlendMode.Blend;
		leanLeft.wrapMode = WrapMode.ClampForever;
		leanRight.wrapMode = WrapMode.ClampForever;

		leanRight.enabled = true;
		leanLeft.enabled = true;
		
		leanRight.weight = 1;
		leanLeft.weight = 1;
        animation["STANDING"].wrapMode = WrapMode.Loop;
        animation.Play("STANDING");
        // Static fields live beyond this object, so each one is reset here for a fresh run.
        rewind = false;
        isTouching = false;

        adFlag = 0;
        enable_hit = false;
        arrowFlag = true;
        fov = false;
        pause = false;
        gameOver = false;
        stopAnim = false;
        showLabel = false;
        score = 0;
        hit = 0;
        restartTime = false;
        timeEnd = false;
        Constant_InitRF.gameState = -1;
        // Undoes the timeScale of 0 that endGame leaves when a run is over.
        Time.timeScale = 1;
        showThisAgain = levelNumber <= 2;
        if (showThisAgain)
        {
            helpTexture.enabled = true;
            yield return new WaitForSeconds(5f);
            Destroy(helpTexture.gameObject);
        }
        yield return new WaitForSeconds(1f);
        Constant_InitRF.gameState = 0;
        
    }
    public  void StopAnimation()
    {
        this.GetComponent<Animation>().enabled = false;
    }
    /// <summary>
    /// Marks the end, lets one more second play out, then freezes time and sets gameState to 2.
    /// </summary>
    public  IEnumerator endGame()
    {
        gameEnd = true;
        yield return new WaitForSeconds(1f);
        Time.timeScale = 0;
        Constant_InitRF.gameState = 2;
    }
    public  void FixedUpdate()
    {
        // Runs once on the first step after Start sets gameState to 0; timeTaken stores hundredths
        // of a second, e.g. Time.time 6.237 gives 623.
        if (gameStarted!=true && Constant_InitRF.gameState == 0)
        {
            timeTaken=(int)(Time.time*100);
            gameStarted = true;
            animation.Play("Take 001");
            print("start");
        }
    
        // The && binds tighter than ||, so this fires once when playerDone or gameOver is set, and
        // gameEnd stops it from firing again.
        if (gameEnd != true && playerDone == true || gameOver == true && gameEnd != true)
        {
            gameEnd = true;
            StartCoroutine(endGame());
            if (adFlag == 0)
                adFlag = 1;
        }
        else if (Constant_InitRF.gameState == 0 && hitRight == true && animComplete != true && punchHitScriptRight.hit_enemyLeft == true)
        {
            animComplete = true;
            hitRight = false;
            // With setingRandom_No at 7, rolls 3–6 play the stick motion and show RightWeapons
            // 0–3.
            rand = Random.Range(1, setingRandom_No);
            if (rand == 1)
            {
                StartCoroutine(rightKick());
            }
            else if (rand == 2)
            {
                StartCoroutine(rightPunch());
            }
            else if (rand == 3)
            {
                print("Stick");
                StartCoroutine(rightStick());
                weaponIndex = 0;
                RightWeapons[0].SetActive(true);
            }
            else if (rand == 4)
            {
                StartCoroutine(rightStick());
                weaponIndex = 1;
                RightWeapons[1].SetActive(true);
            }
            else if (rand == 5)
            {
                StartCoroutine(rightStick());
                weaponIndex = 2;
                RightWeapons[2].SetActive(true);
            }
            else if (rand == 6)
            {
                StartCoroutine(rightStick());
                weaponIndex = 3;

                RightWeapons[3].SetActive(true);

            }
        }
        else if (Constant_InitRF.gameState == 0 && punchHitScriptLeft.hit_enemyRight == true && hitLeft == true && animComplete != true)
        {
            animComplete = true;
            hitLeft = false;
            rand = Random.Range(1, setingRandom_No);
            if (rand == 1)
            {
                StartCoroutine(leftKick());
            }
            else if (rand == 2)
            {
                StartCoroutine(leftPunch());
            }
            else if (rand == 3)
            {
                print("Stick");
                StartCoroutine(leftStick());
                weaponIndex = 0;
                LeftWeapons[0].SetActive(true);
            }
            else if (rand == 4)
            {
                StartCoroutine(leftStick());
                weaponIndex = 1;
                LeftWeapons[1].SetActive(true);
            }
            else if (rand == 5)
            {
                StartCoroutine(leftStick());
                weaponIndex = 2;
                LeftWeapons[2].SetActive(true);
            }
            else if (rand == 6)
            {
                StartCoroutine(leftStick());
                weaponIndex = 3;
                LeftWeapons[3].SetActive(true);

            }
        }
       else if (Constant_InitRF.gameState == 0)
        {
            float hitAccleration = Input.acceleration.x;
            // A dead zone of ±0.05 ignores small tilt. A tilt of 0.4 targets an x of 0.7. The pose
            // eases in at rate 10 and returns to centre twice as fast. The steering input adds to it.
            if (hitAccleration <= -0.05f || hitAccleration >= 0.05f)
            {
            
                tempPos = Vector3.Lerp(tempPos, new Vector3(hitAccleration * 1.75f, 0, 0), Time.deltaTime * 10);
            }
            else
            {
            tempPos = Vector3.Lerp(tempPos, new Vector3(0, 0, 0), Time.deltaTime * 20);
            }
            // The right clip takes the pose and the left its negative, then inputSteer moves both
            // the same way; e.g. x 0.3 with inputSteer 0.2 gives right 0.5 and left -0.5.
            leanRight.normalizedTime = tempPos.x;
            leanLeft.normalizedTime = -tempPos.x;
            leanRight.normalizedTime += inputSteer;
            leanLeft.normalizedTime -= inputSteer;
        }
        else
        {
            // Outside play the lean pose snaps back to neutral.
            leanLeft.normalizedTime = 0;
            leanRight.normalizedTime = 0;
        }
        // Disabling the Animation component freezes the rider in its current pose after a wall hit
        // or crash.
        if (HitWallsRF.gotHit || crash1Script.fall)
            animation.enabled = false;
        if (punchHitScriptRight.hit_enemyLeft == true || punchHitScriptLeft.hit_enemyRight == true)
        {
            isTouching = true;
        }
        else
            isTouching=false;
        // A tap counts only while a rival is alongside.
        enable_hit = isTouching;
            
        
    }
    /// <summary>
    /// If the rival is still alongside when the strike starts, the knock-down path takes over and
    /// rideAnimation later clears animComplete; otherwise the ride clip returns after the swing and
    /// the lock is cleared here.
    /// </summary>
    public  IEnumerator rightPunch()
    {
        animation.CrossFade("Right_handPunch");

        // makeEnemyFall clears animComplete only for a name it matches, so any other name leaves
        // the strike lock set.
        if (punchHitScriptRight.hit_enemyLeft == true)
        {
            StartCoroutine(makeEnemyFall(punchHitScriptRight.enemy_Name));
           
            stopAnim=true;
        }
        else
        {
            yield return new WaitForSeconds(.295f);
            animation.CrossFade("Take 001");
            animComplete = false;
        }
    }
    public  IEnumerator leftPunch()
    {
        animation.CrossFade("Left_handPunch");
        if (punchHitScriptLeft.hit_enemyRight == true)
        {
            StartCoroutine(makeEnemyFall(punchHitScriptLeft.enemy_Name));
             stopAnim= true;
        }
        else
        {
            yield return new WaitForSeconds(.3f);
            animation.CrossFade("Take 001");
            animComplete = false;
        }
    }

    public  IEnumerator rightKick()
    {
        animation.CrossFade("Right_legKick");
        if (punchHitScriptRight.hit_enemyLeft == true)
        {

            StartCoroutine(makeEnemyFall(punchHitScriptRight.enemy_Name));

            stopAnim =  true;
        }
        else
        {
            yield return new WaitForSeconds(.275f);
            animation.CrossFade("Take 001");
            
            animComplete = false;
        }
    }
    public  IEnumerator leftKick()
    {
        animation.CrossFade("Left_legKick");
        if (punchHitScriptLeft.hit_enemyRight == true)
        {
          
            StartCoroutine(makeEnemyFall(punchHitScriptLeft.enemy_Name));

            stopAnim= true;

        }
        else
        {
            yield return new WaitForSeconds(.275f);

            animation.CrossFade("Take 001");
         
            animComplete = false;

        }
    }
    /// <summary>
    /// On a hit the weapon stays visible here; rideAnimation hides it later, but only when
    /// setingRandom_No is above 3.
    /// </summary>
    public  IEnumerator leftStick()
    {
        animation.CrossFade("Left_handStick");
        if (punchHitScriptLeft.hit_enemyRight == true)
        {
          
            StartCoroutine(makeEnemyFall(punchHitScriptLeft.enemy_Name));

            stopAnim = true;

        }
        else
        {
            yield return new WaitForSeconds(.275f);

            animation.CrossFade("Take 001");

            animComplete = false;

            // weaponIndex still holds the one chosen in FixedUpdate for this strike.
            LeftWeapons[weaponIndex].SetActive(false);

        }
    }
    public  IEnumerator rightStick()
    {
        animation.CrossFade("Right_handStick");
        if (punchHitScriptRight.hit_enemyLeft == true)
        {

            StartCoroutine(makeEnemyFall(punchHitScriptRight.enemy_Name));

            stopAnim = true;

        }
        else
        {
            yield return new WaitForSeconds(.275f);

            animation.CrossFade("Take 001");

            animComplete = false;

            RightWeapons[weaponIndex].SetActive(false);

        }
    }

    /// <summary>
    /// Maps the touched collider name to a rival slot: Cube1/Cube5 to 0, Cube2/Cube6 to 1,
    /// Cube3/Cube7 to 2, Cube4/Cube8 to 3; e.g. "Cube6" knocks down animationControllerScripts[1].
    /// </summary>
    public IEnumerator makeEnemyFall(string enemyName)
    {
        if (enemyName == "Cube1" || enemyName == "Cube5")
        {
            // The 0.3 s wait places the hit sound and the fall after the strike motion.
            yield return new WaitForSeconds(0.3f);
            AudioControllingScriptRF.audioControlling.ControllingAudio(ConstantScriptRF.HIT);
            animationControllerScripts[0].enemy_gotHit = true;
            AudioControllingScriptRF.audioControlling.ControllingAudio(ConstantScriptRF.ENEMYFALL);
            StartCoroutine(rideAnimation(animationControllerScripts[0]));
        }
        if (enemyName == "Cube2" || enemyName == "Cube6")
        {
            yield return new WaitForSeconds(0.3f);
            animationControllerScripts[1].enemy_gotHit = true;
            AudioControllingScriptRF.audioControlling.ControllingAudio(ConstantScriptRF.HIT);
            AudioControllingScriptRF.audioControlling.ControllingAudio(ConstantScriptRF.ENEMYFALL);
            StartCoroutine(rideAnimation(animationControllerScripts[1]));
        }
        if (enemyName == "Cube3" || enemyName == "Cube7")
        {
            yield return new WaitForSeconds(0.3f);
            animationControllerScripts[2].enemy_gotHit = true;
            AudioControllingScriptRF.audioControlling.ControllingAudio(ConstantScriptRF.HIT);
            AudioControllingScriptRF.audioControlling.ControllingAudio(ConstantScriptRF.ENEMYFALL);
            StartCoroutine(rideAnimation(animationControllerScripts[2]));
        }
        if (enemyName == "Cube4" || enemyName == "Cube8")
        {
            yield return new WaitForSeconds(0.3f);
            animationControllerScripts[3].enemy_gotHit = true;
            AudioControllingScriptRF.audioControlling.ControllingAudio(ConstantScriptRF.HIT);
            AudioControllingScriptRF.audioControlling.ControllingAudio(ConstantScriptRF.ENEMYFALL);
            StartCoroutine(rideAnimation(animationControllerScripts[3]));
        }
    }
   
    /// <summary>
    /// Scores the knock-down, unless only the target colour counts and this rival has another
    /// colour, and then returns the rider to the ride clip and releases the strike lock.
    /// </summary>
    public IEnumerator rideAnimation(AnimationControllerRF animationControllerScript)
    {

        if (killOnlyColorOpponent)
        {
            print((int)animationControllerScript.colorName);
            // colorName was set from the same 1–4 value as targetColorOpponent in SetTargetColor,
            // so the int cast compares directly.
            if ((int)animationControllerScript.colorName == targetColorOpponent)
            {
                score++;
                hit++;
                countDeadEnemy++;
                animationControllerScript.respawnKilledOpponent = -1;
               
            }
            else
            {
              
                
                // isAlertActived lets only the first wrong-colour knock-down end the run; gotHit
                // also makes FixedUpdate freeze the rider.
                if (!HitWallsRF.isAlertActived)
                {
                     HitWallsRF.isAlertActived=true;
                     HitWallsRF.gotHit = true;
                     animationControllerScript.enemy_gotHit = true;
                     killedWrongOpponent=true;
                     animationControllerScript.respawnKilledOpponent = 1;
                     print(animationControllerScript.transform.parent.name);
                     StartCoroutine(endGame());
                }
            }
        }
        else
        {
            score++;
            hit++;
            countDeadEnemy++;
            print("hit :" + countDeadEnemy);
            animationControllerScript.respawnKilledOpponent = -1;
        }
        yield return new WaitForSeconds(.15f);
        animation.CrossFade("Take 001");

        animComplete = false;

        // Weapons exist only when the roll can reach 3 or more; both sides are hidden because the
        // strike side is not recorded.
        if (setingRandom_No > 3)
        {
            RightWeapons[weaponIndex].SetActive(false);
            LeftWeapons[weaponIndex].SetActive(false);
        }
    }
}
